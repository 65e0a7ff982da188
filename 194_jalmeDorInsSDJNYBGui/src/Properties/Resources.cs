using System.Drawing;

namespace jalmeDor.Ins.SDJNYB.Gui.Properties
{
    /// <summary>
    /// The designer's images are not in the tree: each image resource is a small blank placeholder bitmap.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap m_mthBlank(int p_intWidth, int p_intHeight)
        {
            return new Bitmap(p_intWidth, p_intHeight);
        }

        internal static Bitmap y20
        {
            get { return m_mthBlank(16, 16); }
        }

        internal static Bitmap y_15
        {
            get { return m_mthBlank(16, 16); }
        }

        internal static Bitmap y_17
        {
            get { return m_mthBlank(16, 16); }
        }

        internal static Bitmap y_22
        {
            get { return m_mthBlank(16, 16); }
        }

        internal static Bitmap 橙色方块___8X16px
        {
            get { return m_mthBlank(8, 16); }
        }
    }
}
