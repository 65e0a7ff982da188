/*
 * Exposes a page template value object as a set of properties for the editor module layer. The
 * class holds one clsPageTemplateVo, and each property reads from or writes to the matching field
 * of it, with no copying or validation in between. The object is held by reference, so changes
 * made through the module show up in the object given to the constructor, and the reverse is also
 * true. Paired ID and name fields are stored separately, so setting one does not update the other.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;
using Emr.EditorSet.Gui;

using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.EmrEditor.Elements;
using Emr.ParpTemplateVO;

namespace Emr.ParpTemplate.Gui
{
    /// <summary>
    /// Adds page-template fields to clsModuelBase; its own data lives only in m_objPageTemplateVo.
    /// </summary>
    public class clsPageTempateModule : clsModuelBase
    {
        public clsPageTempateModule()
        {
            // A new object is created so that properties can be set right after construction
            // without a null check.
            m_objPageTemplateVo = new clsPageTemplateVo();
        }

        public clsPageTempateModule(clsPageTemplateVo p_objParagVo)
        {
            // The given object is kept, not copied. If null is passed, every property below throws
            // NullReferenceException when accessed.
            m_objPageTemplateVo = p_objParagVo;
        }

        /// <summary>
        /// The public setter lets the backing object be swapped, and every property then reads and
        /// writes the new object.
        /// </summary>
        public clsPageTemplateVo m_objPageTemplateVo {get;set;}
        public string m_strId
        {
            get
            {
                return m_objPageTemplateVo.m_strId;
            }
            set
            {
                m_objPageTemplateVo.m_strId = value;
            }
        }
        /// <summary>
        /// 创建者
        /// </summary>
        public string m_strCreator_vchr
        {
            get
            {
                return m_objPageTemplateVo.m_strCreator_vchr;
            }
            set
            {
                m_objPageTemplateVo.m_strCreator_vchr = value;
            }
        }
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDeptID
        {
            get
            {
                return m_objPageTemplateVo.m_strDeptID;
            }
            set
            {
                m_objPageTemplateVo.m_strDeptID = value;
            }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime m_datCreate_dat
        {
            get
            {
                // DateTime is a value type, so the getter returns a copy, and changing that copy
                // does not change the stored date.
                return m_objPageTemplateVo.m_datCreate_dat;
            }
            set
            {
                m_objPageTemplateVo.m_datCreate_dat = value;
            }
        }
        /// <summary>
        /// 模板描述
        /// </summary>
        public string m_strDescription_vchr
        {
            get
            {
                return m_objPageTemplateVo.m_strDescription_vchr;
            }
            set
            {
                m_objPageTemplateVo.m_strDescription_vchr = value;
            }
        }
        /// <summary>
        /// 页模板内容
        /// </summary>
        public string m_strCaseXaml
        {
            get
            {
                // The content string is passed through as it is and is neither parsed nor checked
                // here.
                return m_objPageTemplateVo.m_strCaseXaml;
            }
            set
            {
                m_objPageTemplateVo.m_strCaseXaml = value;
            }
        }
        /// <summary>
        /// 模板状态 
        /// </summary>

        public int m_intStatus
        {
            get
            {
                // Status and kind are plain ints with no range check in this class, so any value
                // is stored.
                return m_objPageTemplateVo.m_intStatus;
            }
            set
            {
                m_objPageTemplateVo.m_intStatus = value;
            }
        }
        /// <summary>
        /// 模板类型
        /// </summary>

        public int m_intTemplateKind
        {
            get
            {
                return m_objPageTemplateVo.m_intTemplateKind;
            }
            set
            {
                m_objPageTemplateVo.m_intTemplateKind = value;
            }
        }
        /// <summary>
        /// 模板名称
        /// </summary>
        public string m_strTemplateName
        {
            get
            {
                return m_objPageTemplateVo.m_strTemplateName;
            }
            set
            {
                m_objPageTemplateVo.m_strTemplateName = value;
            }
        }
        /// <summary>
        /// 创建人名称
        /// </summary>
        public string m_strCreatorName
        {
            get
            {
                // Kept apart from m_strCreator_vchr, so both must be set for the ID and the name
                // to agree.
                return m_objPageTemplateVo.m_strCreatorName;
            }
            set
            {
                m_objPageTemplateVo.m_strCreatorName = value;
            }
        }
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName
        {
            get
            {
                // Independent of m_strDeptID; changing the ID leaves this name as it was.
                return m_objPageTemplateVo.m_strDeptName;
            }
            set
            {
                m_objPageTemplateVo.m_strDeptName = value;
            }
        }
        /// <summary>
        /// 病例结构ID
        /// </summary>
        public string m_strCaseID
        {
            get
            {
                // Independent of m_strCaseName; setting the case ID does not look up or change the
                // name.
                return m_objPageTemplateVo.m_strCaseID;
            }
            set
            {
                m_objPageTemplateVo.m_strCaseID = value;
            }
        }
        /// <summary>
        /// 病例结构名称
        /// </summary>
        public string m_strCaseName
        {
            get
            {
                return m_objPageTemplateVo.m_strCaseName;
            }
            set
            {
                m_objPageTemplateVo.m_strCaseName = value;
            }
        }
    }
}
