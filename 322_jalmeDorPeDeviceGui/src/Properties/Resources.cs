using System.Drawing;

namespace jalmeDor.Pe.Device.Gui.Properties
{
    /// <summary>
    /// The part's images are not in the tree: each resource is a blank placeholder bitmap.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap s_mthBlank(int p_intWidth, int p_intHeight)
        {
            Bitmap bmp = new Bitmap(p_intWidth, p_intHeight);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
            }
            return bmp;
        }

        /// <summary>
        /// 仪器图标 (ctlTaskInfo)
        /// </summary>
        internal static Bitmap deviceLogo
        {
            get { return s_mthBlank(87, 76); }
        }

        /// <summary>
        /// 关闭图标 (ctlTaskInfo)
        /// </summary>
        internal static Bitmap close2
        {
            get { return s_mthBlank(23, 22); }
        }
    }
}
