/*
 * Wraps the remote Inf_clsYBReportsSvc report service for the GUI layer. Each method creates a
 * proxy through clsServiceProxyFactory and forwards the caller's arguments together with the
 * inherited objPrincipal and the global hjalriria ID. It hands the service's return code and out
 * values back unchanged. The class keeps no fields of its own; its only shared inputs are
 * objPrincipal from clsDomainController_Base and the static
 * clsGlobalValueTool.m_OblGlobalHjalriria, which must be set before any call. No method calls
 * another, so they can be used in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Patient.Gui;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Every method here follows one pattern: build a fresh Inf_clsYBReportsSvc proxy, forward the
    /// arguments with objPrincipal first and the current hjalriria ID last, and return the service's
    /// code. Exceptions are logged and swallowed, never rethrown. Because lngRes starts at 0, a
    /// failed call also returns 0, so callers cannot tell a logged exception from a service that
    /// itself returned 0.
    /// </summary>
    public class clsDcl_YBReports : clsDomainController_Base
    {
        /// <summary>
        /// Returns departments and wards for the current hjalriria. The overload below adds an
        /// employee ID and calls a separate service method.
        /// </summary>
        internal long m_lngGetDeptAndArea(out System.Data.DataTable p_dtResult)
        {
            // The out table is set to null before the try so it is definitely assigned even if
            // proxy creation throws. After a caught exception the caller gets null here, unless
            // the service assigned the out value before it threw.
            p_dtResult = null;
            // 0 is both the starting value and the value returned after a caught exception; any
            // other code can only come from the service call.
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            // Proxy creation is inside the try, so a failure to build the proxy is logged and
            // returned as 0 just like a failing service call.
            try
            {
                // A new proxy is created on every call and none is kept in a field, so each call
                // stands alone and does not depend on earlier calls.
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                // The hjalriria ID is read from global state inside the try. If that global object
                // is null, the NullReferenceException is caught and logged like a service error,
                // and the method returns 0 with a null table.
                lngRes = m_objSvc.m_lngGetDeptAndArea(objPrincipal, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                // The logger is built only when an exception is caught; the success path creates
                // none.
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                // Only objEx.Message is appended to the fixed prefix. Every method in this class
                // writes nearly the same prefix, so the log line alone does not name the wrapper
                // that failed.
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                // Runs on both the success and the exception path; it only drops the local
                // reference to the proxy.
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            // Returns the service's code unchanged, or 0 after an exception.
            return lngRes;
        }

        /// <summary>
        /// Public overload that also sends p_strEmpID; what the employee ID selects is decided by
        /// the service, not here.
        /// </summary>
        public long m_lngGetDeptAndArea(string p_strEmpID, out System.Data.DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            // Same local setup as the first overload: the table starts null and the code starts at
            // 0, so failures look like the parameterless version.
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                // The argument order differs from the first overload: the employee ID sits between
                // objPrincipal and the out table, with the hjalriria ID still last.
                lngRes = m_objSvc.m_lngGetDeptAndArea(objPrincipal, p_strEmpID, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Sends an array of type codes and receives a string-to-string dictionary built by the
        /// service.
        /// </summary>
        internal long m_lngGetYBType(string[] p_strYBTypeArr, out Dictionary<string, string> p_objDictionary)
        {
            // Callers see null, not an empty dictionary, after a failure, so they must check for
            // null before enumerating.
            p_objDictionary = null;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                lngRes = m_objSvc.m_lngGetYBType(objPrincipal, p_strYBTypeArr, out p_objDictionary, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// The date bounds are strings and are forwarded as is, so their format must match what the
        /// service expects. p_blnFlag, p_dmlRation and p_strOverType are also passed through
        /// without any checks here.
        /// </summary>
        internal long m_lngQueryYBOutPatientOverChargeByOutDate(string[] p_strYBPatTypeArr, string p_strYBCode, string[] p_strDistictArr, string p_strDeptID, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, decimal p_dmlRation, string p_strOverType, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                // The fourth service argument, counting objPrincipal, is the district array, which
                // here is named p_strDistictArr; the next method names the same position
                // p_strYBDistictArr.
                lngRes = m_objSvc.m_lngQueryYBOutPatientOverChargeByOutDate(objPrincipal, p_strYBPatTypeArr, p_strYBCode, p_strDistictArr, p_strDeptID, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Same parameter list and argument order as the by-out-date query; only the service method
        /// that is called differs.
        /// </summary>
        internal long m_lngQueryYBOutPatientOverChargeBySpetial(string[] p_strYBPatTypeArr, string p_strYBCode, string[] p_strYBDistictArr, string p_strDeptID, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, decimal p_dmlRation, string p_strOverType, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                // If the global hjalriria object is not set, this line throws before the service
                // is reached, and the caller gets 0 and a null table.
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                lngRes = m_objSvc.m_lngQueryYBOutPatientOverChargeBySpetial(objPrincipal, p_strYBPatTypeArr, p_strYBCode, p_strYBDistictArr, p_strDeptID, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Unlike the two queries above, this one takes no ration or over-type arguments. It adds
        /// p_strSelfPatTypeIDArr, which is forwarded between the department ID and the date range.
        /// </summary>
        internal long m_lngQueryYBOutPatientOverChargeByDept(string[] p_strYBPatTypeArr, string p_strYBCode, string[] p_strYBDistictArr, string p_strDeptID, string[] p_strSelfPatTypeIDArr, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                // Argument order in the service call mirrors the parameter order exactly, with
                // objPrincipal first and the hjalriria ID last.
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                lngRes = m_objSvc.m_lngQueryYBOutPatientOverChargeByDept(objPrincipal, p_strYBPatTypeArr, p_strYBCode, p_strYBDistictArr, p_strDeptID, p_strSelfPatTypeIDArr, p_strDateFrom, p_strDateTo, p_blnFlag, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Identical signature and forwarding order to m_lngQueryYBOutPatientOverChargeByDept.
        /// Switching a caller between the two changes only the method name.
        /// </summary>
        internal long m_lngQueryYBOutPatientOverChargeByDeptHistory(string[] p_strYBPatTypeArr, string p_strYBCode, string[] p_strYBDistictArr, string p_strDeptID, string[] p_strSelfPatTypeIDArr, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                lngRes = m_objSvc.m_lngQueryYBOutPatientOverChargeByDeptHistory(objPrincipal, p_strYBPatTypeArr, p_strYBCode, p_strYBDistictArr, p_strDeptID, p_strSelfPatTypeIDArr, p_strDateFrom, p_strDateTo, p_blnFlag, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Here the district array comes before p_strYBCode, the reverse of the over-charge queries
        /// above. Because one is string[] and the other is string, swapping them is rejected at
        /// compile time.
        /// </summary>
        internal long m_lngQueryYBoutpatientinsurechargeinfo(string[] p_strYBPatTypeArr, string[] p_strYBDistictArr, string p_strYBCode, string p_strDeptId, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, decimal p_dmlRation, string p_strOverType, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                // The department parameter is spelled p_strDeptId here, but it is passed in the
                // same position as in the sibling insure-charge queries.
                lngRes = m_objSvc.m_lngQueryYBoutpatientinsurechargeinfo(objPrincipal, p_strYBPatTypeArr, p_strYBDistictArr, p_strYBCode, p_strDeptId, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                // The logged prefix here has an extra space before the parenthesis; any log search
                // for the usual text has to allow for it.
                objLogger.LogError("连接中间件clsYBReportsSvc )操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Same parameter list and order as m_lngQueryYBoutpatientinsurechargeinfo; the result
        /// comes from a separate service method.
        /// </summary>
        internal long m_lngQueryYBoutinsurechargeinfo_disesase(string[] p_strYBPatTypeArr, string[] p_strYBDistictArr, string p_strYBCode, string p_strDeptId, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, decimal p_dmlRation, string p_strOverType, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                lngRes = m_objSvc.m_lngQueryYBoutinsurechargeinfo_disesase(objPrincipal, p_strYBPatTypeArr, p_strYBDistictArr, p_strYBCode, p_strDeptId, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Public, with the same parameters and order as the two internal insure-charge queries
        /// above; the columns of the returned table are whatever the service builds.
        /// </summary>
        public long m_lngQueryYBPersonChargeInfo(string[] p_strYBPatTypeArr, string[] p_strYBDistictArr, string p_strYBCode, string p_strDeptId, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, decimal p_dmlRation, string p_strOverType, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                lngRes = m_objSvc.m_lngQueryYBPersonChargeInfo(objPrincipal, p_strYBPatTypeArr, p_strYBDistictArr, p_strYBCode, p_strDeptId, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Same signature as m_lngQueryYBPersonChargeInfo but forwards to the service's _new
        /// method. Both remain callable, and the choice between them is left to the caller.
        /// </summary>
        public long m_lngQueryYBPersonChargeInfo_new(string[] p_strYBPatTypeArr, string[] p_strYBDistictArr, string p_strYBCode, string p_strDeptId, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, decimal p_dmlRation, string p_strOverType, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                lngRes = m_objSvc.m_lngQueryYBPersonChargeInfo_new(objPrincipal, p_strYBPatTypeArr, p_strYBDistictArr, p_strYBCode, p_strDeptId, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Third variant of the person charge query; it forwards the unchanged argument list to the
        /// service's _history method.
        /// </summary>
        public long m_lngQueryYBPersonChargeInfo_history(string[] p_strYBPatTypeArr, string[] p_strYBDistictArr, string p_strYBCode, string p_strDeptId, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, decimal p_dmlRation, string p_strOverType, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                lngRes = m_objSvc.m_lngQueryYBPersonChargeInfo_history(objPrincipal, p_strYBPatTypeArr, p_strYBDistictArr, p_strYBCode, p_strDeptId, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// The narrowest of the query wrappers: it takes no date range, district array or flags,
        /// only patient types, a code and a department ID.
        /// </summary>
        internal long m_lngQueryYBInPatientChargeInfo(string[] p_strYBPatTypeArr, string p_strYBCode, string p_strDeptId,out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                lngRes = m_objSvc.m_lngQueryYBInPatientChargeInfo(objPrincipal, p_strYBPatTypeArr, p_strYBCode, p_strDeptId, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// A decimal out value cannot be null, so it starts at 0. After an exception, both the
        /// return code and the amount are 0.
        /// </summary>
        public long m_lngGetDeptRation(string p_strDeptID, out decimal p_dmlRationMny)
        {
            p_dmlRationMny = 0;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                // The department ID is forwarded without any check; an empty or null ID reaches
                // the service as is.
                lngRes = m_objSvc.m_lngGetDeptRation(objPrincipal, p_strDeptID, out p_dmlRationMny, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// The amount is passed as a string, not a decimal, so any parsing or validation of
        /// p_strRationMny is up to the service. With no out parameter, only lngRes needs a starting
        /// value.
        /// </summary>
        public long m_lngSaveDeptRation(string p_strDeptID, string p_strRationMny)
        {
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                // The department ID comes before the amount in the service call, the same order as
                // the parameters.
                lngRes = m_objSvc.m_lngSaveDeptRation(objPrincipal, p_strDeptID, p_strRationMny, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Looks up rows by a single registration ID; the table is null if the call throws.
        /// </summary>
        internal long m_lngGetYBPatientByRegID(string p_strRegID, out DataTable p_dtYBPatient)
        {
            p_dtYBPatient = null;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                // The register ID is passed straight through; this wrapper does not trim it or
                // check it for empty input.
                lngRes = m_objSvc.m_lngGetYBPatientByRegID(objPrincipal, p_strRegID, out p_dtYBPatient, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Filters by department and an array of type IDs; both are forwarded unchecked, so a null
        /// array reaches the service as null.
        /// </summary>
        internal long m_lngGetYBPatientByDeptID(string p_strDeptID, string[] p_strYBTypeIDArr, out DataTable p_dtYBPatient)
        {
            p_dtYBPatient = null;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                // The out table sits between the type array and the hjalriria ID, following the
                // same layout as the other single-table queries.
                lngRes = m_objSvc.m_lngGetYBPatientByDeptID(objPrincipal, p_strDeptID, p_strYBTypeIDArr, out p_dtYBPatient, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }



        /// <summary>
        /// Returns two out values, a clsYBPatientInfo and a DataTable. Both are preset to null, so
        /// after an exception each is null unless the service assigned it before throwing.
        /// </summary>
        internal long m_lngQueryPatientChargeByTypeByRegID(string p_strRptID, string p_strRegisterID, out clsYBPatientInfo p_objYBPatient, out DataTable p_dtResult)
        {
            p_objYBPatient = null;  
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                // p_strRptID goes before the registration ID, and both out values are filled by
                // this one service call.
                lngRes = m_objSvc.m_lngQueryPatientChargeByTypeByRegID(objPrincipal, p_strRptID, p_strRegisterID, out p_objYBPatient, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }
        
        /// <summary>
        /// Returns a single clsYBPatientChargeInfo_VO for one registration ID; the overload below
        /// adds a department ID.
        /// </summary>
        public long m_lngTrialBalanceByPatientRegID(string p_strRegesterID,out clsYBPatientChargeInfo_VO p_objYBChargeInfo)
        {
            p_objYBChargeInfo = null;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                // This calls the service's one-argument overload; the department-aware form is
                // used only by the method below.
                lngRes = m_objSvc.m_lngTrialBalanceByPatientRegID(objPrincipal, p_strRegesterID, out p_objYBChargeInfo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Differs from the one-argument overload only by p_strDeptID. Because an out argument
        /// cannot take a plain null literal, a call with two strings and an out value always binds
        /// here, even when the department is null.
        /// </summary>
        public long m_lngTrialBalanceByPatientRegID(string p_strRegesterID,string p_strDeptID, out clsYBPatientChargeInfo_VO p_objYBChargeInfo)
        {
            p_objYBChargeInfo = null;
            long lngRes = 0;
            Inf_clsYBReportsSvc m_objSvc = null;
            try
            {
                m_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBReportsSvc>();
                // The department ID follows the registration ID in the service call, matching the
                // parameter order.
                lngRes = m_objSvc.m_lngTrialBalanceByPatientRegID(objPrincipal, p_strRegesterID, p_strDeptID, out p_objYBChargeInfo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsYBReportsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
            // Returns the service code, or 0 if the proxy could not be created, the global
            // hjalriria object was missing, or the call threw.
            return lngRes;
        }
    }
}
