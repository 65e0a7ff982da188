using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 新生儿管理 兒童體檢基本信息
    /// </summary>
    [Serializable]
    public class clsChildHealthBase_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 产检表主键
        /// </summary>
        public long m_lngSeqId;
        /// <summary>
        /// 档案ID
        /// </summary>
        public string m_strInhabitantCode_chr;
        /// <summary>
        /// 胎次
        /// </summary>
        public int m_intPregnantNum_int;
        /// <summary>
        /// 产次
        /// </summary>
        public int m_intGiveBirthnum_int;
        /// <summary>
        /// 分娩情况
        /// </summary>
        public int m_intSmoothStyle_int;
        /// <summary>
        /// 是否难产 1是 2否
        /// </summary>
        public int m_intChokeBirth_int;
        /// <summary>
        /// 体重
        /// </summary>
        public double m_dblAvoirdupois_int;
        /// <summary>
        /// 身长
        /// </summary>
        public double m_intStature_int;
        /// <summary>
        /// 胎龄
        /// </summary>
        public string m_strFetusAge_vchr;
        /// <summary>
        /// 是否甲减，1是2否
        /// </summary>
        public string m_strIsHypothyroid_chr;
        /// <summary>
        /// 记录是否有效1有效0无效
        /// </summary>
        public int m_intStatus_int;
        /// <summary>
        /// 是否有酮症症状1是2否
        /// </summary>
        public string m_strIsAcetonedisease_chr;
        /// <summary>
        /// 是否贫血症状1是2否
        /// </summary>
        public string m_strIsMedanaemia_chr;
        /// <summary>
        /// 是否患有g6pd缺乏1是2否
        /// </summary>
        public string m_strIsG6PDabsence_chr;
        /// <summary>
        /// 听力筛查 1通过 2 未通过
        /// </summary>
        public int m_intAuditioncensor_int;
        /// <summary>
        /// 出生医院名称
        /// </summary>
        public string m_strBirthHjalriria_vchr;
    }
}
