/*
 * Holds twenty string fields named by code on clsJALMEDOR_BaseVO, each starting as string.Empty.
 * The class has no methods, so callers set and read every value.
 */
namespace jalmeDor.Ins.ValueObject
{
    using System;

    [Serializable]
    public class clsJSCharge_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// akb020 and aaz218 also appear in clsJSYBBusiness_VO, so both records can carry the same
        /// values.
        /// </summary>
        public string akb020 = string.Empty;
        public string aaz218 = string.Empty;
        public string akc264 = string.Empty;
        public string bka831 = string.Empty;
        public string bka832 = string.Empty;
        public string bka825 = string.Empty;
        public string bka826 = string.Empty;
        public string aka151 = string.Empty;
        public string bka838 = string.Empty;
        public string akb067 = string.Empty;
        public string akb066 = string.Empty;
        public string bka821 = string.Empty;
        public string bka839 = string.Empty;
        public string ake039 = string.Empty;
        public string ake035 = string.Empty;
        public string ake026 = string.Empty;
        public string ake029 = string.Empty;
        public string bka841 = string.Empty;
        public string bka842 = string.Empty;
        public string bka840 = string.Empty;
    }
}
