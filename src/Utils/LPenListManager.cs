using System;
using System.Globalization;
using Microsoft.Win32;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// The pens known to this user, as the download records them in the registry.
	/// </summary>
	public class LPenListManager
	{
		private const string PensKey = @"Software\Calbelia\Pen\Pens";

		/// <summary>
		/// The name of the last downloaded pen, or string.Empty when none is recorded.
		/// </summary>
		public static string GetLastDownloadedPen()
		{
			string pen = LRegManager.ReadString(Registry.CurrentUser, PensKey, "LastDownloadedPen");
			return pen == null ? string.Empty : pen;
		}

		/// <summary>
		/// When the pen was last downloaded, or DateTime.MinValue when no valid date is recorded.
		/// </summary>
		public static DateTime GetLastDownloadDate(string pen)
		{
			string date = LRegManager.ReadString(Registry.CurrentUser, PensKey + "\\" + pen, "LastDownloadDate");
			DateTime result;
			if (date == null || !DateTime.TryParseExact(date, "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				return DateTime.MinValue;
			return result;
		}
	}
}
