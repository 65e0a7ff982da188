/*
 * Fetches the data for the per-department prescription summary from remote services. Each method
 * builds its own service proxy, passes objPrincipal first and the global hjalriria ID last, and
 * hands the service's status code back unchanged. m_mthShowMedicinePreptype returns the same type
 * of array that m_lngGetRecipeByEachDeptReport takes as p_objPrepTypeArr, so the preparation types
 * loaded for a storeroom can be passed straight into the report call.
 */
using System;
using jalmeDor.Base.Gui;
using jalmeDor.Med.ValueObject;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// Controller for the prescription summary by department. Every method creates a new service
    /// proxy per call and passes the current hjalriria ID as the last argument.
    /// </summary>
    public class clsDcl_RecipeByEachDeptReport : clsDomainController_Base
    {
        #region 处方汇总表

        /// <summary>
        /// The result table and the total amount both come back through out parameters, and the
        /// returned long is only the service's status. The arguments are forwarded in the same
        /// order and are not checked here, so the service alone decides what the department ID, the
        /// date range, intIndexType and the type array mean.
        /// </summary>
        internal long m_lngGetRecipeByEachDeptReport(bool p_blnIsHjalriria, string p_strDrugID, string p_strDeptID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, int intIndexType, clsMedicinePrepType_VO[] p_objPrepTypeArr, out DataTable p_dtbResult, out double p_dblSumMoney)
        {
            long lngRes = 0;

            Inf_clsRecipeReport_Supported_SVC SVC = clsServiceProxyFactory.Create<Inf_clsRecipeReport_Supported_SVC>();

            lngRes = SVC.m_lngRecipeByEachDeptReport
          (
          //用户身份
          objPrincipal,

          //科室或药房标志
          p_blnIsHjalriria,
          p_strDrugID,
          p_strDeptID,
          p_dtmStartDate,
          p_dtmEndDate,
          intIndexType,
          p_objPrepTypeArr,
          out p_dtbResult,
          out p_dblSumMoney,
            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
          );

            return lngRes;
        }

        /// <summary>
        /// Takes no storeroom or filter, so the list of export departments is limited only by the
        /// global hjalriria ID.
        /// </summary>
        internal long m_lngGetExportDeptForDrugStore(out DataTable p_dtbExportDept)
        {
            long lngRes = 0;
            Inf_clsMS_Public_Supported_SVC SVC = clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            lngRes = SVC.m_lngGetExportDeptForDrugStore
               (
               //用户身份
               objPrincipal,

               //返回数据集
               out p_dtbExportDept,
               clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// Asks the server whether the storeroom is the pharmacy department. The report calls then
        /// take this result as p_blnIsHjalriria.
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

        /// <summary>
        /// This method returns nothing, unlike the others, so the caller gets only objMPVO, the
        /// preparation types for the given storeroom.
        /// </summary>
        internal void m_mthShowMedicinePreptype(string p_strDrugStoreID, out clsMedicinePrepType_VO[] objMPVO)
        {
            Inf_clsMS_Public_Supported_SVC medPrepSVC = clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();

            medPrepSVC.m_lngGetMedicinePreptype(objPrincipal, p_strDrugStoreID, out objMPVO,
          clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
    }

}
