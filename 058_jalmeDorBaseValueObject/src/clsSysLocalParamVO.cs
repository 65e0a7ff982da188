using System;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// 单机系统参数VO
	/// </summary>
	[Serializable]
	public class clsSysLocalParamVO: clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 参数ID
		/// </summary>
		public string m_strSetId;
		/// <summary>
		/// 父参数ID
		/// </summary>
		public string m_strParentId;
		/// <summary>
		/// 参数类型 0:系统 1:个人
		/// </summary>
		public int m_intType;
		/// <summary>
		/// 个人或系统站点IP
		/// </summary>
		public string m_strMac;
		/// <summary>
		/// 参数名称
		/// </summary>
		public string m_strParamName;
		/// <summary>
		/// 参数代码
		/// </summary>
		public string m_strParamCode;
		/// <summary>
		/// 参数说明
		/// </summary>
		public string m_strParamDesc;
		/// <summary>
		/// 参数值的文本说明
		/// </summary>
		public string m_strParamValueDesc;
		/// <summary>参数值</summary>
		public string m_strParamValue;
		/// <summary>状态 0:未启用 1:已启用</summary>
		public int m_intStatus;
		/// <summary>
		/// Only this string starts empty. The other strings in this class are null until set.
		/// </summary>
		public string m_strHjalririaId_CHR = string.Empty;
	}
}
