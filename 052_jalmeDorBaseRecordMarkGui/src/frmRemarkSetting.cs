using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Base.RecordMark.Gui
{
    /// <summary>
    /// 批注设置: 列出本院的批注设置 (clsCtl_RemarkSetting.m_mthInitView 填充 m_dgvRemarkSetting)
    /// </summary>
    public class frmRemarkSetting : frmMDI_Child_Base
    {
        private System.ComponentModel.IContainer components = null;
        internal DataGridView m_dgvRemarkSetting;

        public frmRemarkSetting()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_RemarkSetting();
            this.objController.Set_GUI_Apperance(this);
        }

        private void frmRemarkSetting_Load(object sender, EventArgs e)
        {
            ((clsCtl_RemarkSetting)this.objController).m_mthInitView();
        }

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
            this.m_dgvRemarkSetting = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvRemarkSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dgvRemarkSetting
            // 
            this.m_dgvRemarkSetting.AllowUserToAddRows = false;
            this.m_dgvRemarkSetting.AllowUserToDeleteRows = false;
            this.m_dgvRemarkSetting.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.m_dgvRemarkSetting.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvRemarkSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvRemarkSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvRemarkSetting.Location = new System.Drawing.Point(0, 0);
            this.m_dgvRemarkSetting.Name = "m_dgvRemarkSetting";
            this.m_dgvRemarkSetting.ReadOnly = true;
            this.m_dgvRemarkSetting.RowTemplate.Height = 23;
            this.m_dgvRemarkSetting.Size = new System.Drawing.Size(784, 461);
            this.m_dgvRemarkSetting.TabIndex = 0;
            // 
            // frmRemarkSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.m_dgvRemarkSetting);
            this.Name = "frmRemarkSetting";
            this.Text = "批注设置";
            this.Load += new System.EventHandler(this.frmRemarkSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvRemarkSetting)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
