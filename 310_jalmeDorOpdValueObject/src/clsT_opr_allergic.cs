using System; 

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 过敏纪录表
    /// </summary>
    [System.Serializable]
    public class clsT_opr_allergic: jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>病人ID</summary>
        public string m_strPATIENTID_CHR;
        /// <summary>创建时间</summary>
        public string m_strCREATE_DAT;
        /// <summary>过敏药物ID</summary>
        public string m_strALLERGICMED_VCHR;
        /// <summary>过敏说明</summary>
        public string m_strALLERGICDESC_VCHR;
        /// <summary>记录状态：1为可用，2为未用</summary>
        public int m_intSTATUS_INT;
        /// <summary>创建人</summary>
        public string m_strCREATEEMPID_CHR;
        /// <summary>就诊标识ID</summary>
        public string m_strOUTPATRECIPEID_CHR;
    }
}
