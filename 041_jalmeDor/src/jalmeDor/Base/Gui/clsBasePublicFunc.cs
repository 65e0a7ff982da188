using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace jalmeDor.Base.Gui
{
    /// <summary>
    /// 公用函数 (imported with "using static" by the screens, e.g. the PACS report workstation):
    /// the positive/negative flag of a report and the Base64 form in which report images are stored
    /// (picturedata_clob).
    /// </summary>
    public static class clsBasePublicFunc
    {
        /// <summary>
        /// 阴阳性 (positive_int: 0 阴性, 1 阳性)
        /// </summary>
        public enum EnumPositive
        {
            NEGATIVE = 0,
            POSITIVE = 1
        }

        /// <summary>
        /// Base64 -> 图片; null for an empty string
        /// </summary>
        public static Bitmap m_mthConvertBase64ToBitmap(string p_strBase64)
        {
            if (string.IsNullOrEmpty(p_strBase64))
            {
                return null;
            }
            byte[] arrByte = Convert.FromBase64String(p_strBase64);
            using (MemoryStream ms = new MemoryStream(arrByte))
            {
                return new Bitmap(Image.FromStream(ms));
            }
        }

        /// <summary>
        /// 图片 -> Base64 (JPEG); empty for no image
        /// </summary>
        public static string m_mthConvertBitmapToBase64(Bitmap p_bmp)
        {
            if (p_bmp == null)
            {
                return string.Empty;
            }
            using (MemoryStream ms = new MemoryStream())
            {
                p_bmp.Save(ms, ImageFormat.Jpeg);
                return Convert.ToBase64String(ms.ToArray());
            }
        }
    }
}
