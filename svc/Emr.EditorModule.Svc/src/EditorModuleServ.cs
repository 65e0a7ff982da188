using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using Emr.EditorTool.Svc;
using Emr.EditorToolValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorModule.Svc
{
    /// <summary>
    /// 表单病历 (114 frmOpenForm / frmEditorWpf)：表单（病历模板）、在院病人，病人某表单的病历按就诊ID (p_strSpecialInfoId) 保存、读回
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class EditorModuleServ : clsMiddleTierBase
    {
        /// <summary>
        /// 表单（病历模板）的名称和ID
        /// </summary>
        [AutoComplete]
        public long m_objGetCaseName(string p_strHjalririaID, out List<string> clsCaseName, out List<string> clsCaseId)
        {
            clsCaseName = new List<string>();
            clsCaseId = new List<string>();
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select caseid_chr, casename_vchr from t_emr_casetemplate
 where hjalririaid_chr = ? and status_int = 1 order by sortid_int, caseid_chr", out dtbValue, p_strHjalririaID);
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsCaseId.Add(dr["caseid_chr"].ToString());
                clsCaseName.Add(dr["casename_vchr"].ToString());
            }
            return lngRes;
        }

        /// <summary>
        /// 在院病人：姓名（床号）和就诊ID
        /// </summary>
        [AutoComplete]
        public long m_objGetPaitents(string p_strHjalririaID, out List<string> clsCasePaitent, out List<string> clsPaitentId)
        {
            clsCasePaitent = new List<string>();
            clsPaitentId = new List<string>();
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, p.lastname_vchr, b.code_chr
  from t_opr_bih_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? and r.status_int = 1
 order by r.registerid_chr", out dtbValue, p_strHjalririaID);
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsPaitentId.Add(dr["registerid_chr"].ToString());
                clsCasePaitent.Add(dr["lastname_vchr"].ToString() + (dr["code_chr"] == DBNull.Value ? "" : "(" + dr["code_chr"].ToString() + "床)"));
            }
            return lngRes;
        }

        /// <summary>
        /// 表单的模板
        /// </summary>
        [AutoComplete]
        public long m_objGetCaseTemplateById(string p_strHjalririaID, string p_strCaseTemplateId, out clsCaseTemplateVO clsCaseTemp)
        {
            return clsEmrCaseQuery.s_lngGetTemplate(p_strHjalririaID, p_strCaseTemplateId, true, out clsCaseTemp);
        }

        /// <summary>
        /// 病人此次就诊按该表单写的病历（最近保存的一份），没有时为 null
        /// </summary>
        [AutoComplete]
        public long m_objGetCaseById(string p_strHjalririaID, string p_strCaseTemplateId, string str_SpecialInfoId, out clsCaseInfoVO clsCase)
        {
            clsCase = null;
            clsCaseInfoVO[] objCaseArr;
            long lngRes = clsEmrCaseQuery.s_lngGetCases(p_strHjalririaID, true, "and caseid_chr = ? and registerid_chr = ?", out objCaseArr,
                p_strCaseTemplateId, str_SpecialInfoId);
            if (objCaseArr.Length > 0)
                clsCase = objCaseArr[objCaseArr.Length - 1];
            return lngRes;
        }

        /// <summary>
        /// 保存病人的表单病历：isNew 时新增一份，否则改写此次就诊该表单最近的一份；str_FormDataId 带回其病历流水号
        /// </summary>
        [AutoComplete]
        public long m_lngSavePatientXamlContent(string str_xaml, string str_PatientId, string str_SpecialInfoId, string str_CaseId,
            string str_EmpId, string str_hjalririaid, bool isNew, out string str_FormDataId)
        {
            str_FormDataId = null;
            clsCaseInfoVO objCase = null;
            long lngRes = 1;
            if (!isNew)
                lngRes = m_objGetCaseById(str_hjalririaid, str_CaseId, str_SpecialInfoId, out objCase);
            if (lngRes < 0)
                return lngRes;
            if (objCase == null)
            {
                clsCaseTemplateVO objTemplate;
                clsEmrCaseQuery.s_lngGetTemplate(str_hjalririaid, str_CaseId, false, out objTemplate);
                objCase = new clsCaseInfoVO();
                objCase.m_strCaseID = str_CaseId;
                objCase.m_strRegsterID = str_SpecialInfoId;
                objCase.m_strCaseName = objTemplate == null ? null : objTemplate.m_strCaseName;
                objCase.m_strCaseType = objTemplate == null ? null : objTemplate.m_strCaseType;
                objCase.m_strCaseXaml = str_xaml;
                objCase.m_strCreatDoctorID = str_EmpId;
                objCase.m_strMODIFIEDID = str_EmpId;
                string strCaseSeqID = null;
                lngRes = clsEmrCaseQuery.s_lngInsertCase(str_hjalririaid, objCase, str_PatientId, 0, ref strCaseSeqID);
                if (lngRes > 0)
                    str_FormDataId = strCaseSeqID;
                return lngRes;
            }
            objCase.m_strCaseXaml = str_xaml;
            objCase.m_strMODIFIEDID = str_EmpId;
            lngRes = clsEmrCaseQuery.s_lngUpdateCase(str_hjalririaid, objCase, 0);
            if (lngRes > 0)
                str_FormDataId = objCase.m_strCaseSeqID;
            return lngRes;
        }

        /// <summary>
        /// 记下表单病历各文本块的值（整份替换）
        /// </summary>
        [AutoComplete]
        public long m_insertBlockStruct(string p_strHjalririaId, string p_strCaseTemplateId, string str_SpecialInfoId, string str_PatientId,
            string str_formDataId, List<clsBlockVO> vo_BlocksLst, List<clsCalculateBlockVo> vo_CalculateBlockLst)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_case_block_data where caseseqid_chr = ? and hjalririaid_chr = ?",
                str_formDataId, p_strHjalririaId);
            for (int i = 0; lngRes >= 0 && vo_BlocksLst != null && i < vo_BlocksLst.Count; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_case_block_data
    (caseseqid_chr, hjalririaid_chr, registerid_chr, caseid_chr, blockid_chr, blockname_vchr, blockvalue_vchr)
values (?, ?, ?, ?, ?, ?, ?)", str_formDataId, p_strHjalririaId, str_SpecialInfoId, p_strCaseTemplateId,
                    vo_BlocksLst[i].m_strBlockID ?? i.ToString(), vo_BlocksLst[i].m_strBlockName, vo_BlocksLst[i].m_strBlockValue);
            }
            return lngRes;
        }

        /// <summary>
        /// 作废病人此次就诊的一份表单病历 (p_strRecordId 为其病历流水号，空时作废该表单的各份)
        /// </summary>
        [AutoComplete]
        public long m_mthDeleteCaseByCaseId(string m_strCaseId, string m_strSpecialInfoId, string p_strHjalririaID, string p_strRecordId)
        {
            if (string.IsNullOrEmpty(p_strRecordId))
                return clsParameterSqlTool.s_lngExecute(@"update t_emr_case set status_int = 10
 where caseid_chr = ? and registerid_chr = ? and hjalririaid_chr = ? and status_int = 1", m_strCaseId, m_strSpecialInfoId, p_strHjalririaID);
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_case set status_int = 10
 where caseid_chr = ? and registerid_chr = ? and hjalririaid_chr = ? and caseseqid_chr = ? and status_int = 1",
                m_strCaseId, m_strSpecialInfoId, p_strHjalririaID, p_strRecordId);
        }
    }
}
