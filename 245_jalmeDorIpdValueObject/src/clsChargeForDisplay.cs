/*
 * Serializable display row for one charge line. It holds order and charge identifiers, an item
 * code and name, and price, drawn amount and money as doubles. It also has integer type and flag
 * fields, a nested clsORDERCHARGEDEPT_VO, and medical-insurance limit properties.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 该类需与 clsChargeItem.cs 一致(字段类型、顺序)
	/// </summary>
	[Serializable]
	public class clsChargeForDisplay
	{
		public string strOrderID = "";

		public string m_strSeq_int = "";

		public string m_strChargeID = "";

		public string m_strITEMCODE_VCHR = "";

		public string m_strName = "";

		public double m_dblPrice;

		/// <summary>
		/// m_intType starts at 1 and m_intCONTINUEUSETYPE_INT starts at -1, so a new instance is
		/// not all zeros.
		/// </summary>
		public int m_intType = 1;

		public int m_intCONTINUEUSETYPE_INT = -1;

		public double m_dblDrawAmount;

		public double m_dblMoney;

		public double m_dblTotalDiffMoney;

		public int m_intIsContinueOrder;

		/// <summary>
		/// m_strIsYB holds an int, not a string.
		/// </summary>
		public int m_strIsYB;

		public clsORDERCHARGEDEPT_VO m_objORDERCHARGEDEPT_VO;

		public int m_intITEMSRCTYPE_INT;

		public string m_strNoqtyFLag = "";

		public string m_strYBClass = "";

		public string m_strOrdercateid_chr = "";

		public string m_strClacarea_chr = "";

		public string m_strClacareaName_chr = "";

		public string m_strSPEC_VCHR = "";

		public string m_strUNIT_VCHR = "";

		public int m_intIPNOQTYFLAG_INT;

		public int m_intIFSTOP_INT;

		/// <summary>
		/// Only strYBLimitDesc has an initializer. strYBLimitResult and strYBLimitNum start null,
		/// and intYBLimit and MediItemType start at 0.
		/// </summary>
		public string strYBLimitDesc { get; set; } = "";

		public int intYBLimit
		{
			get;
			set;
		}

		public string strYBLimitResult
		{
			get;
			set;
		}

		public string strYBLimitNum
		{
			get;
			set;
		}

		public int MediItemType
		{
			get;
			set;
		}
	}
}
