/*
 * Packs a file into a local zip and sends a file to the file service in fixed-size chunks.
 * s_bnlZipFile writes the archive under the working directory's PETempDownLoad\ZIP folder.
 * s_bnlUploadFiles reads the source sequentially and makes one service call per chunk of at most
 * 10240 bytes, marking only the first call with a true flag. Both methods return false rather than
 * throwing, and put the exception message in their out parameter where a path would otherwise go.
 */
using System;
using System.IO;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Pe.Device.Gui.FileManager;

namespace jalmeDor.Pe.Device.Gui
{
    public class FileManagerHelper
    {
        /// <summary>
        /// Root folder of every server-side target path built by s_bnlUploadFiles.
        /// </summary>
        private static string s_strMainPath = "PeRelease";

        /// <summary>
        /// 压缩文件夹TO ZIP
        /// </summary>
        /// <param name="p_strFilePath"></param>
        /// <param name="p_strDocumentId"></param>
        /// <param name="p_strZIPInfo"></param>
        /// <returns></returns>
        public static bool s_bnlZipFile(string p_strFilePath,string p_strDocumentId, out string p_strZIPInfo)
        {
            p_strZIPInfo = string.Empty;
            // The extension is dropped and the document id appended, so C:\data\scan.pdf with id
            // 42 becomes scan_42.zip.
            string strFileEn = Path.GetFileNameWithoutExtension(p_strFilePath) + "_" + p_strDocumentId + ".zip";

            // Environment.CurrentDirectory is read on each call, so the zip location follows any
            // change to the process working directory.
            string strZIPName = Path.Combine(Environment.CurrentDirectory, "PETempDownLoad\\ZIP\\" + strFileEn);

            // Directory.CreateDirectory has no effect when the folder already exists, so running
            // it again changes nothing.
            if (!File.Exists(Path.Combine(Environment.CurrentDirectory, "PETempDownLoad\\ZIP")))
            {
                Directory.CreateDirectory(Path.Combine(Environment.CurrentDirectory, "PETempDownLoad\\ZIP"));
            }

            try
            {
                // A failure inside ZipHelper, such as a missing source, ends up in the catch
                // below.
                ZipHelper.ZipFile(p_strFilePath, strZIPName, 9, 4096);
                p_strZIPInfo = strZIPName;
                return true;
            }
            catch (Exception ex)
            {
                // Removes any partly written archive; File.Delete does not throw when the file is
                // absent. The error is logged and its message replaces the path in the out value.
                File.Delete(strZIPName);
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                p_strZIPInfo = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 每包发送数据  10240
        /// </summary>
        private static int v_intBytesCountPerPackage = 10240;
        /// <summary>
        /// Uploads to PeRelease\hjalriria\yyyyMMdd\name.zip. On success the out value is that server
        /// path, and on failure it is the exception message.
        /// </summary>
        public static bool s_bnlUploadFiles(string p_strFilePath,out string p_strZIPInfo)
        {
            //压缩后文件路径
            FileStream v_objFileStream = null;
            // The hjalriria id is read from the global session, so that session must be set before
            // uploading.
            string v_strFilePath = s_strMainPath + "\\" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;

            v_strFilePath = v_strFilePath + "\\" + DateTime.Now.ToString("yyyyMMdd");

            // The server name always ends in .zip whatever the local extension, so report.dat is
            // stored as report.zip.
            string strFileEn = Path.GetFileNameWithoutExtension(p_strFilePath) + ".zip";
            v_strFilePath = v_strFilePath + "\\" + strFileEn;
            try
            {
                p_strZIPInfo = string.Empty;
                v_objFileStream = new FileStream(p_strFilePath, FileMode.Open, FileAccess.Read);
                FileServiceClient objFileService = new FileServiceClient("BasicHttpBinding_IFileService");
                long v_lngBytesCountToSend = v_objFileStream.Length;
                long v_lngPackageCount = 1;

                // The field is static and the small-file branch below shrinks it to the file
                // length, so it must be reset to 10240 on every call.
                v_intBytesCountPerPackage = 10240;

                // Chunk count is a ceiling division: 25000 bytes gives 25000 / 10240 = 2 with
                // remainder 4520, so 3 chunks; 20480 bytes divides exactly into 2; 3000 bytes
                // becomes a single chunk of 3000.
                if (v_lngBytesCountToSend < v_intBytesCountPerPackage)
                    v_intBytesCountPerPackage = Convert.ToInt32(v_lngBytesCountToSend);
                else if (v_lngBytesCountToSend % v_intBytesCountPerPackage == 0)
                    v_lngPackageCount = v_lngBytesCountToSend / v_intBytesCountPerPackage;
                else
                    v_lngPackageCount = v_lngBytesCountToSend / v_intBytesCountPerPackage + 1;

                int v_intOffset = 0;
                bool v_blnFlag = false;
                int lngSize = 0;
                // Buffer size for each chunk; only the last chunk uses a different size.
                long v_BytesCount = v_intBytesCountPerPackage;
                long lngSend = 0;

                byte[] buffer = null;
                // A zero-length file sets the chunk size to 0 and skips this loop, so no service
                // call is made but true and the target path are still returned.
                while (lngSize < v_lngBytesCountToSend)
                {
                    // For the last chunk the size is the remainder: with 25000 bytes and offset 2
                    // it is 25000 - 2 * 10240 = 4520.
                    if (v_intOffset == v_lngPackageCount - 1)
                    {
                        v_BytesCount = v_lngBytesCountToSend - (v_intOffset) * v_intBytesCountPerPackage;
                    }

                    buffer = new byte[v_BytesCount];
                    // The read length matches the buffer length chosen above, and the returned
                    // byte count drives the loop end.
                    lngSize += v_objFileStream.Read(buffer, 0, (v_intOffset == v_lngPackageCount - 1 ? Convert.ToInt32(v_lngBytesCountToSend - (v_intOffset) * v_intBytesCountPerPackage) : v_intBytesCountPerPackage));
                    v_objFileStream.Flush();
                    v_intOffset += 1;

                    // v_intOffset has already been incremented, so the second argument is true
                    // only on the first call; every chunk is sent to the same target path.
                    objFileService.UploadFiles(v_blnFlag, (v_intOffset == 1 ? true : false), "", buffer, v_strFilePath);

                    lngSend += v_BytesCount;
                }

                p_strZIPInfo = v_strFilePath;
                return true;
            }
            catch (Exception ex)
            {
                // Unlike the zip path, this failure is not logged; only the message is returned.
                p_strZIPInfo = ex.Message;
                return false;
            }
            finally
            {
                // The stream is closed on both success and failure.
                if (v_objFileStream != null)
                {
                    v_objFileStream.Close();
                    v_objFileStream.Dispose();
                    v_objFileStream = null;
                }
            }
        }
    }
}
