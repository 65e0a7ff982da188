using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    ///  体检用户自定义的估诊查项
    /// </summary>
    [Serializable]
    public class clsCustomDefaultCheckItem : clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId;         //体检方估诊查项序号;
        public string m_strCheckType_chr;   //体检类别ID;
        public string m_strItemId_chr;      //体检查项ID;
        public int m_intPrintOrder_int;     //顺序号;
        /// <summary>
        /// The default of 0 reads as deleted, so set 1 for a live item.
        /// </summary>
        public int m_intStatus_int;         //状态 0=删除 1=正常
    }
}
