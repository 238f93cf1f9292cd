using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TA.PlayerControls.Tests
{
    public class AACommandButtonTests
    {
        [Fact]
        public void ButtonClicksWhileEnabledAndShowsButtonText()
        {
            using (Form form = new Form())
            {
                AACommandButton button = new AACommandButton();
                form.Controls.Add(button);
                form.Show();
                int clicks = 0;
                button.OnButtonClick += (sender, e) => clicks++;

                button.PerformClick();
                Assert.Equal(1, clicks);
                button.ButtonEnabled = false;
                button.PerformClick();
                Assert.Equal(1, clicks);

                button.MousePointer = AACommandButton.MouseSymbol.Hand;
                Assert.Equal(Cursors.Hand, button.Cursor);

                button.ButtonEnabled = true;
                button.ButtonText = "Go";
                button.Text = "aaCommandButton2";
                string shown = Picture(button);
                button.Text = "something else";
                Assert.Equal(shown, Picture(button));
                button.ButtonText = "Stop";
                Assert.NotEqual(shown, Picture(button));
            }
        }

        private static string Picture(Control control)
        {
            using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
            using (MemoryStream stream = new MemoryStream())
            {
                control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
                bitmap.Save(stream, ImageFormat.Png);
                return System.Convert.ToBase64String(stream.ToArray());
            }
        }
    }
}
