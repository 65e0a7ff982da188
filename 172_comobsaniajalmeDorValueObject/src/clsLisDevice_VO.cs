using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// lis接口
	/// </summary>
	[Serializable]
	public class clsLisDevice_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 设备编码
		/// </summary> 
		public string m_strDeviceCode ;
		/// <summary>
		/// 设备ID
		/// </summary>
		public string m_strDeviceID ; 
		/// <summary>
		/// 设备名称
		/// </summary>
		public string m_strDeviceName ;
		/// <summary>
		/// 设备型号
		/// </summary>
		public clsLisDeviceModel_VO m_objModel ; 
		/// <summary>
		/// 数据采集机IP
		/// </summary>
		public string m_strDataAcquistionComputerIP ;
		/// <summary>
		/// 购置日期
		/// </summary>
		public string m_strBeginDate ;
		/// <summary>
		/// 报废日期
		/// </summary>
		public string m_strEndDate ;
		/// <summary>
		/// 设备所在地
		/// </summary>
		public string m_strPlace ; 
		/// <summary>
		/// 科室ID
		/// </summary>
		public string m_strDeptID = null;

        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName = null;

        /// <summary>
        /// 是否支持服务传输标志：1-支持 0-不支持 
        /// </summary>
        public string m_strIsDataTrans = null;

        /// <summary>
        /// 设备IP
        /// </summary>
        public string m_strDeviceIP = null;
	}
}
