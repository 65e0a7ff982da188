/*
 * Carries one order execution line for charging, with dosage, amount, unit price, total money,
 * execution count and insurance fields, plus order, item and department identifiers.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{

    /// <summary>
    /// clsPatchOrderVO 的摘要说明。
    /// </summary>
	[Serializable]
	public class  clsPatchOrder_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public clsPatchOrder_VO()
		{
		}
		public decimal m_dclDosage = 0;
		public int m_intIsPut = 0;    // 是否执行 0 为未执行     1为已执行
		public decimal m_dclUnitPrice = 0; // 每次执行主标项目说对应的单价 临时医嘱是该项目的单价 长期医嘱为单价×执行次数 为总价
		public decimal m_dclAmount = 0;
		/// <summary>
		/// The total is stored, not computed, so nothing here keeps it equal to the unit price
		/// times the amount.
		/// </summary>
		public decimal m_dclTotolMoney   = 0;
		public int m_intIPCharge = 0; // 是否已经向医保平台提交 1表示已经提交    0 或 不存在该项数据表示未提交
		public int  m_intExecTime = 0 ; //'执行的次数
		public decimal   m_dclPackQTY = 0 ; //剂量系数
		public bool m_blnDeptChangeFlag = false;    //执行科室变化标志

		public string m_strOrderID = string.Empty;                // 医嘱ID
		public string m_strChargeItem = string.Empty;             // 药品ID
		public string m_strMedName = string.Empty;                // 药品名称
		public string m_strOrderExecID = string.Empty;            // 执行ID
		public string m_strDeptID = string.Empty;
		public string m_strDeptName = string.Empty;
		public int m_intExecType = 1;
		/// <summary>
		/// Stays at DateTime.MinValue until a real execution date is assigned.
		/// </summary>
		public DateTime m_dtmExecDate = DateTime.MinValue;
		public string m_strItemIPCalcType = string.Empty;         // 药品医保算法
		public string m_strItemIPInvType = string.Empty;          // 药品医保项目的自负比
		public string m_strMedinceId = string.Empty;              // 药品医保项目标识
        public string m_strSpec = string.Empty;//药品规格
	}
}
