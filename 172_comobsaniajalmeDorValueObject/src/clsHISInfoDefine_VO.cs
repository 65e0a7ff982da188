using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsHISInfoDefine_VO  
	/// </summary>
	[Serializable]
	public class clsHISInfoDefine_VO:clsJALMEDOR_BaseVO
	{
		#region member
       
		///<summary>
		///医院名称
		///</summary>
		public string m_strHJALRIRIA_NAME_CHR;
		///<summary>
		///医院地址
		///</summary>
		public string m_strADDRESS_VCHR;
		///<summary>
		///医院电话
		///</summary>
		public string m_strPHONE_NUMBER_CHR;
		///<summary>
		///电话号码
		///</summary>
		public string m_strPHONE_NUMBER2_CHR;
		///<summary>
		///邮政编码
		///</summary>
		public string m_strZIP_CHR;
		///<summary>
		///备注
		///</summary>
		public string m_strMEMO_VCHR;

		#endregion
	}
}
