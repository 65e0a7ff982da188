using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsYBGD05 的摘要说明。
	/// </summary>
	/// 
	[Serializable]
	public class clsYBGD05_VO
	{
		public clsYBGD05_VO()
		{
		}
		/// <summary>
		/// Both fields start null until a caller assigns them.
		/// </summary>
		public string m_strZDFL;//组队分类
		public string m_strFLMC;//分类名称
	}
}
