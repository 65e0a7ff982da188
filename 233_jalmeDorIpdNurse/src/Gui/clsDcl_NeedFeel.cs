/*
 * Passes nurse feedback operations on a single order to middleware services and returns their
 * results to the GUI. The operations are a lookup by order ID, two update variants, an insert that
 * reports the new record's ID, and a yes/no check through Inf_clsOrderExec_Supported_Svc. Every
 * method creates its own proxy through clsServiceProxyFactory, passes the inherited objPrincipal,
 * and returns the service's value unchanged. Reads use Inf_clsOrderNurseConfirmSvc and all writes
 * use Inf_clsOrderNurseConfirmSvc_Update. Exceptions are caught, logged to text and turned into
 * the default result, so callers must check the returned value instead of expecting an exception;
 * no state is kept, so calls can come in any order.
 */
using System;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Nurse.Svc;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 类名：clsDcl_NeedFeel
    /// 描述：Dcl层的类，负责统一发出调用Svc层服务的请求
    /// 创建时间：2011-01-11
    /// 修改历史：取反馈信息
    /// </summary>
    public class clsDcl_NeedFeel : clsDomainController_Base
    {
        /// <summary>
        /// 根据医嘱号查询护士反馈信息
        /// </summary>
        /// <param name="p_strOrderID"></param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        public long m_lngGetOrderFeelByOrderID(string p_strOrderID, out clsT_Opr_Bih_OrderFeel_VO p_objResult)
        {
            // Stays 0 when proxy creation or the service call throws, so callers cannot tell a
            // failed connection from a service that itself returned 0.
            long returnValue = 0;
            // The out parameter must be definitely assigned before the method can return through
            // the catch path; null is what callers see if the proxy cannot be created.
            p_objResult = null;
            Inf_clsOrderNurseConfirmSvc notifyService = null;
            try
            {
                notifyService = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                // The current hjalriria ID from global settings is the last argument of every
                // middleware call in these controllers.
                returnValue = notifyService.m_lngGetOrderFeelByOrderID(this.objPrincipal, p_strOrderID, out p_objResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // Only ex.Message is written; the stack trace and inner exceptions are not logged,
                // and the exception is not rethrown.
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngGetOrderFeelByOrderID)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    // Clearing the local only drops this reference; the proxy is not closed or
                    // disposed here.
                    notifyService = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 修改护士反馈信息
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        public long m_lngModifyOrderFeel(clsT_Opr_Bih_OrderFeel_VO p_objRecord)
        {
            // Same failure contract as the lookup above: 0 comes back for any caught exception.
            long returnValue = 0;

            Inf_clsOrderNurseConfirmSvc_Update notifyService = null;
            try
            {
                notifyService = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc_Update>();
                // The record goes to the service as given; nothing here validates it, so a null or
                // partly filled record reaches the middleware unchanged.
                returnValue = notifyService.m_lngModifyOrderFeel(this.objPrincipal, p_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngModifyOrderFeel)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    notifyService = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 修改护士反馈信息
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngModifyOrderFeelEnd(clsT_Opr_Bih_OrderFeel_VO p_objRecord)
        {
            // Works like m_lngModifyOrderFeel except that it calls the service's
            // m_lngModifyOrderFeelEnd, and being internal it is callable only from this assembly.
            long returnValue = 0;

            Inf_clsOrderNurseConfirmSvc_Update notifyService = null;
            try
            {
                notifyService = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc_Update>();
                returnValue = notifyService.m_lngModifyOrderFeelEnd(this.objPrincipal, p_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngModifyOrderFeelEnd)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    notifyService = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 新建护士反馈医嘱
        /// </summary>
        /// <param name="p_strRecordID"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngAddNewOrderFeel(out string p_strRecordID, clsT_Opr_Bih_OrderFeel_VO p_objRecord)
        {
            long returnValue = 0;
            // Stays null if the proxy cannot be created, so callers should check the return code
            // before using the ID.
            p_strRecordID = null;
            Inf_clsOrderNurseConfirmSvc_Update notifyService = null;
            try
            {
                notifyService = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc_Update>();
                // The service writes the new record's ID straight into the caller's out argument.
                returnValue = notifyService.m_lngAddNewOrderFeel(this.objPrincipal, out p_strRecordID , p_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngAddNewOrderFeel)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    notifyService = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 中间件公用WebService方法 - 判断是否通过三方会诊杀菌药物
        /// </summary>
        /// <param name="p_strOrderId">医嘱ID</param>
        /// <param name="p_intResult">操作类型(0：执行；1：撤终；)</param>
        /// <param name="p_strMsg"></param>
        /// <returns></returns>
        internal bool m_blnCheckPSMedIsPassed(string p_strOrderId, int p_intResult, out string p_strMsg)
        {
            // Defaults to false, so a caught connection failure reads as not passed rather than
            // passed.
            bool returnValue = false;
            // Empty rather than null, so callers can show or test the message without a null check
            // when the proxy cannot be created.
            p_strMsg = "";
            Inf_clsOrderExec_Supported_Svc notifyService = null;
            try
            {
                notifyService = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                // p_intResult is forwarded untouched; nothing here enforces the 0/1 values listed
                // in the summary.
                returnValue = notifyService.m_blnCheckPSMedIsPassed(this.objPrincipal, p_strOrderId, p_intResult, out p_strMsg, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderExec_Supported_Svc.m_blnCheckPSMedIsPassed)操作异常，" + ex.Message);
            }
            finally
            {
                if (notifyService != null)
                {
                    notifyService = null;
                }
            }
            return returnValue;
        }

    }//end class 
}
