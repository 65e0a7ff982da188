/*
 * Client-side wrappers for the invoice-number modification screen. Each method asks
 * clsServiceProxyFactory for a new Inf_clsCharge proxy and forwards its arguments, adding
 * this.objPrincipal and the logged-in hjalriria ID, then hands back the service's answer. The
 * controller keeps no state between calls, so the methods need no particular call order. In all
 * four methods any exception is caught and written to clsLogText, and the method then returns its
 * default result (0 or false) instead of throwing.
 */
using System;
using System.Security.Principal;
using System.Collections.Generic;
using System.Data;

using jalmeDor.Ipd.Charge.Svc;
using jalmeDor.Ipd.ValueObject;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;

using jalmeDor;

namespace jalmeDor.Ipd.Charge.Gui {
    /// <summary>
    /// 修改发票号
    /// </summary>
    public class clsDcl_ModifyInvoice : clsDomainController_Base {
        /// <summary>
        /// 根据发票开始和结束号获取发票信息列表
        /// </summary>
        /// <param name="p_strBeginNO">开始发票号(12位)</param>
        /// <param name="p_strEndNO">结束发票号(12位)</param>
        /// <param name="p_dtbInoice">返回发票信息列表</param>
        /// <returns>操作结果</returns>
        public long m_lngGetOutpatientinv(string p_strBeginNO, string p_strEndNO, ref DataTable p_dtbInoice, int intType, string UID) {
            // lngRes starts at 0 and changes only when the service call returns normally, so a
            // caller gets 0 when the proxy could not be created or the call threw.
            long lngRes = 0;
            Inf_clsCharge svcCharge = null;
            try {
                // A new proxy is created on every call; nothing is cached on the controller.
                svcCharge = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCharge>();
                // The current hjalriria's ID from the global settings is sent with every call.
                // Results are therefore scoped to the hjalriria this client is logged into.
                lngRes = svcCharge.m_lngGetOutpatientinv(this.objPrincipal, p_strBeginNO, p_strEndNO, ref p_dtbInoice, intType, UID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsCharge)操作异常，" + ex.Message);
            }
            finally {
                if (svcCharge != null) svcCharge = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Returns the service's boolean for the range p_strBegin to p_strEnd and intType. The
        /// catch leaves blIsOk at false, so a failed connection looks the same to the caller as a
        /// false answer.
        /// </summary>
        public bool m_blCountSameInvo(string p_strBegin, string p_strEnd, int intType) {
            bool blIsOk = false;
            Inf_clsCharge svcCharge = null;
            try {
                svcCharge = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCharge>();
                blIsOk = svcCharge.m_blCountSameInvo(this.objPrincipal, p_strBegin, p_strEnd, intType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsCharge)操作异常，" + ex.Message);
            }
            finally {
                if (svcCharge != null) svcCharge = null;
            }
            return blIsOk;
        }
        /// <summary>
        /// 更改发票号
        /// </summary>
        /// <param name="p_MIDetail">需要更改的发票的信息</param>
        /// <param name="p_lstResult">无法更改的发票的提示消息</param>
        /// <returns>执行结果</returns>
        public long m_lngUpdateNewInvNO(clsModifyInvoiceDetail_VO[] p_MIDetail, int intType, string UID, out List<string> p_lstResult) {
            // An out parameter must be assigned on every exit path, including the catch. After a
            // failure the caller therefore receives null, not an empty list, and must check for
            // null before reading messages.
            p_lstResult = null;
            long lngRes = 0;
            Inf_clsCharge svcCharge = null;
            try {
                svcCharge = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCharge>();
                // intType and UID are forwarded unchanged, together with the value objects in
                // p_MIDetail.
                lngRes = svcCharge.m_lngUpdateNewInvNO(this.objPrincipal, p_MIDetail, intType, UID, out p_lstResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsCharge)操作异常，" + ex.Message);
            }
            finally {
                if (svcCharge != null) svcCharge = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取发票修改日志信息
        /// </summary>
        /// <param name="p_strBeginNO">开始发票号(12位)</param>
        /// <param name="p_strEndNO">结束发票号(12位)</param>
        /// <param name="p_dtbInoice">返回发票信息列表</param>
        /// <returns>操作结果</returns>
        public long m_lngGetModificationLog(string p_strBeginNO, string p_strEndNO, ref DataTable p_dtbInoice, int intType, string UID) {
            // p_dtbInoice is passed by ref and this method never resets it, unlike the out tables
            // used elsewhere. After a failure the method returns 0 and does not touch the table
            // itself.
            long lngRes = 0;
            Inf_clsCharge svcCharge = null;
            try {
                svcCharge = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCharge>();
                lngRes = svcCharge.m_lngGetModificationLog(this.objPrincipal, p_strBeginNO, p_strEndNO, ref p_dtbInoice, intType, UID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex) {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsCharge)操作异常，" + ex.Message);
            }
            finally {
                if (svcCharge != null) svcCharge = null;
            }
            return lngRes;
        }
    }
}
