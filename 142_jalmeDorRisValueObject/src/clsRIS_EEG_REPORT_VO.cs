using System;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>	
    /// 功能摘要:脑电报告VO
    /// 创建时间:	2009年7月15日
    /// 文件名称:clsRIS_EEG_REPORT_VO.cs
    /// </summary>  
    [Serializable]
    public class clsRIS_EEG_REPORT_VO : clsRISReport_VO
    {
        #region 公共属性
        #region REPORT_ID_CHR
        ///<summary>
        /// REPORT_ID_CHR
        ///</summary>
        public string m_strREPORT_ID_CHR;
        #endregion

        #region SUMMARY1_VCHR
        ///<summary>
        /// SUMMARY1_VCHR
        ///</summary>
        public string m_strSUMMARY1_VCHR;
        #endregion
        #region SUMMARY2_VCHR
        ///<summary>
        /// SUMMARY2_VCHR
        ///</summary>
        public string m_strSUMMARY2_VCHR;
        #endregion
        #region SUMMARY1_XML_VCHR
        ///<summary>
        /// SUMMARY1_XML_VCHR
        ///</summary>
        public string m_strSUMMARY1_XML_VCHR;
        #endregion
        #region SUMMARY2_XML_VCHR
        ///<summary>
        /// SUMMARY2_XML_VCHR
        ///</summary>
        public string m_strSUMMARY2_XML_VCHR;
        #endregion
        #region DIAGNOSE_VCHR
        ///<summary>
        /// DIAGNOSE_VCHR
        ///</summary>
        public string m_strDIAGNOSE_VCHR;
        #endregion
        #region DIAGNOSE_XML_VCHR
        ///<summary>
        /// DIAGNOSE_XML_VCHR
        ///</summary>
        public string m_strDIAGNOSE_XML_VCHR;
        #endregion

        #region LEFT_RIGHT
        ///<summary>
        /// LEFT_RIGHT
        ///</summary>
        public string m_strLEFT_RIGHT;
        #endregion
        #region BEFORE_CHECK
        ///<summary>
        /// BEFORE_CHECK
        ///</summary>
        public string m_strBEFORE_CHECK;
        #endregion
        #region BODY_STAT
        ///<summary>
        /// BODY_STAT
        ///</summary>
        public string m_strBODY_STAT;
        #endregion
        #region SENSE_STAT
        ///<summary>
        /// SENSE_STAT
        ///</summary>
        public string m_strSENSE_STAT;
        #endregion
        #region DRUG_STAT
        ///<summary>
        /// DRUG_STAT
        ///</summary>
        public string m_strDRUG_STAT;
        #endregion
        #region m_strLocation
        ///<summary>
        /// m_strLocation
        ///</summary>
        public string m_strLocation;
        #endregion

        #region m_strCooperation
        ///<summary>
        /// m_strCooperation
        ///</summary>
        public string m_strCooperation;
        #endregion
        #endregion
    }
}
