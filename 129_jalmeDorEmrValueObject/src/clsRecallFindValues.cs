/*
 * Carries one row of a record search result as a serializable object with public fields and no
 * methods. Every field has a default, string.Empty or DateTime.MinValue, so a freshly made row has
 * no null strings. Many values that look numeric or date-like, such as m_intOprationNum,
 * m_dblTotalMoney and m_strConfirmdiagnosisdate, are stored as strings, so any arithmetic or date
 * comparison needs a parse first.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 病案归档查询出院患者总数_新
    /// </summary>
    [System.Serializable]
    public class clsRecallFindValues
    {
        public string m_strRegidterID = string.Empty;
        public string m_strInPatientID = string.Empty;
        public string m_strPatientName = string.Empty;
        public string m_strDeptID = string.Empty;
        public string m_strDeptName = string.Empty;
        public string m_strAreaID = string.Empty;
        public string m_strAreaName = string.Empty;
        /// <summary>
        /// Without an access modifier this field is private, so unlike every other field here,
        /// outside code can neither set nor read it; the public date fields around it are separate.
        /// </summary>
        DateTime m_dtmPatientOutDate = DateTime.MinValue;
        public DateTime m_dtmBirthDate = DateTime.MinValue;
        public string m_strNativeplace = string.Empty;
        public string m_strStatus = string.Empty;
        public DateTime m_dtmInPatient_dat = DateTime.MinValue;
        public string m_strBedid_chr = string.Empty;
        public string m_strCode_chr = string.Empty;
        public DateTime m_dtmOutDate = DateTime.MinValue;
        public string m_strBedName = string.Empty;
        public string m_strSex = string.Empty;
        /// <summary>
        /// The m_int and m_dbl prefixes on these three fields do not match their type: all three
        /// are strings that default to empty.
        /// </summary>
        public string m_intMainconditionseq = string.Empty;
        public string m_intOprationNum = string.Empty;
        public string m_dblTotalMoney = string.Empty;
        public string m_strModeofPayMent = string.Empty;
        public string m_strMaindiagnosis = string.Empty;
        public string m_strRace = string.Empty;
        public string m_strOccupation = string.Empty;
        public string m_strIdcard = string.Empty;
        public string m_strMarried = string.Empty;
        public string m_strContactpersonphone = string.Empty;
        public string m_strContactpersonaddress = string.Empty;
        public string m_strContactpersonlastname = string.Empty;
        public string m_strPostcode = string.Empty;
        public string m_strAsissType = string.Empty;
        public string m_strMedcine = string.Empty;
        public string m_strHomeaddress = string.Empty;
        public string m_strDoctorID = string.Empty;
        /// <summary>
        /// The confirmed diagnosis date is a string, not a DateTime, so an unset value is empty
        /// rather than MinValue.
        /// </summary>
        public string m_strConfirmdiagnosisdate = string.Empty;
        public string m_strPathologydiagnosis = string.Empty;
        /// <summary>
        /// The chemotherapy fields are nine independent strings; this class keeps no link between
        /// the mode and the individual kinds.
        /// </summary>
        public string m_strChemotherapymodeseq = string.Empty;
        public string m_strChemotherapywholebody = string.Empty;
        public string m_strChemotherapylocal = string.Empty;
        public string m_strChemotherapyintubate = string.Empty;
        public string m_strChemotherapythorax = string.Empty;
        public string m_strChemotherapyabdomen = string.Empty;
        public string m_strChemotherapyspinal = string.Empty;
        public string m_strChemotherapyothertry = string.Empty;
        public string m_strChemotherapyother = string.Empty;
        public string m_strOperationName = string.Empty;
        public string m_stroutpatdinose = string.Empty;
        public string m_strBLid = string.Empty;
        public string m_strInhjalririaDT = string.Empty;
        /// <summary>
        /// The inpatient count is a string, so it must be parsed before counting or comparing, and
        /// an empty value means it was never set.
        /// </summary>
        public string m_strInpatientCount = string.Empty;
        public string m_strMainICD = string.Empty;
    }
}
