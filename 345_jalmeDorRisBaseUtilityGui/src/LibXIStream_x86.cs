/*
 * Declares the entry points of a native video capture and rendering library, along with the enums,
 * rectangle, callback and info struct that cross into it. XICapture_x86 drives it in order. It
 * initializes the library, counts devices and reads each device's info to get its DirectShow ID,
 * then opens a capture by that ID and sets its format. Next it creates a renderer for a window,
 * registers a frame callback and starts and stops capture, and finally closes the capture,
 * destroys the renderer and uninitializes. That caller treats an int result of 1 as success.
 */
namespace jalmeDor.Ris.Base.Utility.Gui
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class LibXIStream_x86
    {
        /// <summary>
        /// The path includes a subfolder, so the DLL has to sit in that folder beneath a location
        /// the loader searches.
        /// </summary>
        private const string Dll_Name = @"3rd\LibXIStream2.dll";

        [DllImport(Dll_Name)]
        public static extern int XIS_Initialize();

        [DllImport(Dll_Name)]
        public static extern void XIS_Uninitialize();

        [DllImport(Dll_Name)]
        public static extern int XIS_GetVideoCaptureCount();

        [DllImport(Dll_Name)]
        public static extern int XIS_GetVideoCaptureInfo(int iDevice, IntPtr pVideoCaptureInfo);

        [DllImport(Dll_Name)]
        public static extern IntPtr XIS_OpenVideoCapture(IntPtr szDShowID);

        [DllImport(Dll_Name)]
        public static extern void XIS_CloseVideoCapture(IntPtr hVideoCapture);

        /// <summary>
        /// The delegate is marshaled to a raw function pointer that the native side keeps, so the
        /// caller must hold a managed reference to it for as long as frames can arrive, or the
        /// garbage collector may reclaim it.
        /// </summary>
        [DllImport(Dll_Name)]
        public static extern int XIS_SetVideoCaptureCallback(IntPtr hVideoCapture,
            [MarshalAs(UnmanagedType.FunctionPtr)] LPFN_VIDEO_CAPTURE_CALLBACK lpfnVideoCaptureCallback,
            IntPtr pvParam);

        [DllImport(Dll_Name)]
        public static extern int XIS_SetVideoCaptureFormat(IntPtr hVideoCapture, XI_COLOR_FORMAT colorFormat, int cx, int cy, int nFrameDuration);

        [DllImport(Dll_Name)]
        public static extern int XIS_StartVideoCapture(IntPtr hVideoCapture);

        [DllImport(Dll_Name)]
        public static extern int XIS_StopVideoCapture(IntPtr hVideoCapture);

        [DllImport(Dll_Name)]
        public static extern int XIS_GetMonitorGUIDFromWindow(IntPtr hWnd, ref Guid pGuidMonitor);

        /// <summary>
        /// bUseOverlay and bWaitForVerticalBlank are int flags, 0 or 1; XICapture_x86 passes
        /// Guid.Empty for pGUID when the monitor lookup fails.
        /// </summary>
        [DllImport(Dll_Name)]
        public static extern IntPtr XIS_CreateVideoRenderer(
            ref Guid pGUID, IntPtr hWnd,
            XI_COLOR_FORMAT colorFormat,
            int nWidth, int nHeight,
            int bUseOverlay, int bWaitForVerticalBlank);

        [DllImport(Dll_Name)]
        public static extern void XIS_DestroyVideoRenderer(IntPtr hVideoRenderer);

        [DllImport(Dll_Name)]
        public static extern int XIS_SetVideoRendererPosition(IntPtr hVideoRenderer, IntPtr lprcSource, ref RECT lprcDest);

        [DllImport(Dll_Name)]
        public static extern int XIS_VideoRendererDrawImage(IntPtr hVideoRenderer, IntPtr pbImage, int cbStride, int bSrcTopDown);

        [DllImport(Dll_Name)]
        public static extern int XIS_VideoCaptureCreateSnapShot(IntPtr hVideoCapture, IntPtr lpszFilePath, int nQuality);

        public enum XI_ADAPTER_MODEL
        {
            XI_ADAPTER_UNKNOWN,
            XI_ADAPTER_XI006AE,
            XI_ADAPTER_XI100XE,
            XI_ADAPTER_XI102XE,
            XI_ADAPTER_XI200XE,
            XI_ADAPTER_XI200XE_MINI,
            XI_ADAPTER_XI204XE,
            XI_ADAPTER_XI104AE,
            XI_ADAPTER_XI102XE_HD,
        }

        /// <summary>
        /// Members take implicit values from 0 upward and cross the boundary as ints, so inserting
        /// or reordering members changes what the library receives.
        /// </summary>
        public enum XI_COLOR_FORMAT
        {
            XI_COLOR_UNKNOWN,
            XI_COLOR_RGB24,
            XI_COLOR_RGB32,
            XI_COLOR_YUYV,
            XI_COLOR_YVYU,
            XI_COLOR_UYVY,
            XI_COLOR_VYUY,
            XI_COLOR_I420,
        }

        public enum XI_DEVICE_TYPE
        {
            XI_DEVICE_UNKNOWN,
            XI_DEVICE_CVBS_CAPTURE,
            XI_DEVICE_HDVIDEO_CAPTURE,
        }

        /// <summary>
        /// A C# struct is laid out sequentially by default, so the four ints marshal in left, top,
        /// right, bottom order.
        /// </summary>
        public struct RECT
        {
            public int nLeft;
            public int nTop;
            public int nRight;
            public int nBottom;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void LPFN_VIDEO_CAPTURE_CALLBACK(IntPtr pbyImage, int cbImageStride, IntPtr pvParam);

        /// <summary>
        /// With the Unicode charset each ByValTStr field is an inline buffer of 256 UTF-16 chars,
        /// that is 512 bytes. After the two 4-byte enums the struct is 8 + 512 + 512 = 1032 bytes,
        /// which is the size XICapture_x86 allocates for XIS_GetVideoCaptureInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct VIDEO_CAPTURE_INFO
        {
            public XI_ADAPTER_MODEL adapterModel;
            public XI_DEVICE_TYPE deviceType;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szDShowID;
        }
    }
}
