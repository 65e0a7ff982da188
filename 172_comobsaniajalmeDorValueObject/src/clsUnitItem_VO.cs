using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsUnit的摘要说明。
	/// </summary>
	[Serializable]
	public class clsUnitItem_VO:clsJALMEDOR_BaseVO
	{
		//单位组合编码
		public string m_strUnitcode;
		//组合名称
		public string m_strUnitname;
		//组合价格
		public decimal m_decPrice;
		//默认费用归属
		public string m_strFeeclass;
		//单位类型 1"公司",2"互动联盟",3"健康商城"
		public int m_intClass;
		//排序
		public int m_intDisporder;
		//备注
		public string m_strNote;
		//份数
		public int m_intInstflag;
	}
}
