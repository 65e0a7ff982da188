/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病历模板类
 *******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// A case template with its paragraphs and XAML. m_objArrParagraph starts null, not empty. The
    /// flags mix types: m_intIfConfirm takes 0 or 1, while m_blnIsNewPage and m_blnIsMultiple are
    /// bools. All start at 0 or false, so a new template needs no confirmation.
    /// </summary>
    [Serializable]
    public class clsCaseTemplateVO
    {
        /// <summary>
        /// 病历模板下的段落集合
        /// </summary>
        public clsParagraphVO[] m_objArrParagraph;
        /// <summary>
        /// 病历模板ID
        /// </summary>
        public string m_strCaseID;
        /// <summary>
        /// 病历模板名称
        /// </summary>
        public string m_strCaseName;
        /// <summary>
        /// 病历模板XAML文本
        /// </summary>
        public string m_strCaseXaml;
        /// <summary>
        /// A separate XAML string kept beside m_strCaseXaml; nothing here keeps the two in step.
        /// </summary>
        public string m_strCaseXamlUpdate;
        /// <summary>
        /// 病历模板时限ID
        /// </summary>
        public string m_strTimeLimitID;
        /// <summary>
        /// 病历类型
        /// </summary>
        public string m_strCaseType;
        /// <summary>
        /// 病历模板父节点ID
        /// </summary>
        public string m_strCaseParentID;
        /// <summary>
        /// 病历模板父节点名称
        /// </summary>
        public string m_strCaseParentName;
        /// <summary>
        /// 是否需要医师确认病历的表示。0-不需要确认；1-需要确认
        /// </summary>
        public int m_intIfConfirm;
        /// <summary>
        /// 此病历的类型是否为新建页面（1：是，0：否）
        /// </summary>
        public bool m_blnIsNewPage;
        /// <summary>
        /// 是否可以多次保存
        /// </summary>
        public bool m_blnIsMultiple;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaID;
        /// <summary>
        /// 排序
        /// </summary>
        public int m_intSortID;
        /// <summary>
        /// 所属科室ID
        /// </summary>
        public string m_strTemplateDeptID;
        /// <summary>
        /// 所属科室名称
        /// </summary>
        public string m_strTemplateDeptName;
        /// <summary>
        /// 是否为必要病历
        /// </summary>
        public bool m_blnIsMust;
        /// <summary>
        /// 病历后台业务标识
        /// </summary>
        public string m_strIsNew;
        /// <summary>
        /// 病历后台业务标识
        /// </summary>
        public string m_strBusinessActivityCode;
    }
}
