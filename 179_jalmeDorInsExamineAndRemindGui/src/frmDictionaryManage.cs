using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    /// <summary>
    /// 医保智能监管字典管理: 字典下载/保存 (1961), 门慢门特病种下载/保存 (1360).
    /// 界面按控制器 clsCtl_DictionaryManage 所用成员写出.
    /// </summary>
    public class frmDictionaryManage : frmMDI_Child_Base
    {
        /// <summary>
        /// 医保类别: 默认市医保, ShowShengFenvelio 打开时为省直医保
        /// </summary>
        internal YBClassEnum ybEnum = YBClassEnum.ShiYiBao;
        internal TabControl tabMain;
        internal DataGridView dgvDictory;
        internal DataGridView dgvDisease;

        public frmDictionaryManage()
        {
            m_mthInitLayout();
        }

        /// <summary>
        /// 以省直医保打开
        /// </summary>
        public void ShowShengFenvelio()
        {
            ybEnum = YBClassEnum.ShengFenvelioYiBao;
            this.Show();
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

        private static Panel m_pnlButtons(EventHandler p_evtDownLoad, EventHandler p_evtSave)
        {
            Panel pnl = new Panel();
            pnl.Dock = DockStyle.Top;
            pnl.Height = 36;
            Button btnDownLoad = new Button();
            btnDownLoad.Location = new Point(8, 6);
            btnDownLoad.Size = new Size(75, 24);
            btnDownLoad.Text = "下载";
            btnDownLoad.Click += p_evtDownLoad;
            Button btnSave = new Button();
            btnSave.Location = new Point(90, 6);
            btnSave.Size = new Size(75, 24);
            btnSave.Text = "保存";
            btnSave.Click += p_evtSave;
            pnl.Controls.Add(btnDownLoad);
            pnl.Controls.Add(btnSave);
            return pnl;
        }

        private void m_mthInitLayout()
        {
            this.SuspendLayout();
            this.Text = "医保智能监管字典管理";
            this.ClientSize = new Size(990, 560);
            this.tabMain = new TabControl();
            this.tabMain.Dock = DockStyle.Fill;

            TabPage tpDictory = new TabPage("字典信息");
            this.dgvDictory = m_dgvNew("dgvDictory");
            tpDictory.Controls.Add(this.dgvDictory);
            tpDictory.Controls.Add(m_pnlButtons(new EventHandler(this.btnDownLoadDictionary_Click), new EventHandler(this.btnSaveDictory_Click)));

            TabPage tpDisease = new TabPage("门慢门特病种");
            this.dgvDisease = m_dgvNew("dgvDisease");
            tpDisease.Controls.Add(this.dgvDisease);
            tpDisease.Controls.Add(m_pnlButtons(new EventHandler(this.btnDownLoadDisease_Click), new EventHandler(this.btnSaveDisease_Click)));

            this.tabMain.TabPages.AddRange(new TabPage[] { tpDictory, tpDisease });
            this.Controls.Add(this.tabMain);
            this.Load += new EventHandler(this.frmDictionaryManage_Load);
            this.ResumeLayout(false);
        }

        private void frmDictionaryManage_Load(object sender, EventArgs e)
        {
            if (ybEnum == YBClassEnum.ShengFenvelioYiBao)
            {
                this.Text = "【省直】" + this.Text;
            }
            m_objCtl.m_mthInit();
        }

        private void btnDownLoadDictionary_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthDownLoadDictionary();
        }

        private void btnSaveDictory_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthSaveDictory();
        }

        private void btnDownLoadDisease_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthDownLoadDisease();
        }

        private void btnSaveDisease_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthSaveDisease();
        }
    }
}
