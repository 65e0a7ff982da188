/*
 * Backs a usage statistics report with two calls. One searches charge items by a text and a
 * patient type; the other reports usage for one code over a date range and department list. Both
 * create a fresh service proxy, send objPrincipal and the global hjalriria ID, and return the
 * service result. On an exception, both log it and return 0 with a null table.
 */
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using global::Ipd.Charge.Rpt.Svc;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Collections;
    using System.Data;

    internal class clsDcl_RptUsedDragStat : clsDomainController_Base
    {
        /// <summary>
        /// FindStr and PatType are sent as is; the method adds no filtering or trimming of its own.
        /// </summary>
        public long m_lngFindChargeItem(string FindStr, string PatType, out DataTable dt)
        {
            dt = null;
            long num = 0L;
            Inf_clsRptUsedDragStatQuerySvc service = null;
            try
            {
                try
                {
                    service = clsServiceProxyFactory.Create<Inf_clsRptUsedDragStatQuerySvc>();
                    num = service.m_lngFindChargeItem(objPrincipal, FindStr, PatType, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    return num;
                }
                catch (Exception exception)
                {
                    new clsLogText().LogError("连接中间件clsRptUsedDragStatQuerySvc)操作异常，" + exception.Message);
                }
            }
            finally
            {
                if (service != null)
                {
                    service = null;
                }
            }
            return num;
        }

        /// <summary>
        /// DeptIDArr is an untyped ArrayList passed straight through, so its element type is not
        /// checked here.
        /// </summary>
        public long m_lngRptDragUsedStat(string CodeNo, string BeginDate, string EndDate, ArrayList DeptIDArr, out DataTable dt)
        {
            dt = null;
            long num = 0L;
            Inf_clsRptUsedDragStatQuerySvc service = null;
            try
            {
                try
                {
                    service = clsServiceProxyFactory.Create<Inf_clsRptUsedDragStatQuerySvc>();
                    // The call order of arguments is code, dates, then departments, which differs
                    // from the parameter order of m_lngFindChargeItem.
                    num = service.m_lngRptDragUsedStat(objPrincipal, CodeNo, BeginDate, EndDate, DeptIDArr, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    return num;
                }
                catch (Exception exception)
                {
                    new clsLogText().LogError("连接中间件clsRptUsedDragStatQuerySvc)操作异常，" + exception.Message);
                }
            }
            finally
            {
                if (service != null)
                {
                    service = null;
                }
            }
            return num;
        }
    }
}
