/*
 * Stores one digital signature for a record form: the signature text with its public key, the
 * signer, structure data, the serialized source form and the signing time. m_lngSIGNID_INT starts
 * at -1 rather than 0 until an ID is assigned. m_datSIGNDATE_DAT starts at DateTime.MinValue until
 * a signing time is set.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 病歷數位加密資訊
    /// </summary>
    [Serializable]
    public class clsDSEncryption_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSIGNID_INT = -1;
        public string m_strFORMID_VCHR = string.Empty;       //表單代碼
        public string m_strFORMRECORDID_VCHR = string.Empty; //病歷編碼
        public string m_strRegisterId = string.Empty;
        public string m_strDSENCRYPTION_TXT = string.Empty;   //數位簽章
        public string m_strPUBLICKEY_TXT = string.Empty;      //公鑰
        public string m_strSIGNIDID_VCHR = string.Empty;      //UserCode
        public string m_strSIGNNAME_VCHR = string.Empty;      //User姓名
        public string m_strSTRUCT_TXT = string.Empty;         //结构数据
        public string m_strDESCRIPTION_VCHR = string.Empty;   //签名原始表单的序列化字符
        public DateTime   m_datSIGNDATE_DAT = DateTime.MinValue;
    }
}
