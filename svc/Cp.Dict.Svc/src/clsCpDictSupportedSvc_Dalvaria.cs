using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Cp.Dict.Svc
{
    /// <summary>
    /// 临床路径节点检验、检查(087 Inf_clsCpDictSupportedSvc_Dalvaria): 节点医嘱录入窗(088 frmNodeOrderGenerate_Dalvaria)打开时读取的
    /// 执行科室、检查类别与本节点的检验、检查项目
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCpDictSupportedSvc_Dalvaria : clsMiddleTierBase
    {
        /// <summary>
        /// 检验执行科室: 在用科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisExcDeptList(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return m_lngGetCheckDept(out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 检查执行科室: 在用科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckDept(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr dept_code, deptname_vchr dept_name, upper(pycode_chr) input_code
  from t_bse_deptdesc where status_int = 1 and hjalririaid_chr = ? order by deptid_chr", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 检查类别(t_bse_pacs_check_category)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckType(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select category_id_chr exam_class_code, category_name_vchr exam_class_name, category_id_chr input_code
  from t_bse_pacs_check_category where hjalririaid_chr = ? order by category_id_chr", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 路径节点的检验项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisItemByCpNode(string p_strCpId, int p_intNode, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select * from t_cp_lisitem where cpid_vchr = ? and cpnodeno_int = ? and hjalririaid_chr = ? order by lisitemno_int",
                out p_dtbResult, p_strCpId, p_intNode, p_strHjalririaID);
        }

        /// <summary>
        /// 路径节点的检查项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckItemByCpNode(string p_strCpId, int p_intNode, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select * from t_cp_checkitem where cpid_vchr = ? and cpnodeno_int = ? and hjalririaid_chr = ? order by checkitemno_int",
                out p_dtbResult, p_strCpId, p_intNode, p_strHjalririaID);
        }
    }
}
