// Stands in for the designer-generated resource class of Base.Gui: the .resx and its images are not
// in the tree, so each image frmMDI_Ixdelio_lorbeTo uses is a small blank placeholder.
namespace Base.Gui.Properties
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

        internal static Bitmap 关闭 { get { return s_bmpBlank(); } }

        internal static Bitmap 缩小窗口 { get { return s_bmpBlank(); } }

        internal static Bitmap 放大窗口 { get { return s_bmpBlank(); } }

        internal static Bitmap 最小化new { get { return s_bmpBlank(); } }

        internal static Bitmap 帮助 { get { return s_bmpBlank(); } }
    }
}
