using System.Windows.Media.Imaging;

namespace WpfControlLib
{
    /// <summary>
    /// 图片信息
    /// </summary>
    public class clsImage
    {
        /// <summary>
        /// Holds a decoded frame together with a display size. Width and height are set separately
        /// from the frame and start at 0, so they need not match the frame's pixel size.
        /// </summary>
        public clsImage()
        { }

        /// <summary>
        /// 图片
        /// </summary>
        private BitmapFrame _strImage;

        /// <summary>
        /// 图片
        /// </summary>
        public BitmapFrame m_strImage
        {
            get { return _strImage; }
            set { _strImage = value; }
        }

        /// <summary>
        /// 图片宽度
        /// </summary>
        private double _Width;

        /// <summary>
        /// 图片宽度
        /// </summary>
        public double m_Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        /// <summary>
        /// 图片高度
        /// </summary>
        private double _Height;

        /// <summary>
        /// 图片高度
        /// </summary>
        public double m_Height
        {
            get { return _Height; }
            set { _Height = value; }
        }
    }
}
