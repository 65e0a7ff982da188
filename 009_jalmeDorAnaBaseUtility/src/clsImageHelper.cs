using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace jalmeDor.Ana.Base.Utility
{
    /// <summary>
    /// 图片与字节数组互转(事件图片的存取)
    /// </summary>
    public class clsImageHelper
    {
        /// <summary>
        /// 字节数组转图片; 空数组返回 null
        /// </summary>
        public Image m_mthConvertByte2Image(byte[] p_bytImage)
        {
            if (p_bytImage == null || p_bytImage.Length == 0) return null;
            using (MemoryStream ms = new MemoryStream(p_bytImage))
            {
                // Bitmap 复制一份, 不依赖已关闭的流
                return new Bitmap(Image.FromStream(ms));
            }
        }

        /// <summary>
        /// 图片转字节数组(PNG); 空图片返回 null
        /// </summary>
        public byte[] m_mthConvertImage2Byte(Image p_imgImage)
        {
            if (p_imgImage == null) return null;
            using (MemoryStream ms = new MemoryStream())
            {
                p_imgImage.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
