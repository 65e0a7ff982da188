/*
 * Controller between the sample collection form and its domain object. Most methods pass their
 * arguments to clsDcl_BIHSampleCollection and return its long result code and out values
 * unchanged; two wrap the call so that an exception becomes a result of 0. Set_GUI_Apperance must
 * run before m_mthSetCollect, which reads the grid selection, the time picker and the login ID
 * from the stored form. m_mthSetCollect records collection for each selected row through a
 * separate clsDcl_SampleCollection rather than the shared domain object.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Lis.Opr.Collect.Gui;
using jalmeDor.Lis.ValueObject;
using System.Windows.Forms;


namespace jalmeDor.Lis.Opr.Collect.Gui
{
    #region jalmeDor Source Code

    public class clsCtl_BIHSampleCollection : jalmeDor.Base.Gui.clsController_Base
    {
        private frmBIHSampleCollection m_objViewer;
        private clsDcl_BIHSampleCollection m_objDomain;
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws if the form passed in is not a frmBIHSampleCollection, so this
            // controller only works with that form.
            m_objViewer = (frmBIHSampleCollection)frmMDI_Child_Base_in;
        }

        internal DataTable m_dtSampleList = null;
        internal string m_strHjalririaID = null;

        public clsCtl_BIHSampleCollection()
        {
            this.m_objDomain = new clsDcl_BIHSampleCollection();
        }
        public long m_lngFindArea(string strCode,out clsBIHArea[] p_objResultArr)
        {
            return m_objDomain.m_lngFindArea(strCode, out p_objResultArr);
        }
        /// <summary>
        /// 获取样本检验备注
        /// </summary>
        /// <param name="p_ApplicationID">申请单ID</param>
        /// <param name="p_objSampleGroupVOArr">样本组VO数组</param>
        public long m_lngGetSampleRemark(string p_ApplicationID, out clsSampleGroup_VO[] p_objSampleGroupVOArr)
        {
            // A domain result of 0 or less becomes -1; an exception becomes 0 with a null array,
            // so callers can tell a failed call from a thrown one.
            long lngRes = 0;
            p_objSampleGroupVOArr = null;
            try
            {
                lngRes = m_objDomain.m_lngGetSampleRemark(p_ApplicationID, out p_objSampleGroupVOArr);
                if (lngRes <= 0)
                    return -1;
            }
            catch
            {
                lngRes = 0;
                p_objSampleGroupVOArr = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Takes only the first sample the domain returns for this ID. A positive result with an
        /// empty or null array still returns that result but leaves p_objSampleVO null, so callers
        /// must check the VO as well as the code. Any exception returns 0.
        /// </summary>
        public long m_lngGetSampleBySampleID(string p_strSampleID, out clsT_OPR_LIS_SAMPLE_VO p_objSampleVO)
        {
            long lngRes = 0;
            p_objSampleVO = null;
            clsT_OPR_LIS_SAMPLE_VO[] p_objHasNotCollArr = null;
            try
            {
                lngRes = this.m_objDomain.m_lngGetSampleVOArrBySampleID(p_strSampleID, out p_objHasNotCollArr);
                if (lngRes > 0)
                {
                    if (p_objHasNotCollArr != null && p_objHasNotCollArr.Length > 0)
                    {
                        p_objSampleVO = p_objHasNotCollArr[0];
                    }
                }
                return lngRes;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 大病历中获取采集结果
        /// </summary>
        /// <param name="p_strFromDate"></param>
        /// <param name="p_strToDate"></param>
        /// <param name="p_strAppDeptID"></param>
        /// <param name="p_intStatus"></param>
        /// <param name="p_strPatientName"></param>
        /// <param name="p_strPatientCardID"></param>
        /// <param name="p_strHosipitalNO"></param>
        /// <param name="bedNo"></param>
        /// <param name="p_dtResult"></param>
        public long m_lngGetBIHQuery(string p_strFromDate, string p_strToDate, string p_strAppDeptID, int p_intStatus, string p_strPatientName, string p_strPatientCardID, string p_strHosipitalNO, string bedNo, out DataTable p_dtResult)
        {
            return m_objDomain.m_lngGetBIHQuery(p_strFromDate, p_strToDate, p_strAppDeptID, p_intStatus, p_strPatientName, p_strPatientCardID, p_strHosipitalNO, bedNo, out p_dtResult);
        }

        /// <summary>
        /// 根据应用id判断申请单是否作废
        /// </summary>
        /// <param name="applicationId">申请单ID</param>
        /// <returns></returns>
        public bool GetApplicationIsValid(string applicationId)
        {
            bool isDelete = false;
            long longResult = 0;

            // The long result is not checked, so a failed lookup returns whatever the domain left
            // in isDelete.
            longResult = this.m_objDomain.m_lngGetApplicationValid(applicationId, out isDelete);

            // Returns the flag exactly as the domain reports it through its out parameter.
            return isDelete;
        }

        /// <summary>
        /// 设置所有病历卡是否已打印
        /// </summary>
        /// <param name="arrApplicationId">病历卡申请单ID</param>
        /// <param name="isPrinted">是否已打印</param>
        public long m_lngSetApplPrintedStatus(string[] arrApplicationId, bool isPrinted)
        {
            return this.m_objDomain.m_lngSetApplPrintedStatus(arrApplicationId, isPrinted);
        }

        public void m_mthGetAllEmployee(out DataTable p_dtResult)
        {
            long lngRes = 0;
            // The result code is dropped; callers only get the table from the out parameter.
            lngRes = this.m_objDomain.m_lngGetAllEmployee(out p_dtResult);
        }

        public void m_mthGetAllDept(out DataTable p_dtResult)
        {
            long lngRes = 0;
            lngRes = this.m_objDomain.m_lngGetAllDept(out p_dtResult);
        }

        /// <summary>
        /// 完成采集处理
        /// </summary>
        /// <param name="p_strSampleID">样本号</param>
        /// <param name="p_strOperatorID">操作人ID</param>
        public long m_lngUpdateCollected(string p_strSampleID, string p_strOperatorID)
        {
            return this.m_objDomain.m_lngUpdateCollected(p_strSampleID, p_strOperatorID);
        }

        /// <summary>
        /// 设置采集信息
        /// </summary>
        internal void m_mthSetCollect()
        {
            // With no selected rows nothing is written.
            if (m_objViewer.m_dgAppList.SelectedRows.Count <= 0)
            {
                return;
            }
            long lngRes = 0;
            string strSampleID = null;            
            // The time is formatted once, so every selected row gets the same collection time,
            // e.g. "2024-01-05 08:30:00" style text.
            string strCollectTime = this.m_objViewer.m_dtpCollectionTime.Value.ToString("yyyy-MM-dd HH:mm:ss");

            string strOperatorID = m_objViewer.m_strLoginID;

            for (int i = 0; i < m_objViewer.m_dgAppList.SelectedRows.Count; i++)
            {
                strSampleID = m_objViewer.m_dgAppList.SelectedRows[i].Cells["m_colSampleID"].Value.ToString();
                // The status cell text is parsed with Convert.ToInt32 and cast to LisSampleStatus;
                // non-numeric text throws, and nothing here catches it.
                LisSampleStatus m_enmStatus = (LisSampleStatus)Convert.ToInt32(this.m_objViewer.m_dgAppList.SelectedRows[i].Cells["m_colStatus"].Value.ToString());
                // A new domain object is made for each row and the last argument is always an
                // empty string.
                lngRes = new clsDcl_SampleCollection().m_lngUpdateCollect(strSampleID, strOperatorID, strCollectTime, m_enmStatus, "");
                // Stops at the first negative result; rows already processed keep their update and
                // later rows are not touched.
                if (lngRes < 0)
                {
                    return;
                }

            }
        }

        /// <summary>
        /// 获取执行单患者归属科室的申请信息
        /// </summary>
        /// <param name="dtOrg"></param>
        public void m_mthGetOrg(out DataTable dtOrg)
        {
            // dtOrg is set to null first so the out parameter is assigned before the domain call
            // overwrites it.
            dtOrg = null;
            this.m_objDomain.m_mthGetOrg(out dtOrg);

            return;
        }

        /// <summary>
        /// 保存执行单患者归属科室的记录
        /// </summary>
        /// <param name="strOrdId"></param>
        /// <param name="strSampleID"></param>
        /// <param name="strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngSaveOrg(string strOrdId, string strSampleID, string strHjalririaID)
        {
            long lngRes = 0;

            // Passes the three IDs through in the same order and returns the domain result
            // unchanged.
            lngRes = this.m_objDomain.m_lngSaveOrg(strOrdId, strSampleID, strHjalririaID);

            return lngRes;
        }
    }

    #endregion
}
