namespace jalmeDor.Ipd.Doctor.Gui
{
    partial class frmListDoctor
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
            this.m_pnlTop = new System.Windows.Forms.Panel();
            this.m_lblDoctor = new System.Windows.Forms.Label();
            this.m_cmdRefresh = new System.Windows.Forms.Button();
            this.m_lsvPatient = new System.Windows.Forms.ListView();
            this.clhBed = new System.Windows.Forms.ColumnHeader();
            this.clhName = new System.Windows.Forms.ColumnHeader();
            this.clhInNo = new System.Windows.Forms.ColumnHeader();
            this.clhSex = new System.Windows.Forms.ColumnHeader();
            this.clhAge = new System.Windows.Forms.ColumnHeader();
            this.clhArea = new System.Windows.Forms.ColumnHeader();
            this.m_pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlTop
            // 
            this.m_pnlTop.Controls.Add(this.m_lblDoctor);
            this.m_pnlTop.Controls.Add(this.m_cmdRefresh);
            this.m_pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlTop.Height = 30;
            this.m_pnlTop.Name = "m_pnlTop";
            // 
            // m_lblDoctor
            // 
            this.m_lblDoctor.AutoSize = true;
            this.m_lblDoctor.Location = new System.Drawing.Point(6, 8);
            this.m_lblDoctor.Name = "m_lblDoctor";
            this.m_lblDoctor.Text = "医生：";
            // 
            // m_cmdRefresh
            // 
            this.m_cmdRefresh.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdRefresh.Location = new System.Drawing.Point(360, 3);
            this.m_cmdRefresh.Name = "m_cmdRefresh";
            this.m_cmdRefresh.Size = new System.Drawing.Size(80, 24);
            this.m_cmdRefresh.Text = "刷新";
            this.m_cmdRefresh.Click += new System.EventHandler(this.m_cmdRefresh_Click);
            // 
            // m_lsvPatient
            // 
            this.m_lsvPatient.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.clhBed, this.clhName, this.clhInNo, this.clhSex, this.clhAge, this.clhArea });
            this.m_lsvPatient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvPatient.FullRowSelect = true;
            this.m_lsvPatient.GridLines = true;
            this.m_lsvPatient.HideSelection = false;
            this.m_lsvPatient.MultiSelect = false;
            this.m_lsvPatient.Name = "m_lsvPatient";
            this.m_lsvPatient.View = System.Windows.Forms.View.Details;
            this.m_lsvPatient.SelectedIndexChanged += new System.EventHandler(this.m_lsvPatient_SelectedIndexChanged);
            this.clhBed.Text = "床号";
            this.clhBed.Width = 50;
            this.clhName.Text = "姓名";
            this.clhName.Width = 80;
            this.clhInNo.Text = "住院号";
            this.clhInNo.Width = 90;
            this.clhSex.Text = "性别";
            this.clhSex.Width = 40;
            this.clhAge.Text = "年龄";
            this.clhAge.Width = 50;
            this.clhArea.Text = "病区";
            this.clhArea.Width = 100;
            // 
            // frmListDoctor
            // 
            this.ClientSize = new System.Drawing.Size(450, 500);
            this.Controls.Add(this.m_lsvPatient);
            this.Controls.Add(this.m_pnlTop);
            this.Font = new System.Drawing.Font("宋体", 10.5f);
            this.Name = "frmListDoctor";
            this.Text = "医生病人列表";
            this.m_pnlTop.ResumeLayout(false);
            this.m_pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel m_pnlTop;
        private System.Windows.Forms.Label m_lblDoctor;
        private System.Windows.Forms.Button m_cmdRefresh;
        private System.Windows.Forms.ListView m_lsvPatient;
        private System.Windows.Forms.ColumnHeader clhBed;
        private System.Windows.Forms.ColumnHeader clhName;
        private System.Windows.Forms.ColumnHeader clhInNo;
        private System.Windows.Forms.ColumnHeader clhSex;
        private System.Windows.Forms.ColumnHeader clhAge;
        private System.Windows.Forms.ColumnHeader clhArea;
    }
}
