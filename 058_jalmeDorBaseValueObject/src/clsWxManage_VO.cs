/*
 * Public fields for an app id, merchant id, key, secret, a byte array and another id. The strings
 * start empty, and the array starts null.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsWxManage_VO
    {
        public string APPID = string.Empty;
		public string MchId = string.Empty;
		public string Key = string.Empty;
		public string Appsecret = string.Empty;
		public byte[] m_byteCode;
        public string m_strHjalririaId_CHR = string.Empty;
    }
}
