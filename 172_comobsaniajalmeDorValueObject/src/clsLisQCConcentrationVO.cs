/*
 * Serializable link between a QC batch and a concentration level, with the device sample ID and
 * that level's AVG, SD and CV values.
 */
using System;


namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// [中文简述]: LIS质控配置关联项目VO
	/// </summary>
	[Serializable]
	public class clsLisQCConcentrationVO : clsJALMEDOR_BaseVO
	{
	
		public int m_intQCBatchSeq;
		public int m_intConcentrationSeq;
		public string m_strConcentration;
		public string m_strDeviceSampleId;

		public double m_dblAVG;
		public double m_dblSD;
		public double m_dblCV;
		public enmQCStatus m_enmStatus ;
	}
}
