using System;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 控件处理按键消息用到的Win32消息号
    /// </summary>
    internal static class clsWin32
    {
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_SYSKEYDOWN = 0x0104;
    }
}
