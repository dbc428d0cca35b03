using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Calbelia.Pen.Utils;
using Microsoft.Win32;
using Xunit;

namespace Calbelia.Pen.Search.Tests
{
	/// <summary>
	/// Drives the real forms as a user would, sets the registry values they read and writes pen
	/// documents; every value it sets is restored on Dispose.
	/// </summary>
	public class Ui : IDisposable
	{
		private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		private List<Action> m_restore = new List<Action>();
		// Under the user's folder, which the folder dialog reaches.
		public readonly string Dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "pen-test-" + Guid.NewGuid().ToString("N"));
		public readonly string StubLog;

		public Ui()
		{
			Directory.CreateDirectory(Dir);
			StubLog = Path.Combine(Dir, "stubs.log");
			Environment.SetEnvironmentVariable("STUB_LOG", StubLog);
		}

		public void Dispose()
		{
			foreach (Form form in new List<Form>(ToList(Application.OpenForms)))
				form.Dispose();
			m_restore.Reverse();
			foreach (Action restore in m_restore)
				restore();
			Directory.Delete(Dir, true);
		}

		private static List<Form> ToList(FormCollection forms)
		{
			List<Form> list = new List<Form>();
			foreach (Form form in forms)
				list.Add(form);
			return list;
		}

		/// <summary>Sets a registry value; null deletes it.</summary>
		public void Set(RegistryKey root, string keyName, string name, string value)
		{
			using (RegistryKey key = root.CreateSubKey(keyName))
			{
				object old = key.GetValue(name);
				m_restore.Add(delegate { Write(root, keyName, name, old); });
				Write(root, keyName, name, value);
			}
		}

		private static void Write(RegistryKey root, string keyName, string name, object value)
		{
			using (RegistryKey key = root.CreateSubKey(keyName))
			{
				if (value == null)
					key.DeleteValue(name, false);
				else
					key.SetValue(name, value);
			}
		}

		/// <summary>Writes a pen document under Dir; dates are yyyy-MM-ddTHH:mm:ss.</summary>
		public string Pen(string name, string pen, uint activity, string status, string author, string keywords,
			string downloaded, string created, string modified)
		{
			string file = Path.Combine(Dir, name);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, string.Format(
				"<?xml version=\"1.0\"?><penDocument pen=\"{0}\" activity=\"{1}\" status=\"{2}\" author=\"{3}\" keywords=\"{4}\" downloaded=\"{5}\" created=\"{6}\" modified=\"{7}\"><page /></penDocument>",
				pen, activity, status, author, keywords, downloaded, created, modified));
			return file;
		}

		public SearchForm Open()
		{
			SearchForm form = new SearchForm();
			form.Show();
			Pump();
			return form;
		}

		public static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true)[0];
		}

		public static void Pump()
		{
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		public static void Choose(ComboBox box, uint value)
		{
			foreach (LComboBoxItem item in box.Items)
				if (item.Value == value)
					box.SelectedItem = item;
			Pump();
		}

		public static string Chosen(ComboBox box)
		{
			return box.SelectedItem.ToString();
		}

		/// <summary>Calls a control's own method, such as a protected On... one, as the window system would.</summary>
		public static void Raise(object control, string method, object argument)
		{
			control.GetType().GetMethod(method, Any, null, new Type[] { argument.GetType() }, null).Invoke(control, new object[] { argument });
			Pump();
		}

		public static object Field(object owner, string name)
		{
			return owner.GetType().GetField(name, Any).GetValue(owner);
		}

		/// <summary>
		/// Runs act; each modal window that opens meanwhile goes to the next answer. Gives the texts
		/// of the message boxes answered.
		/// </summary>
		public static List<string> Answering(Action act, params Action<Form>[] answers)
		{
			List<string> messages = new List<string>();
			List<Form> seen = new List<Form>();
			Exception failure = null;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in ToList(Application.OpenForms))
					if (form.Modal && form.Visible && !seen.Contains(form))
					{
						seen.Add(form);
						if (form.GetType().Name == "MessageBoxForm")
							messages.Add((string)Field(form, "msgbox_text"));
						try
						{
							answers[seen.Count - 1](form);
						}
						catch (Exception e)
						{
							failure = new Exception(string.Join("/", messages.ToArray()), e);
							form.DialogResult = DialogResult.Cancel;
						}
					}
			};
			timer.Start();
			act();
			Pump();
			timer.Stop();
			Assert.Null(failure);
			Assert.Equal(answers.Length, seen.Count);
			return messages;
		}

		public static void Ok(Form form)
		{
			form.DialogResult = DialogResult.OK;
		}

		/// <summary>The lines the stand-ins wrote, once count of them are there.</summary>
		public string[] StubLines(int count)
		{
			for (int i = 0; i < 100; i++)
			{
				if (File.Exists(StubLog) && File.ReadAllLines(StubLog).Length >= count)
					return File.ReadAllLines(StubLog);
				Thread.Sleep(50);
			}
			return File.Exists(StubLog) ? File.ReadAllLines(StubLog) : new string[0];
		}
	}
}
