// 设计器与控件用到的图片资源: 树中没有图片文件, 这里每个名称返回一张空白的 16x16 位图(占位).
using System.Drawing;

namespace jalmeDor.Properties
{
    internal static class Resources
    {
        private static Bitmap s_bmpBlank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap BlankSpace { get { return s_bmpBlank(); } }
        internal static Bitmap NewLine { get { return s_bmpBlank(); } }
        internal static Bitmap c_cmdAccept { get { return s_bmpBlank(); } }
        internal static Bitmap c_cmdAddPage { get { return s_bmpBlank(); } }
        internal static Bitmap c_cmdConnection { get { return s_bmpBlank(); } }
        internal static Bitmap c_cmdEsc { get { return s_bmpBlank(); } }
        internal static Bitmap c_cmdNewPage { get { return s_bmpBlank(); } }
        internal static Bitmap c_cmdOpen { get { return s_bmpBlank(); } }
        internal static Bitmap c_cmdOpenFrom { get { return s_bmpBlank(); } }
        internal static Bitmap c_cmdPrint { get { return s_bmpBlank(); } }
        internal static Bitmap c_cmdSave { get { return s_bmpBlank(); } }
        internal static Bitmap c_cmdSaveAt { get { return s_bmpBlank(); } }
        internal static Bitmap c_cmdView { get { return s_bmpBlank(); } }
        internal static Bitmap font { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdAcrossLine { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdBefore { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdBehind { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdCheckBox { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdComboBox { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdCopy { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdCut { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdDatePicker { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdDel { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdDownAliment { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdEdit { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdElement { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdFile { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdFormat { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdGrid { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdLabel { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdLeftAliment { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdListView { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdPaste { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdPicture { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdPictureBox { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdProperty { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdRaidoSelect { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdRedo { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdRichTextBox { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdRightAliment { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdSelectAll { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdSignButton { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdTextBox { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdToolbox { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdUndo { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdUpAliment { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdUprightLine { get { return s_bmpBlank(); } }
        internal static Bitmap m_cmdVGroup { get { return s_bmpBlank(); } }
        internal static Bitmap paintcan { get { return s_bmpBlank(); } }
        internal static Bitmap text_align_center { get { return s_bmpBlank(); } }
        internal static Bitmap text_align_left { get { return s_bmpBlank(); } }
        internal static Bitmap text_align_right { get { return s_bmpBlank(); } }
        internal static Bitmap text_bold { get { return s_bmpBlank(); } }
        internal static Bitmap text_italic { get { return s_bmpBlank(); } }
        internal static Bitmap text_normalscript { get { return s_bmpBlank(); } }
        internal static Bitmap text_subscript { get { return s_bmpBlank(); } }
        internal static Bitmap text_superscript { get { return s_bmpBlank(); } }
        internal static Bitmap text_underline { get { return s_bmpBlank(); } }
    }
}
