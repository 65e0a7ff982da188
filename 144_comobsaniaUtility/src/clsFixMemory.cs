/*
 * Optionally forces a full garbage collection and waits for pending finalizers. On Windows
 * NT-family systems it then asks the OS to trim the process working set. Passing -1 for both sizes
 * makes SetProcessWorkingSetSize remove as many pages as possible, which pages memory out rather
 * than freeing it.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace com.obsania.Utility
{
    public static class clsFixMemory
    {
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);
        
        /// <summary>
        /// 回收内存 
        /// 也可在Form 添加事件 sub Form_Resize()处调用,效果更佳哦
        /// 另，FlushMemory()方法是去调用SetProcessWorkingSetSize，并不实际回收内存
        /// 只不过是把那些进程中不在使用的内存移动到虚拟内存(磁盘上)中
        /// </summary>
        public static void FlushMemory(bool blnGC_Collect)
        {
            if (blnGC_Collect)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
           
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
				SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
    }
}
