using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 疫苗冲突设置: 显示冲突设置表(ztbl_conflict), 保存修改。
    /// 界面按控制类 clsCtl_SetConflict 所用的成员写成(原界面文件不在源码中)。
    /// </summary>
    public class frmSetConflict : frmMDI_Child_Base
    {
        private clsCtl_SetConflict m_objController;
        internal DataGridView m_dgvDetial;
        private Panel m_pnlBottom;
        private Button m_cmdSave;
        private Button m_cmdExit;

        public frmSetConflict()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.m_objController = new clsCtl_SetConflict();
            this.m_objController.Set_GUI_Apperance(this);
        }

        private void InitializeComponent()
        {
            this.m_dgvDetial = new DataGridView();
            this.m_pnlBottom = new Panel();
            this.m_cmdSave = new Button();
            this.m_cmdExit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDetial)).BeginInit();
            this.m_pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // m_dgvDetial
            this.m_dgvDetial.Dock = DockStyle.Fill;
            this.m_dgvDetial.Name = "m_dgvDetial";
            // m_cmdSave
            this.m_cmdSave.Location = new Point(8, 6);
            this.m_cmdSave.Size = new Size(80, 26);
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.Click += new EventHandler(this.m_cmdSave_Click);
            // m_cmdExit
            this.m_cmdExit.Location = new Point(96, 6);
            this.m_cmdExit.Size = new Size(80, 26);
            this.m_cmdExit.Text = "退出(&X)";
            this.m_cmdExit.Click += new EventHandler(this.m_cmdExit_Click);
            // m_pnlBottom
            this.m_pnlBottom.Controls.Add(this.m_cmdSave);
            this.m_pnlBottom.Controls.Add(this.m_cmdExit);
            this.m_pnlBottom.Dock = DockStyle.Bottom;
            this.m_pnlBottom.Height = 38;
            // frmSetConflict
            this.ClientSize = new Size(600, 420);
            this.Controls.Add(this.m_dgvDetial);
            this.Controls.Add(this.m_pnlBottom);
            this.Name = "frmSetConflict";
            this.Text = "疫苗冲突设置";
            this.Load += new EventHandler(this.frmSetConflict_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDetial)).EndInit();
            this.m_pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void frmSetConflict_Load(object sender, EventArgs e)
        {
            m_objController.m_mthGetBacterinCodeName();
            m_objController.m_mthGetConflicts();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            m_objController.m_mthSave();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
