/*
 * Shows search results as a two-column details list of file name and folder, with actions offered
 * through a context menu that is built when the control loads. The parent passes full paths
 * through FileNames, which splits each one at its last backslash into the two columns. Each action
 * rebuilds the full path by joining the columns with a backslash. Selection changes enable the
 * menu items according to how many rows are selected, and a double-click runs the same handler as
 * Open. Renaming happens in place: BeforeLabelEdit stores the current name in m_OldFileName, then
 * AfterLabelEdit moves the file on disk, so the two must run in that order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Calbelia.Pen.Utils;

namespace Calbelia.Pen.Search
{	
	public class ResultsControl : System.Windows.Forms.UserControl
	{
		#region Private Data Memebers
		/// <summary>
		/// Indexes into the context menu's MenuItems; they must match the order of the Items array
		/// built in OnResultsControlLoad.
		/// </summary>
		private const int MENU_ITEM_OPEN_CONTAINING_FOLDER = 0;
		private const int MENU_ITEM_OPEN = 1;
		private const int MENU_ITEM_EDIT_EMBEDDED_TAGS = 2;
		private const int MENU_ITEM_RENAME = 3;

		/// <summary>
		/// Subitem positions in each row, matching the order of the row array built in FileNames:
		/// name first, then folder.
		/// </summary>
		private const int LISTVIEW_SUBITEM_NAME = 0;
		private const int LISTVIEW_SUBITEM_PATH = 1;

		private System.Windows.Forms.ListView m_FileListView;
		private System.Windows.Forms.ColumnHeader m_NameColumnHeader;
		private System.Windows.Forms.ColumnHeader m_PathColumnHeader;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the name from BeforeLabelEdit so AfterLabelEdit knows which file to move.
		/// </summary>
		private string m_OldFileName = string.Empty;
		#endregion

		#region Construction and Destruction
		public ResultsControl()
		{
            LResManager.SetCurrentCulture();

			InitializeComponent();

			// Enables the in-place editing that OnRename starts with BeginEdit.
			m_FileListView.LabelEdit = true;
			// Removes the row that InitializeComponent adds from resources, so the list starts
			// empty.
			m_FileListView.Items.Clear();
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose (disposing);
		}

		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ResultsControl));
            this.m_FileListView = new System.Windows.Forms.ListView();
            this.m_NameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.m_PathColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // m_FileListView
            // 
            this.m_FileListView.AccessibleDescription = ((string)(resources.GetObject("m_FileListView.AccessibleDescription")));
            this.m_FileListView.AccessibleName = ((string)(resources.GetObject("m_FileListView.AccessibleName")));
            this.m_FileListView.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("m_FileListView.Alignment")));
            this.m_FileListView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_FileListView.Anchor")));
            this.m_FileListView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_FileListView.BackgroundImage")));
            this.m_FileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_NameColumnHeader,
            this.m_PathColumnHeader});
            this.m_FileListView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_FileListView.Dock")));
            this.m_FileListView.Enabled = ((bool)(resources.GetObject("m_FileListView.Enabled")));
            this.m_FileListView.Font = ((System.Drawing.Font)(resources.GetObject("m_FileListView.Font")));
            this.m_FileListView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_FileListView.ImeMode")));
            this.m_FileListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_FileListView.Items.Items")))});
            this.m_FileListView.LabelWrap = ((bool)(resources.GetObject("m_FileListView.LabelWrap")));
            this.m_FileListView.Location = ((System.Drawing.Point)(resources.GetObject("m_FileListView.Location")));
            this.m_FileListView.Name = "m_FileListView";
            this.m_FileListView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_FileListView.RightToLeft")));
            this.m_FileListView.Size = ((System.Drawing.Size)(resources.GetObject("m_FileListView.Size")));
            this.m_FileListView.TabIndex = ((int)(resources.GetObject("m_FileListView.TabIndex")));
            this.m_FileListView.Text = resources.GetString("m_FileListView.Text");
            this.m_FileListView.View = System.Windows.Forms.View.Details;
            this.m_FileListView.Visible = ((bool)(resources.GetObject("m_FileListView.Visible")));
            this.m_FileListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFileListViewKeyDown);
            this.m_FileListView.DoubleClick += new System.EventHandler(this.OnFileListViewDoubleClick);
            this.m_FileListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.OnFileListViewAfterLabelEdit);
            this.m_FileListView.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.OnFileListViewBeforeLabelEdit);
            this.m_FileListView.SelectedIndexChanged += new System.EventHandler(this.m_FileListView_SelectedIndexChanged);
            // 
            // m_NameColumnHeader
            // 
            this.m_NameColumnHeader.Text = resources.GetString("m_NameColumnHeader.Text");
            this.m_NameColumnHeader.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_NameColumnHeader.TextAlign")));
            this.m_NameColumnHeader.Width = ((int)(resources.GetObject("m_NameColumnHeader.Width")));
            // 
            // m_PathColumnHeader
            // 
            this.m_PathColumnHeader.Text = resources.GetString("m_PathColumnHeader.Text");
            this.m_PathColumnHeader.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_PathColumnHeader.TextAlign")));
            this.m_PathColumnHeader.Width = ((int)(resources.GetObject("m_PathColumnHeader.Width")));
            // 
            // ResultsControl
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_FileListView});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ResultsControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.Load += new System.EventHandler(this.OnResultsControlLoad);
            this.ResumeLayout(false);

		}
		#endregion

		#region Interface to Parent
		public string[] FileNames
		{
			// Must be set only after the control has loaded, because the menu items it disables
			// are created in OnResultsControlLoad.
			set
			{
				m_FileListView.Items.Clear();
				// A null array only leaves the list cleared. Otherwise rows are added and all four
				// actions are disabled, because the new list has no selection until
				// SelectedIndexChanged runs.
				if(value != null)
				{
					foreach(string s in value)
					{
						//find last '\' to seperate filename from dir
						int i = s.LastIndexOf('\\');
						// For example, "C:\Docs\a.pen" gives i = 7, so the name is "a.pen" and the
						// folder is "C:\Docs".
						string sFileName = s.Substring(i+1, s.Length-i-1);
						string sFullPathToFile = s.Substring(0, i);
						string[] sListViewRow = {sFileName, sFullPathToFile};
						ListViewItem NewRow = new ListViewItem(sListViewRow, 0);
						m_FileListView.Items.Add(NewRow);
					} //foreach

					//Disalbe ContextMenus 
					m_FileListView.ContextMenu.MenuItems[MENU_ITEM_OPEN_CONTAINING_FOLDER].Enabled = false;
					m_FileListView.ContextMenu.MenuItems[MENU_ITEM_OPEN].Enabled = false;
					m_FileListView.ContextMenu.MenuItems[MENU_ITEM_EDIT_EMBEDDED_TAGS].Enabled = false;
					m_FileListView.ContextMenu.MenuItems[MENU_ITEM_RENAME].Enabled = false;
				} //value != null
			} //set
		} //FileNames
		#endregion
	
		#region Private Methods
		/// <summary>
		/// Launches the executable once per selected row with that file as its argument, reusing
		/// one ProcessStartInfo and changing only Arguments.
		/// </summary>
		private void StartProcessOnEachSelectedFile(string ExecPathName)
		{
			ListView.SelectedListViewItemCollection ItemCollection = m_FileListView.SelectedItems;

			ProcessStartInfo processStartInfo = new ProcessStartInfo();
			processStartInfo.FileName = ExecPathName;
			foreach(ListViewItem item in ItemCollection)
			{
				string sPenFilePath = item.SubItems[LISTVIEW_SUBITEM_PATH].Text + '\\' + item.SubItems[LISTVIEW_SUBITEM_NAME].Text;
				// Wraps the path in quotes so a path containing spaces reaches the program as a
				// single argument.
				sPenFilePath = @""""+sPenFilePath+@"""";
				processStartInfo.Arguments = sPenFilePath;
				// A file that fails to launch is reported, then skipped so the remaining selected
				// files are still opened.
				try
				{
					System.Diagnostics.Process.Start(processStartInfo);
				}
				catch(Exception Evt1)
				{
					MessageBox.Show(ExecPathName+"\n"+Evt1.Message, LResManager.GetString(UIPackage.Search_strings, "EMStartErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}//foreach
		}
        #endregion

        #region Windows Handlers
        /// <summary>
        /// Opens a new Explorer window (/n) with the file highlighted (/select); the menu enables
        /// this only when exactly one row is selected.
        /// </summary>
        private void OnOpenContainingFolder(Object sender, EventArgs Evt)
        {
            ListView.SelectedListViewItemCollection ItemCollection = m_FileListView.SelectedItems;

            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = "explorer";
            foreach (ListViewItem item in ItemCollection)
            {
                string sPenFilePath = item.SubItems[LISTVIEW_SUBITEM_PATH].Text + '\\' + item.SubItems[LISTVIEW_SUBITEM_NAME].Text;
                processStartInfo.Arguments = string.Format("/n,/select,\"{0}\"", sPenFilePath);
                System.Diagnostics.Process.Start(processStartInfo);
            }//foreach
        }

		private void OnOpen(Object sender, EventArgs Evt)
		{
			string szExePath = Application.ExecutablePath;
			// Cuts the running executable's path at its last separator, so "C:\App\Pen.exe"
			// becomes "C:\App" and the reader executable is looked for beside it.
			int nLastSeparatorPos = szExePath.LastIndexOf(Path.DirectorySeparatorChar);
			string szParsedExePath = szExePath.Substring(0, nLastSeparatorPos);	
			StartProcessOnEachSelectedFile(szParsedExePath+@"\ioReader.exe");
		}

		private void OnEditEmbeddedTags(Object sender, EventArgs Evt)
		{
			string szExePath = Application.ExecutablePath;
			int nLastSeparatorPos = szExePath.LastIndexOf(Path.DirectorySeparatorChar);
			string szParsedExePath = szExePath.Substring(0, nLastSeparatorPos);	
			StartProcessOnEachSelectedFile(szParsedExePath+@"\Properties.exe");
		}

		private void OnRename(Object sender, EventArgs Evt)
		{
			// Rename is enabled only when exactly one row is selected, so index 0 is the row to
			// edit; BeginEdit then raises BeforeLabelEdit and, once editing ends, AfterLabelEdit.
			m_FileListView.SelectedItems[0].BeginEdit();
		}

		private void OnResultsControlLoad(object sender, System.EventArgs Evt)
		{
			// Holds one icon at index 0, the image index that every row created in FileNames uses.
			ImageList il = new ImageList();
			il.Images.Add(LResManager.GetCommonIcon(LResManager.IconEnum.File));
			
			m_FileListView.View		= View.Details;
			m_FileListView.SmallImageList	= il;
			
			MenuItem[] Items =	{
								  new MenuItem(LResManager.GetString(UIPackage.Search_strings, "CmdOpenContainingFolder"), new EventHandler(OnOpenContainingFolder)),
								  new MenuItem(LResManager.GetString(UIPackage.Search_strings, "CmdOpen"), new EventHandler(OnOpen)),
								  new MenuItem(LResManager.GetString(UIPackage.Search_strings, "CmdEditEmbedTags"), new EventHandler(OnEditEmbeddedTags)),
								  new MenuItem(LResManager.GetString(UIPackage.Search_strings, "CmdRename"), new EventHandler(OnRename))
							  };
			ContextMenu MenuContext = new ContextMenu(Items);
			m_FileListView.ContextMenu = MenuContext;

			m_FileListView.ContextMenu.MenuItems[MENU_ITEM_OPEN_CONTAINING_FOLDER].Enabled = false;
			m_FileListView.ContextMenu.MenuItems[MENU_ITEM_OPEN].Enabled = false;
			// Shows Open as the default item, matching the double-click action.
			m_FileListView.ContextMenu.MenuItems[MENU_ITEM_OPEN].DefaultItem = true;
			m_FileListView.ContextMenu.MenuItems[MENU_ITEM_EDIT_EMBEDDED_TAGS].Enabled = false;
			m_FileListView.ContextMenu.MenuItems[MENU_ITEM_RENAME].Enabled = false;
		}

		private void m_FileListView_SelectedIndexChanged(object sender, EventArgs Evt)
		{
			int iNumSelected = m_FileListView.SelectedItems.Count;
			
			// For example, with 3 rows selected, Open and Edit Embedded Tags are enabled, while
			// Open Containing Folder and Rename are disabled.
			m_FileListView.ContextMenu.MenuItems[MENU_ITEM_OPEN_CONTAINING_FOLDER].Enabled = (iNumSelected == 1);
			m_FileListView.ContextMenu.MenuItems[MENU_ITEM_OPEN].Enabled = (iNumSelected > 0);
			m_FileListView.ContextMenu.MenuItems[MENU_ITEM_EDIT_EMBEDDED_TAGS].Enabled = (iNumSelected > 0);
			m_FileListView.ContextMenu.MenuItems[MENU_ITEM_RENAME].Enabled = (iNumSelected == 1);
		}

		private void OnFileListViewDoubleClick(object sender, EventArgs Evt)
		{
			OnOpen(sender, Evt);
		}

		private void OnFileListViewKeyDown(object sender, System.Windows.Forms.KeyEventArgs Evt)
		{
			// Ctrl+A selects every row; each change of selection can raise SelectedIndexChanged,
			// which updates the menu.
			if(Evt.Control && Evt.KeyCode == Keys.A)
			{
				foreach(ListViewItem FileItem in m_FileListView.Items)
					FileItem.Selected = true;
			}
		}

		private void OnFileListViewAfterLabelEdit(object sender, LabelEditEventArgs Evt)
		{
			ListViewItem FileItemToChange = m_FileListView.Items[Evt.Item];

			// Label is null when the user cancels the edit, and then nothing is renamed.
			if(Evt.Label != null)
			{
				// The check is case-sensitive, so "x.PEN" is rejected; CancelEdit puts the old
				// label back.
				if(!Evt.Label.EndsWith(".pen"))
				{
					Evt.CancelEdit = true;
					MessageBox.Show(
						string.Format(LResManager.GetString(UIPackage.Utils_strings, "EMBadFileExtension"),
						".pen"), LResManager.GetString(UIPackage.Utils_strings, "EMRenamingErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
		
				string sNewName = Evt.Label;
				
				// An unchanged name skips the move. If the move fails, the edit is cancelled so
				// the label still matches the file on disk.
				if(sNewName != m_OldFileName)
				{
					try
					{
						File.Move(FileItemToChange.SubItems[LISTVIEW_SUBITEM_PATH].Text+"\\"+m_OldFileName, FileItemToChange.SubItems[LISTVIEW_SUBITEM_PATH].Text+"\\"+sNewName);
					}
					catch(Exception Evt1)
					{
						Evt.CancelEdit = true;
						MessageBox.Show(Evt1.Message, LResManager.GetString(UIPackage.Utils_strings, "EMRenamingErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		} // OnFileListViewAfterLabelEdit

		private void OnFileListViewBeforeLabelEdit(object sender, LabelEditEventArgs Evt)
		{
			// Takes the name from the first selected row, which is the edited row when renaming
			// starts from OnRename's single selection.
			ListViewItem FileItemToRename = m_FileListView.SelectedItems[0];

			m_OldFileName = FileItemToRename.SubItems[LISTVIEW_SUBITEM_NAME].Text;
		}
		#endregion		
	}
}
