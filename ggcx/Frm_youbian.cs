/*
 * Looks up area code and postcode rows by province or by a city-name fragment and shows them in
 * the grid. The first run queries the database view once into the cached table dt; each later
 * search filters that cached table in memory instead. A BackgroundWorker runs the lookup off the
 * UI thread and reports progress twice over: first the row count, then each row packed into a
 * string. The UI-thread progress handler adds and fills grid rows, and the completion handler
 * hides the loading picture.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using norneto;

namespace ggcx
{
    public partial class Frm_youbian : norneto.FormFather
    {
        /// <summary>
        /// Holds two kinds of text. Its starting value is an ORDER BY clause that is appended to
        /// the SQL on the first load. After a search click it holds a DataTable.Select filter
        /// expression instead.
        /// </summary>
        string SqlWhere = " order by PostcodeID";
        /// <summary>
        /// Cache of every row from the first load. While it is empty, FillDGV goes to the database.
        /// </summary>
        DataTable dt = new DataTable();

        public Frm_youbian()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both radio buttons share this handler. It reads jm_rb_Province.Checked rather than the
        /// sender, so whichever button raised the event, the layout comes out the same.
        /// </summary>
        private void jm_rb_Code_CheckedChanged(object sender, EventArgs e)
        {
            if (jm_rb_Province.Checked)
            {
                jm_cbox_Province.Visible = true;
                jm_txt_Code.Visible = false;
                label1.Text = "省份：";
            }
            else
            {
                jm_cbox_Province.Visible = false;
                jm_txt_Code.Visible = true;
                label1.Text = "城市：";
            }
        }

        private void Frm_youbian_Load(object sender, EventArgs e)
        {
            FillComBox();
            // RunWorkerAsync throws if the worker is already running, so a load that is still in
            // progress is not restarted.
            if (!backgroundWorker1.IsBusy)
            {
                jm_dgv.Rows.Clear();
                pictureBox1.Visible = true;
                backgroundWorker1.RunWorkerAsync();
            }
        }       
        private void FillDGV(String where)
        {
            DataTable dtTmp = new DataTable();
            if (dt.Rows.Count < 1)
            {
                try
                {                    
                    Service ds = new Service();
                    dt = ds.GetData("select ID,PostcodeID,Province,CityName,Postcode,Code from View_State_Province_City" + where);
                    // Both variables refer to the same table, so the rows shown are the cached
                    // rows.
                    dtTmp = dt;
                }
                catch
                {
                    MessageBox.Show("信息加载失败！");
                    return;
                }               
            }
            else
            {
                // The rows come back sorted by ID. For example, a filter of "PostcodeID='11'"
                // returns only the cached rows with that PostcodeID.
                DataRow[] foundRows = dt.Select(where, "ID");
                dtTmp.Columns.Add("ID", typeof(String));
                dtTmp.Columns.Add("PostcodeID", typeof(String));
                dtTmp.Columns.Add("Province", typeof(String));
                dtTmp.Columns.Add("CityName", typeof(String));
                dtTmp.Columns.Add("Postcode", typeof(String));
                dtTmp.Columns.Add("Code", typeof(String));
                for (int i = 0; i < foundRows.Length; i++)
                {
                    DataRow drTmp = dtTmp.NewRow();
                    // ItemArray positions follow the column order of the SELECT: ID, PostcodeID,
                    // Province, CityName, Postcode, Code. Index 4 is therefore Postcode and index
                    // 5 is Code.
                    drTmp["ID"] = foundRows[i].ItemArray[0];
                    drTmp["PostcodeID"] = foundRows[i].ItemArray[1];
                    drTmp["Province"] = foundRows[i].ItemArray[2];
                    drTmp["CityName"] = foundRows[i].ItemArray[3];
                    drTmp["Postcode"] = foundRows[i].ItemArray[4];
                    drTmp["Code"] = foundRows[i].ItemArray[5];
                    dtTmp.Rows.Add(drTmp);
                }
            }

            if (dtTmp.Rows.Count != 0)
            {
                // Row indices start at 0, so a negative progress value marks this call as the row
                // count. Because it is reported first, the blank rows exist before any cell values
                // arrive.
                backgroundWorker1.ReportProgress(-1, dtTmp.Rows.Count);//**←←←←←←←←添加行               
                for (int i = 0; i < dtTmp.Rows.Count; i++)
                {
                    // The order here is Code then Postcode, the reverse of the table order.
                    // ProgressChanged splits the string by these same positions.
                    String allCell = dtTmp.Rows[i]["ID"].ToString() + "|" 
                        + dtTmp.Rows[i]["PostcodeID"].ToString() + "|" 
                        + dtTmp.Rows[i]["Province"].ToString() + "|"
                        + dtTmp.Rows[i]["CityName"].ToString() + "|"
                        + dtTmp.Rows[i]["Code"].ToString() + "|"
                        + dtTmp.Rows[i]["Postcode"].ToString();

                    backgroundWorker1.ReportProgress(i, allCell);//**←←←←←←←←赋值
                }               
            }
            
                       
        }
        private void FillComBox()
        {
            dal.State StateBol = new dal.State();
            // The bound table replaces the designer's item list. PostcodeID becomes SelectedValue,
            // which the province filter uses.
            DataTable dtable = StateBol.Fun_Fill_Province("PostcodeID,Province", "order by PostcodeID");
            jm_cbox_Province.DataSource = dtable;
            jm_cbox_Province.DisplayMember = "Province";
            jm_cbox_Province.ValueMember = "PostcodeID";
        }

        private void jm_btn_Select_Click(object sender, EventArgs e)
        {
            if (jm_rb_Province.Checked)
            {
                if (jm_cbox_Province.SelectedValue == null)
                {
                    MessageBoxJ.Show("请选择省份！");
                    return;
                }
                // For example, a SelectedValue of 11 gives the filter PostcodeID='11'.
                SqlWhere = "PostcodeID='" + jm_cbox_Province.SelectedValue.ToString() + "'";
            }
            else
            {
                // Doubling quotes keeps the filter well formed: a'b becomes CityName like'%a''b%'.
                // Empty text gives '%%', which matches every row.
                SqlWhere = "CityName like'%" + jm_txt_Code.Text.Trim().Replace("'", "''") + "%'";
            }
            if (!backgroundWorker1.IsBusy)
            {
                // The grid is cleared so that the progress indices, which start at 0, line up with
                // the rows this run adds.
                jm_dgv.Rows.Clear();
                pictureBox1.Visible = true;
                backgroundWorker1.RunWorkerAsync();
            }
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            //在Dowork事件中可以用来报告对用户界面的潜在更新。如果  WorkerReportsProgress 
            //属性设置为true，将会引发 ProgressChanged 事件
            FillDGV(SqlWhere);
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage < 0)
            {
                // Rows.Add(int) appends that many blank rows, which the later progress calls fill
                // by index.
                jm_dgv.Rows.Add(Convert.ToInt32(e.UserState));//**←←←←←←←←添加行
            }
            else
            {
                // The index is the loop counter i from FillDGV, matching the blank row added for
                // it.
                int rowIndex = e.ProgressPercentage;
                String allCell = e.UserState.ToString();
                String[] cell = allCell.Split('|');                
                jm_dgv.Rows[rowIndex].Cells["ID"].Value = cell[0];
                jm_dgv.Rows[rowIndex].Cells["ProvinceID"].Value = cell[1];
                jm_dgv.Rows[rowIndex].Cells["Province"].Value = cell[2];
                jm_dgv.Rows[rowIndex].Cells["CityName"].Value = cell[3];
                jm_dgv.Rows[rowIndex].Cells["Code"].Value = cell[4];
                jm_dgv.Rows[rowIndex].Cells["Postcode"].Value = cell[5];
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // This also runs when FillDGV returns early or finds no rows, so the loading picture
            // is always hidden. A search that fails, such as a city text that is not a valid
            // pattern, says so.
            pictureBox1.Visible = false;
            if (e.Error != null)
            {
                MessageBoxJ.Show("信息加载失败！");
            }
        }

    }
}
