/*
 * Holds ICU values as strings, each initialized to string.Empty, so a new object has no null field
 * until a caller assigns one. The in and out dates are strings, so ordering them needs parsing.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    #region In276 v2.1 add
    [Serializable ]
    public class clsInHjalririaMainRecord_ICU
    {
        public string m_strICUNUM = string.Empty;
        public string m_strICUTYPE = string.Empty;
        public string m_strINICUDATE = string.Empty;
        public string m_strOUTICUDATE = string.Empty;
        public string m_strAGININICU = string.Empty;
        public string m_strREASON = string.Empty;
        public string m_strDEACTIVEDDATE = string.Empty;
        public string m_strDEACTIVEDOPERATORID = string.Empty;
        public string m_strINPATIENTID = string.Empty;
        public string m_strINPATIENTDATE = string.Empty;
        public string m_strOPENDATE = string.Empty;
        public string m_strLASTMODIFYDATE = string.Empty;
        public string m_strLASTMODIFYUSERID = string.Empty;
        public string m_strSTATUS = string.Empty;
        public string m_strSEQID = string.Empty;
        /// <summary>
        /// The register ID here is named m_strREGISTERID_CHR, not m_strRegisterID as in the sibling
        /// classes, so mapping by name does not match it.
        /// </summary>
        public string m_strREGISTERID_CHR = string.Empty;
    }
    #endregion
}
