using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Lis.Rpt.Svc
{
    /// <summary>
    /// LIS统计报表的字典查询(256 frmLISReports 等的载入): 检验类别 t_bse_lis_check_category,
    /// 自定义组 t_bse_lis_custom_group, 医院名称 t_bse_hjalririainfo
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsReportQuery_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 获取所有检验种类
        /// </summary>
        [AutoComplete]
        public long m_lngGetLISCheck_Category(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtCategory)
        {
            return clsParameterSqlTool.s_lngQuery(@"select check_category_id_chr, check_category_desc_vchr
  from t_bse_lis_check_category
 where hjalririaid_chr = ?
 order by check_category_id_chr", out p_dtCategory, p_strHjalririaID);
        }

        /// <summary>
        /// 取自定义组(工作组)名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllCustomGroup(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select custom_group_id_chr, cutom_group_name_chr
  from t_bse_lis_custom_group
 where hjalririaid_chr = ?
 order by custom_group_id_chr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 取医院名称(报表标题)
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaName(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select hjalririaid_chr, hjalriria_name_chr
  from t_bse_hjalririainfo
 where hjalririaid_chr = ?
 order by hjalririaid_chr", out p_dtResult, p_strHjalririaID);
        }
    }
}
