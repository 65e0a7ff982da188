/*
 * Holds one patient's details as public fields with no initializers. A new instance has null
 * strings and a null m_objBihPatient, zero for m_intBZ4 and m_decBZ5, and DateTime.MinValue for
 * m_datBirthDate. Callers must null-check each string and compare the birth date with MinValue to
 * tell whether it was ever set.
 */
using System;

using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    //病人读卡信息
    [Serializable()]
    public class clsInsPatient_VO : clsJALMEDOR_BaseVO
    {
        public string m_strIDCardNO;
        public string m_strYBNO;
        public string m_strName;
        public string m_strSex;
        public string m_strAge;
        public string m_strPatientID;
        public string m_strInPatientID;
        public string m_strPatientCardNO;
        public string m_strWorkUnit;
        public string m_strCivilStatus;
        public DateTime m_datBirthDate;
        public string m_strAddress;
        public string m_strPhoneNO;
        public string m_strContact;
        public string m_strContactPhone;
        public string m_strBZ1;
        public string m_strBZ2;
        public string m_strBZ3;
        public int m_intBZ4;
        public decimal m_decBZ5;
        public string m_strAloneEntityCode;
        public clsBihPatient_VO m_objBihPatient;
        public string m_strOpenDeptID;
        public string m_strDoDeptID;
    }
}
