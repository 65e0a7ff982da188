/*
 * Holds one text template bound to a form control, with its content and XML content, rule set id
 * and order number, and can copy itself through Clone.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsTemplate 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsTemplate:ICloneable
    {
        /// <summary>
        /// Builds a new instance and copies all eight fields. Since the fields are strings and an
        /// int, the copy shares no changeable state with the source. Callers must cast the returned
        /// object.
        /// </summary>
        public object Clone()
        {
            //处理一个对象的拷贝
            clsTemplate objNewTemplate = new clsTemplate();

            objNewTemplate.m_strTemplateID = this.m_strTemplateID;
            objNewTemplate.m_strContent = this.m_strContent;
            objNewTemplate.m_strContentXml = this.m_strContentXml;
            objNewTemplate.m_strTemplateSetID = this.m_strTemplateSetID;
            objNewTemplate.m_strFormID = this.m_strFormID;
            objNewTemplate.m_strControlID = this.m_strControlID;
            objNewTemplate.m_intOrderNo = this.m_intOrderNo;
            objNewTemplate.m_strControlDesc = this.m_strControlDesc;

            return objNewTemplate;
        }

        public string m_strTemplateID = "";         // 模板编号
        public string m_strContent = "";            // 模板内容
        public string m_strContentXml = "";         // 模板Xml内容
        public string m_strTemplateSetID = "";      // 模板规则集编号
        public string m_strFormID = "";             // 单据编号
        public string m_strControlID = "";          // 项目编号
        public int m_intOrderNo = 0;                // 排列顺序号
        public string m_strControlDesc = "";        // 文本描述
	}
}
