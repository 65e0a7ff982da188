/*
 * Serializable record, derived from clsJALMEDOR_BaseVO, marking a department by code and name with
 * a special tag.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsSpecialDept : 	clsJALMEDOR_BaseVO
	{
		public clsSpecialDept()
		{

		}

		#region 数据成员

		public int			m_intSERIAL_NO;			// 编码
		public string		m_strDEPTCODE;			// 科室代码
		public string		m_strDEPT_NAME;			// 科室名称
		public string		m_strSPCIALTAG;			// 特殊标记

		#endregion
	}
}
