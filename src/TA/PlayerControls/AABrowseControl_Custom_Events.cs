/*
 * Constructs the browse control and declares the events it raises again from its button and
 * textbox.
 */
using System;
using System.ComponentModel ;
using System.Windows.Forms;

namespace TA.PlayerControls
{
    public partial class AABrowseControl
    {
        public AABrowseControl()
            : base()
        {
            // InitializeComponent must run first, because the IsButtonEnable setter below writes
            // to btnBrowse.
            this.InitializeComponent();
            // This assigns the field, not ButtonText, so the button keeps the "..." caption until
            // ButtonText is set.
            sButtonText = "Browse";
            strSelectedPath = string.Empty;

            IsButtonEnable = true;
            temptip = new System.Windows.Forms.ToolTip();
            strToolTip = string.Empty;

        }

        [Description("Textbox Leave event..")]
        [Category("Testing Anywhere Events")]
        public event EventHandler OnLeaveTextBox;

         [Description("Textbox KeyDown event..")]
        [Category("Testing Anywhere Events")]
        public event KeyEventHandler OnTextBoxKeyDown;

         [Description("When Dialog Result set to ok event fired..")]
         [Category("Testing Anywhere Events")]
         public event EventHandler OnBrowseButtonClick;

         public event EventHandler OnTextChange;

         /// <summary>
         /// Reads a static field, so the result is the last dialog outcome from any instance. It is
         /// DialogResult.None before any dialog closes.
         /// </summary>
         public DialogResult GetDialogResult()
         {
             return DialResult;
         }
    }
}
