using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 病历文书要素信息
    /// </summary>
    [Serializable]
    public class clsEMR_CASEELEMENTINFO
    {
        /// <summary>
        /// 记录ID
        /// </summary>
        public string m_strREGISTERID_CHR = string.Empty;

        /// <summary>
        /// 表单ID
        /// </summary>
        public string m_strFORMID_CHR = string.Empty;

        /// <summary>
        /// 控件ID
        /// </summary>
        public string m_strCONTROLID_CHR = string.Empty;

        /// <summary>
        /// 病例文书要素名称
        /// </summary>
        public string m_strCASEITEM_CHR = string.Empty;

        /// <summary>
        /// 要素链接文本
        /// </summary>
        public string m_strELEMENTLINKTEXT_CHR = string.Empty;

        /// <summary>
        /// 病例原始开单日期
        /// </summary>
        public DateTime m_dtmOPENDATE = DateTime.MinValue;

        /// <summary>
        /// 病历文书要素链接源
        /// </summary>
        public string m_strELEMENTLINKVALUE_CHR = string.Empty;

        /// <summary>
        /// 要素链接起始位置
        /// </summary>
        public int m_intELEMENTLINKSTARTINDEX = 0;

        /// <summary>
        /// 要素链接结束位置
        /// </summary>
        public int m_intELEMENTLINKENDINDEX = 0;

        /// <summary>
        /// 记录状态
        /// </summary>
        public int m_intSTATUS_INT = 0;

        /// <summary>
        /// 病历类型
        /// </summary>
        public string m_strCASETYPE_CHR = string.Empty;
    }
}
