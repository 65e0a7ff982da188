namespace jalmeDor.Ins.GDSBA.Gui
{
    partial class frmMedicalRecordDic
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new jalmeDor.Base.Control.UCComboBoxEx();
            this.lblName = new System.Windows.Forms.Label();
            this.cmbName = new jalmeDor.Base.Control.UCComboBoxEx();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblElmName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lsvWHYB = new System.Windows.Forms.ListView();
            this.colYBCode = new System.Windows.Forms.ColumnHeader();
            this.colYBName = new System.Windows.Forms.ColumnHeader();
            this.colYBElm = new System.Windows.Forms.ColumnHeader();
            this.lsvCASE = new System.Windows.Forms.ListView();
            this.colElmID = new System.Windows.Forms.ColumnHeader();
            this.colElmName = new System.Windows.Forms.ColumnHeader();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblType);
            this.pnlTop.Controls.Add(this.cmbType);
            this.pnlTop.Controls.Add(this.lblName);
            this.pnlTop.Controls.Add(this.cmbName);
            this.pnlTop.Controls.Add(this.lblSearch);
            this.pnlTop.Controls.Add(this.txtSearch);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Height = 40;
            this.pnlTop.Name = "pnlTop";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(8, 13);
            this.lblType.Name = "lblType";
            this.lblType.Text = "病案分类:";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Location = new System.Drawing.Point(72, 9);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(150, 22);
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(236, 13);
            this.lblName.Name = "lblName";
            this.lblName.Text = "文书名称:";
            // 
            // cmbName
            // 
            this.cmbName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbName.Location = new System.Drawing.Point(300, 9);
            this.cmbName.Name = "cmbName";
            this.cmbName.Size = new System.Drawing.Size(200, 22);
            this.cmbName.SelectedIndexChanged += new System.EventHandler(this.cmbName_SelectedIndexChanged);
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(516, 13);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "元素查找:";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(580, 9);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(150, 21);
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblCode);
            this.pnlBottom.Controls.Add(this.txtCode);
            this.pnlBottom.Controls.Add(this.lblElmName);
            this.pnlBottom.Controls.Add(this.txtName);
            this.pnlBottom.Controls.Add(this.btnAdd);
            this.pnlBottom.Controls.Add(this.btnModify);
            this.pnlBottom.Controls.Add(this.btnDelete);
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Height = 44;
            this.pnlBottom.Name = "pnlBottom";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(8, 15);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "代码:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(46, 11);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(90, 21);
            // 
            // lblElmName
            // 
            this.lblElmName.AutoSize = true;
            this.lblElmName.Location = new System.Drawing.Point(146, 15);
            this.lblElmName.Name = "lblElmName";
            this.lblElmName.Text = "名称:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(184, 11);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(150, 21);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(344, 9);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 25);
            this.btnAdd.Text = "新增";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(408, 9);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(60, 25);
            this.btnModify.Text = "修改";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(472, 9);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 25);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(552, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(60, 25);
            this.btnOk.Text = "对照";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(616, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 25);
            this.btnCancel.Text = "取消对照";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(700, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 25);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.lsvWHYB);
            this.splitContainer1.Panel2.Controls.Add(this.lsvCASE);
            this.splitContainer1.SplitterDistance = 440;
            // 
            // lsvWHYB
            // 
            this.lsvWHYB.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colYBCode,
            this.colYBName,
            this.colYBElm});
            this.lsvWHYB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvWHYB.FullRowSelect = true;
            this.lsvWHYB.GridLines = true;
            this.lsvWHYB.HideSelection = false;
            this.lsvWHYB.MultiSelect = false;
            this.lsvWHYB.Name = "lsvWHYB";
            this.lsvWHYB.View = System.Windows.Forms.View.Details;
            this.lsvWHYB.SelectedIndexChanged += new System.EventHandler(this.lsvWHYB_SelectedIndexChanged);
            this.colYBCode.Text = "医保代码";
            this.colYBCode.Width = 90;
            this.colYBName.Text = "医保病案项目";
            this.colYBName.Width = 150;
            this.colYBElm.Text = "对照元素";
            this.colYBElm.Width = 190;
            // 
            // lsvCASE
            // 
            this.lsvCASE.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colElmID,
            this.colElmName});
            this.lsvCASE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvCASE.FullRowSelect = true;
            this.lsvCASE.GridLines = true;
            this.lsvCASE.HideSelection = false;
            this.lsvCASE.MultiSelect = false;
            this.lsvCASE.Name = "lsvCASE";
            this.lsvCASE.View = System.Windows.Forms.View.Details;
            this.colElmID.Text = "元素ID";
            this.colElmID.Width = 110;
            this.colElmName.Text = "元素名称";
            this.colElmName.Width = 200;
            // 
            // frmMedicalRecordDic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 520);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Name = "frmMedicalRecordDic";
            this.Text = "医保病案字典对照";
            this.Load += new System.EventHandler(this.frmMedicalRecordDic_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblType;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbType;
        private System.Windows.Forms.Label lblName;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbName;
        private System.Windows.Forms.Label lblSearch;
        internal System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Label lblCode;
        internal System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblElmName;
        internal System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        internal System.Windows.Forms.Button btnOk;
        internal System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.SplitContainer splitContainer1;
        internal System.Windows.Forms.ListView lsvWHYB;
        private System.Windows.Forms.ColumnHeader colYBCode;
        private System.Windows.Forms.ColumnHeader colYBName;
        private System.Windows.Forms.ColumnHeader colYBElm;
        internal System.Windows.Forms.ListView lsvCASE;
        private System.Windows.Forms.ColumnHeader colElmID;
        private System.Windows.Forms.ColumnHeader colElmName;
    }
}
