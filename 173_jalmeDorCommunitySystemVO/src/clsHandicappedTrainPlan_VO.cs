using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Serializable so it can travel between layers. m_intFIRSTSCORE_INT is a plain int, not
    /// computed from any assessment here, so it does not follow later score changes. Goals and
    /// training items per area are free text, string.Empty until set.
    /// </summary>
    [Serializable]
    public class clsHandicappedTrainPlan_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The record date starts at DateTime.Now on construction, so an unset date reads as the
        /// creation time.
        /// </summary>
        public long m_lngSEQID_INT = 0;
        /// <summary>
        /// Held apart from m_lngSEQID_INT; both start at 0. Family opinion sits in two separate
        /// fields, m_strFAMILYOPINION_VHCR and m_strFAMILYMEMBER_VHCR, and nothing keeps them in
        /// step.
        /// </summary>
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
        /// 存在问题说明
        /// </summary>
        public string m_strISSUEDESCRIBE_VCHR = string.Empty;
        /// <summary>
        /// 初评得分
        /// </summary>
        public int m_intFIRSTSCORE_INT = 0;
        /// <summary>
        /// 康复目标运动和移动
        /// </summary>
        public string m_strHEALINGMOVE_VCHR = string.Empty;
        /// <summary>
        /// 康复目标日常生活
        /// </summary>
        public string m_strHEALINGLIFE_VCHR = string.Empty;
        /// <summary>
        /// 康复目标社会功能
        /// </summary>
        public string m_strHEALINGSOCIETAL_VCHR = string.Empty;
        /// <summary>
        /// 康复目标情绪管理
        /// </summary>
        public string m_strHEALINGFEEL_VCHR = string.Empty;
        /// <summary>
        /// 康复目标知晓他人
        /// </summary>
        public string m_strHEALINGKNOW_VCHR = string.Empty;
        /// <summary>
        /// 对本次康复训练的意见
        /// </summary>
        public string m_strFAMILYOPINION_VHCR = string.Empty;
        /// <summary>
        /// 训练项目
        /// </summary>
        public string m_strTRAININGITEM_VCHR = string.Empty;
        /// <summary>
        /// 训练运动和移动项目
        /// </summary>
        public string m_strTRAININGITEMMOVE_VCHR = string.Empty;
        /// <summary>
        /// 训练日常生活项目
        /// </summary>
        public string m_strTRAININGITEMLIFE_VCHR = string.Empty;
        /// <summary>
        /// 训练社会功能项目
        /// </summary>
        public string m_strTRAININGITEMSOCIETAL_VCHR = string.Empty;
        /// <summary>
        /// 训练日常生活项目
        /// </summary>
        public string m_strTRAININGITEMFEEL_VCHR = string.Empty;
        /// <summary>
        /// 训练日常情绪管理项目
        /// </summary>
        public string m_strTRAININGITEMKNOW_VCHR = string.Empty;
        /// <summary>
        /// 推荐阅读书籍
        /// </summary>
        public string m_strTRAININGBOOKS_VCHR = string.Empty;
        /// <summary>
        /// 康复训练场所
        /// </summary>
        public string m_strTRAININGPLACE_VCHR = string.Empty;
        /// <summary>
        /// 参加训练方法
        /// </summary>
        public string m_strHEALINGMETHOD_VCHR = string.Empty;
        /// <summary>
        /// 康复医生
        /// </summary>
        public string m_strHEALINGDOCTORID_VCHR = string.Empty;
        /// <summary>
        /// 康复训练师
        /// </summary>
        public string m_strHEALINGTRAINERID_VCHR = string.Empty;
          /// <summary>
        /// 家属意见
        /// </summary>
        public string m_strFAMILYMEMBER_VHCR = string.Empty;
        /// <summary>
        /// 记录日期
        /// </summary>
        public DateTime m_dtRECORDDATE_DAT = DateTime.Now;

    }
}
