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
    /// 病历模板审核 (查询): 一段时间内提交的审核及其状态 (0 待审, 1 通过, 2 退回, -1 停用), 模板最近的一次审核
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCaseTempVerifySvc : clsMiddleTierBase
    {
        private const string c_strVerifySql = @"select v.rec_id_vchr, v.caseid_vchr, t.casename_vchr, t.casetype_chr, v.casexaml_txt, v.ststus, v.commitdate_dat, v.verifyid_chr,
       e.lastname_vchr verifyname, v.verifydate_dat, v.remark_vchr
  from t_emr_casetempverify v
  left join t_emr_casetemplate t on t.caseid_chr = v.caseid_vchr and t.hjalririaid_chr = v.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = v.verifyid_chr and e.hjalririaid_chr = v.hjalririaid_chr
 where v.hjalririaid_chr = ? ";

        [AutoComplete]
        public long m_lngGetVerify(string p_strHjalririaID, DateTime p_dtStart, DateTime p_dtEnd, int[] p_intStatusArr, out DataTable p_dtbResult)
        {
            List<object> lstValues = new List<object>();
            lstValues.Add(p_strHjalririaID);
            lstValues.Add(p_dtStart);
            lstValues.Add(p_dtEnd);
            string strStatus = "";
            foreach (int intStatus in p_intStatusArr ?? new int[0])
            {
                strStatus += strStatus.Length == 0 ? "?" : ", ?";
                lstValues.Add(intStatus);
            }
            if (strStatus.Length == 0)
            {
                p_dtbResult = new DataTable();
                return 1;
            }
            return clsParameterSqlTool.s_lngQuery(c_strVerifySql + "and v.commitdate_dat between ? and ? and v.ststus in (" + strStatus + ") order by v.commitdate_dat",
                out p_dtbResult, lstValues.ToArray());
        }

        [AutoComplete]
        public long m_lngGetCaseVerifyByCaseTemplateID(string p_strHjalririaID, string p_strCaseIdID, out clsCaseTempVerify_VO p_objVerifyVO)
        {
            return s_lngGetOne(c_strVerifySql + "and v.caseid_vchr = ? order by v.commitdate_dat desc", out p_objVerifyVO, p_strHjalririaID, p_strCaseIdID);
        }

        [AutoComplete]
        public long m_lngGetCaseVerifyByID(string p_strHjalririaID, string p_strVerifyID, out clsCaseTempVerify_VO p_objVerifyVO)
        {
            return s_lngGetOne(c_strVerifySql + "and v.rec_id_vchr = ?", out p_objVerifyVO, p_strHjalririaID, p_strVerifyID);
        }

        private static long s_lngGetOne(string p_strSql, out clsCaseTempVerify_VO p_objVerifyVO, params object[] p_objValues)
        {
            p_objVerifyVO = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbValue, p_objValues);
            if (dtbValue.Rows.Count == 0)
                return lngRes;
            DataRow dr = dtbValue.Rows[0];
            p_objVerifyVO = new clsCaseTempVerify_VO();
            p_objVerifyVO.m_strRecID = dr["rec_id_vchr"].ToString();
            p_objVerifyVO.m_strCaseID = dr["caseid_vchr"].ToString();
            p_objVerifyVO.m_strCaseName = dr["casename_vchr"].ToString();
            p_objVerifyVO.m_strCaseType = dr["casetype_chr"].ToString();
            p_objVerifyVO.m_strCaseXaml = dr["casexaml_txt"].ToString();
            p_objVerifyVO.m_intSatus = Convert.ToInt32(dr["ststus"]);
            p_objVerifyVO.m_strVerifyID = dr["verifyid_chr"].ToString();
            p_objVerifyVO.m_strVerifyName = dr["verifyname"].ToString();
            p_objVerifyVO.m_dtmVerifyDate = dr["verifydate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["verifydate_dat"]);
            p_objVerifyVO.m_strReamrk = dr["remark_vchr"].ToString();
            return lngRes;
        }
    }

    /// <summary>
    /// 病历模板审核 (修改): 提交审核, 通过 (模板记为已确认), 退回, 停用 (模板不再确认)。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsCaseTempVerifySvc_Motify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngCommitToVerify(string p_strHjalririaID, clsCaseTempVerify_VO p_objVerifyVO)
        {
            long lngSeq;
            if (new clsHRPTableService().m_lngGetSequences("seq_emr_casetemplate", out lngSeq) <= 0)
                return -1;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_emr_casetempverify (rec_id_vchr, hjalririaid_chr, caseid_vchr, casexaml_txt, ststus, commitdate_dat, remark_vchr)
values (?, ?, ?, ?, 0, ?, ?)", "V" + lngSeq.ToString("0000000"), p_strHjalririaID, p_objVerifyVO.m_strCaseID, p_objVerifyVO.m_strCaseXaml, DateTime.Now, p_objVerifyVO.m_strReamrk);
        }

        /// <summary>
        /// 审核通过: 模板记为已确认
        /// </summary>
        [AutoComplete]
        public long m_lngVerifyCase(string p_strHjalririaID, clsCaseTempVerify_VO p_objVerifyVO, clsParagraphVO[] p_objParagraphVoArr, clsBlockVO[] p_objBlockVoArr)
        {
            long lngRes = s_lngSetStatus(p_strHjalririaID, p_objVerifyVO, 1);
            if (lngRes > 0)
                lngRes = clsParameterSqlTool.s_lngExecute("update t_emr_casetemplate set ifconfirm_int = 1 where caseid_chr = ? and hjalririaid_chr = ?",
                    p_objVerifyVO.m_strCaseID, p_strHjalririaID);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngBackToVerify(string p_strHjalririaID, clsCaseTempVerify_VO p_objVerifyVO)
        {
            return s_lngSetStatus(p_strHjalririaID, p_objVerifyVO, 2);
        }

        /// <summary>
        /// 停用: 模板不再确认
        /// </summary>
        [AutoComplete]
        public long m_lngStopUse(string p_strHjalririaID, clsCaseTempVerify_VO p_objVerifyVO)
        {
            long lngRes = s_lngSetStatus(p_strHjalririaID, p_objVerifyVO, -1);
            if (lngRes > 0)
                lngRes = clsParameterSqlTool.s_lngExecute("update t_emr_casetemplate set ifconfirm_int = 0 where caseid_chr = ? and hjalririaid_chr = ?",
                    p_objVerifyVO.m_strCaseID, p_strHjalririaID);
            return lngRes;
        }

        private static long s_lngSetStatus(string p_strHjalririaID, clsCaseTempVerify_VO p_objVerifyVO, int p_intStatus)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_casetempverify set ststus = ?, verifyid_chr = ?, verifydate_dat = ?, remark_vchr = ?
 where rec_id_vchr = ? and hjalririaid_chr = ?", out lngAffected, p_intStatus, p_objVerifyVO.m_strVerifyID, DateTime.Now, p_objVerifyVO.m_strReamrk,
                p_objVerifyVO.m_strRecID, p_strHjalririaID);
            return lngRes > 0 && lngAffected == 0 ? 0 : lngRes;
        }
    }
}
