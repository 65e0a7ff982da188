using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsYBGD08_VO 的摘要说明。
	/// </summary>
	/// 
	[Serializable]
	public class clsYBGD08_VO
	{
		public clsYBGD08_VO()
		{
		}
		/// <summary>
		/// Level, type, ratio and running total are all strings.
		/// </summary>
		public string m_strCLASS;//医院级别
		public string m_strTYPE;//药品费用类型
		public string m_strBILI;//比例
		public string m_strMONEY;//累计
	}
}
