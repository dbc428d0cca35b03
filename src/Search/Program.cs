using System;
using System.Windows.Forms;

namespace Calbelia.Pen.Search
{
	public class Program
	{
		/// <summary>
		/// Opens the search window; an optional first argument is the folder to search.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			SearchForm form = new SearchForm();
			form.Show();
			// After Show: the criteria control's Load fills the folder box with the default.
			if (args.Length > 0)
				form.Folder = args[0];
			Application.Run(form);
		}
	}
}
