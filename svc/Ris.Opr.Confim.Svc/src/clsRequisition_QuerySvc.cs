using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.Confim.Svc
{
    /// <summary>
    /// 申请单查询服务 (申请单确认): the RIS requisition queries of Mt.Ris.Utility under the name the
    /// screen asks for, and the registration screen's patient look-ups (by name, card number,
    /// inpatient number) on t_bse_patient / t_bse_patientcard.
    /// </summary>
    public class clsRequisition_QuerySvc : jalmeDor.Mt.Ris.Utility.clsRequisition_QuerySvc
    {
        private const string c_strPatientSql = @"select a.patientid_chr, a.lastname_vchr, a.sex_chr, a.birth_dat, a.inpatientid_chr,
       a.homephone_vchr, a.homeaddress_vchr,
       (select min(b.patientcardid_chr) from t_bse_patientcard b where b.patientid_chr = a.patientid_chr and b.status_int > 0) as patientcardid_chr
  from t_bse_patient a";

        /// <summary>
        /// 按姓名查病人 (every patient of that name); the count found, -1 on error.
        /// </summary>
        [AutoComplete]
        public long m_lngQueryPatientInfo(string p_strName, out clsPatientBaseInfo[] p_objPatientArr)
        {
            List<clsPatientBaseInfo> lstPatient;
            long lngRes = m_lngQueryPatient(c_strPatientSql + " where a.lastname_vchr = ? order by a.patientid_chr", p_strName, out lstPatient);
            p_objPatientArr = lstPatient.Count > 0 ? lstPatient.ToArray() : null;
            return lngRes;
        }

        /// <summary>
        /// 按就诊卡号查病人
        /// </summary>
        [AutoComplete]
        public long m_lngQueryPatientInfoByCard(string p_strCardID, out clsPatientBaseInfo p_objPatient)
        {
            List<clsPatientBaseInfo> lstPatient;
            long lngRes = m_lngQueryPatient(c_strPatientSql + " where exists (select 1 from t_bse_patientcard c where c.patientid_chr = a.patientid_chr and c.status_int > 0 and c.patientcardid_chr = ?)", p_strCardID, out lstPatient);
            p_objPatient = lstPatient.Count > 0 ? lstPatient[0] : null;
            return lngRes;
        }

        /// <summary>
        /// 按住院号查病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoByInPatientID(string p_strInPatientID, out clsPatientBaseInfo p_objPatient)
        {
            List<clsPatientBaseInfo> lstPatient;
            long lngRes = m_lngQueryPatient(c_strPatientSql + " where a.inpatientid_chr = ?", p_strInPatientID, out lstPatient);
            p_objPatient = lstPatient.Count > 0 ? lstPatient[0] : null;
            return lngRes;
        }

        private long m_lngQueryPatient(string p_strSql, string p_strValue, out List<clsPatientBaseInfo> p_lstPatient)
        {
            p_lstPatient = new List<clsPatientBaseInfo>();
            if (string.IsNullOrEmpty(p_strValue) || p_strValue.Trim().Length == 0)
            {
                return 0;
            }
            long lngRes = -1;
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strValue.Trim();
                DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSql, ref dtbResult, objParams);
                if (lngRes > 0)
                {
                    foreach (DataRow dr in dtbResult.Rows)
                    {
                        clsPatientBaseInfo objPatient = new clsPatientBaseInfo();
                        objPatient.m_strPatientID = dr["patientid_chr"].ToString().Trim();
                        objPatient.m_strName = dr["lastname_vchr"].ToString().Trim();
                        objPatient.m_strSex = dr["sex_chr"].ToString().Trim();
                        if (dr["birth_dat"] != DBNull.Value)
                        {
                            objPatient.m_dtmBirthDate = Convert.ToDateTime(dr["birth_dat"]);
                        }
                        objPatient.m_strInPatientID = dr["inpatientid_chr"].ToString().Trim();
                        objPatient.m_strTelephone = dr["homephone_vchr"].ToString().Trim();
                        objPatient.m_strAddress = dr["homeaddress_vchr"].ToString().Trim();
                        objPatient.m_strPatientCardID = dr["patientcardid_chr"].ToString().Trim();
                        p_lstPatient.Add(objPatient);
                    }
                    lngRes = p_lstPatient.Count;
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                }
            }
            return lngRes;
        }
    }
}
