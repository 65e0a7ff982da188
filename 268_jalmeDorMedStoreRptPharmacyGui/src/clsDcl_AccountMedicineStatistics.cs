using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;



namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// Data access for accounting periods and store ledger statistics. Each call creates a new
    /// service proxy and passes the current hjalriria id. Service result codes are returned
    /// unchanged.
    /// </summary>
    internal class clsDcl_AccountMedicineStatistics : clsDomainController_Base
    {
        public clsDcl_AccountMedicineStatistics()
        {
        }

        /// <summary>
        /// 检索会计期
        /// </summary>
        /// <param name="p_strMedStore">药库Id</param>
        /// <param name="p_dtAccount">会计期表</param>
        /// <returns></returns>
        internal long m_lngGetAccountPeriod(string p_strMedStore, out DataTable p_dtAccount)
        {
            long lngRes = 0;

            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsAccountPeriod_Supported_SVC m_objPeriodsPublic =jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsAccountPeriod_Supported_SVC>();
            // The first argument is passed as null. The period table comes back through
            // p_dtAccount.
            lngRes = m_objPeriodsPublic.m_lngGetAccountPeriod_DS(null, p_strMedStore, out p_dtAccount, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 通过药库Id查询科室Id
        /// </summary>
        /// <param name="p_strMedStoreId">药库Id</param>
        /// <param name="p_strDeptId">科室Id</param>
        /// <returns></returns>
        internal long m_lngGetDeptIdByMedStoreId(string p_strMedStoreId, out string p_strDeptId)
        {
            long lngRes = 0;

            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC m_objPublic = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
            // Resolves the department that owns a store, scoped to the current hjalriria.
            lngRes = m_objPublic.m_lngGetDeptIdByMedStoreId(p_strMedStoreId, out p_strDeptId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 医用材料出入库统计
        /// </summary>
        /// <param name="p_strDrugStoreId">药库Id</param>
        /// <param name="p_strAccountId">账期Id</param>
        /// <param name="p_dtResult">药库明细账</param>
        /// <returns></returns>
        internal long m_lngMedicineAccountStatistics(string p_strDrugStoreId, string p_strAccountId, out DataTable p_dtResult)
        {
            long lngRes = 0;

            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsAccountPeriod_Supported_SVC m_objPeriodsPublic = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsAccountPeriod_Supported_SVC>();
            // Ledger statistics for one store and one accounting period id, as returned by
            // m_lngGetAccountPeriod.
            lngRes = m_objPeriodsPublic.m_lngMedicineAccountStatistics(p_strDrugStoreId, p_strAccountId, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
    }
}
