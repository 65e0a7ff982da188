using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// St360检验结果(不含PCT的结果)
    /// </summary>
    [Serializable()]
    public class clsST360CheckResultVO
    {
        /// <summary>
        /// m_strDeviceId
        /// </summary>
        public string m_strDeviceId ;
        /// <summary>
        /// m_intSampleId
        /// </summary>
        public int m_intSampleId ;
        /// <summary>
        /// m_enmSampelType
        /// </summary>
        public enmSTSampleStyle m_enmSampelType ;
        /// <summary>
        /// m_strBoardNo
        /// </summary>
        public string m_strBoardNo ;
        /// <summary>
        /// m_intTemplateNo
        /// </summary>
        public int m_intTemplateNo ;
        /// <summary>
        /// m_intItemId
        /// </summary>
        public int m_intItemId ;
        /// <summary>
        /// m_strItemName
        /// </summary>
        public string m_strItemName ;
        /// <summary>
        /// m_strItemEnglishName
        /// </summary>
        public string m_strItemEnglishName ;
        /// <summary>
        /// m_dtModify
        /// </summary>
        public DateTime m_dtModify ;
        /// <summary>
        /// m_dtDeviceSend
        /// </summary>
        public DateTime m_dtDeviceSend ;
        /// <summary>
        /// m_dtOperator
        /// </summary>
        public DateTime m_dtOperator ;
        /// <summary>
        /// m_strResultNum
        /// </summary>
        public string m_strResultNum ;
        /// <summary>
        /// m_strResultText
        /// </summary>
        public string m_strResultText ;
        /// <summary>
        /// m_IsPositive
        /// </summary>
        public bool m_IsPositive ;
        /// <summary>
        /// m_strOperatorId
        /// </summary>
        public string m_strOperatorId ;
        /// <summary>
        /// m_blnStatus
        /// </summary>
        public bool m_blnStatus ;
        /// <summary>
        /// m_strSummary
        /// </summary>
        public string m_strSummary ;
    }
}
