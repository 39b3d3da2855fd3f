/*
 * Tests the skin chooser Frm_Skin against the running server and a fresh data folder per test. It
 * covers the free and member tile grids, paging, and what a tile click does to the owner form and
 * to the saved settings file. Open shows an owner form with the chooser over it and waits for both
 * grids to fill. Setting reads one saved value back from the XML settings file.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using JMControlsEx;
using norneto;
using Xunit;

namespace Tests
{
    public class SkinTests
    {
        /// <summary>
        /// Runs once per test instance, so each test reads and writes settings in its own folder.
        /// </summary>
        private readonly string dir = Db.Fresh();

        public SkinTests()
        {
            Pim.Start();
        }

        private static JPictureBox[] Tiles(Form form, string grid)
        {
            return Ui.Find<JPictureBoxData>(form, grid).Controls.OfType<JPictureBox>().ToArray();
        }

        private string Setting(string key)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(dir, SkinImageOrColor.SettingsFile));
            // Returns the value attribute of the appSettings add element with that key; a missing
            // key makes the test fail here.
            return doc.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']/@value").Value;
        }

        private static void Open(FormEx owner, Frm_Skin skin)
        {
            owner.Show();
            skin.Show(owner);
            // The chooser is ready only when the first page has 20 free tiles and the member grid
            // has 5.
            Ui.WaitFor(() => Tiles(skin, "jPictureBoxData1").Length == 20 && Tiles(skin, "jPictureBoxData2").Length == 5);
        }

        [Fact]
        public void Skins_FreeAndMembersPagesWithThumbnails()
        {
            Ui.Run(() =>
            {
                FormEx owner = new FormEx();
                Frm_Skin skin = new Frm_Skin();
                Open(owner, skin);
                JPictureBox[] free = Tiles(skin, "jPictureBoxData1");
                Assert.Equal(new[] { "#FFE4E1", "#E0FFFF", "#F0FFF0", "#FFFACD", "#E6E6FA", "skin18", "skin17" }, free.Take(7).Select(t => t.ZImageNames).ToArray());
                // The first five free tiles are plain colours named by hex code and have no image.
                // The rest have thumbnails, whose files are stored as PNG in the Skin folder.
                Assert.All(free.Take(5), t => Assert.Null(t.Image));
                Assert.All(free.Skip(5), t => Assert.NotNull(t.Image));
                Assert.Equal(ColorTranslator.FromHtml("#E0FFFF"), free[1].BackColor);
                Assert.True(File.Exists(dir + "\\Skin\\skin18.png"));
                Assert.Equal(new[] { "vip02", "vip01", "#CD853F", "#C0C0C0", "#FFD700" }, Tiles(skin, "jPictureBoxData2").Select(t => t.ZImageNames).ToArray());
                // Tiles run left to right and then wrap: the seventh tile sits right of the sixth,
                // and the eleventh lies below the sixth.
                Assert.True(free[6].Left > free[5].Left && free[5].Top < free[10].Top);

                JPageControl pages = Ui.Find<JPageControl>(skin, "jPageControl1");
                Ui.Click(pages.Controls["btn2"]);
                // Page two holds the last three free skins; pressing btn2 again keeps the page at
                // 2.
                Ui.WaitFor(() => Tiles(skin, "jPictureBoxData1").Length == 3);
                Assert.Equal(2, pages.CurrentPage);
                Assert.Equal(new[] { "skin03", "skin02", "skin01" }, Tiles(skin, "jPictureBoxData1").Select(t => t.ZImageNames).ToArray());
                Ui.Click(pages.Controls["btn2"]);
                Assert.Equal(2, pages.CurrentPage);
                skin.Close();
                owner.Close();
            });
        }

        [Fact]
        public void Skins_ColourAndPictureAppliedAndSaved_MembersOnlyRefused()
        {
            Ui.Run(() =>
            {
                FormEx owner = new FormEx();
                Frm_Skin skin = new Frm_Skin();
                Open(owner, skin);
                JPictureBox[] free = Tiles(skin, "jPictureBoxData1");
                Ui.Click(free[1]);
                Assert.Equal(ColorTranslator.FromHtml("#E0FFFF"), owner.BackColor);
                Assert.Equal(ColorTranslator.FromHtml("#E0FFFF"), skin.BackColor);
                // A colour tile colours both forms, saves the colour as Color and clears Image.
                Assert.Equal(ColorTranslator.FromHtml("#E0FFFF"), ColorTranslator.FromHtml(Setting("Color")));
                Assert.Equal("", Setting("Image"));

                Ui.Click(free[5]);
                Assert.True(File.Exists(dir + "\\Skin\\skin18.jpg"));
                Assert.NotNull(owner.BackgroundImage);
                Assert.Same(owner.BackgroundImage, skin.BackgroundImage);
                Assert.Equal(ColorTranslator.FromHtml("#DEB887"), owner.BackColor);
                Assert.Equal("#DEB887", Setting("ImageColor"));
                // A picture tile fetches the full skin as a JPG and gives both forms the same
                // image object. It sets the back colour #DEB887 and saves the picture as Base64;
                // the width of 320 shows the full picture was saved, not the thumbnail.
                Assert.Equal(320, new Bitmap(new MemoryStream(System.Convert.FromBase64String(Setting("Image")))).Width);

                string saved = File.ReadAllText(Path.Combine(dir, SkinImageOrColor.SettingsFile));
                // The settings text is kept here so the refused and failed clicks below can be
                // shown to leave the file unchanged. Each of the first three member tiles,
                // pictures and colour alike, only shows the members message.
                foreach (JPictureBox members in Tiles(skin, "jPictureBoxData2").Take(3))
                {
                    Assert.Equal("成为佳盟会员，您就可以使用该皮肤！", Ui.Message(() => Ui.Click(members)));
                }
                // the server cannot be reached when a picture is chosen
                typeof(Frm_Skin).GetField("WebStencilPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(skin, "http://127.0.0.1:9/ZHSkin");
                // A failed download shows its message and changes neither the owner's colour nor
                // the settings file.
                Assert.Equal("皮肤下载失败，请检查网络连接！", Ui.Message(() => Ui.Click(free[6])));
                Assert.Equal(ColorTranslator.FromHtml("#DEB887"), owner.BackColor);
                Assert.Equal(saved, File.ReadAllText(Path.Combine(dir, SkinImageOrColor.SettingsFile)));
                skin.Close();
                owner.Close();
            });
        }
    }
}
