using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsYBGD04_VO 的摘要说明。
	/// </summary>
	/// 
	[Serializable]
	public class clsYBGD04_VO
	{
		public clsYBGD04_VO()
		{
		}
		/// <summary>
		/// All four values are strings with no defaults, so unset fields are null.
		/// </summary>
		public string m_strDMLB;//代码类别
		public string m_strDMMC;//代码名称
		public string m_strDMZH;//代码组合
		public string m_strZHSM;//组合说明
	}
}
