using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Lis.Opr.ReportPut.Svc
{
    /// <summary>
    /// LIS字典查询(253 frmHandInputReport 的载入): 标本类型 t_aid_lis_sampletype
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsQueryLisDictServ : clsMiddleTierBase
    {
        /// <summary>
        /// 获取本院所有在用的标本类型(status_int 1 为停用)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEnableSampleType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbAllSampleType)
        {
            return clsParameterSqlTool.s_lngQuery(@"select sample_type_id_chr, sample_type_desc_vchr, pycode_chr
  from t_aid_lis_sampletype
 where hjalririaid_chr = ? and nvl(status_int, 0) <> 1
 order by sample_type_id_chr", out p_dtbAllSampleType, p_strHjalririaID);
        }

        /// <summary>
        /// 本院的检验类别
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEnableCheckCategory(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select check_category_id_chr, check_category_desc_vchr from t_bse_lis_check_category
 where hjalririaid_chr = ? order by check_category_id_chr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 本院的申请单元, 带标本类型、报告组与检验类别(申请单元选择窗按类别与简码过滤)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEnableLisApp(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtAppUnit)
        {
            return clsParameterSqlTool.s_lngQuery(@"select u.apply_unit_id_chr, u.apply_unit_name_vchr, u.py_code_chr, u.wb_code_chr,
       cast(null as varchar) as assist_code01_chr, cast(null as varchar) as assist_code02_chr, u.sample_type_id_chr,
       (select min(g.report_group_id_chr) from t_aid_lis_report_group_detail g where g.apply_unit_id_chr = u.apply_unit_id_chr and g.hjalririaid_chr = u.hjalririaid_chr) as report_group_id_chr,
       (select min(c.check_category_id_chr) from t_aid_lis_apply_unit_detail d
          join t_bse_lis_check_item c on c.check_item_id_chr = d.check_item_id_chr and c.hjalririaid_chr = d.hjalririaid_chr
         where d.apply_unit_id_chr = u.apply_unit_id_chr and d.hjalririaid_chr = u.hjalririaid_chr) as check_category_id_chr
  from t_aid_lis_apply_unit u
 where u.hjalririaid_chr = ?
 order by u.apply_unit_id_chr", out p_dtAppUnit, p_strHjalririaID);
        }
    }
}
