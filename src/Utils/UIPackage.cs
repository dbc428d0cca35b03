using System;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// The string tables of the user interface. Each value names one embedded table,
	/// Calbelia.Pen.Utils.&lt;value&gt;.resources.
	/// </summary>
	public enum UIPackage
	{
		CONSOLE,
		Criteria,
		Search_strings,
		Utils_strings
	}
}
