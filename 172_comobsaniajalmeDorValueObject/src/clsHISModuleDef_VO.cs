using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsHISModuleDef_VO  的摘要说明。
	/// </summary>
	[Serializable]
	public class clsHISModuleDef_VO:clsJALMEDOR_BaseVO
	{
		#region member
       
		///<summary>
		///模块ID
		///</summary>
		public string m_strModuleID="";
		///<summary>
		///中文名称
		///</summary>
		public string m_strModuleName="";
		///<summary>
		///英文名称
		///</summary>
		public string m_strEngName="";
		///<summary>
		///拼音简称
		///</summary>
		public string m_strPYCode="";
		///<summary>
		///五笔简称
		///</summary>
		public string m_strWBCode="";

		#endregion
	}
}
