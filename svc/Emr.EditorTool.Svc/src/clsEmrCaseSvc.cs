using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Linq;
using System.Security.Principal;
using System.Xml.Linq;
using Emr.EditorToolValueObject;
using Emr.EditorValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 病历检索 (116 frmCaseRetrieveWpf): 员工可读的病历模板、检索条件节点 (t_emr_caseretrievenode: 0 病人基本信息, 1 查询条件)、
    /// 模板的段落与文本块 (模板内容中的 ParagraphExt / TextBlockExt)、员工的科室，以及执行检索界面拼成的查询
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsEmrCaseSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetALLCases(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpId, out List<clsEmrCaseVO> p_lstAllCases,
            out clsEmrCaseNodeVO[] p_lstAllContentNodes, out clsEmrCaseNodeVO[] p_objBseNodesArr)
        {
            p_lstAllCases = new List<clsEmrCaseVO>();
            p_lstAllContentNodes = null;
            p_objBseNodesArr = null;
            clsCaseTemplateVO[] objTemplateArr;
            long lngRes = new clsCasePermissionSvc().m_lngGetCaseListByEmpIdALL(p_strHjalririaID, p_strEmpId, out objTemplateArr, true);
            if (lngRes <= 0)
                return lngRes;
            foreach (clsCaseTemplateVO t in objTemplateArr)
                p_lstAllCases.Add(new clsEmrCaseVO { m_strCaseID = t.m_strCaseID, m_strCaseName = t.m_strCaseName });

            DataTable dtbValue;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select emr_nodeid_int, emr_f_nodeid_int, emr_nodename_var, emr_nodetable_var, emr_nodecolumn_var, emr_nodesreachsql_var,
       emr_nodetype_var, emr_node_childrentable_var, emr_node_children_key_var, emr_nodeclass_int
  from t_emr_caseretrievenode where hjalririaid_chr = ? order by sort_int, emr_nodeid_int", out dtbValue, p_strHjalririaID);
            List<clsEmrCaseNodeVO> lstContent = new List<clsEmrCaseNodeVO>(), lstBase = new List<clsEmrCaseNodeVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsEmrCaseNodeVO obj = new clsEmrCaseNodeVO
                {
                    m_emr_nodeid_int = dr["emr_nodeid_int"].ToString(),
                    m_emr_f_nodeid_int = dr["emr_f_nodeid_int"].ToString(),
                    m_emr_nodename_var = dr["emr_nodename_var"].ToString(),
                    m_emr_nodetable_var = dr["emr_nodetable_var"].ToString(),
                    m_emr_nodecolumn_var = dr["emr_nodecolumn_var"].ToString(),
                    m_emr_nodesreachsql_var = dr["emr_nodesreachsql_var"].ToString(),
                    m_emr_nodetype_var = dr["emr_nodetype_var"].ToString(),
                    m_emr_node_childrentable_var = dr["emr_node_childrentable_var"].ToString(),
                    m_emr_node_children_key_var = dr["emr_node_children_key_var"].ToString()
                };
                (Convert.ToInt32(dr["emr_nodeclass_int"]) == 0 ? lstBase : lstContent).Add(obj);
            }
            p_lstAllContentNodes = lstContent.ToArray();
            p_objBseNodesArr = lstBase.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 执行检索界面按所选条件拼成的查询 (病人、入院、科室等列)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllCases(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_SqlMainSearch, out DataTable p_dtbCases)
        {
            return clsParameterSqlTool.s_lngQuery(p_SqlMainSearch, out p_dtbCases);
        }

        /// <summary>
        /// 按复杂条件检索住院病人 (列同检索界面的查询): p_SqlWhereBy 为另加的条件 (以 and 开头), p_strSqlConnetSreach 为另连的表 (以逗号开头),
        /// p_sqlSrearch_byParagraph / p_sqlSrearch_byBlock 为按段落、文本块内容取就诊号 (registerid_chr) 的查询, 有则只取其中的就诊
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllCases(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_SqlWhereBy, string p_strSqlConnetSreach,
            string p_sqlSrearch_byParagraph, string p_sqlSrearch_byBlock, out DataTable p_dtbCases)
        {
            List<string> lstSearch = new List<string>();
            foreach (string strSearch in new[] { p_sqlSrearch_byParagraph, p_sqlSrearch_byBlock })
                if (!string.IsNullOrWhiteSpace(strSearch))
                    lstSearch.Add(strSearch);
            return clsParameterSqlTool.s_lngQuery(@"select distinct re.inpatientid_chr inpatientid, re.inpatient_dat inpatientdate, pa.lastname_vchr firstname, pa.sex_chr sex,
       pa.birth_dat birth, le.outhjalriria_dat outdate, re.deptid_chr deptid, re.registerid_chr, dpt.deptname_vchr, re.patientid_chr, re.areaid_chr
  from t_opr_bih_registerdetail pa, t_bse_deptdesc dpt,
       t_opr_bih_register re left join t_opr_bih_leave le on le.registerid_chr = re.registerid_chr and le.status_int = 1 and le.hjalririaid_chr = re.hjalririaid_chr
       " + p_strSqlConnetSreach + @"
 where pa.registerid_chr = re.registerid_chr and re.pstatus_int > 0 and dpt.deptid_chr = re.deptid_chr
   and re.hjalririaid_chr = ? and pa.hjalririaid_chr = re.hjalririaid_chr and dpt.hjalririaid_chr = re.hjalririaid_chr
   " + p_SqlWhereBy + (lstSearch.Count == 0 ? "" : " and re.registerid_chr in (" + string.Join(" union all ", lstSearch) + ")") + @"
 order by inpatientdate", out p_dtbCases, p_strHjalririaID);
        }

        /// <summary>
        /// 员工所在的科室 (deptid_chr, deptname_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDept(string p_strHjalririaID, string p_empid, out DataTable p_dtbdept)
        {
            return clsParameterSqlTool.s_lngQuery(@"select distinct d.deptid_chr, d.deptname_vchr
  from t_bse_deptemp de, t_bse_deptdesc d
 where de.empid_chr = ? and de.hjalririaid_chr = ? and d.deptid_chr = de.deptid_chr and d.hjalririaid_chr = de.hjalririaid_chr
 order by d.deptid_chr", out p_dtbdept, p_empid, p_strHjalririaID);
        }

        /// <summary>
        /// 段落字典中的一个段落
        /// </summary>
        [AutoComplete]
        public long m_lngGetParagraph(string p_strHjalririaID, string p_strParaId, out clsParagraphVo p_objParagraph)
        {
            p_objParagraph = null;
            clsParagraphVo[] objArr;
            long lngRes = new clsParagraphListSvc().m_lngGetParagraphList(p_strHjalririaID, out objArr);
            p_objParagraph = objArr == null ? null : objArr.FirstOrDefault(p => p.m_strParagraphID == p_strParaId);
            return lngRes;
        }

        /// <summary>
        /// 模板的段落 (按模板内容中的顺序, 名称与类型取自段落字典)
        /// </summary>
        [AutoComplete]
        public long m_lngGetParagraph(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strCaseId, out clsEmrCaseVO[] p_arrCase)
        {
            p_arrCase = null;
            XElement[] objParaArr;
            long lngRes = s_lngGetTemplateParagraphs(p_strHjalririaID, p_strCaseId, out objParaArr);
            if (lngRes <= 0)
                return lngRes;
            clsParagraphVo[] objDictArr;
            lngRes = new clsParagraphListSvc().m_lngGetParagraphList(p_strHjalririaID, out objDictArr);
            List<clsEmrCaseVO> lst = new List<clsEmrCaseVO>();
            foreach (XElement p in objParaArr)
            {
                string strId = (string)p.Attribute("m_strParagraphId");
                if (lst.Any(c => c.m_strParagraphId == strId))
                    continue;
                clsParagraphVo objDict = objDictArr.FirstOrDefault(d => d.m_strParagraphID == strId);
                lst.Add(new clsEmrCaseVO
                {
                    m_strCaseID = p_strCaseId,
                    m_strParagraphId = strId,
                    m_strParagraphName = objDict != null ? objDict.m_strParagraphName : (string)p.Attribute("m_strText"),
                    m_enuParagraphType = objDict != null && objDict.m_enuParagraphType == Emr.EditorValueObject.enumParagraphType.Diagnosis
                        ? Emr.EditorToolValueObject.enumParagraphType.Diagnosis : Emr.EditorToolValueObject.enumParagraphType.Normal
                });
            }
            p_arrCase = lst.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 模板一个段落中的文本块 (名称与类型取自文本块字典)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBlock(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strCaseId, string p_paragraphid, out clsEmrCaseVO[] p_arrCase)
        {
            p_arrCase = null;
            XElement[] objParaArr;
            long lngRes = s_lngGetTemplateParagraphs(p_strHjalririaID, p_strCaseId, out objParaArr);
            if (lngRes <= 0)
                return lngRes;
            List<clsEmrCaseVO> lst = new List<clsEmrCaseVO>();
            foreach (XElement b in objParaArr.Where(p => (string)p.Attribute("m_strParagraphId") == p_paragraphid)
                .SelectMany(p => p.Descendants().Where(e => e.Name.LocalName == "TextBlockExt")))
            {
                string strId = (string)b.Attribute("m_strTextBlockId");
                if (string.IsNullOrEmpty(strId) || lst.Any(c => c.m_strBlockId == strId))
                    continue;
                DataTable dtbBlock;
                lngRes = clsParameterSqlTool.s_lngQuery("select blockname_vchr, textblocktype_int from t_emr_textblock where blockid_chr = ? and hjalririaid_chr = ?",
                    out dtbBlock, strId, p_strHjalririaID);
                lst.Add(new clsEmrCaseVO
                {
                    m_strCaseID = p_strCaseId,
                    m_strParagraphId = p_paragraphid,
                    m_strBlockId = strId,
                    m_strBlockName = dtbBlock.Rows.Count > 0 ? dtbBlock.Rows[0]["blockname_vchr"].ToString() : (string)b.Attribute("m_strBlockName"),
                    m_intTextBlockType = dtbBlock.Rows.Count > 0 ? Convert.ToInt32(dtbBlock.Rows[0]["textblocktype_int"]) : 0
                });
            }
            p_arrCase = lst.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 模板内容中带段落ID的 ParagraphExt 元素
        /// </summary>
        private static long s_lngGetTemplateParagraphs(string p_strHjalririaID, string p_strCaseId, out XElement[] p_objParaArr)
        {
            p_objParaArr = new XElement[0];
            clsCaseTemplateVO objTemplate;
            long lngRes = clsEmrCaseQuery.s_lngGetTemplate(p_strHjalririaID, p_strCaseId, true, out objTemplate);
            if (lngRes > 0 && objTemplate != null && !string.IsNullOrEmpty(objTemplate.m_strCaseXaml))
                p_objParaArr = XDocument.Parse(objTemplate.m_strCaseXaml).Descendants()
                    .Where(e => e.Name.LocalName == "ParagraphExt" && !string.IsNullOrEmpty((string)e.Attribute("m_strParagraphId"))).ToArray();
            return lngRes;
        }
    }

    /// <summary>
    /// 病历检索一并查询的历史库表: 段落数据表与文本块数据表的名称 (t_emr_casehistorytab)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCaseHistoryTabSVC : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetHistoryTab(string p_strHjalririaID, out DataTable p_dtbHistory)
        {
            return clsParameterSqlTool.s_lngQuery(@"select historytbparagraphdata_var, historytbblockdata_var
  from t_emr_casehistorytab where hjalririaid_chr = ? order by sort_int", out p_dtbHistory, p_strHjalririaID);
        }
    }
}

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 签名部门: 标记为签名的科室 (t_emr_deptsigndeploy) 及其名称
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDeptSignDeploy_srv : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetSignDept(string p_strHjalririaID, out DataTable p_dtRecord)
        {
            return clsParameterSqlTool.s_lngQuery(@"select s.deptid_chr, d.deptname_vchr
  from t_emr_deptsigndeploy s, t_bse_deptdesc d
 where s.hjalririaid_chr = ? and d.deptid_chr = s.deptid_chr and d.hjalririaid_chr = s.hjalririaid_chr
 order by s.deptid_chr", out p_dtRecord, p_strHjalririaID);
        }
    }
}
