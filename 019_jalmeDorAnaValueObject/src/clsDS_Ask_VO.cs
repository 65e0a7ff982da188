/*
 * Serializable header of a pharmacy department requisition form, built on clsJALMEDOR_BaseVO with
 * public fields only and no logic. Unset strings stay null, and both dates start at
 * DateTime.MinValue.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ana.ValueObject 
{
    /// <summary>
    /// 药剂科请领单主表
    /// </summary>
    [Serializable]
    public class clsDS_Ask_VO : clsJALMEDOR_BaseVO
    {
        #region "药剂科请领单主表变量"
        //关键SeriesID
        public long m_lngSERIESID_INT = 0;
        //请领单ID
        public string m_strASKID_VCHR;
        //请领科室
        public string m_strASKDEPT_CHR;
        /// <summary>
        /// No initializer, so this name is null until a caller sets it, as are the other name
        /// fields here.
        /// </summary>
        public string m_strAskDeptName;
        //供应科室
        public string m_strEXPORTDEPT_CHR;
        public string m_strExportDeptName;
        //状态
        public int m_intSTATUS_INT = 0;
        //请领日期
        public DateTime m_datASKDATE_DAT = DateTime.MinValue;
        //请领人
        public string m_strASKERID_CHR;
        /// <summary>
        /// Sits beside m_strASKERID_CHR, but nothing in the class fills one from the other.
        /// </summary>
        public string m_strAskerName;
        //审核人
        public string m_strCOMMITER_CHR;
        public string m_strCommiterName;
        //审核日期
        public DateTime m_datCOMMIT_DAT = DateTime.MinValue;
        //请领描述
        public string m_strComment;
        //出库单号
        public string m_strOUTSTORAGEID_VCHR;
        //入库单号
        public string m_strINSTOREID_VCHR;
        #endregion
    }
}
