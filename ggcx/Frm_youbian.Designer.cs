namespace ggcx
{
    partial class Frm_youbian
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.jm_dgv = new JMControlsEx.JMDataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProvinceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Province = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Postcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jm_rb_Province = new JMControlsEx.JMRadioButton();
            this.jm_rb_Code = new JMControlsEx.JMRadioButton();
            this.jm_cbox_Province = new JMControlsEx.JMComboBox();
            this.jm_txt_Code = new JMControlsEx.JMTextBox();
            this.jm_btn_Select = new JMControlsEx.JMButton();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(225, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "省份";
            // 
            // jm_dgv
            // 
            this.jm_dgv.AllowUserToAddRows = false;
            this.jm_dgv.AllowUserToDeleteRows = false;
            this.jm_dgv.AllowUserToOrderColumns = true;
            this.jm_dgv.AllowUserToResizeRows = false;
            this.jm_dgv.BackgroundColor = System.Drawing.Color.White;
            this.jm_dgv.ColumnHeaderColorBegin = System.Drawing.Color.White;
            this.jm_dgv.ColumnHeaderColorEnd = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jm_dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.jm_dgv.ColumnHeadersHeight = 30;
            this.jm_dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.ProvinceID,
            this.Province,
            this.CityName,
            this.Code,
            this.Postcode});
            this.jm_dgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.jm_dgv.Location = new System.Drawing.Point(12, 97);
            this.jm_dgv.Name = "jm_dgv";
            this.jm_dgv.PrimaryRowcolorBegin = System.Drawing.Color.White;
            this.jm_dgv.PrimaryRowcolorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.jm_dgv.ReadOnly = true;
            this.jm_dgv.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jm_dgv.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.jm_dgv.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Transparent;
            this.jm_dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jm_dgv.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jm_dgv.RowTemplate.Height = 23;
            this.jm_dgv.SecondaryLength = 2;
            this.jm_dgv.SecondaryRowColorBegin = System.Drawing.Color.White;
            this.jm_dgv.SecondaryRowColorEnd = System.Drawing.Color.White;
            this.jm_dgv.SelectedRowColor1 = System.Drawing.Color.White;
            this.jm_dgv.SelectedRowColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(217)))), ((int)(((byte)(254)))));
            this.jm_dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jm_dgv.Size = new System.Drawing.Size(570, 440);
            this.jm_dgv.SxColumnsIndex = null;
            this.jm_dgv.SxColumnsIndexLen = null;
            this.jm_dgv.TabIndex = 5;
            this.jm_dgv.Zxmlname = "";
            // 
            // ID
            // 
            this.ID.HeaderText = "ID流水";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // ProvinceID
            // 
            this.ProvinceID.HeaderText = "省州ID";
            this.ProvinceID.Name = "ProvinceID";
            this.ProvinceID.ReadOnly = true;
            this.ProvinceID.Visible = false;
            // 
            // Province
            // 
            this.Province.HeaderText = "省州名称";
            this.Province.Name = "Province";
            this.Province.ReadOnly = true;
            this.Province.Width = 150;
            // 
            // CityName
            // 
            this.CityName.HeaderText = "县区名称";
            this.CityName.Name = "CityName";
            this.CityName.ReadOnly = true;
            this.CityName.Width = 150;
            // 
            // Code
            // 
            this.Code.HeaderText = "区号";
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            // 
            // Postcode
            // 
            this.Postcode.HeaderText = "邮政编码";
            this.Postcode.Name = "Postcode";
            this.Postcode.ReadOnly = true;
            this.Postcode.Width = 150;
            // 
            // jm_rb_Province
            // 
            this.jm_rb_Province.AutoSize = true;
            this.jm_rb_Province.BackColor = System.Drawing.Color.White;
            this.jm_rb_Province.Checked = true;
            this.jm_rb_Province.ForeColor = System.Drawing.Color.Black;
            this.jm_rb_Province.Location = new System.Drawing.Point(17, 59);
            this.jm_rb_Province.Name = "jm_rb_Province";
            this.jm_rb_Province.Size = new System.Drawing.Size(83, 16);
            this.jm_rb_Province.TabIndex = 0;
            this.jm_rb_Province.TabStop = true;
            this.jm_rb_Province.Text = "按省份查询";
            this.jm_rb_Province.UseVisualStyleBackColor = false;
            this.jm_rb_Province.CheckedChanged += new System.EventHandler(this.jm_rb_Code_CheckedChanged);
            // 
            // jm_rb_Code
            // 
            this.jm_rb_Code.AutoSize = true;
            this.jm_rb_Code.BackColor = System.Drawing.Color.White;
            this.jm_rb_Code.ForeColor = System.Drawing.Color.Black;
            this.jm_rb_Code.Location = new System.Drawing.Point(123, 59);
            this.jm_rb_Code.Name = "jm_rb_Code";
            this.jm_rb_Code.Size = new System.Drawing.Size(83, 16);
            this.jm_rb_Code.TabIndex = 1;
            this.jm_rb_Code.Text = "按城市查询";
            this.jm_rb_Code.UseVisualStyleBackColor = false;
            this.jm_rb_Code.CheckedChanged += new System.EventHandler(this.jm_rb_Code_CheckedChanged);
            // 
            // jm_cbox_Province
            // 
            this.jm_cbox_Province.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_cbox_Province.FormattingEnabled = true;
            this.jm_cbox_Province.Items.AddRange(new object[] {
            "北京",
            "上海",
            "天津",
            "内蒙古",
            "山西",
            "河北",
            "辽宁",
            "吉林",
            "黑龙江",
            "江苏",
            "安徽",
            "山东",
            "浙江",
            "江西",
            "福建",
            "湖南",
            "湖北",
            "河南",
            "广东",
            "海南",
            "广西",
            "贵州",
            "四川",
            "云南",
            "陕西",
            "甘肃",
            "宁夏",
            "青海",
            "重庆",
            "新疆",
            "西藏",
            "台湾"});
            this.jm_cbox_Province.Location = new System.Drawing.Point(272, 57);
            this.jm_cbox_Province.Name = "jm_cbox_Province";
            this.jm_cbox_Province.Size = new System.Drawing.Size(139, 20);
            this.jm_cbox_Province.TabIndex = 2;
            // 
            // jm_txt_Code
            // 
            this.jm_txt_Code.BackColor = System.Drawing.Color.White;
            this.jm_txt_Code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_Code.ForeColor = System.Drawing.Color.Black;
            this.jm_txt_Code.Location = new System.Drawing.Point(272, 57);
            this.jm_txt_Code.MaxLen = 60;
            this.jm_txt_Code.MaxLength = 60;
            this.jm_txt_Code.Name = "jm_txt_Code";
            this.jm_txt_Code.Size = new System.Drawing.Size(159, 21);
            this.jm_txt_Code.TabIndex = 3;
            this.jm_txt_Code.Visible = false;
            this.jm_txt_Code.ZBlackColor = System.Drawing.Color.White;
            this.jm_txt_Code.ZFormat = "yyyy-MM-dd";
            // 
            // jm_btn_Select
            // 
            this.jm_btn_Select.BackColor = System.Drawing.Color.White;
            this.jm_btn_Select.ForeColor = System.Drawing.Color.Black;
            this.jm_btn_Select.JMBaseColor = System.Drawing.Color.Gainsboro;
            this.jm_btn_Select.JMBaseColorTwo = System.Drawing.Color.White;
            this.jm_btn_Select.Location = new System.Drawing.Point(444, 56);
            this.jm_btn_Select.Name = "jm_btn_Select";
            this.jm_btn_Select.Size = new System.Drawing.Size(53, 23);
            this.jm_btn_Select.TabIndex = 4;
            this.jm_btn_Select.Text = "查询";
            this.jm_btn_Select.UseVisualStyleBackColor = false;
            this.jm_btn_Select.Click += new System.EventHandler(this.jm_btn_Select_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = global::ggcx.Properties.Resources.loadingData;
            this.pictureBox1.Location = new System.Drawing.Point(267, 287);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // Frm_youbian
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 586);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.jm_btn_Select);
            this.Controls.Add(this.jm_cbox_Province);
            this.Controls.Add(this.jm_rb_Code);
            this.Controls.Add(this.jm_rb_Province);
            this.Controls.Add(this.jm_dgv);
            this.Controls.Add(this.jm_txt_Code);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "Frm_youbian";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "邮编/区号查询";
            this.Load += new System.EventHandler(this.Frm_youbian_Load);
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private JMControlsEx.JMDataGridView jm_dgv;
        private JMControlsEx.JMRadioButton jm_rb_Code;
        private JMControlsEx.JMRadioButton jm_rb_Province;
        private JMControlsEx.JMButton jm_btn_Select;
        private JMControlsEx.JMTextBox jm_txt_Code;
        private JMControlsEx.JMComboBox jm_cbox_Province;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProvinceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Province;
        private System.Windows.Forms.DataGridViewTextBoxColumn CityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Postcode;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
