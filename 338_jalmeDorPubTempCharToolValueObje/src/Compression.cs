/*
 * Compresses and decompresses data in memory with GZip. The string methods turn text into UTF-8
 * bytes and Base64 so that CompressString output round-trips through DecompressString. Compress
 * and Decompress do the byte work, and s_bnlIsXml reports whether a string parses as an XML
 * document.
 */
using System;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Xml;
namespace jalmeDor.Pub.TempCharTool.ValueObject
{
    /// <summary>
    /// 压缩工具类
    /// </summary>
    public class Compression
    {
        public static string CompressString(string str)
        {
            byte[] bytes = Encoding.GetEncoding("UTF-8").GetBytes(str);
            // Base64 turns the binary GZip output into text that can be stored or passed as a
            // string.
            return Convert.ToBase64String(Compress(bytes));

        }

        public static string DecompressString(string str)
        {
            byte[] bytIn = Convert.FromBase64String(str);
            byte[] res = Decompress(bytIn);
            return Encoding.GetEncoding("UTF-8").GetString(res);
        }

        /// <summary>
        /// 压缩字节数组
        /// </summary>
        public static byte[] Compress(byte[] data)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                // Passing true leaves ms open after zip is closed, so the compressed bytes can
                // still be read from it.
                GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true);
                zip.Write(data, 0, data.Length);
                // Closing the GZip stream writes its final block and trailer into ms; reading
                // before this would give truncated data.
                zip.Close();
                byte[] buffer = new byte[ms.Length];
                // Rewind to the start, since writing left the position at the end.
                ms.Position = 0;
                ms.Read(buffer, 0, buffer.Length);
                ms.Close();

                return buffer;
            }
            catch (Exception ex)
            {

                throw new Exception(ex.Message);
            }
        }
        public static byte[] Decompress(byte[] data)
        {
            try
            {
                MemoryStream ms = new MemoryStream(data);
                GZipStream zip = new GZipStream(ms, CompressionMode.Decompress, true);
                MemoryStream msreader = new MemoryStream();
                // Decompressed output is read in 4096-byte chunks until Read returns 0 at the end
                // of the stream.
                byte[] buffer = new byte[0x1000];
                while (true)
                {
                    int reader = zip.Read(buffer, 0, buffer.Length);
                    if (reader <= 0)
                    {
                        break;
                    }
                    msreader.Write(buffer, 0, reader);
                }
                zip.Close();
                ms.Close();
                msreader.Position = 0;
                buffer = msreader.ToArray();
                msreader.Close();
                return buffer;
            }
            catch (Exception ex)
            {

                throw new Exception(ex.Message);
            }
        }

        public static bool s_bnlIsXml(string p_strXml)
        {
            try
            {
                XmlDocument oXml = new XmlDocument();
                // LoadXml throws on input that is not well-formed, such as an empty string, and
                // any such exception makes the method return false.
                oXml.LoadXml(p_strXml);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
