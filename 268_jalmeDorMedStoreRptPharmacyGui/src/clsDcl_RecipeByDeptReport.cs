/*
 * Drug requisition detail (药剂领用明细) report. Two report methods fetch rows and a money total from
 * the recipe report service. m_lngCheckIsHjalriria asks the public service whether a drug
 * department is a storehouse, and its flag is the kind of value the report methods take as
 * p_blnIsHjalriria. Each call builds its own proxy and sends the principal plus the global
 * hjalriria ID.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

//控制层

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// 药剂领用明细数据集接口调用
    /// </summary>
    public class clsDcl_RecipeByDeptReport : clsDomainController_Base
    {
        /// <summary>
        /// 药剂领用明细表
        /// 添加自定药品
        /// </summary>
        internal long m_lngGetRecipeByDept(
            bool p_blnIsHjalriria, string p_strDrugID,
            DateTime p_dtmStartDate, DateTime p_dtmEndDate,
            int intIndexType, out DataTable p_dtbResult, out double p_dblSumMoney)
        {
            long lngRes = 0;
            
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsRecipeReport_Supported_SVC clsServiceQuery =
                clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsRecipeReport_Supported_SVC>();
            // intIndexType is passed straight through. The total amount arrives in p_dblSumMoney
            // from the same call as the rows and is not summed here.
            lngRes = clsServiceQuery.m_lngGetRecipeByDept(this.objPrincipal, p_blnIsHjalriria,
                p_strDrugID, p_dtmStartDate, p_dtmEndDate, intIndexType, out p_dtbResult, out p_dblSumMoney, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// 检查药房是否是药库
        /// </summary>
        /// <param name="p_strDrugStoreID">药剂科室</param>
        /// <param name="p_blnIsHjalriria">是否药库</param>
        internal long m_lngCheckIsHjalriria(string p_strDrugStoreID,out bool p_blnIsHjalriria)
        {
            long lngRst = 0;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC clsManage =
            clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
            // This is the same check as in clsDcl_NotEnoughAskReport, calling m_lngCheckIsHjalriria
            // on the public service with the principal.
            lngRst = clsManage.m_lngCheckIsHjalriria(this.objPrincipal, p_strDrugStoreID, out p_blnIsHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRst;
        }

        /// <summary>
        /// 药剂领用明细表(住院专用)
        /// </summary>
        internal long m_lngGetRecipeByDept_zy(
            bool p_blnIsHjalriria, string p_strDrugID,
            DateTime p_dtmStartDate, DateTime p_dtmEndDate,
            out DataTable p_dtbResult, out double p_dblSumMoney)
        {
            long lngRes = 0;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsRecipeReport_Supported_SVC clsServiceQuery =
                clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsRecipeReport_Supported_SVC>();
            // The inpatient (住院) variant has no intIndexType and calls m_lngGetRecipeByDept_zy;
            // otherwise its arguments and outputs match m_lngGetRecipeByDept.
            lngRes = clsServiceQuery.m_lngGetRecipeByDept_zy(
                this.objPrincipal, p_blnIsHjalriria,
                p_strDrugID, p_dtmStartDate, p_dtmEndDate,
                out p_dtbResult, out p_dblSumMoney, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
    }
}
