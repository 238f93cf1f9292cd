using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace TA.PlayerControls
{
    /// <summary>
    /// Functional methods of AALabel class.
    /// </summary>
    [LicenseProvider(typeof(Licensing.RuntimeLicenseProvider))]
    public partial class AALabel : Label
    {
        /// <summary>
        /// Validate the control licence once per type.
        /// </summary>
        static AALabel()
        {
            // LicenseManager.Validate throws when the licence check fails, so the type fails to
            // initialise and no AALabel can be created afterwards.
            LicenseManager.Validate(typeof(AALabel));
        }

        /// <summary>
        /// Dispose label resources .
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from the
            // finaliser path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize component and it's required properies of AALabel class..
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.BackColor = Color.FromArgb(238, 238, 230);
            this.Font = new Font(TAConst.AA_DEFAULT_FONT, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.Black;
            this.Size = new Size(116, 88);
            this.Text = TAConst.BROWSE_LABEL;
            
            this.ResumeLayout(false);
        }

        #region "  W i n d o w s   F o r m s   D e s i g n e r  "
        /// <summary>
        /// This label's shown code never assigns components, so it stays null here.
        /// </summary>
        private IContainer components;
        #endregion
    }
}
