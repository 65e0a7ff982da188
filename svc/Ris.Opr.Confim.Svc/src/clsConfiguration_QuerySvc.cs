using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.Confim.Svc
{
    /// <summary>
    /// 用户配置查询服务(347 clsConfigurationManager: 申请单列表的显示类型等): 员工的配置项 t_ris_userconfig(plain name)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsConfiguration_QuerySvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 员工的各配置项(键、值); 没有配置时为空的配置集
        /// </summary>
        [AutoComplete]
        public long m_lngGetUserConfiguration(string p_strEmployeeID, out clsUserConfigurationCollection p_objConfiguration)
        {
            p_objConfiguration = new clsUserConfigurationCollection { m_strEmployeeID = p_strEmployeeID };
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select key_vchr, value_vchr from t_ris_userconfig where empid_chr = ? order by key_vchr", out dtbResult, p_strEmployeeID);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    p_objConfiguration[dr["key_vchr"].ToString()] = dr["value_vchr"].ToString();
                }
            }
            return lngRes;
        }
    }
}
