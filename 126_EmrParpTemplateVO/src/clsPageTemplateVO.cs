/*
 * Carries one page template record as public fields with no behaviour: its id, creator and
 * department, creation time, status, XAML content, and the linked case and knowledge-base ids.
 */
using System;

namespace Emr.ParpTemplateVO
{
    /// <summary>
    /// The attribute lets .NET serializers that require it, such as BinaryFormatter, write and read
    /// whole records.
    /// </summary>
    [Serializable]
    public class clsPageTemplateVo
    {
        public clsPageTemplateVo()
        { }
        public string m_strId;// 主键
        public string m_strCreator_vchr;// 创建人
        public string m_strDeptID;//科室ID
        public DateTime m_datCreate_dat;//创建时间
        public string m_strDescription_vchr;//描述
        public string m_strCaseXaml;//自由段指定项目XAML
        public int m_intStatus;// 状态
        public string m_strTemplateName;//模板类别
        public string m_strCreatorName;//创建人姓名
        public string m_strDeptName;//科室名称
        public string m_strContentid;//知识库ID
        public string m_strCaseID;//病历ID
        public string m_strCaseName;//病历名字
        public string m_strComfirmer;//审核人
        public int m_intTemplateKind;
    }
}
