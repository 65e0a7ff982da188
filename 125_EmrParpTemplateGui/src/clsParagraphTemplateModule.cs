/*
 * Client-side models for paragraph templates. There are three small name/ID classes used as filter
 * entries, a paragraph record with code, ID and name, and clsParagraphTemplateModule, which wraps
 * a clsParagraphTemplateVO. Every wrapper property reads and writes straight through to the
 * wrapped VO. The module and its VO therefore always hold the same values, and the VO it holds is
 * what gets sent back to the service.
 */
using System;
using Emr.EditorSet.Gui;
using Emr.ParpTemplateVO;

namespace Emr.ParpTemplate.Gui
{
    #region 过滤用类
    /// <summary>
    /// Department filter entry: the template window puts a first item named 全部 with no ID at the
    /// top, and its filter treats an empty ID as matching every row.
    /// </summary>
    public class clsMiniDept
    {
        public string Name { get; set; }

        public string Code { get; set; }

        public string ID { get; set; }
    }

    /// <summary>
    /// Creator filter entry: ID is compared with a template's creator ID, and Name is the creator's
    /// display name.
    /// </summary>
    public class clsMiniEmp
    {
        public string Name { get; set; }

        public string ID { get; set; }
    }

    /// <summary>
    /// Case filter entry: ID is compared with a template's case ID, and the 全部 item leaves it
    /// unset.
    /// </summary>
    public class clsMiniCase
    {
        public string Name { get; set; }

        public string ID { get; set; }
    }
    #endregion 

    #region 段落类接收
    /// <summary>
    /// Plain holder for one paragraph's code, ID and name; its setters raise no change
    /// notification.
    /// </summary>
    public class clsParagraphModule
    {
        /// <summary>
        /// 段落编码
        /// </summary>
        public string m_strCode { get; set; }

        /// <summary>
        /// 段落ID
        /// </summary>
        public string m_strParagraphID { get; set; }

        /// <summary>
        /// 段落名称
        /// </summary>
        public string m_strParagraphName { get; set; }
    }
    #endregion 

    /// <summary>
    /// 自定义段落模版模型
    /// </summary>
    public class clsParagraphTemplateModule : clsModuelBase
    {
        #region 构造函数
        /// <summary>
        /// 构造函数1
        /// </summary>
        public clsParagraphTemplateModule()
        {
            // Creates an empty VO so the pass-through properties can be read and set straight away
            // without a null check.
            m_objParagraphTemplateVO = new clsParagraphTemplateVO();
        }

        /// <summary>
        /// 构造函数2
        /// </summary>
        /// <param name="p_objParagVo">段落模板VO</param>
        public clsParagraphTemplateModule(clsParagraphTemplateVO p_objParagVo)
        {
            // Stores the given VO by reference, so edits through the module change the caller's
            // object; a null VO makes every property access throw a NullReferenceException.
            m_objParagraphTemplateVO = p_objParagVo;
        }
        #endregion 

        /// <summary>
        /// Backing object for every property below; replacing it through this setter raises no
        /// notification for those properties, so bound controls keep their old values.
        /// </summary>
        public clsParagraphTemplateVO m_objParagraphTemplateVO { get; set; }

        #region vo属性

        /// <summary>
        /// 模板ID
        /// </summary>
        public string m_strId
        {
            get { return m_objParagraphTemplateVO.m_strId; }
            set { m_objParagraphTemplateVO.m_strId = value; }
        }

        /// <summary>
        /// 那个员工创建的
        /// </summary>
        public string m_strCreator
        {
            get { return m_objParagraphTemplateVO.m_strCreator; }
            set { m_objParagraphTemplateVO.m_strCreator = value; }
        }

        /// <summary>
        /// 那个科室创建的
        /// </summary>
        public string m_strDeptID
        {
            get { return m_objParagraphTemplateVO.m_strDeptID; }
            set { m_objParagraphTemplateVO.m_strDeptID = value; }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string m_strDescription
        {
            get { return m_objParagraphTemplateVO.m_strDescription; }
            set { m_objParagraphTemplateVO.m_strDescription = value; }
        }

        /// <summary>
        /// 内容
        /// </summary>
        public string m_strContentXaml
        {
            get { return m_objParagraphTemplateVO.m_strContentXaml; }
            set { m_objParagraphTemplateVO.m_strContentXaml = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime m_datCreateDate
        {
            get { return m_objParagraphTemplateVO.m_datCreateDate; }
            set { m_objParagraphTemplateVO.m_datCreateDate = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public int m_intStatus
        {
            get { return m_objParagraphTemplateVO.m_intStatus; }
            // Only status, template name, parent ID, use frequency and template kind call
            // OnPropertyChanged; the other setters update the VO silently, so bindings to them do
            // not refresh after a change made from code.
            set { m_objParagraphTemplateVO.m_intStatus = value; OnPropertyChanged("m_intStatus"); }
        }

        /// <summary>
        /// 段落ID
        /// </summary>
        public string m_strParagraphID
        {
            get { return m_objParagraphTemplateVO.m_strParagraphID; }
            set { m_objParagraphTemplateVO.m_strParagraphID=value; }
        }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string m_strTemplateName
        {
            get { return m_objParagraphTemplateVO.m_strTemplateName; }
            set { m_objParagraphTemplateVO.m_strTemplateName = value; OnPropertyChanged("m_strTemplateName"); }
        }

        /// <summary>
        /// 父类ID
        /// </summary>
        public string m_strParentId
        {
            get { return m_objParagraphTemplateVO.m_strParentId; }
            set { m_objParagraphTemplateVO.m_strParentId = value; OnPropertyChanged("m_strParentId"); }
        }

        /// <summary>
        /// 使用频率
        /// </summary>
        public int m_intUseFrequencies
        {
            get { return m_objParagraphTemplateVO.m_intUseFrequencies; }
            set { m_objParagraphTemplateVO.m_intUseFrequencies = value; OnPropertyChanged("m_intUseFrequencies"); }
        }

        /// <summary>
        /// 模板类型
        /// </summary>
        public int m_intTemplateKind
        {
            get { return m_objParagraphTemplateVO.m_intTemplateKind; }
            set { m_objParagraphTemplateVO.m_intTemplateKind = value; OnPropertyChanged("m_intTemplateKind"); }
        }

        /// <summary>
        /// 创建者姓名
        /// </summary>
        public string m_strCreatorName
        {
            get { return m_objParagraphTemplateVO.m_strCreatorName; }
            set { m_objParagraphTemplateVO.m_strCreatorName = value; }
        }

        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName
        {
            get { return m_objParagraphTemplateVO.m_strDeptName; }
            set { m_objParagraphTemplateVO.m_strDeptName = value; }
        }

        /// <summary>
        /// 段落名
        /// </summary>
        public string m_strParagraphName
        {
            get { return m_objParagraphTemplateVO.m_strParagraphName; }
            set { m_objParagraphTemplateVO.m_strParagraphName = value; }
        }
        #endregion 
    }
}
