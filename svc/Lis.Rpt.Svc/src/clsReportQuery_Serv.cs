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

        /// <summary>
        /// 获取所有标本类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllSampleType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dtbAllSampleType)
        {
            return clsParameterSqlTool.s_lngQuery(@"select sample_type_id_chr, sample_type_desc_vchr, pycode_chr
  from t_aid_lis_sampletype
 where hjalririaid_chr = ?
 order by sample_type_id_chr", out dtbAllSampleType, p_strHjalririaID);
        }

        /// <summary>
        /// 科研统计用的检验项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllCheckItemArr(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbResultArr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select check_item_id_chr, check_item_name_vchr, check_item_english_name_vchr, check_category_id_chr, unit_vchr
  from t_bse_lis_check_item
 where hjalririaid_chr = ?
 order by check_item_id_chr", out p_dtbResultArr, p_strHjalririaID);
        }

        /// <summary>
        /// 本院在职员工
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEmployee(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select empid_chr, empno_chr, lastname_vchr, pycode_chr
  from t_bse_employee
 where hjalririaid_chr = ? and status_int = 1
 order by empno_chr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 病人类型(LisPatientType)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryPatientType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtResult)
        {
            p_dtResult = new DataTable();
            p_dtResult.Columns.Add("patient_type_id_chr");
            p_dtResult.Columns.Add("patient_type_name_vchr");
            p_dtResult.Rows.Add("1", "住院");
            p_dtResult.Rows.Add("2", "门诊");
            p_dtResult.Rows.Add("3", "体检");
            return 1;
        }

        /// <summary>
        /// 本院的申请单元
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplyUnit(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select apply_unit_id_chr, apply_unit_name_vchr, py_code_chr from t_aid_lis_apply_unit
 where hjalririaid_chr = ? order by apply_unit_id_chr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 本院在用科室
        /// </summary>
        [AutoComplete]
        public long lngGetDept(string p_strHjalririaID, out DataTable dtbDept)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr, pycode_chr, code_vchr from t_bse_deptdesc
 where hjalririaid_chr = ? and status_int = 1 order by code_vchr", out dtbDept, p_strHjalririaID);
        }
    }
}
