using System; 

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 处方审核单
    /// </summary>
    [System.Serializable]
    public class clsOPRCONFIRMVO: jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>处方标识码</summary>
        public string m_strOUTPATRECIPEID_CHR;
        /// <summary>审核人</summary>
        public string m_strCONFIRMEMP_CHR;
        /// <summary>审核日期</summary>
        public string m_strCONFIRMDATE_DAT;
        /// <summary>审核标志</summary>
        public int m_intCONFRIM_INT;
        /// <summary>审核意见</summary>
        public string m_strCONFIRMDESC_VCHR;
    }
}
