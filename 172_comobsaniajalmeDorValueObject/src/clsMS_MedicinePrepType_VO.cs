/*
 * Serializable record of three public string fields. The empty constructor sets nothing, so each
 * field starts null.
 */
using System ;
using System.Xml.Serialization ;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 功能	: 药品制剂类型信息封装类
	/// </summary>
	[Serializable]
	public class clsMS_MedicinePrepType_VO:clsJALMEDOR_BaseVO
	{
		

		// 制剂类型ID
		public string m_strMedicinePrepTypeID;
		// 制剂类型名称
		public string m_strMedicinePrepName;
		// 类型标记
		public string m_strTypeFlag;

		public clsMS_MedicinePrepType_VO()
		{
		}
	}
}
