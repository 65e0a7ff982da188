using System;
using System.Runtime.InteropServices;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// Win32 PRINTER_DEFAULTS，clsPrintHelper.OpenPrinter 用
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct structPrinterDefaults
    {
        [MarshalAs(UnmanagedType.LPTStr)]
        public string pDatatype;
        public IntPtr pDevMode;
        [MarshalAs(UnmanagedType.I4)]
        public int DesiredAccess;
    }

    /// <summary>
    /// Win32 SIZEL，FormInfo1 的纸张大小（千分之一毫米）
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct structSize
    {
        public int width;
        public int height;
    }

    /// <summary>
    /// Win32 RECTL，FormInfo1 的可打印区域（千分之一毫米）
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct structRect
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    /// <summary>
    /// Win32 FORM_INFO_1，clsPrintHelper.SetForm 用
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct FormInfo1
    {
        [MarshalAs(UnmanagedType.I4)]
        public int Flags;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pName;
        public structSize Size;
        public structRect ImageableArea;
    }
}
