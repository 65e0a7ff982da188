using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 退药医嘱实体
	/// </summary>
	[Serializable]
	public class clsRefundOrder_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 总金额
		/// </summary>
		public decimal m_dclAmount;

		/// <summary>
		/// 药品号
		/// </summary>
		public string m_strPChargeID = "";

		/// <summary>
		/// 药品号
		/// </summary>
		public string m_strChargeItemID = "";

		/// <summary>
		/// 药品名称
		/// </summary>
		public string m_strChargeItemName = "";

		/// <summary>
		/// 器械药品编号
		/// </summary>
		public string m_stcPChargeOrg = "";

		/// <summary>
		/// 单价
		/// </summary>
		public decimal m_dclUnitPrice;

		/// <summary>
		/// Datatime
		/// </summary>
		public DateTime m_dtmCreateDate = DateTime.MinValue;

		/// <summary>
		/// 发药标志位
		/// </summary>
		public int m_intPutMedFlag;

		/// <summary>
		/// 是否执行
		/// </summary>
		public int m_intFlag;

		/// <summary>
		/// 执行次数
		/// </summary>
		public int m_intExecTimes;

		/// <summary>
		/// 执行单
		/// </summary>
		public string m_strOrderExecID = "";

		/// <summary>
		/// 成本份数
		/// </summary>
		public decimal m_dclDosAge;

		/// <summary>
		/// 医嘱号
		/// </summary>
		public string m_strOrderID = "";

		/// <summary>
		/// 计费项目
		/// </summary>
		public string m_strItemCode = "";

		/// <summary>
		/// This field starts empty, like the other text fields. m_strPChargeID and
		/// m_strChargeItemID carry the same summary, so go by how each is filled. m_dtmCreateDate
		/// starts at DateTime.MinValue.
		/// </summary>
		public string m_strInjection = "";

		/// <summary>
		/// 药品取药序号
		/// </summary>
		public string m_strRecipeno2 = "";
	}
}
