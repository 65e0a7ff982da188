/*
 * Carries one diagnosis record for a patient as serializable public fields with no behaviour.
 */
using System;

namespace jalmeDor.Ehr.ValueObject
{
    [Serializable]
    public class clsClinicDisease_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The patient and the diagnosing doctor each appear twice, as an ID and as a name. Nothing
        /// here keeps each pair consistent.
        /// </summary>
        public string m_strPatientId;                            //病人ID
        public string m_strHappenDat_dat;                        //发病时间
        public string m_strDiagmain_vchr;                        //主要诊断
        public string m_strDiag_vchr;                            //诊断
        public string m_strDiagDocID_chr;                        //诊断医生ID
        public string m_strPatientName;                          //姓名=病人姓名
        public string m_strDoctorName;                           //诊断医生
        public string m_strInOrNot;                              //门诊、住院
    }
}
