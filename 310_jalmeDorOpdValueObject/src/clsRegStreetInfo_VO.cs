using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
	/// <summary>
	/// 挂号街道信息VO
	/// </summary>
	[Serializable]
	public class clsRegStreetInfo_VO : clsJALMEDOR_BaseVO
	{
		public string m_strStreetID;		//街道ID streetinfoid_chr
		public string m_strNumber;		//编号 number_chr
		public string m_strPosition;		//街道名称 position_chr
		public int m_intStatus;			//状态 status_int
		public DateTime m_dtmCreate;		//创建时间
	}
}
