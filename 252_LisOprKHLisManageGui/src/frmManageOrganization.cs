using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Lis.ValueObject;

namespace Lis.Opr.KHLisManage.Gui
{
    /// <summary>
    /// 外送机构维护
    /// 左边机构列表，右边机构信息及其外送项目（从全部项目中添加）；数据处理都在 clsCtl_ManageOrganization 中。
    /// </summary>
    public partial class frmManageOrganization : frmMDI_Child_Base
    {
        private clsCtl_ManageOrganization m_objController;

        public frmManageOrganization()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.m_objController = new clsCtl_ManageOrganization();
            this.m_objController.Set_GUI_Apperance(this);
            base.objController = this.m_objController;
        }

        private void frmManageOrganization_Load(object sender, EventArgs e)
        {
            this.m_dgvOrgItem.DataSource = m_objController.m_dtOrgItem;
            m_mthRun(delegate { m_objController.m_mthGetInitInfo(); });
        }

        #region 界面信息
        /// <summary>
        /// 从界面取机构信息及其项目；机构名称为空时提示并返回 false
        /// </summary>
        internal bool m_blGetInfoFromView(out clsOrg p_objOrg, out clsOrgItem[] p_objOrgItemArr)
        {
            p_objOrg = null;
            p_objOrgItemArr = null;
            string strOrgName = this.m_txtOrgName.Text.Trim();
            if (string.IsNullOrEmpty(strOrgName))
            {
                MessageBox.Show("请输入机构名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_txtOrgName.Focus();
                return false;
            }
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            p_objOrg = new clsOrg();
            p_objOrg.strOrgid = this.m_txtOrgid.Text.Trim();
            p_objOrg.strOrgName = strOrgName;
            p_objOrg.strComment = this.m_txtOrgComment.Text.Trim();
            p_objOrg.strHjalririaid = strHjalririaID;

            List<clsOrgItem> lstItem = new List<clsOrgItem>();
            foreach (DataRow dr in m_objController.m_dtOrgItem.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                clsOrgItem objItem = new clsOrgItem();
                objItem.strItemid = dr["itemid_vchr"].ToString().Trim();
                objItem.strItemName = dr["item_name_vchr"].ToString().Trim();
                objItem.strPrice = dr["item_price_vchr"].ToString().Trim();
                objItem.strOrgid = p_objOrg.strOrgid;
                objItem.strHjalririaid = strHjalririaID;
                lstItem.Add(objItem);
            }
            p_objOrgItemArr = lstItem.ToArray();
            return true;
        }

        /// <summary>
        /// 清空机构信息，准备新增
        /// </summary>
        private void m_mthClearOrg()
        {
            this.m_txtOrgid.Clear();
            this.m_txtOrgName.Clear();
            this.m_txtOrgComment.Clear();
            m_objController.m_dtOrgItem = null;
            this.m_dgvOrgItem.DataSource = m_objController.m_dtOrgItem;
            this.m_cmdSaveOrg.Text = "保存";
            this.m_cmdSaveOrg.Enabled = true;
        }
        #endregion

        #region 事件
        private void m_dgvOrg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            m_mthRun(delegate { m_objController.m_mthAppSelectionChange(); });
        }

        private void m_cmdNew_Click(object sender, EventArgs e)
        {
            m_mthClearOrg();
            this.m_txtOrgName.Focus();
        }

        private void m_cmdSaveOrg_Click(object sender, EventArgs e)
        {
            m_mthRun(delegate { m_objController.m_lngSaveOrgInfo(); });
        }

        private void m_cmdDelOrg_Click(object sender, EventArgs e)
        {
            string strOrgid = this.m_txtOrgid.Text.Trim();
            if (string.IsNullOrEmpty(strOrgid))
            {
                return;
            }
            if (MessageBox.Show("确定删除机构“" + this.m_txtOrgName.Text.Trim() + "”？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            long lngRes = 0;
            m_mthRun(delegate { lngRes = m_objController.m_lngDelOrg(strOrgid); });
            if (lngRes > 0)
            {
                if (m_objController.m_dtOrg != null)
                {
                    foreach (DataRow dr in m_objController.m_dtOrg.Select("orgid_vchr = '" + strOrgid.Replace("'", "''") + "'"))
                    {
                        dr.Delete();
                    }
                    m_objController.m_dtOrg.AcceptChanges();
                }
                m_mthClearOrg();
            }
            else
            {
                MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 把全部项目中选中的项目加入机构项目（已有的不重复加入）
        /// </summary>
        private void m_cmdAddItem_Click(object sender, EventArgs e)
        {
            DataTable dtOrgItem = m_objController.m_dtOrgItem;
            foreach (DataGridViewRow dgr in this.m_dgvAllItem.SelectedRows)
            {
                DataRowView drv = dgr.DataBoundItem as DataRowView;
                if (drv == null)
                {
                    continue;
                }
                string strItemID = drv["itemid_vchr"].ToString().Trim();
                if (dtOrgItem.Select("itemid_vchr = '" + strItemID.Replace("'", "''") + "'").Length > 0)
                {
                    continue;
                }
                DataRow drNew = dtOrgItem.NewRow();
                drNew["itemid_vchr"] = strItemID;
                drNew["item_name_vchr"] = drv["item_name_vchr"];
                int intPrice;
                if (int.TryParse(drv["item_price_vchr"].ToString().Trim(), out intPrice))
                {
                    drNew["item_price_vchr"] = intPrice;
                }
                drNew["orgid_vchr"] = this.m_txtOrgid.Text.Trim();
                drNew["hjalririaid_vchr"] = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                dtOrgItem.Rows.Add(drNew);
            }
            this.m_dgvOrgItem.DataSource = dtOrgItem;
        }

        private void m_cmdRemoveItem_Click(object sender, EventArgs e)
        {
            List<DataRow> lstRemove = new List<DataRow>();
            foreach (DataGridViewRow dgr in this.m_dgvOrgItem.SelectedRows)
            {
                DataRowView drv = dgr.DataBoundItem as DataRowView;
                if (drv != null)
                {
                    lstRemove.Add(drv.Row);
                }
            }
            foreach (DataRow dr in lstRemove)
            {
                dr.Table.Rows.Remove(dr);
            }
        }

        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// 执行控制器操作，异常（如中间件不可用）提示后返回界面
        /// </summary>
        private void m_mthRun(MethodInvoker p_mthAction)
        {
            try
            {
                p_mthAction();
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(ex);
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
