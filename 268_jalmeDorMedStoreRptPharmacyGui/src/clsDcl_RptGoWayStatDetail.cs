using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using com.obsania.jalmeDor.gui.HIS;

using com.obsania.Utility;
using com.obsania.jalmeDor.middletier;
using com.obsania.jalmeDor.middletier.HIS;
using com.obsania.jalmeDor.ValueObject;

using com.obsania.jalmeDor.gui.Pharmacy;
using com.obsania.jalmeDor.gui.HIS;
using com.obsania.jalmeDor.middletier.Pharmacy;

using jalmeDor;
using Ins.RENLERA.Gui;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Tools;
using jalmeDor.Base.ObjectGenerator;

using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;
using jalmeDor.Base.Gui;



namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// Client wrapper for the dispensing-method drug detail report. Each method builds a new
    /// service proxy, forwards its arguments with the current hjalriria ID added, and returns the
    /// service's result code unchanged.
    /// </summary>
    public class clsDcl_RptGoWayStatDetail: clsDomainController_Base
    {
        #region 取药方式药品明细

        /// <summary>
        /// The row table and both money totals all come from this one service call. Nothing here
        /// recomputes, rounds or checks them against the rows.
        /// </summary>
        internal long m_lngGetGoWayStatDetail(bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, string p_strMedicineTypeID, string p_strMedicineID, bool p_blnCombine, int intIndexType, string p_strBasicCode, string p_strAntibiotics, out DataTable p_dtbResult, out Double p_dblSumMoney, out Double p_dblSumCallMoney)
        {
            long lngRes = 0;
            Inf_clsReportOutStorageBill_Supported_SVC l_Supported_Svc = (Inf_clsReportOutStorageBill_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsReportOutStorageBill_Supported_SVC>();
            // There is no exception handling, so a failure in proxy creation or in the remote call
            // propagates to the caller. If the global hjalriria object is null, reading its ID
            // throws before any call is made.
            lngRes = l_Supported_Svc.m_lngGetGoWayStatDetail(objPrincipal, p_blnIsHjalriria, p_strDrugID, p_dtmStartDate, p_dtmEndDate, p_strMedicineTypeID, p_strMedicineID, p_blnCombine, intIndexType, p_strBasicCode, p_strAntibiotics, out p_dtbResult, out p_dblSumMoney, out p_dblSumCallMoney, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 获取药品类型
        /// </summary>
        /// <param name="dtMedType"></param>
        /// <returns></returns>
        internal long m_lngGetMedicineType(out DataTable dtMedType)
        {
            long lngRes = 0;
            Inf_clsReportOutStorageBill_Supported_SVC l_Supported_Svc = (Inf_clsReportOutStorageBill_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsReportOutStorageBill_Supported_SVC>();
            return lngRes = l_Supported_Svc.m_lngGetMedicineType(out dtMedType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 根据库房项目ID获取项目名称
        /// </summary>
        /// <param name="p_strID"></param>		
        /// <returns></returns>
        internal long m_lngGetStoreNameByID(string p_strID, out string p_strName)
        {
            long lngRes = 0;
            Inf_clsReportOutStorageBill_Supported_SVC l_Supported_Svc = (Inf_clsReportOutStorageBill_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsReportOutStorageBill_Supported_SVC>();
            return lngRes = l_Supported_Svc.m_lngGetStoreNameByID(null, p_strID, out p_strName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 根据库房ID得到科室ID
        /// </summary>
        /// <param name="p_strId"></param>
        /// <param name="p_strDeptID"></param>
        /// <returns></returns>
        internal long m_lngGetDeptIDByDrugID(string p_strId, out string p_strDeptID)
        {
            long lngRes = 0;
            Inf_clsReportOutStorageBill_Supported_SVC l_Supported_Svc = (Inf_clsReportOutStorageBill_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsReportOutStorageBill_Supported_SVC>();
            return lngRes = l_Supported_Svc.m_lngGetDeptIDByDrugID(null, p_strId, out p_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }


        public long m_mthGetMedBaseInfo(string m_strMedStoreid, out DataTable m_dtMedicine)
        {
            long lngRes = 0;
            Inf_clsMS_Public_Supported_SVC m_IndexSvc = (Inf_clsMS_Public_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            // The result is scoped to the given store and the current hjalriria, and the table is
            // passed back exactly as the service returns it.
            lngRes = m_IndexSvc.m_lngGetMedicineInfo(objPrincipal, m_strMedStoreid, out m_dtMedicine, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        internal long m_lngCheckIsHjalriria(string p_strDrugStoreID, out bool p_blnIsHjalriria)
        {
            long lngRes = 0;
            Inf_clsMS_Public_Supported_SVC m_Svc = (Inf_clsMS_Public_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            // Only the service sets the flag. Its value means something only when the returned
            // code reports success.
            lngRes = m_Svc.m_lngCheckIsHjalriria(objPrincipal, p_strDrugStoreID, out p_blnIsHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 获取针对基药的统计
        /// </summary>
        /// <param name="p_dtBasicMedicine"></param>
        /// <returns></returns>
        public long m_lngGetResultByConditionBasicMedicine(out DataTable p_dtBasicMedicine)
        {
            long lngRes = 0;
            Inf_clsMS_Public_Supported_SVC svc = (Inf_clsMS_Public_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            // The only filter is the current hjalriria, so the statistics cover every basic drug
            // the service holds for it.
            lngRes = svc.m_lngGetBasicMedicine(objPrincipal, out p_dtBasicMedicine, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion
    }
}
