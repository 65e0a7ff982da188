/*
 * Converts between Base64 text, images, byte arrays and files through static helpers that share no
 * state. Decoding helpers report failure by returning null or false, and image encoding throws on
 * failure. Reading a file to Base64 lets an error from opening the file reach the caller.
 */
using System;
using System.Linq;
using System.Drawing;
using System.IO;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public class FileHelper
    {
        /// <summary>
        /// Base64转换为图片
        /// </summary>
        /// <param name="base64"></param>
        /// <returns></returns>
        public static Image Base64ToImage(string base64)
        {
            // Returns null for null, empty or whitespace input, and also for any text that fails
            // to decode or is not a readable image, because every exception in the block is
            // swallowed.
            Image image = null;
            if (!string.IsNullOrWhiteSpace(base64))
            {
                try
                {
                    Byte[] arr1 = Convert.FromBase64String(base64);

                    // The stream is left open: a Bitmap needs its source stream for its whole
                    // lifetime.
                    var ms = new MemoryStream(arr1);
                    image = new Bitmap(ms);
                }
                catch { }
            }
            return image;
        }

        /// <summary>
        /// 将图片转换为base64
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public static string GetBase64FromImage(Image img)
        {
            // Always re-encodes as JPEG, whatever the image's source format, so the Base64 text
            // describes JPEG bytes. A null image yields an empty string, while a save failure
            // becomes an exception with a fixed message.
            string base64="";
            if (img != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    try
                    {
                        img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        byte[] arr = new byte[ms.Length];
                        // Saving leaves the position at the end of the stream, so it is rewound
                        // before the bytes are copied out.
                        ms.Position = 0;
                        ms.Read(arr, 0, (int)ms.Length);
                        ms.Close();
                        base64 = Convert.ToBase64String(arr);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("图片转换base64出错");
                    }
                }
            }
            return base64;
        }

        /// <summary>
        /// 将Base64字符串解码输出为文件
        /// </summary>
        /// <param name="base64String"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool Base64StringToFile(string base64String, string fileName)
        {
            // FileMode.Create overwrites an existing file of the same name. Bad Base64, a null
            // string or any I/O error makes the method return false.
            bool rtn = false;
            try
            {
                MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64String));
                FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                byte[] bytes = ms.ToArray();
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
                rtn = true;
            }
            catch
            {
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// 字符串转换输出为文件
        /// </summary>
        /// <param name="byteData"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool StringToFile(byte[] byteData, string fileName)
        {
            // Despite the name, this writes raw bytes. The array is copied through a memory stream
            // and written with BinaryWriter.Write(byte[]), which adds no length prefix, so the
            // file holds exactly byteData. A null array or an I/O error is logged and returns
            // false.
            bool rtn = false;
            try
            {
                System.IO.Stream stream = new MemoryStream(byteData);
                byte[] byteTemp = new byte[stream.Length];
                stream.Read(byteTemp, 0, byteTemp.Length);
                stream.Seek(0, SeekOrigin.Begin);
                FileStream fileStream = new FileStream(fileName, FileMode.Create);
                BinaryWriter writer = new BinaryWriter(fileStream);
                writer.Write(byteTemp);
                writer.Close();
                fileStream.Close();
                rtn = true;
            }
            catch (Exception ex)
            {
                rtn = false;
                clsLogText logText = new clsLogText();
                logText.LogError(ex);
            }
            return rtn;
        }

        /// <summary>
        /// 根据image URL获取Base64字符串
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetBase64FromFile(string fileName)
        {
            // The stream is opened before the try, so a missing or locked file throws to the
            // caller instead of reaching the catch. FileShare.Read still lets other readers open
            // the file at the same time.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            String Base64 = "";
            try
            {
                fs.Seek(0, SeekOrigin.Begin);
                byte[] bt = new byte[fs.Length]; //当前字节数组长度即为文件大小

                int size = Convert.ToInt32(fs.Length);
                fs.Read(bt, 0, size);

                Base64 = Convert.ToBase64String(bt);

                return Base64;
            }
            catch (Exception e)
            {
                // On a read failure, the message is written to the console and a line of console
                // input is awaited before the (possibly empty) string is returned.
                Console.Write(e.Message);
                Console.ReadLine();
                return Base64;
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// 将字符串输出为文件
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool SaveFile(string stream, string fileName)
        {
            // Passing true to StreamWriter appends to an existing file and creates it otherwise,
            // so repeated calls accumulate text. Any failure returns false.
            bool rtn = false;
            try
            {
                StreamWriter sw = new StreamWriter(fileName, true);
                sw.Write(stream);
                sw.Close();
                rtn = true;
            }
            catch
            {
                rtn = false;
            }
            return rtn;
        }

    }
}
