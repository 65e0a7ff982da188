using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 优惠券的分享、转赠与兑换，账户的微信 openid(t_web_useropenid)
    /// </summary>
    public partial class clsValrilorWebInvoking_Update
    {
        /// <summary>
        /// 分享就诊人的一张可用、可转赠的券（p_strCouponId 为 relid_int），返回分享号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveShareCoupon(string p_strPhone, string p_strHjalririaId, string p_strVpId, string p_strCouponId, out string p_strShareId)
        {
            return m_lngSaveShareCoupon(p_strPhone, p_strHjalririaId, p_strVpId, p_strCouponId, null, null, out p_strShareId);
        }

        /// <summary>
        /// 转赠给医院的某病人（p_strToUserId）：券转到兑换码名下等对方兑换，分享者的券记为已转赠(3)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveShareCoupon(string p_strPhone, string p_strHjalririaId, string p_strVpId, string p_strCouponId, string p_strToUserId, string p_strShareCode, out string p_strShareId)
        {
            p_strShareId = "";
            DataTable dtbRel;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.couponid_vchr, to_char(seq_web_couponshare.nextval) as shareid
                                                             from t_web_couponrel r join t_web_coupon c on c.id_vchr = r.couponid_vchr and c.hjalririaid_vchr = r.hjalririaid_vchr
                                                            where r.relid_int = to_number(?) and r.userid_vchr = ? and r.virtualpersonalid_vchr = ? and r.hjalririaid_vchr = ?
                                                              and r.status_int = 1 and c.allowdonation_int = 1",
                out dtbRel, p_strCouponId, p_strPhone, p_strVpId, p_strHjalririaId);
            if (lngRes <= 0 || dtbRel.Rows.Count == 0)
                return lngRes <= 0 ? lngRes : 0;
            string strShareId = dtbRel.Rows[0]["shareid"].ToString();
            string strCouponId = dtbRel.Rows[0]["couponid_vchr"].ToString();
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_web_couponshare (id_vchr, relid_int, couponid_vchr, hjalririaid_vchr, userid_vchr, virtualpersonalid_vchr,
                                                               touserid, redeemcode_vchr, sharetime_dat) values (?, to_number(?), ?, ?, ?, ?, ?, ?, sysdate)",
                strShareId, p_strCouponId, strCouponId, p_strHjalririaId, p_strPhone, p_strVpId, p_strToUserId, p_strShareCode);
            if (lngRes > 0 && !string.IsNullOrEmpty(p_strToUserId))
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_web_couponrel set status_int = 3 where relid_int = to_number(?)", p_strCouponId);
                if (lngRes > 0)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_web_couponrel (relid_int, couponid_vchr, hjalririaid_vchr, status_int, redeemcode_vchr)
                                                                values (seq_web_couponrel.nextval, ?, ?, 1, ?)", strCouponId, p_strHjalririaId, p_strShareCode);
                }
            }
            if (lngRes > 0)
                p_strShareId = strShareId;
            return lngRes;
        }

        /// <summary>
        /// 领分享链接上的券：手机号的账户的默认就诊人得到这张券（记下兑换码），分享者的券记为已转赠；
        /// 没有这个账户或默认就诊人返回 -3，已被领走（或分享者的券已不可用）返回 0
        /// </summary>
        [AutoComplete]
        public long m_lngGetGiftedCoupon(string p_strPhone, string p_strGiftedId, string p_strShareCode, string p_strHjalririaId)
        {
            DataTable dtbUser;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select u.accountid_vchr, b.virtualpersonalid_vchr from t_web_userbindinfo u
                                                             join t_web_userbindcard b on b.phone_vchr = u.accountid_vchr and b.isdefault = 1
                                                            where u.phone_vchr = ?", out dtbUser, p_strPhone);
            if (lngRes <= 0)
                return lngRes;
            if (dtbUser.Rows.Count == 0)
                return -3;
            string strAccountID = dtbUser.Rows[0]["accountid_vchr"].ToString();
            long lngAffected;
            lngRes = clsParameterSqlTool.s_lngExecute(@"update t_web_couponrel set status_int = 3
                                                         where status_int = 1 and relid_int = (select s.relid_int from t_web_couponshare s
                                                                                                where s.id_vchr = ? and s.hjalririaid_vchr = ? and s.touserid is null)",
                out lngAffected, p_strGiftedId, p_strHjalririaId);
            if (lngRes <= 0 || lngAffected == 0)
                return lngRes <= 0 ? lngRes : 0;
            lngRes = clsParameterSqlTool.s_lngExecute("update t_web_couponshare set touserid = ?, redeemcode_vchr = ?, gettime_dat = sysdate where id_vchr = ? and hjalririaid_vchr = ?",
                strAccountID, p_strShareCode, p_strGiftedId, p_strHjalririaId);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_web_couponrel (relid_int, couponid_vchr, userid_vchr, virtualpersonalid_vchr, hjalririaid_vchr, status_int, redeemcode_vchr, gettime_dat)
                                                            select seq_web_couponrel.nextval, s.couponid_vchr, ?, ?, s.hjalririaid_vchr, 1, ?, sysdate from t_web_couponshare s where s.id_vchr = ?",
                    strAccountID, dtbUser.Rows[0]["virtualpersonalid_vchr"].ToString(), p_strShareCode, p_strGiftedId);
            }
            return lngRes;
        }

        /// <summary>
        /// 用兑换码兑换转赠来的券，归就诊人所有（已兑换的不再兑换）
        /// </summary>
        [AutoComplete]
        public long m_lngGetCouponByShareCode(string p_strPhone, string p_strVpId, string p_strCouponId, string p_strCode, string p_strHjalririaId)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_web_couponrel set userid_vchr = ?, virtualpersonalid_vchr = ?, gettime_dat = sysdate
                                                              where couponid_vchr = ? and redeemcode_vchr = ? and hjalririaid_vchr = ? and userid_vchr is null",
                out lngAffected, p_strPhone, p_strVpId, p_strCouponId, p_strCode, p_strHjalririaId);
            return lngRes > 0 && lngAffected == 0 ? 0 : lngRes;
        }

        /// <summary>
        /// 记下账户在某公众号(appid)下的 openid（列 accountid, customhjalririaid, appid, openid）
        /// </summary>
        [AutoComplete]
        public long m_lngSaveUserOpenId(DataTable dtParam)
        {
            long lngRes = 1;
            foreach (DataRow dr in dtParam.Rows)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_web_useropenid (accountid_vchr, appid_vchr, openid_vchr, customhjalririaid_vchr)
                                                            select ?, ?, ?, ? from dual
                                                             where not exists (select 1 from t_web_useropenid where accountid_vchr = ? and appid_vchr = ?)",
                    dr["accountid"].ToString(), dr["appid"].ToString(), dr["openid"].ToString(), dr["customhjalririaid"].ToString(), dr["accountid"].ToString(), dr["appid"].ToString());
                if (lngRes <= 0)
                    break;
            }
            return lngRes;
        }

        /// <summary>
        /// 改账户在某公众号(appid)下的 openid
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateUserOpenId(DataTable dtParam)
        {
            long lngRes = 1;
            foreach (DataRow dr in dtParam.Rows)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_web_useropenid set openid_vchr = ?, customhjalririaid_vchr = nvl(?, customhjalririaid_vchr) where accountid_vchr = ? and appid_vchr = ?",
                    dr["openid"].ToString(), dtParam.Columns.Contains("customhjalririaid") ? dr["customhjalririaid"].ToString() : null, dr["accountid"].ToString(), dr["appid"].ToString());
                if (lngRes <= 0)
                    break;
            }
            return lngRes;
        }
    }
}
