using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using Emr.CheckRoom.VO;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.CheckRoom.Svc
{
    /// <summary>
    /// 病历审核 (t_emr_reviewverify): 审核组通过 (排到下一级, 末级时 p_blnLast 为 true)、退回 (带意见)、撤销审核记录。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsEmrReviewVerifySvc_Modify : clsMiddleTierBase
    {
        /// <summary>
        /// 审核组 (m_strGroupId) 的审核人 (m_strEmpId) 通过病历 (m_strCaseSeqId) 在该组等待的审核
        /// </summary>
        [AutoComplete]
        public long m_lngAddReviewVerify(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrReviewVerify_VO p_objReviewVerify, out bool p_blnLast)
        {
            p_blnLast = false;
            DataTable dtbWaiting;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select caseid_chr, registerid_chr, deptid_chr, reviewlevel_int from t_emr_reviewverify
 where caseseqid_chr = ? and hjalririaid_chr = ? and groupid_chr = ? and status_int = 0", out dtbWaiting,
                p_objReviewVerify.m_strCaseSeqId, p_strHjalririaID, p_objReviewVerify.m_strGroupId);
            if (lngRes <= 0 || dtbWaiting.Rows.Count == 0)
                return lngRes <= 0 ? lngRes : 0;
            DataRow dr = dtbWaiting.Rows[0];
            lngRes = s_lngSetStatus(p_strHjalririaID, p_objReviewVerify, 1, null);
            if (lngRes <= 0)
                return lngRes;
            bool blnQueued;
            lngRes = clsEmrReviewQueue.s_lngQueue(p_strHjalririaID, p_objReviewVerify.m_strCaseSeqId, dr["caseid_chr"].ToString(), dr["registerid_chr"].ToString(),
                dr["deptid_chr"].ToString(), Convert.ToInt32(dr["reviewlevel_int"]) + 1, out blnQueued);
            p_blnLast = !blnQueued;
            return lngRes;
        }

        /// <summary>
        /// 退回病历在该组等待的审核, 记下意见
        /// </summary>
        [AutoComplete]
        public long m_lngAddReviewVerifyNO(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrReviewVerify_VO p_objReviewVerify, string p_strRemarks)
        {
            return s_lngSetStatus(p_strHjalririaID, p_objReviewVerify, 2, p_strRemarks);
        }

        /// <summary>
        /// 再次审核通过 (同 m_lngAddReviewVerify)
        /// </summary>
        [AutoComplete]
        public long m_lngModifyReviewVerify(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrReviewVerify_VO p_objReviewVerify, out bool p_blnLast)
        {
            return m_lngAddReviewVerify(p_strHjalririaID, p_objPrincipal, p_objReviewVerify, out p_blnLast);
        }

        /// <summary>
        /// 撤销病历的全部审核记录
        /// </summary>
        [AutoComplete]
        public long m_lngRemoveReviewVerify(string p_strHjalririaID, IPrincipal p_objPrincipal, List<clsEmrReviewVerify_VO> p_objReviewVerifyArr)
        {
            long lngRes = 1;
            for (int i = 0; lngRes >= 0 && p_objReviewVerifyArr != null && i < p_objReviewVerifyArr.Count; i++)
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_reviewverify where caseseqid_chr = ? and hjalririaid_chr = ?",
                    p_objReviewVerifyArr[i].m_strCaseSeqId, p_strHjalririaID);
            return lngRes < 0 ? lngRes : 1;
        }

        internal static long s_lngSetStatus(string p_strHjalririaID, clsEmrReviewVerify_VO p_objReviewVerify, int p_intStatus, string p_strRemarks)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_reviewverify
   set status_int = ?, empid_chr = ?, remarks_vchr = ?, reviewdate_dat = ?
 where caseseqid_chr = ? and hjalririaid_chr = ? and groupid_chr = ? and status_int = 0", out lngAffected,
                p_intStatus, p_objReviewVerify.m_strEmpId, p_strRemarks, DateTime.Now, p_objReviewVerify.m_strCaseSeqId, p_strHjalririaID, p_objReviewVerify.m_strGroupId);
            return lngRes > 0 && lngAffected == 0 ? 0 : lngRes;
        }
    }
}
