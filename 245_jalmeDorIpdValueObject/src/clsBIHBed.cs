using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 病床类
	/// </summary>
    [Serializable]
    public class clsBIHBed
	{
        #region 公有成员
		/// <summary>
		/// 病区ID
		/// </summary>
		public string m_strAreaID = "";
		/// <summary>
		/// 床位ID
		/// </summary>
		public string m_strBedID = "";
		/// <summary>
		/// 床位名
		/// </summary>
		public string m_strBedName = "";
        /// <summary>
        /// 病人状态
        /// </summary>
        public int m_intPatientStauts = 1;
		/// <summary>
		/// 病人信息
		/// </summary>
		public clsBIHPatientInfo m_objPatient;
		#endregion
	}
}
