// Stand-in for the EMR editor engine's controls (jalmeDor.EmrEditor.Controls), which the tree does not hold:
// the case editor control (Editor) that loads a case document from XAML. A plain stand-in; not a rebuilt editor.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using jalmeDor.EmrEditor.Core;

namespace jalmeDor.EmrEditor.Controls
{
    /// <summary>文档保存格式（Server：存到服务端/本地备份的 XAML 文本）。</summary>
    public enum EditorSaveMode
    {
        XML,
        Binary,
        Server
    }

    /// <summary>打印设置（续打等）。</summary>
    public partial class PrintCase
    {
        public int m_intPageFrom;
        public int m_intPageTo;
    }

    /// <summary>病历编辑器：按 XAML 载入文档。</summary>
    public partial class Editor : BaseEditor
    {
        public EditorStatus m_enmStatus = EditorStatus.Edit;

        /// <summary>载入文档（XAML 文本，p_enmSaveMode 为 XML）。</summary>
        public void m_mthLoad(string p_strXaml, EditorStatus p_enmStatus, object p_objTag, EditorSaveMode p_enmSaveMode, string[] p_strArgs)
        {
            m_enmStatus = p_enmStatus;
            m_blnEnEdit = p_enmStatus == EditorStatus.Edit || p_enmStatus == EditorStatus.Add;
            this.TextBox.IsReadOnly = !m_blnEnEdit;
            if (!string.IsNullOrEmpty(p_strXaml))
            {
                FlowDocument doc = XamlReader.Parse(p_strXaml) as FlowDocument;
                if (doc != null)
                    this.Document = doc;
            }
        }

        /// <summary>初始化文档中的元素（文本域等）。</summary>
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
