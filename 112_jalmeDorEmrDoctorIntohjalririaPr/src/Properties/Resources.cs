// The designer's images (眼科专科检查 angle / EyeMovement diagrams) are not in the tree: blank placeholders under the names the print tools read.
using System.Drawing;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print.Properties
{
    internal static class Resources
    {
        private static Bitmap s_bmpBlank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap angle
        {
            get { return s_bmpBlank(); }
        }

        internal static Bitmap EyeMovement
        {
            get { return s_bmpBlank(); }
        }
    }
}
