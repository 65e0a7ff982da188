using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 优惠券写入：领取、删除领到的
    /// </summary>
    public partial class clsValrilorWebInvoking_Update
    {
        /// <summary>
        /// 就诊人领一张优惠券（可用），记下分享码（有时）；库存已领完时不领
        /// </summary>
        [AutoComplete]
        public long m_lngReceiveCoupon(string p_strPhone, string p_strVpId, string p_strCouponId, string p_strShareCode, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_web_couponrel (relid_int, couponid_vchr, userid_vchr, virtualpersonalid_vchr, hjalririaid_vchr, status_int,
                                                             redeemcode_vchr, gettime_dat)
                                                      select seq_web_couponrel.nextval, c.id_vchr, ?, ?, c.hjalririaid_vchr, 1, ?, sysdate
                                                        from t_web_coupon c
                                                       where c.id_vchr = ? and c.hjalririaid_vchr = ? and c.isdeleted = 0
                                                         and c.stock_int > (select count(1) from t_web_couponrel r where r.couponid_vchr = c.id_vchr and r.hjalririaid_vchr = c.hjalririaid_vchr)",
                p_strPhone, p_strVpId, p_strShareCode, p_strCouponId, p_strHjalririaId);
        }

        /// <summary>
        /// 删除就诊人领到的一张优惠券（relid_int）
        /// </summary>
        [AutoComplete]
        public long m_lngDelCouponRecord(string p_strPhone, string p_strVpId, string p_strHjalririaId, string p_strCpId)
        {
            return clsParameterSqlTool.s_lngExecute(@"delete from t_web_couponrel
                                                       where userid_vchr = ? and virtualpersonalid_vchr = ? and hjalririaid_vchr = ? and relid_int = to_number(?)",
                p_strPhone, p_strVpId, p_strHjalririaId, p_strCpId);
        }
    }
}
