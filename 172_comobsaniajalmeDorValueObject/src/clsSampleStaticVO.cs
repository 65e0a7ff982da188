using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsSampleStaticVO
    /// </summary>
    [Serializable()]
    public class clsSampleStaticVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strDept
        /// </summary>
        public string m_strDept;
        /// <summary>
        /// m_strBedNo
        /// </summary>
        public string m_strBedNo;
        /// <summary>
        /// m_strInhjalririaNo
        /// </summary>
        public string m_strInhjalririaNo;
        /// <summary>
        /// m_strName
        /// </summary>
        public string m_strName;
        /// <summary>
        /// m_strSex
        /// </summary>
        public string m_strSex;
        /// <summary>
        /// m_strAge
        /// </summary>
        public string m_strAge;
        /// <summary>
        /// m_strBarCode
        /// </summary>
        public string m_strBarCode;
        /// <summary>
        /// m_strCheckContent
        /// </summary>
        public string m_strCheckContent;
        /// <summary>
        /// m_strApplData
        /// </summary>
        public string m_strApplData;
        /// <summary>
        /// m_strSample_Send_No
        /// </summary>
        public string m_strSample_Send_No;
        /// <summary>
        /// m_strSampleSend_id_vchr
        /// </summary>
        public string m_strSampleSend_id_vchr;

    }
}
