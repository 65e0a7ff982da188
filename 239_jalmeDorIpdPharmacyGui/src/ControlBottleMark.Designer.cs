namespace jalmeDor.Ipd.Pharmacy.Gui
{
    partial class ControlBottleMark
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.m_lblNurserUnitName = new System.Windows.Forms.Label();
            this.m_lblBedNo = new System.Windows.Forms.Label();
            this.m_lblPatientName = new System.Windows.Forms.Label();
            this.m_lblSex = new System.Windows.Forms.Label();
            this.m_lblAge = new System.Windows.Forms.Label();
            this.m_lblInpatientId = new System.Windows.Forms.Label();
            this.m_lblUsage = new System.Windows.Forms.Label();
            this.m_lblExecuteTime = new System.Windows.Forms.Label();
            this.m_lblExam = new System.Windows.Forms.Label();
            this.m_lblReExam1 = new System.Windows.Forms.Label();
            this.m_lblReExam2 = new System.Windows.Forms.Label();
            this.m_lblDoctorEmpNo = new System.Windows.Forms.Label();
            this.m_lblSerialNo = new System.Windows.Forms.Label();
            this.m_lblPageCount = new System.Windows.Forms.Label();
            this.m_lblDoctorStatement = new System.Windows.Forms.Label();
            this.m_lblFellResult = new System.Windows.Forms.Label();
            this.m_lblSaved = new System.Windows.Forms.Label();
            this.lblCutFlag = new System.Windows.Forms.Label();
            this.m_lblLotNo = new System.Windows.Forms.TextBox();
            this.m_chkReprint = new System.Windows.Forms.CheckBox();
            this.m_dgvMedDetail = new System.Windows.Forms.DataGridView();
            this.m_dgvtxtMedicineName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtDosage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvMedDetail)).BeginInit();
            this.SuspendLayout();
            this.m_lblNurserUnitName.Name = "m_lblNurserUnitName";
            this.m_lblNurserUnitName.Location = new System.Drawing.Point(0, 0);
            this.m_lblNurserUnitName.Size = new System.Drawing.Size(110, 18);
            this.Controls.Add(this.m_lblNurserUnitName);
            this.m_lblBedNo.Name = "m_lblBedNo";
            this.m_lblBedNo.Location = new System.Drawing.Point(110, 0);
            this.m_lblBedNo.Size = new System.Drawing.Size(50, 18);
            this.Controls.Add(this.m_lblBedNo);
            this.m_lblPatientName.Name = "m_lblPatientName";
            this.m_lblPatientName.Location = new System.Drawing.Point(160, 0);
            this.m_lblPatientName.Size = new System.Drawing.Size(70, 18);
            this.Controls.Add(this.m_lblPatientName);
            this.m_lblSex.Name = "m_lblSex";
            this.m_lblSex.Location = new System.Drawing.Point(230, 0);
            this.m_lblSex.Size = new System.Drawing.Size(25, 18);
            this.Controls.Add(this.m_lblSex);
            this.m_lblAge.Name = "m_lblAge";
            this.m_lblAge.Location = new System.Drawing.Point(255, 0);
            this.m_lblAge.Size = new System.Drawing.Size(40, 18);
            this.Controls.Add(this.m_lblAge);
            this.m_lblInpatientId.Name = "m_lblInpatientId";
            this.m_lblInpatientId.Location = new System.Drawing.Point(0, 18);
            this.m_lblInpatientId.Size = new System.Drawing.Size(100, 18);
            this.Controls.Add(this.m_lblInpatientId);
            this.m_lblUsage.Name = "m_lblUsage";
            this.m_lblUsage.Location = new System.Drawing.Point(100, 18);
            this.m_lblUsage.Size = new System.Drawing.Size(80, 18);
            this.Controls.Add(this.m_lblUsage);
            this.m_lblExecuteTime.Name = "m_lblExecuteTime";
            this.m_lblExecuteTime.Location = new System.Drawing.Point(180, 18);
            this.m_lblExecuteTime.Size = new System.Drawing.Size(110, 18);
            this.Controls.Add(this.m_lblExecuteTime);
            this.m_lblExam.Name = "m_lblExam";
            this.m_lblExam.Location = new System.Drawing.Point(0, 130);
            this.m_lblExam.Size = new System.Drawing.Size(60, 18);
            this.Controls.Add(this.m_lblExam);
            this.m_lblReExam1.Name = "m_lblReExam1";
            this.m_lblReExam1.Location = new System.Drawing.Point(60, 130);
            this.m_lblReExam1.Size = new System.Drawing.Size(50, 18);
            this.Controls.Add(this.m_lblReExam1);
            this.m_lblReExam2.Name = "m_lblReExam2";
            this.m_lblReExam2.Location = new System.Drawing.Point(110, 130);
            this.m_lblReExam2.Size = new System.Drawing.Size(50, 18);
            this.Controls.Add(this.m_lblReExam2);
            this.m_lblDoctorEmpNo.Name = "m_lblDoctorEmpNo";
            this.m_lblDoctorEmpNo.Location = new System.Drawing.Point(160, 130);
            this.m_lblDoctorEmpNo.Size = new System.Drawing.Size(60, 18);
            this.Controls.Add(this.m_lblDoctorEmpNo);
            this.m_lblSerialNo.Name = "m_lblSerialNo";
            this.m_lblSerialNo.Location = new System.Drawing.Point(220, 130);
            this.m_lblSerialNo.Size = new System.Drawing.Size(40, 18);
            this.Controls.Add(this.m_lblSerialNo);
            this.m_lblPageCount.Name = "m_lblPageCount";
            this.m_lblPageCount.Location = new System.Drawing.Point(260, 130);
            this.m_lblPageCount.Size = new System.Drawing.Size(35, 18);
            this.Controls.Add(this.m_lblPageCount);
            this.m_lblDoctorStatement.Name = "m_lblDoctorStatement";
            this.m_lblDoctorStatement.Location = new System.Drawing.Point(0, 148);
            this.m_lblDoctorStatement.Size = new System.Drawing.Size(200, 18);
            this.Controls.Add(this.m_lblDoctorStatement);
            this.m_lblFellResult.Name = "m_lblFellResult";
            this.m_lblFellResult.Location = new System.Drawing.Point(200, 148);
            this.m_lblFellResult.Size = new System.Drawing.Size(95, 18);
            this.Controls.Add(this.m_lblFellResult);
            this.m_lblSaved.Name = "m_lblSaved";
            this.m_lblSaved.Location = new System.Drawing.Point(0, 166);
            this.m_lblSaved.Size = new System.Drawing.Size(50, 18);
            this.Controls.Add(this.m_lblSaved);
            this.lblCutFlag.Name = "lblCutFlag";
            this.lblCutFlag.Location = new System.Drawing.Point(50, 166);
            this.lblCutFlag.Size = new System.Drawing.Size(50, 18);
            this.Controls.Add(this.lblCutFlag);
            this.m_lblSaved.Text = "已保存";
            this.m_lblSaved.Visible = false;
            this.lblCutFlag.Text = "去掉";
            this.lblCutFlag.ForeColor = System.Drawing.Color.Red;
            this.lblCutFlag.Visible = false;
            this.m_lblLotNo.Name = "m_lblLotNo";
            this.m_lblLotNo.Location = new System.Drawing.Point(100, 166);
            this.m_lblLotNo.Size = new System.Drawing.Size(120, 21);
            this.Controls.Add(this.m_lblLotNo);
            this.m_chkReprint.Name = "m_chkReprint";
            this.m_chkReprint.Text = "补打";
            this.m_chkReprint.Location = new System.Drawing.Point(225, 166);
            this.m_chkReprint.Size = new System.Drawing.Size(60, 18);
            this.Controls.Add(this.m_chkReprint);
            this.m_dgvtxtMedicineName.Name = "m_dgvtxtMedicineName";
            this.m_dgvtxtMedicineName.HeaderText = "药品";
            this.m_dgvtxtMedicineName.Width = 140;
            this.m_dgvtxtSpec.Name = "m_dgvtxtSpec";
            this.m_dgvtxtSpec.HeaderText = "规格";
            this.m_dgvtxtSpec.Width = 80;
            this.m_dgvtxtDosage.Name = "m_dgvtxtDosage";
            this.m_dgvtxtDosage.HeaderText = "剂量";
            this.m_dgvtxtDosage.Width = 60;
            this.m_dgvMedDetail.Name = "m_dgvMedDetail";
            this.m_dgvMedDetail.AllowUserToAddRows = false;
            this.m_dgvMedDetail.RowHeadersVisible = false;
            this.m_dgvMedDetail.ColumnHeadersVisible = false;
            this.m_dgvMedDetail.ReadOnly = true;
            this.m_dgvMedDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.m_dgvtxtMedicineName, this.m_dgvtxtSpec, this.m_dgvtxtDosage });
            this.m_dgvMedDetail.Location = new System.Drawing.Point(0, 38);
            this.m_dgvMedDetail.Size = new System.Drawing.Size(295, 90);
            this.Controls.Add(this.m_dgvMedDetail);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "ControlBottleMark";
            this.Size = new System.Drawing.Size(300, 190);
            this.DoubleClick += new System.EventHandler(this.ControlBottleMark_DoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvMedDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.Label m_lblNurserUnitName;
        internal System.Windows.Forms.Label m_lblBedNo;
        internal System.Windows.Forms.Label m_lblPatientName;
        internal System.Windows.Forms.Label m_lblSex;
        internal System.Windows.Forms.Label m_lblAge;
        internal System.Windows.Forms.Label m_lblInpatientId;
        internal System.Windows.Forms.Label m_lblUsage;
        internal System.Windows.Forms.Label m_lblExecuteTime;
        internal System.Windows.Forms.Label m_lblExam;
        internal System.Windows.Forms.Label m_lblReExam1;
        internal System.Windows.Forms.Label m_lblReExam2;
        internal System.Windows.Forms.Label m_lblDoctorEmpNo;
        internal System.Windows.Forms.Label m_lblSerialNo;
        internal System.Windows.Forms.Label m_lblPageCount;
        internal System.Windows.Forms.Label m_lblDoctorStatement;
        internal System.Windows.Forms.Label m_lblFellResult;
        internal System.Windows.Forms.Label m_lblSaved;
        internal System.Windows.Forms.Label lblCutFlag;
        internal System.Windows.Forms.TextBox m_lblLotNo;
        internal System.Windows.Forms.CheckBox m_chkReprint;
        internal System.Windows.Forms.DataGridView m_dgvMedDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtMedicineName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtSpec;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvtxtDosage;
    }
}
