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
