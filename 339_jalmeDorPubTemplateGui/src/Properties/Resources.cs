// Stands in for the designer-generated resource class of Pub.Template.Gui: the .resx and its images are
// not in the tree, so each image the forms use is a small blank placeholder.
namespace jalmeDor.Pub.Template.Gui.Properties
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

        internal static Bitmap logo_白色 { get { return s_bmpBlank(); } }

        internal static Bitmap 查询 { get { return s_bmpBlank(); } }
    }
}
