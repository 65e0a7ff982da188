using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 网上退款的记录：退款前记一条（t_web_wechatrefund，状态 0），微信支付答复后记成功（1）或失败（2）；已退的订单记为已退款
    /// </summary>
    public partial class clsValrilorWebInvoking_Update
    {
        /// <summary>
        /// 订单的一次退款申请：退款单号为订单号加第几次退款
        /// </summary>
        [AutoComplete]
        public long m_lngCreateWechatRefundRecordByHjalririaID(string p_strOrderNO, string p_strEmpID, string p_strMchID, out string p_strRefundNO, string p_strHjalririaID)
        {
            p_strRefundNO = "";
            DataTable dtbCount;
            long lngRes = clsParameterSqlTool.s_lngQuery("select count(1) from t_web_wechatrefund where orderno_vchr = ? and hjalririaid_chr = ?", out dtbCount, p_strOrderNO, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            string strRefundNO = p_strOrderNO + "-" + (System.Convert.ToInt32(dtbCount.Rows[0][0]) + 1);
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_web_wechatrefund (refundno_vchr, hjalririaid_chr, orderno_vchr, empid_chr, mchid_vchr, status_int, createtime_dat)
                                                       values (?, ?, ?, ?, ?, 0, sysdate)", strRefundNO, p_strHjalririaID, p_strOrderNO, p_strEmpID, p_strMchID);
            if (lngRes > 0)
            {
                p_strRefundNO = strRefundNO;
            }
            return lngRes;
        }

        /// <summary>
        /// 退款申请的结果：1 退款成功、2 失败，带金额、说明与微信退款单号
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateWechatRefundRecordByHjalririaID(string p_strRefundNO, int p_intStatus, decimal p_decRefundFee, string p_strRefundInfo, string p_strRefundID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_web_wechatrefund set status_int = ?, refundfee_dec = ?, refundinfo_vchr = ?, refundid_vchr = ?, updatetime_dat = sysdate
                                                       where refundno_vchr = ? and hjalririaid_chr = ?", p_intStatus, p_decRefundFee, p_strRefundInfo, p_strRefundID, p_strRefundNO, p_strHjalririaID);
        }

        /// <summary>
        /// 微信已退的订单：订单记为已退款（paystatus_int -1 与退款时间），退款记为成功（操作员、金额、原因、微信退款单号）
        /// </summary>
        [AutoComplete]
        public long m_lngWxRefund(string p_strOrderNo, string p_strHjalririaId, decimal p_decRefundFee, string p_strRefundInfo, string p_strOprid, string p_strRefundid)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_web_orderinfo set paystatus_int = -1, wxrefundtime_dat = sysdate where orderno_vchr = ? and hjalririaid_vchr = ?",
                p_strOrderNo, p_strHjalririaId);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            string strRefundNO;
            lngRes = m_lngCreateWechatRefundRecordByHjalririaID(p_strOrderNo, p_strOprid, "", out strRefundNO, p_strHjalririaId);
            return lngRes <= 0 ? lngRes : m_lngUpdateWechatRefundRecordByHjalririaID(strRefundNO, 1, p_decRefundFee, p_strRefundInfo, p_strRefundid, p_strHjalririaId);
        }
    }
}
