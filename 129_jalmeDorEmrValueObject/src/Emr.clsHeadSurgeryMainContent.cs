/*
 * Holds the header values of a head-surgery record, namely weight, discussion, operation name and
 * post-operative text, each a string with a RIGHT twin; the four twins are declared together at
 * the end.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public  class clsHeadSurgeryMainContent : clsTrackRecordContent
    {
        /// <summary>
        /// 手术体重（kg）
        /// </summary>
        public string m_strWEIGHT = string.Empty;

        /// <summary>
        /// 讨论
        /// </summary>
        public string m_strDICUSS = string.Empty;

        /// <summary>
        /// 术式
        /// </summary>
        public string m_strOPERATENAME = string.Empty;

        /// <summary>
        /// 术后
        /// </summary>
        public string m_strAFTERDATE = string.Empty;

        /// <summary>
        /// Weight and AFTERDATE are held as text rather than as a number or a DateTime, so "3.2"
        /// has to be parsed before use.
        /// </summary>
        public string m_strWEIGHTRIGHT = string.Empty;
        public string m_strDICUSSRIGHT = string.Empty;
        public string m_strOPERATENAMERIGHT = string.Empty;
        public string m_strAFTERDATERIGHT = string.Empty;
    }
}
