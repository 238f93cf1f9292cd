using System;
using System.Drawing;
using System.Windows.Forms;
using TA.PlayerControls;

namespace Example
{
    /// <summary>
    /// Hosts the controls on one form, as a program that uses the library does..
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();

            Form frmMain = new Form();
            frmMain.Text = "TA.PlayerControls";
            frmMain.ClientSize = new Size(340, 150);

            AABrowseControl oBrowse = new AABrowseControl();
            oBrowse.Location = new Point(10, 10);

            AALabel lblPath = new AALabel();
            lblPath.Location = new Point(10, 40);
            lblPath.Size = new Size(320, 20);

            AATextBox txtName = new AATextBox();
            txtName.Location = new Point(10, 65);

            AACommandButton btnOk = new AACommandButton();
            btnOk.ButtonText = "OK";
            btnOk.Location = new Point(10, 95);

            frmMain.Controls.AddRange(new Control[] { oBrowse, lblPath, txtName, btnOk });
            Application.Run(frmMain);
        }
    }
}
