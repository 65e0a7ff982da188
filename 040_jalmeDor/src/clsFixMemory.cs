/*
 * Trims the process working set, optionally after a full garbage collection, by calling the Win32
 * SetProcessWorkingSetSize function. It is a static helper that keeps no state.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;


namespace jalmeDor
{
    namespace Base
    {
        namespace Global
        {
            namespace Info
            {
                public static class clsFixMemory
                {
                    [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
                    private static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);

                    /// <summary>
                    /// 释放系统未用内存
                    /// </summary>
                    /// <param name="blnGC_Collect">是否执行垃圾回收</param>
                    public static void FlushMemory(bool blnGC_Collect)
                    {
                        if (blnGC_Collect)
                        {
                            GC.Collect();
                            // Waiting for finalizers after the collection lets objects with
                            // finalizers finish their cleanup before the pages are trimmed.
                            GC.WaitForPendingFinalizers();
                        }
                        // Passing -1 for both limits asks Windows to remove as many pages as it
                        // can from the working set. The bool result is ignored, and on platforms
                        // other than Win32NT this step is skipped.
                        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                            SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
                    }
                }
            }
        }
    }
}
