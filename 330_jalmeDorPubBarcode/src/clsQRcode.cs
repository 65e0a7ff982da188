using System;
using System.Drawing;
using ZXing;
using ZXing.QrCode;

namespace jalmeDor.Pub.Barcode
{
    /// <summary>
    /// 二维码图片生成
    /// </summary>
    public class clsQRcode
    {
        private int m_intWidth;
        private int m_intHeight;
        private string m_strContent;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_intWidth">图片宽度（像素）</param>
        /// <param name="p_intHeight">图片高度（像素）</param>
        /// <param name="p_strContent">二维码内容</param>
        public clsQRcode(int p_intWidth, int p_intHeight, string p_strContent)
        {
            m_intWidth = p_intWidth;
            m_intHeight = p_intHeight;
            m_strContent = p_strContent;
        }

        /// <summary>
        /// 生成二维码图片，内容按 UTF-8 编码
        /// </summary>
        public Bitmap CreatQRcodeBitmap()
        {
            QrCodeEncodingOptions objOptions = new QrCodeEncodingOptions();
            objOptions.Width = m_intWidth;
            objOptions.Height = m_intHeight;
            objOptions.CharacterSet = "UTF-8";
            objOptions.Margin = 1;

            BarcodeWriter objWriter = new BarcodeWriter();
            objWriter.Format = BarcodeFormat.QR_CODE;
            objWriter.Options = objOptions;
            return objWriter.Write(m_strContent);
        }
    }
}
