using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 表结构STDHHISIO.BA1;
    /// </summary>
    [Serializable]
    public class clsEMR_SynchronousCase_BA1
    {

        /// <summary>
        /// 病案号
        /// </summary>
        public string m_strPRN = string.Empty;

        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strNAME = string.Empty;

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSEX = string.Empty;

        /// <summary>
        /// 出生日期
        /// </summary>
        public string m_strBIRTHDAY = string.Empty;

        /// <summary>
        /// 出生地
        /// </summary>
        public string m_strBIRTHPL = string.Empty;

        /// <summary>
        /// 身份证号
        /// </summary>
        public string m_strIDCARD = string.Empty;

        /// <summary>
        /// 籍贯
        /// </summary>
        public string m_strNATIVE = string.Empty;

        /// <summary>
        /// 民族
        /// </summary>
        public string m_strNATION = string.Empty;

    }
}
