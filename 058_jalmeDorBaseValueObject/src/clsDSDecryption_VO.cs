/*
 * Stores decryption data for one medical record form: form and record codes, register ID,
 * decryption text, the signer's code and name, structure data and a remark. All of these start as
 * empty strings. It derives from clsJALMEDOR_BaseVO and is serializable.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 病历解密信息
    /// </summary>
    [Serializable]
    public class clsDSDecryption_VO:clsJALMEDOR_BaseVO
    {
        public string m_strFORMID_VCHR = string.Empty;       //表單代碼
        public string m_strFORMRECORDID_VCHR = string.Empty; //病歷編碼
        public string m_strRegisterId = string.Empty;
        public string m_strDSDECRYPTION_TXT = string.Empty;    //解密信息
        public string m_strSIGNIDID_VCHR = string.Empty;         //UserCode
        public string m_strSIGNNAME_VCHR = string.Empty;         //User姓名
        public string m_strSTRUCT_TXT = string.Empty;        //结构数据
        public string m_strDESCRIPTION_VCHR = string.Empty;  //备注
    }
}
