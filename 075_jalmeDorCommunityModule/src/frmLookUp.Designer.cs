namespace jalmeDor.CommunityModule
{
    partial class frmLookUp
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

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.lblCondition = new System.Windows.Forms.Label();
            this.m_txtCondition = new System.Windows.Forms.TextBox();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_lsvRecord = new System.Windows.Forms.ListView();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colSex = new System.Windows.Forms.ColumnHeader();
            this.colBirthday = new System.Windows.Forms.ColumnHeader();
            this.colPhone = new System.Windows.Forms.ColumnHeader();
            this.colAddress = new System.Windows.Forms.ColumnHeader();
            this.m_cmdOK = new System.Windows.Forms.Button();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCondition
            // 
            this.lblCondition.AutoSize = true;
            this.lblCondition.Location = new System.Drawing.Point(12, 15);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Text = "居民编号/姓名:";
            // 
            // m_txtCondition
            // 
            this.m_txtCondition.Location = new System.Drawing.Point(110, 12);
            this.m_txtCondition.Name = "m_txtCondition";
            this.m_txtCondition.Size = new System.Drawing.Size(200, 21);
            this.m_txtCondition.TabIndex = 0;
            this.m_txtCondition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtCondition_KeyDown);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.Location = new System.Drawing.Point(320, 10);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(75, 25);
            this.m_cmdQuery.TabIndex = 1;
            this.m_cmdQuery.Text = "查找";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_lsvRecord
            // 
            this.m_lsvRecord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colID, this.colName, this.colSex, this.colBirthday, this.colPhone, this.colAddress});
            this.m_lsvRecord.FullRowSelect = true;
            this.m_lsvRecord.GridLines = true;
            this.m_lsvRecord.HideSelection = false;
            this.m_lsvRecord.Location = new System.Drawing.Point(12, 42);
            this.m_lsvRecord.MultiSelect = false;
            this.m_lsvRecord.Name = "m_lsvRecord";
            this.m_lsvRecord.Size = new System.Drawing.Size(600, 300);
            this.m_lsvRecord.TabIndex = 2;
            this.m_lsvRecord.View = System.Windows.Forms.View.Details;
            this.m_lsvRecord.DoubleClick += new System.EventHandler(this.m_lsvRecord_DoubleClick);
            this.colID.Text = "居民编号";
            this.colID.Width = 100;
            this.colName.Text = "姓名";
            this.colName.Width = 80;
            this.colSex.Text = "性别";
            this.colSex.Width = 45;
            this.colBirthday.Text = "出生日期";
            this.colBirthday.Width = 100;
            this.colPhone.Text = "电话";
            this.colPhone.Width = 100;
            this.colAddress.Text = "地址";
            this.colAddress.Width = 170;
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.Location = new System.Drawing.Point(456, 350);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new System.Drawing.Size(75, 25);
            this.m_cmdOK.TabIndex = 3;
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.Location = new System.Drawing.Point(537, 350);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(75, 25);
            this.m_cmdCancel.TabIndex = 4;
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // frmLookUp
            // 
            this.AcceptButton = this.m_cmdQuery;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new System.Drawing.Size(624, 385);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_lsvRecord);
            this.Controls.Add(this.m_cmdQuery);
            this.Controls.Add(this.m_txtCondition);
            this.Controls.Add(this.lblCondition);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLookUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查找居民";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblCondition;
        internal System.Windows.Forms.TextBox m_txtCondition;
        private System.Windows.Forms.Button m_cmdQuery;
        internal System.Windows.Forms.ListView m_lsvRecord;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colSex;
        private System.Windows.Forms.ColumnHeader colBirthday;
        private System.Windows.Forms.ColumnHeader colPhone;
        private System.Windows.Forms.ColumnHeader colAddress;
        private System.Windows.Forms.Button m_cmdOK;
        private System.Windows.Forms.Button m_cmdCancel;
    }
}
