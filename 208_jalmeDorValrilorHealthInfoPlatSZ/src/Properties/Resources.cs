// 208 的图片资源: the part ships no image files, so each image is a small blank placeholder.
using System.Drawing;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Properties
{
    internal class Resources
    {
        /// <summary>
        /// 单元格选择按钮的图标 (空白 16x16)
        /// </summary>
        internal static Bitmap bullet_red16
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
