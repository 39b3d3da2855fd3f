/*
 * Wraps one JMPimService proxy. The table calls turn the XML text the service returns into a
 * DataTable through Deserialize.DeserializeDataTable, and GetUrl passes the string straight
 * through.
 */
using System.Data;
using Client;
using Client.localhost;

namespace norneto
{
    /// <summary>
    /// 数据服务：调用JMPimService，其表格以XML序列化的DataTable返回
    /// </summary>
    public class Service
    {
        private readonly JMPimService ser = new JMPimService();

        public DataTable GetData(string sql)
        {
            return Deserialize.DeserializeDataTable(ser.GetData(sql));
        }

        public DataTable GetStencilXML(string fileName, string xpath)
        {
            return Deserialize.DeserializeDataTable(ser.GetStencilXML(fileName, xpath));
        }

        public string GetUrl(string name, bool isVip, bool isWeb)
        {
            return ser.GetUrl(name, isVip, isWeb);
        }
    }
}
