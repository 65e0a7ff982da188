/*
 * Gathers the report screens' middleware queries in one class: audition records, unit counts and
 * disease statistics by unit name and date strings, personal records with an employee filter,
 * job-type and employee tables, three kinds of unit list, and results by unit and group over a
 * DateTime range. Every call goes to Inf_clsReportSvc except m_lngGetEnterprise, which uses
 * Inf_clsResultInput. The wrappers keep no state between calls, so they can be called in any
 * order. m_mthRptHives has no exception handling and returns nothing, and m_dtbEntName returns
 * only the table.
 */
using System.Data;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// Client-side wrappers over the report middleware. Each call builds a new service proxy and
    /// adds the current hjalriria ID as the last argument. On any exception it writes a log line and
    /// returns its starting value, with the out table left null, so callers should check the table
    /// as well as the return code.
    /// </summary>
    public class clsDcl_Report : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 体检记录查询
        /// </summary>
        /// <param name="dtResult"></param>
        /// <param name="p_strEntname"></param>
        /// <param name="p_strDataTime1"></param>
        /// <param name="p_strDataTime2"></param>
        /// <returns></returns>
        public long m_lngRecordAudition(out DataTable dtResult, string p_strEntname, string p_strDataTime1, string p_strDataTime2)
        {
            dtResult = null;
            // A failure here returns 0 rather than a negative code, so a caller that tests for a
            // positive code treats it the same as an empty result.
            long rtn = 0;

            global::Pe.Rpt.Svc.Inf_clsReportSvc objNet=null;

            try
            {
                objNet = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsReportSvc>();
                // The unit name and both date strings are passed on unchanged, in whatever format
                // the caller built them.
                rtn = objNet.m_lngRecordAudition(out dtResult, p_strEntname, p_strDataTime1, p_strDataTime2, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                // Only the exception message is logged, not the stack trace.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if(objNet!=null){
                    objNet=null;
                }
            }
            return rtn;
        }


        /// <summary>
        /// 录入功能
        /// 获取职业史
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetWorkType(out DataTable dt)
        {
            dt = null;
            // As in the other wrappers, a failure leaves the caller with 0 and a null table.
            long lngRes = 0;

            global::Pe.Rpt.Svc.Inf_clsReportSvc objNet = null;

            try
            {
                objNet = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsReportSvc>();
                // The job-type list is scoped to the current hjalriria only.
                lngRes = objNet.m_lngGetWorkType(out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objNet != null)
                {
                    objNet = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 录入功能
        /// 获取单位
        /// </summary>
        /// <param name="p_strEntCode"></param>
        /// <param name="dtbHives"></param>
        public void m_mthRptHives(string p_strEntCode, out DataTable dtbHives)
        {
            // The proxy is built outside any try block, so a failure to create it or to run either
            // query goes straight to the caller and writes no log line.
            global::Pe.Rpt.Svc.Inf_clsReportSvc objNet = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsReportSvc>();
            // A null or empty code lists every unit of the hjalriria. Any other value narrows the
            // list to that one unit code.
            if (p_strEntCode == "" || p_strEntCode == null)
            {
                objNet.m_mthRptHives(out dtbHives, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            else
            {
                objNet.m_lngRptHivesByEntcode(p_strEntCode, out dtbHives, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            // Both service calls' return codes are dropped, so the only result is dtbHives as the
            // service set it.
            objNet = null;
        }

        /// <summary>
        /// 获取开始时间的单位
        /// </summary>
        /// <returns></returns>
        public DataTable m_dtbEntName()
        {
            // Stays null unless the service fills it; with no return code, callers must test the
            // table for null.
            DataTable dtbRes = null;
            global::Pe.Rpt.Svc.Inf_clsReportSvc objNet = null;
            try
            {
                objNet = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsReportSvc>();
                // Unlike the other calls here, the hjalriria ID comes before the out table in this
                // signature.
                objNet.m_dtbEntName(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbRes);
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if(objNet!=null){
                    objNet=null;
                }
            }
            return dtbRes;
        }
        /// <summary>
        /// 获取单位
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetEnterprise(out DataTable dt, out DataTable dt1)
        {
            // Both tables are set to null first, so neither is left unassigned when the call
            // throws.
            dt = null;
            dt1 = null;
            long lngRes = 0;

            // This wrapper talks to the result-input service, not the report service, and its log
            // line names that service.
            global::Pe.Rpt.Svc.Inf_clsResultInput objNet = null;

            try
            {
                objNet = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                // One call fills both tables, and the service decides what each one holds.
                lngRes = objNet.m_lngGetEnterprise(out dt, out dt1, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (objNet != null)
                {
                    objNet = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 按单位查询
        /// </summary>
        /// <param name="dtValues"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="strEntCode"></param>
        /// <param name="strGroupCode"></param>
        /// <returns></returns>
        public long m_lngGetResultByEnt(out DataTable dtValues, System.DateTime BeginTime, System.DateTime EndTime, string strEntCode, string strGroupCode)
        {
            dtValues = null;
            long lngRes = 0;

            global::Pe.Rpt.Svc.Inf_clsReportSvc objNet = null;

            try
            {
                objNet = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsReportSvc>();
                // DateTime values are passed instead of strings, so no date formatting happens
                // here; the unit and group codes go through as given.
                lngRes = objNet.m_lngGetResultByEnt(out dtValues, BeginTime, EndTime, strEntCode, strGroupCode, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objNet != null)
                {
                    objNet = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 单位数量统计
        /// </summary>
        /// <param name="dtbEntInfo"></param>
        /// <param name="p_strBeginTime"></param>
        /// <param name="p_strEndTime"></param>
        /// <param name="p_strEntName"></param>
        /// <returns></returns>
        public long m_lngGetEntInfo( out DataTable dtbEntInfo, string p_strBeginTime, string p_strEndTime, string p_strEntName)
        {
            long lngRes = 0;
            dtbEntInfo = null;

            global::Pe.Rpt.Svc.Inf_clsReportSvc objNet = null;

            try
            {
                objNet = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsReportSvc>();
                // Both date strings and the unit name go through unchanged, followed by the
                // hjalriria ID.
                lngRes = objNet.m_lngGetEntInfo(out  dtbEntInfo, p_strBeginTime, p_strEndTime, p_strEntName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objNet != null)
                {
                    objNet = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 体检病种统计
        /// </summary>
        /// <param name="dtbDisease"></param>
        /// <param name="p_strBeginTime"></param>
        /// <param name="p_strEndTime"></param>
        /// <param name="p_strEntName"></param>
        /// <returns></returns>
        public long m_lngGetDisease(out DataTable dtbDisease, string p_strBeginTime, string p_strEndTime,string p_strEntName)
        {
            long lngRes = 0;
            dtbDisease = null;

            global::Pe.Rpt.Svc.Inf_clsReportSvc objNet = null;

            try
            {
                objNet = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsReportSvc>();
                // Uses the same argument order as m_lngGetEntInfo: out table, begin, end, unit
                // name, then the hjalriria ID.
                lngRes = objNet.m_lngGetDisease(out dtbDisease, p_strBeginTime, p_strEndTime, p_strEntName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objNet != null)
                {
                    objNet = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取工种
        /// </summary>
        /// <param name="dtbEmpInfo"></param>
        /// <returns></returns>
        public long m_lngGetEmpInfo(out DataTable dtbEmpInfo)
        {
            long lngRes = 0;
            dtbEmpInfo = null;

            global::Pe.Rpt.Svc.Inf_clsReportSvc objNet = null;

            try
            {
                objNet = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsReportSvc>();
                // Returns the job-type table for the current hjalriria. Failure gives 0 and null.
                lngRes = objNet.m_lngGetEmpInfo(out  dtbEmpInfo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objNet != null)
                {
                    objNet = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 按个人健康档案统计
        /// </summary>
        /// <param name="strBegingTime"></param>
        /// <param name="strEndTime"></param>
        /// <param name="strEntName"></param>
        /// <param name="strEmpID"></param>
        /// <returns></returns>
        public long m_lngGetPersonalRecord(out DataTable dtbRecord, string strBegingTime, string strEndTime,string strEntName,string strEmpID)
        {
            long lngRes = 0;
            dtbRecord = null;

            global::Pe.Rpt.Svc.Inf_clsReportSvc objNet = null;

            try
            {
                objNet = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsReportSvc>();
                // An employee ID filter follows the unit name, and all four filter strings are
                // passed on as given.
                lngRes = objNet.m_lngGetPersonalRecord(out dtbRecord, strBegingTime, strEndTime, strEntName, strEmpID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (System.Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objNet != null)
                {
                    objNet = null;
                }
            }
            return lngRes;
        }
    }
}
