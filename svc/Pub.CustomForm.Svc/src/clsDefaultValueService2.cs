using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pub.CustomForm.Svc
{
    /// <summary>
    /// 自定义表单的缺省值与表格段落模板(331 Inf_clsDefaultValueService2):
    /// 控件缺省值按 科室、领域、表单类、页面 存于 t_custom_defaultvalue(331 clsDefaultValueTool);
    /// 表格(ctlSourceGrid)的段落 t_custom_paragraph_sg 与其模板内容 t_custom_paragraphtpl_sg(frmAddSourceGridParagraphTemplateManage, 段落模板选择)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDefaultValueService2 : clsMiddleTierBase
    {
        /// <summary>
        /// 存一组控件缺省值: 同一科室、领域、表单类、页面原有的缺省值被替换
        /// </summary>
        [AutoComplete]
        public long m_lngSaveDefaultValue(IPrincipal p_objPrincipal, clsDefaultValue_VO p_objValue, String p_HjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_custom_defaultvalue where deptid_chr = ? and areaid_chr = ? and clsformname_vchr = ? and pageid_vchr = ? and hjalririaid_chr = ?",
                p_objValue.m_strDeptID, p_objValue.m_strAreaID, p_objValue.m_strCLSFormName, p_objValue.m_strPageID, p_HjalririaID);
            foreach (clsDefaultValue_Control_VO objControl in p_objValue.m_objDefaultValueArr ?? new clsDefaultValue_Control_VO[0])
            {
                if (lngRes <= 0)
                {
                    break;
                }
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_custom_defaultvalue (deptid_chr, areaid_chr, clsformname_vchr, pageid_vchr, controlname_vchr, defaultvalue_vchr, hjalririaid_chr) values (?, ?, ?, ?, ?, ?, ?)",
                    p_objValue.m_strDeptID, p_objValue.m_strAreaID, p_objValue.m_strCLSFormName, p_objValue.m_strPageID, objControl.m_strControlName, objControl.m_strDefaultValue, p_HjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 一组控件缺省值; 没有时 p_objValue 为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetDefaultValue(IPrincipal p_objPrincipal, String p_strDeptID, String p_strAreaID, String p_strFormName, String p_strPageID, out clsDefaultValue_VO p_objValue, String p_HjalririaID)
        {
            p_objValue = null;
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery("select controlname_vchr, defaultvalue_vchr from t_custom_defaultvalue where deptid_chr = ? and areaid_chr = ? and clsformname_vchr = ? and pageid_vchr = ? and hjalririaid_chr = ?",
                out dtb, p_strDeptID, p_strAreaID, p_strFormName, p_strPageID, p_HjalririaID);
            if (lngRes > 0 && dtb.Rows.Count > 0)
            {
                List<clsDefaultValue_Control_VO> lst = new List<clsDefaultValue_Control_VO>();
                foreach (DataRow dr in dtb.Rows)
                {
                    lst.Add(new clsDefaultValue_Control_VO { m_strControlName = dr["controlname_vchr"].ToString(), m_strDefaultValue = dr["defaultvalue_vchr"].ToString() });
                }
                p_objValue = new clsDefaultValue_VO { m_strDeptID = p_strDeptID, m_strAreaID = p_strAreaID, m_strCLSFormName = p_strFormName, m_strPageID = p_strPageID, m_objDefaultValueArr = lst.ToArray() };
            }
            return lngRes;
        }

        /// <summary>
        /// 员工所在科室(模板的科室下拉): DEPTID_CHR, DEPTNAME_VCHR
        /// </summary>
        [AutoComplete]
        public long m_lngGetComboboxlateSG(String m_strHJALRIRIAID_CHR, String m_strEMPID_CHR, out DataTable dtobjLodCobx)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptid_chr as ""DEPTID_CHR"", d.deptname_vchr as ""DEPTNAME_VCHR""
  from t_bse_deptemp e join t_bse_deptdesc d on d.deptid_chr = e.deptid_chr and d.hjalririaid_chr = e.hjalririaid_chr
 where e.empid_chr = ? and e.hjalririaid_chr = ? and e.end_dat is null order by d.deptid_chr", out dtobjLodCobx, m_strEMPID_CHR, m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 表单类的段落: PARAGRAPHID_VCHR, PARAGRAPHNAME_VCHR, TYPE_INT, 及其最新模板的 CONTENT_VCHR
        /// </summary>
        [AutoComplete]
        public long m_lngGetParagraphManageSG(String m_strHJALRIRIAID_CHR, String m_strClsformname, out DataTable dtobjTplArr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.paragraphid_vchr as ""PARAGRAPHID_VCHR"", p.paragraphname_vchr as ""PARAGRAPHNAME_VCHR"", p.type_int as ""TYPE_INT"",
       (select t.content_vchr from t_custom_paragraphtpl_sg t where t.paragraphid_vchr = p.paragraphid_vchr and t.hjalririaid_chr = p.hjalririaid_chr
         order by t.modify_dat desc limit 1) as ""CONTENT_VCHR""
  from t_custom_paragraph_sg p where p.hjalririaid_chr = ? and p.clsformname_vchr = ? order by p.paragraphid_vchr", out dtobjTplArr, m_strHJALRIRIAID_CHR, m_strClsformname);
        }

        /// <summary>
        /// 段落下加一条模板内容; 成功返回 1
        /// </summary>
        [AutoComplete]
        public long m_lngAddParagraphTemplateSG(string m_strParagraphId, string m_strDept, string m_strClsFormname, string m_strContent, string m_strCreator, string m_strDescription, string m_strHjalririaid)
        {
            DataTable dtb;
            clsParameterSqlTool.s_lngQuery("select nextval('seq_custom_paragraphtpl_sg')", out dtb);
            return clsParameterSqlTool.s_lngExecute(@"insert into t_custom_paragraphtpl_sg (id_vchr, paragraphid_vchr, deptid_chr, clsformname_vchr, content_vchr, creator_chr, description_vchr, modify_dat, hjalririaid_chr)
 values (?, ?, ?, ?, ?, ?, ?, sysdate, ?)", dtb.Rows[0][0].ToString(), m_strParagraphId, m_strDept, m_strClsFormname, m_strContent, m_strCreator, m_strDescription, m_strHjalririaid);
        }

        /// <summary>
        /// 改一条模板内容; 成功返回 1, 没有此模板返回 0
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateParagraphTemplateSG(String m_strIdVchr, String m_strCreator, String m_strDept, String m_strContent, String m_strDescription, String m_strParagraphid, string m_strClsformname, string m_strHjalririaid)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_custom_paragraphtpl_sg set creator_chr = ?, deptid_chr = ?, content_vchr = ?, description_vchr = ?, paragraphid_vchr = ?, clsformname_vchr = ?, modify_dat = sysdate
 where id_vchr = ? and hjalririaid_chr = ?", out lngAffected, m_strCreator, m_strDept, m_strContent, m_strDescription, m_strParagraphid, m_strClsformname, m_strIdVchr, m_strHjalririaid);
            return lngRes > 0 && lngAffected == 0 ? 0 : lngRes;
        }
    }
}
