/*
 * Summarizes one confirmation record for an employee, with who confirmed it and when. The medicine
 * and other sums are separate decimals that start at 0, while age and date are kept as strings.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsOPConfirmHjalririaEmp_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsOPConfirmHjalririaEmp_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strEmpNO=string.Empty;
		public string m_strEmpName=string.Empty;
		public string m_strAge=string.Empty;
		public string m_strDeptName=string.Empty;
		public string m_strConfirmEmpID=string.Empty;
		public string m_strConfirmEmpName=string.Empty;
		public decimal m_decMedSum=0;
		public decimal m_decOthSum=0;
		public string m_strConfirmDate=string.Empty;
	}
}
