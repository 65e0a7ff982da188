using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 我的病历 (116 病历中心, 导入历史): 一次住院未作废的病历
    /// </summary>
    public partial class clsCaseArchivingSvc
    {
        /// <summary>
        /// 住院 (登记号) 的病历, 可按所属科室、病历类型 (空为全部). status_int 为病历中心的状态: 0 未提交, 1 已完成, 3 审核退回;
        /// reviewstatus 为最近一条审核记录的状态 (0 待审, 1 通过, 2 退回), reviewgroupid_vchr 为等待审核的组, TSREMARKS 为退回意见;
        /// timelimit_int 与 dw ("单位编码|单位名称") 为病历类型的书写时限; archivedstatus_int 为这次住院的归档状态
        /// </summary>
        [AutoComplete]
        public long m_lngGetMyCaseList(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strDeptID, string p_strCaseType, out DataTable p_dtbResult)
        {
            List<object> lstParam = new List<object> { p_strRegisterID, p_strHjalririaID };
            string strWhere = "";
            if (!string.IsNullOrEmpty(p_strDeptID))
            {
                strWhere += " and c.affiliateddeptid_chr = ?";
                lstParam.Add(p_strDeptID);
            }
            if (!string.IsNullOrEmpty(p_strCaseType))
            {
                strWhere += " and c.casetype_chr = ?";
                lstParam.Add(p_strCaseType);
            }
            return clsParameterSqlTool.s_lngQuery(@"select c.caseseqid_chr ""CASESEQID_CHR"", c.caseid_chr, c.casename_vchr, c.registerid_chr, c.affiliateddeptid_chr deptid_chr,
       c.casetype_chr casetype_int, c.createdoctorid_chr creatdoctorid_vchr, e.lastname_vchr ""creatdoctorName_vchr"", c.createdate_dat creatdate_dat, c.recorddate_dat,
       r.inpatient_dat, r.inpatientid_chr, r.pstatus_int, p.lastname_vchr,
       case when c.commitflag_int = 0 then 0 when v.status_int = 2 then 3 else 1 end status_int,
       v.status_int reviewstatus, case when v.status_int = 0 then v.groupid_chr end reviewgroupid_vchr, case when v.status_int = 2 then v.remarks_vchr end ""TSREMARKS"",
       coalesce(t.ismultiple_int, 0) ismultiple, coalesce(l.limitvalue_int, 0) timelimit_int, l.unitcode_chr || '|' || coalesce(u.unitname_vchr, '') dw,
       (select max(a.archivedstatus_int) from t_emr_casearchiving a where a.registerid_chr = c.registerid_chr and a.hjalririaid_chr = c.hjalririaid_chr and a.status_int = 1) archivedstatus_int
  from t_emr_case c
  left join t_opr_bih_register r on r.registerid_chr = c.registerid_chr and r.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = c.createdoctorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
  left join t_emr_casetemplate t on t.caseid_chr = c.caseid_chr and t.hjalririaid_chr = c.hjalririaid_chr
  left join t_emr_timelimit l on l.timelimitid_chr = coalesce(c.timelimitid_chr, t.timelimitid_chr) and l.hjalririaid_chr = c.hjalririaid_chr and l.status_int = 1
  left join t_emr_timelimitunit u on u.unitcode_chr = l.unitcode_chr
  left join lateral (select x.status_int, x.groupid_chr, x.remarks_vchr from t_emr_reviewverify x
                      where x.caseseqid_chr = c.caseseqid_chr and x.hjalririaid_chr = c.hjalririaid_chr
                      order by coalesce(x.reviewdate_dat, x.submitdate_dat) desc, x.reviewlevel_int desc limit 1) v on true
 where c.registerid_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1" + strWhere + @"
 order by c.createdate_dat, c.caseseqid_chr", out p_dtbResult, lstParam.ToArray());
        }

        /// <summary>
        /// 一份病历在病历中心的状态 (0 未提交, 1 已完成, 3 审核退回); 没有该病历 (或已作废) 时为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseStatus(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strCaseSeqId, out string p_strResult)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select case when c.commitflag_int = 0 then 0
            when (select x.status_int from t_emr_reviewverify x where x.caseseqid_chr = c.caseseqid_chr and x.hjalririaid_chr = c.hjalririaid_chr
                   order by coalesce(x.reviewdate_dat, x.submitdate_dat) desc, x.reviewlevel_int desc limit 1) = 2 then 3 else 1 end
  from t_emr_case c where c.caseseqid_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1", out dtbValue, p_strCaseSeqId, p_strHjalririaID);
            p_strResult = dtbValue.Rows.Count > 0 ? dtbValue.Rows[0][0].ToString() : "";
            return lngRes;
        }
    }
}

namespace Emr.EditorTool.Svc
{
    public partial class clsCaseArchivingSvc_Modify
    {
        /// <summary>
        /// 撤销提交: 病历回到未提交, 它在审核队列中等待的记录撤下 (已审核的记录留作历史)
        /// </summary>
        public long m_lngCancelPostCase(string p_strRegisterid, string p_strCaseSeqId, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_case set commitflag_int = 0, modifydate_dat = ?
 where caseseqid_chr = ? and registerid_chr = ? and hjalririaid_chr = ? and status_int = 1 and commitflag_int = 1", out lngAffected,
                System.DateTime.Now, p_strCaseSeqId, p_strRegisterid, p_strHjalririaID);
            if (lngRes <= 0 || lngAffected == 0)
                return lngRes <= 0 ? lngRes : 0;
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_reviewverify where caseseqid_chr = ? and hjalririaid_chr = ? and status_int = 0",
                p_strCaseSeqId, p_strHjalririaID);
        }
    }
}
