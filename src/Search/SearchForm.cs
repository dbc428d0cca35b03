/*
 * Hosts the search dialog: a criteria control on the first tab, a results control on the second
 * and a one-panel status bar. The constructor builds the controls and then treats the criteria
 * control's CausesValidationChanged event as the signal that a search finished. The handler
 * reports the count, switches tabs and passes the file names to the results control. Callers set
 * Folder to choose where the criteria control starts searching.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calbelia.Pen.Search
{
	/// <summary>
	/// Summary description for SearchForm.
	/// </summary>
	public class SearchForm : Calbelia.Pen.Utils.LioDialog
	{
		private System.Windows.Forms.TabControl m_TabControl;
		private System.Windows.Forms.TabPage m_CriteriaPage;
		private System.Windows.Forms.TabPage m_ResultsPage;
		private Calbelia.Pen.Search.ResultsControl m_ResultsCtrl;
		private Calbelia.Pen.Search.CriteriaControl m_CriteriaCtrl;
		private System.Windows.Forms.StatusBar m_StatusBar;
		private System.Windows.Forms.StatusBarPanel m_StatusBarPanel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SearchForm() : base(Calbelia.Pen.Utils.LResManager.GetCommonIcon(Calbelia.Pen.Utils.LResManager.IconEnum.App))
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
    
			// This must come after InitializeComponent, because m_CriteriaCtrl is only created
			// there and subscribing earlier would throw.
			m_CriteriaCtrl.CausesValidationChanged +=new EventHandler(m_CriteriaCtrl_CausesValidationChanged);
		}

		/// <summary>
		/// Write-only. If the given value equals the machine-wide search path, as an exact,
		/// case-sensitive string match, the per-user path is used instead; any other value is
		/// passed through unchanged.
		/// </summary>
		public string Folder 
		{
			set 
			{					
				// Get the value of the global search path
				Calbelia.Pen.Utils.LRegManager.RegValue rv = new Calbelia.Pen.Utils.LRegManager.RegValue();
				Calbelia.Pen.Utils.LRegManager.GetSetValue(Calbelia.Pen.Utils.LRegManager.RegEnum.HKLM_GeneralKey_SearchPath,	Calbelia.Pen.Utils.LRegManager.RegOpEnum.GetValue,	ref rv);	
				string strCurrSuggSearchPath = rv.sz;
				string strFolder = value;

				// If the given folder is the current global search path, we will use the 
				// local search path from local machine.
				if (strCurrSuggSearchPath == strFolder) 
				{
					// Get the value of the local search path
					rv = new Calbelia.Pen.Utils.LRegManager.RegValue();
					Calbelia.Pen.Utils.LRegManager.GetSetValue(Calbelia.Pen.Utils.LRegManager.RegEnum.HKCU_AppKey_SearchPath, Calbelia.Pen.Utils.LRegManager.RegOpEnum.GetValue, ref rv);	
					strFolder = rv.sz;
				}
				
				// Set the suggested folder on criteria control for starting search.
				m_CriteriaCtrl.SetSearchFolder(strFolder);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		

		/// <summary>
		/// Nearly every layout and text property is read from the form's resources, so sizes and
		/// captions can differ by culture. The status panel springs to fill the bar's width.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SearchForm));
			this.m_TabControl = new System.Windows.Forms.TabControl();
			this.m_CriteriaPage = new System.Windows.Forms.TabPage();
			this.m_CriteriaCtrl = new Calbelia.Pen.Search.CriteriaControl();
			this.m_ResultsPage = new System.Windows.Forms.TabPage();
			this.m_ResultsCtrl = new Calbelia.Pen.Search.ResultsControl();
			this.m_StatusBar = new System.Windows.Forms.StatusBar();
			this.m_StatusBarPanel = new System.Windows.Forms.StatusBarPanel();
			this.m_TabControl.SuspendLayout();
			this.m_CriteriaPage.SuspendLayout();
			this.m_ResultsPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_StatusBarPanel)).BeginInit();
			this.SuspendLayout();
			// 
			// m_TabControl
			// 
			this.m_TabControl.AccessibleDescription = ((string)(resources.GetObject("m_TabControl.AccessibleDescription")));
			this.m_TabControl.AccessibleName = ((string)(resources.GetObject("m_TabControl.AccessibleName")));
			this.m_TabControl.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("m_TabControl.Alignment")));
			this.m_TabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_TabControl.Anchor")));
			this.m_TabControl.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("m_TabControl.Appearance")));
			this.m_TabControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_TabControl.BackgroundImage")));
			this.m_TabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.m_CriteriaPage,
				this.m_ResultsPage});
			this.m_TabControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_TabControl.Dock")));
			this.m_TabControl.Enabled = ((bool)(resources.GetObject("m_TabControl.Enabled")));
			this.m_TabControl.Font = ((System.Drawing.Font)(resources.GetObject("m_TabControl.Font")));
			this.m_TabControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_TabControl.ImeMode")));
			this.m_TabControl.ItemSize = ((System.Drawing.Size)(resources.GetObject("m_TabControl.ItemSize")));
			this.m_TabControl.Location = ((System.Drawing.Point)(resources.GetObject("m_TabControl.Location")));
			this.m_TabControl.Name = "m_TabControl";
			this.m_TabControl.Padding = ((System.Drawing.Point)(resources.GetObject("m_TabControl.Padding")));
			this.m_TabControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_TabControl.RightToLeft")));
			this.m_TabControl.SelectedIndex = 0;
			this.m_TabControl.ShowToolTips = ((bool)(resources.GetObject("m_TabControl.ShowToolTips")));
			this.m_TabControl.Size = ((System.Drawing.Size)(resources.GetObject("m_TabControl.Size")));
			this.m_TabControl.TabIndex = ((int)(resources.GetObject("m_TabControl.TabIndex")));
			this.m_TabControl.Text = resources.GetString("m_TabControl.Text");
			this.m_TabControl.Visible = ((bool)(resources.GetObject("m_TabControl.Visible")));
			// 
			// m_CriteriaPage
			// 
			this.m_CriteriaPage.AccessibleDescription = ((string)(resources.GetObject("m_CriteriaPage.AccessibleDescription")));
			this.m_CriteriaPage.AccessibleName = ((string)(resources.GetObject("m_CriteriaPage.AccessibleName")));
			this.m_CriteriaPage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_CriteriaPage.Anchor")));
			this.m_CriteriaPage.AutoScroll = ((bool)(resources.GetObject("m_CriteriaPage.AutoScroll")));
			this.m_CriteriaPage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_CriteriaPage.AutoScrollMargin")));
			this.m_CriteriaPage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_CriteriaPage.AutoScrollMinSize")));
			this.m_CriteriaPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_CriteriaPage.BackgroundImage")));
			this.m_CriteriaPage.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.m_CriteriaCtrl});
			this.m_CriteriaPage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_CriteriaPage.Dock")));
			this.m_CriteriaPage.Enabled = ((bool)(resources.GetObject("m_CriteriaPage.Enabled")));
			this.m_CriteriaPage.Font = ((System.Drawing.Font)(resources.GetObject("m_CriteriaPage.Font")));
			this.m_CriteriaPage.ImageIndex = ((int)(resources.GetObject("m_CriteriaPage.ImageIndex")));
			this.m_CriteriaPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_CriteriaPage.ImeMode")));
			this.m_CriteriaPage.Location = ((System.Drawing.Point)(resources.GetObject("m_CriteriaPage.Location")));
			this.m_CriteriaPage.Name = "m_CriteriaPage";
			this.m_CriteriaPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_CriteriaPage.RightToLeft")));
			this.m_CriteriaPage.Size = ((System.Drawing.Size)(resources.GetObject("m_CriteriaPage.Size")));
			this.m_CriteriaPage.TabIndex = ((int)(resources.GetObject("m_CriteriaPage.TabIndex")));
			this.m_CriteriaPage.Text = resources.GetString("m_CriteriaPage.Text");
			this.m_CriteriaPage.ToolTipText = resources.GetString("m_CriteriaPage.ToolTipText");
			this.m_CriteriaPage.Visible = ((bool)(resources.GetObject("m_CriteriaPage.Visible")));
			// 
			// m_CriteriaCtrl
			// 
			this.m_CriteriaCtrl.AccessibleDescription = ((string)(resources.GetObject("m_CriteriaCtrl.AccessibleDescription")));
			this.m_CriteriaCtrl.AccessibleName = ((string)(resources.GetObject("m_CriteriaCtrl.AccessibleName")));
			this.m_CriteriaCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_CriteriaCtrl.Anchor")));
			this.m_CriteriaCtrl.AutoScroll = ((bool)(resources.GetObject("m_CriteriaCtrl.AutoScroll")));
			this.m_CriteriaCtrl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_CriteriaCtrl.AutoScrollMargin")));
			this.m_CriteriaCtrl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_CriteriaCtrl.AutoScrollMinSize")));
			this.m_CriteriaCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_CriteriaCtrl.BackgroundImage")));
			this.m_CriteriaCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_CriteriaCtrl.Dock")));
			this.m_CriteriaCtrl.Enabled = ((bool)(resources.GetObject("m_CriteriaCtrl.Enabled")));
			this.m_CriteriaCtrl.Font = ((System.Drawing.Font)(resources.GetObject("m_CriteriaCtrl.Font")));
			this.m_CriteriaCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_CriteriaCtrl.ImeMode")));
			this.m_CriteriaCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_CriteriaCtrl.Location")));
			this.m_CriteriaCtrl.Name = "m_CriteriaCtrl";
			this.m_CriteriaCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_CriteriaCtrl.RightToLeft")));
			this.m_CriteriaCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_CriteriaCtrl.Size")));
			this.m_CriteriaCtrl.TabIndex = ((int)(resources.GetObject("m_CriteriaCtrl.TabIndex")));
			this.m_CriteriaCtrl.Visible = ((bool)(resources.GetObject("m_CriteriaCtrl.Visible")));
			// 
			// m_ResultsPage
			// 
			this.m_ResultsPage.AccessibleDescription = ((string)(resources.GetObject("m_ResultsPage.AccessibleDescription")));
			this.m_ResultsPage.AccessibleName = ((string)(resources.GetObject("m_ResultsPage.AccessibleName")));
			this.m_ResultsPage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ResultsPage.Anchor")));
			this.m_ResultsPage.AutoScroll = ((bool)(resources.GetObject("m_ResultsPage.AutoScroll")));
			this.m_ResultsPage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_ResultsPage.AutoScrollMargin")));
			this.m_ResultsPage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_ResultsPage.AutoScrollMinSize")));
			this.m_ResultsPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ResultsPage.BackgroundImage")));
			this.m_ResultsPage.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.m_ResultsCtrl});
			this.m_ResultsPage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ResultsPage.Dock")));
			this.m_ResultsPage.Enabled = ((bool)(resources.GetObject("m_ResultsPage.Enabled")));
			this.m_ResultsPage.Font = ((System.Drawing.Font)(resources.GetObject("m_ResultsPage.Font")));
			this.m_ResultsPage.ImageIndex = ((int)(resources.GetObject("m_ResultsPage.ImageIndex")));
			this.m_ResultsPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ResultsPage.ImeMode")));
			this.m_ResultsPage.Location = ((System.Drawing.Point)(resources.GetObject("m_ResultsPage.Location")));
			this.m_ResultsPage.Name = "m_ResultsPage";
			this.m_ResultsPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ResultsPage.RightToLeft")));
			this.m_ResultsPage.Size = ((System.Drawing.Size)(resources.GetObject("m_ResultsPage.Size")));
			this.m_ResultsPage.TabIndex = ((int)(resources.GetObject("m_ResultsPage.TabIndex")));
			this.m_ResultsPage.Text = resources.GetString("m_ResultsPage.Text");
			this.m_ResultsPage.ToolTipText = resources.GetString("m_ResultsPage.ToolTipText");
			this.m_ResultsPage.Visible = ((bool)(resources.GetObject("m_ResultsPage.Visible")));
			// 
			// m_ResultsCtrl
			// 
			this.m_ResultsCtrl.AccessibleDescription = ((string)(resources.GetObject("m_ResultsCtrl.AccessibleDescription")));
			this.m_ResultsCtrl.AccessibleName = ((string)(resources.GetObject("m_ResultsCtrl.AccessibleName")));
			this.m_ResultsCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ResultsCtrl.Anchor")));
			this.m_ResultsCtrl.AutoScroll = ((bool)(resources.GetObject("m_ResultsCtrl.AutoScroll")));
			this.m_ResultsCtrl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_ResultsCtrl.AutoScrollMargin")));
			this.m_ResultsCtrl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_ResultsCtrl.AutoScrollMinSize")));
			this.m_ResultsCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ResultsCtrl.BackgroundImage")));
			this.m_ResultsCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ResultsCtrl.Dock")));
			this.m_ResultsCtrl.Enabled = ((bool)(resources.GetObject("m_ResultsCtrl.Enabled")));
			this.m_ResultsCtrl.Font = ((System.Drawing.Font)(resources.GetObject("m_ResultsCtrl.Font")));
			this.m_ResultsCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ResultsCtrl.ImeMode")));
			this.m_ResultsCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_ResultsCtrl.Location")));
			this.m_ResultsCtrl.Name = "m_ResultsCtrl";
			this.m_ResultsCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ResultsCtrl.RightToLeft")));
			this.m_ResultsCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_ResultsCtrl.Size")));
			this.m_ResultsCtrl.TabIndex = ((int)(resources.GetObject("m_ResultsCtrl.TabIndex")));
			this.m_ResultsCtrl.Visible = ((bool)(resources.GetObject("m_ResultsCtrl.Visible")));
			// 
			// m_StatusBar
			// 
			this.m_StatusBar.AccessibleDescription = ((string)(resources.GetObject("m_StatusBar.AccessibleDescription")));
			this.m_StatusBar.AccessibleName = ((string)(resources.GetObject("m_StatusBar.AccessibleName")));
			this.m_StatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_StatusBar.Anchor")));
			this.m_StatusBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_StatusBar.BackgroundImage")));
			this.m_StatusBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_StatusBar.Dock")));
			this.m_StatusBar.Enabled = ((bool)(resources.GetObject("m_StatusBar.Enabled")));
			this.m_StatusBar.Font = ((System.Drawing.Font)(resources.GetObject("m_StatusBar.Font")));
			this.m_StatusBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_StatusBar.ImeMode")));
			this.m_StatusBar.Location = ((System.Drawing.Point)(resources.GetObject("m_StatusBar.Location")));
			this.m_StatusBar.Name = "m_StatusBar";
			this.m_StatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
				this.m_StatusBarPanel});
			this.m_StatusBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_StatusBar.RightToLeft")));
			this.m_StatusBar.ShowPanels = true;
			this.m_StatusBar.Size = ((System.Drawing.Size)(resources.GetObject("m_StatusBar.Size")));
			this.m_StatusBar.TabIndex = ((int)(resources.GetObject("m_StatusBar.TabIndex")));
			this.m_StatusBar.Text = resources.GetString("m_StatusBar.Text");
			this.m_StatusBar.Visible = ((bool)(resources.GetObject("m_StatusBar.Visible")));
			// 
			// m_StatusBarPanel
			// 
			this.m_StatusBarPanel.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_StatusBarPanel.Alignment")));
			this.m_StatusBarPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.m_StatusBarPanel.Icon = ((System.Drawing.Icon)(resources.GetObject("m_StatusBarPanel.Icon")));
			this.m_StatusBarPanel.MinWidth = ((int)(resources.GetObject("m_StatusBarPanel.MinWidth")));
			this.m_StatusBarPanel.Text = resources.GetString("m_StatusBarPanel.Text");
			this.m_StatusBarPanel.ToolTipText = resources.GetString("m_StatusBarPanel.ToolTipText");
			this.m_StatusBarPanel.Width = ((int)(resources.GetObject("m_StatusBarPanel.Width")));
			// 
			// SearchForm
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.m_StatusBar,
				this.m_TabControl});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "SearchForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.LSearchForm_Load);
			this.m_TabControl.ResumeLayout(false);
			this.m_CriteriaPage.ResumeLayout(false);
			this.m_ResultsPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_StatusBarPanel)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// This event is used to publish the found files. It updates the count, switches tabs and
		/// hands the list to the results control.
		/// </summary>
		private void m_CriteriaCtrl_CausesValidationChanged(object sender, EventArgs e)
		{
			// A null file list is reported as zero files rather than throwing.
			int len = 0;
			if (m_CriteriaCtrl.FileNames != null)
			{
				len = m_CriteriaCtrl.FileNames.Length;
			}
			// The count is the only format argument given to the localized "NbFilesFound" string.
			m_StatusBarPanel.Text = String.Format(Calbelia.Pen.Utils.LResManager.GetString(Calbelia.Pen.Utils.UIPackage.Criteria, "NbFilesFound"), len);
			// Index 1 is the results page, the second page added to the tab control. It is selected
			// first: the results control loads, and creates its context menu, when its page shows.
			m_TabControl.SelectedIndex = 1;
			m_ResultsCtrl.FileNames = m_CriteriaCtrl.FileNames;
		}

		private void LSearchForm_Load(object sender, System.EventArgs e)
		{
		
		}

	}
}
