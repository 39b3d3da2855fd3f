/*
 * Checks that the main window's buttons open the lookup form and the skin chooser. Each new window
 * takes its background from the skin settings saved when it is built, which the second test writes
 * through SkinImageOrColor before constructing each window.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindow_OpensLookupAndSkinChooserOwnedByIt()
        {
            Db.Fresh();
            Pim.Start();
            Ui.Run(() =>
            {
                Finance.Frm_Main main = new Finance.Frm_Main();
                main.Show();
                ((Button)main.Controls["btnLookup"]).PerformClick();
                // Single fails the test if the button opened no lookup form or more than one.
                ggcx.Frm_youbian lookup = Application.OpenForms.OfType<ggcx.Frm_youbian>().Single();
                Ui.WaitFor(() => Ui.Find<JMControlsEx.JMDataGridView>(lookup, "jm_dgv").Rows.Count == 10);
                ((Button)main.Controls["btnSkin"]).PerformClick();
                norneto.Frm_Skin skin = Application.OpenForms.OfType<norneto.Frm_Skin>().Single();
                // The chooser must be owned by the main window, because a chosen skin is applied
                // to its owner.
                Assert.Same(main, skin.Owner);
                Ui.WaitFor(() => Ui.Find<JMControlsEx.JPictureBoxData>(skin, "jPictureBoxData1").Controls.Count == 20);
                skin.Close();
                lookup.Close();
                main.Close();
            });
        }

        [Fact]
        public void MainWindow_OpensInTheSkinTheChooserSaved()
        {
            Db.Fresh();
            norneto.SkinImageOrColor settings = new norneto.SkinImageOrColor();
            settings.Fun_UpdateXML("Color", "");
            settings.Fun_UpdateXML("Image", "");
            Ui.Run(() =>
            {
                Finance.Frm_Main main = new Finance.Frm_Main();
                // With Color and Image both blank, the window keeps FormEx's default back colour
                // and has no picture.
                Assert.Equal(new JMControlsEx.FormEx().BackColor, main.BackColor);
                Assert.Null(main.BackgroundImage);
                settings.Fun_UpdateXML("Color", "LemonChiffon");
                Assert.Equal(Color.LemonChiffon, new Finance.Frm_Main().BackColor);
                MemoryStream bmp = new MemoryStream();
                new Bitmap(40, 30).Save(bmp, ImageFormat.Bmp);
                // A saved picture is the Base64 of the bitmap's bytes. When one is present, the
                // back colour comes from ImageColor rather than Color, so the 40-pixel width and
                // #DEB887 both come from the saved settings.
                settings.Fun_UpdateXML("Image", Convert.ToBase64String(bmp.ToArray()));
                settings.Fun_UpdateXML("ImageColor", "#DEB887");
                main = new Finance.Frm_Main();
                Assert.Equal(40, main.BackgroundImage.Width);
                Assert.Equal(ColorTranslator.FromHtml("#DEB887"), main.BackColor);
            });
        }
    }
}
