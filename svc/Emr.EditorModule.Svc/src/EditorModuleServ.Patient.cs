using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Emr.ValueObject;

namespace Emr.EditorModule.Svc
{
    /// <summary>
    /// 通用表单: 病人的基本资料 (取其最近一次住院)
    /// </summary>
    public partial class EditorModuleServ
    {
        [AutoComplete]
        public long m_lngGetBasePatientInfo(string p_strHjalririaID, string p_strPatientID, out clsEmrPatient_VO cls_PatientVo)
        {
            cls_PatientVo = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select p.patientid_chr, r.registerid_chr, r.inpatientid_chr, r.inpatient_dat, r.deptid_chr, p.lastname_vchr, p.sex_chr,
       p.birth_dat, p.idcard_chr, p.married_chr, p.homeaddress_vchr, p.race_vchr, p.occupation_vchr, p.employer_vchr, p.nativeplace_vchr,
       p.contactpersonlastname_vchr, p.contactpersonaddress_vchr, p.contactpersonphone_vchr
  from t_bse_patient p
  left join t_opr_bih_register r on r.patientid_chr = p.patientid_chr and r.hjalririaid_chr = p.hjalririaid_chr
 where p.patientid_chr = ? and p.hjalririaid_chr = ? order by r.inpatient_dat desc", out dtbValue, p_strPatientID, p_strHjalririaID);
            if (lngRes <= 0 || dtbValue.Rows.Count == 0)
                return lngRes <= 0 ? lngRes : 0;
            DataRow dr = dtbValue.Rows[0];
            cls_PatientVo = new clsEmrPatient_VO();
            cls_PatientVo.m_strPATIENTID_CHR = dr["patientid_chr"].ToString();
            cls_PatientVo.m_strREGISTERID_CHR = dr["registerid_chr"].ToString();
            cls_PatientVo.m_strINPATIENTID_CHR = dr["inpatientid_chr"].ToString();
            if (dr["inpatient_dat"] != DBNull.Value)
                cls_PatientVo.m_strINPATIENT_DAT = Convert.ToDateTime(dr["inpatient_dat"]).ToString("yyyy-MM-dd HH:mm:ss");
            cls_PatientVo.m_strDEPTID_CHR = dr["deptid_chr"].ToString();
            cls_PatientVo.m_strLASTNAME_VCHR = dr["lastname_vchr"].ToString();
            cls_PatientVo.m_strSEX_CHR = dr["sex_chr"].ToString();
            cls_PatientVo.m_strBIRTH_DAT = dr["birth_dat"] == DBNull.Value ? null : Convert.ToDateTime(dr["birth_dat"]).ToString("yyyy-MM-dd");
            cls_PatientVo.m_strIDCARD_CHR = dr["idcard_chr"].ToString();
            cls_PatientVo.m_strMARRIED_CHR = dr["married_chr"].ToString();
            cls_PatientVo.m_strHOMEADDRESS_VCHR = dr["homeaddress_vchr"].ToString();
            cls_PatientVo.m_strRACE_VCHR = dr["race_vchr"].ToString();
            cls_PatientVo.m_strOCCUPATION_VCHR = dr["occupation_vchr"].ToString();
            cls_PatientVo.m_strEMPLOYER_VCHR = dr["employer_vchr"].ToString();
            cls_PatientVo.m_strNATIVEPLACE_VCHR = dr["nativeplace_vchr"].ToString();
            cls_PatientVo.m_strCONTACTPERSONLASTNAME_VCHR = dr["contactpersonlastname_vchr"].ToString();
            cls_PatientVo.m_strCONTACTPERSONADDRESS_VCHR = dr["contactpersonaddress_vchr"].ToString();
            cls_PatientVo.m_strCONTACTPERSONPHONE_VCHR = dr["contactpersonphone_vchr"].ToString();
            return lngRes;
        }
    }
}
