/*
 * Looks up patient rows for a form's grid, then links the current resident record to a chosen
 * patient or removes that link. Each method calls the domain object and treats a long result of
 * zero or less as failure. It reports the outcome in a message box. On success it copies the
 * stored values into m_objCurrentInhabitant and the form's checkbox, so the screen matches the
 * database without a reload.
 */
#region 命名空间引用
using System;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;
using System.Data;
#endregion

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Controller for linking a resident's health record to a hjalriria patient. Set_GUI_Apperance
    /// must run before any method here, because each one writes to the view.
    /// </summary>
    internal  class clsCtl_RelaWithHIS : clsController_Base
    {
        #region 变量声明
        private frmRelaWithHIS m_objView;
        private clsDcl_RelaWithHIS m_objDomain;
        /// <summary>
        /// Holds the table from the last query. It is set to null after a failed query, so the grid
        /// is then emptied.
        /// </summary>
        internal DataTable m_dtPatient = null;
        /// <summary>
        /// The caller must set this before linking or unlinking, because both success branches
        /// write into it.
        /// </summary>
        internal clsInhabitantRecord_VO m_objCurrentInhabitant = null;
        #endregion

        #region GUI外观视图
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView = (frmRelaWithHIS)frmMDI_Child_Base_in;
        }
        #endregion

        #region 构造函数
        public clsCtl_RelaWithHIS()
        {
            this.m_objDomain = new clsDcl_RelaWithHIS();
        }
        #endregion

        //获取患者信息
        internal void m_mthGetPatientInfo(string p_strCondition,object[] p_objParamsArr,DbType[] p_dtParamType)
        {
            // The out argument writes m_dtPatient directly, so on failure any table the domain
            // left there is replaced with null on the next line.
            if (this.m_objDomain.m_lngGetPatientInfo(p_strCondition,p_objParamsArr,p_dtParamType, out this.m_dtPatient) <= 0)
            {
                MessageBox.Show("获取关联信息失败！", "与HIS关联", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_dtPatient = null;
            }
            // The null check stops the "no records" message from also showing after a failure. An
            // empty table is still bound, so the grid shows no rows.
            if (m_dtPatient != null && m_dtPatient.Rows.Count <= 0)
            {
                MessageBox.Show("没有找到相关记录！", "与HIS关联", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Binding null after a failure clears the grid instead of leaving the previous result
            // on screen.
            this.m_objView.m_dbvReWithHIS.DataSource = m_dtPatient;
        }

        //更新关联信息
        internal void m_mthUpdateReWithHIS(long p_lngSeqId, string p_strPatientId, string p_strPatientCardId, int p_intIsIsReLevancy)
        {
            if (this.m_objDomain.m_lngUpdateReWithHIS(p_lngSeqId, p_strPatientId, p_strPatientCardId, p_intIsIsReLevancy) <= 0)
            {
                MessageBox.Show("关联失败！", "与HIS关联", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("关联成功！", "与HIS关联", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // A link sets the flag to 1, and the cancel path below sets it back to 0 with
                // empty ids.
                this.m_objCurrentInhabitant.m_strPATIENTID_CHR = p_strPatientId;
                this.m_objCurrentInhabitant.m_strPATIENTCARDID_CHR = p_strPatientCardId;
                this.m_objCurrentInhabitant.m_intISRELEVANCY_INT = 1;
                this.m_objView.m_chkIsReWithHIS.Checked = true;
            }
        }

        //取消关联
        internal void m_mthCancleUpdateReWithHIS(long p_lngSeqId)
        {
            // Unlinking reuses the update call with empty patient and card ids and flag 0.
            if (this.m_objDomain.m_lngUpdateReWithHIS(p_lngSeqId,"","",0) <= 0)
            {
                MessageBox.Show("取消关联失败！", "与HIS关联", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("取消关联成功！", "与HIS关联", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_objCurrentInhabitant.m_strPATIENTID_CHR = "";
                this.m_objCurrentInhabitant.m_strPATIENTCARDID_CHR = "";
                this.m_objCurrentInhabitant.m_intISRELEVANCY_INT = 0;
                this.m_objView.m_chkIsReWithHIS.Checked = false;
            }
        }
    }
}
