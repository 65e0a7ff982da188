/*
 * Fetches prescription statistics grouped by patient category from the recipe report service.
 * m_lngCheckIsHjalriria supplies the storeroom flag that m_lngGetRecipeByIdentity then takes as
 * p_blnIsHjalriria. Both methods forward objPrincipal and the global hjalriria ID and return the
 * service's status code.
 */
using System;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// Controller for prescription statistics by patient category. It follows the same
    /// one-proxy-per-call pattern, with the hjalriria ID appended.
    /// </summary>
    public class clsDcl_RecipeByIdentityReport : clsDomainController_Base
    {
        #region 处方按身份统计报表

        /// <summary>
        /// Three results come back through out parameters: the row table, the summed amount and
        /// intZs, an integer the service fills with them. Unlike the per-department report, this
        /// call has no department ID or preparation-type filter. It passes only the storeroom ID,
        /// the date range and intIndexType.
        /// </summary>
        internal long m_lngGetRecipeByIdentity(bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, int intIndexType, out DataTable p_dtbResult, out double p_dblSumMoney, out int intZs)
        {
            long lngRes = 0;

            Inf_clsRecipeReport_Supported_SVC SVC = clsServiceProxyFactory.Create<Inf_clsRecipeReport_Supported_SVC>();

            lngRes = SVC.m_lngGetRecipeByIdentity
          (
          //用户身份
          objPrincipal,

          //科室或药房标志
          p_blnIsHjalriria,
          p_strDrugID,
          p_dtmStartDate,
          p_dtmEndDate,
          intIndexType,
          out p_dtbResult,
          out p_dblSumMoney,
          out intZs,
            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
          );

            return lngRes;
        }

        /// <summary>
        /// Same storeroom check as clsDcl_RecipeByEachDeptReport.m_lngCheckIsHjalriria.
        /// </summary>
        internal long m_lngCheckIsHjalriria(string p_strDrugStoreID, out bool p_blnIsHjalriria)
        {
            long lngRes = 0;

            Inf_clsMS_Public_Supported_SVC SVC = clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            lngRes = SVC.m_lngCheckIsHjalriria
            (
            //用户身份
            objPrincipal,

            //药品库房ID
            p_strDrugStoreID,

            //输出 是否是"药剂科"
            out p_blnIsHjalriria,
              clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
            );

            return lngRes;
        }

        #endregion
    }
}
