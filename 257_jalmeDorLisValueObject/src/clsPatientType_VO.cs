/*
 * Serializable pay type record with amounts and limits kept as decimals.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
		[Serializable()]
		public class clsPatientType_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
		{
			public string m_strPayTypeID;
			public string m_strPayTypeName;
			/// <summary>
			/// Starts at 1 rather than the decimal default of 0.
			/// </summary>
			public decimal m_decDiscount=1;
			public string m_strMemo;
			public decimal m_decRecipeLimit;
			public decimal m_decBedFeeLimit;
			public string m_strPayTypeNo; //支付方式编码
			/// <summary>
			/// Returns only the pay type name, which is null until set.
			/// </summary>
			public override string ToString()
			{
				return m_strPayTypeName;
			}
        }
	}
