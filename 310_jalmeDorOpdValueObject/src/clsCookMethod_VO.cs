using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
	/// <summary>
	/// 菜谱对象
	/// </summary>
	[System.Serializable]
	public class clsCookMethod_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// All three fields start as empty strings rather than null.
		/// </summary>
		public string m_strCookMethodID = "";				    //菜谱编号
		public string m_strCookMethodName = "";				    //菜谱名称
        public string m_strMNemonic = "";				        //助记码
	}
}
