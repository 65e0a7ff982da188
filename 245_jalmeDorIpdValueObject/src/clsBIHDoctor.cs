using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 医生类
	/// </summary>
    [Serializable]
	public class clsBIHDoctor
	{
        #region 公有成员
		/// <summary>
		/// 医生ID
		/// </summary>
		public string m_strDoctorID = "";
		/// <summary>
		/// 编码
		/// </summary>
		public string m_strDoctorNo = "";
		/// <summary>
		/// 医生姓名
		/// </summary>
		public string m_strDoctorName = "";		 

		#endregion
	}
}
