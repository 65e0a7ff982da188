using System.Drawing;

namespace jalmeDor.Opd.Appointment.Gui.Properties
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

        internal static Bitmap 圆圈_03
        {
            get { return m_mthBlank(); }
        }

        internal static Bitmap 圆圈_05
        {
            get { return m_mthBlank(); }
        }

        internal static Bitmap 圆圈_07
        {
            get { return m_mthBlank(); }
        }

        internal static Bitmap 圆圈_09
        {
            get { return m_mthBlank(); }
        }
    }
}
