using System;
using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 个人中心的账户：就诊人充上的充值卡（t_web_usermoney，moneystatus_int 1）与余额，账户记录（充值为 +，缴费用掉的卡金额为 -），柜台售出的充值卡
    /// </summary>
    public partial class clsValrilorWebInvoking_Query
    {
        /// <summary>
        /// 账户的充值卡：医院、余额、售价、面额、卡种说明、有效期
        /// </summary>
        private const string c_strUserMoneySelect = @"select u.id_vchr, u.hjalririaid_vchr, h.hjalriria_name_chr, u.virtualpersonalid_vchr, cast(u.denomination_dec as float8) as denomination_dec,
       m.price_dec, m.denomination_dec as total_denomination_dec, m.title_vchr, m.multiple_int, m.descpt_vchr, m.validitystarttime_dtm, m.validityendtime_dtm,
       m.rule_descpt_vchr, u.status_int
  from t_web_usermoney u
  left join t_web_money m on m.id_vchr = u.moneyid_vchr
  left join t_bse_hjalririainfo h on h.hjalririaid_chr = u.hjalririaid_vchr
 where u.userid_vchr = ? and u.moneystatus_int = 1";

        /// <summary>
        /// 账户记录：充上的卡（+ 面额，充值时间）与已付订单用掉的卡金额（-）
        /// </summary>
        private const string c_strCardRecordSelect = @"select * from (
select u.hjalririaid_vchr, u.virtualpersonalid_vchr, m.title_vchr, cast(1 as int4) as type_int, u.recharge_dat as record_dat,
       cast(m.denomination_dec as float8) as amount_dec, u.status_int
  from t_web_usermoney u left join t_web_money m on m.id_vchr = u.moneyid_vchr
 where u.userid_vchr = ? and u.moneystatus_int = 1
union all
select o.hjalririaid_vchr, o.virtualpersonalid_vchr, o.title_vchr, cast(-1 as int4) as type_int, nvl(o.paytime_dat, o.buytime_dat) as record_dat,
       cast(o.usermoneymny_dec as float8) as amount_dec, o.paystatus_int as status_int
  from t_web_orderinfo o
 where o.phone_vchr = ? and o.paystatus_int = 2 and o.usermoneymny_dec > 0) r where 1 = 1";

        /// <summary>
        /// 账户各就诊人充上的卡
        /// </summary>
        [AutoComplete]
        public long m_lngGetUserMoneyList(string p_strPhone, out DataTable dtResult)
        {
            return m_lngQuery(c_strUserMoneySelect + " order by u.hjalririaid_vchr, u.recharge_dat", out dtResult, p_strPhone);
        }

        /// <summary>
        /// 账户某就诊人充上的卡
        /// </summary>
        [AutoComplete]
        public long m_lngGetUserMoneyListWithVPid(string p_strAccountID, string strVpID, out DataTable p_dtbResult)
        {
            return m_lngQuery(c_strUserMoneySelect + " and u.virtualpersonalid_vchr = ? order by u.hjalririaid_vchr, u.recharge_dat", out p_dtbResult, p_strAccountID, strVpID);
        }

        /// <summary>
        /// 账户记录（新的在前）
        /// </summary>
        [AutoComplete]
        public long m_lngGetUserCardRecords(string p_strPhone, out DataTable dtRecord)
        {
            return m_lngQuery(c_strCardRecordSelect + " order by r.record_dat desc", out dtRecord, p_strPhone, p_strPhone);
        }

        /// <summary>
        /// 某就诊人的账户记录（新的在前）
        /// </summary>
        [AutoComplete]
        public long m_lngGetUserCardRecordsWithVPid(string p_strAccountID, string strVpid, out DataTable p_dtbRecord)
        {
            return m_lngQuery(c_strCardRecordSelect + " and r.virtualpersonalid_vchr = ? order by r.record_dat desc", out p_dtbRecord, p_strAccountID, p_strAccountID, strVpid);
        }

        /// <summary>
        /// 某就诊人在某医院的账户记录，第 p_intCurPage 页（从 0 起，每页 p_intPageCount 条）
        /// </summary>
        [AutoComplete]
        public long m_lngGetVPMoneyCardRecordNextPage(string p_strPhone, string p_strVpId, string p_strHjalririaId, int p_intCurPage, int p_intPageCount, out DataTable p_dtRecord)
        {
            return m_lngQuery(c_strCardRecordSelect + " and r.virtualpersonalid_vchr = ? and r.hjalririaid_vchr = ? order by r.record_dat desc limit ? offset ?",
                out p_dtRecord, p_strPhone, p_strPhone, p_strVpId, p_strHjalririaId, p_intPageCount, p_intCurPage * p_intPageCount);
        }

        /// <summary>
        /// 账户各就诊人的名字与其各卡余额（没有卡的就诊人余额为 0）
        /// </summary>
        [AutoComplete]
        public long m_lngGetVPatientDenominationAndName(string p_strPhone, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select f.virtualpersonalid_vchr, max(f.name_vchr) as name_vchr, nvl(u.denomination_dec, 0) as denomination_dec
                                  from t_web_userbindcard f
                                  left join t_web_usermoney u on u.userid_vchr = f.phone_vchr and u.virtualpersonalid_vchr = f.virtualpersonalid_vchr
                                                             and u.moneystatus_int = 1 and u.status_int = 1
                                 where f.phone_vchr = ?
                                 group by f.virtualpersonalid_vchr, u.id_vchr, u.denomination_dec",
                out p_dtResult, p_strPhone);
        }

        /// <summary>
        /// 账户里就诊人的名字
        /// </summary>
        [AutoComplete]
        public long m_lngGetVPName(string p_strPhone, string p_strVpId, out DataTable p_dtTable)
        {
            return m_lngQuery("select max(f.name_vchr) as name_vchr from t_web_userbindcard f where f.phone_vchr = ? and f.virtualpersonalid_vchr = ? having count(1) > 0",
                out p_dtTable, p_strPhone, p_strVpId);
        }

        /// <summary>
        /// 柜台售出的充值卡（卡号、密码摘要、状态：0 已购买 1 已充值、医院）
        /// </summary>
        [AutoComplete]
        public long m_lngGetRechargeCard(string p_strMoneyCardId, out DataTable dtResult)
        {
            return m_lngQuery("select u.id_vchr, u.moneycardpwd_vchr, u.moneystatus_int, u.hjalririaid_vchr, u.moneyid_vchr from t_web_usermoney u where u.id_vchr = ?",
                out dtResult, p_strMoneyCardId);
        }

        /// <summary>
        /// 网上出售的一种充值卡（售价 price_dec、面额、说明）
        /// </summary>
        [AutoComplete]
        public long m_lngGetMoneyInfo(string p_strMoneyId, out DataTable dtResult)
        {
            return m_lngQuery(@"select m.id_vchr, m.hjalririaid_vchr, m.title_vchr, m.descpt_vchr, m.denomination_dec, m.price_dec
                                  from t_web_money m where m.id_vchr = ? and nvl(m.status_int, 1) = 1",
                out dtResult, p_strMoneyId);
        }

        /// <summary>
        /// 网上买充值卡的订单（type_int 2；paystatus_int 0 待付、1 预支付、2 已付），按账户或就诊人、订单号、卡种、医院
        /// </summary>
        [AutoComplete]
        public long m_lngGetBuyMoneyCardOrderInfo(string p_strAccountID, string p_strOrderNo, string p_strMoneyCardId, string p_strHjalririaId, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select o.orderno_vchr, o.phone_vchr, o.virtualpersonalid_vchr, o.usermoneylist_vchr as moneyid_vchr, o.paymoney_dec, o.paystatus_int, o.buytime_dat
                                  from t_web_orderinfo o
                                 where (o.phone_vchr = ? or o.virtualpersonalid_vchr = ?) and o.orderno_vchr = ? and o.usermoneylist_vchr = ? and o.hjalririaid_vchr = ? and o.type_int = 2",
                out p_dtResult, p_strAccountID, p_strAccountID, p_strOrderNo, p_strMoneyCardId, p_strHjalririaId);
        }
    }
}
