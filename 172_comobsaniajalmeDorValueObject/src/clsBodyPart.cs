using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsBodyPart 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsBodyPart : clsJALMEDOR_BaseVO
	{
		 
			
		
		/// <summary>
		/// 检查部位代码 LT-UNI 小叶楔形
		/// </summary>
		public string m_strBodyPartCode;
		/// <summary>
		/// 检查部位 小叶楔形
		/// </summary>
		public string m_strBodyPart;
		/// <summary>
		/// 检查部位摆放 轴位
		/// </summary>
		public string m_strPosition;
		/// <summary>
		/// 拼音
		/// </summary>
		public string m_strPYCode;
		/// <summary>
		/// 五笔
		/// </summary>
		public string m_strWBCode;
	
	}
}
