using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// DicomStudies的摘要说明。
	/// </summary>
	[Serializable]
	public class clsDicomStudies: clsJALMEDOR_BaseVO
	{
		#region member
       
		///<summary>
		///检查Study实例UID
		///</summary>
        public string m_strStudyUID =null;
		///<summary>
		///门诊号
		///</summary>
        public string m_strPatientID =null;
		///<summary>
		///检查描述
		///</summary>
        public string m_strStudyDescription =null;
		///<summary>
		///检查日期
		///</summary>
        public string m_strStudyDate  =null;
		///<summary>
		///时间
		///</summary>
        public string m_strStudyTime  =null;
		///<summary>
		///PACS Study实例ID
		///</summary>
        public string m_strStudyID  =null;
		///<summary>
		///序列号
		///</summary>
		public string m_strAccessionNumber=null;
		#endregion
    }
}
