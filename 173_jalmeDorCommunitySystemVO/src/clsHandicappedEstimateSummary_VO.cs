using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Serializable so it can travel between layers. The two comparison fields are stored, not
    /// derived: setting the middle or last score does not update m_intFIRSTTOMIDDLESCORE_INT or
    /// m_intFIRSTTOLASTSCORE_INT. If the caller keeps the comparison as a difference, a first score
    /// of 40 and a middle score of 55 give 15.
    /// </summary>
    [Serializable]
    public class clsHandicappedEstimateSummary_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Middle and last assessment dates start at DateTime.Now on construction, so an assessment
        /// not yet held still shows a date.
        /// </summary>
        public long m_lngSEQID_INT = 0;
        public long m_lngMSEQID_INT = 0;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT = 0;
        /// <summary>
        /// 档案编号
        /// </summary>
        public string m_strINHABITANTCODE_CHR = string.Empty;
        /// <summary>
        /// 初评得分
        /// </summary>
        public int m_intFIRSTSCORE_INT = 0;
        /// <summary>
        /// 中评得分
        /// </summary>
        public int m_intMIDDLESCORE_INT = 0;
        /// <summary>
        /// 与初评得分比较
        /// </summary>
        public int m_intFIRSTTOMIDDLESCORE_INT = 0;
        /// <summary>
        /// 中评小结
        /// </summary>
        public string m_strMIDDLESUMMARY_VCHR = string.Empty;
        /// <summary>
        /// 末评得分
        /// </summary>
        public int m_intLASTSCORE_INT = 0;
        /// <summary>
        /// 与初评得分比较
        /// </summary>
        public int m_intFIRSTTOLASTSCORE_INT = 0;
        /// <summary>
        /// 康复效果结果
        /// </summary>
        public string m_strTRAININGRESULT_CHR = string.Empty;
        /// <summary>
        /// 康复目标运动和移动
        /// </summary>
        public string m_strHEALINGMOVE_CHR = string.Empty;
        /// <summary>
        /// 康复目标日常生活
        /// </summary>
        public string m_strHEALINGLIFE_CHR = string.Empty;
        /// <summary>
        /// 康复目标社会功能
        /// </summary>
        public string m_strHEALINGSOCIETAL_CHR = string.Empty;
        /// <summary>
        /// 康复目标情绪管理
        /// </summary>
        public string m_strHEALINGFEEL_CHR = string.Empty;
        /// <summary>
        /// 康复目标知晓他人
        /// </summary>
        public string m_strHEALINGKNOW_CHR = string.Empty;
        /// <summary>
        /// 康复医生建议
        /// </summary>
        public string m_strHEALINGADVICE_VCHR = string.Empty;
        /// <summary>
        /// 康复训练师建议
        /// </summary>
        public string m_strHEALINGADVICERTRUN_VCHR = string.Empty;
        /// <summary>
        /// 家属建议
        /// </summary>
        public string m_strHEALINGADVICEROTHER_VCHR = string.Empty;
        /// <summary>
        /// 中评医生
        /// </summary>
        public string m_strZQHEALINGDOCTOR_VCHR = string.Empty;
        /// <summary>
        /// 中评日期
        /// </summary>
        public DateTime m_dtZQHEALINGDATE_DAT = DateTime.Now;
        /// <summary>
        /// 末评医生
        /// </summary>
        public string m_strMQHEALINGDOCTOR_VCHR = string.Empty;
        /// <summary>
        /// 末评日期
        /// </summary>
        public DateTime m_dtMQHEALINGDATE_DAT = DateTime.Now;
    }
}
