/*
 * Gathers a registration's IDs, bed, department, area, doctor, diagnosis and operator as public
 * fields without initializers. Strings start null, m_intInHjalririaCount, m_intBZ4 and m_decBZ5
 * start at 0, and m_datInHjalririaDate starts at DateTime.MinValue. A zero count or a MinValue
 * date may only mean the field was never set.
 */
using System;

using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    //医保相关
    [Serializable()]
    public class clsInsRegister_VO : clsJALMEDOR_BaseVO
    {
        public string m_strPatientID;
        public string m_strRegisterID;
        public string m_strPatientCardNO;
        public string m_strGHLSH;
        public string m_strMZLSH;
        public string m_strChargeType;
        public string m_strBedID;
        public string m_strBedName;
        public string m_strDeptID;
        public string m_strDaptName;
        public string m_strAreaID;
        public string m_strAreaName;
        public string m_strDoctorID;
        public string m_strDoctroNO;
        public string m_strDoctorName;
        public int m_intInHjalririaCount;
        public string m_strInDiagnosis;
        public DateTime m_datInHjalririaDate;
        public string m_strOperNO;
        public string m_strOperName;
        public string m_strBZ1;
        public string m_strBZ2;
        public string m_strBZ3;
        public int m_intBZ4;
        public decimal m_decBZ5;
    }
}
