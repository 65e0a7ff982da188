/*
 * Lists, reads and writes whole files on disk as byte arrays, from an object that derives from
 * MarshalByRefObject so callers in another application domain can use it by reference. One method
 * returns the files directly inside a folder, another loads a file into memory, and a third writes
 * bytes to a path, creating missing folders first. The methods share no state, so they can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

namespace CommunitySystem_HESave
{
	/// <summary>
	///Common 元件資料存檔類別存檔控制類別
	/// </summary>
	[Serializable]
    public class CommunitySystem_Save:MarshalByRefObject

	{
        /// <summary>
        /// 取得檔案位置下的所有檔案
        /// </summary>
        /// <param name="m_strPath">要 讀取 的 路徑</param>
        public List<FileInfo> m_strGetFile(string m_strPath)
        {
            List<FileInfo> m_arrayList = new List<FileInfo>();

            // A missing folder gives an empty list rather than an error, and GetFiles does not
            // search subfolders.
            if (Directory.Exists(m_strPath))
            {
                string[] files = Directory.GetFiles(m_strPath);
                foreach (string file in files)
                {                    
                    FileInfo f = new FileInfo(file);
                    m_arrayList.Add(f);

                }
            }


            return m_arrayList;
        }


        /// <summary>
        /// 讀取檔案
        /// </summary>
        /// <param name="file_path">檔案所在路徑</param>
        /// <returns>回傳檔案資料</returns>
        public byte[] ReadFile(string file_path)
        {
            // Stays null when the file does not exist, so callers must check for null.
            byte[] file_data = null;
            if (System.IO.File.Exists(file_path))
            {
                FileStream fileStream = new FileStream(file_path, FileMode.Open, FileAccess.Read);
                // The stream length sizes the buffer, so a 1,024-byte file gives a 1,024-byte
                // array.
                int file_size = int.Parse(fileStream.Length.ToString());

                file_data = new byte[file_size];

                int read_count = fileStream.Read(file_data, 0, file_size);

                fileStream.Close();
                fileStream.Dispose();
                fileStream = null;
            }
            return file_data;
        }

        /// <summary>
        /// 此方法可用來儲存檔案
        /// </summary>
        /// <param name="file_path">包含檔名的所有路徑。</param>
        /// <param name="file_data">要寫入的檔案資料。</param>
        /// <returns>布林值。寫入成功為真，否則為假。</returns>
        public bool SaveFile(string file_path, byte[] file_data)
        {
            bool rtnValue = false;

            try
            {
                string path = Path.GetDirectoryName(file_path);
                // A bare name such as "data.bin" has an empty directory part, so it is rejected
                // without writing.
                if (path.Length == 0 || file_data == null)
                {
                    return false;
                }

                string fileName = Path.GetFileName(file_path);

                // CreateDirectory builds every missing level of the path.
                if (!Directory.Exists(path))
                {

                    DirectoryInfo tempFolder = Directory.CreateDirectory(path);
                }

                // FileMode.Create replaces any existing file at this path.
                FileStream fs = new FileStream(file_path, FileMode.Create);

                if (fs != null)
                {
                    fs.Write(file_data, 0, file_data.GetLength(0));
                    fs.Close();
                   
                    rtnValue = true;
                }


            }
            catch (Exception ex)
            {
                // Errors are traced and rethrown, so false only means a bare file name or null
                // data.
                Trace.Write(ex.Message);
                throw ex;
            }
            return rtnValue;
        }
    }
}
