/*
 * Holds the control's settings and passes most of them to the child button and textbox as they are
 * set. Some setters only store a value that the browse handlers read later (DialogType,
 * FileFilter, DefaultDirectory, MultiSelect, IsToAllowNonExistFile). Others write straight into
 * btnBrowse or txtAABrowsePath, so they need InitializeComponent to have run first. The three
 * enums choose the dialog kind, whether the textbox can be edited, and the button cursor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace TA.PlayerControls
{
    /// <summary>
    /// AABrowseControl Custom Properties..
    /// </summary>
    public partial class AABrowseControl
    {
        private Font ButFont;
        private string sButtonText;
        private Font txtFont;
        private AABrowseControl.ManualEntry IsManualEntry;
        private AABrowseControl.BrowseOption sSetOption;
        private string strFile;
        private string strDefaultDirectory;
        /// <summary>
        /// Minimum width used by the resize handler. Zero selects the 250-pixel default floor
        /// instead.
        /// </summary>
        private int iMinWidth;
        private bool bMultiSelect;
        private string strSelectedPath;
        private AABrowseControl.MouseSymbol sMouseSymbol;
        private bool isButtonEnable;
        private int iButtonWidth;
        private bool bAllowNonExist;
        private System.Windows.Forms.ToolTip temptip;
        private string strToolTip;
        /// <summary>
        /// Static, so every AABrowseControl instance shares one dialog result. It starts as
        /// DialogResult.None.
        /// </summary>
        private static System.Windows.Forms.DialogResult dialoge_result;

        /// <summary>
        ///Set whent dialog result open and close.. 
        /// </summary>
        [Description("Set whent dialog result open and close..")]
        [Category("Testing Anywhere Properties")]
        private System.Windows.Forms.DialogResult DialResult
        {
            set { dialoge_result = value; }
            get { return dialoge_result; }
        }

        /// <summary>
        /// Set/Get caption..
        /// </summary>
        [Description("Set button caption..")]
        [Category("Testing Anywhere Properties")]
        public string ButtonText
        {
            set
            {
                sButtonText = value;
                this.btnBrowse.ButtonText = sButtonText;
            }
            get
            {
                return sButtonText;
            }
        }

        /// <summary>
        /// Set Button Font
        /// </summary>
        [Description("Set button font..")]
        [Category("Testing Anywhere Properties")]
        public Font ButtonFont
        {
            set
            {
                if (value != null)
                {
                    ButFont = value;
                }
                else
                {
                    // A null font falls back to the button's current font rather than storing
                    // null.
                    ButFont = this.btnBrowse.ButtonTextFont;
                }

                this.btnBrowse.ButtonTextFont = ButFont;
            }
            get { return ButFont; }
        }

        /// <summary>
        /// Set/Get button enable..
        /// </summary>
        [Description("Set True if button is enable else set false..")]
        [Category("Testing Anywhere Properties")]
        public bool IsButtonEnable
        {
            get { return isButtonEnable; }

            set
            {
                isButtonEnable = value;
                // Writes the state to the button, so the constructor's assignment also enables the
                // button at start.
                this.btnBrowse.ButtonEnabled = isButtonEnable;
            }
        }

        /// <summary>
        /// Set Mouse Symbol..
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Set Mouse Over symbol..")]
        [Category("Testing Anywhere Properties")]
        public AABrowseControl.MouseSymbol MousePointer
        {
            set
            {
                sMouseSymbol = value;
                // Only Hand and Normal are mapped. The button cursor is left unchanged for any
                // other value.
                switch (sMouseSymbol)
                {
                    case MouseSymbol.Hand:
                        this.btnBrowse.MousePointer = AACommandButton.MouseSymbol.Hand;
                        break;

                    case MouseSymbol.Normal:
                        this.btnBrowse.MousePointer = AACommandButton.MouseSymbol.Normal;
                        break;
                }
            }

            get { return sMouseSymbol; }
        }

        /// <summary>
        /// Set get selected path..
        /// </summary>
        [Description("Set Selected Path..")]
        [Category("Testing Anywhere Properties")]
        public string SelectedPath
        {
            get { return strSelectedPath; }
            set 
            {
                strSelectedPath = value;

                // When called from another thread, the textbox write is marshalled to the
                // textbox's UI thread through Invoke. The field is set first either way, so the
                // getter returns the new path at once.
                if (this.txtAABrowsePath.InvokeRequired == true)
                {
                    this.txtAABrowsePath.Invoke(new path_delegate(SetPath_TextboxText), new Object[] { strSelectedPath });
                }
                else
                {
                    SetPath_TextboxText(strSelectedPath);
                }
            }
        }

        /// <summary>
        /// Target of the Invoke call above, and the direct path when the caller is already on the
        /// UI thread.
        /// </summary>
        private void SetPath_TextboxText(string strPath)
        {
            // When the text differs, this raises the textbox's TextChanged, whose handler writes
            // the same text back through SelectedPath and raises OnTextChange.
            this.txtAABrowsePath.Text = strPath;
        } 

        /// <summary>
        /// Set/Get Font..
        /// </summary>
        [Description("Set textbox font..")]
        [Category("Testing Anywhere Properties")]
        public Font TextFont
        {
            // Returns null until the setter has run, even though the textbox already has a font
            // from InitializeComponent.
            get { return txtFont; }
            set
            {
                txtFont = value;
                this.txtAABrowsePath.Font = txtFont;
            }
        }

        /// <summary>
        /// Set Textbox Read Only...
        /// </summary>
        [Description("Set enable for editable textbox or set disable for non editable textbox..")]
        [Category("Testing Anywhere Properties")]
        public AABrowseControl.ManualEntry IsTextBoxEnable
        {
            set
            {
                IsManualEntry = value;
                // Applies the new mode at once by switching the textbox's ReadOnly state.
                EnableDisableTextBox();
            }
            get { return IsManualEntry; }
        }

        /// <summary>
        /// Set/Get Dialog Type..
        /// </summary>
        [Description("Select one of the browse option to open appropriate dialog..")]
        [Category("Testing Anywhere Properties")]
        public BrowseOption DialogType
        {
            get { return sSetOption; }
            // Read by the browse-button click to choose which dialog opens. A value outside the
            // enum opens no dialog.
            set { sSetOption = value; }
        }

        /// <summary>
        /// Set property File Filer..
        /// </summary>
        [Description("Enter the filter like Micorosoft Word File|*.doc..")]
        [Category("Testing Anywhere Properties")]
        public string FileFilter
        {
            get { return strFile; }
            // Passed as the dialog Filter, written as description|pattern pairs. When it is empty,
            // the open and save browses replace it with "All files (*.*)|*.*".
            set { strFile = value; }
        }

        [Description("Set the default directory path..")]
        [Category("Testing Anywhere Properties")]
        public string DefaultDirectory
        {
            get { return strDefaultDirectory; }
            // When empty, the folder and open-file browses set it to the user's desktop folder,
            // and that value stays for later browses.
            set { strDefaultDirectory = value; }
        }

        [Description("Set True if multifile selection else false..")]
        [Category("Testing Anywhere Properties")]
        public bool MultiSelect
        {
            get { return bMultiSelect; }
            // Multiselect also turns off both the file and the path existence checks in the open
            // dialog.
            set { bMultiSelect = value; }
        }

        [Description("Set the control's minimum width..")]
        [Category("Testing Anywhere Properties")]
        private int setMinWidth
        {
            get { return iMinWidth; }
            set { iMinWidth = value; }
        }

        [Description("Allow to select non-existing file to open.")]
        [Category("Testing Anywhere Properties")]
        public bool IsToAllowNonExistFile
        {
            get { return bAllowNonExist; }
            // Applies only to single selection in the open-file dialog, where true turns off both
            // existence checks.
            set { bAllowNonExist = value; }
        }

        [Description("Set the button's width..")]
        [Category("Testing Anywhere Properties")]
        public int ButtonWidth
        {
            get { return iButtonWidth; }
            set 
            {
                iButtonWidth = value;

                // The textbox takes the remaining width less a 4-pixel gap. For example, a
                // 312-wide control with a 68-pixel button gives a 240-pixel textbox and puts the
                // button at x 244.
                this.btnBrowse.Width = iButtonWidth;
                this.txtAABrowsePath.Width = this.Width - this.btnBrowse.Width - 4;
                this.btnBrowse.Location = new System.Drawing.Point(txtAABrowsePath.Width + 4, btnBrowse.Location.Y);
            }
        }

        [Description("Set control's Tool Tip Text.")]
        [Category("Testing Anywhere Properties")]
        public string ToolTip
        {
            get { return strToolTip; }

            set
            {
                strToolTip = value;

                // An empty string only stores the value. A tip set earlier stays on the textbox
                // and the control.
                if (strToolTip != string.Empty)
                {
                    // The tip is set on both the textbox and the control itself, so it shows over
                    // either one.
                    temptip.SetToolTip(this.txtAABrowsePath, strToolTip);
                    temptip.SetToolTip(this, strToolTip);
                }
            }
        }

        /// <summary>
        /// Kind of dialog opened by the browse button..
        /// </summary>
        public enum BrowseOption
        {
            FileBrowser = 0,
            FolderBrowser = 1,
            SaveFile = 2
        }

        /// <summary>
        /// Whether the path textbox is editable..
        /// </summary>
        public enum ManualEntry
        {
            /// <summary>
            /// Enable clears ReadOnly on the textbox. Disable makes it read-only while keeping its
            /// back color.
            /// </summary>
            Enable = 0,
            Disable = 1
        }

        /// <summary>
        /// Mouse pointer shown over the browse button..
        /// </summary>
        public enum MouseSymbol
        {
            Normal = 0,
            Hand = 1
        }
       
    }
}
