/*
 * Wraps the update web service for the client. The constructor picks the service URL and, from
 * appSettings in the given XML file, an optional proxy. The public methods pass version and time
 * queries straight to the service and download a file in chunks, appending each chunk to a local
 * file so a partial download resumes from the local length. Every setting is read through ReadXml,
 * which reloads the file on each call.
 */
namespace Client
{
    using System;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;
    using System.Xml;
    using Client.UpService;

    public class UpData
    {
        private string xmlPath;
        private UpService.UpService ser = new UpService.UpService();

        public UpData(string xml)
        {
            #region//测试网络链接

            // A file named test in the startup folder switches the service to the test URL.
            if (System.IO.File.Exists(Application.StartupPath + "//test"))//测试地址
            {
                ser.Url = "http://www.pim-server.example:7890/UpService.asmx";
            }
            #endregion

            xmlPath = xml;
            // The proxy is left at the service default when NetType equals the value that skips
            // proxying.
            if (ReadXml("NetType") != "不使用代理")
            {
                ser.Proxy = Get_webProxy();
            }
        }

        //获取网络代理
        private IWebProxy Get_webProxy()
        {
            IWebProxy webProxy;
            if (ReadXml("NetType") == "使用浏览器设置")
            {
                webProxy = WebProxy.GetDefaultProxy();
            }
            else
            {
                // For a manual proxy, the address and port come from the config, and int.Parse
                // throws if NetPort is not an integer.
                webProxy = new WebProxy(ReadXml("NetAddress"), int.Parse(ReadXml("NetPort")));

                // Domain credentials are used when NetWork is set; otherwise only the user and
                // password are used.
                if (!string.IsNullOrEmpty(ReadXml("NetWork")))
                {
                    webProxy.Credentials = new NetworkCredential(ReadXml("NetUser"), ReadXml("NetPass"), ReadXml("NetWork"));
                }
                else
                {
                    webProxy.Credentials = new NetworkCredential(ReadXml("NetUser"), ReadXml("NetPass"));
                }
            }
            return webProxy;
        }

        //获取用户更新天数
        public int CheckVer(string pid, DateTime dt,DateTime dt1)
        {
            return ser.CheckVer(pid, dt,dt1);
        }

        //获取产品更新时间
        public string GetUpProTime(string pid)
        {
            return ser.GetUpProTime(pid);
        }

        //文件下载
        public void DownLoadPath(string pid, string strClientFilePath, string fileName)
        {
            FileStream localFileStream;
            // The chunk size asked of the server starts at 100 KB and, after each chunk, becomes
            // the size just received.
            int nFileLen = 1024 * 100;//获取文件的长度，并作为读取标志，也可以用于确定最后是否下载完成
            byte[] fileData;

            long localFileLen = 0;
            int successflag = 1;//用于标识是否下载成功 1 成功 其它 不成功
            // This loops until GetFile returns null. The offset is the local file length, so after
            // two 102400-byte chunks the third request starts at 204800.
            while (successflag > 0)
            {
                //配置文件输出流的操作参数
                localFileStream = new FileStream(strClientFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                try
                {
                    //获取客户端下载文件的大小 进行文件追加 或者称：断点续传
                    localFileLen = localFileStream.Length;
                    //获取某段流数据
                    fileData = this.ser.GetFile(pid, fileName, localFileLen, nFileLen);
                    if (fileData != null)
                    {
                        //将读取文件流的位置设置为复制内容后的位置
                        localFileStream.Seek(localFileLen, SeekOrigin.Begin);
                        //获取配置文件读取操作的文件大小
                        nFileLen = fileData.Length;
                        //输出文件的某段流数据
                        localFileStream.Write(fileData, 0, nFileLen);
                    }
                    else
                        successflag = -1;
                    //刷新缓冲区
                    localFileStream.Flush();
                }
                finally
                {
                    //关闭文件资源
                    localFileStream.Close();
                    //释放文件资源
                    localFileStream.Dispose();
                }
            }
        }


        /// <summary>
        /// 读取xml文件
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>返回Value值</returns>
        private string ReadXml(string name)
        {
            string KeyStr = "/configuration/appSettings/add[@key='" + name + "']";
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlPath);
            XmlNode node = doc.SelectSingleNode(KeyStr);
            return node.Attributes["value"].Value;
        }
    }
}
