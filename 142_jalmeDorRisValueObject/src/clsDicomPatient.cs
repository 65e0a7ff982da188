/*
 * Serializable set of patient attributes, with each field's comment giving its DICOM tag as
 * group,element. Strings start null, while m_dtmBirthDate is a non-nullable DateTime, so an unset
 * birth date reads as DateTime.MinValue.
 */
using System;

using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable()]
    public class clsDicomPatient : clsJALMEDOR_BaseVO
    {
        //0010,0010
        public string m_strName;
        //0010,0020
        public string m_strPatientID;
        //0010,0021
        public string m_strIssuerID;
        //0010,0030
        public DateTime m_dtmBirthDate;
        //0010,0040
        public string m_strSex;
        //0010,1000
        public string m_strOtherPatientID;
        //0010,1001
        public string m_strOtherName;
        //0010,2160
        public string m_strEthnicGroup;
        //0010,4000
        public string m_strComments;
    }
}
