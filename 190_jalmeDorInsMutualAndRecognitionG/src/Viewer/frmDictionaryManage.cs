using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.MutualAndRecognition.Gui.Controller;

namespace jalmeDor.Ins.MutualAndRecognition.Gui
{
    /// <summary>
    /// 互认平台字典查询: 检验项目(类别树+明细)、机构人员、检查项目(分页)
    /// </summary>
    public class frmDictionaryManage : frmMDI_Child_Base
    {
        internal TabControl tabMain;
        internal TreeView tv;
        internal DataGridView dgvDisease;
        internal DataGridView dgvEmployee;
        internal TextBox txtJGPage;
        internal TextBox txtJGCount;
        internal DataGridView dgvDictory;
        internal TextBox txtJCPage;
        internal TextBox txtJCCount;

        public frmDictionaryManage()
        {
            m_mthInitLayout();
        }

        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_DictionaryManage();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_DictionaryManage m_objCtl
        {
            get { return (clsCtl_DictionaryManage)this.objController; }
        }

        private static DataGridView m_dgvNew(string p_strName)
        {
            DataGridView dgv = new DataGridView();
            dgv.Name = p_strName;
            dgv.Dock = DockStyle.Fill;
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            return dgv;
        }

        private static Panel m_pnlPager(string p_strQuery, TextBox p_txtPage, TextBox p_txtCount, EventHandler p_evtQuery)
        {
            Panel pnl = new Panel();
            pnl.Dock = DockStyle.Top;
            pnl.Height = 36;
            Label lblPage = new Label();
            lblPage.AutoSize = true;
            lblPage.Location = new Point(8, 11);
            lblPage.Text = "页码:";
            p_txtPage.Location = new Point(48, 7);
            p_txtPage.Size = new Size(50, 21);
            p_txtPage.Text = "1";
            Label lblCount = new Label();
            lblCount.AutoSize = true;
            lblCount.Location = new Point(106, 11);
            lblCount.Text = "每页条数:";
            p_txtCount.Location = new Point(170, 7);
            p_txtCount.Size = new Size(50, 21);
            p_txtCount.Text = "100";
            Button btn = new Button();
            btn.Location = new Point(230, 6);
            btn.Size = new Size(75, 24);
            btn.Text = p_strQuery;
            btn.Click += p_evtQuery;
            pnl.Controls.AddRange(new Control[] { lblPage, p_txtPage, lblCount, p_txtCount, btn });
            return pnl;
        }

        private void m_mthInitLayout()
        {
            this.SuspendLayout();
            this.Text = "互认平台字典查询";
            this.ClientSize = new Size(990, 560);
            this.tabMain = new TabControl();
            this.tabMain.Dock = DockStyle.Fill;

            // 检验项目
            TabPage tpJyxm = new TabPage("检验项目");
            this.tv = new TreeView();
            this.tv.Name = "tv";
            this.tv.Dock = DockStyle.Left;
            this.tv.Width = 300;
            this.tv.HideSelection = false;
            this.tv.AfterSelect += new TreeViewEventHandler(this.tv_AfterSelect);
            this.dgvDisease = m_dgvNew("dgvDisease");
            Panel pnlJyxm = new Panel();
            pnlJyxm.Dock = DockStyle.Top;
            pnlJyxm.Height = 36;
            Button btnJyxm = new Button();
            btnJyxm.Location = new Point(8, 6);
            btnJyxm.Size = new Size(75, 24);
            btnJyxm.Text = "查询";
            btnJyxm.Click += new EventHandler(this.btnQueryJyxm_Click);
            pnlJyxm.Controls.Add(btnJyxm);
            tpJyxm.Controls.Add(this.dgvDisease);
            tpJyxm.Controls.Add(this.tv);
            tpJyxm.Controls.Add(pnlJyxm);

            // 机构人员
            TabPage tpJgry = new TabPage("机构人员");
            this.txtJGPage = new TextBox();
            this.txtJGPage.Name = "txtJGPage";
            this.txtJGCount = new TextBox();
            this.txtJGCount.Name = "txtJGCount";
            this.dgvEmployee = m_dgvNew("dgvEmployee");
            tpJgry.Controls.Add(this.dgvEmployee);
            tpJgry.Controls.Add(m_pnlPager("查询", this.txtJGPage, this.txtJGCount, new EventHandler(this.btnQueryJgry_Click)));

            // 检查项目
            TabPage tpJcxm = new TabPage("检查项目");
            this.txtJCPage = new TextBox();
            this.txtJCPage.Name = "txtJCPage";
            this.txtJCCount = new TextBox();
            this.txtJCCount.Name = "txtJCCount";
            this.dgvDictory = m_dgvNew("dgvDictory");
            tpJcxm.Controls.Add(this.dgvDictory);
            tpJcxm.Controls.Add(m_pnlPager("查询", this.txtJCPage, this.txtJCCount, new EventHandler(this.btnQueryJcxm_Click)));

            this.tabMain.TabPages.AddRange(new TabPage[] { tpJyxm, tpJgry, tpJcxm });
            this.Controls.Add(this.tabMain);
            this.ResumeLayout(false);
        }

        private void btnQueryJyxm_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthQueryJyxm();
        }

        private void btnQueryJgry_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthQueryJgry();
        }

        private void btnQueryJcxm_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthQueryJcxm();
        }

        /// <summary>
        /// 选中检验项目节点时显示其明细(节点 Tag 为该项目的一行表)
        /// </summary>
        private void tv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.dgvDisease.DataSource = e.Node == null ? null : e.Node.Tag as DataTable;
        }
    }
}
