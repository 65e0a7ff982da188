// The images of this part's resources are not in the tree: each property returns a small blank bitmap
// (placeholder) under the name the screens ask for.
using System.Drawing;

namespace jalmeDor.Opd.Register.Gui.Properties
{
    internal static class Resources
    {
        private static Bitmap m_mthBlank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap NoBarCode { get { return m_mthBlank(); } }
        internal static Bitmap bakimg { get { return m_mthBlank(); } }
        internal static Bitmap finer_Enter { get { return m_mthBlank(); } }
        internal static Bitmap finger_Out { get { return m_mthBlank(); } }
        internal static Bitmap picEnt { get { return m_mthBlank(); } }
        internal static Bitmap picOut { get { return m_mthBlank(); } }
    }
}
