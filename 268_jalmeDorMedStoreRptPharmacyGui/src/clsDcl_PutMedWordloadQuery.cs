/*
 * Workload queries for the dispensing window (发药窗口). Three methods fetch statistics for one
 * department, one employee and a date range, each from its own operation of the workload service.
 * A fourth method lists the employees of one department. Each builds a new proxy, forwards the
 * arguments with the global hjalriria ID and no principal, and returns the service's long status
 * while the rows come back in an out table.
 */
using System;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// 发药窗口工作量统计查询 数据集
    /// </summary>
    public class clsDcl_PutMedWordloadQuery:clsDomainController_Base
    {
        /// <summary>
        /// 取得往来药剂统计
        /// </summary>
        /// <param name="p_dtBegin">开始时间</param>
        /// <param name="p_dtEnd">结束时间</param>
        /// <param name="p_strMedStoreID">药剂科室</param>
        /// <param name="p_strEmpid">取药员</param>
        public long m_lngGetWordloadInfoWM(DateTime p_dtBegin, DateTime p_dtEnd, string p_strMedStoreID, string p_strEmpid, out DataTable p_dtResult)
        {
            long lngRes=-1;

            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPutMedWordloadQuerySupported_SVC clsManage =
           clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPutMedWordloadQuerySupported_SVC>();
            // The three statistics methods share one signature and differ only in the operation
            // called (WM, ZCY, CM), so a change to the argument list has to be made in all three.
            lngRes = clsManage.m_lngGetWordloadInfoWM(p_dtBegin, p_dtEnd, p_strMedStoreID, p_strEmpid, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 取得住院药剂统计
        /// </summary>
        /// <param name="p_dtBegin">开始时间</param>
        /// <param name="p_dtEnd">结束时间</param>
        /// <param name="p_strMedStoreID">药剂科室</param>
        /// <param name="p_strEmpid">取药员</param>
        /// <returns></returns>
        public long m_lngGetWordloadInfoZCY(DateTime p_dtBegin, DateTime p_dtEnd, string p_strMedStoreID, string p_strEmpid, out DataTable p_dtResult)
        {
            long lngRes = -1;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPutMedWordloadQuerySupported_SVC clsManage =
           clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPutMedWordloadQuerySupported_SVC>();
            // p_strEmpid and p_strMedStoreID go to the service unchanged, together with the global
            // hjalriria ID.
            lngRes = clsManage.m_lngGetWordloadInfoZCY(p_dtBegin, p_dtEnd, p_strMedStoreID, p_strEmpid, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 取得参茸药剂统计
        /// </summary>
        /// <param name="p_dtBegin">开始时间</param>
        /// <param name="p_dtEnd">结束时间</param>
        /// <param name="p_strMedStoreID">药剂科室</param>
        /// <param name="p_strEmpid">取药员</param>
        /// <returns></returns>
        public long m_lngGetWordloadInfoCM(DateTime p_dtBegin, DateTime p_dtEnd, string p_strMedStoreID, string p_strEmpid, out DataTable p_dtResult)
        {
            long lngRes = -1;

            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPutMedWordloadQuerySupported_SVC clsManage =
           clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPutMedWordloadQuerySupported_SVC>();
            // Same flow as the two methods above; only the m_lngGetWordloadInfoCM operation
            // differs.
            lngRes = clsManage.m_lngGetWordloadInfoCM(p_dtBegin, p_dtEnd, p_strMedStoreID, p_strEmpid, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// Lists the employees of one pharmacy department using only the department ID and the
        /// global hjalriria ID; unlike the statistics methods, no date range applies.
        /// </summary>
        public long m_lngGetEmpbyMedStoreid(string p_strMedStoreID, out DataTable p_dtResult)
        {
            long lngRes = -1;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPutMedWordloadQuerySupported_SVC clsManage =
           clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPutMedWordloadQuerySupported_SVC>();
            lngRes = clsManage.m_lngGetEmpByMedStoreid(p_strMedStoreID, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
    }
}
