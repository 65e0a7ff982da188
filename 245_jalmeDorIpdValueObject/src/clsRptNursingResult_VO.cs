/*
 * Serializable set of ten integer counts for a nursing report. All start at zero until the caller
 * fills them.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsRptNursingResult_VO : clsJALMEDOR_BaseVO
	{
		public int m_intOnNum;

		public int m_intInNum;

		public int m_intOutNum;

		public int m_intTranInNum;

		public int m_intTranOutNum;

		public int m_intNursingClass1;

		public int m_intStateNum;

		public int m_intDeadNum;

		public int m_intOPNum;

		public int m_intGourdNum;
	}
}
