using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:BIO_SYSTEM 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsBio_SystemValue : clsJALMEDOR_BaseVO
	{
		#region 变量

		/// <summary>
		/// Parent of the detail records, which carry this same code.
		/// </summary>
		public string m_strSystem_ID		;//系统编码
		public string m_strSystem_Name		;//系统名称

		#endregion
	}
}
