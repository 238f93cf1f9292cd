using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace TA.PlayerControls
{
    /// <summary>
    /// Button that paints its own caption and images..
    /// </summary>
    public class AACommandButton : Button
    {
        private string sButtonText;
        private Font oButtonTextFont;
        private Image imgBackGround;
        private Image imgDisable;
        private MouseSymbol sMouseSymbol;
        private System.Windows.Forms.ToolTip temptip;
        private string strToolTip;

        public AACommandButton()
        {
            sButtonText = string.Empty;
            oButtonTextFont = new Font(TAConst.AA_DEFAULT_FONT, 8.25F);
            temptip = new System.Windows.Forms.ToolTip();
            strToolTip = string.Empty;
        }

        /// <summary>
        /// Raised by a click while the button is enabled..
        /// </summary>
        [Description("Button click event..")]
        public event EventHandler OnButtonClick;

        /// <summary>
        /// Set/Get caption; Text is not shown..
        /// </summary>
        [Description("Set button caption..")]
        public string ButtonText
        {
            get { return sButtonText; }
            set
            {
                sButtonText = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Set/Get caption font..
        /// </summary>
        [Description("Set button caption font..")]
        public Font ButtonTextFont
        {
            get { return oButtonTextFont; }
            set
            {
                oButtonTextFont = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Set/Get image shown while enabled..
        /// </summary>
        [Description("Set image shown while the button is enabled..")]
        public Image ButtonBackGroundImage
        {
            get { return imgBackGround; }
            set
            {
                imgBackGround = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Set/Get image shown while disabled..
        /// </summary>
        [Description("Set image shown while the button is disabled..")]
        public Image ButtonDisableImage
        {
            get { return imgDisable; }
            set
            {
                imgDisable = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Set/Get button enable..
        /// </summary>
        [Description("Set True if button is enable else set false..")]
        public bool ButtonEnabled
        {
            // A disabled button gets no clicks, so OnButtonClick is not raised.
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }

        /// <summary>
        /// Set Mouse Symbol..
        /// </summary>
        [Description("Set Mouse Over symbol..")]
        public MouseSymbol MousePointer
        {
            get { return sMouseSymbol; }
            set
            {
                sMouseSymbol = value;
                this.Cursor = (sMouseSymbol == MouseSymbol.Hand) ? Cursors.Hand : Cursors.Default;
            }
        }

        [Description("Set control's Tool Tip Text.")]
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
        /// Set/Get whether this is the form's default button..
        /// </summary>
        [Description("Set True if the button is the default button..")]
        public new bool IsDefault
        {
            get { return base.IsDefault; }
            set { base.IsDefault = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (OnButtonClick != null)
            {
                OnButtonClick(this, e);
            }
        }

        /// <summary>
        /// Paint the image for the current state, or the back colour where it is null, and
        /// ButtonText over it..
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Image imgState = this.Enabled ? imgBackGround : imgDisable;
            if (imgState != null)
            {
                e.Graphics.DrawImage(imgState, this.ClientRectangle);
            }
            else
            {
                using (SolidBrush oBrush = new SolidBrush(this.BackColor))
                {
                    e.Graphics.FillRectangle(oBrush, this.ClientRectangle);
                }
            }
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, sButtonText, oButtonTextFont, this.ClientRectangle, this.Enabled ? this.ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Mouse pointer shown over the button..
        /// </summary>
        public enum MouseSymbol
        {
            Normal = 0,
            Hand = 1
        }
    }
}
