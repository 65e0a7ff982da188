using System;
using System.Data;
using jalmeDor.Base.HRPService;

namespace Emr.CheckRoom.Svc
{
    /// <summary>
    /// 病历审核队列 (t_emr_reviewverify): 提交的病历按其科室的审核流程 (t_emr_reviewflow 一、二、三级审核组) 逐级等待审核。
    /// 病历提交 (Emr.EditorTool.Svc) 与审核通过 (clsEmrReviewVerifySvc_Modify) 共用
    /// </summary>
    public static class clsEmrReviewQueue
    {
        /// <summary>
        /// 把病历排到科室审核流程第 p_intLevel 级的审核组: 科室没有流程或该级没有审核组时不排 (p_blnQueued 为 false);
        /// 有流程而第一级没有审核组时返回 10 (三级审核设置不正确)
        /// </summary>
        public static long s_lngQueue(string p_strHjalririaID, string p_strCaseSeqID, string p_strCaseID, string p_strRegisterID, string p_strDeptID,
            int p_intLevel, out bool p_blnQueued)
        {
            p_blnQueued = false;
            DataTable dtbFlow;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select fstgroupid_chr, secgroupid_chr, thdgroupid_chr from t_emr_reviewflow
 where deptid_chr = ? and hjalririaid_chr = ?", out dtbFlow, p_strDeptID, p_strHjalririaID);
            if (lngRes <= 0 || dtbFlow.Rows.Count == 0 || p_intLevel > 3)
                return lngRes;
            string strGroupID = dtbFlow.Rows[0][p_intLevel - 1].ToString();
            if (string.IsNullOrEmpty(strGroupID))
                return p_intLevel == 1 ? 10 : 1;
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_reviewverify
    (caseseqid_chr, hjalririaid_chr, caseid_chr, registerid_chr, deptid_chr, reviewlevel_int, groupid_chr, status_int, submitdate_dat)
values (?, ?, ?, ?, ?, ?, ?, 0, ?)", p_strCaseSeqID, p_strHjalririaID, p_strCaseID, p_strRegisterID, p_strDeptID, p_intLevel, strGroupID, DateTime.Now);
            p_blnQueued = lngRes > 0;
            return lngRes;
        }
    }
}
