/*******************************************************************
 * 功能描述:
 *      EMR电子病历模版编辑器中页模版类
 ******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// A stored fragment of a page template, with its XAML. m_intStatus uses 1 for valid and 10 for
    /// invalid, and a new object has 0, which is neither. m_dtmcreate_dat stays DateTime.MinValue
    /// until set.
    /// </summary>
    [Serializable]
    public class clsPageTempl
    {
        /// <summary>
        /// 病历片段编号
        /// </summary>
        public string m_strId_vchr;
        /// <summary>
        /// 创建人
        /// </summary>
        public string m_strCreator_vchr;
        /// <summary>
        /// 科室
        /// </summary>
        public string m_strDept_vchr;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime m_dtmcreate_dat;
        /// <summary>
        /// 段落名
        /// </summary>
        public string m_strDescription_vchr;
        /// <summary>
        /// 段落Xaml文本
        /// </summary>
        public string m_strCaseXaml;
        /// <summary>
        /// 记录状态属性标识:1-有效；10-无效；
        /// </summary>
        public int m_intStatus;
        /// <summary>
        /// 模板名称
        /// </summary>
        public string m_strTemplateName;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaID;
        /// <summary>
        /// 病历流水
        /// </summary>
        public string m_strCaseID;
        /// <summary>
        /// 段落名称
        /// </summary>
        public string m_strCaseName;
    }
}
