/*
 * Holds 44 string fields named by code on clsJALMEDOR_BaseVO, each starting as string.Empty, with
 * no methods. Sixteen names are shared with clsJSYBPatientInfo_VO. The other five fields of that
 * class (aac013, bka888, aaz267, aae030 and aae031) are not declared here. akb020 and aaz218 are
 * shared with clsJSCharge_VO.
 */
namespace jalmeDor.Ins.ValueObject
{
    using System;

    [Serializable]
    public class clsJSYBBusiness_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Same name as the first field of clsJSCharge_VO and a field of clsSZYBDrug_VO.
        /// </summary>
        public string akb020 = string.Empty;
        public string aka130 = string.Empty;
        public string aaa027 = string.Empty;
        /// <summary>
        /// Starts a run of names (aac001, aac003, aac004, aac002 and aac006) that
        /// clsJSYBPatientInfo_VO also declares, though with other fields between them.
        /// </summary>
        public string aac001 = string.Empty;
        public string aac003 = string.Empty;
        public string aac004 = string.Empty;
        public string aac002 = string.Empty;
        public string bka100 = string.Empty;
        public string aac006 = string.Empty;
        public string aae005 = string.Empty;
        public string aab001 = string.Empty;
        public string bka008 = string.Empty;
        public string bka503 = string.Empty;
        public string baa027 = string.Empty;
        public string bka006 = string.Empty;
        public string bka013 = string.Empty;
        public string bka014 = string.Empty;
        public string bka034 = string.Empty;
        public string bka033 = string.Empty;
        public string bka891 = string.Empty;
        public string bka039 = string.Empty;
        public string bka015 = string.Empty;
        public string bka032 = string.Empty;
        public string bka031 = string.Empty;
        public string bka030 = string.Empty;
        public string akb021 = string.Empty;
        public string aaz218 = string.Empty;
        public string bka017 = string.Empty;
        public string bka019 = string.Empty;
        public string bka021 = string.Empty;
        public string bka023 = string.Empty;
        public string bka025 = string.Empty;
        public string bka026 = string.Empty;
        public string bka036 = string.Empty;
        public string bka042 = string.Empty;
        public string bka043 = string.Empty;
        public string bka045 = string.Empty;
        public string bka046 = string.Empty;
        public string bka047 = string.Empty;
        public string bka502 = string.Empty;
        public string bka501 = string.Empty;
        public string bka005 = string.Empty;
        public string bka004 = string.Empty;
        public string aae140 = string.Empty;
    }
}
