using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 表结构STDHHISIO.BA4;
    /// </summary>
    [Serializable]
    public class clsEMR_SynchronousCase_BA4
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
        /// 住院号
        /// </summary>
        public string m_strTIMES = string.Empty;

        /// <summary>
        /// 手术序号
        /// </summary>
        public string m_strOPTIMES = string.Empty;

        /// <summary>
        /// 手术日期
        /// </summary>
        public string m_strOPDATE = string.Empty;

        /// <summary>
        /// 手术编码
        /// </summary>
        public string m_strOPCODE = string.Empty;

        /// <summary>
        /// 切口
        /// </summary>
        public string m_strQIEKOU = string.Empty;

        /// <summary>
        /// 愈合
        /// </summary>
        public string m_strYUHE = string.Empty;

        /// <summary>
        /// 麻醉名称
        /// </summary>
        public string m_strDOCNAME = string.Empty;

        /// <summary>
        /// 麻醉方式
        /// </summary>
        public string m_strMAZUI = string.Empty;

        /// <summary>
        /// 是否死亡
        /// </summary>
        public string m_strIFFSOP = string.Empty;

        /// <summary>
        /// 手术医生
        /// </summary>
        public string m_strOPDOCTI = string.Empty;

        /// <summary>
        /// 手术医生
        /// </summary>
        public string m_strOPDOCTII = string.Empty;


        /// <summary>
        /// 麻醉医生
        /// </summary>
        public string m_strMZDOCT = string.Empty;
    }
}
