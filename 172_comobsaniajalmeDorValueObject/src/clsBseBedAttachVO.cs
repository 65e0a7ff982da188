/*
 * Holds one item attached to a bed: its price, charge and stop flags, and who created or last
 * changed it and when. Each property is a plain get/set over a private field with no checks. The
 * class is serializable and derives from clsJALMEDOR_BaseVO, so these private fields are carried
 * when an instance is serialized.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsBseBedAttachVO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsBseBedAttachVO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// None of these fields has an initializer, so the ints and ItemPrice start at 0 and the
		/// strings start at null, not "".
		/// </summary>
		int m_seq;
		string m_bedId;
		string m_itemId;
		/// <summary>
		/// ChargeFlag and IfStop accept any int; this class enforces no range or meaning.
		/// </summary>
		int m_chargeFlag;
		int m_ifStop;
		string m_createBy;
		string m_createDate;
		string m_modifyBy;
		string m_modifyDate;
		string m_itemCode;
		string m_itemName;
		decimal m_itemPrice;

		public int Seq
		{
			get{return m_seq;}
			set{
				m_seq = value;}
		}
		public string BedId
		{
			get{return m_bedId;}
			set{m_bedId = value;}
		}
		public string ItemId
		{
			get{return m_itemId;}
			set{m_itemId = value;}
		}
		public int ChargeFlag
		{
			get{return m_chargeFlag;}
			set{m_chargeFlag = value;}
		}
		public int IfStop
		{
			get{return m_ifStop;}
			set{m_ifStop = value;}
		}
		public string CreateBy
		{
			get{return m_createBy;}
			set{m_createBy = value;}
		}
		public string CreateDate
		{
			get{return m_createDate;}
			set{m_createDate = value;}
		}
		public string ModifyBy
		{
			get{return m_modifyBy;}
			set{m_modifyBy = value;}
		}
		public string ModifyDate
		{
			get{return m_modifyDate;}
			set{m_modifyDate = value;}
		}
		public string ItemCode
		{
			get{return m_itemCode;}
			set{m_itemCode = value;}
		}
		public string ItemName
		{
			get{return m_itemName;}
			set{m_itemName = value;}
		}
		/// <summary>
		/// Uses decimal, unlike the double amounts in the billing objects here, so the price keeps
		/// its exact decimal digits.
		/// </summary>
		public decimal ItemPrice
		{
			get{return m_itemPrice;}
			set{m_itemPrice = value;}
		}
	}
}
