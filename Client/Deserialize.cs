/*
 * Turns an XML string into a DataTable by wrapping it in a StringReader and XmlReader and passing
 * it to an XmlSerializer built for DataTable.
 */
namespace Client
{
    using System.Data;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    public class Deserialize
    {
        //通过反序列化xml，获取Datatable数据
        public static DataTable DeserializeDataTable(string pXml)
        {
            StringReader strRdr = new StringReader(pXml);
            XmlReader reader = XmlReader.Create(strRdr);

            XmlSerializer xmlSer = new XmlSerializer(typeof(DataTable));
            // The as cast yields null rather than throwing if the result is not a DataTable.
            DataTable dt = xmlSer.Deserialize(reader) as DataTable;
            return dt;
        }
    }
}
