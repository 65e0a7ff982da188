using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 系统参数
    /// </summary>
    [Serializable]
    public class clsSysParamVO : clsJALMEDOR_BaseVO
    {
        public int m_intSysCode;	//系统编码
        public string m_strParamCode;	//参数编码
        public string m_strParamDesc;	//参数说明
        /// <summary>
        /// The value is a string whatever the parameter's kind, so callers parse it.
        /// </summary>
        public string m_strParamValue;	//参数值
        public int m_intStatus;	//状态  1有效  0无效
        public string m_strNote;	//备注
    }
}
