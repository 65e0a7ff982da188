/*
 * Declares entry points of the okapi32 capture board library. A board is opened by index to get a
 * handle and configured with capture and video parameters and a target rectangle. It is then made
 * to capture to the screen, a window or a target, after which its buffers and target info can be
 * read back or saved to a file, and it is closed with okCloseBoard. No calling convention is
 * given, so the platform default applies.
 */
namespace jalmeDor.Ris.Base.Utility.Gui
{
    using System;
    using System.Runtime.InteropServices;

    public class clsOkapi32
    {
        /// <summary>
        /// lIndex goes by ref, so the library can write back to it.
        /// </summary>
        [DllImport("okapi32.dll")]
        public static extern IntPtr okOpenBoard(ref int lIndex);
        [DllImport("okapi32.dll")]
        public static extern bool okCloseBoard(IntPtr p_hBoard);
        [DllImport("okapi32.dll")]
        public static extern long okSetCaptureParam(IntPtr p_hBoard, int wParam, int lParam);
        [DllImport("okapi32.dll")]
        public static extern bool okSetToWndRect(IntPtr hBoard, IntPtr hWnd);
        [DllImport("okapi32.dll")]
        public static extern long okSetTargetRect(IntPtr hBoard, int target, ref RECT rect);
        [DllImport("okapi32.dll")]
        public static extern int okCaptureTo(IntPtr hBoard, int target, int wParam, int lParam);
        [DllImport("okapi32.dll")]
        public static extern bool okCaptureSingle(IntPtr p_hBoard, int Dest, int lStart);
        [DllImport("okapi32.dll")]
        public static extern IntPtr okGetBufferAddr(IntPtr p_hBoard, int lNoFrame);
        /// <summary>
        /// Width, height and stride come back through the ref shorts.
        /// </summary>
        [DllImport("okapi32.dll")]
        public static extern IntPtr okGetTargetInfo(IntPtr p_hBoard, int Dest, int lNoFrame, ref short width, ref short height, ref short stride);
        [DllImport("okapi32.dll")]
        public static extern long okGetCaptureStatus(IntPtr p_hBoard, int bWait);
        [DllImport("okapi32.dll")]
        public static extern long okSetVideoParam(IntPtr p_hBoard, ushort wParam, int lParam);
        [DllImport("okapi32.dll")]
        public static extern bool okCaptureActive(IntPtr p_hBoard, int Dest, int lStart);
        [DllImport("okapi32.dll")]
        public static extern bool okCaptureToScreen(IntPtr p_hBoard);
        [DllImport("okapi32.dll")]
        public static extern int okStopCapture(IntPtr p_hBoard);
        /// <summary>
        /// AsAny marshals each argument according to its runtime type, such as an array or a
        /// string.
        /// </summary>
        [DllImport("okapi32.dll")]
        public static extern long okGetBufferSize(IntPtr hBoard, [In, Out, MarshalAs(UnmanagedType.AsAny)] object lpLinear, [In, Out, MarshalAs(UnmanagedType.AsAny)] object dwSize);
        [DllImport("okapi32.dll")]
        public static extern long okSaveImageFile(IntPtr p_hBoard, string szFileName, int first, int target, int start, int num);
        [DllImport("okapi32.dll")]
        public static extern bool okOpenSetParamDlg(IntPtr p_hBoard, IntPtr hParentWnd);
    }
}
