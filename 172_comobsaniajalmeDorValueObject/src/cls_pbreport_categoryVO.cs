/*
 * Describes a report category by its sequence, name and parent sequence number.
 */
using System;
using com.obsania.Utility;
using jalmeDor;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class cls_pbreport_categoryVO : clsJALMEDOR_BaseVO
	{
		public int m_intSEQ_INT;
		public string m_strCATENAME_VCHR;
		public int m_intPARENTSEQ_INT;

		public cls_pbreport_categoryVO()
		{
		}
	}
}
