/*
 * Domain lookups for the exception medicine report. Each method creates a fresh service proxy,
 * passes the current hjalriria id and returns the service status unchanged. m_lngCheckIsHjalriria
 * and m_lngGetDeptID go through the shared public service. The report itself goes through the
 * in/out storage statistics service.
 */
using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// Lookups for the exception report. p_blnIsHjalriria from m_lngCheckIsHjalriria is the value
    /// m_lngGetExceptionMedicineReport takes.
    /// </summary>
    internal class clsDcl_ExceptionMeidicineReport : clsDomainController_Base
    {
        public clsDcl_ExceptionMeidicineReport()
        {
        }
        #region
        /// <summary>
        /// 是否是药库
        /// </summary>
        /// <param name="p_strDrugStoreID">药品ID</param>
        /// <param name="p_blnIsHjalriria">判断药品表示</param>
        /// <returns></returns>
        internal long m_lngCheckIsHjalriria(string p_strDrugStoreID, out bool p_blnIsHjalriria)
        {
            // Stays 0 only if the proxy call throws before assigning; otherwise it is the service
            // status.
            long lngRes = 0;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC m_objPublic = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
            // Passes the base-class objPrincipal and the hjalriria id, and returns the service code
            // unchanged.
            lngRes = m_objPublic.m_lngCheckIsHjalriria(objPrincipal, p_strDrugStoreID, out p_blnIsHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion

        #region
        /// <summary>
        /// 取得科室id
        /// </summary>
        /// <param name="p_strStoreId">药品ID</param>
        /// <param name="p_strDeptId">科室ID</param>
        /// <returns></returns>
        internal long m_lngGetDeptID(string p_strStoreId, out string p_strDeptId)
        {
            // Holds the status the shared public service returns for this store id.
            long lngRes = 0;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC m_objPublic = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
            // Unlike m_lngCheckIsHjalriria, this call passes null where objPrincipal would go.
            lngRes = m_objPublic.m_lngGetDeptID(null, p_strStoreId, out p_strDeptId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 统计查询二
        /// </summary>
        /// <param name="p_strDrugstoreid">药品id</param>
        /// <param name="p_blnIsHjalriria">药品判断值</param>
        /// <param name="p_dtbResult">药品datatable</param>
        /// <returns></returns>
        internal long m_lngGetExceptionMedicineReport(string p_strDrugstoreid, bool p_blnIsHjalriria, out DataTable p_dtbResult)
        {
            // Holds the report service's status; the caller must check it before using
            // p_dtbResult.
            long lngRes = 0;
            // The report comes from the in/out storage statistics service, not the shared public
            // one used by the two lookups above.
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsInOutStorageStatistics_SVC m_objIn = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsInOutStorageStatistics_SVC>();
            lngRes = m_objIn.m_lngGetExceptionMedicineReport(p_strDrugstoreid, p_blnIsHjalriria, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion
    }
}
