using System.Data;
using System.EnterpriseServices;
using jalmeDor.Valrilor.ValueObject;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 医院的微信公众号与微信支付设置（t_web_wechatbaseconfig：开发者 ID、密钥、token、EncodingAESKey、商户号...）、模板消息 ID（t_web_wechattemplate），
    /// 医院名与其分院，科室名。没有设置的医院由网站取 Web.config 的
    /// </summary>
    public partial class clsValrilorWebInvoking_Query
    {
        private const string c_strWechatSelect = @"select w.hjalririaid_chr, h.hjalriria_name_chr, w.appid, w.appsecret, w.token, w.encodingaeskey, w.serviceurl, w.mchid,
       w.mchkey, w.paynotifyurl, w.sslcert
  from t_web_wechatbaseconfig w left join t_bse_hjalririainfo h on h.hjalririaid_chr = w.hjalririaid_chr";

        /// <summary>
        /// 医院的公众号设置
        /// </summary>
        [AutoComplete]
        public long m_lngGetWechatBaseConfigByHjalririaID(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return m_lngQuery(c_strWechatSelect + " where w.hjalririaid_chr = ?", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 各医院公众号的 token（校验微信服务器的签名用）
        /// </summary>
        [AutoComplete]
        public long m_lngGetWechatTokenByHjalririaID(out DataTable p_dtbResult)
        {
            return m_lngQuery("select w.hjalririaid_chr, w.token from t_web_wechatbaseconfig w order by w.hjalririaid_chr", out p_dtbResult);
        }

        /// <summary>
        /// 设了公众号的医院
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaIDFromWechatBaseConfig(out DataTable p_dtbResult)
        {
            return m_lngQuery("select w.hjalririaid_chr from t_web_wechatbaseconfig w order by w.hjalririaid_chr", out p_dtbResult);
        }

        /// <summary>
        /// 医院某种模板消息（按模板说明，如 TemplateId_GuaHao）的模板 ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetWechatTemplateByHjalririaID(string p_strTemplateDesc, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return m_lngQuery("select t.templatedesc_vchr, t.templateid_vchr from t_web_wechattemplate t where t.templatedesc_vchr = ? and t.hjalririaid_chr = ?",
                out p_dtbResult, p_strTemplateDesc, p_strHjalririaID);
        }

        /// <summary>
        /// 医院名
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaNameByHjalririaID(out string p_strHjalririaName, string p_strHjalririaID)
        {
            DataTable dtbHjalriria;
            long lngRes = m_lngQuery("select h.hjalriria_name_chr from t_bse_hjalririainfo h where h.hjalririaid_chr = ?", out dtbHjalriria, p_strHjalririaID);
            p_strHjalririaName = lngRes > 0 && dtbHjalriria.Rows.Count > 0 ? dtbHjalriria.Rows[0][0].ToString() : "";
            return lngRes;
        }

        /// <summary>
        /// 医院的公众号与商户号
        /// </summary>
        [AutoComplete]
        public long m_lngGetWechatIDConfigByHjalririaID(out clsWechatIDConfigVO p_objResult, string p_strHjalririaID)
        {
            DataTable dtbConfig;
            p_objResult = null;
            long lngRes = m_lngGetWechatBaseConfigByHjalririaID(out dtbConfig, p_strHjalririaID);
            if (lngRes > 0 && dtbConfig.Rows.Count > 0)
            {
                DataRow dr = dtbConfig.Rows[0];
                p_objResult = new clsWechatIDConfigVO();
                p_objResult.m_strHjalririaID = dr["hjalririaid_chr"].ToString();
                p_objResult.m_strHjalririaName = dr["hjalriria_name_chr"].ToString();
                p_objResult.m_strAppID = dr["appid"].ToString();
                p_objResult.m_strMchID = dr["mchid"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 医院的公众号与微信支付设置
        /// </summary>
        [AutoComplete]
        public long m_lngGetWechatConfigByHjalririaID(out clsWechatConfigVO p_objResult, string p_strHjalririaID)
        {
            DataTable dtbConfig;
            p_objResult = null;
            long lngRes = m_lngGetWechatBaseConfigByHjalririaID(out dtbConfig, p_strHjalririaID);
            if (lngRes > 0 && dtbConfig.Rows.Count > 0)
            {
                DataRow dr = dtbConfig.Rows[0];
                p_objResult = new clsWechatConfigVO();
                p_objResult.m_strHjalririaID = dr["hjalririaid_chr"].ToString();
                p_objResult.m_strHjalririaName = dr["hjalriria_name_chr"].ToString();
                p_objResult.m_strAppID = dr["appid"].ToString();
                p_objResult.m_strAppSercret = dr["appsecret"].ToString();
                p_objResult.m_strToken = dr["token"].ToString();
                p_objResult.m_strEncodingAESKey = dr["encodingaeskey"].ToString();
                p_objResult.m_strServiceUrl = dr["serviceurl"].ToString();
                p_objResult.m_strMchID = dr["mchid"].ToString();
                p_objResult.m_strMchKey = dr["mchkey"].ToString();
                p_objResult.m_strPayNotifyUrl = dr["paynotifyurl"].ToString();
                p_objResult.m_strSSLCert = dr["sslcert"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 医院与其分院（parent_hjalririaid_chr 为它的）
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaAndChild(string hjalririaId, out DataTable p_dtbResult)
        {
            return m_lngQuery(c_strHjalririaSelect + " and (h.hjalririaid_chr = ? or h.parent_hjalririaid_chr = ?) order by h.hjalririaid_chr",
                out p_dtbResult, hjalririaId, hjalririaId);
        }

        /// <summary>
        /// 科室名
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptNameByDeptId(string deptId, out string deptName)
        {
            DataTable dtbDept;
            long lngRes = m_lngQuery("select min(d.deptname_vchr) from t_bse_deptdesc d where d.deptid_chr = ?", out dtbDept, deptId);
            deptName = lngRes > 0 && dtbDept.Rows.Count > 0 ? dtbDept.Rows[0][0].ToString() : "";
            return lngRes;
        }
    

        /// <summary>
        /// 医院自己的短信通账号与（加密的）密码（t_web_dxtonaccount：account_chr, password_chr），没有时网站用自己的
        /// </summary>
        [AutoComplete]
        public long m_lngGetDxtonAccount(string hjalririaId, out DataTable dtResult)
        {
            return m_lngQuery("select account_chr, password_chr from t_web_dxtonaccount where hjalririaid_chr = ?", out dtResult, hjalririaId);
        }

        /// <summary>
        /// 地区字典的市（t_aid_city：code_vchr, name_vchr）
        /// </summary>
        [AutoComplete]
        public long m_lngGetCity(out DataTable p_dtCities)
        {
            return m_lngQuery("select code_vchr, name_vchr from t_aid_city order by code_vchr", out p_dtCities);
        }
    }
}
