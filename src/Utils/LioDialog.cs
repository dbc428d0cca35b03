using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// The base of the application's dialogs: a form with the given icon.
	/// </summary>
	public class LioDialog : Form
	{
		public LioDialog(Icon icon)
		{
			Icon = icon;
		}
	}
}
