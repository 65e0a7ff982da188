using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Global.Svc
{
    /// <summary>
    /// 业务层：系统参数(t_bse_sysparm)、系统设置(t_sys_setting)、系统配置(t_sys_config)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsGlobalParameterSettingSvc : clsMiddleTierBase
    {
        public clsGlobalParameterSettingSvc()
            : base()
        {
            this.strObjectName = "clsGlobalParameterSettingSvc";
        }

        /// <summary>
        /// 获取医院的全部有效系统参数 (parmcode_chr, parmvalue_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysParaValue(string p_strHjalririaId, out DataTable p_dtbValue)
        {
            string strSQL = @"select parmcode_chr, parmvalue_vchr
                                from t_bse_sysparm
                               where status_int = 1
                                 and hjalririaid_chr = ?";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtbValue, p_strHjalririaId);
        }

        /// <summary>
        /// 获取医院的全部系统设置 (setid_chr, setstatus_int)
        /// </summary>
        [AutoComplete]
        public long m_lonGetSysSettingValue(string p_strHjalririaId, out DataTable p_dtbValue)
        {
            string strSQL = @"select setid_chr, setstatus_int
                                from t_sys_setting
                               where hjalririaid_chr = ?";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtbValue, p_strHjalririaId);
        }

        /// <summary>
        /// 获取单个系统参数值
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysParaValue(string p_strID, string p_strHjalririaId, out string p_strValue)
        {
            p_strValue = string.Empty;
            DataTable dtbValue = null;
            string strSQL = @"select parmvalue_vchr
                                from t_bse_sysparm
                               where parmcode_chr = ?
                                 and status_int = 1
                                 and hjalririaid_chr = ?";
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dtbValue, p_strID, p_strHjalririaId);
            if (lngRes > 0 && dtbValue != null && dtbValue.Rows.Count > 0)
            {
                p_strValue = dtbValue.Rows[0]["parmvalue_vchr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 获取单个系统设置值
        /// </summary>
        [AutoComplete]
        public long m_lonGetSysSettingValue(string p_strID, string p_strHjalririaId, out string p_strValue)
        {
            p_strValue = string.Empty;
            DataTable dtbValue = null;
            string strSQL = @"select setstatus_int
                                from t_sys_setting
                               where setid_chr = ?
                                 and hjalririaid_chr = ?";
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dtbValue, p_strID, p_strHjalririaId);
            if (lngRes > 0 && dtbValue != null && dtbValue.Rows.Count > 0)
            {
                p_strValue = dtbValue.Rows[0]["setstatus_int"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 获取系统配置值
        /// </summary>
        /// <param name="p_strType">配置类型</param>
        /// <param name="p_strCode">编码</param>
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="p_strValue">配置值</param>
        [AutoComplete]
        public long m_lonGetSysConfigValue(string p_strType, string p_strCode, string p_strHjalririaId, out string p_strValue)
        {
            p_strValue = string.Empty;
            DataTable dtbValue = null;
            string strSQL = @"select value_vchr
                                from t_sys_config
                               where type_vchr = ?
                                 and code_vchr = ?
                                 and status_int = 1
                                 and hjalririaid_chr = ?";
            long lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dtbValue, p_strType, p_strCode, p_strHjalririaId);
            if (lngRes > 0 && dtbValue != null && dtbValue.Rows.Count > 0)
            {
                p_strValue = dtbValue.Rows[0]["value_vchr"].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 本机(MAC)设置的本机参数值 (setcode_vchr, setvalue_vchr), 即本机参数设置所存
        /// </summary>
        [AutoComplete]
        public long m_lonGetLocalSysSettingValue(string p_strMac, string p_strHjalririaId, out DataTable p_dtbValue)
        {
            string strSQL = @"select p.setcode_vchr, v.setvalue_vchr
                                from t_sys_localparamvalue v
                                join t_sys_localparam p on p.setid_chr = v.setid_chr and p.hjalririaid_chr = v.hjalririaid_chr
                               where v.mac_vchr = ?
                                 and v.hjalririaid_chr = ?
                                 and p.status_int = 1";
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_dtbValue, p_strMac, p_strHjalririaId);
        }
    }
}
