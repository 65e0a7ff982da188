namespace jalmeDor.Base.PatientReport.Gui
{
    partial class frmShowReports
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
            this.components = new System.ComponentModel.Container();
            this.panelTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtCardNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtPatientName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtINPatientID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_lblSex = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_lblAge = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdIDCard = new System.Windows.Forms.ComboBox();
            this.m_btnQuery = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_btnOpenImage = new System.Windows.Forms.Button();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel7 = new System.Windows.Forms.Panel();
            this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.pnlImageList = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.colCardNo = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colSex = new System.Windows.Forms.ColumnHeader();
            this.colAge = new System.Windows.Forms.ColumnHeader();
            this.colPatientID = new System.Windows.Forms.ColumnHeader();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.panelTop.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.m_txtCardNo);
            this.panelTop.Controls.Add(this.label2);
            this.panelTop.Controls.Add(this.m_txtPatientName);
            this.panelTop.Controls.Add(this.label3);
            this.panelTop.Controls.Add(this.m_txtINPatientID);
            this.panelTop.Controls.Add(this.label4);
            this.panelTop.Controls.Add(this.m_lblSex);
            this.panelTop.Controls.Add(this.label5);
            this.panelTop.Controls.Add(this.m_lblAge);
            this.panelTop.Controls.Add(this.label6);
            this.panelTop.Controls.Add(this.cmdIDCard);
            this.panelTop.Controls.Add(this.m_btnQuery);
            this.panelTop.Controls.Add(this.m_btnPrint);
            this.panelTop.Controls.Add(this.m_btnOpenImage);
            this.panelTop.Controls.Add(this.m_btnClose);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1000, 40);
            this.panelTop.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 13);
            this.label1.Name = "label1";
            this.label1.Text = "卡号";
            // 
            // m_txtCardNo
            // 
            this.m_txtCardNo.Location = new System.Drawing.Point(44, 9);
            this.m_txtCardNo.Name = "m_txtCardNo";
            this.m_txtCardNo.Size = new System.Drawing.Size(110, 21);
            this.m_txtCardNo.TabIndex = 1;
            this.m_txtCardNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtCardNo_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(162, 13);
            this.label2.Name = "label2";
            this.label2.Text = "姓名";
            // 
            // m_txtPatientName
            // 
            this.m_txtPatientName.Location = new System.Drawing.Point(198, 9);
            this.m_txtPatientName.Name = "m_txtPatientName";
            this.m_txtPatientName.Size = new System.Drawing.Size(80, 21);
            this.m_txtPatientName.TabIndex = 2;
            this.m_txtPatientName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPatientName_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(286, 13);
            this.label3.Name = "label3";
            this.label3.Text = "住院号";
            // 
            // m_txtINPatientID
            // 
            this.m_txtINPatientID.Location = new System.Drawing.Point(334, 9);
            this.m_txtINPatientID.Name = "m_txtINPatientID";
            this.m_txtINPatientID.Size = new System.Drawing.Size(90, 21);
            this.m_txtINPatientID.TabIndex = 3;
            this.m_txtINPatientID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtINPatientID_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(432, 13);
            this.label4.Name = "label4";
            this.label4.Text = "性别";
            // 
            // m_lblSex
            // 
            this.m_lblSex.Location = new System.Drawing.Point(466, 13);
            this.m_lblSex.Name = "m_lblSex";
            this.m_lblSex.Size = new System.Drawing.Size(30, 14);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(500, 13);
            this.label5.Name = "label5";
            this.label5.Text = "年龄";
            // 
            // m_lblAge
            // 
            this.m_lblAge.Location = new System.Drawing.Point(534, 13);
            this.m_lblAge.Name = "m_lblAge";
            this.m_lblAge.Size = new System.Drawing.Size(50, 14);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(588, 13);
            this.label6.Name = "label6";
            this.label6.Text = "身份证";
            // 
            // cmdIDCard
            // 
            this.cmdIDCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdIDCard.Location = new System.Drawing.Point(634, 9);
            this.cmdIDCard.Name = "cmdIDCard";
            this.cmdIDCard.Size = new System.Drawing.Size(140, 20);
            this.cmdIDCard.TabIndex = 4;
            // 
            // m_btnQuery
            // 
            this.m_btnQuery.Location = new System.Drawing.Point(782, 8);
            this.m_btnQuery.Name = "m_btnQuery";
            this.m_btnQuery.Size = new System.Drawing.Size(52, 23);
            this.m_btnQuery.TabIndex = 5;
            this.m_btnQuery.Text = "查询";
            this.m_btnQuery.Click += new System.EventHandler(this.m_btnQuery_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.Location = new System.Drawing.Point(838, 8);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(52, 23);
            this.m_btnPrint.TabIndex = 6;
            this.m_btnPrint.Text = "打印";
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_btnOpenImage
            // 
            this.m_btnOpenImage.Location = new System.Drawing.Point(894, 8);
            this.m_btnOpenImage.Name = "m_btnOpenImage";
            this.m_btnOpenImage.Size = new System.Drawing.Size(52, 23);
            this.m_btnOpenImage.TabIndex = 7;
            this.m_btnOpenImage.Text = "图像";
            this.m_btnOpenImage.Visible = false;
            this.m_btnOpenImage.Click += new System.EventHandler(this.m_btnOpenImage_Click);
            // 
            // m_btnClose
            // 
            this.m_btnClose.Location = new System.Drawing.Point(950, 8);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(44, 23);
            this.m_btnClose.TabIndex = 8;
            this.m_btnClose.Text = "关闭";
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 40);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(240, 560);
            this.treeView1.TabIndex = 1;
            this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(240, 40);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 560);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.pnlImageList);
            this.panel7.Controls.Add(this.listView1);
            this.panel7.Controls.Add(this.printPreviewControl1);
            this.panel7.Controls.Add(this.elementHost1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(243, 40);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(757, 560);
            this.panel7.TabIndex = 2;
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreviewControl1.Document = this.printDocument1;
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Zoom = 1D;
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Visible = false;
            this.elementHost1.Child = null;
            // 
            // pnlImageList
            // 
            this.pnlImageList.AutoScroll = true;
            this.pnlImageList.BackColor = System.Drawing.SystemColors.Control;
            this.pnlImageList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlImageList.Location = new System.Drawing.Point(10, 10);
            this.pnlImageList.Name = "pnlImageList";
            this.pnlImageList.Size = new System.Drawing.Size(600, 190);
            this.pnlImageList.Visible = false;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCardNo,
            this.colName,
            this.colSex,
            this.colAge,
            this.colPatientID});
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(10, 10);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(500, 200);
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Visible = false;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // colCardNo
            // 
            this.colCardNo.Text = "卡号";
            this.colCardNo.Width = 120;
            // 
            // colName
            // 
            this.colName.Text = "姓名";
            this.colName.Width = 100;
            // 
            // colSex
            // 
            this.colSex.Text = "性别";
            this.colSex.Width = 50;
            // 
            // colAge
            // 
            this.colAge.Text = "年龄";
            this.colAge.Width = 80;
            // 
            // colPatientID
            // 
            this.colPatientID.Text = "患者ID";
            this.colPatientID.Width = 100;
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // frmShowReports
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.panelTop);
            this.Name = "frmShowReports";
            this.Text = "病人报告查询";
            this.Load += new System.EventHandler(this.frmShowReports_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox m_txtCardNo;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox m_txtPatientName;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox m_txtINPatientID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label m_lblSex;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label m_lblAge;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox cmdIDCard;
        private System.Windows.Forms.Button m_btnQuery;
        private System.Windows.Forms.Button m_btnPrint;
        public System.Windows.Forms.Button m_btnOpenImage;
        private System.Windows.Forms.Button m_btnClose;
        public System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Splitter splitter1;
        public System.Windows.Forms.Panel panel7;
        public System.Windows.Forms.PrintPreviewControl printPreviewControl1;
        public System.Windows.Forms.Integration.ElementHost elementHost1;
        public System.Windows.Forms.Panel pnlImageList;
        public System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader colCardNo;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colSex;
        private System.Windows.Forms.ColumnHeader colAge;
        private System.Windows.Forms.ColumnHeader colPatientID;
        public System.Drawing.Printing.PrintDocument printDocument1;
    }
}
