/*
 * Builds A4 print output for the ultrasound workstation: a factory maps a form class name to a
 * report print tool, an abstract class holds fixed layout coordinates, and a static helper resizes
 * images. Apply fits an image to an exact box by centre-cropping it to the box's aspect ratio,
 * scaling the crop, and re-encoding the result in memory. Apply_Old does nearest-neighbour scaling
 * with raw pointers and can call CreateGrayscaleImage, which relies on SetGrayscalePalette.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;
using System.IO;
using System.Drawing.Imaging;

namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// 取得打印工具工廠
    /// </summary>
    public class clsGetPrintToolFactory
    {
        /// <summary>
        /// 根据申请申请单打印类的名称初始化打印工具
        /// </summary>
        /// <param name="p_strFormCLSName">申请申请的界面类名</param>
        /// <returns></returns>
        public clsApplyReportPrintBase m_objGetARPrintTool(string p_strFormCLSName)
        {
            // The match is exact and case-sensitive on the full namespace-qualified name, so
            // callers must pass the type's full name.
            switch (p_strFormCLSName)
            {
                case "jalmeDor.frmBultrasoundWorkStation":
                    return new clsBultraSoundReportPrintTool();
                case "jalmeDor.frmESWorkStation":
                    return new clsESReportPrintTool();
                // Any other form name yields null, so callers must check for null before printing.
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// 定义报表的纸张大小为A4，份数为1不变，方向是纵向
    /// </summary>
    public abstract class clsPrintPosition
    {
        //左编辑距离
        public const int c_intLeftX = 40;
        //右边距离：（而A4纸的X坐标宽度为，827）
        public const int c_intRightX = 767;
        //医院名称行的y左边
        public const int c_intHjalririaTitleY = 30;
        //报表题名所需标题
        public const int c_intFormTitleY = 70;
        //顶部横线行:
        public const int c_intTopLineY = 130;
        //右边纵坐标线
        public const int c_intRightLineX = 790;
        //底部线距离
        public const int c_intBottomY = 1080;
        //每行的步长
        public const int c_intRowStep = 25;
    }

    
    /// <summary>
    ///  图片调整
    /// </summary>
    public class clsResizeImage
    {
        /// <summary>
        /// Returns srcImg untouched when it already fits in both dimensions. Otherwise the result
        /// is always exactly maxWidth by maxHeight, so a side smaller than the box can be scaled
        /// up.
        /// </summary>
        public static System.Drawing.Bitmap Apply(Bitmap srcImg, int maxWidth, int maxHeight)
        {
            System.Drawing.Bitmap resultImg = null;
            Image outImg = srcImg;
            if (outImg.Width <= maxWidth && outImg.Height <= maxHeight)
            {
                resultImg = srcImg;
            }
            else
            {
                // Example: a 400x300 box gives ratio 1.333, and an 800x400 source gives srcRatio
                // 2.0. Because ratio is not larger, the else branch crops a centred 533x400 region
                // starting at x = floor((800-533.3)/2) = 133.
                double ratio = (double)maxWidth / (double)maxHeight;
                double srcRatio = (double)outImg.Width / (double)outImg.Height;
                System.Drawing.Image cuttingImg = null;
                Graphics cuttingg = null;
                Rectangle cuttingTarRect = new Rectangle(0, 0, 0, 0);
                Rectangle cuttingSrcRect = new Rectangle(0, 0, 0, 0);
                // The source is relatively taller than the box, so its full width is kept and its
                // height is trimmed evenly from top and bottom.
                if (ratio > srcRatio)
                {
                    cuttingImg = new Bitmap(outImg.Width, (int)Math.Floor((double)outImg.Width / ratio));
                    cuttingg = Graphics.FromImage(cuttingImg);
                    cuttingTarRect.X = 0;
                    cuttingTarRect.Y = (int)Math.Floor((double)(outImg.Height - outImg.Width / ratio) / 2);
                    cuttingTarRect.Width = outImg.Width;
                    cuttingTarRect.Height = (int)Math.Floor((double)outImg.Width / ratio);
                    cuttingSrcRect.X = 0;
                    cuttingSrcRect.Y = 0;
                    cuttingSrcRect.Width = outImg.Width;
                    cuttingSrcRect.Height = (int)Math.Floor((double)outImg.Width / ratio);
                }
                else
                {
                    cuttingImg = new Bitmap((int)Math.Floor((double)outImg.Height * ratio), outImg.Height);
                    cuttingg = Graphics.FromImage(cuttingImg);
                    cuttingTarRect.X = (int)Math.Floor((double)(outImg.Width - outImg.Height * ratio) / 2);
                    cuttingTarRect.Y = 0;
                    cuttingTarRect.Width = (int)Math.Floor((double)outImg.Height * ratio);
                    cuttingTarRect.Height = outImg.Height;
                    cuttingSrcRect.X = 0;
                    cuttingSrcRect.Y = 0;
                    cuttingSrcRect.Width = (int)Math.Floor((double)outImg.Height * ratio);
                    cuttingSrcRect.Height = outImg.Height;
                }
                cuttingg.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                cuttingg.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                // This overload takes the destination rectangle first, so cuttingSrcRect is the
                // area inside cuttingImg and cuttingTarRect is the centred region read from
                // outImg.
                cuttingg.DrawImage(outImg, cuttingSrcRect, cuttingTarRect, GraphicsUnit.Pixel);
                Image resultImgBig = new Bitmap(maxWidth, maxHeight);
                Graphics bigg = Graphics.FromImage(resultImgBig);
                bigg.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                bigg.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                bigg.Clear(Color.White);
                // The white clear only shows where drawing leaves gaps, because the crop already
                // matches the box's aspect ratio.
                bigg.DrawImage(cuttingImg, new Rectangle(0, 0, maxWidth, maxHeight), new Rectangle(0, 0, cuttingImg.Width, cuttingImg.Height), GraphicsUnit.Pixel);
                ImageCodecInfo[] icis = ImageCodecInfo.GetImageEncoders();
                ImageCodecInfo ici = null;
                // The loop does not stop at the first match, so ici ends up as the last JPEG, BMP,
                // PNG or GIF encoder in the order the system lists them.
                foreach (ImageCodecInfo codecInfo in icis)
                {
                    if (codecInfo.MimeType == "image/jpeg" || codecInfo.MimeType == "image/bmp" || codecInfo.MimeType == "image/png" || codecInfo.MimeType == "image/gif")
                    {
                        ici = codecInfo;
                    }
                }
                EncoderParameters eps = new EncoderParameters(1);
                // Quality 100 is the top of the encoder quality range and reduces loss when the
                // chosen encoder is JPEG.
                eps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
                MemoryStream ms = new MemoryStream();
                resultImgBig.Save(ms, ici, eps);
                // GDI+ needs the stream to stay readable for as long as a bitmap built from it is
                // alive, so ms is left open here.
                resultImg = new System.Drawing.Bitmap(ms, true);
                bigg.Dispose();
                resultImgBig.Dispose();
                cuttingg.Dispose();
                cuttingImg.Dispose();
            }
            // Ownership: when a new bitmap is returned, the caller's srcImg (the same object as
            // outImg) is disposed and must not be used again.
            if (resultImg != srcImg)
            {
                outImg.Dispose();
            }
            return resultImg;
        } 

        /// <summary>
        /// Returns srcImg itself when the size already matches. It does not dispose the source,
        /// unlike Apply.
        /// </summary>
        public static unsafe System.Drawing.Bitmap Apply_Old(System.Drawing.Bitmap srcImg, int m_intNewWidth, int m_intNewHeight)
        {
            int wFrom = srcImg.Width;
            int hFrom = srcImg.Height;
            if (m_intNewWidth == wFrom && m_intNewHeight == hFrom)
                return srcImg;
            // 8bpp indexed images stay 8bpp and get a grayscale palette. Every other format is
            // read and written as 24bpp RGB, 3 bytes per pixel.
            PixelFormat fmt = (srcImg.PixelFormat == PixelFormat.Format8bppIndexed) ? PixelFormat.Format8bppIndexed : PixelFormat.Format24bppRgb;
            BitmapData dataFrom = srcImg.LockBits(new Rectangle(0, 0, wFrom, hFrom), ImageLockMode.ReadOnly, fmt);
            Bitmap dst = (fmt == PixelFormat.Format8bppIndexed) ? CreateGrayscaleImage(m_intNewWidth, m_intNewHeight) : new Bitmap(m_intNewWidth, m_intNewHeight, fmt);
            BitmapData dataTo = dst.LockBits(new Rectangle(0, 0, m_intNewWidth, m_intNewHeight), ImageLockMode.ReadWrite, fmt);
            int pixelSize = (fmt == PixelFormat.Format8bppIndexed) ? 1 : 3;
            int stFrom = dataFrom.Stride; //扫描线的宽度
            // This is only the padding at the end of each destination row, skipped after the row's
            // pixel bytes are written.
            int stTo = dataTo.Stride - pixelSize * m_intNewWidth;
            float xRatio = (float)wFrom / (float)m_intNewWidth;
            float yRatio = (float)hFrom / (float)m_intNewHeight;
            byte* pFrom = (byte*)dataFrom.Scan0.ToPointer();
            byte* pTo = (byte*)dataTo.Scan0.ToPointer();
            for (int y = 0; y < m_intNewHeight; ++y)
            {
                // Nearest-neighbour pick: scaling 100 rows down to 50 gives yRatio 2.0, so output
                // row 3 copies source row 6.
                int yOffFrom = (int)(y * yRatio);
                for (int x = 0; x < m_intNewWidth; ++x)
                {
                    int xOffFrom = (int)(x * xRatio);
                    //copy pixel
                    byte* pFromCur = pFrom + yOffFrom * stFrom + xOffFrom * pixelSize;
                    for (int i = 0; i < pixelSize; ++i, ++pTo, ++pFromCur)
                    {
                        *pTo = *pFromCur;
                    }
                }
                pTo += stTo;
            }
            // Both bitmaps must be unlocked before dst is used or srcImg is drawn again.
            dst.UnlockBits(dataTo);
            srcImg.UnlockBits(dataFrom);
            return dst;
        }

         public static System.Drawing.Bitmap CreateGrayscaleImage(int width, int height)
        {
            System.Drawing.Bitmap image = new System.Drawing.Bitmap(width, height, PixelFormat.Format8bppIndexed);
            SetGrayscalePalette(image);
            return image;
        }
        /// <summary>
        /// Throws ArgumentException for anything but 8bpp indexed. Entry i becomes the gray level
        /// (i, i, i).
        /// </summary>
        public static void SetGrayscalePalette(System.Drawing.Bitmap srcImg)
        {
            if (srcImg.PixelFormat != PixelFormat.Format8bppIndexed)
                throw new ArgumentException();
            ColorPalette cp = srcImg.Palette;
            for (int i = 0; i < 256; ++i)
            {
                cp.Entries[i] = Color.FromArgb(i, i, i);
            }
            // The Palette getter returns a copy, so the edited palette has to be assigned back for
            // the change to take effect.
            srcImg.Palette = cp;
        } 
    }

}
