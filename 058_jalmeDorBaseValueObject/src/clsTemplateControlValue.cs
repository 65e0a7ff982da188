using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 类名:电子病历
    /// </summary>
    [Serializable]
    public class clsTemplateControlValue
    {
        /// <summary>
        /// 病历可视化界面编号
        /// </summary>
        public string m_strGUI_ID = string.Empty;
        /// <summary>
        /// 模板总类编号
        /// </summary>
        public string m_strCONTROL_ID = string.Empty;
        /// <summary>
        /// 病历文本内容
        /// </summary>
        public string m_strCONTROL_VALUE = string.Empty;

        /// <summary>
        /// 如果是编辑框的值为行高数组
        /// 如果是下拉框的值为选择的值
        /// </summary>
        public string m_strCONTROL_DESC = string.Empty;
    }
}
