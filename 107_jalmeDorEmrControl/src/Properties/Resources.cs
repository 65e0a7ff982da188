// Stand-in for the designer's Properties.Resources: the original images are not in the tree,
// so each image property returns a small blank bitmap.
namespace jalmeDor.Emr.Control.Properties
{
    using System.Drawing;

    internal class Resources
    {
        private static Bitmap s_bmpBlank;

        private static Bitmap m_bmpBlank
        {
            get
            {
                if (s_bmpBlank == null) s_bmpBlank = new Bitmap(16, 16);
                return s_bmpBlank;
            }
        }

        /// <summary>刷新按钮图标</summary>
        internal static Bitmap 刷新
        {
            get { return m_bmpBlank; }
        }
    }
}
