namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui
{
    partial class frmPacsRecordUpload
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblOrderID = new System.Windows.Forms.Label();
            this.txtOrderID = new System.Windows.Forms.TextBox();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveDicom = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lvwDicom = new System.Windows.Forms.ListView();
            this.colFile = new System.Windows.Forms.ColumnHeader();
            this.colStudy = new System.Windows.Forms.ColumnHeader();
            this.colSeries = new System.Windows.Forms.ColumnHeader();
            this.colPath = new System.Windows.Forms.ColumnHeader();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblOrderID);
            this.pnlTop.Controls.Add(this.txtOrderID);
            this.pnlTop.Controls.Add(this.btnLoad);
            this.pnlTop.Controls.Add(this.btnUpload);
            this.pnlTop.Controls.Add(this.btnCancel);
            this.pnlTop.Controls.Add(this.btnSaveDicom);
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Controls.Add(this.lblInfo);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(900, 64);
            // 
            // lblOrderID
            // 
            this.lblOrderID.AutoSize = true;
            this.lblOrderID.Location = new System.Drawing.Point(8, 12);
            this.lblOrderID.Name = "lblOrderID";
            this.lblOrderID.Text = "申请单号:";
            // 
            // txtOrderID
            // 
            this.txtOrderID.Location = new System.Drawing.Point(72, 8);
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.Size = new System.Drawing.Size(160, 21);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(240, 7);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 24);
            this.btnLoad.Text = "载入";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(321, 7);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(75, 24);
            this.btnUpload.Text = "上传";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(402, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.Text = "撤销";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSaveDicom
            // 
            this.btnSaveDicom.Location = new System.Drawing.Point(483, 7);
            this.btnSaveDicom.Name = "btnSaveDicom";
            this.btnSaveDicom.Size = new System.Drawing.Size(100, 24);
            this.btnSaveDicom.Text = "登记图像";
            this.btnSaveDicom.Click += new System.EventHandler(this.btnSaveDicom_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(589, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 24);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(8, 40);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Text = "";
            // 
            // lvwDicom
            // 
            this.lvwDicom.CheckBoxes = true;
            this.lvwDicom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colFile, this.colStudy, this.colSeries, this.colPath });
            this.lvwDicom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwDicom.FullRowSelect = true;
            this.lvwDicom.Name = "lvwDicom";
            this.lvwDicom.View = System.Windows.Forms.View.Details;
            this.colFile.Text = "文件名";
            this.colFile.Width = 160;
            this.colStudy.Text = "StudyUID";
            this.colStudy.Width = 200;
            this.colSeries.Text = "SeriesUID";
            this.colSeries.Width = 200;
            this.colPath.Text = "路径";
            this.colPath.Width = 300;
            // 
            // frmPacsRecordUpload
            // 
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.lvwDicom);
            this.Controls.Add(this.pnlTop);
            this.Name = "frmPacsRecordUpload";
            this.Text = "检查记录上传(互认平台)";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblOrderID;
        private System.Windows.Forms.TextBox txtOrderID;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSaveDicom;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ListView lvwDicom;
        private System.Windows.Forms.ColumnHeader colFile;
        private System.Windows.Forms.ColumnHeader colStudy;
        private System.Windows.Forms.ColumnHeader colSeries;
        private System.Windows.Forms.ColumnHeader colPath;
    }
}
