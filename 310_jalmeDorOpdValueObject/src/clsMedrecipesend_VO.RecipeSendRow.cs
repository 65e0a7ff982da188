using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Status and ID numbers start at 0, and all text fields start as null. m_strRECIPETYPE_INT is
    /// text despite its suffix, so parse it before comparing it as a number.
    /// </summary>
    [Serializable]
    public class clsMedrecipesend_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 处方号_CHR
        /// </summary>
        public string m_strOUTPATRECIPEID_CHR = null;
        /// <summary>
        /// 处方类型_INT
        /// </summary>
        public string m_strRECIPETYPE_INT = null;
        /// <summary>
        /// 药剂科室_CHR
        /// </summary>
        public string m_strMedstroeID_CHR = null;
        /// <summary>
        /// 窗口ID_CHR
        /// </summary>
        public string m_strWINDOWID_CHR = null;
        /// <summary>
        /// 发药窗口ID_CHR AS 配药窗口
        /// </summary>
        public string m_strSendWINDOWID_CHR = null;
        /// <summary>
        /// 发药窗口名称 AS 配药窗口名称
        /// </summary>
        public string m_strSendWINDOWName_VCHR = null;
        /// <summary>
        /// 排序号
        /// </summary>
        public string Sortno = null;
        /// <summary>
        /// 配药状态_INT/3-> 发药
        ///   FF -> 处方未完全配药
        /// </summary>
        public int m_intPSTATUS_INT = 0;
        /// <summary>
        /// 发药日期_DAT
        /// </summary>
        public string m_strSENDDATE_DAT = null;
        /// <summary>
        /// 发药人_CHR
        /// </summary>
        public string m_strSENDEMP_CHR = null;
        /// <summary>
        /// 退药日期_DAT
        /// </summary>
        public string m_strTREATDATE_DAT = null;
        /// <summary>
        /// 退药人_CHR
        /// </summary>
        public string m_strTREATEMP_CHR = null;
        /// <summary>
        /// 配药ID_INT
        /// </summary>
        public int m_intSID = 0;
        public string m_strSerNO = null;
        public string m_strFlag = null;
    }
}
