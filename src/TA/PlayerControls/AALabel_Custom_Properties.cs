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
        /// True means the font is kept as set, and false lets OnCreateControl swap it to the
        /// default font.
        /// </summary>
        private bool bDoNotChangeFont;

        /// <summary>
        /// Set false for the AA Default font else true.
        /// </summary>        
        [Description("Set false for the AA Default font else true..")]
        [Category("Testing Anywhere Properties")]
        public bool DoNotChangeFont
        {
            // When true, OnCreateControl leaves the assigned font untouched.
            get { return bDoNotChangeFont; }
            set
            {
                bDoNotChangeFont = value;
            }
        }
    }
}
