// Stands in for the designer-generated resource class of Med.Control: the .resx and its images are
// not in the tree, so each image the controls use is a small blank placeholder.
namespace jalmeDor.Med.Control.Properties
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

        internal static Bitmap 尚医云小图标总汇 { get { return s_bmpBlank(); } }
    }
}
