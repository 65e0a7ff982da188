using System;
using System.Runtime.InteropServices;

namespace jalmeDor.Base.MainForm
{
    /// <summary>
    /// 设置MDI客户区(MdiClient)的边框: 去掉或加上窗口的WS_EX_CLIENTEDGE扩展样式.
    /// 只在Windows上可用; 在其他平台上窗口没有这一样式, 不做改动.
    /// </summary>
    public static class UISetMdiClientBorder
    {
        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_CLIENTEDGE = 0x200;
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_NOACTIVATE = 0x0010;
        private const uint SWP_FRAMECHANGED = 0x0020;
        private const uint SWP_NOOWNERZORDER = 0x0200;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        /// <summary>
        /// p_blnShowBorder为false时去掉MDI客户区的凹陷边框.
        /// </summary>
        public static void SetMdiClientBorder(int p_intHandle, bool p_blnShowBorder)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            IntPtr hWnd = new IntPtr(p_intHandle);
            int intStyle = GetWindowLong(hWnd, GWL_EXSTYLE);
            if (p_blnShowBorder)
            {
                intStyle |= WS_EX_CLIENTEDGE;
            }
            else
            {
                intStyle &= ~WS_EX_CLIENTEDGE;
            }
            SetWindowLong(hWnd, GWL_EXSTYLE, intStyle);
            // 样式改变后要求窗口重算非客户区
            SetWindowPos(hWnd, IntPtr.Zero, 0, 0, 0, 0,
                SWP_NOACTIVATE | SWP_NOMOVE | SWP_NOSIZE | SWP_NOZORDER | SWP_NOOWNERZORDER | SWP_FRAMECHANGED);
        }
    }
}
