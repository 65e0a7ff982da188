using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 病区类
	/// </summary>
    [Serializable]
    public class clsBIHArea
	{
        #region 公有成员
		/// <summary>
		/// 病区ID
		/// </summary>
		public string m_strAreaID = "";
		/// <summary>
		/// 病区名称
		/// </summary>
		public string m_strAreaName = "";
		/// <summary>
		/// 病区码
		/// </summary>
		public string code = "";		 

		#endregion
	}
}
