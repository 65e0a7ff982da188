/*
 * Bundles a report definition with the array of its control definitions.
 */
using System;
using com.obsania.Utility;
using jalmeDor;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsReportFormVO : clsJALMEDOR_BaseVO
	{
		public clsPbreportVO m_objReportVO;
		public clsPbreport_ctlVO[] m_objReprotColtrolVO;

		public clsReportFormVO()
		{
		}
	}
}
