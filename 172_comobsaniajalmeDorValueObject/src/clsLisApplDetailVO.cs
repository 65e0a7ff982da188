using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsLisApplDetailVO
    /// </summary>
    [Serializable()]
    public class clsLisApplDetailVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_intSeq_Int
        /// </summary>
        public int m_intSeq_Int;
        /// <summary>
        /// m_strApplication_ID
        /// </summary>
        public string m_strApplication_ID = null;
        /// <summary>
        /// m_strModifyDat
        /// </summary>
        public string m_strModifyDat = null;
        /// <summary>
        /// m_strGroupID
        /// </summary>
        public string m_strGroupID = null;
        /// <summary>
        /// m_strSummary
        /// </summary>
        public string m_strSummary = null;
        /// <summary>
        /// m_intPStatus_int
        /// </summary>
        public int m_intPStatus_int = 1;

    }
}
