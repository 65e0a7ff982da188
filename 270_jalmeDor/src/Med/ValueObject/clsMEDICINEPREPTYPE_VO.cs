using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
	/// <summary>
	/// [功能描述: 药品剂型字典表类型VO]<br></br>
	/// </summary>
	[Serializable]
	public class clsMEDICINEPREPTYPE_VO :clsJALMEDOR_BaseVO
	{
		#region V0变量定义
		/// <summary>
		/// 剂型ID
		/// </summary>
        public string m_strMEDICINEPREPTYPE_CHR = "";

		/// <summary>
		/// 剂型名称
		/// </summary>
        public string m_strMEDICINEPREPTYPENAME_VCHR = "";

		/// <summary>
		/// 是否是在制剂(0 不是 1是)
		/// </summary>
        public int m_intFLAGA_INT = 0;

        /// <summary>
        /// 是否为片剂
        /// </summary>
        public int m_intPIECEFLAG_INT = 0;
		#endregion

		#region ToString
        /// <summary>
        /// Lists that call ToString show the dosage form name. It is empty rather than null by
        /// default, since the field starts as an empty string.
        /// </summary>
        public override string ToString()
        {
            return m_strMEDICINEPREPTYPENAME_VCHR;
        }
		#endregion

	}
}
