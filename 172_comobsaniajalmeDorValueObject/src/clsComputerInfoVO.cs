/*
 * Holds a machine's IP, name and local log string, each null until assigned.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 微机信息的VO
    /// </summary>
    [Serializable]
    public class clsComputerInfoVO : clsJALMEDOR_BaseVO
    {
        public string m_strMACHINEIP_CHR;
        public string m_strMACHINENAME_CHR;
        public string m_strLOCAL_LOG_VCHR;
    }
}
