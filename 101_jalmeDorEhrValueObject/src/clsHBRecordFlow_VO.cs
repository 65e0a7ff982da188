using System;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 高血压连续的记录值对象.
    /// </summary>
    [Serializable()]
    public class clsHBRecordFlow_VO
    {
        /// <summary>
        /// 记录所对应的居民身份证明
        /// </summary>
        public string m_strINHABITANTID_CHR;
        /// <summary>
        /// 检查时间.
        /// </summary>
        public string m_strRECORDDATE_DAT;
        /// <summary>
        /// 录入的时间
        /// </summary>
        public string m_strCHECKEDDATE_DAT;
        /// <summary>
        /// 本次发病症状及治疗后反应.
        /// </summary>
        public string m_strSYMPTOM_VCHR;
        /// <summary>
        /// 身高.
        /// </summary>
        public int m_intSTATURE_INT = 0;
        /// <summary>
        /// 体重
        /// </summary>
        public double m_dblAVOIRDUPOIS_INT = 0;
        /// <summary>
        /// 健康状态自测分
        /// </summary>
        public double m_dblHEALTHSTATUS_INT = 0;
        /// <summary>
        /// 收缩压
        /// </summary>
        public int m_intSHRINK_INT = 0;
        /// <summary>
        /// 舒张压
        /// </summary>
        public int m_intEXTEND_INT = 0;
        /// <summary>
        /// 听诊心脏检查.
        /// </summary>
        public string m_strAUSCULTATEHEART_VCHR;
        /// <summary>
        /// 眼底检查
        /// </summary>
        public string m_strEYEGROUND_VCHR;
        /// <summary>
        /// 心电图
        /// </summary>
        public string m_strCARDIOGRAM_VCHR;
        /// <summary>
        /// 尿常规
        /// </summary>
        public string m_strEMICTIONROUTINE_VCHR;
        /// <summary>
        /// 血清总胆固醇.
        /// </summary>
        public double m_dblCHOLESTERIN_INT = 0;
        /// <summary>
        /// 血清甘油三脂
        /// </summary>
        public double m_dblGLYCERIN_INT = 0;
        /// <summary>
        /// 血清低密度脂蛋白胆固醇
        /// </summary>
        public double m_dblLOWLIPOPROTEIN_INT = 0;
        /// <summary>
        /// 血清高密度脂蛋白胆固醇
        /// </summary>
        public double m_dblHIGHLIPOPROTEIN_INT = 0;
        /// <summary>
        /// 其他生化检查结果
        /// </summary>
        public string m_strCHYMISTRYOTHER_VCHR;
        /// <summary>
        /// 辅助检查
        /// </summary>
        public string m_strCHECKEDOTHER_VCHR;
        /// <summary>
        /// 治疗意见
        /// </summary>
        public string m_strTREATMENT_VCHR;
        /// <summary>
        /// 健康指导
        /// </summary>
        public string m_strHEALTHINSTRUCT_VCHR;
        /// <summary>
        /// 随访医生
        /// </summary>
        public string m_strDUTYDOCTORID_CHR;
        /// <summary>
        /// 随访医生
        /// </summary>
        public string m_strDUTYDOCTORName;
        /// <summary>
        /// 记录 状态.
        /// </summary>
        public int m_intSTATUS_INT;
    }
}
