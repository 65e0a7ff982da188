/*
 * Serializable query criteria for QC batches: batch and work group sequences, check item, device,
 * sample lot number and a date range.
 */
using System;


namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsLisQCBatchSchVO : clsJALMEDOR_BaseVO
	{
		public clsLisQCBatchSchVO()
		{
		}	
		
		public int m_intQCBatchSeq;
		public int m_intWorkGroupSeq;
		public string m_strQCCheckItem;
		public string m_strQCDevice;
		public string m_strQCSampleLotNO;
		public DateTime m_datQueryBegin;
		public DateTime m_datQueryEnd;
	}

}
