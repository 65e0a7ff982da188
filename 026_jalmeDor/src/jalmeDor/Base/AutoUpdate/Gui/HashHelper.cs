/*
 * Computes an MD5 digest of a whole file and returns the digest bytes as a string of decimal
 * numbers, or null when the file does not exist.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.IO.MemoryMappedFiles;

namespace jalmeDor.Base.AutoUpdate.Gui
{
	/// <summary>
	/// HashHelper 的摘要说明。
	/// </summary>
	public class HashHelper
	{		
		/// <summary>
		/// 获得文件HASH值。
		/// </summary>
		/// <param name="strSource_File_Path">待获取HASH值文件的全路径</param>
		/// <returns></returns>
		public static string strGetHashValue(string strSource_File_Path)
		{
			string strHashValue=null;
            Byte[] Content=null;
		
			if(File.Exists(strSource_File_Path))
			{
				FileStream objFileStream=new FileStream(strSource_File_Path,FileMode.Open,FileAccess.Read);
                // A file longer than int.MaxValue bytes makes int.Parse throw OverflowException;
                // the whole file is loaded into memory at once.
                int FileSize=int.Parse(objFileStream.Length.ToString());
                Content=new byte[FileSize];
                int bytesRead = objFileStream.Read(Content,0,FileSize); //读取文件内容到Content
				objFileStream.Close();
                objFileStream.Dispose();
                objFileStream = null;
                Byte[] MD5Bytes = (new MD5CryptoServiceProvider()).ComputeHash(Content);
                StringBuilder sbTmp = new StringBuilder(MD5Bytes.Length * 3);
                for (int i = 0; i < MD5Bytes.Length; i++)
                {
                    // Each byte is appended as its decimal number with no separator, so the bytes
                    // 0x0A and 0xFF become "10255".
                    sbTmp.Append(MD5Bytes[i]);
                }
                MD5Bytes = null;
                strHashValue=sbTmp.ToString().Trim();
                sbTmp = null;

			}

            Content = null;
            return (strHashValue);
		}

	}
}
