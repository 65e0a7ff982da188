using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.Collect.Gui
{
    /// <summary>
    /// 标本采集
    /// 查询申请单标本，绑定条码、采集/取消采集、急诊标志、打印条码；数据处理都在 clsCtl_SampleCollection 中。
    /// 列表第一列为勾选列（"T" 表示勾选）。
    /// </summary>
    public partial class frmSampleCollection : frmMDI_Child_Base
    {
        private clsCtl_SampleCollection m_objController;

        /// <summary>
        /// 提示框标题
        /// </summary>
        internal string MESSAGETITLE = "检验采集信息提示";
        /// <summary>
        /// 操作员ID（当前登录员工）
        /// </summary>
        internal string m_strLoginID;
        /// <summary>
        /// 为 true 时“确认”按重绑处理
        /// </summary>
        internal bool blnReBind = false;
        /// <summary>
        /// 控制器改写列表行时置为 false，此时不响应选择改变
        /// </summary>
        internal bool blnChanged = true;
        /// <summary>
        /// 采集方式：非 0 时打印未打印过的申请单按未采集状态提交
        /// </summary>
        internal int intCollectType = 0;
        /// <summary>
        /// 非空时只显示 lstRoleToSampleType 中的标本类型
        /// </summary>
        internal string str4022 = null;
        /// <summary>
        /// 当前角色可见的标本类型ID
        /// </summary>
        internal List<string> lstRoleToSampleType = new List<string>();

        public frmSampleCollection()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.m_objController = new clsCtl_SampleCollection();
            this.m_objController.Set_GUI_Apperance(this);
            base.objController = this.m_objController;
        }

        #region 窗体事件
        private void frmSampleCollection_Load(object sender, EventArgs e)
        {
            if (clsGlobalValueTool.m_ObjGlobalEmployee != null)
            {
                m_strLoginID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            }
            if (clsGlobalValueTool.m_OblGlobalHjalriria != null)
            {
                m_objController.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            }
            m_mthInitPhysiological();
            this.m_dtpFromDate.Value = DateTime.Today;
            this.m_dtpToDate.Value = DateTime.Today;
            this.m_dtpSamplingDate.Value = DateTime.Now;
            m_objController.m_mthInit();
        }

        /// <summary>
        /// 生理情况：默认“无”（ID为空）
        /// </summary>
        private void m_mthInitPhysiological()
        {
            DataTable dtPhysiological = new DataTable();
            dtPhysiological.Columns.Add("physiologicalid_vchr", typeof(string));
            dtPhysiological.Columns.Add("physiologicalname_vchr", typeof(string));
            dtPhysiological.Rows.Add("", "无");
            this.cboPhysiological.DisplayMember = "physiologicalname_vchr";
            this.cboPhysiological.ValueMember = "physiologicalid_vchr";
            this.cboPhysiological.DataSource = dtPhysiological;
        }
        #endregion

        #region 显示标本详细信息
        /// <summary>
        /// 显示标本详细信息
        /// </summary>
        internal void m_mthSetSampleInfo(clsSampleInfo p_objSampleInfo)
        {
            if (p_objSampleInfo == null)
            {
                return;
            }
            this.m_txtPatientName.Text = p_objSampleInfo.m_strPatientName;
            this.m_txtSex.Text = p_objSampleInfo.m_strSex;
            this.m_txtAge.Text = p_objSampleInfo.m_strAge;
            this.m_txtAppDept.Text = p_objSampleInfo.m_strAppDeptName;
            this.m_txtBedNo.Text = p_objSampleInfo.m_strBedNo;
            this.m_txtSampleType.Text = p_objSampleInfo.m_strSampleType;
            this.m_txtCheckContent.Text = p_objSampleInfo.m_strCheckContent;
            if (p_objSampleInfo.m_strIsEmergency == "1")
            {
                this.m_txtFlagEmergency.Text = "急诊";
                this.m_txtFlagEmergency.ForeColor = Color.Red;
            }
            else
            {
                this.m_txtFlagEmergency.Text = "";
                this.m_txtFlagEmergency.ForeColor = Color.Black;
            }
            DateTime dtmCollect;
            if (!string.IsNullOrEmpty(p_objSampleInfo.m_strCollectDate) && DateTime.TryParse(p_objSampleInfo.m_strCollectDate, out dtmCollect))
            {
                this.m_dtpSamplingDate.Value = dtmCollect;
            }
            else
            {
                this.m_dtpSamplingDate.Value = DateTime.Now;
            }
            if (!string.IsNullOrEmpty(p_objSampleInfo.m_strPhysiologicalid))
            {
                this.cboPhysiological.SelectedValue = p_objSampleInfo.m_strPhysiologicalid;
            }
            // 已绑定条码的标本只能重绑
            this.m_txtBarCode.Text = p_objSampleInfo.m_strBarcode;
            bool blnHasBarcode = !string.IsNullOrEmpty(p_objSampleInfo.m_strBarcode);
            this.m_txtBarCode.ReadOnly = blnHasBarcode;
            this.m_dtpSamplingDate.Enabled = !blnHasBarcode;
            this.m_btnConfirm.Enabled = !blnHasBarcode;
            this.m_cmdReBinding.Enabled = blnHasBarcode;
        }
        #endregion

        #region 查询
        private void m_btnQuery_Click(object sender, EventArgs e)
        {
            m_mthRun(delegate { m_objController.m_mthQuerySampleInfo(); });
        }

        private void m_dgSampleList_SelectionChanged(object sender, EventArgs e)
        {
            if (!blnChanged || !this.m_dgSampleList.Enabled)
            {
                return;
            }
            m_mthRun(delegate { m_objController.m_mthQuerySampleDetailInfo(); });
        }

        private void m_dgSampleList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 0)
            {
                return;
            }
            DataGridViewCell cell = this.m_dgSampleList.Rows[e.RowIndex].Cells[0];
            cell.Value = Convert.ToString(cell.Value) == "T" ? "F" : "T";
        }

        private void chkSelectAll_Click(object sender, EventArgs e)
        {
            string strValue = this.chkSelectAll.Checked ? "T" : "F";
            foreach (DataGridViewRow dgr in this.m_dgSampleList.Rows)
            {
                dgr.Cells[0].Value = strValue;
            }
        }

        /// <summary>
        /// 勾选的行；未勾选任何行时取选中的行
        /// </summary>
        private List<DataGridViewRow> m_lstGetCheckedRows()
        {
            List<DataGridViewRow> lstRows = new List<DataGridViewRow>();
            foreach (DataGridViewRow dgr in this.m_dgSampleList.Rows)
            {
                if (Convert.ToString(dgr.Cells[0].Value) == "T")
                {
                    lstRows.Add(dgr);
                }
            }
            if (lstRows.Count == 0)
            {
                foreach (DataGridViewRow dgr in this.m_dgSampleList.SelectedRows)
                {
                    lstRows.Add(dgr);
                }
            }
            return lstRows;
        }
        #endregion

        #region 条码绑定、重绑、急诊
        private void m_txtBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !this.m_txtBarCode.ReadOnly)
            {
                m_btnConfirm_Click(null, null);
            }
        }

        private void m_btnConfirm_Click(object sender, EventArgs e)
        {
            blnReBind = false;
            m_mthRun(delegate { m_objController.m_mthUpdateBarcode(); });
        }

        private void m_cmdReBinding_Click(object sender, EventArgs e)
        {
            blnReBind = true;
            try
            {
                long lngRes = 0;
                m_mthRun(delegate { lngRes = m_objController.m_mthUpdateBarcode(); });
                if (lngRes > 0)
                {
                    MessageBox.Show("重绑成功", MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            finally
            {
                blnReBind = false;
            }
        }

        private void m_btnEmergency_Click(object sender, EventArgs e)
        {
            m_mthRun(delegate { m_objController.m_mthUpdateEmergency(); });
        }
        #endregion

        #region 采集、取消采集、打印
        private void m_btnCollect_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> lstRows = m_lstGetCheckedRows();
            m_mthRun(delegate
            {
                foreach (DataGridViewRow dgr in lstRows)
                {
                    m_objController.m_mthUpdateCollect(dgr);
                }
            });
        }

        private void m_btnCancelCollect_Click(object sender, EventArgs e)
        {
            List<string> lstSampleID = new List<string>();
            foreach (DataGridViewRow dgr in m_lstGetCheckedRows())
            {
                lstSampleID.Add(dgr.Cells["m_colSampleID"].Value.ToString());
            }
            if (lstSampleID.Count == 0)
            {
                return;
            }
            if (MessageBox.Show("确定取消选中标本的采集？", MESSAGETITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            if (!m_objController.m_blnCancelCollect(lstSampleID))
            {
                MessageBox.Show("取消采集失败！", MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> lstRows = m_lstGetCheckedRows();
            m_mthRun(delegate
            {
                foreach (DataGridViewRow dgr in lstRows)
                {
                    m_objController.m_mthPrint(dgr.Cells["m_colSampleID"].Value.ToString(), "");
                    m_objController.m_mthUpdatePrintApp(dgr);
                }
            });
        }

        private void m_btnPreview_Click(object sender, EventArgs e)
        {
            if (this.m_dgSampleList.SelectedRows.Count <= 0)
            {
                return;
            }
            string strSampleID = this.m_dgSampleList.SelectedRows[0].Cells["m_colSampleID"].Value.ToString();
            m_mthRun(delegate { m_objController.m_mthPrintView(strSampleID, ""); });
        }

        private void m_btnClose_Click(object sender, EventArgs e)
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
                MessageBox.Show(ex.Message, MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
