// Stand-in for the EMR editor engine (jalmeDor.EmrEditor): members that WpfControlLib (130) calls on the
// document elements. Plain WPF: the text a paragraph shows, read from its inlines.
using System.Text;
using System.Windows.Documents;

namespace jalmeDor.EmrEditor.Elements
{
    public partial class ParagraphExt
    {
        /// <summary>段落内容：各行内元素的文字（文本域取其显示文字，换行为 "\n"）</summary>
        public string m_strGetParaContent()
        {
            StringBuilder sb = new StringBuilder();
            m_mthAppendInlines(this.Inlines, sb);
            return sb.ToString();
        }

        private static void m_mthAppendInlines(InlineCollection p_objInlines, StringBuilder p_sb)
        {
            foreach (Inline objInline in p_objInlines)
            {
                if (objInline is Run)
                    p_sb.Append(((Run)objInline).Text);
                else if (objInline is LineBreak)
                    p_sb.Append("\n");
                else if (objInline is TextBlockExt)
                    p_sb.Append(((TextBlockExt)objInline).Text);
                else if (objInline is Span)
                    m_mthAppendInlines(((Span)objInline).Inlines, p_sb);
            }
        }
    }
}
