// Stand-in for the EMR editor engine (jalmeDor.EmrEditor): members that EmrControl (132) reads from the
// document elements. Plain properties, the values the document's XAML (m_strCaseXaml) sets on them.
namespace jalmeDor.EmrEditor.Elements
{
    public partial class ParagraphExt
    {
        /// <summary>段落ID</summary>
        public string m_strParagraphId { get; set; }
        /// <summary>段落名称</summary>
        public string StrParagraphName { get; set; }
    }

    public partial class TextBlockExt
    {
        /// <summary>语句块(文本域)ID</summary>
        public string m_strTextBlockId { get; set; }
    }
}
