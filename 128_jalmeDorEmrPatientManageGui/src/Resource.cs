// Stand-in for the part's typed resources (Resource.resx): the original icons are not in the
// tree, so each image property returns a small blank bitmap.
namespace jalmeDor.Emr.PatientManage.Gui
{
    using System.Drawing;

    internal class Resource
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

        /// <summary>会诊提示图标1</summary>
        internal static Bitmap message1 { get { return m_bmpBlank; } }

        /// <summary>会诊提示图标2</summary>
        internal static Bitmap message2 { get { return m_bmpBlank; } }
    }
}
