using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 网站（微信公众号）写入：账户(t_web_userbindinfo)的登录状态与绑定的微信
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsValrilorWebInvoking_Update : clsMiddleTierBase
    {
        /// <summary>
        /// 登录成功：清零失败次数，记下登录时间、渠道（医院配置）与微信 openid（有时）
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateLoginSuccessAndWxID(string p_strLoginPhone, string p_strLoginPwd, string p_strChannelHjalriria, string p_strWxID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_web_userbindinfo set loginfailed_int = 0, logintime_dat = sysdate, channel_vchr = ?,
                                                             wxid_vchr = nvl(?, wxid_vchr)
                                                       where phone_vchr = ? and password_vchr = ?",
                p_strChannelHjalriria, p_strWxID, p_strLoginPhone, p_strLoginPwd);
        }

        /// <summary>
        /// 登录失败：失败次数加一
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateLoginFailed(string p_strLoginPhone)
        {
            return clsParameterSqlTool.s_lngExecute("update t_web_userbindinfo set loginfailed_int = nvl(loginfailed_int, 0) + 1 where phone_vchr = ?", p_strLoginPhone);
        }

        /// <summary>
        /// 账户绑定的微信：openid、昵称、头像文件
        /// </summary>
        [AutoComplete]
        public long m_lngEditWXBindInfoByAccountID(string p_strAccountID, jalmeDor.Valrilor.ValueObject.clsWXInfoVO p_objWXInfo)
        {
            return clsParameterSqlTool.s_lngExecute("update t_web_userbindinfo set wxid_vchr = ?, wxname_vchr = ?, wximage_vchr = ? where accountid_vchr = ?",
                p_objWXInfo.m_strWXID, p_objWXInfo.m_strWXName, p_objWXInfo.m_strWXImageFileName, p_strAccountID);
        }
    }
}
