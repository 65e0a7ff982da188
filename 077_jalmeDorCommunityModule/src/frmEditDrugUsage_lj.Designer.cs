namespace jalmeDor.CommunityModule
{
    partial class frmEditDrugUsage_lj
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
            this.components = new System.ComponentModel.Container();
            this.lblDrugName = new System.Windows.Forms.Label();
            this.m_txtDrugName = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.lblDose = new System.Windows.Forms.Label();
            this.txtDose = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.m_txtUnit = new System.Windows.Forms.TextBox();
            this.lblUsage = new System.Windows.Forms.Label();
            this.txtUsage = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.lblEffect = new System.Windows.Forms.Label();
            this.txtEffect = new System.Windows.Forms.TextBox();
            this.lblOther = new System.Windows.Forms.Label();
            this.txtOther = new System.Windows.Forms.TextBox();
            this.cmdNew = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.lsv_drugcure = new System.Windows.Forms.ListView();
            this.colSeq = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colDose = new System.Windows.Forms.ColumnHeader();
            this.colUnit = new System.Windows.Forms.ColumnHeader();
            this.colUsage = new System.Windows.Forms.ColumnHeader();
            this.colEffect = new System.Windows.Forms.ColumnHeader();
            this.colOther = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblDrugName
            // 
            this.lblDrugName.AutoSize = true;
            this.lblDrugName.Location = new System.Drawing.Point(12, 15);
            this.lblDrugName.Name = "lblDrugName";
            this.lblDrugName.Text = "药品名称:";
            // 
            // m_txtDrugName
            // 
            this.m_txtDrugName.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSouse;
            this.m_txtDrugName.Location = new System.Drawing.Point(82, 12);
            this.m_txtDrugName.m_blnIsReGetData = true;
            this.m_txtDrugName.m_BlnSendTabSelectOK = true;
            this.m_txtDrugName.m_listViewSize = new System.Drawing.Point(320, 150);
            this.m_txtDrugName.m_strFieldsArr = new string[] { "itempycode_chr", "itemwbcode_chr", "itemname_vchr" };
            this.m_txtDrugName.m_strSaveField = "itemid_chr";
            this.m_txtDrugName.m_strShowField = "itemname_vchr";
            this.m_txtDrugName.Name = "m_txtDrugName";
            this.m_txtDrugName.Size = new System.Drawing.Size(200, 21);
            this.m_txtDrugName.TabIndex = 0;
            this.m_txtDrugName.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtDrugName_GetListDataSource);
            this.m_txtDrugName.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtDrugName_ItemSelectedOK);
            // 
            // lblDose
            // 
            this.lblDose.AutoSize = true;
            this.lblDose.Location = new System.Drawing.Point(300, 15);
            this.lblDose.Name = "lblDose";
            this.lblDose.Text = "一次剂量:";
            // 
            // txtDose
            // 
            this.txtDose.Location = new System.Drawing.Point(370, 12);
            this.txtDose.Name = "txtDose";
            this.txtDose.Size = new System.Drawing.Size(80, 21);
            this.txtDose.TabIndex = 1;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(460, 15);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Text = "单位:";
            // 
            // m_txtUnit
            // 
            this.m_txtUnit.Location = new System.Drawing.Point(500, 12);
            this.m_txtUnit.Name = "m_txtUnit";
            this.m_txtUnit.Size = new System.Drawing.Size(70, 21);
            this.m_txtUnit.TabIndex = 2;
            // 
            // lblUsage
            // 
            this.lblUsage.AutoSize = true;
            this.lblUsage.Location = new System.Drawing.Point(12, 45);
            this.lblUsage.Name = "lblUsage";
            this.lblUsage.Text = "用    法:";
            // 
            // txtUsage
            // 
            this.txtUsage.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSouse;
            this.txtUsage.Location = new System.Drawing.Point(82, 42);
            this.txtUsage.m_BlnSendTabSelectOK = true;
            this.txtUsage.m_listViewSize = new System.Drawing.Point(200, 120);
            this.txtUsage.m_strFieldsArr = new string[] { "usagename_vchr" };
            this.txtUsage.m_strSaveField = "usagename_vchr";
            this.txtUsage.m_strShowField = "usagename_vchr";
            this.txtUsage.Name = "txtUsage";
            this.txtUsage.Size = new System.Drawing.Size(200, 21);
            this.txtUsage.TabIndex = 3;
            // 
            // lblEffect
            // 
            this.lblEffect.AutoSize = true;
            this.lblEffect.Location = new System.Drawing.Point(300, 45);
            this.lblEffect.Name = "lblEffect";
            this.lblEffect.Text = "不良反应:";
            // 
            // txtEffect
            // 
            this.txtEffect.Location = new System.Drawing.Point(370, 42);
            this.txtEffect.Name = "txtEffect";
            this.txtEffect.Size = new System.Drawing.Size(200, 21);
            this.txtEffect.TabIndex = 4;
            // 
            // lblOther
            // 
            this.lblOther.AutoSize = true;
            this.lblOther.Location = new System.Drawing.Point(12, 75);
            this.lblOther.Name = "lblOther";
            this.lblOther.Text = "患者反映:";
            // 
            // txtOther
            // 
            this.txtOther.Location = new System.Drawing.Point(82, 72);
            this.txtOther.Name = "txtOther";
            this.txtOther.Size = new System.Drawing.Size(488, 21);
            this.txtOther.TabIndex = 5;
            // 
            // cmdNew
            // 
            this.cmdNew.Location = new System.Drawing.Point(250, 102);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(75, 25);
            this.cmdNew.TabIndex = 6;
            this.cmdNew.Text = "新增";
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(330, 102);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(75, 25);
            this.cmdSave.TabIndex = 7;
            this.cmdSave.Text = "保存";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(410, 102);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(75, 25);
            this.cmdDelete.TabIndex = 8;
            this.cmdDelete.Text = "删除";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(490, 102);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 25);
            this.cmdClose.TabIndex = 9;
            this.cmdClose.Text = "关闭";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // lsv_drugcure
            // 
            this.lsv_drugcure.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSeq, this.colName, this.colDose, this.colUnit, this.colUsage, this.colEffect, this.colOther});
            this.lsv_drugcure.FullRowSelect = true;
            this.lsv_drugcure.GridLines = true;
            this.lsv_drugcure.HideSelection = false;
            this.lsv_drugcure.Location = new System.Drawing.Point(12, 135);
            this.lsv_drugcure.MultiSelect = false;
            this.lsv_drugcure.Name = "lsv_drugcure";
            this.lsv_drugcure.Size = new System.Drawing.Size(558, 200);
            this.lsv_drugcure.TabIndex = 10;
            this.lsv_drugcure.View = System.Windows.Forms.View.Details;
            this.lsv_drugcure.SelectedIndexChanged += new System.EventHandler(this.lsv_drugcure_SelectedIndexChanged);
            this.colSeq.Text = "序号";
            this.colSeq.Width = 40;
            this.colName.Text = "药品名称";
            this.colName.Width = 140;
            this.colDose.Text = "一次剂量";
            this.colDose.Width = 65;
            this.colUnit.Text = "单位";
            this.colUnit.Width = 45;
            this.colUsage.Text = "用法";
            this.colUsage.Width = 80;
            this.colEffect.Text = "不良反应";
            this.colEffect.Width = 90;
            this.colOther.Text = "患者反映";
            this.colOther.Width = 90;
            // 
            // frmEditDrugUsage_lj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(584, 347);
            this.Controls.Add(this.lsv_drugcure);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdNew);
            this.Controls.Add(this.txtOther);
            this.Controls.Add(this.lblOther);
            this.Controls.Add(this.txtEffect);
            this.Controls.Add(this.lblEffect);
            this.Controls.Add(this.txtUsage);
            this.Controls.Add(this.lblUsage);
            this.Controls.Add(this.m_txtUnit);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.txtDose);
            this.Controls.Add(this.lblDose);
            this.Controls.Add(this.m_txtDrugName);
            this.Controls.Add(this.lblDrugName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditDrugUsage_lj";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑用药";
            this.Load += new System.EventHandler(this.frmEditDrugUsage_lj_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblDrugName;
        internal jalmeDor.Ehr.Control.txtListView m_txtDrugName;
        private System.Windows.Forms.Label lblDose;
        internal System.Windows.Forms.TextBox txtDose;
        private System.Windows.Forms.Label lblUnit;
        internal System.Windows.Forms.TextBox m_txtUnit;
        private System.Windows.Forms.Label lblUsage;
        internal jalmeDor.Ehr.Control.txtListView txtUsage;
        private System.Windows.Forms.Label lblEffect;
        internal System.Windows.Forms.TextBox txtEffect;
        private System.Windows.Forms.Label lblOther;
        internal System.Windows.Forms.TextBox txtOther;
        private System.Windows.Forms.Button cmdNew;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button cmdClose;
        internal System.Windows.Forms.ListView lsv_drugcure;
        private System.Windows.Forms.ColumnHeader colSeq;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colDose;
        private System.Windows.Forms.ColumnHeader colUnit;
        private System.Windows.Forms.ColumnHeader colUsage;
        private System.Windows.Forms.ColumnHeader colEffect;
        private System.Windows.Forms.ColumnHeader colOther;
    }
}
