/*
 * Builds the main window in code. Two buttons open the lookup form and the skin picker as owned
 * windows, and the constructor ends by applying the saved skin. LoadSkin reads the file that
 * SkinImageOrColor.Fun_UpdateXML writes, in the folder held by dal.DebugFoldClass.Debugfole, so
 * that folder must be set before the form is created.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Finance
{
    /// <summary>
    /// 主窗体：打开邮编/区号查询与皮肤
    /// </summary>
    public class Frm_Main : JMControlsEx.FormEx
    {
        public Frm_Main()
        {
            Text = "个人理财";
            ClientSize = new Size(360, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Button btnLookup = new Button { Name = "btnLookup", Text = "邮编/区号查询", Bounds = new Rectangle(30, 40, 130, 30) };
            // Show(this) makes the new form owned by the main window, so it stays above the main
            // window and closes with it. Each click opens a new instance.
            btnLookup.Click += (s, e) => new ggcx.Frm_youbian().Show(this);
            Button btnSkin = new Button { Name = "btnSkin", Text = "皮肤", Bounds = new Rectangle(200, 40, 130, 30) };
            btnSkin.Click += (s, e) => new norneto.Frm_Skin().Show(this);
            Controls.Add(btnLookup);
            Controls.Add(btnSkin);
            LoadSkin();
        }

        /// <summary>
        /// 加载皮肤选择保存的皮肤（数据文件夹的设置文件中的 Image、ImageColor、Color）
        /// </summary>
        private void LoadSkin()
        {
            string file = Path.Combine(dal.DebugFoldClass.Debugfole, norneto.SkinImageOrColor.SettingsFile);
            // With no settings file, no skin was ever saved, and the form keeps its default look.
            if (!File.Exists(file))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading fetches no external DTD or entity.
            doc.XmlResolver = null;
            doc.Load(file);
            string image = ReadXml(doc, "Image");
            string color = ReadXml(doc, "Color");
            // A saved image, stored as base64 text, wins over a plain color. When the image is
            // used, ImageColor sets the back color around it.
            if (image != "")
            {
                BackgroundImage = Image.FromStream(new MemoryStream(Convert.FromBase64String(image)));
                BackColor = ColorTranslator.FromHtml(ReadXml(doc, "ImageColor"));
            }
            else if (color != "")
            {
                BackColor = ColorTranslator.FromHtml(color);
            }
        }

        private static string ReadXml(XmlDocument doc, string name)
        {
            XmlNode node = doc.SelectSingleNode("/configuration/appSettings/add[@key='" + name + "']");
            // Each add element is expected to carry a value attribute. A key with no element gives
            // an empty string.
            return node == null ? "" : node.Attributes["value"].Value;
        }
    }
}
