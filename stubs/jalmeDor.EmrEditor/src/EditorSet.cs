// Stand-in for the EMR editor engine (jalmeDor.EmrEditor.Elements): the members that the dictionary
// setup screens of Emr.EditorSet.Gui.dll (115_EmrEditorSetGui: ctlParagraphsList, inserting a text block
// into a paragraph's content) call. A plain stand-in; not a rebuilt editor.
using System.Windows;
using System.Windows.Controls;

namespace jalmeDor.EmrEditor.Elements
{
    public partial class TextBlockExt
    {
        /// <summary>数值型文本域是否检查取值范围。</summary>
        public bool IsCheckNumberRange { get; set; }
        /// <summary>文本域对应的数据元编码。</summary>
        public string m_strDataElementCode { get; set; }
        /// <summary>文本域取值的病人属性 (Patient_VO 成员)。</summary>
        public string m_strPatient_VO_Member { get; set; }

        /// <summary>
        /// 显示的文字为空时显示域名 (m_strBlockName)。
        /// </summary>
        public void InitTextContent()
        {
            if (Child == null)
                Child = new TextBlock();
            if (string.IsNullOrEmpty(Child.Text))
                Child.Text = m_strBlockName;
        }

        /// <summary>
        /// 把文本域放进别处的 InlineUIContainer 时，交出它显示用的 TextBlock (带上文本域的前景色)。
        /// </summary>
        public static implicit operator UIElement(TextBlockExt p_objBlock)
        {
            if (p_objBlock == null)
                return null;
            TextBlock objText = p_objBlock.Child ?? new TextBlock { Text = p_objBlock.m_strBlockName };
            p_objBlock.Child = null;
            objText.Foreground = p_objBlock.Foreground;
            return objText;
        }
    }
}
