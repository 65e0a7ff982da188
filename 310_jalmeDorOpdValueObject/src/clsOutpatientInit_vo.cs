using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// <br>[Create Date] = 2011/09/19</br>
    /// <br>[Description] = 门诊病例查询VO对象</br>
    /// </summary>
    [Serializable]
    public class clsOutpatientInit_vo : clsJALMEDOR_BaseVO
    {
        #region field

        #region 病历号POrtrait47
        /// <summary>
        /// 病历号
        /// </summary>
        public string m_strPATIENTID_CHR = string.Empty;
        #endregion

        #region 姓名
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strName_CHR = string.Empty;
        #endregion

        #region 家长姓名
        /// <summary>
        /// 家长姓名
        /// </summary>
        public string m_strParentName_CHR = string.Empty;
        #endregion

        #region 性别
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSEX_CHR = string.Empty;
        #endregion

        #region 出生年月
        /// <summary>
        /// 出生年月
        /// </summary>
        public DateTime m_dtmBIRTH_DAT = DateTime.MinValue;
        #endregion

        #region 工作单位职业
        /// <summary>
        /// 工作单位职业
        /// </summary>
        public string m_strOCCUPATION_CHR = string.Empty;
        #endregion

        #region 详细地址
        /// <summary>
        /// 详细地址
        /// </summary>
        public string m_strDETAILaDDRESS_CHR = string.Empty;
        #endregion

        #region 电话
        /// <summary>
        /// 电话
        /// </summary>
        public string m_strTEL_CHR = string.Empty;
        #endregion

        #region 病历日期
        /// <summary>
        /// 病历日期
        /// </summary>
        public DateTime m_dtmRECORDDATE_DAT = DateTime.MinValue;
        #endregion

        #region 腹泻 起病日期
        /// <summary>
        /// 腹泻 起病日期
        /// </summary>
        public DateTime m_dtDISEASEBEGIN_DAT = DateTime.MinValue;
        #endregion

        #region 诊断
        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDIAG_VCHR = string.Empty;
        #endregion

        #region 头疼 第一诊断
        /// <summary>
        /// 头疼 第一诊断
        /// </summary>
        public string m_strFIRDIA_VCHR = string.Empty;
        #endregion
        
        #region 头疼  接诊医生ID
        /// <summary>
        /// 头疼  接诊医生ID
        /// </summary>
        public string m_strDIAGDRID_CHR = string.Empty;
        #endregion

        #region 头疼  接诊医生
        /// <summary>
        /// 头疼  接诊医生
        /// </summary>
        public string m_strDIAGDRNAME_CHR = string.Empty;
        #endregion

        #region 就诊类型
        /// <summary>
        /// 就诊类型
        /// </summary>
        public string m_strRegType = string.Empty;
        #endregion
        #endregion
    }
}
