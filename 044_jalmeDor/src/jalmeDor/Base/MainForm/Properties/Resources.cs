// Stands in for the designer-generated resource class of Base.MainForm: the .resx and its images
// are not in the tree, so each image the main window and the navigation forms use is a small
// blank placeholder.
namespace jalmeDor.Base.MainForm.Properties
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

        internal static Bitmap _2 { get { return s_bmpBlank(); } }

        internal static Bitmap logo_白色 { get { return s_bmpBlank(); } }

        internal static Bitmap 关闭_透明 { get { return s_bmpBlank(); } }

        internal static Bitmap 放大窗口_透明 { get { return s_bmpBlank(); } }

        internal static Bitmap 缩小_透明 { get { return s_bmpBlank(); } }

        internal static Bitmap 缩小窗口_透明 { get { return s_bmpBlank(); } }

        internal static Bitmap 电子病历导航图1 { get { return s_bmpBlank(); } }

        internal static Bitmap 电子病历导航图2 { get { return s_bmpBlank(); } }

        internal static Bitmap 电子病历导航图3 { get { return s_bmpBlank(); } }

        internal static Bitmap 电子病历导航图4 { get { return s_bmpBlank(); } }

        internal static Bitmap 电子病历导航图5 { get { return s_bmpBlank(); } }

        internal static Bitmap 电子病历导航图6 { get { return s_bmpBlank(); } }

        internal static Bitmap 电子病历导航图7 { get { return s_bmpBlank(); } }

        internal static Bitmap 电子病历导航图8 { get { return s_bmpBlank(); } }

        internal static Bitmap 首页流程图_08 { get { return s_bmpBlank(); } }
    }
}
