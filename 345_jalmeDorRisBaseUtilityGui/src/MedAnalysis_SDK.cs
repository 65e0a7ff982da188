/*
 * Declares the entry points of a native image analysis SDK and converts GDI+ bitmaps into the
 * CImage structure it consumes. The SDK is set up with InitSDK, and an analysis handle is then
 * obtained through a ref ulong. Images are analyzed into a BUAnalysisResult, which the drawing
 * calls render back onto a CImage, and each handle is released with its matching release call.
 * Frames come from image files, video files or a capture card, each filling a CImage passed by
 * ref. CvtBitmap2CImage builds a CImage from a Bitmap by pointing pData at the pixel memory of
 * that bitmap or of a 24-bit copy.
 */
namespace jalmeDor.Ris.Base.Utility.Gui
{
    using jalmeDor.Ris.ValueObject;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;
    using System.Text;

    public class MedAnalysis_SDK
    {
        private const string Dll_Name = @"MedicalAnalysisSDK_x64.dll";

        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern ErrorCode InitSDK();

        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern ErrorCode ReleaseSDK();

        /// <summary>
        /// The handle is written back through the ref ulong and must be passed to the analysis
        /// calls and finally to ReleaseBUAnalysis.
        /// </summary>
        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern ErrorCode InitBUAnalysis(ref ulong hHandle);

        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern ErrorCode InitBUAnalysisWithDevice(ref ulong hHandle, IntPtr strDeviceName);

        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern ErrorCode ReleaseBUAnalysis(ref ulong hHandle);

        /// <summary>
        /// The image goes in by value and only pResult is written back, whereas the Draw calls
        /// below take the image by ref so the native side can update it.
        /// </summary>
        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern ErrorCode ExecuteBUAnalysisFromImage(ulong hHandle, CImage cImage, ref BUAnalysisResult pResult);

        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern ErrorCode DrawResult2Image(ref CImage cImage, BUAnalysisResult pResult);

        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern ErrorCode DrawResult2ImageEx(ref CImage cImage, BUAnalysisResult pResult, BUDrawStructure pDraw);

        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern ErrorCode DrawResult2ImageHighlight(ref CImage cImage, BUAnalysisResult pResult, BUDrawStructure pDraw, int pIndex);

        /// <summary>
        /// The file name is passed as a raw pointer with its length given separately; the call
        /// fills both a handle, which GetVideoFrame and ReleaseVideo take, and a CImage.
        /// </summary>
        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern ErrorCode LoadVideo(IntPtr pVideoFile, int nVideoFileStrLength, ref ulong hHandle, ref CImage cImage);

        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern ErrorCode GetVideoFrame(ulong hHandle, ref CImage cImage);

        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern ErrorCode ReleaseVideo(ref ulong hHandle);

        /// <summary>
        /// Ansi marshals the path as a single-byte string in the system code page.
        /// </summary>
        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern ErrorCode GetOriginImage(string imgfile, ref CImage cImage);

         [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern ErrorCode GetOriginImageEx(string imgfile, ref CImage cImage, int type);
        
        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern ErrorCode GetModelVersion(ref StringBuilder modelVersion);


        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern ErrorCode SetAnalysisParams(ulong hHandle, BUParamsStructure pParams);

        /// <summary>
        /// Unlike the analysis calls, this takes no handle; enable is an int flag.
        /// </summary>
        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern ErrorCode SetValidRegion(int tlx, int tly, int brx, int bry, int enable);

        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern ErrorCode DrawLesionsWithNoInit(string imgfile, BUAnalysisResult pResult, BUDrawStructure pDraw,int index);

        /// <summary>
        /// Opens a capture card by index at the given frame size and returns its handle through
        /// hHandle; CaptureFrameFromCard reuses that handle and ReleaseCaptureCard frees it.
        /// </summary>
        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern ErrorCode InitCaptureCard(int index, int frame_width, int frame_height, ref ulong hHandle, ref CImage cImage);

        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern ErrorCode CaptureFrameFromCard(ulong hHandle, ref CImage cImage);

        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern ErrorCode ReleaseCaptureCard(ref ulong hHandle);

        /// <summary>
        /// Unlike its neighbours, this returns a plain int rather than an ErrorCode.
        /// </summary>
        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int FilterImage(string strFile, string strHjalririaID);

        [DllImport("MedicalAnalysisSDK_x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern ErrorCode RemarkTrackImage(string strFile, int intMark);

        /// <summary>
        /// Returns false before touching the image for any pixel format other than the four listed.
        /// The 32-bit formats are marked as 3 channels because their fourth byte is dropped below,
        /// and 8-bit indexed passes its palette indices as one channel.
        /// </summary>
        public static bool CvtBitmap2CImage(Bitmap bitmap, ref CImage image)
        {
            switch (bitmap.PixelFormat)
            {
                case PixelFormat.Format24bppRgb:
                    image.nChannels = 3;
                    break;
                case PixelFormat.Format32bppRgb:
                    image.nChannels = 3;
                    break;
                case PixelFormat.Format32bppArgb:
                    image.nChannels = 3;
                    break;
                case PixelFormat.Format8bppIndexed:
                    image.nChannels = 1;
                    break;
                default:
                    return false;
            }

            image.nWidth = bitmap.Width;
            image.nHeight = bitmap.Height;
            // A width that is not a multiple of 4 is cut down to the multiple below, and the
            // height is scaled by the same ratio and truncated: 1023x768 gives width 1020 and
            // height 768/1023*1020 = 765.75, so 765. At such a width a 24-bit row of width*3 bytes
            // needs no padding, so Stride equals width*3 and the rows sit end to end.
            if (bitmap.Width % 4 != 0)
            {
                int width = bitmap.Width - bitmap.Width % 4;
                float height = (((float)bitmap.Height / (float)bitmap.Width)) * width;
                // Only the local variable is replaced; the caller's bitmap is left as it was.
                bitmap = bitmap.GetThumbnailImage(width, (int)height, null, IntPtr.Zero) as Bitmap;

                image.nWidth = bitmap.Width;
                image.nHeight = bitmap.Height;
            }
            // This tests the bitmap as it is now, which after resizing is the thumbnail, so
            // premultiplied 32-bit is also handled here even though the switch above rejects it as
            // input.
            if (bitmap.PixelFormat == PixelFormat.Format32bppRgb ||
                bitmap.PixelFormat == PixelFormat.Format32bppArgb ||
                bitmap.PixelFormat == PixelFormat.Format32bppPArgb)
            {
                BitmapData data1 = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                    ImageLockMode.ReadOnly, bitmap.PixelFormat);

                Bitmap bmt = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format24bppRgb);

                BitmapData data = bmt.LockBits(new Rectangle(0, 0, bmt.Width, bmt.Height),
                    ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                unsafe
                {
                    byte* ptr_origin = (byte*)data1.Scan0.ToPointer();
                    byte* ptr_target = (byte*)data.Scan0.ToPointer();
                    // Each 4-byte source pixel hands its first three bytes, in GDI+'s blue, green,
                    // red memory order, to the target and skips the fourth.
                    for (int i = 0; i < bmt.Height; i++)
                    {
                        for (int j = 0; j < bmt.Width; j++)
                        {
                            *(ptr_target++) = *(ptr_origin++);
                            *(ptr_target++) = *(ptr_origin++);
                            *(ptr_target++) = *(ptr_origin++);
                            ptr_origin++;
                        }
                        // Both pointers then skip any padding at the end of their rows, which is
                        // the difference between each stride and the bytes just copied; for 1020
                        // pixels the target gives 3060 - 3060 = 0.
                        ptr_target += data.Stride - bmt.Width * 3;
                        ptr_origin += data1.Stride - bitmap.Width * 4;
                    }
                }

                image.nChannels = 3;
                // pData points into the 24-bit copy, not into the source bitmap.
                image.pData = data.Scan0;
                bitmap.UnlockBits(data1);
                bmt.UnlockBits(data);
            }
            else
            {
                // 24-bit and 8-bit images are not copied: pData points at the bitmap's own pixel
                // memory in its own layout.
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                    ImageLockMode.ReadOnly, bitmap.PixelFormat);
                image.pData = data.Scan0;
                bitmap.UnlockBits(data);
            }
            return true;
        }
    }
}
