namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject
{
    /// <summary>
    /// One DICOM series of a patient's study. Study date and time stay strings, so nothing here
    /// parses or checks them. Load status 0 means not uploaded and 1 means uploaded, and a new
    /// instance starts at 0.
    /// </summary>
    public class clsDicomSeriesInfo
    {
        /// <summary>
        /// 医院id
        /// </summary>
        public string m_strHjalririaID;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPatientID;
        /// <summary>
        /// 类型
        /// </summary>
        public string m_strCategory;
        /// <summary>
        /// 上载状态  0未载1已上载
        /// </summary>
        public int m_intLoadstatus;
        /// <summary>
        /// 设备类型
        /// </summary>
        public string m_strModality;
        /// <summary>
        /// 检查影像的唯一值
        /// </summary>
        public string m_strStudyuid;
        /// <summary>
        /// 检查影像的日期
        /// </summary>
        public string m_dtStudydate;
        /// <summary>
        /// 检查影像的时间
        /// </summary>
        public string m_dtStudytime;
        /// <summary>
        /// 序列的唯一值
        /// </summary>
        public string m_strSeriesuid;
        /// <summary>
        /// 序列的描述
        /// </summary>
        public string m_strSeriesdescription;
        /// <summary>
        /// 影像的顺序
        /// </summary>
        public string m_strSeriesnumber;
    }
}
