using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// lis接口
	/// </summary>
	[Serializable]
	public class clsLisDeviceModel_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 设备型号ID
		/// </summary>
		 public string m_strModelID ;
		/// <summary>
		/// 设备型号名称
		/// </summary>
		 public string m_strModelName ;
		/// <summary>
		/// 检验报告标题 默认 CHEMISTRY REPORT
		/// </summary>
		 public string m_strReportTitle;
		/// <summary>
		/// 标准代码ID1
		/// </summary>
		 public string m_strSTDCode1 ;
		/// <summary>
		/// 标准代码ID2
		/// </summary>
		 public string m_strSTDCode2 ;
		/// <summary>
		/// 供应商ID
		/// </summary>
		 public string m_strVendorID ;
		/// <summary>
		/// 设备型号分类实体
		/// </summary>
		 public clsLisDeviceCategory_VO m_objDeviceCategory ; 
	}
}
