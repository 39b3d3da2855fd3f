/*
 * Shows a two-grid picker of skins described by a table from `serv`: rows with vip '0' go to the
 * upper grid and every other row goes to the lower one. Each grid is paged by its own page
 * control. Its own BackgroundWorker pages the server table, downloads .png thumbnails into a
 * hidden Skin folder, and reports numbered progress codes. The UI thread turns those codes into
 * tiles. The first timer tick loads the server data, prepares the tables that remember fetched
 * rows, and starts both workers. Picking a tile checks the user's member level, then applies an
 * image or colour to this form and its owner and stores the choice through SkinImageOrColor.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using JMControlsEx;
using dal;

namespace norneto
{
    /// <summary>
    /// 皮肤
    /// </summary>
    public class Frm_Skin : FormFather
    {
        #region 属性或方法

        /// <summary>
        /// 释放所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // `components` holds `timer1`, so disposing the container also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion 功能块

        #region 代码块

        #region 变量

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private JMControlsEx.JPictureBoxData jPictureBoxData1;

        /// <summary>
        /// Container created in InitializeComponent; `timer1` is added to it, and Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private JMControlsEx.JPageControl jPageControl1;
        /// <summary>
        /// Table of all skins from the server, filled by GetServerData. Its columns are read by
        /// position, 0 to 5, as id, type, name, color, date and vip, so the server table must keep
        /// that column order.
        /// </summary>
        private System.Data.DataTable ServerDT = new System.Data.DataTable();
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Source of the skin table and the base URL. It is used only on the UI thread, inside
        /// GetServerData.
        /// </summary>
        private Service serv = new Service();
        /// <summary>
        /// WebClient used only by backgroundWorker1 for thumbnails. The VIP worker has its own
        /// client because one WebClient instance runs one operation at a time. Both clients are
        /// disposed in FormClosing.
        /// </summary>
        private System.Net.WebClient down = new System.Net.WebClient();
        /// <summary>
        /// WebClient used only by backgroundWorker2, so the two workers can download at the same
        /// time.
        /// </summary>
        private System.Net.WebClient vipdown = new System.Net.WebClient();
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label1;
        private JMControlsEx.JPictureBoxData jPictureBoxData2;
        private System.Windows.Forms.Label label2;
        private JMControlsEx.JPageControl jPageControl2;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Fires once, 500 ms after Load enables it, and starts all loading from timer1_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Rows from the upper grid already fetched while this form is open, keyed by id.
        /// Revisiting a page shows a cached row from its local file instead of downloading it
        /// again. VIPDownDT plays the same role for the lower grid.
        /// </summary>
        private System.Data.DataTable DownDT = new System.Data.DataTable();
        private System.Data.DataTable VIPDownDT = new System.Data.DataTable();
        /// <summary>
        /// Base folder. Skin files are written under its "\Skin" subfolder, which is created hidden
        /// on first use.
        /// </summary>
        private string path = dal.DebugFoldClass.Debugfole;
        /// <summary>
        /// Base URL for thumbnails and full images. It stays empty until GetServerData sets it, so
        /// downloads started before then would use relative paths.
        /// </summary>
        private string WebStencilPath = "";

        #endregion 变量

        #region 方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_Skin()
        {
            // Builds the controls and wires every handler. Nothing loads until Load enables the
            // timer.
            InitializeComponent();
        }

        /// <summary>
        /// 必需的设计器支持 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.jPageControl2 = new JMControlsEx.JPageControl();
            this.jPictureBoxData2 = new JMControlsEx.JPictureBoxData();
            this.jPageControl1 = new JMControlsEx.JPageControl();
            this.jPictureBoxData1 = new JMControlsEx.JPictureBoxData();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.WorkerSupportsCancellation = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            this.backgroundWorker2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker2_ProgressChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(35, 302);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "会员皮肤";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(35, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "普通会员皮肤";
            // 
            // jPageControl2
            // 
            this.jPageControl2.BackColor = System.Drawing.Color.White;
            this.jPageControl2.CurrentPage = 1;
            this.jPageControl2.Location = new System.Drawing.Point(35, 490);
            this.jPageControl2.Name = "jPageControl2";
            this.jPageControl2.RecordsPerPage = 20;
            this.jPageControl2.Size = new System.Drawing.Size(482, 31);
            this.jPageControl2.TabIndex = 10;
            this.jPageControl2.TotalCount = 20;
            this.jPageControl2.currentPageChanged += new System.EventHandler(this.jPageControl2_currentPageChanged);
            // 
            // jPictureBoxData2
            // 
            this.jPictureBoxData2.BackColor = System.Drawing.Color.White;
            this.jPictureBoxData2.BaseColor = System.Drawing.Color.White;
            this.jPictureBoxData2.Location = new System.Drawing.Point(35, 320);
            this.jPictureBoxData2.Name = "jPictureBoxData2";
            this.jPictureBoxData2.Size = new System.Drawing.Size(668, 160);
            this.jPictureBoxData2.TabIndex = 8;
            this.jPictureBoxData2.Text = "jPictureBoxData2";
            this.jPictureBoxData2.ZCount = 5;
            this.jPictureBoxData2.ZHeight = 39;
            this.jPictureBoxData2.SelectItemChanged += new System.EventHandler(this.jPictureBoxData2_SelectItemChanged);
            // 
            // jPageControl1
            // 
            this.jPageControl1.BackColor = System.Drawing.Color.White;
            this.jPageControl1.CurrentPage = 1;
            this.jPageControl1.Location = new System.Drawing.Point(35, 245);
            this.jPageControl1.Name = "jPageControl1";
            this.jPageControl1.RecordsPerPage = 20;
            this.jPageControl1.Size = new System.Drawing.Size(482, 31);
            this.jPageControl1.TabIndex = 5;
            this.jPageControl1.TotalCount = 20;
            this.jPageControl1.currentPageChanged += new System.EventHandler(this.jPageControl1_currentPageChanged);
            // 
            // jPictureBoxData1
            // 
            this.jPictureBoxData1.BackColor = System.Drawing.Color.White;
            this.jPictureBoxData1.BaseColor = System.Drawing.Color.White;
            this.jPictureBoxData1.Location = new System.Drawing.Point(35, 75);
            this.jPictureBoxData1.Name = "jPictureBoxData1";
            this.jPictureBoxData1.Size = new System.Drawing.Size(668, 160);
            this.jPictureBoxData1.TabIndex = 0;
            this.jPictureBoxData1.Text = "jPictureBoxData1";
            this.jPictureBoxData1.ZCount = 5;
            this.jPictureBoxData1.ZHeight = 39;
            this.jPictureBoxData1.SelectItemChanged += new System.EventHandler(this.jPictureBoxData1_SelectItemChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = global::norneto.Properties.Resources.loading;
            this.pictureBox1.Location = new System.Drawing.Point(83, 326);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::norneto.Properties.Resources.loading;
            this.pictureBox2.Location = new System.Drawing.Point(83, 81);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Frm_Skin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 570);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.jPageControl2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.jPictureBoxData2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.jPageControl1);
            this.Controls.Add(this.jPictureBoxData1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(733, 570);
            this.Name = "Frm_Skin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "皮肤";
            this.Load += new System.EventHandler(this.Frm_Skin_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Skin_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 获取服务器端图片数据
        /// </summary>
        private void GetServerData()
        {
            // Every failure here is swallowed. ServerDT and WebStencilPath keep whatever they held
            // before (an empty table and an empty string on first use), and the grids then show no
            // tiles.
            try
            {
                // Blocking call that runs on the UI thread, because it is reached from a Windows
                // Forms timer tick.
                ServerDT = serv.GetStencilXML("ZHSkin.xml", "/configuration");
                // The URL is set only after the table call returns; if that call throws, this line
                // never runs.
                WebStencilPath = serv.GetUrl("ZHSkin", false, true);
            }
            catch
            { }
        }

        /// <summary>
        /// 执行皮肤
        /// </summary>
        private void ExecuteSkin()
        {
            // A page change while the worker is still busy is ignored, not queued. The grid then
            // keeps the earlier page's tiles, even though the page control has moved on.
            if (!backgroundWorker1.IsBusy)
            {
                // Clearing happens on the UI thread before the worker starts, so the new page's
                // tiles are never mixed with the old ones.
                this.jPictureBoxData1.Items.Clear();
                backgroundWorker1.RunWorkerAsync();
            }
        }
        /// <summary>
        /// 执行皮肤
        /// </summary>
        private void ExecuteSkinOne()
        {
            // Lower-grid counterpart of ExecuteSkin, with the same rule: a page change during a
            // run is dropped.
            if (!backgroundWorker2.IsBusy)
            {
                this.jPictureBoxData2.Items.Clear();
                backgroundWorker2.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 加载下载图片
        /// </summary>
        /// <param name="SkinFileNames"></param>
        /// <param name="SkinType"></param>
        /// <param name="JMPBNames"></param>
        /// <param name="JMVIPJiBie"></param>
        /// <param name="JMImageNames"></param>
        /// <param name="SkinColor"></param>
        private void DownSkin(string SkinFileNames, string SkinType, string JMPBNames, string JMVIPJiBie, string JMImageNames, string SkinColor)
        {
            // Any failure in this method skips the tile without a message, for example a bad
            // colour string or a missing or unreadable file.
            try
            {
                JMControlsEx.JPictureBox picb = new JPictureBox();
                picb.Name = JMPBNames;
                picb.Cursor = Cursors.Hand;
                picb.ZVip = JMVIPJiBie;
                picb.ZImageNames = JMImageNames;
                // Tag carries the row's color string. The selection handler parses it with
                // ColorTranslator.FromHtml as the form background colour for image skins.
                picb.Tag = SkinColor;
                // Type "c" means SkinFileNames is an HTML colour string, e.g. "#3366CC" or "Red",
                // painted as the tile background. Any other type means it is a local image file
                // path.
                if (SkinType.ToLower() == "c")
                {
                    picb.BackColor = System.Drawing.ColorTranslator.FromHtml(SkinFileNames);
                }
                else
                {
                    // The file is opened read-only and the stream is closed right after the image
                    // is created from it.
                    System.IO.FileStream fs = new System.IO.FileStream(SkinFileNames, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    picb.Image = Image.FromStream(fs); //实例化Image对象.
                    fs.Close();
                    fs.Dispose();
                }
                // Default and SFVisibleClose are set the same way for every tile in both grids.
                picb.Default = true;
                picb.SFVisibleClose = false;
                // Runs on the UI thread, because it is called from ProgressChanged, so adding to
                // the grid's Items is done on the control's own thread.
                this.jPictureBoxData1.Items.Add(picb);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 加载下载图片
        /// </summary>
        /// <param name="SkinFileNames"></param>
        /// <param name="SkinType"></param>
        /// <param name="JMPBNames"></param>
        /// <param name="JMVIPJiBie"></param>
        /// <param name="JMImageNames"></param>
        /// <param name="SkinColor"></param>
        private void VIPDownSkin(string _SkinFileNames, string _SkinType, string _JMPBNames, string _JMVIPJiBie, string _JMImageNames, string _SkinColor)
        {
            // Same as DownSkin, except that the tile goes to the lower, VIP grid
            // (jPictureBoxData2).
            try
            {
                JMControlsEx.JPictureBox picb = new JPictureBox();
                picb.Name = _JMPBNames;
                picb.Cursor = Cursors.Hand;
                picb.ZVip = _JMVIPJiBie;
                picb.ZImageNames = _JMImageNames;
                picb.Tag = _SkinColor;
                // "c" selects a colour tile, as in DownSkin; the type is compared
                // case-insensitively.
                if (_SkinType.ToLower() == "c")
                {
                    picb.BackColor = System.Drawing.ColorTranslator.FromHtml(_SkinFileNames);
                }
                else
                {
                    System.IO.FileStream fs = new System.IO.FileStream(_SkinFileNames, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    picb.Image = Image.FromStream(fs); //实例化Image对象.
                    fs.Close();
                    fs.Dispose();
                }
                picb.Default = true;
                picb.SFVisibleClose = false;
                // Lower-grid target; VIP tiles are never added to the upper grid.
                this.jPictureBoxData2.Items.Add(picb);
            }
            catch
            { }
        }
        /// <summary>
        /// 计算皮肤循环分页条数
        /// </summary>
        /// <returns></returns>
        private System.Data.DataTable SkinCycleCount()
        {
            try
            {
                // `dt` is the page being returned, with the same six string columns as the server
                // table.
                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Columns.Add("id", System.Type.GetType("System.String"));
                dt.Columns.Add("type", System.Type.GetType("System.String"));
                dt.Columns.Add("name", System.Type.GetType("System.String"));
                dt.Columns.Add("color", System.Type.GetType("System.String"));
                dt.Columns.Add("date", System.Type.GetType("System.String"));
                dt.Columns.Add("vip", System.Type.GetType("System.String"));
                System.Data.DataRow row;

                int RecordsCount = 0;
                // Index of the first row on the current page. With 20 rows per page and page 3, it
                // is 20 * (3 - 1) = 40, so rows 40 to 59 are copied.
                RecordsCount = jPageControl1.RecordsPerPage * (jPageControl1.CurrentPage - 1);

                System.Data.DataTable NewServerDT = new System.Data.DataTable();
                NewServerDT.Columns.Add("id", System.Type.GetType("System.String"));
                NewServerDT.Columns.Add("type", System.Type.GetType("System.String"));
                NewServerDT.Columns.Add("name", System.Type.GetType("System.String"));
                NewServerDT.Columns.Add("color", System.Type.GetType("System.String"));
                NewServerDT.Columns.Add("date", System.Type.GetType("System.String"));
                NewServerDT.Columns.Add("vip", System.Type.GetType("System.String"));
                //找到vip=0的行.0
                System.Data.DataRow[] dr0 = ServerDT.Select("vip='0'");
                //找到vip=0且type不等于c的行.1-4
                System.Data.DataRow[] dr1 = ServerDT.Select("vip='0' and type<>'c'", "id desc");
                // Next free row index in NewServerDT. After the first loop it equals min(5,
                // dr0.Length), so with 3 free rows it is 3 and the second loop starts filling at
                // row 3.
                int k = 0;
                // The first five vip '0' rows go first, of any type, in the order ServerDT holds
                // them, or all of them when there are fewer than five.
                for (int i = 0; i < 5 && i < dr0.Length; i++)
                {
                    // Adding a row with one value puts 1 in the first column; the assignments
                    // below overwrite it at once.
                    NewServerDT.Rows.Add(1);
                    NewServerDT.Rows[i]["id"] = dr0[i].ItemArray[0].ToString().Trim();
                    NewServerDT.Rows[i]["type"] = dr0[i].ItemArray[1].ToString().Trim();
                    NewServerDT.Rows[i]["name"] = dr0[i].ItemArray[2].ToString().Trim();
                    NewServerDT.Rows[i]["color"] = dr0[i].ItemArray[3].ToString().Trim();
                    NewServerDT.Rows[i]["date"] = dr0[i].ItemArray[4].ToString().Trim();
                    NewServerDT.Rows[i]["vip"] = dr0[i].ItemArray[5].ToString().Trim();
                    k++;
                }

                // Second part: every vip '0' row that is not a colour, sorted by id descending. An
                // image row that was already among the first five is listed again here. The DownDT
                // lookup in the worker then serves that second copy from its local file.
                for (int i = 0; i < dr1.Length; i++)
                {
                    NewServerDT.Rows.Add(1);
                    // Writes at row k, not i, because the first loop already filled rows 0 to k-1.
                    NewServerDT.Rows[k]["id"] = dr1[i].ItemArray[0].ToString().Trim();
                    NewServerDT.Rows[k]["type"] = dr1[i].ItemArray[1].ToString().Trim();
                    NewServerDT.Rows[k]["name"] = dr1[i].ItemArray[2].ToString().Trim();
                    NewServerDT.Rows[k]["color"] = dr1[i].ItemArray[3].ToString().Trim();
                    NewServerDT.Rows[k]["date"] = dr1[i].ItemArray[4].ToString().Trim();
                    NewServerDT.Rows[k]["vip"] = dr1[i].ItemArray[5].ToString().Trim();
                    k++;
                }

                int k1 = 0;
                // Copies at most RecordsPerPage rows from RecordsCount onward. If RecordsCount is
                // at or past the end, the loop does not run and the page comes back empty, not
                // null.
                for (int i = RecordsCount; i < NewServerDT.Rows.Count; i++)
                {
                    // Once k1 reaches RecordsPerPage, the break ends the copy.
                    if (k1 < jPageControl1.RecordsPerPage)
                    {
                        row = dt.NewRow();
                        row["id"] = NewServerDT.Rows[i]["id"].ToString().Trim();
                        row["type"] = NewServerDT.Rows[i]["type"].ToString().Trim();
                        row["name"] = NewServerDT.Rows[i]["name"].ToString().Trim();
                        row["color"] = NewServerDT.Rows[i]["color"].ToString().Trim();
                        row["date"] = NewServerDT.Rows[i]["date"].ToString().Trim();
                        row["vip"] = NewServerDT.Rows[i]["vip"].ToString().Trim();
                        dt.Rows.Add(row);
                        k1++;
                    }
                    else
                    {
                        break;
                    }
                }
                // The caller treats null as "no rows". Null is returned only through the catch
                // below, for example when ServerDT is null and Select throws.
                return dt;
            }
            catch
            { return null; }
        }
        /// <summary>
        /// 计算皮肤2循环分页条数
        /// </summary>
        /// <returns></returns>
        private System.Data.DataTable SkinCycleCountOne()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Columns.Add("id", System.Type.GetType("System.String"));
                dt.Columns.Add("type", System.Type.GetType("System.String"));
                dt.Columns.Add("name", System.Type.GetType("System.String"));
                dt.Columns.Add("color", System.Type.GetType("System.String"));
                dt.Columns.Add("date", System.Type.GetType("System.String"));
                dt.Columns.Add("vip", System.Type.GetType("System.String"));
                System.Data.DataRow row;

                int RecordsCount = 0;
                // Page start for the lower grid, computed as in SkinCycleCount, e.g. page 2 with
                // 20 per page starts at row 20.
                RecordsCount = jPageControl2.RecordsPerPage * (jPageControl2.CurrentPage - 1);

                System.Data.DataTable NewServerDT = new System.Data.DataTable();
                NewServerDT.Columns.Add("id", System.Type.GetType("System.String"));
                NewServerDT.Columns.Add("type", System.Type.GetType("System.String"));
                NewServerDT.Columns.Add("name", System.Type.GetType("System.String"));
                NewServerDT.Columns.Add("color", System.Type.GetType("System.String"));
                NewServerDT.Columns.Add("date", System.Type.GetType("System.String"));
                NewServerDT.Columns.Add("vip", System.Type.GetType("System.String"));

                // All member rows, meaning any vip value other than '0', sorted by id descending.
                // There is no leading block here, unlike the free grid.
                System.Data.DataRow[] dr1 = ServerDT.Select("vip<>'0'","id desc");

                for (int i = 0; i < dr1.Length; i++)
                {
                    NewServerDT.Rows.Add(1);
                    NewServerDT.Rows[i]["id"] = dr1[i].ItemArray[0].ToString().Trim();
                    NewServerDT.Rows[i]["type"] = dr1[i].ItemArray[1].ToString().Trim();
                    NewServerDT.Rows[i]["name"] = dr1[i].ItemArray[2].ToString().Trim();
                    NewServerDT.Rows[i]["color"] = dr1[i].ItemArray[3].ToString().Trim();
                    NewServerDT.Rows[i]["date"] = dr1[i].ItemArray[4].ToString().Trim();
                    NewServerDT.Rows[i]["vip"] = dr1[i].ItemArray[5].ToString().Trim();
                }

                int k1 = 0;
                // Same paging copy as SkinCycleCount, bounded by jPageControl2.RecordsPerPage.
                for (int i = RecordsCount; i < NewServerDT.Rows.Count; i++)
                {
                    if (k1 < jPageControl2.RecordsPerPage)
                    {
                        row = dt.NewRow();
                        row["id"] = NewServerDT.Rows[i]["id"].ToString().Trim();
                        row["type"] = NewServerDT.Rows[i]["type"].ToString().Trim();
                        row["name"] = NewServerDT.Rows[i]["name"].ToString().Trim();
                        row["color"] = NewServerDT.Rows[i]["color"].ToString().Trim();
                        row["date"] = NewServerDT.Rows[i]["date"].ToString().Trim();
                        row["vip"] = NewServerDT.Rows[i]["vip"].ToString().Trim();
                        dt.Rows.Add(row);
                        k1++;
                    }
                    else
                    {
                        break;
                    }
                }
                // Null from the catch below means no tiles for this page.
                return dt;
            }
            catch
            { return null; }
        }
        /// <summary>
        /// 创建已经下载的图片模板数据
        /// </summary>
        private void CreateDownSkinData()
        {
            // Must run once only. Calling it again would throw, because DataColumnCollection
            // rejects a duplicate column name. The timer disables itself on its first tick, so
            // timer1_Tick reaches this only once.
            DownDT.Columns.Add("id", System.Type.GetType("System.String"));
            DownDT.Columns.Add("type", System.Type.GetType("System.String"));
            DownDT.Columns.Add("name", System.Type.GetType("System.String"));
            DownDT.Columns.Add("color", System.Type.GetType("System.String"));
            DownDT.Columns.Add("date", System.Type.GetType("System.String"));
            DownDT.Columns.Add("vip", System.Type.GetType("System.String"));

            // The VIP cache uses the same column layout so rows can be copied field by field.
            VIPDownDT.Columns.Add("id", System.Type.GetType("System.String"));
            VIPDownDT.Columns.Add("type", System.Type.GetType("System.String"));
            VIPDownDT.Columns.Add("name", System.Type.GetType("System.String"));
            VIPDownDT.Columns.Add("color", System.Type.GetType("System.String"));
            VIPDownDT.Columns.Add("date", System.Type.GetType("System.String"));
            VIPDownDT.Columns.Add("vip", System.Type.GetType("System.String"));
        }
        /// <summary>
        /// 将Image转换成流数据，并保存为byte[]
        /// </summary>
        /// <param name="imageIn"></param>
        /// <returns></returns>
        private byte[] Fun_ImageToByteArray(System.Drawing.Image imageIn)
        {
            // A null image gives an empty array, because the stream is returned without being
            // written to.
            using (MemoryStream ms = new MemoryStream())
            {
                if (imageIn != null)
                {
                    // Redraws the image at its own size onto a new Bitmap before saving. The saved
                    // data is therefore a plain bitmap copy, not the downloaded file's JPEG bytes.
                    Bitmap bmp = new Bitmap(imageIn.Width, imageIn.Height);
                    Graphics gp = System.Drawing.Graphics.FromImage(bmp);
                    gp.DrawImage(imageIn, 0, 0, imageIn.Width, imageIn.Height);
                    gp.Dispose();
                    // BMP output, so the stored Base64 string is much larger than the .jpg it came
                    // from.
                    bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    bmp.Dispose();
                }

                // ToArray copies the stream's contents, so the array stays valid after the stream
                // is disposed.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 取得皮肤目录下的本地文件路径，文件必须位于皮肤目录内
        /// </summary>
        /// <param name="name"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        private string GetSkinFilePath(string name, string extension)
        {
            // Path used for both thumbnails (.png) and full images (.jpg).
            string skinDir = path + "\\Skin";
            string filePath = skinDir + "\\" + name + extension;
            // The trailing separator makes a sibling folder fail the prefix test. For example,
            // "C:\app\SkinOld\a.jpg" does not start with "C:\app\Skin\".
            string fullDir = Path.GetFullPath(skinDir).TrimEnd('\\', '/') + "\\";
            string fullFile = Path.GetFullPath(filePath);
            // A name such as "..\x" resolves outside the Skin folder and throws ArgumentException.
            // In the workers this lands in the outer catch and ends the page. In the selection
            // handlers it is not caught and leaves the handler.
            if (!fullFile.StartsWith(fullDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid skin name: " + name);
            }
            // Returns the unresolved path, not fullFile. The check only rejects a path; it does
            // not change it.
            return filePath;
        }

        #region 事件

        /// <summary>
        /// 分页选择执行皮肤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jPictureBoxData1_SelectItemChanged(object sender, EventArgs e)
        {
            // The tile that was picked arrives as `sender`. SIOC stores the chosen image or
            // colour.
            SkinImageOrColor SIOC = new SkinImageOrColor();
            JPictureBox jPicb = sender as JPictureBox;

            jiajiemi JIAJIE = new jiajiemi();
            // Reads the row where pdadmin is '1' and uses only Rows[0], so at least one such row
            // must exist. The two fields are decoded with `jiajiemi` before being parsed as
            // integers.
            System.Data.DataTable VIPDataTable = new dal.User().UserFill("vipdangqianjibie,vipjishi", "where pdadmin='1'");
            // Free tiles (ZVip "0") skip the member check.
            if (jPicb.ZVip != "0")
            {
                // A decoded level of 0 or less is refused with the "become a member" message.
                int Vipjibie = Convert.ToInt32(JIAJIE.jiemi(VIPDataTable.Rows[0]["vipdangqianjibie"].ToString()));
                if (Vipjibie > 0)
                {
                    // A decoded vipjishi of 0 or less is refused with the same message, even when
                    // the level is high enough.
                    int Vipdaoqi = Convert.ToInt32(JIAJIE.jiemi(VIPDataTable.Rows[0]["vipjishi"].ToString()));
                    if (Vipdaoqi > 0)
                    {
                        // A tile's level must not exceed the user's. With ZVip "3" and a user
                        // level of 2, the tile is refused; with a user level of 3 it is allowed.
                        if (Convert.ToInt32(jPicb.ZVip) > Vipjibie)
                        {
                            MessageBoxJ.Show("您的VIP级别不够，暂时无法使用该皮肤！");
                            return;
                        }
                    }
                    else
                    {
                        MessageBoxJ.Show("成为佳盟会员，您就可以使用该皮肤！");
                        return;
                    }
                }
                else
                {
                    MessageBoxJ.Show("成为佳盟会员，您就可以使用该皮肤！");
                    return;
                }
            }
            // Image tiles carry a thumbnail. Selecting one downloads the full .jpg into the Skin
            // directory, replacing any earlier copy, and applies it to this form and its owner;
            // when the download fails, a message says so and nothing changes.
            // Owner must be a FormEx, since it is cast without a check.
            if (jPicb.Image != null)
            {
                //根据皮肤名字从网络下载皮肤图片
                string WebImgStencilPath = WebStencilPath + "/" + jPicb.ZImageNames + ".jpg";
                // The full image goes next to the thumbnail, with a .jpg extension instead of
                // .png.
                string ClientPath = GetSkinFilePath(jPicb.ZImageNames, ".jpg");
                // Only WebException is caught here. Other failures, such as a file-system error
                // while writing, leave the handler.
                try
                {
                    using (System.Net.WebClient down = new System.Net.WebClient())
                    {
                        down.DownloadFile(WebImgStencilPath, ClientPath);
                    }
                }
                catch (System.Net.WebException)
                {
                    MessageBoxJ.Show("皮肤下载失败，请检查网络连接！");
                    return;
                }

                // The background comes from the local file just downloaded, not from the tile's
                // thumbnail.
                System.IO.FileStream fs = new System.IO.FileStream(ClientPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.Drawing.Image imageBackground = System.Drawing.Image.FromStream(fs); //实例化Image对象.
                fs.Close();
                fs.Dispose();
                //let everything with in this form
                ((JMControlsEx.FormEx)Owner).BackgroundImage = imageBackground;
                this.BackgroundImage = imageBackground;
                // Tag must hold a valid HTML colour string here; FromHtml runs on it without a
                // null check.
                this.BackColor = System.Drawing.ColorTranslator.FromHtml(jPicb.Tag.ToString());
                ((JMControlsEx.FormEx)Owner).BackColor = System.Drawing.ColorTranslator.FromHtml(jPicb.Tag.ToString());

                // The applied image is stored as a Base64-encoded BMP under the "Image" key, with
                // its colour under "ImageColor".
                byte[] comdata = Fun_ImageToByteArray(imageBackground);
                string StrImage = Convert.ToBase64String(comdata);
                // Two separate writes, first the image and then the colour.
                SIOC.Fun_UpdateXML("Image", StrImage);
                SIOC.Fun_UpdateXML("ImageColor", jPicb.Tag == null ? "" : jPicb.Tag.ToString());
            }
            else
            {
                // Colour tiles clear the background image on both forms, so the plain colour
                // shows.
                this.BackgroundImage = null;
                ((JMControlsEx.FormEx)Owner).BackgroundImage = null;
                this.BackColor = jPicb.BackColor;
                ((JMControlsEx.FormEx)Owner).BackColor = jPicb.BackColor;
                // The colour is stored in HTML form, and "Image" is emptied so a stale image is
                // not kept.
                SIOC.Fun_UpdateXML("Color", System.Drawing.ColorTranslator.ToHtml(jPicb.BackColor));
                SIOC.Fun_UpdateXML("Image", "");
            }
        }

        /// <summary>
        /// 窗体加载时发生，加载皮肤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_Skin_Load(object sender, EventArgs e)
        {
            // Load only arms the timer. The data fetch, which blocks, starts on the first tick
            // about 500 ms later.
            timer1.Enabled = true;
        }

        /// <summary>
        /// 皮肤分页执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jPageControl1_currentPageChanged(object sender, EventArgs e)
        {
            // Reloads the upper grid for the page now shown.
            ExecuteSkin();
        }

        /// <summary>
        /// VIP皮肤分页执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jPageControl2_currentPageChanged(object sender, EventArgs e)
        {
            // Reloads the lower grid for the page now shown.
            ExecuteSkinOne();
        }

        /// <summary>
        /// 异步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Code 110 makes ProgressChanged set the page total from ServerDT's vip '0' rows, not
            // from the list SkinCycleCount builds. Progress is delivered asynchronously on the UI
            // thread, so the loop below may already be running when it is handled.
            backgroundWorker1.ReportProgress(110, "");
            // TABCountRowsCount counts tiles newly fetched in this run. XPos and YPos give the
            // spinner position for the next tile, starting at (83, 81) over the first grid cell.
            int TABCountRowsCount = 1; int XPos = 83; int YPos = 81;
            // Code 1 shows the loading spinner.
            backgroundWorker1.ReportProgress(1, "");
            try
            {
                //得到当前请求分页数据的行数
                System.Data.DataTable NewServerDT = SkinCycleCount();
                System.Data.DataRow dr;
                string JMPBNames = "";
                string JMVIPJiBie = "";
                string JMImageNames = "";
                string SkinColor = "";
                // A null page, from a failure in SkinCycleCount, ends the run with no tiles.
                if (NewServerDT != null)
                {
                    for (int i = 0; i < NewServerDT.Rows.Count; i++)
                    {
                        // Closing the form cancels the worker: no further tiles are fetched.
                        if (backgroundWorker1.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        if (NewServerDT.Rows[i]["vip"].ToString().ToLower() == "0")
                        {
                            // Reports the position as "X^Y"; code 111 moves the spinner there. The
                            // position is sent before it is advanced, so the spinner sits on the
                            // tile being fetched.
                            string StrPosition = XPos.ToString() + "^" + YPos.ToString();
                            backgroundWorker1.ReportProgress(111, StrPosition);
                            //判断是否换列
                            if (TABCountRowsCount % 5 == 0)
                            {
                                // After every fifth new tile the spinner returns to X 83 and drops
                                // 45 pixels. Tiles 1 to 4 report X = 83, 218, 353, 488 and tile 5
                                // reports 623 at Y 81. Tile 6 then reports (83, 126). Cached rows
                                // also advance X and Y but do not increment TABCountRowsCount.
                                XPos = 83;
                                YPos = YPos + 45;
                            }
                            else
                            {
                                XPos = XPos + 135;
                            }
                            // The new row is recorded in DownDT only at the end of this pass.
                            // Cached rows reach `continue` first and are not added twice.
                            dr = DownDT.NewRow();
                            //做目录
                            if (!Directory.Exists(path + "\\Skin"))
                            {
                                // Created before any download so DownloadFile has a folder to
                                // write into. The folder is then marked Hidden.
                                Directory.CreateDirectory(path + "\\Skin");
                                FileAttributes fileAttributes = File.GetAttributes(path + "\\Skin");
                                File.SetAttributes(path + "\\Skin", fileAttributes | FileAttributes.Hidden);
                            }
                            if (DownDT != null)
                            {
                                if (DownDT.Rows.Count > 0)
                                {
                                    // A match means this id was fetched earlier while the form was
                                    // open. The tile is built from the local file or colour with
                                    // no network call.
                                    System.Data.DataRow[] Tempdr = DownDT.Select("id='" + NewServerDT.Rows[i]["id"].ToString() + "'");
                                    if (Tempdr.Length > 0)
                                    {
                                        JMPBNames = "jm_jpb_Skin" + (i + 1).ToString();
                                        JMVIPJiBie = NewServerDT.Rows[i]["vip"].ToString();
                                        JMImageNames = NewServerDT.Rows[i]["name"].ToString();
                                        SkinColor = NewServerDT.Rows[i]["color"].ToString();
                                        // Uses the cached row's type, not the current server
                                        // row's, to choose between a colour tile and an image
                                        // tile.
                                        if (Tempdr[0].ItemArray[1].ToString().ToLower() == "c")
                                        {
                                            backgroundWorker1.ReportProgress(2, NewServerDT.Rows[i]["name"].ToString() + "^" + JMPBNames + "^" + JMVIPJiBie + "^" + JMImageNames + "^" + SkinColor);
                                        }
                                        else if (Tempdr[0].ItemArray[1].ToString().ToLower() == "i")
                                        {
                                            // A cached image is read from "\Skin\<name>.png", the
                                            // same file the first download wrote.
                                            string DNames = path + "\\Skin\\" + NewServerDT.Rows[i]["name"].ToString() + ".png";
                                            backgroundWorker1.ReportProgress(3, DNames + "^" + JMPBNames + "^" + JMVIPJiBie + "^" + JMImageNames + "^" + SkinColor);
                                        }
                                        // Skips the download and the DownDT insert, and leaves
                                        // TABCountRowsCount unchanged.
                                        continue;
                                    }
                                }
                            }

                            // Colour rows need no download: the name itself is sent as the colour
                            // string in field 0.
                            if (NewServerDT.Rows[i]["type"].ToString().ToLower() == "c")
                            {
                                JMPBNames = "jm_jpb_Skin" + (i + 1).ToString();
                                JMVIPJiBie = NewServerDT.Rows[i]["vip"].ToString();
                                JMImageNames = NewServerDT.Rows[i]["name"].ToString();
                                SkinColor = NewServerDT.Rows[i]["color"].ToString();
                                backgroundWorker1.ReportProgress(2, NewServerDT.Rows[i]["name"].ToString() + "^" + JMPBNames + "^" + JMVIPJiBie + "^" + JMImageNames + "^" + SkinColor);
                            }
                            else if (NewServerDT.Rows[i]["type"].ToString().ToLower() == "i")
                            {
                                // Relative part of the thumbnail URL, appended to WebStencilPath,
                                // e.g. "/blue.png".
                                string Http =
                                    "/" + NewServerDT.Rows[i]["name"].ToString() + ".png";
                                // Rejects names that would resolve outside the Skin folder before
                                // anything is downloaded.
                                string DNames = GetSkinFilePath(NewServerDT.Rows[i]["name"].ToString(), ".png");
                                try
                                {
                                    //下载图片
                                    down.DownloadFile(WebStencilPath + Http, DNames);
                                    // The tile is reported only after the file is on disk, so
                                    // DownSkin can open it.
                                    JMPBNames = "jm_jpb_Skin" + (i + 1).ToString();
                                    JMVIPJiBie = NewServerDT.Rows[i]["vip"].ToString();
                                    JMImageNames = NewServerDT.Rows[i]["name"].ToString();
                                    SkinColor = NewServerDT.Rows[i]["color"].ToString();
                                    backgroundWorker1.ReportProgress(3, DNames + "^" + JMPBNames + "^" + JMVIPJiBie + "^" + JMImageNames + "^" + SkinColor);
                                }
                                catch
                                {
                                    // One failed download ends the whole run: the rest of the page
                                    // gets no tiles and RunWorkerCompleted hides the spinner.
                                    return;
                                }
                            }

                            // Only rows shown as tiles get here, and also rows whose type is
                            // neither "c" nor "i". Those are recorded without a tile.
                            dr["id"] = NewServerDT.Rows[i]["id"].ToString();
                            dr["type"] = NewServerDT.Rows[i]["type"].ToString();
                            dr["name"] = NewServerDT.Rows[i]["name"].ToString();
                            dr["color"] = NewServerDT.Rows[i]["color"].ToString();
                            dr["date"] = NewServerDT.Rows[i]["date"].ToString();
                            dr["vip"] = NewServerDT.Rows[i]["vip"].ToString();
                            // From now on this id is served from the cache on later pages.
                            DownDT.Rows.Add(dr);
                            TABCountRowsCount++;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress codes: 1 shows the spinner, 2 adds a colour tile, 3 adds an image tile, 110
            // sets the page total, and 111 moves the spinner.
            if (e.ProgressPercentage == 1)
            {
                pictureBox2.Visible = true;
            }
            else if (e.ProgressPercentage == 2)
            {
                // UserState is "value^control name^vip^image name^colour". A field containing '^'
                // would shift the fields that follow it.
                string str = e.UserState.ToString();
                char[] T = { '^' };
                string[] TStr = str.Split(T);
                // For colour tiles field 0 is the row's name, which DownSkin parses as an HTML
                // colour.
                DownSkin(TStr[0], "c", TStr[1], TStr[2], TStr[3], TStr[4]);
            }
            else if (e.ProgressPercentage == 3)
            {
                string str = e.UserState.ToString();
                char[] T = { '^' };
                string[] TStr = str.Split(T);
                // For image tiles field 0 is the local .png path.
                DownSkin(TStr[0], "i", TStr[1], TStr[2], TStr[3], TStr[4]);
            }
            else if (e.ProgressPercentage == 110)
            {
                //根据从服务器获取的数据来显示普通的皮肤数量
                if (ServerDT != null)
                {
                    // The total is left unchanged when the server table is empty.
                    if (ServerDT.Rows.Count > 0)
                    {
                        // The page control's total counts all vip '0' rows in ServerDT.
                        jPageControl1.TotalCount = ServerDT.Select("vip='0'").Length;
                    }
                }
            }
            else if (e.ProgressPercentage == 111)
            {
                string str = e.UserState.ToString();
                char[] T = { '^' };
                string[] TStr = str.Split(T);
                // The last field is Y; the message has exactly two fields.
                pictureBox2.Location = new Point(Convert.ToInt32(TStr[0]), Convert.ToInt32(TStr[TStr.Length - 1]));
            }
        }

        /// <summary>
        /// 异步结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after any ending: finished, cancelled, or stopped by a failed download.
            pictureBox2.Visible = false;
        }

        /// <summary>
        /// 异步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            // Same protocol as backgroundWorker1. Code 110 here counts rows whose vip is not '0'.
            backgroundWorker2.ReportProgress(110, "");
            // The spinner starts at (83, 326), over the first cell of the lower grid.
            int TABCountRowsCount = 1; int XPos = 83; int YPos = 326;
            backgroundWorker2.ReportProgress(1, "");
            try
            {
                //得到当前请求分页数据的行数
                System.Data.DataTable NewServerDT = SkinCycleCountOne();
                System.Data.DataRow dr;
                string JMPBNames = "";
                string JMVIPJiBie = "";
                string JMImageNames = "";
                string SkinColor = "";
                if (NewServerDT != null)
                {
                    for (int i = 0; i < NewServerDT.Rows.Count; i++)
                    {
                        // Closing the form cancels the worker: no further tiles are fetched.
                        if (backgroundWorker2.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        // A plain string comparison. SkinCycleCountOne only returns rows whose vip
                        // is not '0', so every page row passes.
                        if (NewServerDT.Rows[i]["vip"].ToString() != "0")
                        {
                            string StrPosition = XPos.ToString() + "^" + YPos.ToString();
                            backgroundWorker2.ReportProgress(111, StrPosition);
                            //判断是否换列
                            if (TABCountRowsCount % 5 == 0)
                            {
                                // Rows here are 40 pixels apart, not 45 as in the upper grid.
                                // After five new tiles the spinner moves from Y 326 to 366.
                                XPos = 83;
                                YPos = YPos + 40;
                            }
                            else
                            {
                                XPos = XPos + 135;
                            }
                            // Recorded in VIPDownDT, so the two grids keep separate caches.
                            dr = VIPDownDT.NewRow();
                            //做目录
                            if (!Directory.Exists(path + "\\Skin"))
                            {
                                Directory.CreateDirectory(path + "\\Skin");
                                FileAttributes fileAttributes = File.GetAttributes(path + "\\Skin");
                                File.SetAttributes(path + "\\Skin", fileAttributes | FileAttributes.Hidden);
                            }
                            if (VIPDownDT != null)
                            {
                                if (VIPDownDT.Rows.Count > 0)
                                {
                                    // The id lookup in VIPDownDT lets a revisited page reuse local
                                    // files without a download.
                                    System.Data.DataRow[] Tempdr = VIPDownDT.Select("id='" + NewServerDT.Rows[i]["id"].ToString() + "'");
                                    if (Tempdr.Length > 0)
                                    {
                                        JMPBNames = "jm_jpb_VipSkin" + (i + 1).ToString();
                                        JMVIPJiBie = NewServerDT.Rows[i]["vip"].ToString();
                                        JMImageNames = NewServerDT.Rows[i]["name"].ToString();
                                        SkinColor = NewServerDT.Rows[i]["color"].ToString();
                                        if (Tempdr[0].ItemArray[1].ToString().ToLower() == "c")
                                        {
                                            backgroundWorker2.ReportProgress(2, NewServerDT.Rows[i]["name"].ToString() + "^" + JMPBNames + "^" + JMVIPJiBie + "^" + JMImageNames + "^" + SkinColor);
                                        }
                                        else if (Tempdr[0].ItemArray[1].ToString().ToLower() == "i")
                                        {
                                            string DNames = path + "\\Skin\\" + NewServerDT.Rows[i]["name"].ToString() + ".png";
                                            backgroundWorker2.ReportProgress(3, DNames + "^" + JMPBNames + "^" + JMVIPJiBie + "^" + JMImageNames + "^" + SkinColor);
                                        }
                                        // Cached rows are not inserted again, and the tile counter
                                        // does not advance.
                                        continue;
                                    }
                                }
                            }

                            if (NewServerDT.Rows[i]["type"].ToString().ToLower() == "c")
                            {
                                JMPBNames = "jm_jpb_VipSkin" + (i + 1).ToString();
                                JMVIPJiBie = NewServerDT.Rows[i]["vip"].ToString();
                                JMImageNames = NewServerDT.Rows[i]["name"].ToString();
                                SkinColor = NewServerDT.Rows[i]["color"].ToString();
                                backgroundWorker2.ReportProgress(2, NewServerDT.Rows[i]["name"].ToString() + "^" + JMPBNames + "^" + JMVIPJiBie + "^" + JMImageNames + "^" + SkinColor);
                            }
                            else if (NewServerDT.Rows[i]["type"].ToString().ToLower() == "i")
                            {
                                string Http =
                                    "/" + NewServerDT.Rows[i]["name"].ToString() + ".png";
                                // The same path check applies to VIP thumbnails; a rejected name
                                // ends the run through the outer catch.
                                string DNames = GetSkinFilePath(NewServerDT.Rows[i]["name"].ToString(), ".png");
                                try
                                {
                                    //下载图片
                                    vipdown.DownloadFile(WebStencilPath + Http, DNames);
                                    JMPBNames = "jm_jpb_VipSkin" + (i + 1).ToString();
                                    JMVIPJiBie = NewServerDT.Rows[i]["vip"].ToString();
                                    JMImageNames = NewServerDT.Rows[i]["name"].ToString();
                                    SkinColor = NewServerDT.Rows[i]["color"].ToString();
                                    // Uses `vipdown` so it never shares a WebClient with the upper
                                    // worker.
                                    backgroundWorker2.ReportProgress(3, DNames + "^" + JMPBNames + "^" + JMVIPJiBie + "^" + JMImageNames + "^" + SkinColor);
                                }
                                catch
                                {
                                    // A failed VIP download stops the rest of this page.
                                    return;
                                }
                            }

                            dr["id"] = NewServerDT.Rows[i]["id"].ToString();
                            dr["type"] = NewServerDT.Rows[i]["type"].ToString();
                            dr["name"] = NewServerDT.Rows[i]["name"].ToString();
                            dr["color"] = NewServerDT.Rows[i]["color"].ToString();
                            dr["date"] = NewServerDT.Rows[i]["date"].ToString();
                            dr["vip"] = NewServerDT.Rows[i]["vip"].ToString();
                            // Later visits to this page take this id from the cache.
                            VIPDownDT.Rows.Add(dr);
                            TABCountRowsCount++;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// vip进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker2_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Handles the same codes as the upper grid's handler, but acts on pictureBox1 and
            // jPictureBoxData2.
            if (e.ProgressPercentage == 1)
            {
                pictureBox1.Visible = true;
            }
            else if (e.ProgressPercentage == 2)
            {
                string str = e.UserState.ToString();
                char[] T = { '^' };
                string[] TStr = str.Split(T);
                // Field 0 is a colour string for colour tiles.
                VIPDownSkin(TStr[0], "c", TStr[1], TStr[2], TStr[3], TStr[4]);
            }
            else if (e.ProgressPercentage == 3)
            {
                string str = e.UserState.ToString();
                char[] T = { '^' };
                string[] TStr = str.Split(T);
                VIPDownSkin(TStr[0], "i", TStr[1], TStr[2], TStr[3], TStr[4]);
            }
            else if (e.ProgressPercentage == 110)
            {
                //根据从服务器获取的数据来显示vip的皮肤数量
                if (ServerDT != null)
                {
                    if (ServerDT.Rows.Count > 0)
                    {
                        // The VIP page total counts every row whose vip is not '0'.
                        jPageControl2.TotalCount = ServerDT.Select("vip<>'0'").Length;
                    }
                }
            }
            else if (e.ProgressPercentage == 111)
            {
                string str = e.UserState.ToString();
                char[] T = { '^' };
                string[] TStr = str.Split(T);
                // Moves the lower spinner to the "X^Y" position sent with code 111.
                pictureBox1.Location = new Point(Convert.ToInt32(TStr[0]), Convert.ToInt32(TStr[TStr.Length - 1]));
            }
        }

        /// <summary>
        /// VIP异步结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Hides the lower spinner when the VIP run ends for any reason.
            pictureBox1.Visible = false;
        }

        /// <summary>
        /// vip皮肤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jPictureBoxData2_SelectItemChanged(object sender, EventArgs e)
        {
            // Same gate and apply steps as the upper grid's handler, but for tiles from the VIP
            // grid.
            SkinImageOrColor SIOC = new SkinImageOrColor();
            JPictureBox jPicb = sender as JPictureBox;

            jiajiemi JIAJIE = new jiajiemi();
            // Requires at least one row with pdadmin '1'; only Rows[0] is used.
            System.Data.DataTable VIPDataTable = new dal.User().UserFill("vipdangqianjibie,vipjishi", "where pdadmin='1'");
            // VIP-grid tiles normally carry a non-zero level, so the member check runs for them.
            if (jPicb.ZVip != "0")
            {
                int Vipjibie = Convert.ToInt32(JIAJIE.jiemi(VIPDataTable.Rows[0]["vipdangqianjibie"].ToString()));
                if (Vipjibie > 0)
                {
                    int Vipdaoqi = Convert.ToInt32(JIAJIE.jiemi(VIPDataTable.Rows[0]["vipjishi"].ToString()));
                    if (Vipdaoqi > 0)
                    {
                        if (Convert.ToInt32(jPicb.ZVip) > Vipjibie)
                        {
                            MessageBoxJ.Show("您的VIP级别不够，暂时无法使用该皮肤！");
                            return;
                        }
                    }
                    else
                    {
                        MessageBoxJ.Show("成为佳盟会员，您就可以使用该皮肤！");
                        return;
                    }
                }
                else
                {
                    MessageBoxJ.Show("成为佳盟会员，您就可以使用该皮肤！");
                    return;
                }
            }
            // Image skins download their full .jpg and apply it with the Tag colour. Colour skins
            // clear the image and apply the tile's BackColor.
            if (jPicb.Image != null)
            {
                //根据皮肤名字从网络下载皮肤图片
                string WebImgStencilPath = WebStencilPath + "/" + jPicb.ZImageNames + ".jpg";
                // Rejects names that leave the Skin folder before anything is downloaded.
                string ClientPath = GetSkinFilePath(jPicb.ZImageNames, ".jpg");
                try
                {
                    using (System.Net.WebClient down = new System.Net.WebClient())
                    {
                        down.DownloadFile(WebImgStencilPath, ClientPath);
                    }
                }
                catch (System.Net.WebException)
                {
                    MessageBoxJ.Show("皮肤下载失败，请检查网络连接！");
                    return;
                }

                System.IO.FileStream fs = new System.IO.FileStream(ClientPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.Drawing.Image imageBackground = System.Drawing.Image.FromStream(fs); //实例化Image对象.
                fs.Close();
                fs.Dispose();
                //let everything with in this form
                ((JMControlsEx.FormEx)Owner).BackgroundImage = imageBackground;
                this.BackgroundImage = imageBackground;
                this.BackColor = System.Drawing.ColorTranslator.FromHtml(jPicb.Tag.ToString());
                ((JMControlsEx.FormEx)Owner).BackColor = System.Drawing.ColorTranslator.FromHtml(jPicb.Tag.ToString());

                // Stored as a Base64 BMP, the same as for free skins.
                byte[] comdata = Fun_ImageToByteArray(imageBackground);
                string StrImage = Convert.ToBase64String(comdata);
                SIOC.Fun_UpdateXML("Image", StrImage);
                SIOC.Fun_UpdateXML("ImageColor", jPicb.Tag == null ? "" : jPicb.Tag.ToString());
            }
            else
            {
                // Clears the image on both forms before applying the colour.
                this.BackgroundImage = null;
                ((JMControlsEx.FormEx)Owner).BackgroundImage = null;
                this.BackColor = jPicb.BackColor;
                ((JMControlsEx.FormEx)Owner).BackColor = jPicb.BackColor;
                SIOC.Fun_UpdateXML("Color", System.Drawing.ColorTranslator.ToHtml(jPicb.BackColor));
                SIOC.Fun_UpdateXML("Image", "");
            }
        }

        /// <summary>
        /// 计时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first, so the one-time setup below never runs again, even if it throws.
            timer1.Enabled = false;
            try
            {
                //获取服务器端数据
                GetServerData();
                //创建已经下载数据模板
                CreateDownSkinData();
                //加载皮肤
                ExecuteSkin();
                // Both grids load at the same time on separate workers, each reading the shared
                // ServerDT.
                ExecuteSkinOne();
            }
            catch
            { }
        }

        /// <summary>
        /// Stops background loading as the form closes.
        /// </summary>
        private void Frm_Skin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both clients are disposed before the workers are asked to cancel.
            down.Dispose();
            vipdown.Dispose();
            // CancelAsync only sets CancellationPending. The worker sees it at the start of its
            // next row, so a download already in progress is not cut short by this call.
            if (backgroundWorker1.IsBusy)
            {
                backgroundWorker1.CancelAsync();
                backgroundWorker1.Dispose();
            }
            if (backgroundWorker2.IsBusy)
            {
                backgroundWorker2.CancelAsync();
                backgroundWorker2.Dispose();
            }
        }

        #endregion 事件

        #endregion 方法

        #endregion 代码块
    }
}
