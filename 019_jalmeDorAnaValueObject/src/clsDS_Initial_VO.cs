using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    #region clsDS_Initial_VO
    /// <summary>
    /// 期初
    /// </summary>
    [Serializable]
    public class clsDS_Initial_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Starts at 0. Every string here starts empty and every number starts at 0, including
        /// m_dblPACKQTY_DEC, so check the pack factor before dividing by it.
        /// </summary>
        public long m_lngSERIESID_INT = 0;
        /// <summary>
        /// 药剂科室
        /// </summary>
        public string m_strDRUGSTOREID_CHR = string.Empty;
        /// <summary>
        /// 药品编码
        /// </summary>
        public string m_strMEDICINEID_CHR = string.Empty;
        /// <summary>
        /// 药品名称
        /// </summary>
        public string m_strMEDICINENAME_VCH = string.Empty;
        /// <summary>
        /// 药品规格
        /// </summary>
        public string m_strMEDSPEC_VCHR = string.Empty;
        /// <summary>
        /// 原住院单位
        /// </summary>
        public string m_strIPUNIT_CHR = string.Empty;
        /// <summary>
        /// Outpatient unit. The outpatient amount and prices are expressed in this unit, and the
        /// inpatient ones in m_strIPUNIT_CHR.
        /// </summary>
        public string m_strOPUNIT_CHR = string.Empty;
        /// <summary>
        /// 质保期
        /// </summary>
        public DateTime m_dtmVALIDPERIOD_DAT = DateTime.MinValue;
        /// <summary>
        /// 批号
        /// </summary>
        public string m_strLOTNO_VCHR = string.Empty;
        /// <summary>
        /// 住院数量
        /// </summary>
        public double m_dblIPAMOUNT = 0;
        /// <summary>
        /// 门诊数量
        /// </summary>
        public double m_dblOPAMOUNT = 0;
        /// <summary>
        /// 包装系数
        /// </summary>
        public double m_dblPACKQTY_DEC = 0;
        /// <summary>
        /// 住院零售价
        /// </summary>
        public double m_dblIPRETAILPRICE_INT = 0;
        /// <summary>
        /// 门诊零售价
        /// </summary>
        public double m_dblOPRETAILPRICE_INT = 0;
        /// <summary>
        /// 住院批发价
        /// </summary>
        public double m_dblIPWHOLESALEPRICE_INT = 0;
        /// <summary>
        /// 门诊批发价
        /// </summary>
        public double m_dblOPWHOLESALEPRICE_INT = 0;
        /// <summary>
        /// 录入人
        /// </summary>
        public string m_strCREATERID = string.Empty; //录入人
        /// <summary>
        /// 审核人
        /// </summary>
        public string m_strEXAMERID = string.Empty;  // 审核人
        /// <summary>
        /// 入账人
        /// </summary>
        public string m_strINACCOUNTERID_CHR = string.Empty;//入账人
        /// <summary>
        /// Opening-balance document ID, empty until assigned.
        /// </summary>
        public string m_strINITIALID_CHR = string.Empty;//期初单ID
        /// <summary>
        /// Manufacturer ID, which defaults to empty like the other strings.
        /// </summary>
        public string m_strPRODUCTORID_CHR = string.Empty;//生产厂家
    }
    #endregion
}
