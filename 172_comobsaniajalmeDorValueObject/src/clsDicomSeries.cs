using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// DicomSeries的摘要说明。
	/// </summary>
	[Serializable]
	public class clsDicomSeries: clsJALMEDOR_BaseVO
	{
		#region member
       
		///<summary>
		///Series实例UID
		///</summary>
		public string m_strSeriesUID=null;

		///<summary>
		///检查Study实例UID
		///</summary>
		public string m_strStudyUID  =null;

		///<summary>
		///序列Series描述
		///</summary>
		public string m_strSeriesDescription  =null;

		///<summary>
		///检查类型
		///</summary>
		public string m_strModality =null ;

		///<summary>
		///序列号
		///</summary>
		public string m_strSeriesNumber =null;

		#endregion
 
	}
}
