namespace jalmeDor.Pe.Dict.Misc.Gui
{
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Gui;
    using PinkieControls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 导出专家测试用 excel 空表: 选择体检单位后列出其套餐与分组 (m_dgvEnterpriseDetail 的列即查询结果的列:
    /// entname_vchr, sername_vchr, entgroupname_vchr ...), 导出只含表头和下拉选项的 Excel 表 (clsCtl_ExpertEmptyExcel)。
    /// 由体检单位维护 (frmEnterprise) 打开, 带入当前单位的编码和名称。
    /// </summary>
    public class frmExpertEmptyExcel : frmMDI_Child_Base
    {
        private IContainer components = null;
        /// <summary>
        /// 打开时带入的单位编码
        /// </summary>
        internal string m_strEntCode = string.Empty;
        /// <summary>
        /// 打开时带入的单位名称
        /// </summary>
        internal string m_strEntName = string.Empty;
        private Panel panel1;
        private Label label1;
        internal ctlTextBoxItemSelected m_txtEnterprise;
        internal ButtonXP m_cmdExpert;
        internal ButtonXP btnExit;
        internal DataGridView m_dgvEnterpriseDetail;

        public frmExpertEmptyExcel(string p_strEntCode, string p_strEntName)
        {
            this.InitializeComponent();
            this.m_strEntCode = p_strEntCode;
            this.m_strEntName = p_strEntName;
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_ExpertEmptyExcel();
            this.objController.Set_GUI_Apperance(this);
        }

        private void frmExpertEmptyExcel_Load(object sender, EventArgs e)
        {
            ((clsCtl_ExpertEmptyExcel)this.objController).m_mthInit();
            ((clsCtl_ExpertEmptyExcel)this.objController).m_mthQueryEnterPrise();
        }

        private void m_txtEnterprise_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            ((clsCtl_ExpertEmptyExcel)this.objController).m_mthQueryEnterPrise();
        }

        private void m_cmdExpert_Click(object sender, EventArgs e)
        {
            ((clsCtl_ExpertEmptyExcel)this.objController).m_mthExport();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.m_txtEnterprise = new ctlTextBoxItemSelected();
            this.m_cmdExpert = new ButtonXP();
            this.btnExit = new ButtonXP();
            this.m_dgvEnterpriseDetail = new DataGridView();
            ((ISupportInitialize)(this.m_dgvEnterpriseDetail)).BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            // 
            // panel1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 16);
            this.label1.Text = "体检单位";
            this.m_txtEnterprise.Location = new Point(72, 12);
            this.m_txtEnterprise.Name = "m_txtEnterprise";
            this.m_txtEnterprise.Size = new Size(260, 21);
            this.m_txtEnterprise.TabIndex = 0;
            this.m_txtEnterprise.ItemSelectedChanged += new ItemSelectedEventHandler(this.m_txtEnterprise_ItemSelectedChanged);
            this.m_cmdExpert.Location = new Point(348, 9);
            this.m_cmdExpert.Name = "m_cmdExpert";
            this.m_cmdExpert.Size = new Size(90, 27);
            this.m_cmdExpert.TabIndex = 1;
            this.m_cmdExpert.Text = "导出(&E)";
            this.m_cmdExpert.Click += new EventHandler(this.m_cmdExpert_Click);
            this.btnExit.Location = new Point(444, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(90, 27);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "退出(&X)";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.m_txtEnterprise, this.m_cmdExpert, this.btnExit });
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(784, 46);
            // 
            // m_dgvEnterpriseDetail
            // 
            this.m_dgvEnterpriseDetail.AllowUserToAddRows = false;
            this.m_dgvEnterpriseDetail.AllowUserToDeleteRows = false;
            this.m_dgvEnterpriseDetail.BackgroundColor = SystemColors.Window;
            this.m_dgvEnterpriseDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvEnterpriseDetail.Dock = DockStyle.Fill;
            this.m_dgvEnterpriseDetail.Name = "m_dgvEnterpriseDetail";
            this.m_dgvEnterpriseDetail.ReadOnly = true;
            this.m_dgvEnterpriseDetail.RowTemplate.Height = 23;
            this.m_dgvEnterpriseDetail.TabIndex = 3;
            // 
            // frmExpertEmptyExcel
            // 
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(784, 461);
            base.Controls.Add(this.m_dgvEnterpriseDetail);
            base.Controls.Add(this.panel1);
            base.Name = "frmExpertEmptyExcel";
            this.Text = "导出专家测试用空表";
            base.Load += new EventHandler(this.frmExpertEmptyExcel_Load);
            ((ISupportInitialize)(this.m_dgvEnterpriseDetail)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
