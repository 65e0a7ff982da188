/*
 * Sends doctors' daily reckoning remarks and the related lookups from the client to middleware
 * services. Writing a remark and updating one go through Inf_clsReckoningEmpSvc. Reading reckoning
 * times and resolving an employee code go through Inf_clsReckoningEmpQuerySvc. Each method works
 * on its own: it takes its inputs, adds the principal and the hjalriria ID read from
 * clsGlobalValueTool at call time, and hands back the status and out values the service produced.
 * No state is kept between calls, so they can be made in any order.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using System.Security.Principal;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using Ipd.Charge.Rpt.Svc;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Client for doctors' daily reckoning remarks. Each method builds a new service proxy and
    /// sends the base class principal plus the current hjalriria ID. An exception is logged and
    /// swallowed, so the method then returns 0.
    /// </summary>
    internal class clsDcl_ReckoningEmp : clsDomainController_Base
    {
        /// <summary>
        /// 写某医生的每天的日结备注信息
        /// </summary>
        public long m_lngDayReckoning(string EmpID, string RecDate, string RemarkInfo)
        {
            // The returned value is the service's own status code. This layer does not interpret
            // or translate it.
            long lngRes = 0;

            // The proxy is declared before the try so that the finally block can reach it even
            // when proxy creation throws.
            Inf_clsReckoningEmpSvc o_clsServiceSvc = null;
            try
            {
                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsReckoningEmpSvc>();

                // EmpID, RecDate and RemarkInfo are forwarded without being checked or
                // reformatted, so a null or badly formatted date reaches the service unchanged.
                lngRes = o_clsServiceSvc.m_lngDayReckoning(objPrincipal, EmpID,
                    RecDate, RemarkInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                // The two query methods log this same text, so a log entry alone does not show
                // which of the three calls failed; only the appended exception message differs.
                objLogText.LogError("连接中间件clsReckoningEmpQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    // Clearing the local only drops this method's reference to the proxy; no close
                    // or dispose call is made on it here.
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }

        /// <param name="p_intType">1为全查 2为非全查</param>
        public long m_lngGetDayReckoningTime(string EmpID, string BeginDate, string EndDate, int p_intType, out DataTable dt, enmHjalriria p_enmHjalriria)
        {
            // Setting the out value first meets the C# rule that every out parameter is assigned
            // on every path, including the path through the catch block.
            dt = null;
            long lngRes = 0;

            Inf_clsReckoningEmpQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsReckoningEmpQuerySvc>();

                // p_enmHjalriria is forwarded as the caller gives it, separately from the hjalriria
                // ID, which always comes from the global settings.
                lngRes = o_clsServiceSvc.m_lngGetDayReckoningTime(objPrincipal, EmpID,
                    BeginDate, EndDate, p_intType, out dt, p_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Resolves an employee code to an ID and a name. Both out strings start null, so they have
        /// a defined value when proxy creation or the call throws.
        /// </summary>
        public long m_lngGetEmployee(string EmpCode, out string EmpID, out string EmpName)
        {
            EmpName = null;
            EmpID = null;
            long lngRes = 0;

            Inf_clsReckoningEmpQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsReckoningEmpQuerySvc>();

                lngRes = o_clsServiceSvc.m_lngGetEmployee(objPrincipal, EmpCode, out EmpID, out EmpName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }

        /// <param name="EmpID">医师ID</param>
        public long m_lngUpdateDayRecRemark(string EmpID, string RecDate, string RemarkInfo)
        {
            long lngRes = 0;

            Inf_clsReckoningEmpSvc o_clsServiceSvc = null;
            try
            {
                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsReckoningEmpSvc>();

                // This call takes the same arguments as m_lngDayReckoning but reaches a separate
                // service method. Choosing between the two is left to the caller.
                lngRes = o_clsServiceSvc.m_lngUpdateDayRecRemark(objPrincipal, EmpID,
                    RecDate, RemarkInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                // Only this method logs the name clsReckoningEmpSvc; the other three log the query
                // service name.
                objLogText.LogError("连接中间件clsReckoningEmpSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }
    }
}
