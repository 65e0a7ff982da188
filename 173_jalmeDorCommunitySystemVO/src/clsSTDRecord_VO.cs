/*
 * Holds one record as serializable public fields on the shared base value object, with no
 * behaviour. Most coded values appear twice, as an int field followed by a string of the same
 * stem, and the class never fills one from the other. Birth, illness, examination and report dates
 * are DateTime and start at DateTime.MinValue, while the modify date is a string.
 */
using System;

using jalmeDor;
namespace jalmeDor.CommunitySystemVO
{
	/// <summary>
	/// STDRecord_VO实体类
	/// 创建日期：2010-12-29
	/// </summary>
	[Serializable]
	public class clsSTDRecord_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 私有变量及属性
		public long m_lngSEQID_INT;
	
		public string m_strPATIENTID_CHR;
	
		public int m_intSTDTYPE_INT;
	
		public string m_strPATIENTNAME_VCHR;
	
		public string m_strKIDPARENTNAME_VCHR;
	
		public int m_intISPROVICEHERE_INT;

		public string m_strISPROVICEHERE;
	
		public string m_strTOWNORSTREET_VCHR;
	
		public int m_intPATIENTSEX_INT;

		public string m_strPATIENTSEX;
	
		public DateTime m_strBIRTHDAY_DAT;
	
		/// <summary>
		/// Age is a number plus a separate int unit field; this class does not combine or validate
		/// the two.
		/// </summary>
		public int m_intREALAGE_INT;
	
		public int m_intREALAGEUNIT_INT;
	
		public DateTime m_strILLDATE_DAT;
	
		public DateTime m_strEXAMINEDATE_DAT;
	
		public string m_strREPORTORG_VCHR;
	
		public string m_strREPORTOR_CHR;

		public string m_strREPORTOR;
	
		public DateTime m_strREPORTDATE_DAT;
	
		public int m_intSTATUS_INT;
	
		public int m_intILLIN_INT;

		public string m_strILLIN;
	
		public int m_intMARRYSTATU_INT;

		public string m_strMARRYSTATU;
	
		public int m_intWORKTYPE_INT;

		public string m_strWORKTYPE;
	
		public int m_intCULTURETYPE_INT;

		public string m_strCULTURETYPE;
	
		public int m_intMAINEXAMINEBY_INT;

		public string m_strMAINEXAMINEBY;
	
		public int m_intVIRUSTYPE_INT;

		public string m_strVIRUSTYPE;
	
		public DateTime m_datrecorddate_dat;
	
		public int m_intSICKCOMEFROM_INT;

		public string m_strSICKCOMEFROM;

		public string m_strModifyID;

		public string m_strModifyName;

		public string m_strModifyDate;
		#endregion
	}
}
