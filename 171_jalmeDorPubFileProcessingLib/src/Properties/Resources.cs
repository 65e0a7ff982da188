// Stands in for the designer-generated resource class of Pub.FileProcessingLib: the .resx and its
// images are not in the tree, so the loading image of OpaqueLayer is a small blank placeholder.
namespace jalmeDor.Pub.FileProcessingLib.Properties
{
    using System.Drawing;

    internal class Resources
    {
        internal Resources()
        {
        }

        /// <summary>
        /// 加载中动画图片缺失, 返回空白占位图
        /// </summary>
        internal static Bitmap bigloading { get { return new Bitmap(16, 16); } }
    }
}
