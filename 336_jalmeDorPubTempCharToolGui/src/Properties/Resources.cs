// Stands in for the designer-generated resource class of Pub.TempCharTool.Gui: the .resx and its images are
// not in the tree, so each image the forms use is a small blank placeholder.
namespace jalmeDor.Pub.TempCharTool.Gui.Properties
{
    using System.Drawing;

    internal class Resources
    {
        internal Resources()
        {
        }

        /// <summary>
        /// 图片资源缺失, 返回空白占位图
        /// </summary>
        private static Bitmap s_bmpBlank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap font { get { return s_bmpBlank(); } }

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

        internal static Bitmap 保存 { get { return s_bmpBlank(); } }

        internal static Bitmap 刷新 { get { return s_bmpBlank(); } }

        internal static Bitmap 打印 { get { return s_bmpBlank(); } }

        internal static Bitmap 查询 { get { return s_bmpBlank(); } }
    }
}
