/*
 * Forwards the inpatient nurse order-confirmation screen's requests to middle-tier services and
 * hands their results back to the caller. Each method creates a fresh proxy with
 * clsServiceProxyFactory.Create<T>, calls one service method with the inherited objPrincipal, its
 * own arguments and the global hjalriria ID, and returns that call's long code. Reads mostly go to
 * Inf_clsOrderNurseConfirmSvc, while order and charge writes go to
 * Inf_clsOrderNurseConfirmSvc_Update or Inf_clsSvc_BihOrderChargeItem_Update. The class holds no
 * fields of its own, so no method depends on another having run first. Most methods log a thrown
 * exception through clsLogText and still return, while two let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ValueObject;
using System.Data;
using jalmeDor.Ipd.Nurse.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 功能:住院医嘱处置接口js
    /// 生成时间:2010-11-1
    /// </summary>
    public class clsDcl_OrderNurseConfirm : clsDomainController_Base
    {
        #region LoadThePARMVALUE
        /// <summary>
        /// 查询中间件
        /// </summary>
        /// <param name="PARMCODE_CHR">参数名</param>
        /// <param name="m_strPARMVALUE_VCHR">参数值</param>
        /// <returns></returns>
        internal long LoadThePARMVALUE(string PARMCODE_CHR, out string m_strPARMVALUE_VCHR)
        {
            // The result code starts at 0 and changes only when the service call returns. If
            // creating the proxy or calling it throws, the method returns this starting 0.
            long m_lngRes = 0;
            // C# requires an out parameter to be assigned on every path, including the path where
            // the catch handles an exception, so the value is set to null before anything can
            // fail.
            m_strPARMVALUE_VCHR = null;
            Inf_clsBIHOrderInterface m_objCOR_SERVICE = null;
            try
            {
                // The proxy is created inside the try, so a failure to build it is logged the same
                // way as a failure of the call itself.
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsBIHOrderInterface>();
                // The hjalriria ID is read from the global hjalriria object inside the try. If that
                // object is not set, the exception is logged here rather than thrown. The same
                // holds for every call that sits in a try block.
                m_lngRes = m_objCOR_SERVICE.LoadThePARMVALUE(objPrincipal, PARMCODE_CHR, out m_strPARMVALUE_VCHR,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // A new logger is built for each failure. After logging, control falls through to
                // the finally block and the return, so the caller gets a code rather than the
                // exception.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsBIHOrderInterface.LoadThePARMVALUE)操作异常，" + ex.Message);

            }
            finally
            {
                // Setting the local to null only drops this method's reference to the proxy. No
                // close or dispose call is made on it here.
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            // The parameter value comes back through m_strPARMVALUE_VCHR. The returned long is
            // only the service's status code.
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// Fetches three related results in one service call: a list of clsBIHCanExecOrder, a
        /// dictionary of string lists, and a dictionary of clsChargeForDisplay lists.
        /// p_gdicDeptDefTS is an input, not a result. It has the same type as the dictionary that
        /// m_lngGetTimeSpan returns, so that output can be passed straight in here.
        /// </summary>
        public long m_lngGetOrderAndChargeByArea(string p_strAreaid, int p_intState, int p_intTempPOTimeLimit, out List<clsBIHCanExecOrder> p_glsBIHOrder, out Dictionary<string, List<string>> p_gDicRegIDRefOrderID, out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList, Dictionary<string, TimeSpan> p_gdicDeptDefTS)
        {
            // All three out values start as null. The service call is the only statement that can
            // fill them, so a caller that sees null knows that output was not produced.
            p_glsBIHOrder = null;
            p_gDicRegIDRefOrderID = null;
            p_gDicChargeList = null;
            long m_lngRes = 0;

            Inf_clsOrderNurseConfirmSvc m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                // The local method name drops the Confirm suffix of the service method it calls.
                // p_strAreaid, p_intState and p_intTempPOTimeLimit are forwarded unchanged, so any
                // range check on them happens in the service, not here.
                m_lngRes = m_objCOR_SERVICE.m_lngGetOrderAndChargeByAreaConfirm(this.objPrincipal, p_strAreaid, p_intState, p_intTempPOTimeLimit, out p_glsBIHOrder, out p_gDicRegIDRefOrderID, out p_gDicChargeList, p_gdicDeptDefTS, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // The log text names the interface and the local method name, not the service
                // method name, which is useful when searching logs for this call.
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngGetOrderAndChargeByArea)操作异常，" + ex.Message);

            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;

        }
        #endregion
        /// <summary>
        /// 取用药等级配置的接口
        /// </summary>
        /// <param name="p_lstUserId">用药等级人员</param>
        /// <returns>0代表成功</returns>
        public long m_lstGetPsfUserId(out List<string> p_lstUserId)
        {
            // Despite the m_lst prefix, this method returns the long status code like the others.
            // The user IDs arrive only through the out list.
            p_lstUserId = null;
            long m_lngRes = 0;

            Inf_clsOrderExec_Supported_Svc m_objCOR_SERVICE = null;
            try
            {
                // This is the only method in the class that uses Inf_clsOrderExec_Supported_Svc,
                // and it sends no arguments of its own beyond the principal and hjalriria ID.
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                m_lngRes = m_objCOR_SERVICE.m_lstGetPsfUserId(this.objPrincipal, out p_lstUserId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderExec_Supported_Svc.m_lstGetPsfUserId)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// Looks up the category ID of a single order by its order ID.
        /// </summary>
        public long m_lngGetOrderCateIdByOrderId(string strOrderID,out string p_strOrderCateId)
        {
            // Unlike the other lookups, the out category ID defaults to an empty string rather
            // than null. A caller that needs to know whether it was filled should test for empty,
            // not for null.
            p_strOrderCateId = "";
            long m_lngRes = 0;

            Inf_clsOrderNurseConfirmSvc m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                // strOrderID is passed as given. An empty or unknown ID is handled by the service
                // and not checked here.
                m_lngRes = m_objCOR_SERVICE.m_lngGetOrderCateIdByOrderId(this.objPrincipal, strOrderID, out p_strOrderCateId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngGetOrderCateIdByOrderId)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 获取科室医嘱时间偏移
        /// </summary>
        /// <param name="p_gDicDeptDefTS">指定科室在该系统中的医嘱时间偏移量</param>
        /// <returns>0代表成功</returns>
        public long m_lngGetTimeSpan(out Dictionary<string, TimeSpan> p_gDicDeptDefTS)
        {
            // The dictionary starts as null. Once filled, it is keyed by string with TimeSpan
            // values, for example one offset per key.
            p_gDicDeptDefTS = null;
            long m_lngRes = 0;

            Inf_clsOrderNurseConfirmSvc m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                // The service fills a Dictionary<string, TimeSpan>. That output is the kind of
                // value m_lngGetOrderAndChargeByArea expects in its p_gdicDeptDefTS argument.
                m_lngRes = m_objCOR_SERVICE.m_lngGetTimeSpan(this.objPrincipal, out p_gDicDeptDefTS, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngGetTimeSpan)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #region
        /// <summary>
        /// Returns the data for one register ID as an untyped DataTable rather than a value object.
        /// Its column names are set by the service, so readers of the table depend on them.
        /// </summary>
        public long m_lngGetPatientInfoVo(string registerid_chr, out DataTable m_dtPatients)
        {
            // The table is null until the service assigns it. A caller should check for null
            // before reading rows, because a logged failure can return without a table.
            m_dtPatients = null;
            long m_lngRes = 0;

            Inf_clsOrderNurseConfirmSvc m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                m_lngRes = m_objCOR_SERVICE.m_lngGetPatientInfoVo(this.objPrincipal, registerid_chr, out m_dtPatients, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngGetPatientInfoVo)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// Takes the order IDs as a typed List&lt;string&gt;, while the similar confirmer updates
        /// below take an untyped ArrayList. The service interface fixes which form each call
        /// accepts.
        /// </summary>
        internal long m_lngUpdateLeaveConfiemer(List<string> p_lstOrderID, string confirmerid, string confirmer)
        {
            long m_lngRes = 0;
            Inf_clsOrderNurseConfirmSvc_Update m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc_Update>();
                // The confirmer ID and name travel as two separate strings. This method does not
                // check that they belong to each other or that either is non-empty.
                m_lngRes = m_objCOR_SERVICE.m_lngUpdateLeaveConfiemer(objPrincipal, p_lstOrderID, confirmerid, confirmer, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngUpdateLeaveConfiemer)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// The ArrayList is passed through untouched, so its elements must already be of the type
        /// the service expects. Nothing here converts, de-duplicates or checks them, and an empty
        /// list is sent as it is.
        /// </summary>
        internal long m_lngUpdateBihOrderConfirmer(ArrayList m_strORDERID_Arr, string CONFIRMERID_CHR, string CONFIRMER_VCHR)
        {

            long m_lngRes = 0;
            Inf_clsOrderNurseConfirmSvc_Update m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc_Update>();
                // This write goes to the _Update interface, but the log text below names
                // Inf_clsOrderNurseConfirmSvc.
                m_lngRes = m_objCOR_SERVICE.m_lngUpdateBihOrderConfirmer(objPrincipal, m_strORDERID_Arr, CONFIRMERID_CHR, CONFIRMER_VCHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngUpdateBihOrderConfirmer)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 功能：医嘱的停止确认
        /// </summary>
        /// <param name="m_strORDERID_Arr">医嘱号数组</param>
        /// <param name="CONFIRMERID_CHR">停止者ID</param>
        /// <param name="CONFIRMER_VCHR">停止者姓名</param>
        /// <param name="m_glsBihRefCharge">停止医嘱的对应的费用</param>
        /// <returns>0代表成功</returns>
        internal long m_lngStopBihOrderConfirmer(ArrayList m_strORDERID_Arr, string CONFIRMERID_CHR, string CONFIRMER_VCHR, List<clsBihRefCharge_VO> m_glsBihRefCharge,List<clsOrgPChargeAmount> p_glsPChargeAmount,List<string> p_lstOrderDicIDFor3058)
        {

            // There are no out values here. The only feedback is the long code, which stays 0 when
            // the call throws.
            long m_lngRes = 0;
            Inf_clsOrderNurseConfirmSvc_Update m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc_Update>();
                // All six inputs go to the service in a single call. p_glsPChargeAmount holds the
                // same clsOrgPChargeAmount type as the values of the dictionary that
                // m_lngGetPChargeID returns.
                m_lngRes = m_objCOR_SERVICE.m_lngStopBihOrderConfirmer(objPrincipal, m_strORDERID_Arr, CONFIRMERID_CHR, CONFIRMER_VCHR, m_glsBihRefCharge, p_glsPChargeAmount, p_lstOrderDicIDFor3058, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngStopBihOrderConfirmer)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 检查病人状态
        /// </summary>
        /// <param name="p_glsRegisterID">待检查病人</param>
        /// <param name="p_glstResult">00代表可用，其他不可用</param>
        /// <returns>0代表成功</returns>
        public long m_lngCheckPatientStatus(List<string> p_glsRegisterID, out Dictionary<string, string> p_glstResult)
        {
            // Passes a list of register IDs in and receives one dictionary of string results back.
            long m_lngRes = 0;
            p_glstResult = null;

            Inf_clsOrderNurseConfirmSvc m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                // Worked case: for register IDs A and B, a result of A mapped to "00" and B mapped
                // to any other string means only A passes the check. A register ID with no entry
                // in the result has no status to read.
                m_lngRes = m_objCOR_SERVICE.m_lngCheckPatientStatus(objPrincipal, p_glsRegisterID, out p_glstResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngCheckPatientStatus)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// blnCheck is forwarded unchanged. Which orders count as non-executable is decided by the
        /// service and reported back through m_glstNonExcutableOrder.
        /// </summary>
        public long m_lngConfirmCurrentOrder(List<string> m_glstORDERID, bool blnCheck,out List<string> m_glstNonExcutableOrder)
        {
            long m_lngRes = 0;
            // The list of non-executable orders starts as null. A caller should treat null as "no
            // list returned", not as "every order can run".
            m_glstNonExcutableOrder = null;

            Inf_clsOrderNurseConfirmSvc m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                m_lngRes = m_objCOR_SERVICE.m_lngConfirmCurrentOrder(objPrincipal, m_glstORDERID, blnCheck, out m_glstNonExcutableOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngConfirmCurrentOrder)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 查询对应3062医嘱的用法，用药说明
        /// </summary>
        /// <param name="p_glst3062Info">3062医嘱所有信息构成的List</param>
        /// <param name="p_objPatientChargeVoArr">查询除的3062医嘱信息（值对象数组）</param>
        /// <param name="p_strParmArr">附加参数</param>
        /// <returns>0代表成功</returns>
        public long m_lngGetUsageInfo(List<string> p_glst3062Info, out clsBihPatientCharge_VO[] p_objPatientChargeVoArr, out String[][] p_strParmArr)
        {
            // This overload and the next one differ only in the type of their second out
            // parameter, an array here and a dictionary there. The compiler picks one from the
            // declared type of the variable passed at the call site.
            p_objPatientChargeVoArr = null;
            long m_lngRes = 0;
            p_strParmArr = null;
            Inf_clsOrderNurseConfirmSvc m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                // p_strParmArr is a jagged array, so each inner array can have its own length.
                // Callers must check each row's length before indexing into it.
                m_lngRes = m_objCOR_SERVICE.m_lngGetUsageInfo(objPrincipal, p_glst3062Info, out p_objPatientChargeVoArr, out p_strParmArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngGetUsageInfo)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 查询对应3062医嘱的用法，用药说明
        /// </summary>
        /// <param name="p_glst3062Info">3062医嘱所有信息构成的List</param>
        /// <param name="p_dtnPatientChargeVo">查询除的3062医嘱信息（值对象字典）</param>
        /// <param name="p_strParmArr">附加参数</param>
        /// <returns>0代表成功</returns>
        public long m_lngGetUsageInfo(List<string> p_glst3062Info, out Dictionary<string, clsBihPatientCharge_VO> p_dtnPatientChargeVo, out String[][] p_strParmArr)
        {
            // The dictionary overload sends the same input list to a service method of the same
            // name. A dictionary lets the caller look up a charge by its string key instead of
            // scanning an array.
            long m_lngRes = 0;
            p_strParmArr = null;
            p_dtnPatientChargeVo = null;
            Inf_clsOrderNurseConfirmSvc m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                // Both overloads write identical log text, so a logged failure alone does not show
                // which overload was called.
                m_lngRes = m_objCOR_SERVICE.m_lngGetUsageInfo(objPrincipal, p_glst3062Info, out p_dtnPatientChargeVo, out p_strParmArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngGetUsageInfo)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 查询生理盐水医嘱用对应的配置项id
        /// </summary>
        /// <param name="m_intOrderType">药品类型（医嘱或配药医嘱）</param>
        /// <param name="dtmExecTime">执行时间</param>
        /// <param name="strOrderID">要查询的医嘱ID</param>
        /// <param name="m_gDicPchargeAmount">查询到的配置信息对象</param>
        /// <returns></returns>
        public long m_lngGetPChargeID(int m_intOrderType, DateTime dtmExecTime, string strOrderID, out Dictionary<string, clsOrgPChargeAmount> m_gDicPchargeAmount)
        {
            // The order type, execution time and order ID are all forwarded. The result is a
            // dictionary of clsOrgPChargeAmount keyed by string.
            long m_lngRes = 0;
            m_gDicPchargeAmount = null;

            Inf_clsOrderNurseConfirmSvc m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                // dtmExecTime is passed as a DateTime value. Its Kind and time zone are not
                // changed here, so the service sees exactly what the caller supplied.
                m_lngRes = m_objCOR_SERVICE.m_lngGetPChargeID(objPrincipal, m_intOrderType, dtmExecTime, strOrderID, out m_gDicPchargeAmount, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngGetPChargeID)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 医嘱的撤销确认
        /// </summary>
        /// <param name="m_strORDERID_Arr">医嘱号数组</param>
        /// <param name="RETRACTORID_CHR">撤销者ID</param>
        /// <param name="RETRACTOR_CHR">撤销者姓名</param>
        /// <returns>0代表成功</returns>
        internal long m_lngUpdateBihOrderRedraw(ArrayList m_strORDERID_Arr, string RETRACTORID_CHR, string RETRACTOR_CHR)
        {
            // Uses the same ArrayList shape as the confirmer update. The retractor's ID and name
            // go to the service in the same order as in the signature.
            long m_lngRes = 0;
            Inf_clsOrderNurseConfirmSvc_Update m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc_Update>();
                // Only the long code comes back. No list of orders that failed to be retracted is
                // returned through this method.
                m_lngRes = m_objCOR_SERVICE.m_lngUpdateBihOrderRedraw(objPrincipal, m_strORDERID_Arr, RETRACTORID_CHR, RETRACTOR_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngUpdateBihOrderRedraw)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// Despite the _Arr suffix, the order ID parameter here is a single string, unlike the
        /// ArrayList taken by the confirm, stop and retract calls. A reason text is sent along with
        /// the sender's ID and name.
        /// </summary>
        internal long m_lngUpdateBihOrderBack(string m_strORDERID_Arr, string SENDBACKID_CHR, string SENDBACKER_CHR, string m_strBACKREASON)
        {

            long m_lngRes = 0;
            Inf_clsOrderNurseConfirmSvc_Update m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc_Update>();
                // m_strBACKREASON goes to the service as it is. Null and empty reasons are not
                // stopped here.
                m_lngRes = m_objCOR_SERVICE.m_lngUpdateBihOrderBack(objPrincipal, m_strORDERID_Arr, SENDBACKID_CHR, SENDBACKER_CHR, m_strBACKREASON, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngUpdateBihOrderBack)操作异常，" + ex.Message);

            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region m_lngRefreshTheChargeDate
        /// <summary>
        /// 刷新费用
        /// </summary>
        /// <param name="m_strAreaid_chr">病房</param>
        /// <param name="p_gDicChargeList">病人费用信息</param>
        /// <returns></returns>
        public long m_lngrefreshTheChargeDate(string m_strAreaid_chr, int m_intState, bool m_blPutMedicineFormDic, out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList)
        {
            // Returns only the charge dictionary, which has the same type as the third output of
            // m_lngGetOrderAndChargeByArea. This lets charges be reloaded without reloading the
            // order list.
            long m_lngRes = 0;
            p_gDicChargeList = null;

            Inf_clsOrderNurseConfirmSvc m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                // m_intState and m_blPutMedicineFormDic are forwarded unchanged. The dictionary of
                // clsChargeForDisplay lists is built entirely by the service.
                m_lngRes = m_objCOR_SERVICE.m_lngrefreshTheChargeDate(objPrincipal, m_strAreaid_chr, m_intState, m_blPutMedicineFormDic, out p_gDicChargeList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngrefreshTheChargeDate)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 删除医嘱费用记录
        /// </summary>
        /// <param name="m_strSeq_int">医嘱费用流水号</param>
        /// <returns></returns>
        internal long m_lngDellORDERCHARGEDEPT(String m_strSeq_int)
        {
            // The row key arrives as a string even though its name ends in _int. Whether it parses
            // as a number is checked, if at all, by the service.
            long m_lngRes = 0;
            Inf_clsOrderNurseConfirmSvc_Update m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc_Update>();
                // This is a delete through the _Update interface. A 0 result does not tell the
                // caller whether a row matched.
                m_lngRes = m_objCOR_SERVICE.m_lngDellORDERCHARGEDEPT(objPrincipal, m_strSeq_int, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngDellORDERCHARGEDEPT)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion

        #region
        /// <summary>
        /// 取得医嘱分类
        /// </summary>
        /// <param name="p_objResultArr">结果</param>
        /// <returns>错误代码</returns>
        public long m_lngGetAidOrderCate(out jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[] p_objResultArr)
        {
            // Unlike the other out values in this class, this array starts empty rather than null.
            // A caller that loops over it after a failed call sees zero items instead of a null
            // reference.
            p_objResultArr = new clsT_aid_bih_ordercate_VO[0];
            long m_lngRes = 0;

            Inf_clsOrderNurseConfirmSvc m_objBihCateSvc = null;
            try
            {
                m_objBihCateSvc = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                // The caller cannot filter the query, because the second and third arguments are
                // fixed at null and 0. The local method name differs from the service method
                // m_lngGetOrderCateVO.
                m_lngRes = m_objBihCateSvc.m_lngGetOrderCateVO(this.objPrincipal, null, 0, out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngGetAidOrderCate)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objBihCateSvc != null)
                {
                    m_objBihCateSvc = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 获取药品剂量单位
        /// </summary>
        /// <param name="m_strOrderdicid_chr">医嘱编码</param>
        /// <param name="m_objMEDICINEPREPTYPE">用法数组</param>
        /// <returns>错误代码</returns>
        public long m_lngGetPrepTypeP(string m_strOrderdicid_chr, out clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE)
        {
            // Looks up one clsMEDICINEPREPTYPE_VO for the given order-dictionary code. The out
            // value stays null unless the service assigns it.
            m_objMEDICINEPREPTYPE = null;
            long m_lngRes = 0;

            Inf_clsOrderNurseConfirmSvc m_objQuery = null;
            try
            {
                m_objQuery = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                // The proxy local is named m_objQuery here, but it follows the same create, call
                // and clear steps as the rest of the class.
                m_lngRes = m_objQuery.m_lngGetPrepTypeP(this.objPrincipal, m_strOrderdicid_chr, out m_objMEDICINEPREPTYPE, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngGetPrepTypeP)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objQuery != null)
                {
                    m_objQuery = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 编辑费用信息
        /// </summary>
        /// <param name="strRegID">病人ID</param>
        /// <param name="intRecipeno">医嘱号</param>
        /// <param name="strChargeItemID">医嘱费用ID</param>
        /// <returns></returns>
        public long m_lngFeelCharge(string strRegID, int intRecipeno, string strChargeItemID, int ExecuteType_Int, string CURAREAID_CHR, string CURBEDID_CHR, string CONFIRMERID_CHR)
        {
            // Sends seven caller values plus the principal and hjalriria ID to the _Update
            // service. ExecuteType_Int, the area, the bed and the confirmer are passed without
            // checks, so their validity rests with the service.
            long m_lngRes = 0;

            Inf_clsOrderNurseConfirmSvc_Update m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc_Update>();
                // intRecipeno and strRegID are passed separately. Both are needed alongside
                // strChargeItemID in the service call.
                m_lngRes = m_objCOR_SERVICE.m_lngFeelCharge(objPrincipal, strRegID, intRecipeno, strChargeItemID, ExecuteType_Int, CURAREAID_CHR, CURBEDID_CHR, CONFIRMERID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngFeelCharge)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 删除费用信息
        /// </summary>
        /// <param name="strOrderID">医嘱ID</param>
        /// <returns></returns>
        public long m_lngDeleteFeelCharge(string strOrderID)
        {
            // Removes charge data for a single order ID. This differs from
            // m_lngDellORDERCHARGEDEPT, which takes a row key instead.
            long m_lngRes = 0;

            Inf_clsOrderNurseConfirmSvc_Update m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc_Update>();
                // A 0 result from a normal return and a 0 after a logged exception look the same
                // to the caller.
                m_lngRes = m_objCOR_SERVICE.m_lngDeleteFeelCharge(objPrincipal, strOrderID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngDeleteFeelCharge)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 获取停止标识
        /// </summary>
        /// <param name="p_glsOrderList">医嘱ID的集合</param>
        /// <param name="p_glsStopOrderIDs">停止医嘱ID列表</param>
        /// <returns></returns>
        public long m_lngGetOrderStopSign(List<string> p_glsOrderList, bool m_blStopControl, bool m_blDeableMedControl, out List<string> p_glsStopOrderIDs)
        {
            // The two flags m_blStopControl and m_blDeableMedControl are forwarded in the same
            // order as they are declared. Swapping them at a call site would compile but change
            // which rule each flag drives.
            long m_lngRes = 0;
            p_glsStopOrderIDs = null;

            Inf_clsOrderNurseConfirmSvc m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                // The list of stopped order IDs is filled by the service. An order ID missing from
                // it was not reported as stopped.
                m_lngRes = m_objCOR_SERVICE.m_lngGetOrderStopSign(objPrincipal, p_glsOrderList, m_blStopControl, m_blDeableMedControl, out p_glsStopOrderIDs, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngGetOrderStopSign)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 获取下次执行时间信息
        /// </summary>
        /// <param name="m_tsPutMedTime">发药时间点的范围</param>
        /// <param name="m_glsOrderID">医嘱ID的集合</param>
        /// <param name="m_glsParamValue">附加参数ID的集合</param>
        /// <param name="p_objStopVo">医嘱停止Vo集合,起止时间有效性</param>
        /// <returns></returns>
        public long m_lngGetStopOrder(TimeSpan m_tsPutMedTime, List<string> m_glsOrderID, List<string> m_glsParamValue, out List<clsStopOrder_VO> p_objStopVo)
        {
            // m_tsPutMedTime is a TimeSpan rather than a DateTime, so it carries a duration or
            // time of day and no date. m_glsOrderID and m_glsParamValue are sent as two separate
            // lists.
            long m_lngRes = 0;
            p_objStopVo = null;

            Inf_clsOrderNurseConfirmSvc m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                // One clsStopOrder_VO list comes back for the whole request. How its items line up
                // with the input lists is decided by the service.
                m_lngRes = m_objCOR_SERVICE.m_lngGetStopOrder(objPrincipal, m_tsPutMedTime, m_glsOrderID, m_glsParamValue, out p_objStopVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngGetStopOrder)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 获取特医分类
        /// </summary>
        /// <param name="m_objSpecateVo">值对象</param>
        /// <returns>错误信息</returns>
        internal long m_lngAddGetSPECORDERCATE(out clsSPECORDERCATE m_objSpecateVo)
        {
            // Apart from the principal and hjalriria ID, no input is sent. The single
            // clsSPECORDERCATE comes back through the out parameter even though the method name
            // starts with Add.
            long m_lngRes = 0;
            m_objSpecateVo = null;
            Inf_clsBIHSPM_Svc m_objBihOrder = null;
            try
            {
                m_objBihOrder = clsServiceProxyFactory.Create<Inf_clsBIHSPM_Svc>();
                // This is the only method in the class that uses Inf_clsBIHSPM_Svc.
                m_lngRes = m_objBihOrder.m_lngAddGetSPECORDERCATE(objPrincipal, out m_objSpecateVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBIHSPM_Svc.m_lngAddGetSPECORDERCATE)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objBihOrder != null)
                {
                    m_objBihOrder = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 获取基本颜色
        /// </summary>
        /// <param name="p_objColorResultArr">返回基本颜色的集合</param>
        /// <returns></returns>
        public long m_lngGetOrderColorConfig(out clsOrderColorSetVO[] p_objColorResultArr)
        {
            // Reads the colour configuration as an array of clsOrderColorSetVO through
            // Inf_clsBIHNoTransation, an interface used nowhere else in this class.
            long m_lngRes = 0;
            p_objColorResultArr = null;
            Inf_clsBIHNoTransation m_objNoTranSvc = null;
            try
            {
                m_objNoTranSvc = clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                // The array is null until the service assigns it. A caller that applies colours
                // should fall back to its own defaults when it is null.
                m_lngRes = m_objNoTranSvc.m_lngGetOrderColorConfig(objPrincipal, out p_objColorResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBIHNoTransation.m_lngGetOrderColorConfig)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objNoTranSvc != null)
                {
                    m_objNoTranSvc = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 保存开嘱医生备注信息
        /// </summary>
        /// <param name="m_strRegisterID"></param>
        /// <param name="m_intRecipenNo"></param>
        /// <param name="m_strEntrust"></param>
        /// <returns></returns>
        internal long m_lngSaveTheEntrust(string m_strRegisterID, int m_intRecipenNo, string m_strEntrust)
        {
            // The order is identified by register ID plus recipe number, and the text is saved
            // through the _Update interface. A null or empty m_strEntrust is forwarded without a
            // check.
            long m_lngRes = 0;
            Inf_clsOrderNurseConfirmSvc_Update m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc_Update>();
                m_lngRes = m_objCOR_SERVICE.m_lngSaveTheEntrust(objPrincipal, m_strRegisterID, m_intRecipenNo, m_strEntrust, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngSaveTheEntrust)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 保存皮试附加项目
        /// </summary>
        /// <returns></returns>
        internal long m_lngSaveTheATTACHTIMES_INT(string m_strRegisterID, int m_intRecipenNo, int ATTACHTIMES_INT)
        {
            // Uses the same register ID and recipe number pair as m_lngSaveTheEntrust to identify
            // the order, but sends an integer count instead of text.
            long m_lngRes = 0;
            Inf_clsOrderNurseConfirmSvc_Update m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc_Update>();
                m_lngRes = m_objCOR_SERVICE.m_lngSaveTheATTACHTIMES_INT(objPrincipal, m_strRegisterID, m_intRecipenNo, ATTACHTIMES_INT, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngSaveTheATTACHTIMES_INT)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 获取医嘱状态、仪器信息等
        /// </summary>
        /// <param name="m_strAreaid_chr">病区ID</param>
        /// <param name="m_dtExecOrder">查询的结果，医嘱执行信息</param>
        /// <returns></returns>
        internal long m_lngGetOrderMessageByTimer(string m_strAreaid_chr, out DataTable m_dtExecOrder)
        {
            // Returns one DataTable for the given area. Each call builds a new proxy, so calling
            // this often creates a new proxy every time.
            long m_lngRes = 0;
            m_dtExecOrder = null;

            Inf_clsOrderNurseConfirmSvc m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
                // The table's columns are set by the service. Code that reads it by column name
                // depends on the service's query and not on anything in this class.
                m_lngRes = m_objCOR_SERVICE.m_lngGetOrderMessageByTimer(objPrincipal, m_strAreaid_chr, out m_dtExecOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsOrderNurseConfirmSvc.m_lngGetOrderMessageByTimer)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 查询是否存在送检记录、主词典查询
        /// </summary>
        /// <param name="m_strAreaID">AreaID</param>
        /// <param name="m_dtItem">table</param>
        /// <returns></returns>
        internal long m_lngFindSendArea(string m_strAreaID, out DataTable m_dtItem)
        {
            long m_lngRes = 0;
            // The proxy is created and stored without a null check.
            Inf_clsOrderNurseConfirmSvc m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
            // Unlike most methods in this class, nothing here catches exceptions. A failure to
            // create the proxy, an unset global hjalriria object or a service exception reaches the
            // caller instead of being logged.
            m_lngRes = m_objCOR_SERVICE.m_lngFindSendArea(objPrincipal, m_strAreaID, out m_dtItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // m_dtItem can only be assigned by the service call, and any exception leaves the
            // method, so whenever this line runs the service has returned normally.
            return m_lngRes;
        }
        #endregion

        #region
        /// <summary>
        /// 根据医嘱ID获取药品ID
        /// </summary>
        /// <param name="strOrderDicId">医嘱ID</param>
        /// <param name="strMedStdID">药品ID</param>
        /// <returns></returns>
        internal long m_lngGetMedStdIDbyOrderDicID(string strOrderDicId, out string strMedStdID)
        {
            long m_lngRes = 0;
            // Like m_lngFindSendArea, this method has no try block. A failure to create the proxy,
            // a missing global hjalriria object or a service exception propagates to the caller
            // unlogged.
            Inf_clsOrderNurseConfirmSvc m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc>();
            m_lngRes = m_objCOR_SERVICE.m_lngGetMedStdIDbyOrderDicID(objPrincipal, strOrderDicId, out strMedStdID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // This line runs only after the call returns normally. When an exception propagates,
            // the reference is simply dropped with the method's stack frame.
            m_objCOR_SERVICE = null;
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 获取收费项目
        /// </summary>
        /// <param name="strItemID"></param>
        /// <param name="objItem"></param>
        /// <returns></returns>
        internal long m_lngDclGetChargeItem(string strItemID, out clsBIHChargeItem objItem)
        {
            // The local name adds a Dcl prefix to the service method m_lngGetChargeItem. The item
            // is looked up by one string ID through Inf_clsSvc_BihOrderChargeItem_Query.
            long m_lngRes = 0;
            objItem = null;

            Inf_clsSvc_BihOrderChargeItem_Query m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsSvc_BihOrderChargeItem_Query>();
                // objItem is null until the service assigns it. A caller should check for null
                // before reading any field.
                m_lngRes = m_objCOR_SERVICE.m_lngGetChargeItem(objPrincipal, strItemID, out objItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsRptQugongfeiMZZYSvc.m_lngDclGetChargeItem)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 通过医保编码查找对应的MOH医保编码信息
        /// </summary>
        /// <param name="strCode">医保编码</param>
        /// <param name="p_strItemCatID">项目类别ID</param>
        /// <param name="arrItem">返回的明细数组</param>
        /// <returns></returns>
        internal long m_mthDclFindChargeItemWithYB(String strCode, String[] p_strItemCatID, out clsBIHChargeItem[] arrItem)
        {
            // Sends one code string plus an array of item category IDs. The array and its contents
            // are forwarded as they are, including when the array is null or empty.
            long m_lngRes = 0;
            arrItem = null;

            Inf_clsSvc_BihOrderChargeItem_Query m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsSvc_BihOrderChargeItem_Query>();
                // The local method name adds Dcl, while the service method is
                // m_mthFindChargeItemWithYB.
                m_lngRes = m_objCOR_SERVICE.m_mthFindChargeItemWithYB(objPrincipal, strCode, p_strItemCatID, out arrItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsRptQugongfeiMZZYSvc.m_mthDclFindChargeItemWithYB)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 通过医保编码查找对应的MOH医保编码信息
        /// </summary>
        /// <param name="strCode">医保编码</param>
        /// <param name="p_strItemCatID">项目类别ID</param>
        /// <param name="arrItem">返回的明细数组</param>
        /// <returns></returns>
        internal long m_mthDclFindChargeItemWithAppendMed(String strCode, String[] p_strItemCatID, out clsBIHChargeItem[] arrItem)
        {
            // Takes the same inputs as m_mthDclFindChargeItemWithYB but calls the service method
            // m_mthDclFindChargeItemWithAppendMed, whose name keeps the Dcl prefix.
            long m_lngRes = 0;
            arrItem = null;

            Inf_clsSvc_BihOrderChargeItem_Query m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsSvc_BihOrderChargeItem_Query>();
                // The result array stays null unless the service assigns it, the same as in the
                // method above.
                m_lngRes = m_objCOR_SERVICE.m_mthDclFindChargeItemWithAppendMed(objPrincipal, strCode, p_strItemCatID, out arrItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsRptQugongfeiMZZYSvc.m_mthDclFindChargeItemWithYB)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 写入费用记录
        /// </summary>
        /// <returns>0代表成功</returns>
        internal long m_lngDclAddORDERCHARGEDEPT(clsORDERCHARGEDEPT_VO objCharge, enmHjalriria p_enmHos, out string o_strMsg)
        {
            long m_lngRes = 0;
            // The out message starts as string.Empty rather than null, so a caller can read or
            // display it without a null check even after a logged failure.
            o_strMsg = string.Empty;

            Inf_clsSvc_BihOrderChargeItem_Update m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsSvc_BihOrderChargeItem_Update>();

                // The argument order differs from every other service call in this class. The
                // hjalriria ID comes before the out message instead of last.
                m_lngRes = m_objCOR_SERVICE.m_lngAddORDERCHARGEDEPT(objPrincipal, objCharge, p_enmHos, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out o_strMsg);

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsRptQugongfeiMZZYSvc.m_lngDclAddORDERCHARGEDEPT)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 修改费用记录
        /// </summary>
        /// <returns></returns>
        internal long m_lngDclChangeORDERCHARGEDEPT(clsORDERCHARGEDEPT_VO objCharge, enmHjalriria p_enmHos)
        {
            // Takes the same clsORDERCHARGEDEPT_VO and enmHjalriria pair as the add call above. It
            // returns no message text, only the long code.
            long m_lngRes = 0;

            Inf_clsSvc_BihOrderChargeItem_Update m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsSvc_BihOrderChargeItem_Update>();
                // p_enmHos travels as a separate enum argument next to the global hjalriria ID
                // string. This method does not check that the two agree.
                m_lngRes = m_objCOR_SERVICE.m_lngChangeORDERCHARGEDEPT(objPrincipal, objCharge, p_enmHos, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsRptQugongfeiMZZYSvc.m_lngDclChangeORDERCHARGEDEPT)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 添加BIH_PATIENTCHARGE表中新加记录
        /// </summary>
        /// <param name="objCharge">客户端新记录值对象</param>
        /// <returns></returns>
        internal long m_lngDclAddPatientCharge(clsBIHPatientCharge objCharge)
        {
            // Passes a single clsBIHPatientCharge to the service for insertion. Any keys or
            // defaults on the new row are left to the service.
            long m_lngRes = 0;

            Inf_clsSvc_BihOrderChargeItem_Update m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsSvc_BihOrderChargeItem_Update>();
                // Only the long code comes back. A generated key, if the service creates one, is
                // not handed back through this method's signature.
                m_lngRes = m_objCOR_SERVICE.m_lngAddPatientCharge(objPrincipal, objCharge, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsRptQugongfeiMZZYSvc.m_lngDclAddPatientCharge)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 修改病人费用信息
        /// </summary>
        /// <param name="objCharge">修改内容</param>
        /// <returns></returns>
        internal long m_mthDclModifyPatientCharge(clsBIHPatientCharge objCharge)
        {
            // Sends the whole clsBIHPatientCharge object. Which of its fields the service writes
            // back is not controlled here.
            long m_lngRes = 0;

            Inf_clsSvc_BihOrderChargeItem_Update m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsSvc_BihOrderChargeItem_Update>();
                m_lngRes = m_objCOR_SERVICE.m_mthModifyPatientCharge(objPrincipal, objCharge, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsRptQugongfeiMZZYSvc.m_mthDclModifyPatientCharge)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
        #region
        /// <summary>
        /// 删除病人费用信息
        /// </summary>
        /// <param name="strChargeID">唯一键</param> 
        /// <returns></returns>
        internal long m_mthDclDeletePatientCharge(string strChargeID)
        {
            // Deletes by a single string key. The same 0 is returned whether or not the service
            // found a matching row, unless the service reports otherwise in its code.
            long m_lngRes = 0;

            Inf_clsSvc_BihOrderChargeItem_Update m_objCOR_SERVICE = null;
            try
            {
                m_objCOR_SERVICE = clsServiceProxyFactory.Create<Inf_clsSvc_BihOrderChargeItem_Update>();
                // Like the other charge writes at the end of the class, the call goes through
                // Inf_clsSvc_BihOrderChargeItem_Update.
                m_lngRes = m_objCOR_SERVICE.m_mthDeletePatientCharge(objPrincipal, strChargeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsRptQugongfeiMZZYSvc.m_mthDclDeletePatientCharge)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCOR_SERVICE != null)
                {
                    m_objCOR_SERVICE = null;
                }
            }
            return m_lngRes;
        }
        #endregion
    }
}
