using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 血液品种VO
    /// </summary>
    [Serializable()]
    public class clsBloodKindVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strBLOOD_KIND_ID_CHR：血液品种ID
        /// </summary>
        public string m_strBLOOD_KIND_ID_CHR;
        /// <summary>
        /// m_strNAME_VCHR：名称
        /// </summary>
        public string m_strNAME_VCHR;
        /// <summary>
        /// m_strCODE_VCHR：血制品代码
        /// </summary>
        public string m_strCODE_VCHR;
        /// <summary>
        /// m_enmUSEFUL_FLAG_INT：使用状态
        /// </summary>
        public enmBIS_UseFlag m_enmUSEFUL_FLAG_INT;
        /// <summary>
        /// m_enmMATCH_FLAG_INT：需配血标志
        /// </summary>
        public enmBIS_MatchRequiredFlag m_enmMATCH_FLAG_INT;
        /// <summary>
        /// m_intVALIDITY_DATE_NUM：有效期(天)
        /// </summary>
        public int m_intVALIDITY_DATE_NUM;
        /// <summary>
        /// m_fltSTORE_IN_TEMPERATURE_NUM：贮藏温度（度）
        /// </summary>
        public float m_fltSTORE_IN_TEMPERATURE_NUM;
        /// <summary>
        /// m_strUNIT_VCHR：计成分单位
        /// </summary>
        public string m_strUNIT_VCHR;
        /// <summary>
        /// m_intSORT_NUM：分类（列表序号）
        /// </summary>
        public int m_intSORT_NUM;
        /// <summary>
        /// m_strSUMMARY_VCHR：备注
        /// </summary>
        public string m_strSUMMARY_VCHR;
        /// <summary>
        /// m_strPYCODE_VCHR：拼音码
        /// </summary>
        public string m_strPYCODE_VCHR;
        /// <summary>
        /// m_strWBCODE_VCHR：五笔码
        /// </summary>
        public string m_strWBCODE_VCHR;
        /// <summary>
        /// m_strASSIST_CODE_CHR：助记码
        /// </summary>
        public string m_strASSIST_CODE_CHR;
        /// <summary>
        /// m_enmELEMENT_FLAG_NUM：血液成分
        /// </summary>
        public enmBIS_BloodElementFlag m_enmELEMENT_FLAG_NUM;
        /// <summary>
        /// m_fltCHANGE_COEFFICIENT_NUM
        /// </summary>
        public float m_fltCHANGE_COEFFICIENT_NUM;
        /// <summary>
        /// m_fltPRICE_NUM
        /// </summary>
        public float m_fltPRICE_NUM;
        /// <summary>
        /// m_strBLOOD_KIND_PRINT_NAME_VCHR
        /// </summary>
        public string m_strBLOOD_KIND_PRINT_NAME_VCHR;
    }
}
