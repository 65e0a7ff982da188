/*
 * Gives the arrears report its lookups and a generic multi-table query, each through a service
 * proxy built for that call. The department and type lookups return a DataTable through an out
 * parameter plus a status code. Two of the department methods make the same service call with the
 * same arguments. On any exception the methods log the message and return their starting status: 0
 * for the lookups and -1 for the optimized query. The table is left null unless the service set
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    /// <summary>
    /// Holds no state of its own apart from the inherited objPrincipal; each method builds and
    /// drops its own proxy.
    /// </summary>
    public class clsDcl_ArrearageReport : clsDomainController_Base
    {
        /// <summary>
        /// 欠费费检索条件科室
        /// </summary>
        /// <param name="p_dtResult">返回科室数据集</param>
        /// <param name="p_strCondition">科室编号</param>
        /// <returns></returns>
        public long m_lngGetDept(out DataTable p_dtResult, string p_strCondition)
        {
            p_dtResult = null;
            // Stays 0 if creating the proxy or making the call throws, so a thrown exception and a
            // service status of 0 look the same to the caller.
            long p_lngRes = 0L;
            global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsReport objSvc = null;
            try
            {
                objSvc =  clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsReport>();
                // p_strCondition is handed through as given; the principal and hjalriria id are
                // added on every call.
                p_lngRes = objSvc.m_lngGetDept(objPrincipal, out p_dtResult, p_strCondition, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception myExp)
            {
                // Logged with the message only; the exception does not reach the caller.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Charge.Rpt.Detail.Svc.clsReport)操作异常，" + myExp.Message);
            }
            finally
            {
                // Clears the local proxy reference whether or not the call succeeded.
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return p_lngRes;
        }

        /// <summary>
        /// 欠费费检索条件查询
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetType(out DataTable p_dtResult)
        {
            // Type lookup takes no condition and is filtered only by hjalriria id.
            p_dtResult = null;
            long p_lngRes = 0L;
            global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsReport objSvc = null;
            try
            {
                // Same proxy creation as the department lookup; only the service method and its
                // arguments differ.
                objSvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsReport>();
                p_lngRes = objSvc.m_lngGetType(objPrincipal, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception myExp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Charge.Rpt.Detail.Svc.clsReport)操作异常，" + myExp.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return p_lngRes;
        }

        /// <summary>
        /// 获取科室
        /// </summary>
        /// <param name="p_dtResult">返回科室数据集</param>
        /// <param name="p_strCondition">科室编号</param>
        /// <returns></returns>
        public long m_lngGetDclDept(out DataTable p_dtResult, string p_strCondition)
        {
            p_dtResult = null;
            long p_lngRes = 0L;
            global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsReport objSvc = null;
            try
            {
                objSvc =  clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsReport>();
                // Same service method, arguments and result as m_lngGetDept, so either name gives
                // the same department table.
                p_lngRes = objSvc.m_lngGetDept(objPrincipal, out p_dtResult, p_strCondition, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception myExp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Charge.Rpt.Detail.Svc.clsReport)操作异常，" + myExp.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return p_lngRes;
        }

        #region 数据优化查询
        /// <summary>
        /// 返回多表联合查询的结果表
        /// </summary>
        /// <param name="p_strSql">检索语句(&lt;为关键字,Sql语句去除开头的Select*from * 关键字)</param>
        /// <param name="p_lstTableName">表名集合</param>
        /// <param name="p_dtbResult">返回结果集</param>
        /// <returns></returns>
        public long m_mthDataMajorizationQuery(string p_strSql, List<string> p_lstTableName, string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult)
        {
            // Starts at -1 rather than 0 as in the lookups, so a failed call here returns -1.
            long lngRes = -1L;
            p_dtbResult = null;
            global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsDataOptimizingSvc objDataOptimizingSvc = null;
            try
            {
                objDataOptimizingSvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsDataOptimizingSvc>();
                // No principal is passed here, only the statement, the table names, the two date
                // strings and the hjalriria id. The dates stay strings, so their format is
                // whatever the caller built.
                lngRes = objDataOptimizingSvc.m_lngDataOptimizing(p_strSql, p_lstTableName, p_strStartDate, p_strEndDate, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // The log text names the data-optimizing service; the result table stays null
                // unless the service set it.
                new clsLogText().LogError("连接中间件clsDataOptimizingSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objDataOptimizingSvc != null)
                {
                    objDataOptimizingSvc = null;
                }
            }
            return lngRes;
        }
        #endregion
    }
}
