using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using Emr.EditorToolValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 设计模式编辑器 (查询): 病历模板, 某类的模板, 已确认的模板
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsDesignModeEditorSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_objGetCaseTemplateById(string p_strHjalririaID, string p_strCaseTemplateId, out clsCaseTemplateVO p_objCaseTemplateVo)
        {
            return clsEmrCaseQuery.s_lngGetTemplate(p_strHjalririaID, p_strCaseTemplateId, true, out p_objCaseTemplateVo);
        }

        /// <summary>
        /// 某类 (casetype) 的模板, 不含内容
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseTemplateListByType(string p_strHjalririaID, int p_intCaseType, out clsCaseTemplateVO[] p_ArrCase)
        {
            return clsEmrCaseQuery.s_lngGetTemplates(p_strHjalririaID, "and casetype_chr = ?", out p_ArrCase, p_intCaseType.ToString());
        }

        /// <summary>
        /// 滤去未确认的模板
        /// </summary>
        [AutoComplete]
        public long m_lngFilterConfirmTemp(string p_strHjalririaID, clsCaseTemplateVO[] p_ArrCase, out clsCaseTemplateVO[] p_arrFilterCase)
        {
            clsCaseTemplateVO[] objConfirmedArr;
            long lngRes = clsEmrCaseQuery.s_lngGetTemplates(p_strHjalririaID, "and ifconfirm_int = 1", out objConfirmedArr);
            HashSet<string> setConfirmed = new HashSet<string>();
            foreach (clsCaseTemplateVO objTemplate in objConfirmedArr)
                setConfirmed.Add(objTemplate.m_strCaseID);
            List<clsCaseTemplateVO> lstFilter = new List<clsCaseTemplateVO>();
            foreach (clsCaseTemplateVO objTemplate in p_ArrCase ?? new clsCaseTemplateVO[0])
            {
                if (objTemplate != null && setConfirmed.Contains(objTemplate.m_strCaseID))
                    lstFilter.Add(objTemplate);
            }
            p_arrFilterCase = lstFilter.ToArray();
            return lngRes;
        }
    }

    /// <summary>
    /// 设计模式编辑器 (修改): 新建模板 (带回其ID与序号), 改模板属性, 改模板内容。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class clsDesignModeEditorSvc_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddCaseTemplate(string p_strHjalririaID, ref clsCaseTemplateVO p_objCaseTemplate, out long p_lngSeq)
        {
            p_lngSeq = -1;
            if (p_objCaseTemplate == null)
                return -1;
            long lngSeq;
            long lngRes = new clsHRPTableService().m_lngGetSequences("seq_emr_casetemplate", out lngSeq);
            if (lngRes <= 0)
                return -1;
            if (string.IsNullOrEmpty(p_objCaseTemplate.m_strCaseID))
                p_objCaseTemplate.m_strCaseID = "T" + lngSeq.ToString("0000000");
            clsCaseTemplateVO objTemplate = p_objCaseTemplate;
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_casetemplate
    (caseid_chr, hjalririaid_chr, casename_vchr, casexaml_txt, casetype_chr, timelimitid_chr, caseparentid_chr, ifconfirm_int, isnewpage_int,
     ismultiple_int, sortid_int, deptid_chr, businessactivitycode_vchr, createdate_dat, status_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1)", objTemplate.m_strCaseID, p_strHjalririaID, objTemplate.m_strCaseName, objTemplate.m_strCaseXaml,
                objTemplate.m_strCaseType, objTemplate.m_strTimeLimitID, objTemplate.m_strCaseParentID, objTemplate.m_intIfConfirm,
                objTemplate.m_blnIsNewPage ? 1 : 0, objTemplate.m_blnIsMultiple ? 1 : 0, objTemplate.m_intSortID, objTemplate.m_strTemplateDeptID,
                objTemplate.m_strBusinessActivityCode, DateTime.Now);
            if (lngRes > 0)
                p_lngSeq = lngSeq;
            return lngRes;
        }

        /// <summary>
        /// 改模板的属性 (不含内容)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCaseTemplateProperty(string p_strHjalririaID, clsCaseTemplateVO p_objCaseTemplate)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_casetemplate
   set casename_vchr = ?, casetype_chr = ?, timelimitid_chr = ?, caseparentid_chr = ?, ifconfirm_int = ?, isnewpage_int = ?, ismultiple_int = ?,
       sortid_int = ?, deptid_chr = ?, businessactivitycode_vchr = ?
 where caseid_chr = ? and hjalririaid_chr = ?", p_objCaseTemplate.m_strCaseName, p_objCaseTemplate.m_strCaseType, p_objCaseTemplate.m_strTimeLimitID,
                p_objCaseTemplate.m_strCaseParentID, p_objCaseTemplate.m_intIfConfirm, p_objCaseTemplate.m_blnIsNewPage ? 1 : 0,
                p_objCaseTemplate.m_blnIsMultiple ? 1 : 0, p_objCaseTemplate.m_intSortID, p_objCaseTemplate.m_strTemplateDeptID,
                p_objCaseTemplate.m_strBusinessActivityCode, p_objCaseTemplate.m_strCaseID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdateCaseTemplateXaml(string p_strHjalririaID, clsCaseTemplateVO p_objCaseTemplate)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_casetemplate set casexaml_txt = ? where caseid_chr = ? and hjalririaid_chr = ?",
                p_objCaseTemplate.m_strCaseXaml, p_objCaseTemplate.m_strCaseID, p_strHjalririaID);
        }
    }
}
