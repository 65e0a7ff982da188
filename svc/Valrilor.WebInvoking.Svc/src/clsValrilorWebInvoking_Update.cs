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
    public partial class clsValrilorWebInvoking_Update : clsMiddleTierBase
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

        /// <summary>
        /// 收藏医生（已收藏的不重复记）
        /// </summary>
        [AutoComplete]
        public long m_lngSaveMyCollectDoctor(string p_strDoctorId, string p_strPhone, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_web_mycollectdoctor (id_vchr, phone_vchr, doctorid_chr, hjalririaid_chr, createtime)
                                                      select to_char(seq_web_mycollectdoctor.nextval), ?, ?, ?, sysdate from dual
                                                       where not exists (select 1 from t_web_mycollectdoctor where phone_vchr = ? and doctorid_chr = ? and hjalririaid_chr = ?)",
                p_strPhone, p_strDoctorId, p_strHjalririaId, p_strPhone, p_strDoctorId, p_strHjalririaId);
        }

        /// <summary>
        /// 取消收藏（只删本账户的）
        /// </summary>
        [AutoComplete]
        public long m_lngDelMyCollectDR(string p_strPhone, string p_strId)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_web_mycollectdoctor where phone_vchr = ? and id_vchr = ?", p_strPhone, p_strId);
        }
    }
}
