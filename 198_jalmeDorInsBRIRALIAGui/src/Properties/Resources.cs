// Stands in for the designer-generated resource class of Ins.BRIRALIA.Gui: the .resx and its images
// are not in the tree, so each image the screens use is a small blank placeholder.
namespace jalmeDor.Ins.BRIRALIA.Gui.Properties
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
        internal static Bitmap 橙色方块___8X16px { get { return new Bitmap(8, 16); } }
    }
}
