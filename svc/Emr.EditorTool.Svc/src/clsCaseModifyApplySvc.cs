using System;
using System.Data;
using System.EnterpriseServices;
using Emr.EditorToolValueObject;
using jalmeDor.Base.HRPService;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 病历维护申请 (t_emr_casemodifyapply): 医生对已提交病历申请修改, 交其科室审核流程的第一级审核组; 0 待审, 1 通过, 2 驳回
    /// </summary>
    public partial class clsRunModeEditorSvc
    {
        /// <summary>
        /// 病历是否有待审的维护申请 (接口不带医院ID: 按病历流水号, 各医院)
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckCaseModifyApply(string p_strCaseseqId)
        {
            DataTable dtbValue;
            clsParameterSqlTool.s_lngQuery("select 1 from t_emr_casemodifyapply where caseseqid_chr = ? and reviewstatus_num = 0", out dtbValue, p_strCaseseqId);
            return dtbValue != null && dtbValue.Rows.Count > 0;
        }
    }

    public partial class clsRunModeEditorSvc_Motify
    {
        /// <summary>
        /// 提交维护申请 (待审); 没给审核组时取病人科室审核流程的第一级审核组
        /// </summary>
        [AutoComplete]
        public long m_lngInsertEMRModificationAppcaseModifyApply(string p_strHjalririaID, clsCaseEMRModifyicationAppApplyInfoVO p_objEMRModificationAppInfoCaseModifyApplyInfo)
        {
            clsCaseEMRModifyicationAppApplyInfoVO a = p_objEMRModificationAppInfoCaseModifyApplyInfo;
            if (a == null || string.IsNullOrEmpty(a.m_strCaseseqid_CHR))
                return -1;
            string strGroup = a.m_strReviewGroupid_VCHR;
            if (string.IsNullOrEmpty(strGroup) && !string.IsNullOrEmpty(a.m_strPatientDeptId))
            {
                DataTable dtbFlow;
                clsParameterSqlTool.s_lngQuery("select fstgroupid_chr from t_emr_reviewflow where deptid_chr = ? and hjalririaid_chr = ? order by reviewflowid_chr",
                    out dtbFlow, a.m_strPatientDeptId, p_strHjalririaID);
                if (dtbFlow.Rows.Count > 0)
                    strGroup = dtbFlow.Rows[0][0].ToString();
            }
            string strId = clsBlockConstraintStore.s_strNextId("M");
            if (strId == null)
                return -1;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_casemodifyapply (rid_vchr, hjalririaid_chr, caseseqid_chr, registerid_chr, deptid_chr, applytime_dat,
       applicanid_vchr, applyreasons_vchr, reviewgroupid_vchr, reviewstatus_num) values (?, ?, ?, ?, ?, ?, ?, ?, ?, 0)", strId, p_strHjalririaID, a.m_strCaseseqid_CHR,
                a.m_strRegisterId, a.m_strPatientDeptId, a.m_datApplyTime_DAT == DateTime.MinValue ? DateTime.Now : a.m_datApplyTime_DAT, a.m_strApplicanid_VCHR,
                a.m_strApplyReasons_VCHR, strGroup);
            if (lngRes > 0)
                a.m_strRid_VCHR = strId;
            return lngRes;
        }

        /// <summary>
        /// 医生的维护申请 (列 rid_vchr, applytime_dat, audittime_dat, reviewstatus_num, tsremarks_vchr, patientName_vchr, lastname_vchr (申请人),
        /// casename_vchr, casetype_int, Code_Chr (床号), Groupname_Vchr (审核组)), 新的在前
        /// </summary>
        [AutoComplete]
        public long m_lnggGetCaseEMRModifyicationAppApply(string p_strHjalririaID, string p_strEmpID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.rid_vchr, a.caseseqid_chr, a.applytime_dat, a.audittime_dat, a.reviewstatus_num, a.tsremarks_vchr, a.applyreasons_vchr,
       p.lastname_vchr ""patientName_vchr"", e.lastname_vchr, c.casename_vchr, c.casetype_chr casetype_int, b.code_chr ""Code_Chr"", g.name_vchr ""Groupname_Vchr""
  from t_emr_casemodifyapply a
  left join t_emr_case c on c.caseseqid_chr = a.caseseqid_chr and c.hjalririaid_chr = a.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = coalesce(a.registerid_chr, c.registerid_chr) and r.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = a.applicanid_vchr and e.hjalririaid_chr = a.hjalririaid_chr
  left join t_emr_reviewgroup g on g.groupid_chr = a.reviewgroupid_vchr and g.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ? and a.applicanid_vchr = ? order by a.applytime_dat desc, a.rid_vchr desc", out p_dtbResult, p_strHjalririaID, p_strEmpID);
        }
    }
}

namespace Emr.EditorTool.Svc
{
    using System.Collections.Generic;

    /// <summary>
    /// 病历维护申请的审核 (130 病历申请审核): 审核组 (员工所在的组) 待审的申请, 通过 (1) 或驳回 (2, 带理由); 通过的病历退回未完成, 可再修改
    /// </summary>
    public partial class clsRunModeEditorSvc_Motify
    {
        /// <summary>
        /// 员工所在审核组待审的申请 (p_strDeptID 为员工科室, 不作筛选: 申请按审核组分派)
        /// </summary>
        [AutoComplete]
        public long m_lngCheckoutApp(string p_strHjalririaID, string p_strEmpID, string p_strDeptID, out List<clsCaseApplyVO> p_lstCaseApplyVO)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.rid_vchr, a.caseseqid_chr, a.registerid_chr, a.applytime_dat, a.applicanid_vchr, a.applyreasons_vchr, a.reviewgroupid_vchr,
       a.reviewstatus_num, a.tsremarks_vchr, e.lastname_vchr, c.casename_vchr, c.caseid_chr
  from t_emr_casemodifyapply a
  left join t_emr_case c on c.caseseqid_chr = a.caseseqid_chr and c.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = a.applicanid_vchr and e.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ? and a.reviewstatus_num = 0
   and a.reviewgroupid_vchr in (select groupid_chr from t_emr_reviewgrouprel where empid_chr = ? and hjalririaid_chr = a.hjalririaid_chr)
 order by a.applytime_dat, a.rid_vchr", out dtbValue, p_strHjalririaID, p_strEmpID);
            p_lstCaseApplyVO = new List<clsCaseApplyVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                p_lstCaseApplyVO.Add(new clsCaseApplyVO { m_strRID = dr["rid_vchr"].ToString(), m_strCaseSeqID = dr["caseseqid_chr"].ToString(), m_strHjalririaid = p_strHjalririaID,
                    m_strApplIcantID = dr["applicanid_vchr"].ToString(), m_DatApplyTime = dr["applytime_dat"].ToString(), m_strApplyReasons = dr["applyreasons_vchr"].ToString(),
                    m_strReviewGroupID = dr["reviewgroupid_vchr"].ToString(), m_intReviewStatus = Convert.ToInt32(dr["reviewstatus_num"]), m_strTsreMasrks = dr["tsremarks_vchr"].ToString(),
                    m_strLastName = dr["lastname_vchr"].ToString(), m_strCaseName = dr["casename_vchr"].ToString(), m_strCaseId = dr["caseid_chr"].ToString(),
                    m_strRegisterId = dr["registerid_chr"].ToString() });
            }
            return lngRes;
        }

        private static long s_lngAudit(string p_strHjalririaID, string p_strRID, int p_intStatus, string p_strRemarks, string p_strEmpID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_casemodifyapply set reviewstatus_num = ?, tsremarks_vchr = coalesce(?, tsremarks_vchr), auditor_vchr = ?, audittime_dat = ?
 where rid_vchr = ? and hjalririaid_chr = ? and reviewstatus_num = 0", p_intStatus, p_strRemarks, p_strEmpID, DateTime.Now, p_strRID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngCaseIsPass(string p_strHjalririaID, string p_strRID, bool p_blnPassType, string p_strEmpID)
        {
            return s_lngAudit(p_strHjalririaID, p_strRID, p_blnPassType ? 1 : 2, null, p_strEmpID);
        }

        [AutoComplete]
        public long m_lngCaseIsNoPass(string p_strHjalririaID, string p_strRID, string p_strReason, string p_strEmpID)
        {
            return s_lngAudit(p_strHjalririaID, p_strRID, 2, p_strReason, p_strEmpID);
        }

        /// <summary>
        /// 申请通过的病历退回未完成 (可再修改); 不通过时不变
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCaseStatus(string p_strHjalririaID, List<string> p_lstCaseSeqID, bool p_blnPassType, string p_strEmpID)
        {
            long lngRes = 1;
            for (int i = 0; p_blnPassType && lngRes > 0 && p_lstCaseSeqID != null && i < p_lstCaseSeqID.Count; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_emr_case set commitflag_int = 0, modifiedid_chr = ? where caseseqid_chr = ? and hjalririaid_chr = ?",
                    p_strEmpID, p_lstCaseSeqID[i], p_strHjalririaID);
            }
            return lngRes;
        }
    }
}

namespace Emr.EditorTool.Svc
{
    public partial class clsRunModeEditorSvc_Motify
    {
        /// <summary>
        /// 重新初始化病历: 未提交的病历换回其模板现在的内容, 去掉已存的文本块值; p_objCaseInfo 换为重新读出的病历
        /// </summary>
        [AutoComplete]
        public long m_lngRewriteCaseInfo(string p_strHjalririaID, ref clsCaseInfoVO p_objCaseInfo)
        {
            if (p_objCaseInfo == null || string.IsNullOrEmpty(p_objCaseInfo.m_strCaseSeqID))
                return -1;
            clsCaseTemplateVO objTemplate;
            long lngRes = clsEmrCaseQuery.s_lngGetTemplate(p_strHjalririaID, p_objCaseInfo.m_strCaseID, true, out objTemplate);
            if (lngRes <= 0 || objTemplate == null)
                return -1;
            long lngRows;
            lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_case set casexaml_txt = ?, modifiedid_chr = coalesce(?, modifiedid_chr)
 where caseseqid_chr = ? and hjalririaid_chr = ? and status_int = 1 and coalesce(commitflag_int, 0) = 0", out lngRows, objTemplate.m_strCaseXaml, p_objCaseInfo.m_strMODIFIEDID,
                p_objCaseInfo.m_strCaseSeqID, p_strHjalririaID);
            if (lngRes <= 0 || lngRows == 0)
                return 0;
            lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_case_block_data where caseseqid_chr = ? and hjalririaid_chr = ?", p_objCaseInfo.m_strCaseSeqID, p_strHjalririaID);
            clsCaseInfoVO objRead;
            if (lngRes > 0 && new clsRunModeEditorSvc().m_lngGetCaseInfoByCaseSeqID(p_strHjalririaID, p_objCaseInfo.m_strCaseSeqID, p_objCaseInfo.m_strRegsterID, out objRead) > 0 && objRead != null)
                p_objCaseInfo = objRead;
            return lngRes;
        }
    }
}
