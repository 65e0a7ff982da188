using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 慢病卡值对象.
    /// </summary>
    [Serializable()]
    public class clsChroniccardMin_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 主项序号
        /// </summary>
        public Int64 m_lngSEQID_INT = 0;
        /// <summary>
        /// 慢病类别
        /// </summary>
        public string m_strCLASS_CHR;
        /// <summary>
        /// 居民ID
        /// </summary>
        public string m_strPatientId;
        /// <summary>
        /// 发病日期
        /// </summary>
        public string m_strDIAGNOSISDATE_DAT;
        /// <summary>
        /// 报告医生
        /// </summary>
        public string m_strREPORTDOC_CHR;
        /// <summary>
        /// 报告医生姓名
        /// </summary>
        public string m_strReportDocName;
        /// <summary>
        /// 报告日期
        /// </summary>
        public string m_strREPORTDATE_DAT;
        /// <summary>
        /// 结局 指征结局描述
        /// </summary>
        public Int64 m_lngENTITY_INT = 0;
        /// <summary>
        /// 指征结局描述
        /// </summary>
        public string m_strEntity_int;
    }
}
