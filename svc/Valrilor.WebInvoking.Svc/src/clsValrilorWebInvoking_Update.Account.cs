using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 个人中心的账户写入：充值卡充给就诊人，支付密码
    /// </summary>
    public partial class clsValrilorWebInvoking_Update
    {
        /// <summary>
        /// 把柜台售出、还没充值的卡充给账户在该医院绑了此诊疗卡的就诊人；卡已充过或卡不是本账户绑的时不充，返回 0
        /// </summary>
        [AutoComplete]
        public long m_lngBindRecharge(string p_strPhone, string p_strPatientCardId, string p_strMoneyId, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_web_usermoney u
                                                         set moneystatus_int = 1, status_int = 1, userid_vchr = f.phone_vchr, virtualpersonalid_vchr = f.virtualpersonalid_vchr,
                                                             recharge_dat = sysdate
                                                        from t_web_userbindcard f
                                                       where f.phone_vchr = ? and f.patientcardid_vchr = ? and f.hjalririaid_chr = ?
                                                         and u.id_vchr = ? and u.hjalririaid_vchr = f.hjalririaid_chr and u.moneystatus_int = 0",
                p_strPhone, p_strPatientCardId, p_strHjalririaId, p_strMoneyId);
        }

        /// <summary>
        /// 就诊人在医院的支付密码（密码 MD5 各字节的十进制串）
        /// </summary>
        [AutoComplete]
        public long m_lngSetPayPwd(string p_strPhone, string p_StrHjalririaId, string p_StrVpId, string p_StrPayPwd)
        {
            return clsParameterSqlTool.s_lngExecute("update t_web_userbindcard set paypwd_vchr = ? where phone_vchr = ? and hjalririaid_chr = ? and virtualpersonalid_vchr = ?",
                p_StrPayPwd, p_strPhone, p_StrHjalririaId, p_StrVpId);
        }

        /// <summary>
        /// 网上买充值卡：记一张待付订单（type_int 2，金额为卡的售价）；就诊人在卡所属医院没有诊疗卡时不记，返回 -2
        /// </summary>
        [AutoComplete]
        public long m_lngSaveMoneyOrder(string p_strPhone, string p_strVpId, string p_strMoneyCardId, string p_strHjalririaid, string p_strOrderNo)
        {
            DataTable dtbCard;
            clsParameterSqlTool.s_lngQuery("select 1 from t_web_userbindcard where phone_vchr = ? and virtualpersonalid_vchr = ? and hjalririaid_chr = ?",
                out dtbCard, p_strPhone, p_strVpId, p_strHjalririaid);
            if (dtbCard == null || dtbCard.Rows.Count == 0)
            {
                return -2;
            }
            return clsParameterSqlTool.s_lngExecute(@"insert into t_web_orderinfo (id_vchr, phone_vchr, virtualpersonalid_vchr, orderno_vchr, buytime_dat, title_vchr, paymoney_dec,
                                                             totalmoney_dec, hjalririaid_vchr, usermoneylist_vchr, type_int, paystatus_int)
                                                      select seq_orderinfo.nextval, ?, ?, ?, sysdate, m.title_vchr, m.price_dec, m.price_dec, ?, m.id_vchr, 2, 0
                                                        from t_web_money m where m.id_vchr = ?",
                p_strPhone, p_strVpId, p_strOrderNo, p_strHjalririaid, p_strMoneyCardId);
        }

        /// <summary>
        /// 买充值卡订单的支付状态（1 预支付、2 已付：微信的交易号、商户单号、实付、openid）。
        /// 已付时把买到的卡（卡号即订单号，面额为卡种的面额）充给订单的就诊人，并计入账户总额；订单已是已付时不再记，返回 0
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateMoneyCardOrder(string p_strPhone, string p_strVpId, string p_strHjalririaId, string p_strMoneyId, string p_strOrderNo, int p_intOrderStatus,
            string p_strTransactionId = "", string p_strOutTradeNo = "", string p_strPayMny = "0", string p_strOpenId = "")
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_web_orderinfo set paystatus_int = ?, wxtransactionid_vchr = ?, wxouttradeno_vchr = ?, weixinopenid_vchr = ?,
                                                             paytime_dat = case when ? = 2 then sysdate else paytime_dat end
                                                       where phone_vchr = ? and virtualpersonalid_vchr = ? and hjalririaid_vchr = ? and usermoneylist_vchr = ? and orderno_vchr = ? and type_int = 2
                                                         and nvl(paystatus_int, 0) <> 2",
                out lngAffected, p_intOrderStatus, p_strTransactionId, p_strOutTradeNo, p_strOpenId, p_intOrderStatus, p_strPhone, p_strVpId, p_strHjalririaId, p_strMoneyId, p_strOrderNo);
            if (lngRes <= 0 || p_intOrderStatus != 2)
            {
                return lngRes;
            }
            if (lngAffected < 1)
            {
                return 0;
            }
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_web_usermoney (id_vchr, userid_vchr, virtualpersonalid_vchr, moneyid_vchr, hjalririaid_vchr, denomination_dec, remainder_dec,
                                                             status_int, moneystatus_int, buytime_dat, recharge_dat)
                                                      select o.orderno_vchr, o.phone_vchr, o.virtualpersonalid_vchr, m.id_vchr, o.hjalririaid_vchr, m.denomination_dec, m.denomination_dec, 1, 1, o.paytime_dat, o.paytime_dat
                                                        from t_web_orderinfo o join t_web_money m on m.id_vchr = o.usermoneylist_vchr
                                                       where o.orderno_vchr = ? and o.hjalririaid_vchr = ?",
                p_strOrderNo, p_strHjalririaId);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            lngRes = clsParameterSqlTool.s_lngExecute(@"update t_web_useraccount a set totalaccount_dec = nvl(a.totalaccount_dec, 0) + u.denomination_dec, modify_dat = sysdate
                                                        from t_web_usermoney u where u.id_vchr = ? and a.userid_vchr = u.userid_vchr and a.hjalririaid_vchr = u.hjalririaid_vchr",
                out lngAffected, p_strOrderNo);
            if (lngRes > 0 && lngAffected < 1)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_web_useraccount (userid_vchr, hjalririaid_vchr, totalaccount_dec, totalpoints, modify_dat)
                                                          select u.userid_vchr, u.hjalririaid_vchr, u.denomination_dec, 0, sysdate from t_web_usermoney u where u.id_vchr = ?",
                    p_strOrderNo);
            }
            return lngRes;
        }
    }
}
