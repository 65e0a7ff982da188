using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// DicomPatients的摘要说明。
	/// </summary>
	[Serializable]
	public class clsDicomPatients: clsJALMEDOR_BaseVO
	{
		#region member
       
		///<summary>
		///门诊号
		///</summary>
        public string m_strPatientID =null ;
		///<summary>
		///病人姓名
		///</summary>
        public string m_strName =null;
		///<summary>
		///出生日期
		///</summary>
        public string m_strDOB =null ;
		

		#endregion
    }
}
