using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.Control.Svc
{
    /// <summary>
    /// 病人查找(010 Inf_clsPatientListQuerySvc): 麻醉记录单设置页的诊疗卡框(ctlPatientCardTextBox)与住院号框(ctlLISPatientTextBox),
    /// 病人列表(frmPatientList); 病人 t_bse_patient, 诊疗卡 t_bse_patientcard
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPatientListQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 按列(别名 a 病人, b 诊疗卡, c 住院登记)取病人, 与 Ana.Base.CommonInfo.Svc 的病人查询同列
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfo(string p_strColumnName, string p_strValue, out DataTable p_dtValue, string p_strHospitlid_chr)
        {
            return new jalmeDor.Ana.Base.CommonInfo.Svc.clsPatientInfoSvc().m_lngGetPatientInfo(p_strColumnName, p_strValue, out p_dtValue, p_strHospitlid_chr);
        }

        /// <summary>
        /// 住院号为所给值的病人
        /// </summary>
        [AutoComplete]
        public long m_lngFindPatientInfoByInpatientID(string p_strInpatientID, enmHjalriria p_enmHjalriria, out clsPatient_VO[] p_objPatientInfoArr, string p_strHospitlid_chr)
        {
            return s_lngGetPatients("a.inpatientid_chr = ?", p_strInpatientID, p_strHospitlid_chr, out p_objPatientInfoArr);
        }

        /// <summary>
        /// 诊疗卡号为所给值的病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoByCardNO(string p_strPatientCard, enmHjalriria p_enmHjalriria, out clsPatient_VO[] p_objPatientInfoArr, string p_strHospitlid_chr)
        {
            return s_lngGetPatients("b.patientcardid_chr = ?", p_strPatientCard, p_strHospitlid_chr, out p_objPatientInfoArr);
        }

        public static long s_lngGetPatients(string p_strCondition, string p_strValue, string p_strHospitlid_chr, out clsPatient_VO[] p_objPatientArr)
        {
            p_objPatientArr = null;
            DataTable dtbPatient;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.patientid_chr, nvl(a.name_vchr, a.lastname_vchr) as lastname_vchr, a.sex_chr, a.birth_dat,
       a.inpatientid_chr, a.homephone_vchr, a.homeaddress_vchr, a.idcard_chr, b.patientcardid_chr
  from t_bse_patient a
  left join t_bse_patientcard b on b.patientid_chr = a.patientid_chr and b.hjalririaid_chr = a.hjalririaid_chr and b.status_int = 1
 where " + p_strCondition + " and a.hjalririaid_chr = ? order by a.patientid_chr", out dtbPatient, p_strValue, p_strHospitlid_chr);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            List<clsPatient_VO> lstPatient = new List<clsPatient_VO>();
            foreach (DataRow dr in dtbPatient.Rows)
            {
                clsPatient_VO objPatient = new clsPatient_VO();
                objPatient.m_strPATIENTID_CHR = dr["patientid_chr"].ToString().Trim();
                objPatient.m_strLASTNAME_VCHR = dr["lastname_vchr"].ToString().Trim();
                objPatient.m_strNAME_VCHR = objPatient.m_strLASTNAME_VCHR;
                objPatient.m_strSEX_CHR = dr["sex_chr"].ToString().Trim();
                if (dr["birth_dat"] != DBNull.Value)
                {
                    DateTime dtmBirth = Convert.ToDateTime(dr["birth_dat"]);
                    objPatient.m_strBIRTH_DAT = dtmBirth.ToString("yyyy-MM-dd");
                    int intAge = DateTime.Today.Year - dtmBirth.Year;
                    if (dtmBirth.AddYears(intAge) > DateTime.Today)
                    {
                        intAge--;
                    }
                    objPatient.m_strAge = intAge + "岁";
                }
                objPatient.m_strINPATIENTID_CHR = dr["inpatientid_chr"].ToString().Trim();
                objPatient.m_strHOMEPHONE_VCHR = dr["homephone_vchr"].ToString().Trim();
                objPatient.m_strHOMEADDRESS_VCHR = dr["homeaddress_vchr"].ToString().Trim();
                objPatient.m_strIDCARD_CHR = dr["idcard_chr"].ToString().Trim();
                objPatient.strID_Card = objPatient.m_strIDCARD_CHR;
                objPatient.m_strPatientCardID = dr["patientcardid_chr"].ToString().Trim();
                lstPatient.Add(objPatient);
            }
            p_objPatientArr = lstPatient.ToArray();
            return lngRes;
        }
    }
}
