/*
 * Serializable per-item parameters for a QC sample lot: AVG, SD and CV values.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;
	
	/// <summary>
	/// [中文简述]: LIS质控样本批号参数VO
	/// </summary>
	[Serializable]
	public class clsLisQCSampleLotParaVO : clsJALMEDOR_BaseVO
	{
		public string m_strCheckItemId;
		public int m_intQCSmplotSeq;

		public double m_dblAVG;
		public double m_dblSD;
		public double m_dblCV;

	}
}
