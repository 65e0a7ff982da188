/*
 * Two serializable row types for samples. The first has full patient, charge, barcode and
 * receiving details. The second is smaller, with barcode, type, content and sampling details but
 * no receiving fields. No field has an initializer, so strings start null and ints start at 0.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsSampleReceive_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strApplicationID;
        public string m_strPatientName;
        public string m_strPatientSex;
        public string m_strAge;
        public string m_strPatientID;
        public string m_strPatientCardID;
        public string m_strInpatientID;
        public string m_strPatientSubID;
        public string m_strDeptID;
        public string m_strBedID;
        public string m_strDocID;
        /// <summary>
        /// Charge state and m_intStatus are ints, and every other field is a string, flags
        /// included.
        /// </summary>
        public int m_intChargeState;
        public string m_strBarCode;
        public string m_strSampleID;
        public string m_strSampleType;
        public string m_strPatientType;
        public string m_strPatientTypeDec;
        public string m_strCheckContent;
        public string m_strIsEmergency;
        public string m_strIsSpecial;
        public string m_strReceiveEmpID;
        public string m_strReceiveEmpDec;
        public string m_strReceiveDat;
        public int m_intStatus;
        public string m_strCheckNO;
    }

    /// <summary>
    /// Shares the patient name, barcode, type, content and flag fields with clsSampleReceive_VO,
    /// but has no IDs, charge state or status.
    /// </summary>
    [Serializable]
    public class clsSampleUnReceive_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strPatientName;
        public string m_strBarCode;
        public string m_strSampleType;
        public string m_strPatientType;
        public string m_strPatientTypeDec;
        public string m_strCheckContent;
        public string m_strIsEmergency;
        public string m_strIsSpecial;
        public string m_strSamplingEmpID;
        public string m_strSamplingeEmpDec;
        public string m_strSamplingDat;
    }
}
