/*
 * Two serializable value objects derived from the shared base VO: a code and name pair, and a
 * settings entry that holds an IP address, key, value and description as strings.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsDisease_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string DeaCode = string.Empty;
        // Code
        public string DeaName = string.Empty;
        // Name
    }

    [Serializable]
    public class clsLocalSetting_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string IPAddress = string.Empty;
        public string Key = string.Empty;
        public string Val = string.Empty;
        public string Desc = string.Empty;
    }
}
