using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ZXing;
using ZXing.Common;
using ZXing.OneD;

namespace jalmeDor.Pub.Barcode
{
    /// <summary>
    /// 按条码类型生成条码图片文件（BMP），图片由 ZXing.Net 绘制
    /// </summary>
    public class clsCreateBarcode
    {
        /// <summary>
        /// 条码图片高度（像素）
        /// </summary>
        private const int c_intHeight = 50;

        public clsCreateBarcode()
        {
        }

        /// <summary>
        /// 把 code 转换成条码图片
        /// </summary>
        /// <param name="p_strCode">条码内容</param>
        /// <param name="p_enmStyle">条码类型；未选择(None)或自定义(Custom)时按 Code128 生成</param>
        /// <param name="p_strBMPFile">生成的 BMP 文件全路径</param>
        public void CreateBarcodeBMP(string p_strCode, BarcodeXStyle p_enmStyle, out string p_strBMPFile)
        {
            EncodingOptions objOptions = new EncodingOptions();
            BarcodeFormat enmFormat = s_enmGetFormat(p_enmStyle, objOptions);
            objOptions.Height = c_intHeight;
            p_strBMPFile = s_strGetTempFile(p_enmStyle.ToString(), p_strCode);
            s_mthSaveBmp(enmFormat, objOptions, p_strCode, p_strBMPFile);
        }

        /// <summary>
        /// BarcodeX 条码类型对应的 ZXing 条码格式
        /// </summary>
        private static BarcodeFormat s_enmGetFormat(BarcodeXStyle p_enmStyle, EncodingOptions p_objOptions)
        {
            switch (p_enmStyle)
            {
                case BarcodeXStyle.EAN_13:
                case BarcodeXStyle.ISBN:
                case BarcodeXStyle.ISSN:
                    return BarcodeFormat.EAN_13;
                case BarcodeXStyle.EAN_8:
                    return BarcodeFormat.EAN_8;
                case BarcodeXStyle.UPC_A:
                    return BarcodeFormat.UPC_A;
                case BarcodeXStyle.UPC_E:
                    return BarcodeFormat.UPC_E;
                case BarcodeXStyle.Code39:
                case BarcodeXStyle.Code39Ext:
                    return BarcodeFormat.CODE_39;
                case BarcodeXStyle.Code128A:
                    p_objOptions.Hints[EncodeHintType.FORCE_CODE_SET] = "A";
                    return BarcodeFormat.CODE_128;
                case BarcodeXStyle.Code128B:
                    p_objOptions.Hints[EncodeHintType.FORCE_CODE_SET] = "B";
                    return BarcodeFormat.CODE_128;
                case BarcodeXStyle.Code128C:
                    p_objOptions.Hints[EncodeHintType.FORCE_CODE_SET] = "C";
                    return BarcodeFormat.CODE_128;
                case BarcodeXStyle.EAN128:
                    p_objOptions.GS1Format = true;
                    return BarcodeFormat.CODE_128;
                case BarcodeXStyle.Codebar:
                    return BarcodeFormat.CODABAR;
                case BarcodeXStyle.Interleaved2_5:
                    return BarcodeFormat.ITF;
                case BarcodeXStyle.Code93:
                    return BarcodeFormat.CODE_93;
                case BarcodeXStyle.Plessey:
                    return BarcodeFormat.PLESSEY;
                case BarcodeXStyle.MSI_Plessey:
                    return BarcodeFormat.MSI;
                case BarcodeXStyle.PDF417:
                    return BarcodeFormat.PDF_417;
                case BarcodeXStyle.None:
                case BarcodeXStyle.Code128:
                case BarcodeXStyle.Custom:
                    return BarcodeFormat.CODE_128;
                default:
                    throw new NotSupportedException("不支持的条码类型：" + p_enmStyle.ToString());
            }
        }

        /// <summary>
        /// 临时目录下的条码图片文件名，同一类型同一内容得到同一文件
        /// </summary>
        internal static string s_strGetTempFile(string p_strKind, string p_strContent)
        {
            string strDir = Path.Combine(Path.GetTempPath(), "jalmeDorBarcode");
            if (!Directory.Exists(strDir))
            {
                Directory.CreateDirectory(strDir);
            }
            StringBuilder sbName = new StringBuilder(p_strKind + "_");
            using (MD5 objMD5 = MD5.Create())
            {
                foreach (byte b in objMD5.ComputeHash(Encoding.UTF8.GetBytes(p_strContent ?? string.Empty)))
                {
                    sbName.Append(b.ToString("x2"));
                }
            }
            return Path.Combine(strDir, sbName.ToString() + ".bmp");
        }

        /// <summary>
        /// 绘制条码并保存为 BMP 文件
        /// </summary>
        internal static void s_mthSaveBmp(BarcodeFormat p_enmFormat, EncodingOptions p_objOptions, string p_strContent, string p_strFile)
        {
            BarcodeWriter objWriter = new BarcodeWriter();
            objWriter.Format = p_enmFormat;
            objWriter.Options = p_objOptions;
            using (Bitmap bmp = objWriter.Write(p_strContent))
            {
                bmp.Save(p_strFile, ImageFormat.Bmp);
            }
        }
    }
}
