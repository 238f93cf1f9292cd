/*
 * Creates the label. When the control is first created, it swaps any font outside the default
 * family for the default font at 8 points, keeping bold but dropping other styles, unless
 * DoNotChangeFont is true.
 */
using System.Windows.Forms;
using System.Drawing;

namespace TA.PlayerControls
{
    public partial class AALabel
    {
        public AALabel()
        {
            InitializeComponent();
        }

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
            base.OnCreateControl();
        }
    }
}
