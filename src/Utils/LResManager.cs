using System;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Threading;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// Reads the localized strings of one UIPackage and the common icons.
	/// </summary>
	public class LResManager
	{
		public enum IconEnum
		{
			App,
			File
		}

		private ResourceManager m_resourceManager;

		public LResManager(UIPackage package)
		{
			m_resourceManager = new ResourceManager("Calbelia.Pen.Utils." + package.ToString(), typeof(LResManager).Assembly);
		}

		/// <summary>
		/// The string of that name in the current UI culture, or null when the table has none.
		/// </summary>
		public string GetString(string name)
		{
			return m_resourceManager.GetString(name);
		}

		public static string GetString(UIPackage package, string name)
		{
			return new LResManager(package).GetString(name);
		}

		/// <summary>
		/// The user interface follows the user's culture (formats, date and number settings).
		/// </summary>
		public static void SetCurrentCulture()
		{
			Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentCulture;
		}

		public static Icon GetCommonIcon(IconEnum icon)
		{
			return new Icon(typeof(LResManager).Assembly.GetManifestResourceStream("Calbelia.Pen.Utils." + icon.ToString() + ".ico"));
		}
	}
}
