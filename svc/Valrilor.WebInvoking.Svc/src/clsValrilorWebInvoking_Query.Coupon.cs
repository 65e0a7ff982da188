using System;
using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 优惠券：医院的优惠券（t_web_coupon，已领数 outstock_int）与账户各就诊人领到的（t_web_couponrel）
    /// </summary>
    public partial class clsValrilorWebInvoking_Query
    {
        /// <summary>
        /// 医院的一张优惠券，带已领数与数据库时间 currenttime
        /// </summary>
        [AutoComplete]
        public long m_lngGetCouponDataById(string p_strId, string p_strHjalririaId, out DataTable p_dtCoupon)
        {
            return m_lngQuery(@"select c.id_vchr, c.hjalririaid_vchr, c.title_vchr, c.descpt_vchr, c.denomination_dec, c.upperlimit_dec, c.validitystarttime_dtm,
                                       c.validityendtime_dtm, c.stock_int, c.typeid_int, c.allowdonation_int, sysdate as currenttime,
                                       (select count(1) from t_web_couponrel r where r.couponid_vchr = c.id_vchr and r.hjalririaid_vchr = c.hjalririaid_vchr) as outstock_int
                                  from t_web_coupon c where c.id_vchr = ? and c.hjalririaid_vchr = ? and c.isdeleted = 0",
                out p_dtCoupon, p_strId, p_strHjalririaId);
        }

        /// <summary>
        /// 就诊人领过某优惠券的张数
        /// </summary>
        [AutoComplete]
        public long m_lngGetCouponGotCountById(string p_strPhone, string p_strVpId, string p_strCouponId, string p_strHjalririaId, out int p_intCount)
        {
            DataTable dtbCount;
            p_intCount = 0;
            long lngRes = m_lngQuery(@"select count(1) from t_web_couponrel r
                                        where r.userid_vchr = ? and r.virtualpersonalid_vchr = ? and r.couponid_vchr = ? and r.hjalririaid_vchr = ?",
                out dtbCount, p_strPhone, p_strVpId, p_strCouponId, p_strHjalririaId);
            if (lngRes > 0)
            {
                p_intCount = Convert.ToInt32(dtbCount.Rows[0][0]);
            }
            return lngRes;
        }

        /// <summary>
        /// 就诊人领到的优惠券（各医院；status_int 1 可用、2 已用）
        /// </summary>
        [AutoComplete]
        public long m_lngGetCouponData(string p_strPhone, string p_strVpId, out DataTable p_dtCoupon)
        {
            return m_lngQuery(@"select r.relid_int, r.userid_vchr, r.virtualpersonalid_vchr as vpid, r.status_int, r.hjalririaid_vchr, h.hjalriria_name_chr, h.logoimage,
                                       c.title_vchr, c.descpt_vchr, c.denomination_dec, c.validitystarttime_dtm, c.validityendtime_dtm, c.allowdonation_int,
                                       sysdate as currenttime
                                  from t_web_couponrel r
                                  join t_web_coupon c on c.id_vchr = r.couponid_vchr and c.hjalririaid_vchr = r.hjalririaid_vchr
                                  left join t_bse_hjalririainfo h on h.hjalririaid_chr = r.hjalririaid_vchr
                                 where r.userid_vchr = ? and r.virtualpersonalid_vchr = ? order by r.hjalririaid_vchr, r.relid_int",
                out p_dtCoupon, p_strPhone, p_strVpId);
        }

        /// <summary>
        /// 就诊人在一家医院领到、还可用（status_int 1）的优惠券，带使用条件（typeid_int、upperlimit_dec），付款时选用
        /// </summary>
        [AutoComplete]
        public long m_lngGetCouponData(string p_strPhone, string p_strVpId, string p_strHjalririaId, out DataTable p_dtCoupon)
        {
            return m_lngQuery(@"select r.relid_int, r.userid_vchr, r.virtualpersonalid_vchr as vpid, r.status_int, r.hjalririaid_vchr, c.id_vchr, c.typeid_int, c.upperlimit_dec,
                                       c.title_vchr, c.descpt_vchr, c.denomination_dec, c.validitystarttime_dtm, c.validityendtime_dtm, c.allowdonation_int,
                                       sysdate as currenttime
                                  from t_web_couponrel r
                                  join t_web_coupon c on c.id_vchr = r.couponid_vchr and c.hjalririaid_vchr = r.hjalririaid_vchr
                                 where r.userid_vchr = ? and r.virtualpersonalid_vchr = ? and r.hjalririaid_vchr = ? and r.status_int = 1 order by r.relid_int",
                out p_dtCoupon, p_strPhone, p_strVpId, p_strHjalririaId);
        }

        /// <summary>
        /// 有可领优惠券（未删除、未过期、还有库存）的医院
        /// </summary>
        private const string c_strCouponOpenWhere = @" c.isdeleted = 0 and (c.validityendtime_dtm is null or c.validityendtime_dtm >= trunc(sysdate))
   and c.stock_int > (select count(1) from t_web_couponrel r where r.couponid_vchr = c.id_vchr and r.hjalririaid_vchr = c.hjalririaid_vchr)";

        [AutoComplete]
        public long m_lngLoadHasCouponHjalriria(out DataTable p_dtTable)
        {
            return m_lngQuery(@"select h.hjalririaid_chr, h.hjalriria_name_chr, h.logoimage from t_bse_hjalririainfo h
                                 where exists (select 1 from t_web_coupon c where c.hjalririaid_vchr = h.hjalririaid_chr and" + c_strCouponOpenWhere + @")
                                 order by h.hjalririaid_chr",
                out p_dtTable);
        }

        /// <summary>
        /// 医院可领的优惠券，带就诊人已领张数 usedcount
        /// </summary>
        [AutoComplete]
        public long m_lngLoadHjalririaCoupon(string p_strPhone, string p_strVPId, string p_strHjalririaId, out DataTable p_dtTable)
        {
            return m_lngQuery(@"select c.id_vchr, c.hjalririaid_vchr as hsid, c.title_vchr, c.descpt_vchr, c.denomination_dec, c.validitystarttime_dtm, c.validityendtime_dtm,
                                       c.typeid_int, (select count(1) from t_web_couponrel r where r.couponid_vchr = c.id_vchr and r.hjalririaid_vchr = c.hjalririaid_vchr
                                                         and r.userid_vchr = ? and r.virtualpersonalid_vchr = ?) as usedcount
                                  from t_web_coupon c where c.hjalririaid_vchr = ? and" + c_strCouponOpenWhere + " order by c.id_vchr",
                out p_dtTable, p_strPhone, p_strVPId, p_strHjalririaId);
        }
    }
}
