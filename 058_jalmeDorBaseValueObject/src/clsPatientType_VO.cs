/*
 * Serializable patient type record with ID, name, limits and a discount ratio that starts at 1;
 * its string form is its name.
 */
using System;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// 病人类型VO
	/// </summary>
	[Serializable]
	public class clsPatientType_VO: clsJALMEDOR_BaseVO
	{
		/// <summary>病人类型</summary>
		public string          m_strPayTypeID;
		/// <summary>病人类型名称</summary>
		public string          m_strPayTypeName;
		public string          m_strMemo;
		public decimal         m_decRecipeLimit;
		/// <summary>床位费限额</summary>
		public decimal         m_decBedFeeLimit;
		/// <summary>比例</summary>
		public decimal         m_decDiscount = 1;
		/// <summary>医保类型编码</summary>
		public string m_strPayTypeNo;

		/// <summary>
		/// Returns the name field as is, so an object whose name was never assigned yields null,
		/// since that field has no default.
		/// </summary>
		public override string ToString()
		{
			return m_strPayTypeName;
		}
	}
}
