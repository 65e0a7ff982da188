using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// 图像文件工具 (采集框, 轨迹记录): 位图转为DB存储的字节 (JPEG), as clsPacsUtitlyTool.BitmapToBytes does
    /// for the PACS screens.
    /// </summary>
    public static class FileSystem
    {
        /// <summary>
        /// 从位图转bytes (JPEG); null for a null image or on error (logged).
        /// </summary>
        public static byte[] BitmapToBytes(Image p_objImage)
        {
            if (p_objImage == null)
            {
                return null;
            }
            try
            {
                using (MemoryStream objStream = new MemoryStream())
                {
                    p_objImage.Save(objStream, ImageFormat.Jpeg);
                    return objStream.ToArray();
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
                return null;
            }
        }
    }
}
