using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.Collect.Gui
{
    /// <summary>
    /// 住院标本采集
    /// 按病区查询住院申请标本，采集选中标本，登记外送机构；数据处理都在 clsCtl_BIHSampleCollection 中。
    /// </summary>
    public partial class frmBIHSampleCollection : frmMDI_Child_Base
    {
        private clsCtl_BIHSampleCollection m_objController;

        /// <summary>
        /// 操作员ID（当前登录员工）
        /// </summary>
        internal string m_strLoginID;

        public frmBIHSampleCollection()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.m_objController = new clsCtl_BIHSampleCollection();
            this.m_objController.Set_GUI_Apperance(this);
            base.objController = this.m_objController;
        }

        private void frmBIHSampleCollection_Load(object sender, EventArgs e)
        {
            if (clsGlobalValueTool.m_ObjGlobalEmployee != null)
            {
                m_strLoginID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            }
            this.m_dtpFromDate.Value = DateTime.Today;
            this.m_dtpToDate.Value = DateTime.Today;
            this.m_dtpCollectionTime.Value = DateTime.Now;
            this.m_cboStatus.SelectedIndex = 0;
            m_mthRun(delegate
            {
                // 病区：第一项“全部”
                clsBIHArea[] objAreaArr = null;
                m_objController.m_lngFindArea("", out objAreaArr);
                clsBIHArea objAll = new clsBIHArea();
                objAll.m_strAreaName = "全部";
                this.m_cboArea.Items.Add(objAll);
                if (objAreaArr != null)
                {
                    this.m_cboArea.Items.AddRange(objAreaArr);
                }
                this.m_cboArea.DisplayMember = "m_strAreaName";
                this.m_cboArea.SelectedIndex = 0;

                DataTable dtOrg = null;
                m_objController.m_mthGetOrg(out dtOrg);
                if (dtOrg != null && dtOrg.Rows.Count > 0)
                {
                    this.m_cboOrg.DisplayMember = "org_name_vchr";
                    this.m_cboOrg.ValueMember = "orgid_vchr";
                    this.m_cboOrg.DataSource = dtOrg;
                }
            });
        }

        private void m_btnQuery_Click(object sender, EventArgs e)
        {
            string strAreaID = "";
            clsBIHArea objArea = this.m_cboArea.SelectedItem as clsBIHArea;
            if (objArea != null)
            {
                strAreaID = objArea.m_strAreaID;
            }
            // 0 未采集、1 已采集、2 全部
            int intStatus = this.m_cboStatus.SelectedIndex;
            m_mthRun(delegate
            {
                DataTable dtResult = null;
                m_objController.m_lngGetBIHQuery(this.m_dtpFromDate.Value.ToString("yyyy-MM-dd 00:00:00"),
                    this.m_dtpToDate.Value.ToString("yyyy-MM-dd 23:59:59"), strAreaID, intStatus,
                    this.m_txtPatientName.Text.Trim(), this.m_txtPatientCardID.Text.Trim(),
                    this.m_txtHosipitalNO.Text.Trim(), this.m_txtBedNo.Text.Trim(), out dtResult);
                m_objController.m_dtSampleList = dtResult;
                this.m_dgAppList.DataSource = dtResult;
            });
        }

        private void m_btnCollect_Click(object sender, EventArgs e)
        {
            if (this.m_dgAppList.SelectedRows.Count <= 0)
            {
                return;
            }
            m_mthRun(delegate { m_objController.m_mthSetCollect(); });
            m_btnQuery_Click(null, null);
        }

        private void m_btnSaveOrg_Click(object sender, EventArgs e)
        {
            if (this.m_dgAppList.SelectedRows.Count <= 0 || this.m_cboOrg.SelectedValue == null)
            {
                return;
            }
            string strOrgID = this.m_cboOrg.SelectedValue.ToString();
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            long lngRes = 0;
            m_mthRun(delegate
            {
                foreach (DataGridViewRow dgr in this.m_dgAppList.SelectedRows)
                {
                    lngRes = m_objController.m_lngSaveOrg(strOrgID, dgr.Cells["m_colSampleID"].Value.ToString(), strHjalririaID);
                    if (lngRes <= 0)
                    {
                        break;
                    }
                }
            });
            MessageBox.Show(lngRes > 0 ? "外送机构已保存" : "保存外送机构失败！", "住院标本采集", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void m_btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
                MessageBox.Show(ex.Message, "住院标本采集", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
