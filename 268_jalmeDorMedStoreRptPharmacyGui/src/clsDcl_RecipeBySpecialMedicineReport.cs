/*
 * Fetches the data for special-medicine dispensing reports and for reports grouped by medicine
 * category. Each method creates a recipe-report or public service proxy and forwards its arguments
 * together with objPrincipal and the global hjalriria ID. It then clears its local proxy reference
 * and returns the service's status code. m_lngCheckIsHjalriria gives the flag that all three
 * report methods take as p_blnIsHjalriria, and m_lngMedicineSort loads the category list across
 * the whole hjalriria.
 */
using System;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.Global.Info;
using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    public class clsDcl_RecipeBySpecialMedicineReport : clsDomainController_Base
    {
        #region 特殊药品调剂
        /// <summary>
        /// 特殊药品调剂报表
        /// </summary>
        /// <param name="p_blnIsHjalriria">药房或门诊药剂科 </param>
        /// <param name="p_strDrugID">药库药房ID</param>
        /// <param name="p_dtmStartDate">开始时间</param>
        /// <param name="p_dtmEndDate">结束时间</param>
        /// <param name="p_intType">0表示全部,1表示贵重药品,2表示精神麻醉药品,3表示限制性用药</param>
        /// <param name="intIndexType">0表示,处方发药时间 1表示，处方录入时间</param>
        /// <param name="p_dtbResult">输出数据表</param>
        internal long m_lngGetRecipeBySpecialMedicine
        (
        bool p_blnIsHjalriria,
        string p_strDrugID,
        DateTime p_dtmStartDate,
        DateTime p_dtmEndDate,
        int p_intType,
        int intIndexType,
        out DataTable p_dtbResult
        )
        {
            long lngRes = 0;

            Inf_clsRecipeReport_Supported_SVC SVC = clsServiceProxyFactory.Create<Inf_clsRecipeReport_Supported_SVC>();

            // Nothing here checks p_intType or intIndexType against the documented ranges of 0 to
            // 3 and 0 to 1. Any other value, such as p_intType = 5, is forwarded to the service as
            // it is.
            lngRes = SVC.m_lngGetRecipeBySpecialMedicine
            (
            //用户身份
            objPrincipal,

            //科室或药房标志
            p_blnIsHjalriria,
            p_strDrugID,
            p_dtmStartDate,
            p_dtmEndDate,
            p_intType,
            intIndexType,
            out p_dtbResult,
              clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
            );
            SVC = null;
            return lngRes;
        }

        /// <summary>
        /// Takes exactly the same arguments as m_lngGetRecipeBySpecialMedicine and differs only in
        /// which service method it calls. As a result, p_intType and intIndexType are forwarded
        /// unchecked in the same way, and the rows come back in p_dtbResult.
        /// </summary>
        internal long m_lngGetRecipeByMedicineSort(bool p_blnIsHjalriria, string p_strDrugID,
          DateTime p_dtmStartDate, DateTime p_dtmEndDate, int p_intType, int intIndexType, out DataTable p_dtbResult)
        {
            long lngRes = 0;

            Inf_clsRecipeReport_Supported_SVC SVC = clsServiceProxyFactory.Create<Inf_clsRecipeReport_Supported_SVC>();
            lngRes = SVC.m_lngGetRecipeByMedicineSort
            (
            //用户身份
            objPrincipal,
            p_blnIsHjalriria,
            p_strDrugID,
            p_dtmStartDate,
            p_dtmEndDate,
            p_intType,
            intIndexType,
            out p_dtbResult,
              clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
            );

            SVC = null;
            return lngRes;
        }

        /// <summary>
        /// Has the same signature and argument order as m_lngGetRecipeByMedicineSort but calls the
        /// service's _summary method. Passing the same values to both methods therefore yields both
        /// tables for one filter.
        /// </summary>
        internal long m_lngGetRecipeByMedicineSort_summary(bool p_blnIsHjalriria, string p_strDrugID,
          DateTime p_dtmStartDate, DateTime p_dtmEndDate, int p_intType, int intIndexType, out DataTable p_dtbResult)
        {
            long lngRes = 0;

            Inf_clsRecipeReport_Supported_SVC SVC = clsServiceProxyFactory.Create<Inf_clsRecipeReport_Supported_SVC>();
            lngRes = SVC.m_lngGetRecipeByMedicineSort_summary
            (
            //用户身份
            objPrincipal,
            p_blnIsHjalriria,
            p_strDrugID,
            p_dtmStartDate,
            p_dtmEndDate,
            p_intType,
            intIndexType,
            out p_dtbResult,
              clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
            );

            SVC = null;
            return lngRes;
        }

        /// <summary>
        /// Same storeroom check as in the other report controllers. The returned flag is what the
        /// report calls above take as p_blnIsHjalriria.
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
            SVC = null;
            return lngRes;
        }

        /// <summary>
        /// Needs no earlier call and takes no filter: only objPrincipal and the global hjalriria ID
        /// are sent.
        /// </summary>
        internal long m_lngMedicineSort(out DataTable p_dtbTemp)
        {
            long lngRes = 0;

            Inf_clsMS_Public_Supported_SVC SVC = clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            // No storeroom is passed, so the category list covers the whole hjalriria, not one
            // storeroom.
            lngRes = SVC.m_lngMedicineSort(objPrincipal, out p_dtbTemp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            SVC = null;
            return lngRes;
        }

        #endregion
    }
}
