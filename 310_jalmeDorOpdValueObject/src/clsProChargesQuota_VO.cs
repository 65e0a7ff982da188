using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
	/// <summary>
	/// Serializable, so every field below is part of the serialized shape.
	/// </summary>
	[Serializable]
	public class clsProChargesQuota_VO:clsJALMEDOR_BaseVO
	{
	
	
		//定义数据库字段
		public string m_strPcqCode;//限额费用代码
		public string m_strPcqName;//限额费用名称
		public float m_fltPcqMoney;//限额金额
		public int m_intFlag;//是否注销
		public int m_intStatus;//数据状态

    

		
 
		public clsProChargesQuota_VO()
		{
			
		}
	}
}
