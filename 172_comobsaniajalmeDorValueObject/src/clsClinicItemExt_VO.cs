/*
 * Serializable record, derived from clsJALMEDOR_BaseVO, that carries a clinic item's class code
 * and name, four integer flags and a special tag as public fields.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:iCROrderstatus 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsClinicItemExt_VO : clsJALMEDOR_BaseVO
	{
		#region 列名量

		public string	m_strCLASS_CODE		;
		public string	m_strItemName		;		//项目名称
        public int m_intISTOORDER;
        public int m_intISDOSAGE;
        public int m_intISFREQ;
        public int m_intISUSAGE;
        public string m_strSPECIALTAG;
		#endregion
	}
}
