using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Calbelia.Pen.Document
{
	/// <summary>
	/// A pen document: an XML file whose root element carries the embedded tags as attributes
	/// (pen, activity, status, author, keywords, downloaded, created, modified).
	/// </summary>
	public class LDocument
	{
		private const string DateFormat = "yyyy-MM-ddTHH:mm:ss";

		private string m_pen;
		private uint m_activity;
		private RuleConst.StatusEnum m_status;
		private string m_author;
		private string m_keywords;
		private DateTime m_downloaded;
		private DateTime m_created;
		private DateTime m_modified;

		/// <summary>
		/// Reads the embedded tags of a file; throws when it is not a pen document.
		/// </summary>
		private LDocument(string fileName)
		{
			using (XmlReader reader = XmlReader.Create(fileName))
			{
				reader.MoveToContent();
				m_pen = reader.GetAttribute("pen") ?? string.Empty;
				m_activity = uint.Parse(reader.GetAttribute("activity"), CultureInfo.InvariantCulture);
				m_status = (RuleConst.StatusEnum)Enum.Parse(typeof(RuleConst.StatusEnum), reader.GetAttribute("status"));
				m_author = reader.GetAttribute("author") ?? string.Empty;
				m_keywords = reader.GetAttribute("keywords") ?? string.Empty;
				m_downloaded = ParseDate(reader.GetAttribute("downloaded"));
				m_created = ParseDate(reader.GetAttribute("created"));
				m_modified = ParseDate(reader.GetAttribute("modified"));
			}
		}

		private static DateTime ParseDate(string date)
		{
			return DateTime.ParseExact(date, DateFormat, CultureInfo.InvariantCulture);
		}

		private static bool Contains(string text, string part)
		{
			return text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
		}

		private static bool Within(DateTime date, DateTime min, DateTime max)
		{
			return date >= min && date <= max;
		}

		private bool Matches(uint activity, string keyword, string authorName, RuleConst.StatusEnum status,
			DateTime downloadMinDate, DateTime downloadMaxDate,
			DateTime creationMinDate, DateTime creationMaxDate,
			DateTime modificationMinDate, DateTime modificationMaxDate,
			string penName)
		{
			if ((m_activity & activity) == 0 && (m_activity != 0 || activity != 0))
				return false;
			if (m_status != status)
				return false;
			if (keyword.Length > 0 && !Contains(m_keywords, keyword)
				&& (authorName.Length == 0 || !Contains(m_author, authorName)))
				return false;
			if (penName.Length > 0 && m_pen != penName)
				return false;
			return Within(m_downloaded, downloadMinDate, downloadMaxDate)
				&& Within(m_created, creationMinDate, creationMaxDate)
				&& Within(m_modified, modificationMinDate, modificationMaxDate);
		}

		/// <summary>
		/// The files matching fileSpec in path and its subfolders whose tags meet every criterion,
		/// each given as its folder + "\\" + its name. A file that is not a pen document does not
		/// match.
		/// </summary>
		public static string[] Search(string path, string fileSpec, uint activity,
			string keyword, string authorName, RuleConst.StatusEnum status,
			DateTime downloadMinDate, DateTime downloadMaxDate,
			DateTime creationMinDate, DateTime creationMaxDate,
			DateTime modificationMinDate, DateTime modificationMaxDate,
			string penName)
		{
			ArrayList found = new ArrayList();
			foreach (FileInfo file in new DirectoryInfo(path).GetFiles(fileSpec, SearchOption.AllDirectories))
			{
				LDocument document;
				try
				{
					document = new LDocument(file.FullName);
				}
				catch (Exception)
				{
					continue;
				}
				if (document.Matches(activity, keyword, authorName, status,
					downloadMinDate, downloadMaxDate, creationMinDate, creationMaxDate,
					modificationMinDate, modificationMaxDate, penName))
					found.Add(file.DirectoryName + "\\" + file.Name);
			}
			return (string[])found.ToArray(typeof(string));
		}
	}
}
