using System;
using System.IO;
using ZXing;
using ZXing.Common;

namespace jalmeDor.Pub.Barcode
{
    /// <summary>
    /// Code128 条码图片生成
    /// </summary>
    public class clsBarCode128
    {
        /// <summary>
        /// 编码方式
        /// </summary>
        public enum Encode
        {
            /// <summary>
            /// 自动选择字符集
            /// </summary>
            AUTO,
            /// <summary>
            /// 标准 Code128（自动选择字符集）
            /// </summary>
            Standard,
            /// <summary>
            /// 固定使用 B 字符集
            /// </summary>
            Code128B
        }

        /// <summary>
        /// 条码图片高度（像素）
        /// </summary>
        public int Height = 50;

        /// <summary>
        /// 生成 Code128 条码图片（BMP）
        /// </summary>
        /// <param name="p_strCode">条码内容</param>
        /// <param name="p_enmEncode">编码方式</param>
        /// <param name="p_strFilePath">图片文件全路径；传入空串时生成到临时目录并传回该路径</param>
        public void CreateCode128(string p_strCode, Encode p_enmEncode, ref string p_strFilePath)
        {
            EncodingOptions objOptions = new EncodingOptions();
            objOptions.Height = this.Height;
            if (p_enmEncode == Encode.Code128B)
            {
                objOptions.Hints[EncodeHintType.FORCE_CODE_SET] = "B";
            }
            if (string.IsNullOrEmpty(p_strFilePath))
            {
                p_strFilePath = clsCreateBarcode.s_strGetTempFile("Code128_" + p_enmEncode.ToString(), p_strCode);
            }
            clsCreateBarcode.s_mthSaveBmp(BarcodeFormat.CODE_128, objOptions, p_strCode, p_strFilePath);
        }
    }
}
