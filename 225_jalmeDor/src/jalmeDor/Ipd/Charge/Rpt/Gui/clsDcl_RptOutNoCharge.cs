/*
 * Forwards three out-no-charge queries to one query service: a patient list by date range,
 * department list and flag, and two summaries keyed by a single registration ID. The three methods
 * are independent and share one shape. Each nulls its out table, creates a new proxy, calls the
 * same-named service method with objPrincipal, the caller's arguments and the global hjalriria ID,
 * and returns the result. Exceptions are logged with their message and suppressed, which leaves
 * the table null and the return value 0.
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

    internal class clsDcl_RptOutNoCharge : clsDomainController_Base
    {
        /// <summary>
        /// flag is passed to the service unchanged; this method gives it no meaning of its own.
        /// </summary>
        public long m_lngGetOutNoChargePatientList(string BeginDate, string EndDate, ArrayList DeptIDArr, int flag, out DataTable dt)
        {
            dt = null;
            long num = 0L;
            Inf_clsRptOutNoChargeQuerySvc service = null;
            try
            {
                try
                {
                    service = clsServiceProxyFactory.Create<Inf_clsRptOutNoChargeQuerySvc>();
                    // The try returns straight away on success. The final return below is
                    // therefore reached only after a caught exception, when num is still 0.
                    num = service.m_lngGetOutNoChargePatientList(objPrincipal, BeginDate, EndDate, DeptIDArr, flag, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    return num;
                }
                catch (Exception exception)
                {
                    new clsLogText().LogError("连接中间件clsRptOutNoChargeQuerySvc)操作异常，" + exception.Message);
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
        /// RegID is forwarded without checks, so a null or empty value goes to the service as is.
        /// </summary>
        public long m_lngGetPrepayStatusSumByRegID(string RegID, out DataTable dt)
        {
            dt = null;
            long num = 0L;
            Inf_clsRptOutNoChargeQuerySvc service = null;
            try
            {
                try
                {
                    service = clsServiceProxyFactory.Create<Inf_clsRptOutNoChargeQuerySvc>();
                    num = service.m_lngGetPrepayStatusSumByRegID(objPrincipal, RegID, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    return num;
                }
                catch (Exception exception)
                {
                    new clsLogText().LogError("连接中间件clsRptOutNoChargeQuerySvc)操作异常，" + exception.Message);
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
        /// Same handling as the prepay summary above, but routed to the patient status service
        /// method.
        /// </summary>
        public long m_lngGetPatientStatusSumByRegID(string RegID, out DataTable dt)
        {
            dt = null;
            long num = 0L;
            Inf_clsRptOutNoChargeQuerySvc service = null;
            try
            {
                try
                {
                    service = clsServiceProxyFactory.Create<Inf_clsRptOutNoChargeQuerySvc>();
                    num = service.m_lngGetPatientStatusSumByRegID(objPrincipal, RegID, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    return num;
                }
                catch (Exception exception)
                {
                    new clsLogText().LogError("连接中间件clsRptOutNoChargeQuerySvc)操作异常，" + exception.Message);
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
