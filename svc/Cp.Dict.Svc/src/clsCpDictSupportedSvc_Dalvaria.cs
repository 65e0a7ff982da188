using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Cp.Dict.Svc
{
    /// <summary>
    /// 临床路径节点检验、检查(087 Inf_clsCpDictSupportedSvc_Dalvaria): 节点医嘱录入窗(088 frmNodeOrderGenerate_Dalvaria)打开时读取的
    /// 执行科室、检查类别与本节点的检验、检查项目; 检验、检查页的选单: 检验类别(t_bse_lis_check_category)、标本(t_aid_lis_sampletype)、
    /// 组套即申请单元(t_aid_lis_apply_unit 及其明细)、检验项目(t_bse_lis_check_item), 检查子类即检查部位(t_bse_pacs_check_part)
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

        /// <summary>
        /// 检验类别(执行科室不分类别, 列出全部)
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisTypeList(string deptcode, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select check_category_id_chr class_code, check_category_desc_vchr class_name
  from t_bse_lis_check_category where hjalririaid_chr = ? order by check_category_id_chr", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 在用标本类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisSamp(string dept_code, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select sample_type_id_chr speciman_code, sample_type_desc_vchr speciman_name
  from t_aid_lis_sampletype where hjalririaid_chr = ? and nvl(status_int, 0) = 0 order by sample_type_id_chr", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 检验类别的组套: 含该类别检验项目的申请单元
        /// </summary>
        [AutoComplete]
        public long m_lngGetGroupItemDList(string m_strDeptCode, string m_strLabItemCode, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select u.apply_unit_id_chr item_code, u.apply_unit_name_vchr item_name, u.py_code_chr input_code
  from t_aid_lis_apply_unit u
 where u.hjalririaid_chr = ?
   and exists (select 1 from t_aid_lis_apply_unit_detail d
                 join t_bse_lis_check_item i on i.check_item_id_chr = d.check_item_id_chr and i.hjalririaid_chr = d.hjalririaid_chr
                where d.apply_unit_id_chr = u.apply_unit_id_chr and d.hjalririaid_chr = u.hjalririaid_chr and i.check_category_id_chr = ?)
 order by u.apply_unit_id_chr", out p_dtbResult, p_strHjalririaID, m_strLabItemCode);
        }

        /// <summary>
        /// 组套(申请单元)的检验项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetGroupItemDictByID(string GROUP_ID, out clsClinic_Item_dict_VO[] p_objResult, out DataTable dtbResult, string p_strHjalririaID)
        {
            p_objResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select i.check_item_id_chr item_code, i.check_item_name_vchr item_name, nvl(i.pycode_chr, '') input_code,
       nvl(i.sampletype_vchr, '') samp
  from t_aid_lis_apply_unit_detail d
  join t_bse_lis_check_item i on i.check_item_id_chr = d.check_item_id_chr and i.hjalririaid_chr = d.hjalririaid_chr
 where d.apply_unit_id_chr = ? and d.hjalririaid_chr = ?
 order by d.print_seq_int, i.check_item_id_chr", out dtbResult, GROUP_ID, p_strHjalririaID);
            if (lngRes > 0)
            {
                p_objResult = s_objToItems(dtbResult, "C");
            }
            return lngRes;
        }

        /// <summary>
        /// 检验类别的检验项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisDicItemByLisType(string m_strLabItemCode, out clsClinic_Item_dict_VO[] p_objResult, out DataTable dtbResult, string p_strHjalririaID)
        {
            p_objResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select check_item_id_chr item_code, check_item_name_vchr item_name, nvl(pycode_chr, '') input_code,
       nvl(sampletype_vchr, '') samp
  from t_bse_lis_check_item
 where check_category_id_chr = ? and hjalririaid_chr = ?
 order by check_item_id_chr", out dtbResult, m_strLabItemCode, p_strHjalririaID);
            if (lngRes > 0)
            {
                p_objResult = s_objToItems(dtbResult, "C");
            }
            return lngRes;
        }

        /// <summary>
        /// 检查类别(名称)的子类: 该类别的检查部位
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckTypeSub(string strCheckType, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.part_id_chr exam_subclass_code, p.part_name_vchr exam_subclass_name
  from t_bse_pacs_check_part p
  join t_bse_pacs_check_category c on c.category_id_chr = p.category_id_chr and c.hjalririaid_chr = p.hjalririaid_chr
 where c.category_name_vchr = ? and c.hjalririaid_chr = ?
 order by p.part_id_chr", out p_dtbResult, strCheckType, p_strHjalririaID);
        }

        /// <summary>
        /// 检查项目: 检查类别(名称)下该子类(部位名称)的检查部位, 检查即按部位申请
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckItemDict(string m_strItemCode, string m_strSubItemCode, out clsClinic_Item_dict_VO[] p_objResult, string p_strHjalririaID)
        {
            p_objResult = null;
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select p.part_id_chr item_code, p.part_name_vchr item_name, p.part_id_chr input_code, '' samp
  from t_bse_pacs_check_part p
  join t_bse_pacs_check_category c on c.category_id_chr = p.category_id_chr and c.hjalririaid_chr = p.hjalririaid_chr
 where c.category_name_vchr = ? and p.part_name_vchr = ? and c.hjalririaid_chr = ?
 order by p.part_id_chr", out dtb, m_strItemCode, m_strSubItemCode, p_strHjalririaID);
            if (lngRes > 0)
            {
                p_objResult = s_objToItems(dtb, "D");
            }
            return lngRes;
        }

        /// <summary>
        /// 节点编辑窗(087 clsCtl_CpEditOrder_Dalvaria)打开时: 节点的诊疗、医嘱(按组号、组内序号)与护理
        /// </summary>
        [AutoComplete]
        public long m_lngCpGetAllInfoByNode(string strCpId, int intCpNode, out DataTable dtTreat, out DataTable dtOrder, out DataTable dtNurse, string p_strHjalririaID)
        {
            dtOrder = null;
            dtNurse = null;
            long lngRes = clsParameterSqlTool.s_lngQuery("select treatments_vchr from t_cp_treat where cpid_vchr = ? and treatnodeno_int = ? and hjalririaid_chr = ? order by seq_int",
                out dtTreat, strCpId, intCpNode, p_strHjalririaID);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery("select nurse_vchr from t_cp_nurse where cpid_vchr = ? and nursenodeno_int = ? and hjalririaid_chr = ? order by seq_int",
                    out dtNurse, strCpId, intCpNode, p_strHjalririaID);
            }
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(@"select orderseq_vchr, executetype_int, orderclass_vchr, name_vchr, nvl(use_dec, dosage_dec) dosage_dec, dosageunit_chr,
       nvl(usageid_chr, dosetype_chr) dosetype_chr, freqid_chr, freqcount_int freq_counter, freqinterval_int freq_interval, freqintervalunit_vchr freq_interval_unit,
       orderdicid_chr, recipeno_int, remark_vchr item_sub_no, exetimes_vchr, get_dec, isneedfeel important_int, isrich_int kss_int
  from t_cp_order
 where cpid_vchr = ? and ordernodeno_int = ? and hjalririaid_chr = ?
 order by recipeno_int, remark_vchr, orderseq_vchr", out dtOrder, strCpId, intCpNode, p_strHjalririaID);
            }
            return lngRes;
        }

        private static clsClinic_Item_dict_VO[] s_objToItems(DataTable p_dtb, string p_strClass)
        {
            clsClinic_Item_dict_VO[] objItemArr = new clsClinic_Item_dict_VO[p_dtb.Rows.Count];
            for (int i = 0; i < objItemArr.Length; i++)
            {
                DataRow dr = p_dtb.Rows[i];
                objItemArr[i] = new clsClinic_Item_dict_VO();
                objItemArr[i].m_intSeqID = i + 1;
                objItemArr[i].m_strITEM_CODE = dr["item_code"].ToString();
                objItemArr[i].m_strITEM_NAME = dr["item_name"].ToString();
                objItemArr[i].m_strINPUT_CODE = dr["input_code"].ToString();
                objItemArr[i].m_strSamp = dr["samp"].ToString();
                objItemArr[i].m_strITEM_CLASS = p_strClass;
            }
            return objItemArr;
        }
    }
}
