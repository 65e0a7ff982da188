/*
 * Carries one logged request record as plain public fields: the machine, network address, employee
 * and group details, a URL, its data and the time it happened.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace Base.GeneralInterface.VO
{
    /// <summary>
    /// Marks instances as serializable so whole records can be serialized.
    /// </summary>
    [Serializable]
    public class clsHttpLogVO:clsJALMEDOR_BaseVO
    {
        public string m_strMachineName = string.Empty;
        public string m_strMac = string.Empty;
        public string m_strIp = string.Empty;
        public string m_strEmpId = string.Empty;
        public string m_strEmpNo = string.Empty;
        public string m_strGroupId = string.Empty;
        public string m_strUrl = string.Empty;
        public string m_strData = string.Empty;
        /// <summary>
        /// Stays at DateTime.MinValue until the happen time is assigned.
        /// </summary>
        public DateTime m_dtHappenTime = DateTime.MinValue;
        public string m_strHjalririaId = string.Empty;

    }
}
