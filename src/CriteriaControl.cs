/*
 * Collects document search criteria in a Windows Forms user control and, when Search is clicked,
 * runs LDocument.Search for "*.pen" files under the folder shown in the folder textbox, keeping
 * the matches in FileNames. On Load, each criteria combobox is wrapped in a helper that fills it
 * from a value array and picks a default; the date-range helper must exist before
 * OnDateRangeChanged and the Search handler read it. In normal mode, the chosen date range becomes
 * a min/max window that is applied to only one of three date pairs (download, creation or
 * modification), chosen by the date type. When the last-download checkbox is ticked, the date
 * controls are disabled and the search instead uses the last downloaded pen and its last download
 * date.
 */
using System;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using Calbelia.Pen.Document;
using Calbelia.Pen.Utils;
using Microsoft.Win32;
using System.IO;

namespace Calbelia.Pen
{
	namespace Search
	{
		/// <summary>
		/// Most child-control properties come from the class's localized resources in
		/// InitializeComponent, and the comboboxes are filled only later in the Load handler.
		/// </summary>
		public class CriteriaControl : Calbelia.Pen.Utils.ThemedUserCtrl
		{
            #region Enumerations

            /// <summary>
            /// The values rise in separate bands (0, then 1–2, 16–64 and 256–1024), and
            /// DateRangeHelper.GetString depends on this ascending order to map a value to its
            /// resource name.
            /// </summary>
            public enum DateRangeEnum :uint
			{
				Any			= 0,

				Today		= 1,
				Yesterday	= 2,

				Exactly		= 16,
				Before		= 32,
				After		= 64,

				WithinTwoDays	= 256,
				WithinTwoWeeks	= 512,
				WithinTwoMonths	= 1024,
			};
            /// <summary>
            /// Selects which of the three min/max date pairs passed to LDocument.Search receives
            /// the computed window; the other two pairs stay unbounded.
            /// </summary>
            public enum DateTypeEnum : uint
            {
                Download = 0,
                Creation = 1,
                Modification = 2,
            };

            #endregion ///////////////////////////////////////////////////////
            #region Controls and Data

			private System.Windows.Forms.TextBox m_TextTextbox;
			private System.Windows.Forms.DateTimePicker m_DateDateTimePicker;
			private System.Windows.Forms.GroupBox m_GroupBox;
			private System.Windows.Forms.ToolTip m_ToolTip;
			private System.Windows.Forms.Label m_DateLabel;
			private System.Windows.Forms.Label m_TextLabel;
			private System.Windows.Forms.Label m_SearchFolderLabel;
			private System.Windows.Forms.Label m_ActivityLabel;
			private System.Windows.Forms.Label m_StatusLabel;
            private System.Windows.Forms.TextBox m_FolderTextBox;
            private System.Windows.Forms.ComboBox m_ActivityCombobox;
			private System.Windows.Forms.ComboBox m_StatusCombobox;
			private System.Windows.Forms.Button m_SearchButton;
			private System.Windows.Forms.Button m_BrowseButton;
			private System.Windows.Forms.ComboBox m_DateTypeCombobox;
			private System.Windows.Forms.ComboBox m_DateRangeCombobox;
            /// <summary>
            /// When checked, the search ignores the date type, date range and picker and filters by
            /// the last downloaded pen instead.
            /// </summary>
            private System.Windows.Forms.CheckBox m_LastDownloadCheckbox;

			/// <summary>
			/// Owns the tooltip component and is disposed in Dispose.
			/// </summary>
			private System.ComponentModel.IContainer components;

            #region Combobox fill/selection

            // Activities
            private void InitializeActivityCombobox()
            {
                // The helper takes the combobox by ref and is later asked for the selected value
                // in OnSearchButtonClick, so this must run before a search.
                m_activityHelper = new Calbelia.Pen.Utils.LActivityHelper(ref m_ActivityCombobox);

                m_activityHelper.Fill(m_activities);
                // Selects the first entry of m_activities as the default.
                m_activityHelper.SetSelectedValue(191); // Default value
            }

            /// <summary>
            /// Holds the results of the last search; it is reset to null at the start of every
            /// search and stays null when the last-download mode finds no pen or no date.
            /// </summary>
            private string[] m_fileNames			= null;
            /// <summary>
            /// Values offered in the activity combobox; the selected one is passed unchanged to
            /// LDocument.Search as the activity filter.
            /// </summary>
            private uint[] m_activities				= 
             {
                 191,
                 1,
                 2,
                 4,
                 8,
                 16,
                 32,
                 0
              };
            /// <summary>
            /// Assigned only in InitializeActivityCombobox, which the Load handler calls.
            /// </summary>
            private Calbelia.Pen.Utils.LActivityHelper m_activityHelper = null;

            // Statuses

            private void InitializeStatusCombobox()
            {
                // Same fill-then-select pattern as the activity combobox.
                m_statusHelper = new Calbelia.Pen.Utils.LStatusHelper(ref m_StatusCombobox);

                m_statusHelper.Fill(m_statuses);
                m_statusHelper.SetSelectedValue((uint)RuleConst.StatusEnum.ATTENTION);  // Default value
            }

            /// <summary>
            /// Only these three statuses can be chosen; the selected value is cast back to
            /// RuleConst.StatusEnum for the search.
            /// </summary>
            private uint[] m_statuses				= 
            {
                (uint)RuleConst.StatusEnum.ATTENTION,
                (uint)RuleConst.StatusEnum.LOGGED,
                (uint)RuleConst.StatusEnum.UNRECOGNIZED
            };
            private Calbelia.Pen.Utils.LStatusHelper m_statusHelper = null;

            // Date type

            private void InitializeDateTypeCombobox()
            {
                // Builds the helper before filling so that GetString can map each value to its
                // localized text.
                m_dateTypeHelper = new DateTypeHelper(ref m_DateTypeCombobox);

                m_dateTypeHelper.Fill(m_dateTypes);
                m_dateTypeHelper.SetSelectedValue((uint)DateTypeEnum.Download);  // Default value
            }

            /// <summary>
            /// Must list only values that DateTypeHelper.m_stringValues also contains, or their
            /// items get empty text.
            /// </summary>
            private uint[] m_dateTypes			= 
                {
                    (uint)DateTypeEnum.Download,
                    (uint)DateTypeEnum.Creation,
                    (uint)DateTypeEnum.Modification
                };
            private DateTypeHelper m_dateTypeHelper = null;

            /// <summary>
            /// Maps DateTypeEnum values to localized names through two index-aligned arrays,
            /// m_stringValues and m_stringNames.
            /// </summary>
            class DateTypeHelper : LComboBoxHelper2
            {
                #region Constructor

                public DateTypeHelper(ref ComboBox combo)
                    : base(ref combo)
                {
                    // The names below are looked up through this resource manager when GetString
                    // is called.
                    m_resManager = new LResManager(UIPackage.CONSOLE); // Can be any package

                    // PAY ATTENTION TO THE ORDER!
                    m_stringValues = new uint[]
                    { 
                        (uint)DateTypeEnum.Download, 
                        (uint)DateTypeEnum.Creation,
                        (uint)DateTypeEnum.Modification
                    };

                    // Entry i names the text for m_stringValues[i]; both arrays must keep the same
                    // length and order.
                    m_stringNames = new string[]
                    {
                        "DateTypeDownload",
                        "DateTypeCreation",
                        "DateTypeModification"
                    };
                }

                #endregion //////

                #region LComboBoxHelper2 overrides : Get/Fill methods

                /// <summary>
                /// Returns the text of the first entry whose value is greater than or equal to the
                /// argument, so the values must ascend: 1 matches Creation, and 5 is past the last
                /// value, 2, so it falls through.
                /// </summary>
                public override string GetString(uint value)
                {
                    // Find the string name that matches the value
                    for (int i = 0; i < m_stringNames.Length; i++) // Values are in order
                        if (value <= m_stringValues[i])
                            return m_resManager.GetString(m_stringNames[i]);

                    // Any value above the largest stored value gets an empty string.
                    return string.Empty;	// No match found
                }

                #endregion
            };

            // Date Range
            private void InitializeDateRangeCombobox()
            {
                // Wraps the date-range combobox; OnDateRangeChanged and the Search handler read
                // the selection through this helper.
                m_dateRangeHelper = new DateRangeHelper(ref m_DateRangeCombobox);

                m_dateRangeHelper.Fill(m_dateRanges);
                // After Any is selected, the picker is synchronized by the call that follows.
                m_dateRangeHelper.SetSelectedValue((uint)DateRangeEnum.Any);  // Default value

                // Enable/Disable/Show/Hide control states according to the selection
                OnDateRangeChanged();
            }

            /// <summary>
            /// Each value here needs a matching entry in DateRangeHelper, and OnDateRangeChanged
            /// handles all nine values.
            /// </summary>
            private uint[] m_dateRanges			= 
                {
                    (uint)DateRangeEnum.Any,

                    (uint)DateRangeEnum.Today,
                    (uint)DateRangeEnum.Yesterday,

                    (uint)DateRangeEnum.Exactly,
                    (uint)DateRangeEnum.Before,
                    (uint)DateRangeEnum.After,

                    (uint)DateRangeEnum.WithinTwoDays,
                    (uint)DateRangeEnum.WithinTwoWeeks,
                    (uint)DateRangeEnum.WithinTwoMonths,
                };
            /// <summary>
            /// Left null until Load; OnDateRangeChanged needs it to be set.
            /// </summary>
            private DateRangeHelper m_dateRangeHelper = null;

            /// <summary>
            /// Same lookup as DateTypeHelper, over the nine DateRangeEnum values.
            /// </summary>
            class DateRangeHelper : LComboBoxHelper2
            {
                #region Constructor

                public DateRangeHelper(ref ComboBox combo)
                    : base(ref combo)
                {
                    // Source of the localized date-range texts listed in m_stringNames.
                    m_resManager = new LResManager(UIPackage.CONSOLE); // Can be any package

                    // PAY ATTENTION TO THE ORDER!
                    m_stringValues = new uint[] // 9 : need all enumerations
                    {
                        (uint)DateRangeEnum.Any,		// 0

                        (uint)DateRangeEnum.Today,		// 1
                        (uint)DateRangeEnum.Yesterday,	// 2

                        (uint)DateRangeEnum.Exactly,	// 16
                        (uint)DateRangeEnum.Before,		// 32
                        (uint)DateRangeEnum.After,		// 64

                        (uint)DateRangeEnum.WithinTwoDays,		// 256
                        (uint)DateRangeEnum.WithinTwoWeeks,		// 512
                        (uint)DateRangeEnum.WithinTwoMonths,	// 1024
 	                };

                    // Index-aligned with m_stringValues above: "DateRangeBefore" is at index 4,
                    // matching Before (32).
                    m_stringNames = new string[]
                    {
                        "DateRangeAny",
                        "DateRangeToday",
                        "DateRangeYesterday",
                        "DateRangeExactly",
                        "DateRangeBefore",
                        "DateRangeAfter",
                        "DateRangeWithinTwoDays",
                        "DateRangeWithinTwoWeeks",
                        "DateRangeWithinTwoMonths",
                    };
                }

                #endregion //////

                #region LComboBoxHelper2 overrides : Get/Fill methods

                /// <summary>
                /// Returns the first name whose value is at least the argument: 100 skips Any
                /// through After (0–64) and returns the WithinTwoDays text (256); 3 maps to Exactly
                /// (16); 2000 returns empty.
                /// </summary>
                public override string GetString(uint value)
                {
                    // Find the string name that matches the value
                    for (int i = 0; i < m_stringNames.Length; i++) // Values are in order
                        if (value <= m_stringValues[i])
                            return m_resManager.GetString(m_stringNames[i]);

                    // Only values above 1024 get here.
                    return string.Empty;	// No match found
                }

                #endregion
            };

            #endregion ///////
           
            // Search Folder
            private string m_searchFolder = null;
            /// <summary>
            /// Trims trailing spaces and makes sure the path ends with a backslash, e.g. "C:\Docs
            /// " becomes "C:\Docs\". The argument must be non-null with at least one non-space
            /// character, because its last character is indexed.
            /// </summary>
            public void SetSearchFolder(string searchFolder)
            {
                char[] charsToTrim = { ' ' };
                string path = searchFolder.TrimEnd(charsToTrim);

                // Ensure trailing '\\' at the end
                if (path[path.Length - 1] != '\\')
                    path += "\\";

                // The stored folder, the textbox and the tooltip are all given the same normalized
                // path.
                m_searchFolder = path;
                m_FolderTextBox.Text = m_searchFolder;

                // Set tooltip
                m_ToolTip.SetToolTip(m_FolderTextBox, m_searchFolder);
            }

            /// <summary>
            /// Null until a search has produced results; callers read it after OnSearchButtonClick
            /// has run.
            /// </summary>
            public string[] FileNames
            {
                get
                {
                    return m_fileNames;
                }
            }

            #endregion ///////////////////////////////////////////////////////
            #region Constructor and Dispose

            /// <summary>
            /// Sets the culture before InitializeComponent, whose resource lookups return values
            /// for the current UI culture.
            /// </summary>
            public CriteriaControl()
			{
                LResManager.SetCurrentCulture();

				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
			}

			/// <summary>
			/// Disposing the container also disposes the tooltip created with it.
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				if( disposing )
				{
					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}

			#endregion ///////////////////////////////////////////////////////
			#region Component Designer generated code
			
			/// <summary>
			/// Reads nearly every property from resources and wires the Search, Browse, date-range,
			/// checkbox and Load handlers; the date label, date type, date range and picker are
			/// placed inside the group box.
			/// </summary>
			private void InitializeComponent()
			{
				this.components = new System.ComponentModel.Container();
				System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CriteriaControl));
				this.m_TextTextbox = new System.Windows.Forms.TextBox();
				this.m_TextLabel = new System.Windows.Forms.Label();
				this.m_ActivityLabel = new System.Windows.Forms.Label();
				this.m_StatusLabel = new System.Windows.Forms.Label();
				this.m_ActivityCombobox = new System.Windows.Forms.ComboBox();
				this.m_StatusCombobox = new System.Windows.Forms.ComboBox();
				this.m_SearchButton = new System.Windows.Forms.Button();
				this.m_DateTypeCombobox = new System.Windows.Forms.ComboBox();
				this.m_DateRangeCombobox = new System.Windows.Forms.ComboBox();
				this.m_DateDateTimePicker = new System.Windows.Forms.DateTimePicker();
				this.m_GroupBox = new System.Windows.Forms.GroupBox();
				this.m_DateLabel = new System.Windows.Forms.Label();
				this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
				this.m_SearchFolderLabel = new System.Windows.Forms.Label();
				this.m_FolderTextBox = new System.Windows.Forms.TextBox();
				this.m_BrowseButton = new System.Windows.Forms.Button();
				this.m_LastDownloadCheckbox = new System.Windows.Forms.CheckBox();
				this.m_GroupBox.SuspendLayout();
				this.SuspendLayout();
				// 
				// m_TextTextbox
				// 
				this.m_TextTextbox.AccessibleDescription = ((string)(resources.GetObject("m_TextTextbox.AccessibleDescription")));
				this.m_TextTextbox.AccessibleName = ((string)(resources.GetObject("m_TextTextbox.AccessibleName")));
				this.m_TextTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_TextTextbox.Anchor")));
				this.m_TextTextbox.AutoSize = ((bool)(resources.GetObject("m_TextTextbox.AutoSize")));
				this.m_TextTextbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_TextTextbox.BackgroundImage")));
				this.m_TextTextbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_TextTextbox.Dock")));
				this.m_TextTextbox.Enabled = ((bool)(resources.GetObject("m_TextTextbox.Enabled")));
				this.m_TextTextbox.Font = ((System.Drawing.Font)(resources.GetObject("m_TextTextbox.Font")));
				this.m_TextTextbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_TextTextbox.ImeMode")));
				this.m_TextTextbox.Location = ((System.Drawing.Point)(resources.GetObject("m_TextTextbox.Location")));
				this.m_TextTextbox.MaxLength = ((int)(resources.GetObject("m_TextTextbox.MaxLength")));
				this.m_TextTextbox.Multiline = ((bool)(resources.GetObject("m_TextTextbox.Multiline")));
				this.m_TextTextbox.Name = "m_TextTextbox";
				this.m_TextTextbox.PasswordChar = ((char)(resources.GetObject("m_TextTextbox.PasswordChar")));
				this.m_TextTextbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_TextTextbox.RightToLeft")));
				this.m_TextTextbox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_TextTextbox.ScrollBars")));
				this.m_TextTextbox.Size = ((System.Drawing.Size)(resources.GetObject("m_TextTextbox.Size")));
				this.m_TextTextbox.TabIndex = ((int)(resources.GetObject("m_TextTextbox.TabIndex")));
				this.m_TextTextbox.Text = resources.GetString("m_TextTextbox.Text");
				this.m_TextTextbox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_TextTextbox.TextAlign")));
				this.m_ToolTip.SetToolTip(this.m_TextTextbox, resources.GetString("m_TextTextbox.ToolTip"));
				this.m_TextTextbox.Visible = ((bool)(resources.GetObject("m_TextTextbox.Visible")));
				this.m_TextTextbox.WordWrap = ((bool)(resources.GetObject("m_TextTextbox.WordWrap")));
				// 
				// m_TextLabel
				// 
				this.m_TextLabel.AccessibleDescription = ((string)(resources.GetObject("m_TextLabel.AccessibleDescription")));
				this.m_TextLabel.AccessibleName = ((string)(resources.GetObject("m_TextLabel.AccessibleName")));
				this.m_TextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_TextLabel.Anchor")));
				this.m_TextLabel.AutoSize = ((bool)(resources.GetObject("m_TextLabel.AutoSize")));
				this.m_TextLabel.BackColor = System.Drawing.Color.Transparent;
				this.m_TextLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_TextLabel.Dock")));
				this.m_TextLabel.Enabled = ((bool)(resources.GetObject("m_TextLabel.Enabled")));
				this.m_TextLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_TextLabel.Font")));
				this.m_TextLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_TextLabel.Image")));
				this.m_TextLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_TextLabel.ImageAlign")));
				this.m_TextLabel.ImageIndex = ((int)(resources.GetObject("m_TextLabel.ImageIndex")));
				this.m_TextLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_TextLabel.ImeMode")));
				this.m_TextLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_TextLabel.Location")));
				this.m_TextLabel.Name = "m_TextLabel";
				this.m_TextLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_TextLabel.RightToLeft")));
				this.m_TextLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_TextLabel.Size")));
				this.m_TextLabel.TabIndex = ((int)(resources.GetObject("m_TextLabel.TabIndex")));
				this.m_TextLabel.Text = resources.GetString("m_TextLabel.Text");
				this.m_TextLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_TextLabel.TextAlign")));
				this.m_ToolTip.SetToolTip(this.m_TextLabel, resources.GetString("m_TextLabel.ToolTip"));
				this.m_TextLabel.Visible = ((bool)(resources.GetObject("m_TextLabel.Visible")));
				// 
				// m_ActivityLabel
				// 
				this.m_ActivityLabel.AccessibleDescription = ((string)(resources.GetObject("m_ActivityLabel.AccessibleDescription")));
				this.m_ActivityLabel.AccessibleName = ((string)(resources.GetObject("m_ActivityLabel.AccessibleName")));
				this.m_ActivityLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ActivityLabel.Anchor")));
				this.m_ActivityLabel.AutoSize = ((bool)(resources.GetObject("m_ActivityLabel.AutoSize")));
				this.m_ActivityLabel.BackColor = System.Drawing.Color.Transparent;
				this.m_ActivityLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ActivityLabel.Dock")));
				this.m_ActivityLabel.Enabled = ((bool)(resources.GetObject("m_ActivityLabel.Enabled")));
				this.m_ActivityLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_ActivityLabel.Font")));
				this.m_ActivityLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_ActivityLabel.Image")));
				this.m_ActivityLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ActivityLabel.ImageAlign")));
				this.m_ActivityLabel.ImageIndex = ((int)(resources.GetObject("m_ActivityLabel.ImageIndex")));
				this.m_ActivityLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ActivityLabel.ImeMode")));
				this.m_ActivityLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_ActivityLabel.Location")));
				this.m_ActivityLabel.Name = "m_ActivityLabel";
				this.m_ActivityLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ActivityLabel.RightToLeft")));
				this.m_ActivityLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_ActivityLabel.Size")));
				this.m_ActivityLabel.TabIndex = ((int)(resources.GetObject("m_ActivityLabel.TabIndex")));
				this.m_ActivityLabel.Text = resources.GetString("m_ActivityLabel.Text");
				this.m_ActivityLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ActivityLabel.TextAlign")));
				this.m_ToolTip.SetToolTip(this.m_ActivityLabel, resources.GetString("m_ActivityLabel.ToolTip"));
				this.m_ActivityLabel.Visible = ((bool)(resources.GetObject("m_ActivityLabel.Visible")));
				// 
				// m_StatusLabel
				// 
				this.m_StatusLabel.AccessibleDescription = ((string)(resources.GetObject("m_StatusLabel.AccessibleDescription")));
				this.m_StatusLabel.AccessibleName = ((string)(resources.GetObject("m_StatusLabel.AccessibleName")));
				this.m_StatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_StatusLabel.Anchor")));
				this.m_StatusLabel.AutoSize = ((bool)(resources.GetObject("m_StatusLabel.AutoSize")));
				this.m_StatusLabel.BackColor = System.Drawing.Color.Transparent;
				this.m_StatusLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_StatusLabel.Dock")));
				this.m_StatusLabel.Enabled = ((bool)(resources.GetObject("m_StatusLabel.Enabled")));
				this.m_StatusLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_StatusLabel.Font")));
				this.m_StatusLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_StatusLabel.Image")));
				this.m_StatusLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_StatusLabel.ImageAlign")));
				this.m_StatusLabel.ImageIndex = ((int)(resources.GetObject("m_StatusLabel.ImageIndex")));
				this.m_StatusLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_StatusLabel.ImeMode")));
				this.m_StatusLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_StatusLabel.Location")));
				this.m_StatusLabel.Name = "m_StatusLabel";
				this.m_StatusLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_StatusLabel.RightToLeft")));
				this.m_StatusLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_StatusLabel.Size")));
				this.m_StatusLabel.TabIndex = ((int)(resources.GetObject("m_StatusLabel.TabIndex")));
				this.m_StatusLabel.Text = resources.GetString("m_StatusLabel.Text");
				this.m_StatusLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_StatusLabel.TextAlign")));
				this.m_ToolTip.SetToolTip(this.m_StatusLabel, resources.GetString("m_StatusLabel.ToolTip"));
				this.m_StatusLabel.Visible = ((bool)(resources.GetObject("m_StatusLabel.Visible")));
				// 
				// m_ActivityCombobox
				// 
				this.m_ActivityCombobox.AccessibleDescription = ((string)(resources.GetObject("m_ActivityCombobox.AccessibleDescription")));
				this.m_ActivityCombobox.AccessibleName = ((string)(resources.GetObject("m_ActivityCombobox.AccessibleName")));
				this.m_ActivityCombobox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ActivityCombobox.Anchor")));
				this.m_ActivityCombobox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ActivityCombobox.BackgroundImage")));
				this.m_ActivityCombobox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ActivityCombobox.Dock")));
				this.m_ActivityCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.m_ActivityCombobox.Enabled = ((bool)(resources.GetObject("m_ActivityCombobox.Enabled")));
				this.m_ActivityCombobox.Font = ((System.Drawing.Font)(resources.GetObject("m_ActivityCombobox.Font")));
				this.m_ActivityCombobox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ActivityCombobox.ImeMode")));
				this.m_ActivityCombobox.IntegralHeight = ((bool)(resources.GetObject("m_ActivityCombobox.IntegralHeight")));
				this.m_ActivityCombobox.ItemHeight = ((int)(resources.GetObject("m_ActivityCombobox.ItemHeight")));
				this.m_ActivityCombobox.Location = ((System.Drawing.Point)(resources.GetObject("m_ActivityCombobox.Location")));
				this.m_ActivityCombobox.MaxDropDownItems = ((int)(resources.GetObject("m_ActivityCombobox.MaxDropDownItems")));
				this.m_ActivityCombobox.MaxLength = ((int)(resources.GetObject("m_ActivityCombobox.MaxLength")));
				this.m_ActivityCombobox.Name = "m_ActivityCombobox";
				this.m_ActivityCombobox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ActivityCombobox.RightToLeft")));
				this.m_ActivityCombobox.Size = ((System.Drawing.Size)(resources.GetObject("m_ActivityCombobox.Size")));
				this.m_ActivityCombobox.Sorted = true;
				this.m_ActivityCombobox.TabIndex = ((int)(resources.GetObject("m_ActivityCombobox.TabIndex")));
				this.m_ActivityCombobox.Text = resources.GetString("m_ActivityCombobox.Text");
				this.m_ToolTip.SetToolTip(this.m_ActivityCombobox, resources.GetString("m_ActivityCombobox.ToolTip"));
				this.m_ActivityCombobox.Visible = ((bool)(resources.GetObject("m_ActivityCombobox.Visible")));
				// 
				// m_StatusCombobox
				// 
				this.m_StatusCombobox.AccessibleDescription = ((string)(resources.GetObject("m_StatusCombobox.AccessibleDescription")));
				this.m_StatusCombobox.AccessibleName = ((string)(resources.GetObject("m_StatusCombobox.AccessibleName")));
				this.m_StatusCombobox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_StatusCombobox.Anchor")));
				this.m_StatusCombobox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_StatusCombobox.BackgroundImage")));
				this.m_StatusCombobox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_StatusCombobox.Dock")));
				this.m_StatusCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.m_StatusCombobox.Enabled = ((bool)(resources.GetObject("m_StatusCombobox.Enabled")));
				this.m_StatusCombobox.Font = ((System.Drawing.Font)(resources.GetObject("m_StatusCombobox.Font")));
				this.m_StatusCombobox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_StatusCombobox.ImeMode")));
				this.m_StatusCombobox.IntegralHeight = ((bool)(resources.GetObject("m_StatusCombobox.IntegralHeight")));
				this.m_StatusCombobox.ItemHeight = ((int)(resources.GetObject("m_StatusCombobox.ItemHeight")));
				this.m_StatusCombobox.Location = ((System.Drawing.Point)(resources.GetObject("m_StatusCombobox.Location")));
				this.m_StatusCombobox.MaxDropDownItems = ((int)(resources.GetObject("m_StatusCombobox.MaxDropDownItems")));
				this.m_StatusCombobox.MaxLength = ((int)(resources.GetObject("m_StatusCombobox.MaxLength")));
				this.m_StatusCombobox.Name = "m_StatusCombobox";
				this.m_StatusCombobox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_StatusCombobox.RightToLeft")));
				this.m_StatusCombobox.Size = ((System.Drawing.Size)(resources.GetObject("m_StatusCombobox.Size")));
				this.m_StatusCombobox.TabIndex = ((int)(resources.GetObject("m_StatusCombobox.TabIndex")));
				this.m_StatusCombobox.Text = resources.GetString("m_StatusCombobox.Text");
				this.m_ToolTip.SetToolTip(this.m_StatusCombobox, resources.GetString("m_StatusCombobox.ToolTip"));
				this.m_StatusCombobox.Visible = ((bool)(resources.GetObject("m_StatusCombobox.Visible")));
				// 
				// m_SearchButton
				// 
				this.m_SearchButton.AccessibleDescription = ((string)(resources.GetObject("m_SearchButton.AccessibleDescription")));
				this.m_SearchButton.AccessibleName = ((string)(resources.GetObject("m_SearchButton.AccessibleName")));
				this.m_SearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_SearchButton.Anchor")));
				this.m_SearchButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_SearchButton.BackgroundImage")));
				this.m_SearchButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_SearchButton.Dock")));
				this.m_SearchButton.Enabled = ((bool)(resources.GetObject("m_SearchButton.Enabled")));
				this.m_SearchButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_SearchButton.FlatStyle")));
				this.m_SearchButton.Font = ((System.Drawing.Font)(resources.GetObject("m_SearchButton.Font")));
				this.m_SearchButton.Image = ((System.Drawing.Image)(resources.GetObject("m_SearchButton.Image")));
				this.m_SearchButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_SearchButton.ImageAlign")));
				this.m_SearchButton.ImageIndex = ((int)(resources.GetObject("m_SearchButton.ImageIndex")));
				this.m_SearchButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_SearchButton.ImeMode")));
				this.m_SearchButton.Location = ((System.Drawing.Point)(resources.GetObject("m_SearchButton.Location")));
				this.m_SearchButton.Name = "m_SearchButton";
				this.m_SearchButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_SearchButton.RightToLeft")));
				this.m_SearchButton.Size = ((System.Drawing.Size)(resources.GetObject("m_SearchButton.Size")));
				this.m_SearchButton.TabIndex = ((int)(resources.GetObject("m_SearchButton.TabIndex")));
				this.m_SearchButton.Text = resources.GetString("m_SearchButton.Text");
				this.m_SearchButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_SearchButton.TextAlign")));
				this.m_ToolTip.SetToolTip(this.m_SearchButton, resources.GetString("m_SearchButton.ToolTip"));
				this.m_SearchButton.Visible = ((bool)(resources.GetObject("m_SearchButton.Visible")));
				this.m_SearchButton.Click += new System.EventHandler(this.OnSearchButtonClick);
				// 
				// m_DateTypeCombobox
				// 
				this.m_DateTypeCombobox.AccessibleDescription = ((string)(resources.GetObject("m_DateTypeCombobox.AccessibleDescription")));
				this.m_DateTypeCombobox.AccessibleName = ((string)(resources.GetObject("m_DateTypeCombobox.AccessibleName")));
				this.m_DateTypeCombobox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_DateTypeCombobox.Anchor")));
				this.m_DateTypeCombobox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_DateTypeCombobox.BackgroundImage")));
				this.m_DateTypeCombobox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_DateTypeCombobox.Dock")));
				this.m_DateTypeCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.m_DateTypeCombobox.Enabled = ((bool)(resources.GetObject("m_DateTypeCombobox.Enabled")));
				this.m_DateTypeCombobox.Font = ((System.Drawing.Font)(resources.GetObject("m_DateTypeCombobox.Font")));
				this.m_DateTypeCombobox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_DateTypeCombobox.ImeMode")));
				this.m_DateTypeCombobox.IntegralHeight = ((bool)(resources.GetObject("m_DateTypeCombobox.IntegralHeight")));
				this.m_DateTypeCombobox.ItemHeight = ((int)(resources.GetObject("m_DateTypeCombobox.ItemHeight")));
				this.m_DateTypeCombobox.Location = ((System.Drawing.Point)(resources.GetObject("m_DateTypeCombobox.Location")));
				this.m_DateTypeCombobox.MaxDropDownItems = ((int)(resources.GetObject("m_DateTypeCombobox.MaxDropDownItems")));
				this.m_DateTypeCombobox.MaxLength = ((int)(resources.GetObject("m_DateTypeCombobox.MaxLength")));
				this.m_DateTypeCombobox.Name = "m_DateTypeCombobox";
				this.m_DateTypeCombobox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_DateTypeCombobox.RightToLeft")));
				this.m_DateTypeCombobox.Size = ((System.Drawing.Size)(resources.GetObject("m_DateTypeCombobox.Size")));
				this.m_DateTypeCombobox.Sorted = true;
				this.m_DateTypeCombobox.TabIndex = ((int)(resources.GetObject("m_DateTypeCombobox.TabIndex")));
				this.m_DateTypeCombobox.Text = resources.GetString("m_DateTypeCombobox.Text");
				this.m_ToolTip.SetToolTip(this.m_DateTypeCombobox, resources.GetString("m_DateTypeCombobox.ToolTip"));
				this.m_DateTypeCombobox.Visible = ((bool)(resources.GetObject("m_DateTypeCombobox.Visible")));
				// 
				// m_DateRangeCombobox
				// 
				this.m_DateRangeCombobox.AccessibleDescription = ((string)(resources.GetObject("m_DateRangeCombobox.AccessibleDescription")));
				this.m_DateRangeCombobox.AccessibleName = ((string)(resources.GetObject("m_DateRangeCombobox.AccessibleName")));
				this.m_DateRangeCombobox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_DateRangeCombobox.Anchor")));
				this.m_DateRangeCombobox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_DateRangeCombobox.BackgroundImage")));
				this.m_DateRangeCombobox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_DateRangeCombobox.Dock")));
				this.m_DateRangeCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.m_DateRangeCombobox.Enabled = ((bool)(resources.GetObject("m_DateRangeCombobox.Enabled")));
				this.m_DateRangeCombobox.Font = ((System.Drawing.Font)(resources.GetObject("m_DateRangeCombobox.Font")));
				this.m_DateRangeCombobox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_DateRangeCombobox.ImeMode")));
				this.m_DateRangeCombobox.IntegralHeight = ((bool)(resources.GetObject("m_DateRangeCombobox.IntegralHeight")));
				this.m_DateRangeCombobox.ItemHeight = ((int)(resources.GetObject("m_DateRangeCombobox.ItemHeight")));
				this.m_DateRangeCombobox.Location = ((System.Drawing.Point)(resources.GetObject("m_DateRangeCombobox.Location")));
				this.m_DateRangeCombobox.MaxDropDownItems = ((int)(resources.GetObject("m_DateRangeCombobox.MaxDropDownItems")));
				this.m_DateRangeCombobox.MaxLength = ((int)(resources.GetObject("m_DateRangeCombobox.MaxLength")));
				this.m_DateRangeCombobox.Name = "m_DateRangeCombobox";
				this.m_DateRangeCombobox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_DateRangeCombobox.RightToLeft")));
				this.m_DateRangeCombobox.Size = ((System.Drawing.Size)(resources.GetObject("m_DateRangeCombobox.Size")));
				this.m_DateRangeCombobox.TabIndex = ((int)(resources.GetObject("m_DateRangeCombobox.TabIndex")));
				this.m_DateRangeCombobox.Text = resources.GetString("m_DateRangeCombobox.Text");
				this.m_ToolTip.SetToolTip(this.m_DateRangeCombobox, resources.GetString("m_DateRangeCombobox.ToolTip"));
				this.m_DateRangeCombobox.Visible = ((bool)(resources.GetObject("m_DateRangeCombobox.Visible")));
				this.m_DateRangeCombobox.SelectedIndexChanged += new System.EventHandler(this.OnDateRangeComboboxSelectedIndexChanged);
				// 
				// m_DateDateTimePicker
				// 
				this.m_DateDateTimePicker.AccessibleDescription = ((string)(resources.GetObject("m_DateDateTimePicker.AccessibleDescription")));
				this.m_DateDateTimePicker.AccessibleName = ((string)(resources.GetObject("m_DateDateTimePicker.AccessibleName")));
				this.m_DateDateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_DateDateTimePicker.Anchor")));
				this.m_DateDateTimePicker.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_DateDateTimePicker.BackgroundImage")));
				this.m_DateDateTimePicker.CalendarFont = ((System.Drawing.Font)(resources.GetObject("m_DateDateTimePicker.CalendarFont")));
				this.m_DateDateTimePicker.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_DateDateTimePicker.Dock")));
				this.m_DateDateTimePicker.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("m_DateDateTimePicker.DropDownAlign")));
				this.m_DateDateTimePicker.Enabled = ((bool)(resources.GetObject("m_DateDateTimePicker.Enabled")));
				this.m_DateDateTimePicker.Font = ((System.Drawing.Font)(resources.GetObject("m_DateDateTimePicker.Font")));
				this.m_DateDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
				this.m_DateDateTimePicker.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_DateDateTimePicker.ImeMode")));
				this.m_DateDateTimePicker.Location = ((System.Drawing.Point)(resources.GetObject("m_DateDateTimePicker.Location")));
				this.m_DateDateTimePicker.Name = "m_DateDateTimePicker";
				this.m_DateDateTimePicker.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_DateDateTimePicker.RightToLeft")));
				this.m_DateDateTimePicker.Size = ((System.Drawing.Size)(resources.GetObject("m_DateDateTimePicker.Size")));
				this.m_DateDateTimePicker.TabIndex = ((int)(resources.GetObject("m_DateDateTimePicker.TabIndex")));
				this.m_ToolTip.SetToolTip(this.m_DateDateTimePicker, resources.GetString("m_DateDateTimePicker.ToolTip"));
				this.m_DateDateTimePicker.Visible = ((bool)(resources.GetObject("m_DateDateTimePicker.Visible")));
				// 
				// m_GroupBox
				// 
				this.m_GroupBox.AccessibleDescription = ((string)(resources.GetObject("m_GroupBox.AccessibleDescription")));
				this.m_GroupBox.AccessibleName = ((string)(resources.GetObject("m_GroupBox.AccessibleName")));
				this.m_GroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_GroupBox.Anchor")));
				this.m_GroupBox.BackColor = System.Drawing.Color.Transparent;
				this.m_GroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_GroupBox.BackgroundImage")));
				this.m_GroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.m_DateLabel,
																						 this.m_DateTypeCombobox,
																						 this.m_DateRangeCombobox,
																						 this.m_DateDateTimePicker});
				this.m_GroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_GroupBox.Dock")));
				this.m_GroupBox.Enabled = ((bool)(resources.GetObject("m_GroupBox.Enabled")));
				this.m_GroupBox.Font = ((System.Drawing.Font)(resources.GetObject("m_GroupBox.Font")));
				this.m_GroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_GroupBox.ImeMode")));
				this.m_GroupBox.Location = ((System.Drawing.Point)(resources.GetObject("m_GroupBox.Location")));
				this.m_GroupBox.Name = "m_GroupBox";
				this.m_GroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_GroupBox.RightToLeft")));
				this.m_GroupBox.Size = ((System.Drawing.Size)(resources.GetObject("m_GroupBox.Size")));
				this.m_GroupBox.TabIndex = ((int)(resources.GetObject("m_GroupBox.TabIndex")));
				this.m_GroupBox.TabStop = false;
				this.m_GroupBox.Text = resources.GetString("m_GroupBox.Text");
				this.m_ToolTip.SetToolTip(this.m_GroupBox, resources.GetString("m_GroupBox.ToolTip"));
				this.m_GroupBox.Visible = ((bool)(resources.GetObject("m_GroupBox.Visible")));
				// 
				// m_DateLabel
				// 
				this.m_DateLabel.AccessibleDescription = ((string)(resources.GetObject("m_DateLabel.AccessibleDescription")));
				this.m_DateLabel.AccessibleName = ((string)(resources.GetObject("m_DateLabel.AccessibleName")));
				this.m_DateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_DateLabel.Anchor")));
				this.m_DateLabel.AutoSize = ((bool)(resources.GetObject("m_DateLabel.AutoSize")));
				this.m_DateLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_DateLabel.Dock")));
				this.m_DateLabel.Enabled = ((bool)(resources.GetObject("m_DateLabel.Enabled")));
				this.m_DateLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_DateLabel.Font")));
				this.m_DateLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_DateLabel.Image")));
				this.m_DateLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_DateLabel.ImageAlign")));
				this.m_DateLabel.ImageIndex = ((int)(resources.GetObject("m_DateLabel.ImageIndex")));
				this.m_DateLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_DateLabel.ImeMode")));
				this.m_DateLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_DateLabel.Location")));
				this.m_DateLabel.Name = "m_DateLabel";
				this.m_DateLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_DateLabel.RightToLeft")));
				this.m_DateLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_DateLabel.Size")));
				this.m_DateLabel.TabIndex = ((int)(resources.GetObject("m_DateLabel.TabIndex")));
				this.m_DateLabel.Text = resources.GetString("m_DateLabel.Text");
				this.m_DateLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_DateLabel.TextAlign")));
				this.m_ToolTip.SetToolTip(this.m_DateLabel, resources.GetString("m_DateLabel.ToolTip"));
				this.m_DateLabel.Visible = ((bool)(resources.GetObject("m_DateLabel.Visible")));
				// 
				// m_SearchFolderLabel
				// 
				this.m_SearchFolderLabel.AccessibleDescription = ((string)(resources.GetObject("m_SearchFolderLabel.AccessibleDescription")));
				this.m_SearchFolderLabel.AccessibleName = ((string)(resources.GetObject("m_SearchFolderLabel.AccessibleName")));
				this.m_SearchFolderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_SearchFolderLabel.Anchor")));
				this.m_SearchFolderLabel.AutoSize = ((bool)(resources.GetObject("m_SearchFolderLabel.AutoSize")));
				this.m_SearchFolderLabel.BackColor = System.Drawing.Color.Transparent;
				this.m_SearchFolderLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_SearchFolderLabel.Dock")));
				this.m_SearchFolderLabel.Enabled = ((bool)(resources.GetObject("m_SearchFolderLabel.Enabled")));
				this.m_SearchFolderLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_SearchFolderLabel.Font")));
				this.m_SearchFolderLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_SearchFolderLabel.Image")));
				this.m_SearchFolderLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_SearchFolderLabel.ImageAlign")));
				this.m_SearchFolderLabel.ImageIndex = ((int)(resources.GetObject("m_SearchFolderLabel.ImageIndex")));
				this.m_SearchFolderLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_SearchFolderLabel.ImeMode")));
				this.m_SearchFolderLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_SearchFolderLabel.Location")));
				this.m_SearchFolderLabel.Name = "m_SearchFolderLabel";
				this.m_SearchFolderLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_SearchFolderLabel.RightToLeft")));
				this.m_SearchFolderLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_SearchFolderLabel.Size")));
				this.m_SearchFolderLabel.TabIndex = ((int)(resources.GetObject("m_SearchFolderLabel.TabIndex")));
				this.m_SearchFolderLabel.Text = resources.GetString("m_SearchFolderLabel.Text");
				this.m_SearchFolderLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_SearchFolderLabel.TextAlign")));
				this.m_ToolTip.SetToolTip(this.m_SearchFolderLabel, resources.GetString("m_SearchFolderLabel.ToolTip"));
				this.m_SearchFolderLabel.Visible = ((bool)(resources.GetObject("m_SearchFolderLabel.Visible")));
				// 
				// m_FolderTextBox
				// 
				this.m_FolderTextBox.AccessibleDescription = ((string)(resources.GetObject("m_FolderTextBox.AccessibleDescription")));
				this.m_FolderTextBox.AccessibleName = ((string)(resources.GetObject("m_FolderTextBox.AccessibleName")));
				this.m_FolderTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_FolderTextBox.Anchor")));
				this.m_FolderTextBox.AutoSize = ((bool)(resources.GetObject("m_FolderTextBox.AutoSize")));
				this.m_FolderTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_FolderTextBox.BackgroundImage")));
				this.m_FolderTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_FolderTextBox.Dock")));
				this.m_FolderTextBox.Enabled = ((bool)(resources.GetObject("m_FolderTextBox.Enabled")));
				this.m_FolderTextBox.Font = ((System.Drawing.Font)(resources.GetObject("m_FolderTextBox.Font")));
				this.m_FolderTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_FolderTextBox.ImeMode")));
				this.m_FolderTextBox.Location = ((System.Drawing.Point)(resources.GetObject("m_FolderTextBox.Location")));
				this.m_FolderTextBox.MaxLength = ((int)(resources.GetObject("m_FolderTextBox.MaxLength")));
				this.m_FolderTextBox.Multiline = ((bool)(resources.GetObject("m_FolderTextBox.Multiline")));
				this.m_FolderTextBox.Name = "m_FolderTextBox";
				this.m_FolderTextBox.PasswordChar = ((char)(resources.GetObject("m_FolderTextBox.PasswordChar")));
				this.m_FolderTextBox.ReadOnly = true;
				this.m_FolderTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_FolderTextBox.RightToLeft")));
				this.m_FolderTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_FolderTextBox.ScrollBars")));
				this.m_FolderTextBox.Size = ((System.Drawing.Size)(resources.GetObject("m_FolderTextBox.Size")));
				this.m_FolderTextBox.TabIndex = ((int)(resources.GetObject("m_FolderTextBox.TabIndex")));
				this.m_FolderTextBox.Text = resources.GetString("m_FolderTextBox.Text");
				this.m_FolderTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_FolderTextBox.TextAlign")));
				this.m_ToolTip.SetToolTip(this.m_FolderTextBox, resources.GetString("m_FolderTextBox.ToolTip"));
				this.m_FolderTextBox.Visible = ((bool)(resources.GetObject("m_FolderTextBox.Visible")));
				this.m_FolderTextBox.WordWrap = ((bool)(resources.GetObject("m_FolderTextBox.WordWrap")));
				// 
				// m_BrowseButton
				// 
				this.m_BrowseButton.AccessibleDescription = ((string)(resources.GetObject("m_BrowseButton.AccessibleDescription")));
				this.m_BrowseButton.AccessibleName = ((string)(resources.GetObject("m_BrowseButton.AccessibleName")));
				this.m_BrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_BrowseButton.Anchor")));
				this.m_BrowseButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_BrowseButton.BackgroundImage")));
				this.m_BrowseButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_BrowseButton.Dock")));
				this.m_BrowseButton.Enabled = ((bool)(resources.GetObject("m_BrowseButton.Enabled")));
				this.m_BrowseButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_BrowseButton.FlatStyle")));
				this.m_BrowseButton.Font = ((System.Drawing.Font)(resources.GetObject("m_BrowseButton.Font")));
				this.m_BrowseButton.Image = ((System.Drawing.Image)(resources.GetObject("m_BrowseButton.Image")));
				this.m_BrowseButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_BrowseButton.ImageAlign")));
				this.m_BrowseButton.ImageIndex = ((int)(resources.GetObject("m_BrowseButton.ImageIndex")));
				this.m_BrowseButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_BrowseButton.ImeMode")));
				this.m_BrowseButton.Location = ((System.Drawing.Point)(resources.GetObject("m_BrowseButton.Location")));
				this.m_BrowseButton.Name = "m_BrowseButton";
				this.m_BrowseButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_BrowseButton.RightToLeft")));
				this.m_BrowseButton.Size = ((System.Drawing.Size)(resources.GetObject("m_BrowseButton.Size")));
				this.m_BrowseButton.TabIndex = ((int)(resources.GetObject("m_BrowseButton.TabIndex")));
				this.m_BrowseButton.Text = resources.GetString("m_BrowseButton.Text");
				this.m_BrowseButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_BrowseButton.TextAlign")));
				this.m_ToolTip.SetToolTip(this.m_BrowseButton, resources.GetString("m_BrowseButton.ToolTip"));
				this.m_BrowseButton.Visible = ((bool)(resources.GetObject("m_BrowseButton.Visible")));
				this.m_BrowseButton.Click += new System.EventHandler(this.OnBrowseButtonClick);
				// 
				// m_LastDownloadCheckbox
				// 
				this.m_LastDownloadCheckbox.AccessibleDescription = ((string)(resources.GetObject("m_LastDownloadCheckbox.AccessibleDescription")));
				this.m_LastDownloadCheckbox.AccessibleName = ((string)(resources.GetObject("m_LastDownloadCheckbox.AccessibleName")));
				this.m_LastDownloadCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_LastDownloadCheckbox.Anchor")));
				this.m_LastDownloadCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_LastDownloadCheckbox.Appearance")));
				this.m_LastDownloadCheckbox.BackColor = System.Drawing.Color.Transparent;
				this.m_LastDownloadCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_LastDownloadCheckbox.BackgroundImage")));
				this.m_LastDownloadCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_LastDownloadCheckbox.CheckAlign")));
				this.m_LastDownloadCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_LastDownloadCheckbox.Dock")));
				this.m_LastDownloadCheckbox.Enabled = ((bool)(resources.GetObject("m_LastDownloadCheckbox.Enabled")));
				this.m_LastDownloadCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_LastDownloadCheckbox.FlatStyle")));
				this.m_LastDownloadCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("m_LastDownloadCheckbox.Font")));
				this.m_LastDownloadCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("m_LastDownloadCheckbox.Image")));
				this.m_LastDownloadCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_LastDownloadCheckbox.ImageAlign")));
				this.m_LastDownloadCheckbox.ImageIndex = ((int)(resources.GetObject("m_LastDownloadCheckbox.ImageIndex")));
				this.m_LastDownloadCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_LastDownloadCheckbox.ImeMode")));
				this.m_LastDownloadCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("m_LastDownloadCheckbox.Location")));
				this.m_LastDownloadCheckbox.Name = "m_LastDownloadCheckbox";
				this.m_LastDownloadCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_LastDownloadCheckbox.RightToLeft")));
				this.m_LastDownloadCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("m_LastDownloadCheckbox.Size")));
				this.m_LastDownloadCheckbox.TabIndex = ((int)(resources.GetObject("m_LastDownloadCheckbox.TabIndex")));
				this.m_LastDownloadCheckbox.Text = resources.GetString("m_LastDownloadCheckbox.Text");
				this.m_LastDownloadCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_LastDownloadCheckbox.TextAlign")));
				this.m_ToolTip.SetToolTip(this.m_LastDownloadCheckbox, resources.GetString("m_LastDownloadCheckbox.ToolTip"));
				this.m_LastDownloadCheckbox.Visible = ((bool)(resources.GetObject("m_LastDownloadCheckbox.Visible")));
				this.m_LastDownloadCheckbox.CheckedChanged += new System.EventHandler(this.OnLastDownloadCheckboxCheckedChanged);
				// 
				// CriteriaControl
				// 
				this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
				this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
				this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
				this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
				this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
				this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
				this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
				this.Controls.AddRange(new System.Windows.Forms.Control[] {
																			  this.m_BrowseButton,
																			  this.m_FolderTextBox,
																			  this.m_SearchFolderLabel,
																			  this.m_GroupBox,
																			  this.m_LastDownloadCheckbox,
																			  this.m_SearchButton,
																			  this.m_StatusCombobox,
																			  this.m_ActivityCombobox,
																			  this.m_StatusLabel,
																			  this.m_ActivityLabel,
																			  this.m_TextLabel,
																			  this.m_TextTextbox});
				this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
				this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
				this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
				this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
				this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
				this.Name = "CriteriaControl";
				this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
				this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
				this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
				this.m_ToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
				this.Visible = ((bool)(resources.GetObject("$this.Visible")));
				this.Load += new System.EventHandler(this.OnCriteriaControlLoad);
				this.m_GroupBox.ResumeLayout(false);
				this.ResumeLayout(false);

			}

			#endregion ///////////////////////////////////////////////////////
			#region Handlers

            // On Seach button click
            private void OnSearchButtonClick(object sender, System.EventArgs e)
            {
                // Show hour glass until the search ends
                Cursor myCursor = Cursor;
                // The previous cursor is saved above and restored after the search.
                Cursor = Cursors.WaitCursor;

                // Clears earlier results so a search that does not run leaves FileNames null.
                m_fileNames = null;
                // Reads the textbox rather than m_searchFolder, so the folder set from the
                // registry on Load is used until Browse changes it.
                string path = m_FolderTextBox.Text;

                string fileSpec = "*.pen";

                uint activity = m_activityHelper.GetSelectedValue();

                string keyword = m_TextTextbox.Text;
                // The same text is used both as keyword and as author name.
                string authorName = keyword;

                RuleConst.StatusEnum status =
                    (RuleConst.StatusEnum)m_statusHelper.GetSelectedValue();

                // Get date criteria
                DateTime downloadMinDate = DateTime.MinValue;
                // Unselected date pairs keep the full MinValue..MaxValue range, so they do not
                // filter.
                DateTime downloadMaxDate = DateTime.MaxValue;
                DateTime creationMinDate = DateTime.MinValue;
                DateTime creationMaxDate = DateTime.MaxValue;
                DateTime modificationMinDate = DateTime.MinValue;
                DateTime modificationMaxDate = DateTime.MaxValue;
                // Stays empty in normal mode; only the last-download branch sets a pen name.
                string penName = string.Empty;

                #region Compute selected date, min and max date

                // Only Unchecked selects normal date filtering; any other check state takes the
                // last-download path.
                if (m_LastDownloadCheckbox.CheckState == CheckState.Unchecked)
                {

                    DateTime minDate = DateTime.MinValue;
                    DateTime maxDate = DateTime.MaxValue;

                    #region Compute min and max date

                    DateRangeEnum selectedRange =
                        (DateRangeEnum)m_dateRangeHelper.GetSelectedValue();

                    // Today
                    DateTime today = DateTime.Now.Date;

                    // Selected date
                    DateTime selectedDate = m_DateDateTimePicker.Value;

                    // Time span for days/weeks/months
                    TimeSpan dayNumberTimeSpan = new TimeSpan(24, 0, 0);

                    // Any, and any other value, leave minDate and maxDate unbounded.
                    switch (selectedRange)
                    {
                        case DateRangeEnum.Today:

                            minDate = new DateTime(today.Year, today.Month, today.Day);
                            // The upper bound is 23:59:59, so a time later within that last second
                            // is outside the range.
                            maxDate = new DateTime(today.Year, today.Month, today.Day, 23, 59, 59);

                            break;

                        case DateRangeEnum.Yesterday:

                            // Subtracts 24 hours from today's midnight, which gives yesterday's
                            // midnight.
                            DateTime yesterday = today - dayNumberTimeSpan;

                            minDate = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day);
                            maxDate = new DateTime(yesterday.Year, yesterday.Month,
                                yesterday.Day, 23, 59, 59);

                            break;

                        case DateRangeEnum.Exactly:

                            minDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day);
                            maxDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day, 23, 59, 59);

                            break;

                        case DateRangeEnum.Before:

                            // The range ends one second before midnight of the selected day:
                            // selecting 10 March gives a maximum of 9 March 23:59:59, so that day
                            // is excluded.
                            maxDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day);
                            TimeSpan oneSecondTimeSpan = new TimeSpan(0, 0, 1);
                            maxDate -= oneSecondTimeSpan;

                            break;

                        case DateRangeEnum.After:

                            // The range starts at midnight of the next day: selecting 10 March
                            // gives a minimum of 11 March 00:00:00, so that day is excluded.
                            minDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day);
                            minDate += dayNumberTimeSpan;

                            break;

                        case DateRangeEnum.WithinTwoDays:

                            // The window reaches two days either side: selecting 10 March gives 8
                            // March 00:00:00 through 12 March 23:59:59.
                            TimeSpan daysTimeSpan = new TimeSpan(2, 0, 0, 0);

                            maxDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day, 23, 59, 59);
                            maxDate += daysTimeSpan;

                            minDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day);
                            minDate -= daysTimeSpan;

                            break;

                        case DateRangeEnum.WithinTwoWeeks:

                            // The window is 14 days on each side of the selected day, with the
                            // same rules for the day boundaries as above.
                            TimeSpan weeksTimeSpan = new TimeSpan(14, 0, 0, 0);
                            maxDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day, 23, 59, 59);
                            maxDate += weeksTimeSpan;

                            minDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day);
                            minDate -= weeksTimeSpan;

                            break;

                        case DateRangeEnum.WithinTwoMonths:

                            // Uses a fixed 60 days on each side rather than calendar months.
                            TimeSpan monthsTimeSpan = new TimeSpan(60, 0, 0, 0);
                            maxDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day, 23, 59, 59);
                            maxDate += monthsTimeSpan;

                            minDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day);
                            minDate -= monthsTimeSpan;

                            break;

                        default:
                            break;
                    }

                    #endregion /////

                    DateTypeEnum selectedType =
                        (DateTypeEnum)m_dateTypeHelper.GetSelectedValue();

                    // Only the chosen date kind gets the window; a value not listed here leaves
                    // all three pairs unbounded.
                    switch (selectedType)
                    {
                        case DateTypeEnum.Download:

                            downloadMinDate = minDate;
                            downloadMaxDate = maxDate;

                            break;

                        case DateTypeEnum.Creation:

                            creationMinDate = minDate;
                            creationMaxDate = maxDate;

                            break;

                        case DateTypeEnum.Modification:

                            modificationMinDate = minDate;
                            modificationMaxDate = maxDate;

                            break;
                    }

                    // Runs only in normal mode; penName is still empty here.
                    m_fileNames = LDocument.Search(path, fileSpec, activity,
                        keyword, authorName, status,
                        downloadMinDate, downloadMaxDate,
                        creationMinDate, creationMaxDate,
                        modificationMinDate, modificationMaxDate,
                        penName);
                }
                else
                {
                    // Take the last one downloaded
                    penName = LPenListManager.GetLastDownloadedPen();

                    // An empty pen name skips the search, which leaves m_fileNames null.
                    if (penName != string.Empty)
                    {
                        // Files downloaded at or after the pen's last download date are selected;
                        // the maximum stays MaxValue, and activity, keyword and status still
                        // apply.
                        downloadMinDate = LPenListManager.GetLastDownloadDate(penName);

                        // MinValue means no download date was found, so no search runs.
                        if (downloadMinDate != DateTime.MinValue)
                            m_fileNames = LDocument.Search(path, fileSpec, activity,
                                keyword, authorName, status,
                                downloadMinDate, downloadMaxDate,
                                creationMinDate, creationMaxDate,
                                modificationMinDate, modificationMaxDate,
                                penName);
                    }
                }
                #endregion /////

                // Restore cursor
                Cursor = myCursor;

                // Close our criteria dialog
                OnCausesValidationChanged(e);
            }

            // On Date Range changed
            private void OnDateRangeChanged()
            {
                // Requires m_dateRangeHelper, which exists only after InitializeDateRangeCombobox
                // has run in Load.
                DateRangeEnum selectedRange =
            (DateRangeEnum)m_dateRangeHelper.GetSelectedValue();

                // Each of the nine enum values sets the picker state; values with no case leave it
                // unchanged.
                switch (selectedRange)
                {
                    case DateRangeEnum.Any:

                        m_DateDateTimePicker.Enabled = false;
                        m_DateDateTimePicker.Visible = false;

                        break;

                    case DateRangeEnum.Today:
                    case DateRangeEnum.Yesterday:

                        m_DateDateTimePicker.Enabled = false;
                        m_DateDateTimePicker.Visible = false;

                        break;

                    case DateRangeEnum.Exactly:
                    case DateRangeEnum.Before:
                    case DateRangeEnum.After:
                    case DateRangeEnum.WithinTwoDays:
                    case DateRangeEnum.WithinTwoWeeks:
                    case DateRangeEnum.WithinTwoMonths:

                        // Every range that depends on a chosen day shows and enables the picker.
                        m_DateDateTimePicker.Enabled = true;
                        m_DateDateTimePicker.Visible = true;

                        break;
                }
            }

            // On Date Range Combobox selected index changed
            private void OnDateRangeComboboxSelectedIndexChanged(object sender, System.EventArgs e)
            {
                // Runs the same picker update that runs at initialization.
                OnDateRangeChanged();
            }

            // On Last Download Checkbox edit change
            private void OnLastDownloadCheckboxCheckedChanged(object sender, System.EventArgs e)
            {
                // The date type and range comboboxes are used only in normal mode, so they are
                // disabled when the checkbox is ticked.
                m_DateTypeCombobox.Enabled =
                    (m_LastDownloadCheckbox.CheckState == CheckState.Unchecked);

                m_DateRangeCombobox.Enabled =
                    (m_LastDownloadCheckbox.CheckState == CheckState.Unchecked);

                if (m_LastDownloadCheckbox.CheckState == CheckState.Unchecked)
                {
                    // The picker is enabled first and then OnDateRangeChanged runs, so Any, Today
                    // and Yesterday still end up with it disabled and hidden.
                    m_DateDateTimePicker.Enabled = true;
                    OnDateRangeChanged();
                }
                else
                {
                    // Only Enabled changes here; the picker keeps its current visibility.
                    m_DateDateTimePicker.Enabled = false;
                }
            }

			// On Criteria Control Load
			private void OnCriteriaControlLoad(object sender, System.EventArgs e)
			{
				// Fill activities
                InitializeActivityCombobox();

                // Fill statuses
                InitializeStatusCombobox();
                
                // Fill date type
                InitializeDateTypeCombobox();
                
                // Fill date range
                InitializeDateRangeCombobox();

                // Set default search folder (MyPen path from the registry)
                m_FolderTextBox.Text = LRegManager.GetMyPenDocPath();

                // Set tooltip
                m_ToolTip.SetToolTip(m_FolderTextBox, m_FolderTextBox.Text);
            }

            // On Browse button click
            private void OnBrowseButtonClick(object sender, System.EventArgs e)
            {
                // Disables the parent form while the dialog is open; it is enabled again after the
                // try/catch, whether or not an exception occurred.
                ParentForm.Enabled = false;

                try
                {
                    BrowseDirectoryDialog browseDirDialog = new BrowseDirectoryDialog();

                    // Only an OK result changes the folder; cancelling leaves it as it was.
                    if (browseDirDialog.ShowDialog(Handle) == DialogResult.OK)
                    {
                        string pendingDirName = browseDirDialog.DirectoryName;

                        DirectoryInfo dirInfo = new DirectoryInfo(pendingDirName);

                        // m_searchFolder holds the stored form with a trailing backslash, and
                        // SetSearchFolder runs only when the chosen name differs from it.
                        if (m_searchFolder != pendingDirName)
                        {
                            SetSearchFolder(pendingDirName);
                        }
                    }
                }
                catch
                {
                    // Any exception from the dialog or SetSearchFolder ends in a localized error
                    // box titled with the parent's text.
                    MessageBox.Show(this,
                        LResManager.GetString(UIPackage.CONSOLE, "BrowseForFolderError"),
                        Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Enables the form again and gives it focus.
                ParentForm.Enabled = true;
                ParentForm.Focus();
            }

            #endregion ///////////////////////////////////////////////////////
        }
	}
}
