using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// lis接口
	/// </summary>
	[Serializable]
	public class clsLisDeviceCategory_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 设备型号分类Id
		/// </summary>
		public string m_strDeviceCategoryID;
		/// <summary>
		/// 设备型号分类名称
		/// </summary>
		public string m_strDeviceCategoryName ;
	}
}
