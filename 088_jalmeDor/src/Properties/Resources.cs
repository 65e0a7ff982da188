// Stands in for the designer-generated resource class of Cp.Opr.Gui (global::Cp.Opr.Gui.Properties.Resources):
// the .resx and its images are not in the tree, so each image the forms use is a small blank placeholder.
namespace Cp.Opr.Gui.Properties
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

        internal static Bitmap 进入路径 { get { return s_bmpBlank(); } }

        internal static Bitmap 医嘱录入_临床路径_03 { get { return s_bmpBlank(); } }
    }
}
