using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 体检方案查项
    /// </summary>
    [Serializable]
    public class clsCheckSchemeItem_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId;                 //体检方案查项序号;
        public string m_strCheckSchemeId_chr;   //体检方案ID;
        /// <summary>
        /// Item ID is an int here but a string in the check item classes, so convert before
        /// matching.
        /// </summary>
        public int m_intItemId_int;             //项目ID;
        public int m_intPrintOrder_int;         //顺序号;
        public int m_intStatus_int;             //状态 0=删除 1=正常

    }
}
