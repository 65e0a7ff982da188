using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsIDHCardSetting_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsLocalSetting_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// IP地址
		/// </summary>
		public string IPAddress=string.Empty;
		/// <summary>
		/// 参数名
		/// </summary>
		public string Key=string.Empty;
		/// <summary>
		/// 参数值
		/// </summary>
		public string Val=string.Empty;
		/// <summary>
		/// 备注
		/// </summary>
		public string Desc=string.Empty;
	}
}
