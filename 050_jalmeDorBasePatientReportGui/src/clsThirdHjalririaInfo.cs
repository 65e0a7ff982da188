/*
 * Adds, updates, deletes and lists partner-hjalriria records through the report service,
 * requesting a new Inf_clsShowReportsSvc proxy inside each method. The three write methods return
 * only the service's long result and no table, while the list method hands back a DataTable. The
 * ids of the current hjalriria and employee are read from clsGlobalValueTool at call time, so a
 * login change between calls affects the next call.
 */
using System;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.PatientReport.Gui
{
    /// <summary>
    /// Partner-hjalriria maintenance through clsShowReportsSvc. Every call is scoped to the
    /// logged-in hjalriria from clsGlobalValueTool, and writes also send the current employee id. As
    /// in clsDataServer, a call that throws is logged and returns 0.
    /// </summary>
    public class clsThirdHjalririaInfo : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Creates a partner entry from a name and a description; no partner id is passed in, and
        /// the caller gets back only the long result.
        /// </summary>
        public long m_lngAddNewThirdHjalriria(string p_strTHjalririaName, string p_strTHjalririaDesc)
        {
            // This stays 0 when anything in the try throws, including a missing logged-in
            // hjalriria or employee, because those property reads happen inside the try.
            long lngRes = 0;
            Inf_clsShowReportsSvc Ser = null;
            try
            {
                Ser = (Inf_clsShowReportsSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
                lngRes = Ser.m_lngAddNewThirdHjalriria(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strTHjalririaName, p_strTHjalririaDesc, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
            }
            catch (Exception e)
            {
                // The exception is not rethrown, so to the caller a failed write shows up only as
                // a 0 result.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsShowReportsSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (Ser != null)
                {
                    Ser = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Sends the new name and description together with the partner id, under the logged-in
        /// hjalriria and employee.
        /// </summary>
        public long m_lngUpdateThirdHjalriria(string p_strTHjalririaName, string p_strTHjalririaDesc,string p_strThjalririaId)
        {
            long lngRes = 0;
            Inf_clsShowReportsSvc Ser = null;
            try
            {
                Ser = (Inf_clsShowReportsSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
                // The service takes the employee id before the partner-hjalriria id, which reverses
                // this method's parameter order.
                lngRes = Ser.m_lngUpdateThirdHjalriria(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strTHjalririaName, p_strTHjalririaDesc, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR,p_strThjalririaId);
            }
            catch (Exception e)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsShowReportsSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (Ser != null)
                {
                    Ser = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns only the service's long result; no table or confirmation of what was removed
        /// comes back.
        /// </summary>
        public long m_lngDelThirdHjalriria(string p_strThjalririaId)
        {
            long lngRes = 0;
            Inf_clsShowReportsSvc Ser = null;
            try
            {
                Ser = (Inf_clsShowReportsSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
                // Delete needs only the partner id; the logged-in hjalriria and employee are added
                // from global state.
                lngRes = Ser.m_lngDelThirdHjalriria(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, p_strThjalririaId);
            }
            catch (Exception e)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsShowReportsSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (Ser != null)
                {
                    Ser = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Lists the partner entries in a DataTable whose columns are defined by the service.
        /// </summary>
        public long m_lngGetThirdHjalririas(out DataTable dt_result)
        {
            // Left null when the call fails. Only partners of the logged-in hjalriria are listed.
            dt_result = null;
            long lngRes = 0;
            Inf_clsShowReportsSvc Ser = null;
            try
            {
                Ser = (Inf_clsShowReportsSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
                // The out argument is handed straight to the service, so on success dt_result is
                // whatever table the service produced.
                lngRes = Ser.m_lngGetThirdHjalririas(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out dt_result);
            }
            catch (Exception e)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsShowReportsSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (Ser != null)
                {
                    Ser = null;
                }
            }
            return lngRes;
        }
    }
}
