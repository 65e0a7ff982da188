using System;
using ZXing;
using ZXing.Common;

namespace jalmeDor.Pub.Barcode
{
    /// <summary>
    /// 条码（Code128）图片文件生成
    /// </summary>
    public class clsBarcodeBmp
    {
        /// <summary>
        /// 生成条码图片，宽度按内容自动，高度 40 像素
        /// </summary>
        /// <param name="p_strCode">条码内容</param>
        /// <param name="p_strFileName">传回生成的 BMP 文件全路径</param>
        public void GetBarcode(string p_strCode, ref string p_strFileName)
        {
            GetBarcode(p_strCode, 0, 40, ref p_strFileName);
        }

        /// <summary>
        /// 生成指定大小的条码图片
        /// </summary>
        /// <param name="p_strCode">条码内容</param>
        /// <param name="p_intWidth">图片宽度（像素），0 为按内容自动</param>
        /// <param name="p_intHeight">图片高度（像素）</param>
        /// <param name="p_strFileName">传回生成的 BMP 文件全路径</param>
        public void GetBarcode(string p_strCode, int p_intWidth, int p_intHeight, ref string p_strFileName)
        {
            EncodingOptions objOptions = new EncodingOptions();
            objOptions.Width = p_intWidth;
            objOptions.Height = p_intHeight;
            p_strFileName = clsCreateBarcode.s_strGetTempFile("Barcode_" + p_intWidth + "x" + p_intHeight, p_strCode);
            clsCreateBarcode.s_mthSaveBmp(BarcodeFormat.CODE_128, objOptions, p_strCode, p_strFileName);
        }
    }
}
