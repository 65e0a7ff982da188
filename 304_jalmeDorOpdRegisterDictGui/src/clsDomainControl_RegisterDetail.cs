/*
 * Forwards outpatient registration-detail and registration date-range requests from the GUI to the
 * Inf_clsRegisterDetailSvc service. Every method follows one pattern. It sets its result and out
 * values, creates a proxy through clsServiceProxyFactory, and calls the service method of the same
 * name with the caller's arguments followed by the current hjalriria ID. It then logs any
 * exception through clsLogText. The methods keep no state between calls and need no call order.
 * The only inputs they share are the global hjalriria ID, read on every call, and a principal,
 * passed by the first three methods only.
 */
using System;
using System.Security.Principal;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    /// <summary>
    /// Client-side wrapper over Inf_clsRegisterDetailSvc. Each method creates a new proxy per call
    /// and scopes the request to the current hjalriria ID. No exception leaves a method: any failure
    /// is logged and 0 is returned, with out values left as they were set at the top of the method.
    /// </summary>
    public class clsDomainControl_RegisterDetail : clsDomainController_Base
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsDomainControl_RegisterDetail()
            : base()
        {

        }

        /// <summary>
        /// 读取挂号明细
        /// </summary>
        public long m_lngGetRegisterdetail()
        {
            IPrincipal objPrincipal=null;
            long lngRes = 0;
            Inf_clsRegisterDetailSvc clsSvc = null;
            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsRegisterDetailSvc>();
                // The hjalriria ID is read inside the try, so an unset global hjalriria also lands
                // in the catch and yields 0 instead of an exception.
                lngRes = clsSvc.m_lngGetRegisterdetail(objPrincipal,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // Every method logs this same text, so the log records only the exception message
                // and not which method or which arguments failed.
                objLog.LogError("连接中间件Inf_clsRegisterDetailSvc)操作异常，" + ex.Message);
            }
            finally
            {
                // Only the local reference is cleared here; no Close or Dispose call is made on
                // the proxy.
                if (clsSvc != null)
                    clsSvc = null;
            }
            return lngRes;
            
        }
        /// <summary>
        /// Loads the registration detail rows for the current hjalriria into dt; dt is null if the
        /// call throws.
        /// </summary>
        public long m_lngLoadData(out DataTable dt)
        {
            // An out parameter must be assigned on every path, including the one through the
            // catch, so dt is set before the try.
            dt = null;
            long lngRes = 0;
            Inf_clsRegisterDetailSvc clsSvc = null;
            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsRegisterDetailSvc>();
                // The inherited objPrincipal goes ahead of the hjalriria ID, while the date-range
                // methods further down send no principal at all.
                lngRes = clsSvc.m_lngLoadData(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRegisterDetailSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                    clsSvc = null;
            }
            return lngRes;
        }
        public long m_lngSave(string ID1, string ID2, string ID3, string PAYMENT_MNY, string DISCOUNT_DEC)
        {
            long lngRes = 0;
            Inf_clsRegisterDetailSvc clsSvc = null;
            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsRegisterDetailSvc>();
                // All five values go to the service as strings, including the payment amount and
                // the discount, with the hjalriria ID appended last. Nothing is parsed, trimmed or
                // checked here, so a malformed amount shows up only in what the service returns or
                // throws.
                lngRes = clsSvc.m_lngSave(objPrincipal,ID1, ID2, ID3, PAYMENT_MNY, DISCOUNT_DEC,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRegisterDetailSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                    clsSvc = null;
            }
            return lngRes;

        }

        #region {11574C0F-EA43-4334-9120-7A0F06636E02}
        /// <summary>
        /// 取挂号日期范围设置
        /// </summary>
        public long m_lngGetRegDateScope(out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = null;
            Inf_clsRegisterDetailSvc clsSvc = null;
            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsRegisterDetailSvc>();
                // The fully qualified clsGlobalValueTool is the same type that the using directive
                // imports, so this reads the same hjalriria ID as the methods above.
                lngRes = clsSvc.m_lngGetRegDateScope(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRegisterDetailSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                    clsSvc = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 取挂号日期范围关联科室
        /// </summary>
        /// <param name="strDateScopeID">号源ID</param>
        /// <param name="dtResultDept">科室</param>
        public long m_lngGetDateScopeRelDept(string strDateScopeID, out DataTable dtResultDept)
        {
            long lngRes = 0;
            dtResultDept = null;
            Inf_clsRegisterDetailSvc clsSvc = null;
            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsRegisterDetailSvc>();
                // strDateScopeID is forwarded unchanged; a null or empty ID is not rejected here,
                // so how it is handled is up to the service.
                lngRes = clsSvc.m_lngGetDateScopeRelDept(strDateScopeID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResultDept);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRegisterDetailSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                    clsSvc = null;
            }
            return lngRes;

        }

        /// <summary>
        /// 添加挂号日期范围
        /// </summary>
        /// <param name="strType">时间类型</param>
        /// <param name="dtStart">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        public long m_lngAddRegDateScope(string strType, DateTime dtStart, DateTime dtEnd, string[,] strArr, int p_intFeeType, out string strID)
        {
            // On failure strID comes back as an empty string rather than null, unlike the
            // DataTable out values in this class, so a caller that tests only for null will not
            // notice a failed add.
            strID = string.Empty;
            long lngRes = 0;
            Inf_clsRegisterDetailSvc clsSvc = null;
            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsRegisterDetailSvc>();
                // Neither the date order nor the shape of strArr is checked. For example, a
                // dtStart later than dtEnd, or a 0-by-0 strArr, still reaches the service as
                // given, together with p_intFeeType and the hjalriria ID.
                lngRes = clsSvc.m_lngAddRegDateScope(strType, dtStart, dtEnd, strArr, p_intFeeType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strID);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRegisterDetailSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                    clsSvc = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 删除挂号日期范围
        /// </summary>
        /// <param name="strID">日期范围ID</param>
        public long m_lngDelRegDateScope(string strID)
        {
            long lngRes = 0;
            Inf_clsRegisterDetailSvc clsSvc = null;
            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsRegisterDetailSvc>();
                // The range to delete is identified by strID together with the current hjalriria
                // ID, and no principal is sent.
                lngRes = clsSvc.m_lngDelRegDateScope(strID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRegisterDetailSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                    clsSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Links a department to a registration date range of the current hjalriria; returns 0 if
        /// the call throws.
        /// </summary>
        public long m_lngAddDateScopeDept(string strScopeID, string strDeptID)
        {
            long lngRes = 0;
            Inf_clsRegisterDetailSvc clsSvc = null;
            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsRegisterDetailSvc>();
                // Argument order matters here: both IDs are strings, so swapping strScopeID and
                // strDeptID would still compile and would send each value in the other's position.
                lngRes = clsSvc.m_lngAddDateScopeDept(strScopeID, strDeptID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRegisterDetailSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                    clsSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Removes a department link from a registration date range of the current hjalriria;
        /// returns 0 if the call throws.
        /// </summary>
        public long m_lngDelDateScopeDept(string strScopeID, string strDeptID)
        {
            long lngRes = 0;
            Inf_clsRegisterDetailSvc clsSvc = null;
            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsRegisterDetailSvc>();
                // The scope ID and the department ID are passed in the same order as in
                // m_lngAddDateScopeDept, followed by the hjalriria ID.
                lngRes = clsSvc.m_lngDelDateScopeDept(strScopeID, strDeptID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRegisterDetailSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                    clsSvc = null;
            }
            return lngRes;

        }

        /// <summary>
        /// Lists the outpatient departments of the current hjalriria; dtResult is null if the call
        /// throws.
        /// </summary>
        public long m_lngGetOutPatDept(out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            Inf_clsRegisterDetailSvc clsSvc = null;
            try
            {
                clsSvc = clsServiceProxyFactory.Create<Inf_clsRegisterDetailSvc>();
                // The hjalriria ID is the only argument this query sends; unlike
                // m_lngGetDateScopeRelDept it takes no scope ID.
                lngRes = clsSvc.m_lngGetOutPatDept(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRegisterDetailSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                    clsSvc = null;
            }
            // As in every method here, the value returned is the service result, or 0 after an
            // exception, and it reaches the caller only after the finally block has cleared the
            // proxy reference.
            return lngRes;
        }
        #endregion
    }
}
