/*
 * Holds one settlement row for a patient and registration, with three double amounts, type and
 * flag ints, and clearing operator, date and invoice data. Its m_strPAYMONEYID_CHR has the same
 * name as the fields in the charge-line and pay/prepay map objects. The trailing name fields are
 * not table columns.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsT_opr_bih_paymoney_VO：结帐表
	/// (本类为辅助类,无数据表与之对应)
	/// </summary>
	/// 
	[Serializable]
	public class clsT_opr_bih_paymoney_VO:clsJALMEDOR_BaseVO
	{
		public string m_strPAYMONEYID_CHR;
		public string m_strPATIENTID_CHR;
		public string m_strREGISTERID_CHR;
		public string m_strAREAID_CHR;
		public string m_strCREATOR_CHR;
		public string m_strCREATE_DAT;
		public int m_intSQUARETYPE_INT;
		public double m_dblYSMONEY_DEC;
		public double m_dblBJMONEY_DEC;
		public int m_intTARGETFLAG_INT;
		public double m_dblCBMONEY_DEC;
		public string m_strCLEARACTID_CHR;
		public string m_strCHEARACT_DAT;
		public string m_strCLEARINV_VCHR;
		public int m_intBALANCETOTYPE_INT;
		//非表字段
		public string m_strPatientName = "";
		public string m_strAreaName = "";
		public string m_strCreatorName = "";
		public string m_strSquareTypeName = "";
		public string m_strTargetFlagName = "";
		public string m_strClearActName = "";
		public string m_strBalanceTOTypeName = "";
	}
}
