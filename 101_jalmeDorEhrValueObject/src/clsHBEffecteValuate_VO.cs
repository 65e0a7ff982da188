using System;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 高血压随访效果评估值对象.
    /// </summary>
    [Serializable()]
    public class clsHBEffecteValuate_VO
    {
        /// <summary>
        /// 居民身份证号
        /// </summary>
        public string m_strINHABITANTID_CHR;
        /// <summary>
        /// 娄记录日期.
        /// </summary>
        public string m_strRECORDDATE_DAT;
        /// <summary>
        /// 评估年度
        /// </summary>
        public int m_intEVALUATEDATE_INT = 0;
        /// <summary>
        /// 疾病证候
        /// </summary>
        public string m_strSYNDROME_VCHR;
        /// <summary>
        /// 疾病证候
        /// </summary>
        public string m_strSYNDROME_TEXT;
        /// <summary>
        /// 发病日期
        /// </summary>
        public string m_strCASEDATE_DAT;
        /// <summary>
        /// 常规管理时间
        /// </summary>
        public int m_intSYSMANAGE_INT = 0;
        /// <summary>
        /// 发病状态 药物使用情况以及诊断
        /// </summary>
        public string m_strEATDURG_VCHR;
        /// <summary>
        /// 发病状态 药物使用情况以及目前诊断
        /// </summary>
        public string m_strEATDURG_TEXT;
        /// <summary>
        /// 效果评估年度检查结果.
        /// </summary>
        public string m_strGRADEBYYEAR_VCHR;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT;

    }
}
