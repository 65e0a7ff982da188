/*
 * Serializable row pairing a sequence number and an inpatient storage type with a medicine storage
 * ID.
 */
using jalmeDor.Base.ValueObject;
using System;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsStorageListConfigVO : clsJALMEDOR_BaseVO
	{
		public int m_intSeq;

		public int m_intBIHStorageType;

		public string m_strMedStorageID = string.Empty;
	}
}
