using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 领用明细VO
	/// </summary>
    [Serializable]
	public class clsMedStoreMedApplDe_VO:clsJALMEDOR_BaseVO
	{
		public clsMedicine_VO m_objMedicine=null;//药品代码
		public clsUnit_VO m_objUnit=null;//优先单位

		public string m_strMedApplID=null;//药品库房管理_订单表编号 主键
		public string m_strMedApplDeID=null;//药品库房管理_订单表详细编号 主键
		public string m_strSysLotNo=null;//系统批号
		public string m_strRowNo=null;//行编号

		public string m_strApplDate=null;
		/// <summary>
		/// The quantity is a decimal, so fractional amounts are allowed; it starts at 0.
		/// </summary>
		public decimal m_decQty=0;//数量

	}
}
