/*
 * Sets the computer clock from a DateTime. It copies the date and time parts into a sequential
 * struct laid out like the Win32 SYSTEMTIME and passes it to SetLocalTime, so the value is read as
 * local time rather than UTC.
 */
using System;
using System.Runtime.InteropServices;

namespace jalmeDor.Pub.Utility
{
    public class clsSetSystemTime
    {
        /// <summary>
        /// Field order and the 16-bit width must stay as they are, since the struct is passed by
        /// reference to Kernel32.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct SystemTime
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        };

        [DllImport("Kernel32.dll")]//系统
        private static extern bool SetSystemTime(ref SystemTime sysTime);

        [DllImport("Kernel32.dll")]//计算机
        private static extern void SetLocalTime(ref SystemTime sysTime);

        /// <summary>
        /// 设置系统时间
        /// </summary>
        /// <param name="dt"></param>
        public static void m_mthSetSystemTime(DateTime dt)
        {
            SystemTime sysTime = new SystemTime();
            // Every part fits in a ushort, since DateTime years stop at 9999.
            sysTime.wYear = (ushort)dt.Year;
            sysTime.wMonth = (ushort)dt.Month;
            // The DayOfWeek cast gives 0 for Sunday through 6 for Saturday.
            sysTime.wDayOfWeek = (ushort)dt.DayOfWeek;
            sysTime.wDay = (ushort)dt.Day;
            sysTime.wHour = (ushort)dt.Hour;
            sysTime.wMinute = (ushort)dt.Minute;
            sysTime.wSecond = (ushort)dt.Second;
            sysTime.wMilliseconds = (ushort)dt.Millisecond;

            SetLocalTime(ref sysTime);
        }

        /// <summary>
        /// 根据设置启用或禁用修改时间命令
        /// </summary>
        /// <param name="blnEnable">是否启用</param>
        public static void m_mthEnableModifyTime(Boolean blnEnable)
        {
        }
    }
}
