using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// DicomImages的摘要说明。
	/// </summary>
	[Serializable]
	public class clsDicomImages:clsJALMEDOR_BaseVO
	{
		#region member
       
		///<summary>
		///影响Instance实例UID
		///</summary>
        public string m_strInstanceUID =null;
		///<summary>
		///Series实例UID
		///</summary>
        public string m_strSeriesUID =null;
		///<summary>
		///影像对象
		///</summary>
        public object m_objImage =null;
		///<summary>
		///实例号
		///</summary>
        public string m_strInstanceNo =null;
		///<summary>
		///影像号
		///</summary>
        public string m_strImageNumber =null;
		///<summary>
		///影像对象（小）
		///</summary>
        public object m_objSmallImage =null;
		#endregion
	}
}
