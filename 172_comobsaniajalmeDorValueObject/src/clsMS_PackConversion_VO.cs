/*
 * Describes a pack conversion: the pack amount and unit, a conversion value, the base unit and the
 * pack price.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsMS_PackConversion_VO: clsJALMEDOR_BaseVO
	{
		public double m_dblPackAmount = 0; 
		public string m_strPackUnit = string.Empty; 
		public double m_dblPackConvert = 0;
		/// <summary>
		/// This is the only decimal here; combining it with the double fields needs an explicit
		/// cast.
		/// </summary>
		public decimal m_dcmPackPrice=0;
		public string m_strUnit = string.Empty; 

		public clsMS_PackConversion_VO()
		{ }

	}
}
