/*
 * Serializable location entry with an ID, a name, a check type, lookup codes and a serial number.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public class clsLocation : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strLocationID;
        public string m_strLocationName;
        public int m_intCheckType;
        public string m_strAssistCode;
        public string m_strPYCode;
        public string m_strWBCode;
        /// <summary>
        /// Starts at -1, whereas m_intCheckType starts at 0.
        /// </summary>
        public int m_intSerialID = -1;
    }
}
