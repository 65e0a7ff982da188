using System.Drawing;

namespace jalmeDor.Ipd.Pharmacy.Gui.Properties
{
    /// <summary>
    /// Image resources of Ipd.Pharmacy.Gui. The tree holds no image files, so each one is a blank
    /// placeholder bitmap.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap s_mthBlank()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// 有未摆药品提示图
        /// </summary>
        internal static Bitmap HasUnPutMedicine
        {
            get { return s_mthBlank(); }
        }
    }
}
