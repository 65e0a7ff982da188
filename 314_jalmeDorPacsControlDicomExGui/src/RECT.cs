using System.Runtime.InteropServices;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// Win32 RECT (PAINTSTRUCT.rcPaint in clsVbFunction): left, top, right, bottom.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}
