/*
 * Controller for the purchase, sale and stock (进销存) report. Each method creates a proxy to the
 * same report service through clsServiceProxyFactory, forwards its arguments with the inherited
 * principal and the global hjalriria ID, and hands back the service's long status while the tables
 * come back in out parameters. m_lngGetBasicInfo loads the department list and drug base
 * properties. m_lngGetMedPurchaseSellStock loads the report rows for one department, drug type,
 * basic type and date range.
 */
using System;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Base.Global.Info;
//数据集控制层
namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// 进销存报表
    /// </summary>
    public class clsDcl_MedPurchaseSellStock : clsDomainController_Base
    {
        /// <summary>
        /// 取得药剂科室以及药品基础属性
        /// </summary>
        public long m_lngGetBasicInfo(out DataTable p_dtbMedstore, out DataTable p_dtbMedBasicProperties)
        {
            long lngRes = 0;
            // These empty tables only give the out parameters a value up front; the service call
            // below assigns them again through its own out parameters.
            p_dtbMedstore = new DataTable();
            p_dtbMedBasicProperties = new DataTable();
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMedPurchaseSellStock_Svc clsServiceQuery =
                clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMedPurchaseSellStock_Svc>();
            // A single call returns both the pharmacy department list and the drug base
            // properties, scoped to the hjalriria held in the global hjalriria record.
            lngRes = clsServiceQuery.m_lngGetBasicInfo(
                this.objPrincipal, out p_dtbMedstore, out p_dtbMedBasicProperties, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        /// <summary>
        /// 进销存报表数据集
        /// </summary>
        public long m_lngGetMedPurchaseSellStock(string p_strDrugDeptID, int p_intDrugType, string p_strBasicType,
                                                 DateTime p_dtBegin, DateTime p_dtEnd, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            // Replaced by the table the service returns through its out parameter.
            p_dtbResult = new DataTable();
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMedPurchaseSellStock_Svc clsServiceQuery =
                clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMedPurchaseSellStock_Svc>();
            // The dates and filters are passed unchanged with no range check here, so a range
            // whose end is before its begin reaches the service as given.
            lngRes = clsServiceQuery.m_lngGetMedPurchaseSellStock(
                this.objPrincipal, p_strDrugDeptID, p_intDrugType, p_strBasicType, p_dtBegin, p_dtEnd,
                out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
    }
}
