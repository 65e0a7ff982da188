// Stands in for the old C# port of ZXing (namespace com.google.zxing), which the package registry does not serve.
// Only the members the web site calls (355 PersonalController, AwardsController): MultiFormatWriter.encode for a QR code
// with its character set and error-correction hints, the matrix as a Bitmap, and the size of the encoded matrix.
// The encoding is done by the served ZXing.Net.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace com.google.zxing
{
    public enum BarcodeFormat { QR_CODE }

    public enum EncodeHintType { CHARACTER_SET, ERROR_CORRECTION }

    /// <summary>编码后的黑白点阵</summary>
    public class ByteMatrix
    {
        private readonly ZXing.Common.BitMatrix m_objMatrix;

        internal ByteMatrix(ZXing.Common.BitMatrix p_objMatrix)
        {
            m_objMatrix = p_objMatrix;
        }

        public int Width { get { return m_objMatrix.Width; } }

        public int Height { get { return m_objMatrix.Height; } }

        public Bitmap ToBitmap()
        {
            Bitmap objBitmap = new Bitmap(m_objMatrix.Width, m_objMatrix.Height);
            for (int x = 0; x < m_objMatrix.Width; x++)
            {
                for (int y = 0; y < m_objMatrix.Height; y++)
                {
                    objBitmap.SetPixel(x, y, m_objMatrix[x, y] ? Color.Black : Color.White);
                }
            }
            return objBitmap;
        }
    }

    public class MultiFormatWriter
    {
        public ByteMatrix encode(string contents, BarcodeFormat format, int width, int height, Hashtable hints)
        {
            Dictionary<ZXing.EncodeHintType, object> dicHints = new Dictionary<ZXing.EncodeHintType, object>();
            if (hints != null && hints.ContainsKey(EncodeHintType.CHARACTER_SET))
            {
                dicHints[ZXing.EncodeHintType.CHARACTER_SET] = hints[EncodeHintType.CHARACTER_SET];
            }
            if (hints != null && hints.ContainsKey(EncodeHintType.ERROR_CORRECTION))
            {
                dicHints[ZXing.EncodeHintType.ERROR_CORRECTION] = ((qrcode.decoder.ErrorCorrectionLevel)hints[EncodeHintType.ERROR_CORRECTION]).m_objLevel;
            }
            return new ByteMatrix(new ZXing.MultiFormatWriter().encode(contents, ZXing.BarcodeFormat.QR_CODE, width, height, dicHints));
        }

        /// <summary>编码后点阵的大小</summary>
        public Size GetEncodeSize(string contents, BarcodeFormat format, int width, int height)
        {
            ByteMatrix objMatrix = encode(contents, format, width, height, null);
            return new Size(objMatrix.Width, objMatrix.Height);
        }
    }
}

namespace com.google.zxing.qrcode.decoder
{
    /// <summary>纠错等级</summary>
    public sealed class ErrorCorrectionLevel
    {
        internal readonly ZXing.QrCode.Internal.ErrorCorrectionLevel m_objLevel;

        private ErrorCorrectionLevel(ZXing.QrCode.Internal.ErrorCorrectionLevel p_objLevel)
        {
            m_objLevel = p_objLevel;
        }

        public static readonly ErrorCorrectionLevel H = new ErrorCorrectionLevel(ZXing.QrCode.Internal.ErrorCorrectionLevel.H);
    }
}
