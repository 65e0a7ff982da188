using System.Drawing;

namespace jalmeDor.Opd.Call.Led_3y_New.Properties
{
    /// <summary>
    /// The designer's images are not in the tree: each image resource is a small blank placeholder bitmap.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap m_mthBlank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap 分诊叫号屏_012
        {
            get { return m_mthBlank(); }
        }
    }
}
