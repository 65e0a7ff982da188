/*
 * Carries one requisition row as a serializable set of public fields with no logic. Its text
 * fields start empty and its three dates start at DateTime.MinValue.
 */
using System;
using jalmeDor;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsEMR_HIS_CheckRequisitionValue
    {
        /// <summary>
        /// No initializer, so the status reads 0 until it is set.
        /// </summary>
        public int m_intSTATUS;
        public string m_strREGISTERID_CHR = string.Empty;
        public string m_strORDERID_CHR = string.Empty;
        public string m_strCASESUMMARY_VCHR = string.Empty;
        public string m_strPHYSEXAM_VCHR = string.Empty;
        public string m_strADMISSIONDIAGNOSIS_VCHR = string.Empty;
        public DateTime m_dtmCREATEDATE_DAT = DateTime.MinValue;
        public DateTime m_dtmRECORDDATE_DAT = DateTime.MinValue;
        public DateTime m_dtmDEACTIVEDDATE = DateTime.MinValue;
        public string m_strDEACTIVEDOPERATORID = string.Empty;
        public string m_strCREATEUSERID = string.Empty;
    }
}
