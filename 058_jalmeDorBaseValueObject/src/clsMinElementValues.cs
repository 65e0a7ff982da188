using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 病历主体类
    /// </summary>
    [Serializable]
    public class clsMinElementValues
    {
        /// <summary>
        /// 最小元素的ID
        /// </summary>
        public int m_intValuesId;

        /// <summary>
        /// 状态
        /// </summary>
        public int m_intStatus;

        /// <summary>
        /// 病历文本数组
        /// </summary>
        public clsElementValue[] m_objElementValueArr;

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime m_dtmCreatedDate = DateTime.MinValue;

        /// <summary>
        /// 窗体类名称
        /// </summary>
        public string m_strFormClsName = string.Empty;


        /// <summary>
        /// 控件名
        /// </summary>
        public string m_strSourceControlName = string.Empty;

        /// <summary>
        /// 病历值
        /// </summary>
        string m_strValues = string.Empty;

        /// <summary>
        /// 注册ID
        /// </summary>
        public string m_strRegisterId = string.Empty;
        /// <summary>
        /// 模板xml
        /// </summary>
        string m_strTemplateList = string.Empty;
        /// <summary>
        /// 模板ID
        /// </summary>
        public string m_strTemplateId = string.Empty;
    }

}
