/*
 * Drives SearchForm through its real controls as a user would: the opening defaults, the start
 * folder, browsing, the date picker, searching, the result commands, renaming, date ranges and the
 * last-download filter. Each test owns a Ui that writes pen documents into its own folder and sets
 * registry values, and Dispose undoes both. Parallel runs are turned off because the tests share
 * registry keys, Application.OpenForms and the STUB_LOG variable. Ui.Pump runs queued window
 * messages before each check, and Ui.Answering answers modal windows from a timer while the call
 * that opened them blocks.
 */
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
	/// What a user does in the search window, each driven through the real forms.
	/// </summary>
	public class SearchWindowTests : IDisposable
	{
		/// <summary>
		/// A new Ui for each test, so its folder and registry changes do not reach the next test.
		/// </summary>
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

			// Open shows the window and pumps messages, so the defaults are filled in before they
			// are read.
			SearchForm form = m_ui.Open();

			Assert.Equal("All activities", Ui.Chosen(Box(form, "m_ActivityCombobox")));
			// The activity box holds the eight values of LActivityHelper, and the status box
			// starts on ATTENTION.
			Assert.Equal(8, Box(form, "m_ActivityCombobox").Items.Count);
			Assert.Equal("Attention", Ui.Chosen(Box(form, "m_StatusCombobox")));
			Assert.Equal("Download date", Ui.Chosen(Box(form, "m_DateTypeCombobox")));
			Assert.Equal("Any time", Ui.Chosen(Box(form, "m_DateRangeCombobox")));
			Assert.Equal(m_ui.Dir, Ui.Find<TextBox>(form, "m_FolderTextBox").Text);
		}

		[Fact]
		public void StartFolderArgumentSwapsTheGeneralSearchPathForTheUsersOne()
		{
			// The start argument equals the machine-wide search path, so the window is expected to
			// use the user's own path instead, which has two trailing spaces here.
			m_ui.Set(Registry.LocalMachine, @"Software\Calbelia\Pen\General", "SearchPath", "/srv/pens");
			m_ui.Set(Registry.CurrentUser, @"Software\Calbelia\Pen\Search", "SearchPath", m_ui.Dir + "  ");
			string[] shown = new string[2];
			// Main blocks in Application.Run, so the checks run from a timer tick inside that
			// message loop; closing the form ends the loop and lets Main return.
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

			// The user's path is shown trimmed and with a backslash appended, and a Folder set
			// directly gets the same backslash.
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
			// The first Ok accepts the folder dialog with nothing chosen and the second closes the
			// error box, so the folder box keeps /before and the window ends up enabled.
			Assert.Equal("/before", folder.Text);
			Assert.True(form.Enabled);

			// Chooses Dir through the dialog's private fields: owner holds the browser, its tree
			// view takes SelectedPath, and then its OK button is clicked.
			Ui.Answering(browse.PerformClick, delegate(Form dialog)
			{
				object browser = Ui.Field(dialog, "owner");
				Control tree = (Control)Ui.Field(browser, "folderBrowserTreeView");
				tree.GetType().GetProperty("SelectedPath").SetValue(tree, m_ui.Dir, null);
				((Button)Ui.Field(browser, "okButton")).PerformClick();
			});

			// The chosen folder gets a trailing backslash, and the criteria control's tooltip on
			// the folder box shows the same text.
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
			// The default Any range needs no date, so the picker starts hidden.
			Assert.False(picker.Visible);

			// Before and Within two months need a reference date; Today and Yesterday do not, so
			// the picker hides for them.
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
			// Unchecking re-enables all three, and the picker stays visible because the range is
			// still Within two months.
			Assert.True(type.Enabled && range.Enabled && picker.Enabled && picker.Visible);
		}

		/// <summary>Clicks Search; gives the status bar's text and the listed names and folders.</summary>
		private static string Search(SearchForm form, out string[] rows)
		{
			Ui.Find<Button>(form, "m_SearchButton").PerformClick();
			// Lets the search and the switch of page finish before the list is read.
			Ui.Pump();
			ListView list = Ui.Find<ListView>(form, "m_FileListView");
			rows = new string[list.Items.Count];
			for (int i = 0; i < rows.Length; i++)
				rows[i] = list.Items[i].SubItems[1].Text + "|" + list.Items[i].Text;
			Array.Sort(rows);
			// A search is expected to switch to the results page, index 1, so callers return to
			// index 0 before changing criteria.
			Assert.Equal(1, Ui.Find<TabControl>(form, "m_TabControl").SelectedIndex);
			return ((StatusBar)Ui.Find<StatusBar>(form, "m_StatusBar")).Panels[0].Text;
		}

		[Fact]
		public void SearchListsTheMatchingFilesOnTheResultsPage()
		{
			// Only a.pen should match INVOICE with activity 1: c.pen has activity 2, d.pen is
			// LOGGED against the default ATTENTION, e.txt is not a .pen file and sub/bad.pen is
			// not XML.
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
			// bob matches b.pen's author though not its keywords, and 4 shares a bit with its
			// activity 5; its folder column is Dir + "/sub".
			Ui.Find<TextBox>(form, "m_TextTextbox").Text = "bob";
			Ui.Choose(Box(form, "m_ActivityCombobox"), 4);
			Assert.Equal("1 file(s) found", Search(form, out rows));
			Assert.Equal(new string[] { m_ui.Dir + "/sub|b.pen" }, rows);
		}

		/// <summary>Opens the window on Dir and searches it with the default criteria.</summary>
		private ListView Results(params string[] names)
		{
			// These documents pass the default criteria: activity 1 falls within All, the status
			// is ATTENTION and the text is empty.
			foreach (string name in names)
				m_ui.Pen(name, "PEN-1", 1, "ATTENTION", "Ann", "", "2026-03-01T10:00:00", "2026-03-01T10:00:00", "2026-03-01T10:00:00");
			SearchForm form = m_ui.Open();
			form.Folder = m_ui.Dir;
			string[] rows;
			Search(form, out rows);
			return Ui.Find<ListView>(form, "m_FileListView");
		}

		private static bool[] Enabled(ListView list)
		{
			// Items 0 to 3 of the context menu: show in explorer, open in ioReader, Properties,
			// and rename, as the tests below use them.
			bool[] enabled = new bool[4];
			for (int i = 0; i < 4; i++)
				enabled[i] = list.ContextMenu.MenuItems[i].Enabled;
			return enabled;
		}

		[Fact]
		public void ResultCommandsFollowTheSelectionAndStartTheirPrograms()
		{
			ListView list = Results("a.pen", "b.pen");
			// Folder column + "\\" + name, the path the started programs are expected to receive.
			string a = list.Items[0].SubItems[1].Text + "\\" + list.Items[0].Text;
			string b = list.Items[1].SubItems[1].Text + "\\" + list.Items[1].Text;
			Menu.MenuItemCollection menu = list.ContextMenu.MenuItems;
			Assert.Equal(new bool[] { false, false, false, false }, Enabled(list));

			list.Items[0].Selected = true;
			Ui.Pump();
			Assert.Equal(new bool[] { true, true, true, true }, Enabled(list));
			menu[0].PerformClick();
			Assert.Equal(new string[] { "explorer /n,/select," + a }, m_ui.StubLines(1));

			// Ctrl+A selects both rows; with two selected, only items 1 and 2 stay enabled.
			Ui.Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.A));
			Assert.Equal(2, list.SelectedItems.Count);
			Assert.Equal(new bool[] { false, true, true, false }, Enabled(list));
			menu[1].PerformClick();
			menu[2].PerformClick();
			list.Items[0].Selected = false;
			// With only b selected, a double-click opens it in ioReader once more.
			Ui.Raise(list, "OnDoubleClick", EventArgs.Empty);
			string[] lines = m_ui.StubLines(6);
			// The first line is the explorer call made earlier; the other five are sorted so the
			// order in which they were logged does not matter.
			Array.Sort(lines, 1, 5);
			Assert.Equal(new string[] { lines[0], "ioReader.exe " + a, "ioReader.exe " + b, "ioReader.exe " + b,
				"Properties.exe " + a, "Properties.exe " + b }, lines);
		}

		[Fact]
		public void RenameMovesTheFileOnlyToAPenNameThatIsFree()
		{
			ListView list = Results("a.pen", "c.pen");
			list.Items[0].Selected = true;
			Ui.Pump();
			// Rename, type the name, end the edit with the list's own label editor, as Enter or a
			// click elsewhere does; a click on the list's empty area first clears the selection.
			Action<string, bool> rename = delegate(string name, bool clickAway)
			{
				list.ContextMenu.MenuItems[3].PerformClick();
				// Clearing the selection before the edit ends checks that the rename still applies
				// to the row being edited.
				if (clickAway)
					list.SelectedItems.Clear();
				// item_control and edit_text_box are the ListView's private label editor and its
				// text box; EndEdit with the row commits the typed name.
				object editor = Ui.Field(list, "item_control");
				((TextBox)Ui.Field(editor, "edit_text_box")).Text = name;
				Ui.Raise(editor, "EndEdit", list.Items[0]);
			};

			Assert.Equal(new string[] { "The file name must end with .pen." },
				Ui.Answering(delegate { rename("b.txt", false); }, Ui.Ok));
			Assert.Equal("a.pen", list.Items[0].Text);
			// c.pen already exists, so one message box is expected, and a.pen stays in the list
			// and on disk.
			Assert.Single(Ui.Answering(delegate { rename("c.pen", false); }, Ui.Ok));
			Assert.Equal("a.pen", list.Items[0].Text);
			Assert.True(File.Exists(Path.Combine(m_ui.Dir, "a.pen")));

			// A free .pen name renames both the list label and the file in Dir.
			rename("b.pen", false);
			Assert.Equal("b.pen", list.Items[0].Text);
			Assert.False(File.Exists(Path.Combine(m_ui.Dir, "a.pen")));
			Assert.True(File.Exists(Path.Combine(m_ui.Dir, "b.pen")));

			rename("d.pen", true);
			Assert.Equal("d.pen", list.Items[0].Text);
			Assert.False(File.Exists(Path.Combine(m_ui.Dir, "b.pen")));
			Assert.True(File.Exists(Path.Combine(m_ui.Dir, "d.pen")));
		}

		private static string[] Names(SearchForm form)
		{
			string[] rows;
			Search(form, out rows);
			// Back to the criteria page, and only the name after | is kept.
			Ui.Find<TabControl>(form, "m_TabControl").SelectedIndex = 0;
			for (int i = 0; i < rows.Length; i++)
				rows[i] = rows[i].Substring(rows[i].IndexOf('|') + 1);
			return rows;
		}

		[Fact]
		public void DateRangesLimitTheChosenDateKind()
		{
			// now puts far.pen's download and modified.pen's modification on the day of the run,
			// for the Today checks.
			string now = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
			string old = "2020-01-01T00:00:00";
			m_ui.Pen("before.pen", "P", 1, "ATTENTION", "", "", old, "2026-03-09T23:59:59", old);
			m_ui.Pen("on.pen", "P", 1, "ATTENTION", "", "", old, "2026-03-10T12:00:00", old);
			m_ui.Pen("after.pen", "P", 1, "ATTENTION", "", "", old, "2026-03-11T00:00:00", old);
			m_ui.Pen("far.pen", "P", 1, "ATTENTION", "", "", now, "2026-03-13T00:00:00", old);
			m_ui.Pen("modified.pen", "P", 1, "ATTENTION", "", "", old, "2020-01-01T00:00:00", now);
			SearchForm form = m_ui.Open();
			form.Folder = m_ui.Dir;
			ComboBox type = Box(form, "m_DateTypeCombobox");
			ComboBox range = Box(form, "m_DateRangeCombobox");
			Ui.Find<DateTimePicker>(form, "m_DateDateTimePicker").Value = new DateTime(2026, 3, 10, 8, 0, 0);

			Ui.Choose(type, (uint)CriteriaControl.DateTypeEnum.Creation);
			Ui.Choose(range, (uint)CriteriaControl.DateRangeEnum.Exactly);
			// Exactly covers the whole day: on.pen at 12:00 matches though the picker says 08:00.
			Assert.Equal(new string[] { "on.pen" }, Names(form));
			Ui.Choose(range, (uint)CriteriaControl.DateRangeEnum.Before);
			// Before stops short of 10 March: before.pen at 23:59:59 on the 9th, and modified.pen
			// created in 2020.
			Assert.Equal(new string[] { "before.pen", "modified.pen" }, Names(form));
			Ui.Choose(range, (uint)CriteriaControl.DateRangeEnum.After);
			// After starts on the 11th: after.pen at midnight and far.pen on the 13th, but not
			// on.pen.
			Assert.Equal(new string[] { "after.pen", "far.pen" }, Names(form));
			Ui.Choose(range, (uint)CriteriaControl.DateRangeEnum.WithinTwoDays);
			// Within two days keeps the 9th, 10th and 11th but not far.pen on the 13th.
			Assert.Equal(new string[] { "after.pen", "before.pen", "on.pen" }, Names(form));
			Ui.Choose(range, (uint)CriteriaControl.DateRangeEnum.Today);
			Assert.Empty(Names(form));
			// Today stays chosen while the date kind changes, so each check reads another date of
			// the documents.
			Ui.Choose(type, (uint)CriteriaControl.DateTypeEnum.Modification);
			Assert.Equal(new string[] { "modified.pen" }, Names(form));
			Ui.Choose(type, (uint)CriteriaControl.DateTypeEnum.Download);
			Assert.Equal(new string[] { "far.pen" }, Names(form));
			Ui.Choose(range, (uint)CriteriaControl.DateRangeEnum.Any);
			Assert.Equal(5, Names(form).Length);
		}

		[Fact]
		public void LastDownloadFindsThatPensDocumentsFromItsDownloadOn()
		{
			// new.pen was downloaded exactly at the recorded time and is kept; old.pen is one
			// second earlier, and other.pen comes from another pen.
			m_ui.Pen("new.pen", "PEN-7", 1, "ATTENTION", "", "", "2026-12-01T09:00:00", "2026-12-01T09:00:00", "2026-12-01T09:00:00");
			m_ui.Pen("old.pen", "PEN-7", 1, "ATTENTION", "", "", "2026-12-01T08:59:59", "2026-12-01T09:00:00", "2026-12-01T09:00:00");
			m_ui.Pen("other.pen", "PEN-8", 1, "ATTENTION", "", "", "2026-12-05T09:00:00", "2026-12-05T09:00:00", "2026-12-05T09:00:00");
			m_ui.Set(Registry.CurrentUser, @"Software\Calbelia\Pen\Pens", "LastDownloadedPen", "PEN-7");
			m_ui.Set(Registry.CurrentUser, @"Software\Calbelia\Pen\Pens\PEN-7", "LastDownloadDate", "2026-12-01T09:00:00");
			SearchForm form = m_ui.Open();
			form.Folder = m_ui.Dir;
			Ui.Find<CheckBox>(form, "m_LastDownloadCheckbox").Checked = true;
			string[] rows;

			Assert.Equal(new string[] { "new.pen" }, Names(form));

			// With the date deleted, and then the pen name too, the search is expected to list
			// nothing.
			m_ui.Set(Registry.CurrentUser, @"Software\Calbelia\Pen\Pens\PEN-7", "LastDownloadDate", null);
			Assert.Equal("0 file(s) found", Search(form, out rows));
			Assert.Empty(rows);
			Ui.Find<TabControl>(form, "m_TabControl").SelectedIndex = 0;
			m_ui.Set(Registry.CurrentUser, @"Software\Calbelia\Pen\Pens", "LastDownloadedPen", null);
			Assert.Equal("0 file(s) found", Search(form, out rows));
		}

		[Fact]
		public void DateHelpersFillOneLabelledItemPerValue()
		{
			ComboBox box = new ComboBox();
			// Both helpers add to the same box without clearing it, one item for each value, in
			// the given order.
			new DateRangeHelper(ref box).Fill(new uint[] { 1024, 0, 16, 3 });
			new DateTypeHelper(ref box).Fill(new uint[] { 2, 9 });

			string[] labels = new string[box.Items.Count];
			uint[] values = new uint[box.Items.Count];
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i] = box.Items[i].ToString();
				values[i] = ((LComboBoxItem)box.Items[i]).Value;
			}
			// Values without a label string, 3 and 9, get an empty label but keep their value.
			Assert.Equal(new string[] { "Within two months of", "Any time", "Exactly on", "", "Modification date", "" }, labels);
			Assert.Equal(new uint[] { 1024, 0, 16, 3, 2, 9 }, values);
		}
	}
}
