using System;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ins.RENNERO.Svc
{
    /// <summary>
    /// 工伤/商保医保中间层更新(183 Ins.RENNERO.Gui 的 Inf_InsRENNERO_Update): 登录医保中心所得会话号存 t_sys_config(YBLOGIN/SESSIONID),
    /// 即 clsGlobalParameterSettingTool.s_strGetSysConfigValue("YBLOGIN", "SESSIONID") 读的那项.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public partial class clsInsRENNEROUpdate : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        public clsInsRENNEROUpdate()
        {
        }

        [AutoComplete]
        public long m_lngSaveYBSessionId(string p_strValue, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_sys_config where type_vchr = 'YBLOGIN' and code_vchr = 'SESSIONID' and hjalririaid_chr = ?", p_strHjalririaID);
            if (lngRes < 0) return -1;
            lngRes = clsParameterSqlTool.s_lngExecute("insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values ('YBLOGIN', 'SESSIONID', ?, ?, 1)",
                                                      p_strHjalririaID, p_strValue);
            return lngRes > 0 ? 1 : -1;
        }
    }
}
