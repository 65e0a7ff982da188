using System;
using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// Markup statistics over a date range for one department. Both methods take the same arguments
    /// and differ only in the service method called.
    /// </summary>
    public class clsDcl_MedicineDrugsSurchargeReport : clsDomainController_Base
    {
        public clsDcl_MedicineDrugsSurchargeReport()
        {
        }


        /// <summary>
        ///  统计药品加成情况
        ///  药库每月的加成情况(药剂一般没有加成)
        /// </summary>
        /// <param name="p_strDeptID">科室ID</param>
        /// <param name="p_dtmBegin">开始时间</param>
        /// <param name="p_dtmEnd">结束时间</param>
        /// <param name="dtbValue">返回结果</param>
        /// <returns></returns>
        internal long m_lngGetDrugsSurcharge(string p_strDeptID, DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable dtbValue)
        {
            long lngRes = 0;
            // Passes objPrincipal and the current hjalriria id. The result table comes back through
            // dtbValue and the return value is the call status.
            Inf_clsMedicineDrugsSurcharge_Supported_Svc objOutAlarmSvc = clsServiceProxyFactory.Create<Inf_clsMedicineDrugsSurcharge_Supported_Svc>();
            lngRes = objOutAlarmSvc.m_lngGetDrugsSurcharge(objPrincipal, p_strDeptID, p_dtmBegin, p_dtmEnd, out dtbValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        ///  统计药品加成情况
        ///  药剂每月的加成情况(药剂一般没有加成)
        /// </summary>
        /// <param name="p_strDeptID">科室ID</param>
        /// <param name="p_dtmBegin">开始时间</param>
        /// <param name="p_dtmEnd">结束时间</param>
        /// <param name="dtbValue">返回结果</param>
        /// <returns></returns>
        internal long m_lngGetDrugsSurchargeAll(string p_strDeptID, DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable dtbValue)
        {
            long lngRes = 0;
            Inf_clsMedicineDrugsSurcharge_Supported_Svc objOutAlarmSvc = clsServiceProxyFactory.Create<Inf_clsMedicineDrugsSurcharge_Supported_Svc>();
            // Same arguments as m_lngGetDrugsSurcharge, routed to the service's
            // m_lngGetDrugsSurchargeAll method.
            lngRes = objOutAlarmSvc.m_lngGetDrugsSurchargeAll(objPrincipal, p_strDeptID, p_dtmBegin, p_dtmEnd, out dtbValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
    }
}
