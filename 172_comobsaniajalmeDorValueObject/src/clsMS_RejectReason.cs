/*
 * Holds a rejection reason with an ID, description and sort number.
 */
using System;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsMS_RejectReason: clsJALMEDOR_BaseVO
	{
		public int m_intREASONID_INT;
		public string m_strREASONDESC_VCHR = string.Empty;
		public int m_intSORTNUM_INT;
		/// <summary>
		/// Returns the description, which is what list controls display.
		/// </summary>
		public override string ToString(){
		 return m_strREASONDESC_VCHR;
		}
		public clsMS_RejectReason()
		{ }

	}
}
