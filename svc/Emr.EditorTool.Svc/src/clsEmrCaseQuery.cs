using System;
using System.Collections.Generic;
using System.Data;
using Emr.EditorToolValueObject;
using jalmeDor.Base.HRPService;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 病历模板 (t_emr_casetemplate) 与病人病历 (t_emr_case) 的读取，运行模式编辑器与表单编辑器 (Emr.EditorModule.Svc) 共用
    /// </summary>
    public static class clsEmrCaseQuery
    {
        private const string c_strCaseColumns = @"caseseqid_chr, hjalririaid_chr, registerid_chr, caseid_chr, casename_vchr, {0} casexaml_txt,
       casetype_chr, timelimitid_chr, status_int, createdate_dat, recorddate_dat, finishdate_dat, createdoctorid_chr, modifiedid_chr,
       affiliateddeptid_chr";

        private const string c_strTemplateColumns = @"caseid_chr, hjalririaid_chr, casename_vchr, {0} casexaml_txt, casetype_chr, timelimitid_chr,
       caseparentid_chr, ifconfirm_int, isnewpage_int, ismultiple_int, sortid_int, deptid_chr, businessactivitycode_vchr";

        /// <summary>
        /// 病历模板：p_blnXaml 为 false 时不取模板内容
        /// </summary>
        public static long s_lngGetTemplate(string p_strHjalririaID, string p_strCaseTemplateId, bool p_blnXaml, out clsCaseTemplateVO p_objTemplate)
        {
            p_objTemplate = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + string.Format(c_strTemplateColumns, p_blnXaml ? "" : "null")
                + " from t_emr_casetemplate where caseid_chr = ? and hjalririaid_chr = ? and status_int = 1", out dtbValue, p_strCaseTemplateId, p_strHjalririaID);
            if (lngRes > 0 && dtbValue.Rows.Count > 0)
                p_objTemplate = s_objTemplate(dtbValue.Rows[0]);
            return lngRes;
        }

        /// <summary>
        /// 在用的病历模板 (不含内容), 按排序号: p_strWhere 为另加的条件 (以 and 开头), 其参数跟在医院ID之后
        /// </summary>
        public static long s_lngGetTemplates(string p_strHjalririaID, string p_strWhere, out clsCaseTemplateVO[] p_objTemplateArr, params object[] p_objValues)
        {
            List<object> lstValues = new List<object>();
            lstValues.Add(p_strHjalririaID);
            lstValues.AddRange(p_objValues);
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + string.Format(c_strTemplateColumns, "null")
                + " from t_emr_casetemplate where hjalririaid_chr = ? and status_int = 1 " + p_strWhere + " order by sortid_int, caseid_chr", out dtbValue, lstValues.ToArray());
            List<clsCaseTemplateVO> lstTemplate = new List<clsCaseTemplateVO>();
            foreach (DataRow dr in dtbValue.Rows)
                lstTemplate.Add(s_objTemplate(dr));
            p_objTemplateArr = lstTemplate.ToArray();
            return lngRes;
        }

        private static clsCaseTemplateVO s_objTemplate(DataRow dr)
        {
            clsCaseTemplateVO objTemplate = new clsCaseTemplateVO();
            objTemplate.m_strCaseID = dr["caseid_chr"].ToString();
            objTemplate.m_strHjalririaID = dr["hjalririaid_chr"].ToString();
            objTemplate.m_strCaseName = dr["casename_vchr"].ToString();
            objTemplate.m_strCaseXaml = dr["casexaml_txt"] == DBNull.Value ? null : dr["casexaml_txt"].ToString();
            objTemplate.m_strCaseType = dr["casetype_chr"].ToString();
            objTemplate.m_strTimeLimitID = dr["timelimitid_chr"].ToString();
            objTemplate.m_strCaseParentID = dr["caseparentid_chr"].ToString();
            objTemplate.m_intIfConfirm = s_intValue(dr["ifconfirm_int"]);
            objTemplate.m_blnIsNewPage = s_intValue(dr["isnewpage_int"]) == 1;
            objTemplate.m_blnIsMultiple = s_intValue(dr["ismultiple_int"]) == 1;
            objTemplate.m_intSortID = s_intValue(dr["sortid_int"]);
            objTemplate.m_strTemplateDeptID = dr["deptid_chr"].ToString();
            objTemplate.m_strBusinessActivityCode = dr["businessactivitycode_vchr"].ToString();
            return objTemplate;
        }

        /// <summary>
        /// 病人的有效病历 (status_int = 1)，按创建时间排序：p_strWhere 为另加的条件 (以 and 开头)，其参数在 p_objValues 中跟在医院ID之后
        /// </summary>
        public static long s_lngGetCases(string p_strHjalririaID, bool p_blnXaml, string p_strWhere, out clsCaseInfoVO[] p_objCaseArr, params object[] p_objValues)
        {
            p_objCaseArr = new clsCaseInfoVO[0];
            List<object> lstValues = new List<object>();
            lstValues.Add(p_strHjalririaID);
            lstValues.AddRange(p_objValues);
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + string.Format(c_strCaseColumns, p_blnXaml ? "" : "null")
                + " from t_emr_case where hjalririaid_chr = ? and status_int = 1 " + p_strWhere + " order by createdate_dat, caseseqid_chr",
                out dtbValue, lstValues.ToArray());
            if (lngRes > 0)
            {
                List<clsCaseInfoVO> lstCase = new List<clsCaseInfoVO>();
                foreach (DataRow dr in dtbValue.Rows)
                {
                    clsCaseInfoVO objCase = new clsCaseInfoVO();
                    objCase.m_strCaseSeqID = dr["caseseqid_chr"].ToString();
                    objCase.m_strHjalririaID = dr["hjalririaid_chr"].ToString();
                    objCase.m_strRegsterID = dr["registerid_chr"].ToString();
                    objCase.m_strCaseID = dr["caseid_chr"].ToString();
                    objCase.m_strCaseName = dr["casename_vchr"].ToString();
                    objCase.m_strCaseXaml = dr["casexaml_txt"] == DBNull.Value ? null : dr["casexaml_txt"].ToString();
                    objCase.m_strCaseType = dr["casetype_chr"].ToString();
                    objCase.m_strTimeLimitID = dr["timelimitid_chr"].ToString();
                    objCase.m_intStatus = s_intValue(dr["status_int"]);
                    objCase.m_strCreatDate = s_dtmValue(dr["createdate_dat"]);
                    objCase.m_dtmRecordDate = s_dtmValue(dr["recorddate_dat"]);
                    objCase.m_dtmFinishDate = s_dtmValue(dr["finishdate_dat"]);
                    objCase.m_strCreatDoctorID = dr["createdoctorid_chr"].ToString();
                    objCase.m_strMODIFIEDID = dr["modifiedid_chr"].ToString();
                    objCase.m_strAffiliatedDeptID = dr["affiliateddeptid_chr"].ToString();
                    lstCase.Add(objCase);
                }
                p_objCaseArr = lstCase.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 新病历流水号 (seq_emr_case)
        /// </summary>
        public static string s_strNewCaseSeqID()
        {
            long lngSeq = 0;
            long lngRes = new clsHRPTableService().m_lngGetSequences("seq_emr_case", out lngSeq);
            return lngRes > 0 && lngSeq > 0 ? lngSeq.ToString("000000000000") : null;
        }

        /// <summary>
        /// 新增一份病历 (流水号为空时取新号，由 p_strCaseSeqID 带回)
        /// </summary>
        public static long s_lngInsertCase(string p_strHjalririaID, clsCaseInfoVO p_objCase, string p_strPatientID, int p_intCommit, ref string p_strCaseSeqID)
        {
            if (string.IsNullOrEmpty(p_strCaseSeqID))
                p_strCaseSeqID = s_strNewCaseSeqID();
            if (string.IsNullOrEmpty(p_strCaseSeqID))
                return -1;
            DateTime dtmNow = DateTime.Now;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_emr_case
    (caseseqid_chr, hjalririaid_chr, registerid_chr, patientid_chr, caseid_chr, casename_vchr, casexaml_txt, casetype_chr, timelimitid_chr,
     status_int, commitflag_int, createdate_dat, recorddate_dat, finishdate_dat, createdoctorid_chr, modifiedid_chr, modifydate_dat, affiliateddeptid_chr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, ?, ?, ?, ?, ?, ?, ?)",
                p_strCaseSeqID, p_strHjalririaID, p_objCase.m_strRegsterID, p_strPatientID, p_objCase.m_strCaseID, p_objCase.m_strCaseName,
                p_objCase.m_strCaseXaml, p_objCase.m_strCaseType, p_objCase.m_strTimeLimitID, p_intCommit,
                s_objDate(p_objCase.m_strCreatDate, dtmNow), s_objDate(p_objCase.m_dtmRecordDate, dtmNow), s_objDate(p_objCase.m_dtmFinishDate, null),
                p_objCase.m_strCreatDoctorID, p_objCase.m_strMODIFIEDID, dtmNow, p_objCase.m_strAffiliatedDeptID);
        }

        /// <summary>
        /// 修改一份病历的内容 (按流水号)：p_intCommit 为 1 时记为已提交，为 0 时提交标志不变
        /// </summary>
        public static long s_lngUpdateCase(string p_strHjalririaID, clsCaseInfoVO p_objCase, int p_intCommit)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_case
   set casexaml_txt = ?, casename_vchr = coalesce(?, casename_vchr), recorddate_dat = coalesce(?, recorddate_dat), finishdate_dat = coalesce(?, finishdate_dat),
       modifiedid_chr = ?, modifydate_dat = ?, commitflag_int = greatest(commitflag_int, ?)
 where caseseqid_chr = ? and hjalririaid_chr = ? and status_int = 1", out lngAffected,
                p_objCase.m_strCaseXaml, p_objCase.m_strCaseName, s_objDate(p_objCase.m_dtmRecordDate, null), s_objDate(p_objCase.m_dtmFinishDate, null),
                p_objCase.m_strMODIFIEDID, DateTime.Now, p_intCommit, p_objCase.m_strCaseSeqID, p_strHjalririaID);
            return lngRes > 0 && lngAffected == 0 ? 0 : lngRes;
        }

        private static object s_objDate(DateTime p_dtmValue, object p_objDefault)
        {
            return p_dtmValue == DateTime.MinValue ? p_objDefault : p_dtmValue;
        }

        private static int s_intValue(object p_objValue)
        {
            return p_objValue == null || p_objValue == DBNull.Value ? 0 : Convert.ToInt32(p_objValue);
        }

        private static DateTime s_dtmValue(object p_objValue)
        {
            return p_objValue == null || p_objValue == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(p_objValue);
        }
    }
}
