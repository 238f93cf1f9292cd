using System.Windows.Forms;
using System.ComponentModel;

namespace TA.PlayerControls
{
    /// <summary>
    /// Custom Properties of AALabel class.
    /// </summary>
    public partial class AALabel
    {
        /// <summary>
        /// Despite its name, true means the font is kept as set, and false lets OnCreateControl
        /// swap it to the default font.
        /// </summary>
        private bool isChangeFontStyle;

        /// <summary>
        /// Set false for the AA Default font else true.
        /// </summary>        
        [Description("Set false for the AA Default font else true..")]
        [Category("Testing Anywhere Properties")]
        public bool DoNotChangeFont
        {
            // When true, OnCreateControl leaves the assigned font untouched.
            get { return isChangeFontStyle; }
            set
            {
                isChangeFontStyle = value;
            }
        }
    }
}
