using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 血液来源VO
    /// </summary>
    [Serializable()]
    public class clsBloodSourceVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strBLOOD_SOURCE_ID_CHR：血源ID
        /// </summary>
        public string m_strBLOOD_SOURCE_ID_CHR;
        /// <summary>
        /// m_strNAME_VCHR：名称
        /// </summary>
        public string m_strNAME_VCHR;
        /// <summary>
        /// m_strCODE_VCHR：标示代码
        /// </summary>
        public string m_strCODE_VCHR;
        /// <summary>
        /// m_enmUSEFUL_FLAG_INT：是否使用
        /// </summary>
        public enmBIS_UseFlag m_enmUSEFUL_FLAG_INT;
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
        

    }
}
