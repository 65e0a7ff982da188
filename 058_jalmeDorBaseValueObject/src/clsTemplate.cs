/*
 * Serializable electronic-record template entry whose Clone builds a new object and copies every
 * field by value. Since all fields are strings or an int, the copy shares nothing mutable with the
 * original.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 类名:电子病历模板
    /// </summary>
    [Serializable]
    public class clsTemplate : ICloneable
    {
        /// <summary>
        /// Template key; it starts as an empty string.
        /// </summary>
        public string m_strTemplateID = "";
        /// <summary>
        /// 模板最终内容（原始内容，为了兼容2.0版本）
        /// </summary>
        public string m_strContent = "";
        /// <summary>
        /// 模板XML内容
        /// </summary>
        public string m_strContentXml = "";
        /// <summary>
        /// 模板总类编号
        /// </summary>
        public string m_strTemplateSetID = "";
        /// <summary>
        /// 模板套版编号
        /// </summary>
        public string m_strFormID = "";
        /// <summary>
        /// 控件编号
        /// </summary>
        public string m_strControlID = "";
        /// <summary>
        /// 控件描述
        /// </summary>
        public string m_strControlDesc = "";
        /// <summary>
        /// 排列序号
        /// </summary>
        public int m_intOrderNo = 0;

        #region 模板克隆
        public object Clone()
        {
            // Lists all eight fields; a field added to the class must also be added here, or
            // clones will carry that field's default instead of its value.
            return (new clsTemplate()
            {
                m_strTemplateID = m_strTemplateID,
                m_strContent = m_strContent,
                m_strContentXml = m_strContentXml,
                m_strTemplateSetID = m_strTemplateSetID,
                m_strFormID = m_strFormID,
                m_strControlID = m_strControlID,
                m_intOrderNo = m_intOrderNo,
                m_strControlDesc = m_strControlDesc
            });
        }
        #endregion
    }
}
