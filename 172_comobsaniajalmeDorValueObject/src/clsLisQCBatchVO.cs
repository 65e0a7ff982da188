/*
 * Serializable QC batch: work group, device, check item, control lot, reagent, method, wavelength,
 * rules, result unit, validity dates, operator and status.
 */
namespace com.obsania.jalmeDor.ValueObject 
{
	using System;	
	
	/// <summary>
	/// [中文简述]: LIS质控批VO
	/// </summary>


	[Serializable]
	public class clsLisQCBatchVO : clsJALMEDOR_BaseVO
	{
		public int m_intSeq ;
		public int m_intWorkGroupSeq ;
		public string m_strWorkGroupName ;
		public string m_strDeviceModel ;
		public string m_strDeviceId ;
		public string m_strDeviceName ;
		public string m_strCheckItemId ;
		public string m_strCheckItemName ;
		public string m_strSampleLotNo ;
		public string m_strSampleSource ;
		public string m_strSampleVendor ;
		public string m_strReagent ;
		public string m_strReagentBatch ;
		public string m_strCheckmethodName ;
		/// <summary>
		/// Wavelength is a double, so it reads 0 when never set.
		/// </summary>
		public double m_dblWaveLength ;
		public string m_strQCRules ;

		public string m_strResultUnit ;
		/// <summary>
		/// Begin and end are DateTime values and read DateTime.MinValue until assigned.
		/// </summary>
		public DateTime m_dtBegin ;
		public DateTime m_dtEnd ;
		public string m_strSummary ;
		public string m_strOperatorId;
		public string m_strOperatorName ;
		public DateTime m_dtModify ;
		public enmQCStatus m_enmStatus ;

		public string m_strSortNum;//{26842614-C07A-4C70-AD18-F3AA33536C2D}		

		public override string ToString()
		{
			// Displays the numeric sequence, so a batch with sequence 42 shows as "42" rather than
			// by any name.
			return (m_intSeq.ToString() ) ;
		}
		
		
	}
}
