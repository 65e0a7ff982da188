/*
 * Forwards ultrasound report operations to two services in the US_AI namespace. Writes go to
 * Inf_clsBultrasoundWorkStationSvc: adding a report, and updating a charge detail's order number
 * when an order is cancelled. Reads go to clsBultrasoundWorkStationQuerySvc: the BultraSound ID
 * and the WeChat AI parameters for a p_strHjalririaID. Each method creates a fresh proxy, returns
 * the service's result code, and on any exception logs a message naming the service and method
 * before rethrowing. The class has no fields, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;

using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;
namespace WcfBiz
{
    
    /// <summary> US_AI
    /// 
    /// </summary>
    public class clsCtl_AIUS
    {

        /// <summary>
        /// 添加一条记录到BultraSoundReport表
        /// </summary>
        public long m_lngAddNew(clsUltraSoundReport p_objReport, out string p_strReportID, bool blnRegister)
        {
            // This value is returned only when the service call completes. On any failure the
            // method leaves through the rethrow in the catch.
            long lngRes = 0;
            try
            {
              
                // p_strReportID is produced by the service alone. blnRegister is forwarded
                // unchanged, and the service decides what it affects.
                lngRes=jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Opr.US_AI.Gui.Inf_clsBultrasoundWorkStationSvc>().m_lngAddNew(p_objReport, out p_strReportID, blnRegister);
            }
            catch (Exception exp)
            {
                clsLogText objLogT = new clsLogText();
                objLogT.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc.m_lngAddNew操作异常，" + exp.Message);
                throw exp;
            }
            return lngRes;

        }


        /// <summary>
        /// 获得表中的住院号
        /// </summary>
        public long m_lngGetBultraSoundID(string p_strHjalririaID, out string m_strBultraSoundID)
        {

            long lngRes = 0;
            try
            {
                // Both the result code and the out ID come straight from the service. This wrapper
                // does not inspect either, so an empty ID with a non-error code reaches the caller
                // as is.
                lngRes=jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Opr.US_AI.Gui.clsBultrasoundWorkStationQuerySvc>().m_lngGetBultraSoundID(p_strHjalririaID, out m_strBultraSoundID);
            }
            catch (Exception exp)
            {
                clsLogText objLogT = new clsLogText();
                objLogT.LogError("连接中间件clsBultrasoundWorkStationQuerySvc.m_lngGetBultraSoundID操作异常，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }

        /// <summary> 获取微信所需要的AI参数
        /// 
        /// </summary>
        public long m_lngGetAIParams4Wechat(string p_strHjalririaID, out List<string> p_lstAIParams)
        {

            long lngRes = 0;
            try
            {
                // The parameters are looked up per hjalriria. Only the service fills the list.
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Opr.US_AI.Gui.clsBultrasoundWorkStationQuerySvc>().m_lngGetAIParams4Wechat(p_strHjalririaID, out p_lstAIParams);
            }
            catch (Exception exp)
            {
                clsLogText objLogT = new clsLogText();
                objLogT.LogError("连接中间件clsBultrasoundWorkStationQuerySvc.m_lngGetAIParams4Wechat 操作异常，" + exp.Message);
                throw exp;
            }
            return lngRes;
        }


        /// <summary>
        /// 取消订单时更新检验费对应的orderno_vchr否则未清除导致重新支付报错
        /// </summary>
        public long m_lngUpdateChargeDetail(string p_strHjalririaID, string p_strReportID, string p_strPatientID, string p_strOrderNo, decimal p_paymoney)
        {

            long lngRes = 0;

            try
            {

                // All five values are forwarded in the order received. p_paymoney stays a decimal,
                // so no rounding or conversion happens at this layer.
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Opr.US_AI.Gui.Inf_clsBultrasoundWorkStationSvc>().m_lngUpdateChargeDetail(p_strHjalririaID, p_strReportID, p_strPatientID, p_strOrderNo, p_paymoney);
            }
            catch (Exception exp)
            {
                clsLogText objLogT = new clsLogText();
                objLogT.LogError("连接中间件 Inf_clsBultrasoundWorkStationSvc.m_lngUpdateChargeDetail 操作异常，" + exp.Message);
                // The log text names both the interface and the method, so failures of this update
                // can be told apart from those of m_lngAddNew in the log.
                throw exp;
            }
            return lngRes;
        }

    }
}
