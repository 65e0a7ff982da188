// Stand-in for the EMR editor engine (jalmeDor.EmrEditor): members that the editor module (114 Emr.EditorModule)
// uses on the engine's commands, editor and sections. Plain fields/properties; not a rebuilt editor.
// (116 Emr.Editor uses the same members: they are declared here once.)
namespace jalmeDor.EmrEditor.Core
{
    public abstract partial class CommandBase
    {
        /// <summary>工具栏按钮的图标（相对路径，如 "icons/作废重做.png"）。</summary>
        public string ImageSource;
    }

    public partial class BaseEditor
    {
        /// <summary>是否允许编辑页眉/标记等病历头信息（为 false 时病历级命令不可用）。</summary>
        public bool m_blnEnHeaderOrMark = true;
    }
}

namespace jalmeDor.EmrEditor.Elements
{
    public partial class SectionExt
    {
        /// <summary>节的ID：插入的子模块/封面/封底为其模板ID，正文容器节为空。</summary>
        public string m_strSectionId { get; set; }
        /// <summary>节的名称（模板名称）。</summary>
        public string m_trSectionName { get; set; }
    }
}
