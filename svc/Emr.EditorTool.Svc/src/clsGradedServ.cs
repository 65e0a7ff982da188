using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using Emr.EditorToolValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 病历评分结果 (查询): 某次住院 (住院号 + 入院时间) 的评分, 一次评分的各项扣分
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsGradedServ : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetGradeResultByInPatientId(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_InPatientId, DateTime p_dtInareaDate_dat, out clsGradeResult_VO p_objResultVO)
        {
            p_objResultVO = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select * from t_emr_graderesult
 where inpatientid_vchr = ? and inhjalriria_dat = ? and hjalririaid_chr = ? order by record_dat desc", out dtbValue, p_InPatientId, p_dtInareaDate_dat, p_strHjalririaID);
            if (dtbValue.Rows.Count == 0)
                return lngRes;
            DataRow dr = dtbValue.Rows[0];
            clsGradeResult_VO objResult = new clsGradeResult_VO();
            objResult.m_strGradedID = dr["gradedid_chr"].ToString();
            objResult.m_strRegisterId_chr = dr["registerid_chr"].ToString();
            objResult.m_strInPatientId_vchr = dr["inpatientid_vchr"].ToString();
            objResult.m_strLastName_vchr = dr["lastname_vchr"].ToString();
            objResult.m_strRecorderId_chr = dr["recorderid_chr"].ToString();
            objResult.m_strDeptId_chr = dr["deptid_chr"].ToString();
            objResult.m_strDeptName_vchr = dr["deptname_vchr"].ToString();
            objResult.m_strAreaId_chr = dr["areaid_chr"].ToString();
            objResult.m_strAreaName_vchr = dr["areaname_vchr"].ToString();
            objResult.m_strChangeDocId_chr = dr["changedocid_chr"].ToString();
            objResult.m_strChangeDocName_vchr = dr["changedocname_vchr"].ToString();
            objResult.m_dtInHjalririaDate_dat = s_dtmValue(dr["inhjalriria_dat"]);
            objResult.m_dtOutHjalririaDate_dat = s_dtmValue(dr["outhjalriria_dat"]);
            objResult.m_dtRecordDate_dat = s_dtmValue(dr["record_dat"]);
            objResult.m_intStatus_int = Convert.ToInt32(dr["status_int"]);
            objResult.m_intSign_int = Convert.ToInt32(dr["sign_int"]);
            objResult.m_floatScore_float = Convert.ToSingle(dr["score_float"]);
            objResult.m_intDeductGrade = Convert.ToInt32(dr["deductgrade_int"]);
            objResult.m_strIssueDesc_vchr = dr["issuedesc_vchr"].ToString();
            objResult.m_intCanDeScore_int = Convert.ToInt32(dr["candescore_int"]);
            p_objResultVO = objResult;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetGradeDetail(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strGradedid, out clsGradeResultDetail_VO[] p_objResultDetailArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select detailid_chr, gradedid_chr, itemid_chr, realdeduct_float from t_emr_graderesultdetail
 where gradedid_chr = ? and hjalririaid_chr = ? order by detailid_chr", out dtbValue, p_strGradedid, p_strHjalririaID);
            List<clsGradeResultDetail_VO> lstDetail = new List<clsGradeResultDetail_VO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsGradeResultDetail_VO objDetail = new clsGradeResultDetail_VO();
                objDetail.m_strDetailId = dr["detailid_chr"].ToString();
                objDetail.m_strGradedId = dr["gradedid_chr"].ToString();
                objDetail.m_strItemId = dr["itemid_chr"].ToString();
                objDetail.m_fRealDeduct = Convert.ToSingle(dr["realdeduct_float"]);
                lstDetail.Add(objDetail);
            }
            p_objResultDetailArr = lstDetail.ToArray();
            return lngRes;
        }

        private static DateTime s_dtmValue(object p_objValue)
        {
            return p_objValue == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(p_objValue);
        }
    }

    /// <summary>
    /// 病历评分结果 (修改): 保存一次评分 (新的取新ID写回), 各项扣分的新增、修改、删除。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsGradedServ_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngSaveCaseGraded(string p_strHjalririaID, IPrincipal p_objPrincipal, ref clsGradeResult_VO p_objResultVO)
        {
            clsGradeResult_VO r = p_objResultVO;
            object objOut = r.m_dtOutHjalririaDate_dat == DateTime.MinValue ? (object)null : r.m_dtOutHjalririaDate_dat;
            DateTime dtmRecord = r.m_dtRecordDate_dat == DateTime.MinValue ? DateTime.Now : r.m_dtRecordDate_dat;
            if (!string.IsNullOrEmpty(r.m_strGradedID))
            {
                return clsParameterSqlTool.s_lngExecute(@"update t_emr_graderesult
   set recorderid_chr = ?, changedocid_chr = ?, changedocname_vchr = ?, outhjalriria_dat = ?, record_dat = ?, status_int = ?, sign_int = ?, score_float = ?,
       deductgrade_int = ?, issuedesc_vchr = ?, candescore_int = ?
 where gradedid_chr = ? and hjalririaid_chr = ?", r.m_strRecorderId_chr, r.m_strChangeDocId_chr, r.m_strChangeDocName_vchr, objOut, dtmRecord, r.m_intStatus_int,
                    r.m_intSign_int, r.m_floatScore_float, r.m_intDeductGrade, r.m_strIssueDesc_vchr, r.m_intCanDeScore_int, r.m_strGradedID, p_strHjalririaID);
            }
            long lngSeq;
            long lngRes = new clsHRPTableService().m_lngGetSequences("seq_emr_grade", out lngSeq);
            if (lngRes <= 0)
                return -1;
            string strGradedID = "R" + lngSeq.ToString("0000000");
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_graderesult
    (gradedid_chr, hjalririaid_chr, registerid_chr, inpatientid_vchr, lastname_vchr, recorderid_chr, deptid_chr, deptname_vchr, areaid_chr, areaname_vchr,
     changedocid_chr, changedocname_vchr, inhjalriria_dat, outhjalriria_dat, record_dat, status_int, sign_int, score_float, deductgrade_int, issuedesc_vchr, candescore_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", strGradedID, p_strHjalririaID, r.m_strRegisterId_chr, r.m_strInPatientId_vchr, r.m_strLastName_vchr,
                r.m_strRecorderId_chr, r.m_strDeptId_chr, r.m_strDeptName_vchr, r.m_strAreaId_chr, r.m_strAreaName_vchr, r.m_strChangeDocId_chr, r.m_strChangeDocName_vchr,
                r.m_dtInHjalririaDate_dat, objOut, dtmRecord, r.m_intStatus_int, r.m_intSign_int, r.m_floatScore_float, r.m_intDeductGrade, r.m_strIssueDesc_vchr,
                r.m_intCanDeScore_int);
            if (lngRes > 0)
                p_objResultVO.m_strGradedID = strGradedID;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngSaveGradeDetail(string p_strHjalririaID, IPrincipal p_objPrincipal, clsGradeResultDetail_VO[] p_objDetailArr)
        {
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_objDetailArr != null && i < p_objDetailArr.Length; i++)
            {
                long lngSeq;
                lngRes = new clsHRPTableService().m_lngGetSequences("seq_emr_grade", out lngSeq);
                if (lngRes > 0)
                    lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_graderesultdetail (detailid_chr, hjalririaid_chr, gradedid_chr, itemid_chr, realdeduct_float)
values (?, ?, ?, ?, ?)", "D" + lngSeq.ToString("0000000"), p_strHjalririaID, p_objDetailArr[i].m_strGradedId, p_objDetailArr[i].m_strItemId, p_objDetailArr[i].m_fRealDeduct);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngUpdateGradeDetail(string p_strHjalririaID, IPrincipal p_objPrincipal, clsGradeResultDetail_VO[] p_objDetailArr)
        {
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_objDetailArr != null && i < p_objDetailArr.Length; i++)
                lngRes = clsParameterSqlTool.s_lngExecute("update t_emr_graderesultdetail set realdeduct_float = ? where detailid_chr = ? and hjalririaid_chr = ?",
                    p_objDetailArr[i].m_fRealDeduct, p_objDetailArr[i].m_strDetailId, p_strHjalririaID);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngDelGradedDetail(string p_strHjalririaID, IPrincipal p_objPrincipal, string[] p_strIDArr)
        {
            long lngRes = 1;
            for (int i = 0; lngRes >= 0 && p_strIDArr != null && i < p_strIDArr.Length; i++)
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_graderesultdetail where detailid_chr = ? and hjalririaid_chr = ?", p_strIDArr[i], p_strHjalririaID);
            return lngRes < 0 ? lngRes : 1;
        }
    }
}
