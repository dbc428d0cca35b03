/*
 * Wraps a FolderBrowserDialog: ShowDialog shows it over the control with the given window handle,
 * and DirectoryName gives the chosen folder.
 */
using System;
using System.Windows.Forms;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// Lets the user choose a folder.
	/// </summary>
	public class BrowseDirectoryDialog
	{
		private FolderBrowserDialog m_dialog = new FolderBrowserDialog();

		public DialogResult ShowDialog(IntPtr owner)
		{
			return m_dialog.ShowDialog(Control.FromHandle(owner));
		}

		public string DirectoryName
		{
			get
			{
				return m_dialog.SelectedPath;
			}
		}
	}
}
