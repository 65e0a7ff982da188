using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 优惠券的分享(t_web_couponshare)与兑换码，医院的系统设置(t_sys_setting)
    /// </summary>
    public partial class clsValrilorWebInvoking_Query
    {
        /// <summary>
        /// 一次分享：券的面额、说明、有效期、库存与已领数，分享者的微信昵称与头像，接收者 touserid（空为还没人领）
        /// </summary>
        [AutoComplete]
        public long m_lngGetShareCouponDataById(string p_strId, string p_strHjalririaId, out DataTable p_dtCouponList)
        {
            return m_lngQuery(@"select s.id_vchr, s.relid_int, s.couponid_vchr, s.touserid, s.redeemcode_vchr, s.sharetime_dat,
                                       c.title_vchr, c.descpt_vchr, c.denomination_dec, c.validitystarttime_dtm, c.validityendtime_dtm, c.stock_int,
                                       (select count(1) from t_web_couponrel r where r.couponid_vchr = c.id_vchr and r.hjalririaid_vchr = c.hjalririaid_vchr) as outstock_int,
                                       u.wxname_vchr as weixinname_vchr, u.wximage_vchr as weixinimgfilename_vchr
                                  from t_web_couponshare s
                                  join t_web_coupon c on c.id_vchr = s.couponid_vchr and c.hjalririaid_vchr = s.hjalririaid_vchr
                                  left join t_web_userbindinfo u on u.accountid_vchr = s.userid_vchr
                                 where s.id_vchr = ? and s.hjalririaid_vchr = ?",
                out p_dtCouponList, p_strId, p_strHjalririaId);
        }

        /// <summary>
        /// 就诊人转赠出去的一张券（relid_int）的兑换码
        /// </summary>
        [AutoComplete]
        public long m_lngGetCouponShareCode(string p_strCouponId, string p_strHjalririaId, out DataTable p_dtTable)
        {
            return m_lngQuery(@"select s.redeemcode_vchr from t_web_couponshare s
                                 where s.relid_int = to_number(?) and s.hjalririaid_vchr = ? and s.redeemcode_vchr is not null
                                 order by s.sharetime_dat desc",
                out p_dtTable, p_strCouponId, p_strHjalririaId);
        }

        /// <summary>
        /// 兑换码对应的待领券（userid_vchr 空为还没兑换），带数据库时间 currenttime
        /// </summary>
        [AutoComplete]
        public long m_lngLoadCouponByShareCode(string p_strCode, string p_strHjalririaId, out DataTable p_dtCoupon)
        {
            return m_lngQuery(@"select c.id_vchr, c.title_vchr, c.denomination_dec, c.validitystarttime_dtm, c.validityendtime_dtm, r.relid_int, r.userid_vchr,
                                       sysdate as currenttime
                                  from t_web_couponrel r
                                  join t_web_coupon c on c.id_vchr = r.couponid_vchr and c.hjalririaid_vchr = r.hjalririaid_vchr
                                 where r.redeemcode_vchr = ? and r.hjalririaid_vchr = ?",
                out p_dtCoupon, p_strCode, p_strHjalririaId);
        }

        /// <summary>
        /// 医院的一项系统设置
        /// </summary>
        [AutoComplete]
        public long m_lngGetSYSSetting(string p_strSetId, string p_strHjalririaId, out DataTable p_dtTable)
        {
            return m_lngQuery("select setid_chr, setstatus_int from t_sys_setting where setid_chr = ? and hjalririaid_chr = ?", out p_dtTable, p_strSetId, p_strHjalririaId);
        }
    }
}
