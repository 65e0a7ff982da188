/*
 * Order category record that names its source table, primary key, DLL and class, plus
 * display-type, charge and ordering settings for orders in that category.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsT_aid_bih_ordercate_VO:com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strORDERCATEID_CHR;
		public string m_strNAME_CHR;
		public string m_strDES_VCHR;
		public string m_strSOURCETABLE_VCHR;
		public string m_strTABLEPK_VCHR;
		public string m_strDLLNAME_VCHR;
		public string m_strCLASSNAME_VCHR;
		public string m_strOPRADD_VCHR;
		public string m_strOPRUPD_VCHR;
		/// <summary>
		/// m_intISATTACH_INT and m_intSelect have no initializer and start at 0, while
		/// m_strIsAttach holds a separate string form.
		/// </summary>
		public int m_intISATTACH_INT;
		public int m_intSelect;
		public string m_strIsAttach = "";
		public string m_strVIEWNAME_VCHR = "";
		public int m_intUSAGEVIEWTYPE = 0;
		public int m_intDOSAGEVIEWTYPE = 0;
		public int m_intExecuFrenquenceType = 0;
		/// <summary>
		/// Most ints here start at 0, but m_intChargeType and m_intSAMEORDER_INT start at 1 and
		/// m_intCHANGETYPE_INT starts at 2.
		/// </summary>
		public int m_intChargeType = 1;
		public int isControlMoney = 0;

		public int m_intAPPENDVIEWTYPE_INT = 0;
		public int m_intQTYVIEWTYPE_INT = 0;
		//医嘱合并时的排序号
		public int m_intORDERSEQ_INT = 0;
		public string m_strUSERCODE_VCHR = "";
		//自动提示属性
		public int m_intAUTOSHOW_INT = 0;
		public int m_intORDERSELECT_INT = 0;
		public int m_intSAMEORDER_INT = 1;
		public int m_intCHANGETYPE_INT = 2;
	}
}
