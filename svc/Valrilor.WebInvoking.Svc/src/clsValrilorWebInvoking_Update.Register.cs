using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Valrilor.ValueObject;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 网站账户(t_web_userbindinfo)写入：预注册、注册资料、验证码、登录与支付密码、换手机号、微信
    /// </summary>
    public partial class clsValrilorWebInvoking_Update
    {
        /// <summary>
        /// 预注册：手机号还没有账户时建一个（不设密码），返回它的账户号
        /// </summary>
        [AutoComplete]
        public long m_lngCreateWXBindInfoByPhone(string p_strPhone, out string p_strAccountID)
        {
            p_strAccountID = "";
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_web_userbindinfo (phone_vchr, accountid_vchr, createtime, status_int, loginfailed_int)
                                                             select ?, 'A' || to_char(seq_web_accountid.nextval), sysdate, 0, 0 from dual
                                                              where not exists (select 1 from t_web_userbindinfo where phone_vchr = ?)", p_strPhone, p_strPhone);
            if (lngRes <= 0)
                return lngRes;
            DataTable dtbAccount;
            lngRes = clsParameterSqlTool.s_lngQuery("select accountid_vchr from t_web_userbindinfo where phone_vchr = ?", out dtbAccount, p_strPhone);
            if (lngRes > 0 && dtbAccount.Rows.Count > 0)
                p_strAccountID = dtbAccount.Rows[0]["accountid_vchr"].ToString();
            return lngRes;
        }

        /// <summary>
        /// 注册：预注册的账户写上密码、资料、微信与推荐人，成为有效账户（p_strHjalririaId 为渠道医院）
        /// </summary>
        [AutoComplete]
        public long m_lngRegisterWXBindInfoByAccountID(string p_strAccountID, clsWXLoginVO p_objLogin, clsWXUserBindInfoVO p_objUserInfo, string p_strHjalririaId = "", string p_parentaccountid_vchr = "")
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_web_userbindinfo
                                                                set password_vchr = ?, name_vchr = ?, sex_chr = ?, idcard_vchr = ?, address_vchr = ?,
                                                                    wxid_vchr = nvl(?, wxid_vchr), channel_vchr = nvl(?, channel_vchr), parentaccountid_vchr = ?,
                                                                    status_int = 1, createtime = sysdate
                                                              where accountid_vchr = ? and phone_vchr = ? and password_vchr is null", out lngAffected,
                p_objLogin.m_strPassword, p_objUserInfo.m_strName, p_objUserInfo.m_strSex, p_objUserInfo.m_strIDCard, p_objUserInfo.m_strAddress,
                string.IsNullOrEmpty(p_objUserInfo.m_strWXID) ? null : p_objUserInfo.m_strWXID, string.IsNullOrEmpty(p_strHjalririaId) ? null : p_strHjalririaId,
                string.IsNullOrEmpty(p_parentaccountid_vchr) ? null : p_parentaccountid_vchr, p_strAccountID, p_objLogin.m_strPhone);
            return lngRes > 0 && lngAffected == 0 ? 0 : lngRes;
        }

        /// <summary>
        /// 记下发出的验证码（类型+验证码）与发送时间
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateSMSCodeByAccountID(string p_strAccountID, string p_strSendSMSCode)
        {
            return clsParameterSqlTool.s_lngExecute("update t_web_userbindinfo set smscode_vchr = ?, smscodetime_dat = sysdate where accountid_vchr = ?", p_strSendSMSCode, p_strAccountID);
        }

        /// <summary>
        /// 登录或绑定成功后验证码作废（只作废这一个）
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateSMScode(string p_strPhone, string p_strCode, string p_strTime)
        {
            return clsParameterSqlTool.s_lngExecute("update t_web_userbindinfo set smscode_vchr = null where phone_vchr = ? and substr(smscode_vchr, 4) = ?", p_strPhone, p_strCode);
        }

        /// <summary>
        /// 重设登录密码
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBindPwd(string p_strPhone, string p_strPwd)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_web_userbindinfo set password_vchr = ?, loginfailed_int = 0 where phone_vchr = ? and password_vchr is not null", out lngAffected, p_strPwd, p_strPhone);
            return lngRes > 0 && lngAffected == 0 ? 0 : lngRes;
        }

        /// <summary>
        /// 账户在某医院的就诊人的支付密码；账户在该医院没有就诊卡时返回 -2
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePayPwd(string p_strPhone, string p_strHjalririaId, string p_strPwd)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_web_userbindcard set paypwd_vchr = ?
                                                              where hjalririaid_chr = ? and phone_vchr in (select accountid_vchr from t_web_userbindinfo where phone_vchr = ?)",
                out lngAffected, p_strPwd, p_strHjalririaId, p_strPhone);
            return lngRes > 0 && lngAffected == 0 ? -2 : lngRes;
        }

        /// <summary>
        /// 换手机号：旧号须是该账户的，新号不能已有账户
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateUserPhone(string p_strAccountID, string p_strOldPhone, string p_strNewPhone)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_web_userbindinfo set phone_vchr = ?
                                                              where accountid_vchr = ? and phone_vchr = ?
                                                                and not exists (select 1 from t_web_userbindinfo n where n.phone_vchr = ?)",
                out lngAffected, p_strNewPhone, p_strAccountID, p_strOldPhone, p_strNewPhone);
            return lngRes > 0 && lngAffected == 0 ? 0 : lngRes;
        }

        /// <summary>
        /// 账户绑定的微信 openid（空为解除绑定）
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateWeiXinIDByAccountID(string p_strAccountID, string strWeiXinId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_web_userbindinfo set wxid_vchr = ? where accountid_vchr = ?", string.IsNullOrEmpty(strWeiXinId) ? null : strWeiXinId, p_strAccountID);
        }
    }
}
