using System;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
	/// Totals for one intake/output sheet. Every figure is text with a parallel XML string. All
	/// fields start as string.Empty, so an unfilled total reads as empty, never null. Nothing in
	/// this class computes the totals from the hourly records held beside it in
	/// clsEMR_IntakeAndOutputVolumeDataInfo.
	/// </summary>
	[Serializable]
	public class clsEMR_IntakeAndOutputVolumeSum : clsTrackRecordContent
	{																                                           
        /// <summary>
        /// 总小便量
        /// </summary>
		public string m_strALLURINE = string.Empty;   
        /// <summary>
        /// 总小便量XML
        /// </summary>
		public string m_strALLURINEXML = string.Empty;   
        /// <summary>
        /// 总排出量
        /// </summary>
		public string m_strALLOUTPUT = string.Empty;   
        /// <summary>
        /// 总排出量XML
        /// </summary>
		public string m_strALLOUTPUTXML = string.Empty;						
        /// <summary>
        /// 平均比重
        /// </summary>
		public string m_strSPECIFICGRAVITY = string.Empty;   
        /// <summary>
        /// 平均比重XML
        /// </summary>
		public string m_strSPECIFICGRAVITYXML = string.Empty;   
        /// <summary>
        /// 总摄入量
        /// </summary>
		public string m_strALLINTAKE = string.Empty;   
        /// <summary>
        /// 总摄入量XML
        /// </summary>
		public string m_strALLINTAKEXML = string.Empty;     
	}// end of clsEMR_IntakeAndOutputVolumeSum

    /// <summary>
    /// 病历容器内容VO(各种病历)
    /// </summary>
    [Serializable]
    public class clsEMR_IntakeAndOutputVolumeDataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 每小时记录内容数组
        /// </summary>
        public clsEMR_IntakeAndOutputVolumeValue[] m_objRecordArr;
        /// <summary>
        /// 每小时汇总信息
        /// </summary>
        public clsEMR_IntakeAndOutputVolumeSum[] m_objSummaryInfo;
    }// end of clsEMR_IntakeAndOutputVolumeDataInfo
} // end of namespace jalmeDor.Emr.ValueObject
