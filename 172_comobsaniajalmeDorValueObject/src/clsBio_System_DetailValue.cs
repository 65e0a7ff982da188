using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:BIO_SYSTEM_DETAIL 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsBio_System_DetailValue : clsJALMEDOR_BaseVO
	{
		#region 变量

		/// <summary>
		/// Links to m_strSystem_ID of the system record.
		/// </summary>
		public string m_strSystem_ID		;//系统编码
		public string m_strComponen_ID		;	//构件编码
		public string m_strComponen_Name	;//构件名称

		#endregion
	}
}
