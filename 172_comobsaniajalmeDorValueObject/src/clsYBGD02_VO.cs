using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsYBGD02_VO 的摘要说明。
	/// </summary>
	/// 
	[Serializable]
	public class clsYBGD02_VO
	{
		public clsYBGD02_VO()
		{
		}
		/// <summary>
		/// Holds one item code next to its A and B codes; all values are strings.
		/// </summary>
		public string m_strHOS_CODE;//医疗机构编码
		public string m_strXMCODE;//项目代码
		public string m_strXMCDEA;//A代码
		public string m_strXMCDEB;//B代码
		public string m_strTRNUID;//交易人
		public string m_strTRNDATE;//交易时间
		public string m_strU_VERSION;//修改时间
	}
}
