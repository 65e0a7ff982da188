namespace Cp.Rpt.Gui
{
    partial class frmReportQueryTool
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportQueryTool));
            this.m_palLeft = new System.Windows.Forms.Panel();
            this.m_trvMain = new System.Windows.Forms.TreeView();
            this.imlMain = new System.Windows.Forms.ImageList(this.components);
            this.m_palTop = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_cmdClearCondition = new System.Windows.Forms.Button();
            this.m_cmdAddCondition = new System.Windows.Forms.Button();
            this.m_palDate = new System.Windows.Forms.Panel();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.m_comStrBoolIntDate1 = new System.Windows.Forms.ComboBox();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.m_btnPrintReport = new System.Windows.Forms.Button();
            this.m_btnQueryData = new System.Windows.Forms.Button();
            this.m_lstConditionList = new System.Windows.Forms.ListBox();
            this.m_palFill = new System.Windows.Forms.Panel();
            this.m_palIntAndDouble = new System.Windows.Forms.Panel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.m_comStrBoolIntDate3 = new System.Windows.Forms.ComboBox();
            this.m_palBool = new System.Windows.Forms.Panel();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.m_palString = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.m_comStrBoolIntDate2 = new System.Windows.Forms.ComboBox();
            this.m_dgvRpt = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_radioconditionAND = new System.Windows.Forms.RadioButton();
            this.m_radioconditionOR = new System.Windows.Forms.RadioButton();
            this.m_gpbConditon = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_txtSearchDept1 = new System.Windows.Forms.TextBox();
            this.m_txtMoreConditionName = new System.Windows.Forms.TextBox();
            this.m_lblConditon = new System.Windows.Forms.Label();
            this.m_btnModify = new System.Windows.Forms.Button();
            this.m_btnAdd = new System.Windows.Forms.Button();
            this.m_palLeft.SuspendLayout();
            this.m_palTop.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_palDate.SuspendLayout();
            this.m_palFill.SuspendLayout();
            this.m_palIntAndDouble.SuspendLayout();
            this.m_palBool.SuspendLayout();
            this.m_palString.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvRpt)).BeginInit();
            this.panel3.SuspendLayout();
            this.m_gpbConditon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_palLeft
            // 
            this.m_palLeft.Controls.Add(this.m_trvMain);
            this.m_palLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_palLeft.Location = new System.Drawing.Point(0, 0);
            this.m_palLeft.Name = "m_palLeft";
            this.m_palLeft.Size = new System.Drawing.Size(241, 734);
            this.m_palLeft.TabIndex = 0;
            // 
            // m_trvMain
            // 
            this.m_trvMain.BackColor = System.Drawing.Color.White;
            this.m_trvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_trvMain.ForeColor = System.Drawing.Color.Black;
            this.m_trvMain.HotTracking = true;
            this.m_trvMain.ImageIndex = 0;
            this.m_trvMain.ImageList = this.imlMain;
            this.m_trvMain.Location = new System.Drawing.Point(0, 0);
            this.m_trvMain.Name = "m_trvMain";
            this.m_trvMain.PathSeparator = ">>";
            this.m_trvMain.SelectedImageIndex = 3;
            this.m_trvMain.ShowNodeToolTips = true;
            this.m_trvMain.Size = new System.Drawing.Size(241, 734);
            this.m_trvMain.TabIndex = 1;
            this.m_trvMain.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_trvMain_BeforeExpand);
            this.m_trvMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_trvMain_AfterSelect);
            // 
            // imlMain
            // 
            this.imlMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlMain.ImageStream")));
            this.imlMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imlMain.Images.SetKeyName(0, "");
            this.imlMain.Images.SetKeyName(1, "");
            this.imlMain.Images.SetKeyName(2, "");
            this.imlMain.Images.SetKeyName(3, "");
            // 
            // m_palTop
            // 
            this.m_palTop.BackColor = System.Drawing.SystemColors.Control;
            this.m_palTop.Controls.Add(this.m_gpbConditon);
            this.m_palTop.Controls.Add(this.groupBox1);
            this.m_palTop.Controls.Add(this.m_btnPrintReport);
            this.m_palTop.Controls.Add(this.m_btnQueryData);
            this.m_palTop.Controls.Add(this.m_btnAdd);
            this.m_palTop.Controls.Add(this.m_btnModify);
            this.m_palTop.Controls.Add(this.m_lstConditionList);
            this.m_palTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_palTop.Location = new System.Drawing.Point(241, 0);
            this.m_palTop.Name = "m_palTop";
            this.m_palTop.Size = new System.Drawing.Size(775, 190);
            this.m_palTop.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.m_cmdClearCondition);
            this.groupBox1.Controls.Add(this.m_cmdAddCondition);
            this.groupBox1.Controls.Add(this.m_palDate);
            this.groupBox1.Location = new System.Drawing.Point(6, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(349, 174);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "维护查询条件";
            // 
            // m_cmdClearCondition
            // 
            this.m_cmdClearCondition.Location = new System.Drawing.Point(265, 141);
            this.m_cmdClearCondition.Name = "m_cmdClearCondition";
            this.m_cmdClearCondition.Size = new System.Drawing.Size(70, 23);
            this.m_cmdClearCondition.TabIndex = 1114;
            this.m_cmdClearCondition.Text = "删除";
            this.m_cmdClearCondition.UseVisualStyleBackColor = true;
            this.m_cmdClearCondition.Click += new System.EventHandler(this.m_cmdClearCondition_Click);
            // 
            // m_cmdAddCondition
            // 
            this.m_cmdAddCondition.Location = new System.Drawing.Point(186, 142);
            this.m_cmdAddCondition.Name = "m_cmdAddCondition";
            this.m_cmdAddCondition.Size = new System.Drawing.Size(70, 23);
            this.m_cmdAddCondition.TabIndex = 1113;
            this.m_cmdAddCondition.Text = "添加";
            this.m_cmdAddCondition.UseVisualStyleBackColor = true;
            this.m_cmdAddCondition.Click += new System.EventHandler(this.m_cmdAddCondition_Click);
            // 
            // m_palDate
            // 
            this.m_palDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_palDate.Controls.Add(this.dateTimePicker3);
            this.m_palDate.Controls.Add(this.label1);
            this.m_palDate.Controls.Add(this.m_comStrBoolIntDate1);
            this.m_palDate.Controls.Add(this.dateTimePicker2);
            this.m_palDate.Controls.Add(this.dateTimePicker1);
            this.m_palDate.Location = new System.Drawing.Point(12, 19);
            this.m_palDate.Name = "m_palDate";
            this.m_palDate.Size = new System.Drawing.Size(324, 114);
            this.m_palDate.TabIndex = 1;
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.Location = new System.Drawing.Point(37, 60);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new System.Drawing.Size(244, 21);
            this.dateTimePicker3.TabIndex = 1114;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(150, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 1113;
            this.label1.Text = "至";
            // 
            // m_comStrBoolIntDate1
            // 
            this.m_comStrBoolIntDate1.FormattingEnabled = true;
            this.m_comStrBoolIntDate1.Location = new System.Drawing.Point(37, 21);
            this.m_comStrBoolIntDate1.Name = "m_comStrBoolIntDate1";
            this.m_comStrBoolIntDate1.Size = new System.Drawing.Size(244, 20);
            this.m_comStrBoolIntDate1.TabIndex = 1110;
            this.m_comStrBoolIntDate1.Text = "datetime";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(169, 51);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(112, 21);
            this.dateTimePicker2.TabIndex = 1112;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(37, 51);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(110, 21);
            this.dateTimePicker1.TabIndex = 1111;
            // 
            // m_btnPrintReport
            // 
            this.m_btnPrintReport.Location = new System.Drawing.Point(691, 157);
            this.m_btnPrintReport.Name = "m_btnPrintReport";
            this.m_btnPrintReport.Size = new System.Drawing.Size(70, 23);
            this.m_btnPrintReport.TabIndex = 1108;
            this.m_btnPrintReport.Text = "打印报表";
            this.m_btnPrintReport.UseVisualStyleBackColor = true;
            this.m_btnPrintReport.Click += new System.EventHandler(this.m_btnPrintReport_Click);
            // 
            // m_btnQueryData
            // 
            this.m_btnQueryData.Location = new System.Drawing.Point(691, 128);
            this.m_btnQueryData.Name = "m_btnQueryData";
            this.m_btnQueryData.Size = new System.Drawing.Size(70, 23);
            this.m_btnQueryData.TabIndex = 1107;
            this.m_btnQueryData.Text = "查询数据";
            this.m_btnQueryData.UseVisualStyleBackColor = true;
            this.m_btnQueryData.Click += new System.EventHandler(this.m_btnQueryData_Click);
            // 
            // m_lstConditionList
            // 
            this.m_lstConditionList.BackColor = System.Drawing.Color.White;
            this.m_lstConditionList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lstConditionList.ForeColor = System.Drawing.Color.Black;
            this.m_lstConditionList.HorizontalScrollbar = true;
            this.m_lstConditionList.ItemHeight = 12;
            this.m_lstConditionList.Location = new System.Drawing.Point(361, 69);
            this.m_lstConditionList.Name = "m_lstConditionList";
            this.m_lstConditionList.Size = new System.Drawing.Size(323, 110);
            this.m_lstConditionList.TabIndex = 1104;
            // 
            // m_palFill
            // 
            this.m_palFill.Controls.Add(this.m_palIntAndDouble);
            this.m_palFill.Controls.Add(this.m_palBool);
            this.m_palFill.Controls.Add(this.m_palString);
            this.m_palFill.Controls.Add(this.m_dgvRpt);
            this.m_palFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_palFill.Location = new System.Drawing.Point(241, 190);
            this.m_palFill.Name = "m_palFill";
            this.m_palFill.Size = new System.Drawing.Size(775, 544);
            this.m_palFill.TabIndex = 2;
            // 
            // m_palIntAndDouble
            // 
            this.m_palIntAndDouble.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_palIntAndDouble.Controls.Add(this.textBox2);
            this.m_palIntAndDouble.Controls.Add(this.m_comStrBoolIntDate3);
            this.m_palIntAndDouble.Location = new System.Drawing.Point(347, 6);
            this.m_palIntAndDouble.Name = "m_palIntAndDouble";
            this.m_palIntAndDouble.Size = new System.Drawing.Size(324, 114);
            this.m_palIntAndDouble.TabIndex = 2;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(25, 47);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(244, 21);
            this.textBox2.TabIndex = 1114;
            // 
            // m_comStrBoolIntDate3
            // 
            this.m_comStrBoolIntDate3.FormattingEnabled = true;
            this.m_comStrBoolIntDate3.Location = new System.Drawing.Point(25, 18);
            this.m_comStrBoolIntDate3.Name = "m_comStrBoolIntDate3";
            this.m_comStrBoolIntDate3.Size = new System.Drawing.Size(244, 20);
            this.m_comStrBoolIntDate3.TabIndex = 1113;
            this.m_comStrBoolIntDate3.Text = "int/double";
            // 
            // m_palBool
            // 
            this.m_palBool.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_palBool.Controls.Add(this.radioButton3);
            this.m_palBool.Controls.Add(this.radioButton4);
            this.m_palBool.Location = new System.Drawing.Point(15, 132);
            this.m_palBool.Name = "m_palBool";
            this.m_palBool.Size = new System.Drawing.Size(324, 114);
            this.m_palBool.TabIndex = 2;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(140, 33);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(35, 16);
            this.radioButton3.TabIndex = 1118;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "否";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(85, 33);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(35, 16);
            this.radioButton4.TabIndex = 1117;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "是";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // m_palString
            // 
            this.m_palString.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_palString.Controls.Add(this.textBox1);
            this.m_palString.Controls.Add(this.m_comStrBoolIntDate2);
            this.m_palString.Location = new System.Drawing.Point(15, 6);
            this.m_palString.Name = "m_palString";
            this.m_palString.Size = new System.Drawing.Size(324, 114);
            this.m_palString.TabIndex = 2;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(22, 48);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(244, 21);
            this.textBox1.TabIndex = 1112;
            // 
            // m_comStrBoolIntDate2
            // 
            this.m_comStrBoolIntDate2.FormattingEnabled = true;
            this.m_comStrBoolIntDate2.Location = new System.Drawing.Point(22, 19);
            this.m_comStrBoolIntDate2.Name = "m_comStrBoolIntDate2";
            this.m_comStrBoolIntDate2.Size = new System.Drawing.Size(244, 20);
            this.m_comStrBoolIntDate2.TabIndex = 1111;
            this.m_comStrBoolIntDate2.Text = "string";
            // 
            // m_dgvRpt
            // 
            this.m_dgvRpt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvRpt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvRpt.Location = new System.Drawing.Point(0, 0);
            this.m_dgvRpt.Name = "m_dgvRpt";
            this.m_dgvRpt.RowTemplate.Height = 23;
            this.m_dgvRpt.Size = new System.Drawing.Size(775, 544);
            this.m_dgvRpt.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_radioconditionAND);
            this.panel3.Controls.Add(this.m_radioconditionOR);
            this.panel3.Location = new System.Drawing.Point(12, 140);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(118, 24);
            this.panel3.TabIndex = 10000032;
            // 
            // m_radioconditionAND
            // 
            this.m_radioconditionAND.AutoSize = true;
            this.m_radioconditionAND.Checked = true;
            this.m_radioconditionAND.Location = new System.Drawing.Point(3, 3);
            this.m_radioconditionAND.Name = "m_radioconditionAND";
            this.m_radioconditionAND.Size = new System.Drawing.Size(47, 16);
            this.m_radioconditionAND.TabIndex = 10000029;
            this.m_radioconditionAND.TabStop = true;
            this.m_radioconditionAND.Text = "并且";
            this.m_radioconditionAND.UseVisualStyleBackColor = true;
            // 
            // m_radioconditionOR
            // 
            this.m_radioconditionOR.AutoSize = true;
            this.m_radioconditionOR.Location = new System.Drawing.Point(60, 3);
            this.m_radioconditionOR.Name = "m_radioconditionOR";
            this.m_radioconditionOR.Size = new System.Drawing.Size(47, 16);
            this.m_radioconditionOR.TabIndex = 10000030;
            this.m_radioconditionOR.Text = "或者";
            this.m_radioconditionOR.UseVisualStyleBackColor = true;
            // 
            // m_gpbConditon
            // 
            this.m_gpbConditon.Controls.Add(this.pictureBox1);
            this.m_gpbConditon.Controls.Add(this.m_txtSearchDept1);
            this.m_gpbConditon.Controls.Add(this.m_txtMoreConditionName);
            this.m_gpbConditon.Controls.Add(this.m_lblConditon);
            this.m_gpbConditon.Location = new System.Drawing.Point(361, 5);
            this.m_gpbConditon.Name = "m_gpbConditon";
            this.m_gpbConditon.Size = new System.Drawing.Size(411, 59);
            this.m_gpbConditon.TabIndex = 10000015;
            this.m_gpbConditon.TabStop = false;
            this.m_gpbConditon.Text = "查询集合";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(77, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(27, 23);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 10000027;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // m_txtSearchDept1
            // 
            this.m_txtSearchDept1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtSearchDept1.Location = new System.Drawing.Point(104, 31);
            this.m_txtSearchDept1.Name = "m_txtSearchDept1";
            this.m_txtSearchDept1.Size = new System.Drawing.Size(296, 21);
            this.m_txtSearchDept1.TabIndex = 10000025;
            this.m_txtSearchDept1.Visible = false;
            // 
            // m_txtMoreConditionName
            // 
            this.m_txtMoreConditionName.BackColor = System.Drawing.Color.White;
            this.m_txtMoreConditionName.Font = new System.Drawing.Font("宋体", 9F);
            this.m_txtMoreConditionName.ForeColor = System.Drawing.Color.Black;
            this.m_txtMoreConditionName.Location = new System.Drawing.Point(77, 10);
            this.m_txtMoreConditionName.Name = "m_txtMoreConditionName";
            this.m_txtMoreConditionName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtMoreConditionName.Size = new System.Drawing.Size(323, 21);
            this.m_txtMoreConditionName.TabIndex = 10000013;
            // 
            // m_lblConditon
            // 
            this.m_lblConditon.AutoSize = true;
            this.m_lblConditon.Font = new System.Drawing.Font("宋体", 9F);
            this.m_lblConditon.Location = new System.Drawing.Point(4, 18);
            this.m_lblConditon.Name = "m_lblConditon";
            this.m_lblConditon.Size = new System.Drawing.Size(71, 12);
            this.m_lblConditon.TabIndex = 10000009;
            this.m_lblConditon.Text = "条件集合名:";
            // 
            // m_btnModify
            // 
            this.m_btnModify.Location = new System.Drawing.Point(691, 99);
            this.m_btnModify.Name = "m_btnModify";
            this.m_btnModify.Size = new System.Drawing.Size(70, 23);
            this.m_btnModify.TabIndex = 10000012;
            this.m_btnModify.Text = "修改该查询集合";
            this.m_btnModify.UseVisualStyleBackColor = true;
            this.m_btnModify.Click += new System.EventHandler(this.m_btnModify_Click);
            // 
            // m_btnAdd
            // 
            this.m_btnAdd.Location = new System.Drawing.Point(691, 71);
            this.m_btnAdd.Name = "m_btnAdd";
            this.m_btnAdd.Size = new System.Drawing.Size(70, 23);
            this.m_btnAdd.TabIndex = 10000010;
            this.m_btnAdd.Text = "新增该查询集合";
            this.m_btnAdd.UseVisualStyleBackColor = true;
            this.m_btnAdd.Click += new System.EventHandler(this.m_btnAdd_Click);
            // 
            // frmReportQueryTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.m_palFill);
            this.Controls.Add(this.m_palTop);
            this.Controls.Add(this.m_palLeft);
            this.Name = "frmReportQueryTool";
            this.Text = "报表查询工具";
            this.Load += new System.EventHandler(this.frmReportQueryTool_Load);
            this.m_palLeft.ResumeLayout(false);
            this.m_palTop.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.m_palDate.ResumeLayout(false);
            this.m_palDate.PerformLayout();
            this.m_palFill.ResumeLayout(false);
            this.m_palIntAndDouble.ResumeLayout(false);
            this.m_palIntAndDouble.PerformLayout();
            this.m_palBool.ResumeLayout(false);
            this.m_palBool.PerformLayout();
            this.m_palString.ResumeLayout(false);
            this.m_palString.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvRpt)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.m_gpbConditon.ResumeLayout(false);
            this.m_gpbConditon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel m_palLeft;
        private System.Windows.Forms.TreeView m_trvMain;
        private System.Windows.Forms.Panel m_palTop;
        private System.Windows.Forms.Panel m_palFill;
        private System.Windows.Forms.DataGridView m_dgvRpt;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button m_cmdClearCondition;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Button m_cmdAddCondition;
        private System.Windows.Forms.ComboBox m_comStrBoolIntDate1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button m_btnPrintReport;
        private System.Windows.Forms.Button m_btnQueryData;
        internal System.Windows.Forms.ListBox m_lstConditionList;
        private System.Windows.Forms.ImageList imlMain;
        private System.Windows.Forms.Panel m_palDate;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel m_palIntAndDouble;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.ComboBox m_comStrBoolIntDate3;
        private System.Windows.Forms.Panel m_palBool;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.Panel m_palString;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ComboBox m_comStrBoolIntDate2;
        private System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.RadioButton m_radioconditionAND;
        public System.Windows.Forms.RadioButton m_radioconditionOR;
        private System.Windows.Forms.GroupBox m_gpbConditon;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox m_txtSearchDept1;
        internal System.Windows.Forms.TextBox m_txtMoreConditionName;
        internal System.Windows.Forms.Label m_lblConditon;
        private System.Windows.Forms.Button m_btnModify;
        private System.Windows.Forms.Button m_btnAdd;
    }
}
