using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Lis.Control.Svc
{
    /// <summary>
    /// LIS 公共服务(250 Inf_clsPublicSvc): 字典 t_aid_dict(按种类), 系统参数 t_bse_sysparm, 系统设置 t_sys_setting
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPublicSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetDictListFor(string p_strDictKind, string p_strHjalririaID, out DataTable p_dtbDictList)
        {
            return clsParameterSqlTool.s_lngQuery(@"select dictid_chr, dictname_vchr, pycode_chr, wbcode_chr from t_aid_dict
 where dictkind_chr = ? and dictid_chr <> '0' and hjalririaid_chr = ? order by dictid_chr", out p_dtbDictList, p_strDictKind, p_strHjalririaID);
        }

        /// <summary>
        /// 医院的系统参数值; 无此参数时为空串
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysParam(string p_strParam, string p_strHjalririaID, out string p_strParamValue)
        {
            DataTable dtbParam;
            long lngRes = clsParameterSqlTool.s_lngQuery("select parmvalue_vchr from t_bse_sysparm where parmcode_chr = ? and hjalririaid_chr = ? and status_int = 1", out dtbParam, p_strParam, p_strHjalririaID);
            p_strParamValue = lngRes > 0 && dtbParam.Rows.Count > 0 ? dtbParam.Rows[0][0].ToString().Trim() : "";
            return lngRes;
        }

        /// <summary>
        /// 系统设置的状态值(不分医院, 取第一条); 无此设置时为空串
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysConfig(string p_strParam, out string p_strParamValue)
        {
            DataTable dtbSetting;
            long lngRes = clsParameterSqlTool.s_lngQuery("select setstatus_int from t_sys_setting where setid_chr = ? order by hjalririaid_chr", out dtbSetting, p_strParam);
            p_strParamValue = lngRes > 0 && dtbSetting.Rows.Count > 0 ? dtbSetting.Rows[0][0].ToString().Trim() : "";
            return lngRes;
        }
    }
}
