using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using Emr.ParpTemplateVO;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.ParpTemplate.Svc
{
    /// <summary>
    /// 段落模板与整页模板 (查询): 状态 0 未审核, 1 已审核, -1 删除; 类别 0 个人, 1 科室
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsParagraphTemplateSvc : clsMiddleTierBase
    {
        private const string c_strParagraphSql = @"select t.templateid_chr, t.paragraphid_chr, t.parentid_chr, t.creatorid_chr, e.lastname_vchr creatorname, t.deptid_chr,
       d.deptname_vchr, t.description_vchr, t.contentxaml_txt, t.createdate_dat, t.status_int, t.confirmerid_chr, t.templatekind_int, t.usefrequencies_int
  from t_emr_paragraphtemplate t
  left join t_bse_employee e on e.empid_chr = t.creatorid_chr and e.hjalririaid_chr = t.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = t.deptid_chr and d.hjalririaid_chr = t.hjalririaid_chr
 where t.hjalririaid_chr = ? and t.status_int <> -1 ";

        private const string c_strPageSql = @"select t.templateid_chr, t.caseid_chr, c.casename_vchr, t.creatorid_chr, e.lastname_vchr creatorname, t.deptid_chr, d.deptname_vchr,
       t.description_vchr, t.templatename_vchr, t.casexaml_txt, t.createdate_dat, t.status_int, t.confirmerid_chr, t.templatekind_int
  from t_emr_pagetemplate t
  left join t_emr_casetemplate c on c.caseid_chr = t.caseid_chr and c.hjalririaid_chr = t.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = t.creatorid_chr and e.hjalririaid_chr = t.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = t.deptid_chr and d.hjalririaid_chr = t.hjalririaid_chr
 where t.hjalririaid_chr = ? and t.status_int <> -1 ";

        /// <summary>
        /// 全部段落模板
        /// </summary>
        [AutoComplete]
        public long m_lngGetParagraphTemplate(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsParagraphTemplateVO[] p_objTemplateArr)
        {
            return s_lngGetParagraphs(c_strParagraphSql + "order by t.paragraphid_chr, t.createdate_dat", out p_objTemplateArr, p_strHjalririaID);
        }

        /// <summary>
        /// 员工可用的段落模板: 其所在科室的科室模板与他自己的个人模板
        /// </summary>
        [AutoComplete]
        public long m_lngGetParagraphTemplateDeptAndCus(string p_strHjalririaID, string p_strEmpID, IPrincipal p_objPrincipal, out clsParagraphTemplateVO[] p_objTemplateArr)
        {
            return s_lngGetParagraphs(c_strParagraphSql + @"and ((t.templatekind_int = 1 and t.deptid_chr in (select deptid_chr from t_bse_deptemp where empid_chr = ? and hjalririaid_chr = t.hjalririaid_chr))
        or (t.templatekind_int = 0 and t.creatorid_chr = ?))
 order by t.paragraphid_chr, t.usefrequencies_int desc", out p_objTemplateArr, p_strHjalririaID, p_strEmpID, p_strEmpID);
        }

        /// <summary>
        /// 科室某段落的模板
        /// </summary>
        [AutoComplete]
        public long m_lngSameRouteTemplate(string p_strDeptId, string p_strParaId, string p_strHjalririaID, out clsParagraphTemplateVO[] p_objTemplateArr)
        {
            return s_lngGetParagraphs(c_strParagraphSql + "and t.deptid_chr = ? and t.paragraphid_chr = ? order by t.createdate_dat", out p_objTemplateArr,
                p_strHjalririaID, p_strDeptId, p_strParaId);
        }

        /// <summary>
        /// 已审核的整页模板 (可用的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPagehTemplate(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsPageTemplateVo[] p_objTemplateArr)
        {
            return s_lngGetPages(c_strPageSql + "and t.status_int = 1 order by t.caseid_chr, t.createdate_dat", out p_objTemplateArr, p_strHjalririaID);
        }

        /// <summary>
        /// 全部整页模板 (管理)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllPageTemplate(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsPageTemplateVo[] p_objTemplateArr)
        {
            return s_lngGetPages(c_strPageSql + "order by t.caseid_chr, t.createdate_dat", out p_objTemplateArr, p_strHjalririaID);
        }

        private static long s_lngGetParagraphs(string p_strSql, out clsParagraphTemplateVO[] p_objTemplateArr, params object[] p_objValues)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbValue, p_objValues);
            List<clsParagraphTemplateVO> lstTemplate = new List<clsParagraphTemplateVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsParagraphTemplateVO objTemplate = new clsParagraphTemplateVO();
                objTemplate.m_strId = dr["templateid_chr"].ToString();
                objTemplate.m_strParagraphID = dr["paragraphid_chr"].ToString();
                objTemplate.m_strParentId = dr["parentid_chr"].ToString();
                objTemplate.m_strCreator = dr["creatorid_chr"].ToString();
                objTemplate.m_strCreatorName = dr["creatorname"].ToString();
                objTemplate.m_strDeptID = dr["deptid_chr"].ToString();
                objTemplate.m_strDeptName = dr["deptname_vchr"].ToString();
                objTemplate.m_strDescription = dr["description_vchr"].ToString();
                objTemplate.m_strContentXaml = dr["contentxaml_txt"].ToString();
                objTemplate.m_datCreateDate = dr["createdate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["createdate_dat"]);
                objTemplate.m_intStatus = Convert.ToInt32(dr["status_int"]);
                objTemplate.m_strComfirmer = dr["confirmerid_chr"].ToString();
                objTemplate.m_intTemplateKind = dr["templatekind_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["templatekind_int"]);
                objTemplate.m_strTemplateName = objTemplate.m_intTemplateKind == 1 ? "科室模板" : "个人模板";
                objTemplate.m_intUseFrequencies = dr["usefrequencies_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["usefrequencies_int"]);
                lstTemplate.Add(objTemplate);
            }
            p_objTemplateArr = lstTemplate.ToArray();
            return lngRes;
        }

        private static long s_lngGetPages(string p_strSql, out clsPageTemplateVo[] p_objTemplateArr, params object[] p_objValues)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbValue, p_objValues);
            List<clsPageTemplateVo> lstTemplate = new List<clsPageTemplateVo>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsPageTemplateVo objTemplate = new clsPageTemplateVo();
                objTemplate.m_strId = dr["templateid_chr"].ToString();
                objTemplate.m_strCaseID = dr["caseid_chr"].ToString();
                objTemplate.m_strCaseName = dr["casename_vchr"].ToString();
                objTemplate.m_strCreator_vchr = dr["creatorid_chr"].ToString();
                objTemplate.m_strCreatorName = dr["creatorname"].ToString();
                objTemplate.m_strDeptID = dr["deptid_chr"].ToString();
                objTemplate.m_strDeptName = dr["deptname_vchr"].ToString();
                objTemplate.m_strDescription_vchr = dr["description_vchr"].ToString();
                objTemplate.m_strTemplateName = dr["templatename_vchr"].ToString();
                objTemplate.m_strCaseXaml = dr["casexaml_txt"].ToString();
                objTemplate.m_datCreate_dat = dr["createdate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["createdate_dat"]);
                objTemplate.m_intStatus = Convert.ToInt32(dr["status_int"]);
                objTemplate.m_strComfirmer = dr["confirmerid_chr"].ToString();
                objTemplate.m_intTemplateKind = dr["templatekind_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["templatekind_int"]);
                lstTemplate.Add(objTemplate);
            }
            p_objTemplateArr = lstTemplate.ToArray();
            return lngRes;
        }
    }

    /// <summary>
    /// 段落模板与整页模板 (修改)。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsParagraphTemplateSvc_Modify : clsMiddleTierBase
    {
        /// <summary>
        /// 新增段落模板 (未审核), 带回其ID
        /// </summary>
        [AutoComplete]
        public long m_lngAddParagraphTemplate(string p_strHjalririaID, IPrincipal p_objPrincipal, clsParagraphTemplateVO p_objTemplate, out string p_strTemplateID)
        {
            p_strTemplateID = null;
            long lngSeq;
            long lngRes = new clsHRPTableService().m_lngGetSequences("seq_emr_paragraphtemplate", out lngSeq);
            if (lngRes <= 0)
                return -1;
            string strTemplateID = lngSeq.ToString("0000000000");
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_paragraphtemplate
    (templateid_chr, hjalririaid_chr, paragraphid_chr, parentid_chr, creatorid_chr, deptid_chr, description_vchr, contentxaml_txt, createdate_dat,
     status_int, confirmerid_chr, templatekind_int, usefrequencies_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0)", strTemplateID, p_strHjalririaID, p_objTemplate.m_strParagraphID, p_objTemplate.m_strParentId,
                p_objTemplate.m_strCreator, p_objTemplate.m_strDeptID, p_objTemplate.m_strDescription, p_objTemplate.m_strContentXaml, DateTime.Now,
                p_objTemplate.m_intStatus, p_objTemplate.m_strComfirmer, p_objTemplate.m_intTemplateKind);
            if (lngRes > 0)
                p_strTemplateID = strTemplateID;
            return lngRes;
        }

        /// <summary>
        /// 修改段落模板 (状态 -1 即删除)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateParagraphTemplate(string p_strHjalririaID, IPrincipal p_objPrincipal, clsParagraphTemplateVO p_objTemplate)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_paragraphtemplate
   set paragraphid_chr = ?, parentid_chr = ?, deptid_chr = ?, description_vchr = ?, contentxaml_txt = ?, status_int = ?, confirmerid_chr = ?,
       templatekind_int = ?, usefrequencies_int = ?
 where templateid_chr = ? and hjalririaid_chr = ?", p_objTemplate.m_strParagraphID, p_objTemplate.m_strParentId, p_objTemplate.m_strDeptID,
                p_objTemplate.m_strDescription, p_objTemplate.m_strContentXaml, p_objTemplate.m_intStatus, p_objTemplate.m_strComfirmer,
                p_objTemplate.m_intTemplateKind, p_objTemplate.m_intUseFrequencies, p_objTemplate.m_strId, p_strHjalririaID);
        }

        /// <summary>
        /// 修改整页模板的属性 (审核、类别、科室、描述)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePageTemplate(IPrincipal p_objPrincipal, clsPageTemplateVo p_objTemplate, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_pagetemplate
   set deptid_chr = ?, description_vchr = ?, templatename_vchr = ?, status_int = ?, confirmerid_chr = ?, templatekind_int = ?
 where templateid_chr = ? and hjalririaid_chr = ?", p_objTemplate.m_strDeptID, p_objTemplate.m_strDescription_vchr, p_objTemplate.m_strTemplateName,
                p_objTemplate.m_intStatus, p_objTemplate.m_strComfirmer, p_objTemplate.m_intTemplateKind, p_objTemplate.m_strId, p_strHjalririaID);
        }

        /// <summary>
        /// 修改整页模板的内容
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePageTemplateDetails(IPrincipal p_objPrincipal, clsPageTemplateVo p_objTemplate, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_pagetemplate set casexaml_txt = ? where templateid_chr = ? and hjalririaid_chr = ?",
                p_objTemplate.m_strCaseXaml, p_objTemplate.m_strId, p_strHjalririaID);
        }
    }
}
