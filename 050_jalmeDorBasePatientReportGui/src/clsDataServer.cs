/*
 * Wraps patient-report queries behind methods that each return a long result code and hand back a
 * DataTable through an out parameter. Each method requests its own Inf_clsShowReportsSvc proxy
 * from clsServiceProxyFactory, forwards its arguments unchanged and passes the service's result
 * straight back. No state is kept between calls, so the methods can be called in any order. A call
 * that throws is logged and returns 0, and dt may then be null, so callers should check both
 * before using the table. Most methods take the hjalriria id from the caller, but
 * m_mthFindPatientInfo and m_mthGetPatientSeeDocTimes read it from the logged-in hjalriria
 * instead.
 */
using System;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Base.PatientReport.Gui
{
    public class clsDataServer : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public clsDataServer()
            : base()
        {
        }

        /// <summary>
        /// 查病人收费单汇总信息
        /// </summary>
        /// <param name="strID">病人id</param>
        /// <param name="dt">返回结果</param>
        public long m_mthFindPatientInfo(int intType, string strID, out DataTable dt)
        {
            // The out parameter is set before the try because every return path, including the one
            // through the catch block, must leave it assigned.
            dt = null;
            // The caller gets this 0 when proxy creation or the service call throws.
            long lngRes = 0;
            Inf_clsShowReportsSvc Ser = null;
            try
            {
                // The proxy is requested on every call and is not kept in a field.
                Ser = (Inf_clsShowReportsSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
                // Unlike most methods here, the hjalriria comes from the logged-in hjalriria in
                // clsGlobalValueTool rather than from a parameter. The caller's principal is also
                // passed along.
                lngRes = Ser.m_mthFindPatientInfo(objPrincipal, intType, strID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception e)
            {
                // Only e.Message is logged, and the exception is swallowed rather than rethrown,
                // so the caller sees only the 0 result.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsShowReportsSvc)操作异常，" + e.Message);
            }
            finally
            {
                // This block runs on both success and failure and only clears the local reference.
                if (Ser != null)
                {
                    Ser = null;
                }
            }

            // On success this is the service's own result, passed through without interpretation;
            // a service result of 0 cannot be told apart from a thrown call by this value alone.
            return lngRes;
        }

        /// <summary>
        /// Patient visit count query. Like m_mthFindPatientInfo, it is scoped to the logged-in
        /// hjalriria, not to one the caller supplies.
        /// </summary>
        public long m_mthGetPatientSeeDocTimes(string  strPatientID,out DataTable dt)
        {
            // This uses the same pattern as m_mthFindPatientInfo: dt is null first, so the out
            // parameter stays assigned if the try fails.
            dt = null;
            long lngRes = 0;
            Inf_clsShowReportsSvc Ser = null;
            try
            {
                Ser = (Inf_clsShowReportsSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
                // If no hjalriria is logged in, reading m_strHJALRIRIAID_CHR throws inside the
                // try, so that case is also logged and returns 0 instead of propagating.
                lngRes = Ser.m_mthGetPatientSeeDocTimes(strPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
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
        /// 查病人处方
        /// </summary>
        /// <param name="strPatientID">处方好</param>
        /// <param name="date1">时间段1</param>
        /// <param name="date2">时间段2</param>
        public long m_mthGetRecipeByPatientID(string strPatientID, string date1, string date2, string p_strHjalririaId, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            Inf_clsShowReportsSvc Ser = null;
            try
            {
                Ser = (Inf_clsShowReportsSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
                // date1 and date2 are forwarded as strings without parsing or ordering checks, so
                // their format and whether date1 precedes date2 are left to the service.
                lngRes = Ser.m_mthGetRecipeByPatientID(strPatientID, date1,date2,p_strHjalririaId, out dt);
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
        /// 查病人处方
        /// </summary>
        /// <param name="strPatientID">处方好</param>
        public long m_mthGetRecipeInfo2(string strPatientID, string p_strHjalririaId, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            Inf_clsShowReportsSvc Ser = null;
            try
            {
                Ser = (Inf_clsShowReportsSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
                // Unlike m_mthGetRecipeByPatientID, no date range is sent: only the patient id and
                // the caller-supplied hjalriria id.
                lngRes = Ser.m_mthGetRecipeInfo2(strPatientID,  p_strHjalririaId, out dt);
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
        /// 挂号单
        /// </summary>
        public long m_mthGetRegisterInfo(string strPatientID, string p_strHjalririaId, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            Inf_clsShowReportsSvc Ser = null;
            try
            {
                Ser = (Inf_clsShowReportsSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
                // Only the patient id and the caller-supplied hjalriria id go to the service; the
                // registration table comes back through dt.
                lngRes = Ser.m_mthGetRegisterInfo(strPatientID,  p_strHjalririaId, out dt);
            }
            catch (Exception e)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsShowReportsSvc )操作异常，" + e.Message);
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
        /// 查病人医嘱
        /// </summary>
        /// <param name="strPatientID">病人id</param>
        /// <param name="date1">时间段1</param>
        /// <param name="date2">时间段2</param>
        /// <param name="dt">返回结果</param>
        public long m_mthGetChargeInfo(string strPatientID, string date1, string date2, string p_strHjalririaId, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            Inf_clsShowReportsSvc Ser = null;
            try
            {
                Ser = (Inf_clsShowReportsSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
                // The argument order matches m_mthGetRecipeByPatientID and m_mthInHjalririaInfo
                // (patient id, date1, date2, hjalriria id), and all three forward it in that
                // order.
                lngRes = Ser.m_mthGetChargeInfo(strPatientID, date1, date2, p_strHjalririaId, out dt);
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
        /// 查病人住院情况
        /// </summary>
        /// <param name="strPatientID">病人id</param>
        /// <param name="date1">时间段1</param>
        /// <param name="date2">时间段2</param>
        /// <param name="dt">返回结果</param>
        public long m_mthInHjalririaInfo(string strPatientID, string date1, string date2, string p_strHjalririaId, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            Inf_clsShowReportsSvc Ser = null;
            try
            {
                Ser = (Inf_clsShowReportsSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
                // Dates are passed as strings here as well, so a caller mixing formats across
                // these queries gets whatever the service makes of each.
                lngRes = Ser.m_mthInHjalririaInfo(strPatientID, date1, date2, p_strHjalririaId, out dt);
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
        /// 生成节点
        /// </summary>
        public long m_mthLoadNodes(string strPatientID, string p_strHjalririaId, out DataTable dt,int flag)
        {
            dt = null;
            long lngRes = 0;
            Inf_clsShowReportsSvc Ser = null;
            try
            {
                Ser = (Inf_clsShowReportsSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
                // This forwards to the service's m_mthLoadNodes2, not a method named
                // m_mthLoadNodes, and passes flag after the out table; how flag changes the result
                // is decided by the service.
                lngRes = Ser.m_mthLoadNodes2(strPatientID, p_strHjalririaId, out dt,flag);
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
        /// 查病人检验单
        /// </summary>
        /// <param name="strPatientID">病人id</param>
        /// <param name="date1">时间段1</param>
        /// <param name="date2">时间段2</param>
        /// <param name="dt">返回结果</param>
        public long m_mthGetTestApplyBill(string strPatientID, string date1, string date2, string p_strHjalririaId, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            Inf_clsShowReportsSvc Ser = null;
            try
            {
                Ser = (Inf_clsShowReportsSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
                // This follows the same four-argument date-range form as the charge and inpatient
                // queries, and the result table comes back through dt.
                lngRes = Ser.m_mthGetTestApplyBill(strPatientID, date1, date2, p_strHjalririaId, out dt);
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
        /// Passes strID and the caller's hjalriria id to the service's m_mthGetOrderInfo, with the
        /// same 0-on-exception behaviour as the other queries; what strID identifies is up to the
        /// service.
        /// </summary>
        public long m_mthGetOrderInfo(string strID, string p_strHjalririaId, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            Inf_clsShowReportsSvc Ser = null;
            try
            {
                Ser = (Inf_clsShowReportsSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
                lngRes = Ser.m_mthGetOrderInfo(strID, p_strHjalririaId, out dt);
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
