// Stands in for the designer-generated resource class of Cp.Dict.Gui (global::Cp.Dict.Gui.Properties.Resources):
// the .resx and its images are not in the tree, so each image the forms use is a small blank placeholder.
namespace Cp.Dict.Gui.Properties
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

        internal static Bitmap bg { get { return s_bmpBlank(); } }

        internal static Bitmap 保存 { get { return s_bmpBlank(); } }

        internal static Bitmap 收缩 { get { return s_bmpBlank(); } }

        internal static Bitmap 检索 { get { return s_bmpBlank(); } }

        internal static Bitmap 清空 { get { return s_bmpBlank(); } }

        internal static Bitmap 退出 { get { return s_bmpBlank(); } }
    }
}
