using System;

namespace com.obsania.jalmeDor.ValueObject
{
  
	/// <summary>
	/// clsPacsCheckCategory 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsPacsCheckCategory : clsJALMEDOR_BaseVO
	{
	
	

		/// <summary>
		/// 检查类别ID
		/// </summary>
		public string m_strCATEGORY_ID_CHR;
		/// <summary>
		/// 检查类别名称
		/// </summary>
		public string m_strCATEGORY_NAME_VCHR;
		/// <summary>
		/// 检查类型代码
		/// </summary>
		public string m_strORDER_NO_NAME_VCHR;
 

	}

	/// <summary>
	/// clsPacsCheckPart 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsPacsCheckPart : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 检查部位ID
		/// </summary>
		public string m_strPART_ID_CHR;
		/// <summary>
		/// 检查部位名称
		/// </summary>
		public string m_strPART_NAME_VCHR;
		/// <summary>
		/// 检查类别ID
		/// </summary>
		public string m_strCATEGORY_ID_CHR;
 

	}
}
