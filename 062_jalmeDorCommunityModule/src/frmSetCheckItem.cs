using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 设置体检计划的体检项目(控制类 clsCtl_SetCheckItem)
    /// </summary>
    public class frmSetCheckItem : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private clsCtl_SetCheckItem m_objController;
        /// <summary>体检计划编号</summary>
        internal string m_strCheckSchemeId;
        /// <summary>为 true 时不处理勾选变化(控制类批量设置勾选时)</summary>
        internal bool m_blnIsIgnoreCheckChangeed;
        /// <summary>全部体检项目</summary>
        internal ListView m_lsvCheckItem;
        /// <summary>计划的体检项目</summary>
        internal DataGridView m_dgvDetail;
        private Button m_cmdSave;
        private Button m_cmdExit;

        public override void CreateController()
        {
            this.m_objController = new clsCtl_SetCheckItem();
            this.m_objController.Set_GUI_Apperance(this);
        }

        public frmSetCheckItem(string p_strCheckSchemeId)
        {
            m_strCheckSchemeId = p_strCheckSchemeId;

            this.Text = "设置体检项目";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(640, 420);

            m_lsvCheckItem = new ListView();
            m_lsvCheckItem.View = View.Details;
            m_lsvCheckItem.CheckBoxes = true;
            m_lsvCheckItem.FullRowSelect = true;
            m_lsvCheckItem.HideSelection = false;
            m_lsvCheckItem.Columns.Add("体检项目", 160);
            m_lsvCheckItem.Columns.Add("备注", 120);
            m_lsvCheckItem.Location = new Point(8, 8);
            m_lsvCheckItem.Size = new Size(300, 364);
            m_lsvCheckItem.ItemChecked += new ItemCheckedEventHandler(m_lsvCheckItem_ItemChecked);

            m_dgvDetail = new DataGridView();
            m_dgvDetail.AutoGenerateColumns = false;
            m_dgvDetail.AllowUserToAddRows = false;
            m_dgvDetail.AllowUserToDeleteRows = false;
            m_dgvDetail.RowHeadersVisible = false;
            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
            colName.Name = "m_colDeItemName";
            colName.HeaderText = "计划体检项目";
            colName.DataPropertyName = "itemname_vchr";
            colName.ReadOnly = true;
            colName.Width = 180;
            DataGridViewTextBoxColumn colOrder = new DataGridViewTextBoxColumn();
            colOrder.Name = "m_colDePrintOrder";
            colOrder.HeaderText = "打印顺序";
            colOrder.DataPropertyName = "printorder_int";
            colOrder.Width = 80;
            m_dgvDetail.Columns.AddRange(new DataGridViewColumn[] { colName, colOrder });
            m_dgvDetail.Location = new Point(316, 8);
            m_dgvDetail.Size = new Size(316, 364);

            m_cmdSave = new Button();
            m_cmdSave.Text = "保存";
            m_cmdSave.Location = new Point(472, 384);
            m_cmdSave.Click += new EventHandler(m_cmdSave_Click);
            m_cmdExit = new Button();
            m_cmdExit.Text = "退出";
            m_cmdExit.Location = new Point(556, 384);
            m_cmdExit.Click += new EventHandler(m_cmdExit_Click);

            this.Controls.AddRange(new Control[] { m_lsvCheckItem, m_dgvDetail, m_cmdSave, m_cmdExit });
            this.Load += new EventHandler(frmSetCheckItem_Load);
        }

        private void frmSetCheckItem_Load(object sender, EventArgs e)
        {
            m_objController.m_mthGetCheckItem();
            m_objController.m_mthGetSchemeItem(m_strCheckSchemeId);
        }

        /// <summary>
        /// 勾选: 加入计划项目(流水号 -1 表示未保存); 取消勾选: 移出计划项目
        /// </summary>
        private void m_lsvCheckItem_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (m_blnIsIgnoreCheckChangeed)
                return;
            if (e.Item.Checked)
            {
                clsPECheckItem_VO objVO = e.Item.Tag as clsPECheckItem_VO;
                m_objController.m_mthAddNewDefault(-1, m_strCheckSchemeId, e.Item.Name, objVO == null ? e.Item.Text : objVO.m_strItemName_vchr);
                m_dgvDetail.DataSource = m_objController.m_dtSchemeItem;
            }
            else
            {
                m_objController.m_mthDelDefault(e.Item.Name);
            }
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
