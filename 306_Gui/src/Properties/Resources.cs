// Stands in for the designer-generated resource class of Opd.Register.Led.Gui: the .resx and its images are
// not in the tree, so each image RowMergeView draws is a small blank placeholder.
namespace jalmeDor.Opd.Register.Led.Gui.Properties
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

        internal static Bitmap 背景 { get { return s_bmpBlank(); } }

        internal static Bitmap _default { get { return s_bmpBlank(); } }

        internal static Bitmap 图标 { get { return s_bmpBlank(); } }
    }
}
