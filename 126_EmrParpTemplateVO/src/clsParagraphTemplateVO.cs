/*
 * Carries one paragraph template record as public fields with no behaviour, including its XAML
 * content, status and audit fields, a parent template id and a reference count.
 */
using System;

namespace Emr.ParpTemplateVO
{
    /// <summary>
    /// The attribute lets .NET serializers that require it write and read the record, and because
    /// every member is a public field, every value is included.
    /// </summary>
    [Serializable]
   public class clsParagraphTemplateVO
    {
        public clsParagraphTemplateVO()
        {
           
        }
        public string m_strId;//主键
        public string m_strCreator;//创建人
        public string m_strDeptID;//科室ID
        public string m_strDescription;//描述
        public string m_strContentXaml;//自由段指定项目XAML
        public DateTime m_datCreateDate;//创建时间
        public int m_intStatus;// 状态
        public string m_strParagraphID;//知识库ID
        public string m_strCreatorName;//创建人姓名
        public string m_strDeptName;//科室名称
        public string m_strParagraphName;//自由段喊名称
        public string m_strComfirmer;//审核人
        public int m_intTemplateKind;//模板类别
        public string m_strTemplateName;//模板类别名称
        public string m_strParentId;//上级模板ID
        public int m_intUseFrequencies;//引用次数
   
    }
}
