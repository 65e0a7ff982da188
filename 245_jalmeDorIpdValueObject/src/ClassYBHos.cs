/*
 * Four serializable value objects that carry card and bank payment data, each deriving from
 * clsJALMEDOR_BaseVO and holding only public fields with no logic or validation. Every string
 * field starts as string.Empty and every decimal as 0, so a fresh instance never gives null from
 * these fields unless a caller assigns null. clsBihCharge_VO holds one reference each to
 * clsYYTVO_ICBC, clsYYTVO_TELTEVAN and clsYYTVO_CCBUNIONPAY, so those three travel inside a charge
 * record when it is serialized.
 */
using System;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsYYTVO_ICBC 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsYYTVO_ICBC : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strCardNO = string.Empty;
		/// <summary>
		/// Decimal keeps money in exact base-10 form, and 0 is also what an untouched instance
		/// reports, so a real zero cannot be told apart from a value that was never set.
		/// </summary>
		public decimal m_decMoney = 0;
		public string m_strJsh = string.Empty;
		public string m_strCardFlag = string.Empty;
		public string m_strCert = string.Empty;
		public string m_strName = string.Empty;
		public string m_strSex = string.Empty;
		public string m_strYBNO = string.Empty;
		public decimal m_decBalance = 0;
		public string m_strPatNO = string.Empty;
		/// <summary>
		/// The date is kept as free text, so no format is checked here and any parsing is left to
		/// the reader of the field.
		/// </summary>
		public string m_strDate = string.Empty;
		public string m_strHint = string.Empty;
		public string m_strCounterNO = string.Empty;
		public string m_strIP = string.Empty;
		public string m_strEmpID = string.Empty;
		public string m_strBankRegID = string.Empty;
		public string m_strBankName = string.Empty;
		public string m_strintfaceBank = string.Empty;
	}

	/// <summary>
	/// clsYYTVO_TELTEVAN 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsYYTVO_TELTEVAN : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strRybh = string.Empty;
		public decimal m_decBalance = 0;
		public string m_strYBNO = string.Empty;
		public string m_strIDCard = string.Empty;
		public string m_strSex = string.Empty;
		public string m_strName = string.Empty;
		public string m_strCardNO = string.Empty;
		public string m_strAvailableDate = string.Empty;
		public string m_strBanker = string.Empty;
		public string m_strTAC = string.Empty;
		public string m_strCTC = string.Empty;
		public string m_strTID = string.Empty;
		public string m_strTTC = string.Empty;
		public string m_strKEYVER = string.Empty;
		public string m_strKEYINDEX = string.Empty;
		/// <summary>
		/// The amount is held apart from m_decBalance, and nothing in the class ties the two
		/// together.
		/// </summary>
		public decimal m_decMoney = 0;
		public string m_strShh = string.Empty;
		public string m_strZdh = string.Empty;
		public string m_strJylsh = string.Empty;
		public string m_strJypch = string.Empty;
		public string m_strJypjh = string.Empty;
		public string m_strHint = string.Empty;
		public string m_strEmpNO = string.Empty;
		public string m_strCounterNO = string.Empty;
		/// <summary>
		/// Kept as a string like the other time fields, so its format is not enforced.
		/// </summary>
		public string m_strChargeTime = string.Empty;
	}

	/// <summary>
	/// clsYYTVO_CCBXJ 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsYYTVO_CCBXJ : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strBank = string.Empty;
		public string m_strXJH = string.Empty;
		public string m_strEmpID = string.Empty;
		public string m_strEmpNO = string.Empty;
		/// <summary>
		/// Amount and count come in two pairs, the second marked by a trailing 1, and the class
		/// gives no rule linking the pairs.
		/// </summary>
		public decimal m_decAmount = 0;
		public decimal m_decNum = 0;
		public decimal m_decAmount1 = 0;
		public decimal m_decNum1 = 0;
		public string m_strRecTime = string.Empty;
		public string m_strCounterNO = string.Empty;
	}

	/// <summary>
	/// clsYYTVO_CCBUNIONPAY 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsYYTVO_CCBUNIONPAY : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strCardNO = string.Empty;
		public decimal m_decChargeSum = 0;
		public string m_strBankNO = string.Empty;
		public string m_strBankName = string.Empty;
		public string m_strLsh = string.Empty;
		public string m_strPch = string.Empty;
		public string m_strSqh = string.Empty;
		public string m_strCkh = string.Empty;
		public string m_strZdh = string.Empty;
		public string m_strShh = string.Empty;
		public string m_strChargeTime = string.Empty;
		public string m_strHbzzdm = string.Empty;
		public string m_strEmpID = string.Empty;
		public string m_strEmpNO = string.Empty;
		public string m_strTermID = string.Empty;
		public string m_strHjalririaName = string.Empty;
		/// <summary>
		/// The same two amount and count pairs and m_strRecTime appear in clsYYTVO_CCBXJ, but the
		/// classes share no type for them beyond the common base.
		/// </summary>
		public decimal m_decAmount = 0;
		public decimal m_decNum = 0;
		public decimal m_decAmount1 = 0;
		public decimal m_decNum1 = 0;
		public string m_strRecTime = string.Empty;
	}
}
