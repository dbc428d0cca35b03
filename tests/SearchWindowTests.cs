using System;
using System.IO;
using System.Windows.Forms;
using Calbelia.Pen.Utils;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calbelia.Pen.Search.Tests
{
	/// <summary>
	/// The jobs of the search window, each driven through the real forms.
	/// </summary>
	public class SearchWindowTests : IDisposable
	{
		private Ui m_ui = new Ui();

		public void Dispose()
		{
			m_ui.Dispose();
		}

		private static ComboBox Box(Control form, string name)
		{
			return Ui.Find<ComboBox>(form, name);
		}

		[Fact]
		public void WindowOpensWithDefaultsAndTheMyPenFolder()
		{
			m_ui.Set(Registry.CurrentUser, @"Software\Calbelia\Pen\General", "MyPenDocPath", m_ui.Dir);

			SearchForm form = m_ui.Open();

			Assert.Equal("All activities", Ui.Chosen(Box(form, "m_ActivityCombobox")));
			Assert.Equal(8, Box(form, "m_ActivityCombobox").Items.Count);
			Assert.Equal("Attention", Ui.Chosen(Box(form, "m_StatusCombobox")));
			Assert.Equal("Download date", Ui.Chosen(Box(form, "m_DateTypeCombobox")));
			Assert.Equal("Any time", Ui.Chosen(Box(form, "m_DateRangeCombobox")));
			Assert.Equal(m_ui.Dir, Ui.Find<TextBox>(form, "m_FolderTextBox").Text);
		}

		[Fact]
		public void StartFolderArgumentSwapsTheGeneralSearchPathForTheUsersOne()
		{
			m_ui.Set(Registry.LocalMachine, @"Software\Calbelia\Pen\General", "SearchPath", "/srv/pens");
			m_ui.Set(Registry.CurrentUser, @"Software\Calbelia\Pen\Search", "SearchPath", m_ui.Dir + "  ");
			string[] shown = new string[2];
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Tick += delegate
			{
				timer.Stop();
				Form form = Application.OpenForms[0];
				shown[0] = Ui.Find<TextBox>(form, "m_FolderTextBox").Text;
				((SearchForm)form).Folder = "/home/other";
				shown[1] = Ui.Find<TextBox>(form, "m_FolderTextBox").Text;
				form.Close();
			};
			timer.Start();

			Program.Main(new string[] { "/srv/pens" });

			Assert.Equal(m_ui.Dir + "\\", shown[0]);
			Assert.Equal("/home/other\\", shown[1]);
		}

		[Fact]
		public void BrowseShowsTheChosenFolderOrAnError()
		{
			m_ui.Set(Registry.CurrentUser, @"Software\Calbelia\Pen\General", "MyPenDocPath", "/before");
			SearchForm form = m_ui.Open();
			Button browse = Ui.Find<Button>(form, "m_BrowseButton");
			TextBox folder = Ui.Find<TextBox>(form, "m_FolderTextBox");

			// OK with no folder chosen: the empty name is refused.
			Assert.Equal(new string[] { LResManager.GetString(UIPackage.CONSOLE, "BrowseForFolderError") },
				Ui.Answering(browse.PerformClick, Ui.Ok, Ui.Ok));
			Assert.Equal("/before", folder.Text);
			Assert.True(form.Enabled);

			Ui.Answering(browse.PerformClick, delegate(Form dialog)
			{
				object browser = Ui.Field(dialog, "owner");
				Control tree = (Control)Ui.Field(browser, "folderBrowserTreeView");
				tree.GetType().GetProperty("SelectedPath").SetValue(tree, m_ui.Dir, null);
				((Button)Ui.Field(browser, "okButton")).PerformClick();
			});

			Assert.Equal(m_ui.Dir + "\\", folder.Text);
			ToolTip tip = (ToolTip)Ui.Field(Ui.Find<CriteriaControl>(form, "m_CriteriaCtrl"), "m_ToolTip");
			Assert.Equal(m_ui.Dir + "\\", tip.GetToolTip(folder));
		}

		[Fact]
		public void DateRangePickerShowsOnlyForRangesThatNeedADateAndLastDownloadDisablesTheDates()
		{
			SearchForm form = m_ui.Open();
			ComboBox type = Box(form, "m_DateTypeCombobox");
			ComboBox range = Box(form, "m_DateRangeCombobox");
			DateTimePicker picker = Ui.Find<DateTimePicker>(form, "m_DateDateTimePicker");
			CheckBox last = Ui.Find<CheckBox>(form, "m_LastDownloadCheckbox");
			Assert.False(picker.Visible);

			Ui.Choose(range, (uint)CriteriaControl.DateRangeEnum.Before);
			Assert.True(picker.Visible && picker.Enabled);
			Ui.Choose(range, (uint)CriteriaControl.DateRangeEnum.Today);
			Assert.False(picker.Visible);
			Ui.Choose(range, (uint)CriteriaControl.DateRangeEnum.Yesterday);
			Assert.False(picker.Visible);
			Ui.Choose(range, (uint)CriteriaControl.DateRangeEnum.WithinTwoMonths);
			Assert.True(picker.Visible);

			last.Checked = true;
			Ui.Pump();
			Assert.False(type.Enabled || range.Enabled || picker.Enabled);
			last.Checked = false;
			Ui.Pump();
			Assert.True(type.Enabled && range.Enabled && picker.Enabled && picker.Visible);
		}

		/// <summary>Clicks Search; gives the status bar's text and the listed names and folders.</summary>
		private static string Search(SearchForm form, out string[] rows)
		{
			Ui.Find<Button>(form, "m_SearchButton").PerformClick();
			Ui.Pump();
			ListView list = Ui.Find<ListView>(form, "m_FileListView");
			rows = new string[list.Items.Count];
			for (int i = 0; i < rows.Length; i++)
				rows[i] = list.Items[i].SubItems[1].Text + "|" + list.Items[i].Text;
			Array.Sort(rows);
			Assert.Equal(1, Ui.Find<TabControl>(form, "m_TabControl").SelectedIndex);
			return ((StatusBar)Ui.Find<StatusBar>(form, "m_StatusBar")).Panels[0].Text;
		}

		[Fact]
		public void SearchListsTheMatchingFilesOnTheResultsPage()
		{
			m_ui.Pen("a.pen", "PEN-1", 1, "ATTENTION", "Ann", "Invoice March", "2026-03-01T10:00:00", "2026-03-01T10:00:00", "2026-03-01T10:00:00");
			m_ui.Pen("sub/b.pen", "PEN-2", 5, "ATTENTION", "Bob", "notes", "2026-03-01T10:00:00", "2026-03-01T10:00:00", "2026-03-01T10:00:00");
			m_ui.Pen("c.pen", "PEN-1", 2, "ATTENTION", "Ann", "invoice", "2026-03-01T10:00:00", "2026-03-01T10:00:00", "2026-03-01T10:00:00");
			m_ui.Pen("d.pen", "PEN-1", 1, "LOGGED", "Ann", "invoice", "2026-03-01T10:00:00", "2026-03-01T10:00:00", "2026-03-01T10:00:00");
			m_ui.Pen("e.txt", "PEN-1", 1, "ATTENTION", "Ann", "invoice", "2026-03-01T10:00:00", "2026-03-01T10:00:00", "2026-03-01T10:00:00");
			File.WriteAllText(Path.Combine(m_ui.Dir, "sub/bad.pen"), "not a pen document");
			SearchForm form = m_ui.Open();
			form.Folder = m_ui.Dir;
			Ui.Find<TextBox>(form, "m_TextTextbox").Text = "INVOICE";
			Ui.Choose(Box(form, "m_ActivityCombobox"), 1);
			string[] rows;

			Assert.Equal("1 file(s) found", Search(form, out rows));
			Assert.Equal(new string[] { m_ui.Dir + "|a.pen" }, rows);

			Ui.Find<TabControl>(form, "m_TabControl").SelectedIndex = 0;
			Ui.Find<TextBox>(form, "m_TextTextbox").Text = "bob";
			Ui.Choose(Box(form, "m_ActivityCombobox"), 4);
			Assert.Equal("1 file(s) found", Search(form, out rows));
			Assert.Equal(new string[] { m_ui.Dir + "/sub|b.pen" }, rows);
		}
	}
}
