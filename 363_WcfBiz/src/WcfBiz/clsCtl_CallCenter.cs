/*
 * Forwards chat and customer-service requests to the middleware. Each method creates an
 * Inf_clsValrilorWebCallCenter proxy, makes one call with the phone, sender, receiver and
 * hjalriria values it was given, and returns the service's result code. Tables come back exactly
 * as the service assigns them. The class keeps no state, so methods can be called in any order.
 * Any exception is logged and then thrown on to the caller.
 */
using System;
using System.Data;

using jalmeDor;
namespace WcfBiz {

    public class clsCtl_CallCenter {
        public clsCtl_CallCenter() { }
        /// <summary>
        /// Messages are selected by phone, sender, receiver and hjalriria together. dtResult stays
        /// null until the service assigns it, so callers must check for null even when no exception
        /// occurs.
        /// </summary>
        public long m_lngNewMessages(string p_strPhone, string p_strFromId, string p_strToId, string p_strHjalririaId, out DataTable dtResult) {
            long lngRes = 0;
            dtResult = null;
            try {
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebCallCenter objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebCallCenter>();
                lngRes = objSvc.m_lngNewMessages(p_strPhone, p_strFromId, p_strToId, p_strHjalririaId, out dtResult);
                if (lngRes > 0 && dtResult != null) {
                    int i = dtResult.Rows.Count;
                }
            } catch (Exception ex) {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            } finally {
            }
            return lngRes;
        }
        /// <summary>
        /// Takes the same inputs and null default as m_lngNewMessages but asks the service for
        /// history messages, so dtResult can still be null after a call that did not throw.
        /// </summary>
        public long m_lngGetHistoryMessages(string p_strPhone, string p_strFromId, string p_strToId, string p_strHjalririaId, out DataTable dtResult) {
            long lngRes = 0;
            dtResult = null;
            try {
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebCallCenter objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebCallCenter>();
                lngRes = objSvc.m_lngGetHistoryMessages(p_strPhone, p_strFromId, p_strToId, p_strHjalririaId, out dtResult);
                if (lngRes > 0 && dtResult != null) {
                    int i = dtResult.Rows.Count;
                }
            } catch (Exception ex) {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            } finally {
            }
            return lngRes;
        }
        /// <summary>
        /// Sends the content for the given phone, sender, receiver and hjalriria with no checks on
        /// empty text. The service's result code is the only sign of success.
        /// </summary>
        public long m_lngAddMessage(string p_strPhone, string p_strFromId, string p_strToId, string p_strHjalririaId, string p_strContent) {
            long lngRes = 0;

            try {

                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebCallCenter objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebCallCenter>();
                lngRes = objSvc.m_lngAddMessage(p_strPhone, p_strFromId, p_strToId, p_strHjalririaId, p_strContent);

            } catch (Exception ex) {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            } finally {
            }
            return lngRes;
        }

        //查询首页医院客服列表 
        public long m_lngGetCallCenterEmp(string p_strHjalririaId, out DataTable p_dtEmp) {
            // Unlike the message methods, p_dtEmp gets no null default here, so it holds only what
            // the service assigns.
            long lngRes = 0;
            try {
                jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebCallCenter objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebCallCenter>();
                lngRes = objSvc.m_lngGetCallCenterEmp(p_strHjalririaId, out p_dtEmp);

            } catch (Exception ex) {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsValrilorWebCallCenter操作异常，" + ex.Message);
                throw ex;
            } finally {
            }
            return lngRes;
        }
    }
}
