/*
 * Builds the browse control's children, a path textbox on the left and a button on the right, and
 * wires the click, text change, leave, keydown and resize handlers to them. Layout is suspended
 * while properties are set and resumed afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace TA.PlayerControls
{
    [LicenseProvider(typeof(Licensing.RuntimeLicenseProvider))]
    public partial class AABrowseControl : UserControl
    {
        /// <summary>
        /// Validate the control licence once per type.
        /// </summary>
        static AABrowseControl()
        {
            // Runs once, before the type is first used. LicenseManager.Validate throws if no valid
            // licence is granted.
            LicenseManager.Validate(typeof(AABrowseControl));
        }

        /// <summary>
        /// Dispose Control Resources on Close..
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.btnBrowse = new TA.PlayerControls.AACommandButton();
            this.txtAABrowsePath = new TA.PlayerControls.AATextBox();

            this.SuspendLayout();

            this.btnBrowse.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.btnBrowse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBrowse.ButtonBackGroundImage = null;
            this.btnBrowse.ButtonDisableImage = null;
            this.btnBrowse.ButtonEnabled = true;
            this.btnBrowse.ButtonText = "...";
            this.btnBrowse.ButtonTextFont = new System.Drawing.Font(TAConst.AA_DEFAULT_FONT, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnBrowse.Font = new System.Drawing.Font(TAConst.AA_DEFAULT_FONT, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.IsDefault = false;
            this.btnBrowse.Location = new System.Drawing.Point(242, 1);
            this.btnBrowse.MousePointer = TA.PlayerControls.AACommandButton.MouseSymbol.Normal;
            this.btnBrowse.Name = "BtnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(68, 21);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "aaCommandButton2";
            this.btnBrowse.ToolTip = "";
            this.btnBrowse.UseVisualStyleBackColor = false;

            // register browse button click event.
            this.btnBrowse.OnButtonClick += new EventHandler(BtnBrowse_Click);

            this.txtAABrowsePath.BackColor = System.Drawing.Color.White;
            this.txtAABrowsePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAABrowsePath.DoNotChangeFont = false;
            this.txtAABrowsePath.EnableF2Support = true;
            this.txtAABrowsePath.F2Form = null;
            this.txtAABrowsePath.Font = new System.Drawing.Font(TAConst.AA_DEFAULT_FONT, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAABrowsePath.ForeColor = System.Drawing.Color.Black;
            this.txtAABrowsePath.Location = new System.Drawing.Point(0, 1);
            this.txtAABrowsePath.Name = "txtAABrowsePath";
            this.txtAABrowsePath.Size = new System.Drawing.Size(239, 20);
            this.txtAABrowsePath.TabIndex = 0;
            this.txtAABrowsePath.ToolTip = "";

            // register control's textbox text change event.
            this.txtAABrowsePath.TextChanged += new EventHandler(txtAABrowsePath_TextChanged);

            // register control's textbox leave event.
            this.txtAABrowsePath.Leave += new EventHandler(txtAABrowsePath_Leave);

            // register control's textbox keydown event.
            this.txtAABrowsePath.KeyDown += new KeyEventHandler(txtAABrowsePath_KeyDown);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtAABrowsePath);
            this.Name = "BrowseControl";
            this.Size = new System.Drawing.Size(312, 23);

            // register control's resize event.
            this.Resize += new EventHandler(_oBrows_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region "  W i n d o w s   F o r m s   D e s i g n e r  "
        private IContainer components;
        private AACommandButton btnBrowse;
        public AATextBox txtAABrowsePath;
        #endregion
    }
}
