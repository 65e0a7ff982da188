/*
 * Declares static P/Invoke entry points into okapi32.dll for driving a capture board. A caller
 * gets a board handle from okOpenBoard and passes it as the first argument to every other function
 * here, ending with okCloseBoard. The class holds no state, and each method maps directly to the
 * native export of the same name. The caller must therefore manage the handle's lifetime and the
 * order of calls.
 */
using System;
using System.Windows.Forms;

namespace jalmeDor.Ris.Control
{
    /// <summary>
    /// Okapi32 API 动态调用库
    /// </summary>
    public class clsOkapi32
    {
        /// <summary>
        /// lIndex is passed by reference, so native code receives its address, and any value it
        /// writes back is visible to the caller afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("okapi32.dll", EntryPoint = "okOpenBoard")]
        public static extern System.IntPtr okOpenBoard(ref long lIndex);
        /// <summary>
        /// The bool return uses default marshalling, which reads a 4-byte Win32 BOOL and treats any
        /// nonzero value as true.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("okapi32.dll", EntryPoint = "okCloseBoard")]
        public static extern bool okCloseBoard(System.IntPtr p_hBoard);
        /// <summary>
        /// Imports without an explicit CallingConvention use the platform default, Winapi, which is
        /// StdCall on Windows, so they match the imports that set StdCall.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("okapi32.dll", EntryPoint = "okSetCaptureParam")]
        public static extern long okSetCaptureParam(
                System.IntPtr p_hBoard,
                int wParam,
                int lParam);

        /// <summary>
        /// Both handles cross the boundary unchanged as pointer-sized values, so no conversion or
        /// ownership transfer happens here.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("okapi32.dll", EntryPoint = "okSetToWndRect")]
        public static extern bool okSetToWndRect(
                System.IntPtr hBoard,
                System.IntPtr hWnd);

        //弹出采集卡设置窗体
        [System.Runtime.InteropServices.DllImportAttribute("okapi32.dll", EntryPoint = "okOpenSetParamDlg")]
        public static extern bool okOpenSetParamDlg(System.IntPtr p_hBoard, System.IntPtr hParentWnd);



        /// <summary>
        /// ref RECT sends the address of the caller's struct, and its fields reach native code in
        /// the order left, top, right, bottom because C# structs use sequential layout by default.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("okapi32.dll", EntryPoint = "okSetTargetRect", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern long okSetTargetRect(System.IntPtr hBoard, int target, ref RECT rect);

        /// <summary>
        /// The int parameters and the int return each map to a 32-bit native value, and the native
        /// library defines what target and the two parameters mean.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("okapi32.dll", EntryPoint = "okCaptureTo", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int okCaptureTo(System.IntPtr hBoard, int target, int wParam, int lParam);

        [System.Runtime.InteropServices.DllImportAttribute("okapi32.dll", EntryPoint = "okCaptureSingle", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern bool okCaptureSingle(System.IntPtr p_hBoard, int Dest, int lStart);

        [System.Runtime.InteropServices.DllImportAttribute("okapi32.dll", EntryPoint = "okGetCaptureStatus", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern long okGetCaptureStatus(
                    System.IntPtr p_hBoard,
                    int bWait);

        [System.Runtime.InteropServices.DllImportAttribute("okapi32.dll", EntryPoint = "okSetVideoParam", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern long okSetVideoParam(System.IntPtr p_hBoard, ushort wParam, int lParam);

        [System.Runtime.InteropServices.DllImportAttribute("okapi32.dll", EntryPoint = "okCaptureActive", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern bool okCaptureActive(System.IntPtr p_hBoard, int Dest, int lStart);

        [System.Runtime.InteropServices.DllImportAttribute("okapi32.dll", EntryPoint = "okCaptureToScreen", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern bool okCaptureToScreen(System.IntPtr p_hBoard);

        [System.Runtime.InteropServices.DllImportAttribute("okapi32.dll", EntryPoint = "okStopCapture", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int okStopCapture(System.IntPtr p_hBoard);

        /// <summary>
        /// With AsAny, each object is marshalled according to its runtime type at call time, and
        /// In, Out lets native writes flow back into a reference-type argument such as an array.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("okapi32.dll", EntryPoint = "okGetBufferSize", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern long okGetBufferSize(System.IntPtr hBoard, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.AsAny)] object lpLinear, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.AsAny)] object dwSize);


        /// <summary>
        /// Because of CharSet.Ansi, szFileName is converted from a UTF-16 .NET string into a
        /// null-terminated ANSI string in the system code page before the call, so only characters
        /// in that code page arrive intact.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("okapi32.dll", EntryPoint = "okSaveImageFile", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern long okSaveImageFile(System.IntPtr p_hBoard, string szFileName, int first, int target, int start, int num);
    }
}
