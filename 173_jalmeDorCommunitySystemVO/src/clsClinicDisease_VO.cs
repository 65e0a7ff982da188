/*
 * Holds one clinic diagnosis row, with patient, doctor and diagnosis text all as strings. The
 * class only carries data, and an unset field stays null.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// clsClinicDisease_VO:临床疾病值对象
    /// </summary>
    [Serializable]
    public class clsClinicDisease_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {

        public string m_strPatientId;
        public string m_strHappenDat_dat;
        public string m_strDiagmain_vchr;
        public string m_strDiag_vchr;
        public string m_strDiagDocID_chr;
        public string m_strPatientName;
        public string m_strDoctorName;
        public string m_strInOrNot;
    }
}
