/*
 * Serializable flat record of a storage order header. It holds IDs paired with display names, a
 * total amount, status codes and creator, audit and account stamps. All of these are public fields
 * with no logic.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsMedStorageOrd_VO : clsJALMEDOR_BaseVO
    {
        #region Variables and Properties
        public string m_strSTORAGEORDID_CHR;
        public string m_strSTORAGEORDTYPEID_CHR;
        public string m_strSTORAGEORDTYPENAME_CHR;
        public string m_strSTORAGEID_CHR;
        public string m_strSTORAGENAME_CHR;
        public string m_strPERIODID_CHR;
        /// <summary>
        /// Dates in this record are strings, not DateTime, so this class never parses or checks
        /// them.
        /// </summary>
        public string m_strINORD_DAT;
        /// <summary>
        /// The total amount is a double, unlike the decimal debit and credit amounts in the storage
        /// ledger value objects.
        /// </summary>
        public double m_dblTOLMNY_MNY;
        public int m_intPSTATUS_INT;
        public int m_intDEPTTYPE_INT;
        public string m_strDOCID_VCHR;
        public string m_strOFFERID_CHR;
        public string m_strOFFERIDNAME_CHR;
        public string m_strDEPTID_CHR;
        public string m_strDEPTNAME_CHR;
        public string m_strVENDORID_CHR;
        public string m_strVENDORNAME_CHR;
        public string m_strCREATORID_CHR;
        public string m_strCREATORNAME_CHR;
        public string m_strCREATEDATE_DAT;
        /// <summary>
        /// The creator, audit and account steps are each kept as an ID, a name and a date string.
        /// </summary>
        public string m_strADUITEMP_CHR;
        public string m_strADUITEMPNAME_CHR;
        public string m_strADUITDATE_DAT;
        public string m_strACCTEMP_CHR;
        public string m_strACCTEMPNAME_CHR;
        public string m_strACCTDATE_DAT;
        public string m_strMEMO_VCHR;
        #endregion
    }
}
