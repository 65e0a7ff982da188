// Stands in for the designer-generated resource class of CommunityModule_HealthRecord: the .resx and its images are
// not in the tree, so each image the views use is a small blank placeholder.
namespace jalmeDor.CommunityModule.Properties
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

        internal static Bitmap fold { get { return s_bmpBlank(); } }

        internal static Bitmap unfold { get { return s_bmpBlank(); } }

        internal static Bitmap New { get { return s_bmpBlank(); } }

        internal static Bitmap SaveNew { get { return s_bmpBlank(); } }

        internal static Bitmap deleteNew { get { return s_bmpBlank(); } }
    }
}
