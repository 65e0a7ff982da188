using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
	/// <summary>
	/// 传染病报卡预留方法 Value Object
	/// </summary>
	[System.Serializable]
	public class clsInfectionConfig_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// seqId object
		/// </summary>
		public int m_intseqid_int;
		/// <summary>
		/// 传染病配置信息
		/// </summary>
		public int m_intinfectiontypeid_int;
		/// <summary>
		/// 感染病的报卡类别
		/// </summary>
		public string m_stroperaname_vchr;
		/// <summary>
		/// 报卡处理dll名字
		/// </summary>
		public string m_strdllname_vchr;
		/// <summary>
		/// 报卡处理命名空间
		/// </summary>
		public string m_strnamespace_vchr;
		/// <summary>
		/// 报卡处理方法
		/// </summary>
		public string m_strmethodname_vchr;
		/// <summary>
		/// 报卡处理位置
		/// </summary>
		public int m_intoprtype_int;
		/// <summary>
		/// 报卡处理方法所属序号
		/// </summary>
		public int m_intoprorder_int;
		/// <summary>
		/// 有效状态
		/// </summary>
		public int m_intstatus_int; 
	}
}
