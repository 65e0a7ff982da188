using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.ReportPut.Svc
{
    /// <summary>
    /// 复制病人信息的查询(253 Inf_clsQueryReportCopy_Serv, clsDcl_ReportCopy): 仪器, 初始检验号与目的检验号(核收日期段内)的标本
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsQueryReportCopy_Serv : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngQueryDevice(IPrincipal p_objPrincipal, string p_strCheckCategory, string p_strHjalririaID, out DataTable p_dtResult)
        {
            if (string.IsNullOrEmpty(p_strCheckCategory))
            {
                return clsParameterSqlTool.s_lngQuery("select deviceid_chr, device_code_vchr, devicename_vchr from t_bse_lis_device where hjalririaid_chr = ? order by device_code_vchr", out p_dtResult, p_strHjalririaID);
            }
            return clsParameterSqlTool.s_lngQuery("select deviceid_chr, device_code_vchr, devicename_vchr from t_bse_lis_device where hjalririaid_chr = ? and checktypeid_chr = ? order by device_code_vchr",
                out p_dtResult, p_strHjalririaID, p_strCheckCategory);
        }

        /// <summary>
        /// 初始检验号的标本(p_objIniSampleInfoArr)与目的检验号的、报告未审核的标本(p_objAimSampleInfoArr)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryPatientInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, clsLisReportCopyQueryVO p_objQueryVO, out clsLISSampleInfo_VO[] p_objIniSampleInfoArr, out clsLISSampleInfo_VO[] p_objAimSampleInfoArr)
        {
            p_objAimSampleInfoArr = null;
            long lngRes = s_lngGetSamples(p_objQueryVO.m_strInitialCheckNo, p_objQueryVO.m_strInitialDateBegin, p_objQueryVO.m_strInitialDateEnd, false, p_strHjalririaID, out p_objIniSampleInfoArr);
            if (lngRes > 0)
            {
                lngRes = s_lngGetSamples(p_objQueryVO.m_strAimCheckNo, p_objQueryVO.m_strAimDateBegin, p_objQueryVO.m_strAimDateEnd, true, p_strHjalririaID, out p_objAimSampleInfoArr);
            }
            return lngRes;
        }

        private static long s_lngGetSamples(string p_strCheckNo, string p_strBegin, string p_strEnd, bool p_blnNotAudited, string p_strHjalririaID, out clsLISSampleInfo_VO[] p_objSampleArr)
        {
            p_objSampleArr = null;
            DataTable dtbSample;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select s.*, a.application_id_chr, a.check_content_vchr, a.summary_vchr, nvl(p.status_int, 1) as report_status_int
  from t_opr_lis_sample s
  join t_opr_lis_app_sample_relation r on r.sample_id_chr = s.sample_id_chr and r.hjalririaid_chr = s.hjalririaid_chr
  join t_opr_lis_application a on a.application_id_chr = r.application_id_chr and a.hjalririaid_chr = r.hjalririaid_chr
  left join t_opr_lis_app_report p on p.application_id_chr = a.application_id_chr and p.hjalririaid_chr = a.hjalririaid_chr
 where s.check_no_chr = ? and s.hjalririaid_chr = ? and s.accept_dat between cast(? as timestamp) and cast(? as timestamp)
   and s.status_int > 0 and a.pstatus_int > 0 and (? = 0 or nvl(p.status_int, 1) < 3)", out dtbSample, p_strCheckNo, p_strHjalririaID, p_strBegin, p_strEnd, p_blnNotAudited ? 1 : 0);
            if (lngRes > 0)
            {
                List<clsLISSampleInfo_VO> lstSample = new List<clsLISSampleInfo_VO>();
                foreach (DataRow dr in dtbSample.Rows)
                {
                    clsLISSampleInfo_VO objSample = new clsLISSampleInfo_VO();
                    objSample.m_strSAMPLE_ID_CHR = dr["sample_id_chr"].ToString().Trim();
                    objSample.m_strBARCODE_VCHR = dr["barcode_vchr"].ToString().Trim();
                    objSample.m_strCheckNO = dr["check_no_chr"].ToString().Trim();
                    objSample.m_strSAMPLE_TYPE_ID_CHR = dr["sample_type_id_chr"].ToString().Trim();
                    objSample.m_strSAMPLESTATE_VCHR = dr["samplestate_vchr"].ToString().Trim();
                    objSample.m_strPATIENTID_CHR = dr["patientid_chr"].ToString().Trim();
                    objSample.m_strPATIENTCARDID_CHR = dr["patientcardid_chr"].ToString().Trim();
                    objSample.m_strINPATIENTID_CHR = dr["inpatientid_chr"].ToString().Trim();
                    objSample.m_strPEPATIENTID_CHR = dr["pepatientid_chr"].ToString().Trim();
                    objSample.m_strPATIENT_NAME_VCHR = dr["patient_name_vchr"].ToString().Trim();
                    objSample.m_strSEX_CHR = dr["sex_chr"].ToString().Trim();
                    objSample.m_strAGE_CHR = dr["age_chr"].ToString().Trim();
                    objSample.m_strBirthDate = clsHandInputReportQuery_Serv.s_strDate(dr["birthday_dat"]);
                    objSample.m_strAgeReferenceDate = clsHandInputReportQuery_Serv.s_strDate(dr["agereference_dat"]);
                    objSample.m_strBEDNO_CHR = dr["bedno_chr"].ToString().Trim();
                    objSample.m_strDIAGNOSE_VCHR = dr["diagnose_vchr"].ToString().Trim();
                    objSample.m_strAPPL_DEPTID_CHR = dr["appl_deptid_chr"].ToString().Trim();
                    objSample.m_strAPPL_EMPID_CHR = dr["appl_empid_chr"].ToString().Trim();
                    objSample.m_strAPPL_DAT = clsHandInputReportQuery_Serv.s_strDate(dr["appl_dat"]);
                    objSample.m_strACCEPT_DAT = clsHandInputReportQuery_Serv.s_strDate(dr["accept_dat"]);
                    objSample.m_strCheckContent = dr["check_content_vchr"].ToString().Trim();
                    objSample.m_strSummary_vchr = dr["summary_vchr"].ToString().Trim();
                    objSample.m_intFORM_INT = dr["form_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["form_int"]);
                    objSample.m_intEMERGENCY_INT = dr["emergency_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["emergency_int"]);
                    objSample.m_strHjalririaID = p_strHjalririaID;
                    lstSample.Add(objSample);
                }
                p_objSampleArr = lstSample.ToArray();
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 复制病人信息(253 Inf_clsReportCopy_Serv): 目的标本得到初始标本的病人资料(t_opr_lis_sample)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsReportCopy_Serv : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngInsertAppliciation(IPrincipal p_objPrincipal, string p_strHjalririaID, clsLISSampleInfo_VO[] p_objSampleInfoArr)
        {
            long lngRes = 1;
            foreach (clsLISSampleInfo_VO s in p_objSampleInfoArr ?? new clsLISSampleInfo_VO[0])
            {
                DateTime dtmBirth;
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_sample set patient_name_vchr = ?, patientcardid_chr = ?, patientid_chr = ?, pepatientid_chr = ?,
       sex_chr = ?, age_chr = ?, birthday_dat = ?, appl_deptid_chr = ?, appl_empid_chr = ?, inpatientid_chr = ?, bedno_chr = ?, samplestate_vchr = ?,
       changesinfoempid_chr = ?, modify_dat = localtimestamp
 where sample_id_chr = ? and hjalririaid_chr = ?", s.m_strPATIENT_NAME_VCHR, s.m_strPATIENTCARDID_CHR, s.m_strPATIENTID_CHR, s.m_strPEPATIENTID_CHR, s.m_strSEX_CHR,
                    s.m_strAGE_CHR, DateTime.TryParse(s.m_strBirthDate, out dtmBirth) ? (object)dtmBirth : null, s.m_strAPPL_DEPTID_CHR, s.m_strAPPL_EMPID_CHR,
                    s.m_strINPATIENTID_CHR, s.m_strBEDNO_CHR, s.m_strSAMPLESTATE_VCHR, p_objPrincipal?.Identity?.Name, s.m_strSAMPLE_ID_CHR, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    throw new Exception("复制病人信息失败: " + s.m_strSAMPLE_ID_CHR);
                }
            }
            return lngRes;
        }
    }
}
