using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// 药房收入支出统计 控制层
    /// </summary>
    internal class clsDcl_PharmacyRevenueExpenditureReport: clsDomainController_Base
    {
        /// <summary>
        /// 取得药剂科室
        /// </summary>
        /// <param name="p_strHjalririaId">医院编号</param>
        /// <returns></returns>
        internal long m_lnGetPharmacyList(string p_strHjalririaId,out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = new DataTable();
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPharmacyRevenueExpenditureReportSvc clsServiceQuery =
            clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPharmacyRevenueExpenditureReportSvc>();
            // Only the hjalriria ID supplied by the caller is sent here. The global hjalriria record
            // is not read by this method.
            lngRes = clsServiceQuery.m_lnGetPharmacyList(out p_dtResult, p_strHjalririaId);
            return lngRes;
        }


        /// <summary>
        /// 取得药剂类型
        /// </summary>
        /// <param name="p_strHjalririaId">医院编号</param>
        /// <param name="p_intOpdOrIpd">医嘱类型门诊0，住院1</param>
        /// <returns></returns>
        internal long m_lnGetMedTypeList(string p_strHjalririaId,int p_intOpdOrIpd, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = new DataTable();
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPharmacyRevenueExpenditureReportSvc clsServiceQuery =
            clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPharmacyRevenueExpenditureReportSvc>();

            // p_intOpdOrIpd selects outpatient (0) or inpatient (1) orders, and the caller's
            // hjalriria ID is sent instead of the global one.
            lngRes = clsServiceQuery.m_lnGetMedTypeList( p_intOpdOrIpd, out p_dtResult, p_strHjalririaId);
            return lngRes;
        }

        /// <summary>
        /// 取得药房
        /// </summary>
        /// <param name="intOpdOrIpd">门诊或住院，0为门诊，1为住院</param>
        /// <param name="strHjalririaId">医院id</param>
        /// <param name="strPharmacyArr">药房id</param>
        /// <param name="strMedicinesArr">药品类型</param>
        /// <param name="strDateBegin">开始日期</param>
        /// <param name="strDateEnd">结束日期</param>
        internal long m_lnGetPharmacyRevenue(int intOpdOrIpd, string strHjalririaId,  string[] strPharmacyArr,string[] strMedicinesArr, string strDateBegin, string strDateEnd, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = new DataTable();
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPharmacyRevenueExpenditureReportSvc clsServiceQuery =
            clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPharmacyRevenueExpenditureReportSvc>();

            // Two hjalriria IDs reach the service: strHjalririaId from the caller and the global one
            // as the last argument. The dates travel as strings, so their format must be one the
            // service reads.
            lngRes = clsServiceQuery.m_lnGetPharmacyRevenue(intOpdOrIpd, strHjalririaId,  strPharmacyArr,strMedicinesArr, strDateBegin, strDateEnd, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }      
    }
}
