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
    /// 审核病历列表: 各审核组等待审核的、医师被退回的、审核人已通过的病历
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsReviewCaseListService : clsMiddleTierBase
    {
        private const string c_strCaseList = @"select v.caseseqid_chr, v.caseid_chr, c.casename_vchr, c.casetype_chr, c.createdate_dat, c.recorddate_dat, v.registerid_chr,
       r.inpatientid_chr, r.inpatient_dat, e.lastname_vchr doctorname, p.lastname_vchr patientname, v.remarks_vchr, v.submitdate_dat
  from t_emr_reviewverify v
  join t_emr_case c on c.caseseqid_chr = v.caseseqid_chr and c.hjalririaid_chr = v.hjalririaid_chr and c.status_int = 1
  left join t_opr_bih_register r on r.registerid_chr = v.registerid_chr and r.hjalririaid_chr = v.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = c.createdoctorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
 where v.hjalririaid_chr = ? ";

        /// <summary>
        /// 这些审核组等待审核的病历
        /// </summary>
        [AutoComplete]
        public long m_lngGetReviewCaseList(string p_strHjalririaID, List<string> p_lstGroupID, out clsReviewCase_VO[] p_objReviewCaseArr)
        {
            p_objReviewCaseArr = new clsReviewCase_VO[0];
            List<clsReviewCase_VO> lstCase = new List<clsReviewCase_VO>();
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_lstGroupID != null && i < p_lstGroupID.Count; i++)
                lngRes = s_lngGetList(c_strCaseList + "and v.groupid_chr = ? and v.status_int = 0 order by v.submitdate_dat", lstCase, p_strHjalririaID, p_lstGroupID[i]);
            p_objReviewCaseArr = lstCase.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 写病历的医师 (按姓名) 被退回的病历, 带退回意见
        /// </summary>
        [AutoComplete]
        public long m_lngGetReviewCaseListNO(string p_strHjalririaID, string p_strEmpName, out clsReviewCase_VO[] p_objReviewCaseArr)
        {
            List<clsReviewCase_VO> lstCase = new List<clsReviewCase_VO>();
            long lngRes = s_lngGetList(c_strCaseList + "and v.status_int = 2 and e.lastname_vchr = ? order by v.reviewdate_dat", lstCase, p_strHjalririaID, p_strEmpName);
            p_objReviewCaseArr = lstCase.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 审核人已通过的病历
        /// </summary>
        [AutoComplete]
        public long m_lngGetReviewCaseListOK(string p_strHjalririaID, string p_strEmpID, out clsReviewCase_VO[] p_objReviewCaseArr)
        {
            List<clsReviewCase_VO> lstCase = new List<clsReviewCase_VO>();
            long lngRes = s_lngGetList(c_strCaseList + "and v.status_int = 1 and v.empid_chr = ? order by v.reviewdate_dat", lstCase, p_strHjalririaID, p_strEmpID);
            p_objReviewCaseArr = lstCase.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 改病历在该审核组等待的审核的状态 (1 通过, 2 退回)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateReviewStatus(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrReviewVerify_VO p_objReviewVerify, int p_intStatus)
        {
            return clsEmrReviewVerifySvc_Modify.s_lngSetStatus(p_strHjalririaID, p_objReviewVerify, p_intStatus, null);
        }

        private static long s_lngGetList(string p_strSql, List<clsReviewCase_VO> p_lstCase, params object[] p_objValues)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbValue, p_objValues);
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsReviewCase_VO objCase = new clsReviewCase_VO();
                objCase.m_strCaseSeqID = dr["caseseqid_chr"].ToString();
                objCase.m_strCaseID = dr["caseid_chr"].ToString();
                objCase.m_strCaseName = dr["casename_vchr"].ToString();
                int intType;
                int.TryParse(dr["casetype_chr"].ToString(), out intType);
                objCase.m_intCaseType = intType;
                objCase.m_dtmCreatDate = dr["createdate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["createdate_dat"]);
                objCase.m_dtmRecrodDate = dr["recorddate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["recorddate_dat"]);
                objCase.m_strRegsterID = dr["registerid_chr"].ToString();
                objCase.m_strInpatientID = dr["inpatientid_chr"].ToString();
                objCase.m_dtmInpatientDate = dr["inpatient_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["inpatient_dat"]);
                objCase.m_strCreatDoctorName = dr["doctorname"].ToString();
                objCase.m_strPatientName = dr["patientname"].ToString();
                objCase.m_strTsRemarks = dr["remarks_vchr"].ToString();
                objCase.m_dtmSubmitDate = dr["submitdate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["submitdate_dat"]);
                p_lstCase.Add(objCase);
            }
            return lngRes;
        }
    }
}
