using System.Drawing;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Properties
{
    /// <summary>
    /// 界面图片资源: 原图不在本库中, 这里给空白占位图
    /// </summary>
    internal static class Resources
    {
        private static Bitmap s_bmpBlank16;

        /// <summary>
        /// 单元格选择按钮的图标(16x16 空白占位)
        /// </summary>
        internal static Bitmap bullet_red16
        {
            get
            {
                if (s_bmpBlank16 == null)
                {
                    s_bmpBlank16 = new Bitmap(16, 16);
                }
                return s_bmpBlank16;
            }
        }
    }
}
