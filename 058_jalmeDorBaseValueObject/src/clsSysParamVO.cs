using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 系统参数表
    /// </summary>
    [Serializable]
    public class clsSysParamVO:clsJALMEDOR_BaseVO
    {
        //系统类别
		public int m_intSysCode;
		//参数编码
		public string m_strParamCode;
        //参数名称
		public string m_strParamDesc;
		//参数值
		public string m_strParamValue;
		//是否可使用1：不可使用 0：可使用
		public int m_intStatus;
		//备注
		public string m_strNote;

        /// <summary>
        /// 医院ID HJALRIRIA_ID_CHR
        /// </summary>
        public string m_strHjalririaId_CHR = string.Empty;

        /// <summary>
        /// 浏览器唯一标识地址 DEVICE_ID_VCHR
        /// </summary>
        public string m_strMac = string.Empty;
    }
}
