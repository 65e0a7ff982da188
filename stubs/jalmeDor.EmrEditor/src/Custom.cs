// Stand-in for the EMR editor engine (jalmeDor.EmrEditor): members that the custom commands plug-in
// (166 jalmeDor.EmrEditor.Plug.Custom: insert page/paragraph template, check/lab results) calls on the
// editor, the document and the text blocks. Plain WPF; not a rebuilt editor.
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace jalmeDor.EmrEditor.Core
{
    public partial class BaseEditor
    {
        /// <summary>刷新显示（重新分页）。</summary>
        public void m_mthRefresh()
        {
            this.TextBox.fresh();
        }

        /// <summary>初始化文档中的元素：文本域没有显示用的 TextBlock 时补上。</summary>
        public void m_mthInitElement(FlowDocument p_objDoc)
        {
            foreach (jalmeDor.EmrEditor.Elements.TextBlockExt tb in jalmeDor.EmrEditor.Elements.TreeHelper.FindChildren<jalmeDor.EmrEditor.Elements.TextBlockExt>(p_objDoc).ToList())
            {
                if (tb.Child == null)
                    tb.Child = new TextBlock();
            }
        }
    }
}

namespace jalmeDor.EmrEditor.Controls
{
    public partial class Editor
    {
        /// <summary>登记插入文档的文本域：补上显示用的 TextBlock，文字为空时显示域名。</summary>
        public void SetTextBlock(jalmeDor.EmrEditor.Elements.TextBlockExt p_objTextBlock)
        {
            if (p_objTextBlock != null)
                p_objTextBlock.InitTextContent();
        }
    }
}

namespace jalmeDor.EmrEditor.Elements
{
    public partial class FlowDocumentExt
    {
        /// <summary>病历流水号（换页模板时保留）。</summary>
        public string m_strCaseSeqId { get; set; }
    }

    public partial class TextBlockExt
    {
        /// <summary>显示用的元素（文本域的 TextBlock）所属的文本域；不是文本域显示的元素时为 null。</summary>
        public static explicit operator TextBlockExt(UIElement p_objElement)
        {
            FrameworkElement objElement = p_objElement as FrameworkElement;
            return objElement == null ? null : objElement.Parent as TextBlockExt;
        }
    }
}
