using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace TA.PlayerControls
{
    /// <summary>
    /// Textbox with the AA default font and F2 form support..
    /// </summary>
    [LicenseProvider(typeof(Licensing.RuntimeLicenseProvider))]
    public class AATextBox : TextBox
    {
        private bool bEnableF2Support;
        private bool bDoNotChangeFont;
        private object oF2Form;
        private System.Windows.Forms.ToolTip temptip;
        private string strToolTip;
        private IContainer components;

        /// <summary>
        /// Validate the control licence once per type.
        /// </summary>
        static AATextBox()
        {
            LicenseManager.Validate(typeof(AATextBox));
        }

        /// <summary>
        /// The tooltip and F2 flag are set before InitializeComponent runs, and F2 support starts
        /// enabled.
        /// </summary>
        public AATextBox()
        {
            bEnableF2Support = true;
            temptip = new System.Windows.Forms.ToolTip();
            strToolTip = string.Empty;
            InitializeComponent();
        }

        /// <summary>
        /// The font is replaced only when its family differs; only bold survives the swap, and the
        /// size becomes 8 points.
        /// </summary>
        protected override void OnCreateControl()
        {
            if (DoNotChangeFont == false)
            {
                if (this.Font.Name != TAConst.AA_DEFAULT_FONT)
                {
                    if (this.Font.Bold == true)
                    {
                        this.Font = new Font(TAConst.AA_DEFAULT_FONT, 8f, FontStyle.Bold);
                    }
                    else
                    {
                        this.Font = new Font(TAConst.AA_DEFAULT_FONT, 8f);
                    }
                }
            }
        }

        /// <summary>
        /// Set/Get F2 support..
        /// </summary>
        [Description("Set True if it support F2 else set False ..")]
        [Category("Testing Anywhere Properties")]
        public bool EnableF2Support
        {
            get { return bEnableF2Support; }
            set { bEnableF2Support = value; }
        }

        /// <summary>
        /// Set/Get form shown on F2..
        /// </summary>
        [Description("Set Form Name to show on F2 press ..")]
        [Category("Testing Anywhere Properties")]
        public object F2Form
        {
            get { return oF2Form; }
            // This is typed object but used as a Form when F2 is pressed.
            set { oF2Form = value; }
        }

        [Description("Set control's Tool Tip Text.")]
        [Category("Testing Anywhere Properties")]
        public string ToolTip
        {
            get { return strToolTip; }

            set
            {
                strToolTip = value;

                // An empty string is ignored, so a previously set tip stays in place.
                if (strToolTip != string.Empty)
                {
                    temptip.SetToolTip(this, strToolTip);
                }
            }
        }

        /// <summary>
        /// Set false for the AA Default font else true.
        /// </summary>
        [Description("Set false for the AA Default font else true..")]
        [Category("Testing Anywhere Properties")]
        public bool DoNotChangeFont
        {
            // True keeps the assigned font and false allows the swap to the default font.
            get { return bDoNotChangeFont; }
            set { bDoNotChangeFont = value; }
        }

        /// <summary>
        /// Show the F2 form when F2 is pressed..
        /// </summary>
        private void AATextBox_KeyDown(Object sender, KeyEventArgs e)
        {
            // Only F2 is handled; every other key passes through untouched.
            if (e.KeyCode != Keys.F2)
            {
                return;
            }

            if (EnableF2Support == false)
            {
                return;
            }

            if (F2Form != null)
            {
                // The cast throws InvalidCastException if F2Form holds anything other than a Form.
                Form frmF2 = (Form)F2Form;
                if (!string.IsNullOrEmpty(frmF2.ToString()))
                {
                    // The form is shown modeless, so repeated F2 presses reuse the same form
                    // instance; closing it only hides it.
                    frmF2.FormClosing -= F2Form_FormClosing;
                    frmF2.FormClosing += F2Form_FormClosing;
                    frmF2.Show();
                }
            }
        }

        /// <summary>
        /// Hide the F2 form instead of disposing it when the user closes it..
        /// </summary>
        private void F2Form_FormClosing(Object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                ((Form)sender).Hide();
            }
        }

        /// <summary>
        /// Put the caret at the end of the text on enter..
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            // The caret is placed after the last character with nothing selected, before Enter
            // handlers run.
            this.Select(this.Text.Length, 0);
            base.OnEnter(e);
        }

        /// <summary>
        /// Dispose textbox resources..
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Nothing shown assigns components, so only the base disposal does any work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize component and it's required properies..
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.BackColor = Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Font = new Font(TAConst.AA_DEFAULT_FONT, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.Black;
            this.Size = new Size(141, 20);

            // register textbox keydown event.
            this.KeyDown += new KeyEventHandler(AATextBox_KeyDown);

            this.ResumeLayout(false);
        }
    }
}
