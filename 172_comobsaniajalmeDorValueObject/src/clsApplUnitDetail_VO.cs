/*
 * Serializable link between an application unit and one check item; print order defaults to -1
 * until set.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;	
	/// <summary>
	/// 申请单元检验项目明细
	/// </summary>
	[Serializable]
	public class clsApplUnitDetail_VO : clsJALMEDOR_BaseVO
	{
		public string strApplUnitID= null;	
		public string strCheckItemID= null;
		public int intPrintSeq= -1;		
	}
}
