/*
 * Holds 21 string fields named by code on clsJALMEDOR_BaseVO, each starting as string.Empty.
 * Seventeen match the fields of clsInsZHYBCardInfo_VO without its str prefix. The other four are
 * aac004, aae005, aac006 and bka042, which clsJSYBBusiness_VO also declares.
 */
namespace jalmeDor.Ins.ValueObject
{
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsJSYBPatientInfo_VO : clsJALMEDOR_BaseVO
    {
        public string aac001 = string.Empty;
        public string aac003 = string.Empty;
        public string aac004 = string.Empty;
        public string bka004 = string.Empty;
        public string aac013 = string.Empty;
        public string bka005 = string.Empty;
        public string aac002 = string.Empty;
        public string aae005 = string.Empty;
        public string aac006 = string.Empty;
        public string baa027 = string.Empty;
        public string aab001 = string.Empty;
        public string bka008 = string.Empty;
        public string aae140 = string.Empty;
        public string bka888 = string.Empty;
        /// <summary>
        /// Matches straaa027 of clsInsZHYBCardInfo_VO.
        /// </summary>
        public string aaa027 = string.Empty;
        public string aaz267 = string.Empty;
        public string bka006 = string.Empty;
        public string bka026 = string.Empty;
        public string bka042 = string.Empty;
        public string aae030 = string.Empty;
        public string aae031 = string.Empty;
    }
}
