using System; 

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 药房口屏幕叫号关联表
    /// </summary>
    [System.Serializable]
    public class clsmedstorewinque: jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>窗口ID</summary>
        public string m_strWINDOWID_CHR;
        /// <summary>窗口类型</summary>
        public int m_intWINDOWTYPE_INT;
        /// <summary>药房ID</summary>
        public string m_strMEDSTOREID_CHR;
        /// <summary>处方ID</summary>
        public string m_strOUTPATRECIPEID_CHR;
        /// <summary>处方类型</summary>
        public string m_strRECIPETYPE_CHR;
        /// <summary>等待号</summary>
        public int m_intWaitNO;
        /// <summary>序列</summary>
        public int m_intSid;
    }
}
