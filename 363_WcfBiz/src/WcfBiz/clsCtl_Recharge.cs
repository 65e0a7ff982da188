/*
 * Wraps recharge-card and money-card order operations for one account, forwarding them to the
 * middleware's Query and Update proxies. The account ID given to the constructor is the only
 * state. It is sent with binding, order saving, order updating and the pay-password lookup, while
 * the card and order queries do not send it. The order methods share the order number:
 * m_lngGetMoneyOrderNo builds one locally from database time plus a random suffix, and
 * m_lngSaveMoneyCardOrder and m_lngUpdateMoneyCardOrder take an order number as an argument,
 * though the class does not enforce that sequence. Proxy failures are logged with the interface
 * name and rethrown; only order-number generation reports failure as -1 instead.
 */
using System;
using System.ServiceModel;

using System.Data;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Valrilor.WebInvoking.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace WcfBiz
{
    /// <summary>
    /// Recharge类
    /// </summary>
    public class clsCtl_Recharge
    {
        /// <summary>
        /// Account ID sent with the account-scoped calls of this instance; the constructor replaces
        /// the empty default, with null if null is passed.
        /// </summary>
        private string m_strAccountId = string.Empty;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="p_strAccountId"></param>
        public clsCtl_Recharge(string p_strAccountId)
        {
            // Stored without checks and never changed afterwards, so one instance serves a single
            // account.
            m_strAccountId = p_strAccountId;
        }

        /// <summary>
        /// 充值卡种数据
        /// </summary>
        /// <param name="p_strHjalririaId">医院Id</param>
        /// <param name="dtResult">充值种类数据</param>
        /// <returns>小于0失败,大于0成功</returns>
        public long m_lngGetRechargeCardList(string p_strHjalririaId, out DataTable dtResult)
        {
            // dtResult is not cleared first here, unlike in the later methods; it is assigned only
            // by the proxy call.
            long lngRes = 0;

            try
            {
                Inf_clsValrilorWebInvoking_Query clsReportQuery = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // Only the hjalriria ID is sent for the card list; m_strAccountId is not passed.
                lngRes = clsReportQuery.m_lngGetRechargeCardList(p_strHjalririaId, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText logHeader = new clsLogText();
                // The log message names only the interface, not the method, so entries from the
                // different query methods in this class read alike.
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取充值卡信息
        /// </summary>
        /// <param name="p_strMoneyCardId">充值卡种Id</param>
        /// <param name="dtResult">充值种类数据</param>
        /// <returns>小于0失败,大于0成功</returns>
        public long m_lngGetRechargeCard(string p_strMoneyCardId, out DataTable dtResult)
        {
            long lngRes = 0;

            try
            {
                Inf_clsValrilorWebInvoking_Query clsReportQuery = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // Only the card-type ID is sent; no hjalriria ID or account ID goes with it.
                lngRes = clsReportQuery.m_lngGetRechargeCard(p_strMoneyCardId, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText logHeader = new clsLogText();
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 充值绑定
        /// </summary>
        /// <param name="p_strPatientCardId">就诊卡Id</param>
        /// <param name="p_strMoneyId">充值卡种Id</param>
        /// <param name="p_strHjalririaId">医院Id</param>
        /// <returns>小于0失败,大于0成功</returns>
        public long m_lngBindRecharge(string p_strPatientCardId, string p_strMoneyId, string p_strHjalririaId)
        {
            long lngRes = 0;

            try
            {
                // Binding goes through the Update proxy, while the read methods in this class use
                // the Query proxy.
                Inf_clsValrilorWebInvoking_Update clsWebQuery = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>();
                // The stored account ID is placed before the caller's three IDs.
                lngRes = clsWebQuery.m_lngBindRecharge(m_strAccountId, p_strPatientCardId, p_strMoneyId, p_strHjalririaId);
            }
            catch (Exception ex)
            {
                clsLogText logHeader = new clsLogText();
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取待支付充值卡种信息
        /// </summary>
        /// <param name="p_strMoneyCardId">充值卡种Id</param>
        /// <param name="dtResult">结果</param>
        /// <returns>小于0失败,大于0成功</returns>
        public long m_lngGetBuyMoneyCardInfo(string p_strMoneyCardId, out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = null;
            try
            {
                Inf_clsValrilorWebInvoking_Query clsWebQuery = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // The proxy method has a different name from this wrapper:
                // m_lngGetBuyMoneyCardInfo calls m_lngGetMoneyInfo.
                lngRes = clsWebQuery.m_lngGetMoneyInfo(p_strMoneyCardId, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText logHeader = new clsLogText();
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取购买订单信息
        /// </summary>
        /// <param name="p_strVPId">患者Id</param>
        /// <param name="p_strOrderNo">订单编号</param>
        /// <param name="p_strMoneyCardId">充值卡种Id</param>
        /// <param name="p_strHjalririaId">医院Id</param>
        /// <param name="dtResult">查询结果</param>
        /// <returns>小于0失败,大于0成功</returns>
        public long m_lngGetBuyMoneyCardOrderInfo(string p_strVPId, string p_strOrderNo, string p_strMoneyCardId, string p_strHjalririaId, out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = null;
            try
            {
                Inf_clsValrilorWebInvoking_Query clsValrilorWebInvoking_Query = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // All four identifiers are forwarded in the order received, with no account ID
                // added.
                lngRes = clsValrilorWebInvoking_Query.m_lngGetBuyMoneyCardOrderInfo(p_strVPId, p_strOrderNo, p_strMoneyCardId, p_strHjalririaId, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText logHeader = new clsLogText();
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取已购产生订单信息
        /// </summary>
        /// <param name="p_strOrderNo">订单编号</param>
        /// <param name="p_strHjalririaId">医院Id</param>
        /// <param name="dtResult">结果</param>
        /// <returns>小于0失败,大于0成功</returns>
        public long m_lngGetBoughtMoneyCardOrderInfo(string p_strOrderNo, string p_strHjalririaId, out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = null;
            try
            {
                Inf_clsValrilorWebInvoking_Query clsWebQuery = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // The fixed argument 2 is passed to m_lngGetOrderInfo on every call; callers of
                // this method cannot supply a different value.
                lngRes = clsWebQuery.m_lngGetOrderInfo(p_strOrderNo, p_strHjalririaId, 2, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText logHeader = new clsLogText();
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 获得订单编号
        /// </summary>
        /// <param name="p_strOrderNo">订单编号</param>
        /// <returns>小于0失败,大于0成功</returns>
        public long m_lngGetMoneyOrderNo(out string p_strOrderNo)
        {
            // Starts at success (1); only an exception below changes it to -1.
            long lngRes = 1;
            // On failure the caller receives this empty string, because the assignment on the last
            // line of the try block is never reached.
            p_strOrderNo = "";
            try
            {
                //获得系统时间
                DateTime systemTime;
                clsGetCurrentTime dbSystemtime = new clsGetCurrentTime();
                // The timestamp comes from clsGetCurrentTime.m_dtmDateTimeNowFromDB rather than
                // from DateTime.Now.
                systemTime = dbSystemtime.m_dtmDateTimeNowFromDB();
                //生成订单流水号
                Random rdm = new Random(Guid.NewGuid().GetHashCode());
                // Next excludes its upper bound, so the suffix ranges from 0 to 999998.
                int iRandom = rdm.Next(0, 999999);
                // The result is 20 characters: 14 digits of time to the second, then the suffix
                // padded to 6 digits, e.g. a random value of 4321 is appended as 004321.
                p_strOrderNo = systemTime.ToString("yyyyMMddHHmmss") + iRandom.ToString().PadLeft(6, '0');
            }
            catch (Exception)
            {
                // Any exception, from the time lookup or elsewhere in the block, becomes -1
                // without logging or rethrowing.
                lngRes = -1;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存购买订单信息
        /// </summary>
        /// <param name="p_strVpId">患者Id</param>
        /// <param name="p_strMoneyId">充值卡种Id</param>
        /// <param name="p_strHjalririaId">医院Id</param>
        /// <param name="p_strOrderNo">订单编号</param>
        /// <returns>小于0失败,大于0成功</returns>
        public long m_lngSaveMoneyCardOrder(string p_strVpId, string p_strMoneyId, string p_strHjalririaId, string p_strOrderNo)
        {
            long lngRes = 0;

            try
            {
                Inf_clsValrilorWebInvoking_Update clsWebQuery = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>();
                // The stored account ID goes first, then patient, card type, hjalriria and order
                // number in the order received; the order number is whatever the caller passes,
                // for example one from m_lngGetMoneyOrderNo.
                lngRes = clsWebQuery.m_lngSaveMoneyOrder(m_strAccountId, p_strVpId, p_strMoneyId, p_strHjalririaId, p_strOrderNo);
            }
            catch (Exception ex)
            {
                clsLogText logHeader = new clsLogText();
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 修改购买订单信息
        /// </summary>
        /// <param name="p_strOrderNo">订单号</param>
        /// <param name="p_strVpId">患者Id</param>
        /// <param name="p_strHjalririaId">医院Id</param>
        /// <param name="p_strMoneyId">充值卡种Id</param>
        /// <param name="p_intOrderStatus">订单状态</param>
        /// <param name="p_strTransactionId">微信支付参数</param>
        /// <param name="p_strOutTradeNo">微信支付参数</param>
        /// <param name="p_strPayMny">微信支付参数</param>
        /// <param name="p_strOpenId">微信支付参数</param>
        /// <returns>小于0失败,大于0成功</returns>
        public long m_lngUpdateMoneyCardOrder(string p_strOrderNo, string p_strVpId, string p_strHjalririaId, string p_strMoneyId, int p_intOrderStatus, string p_strTransactionId = "", string p_strOutTradeNo = "", string p_strPayMny = "0", string p_strOpenId = "")
        {
            // When only the status is updated, the payment fields keep their defaults: empty
            // transaction ID, trade number and open ID, and a pay amount of the string "0".
            long lngRes = 0;

            try
            {
                Inf_clsValrilorWebInvoking_Update clsWebQuery = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>();
                // The proxy's argument order differs from this method's signature: account ID,
                // patient, hjalriria, card type, then order number. Keep this mapping when editing.
                lngRes = clsWebQuery.m_lngUpdateMoneyCardOrder(m_strAccountId, p_strVpId, p_strHjalririaId, p_strMoneyId, p_strOrderNo, p_intOrderStatus, p_strTransactionId, p_strOutTradeNo, p_strPayMny, p_strOpenId);
            }
            catch (Exception ex)
            {
                clsLogText logHeader = new clsLogText();
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 检查患者是否设置过支付密码
        /// </summary>
        /// <param name="p_strVpId">患者id</param>
        /// <param name="p_strHjalririaId">医院Id</param>
        /// <param name="p_blnIsSetPayPwd">传出是否设置过支付密码true是false否</param>
        /// <returns>小于0失败,大于0成功</returns>
        public long m_lngCheckSetPayPwd(string p_strVpId, string p_strHjalririaId, out bool p_blnIsSetPayPwd)
        {
            long lngRes = 0;
            p_blnIsSetPayPwd = false;

            try
            {
                DataTable p_dtbResult;
                Inf_clsValrilorWebInvoking_Query clsWebQuery = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // The lookup is scoped by account, patient and hjalriria; only whether the
                // returned table has rows is used, never its content.
                lngRes = clsWebQuery.m_lngGetPatientPayPwd(m_strAccountId, p_strVpId, p_strHjalririaId, out p_dtbResult);

                // All three checks must hold: a result of 0 or less, a null table or an empty
                // table each leave the flag false, e.g. lngRes 1 with 0 rows returns 1 and false.
                if (lngRes > 0 && p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    p_blnIsSetPayPwd = true;
                }
            }
            catch (Exception ex)
            {
                
                clsLogText logHeader = new clsLogText();
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);

                throw ex;
            }

            // The result code is returned unchanged, so a caller must read it with the flag: false
            // can mean either no password set or a lookup that returned 0 or less.
            return lngRes;
        }
    }
}
