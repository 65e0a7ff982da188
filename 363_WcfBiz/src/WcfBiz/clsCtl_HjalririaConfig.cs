/*
 * Wraps lookups of hjalriria, department and WeChat settings on the middleware query service. Each
 * method creates its own Inf_clsValrilorWebInvoking_Query proxy through clsServiceProxyFactory,
 * forwards its arguments, and returns the middleware's long result with the data in out
 * parameters. No state is kept between calls, so the methods can be called in any order. Every
 * method presets its out value, catches any exception, logs it through clsLogText and returns 0
 * instead of throwing, so callers must check the result and the out value.
 */
using System;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Valrilor.WebInvoking.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Valrilor.ValueObject;

namespace WcfBiz
{
    /// <summary>
    /// 医院参数设置相关类
    /// </summary>
    public class clsCtl_HjalririaConfig
    {
        /// <summary>
        /// 根据当前医院ID获取医院设置信息
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetWechatBaseConfigByHjalririaID(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Stays 0 when Create or the middleware call throws, so a 0 result covers both a
            // caught failure and a middleware call that itself returned 0; any other value comes
            // straight from the middleware.
            long m_lngResult = 0;
            // C# requires the out parameter to be assigned on every return path, including the
            // catch path where the middleware call may not have completed; after a caught failure
            // the caller normally sees null.
            p_dtbResult = null;

            Inf_clsValrilorWebInvoking_Query m_objValrilorWebInvoking = null;

            try
            {
                m_objValrilorWebInvoking = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // The hjalriria ID and the out table are passed straight through, with no check or
                // filtering of either here.
                m_lngResult = m_objValrilorWebInvoking.m_lngGetWechatBaseConfigByHjalririaID(out p_dtbResult,p_strHjalririaID);
            }
            catch (Exception ex)
            {
                // Every exception type is caught and none is rethrown, so connection and
                // middleware errors never propagate out of any method in this class; the log line
                // is the only trace of them.
                clsLogText logText = new clsLogText();
                // ex.ToString() writes the stack trace and inner exceptions as well as the
                // message, unlike clsCtl_OtherHjalririaImage, which logs only ex.Message.
                logText.LogError("连接中间件(Inf_clsValrilorWebInvoking_Query.m_lngGetWechatBaseConfigByHjalririaID)操作异常，" + ex.ToString());
            }
            finally
            {
                // Runs on both the success and the failure path and only drops the local reference
                // to the proxy; no close or dispose call is made on it here.
                if (m_objValrilorWebInvoking != null)
                {
                    m_objValrilorWebInvoking = null;
                }
            }
            return m_lngResult;
        }

        /// <summary>
        ///  获取微信端统一Token信息
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetWechatToken(out DataTable p_dtbResult)
        {
            long m_lngResult = 0;
            // After a caught failure the token table is null, so check it as well as the result
            // before reading any rows.
            p_dtbResult = null;

            Inf_clsValrilorWebInvoking_Query m_Access = null;

            try
            {
                m_Access = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // No hjalriria ID is passed here, whatever the middleware method's name suggests;
                // the call takes only the out table.
                m_lngResult = m_Access.m_lngGetWechatTokenByHjalririaID(out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText logText = new clsLogText();
                logText.LogError("连接中间件(Inf_clsPreRegister.m_lngGetWechatTokenByHjalririaID)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_Access != null)
                {
                    m_Access = null;
                }
            }
            // Either the middleware's result or 0 after a logged failure.
            return m_lngResult;
        }

        /// <summary>
        /// 根据医院ID获取微信模板
        /// </summary>
        /// <param name="p_strTemplateDesc"></param>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngGetWechatTemplateByHjalririaID(string p_strTemplateDesc, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long m_lngResult = 0;
            // Null after a caught failure; on success the table is whatever the middleware matched
            // for the description and hjalriria ID.
            p_dtbResult = null;

            Inf_clsValrilorWebInvoking_Query Access = null;

            try
            {
                Access = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                    // The template description and hjalriria ID are passed through unchanged as the
                    // lookup keys; neither is checked for null or empty here.
                    m_lngResult = Access.m_lngGetWechatTemplateByHjalririaID(p_strTemplateDesc, out p_dtbResult,p_strHjalririaID);
            }
            catch (Exception ex)
            {
                clsLogText logText = new clsLogText();
                logText.LogError("连接中间件(Inf_clsValrilorWebInvoking_Query.m_lngGetWechatTemplateByHjalririaID)操作异常，" + ex.ToString());
            }
            finally
            {
                if (Access != null)
                {
                    Access = null;
                }
            }
            // Either the middleware's result or 0 after a logged failure.
            return m_lngResult;
        }

        //根据HjalririaId获取HjalririaName
        public long m_lngGetHjalririaNameByHjalririaID(out string p_strHjalririaName, string p_strHjalririaID)
        {
            long m_lngResult = 0;
            // Starts as an empty string rather than null, so after a caught failure the caller
            // gets an empty name and can read it without a null check.
            p_strHjalririaName = "";

            Inf_clsValrilorWebInvoking_Query m_Access = null;

            try
            {
                m_Access = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // The middleware writes the name directly into the caller's out string.
                m_lngResult = m_Access.m_lngGetHjalririaNameByHjalririaID(out p_strHjalririaName, p_strHjalririaID);
            }
            catch (Exception ex)
            {
                clsLogText logText = new clsLogText();
                logText.LogError("连接中间件(Inf_clsValrilorWebInvoking_Query.m_lngGetHjalririaNameByHjalririaID)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_Access != null)
                {
                    m_Access = null;
                }
            }
            // Either the middleware's result or 0 after a logged failure.
            return m_lngResult;
        }

        /// <summary>
        /// 获取随机切换医院使用医院id
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetHjalririaIDFromWechatBaseConfig(out DataTable p_dtbResult)
        {
            long m_lngResult = 0;
            // Null after a caught failure, so a caller picking an ID from this table must check it
            // first.
            p_dtbResult = null;

            Inf_clsValrilorWebInvoking_Query m_Access = null;

            try
            {
                m_Access = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // This call takes no filter argument; choosing among the returned hjalriria IDs is
                // left to the caller.
                m_lngResult = m_Access.m_lngGetHjalririaIDFromWechatBaseConfig(out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText logText = new clsLogText();
                logText.LogError("连接中间件(Inf_clsValrilorWebInvoking_Query.m_lngGetHjalririaIDFromWechatBaseConfig)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_Access != null)
                {
                    m_Access = null;
                }
            }
            // Either the middleware's result or 0 after a logged failure.
            return m_lngResult;
        }

        /// <summary>
        /// 取得微信设置中的当前医院ID以及appid
        /// </summary>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        public long m_lngGetWechatIDConfigByHjalririaID(out clsWechatIDConfigVO p_objResult,string p_strHjalririaID)
        {
            long m_lngResult = 0;
            // Null after a caught failure, so any member access on the value object needs a null
            // check first.
            p_objResult = null;

            Inf_clsValrilorWebInvoking_Query m_Access = null;

            try
            {
                m_Access = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // Returns a typed clsWechatIDConfigVO instead of a DataTable. The hjalriria ID is
                // passed through unchanged.
                m_lngResult = m_Access.m_lngGetWechatIDConfigByHjalririaID(out p_objResult, p_strHjalririaID);
            }
            catch (Exception ex)
            {
                clsLogText logText = new clsLogText();
                logText.LogError("连接中间件(Inf_clsValrilorWebInvoking_Query.m_lngGetWechatIDConfigByHjalririaID)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_Access != null)
                {
                    m_Access = null;
                }
            }
            // Either the middleware's result or 0 after a logged failure.
            return m_lngResult;
        }

        /// <summary>
        /// 取得所有微信公众账号设置
        /// </summary>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        public long m_lngGetWechatConfigByHjalririaID(out clsWechatConfigVO p_objResult,string p_strHjalririaID)
        {
            long m_lngResult = 0;
            // Null after a caught failure, so any member access on clsWechatConfigVO needs a null
            // check first.
            p_objResult = null;

            Inf_clsValrilorWebInvoking_Query m_Access = null;

            try
            {
                m_Access = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // The hjalriria ID is forwarded unchanged, and the typed value object comes back
                // through the out parameter.
                m_lngResult = m_Access.m_lngGetWechatConfigByHjalririaID(out p_objResult,p_strHjalririaID);
            }
            catch (Exception ex)
            {
                clsLogText logText = new clsLogText();
                logText.LogError("连接中间件(Inf_clsValrilorWebInvoking_Query.m_lngGetWechatConfigByHjalririaID)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_Access != null)
                {
                    m_Access = null;
                }
            }
            // Either the middleware's result or 0 after a logged failure.
            return m_lngResult;
        }
        /// <summary>
        /// 获取医院及其包含院区
        /// </summary>
        /// <param name="hjalririaId">医院院区ID</param>
        /// <param name="p_dtbResult">输出结果</param>
        /// <returns></returns>
        public long m_lngGetHjalririaAndChild(string hjalririaId,out DataTable p_dtbResult)
        {
            long m_lngResult = 0;
            // Unlike the other table lookups here, this starts as an empty DataTable. A caught
            // failure therefore leaves the caller an empty table instead of null, while on success
            // the middleware's out table replaces it.
            p_dtbResult = new DataTable();

            Inf_clsValrilorWebInvoking_Query m_Access = null;

            try
            {
                m_Access = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // Here the ID comes before the out table, in the same order as the middleware
                // method's parameters.
                m_lngResult = m_Access.m_lngGetHjalririaAndChild(hjalririaId, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText logText = new clsLogText();
                logText.LogError("连接中间件(Inf_clsValrilorWebInvoking_Query.m_lngGetHjalririaAndChild)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_Access != null)
                {
                    m_Access = null;
                }
            }
            // Either the middleware's result or 0 after a logged failure; check it before trusting
            // an empty table.
            return m_lngResult;
        }

        /// <summary>
        /// Looks up a department name by its ID through the middleware query service, following the
        /// same preset, catch, log and return-0 pattern as the other methods.
        /// </summary>
        public long m_lngGetDeptNameByDeptId(String deptId, out string deptName)
        {
            long m_lngResult = 0;
            // After a caught failure this empty string is what the caller sees, not null.
            deptName = string.Empty;

            Inf_clsValrilorWebInvoking_Query m_Access = null;

            try
            {
                m_Access = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // The department ID is passed unchanged; the name comes back through the out
                // parameter.
                m_lngResult = m_Access.m_lngGetDeptNameByDeptId(deptId,out deptName);
            }
            catch (Exception ex)
            {
                clsLogText logText = new clsLogText();
                logText.LogError("连接中间件(Inf_clsValrilorWebInvoking_Query.m_lngGetDeptNameByDeptId)操作异常，" + ex.ToString());
            }
            finally
            {
                if (m_Access != null)
                {
                    m_Access = null;
                }
            }
            return m_lngResult;
        }
    }
}
