using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsReqCheck_VO
    /// </summary>
    [Serializable()]
    public class clsReqCheck_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_intSeq
        /// </summary>
        public int m_intSeq;
        /// <summary>
        /// m_strGroupID
        /// </summary>
        public string m_strGroupID = null;
        /// <summary>
        /// m_strSample_ID
        /// </summary>
        public string m_strSample_ID = null;
        /// <summary>
        /// m_strStepFlag
        /// </summary>
        public string m_strStepFlag = null;
        /// <summary>
        /// m_strPrint_Dat
        /// </summary>
        public string m_strPrint_Dat = null;
    }
}
