using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using Emr.EditorToolValueObject;
using jalmeDor.Base.HRPService;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 变量一致性段落: 就诊各一致性段落最后保存的内容 (t_emr_case_paragraph_data), 编辑器带出给同一就诊的其他病历;
    /// 就诊的文书与医嘱对照 (文书医嘱对照 t_emr_caseorderrel): 各对照的文书份数与医嘱条数
    /// </summary>
    public partial class clsRunModeEditorSvc
    {
        /// <summary>
        /// 就诊的一致性段落 (列 paragraphid_vchr, paragraphname_vchr, content_vchr, paragraphvaluexml_vchr 为段落的 XAML)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfo(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtParagraphInfo)
        {
            return clsParameterSqlTool.s_lngQuery(@"select paragraphid_vchr, paragraphname_vchr, content_vchr, paragraphvaluexml_vchr, modifydate_dat
  from t_emr_case_paragraph_data where registerid_chr = ? and hjalririaid_chr = ? order by paragraphid_vchr", out p_dtParagraphInfo, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 就诊涉及的文书医嘱对照 (已写该文书或已开该医嘱的): 文书已写份数 (未删除的), 该医嘱项目已开条数, 对照关系
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderByRegsterIDAll(string p_strHjalririaID, string p_strRegisterId, out clsCaseVsOrder[] p_objCaseOrderRelArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select * from (
select x.caseid_chr, t.casename_vchr, coalesce(t.ismultiple_int, 0) ismultiple_int, x.orderdicid_chr, o.name_chr, x.relation_int,
       (select count(*) from t_emr_case c where c.caseid_chr = x.caseid_chr and c.hjalririaid_chr = x.hjalririaid_chr and c.registerid_chr = ? and c.status_int <> 10) casecount,
       (select count(*) from t_opr_bih_order b where b.registerid_chr = ? and b.orderdicid_chr = x.orderdicid_chr) ordercount
  from t_emr_caseorderrel x
  left join t_emr_casetemplate t on t.caseid_chr = x.caseid_chr and t.hjalririaid_chr = x.hjalririaid_chr
  left join t_bse_bih_orderdic o on o.orderdicid_chr = x.orderdicid_chr and o.hjalririaid_chr = x.hjalririaid_chr
 where x.hjalririaid_chr = ? and x.status_int = 0 and x.orderdicid_chr is not null) v
 where casecount > 0 or ordercount > 0
 order by caseid_chr, orderdicid_chr", out dtbValue, p_strRegisterId, p_strRegisterId, p_strHjalririaID);
            List<clsCaseVsOrder> lstRel = new List<clsCaseVsOrder>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                lstRel.Add(new clsCaseVsOrder { m_strCaseId = dr["caseid_chr"].ToString(), m_strCaseName = dr["casename_vchr"].ToString(),
                    m_intIsMultiple = Convert.ToInt32(dr["ismultiple_int"]), m_intCaseCount = Convert.ToInt32(dr["casecount"]), m_strOrderId = dr["orderdicid_chr"].ToString(),
                    m_strOrderName = dr["name_chr"].ToString(), m_strOrderCount = Convert.ToInt32(dr["ordercount"]), m_intRelation = Convert.ToInt32(dr["relation_int"]) });
            }
            p_objCaseOrderRelArr = lstRel.ToArray();
            return lngRes;
        }
    }

    public partial class clsRunModeEditorSvc_Motify
    {
        /// <summary>
        /// 保存就诊已修改的一致性段落: 每段一行 (段落名、文字内容、p_dicParagraph 中该段的 XAML), 已有则改为新内容
        /// </summary>
        [AutoComplete]
        public long m_lngSaveParagraphInfo(string p_strRegisterId, clsParagraphVO[] p_objArrParagraph, Dictionary<string, string> p_dicParagraph, string p_strHjalririaID)
        {
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_objArrParagraph != null && i < p_objArrParagraph.Length; i++)
            {
                clsParagraphVO objParagraph = p_objArrParagraph[i];
                string strXaml;
                if (p_dicParagraph == null || !p_dicParagraph.TryGetValue(objParagraph.m_strParagraphID, out strXaml))
                    strXaml = null;
                long lngAffected;
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_case_paragraph_data set paragraphname_vchr = ?, content_vchr = ?, paragraphvaluexml_vchr = ?, modifydate_dat = ?
 where registerid_chr = ? and hjalririaid_chr = ? and paragraphid_vchr = ?", out lngAffected,
                    objParagraph.m_strParagraphName, objParagraph.m_strContent, strXaml, DateTime.Now, p_strRegisterId, p_strHjalririaID, objParagraph.m_strParagraphID);
                if (lngRes > 0 && lngAffected == 0)
                    lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_case_paragraph_data (registerid_chr, hjalririaid_chr, paragraphid_vchr, paragraphname_vchr, content_vchr,
 paragraphvaluexml_vchr, modifydate_dat) values (?, ?, ?, ?, ?, ?, ?)", p_strRegisterId, p_strHjalririaID, objParagraph.m_strParagraphID, objParagraph.m_strParagraphName,
                        objParagraph.m_strContent, strXaml, DateTime.Now);
            }
            return lngRes;
        }
    }
}
