// Stand-in for the program's web services, which cannot be reached from here. It hosts itself on
// HttpListener at 127.0.0.1 and answers the SOAP 1.1 calls of both proxies, JMPimService (GetData,
// GetStencilXML, GetUrl) and UpService (CheckVer, GetUpProTime, GetFile), and serves the skin files
// over HTTP, all from its own data folder:
//   pim.sql        schema and rows of its database (View_State_Province_City), made into pim.db
//   ZHSkin.xml     the skin catalogue; ZHSkin/ holds blank placeholder pictures, made at start
//   Update/<pid>/  a product's update time (time.txt); its update file is made at start
// The update server grants no update days: CheckVer answers 0, always.
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Mono.Data.Sqlite;

namespace PimServer
{
    public class Server
    {
        public const string UpdateFile = "update.zip";
        private readonly HttpListener listener = new HttpListener();
        private readonly string data;
        private readonly string root;

        public Server(int port, string dataFolder)
        {
            data = dataFolder;
            root = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(root);
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18787;
            Server server = new Server(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            server.Start();
            Console.WriteLine("listening on " + server.root);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        public void Start()
        {
            MakeData();
            listener.Start();
            new System.Threading.Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (HttpListenerException) { return; }
                    System.Threading.ThreadPool.QueueUserWorkItem(_ => Answer(context));
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>The database, the skins' blank pictures (a thumbnail .png and a picture .jpg) and the update file.</summary>
        private void MakeData()
        {
            if (!File.Exists(Database))
            {
                using (SqliteConnection conn = new SqliteConnection("Data Source=" + Database))
                {
                    conn.Open();
                    new SqliteCommand(File.ReadAllText(Path.Combine(data, "pim.sql")), conn).ExecuteNonQuery();
                }
            }
            Directory.CreateDirectory(Path.Combine(data, "ZHSkin"));
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(data, "ZHSkin.xml"));
            foreach (XmlElement skin in doc.SelectNodes("//skin[@type='i']"))
            {
                Color color = ColorTranslator.FromHtml(skin.GetAttribute("color"));
                Blank(Path.Combine(data, "ZHSkin", skin.GetAttribute("name") + ".png"), 60, 30, color, ImageFormat.Png);
                Blank(Path.Combine(data, "ZHSkin", skin.GetAttribute("name") + ".jpg"), 320, 240, color, ImageFormat.Jpeg);
            }
            foreach (string product in Directory.GetDirectories(Path.Combine(data, "Update")))
            {
                string file = Path.Combine(product, UpdateFile);
                if (!File.Exists(file))
                {
                    byte[] bytes = new byte[256 * 1024 + 123];
                    new Random(7).NextBytes(bytes);
                    File.WriteAllBytes(file, bytes);
                }
            }
        }

        private static void Blank(string file, int width, int height, Color color, ImageFormat format)
        {
            if (File.Exists(file))
            {
                return;
            }
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(color);
                }
                bmp.Save(file, format);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                if (context.Request.HttpMethod == "POST")
                {
                    Soap(context.Request, response);
                }
                else
                {
                    string file = Path.Combine(data, "ZHSkin", Path.GetFileName(context.Request.Url.AbsolutePath));
                    if (context.Request.Url.AbsolutePath.StartsWith("/ZHSkin/") && File.Exists(file))
                    {
                        Write(response, 200, "application/octet-stream", File.ReadAllBytes(file));
                    }
                    else
                    {
                        Write(response, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                    }
                }
            }
            catch (Exception ex)
            {
                Write(response, 500, "text/xml; charset=utf-8", Envelope(w =>
                {
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", ex.Message);
                    w.WriteEndElement();
                }));
            }
        }

        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNs = "http://tempuri.org/";

        private void Soap(HttpListenerRequest request, HttpListenerResponse response)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(request.InputStream);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("soap", SoapNs);
            XmlElement call = (XmlElement)doc.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);
            string[] args = call.ChildNodes.OfType<XmlElement>().Select(e => e.InnerText).ToArray();
            string result = Call(call.LocalName, args);
            Write(response, 200, "text/xml; charset=utf-8", Envelope(w =>
            {
                w.WriteStartElement(call.LocalName + "Response", ServiceNs);
                if (result != null)
                {
                    w.WriteElementString(call.LocalName + "Result", ServiceNs, result);
                }
                w.WriteEndElement();
            }));
        }

        /// <summary>One call's answer as the text of its Result element; null leaves the element out.</summary>
        private string Call(string method, string[] args)
        {
            switch (method)
            {
                case "GetData":
                    return Serialize(Query(args[0]));
                case "GetStencilXML":
                    return Serialize(Stencil(args[0], args[1]));
                case "GetUrl":
                    return root + args[0];
                case "CheckVer":
                    return "0";
                case "GetUpProTime":
                    return File.ReadAllText(Path.Combine(data, "Update", Path.GetFileName(args[0]), "time.txt")).Trim();
                case "GetFile":
                    byte[] bytes = File.ReadAllBytes(Path.Combine(data, "Update", Path.GetFileName(args[0]), Path.GetFileName(args[1])));
                    long offset = long.Parse(args[2]);
                    if (offset >= bytes.Length)
                    {
                        return null;
                    }
                    int length = (int)Math.Min(int.Parse(args[3]), bytes.Length - offset);
                    return Convert.ToBase64String(bytes, (int)offset, length);
                default:
                    throw new InvalidOperationException("no such method: " + method);
            }
        }

        private string Database
        {
            get { return Path.Combine(data, "pim.db"); }
        }

        private DataTable Query(string sql)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + Database))
            {
                conn.Open();
                DataTable dt = new DataTable("Table");
                new SqliteDataAdapter(sql, conn).Fill(dt);
                return dt;
            }
        }

        /// <summary>The children of the node at xpath, a row each: id, type, name, color, date, vip.</summary>
        private DataTable Stencil(string fileName, string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(data, Path.GetFileName(fileName)));
            DataTable dt = new DataTable("Table");
            string[] columns = { "id", "type", "name", "color", "date", "vip" };
            foreach (string column in columns)
            {
                dt.Columns.Add(column, typeof(string));
            }
            foreach (XmlElement skin in doc.SelectSingleNode(xpath).ChildNodes.OfType<XmlElement>())
            {
                dt.Rows.Add(columns.Select(c => (object)skin.GetAttribute(c)).ToArray());
            }
            return dt;
        }

        private static string Serialize(DataTable dt)
        {
            StringWriter text = new StringWriter();
            new XmlSerializer(typeof(DataTable)).Serialize(text, dt);
            return text.ToString();
        }

        private static byte[] Envelope(Action<XmlWriter> body)
        {
            MemoryStream stream = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                body(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return stream.ToArray();
        }

        private static void Write(HttpListenerResponse response, int status, string type, byte[] body)
        {
            response.StatusCode = status;
            response.ContentType = type;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }
    }
}
