using System;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 文件工具箱
    /// </summary>
    public class clsFileUtil
    {
        /// <summary>
        /// 以读写方式打开文件
        /// </summary>
        public const int OF_READWRITE = 2;

        /// <summary>
        /// 共享方式打开文件，没有相关操作限制
        /// </summary>
        public const int OF_SHARE_DENY_NONE = 0x40;
        /// <summary>
        /// This is the value _lopen returns when the file cannot be opened.
        /// </summary>
        public static readonly IntPtr HFILE_ERROR = new IntPtr(-1);

        /// <summary>
        /// 以WINDOWS 文件句柄的形式打开指定文件（以本函数为函数名称是因为与WINDOWS系统中的 同名函数名称一样）
        /// </summary>
        /// <param name="lpPathName">要打开的文件的相对或绝对路径</param>
        /// <param name="iReadWrite">文件的打开属性</param>
        /// <returns>文件的WINDOWS句柄</returns>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);

        /// <summary>
        /// 关闭由_lopen打开的WINDOWS文件句柄
        /// </summary>
        /// <param name="hObject">WINDOWS文件句柄</param>
        /// <returns>是否成功关闭</returns>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// 检查文件状态
        /// </summary>
        /// <param name="fileFullPath">要检查的文件的相对或绝对路径</param>
        /// <returns>0 文件在且可访问；1 找不到该文件；2 文件被占用</returns>
        public static FileStatus m_enumCheckFileStatus(string fileFullPath)
        {
            // Existence is checked first, so any later open failure is reported as Occupied,
            // whatever the reason the open was refused.
            string tmpFile = fileFullPath;
            //检查文件是否存在
            if (!System.IO.File.Exists(tmpFile))
            {
                return FileStatus.NotExists;
            }

            //检查文件有无被打开
            IntPtr vHandle = _lopen(tmpFile, OF_READWRITE | OF_SHARE_DENY_NONE);
            // The flags combine to 0x42, read-write with no sharing restriction requested by this
            // call.
            if (unchecked((int)vHandle.ToInt64()) == HFILE_ERROR.ToInt32())
            {
                return FileStatus.Occupied;
            }
            // The handle is closed at once so the check itself does not hold the file. The result
            // reflects only this moment.
            CloseHandle(vHandle);

            return FileStatus.OK;
        }
    }
        
}
