/*
 * Writes one key and value into the skin settings file in the data folder, the same file
 * Frm_Main.LoadSkin reads back. Fun_UpdateXML loads the file, or starts an empty configuration
 * when there is none. It then updates the add element with that key, or appends a new one, and
 * saves the whole file at once.
 */
using System.IO;
using System.Xml;

namespace norneto
{
    /// <summary>
    /// 皮肤设置：保存在数据文件夹的设置文件中（/configuration/appSettings/add[@key][@value]）
    /// </summary>
    public class SkinImageOrColor
    {
        public const string SettingsFile = "config.xml";

        public void Fun_UpdateXML(string key, string value)
        {
            string file = Path.Combine(dal.DebugFoldClass.Debugfole, SettingsFile);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            if (File.Exists(file))
            {
                doc.Load(file);
            }
            else
            {
                doc.LoadXml("<configuration><appSettings /></configuration>");
            }
            XmlElement node = (XmlElement)doc.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
            if (node == null)
            {
                node = doc.CreateElement("add");
                node.SetAttribute("key", key);
                doc.SelectSingleNode("/configuration/appSettings").AppendChild(node);
            }
            node.SetAttribute("value", value);
            doc.Save(file);
        }
    }
}
