/*
 * Sets the Windows local clock from a DateTime by filling a SYSTEMTIME-shaped struct and passing
 * it to kernel32's SetLocalTime.
 */
using System.Runtime.InteropServices;
using System;

namespace jalmeDor.Base.Autotasking.Gui
{
    /// <summary>
    /// 获取/设置 系统时间
    /// </summary>
    internal class SystemLocalTimeManager
    {
        /// <summary>
        /// Eight 16-bit fields in the same order as the Win32 SYSTEMTIME structure, so the struct
        /// can be passed by reference as is.
        /// </summary>
        internal struct SystemLocalTime
        {
            public short wYear;
            public short wMonth;
            public short wDayOfWeek;
            public short wDay;
            public short wHour;
            public short wMinute;
            public short wSecond;
            public short wMilliseconds;
        }

        /// <param name="lpSystemTime"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int SetLocalTime(ref SystemLocalTime lpSystemTime);

        public static void m_mthSetLocalTime(DateTime p_dtTime)
        {
            // wDayOfWeek and wMilliseconds are left at zero, so the clock is set to whole seconds.
            SystemLocalTime st = new SystemLocalTime();
            st.wYear = (short)p_dtTime.Year;
            st.wMonth = (short)p_dtTime.Month;
            st.wDay = (short)p_dtTime.Day;
            st.wHour = (short)p_dtTime.Hour;
            st.wMinute = (short)p_dtTime.Minute;
            st.wSecond = (short)p_dtTime.Second;

            SetLocalTime(ref st);
        }
    }
}
