using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace jalmeDor.Pub.FileProcessingLib
{
    /// <summary>
    /// 压缩/解压（zip）
    /// </summary>
    public class ZipHelper
    {
        /// <summary>
        /// 压缩单个文件，压缩包中只有这一个文件（文件名不带路径）
        /// </summary>
        /// <param name="p_strFileToZip">要压缩的文件</param>
        /// <param name="p_strZipedFile">生成的压缩包全路径</param>
        /// <param name="p_intCompressionLevel">压缩级别 0-9</param>
        /// <param name="p_intBlockSize">每次读写的字节数</param>
        public static void ZipFile(string p_strFileToZip, string p_strZipedFile, int p_intCompressionLevel, int p_intBlockSize)
        {
            if (!File.Exists(p_strFileToZip))
            {
                throw new FileNotFoundException("指定要压缩的文件: " + p_strFileToZip + " 不存在!", p_strFileToZip);
            }
            string strDir = Path.GetDirectoryName(p_strZipedFile);
            if (!string.IsNullOrEmpty(strDir) && !Directory.Exists(strDir))
            {
                Directory.CreateDirectory(strDir);
            }

            using (FileStream fsSource = new FileStream(p_strFileToZip, FileMode.Open, FileAccess.Read))
            using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(p_strZipedFile)))
            {
                zipStream.SetLevel(p_intCompressionLevel);
                ZipEntry entry = new ZipEntry(Path.GetFileName(p_strFileToZip));
                entry.DateTime = File.GetLastWriteTime(p_strFileToZip);
                entry.Size = fsSource.Length;
                zipStream.PutNextEntry(entry);

                byte[] buffer = new byte[p_intBlockSize];
                int intRead;
                while ((intRead = fsSource.Read(buffer, 0, buffer.Length)) > 0)
                {
                    zipStream.Write(buffer, 0, intRead);
                }
                zipStream.CloseEntry();
                zipStream.Finish();
            }
        }

        /// <summary>
        /// 解压到指定目录（保留压缩包中的子目录）
        /// </summary>
        /// <param name="p_strZipFile">压缩包全路径</param>
        /// <param name="p_strTargetDirectory">解压目录，不存在时创建</param>
        /// <param name="p_strPassword">压缩包密码，空串为无密码</param>
        /// <param name="p_blnOverWrite">已有同名文件时是否覆盖；不覆盖时跳过该文件</param>
        public static void UnZip(string p_strZipFile, string p_strTargetDirectory, string p_strPassword, bool p_blnOverWrite)
        {
            if (!File.Exists(p_strZipFile))
            {
                throw new FileNotFoundException("指定要解压的文件: " + p_strZipFile + " 不存在!", p_strZipFile);
            }
            if (!Directory.Exists(p_strTargetDirectory))
            {
                Directory.CreateDirectory(p_strTargetDirectory);
            }

            using (ZipInputStream zipStream = new ZipInputStream(File.OpenRead(p_strZipFile)))
            {
                if (!string.IsNullOrEmpty(p_strPassword))
                {
                    zipStream.Password = p_strPassword;
                }
                ZipEntry entry;
                byte[] buffer = new byte[4096];
                while ((entry = zipStream.GetNextEntry()) != null)
                {
                    string strPath = Path.Combine(p_strTargetDirectory, entry.Name.Replace('/', Path.DirectorySeparatorChar).Replace('\\', Path.DirectorySeparatorChar));
                    if (entry.IsDirectory)
                    {
                        if (!Directory.Exists(strPath))
                        {
                            Directory.CreateDirectory(strPath);
                        }
                        continue;
                    }
                    string strDir = Path.GetDirectoryName(strPath);
                    if (!string.IsNullOrEmpty(strDir) && !Directory.Exists(strDir))
                    {
                        Directory.CreateDirectory(strDir);
                    }
                    if (File.Exists(strPath) && !p_blnOverWrite)
                    {
                        continue;
                    }
                    using (FileStream fsTarget = File.Create(strPath))
                    {
                        int intRead;
                        while ((intRead = zipStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            fsTarget.Write(buffer, 0, intRead);
                        }
                    }
                }
            }
        }
    }
}
