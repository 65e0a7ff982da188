using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Base.Svc
{
    /// <summary>
    /// LIS公共查询(248 Inf_clsLisCommonQuery_Serv; 253 专业组登录): 专业组(自定义组) t_bse_lis_custom_group
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLisCommonQuery_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 本院的专业组
        /// </summary>
        [AutoComplete]
        public long m_lngQueryLISCustomGroupInfo(string p_strHjalririaID, out clsLISCustomGroup_VO[] p_objCustomGroupArr)
        {
            p_objCustomGroupArr = null;
            DataTable dtbGroup;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select custom_group_id_chr, cutom_group_name_chr, status_int from t_bse_lis_custom_group
 where hjalririaid_chr = ? order by custom_group_id_chr", out dtbGroup, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsLISCustomGroup_VO> lstGroup = new List<clsLISCustomGroup_VO>();
                foreach (DataRow dr in dtbGroup.Rows)
                {
                    clsLISCustomGroup_VO objGroup = new clsLISCustomGroup_VO();
                    objGroup.m_strCUSTOM_GROUP_ID_CHR = dr["custom_group_id_chr"].ToString().Trim();
                    objGroup.m_strCUTOM_GROUP_NAME_CHR = dr["cutom_group_name_chr"].ToString().Trim();
                    objGroup.m_intStatus_int = dr["status_int"] == System.DBNull.Value ? 0 : System.Convert.ToInt32(dr["status_int"]);
                    lstGroup.Add(objGroup);
                }
                p_objCustomGroupArr = lstGroup.ToArray();
            }
            return lngRes;
        }
    }
}
