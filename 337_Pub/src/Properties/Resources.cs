// Stands in for the designer-generated resource class of Pub.TempCharTool.PrintTool: the .resx and its images are
// not in the tree, so each image the forms use is a small blank placeholder.
namespace Pub.TempCharTool.PrintTool.Properties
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

        internal static Bitmap 打印 { get { return s_bmpBlank(); } }

        internal static Bitmap 新增 { get { return s_bmpBlank(); } }

        internal static Bitmap 正常 { get { return s_bmpBlank(); } }
    }
}
