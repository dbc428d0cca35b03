/*
 * Checks the matching rules of LDocument.Search on pen documents that Ui writes into a folder of
 * their own. Pen fixes the creation and modification dates. Find passes one text as both keyword
 * and author name and leaves those two date ranges fully open. It also strips Dir from each result
 * and sorts the results, so file-system order does not matter.
 */
using System;
using System.IO;
using Calbelia.Pen.Document;
using Xunit;

namespace Calbelia.Pen.Search.Tests
{
	/// <summary>
	/// The rules of LDocument.Search that the criteria page relies on.
	/// </summary>
	public class DocumentSearchTests : IDisposable
	{
		private Ui m_ui = new Ui();
		private static readonly DateTime Min = DateTime.MinValue;
		private static readonly DateTime Max = DateTime.MaxValue;

		public void Dispose()
		{
			m_ui.Dispose();
		}

		private void Pen(string name, string pen, uint activity, string status, string author, string keywords, string downloaded)
		{
			m_ui.Pen(name, pen, activity, status, author, keywords, downloaded, "2026-01-01T00:00:00", "2026-01-01T00:00:00");
		}

		private string[] Find(string path, uint activity, string text, RuleConst.StatusEnum status, DateTime min, DateTime max, string pen)
		{
			// Search gives folder + "\\" + name, so after Dir only "\\six.pen", or
			// "/sub\\last.pen" for the subfolder, remains.
			string[] found = LDocument.Search(path, "*.pen", activity, text, text, status, min, max, Min, Max, Min, Max, pen);
			for (int i = 0; i < found.Length; i++)
				found[i] = found[i].Substring(m_ui.Dir.Length);
			Array.Sort(found);
			return found;
		}

		private string[] Find(uint activity, string text, RuleConst.StatusEnum status, string pen)
		{
			return Find(m_ui.Dir + "\\", activity, text, status, Min, Max, pen);
		}

		[Fact]
		public void SearchMatchesActivityBitsStatusTextAndPen()
		{
			Pen("six.pen", "PEN-1", 6, "ATTENTION", "Ann Smith", "Invoice, March", "2026-01-01T00:00:00");
			Pen("none.pen", "PEN-2", 0, "ATTENTION", "Bob", "notes", "2026-01-01T00:00:00");
			Pen("logged.pen", "PEN-1", 6, "LOGGED", "Bob", "notes", "2026-01-01T00:00:00");
			RuleConst.StatusEnum attention = RuleConst.StatusEnum.ATTENTION;

			// Activities 2 and 6 share a bit and 1 and 6 do not; activity 0 matches only a
			// document whose activity is also 0.
			Assert.Equal(new string[] { "\\six.pen" }, Find(2, "", attention, ""));
			Assert.Empty(Find(1, "", attention, ""));
			Assert.Equal(new string[] { "\\none.pen" }, Find(0, "", attention, ""));
			// 191 shares a bit with any nonzero activity, so none.pen is left out, and logged.pen
			// fails on status.
			Assert.Equal(new string[] { "\\six.pen" }, Find(191, "", attention, ""));
			Assert.Equal(new string[] { "\\logged.pen" }, Find(191, "", RuleConst.StatusEnum.LOGGED, ""));
			// The text is found as a substring of the keywords or of the author, ignoring case.
			Assert.Equal(new string[] { "\\six.pen" }, Find(191, "MARCH", attention, ""));
			Assert.Equal(new string[] { "\\six.pen" }, Find(191, "smith", attention, ""));
			Assert.Empty(Find(191, "invoices", attention, ""));
			Assert.Equal(new string[] { "\\none.pen" }, Find(0, "", attention, "PEN-2"));
			// The pen name must match whole, so PEN finds nothing.
			Assert.Empty(Find(0, "", attention, "PEN"));
		}

		[Fact]
		public void SearchKeepsDatesWithinBoundsAndSkipsWhatIsNotAPenDocument()
		{
			Pen("first.pen", "P", 1, "ATTENTION", "", "", "2026-05-01T00:00:00");
			Pen("sub/last.pen", "P", 1, "ATTENTION", "", "", "2026-05-31T23:59:59");
			Pen("later.pen", "P", 1, "ATTENTION", "", "", "2026-06-01T00:00:00");
			// An empty date fails to parse and text.pen is not XML, so Search skips both.
			Pen("sub/nodate.pen", "P", 1, "ATTENTION", "", "", "");
			File.WriteAllText(Path.Combine(m_ui.Dir, "text.pen"), "not a pen document");
			DateTime may = new DateTime(2026, 5, 1);

			// Both bounds count: first.pen sits on the minimum and last.pen on the maximum, while
			// later.pen is one second past it.
			Assert.Equal(new string[] { "/sub\\last.pen", "\\first.pen" },
				Find(m_ui.Dir, 1, "", RuleConst.StatusEnum.ATTENTION, may, new DateTime(2026, 5, 31, 23, 59, 59), ""));
			// One second past 1 May drops first.pen.
			Assert.Equal(new string[] { "/sub\\last.pen", "\\later.pen" },
				Find(m_ui.Dir, 1, "", RuleConst.StatusEnum.ATTENTION, may.AddSeconds(1), Max, ""));
		}
	}
}
