using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// 处方出库按品种科室分布的领域层
    /// </summary>
    public class clsDcl_RecipeByMedicineDeptReport : clsDomainController_Base
    {
        /// <summary>
        /// 药房 p_strDrugID 在统计时间内发出的药品按科室汇总; 科室、药品为空时不限; intIndexType 0 全部, 1 门诊, 2 住院
        /// </summary>
        internal long m_lngGetRecipeByMedicineDeptReport(bool p_blnIsHjalriria, string p_strDrugID, string p_strDeptID, string p_strMedicineID, DateTime p_dtmStartDate, DateTime p_dtmEndDate,
                                                         int intIndexType, out DataTable p_dtbResult, out double p_dblSumMoney)
        {
            Inf_clsRecipeReport_Supported_SVC objSvc = clsServiceProxyFactory.Create<Inf_clsRecipeReport_Supported_SVC>();
            return objSvc.m_lngRecipeByMedicineDeptReport(objPrincipal, p_blnIsHjalriria, p_strDrugID, p_strDeptID, p_strMedicineID, p_dtmStartDate, p_dtmEndDate, intIndexType,
                out p_dtbResult, out p_dblSumMoney, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
