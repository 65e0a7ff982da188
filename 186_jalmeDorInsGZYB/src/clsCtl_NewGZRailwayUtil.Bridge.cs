using System;
using System.IO;
using System.Runtime.InteropServices;

namespace jalmeDor.Ins.GZYB
{
    public partial class clsCtl_NewGZRailwayUtil
    {
        /// <summary>
        /// Mono (Linux) only. The menu loads this assembly by a Windows-style path (Application.StartupPath + "\\" + dll),
        /// so Mono looks for the railway insurer's native client in the directory above the program's and never finds
        /// libInterfaceHN.so in bin. It is loaded here from the program directory first; it is built with the soname
        /// InterfaceHN.dll (stubs/InterfaceHN), so the DllImports above resolve to it. On Windows nothing is done: the
        /// insurer's InterfaceHN.dll beside the program is found as usual.
        /// </summary>
        static clsCtl_NewGZRailwayUtil()
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix && Environment.OSVersion.Platform != PlatformID.MacOSX)
                return;
            try
            {
                string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libInterfaceHN.so");
                if (File.Exists(strPath))
                    dlopen(strPath, RTLD_NOW | RTLD_GLOBAL);
            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("InterfaceHN: " + objEx.Message);
            }
        }

        private const int RTLD_NOW = 2;
        private const int RTLD_GLOBAL = 0x100;

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string p_strFileName, int p_intFlags);
    }
}
