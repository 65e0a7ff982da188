/*
 * Holds one month's child health statistics as counts in public fields on a serializable base VO.
 * There are no methods, so whoever fills the record sets each count, and none is derived from
 * another here.
 */
using System;
using jalmeDor;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Serialization needs every field type to stay serializable.
    /// </summary>
    [Serializable]
    public class clsChildReportByMonth_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        #region 变量定义
        #region Model
        // idb
        public long m_lngSeqID;
        // 报告月份
        public string m_strREPORTMONTHDat;
        // 进入人数
        public long m_lngLIVERCOUNT;
        // 其中：0——6D
        public long m_lngDEATH0_6;
        // 死亡人数
        public long m_lngBABYDEATHCOUNT;
        // 其中：7—28D死亡
        public long m_lngBABYDEATH_7;
        // 其中：>28D死亡
        public long m_lngBABYDEATH_28;
        // 其中：1——4万死亡
        public long m_lngDEATH1_4;
        // 其中：5——6一死亡
        public long m_lngDEATH5_6;
        // 月龄满42死亡
        public long m_lngBUILDER_42;
        // 体检总人数
        public long m_lngRECHECKEDCOUNT;
        // 体格发育达标数UP
        public long m_lngWEITH_UP;
        // 体格发育达标数PARALLEL
        public long m_lngWEITH_PARALLELED;
        // 体格发育达标数INDOWN
        public long m_lngWEITH_DOWN;
        // 体格发育达标数POOR
        public long m_lngWEITH_FLAT;
        // 体格发育达标数OTHER
        public long m_lngWEITH_FALS;
        // 体格发育不良不达标数
        public long m_lngVI_COUNT;
        // 院内喂养指导人数医生评价体检总数
        public long m_lngINHOSFEED_COUNT;
        // 疾病、筛查均健康
        public long m_lngDISEASE_FILTER;
        // 听力筛查健康
        public long m_lngLISTEN_FILTER;
        // 视力筛查健康
        public long m_lngLIGHT_FILTER;
        // 发育筛查健康
        public long m_lngFA_FILTER;
        // 骨密度检查数
        public long m_lngBONE_COUNT;
        // 骨密度阴性数
        public long m_lngBONE_NEGATIVE;
        // 维生素检查数
        public long m_lngVL_COUNT;
        // 维生素不足数
        public long m_lngVL_LESS;
        // 没出现和低风险数
        public long m_lngND_COUNT;
        // 同上方阴性数
        public long m_lngND_NEGATIVE;
        /// <summary>
        /// The total count is a plain field; nothing here sums the other counts into it, so callers
        /// must keep it consistent.
        /// </summary>
        public long m_lngTOTAL_COUNT;
        /// <summary>
        /// Status code; its values are not defined in this class.
        /// </summary>
        public int m_intStatus;
        /// <summary>
        /// Record date and report month are both text, with no parsing here.
        /// </summary>
        public string m_strRECORDDAT;
        #endregion
        #endregion
    }
}
