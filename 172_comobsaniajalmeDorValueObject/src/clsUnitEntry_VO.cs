using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// PE_UnitEntry的摘要说明。
	/// </summary>
	[Serializable]
	public class clsUnitEntry_VO:clsJALMEDOR_BaseVO
	{
		public string m_strUnitcode;	//单位组合编码
		public string m_strGroupcode;	//项目分组编码
		/// <summary>
		/// A plain int; values other than 1 and 2 are not rejected here.
		/// </summary>
		public int m_intFlag;			//类型 1类别 2项目
		public string m_strGroupname;	//项目分组名称

	}
}
