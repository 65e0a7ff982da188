namespace jalmeDor.CommunityModule
{
    public partial class frmInhabitantQuery : jalmeDor.Base.Gui.frmMDI_Child_Base
    {

        #region 变量声明
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button xpButton1;
        private System.Windows.Forms.Button m_cmdQuery;
        internal System.Windows.Forms.TextBox m_txtFindText;
        private System.Windows.Forms.RadioButton m_rdbSFZH;
        private System.Windows.Forms.RadioButton m_rdbZLKH;
        private System.Windows.Forms.RadioButton m_rdbJMBH;
        private System.Windows.Forms.RadioButton m_rdbJMXM;
        internal System.Windows.Forms.ListView m_lvResult;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.RadioButton m_rdbJDAH;
        ///<summary>
        ///检索数据库索引方式
        ///</summary>
        public int M_intInhabitantType
        {
            get { return m_intInhabitantType; }
            set { m_intInhabitantType = value; }
        }


        #endregion
        #region 变量定义

        #region  静态变量获取器
        /// <summary>
        /// 对应的vo对象
        /// </summary>
        public CommunitySystemVO.clsInhabitantRecord_VO objSelectInhabitantVO = null;

        private string m_strCurrentCSCode = string.Empty;
        private int m_intInhabitantType = 0;
        private long p_intSetStatus = 0;
        private int p_intStatus = 0;
        #endregion
        #endregion

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_rdbJDAH = new System.Windows.Forms.RadioButton();
            this.xpButton1 = new System.Windows.Forms.Button();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_txtFindText = new System.Windows.Forms.TextBox();
            this.m_rdbSFZH = new System.Windows.Forms.RadioButton();
            this.m_rdbZLKH = new System.Windows.Forms.RadioButton();
            this.m_rdbJMBH = new System.Windows.Forms.RadioButton();
            this.m_rdbJMXM = new System.Windows.Forms.RadioButton();
            this.m_lvResult = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.m_rdbJDAH);
            this.groupBox1.Controls.Add(this.xpButton1);
            this.groupBox1.Controls.Add(this.m_cmdQuery);
            this.groupBox1.Controls.Add(this.m_txtFindText);
            this.groupBox1.Controls.Add(this.m_rdbSFZH);
            this.groupBox1.Controls.Add(this.m_rdbZLKH);
            this.groupBox1.Controls.Add(this.m_rdbJMBH);
            this.groupBox1.Controls.Add(this.m_rdbJMXM);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(938, 111);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "检索条件";
            // 
            // m_rdbJDAH
            // 
            this.m_rdbJDAH.AutoSize = true;
            this.m_rdbJDAH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJDAH.Location = new System.Drawing.Point(477, 30);
            this.m_rdbJDAH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbJDAH.Name = "m_rdbJDAH";
            this.m_rdbJDAH.Size = new System.Drawing.Size(110, 24);
            this.m_rdbJDAH.TabIndex = 5;
            this.m_rdbJDAH.Text = "居民旧档案号";
            this.m_rdbJDAH.UseVisualStyleBackColor = true;
            // 
            // xpButton1
            // 
            this.xpButton1.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.xpButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xpButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.xpButton1.Location = new System.Drawing.Point(601, 61);
            this.xpButton1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.xpButton1.Name = "xpButton1";
            this.xpButton1.Size = new System.Drawing.Size(105, 34);
            this.xpButton1.TabIndex = 7;
            this.xpButton1.Text = "返回(Esc)";
            this.xpButton1.UseVisualStyleBackColor = true;
            this.xpButton1.Click += new System.EventHandler(this.xpButton1_Click);
            this.xpButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.xpButton1.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.xpButton1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdQuery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdQuery.Location = new System.Drawing.Point(468, 61);
            this.m_cmdQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(105, 34);
            this.m_cmdQuery.TabIndex = 6;
            this.m_cmdQuery.Text = "检索(F5)";
            this.m_cmdQuery.UseVisualStyleBackColor = true;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            this.m_cmdQuery.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdQuery.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdQuery.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_txtFindText
            // 
            this.m_txtFindText.Location = new System.Drawing.Point(19, 64);
            this.m_txtFindText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFindText.Name = "m_txtFindText";
            this.m_txtFindText.Size = new System.Drawing.Size(433, 26);
            this.m_txtFindText.TabIndex = 0;
            this.m_txtFindText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtFindText_KeyDown);
            // 
            // m_rdbSFZH
            // 
            this.m_rdbSFZH.AutoSize = true;
            this.m_rdbSFZH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSFZH.Location = new System.Drawing.Point(362, 30);
            this.m_rdbSFZH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbSFZH.Name = "m_rdbSFZH";
            this.m_rdbSFZH.Size = new System.Drawing.Size(82, 24);
            this.m_rdbSFZH.TabIndex = 4;
            this.m_rdbSFZH.Text = "身份证号";
            this.m_rdbSFZH.UseVisualStyleBackColor = true;
            this.m_rdbSFZH.CheckedChanged += new System.EventHandler(this.m_rdbJMXM_CheckedChanged);
            // 
            // m_rdbZLKH
            // 
            this.m_rdbZLKH.AutoSize = true;
            this.m_rdbZLKH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZLKH.Location = new System.Drawing.Point(249, 30);
            this.m_rdbZLKH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbZLKH.Name = "m_rdbZLKH";
            this.m_rdbZLKH.Size = new System.Drawing.Size(82, 24);
            this.m_rdbZLKH.TabIndex = 3;
            this.m_rdbZLKH.Text = "诊疗卡号";
            this.m_rdbZLKH.UseVisualStyleBackColor = true;
            this.m_rdbZLKH.CheckedChanged += new System.EventHandler(this.m_rdbJMXM_CheckedChanged);
            // 
            // m_rdbJMBH
            // 
            this.m_rdbJMBH.AutoSize = true;
            this.m_rdbJMBH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJMBH.Location = new System.Drawing.Point(133, 30);
            this.m_rdbJMBH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbJMBH.Name = "m_rdbJMBH";
            this.m_rdbJMBH.Size = new System.Drawing.Size(82, 24);
            this.m_rdbJMBH.TabIndex = 2;
            this.m_rdbJMBH.Text = "居民编号";
            this.m_rdbJMBH.UseVisualStyleBackColor = true;
            this.m_rdbJMBH.CheckedChanged += new System.EventHandler(this.m_rdbJMBH_CheckedChanged);
            // 
            // m_rdbJMXM
            // 
            this.m_rdbJMXM.AutoSize = true;
            this.m_rdbJMXM.Checked = true;
            this.m_rdbJMXM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJMXM.Location = new System.Drawing.Point(23, 30);
            this.m_rdbJMXM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbJMXM.Name = "m_rdbJMXM";
            this.m_rdbJMXM.Size = new System.Drawing.Size(82, 24);
            this.m_rdbJMXM.TabIndex = 1;
            this.m_rdbJMXM.TabStop = true;
            this.m_rdbJMXM.Text = "居民姓名";
            this.m_rdbJMXM.UseVisualStyleBackColor = true;
            this.m_rdbJMXM.CheckedChanged += new System.EventHandler(this.m_rdbJMXM_CheckedChanged);
            // 
            // m_lvResult
            // 
            this.m_lvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader7,
            this.columnHeader4,
            this.columnHeader8,
            this.columnHeader5,
            this.columnHeader6});
            this.m_lvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lvResult.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lvResult.FullRowSelect = true;
            this.m_lvResult.GridLines = true;
            this.m_lvResult.HideSelection = false;
            this.m_lvResult.Location = new System.Drawing.Point(0, 111);
            this.m_lvResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lvResult.MultiSelect = false;
            this.m_lvResult.Name = "m_lvResult";
            this.m_lvResult.OwnerDraw = true;
            this.m_lvResult.Size = new System.Drawing.Size(938, 332);
            this.m_lvResult.TabIndex = 2;
            this.m_lvResult.UseCompatibleStateImageBehavior = false;
            this.m_lvResult.View = System.Windows.Forms.View.Details;
            this.m_lvResult.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lvResult.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lvResult.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lvResult.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lvResult.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lvResult.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lvResult_KeyDown);
            this.m_lvResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_lvResult_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "居民编号";
            this.columnHeader1.Width = 130;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "居民姓名";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "性别";
            this.columnHeader3.Width = 50;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "出生日期";
            this.columnHeader7.Width = 110;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "身份证号";
            this.columnHeader4.Width = 140;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "诊疗卡号";
            this.columnHeader8.Width = 110;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "联系电话";
            this.columnHeader5.Width = 110;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "家庭地址";
            this.columnHeader6.Width = 200;
            // 
            // frmInhabitantQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(938, 443);
            this.ControlBox = false;
            this.Controls.Add(this.m_lvResult);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmInhabitantQuery";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检索居民";
            this.Load += new System.EventHandler(this.frmInhabitantQuery_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInhabitantQuery_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion








    }





}
