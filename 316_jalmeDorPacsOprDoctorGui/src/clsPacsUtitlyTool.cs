/*
 * Helpers for a PACS doctor GUI. They build archive file paths for DICOM instances from query
 * rows, tagging each path with its source IP and study UID. They also rebuild stored paths against
 * the startup folder together with zip and unzip locations, hash files, shorten UIDs to at most 18
 * digits, load images with retries, convert images to and from JPEG bytes, and draw placeholder
 * images. Path building calls m_decExchanged to rename each instance file and shares the archive
 * prefix constant with path rebuilding. Apart from the hash method, which lets exceptions through,
 * failures are logged with clsLogText and reported as null, empty strings or -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    /// <summary>
    /// Instances hold no per-call state, since the only field is a constant.
    /// </summary>
    public class clsPacsUtitlyTool
    {

        /// <summary>
        /// The trailing backslash is part of the prefix. Path building appends the hjalriria folder
        /// straight after it, and path rebuilding matches on it.
        /// </summary>
        private const string m_strFilePath = @"DcmImageArchive\";

        public clsPacsUtitlyTool()
        {
        }
        /// <summary>
        /// d实时拆分路径和文件为。并加上IP
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_dicFile"></param>
        public void m_mthSplitPath(DataTable p_dtbResult, out Dictionary<string, FileWithIP> p_dicFile)
        {
            // Stays null for a null or empty table. If a row throws, for example when studydate
            // cannot convert, the loop stops and the caller gets the rows added so far.
            p_dicFile = null;
            try
            {
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    StringBuilder l_sbFilePath = null;                   // 文件路径及名称
                    String l_strStudyUID = "";                              // 检查UID
                    String l_strInstanceUID = "";                           // 图像UID
                    String l_strInstanceUIDModified = "";                   // 经过修改后的图像UID
                    String l_strSeriesUID = "";                             // 序列UID
                    String l_strComputerIP = "";                            // 资源IP
                    p_dicFile = new Dictionary<string, FileWithIP>();   // 获取到的文件路径
                    foreach (DataRow l_drowIndex in p_dtbResult.Rows)
                    {
                        l_strStudyUID = l_drowIndex["studyuid"].ToString();
                        l_strSeriesUID = l_drowIndex["seriesuid"].ToString();
                        // In the file name, the series UID inside the instance UID is replaced by
                        // its shortened number. Example: series "1.2.3.4.5.6.7" gives 234567, so
                        // instance "1.2.3.4.5.6.7.8" becomes "234567.8". If shortening fails, "-1"
                        // is substituted instead.
                        l_strInstanceUIDModified = m_decExchanged(l_strSeriesUID).ToString();
                        l_strInstanceUID = l_drowIndex["instanceuid"].ToString().Replace(
                            l_strSeriesUID, l_strInstanceUIDModified);
                        // Layout is
                        // prefix\hjalririaID\yyyyMM\yyyyMMdd\patientid\studyuid\modality\seriesUID\modifiedInstanceUID.dcm.
                        // The series folder keeps the full series UID, and only the file name uses
                        // the shortened form.
                        l_sbFilePath = new StringBuilder();
                        l_sbFilePath.Append(m_strFilePath).Append(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Append(@"\");
                        // The month folder comes from studydate, but the day folder below comes
                        // from studytime, so both columns must hold convertible dates.
                        l_sbFilePath.Append(Convert.ToDateTime(l_drowIndex["studydate"]).ToString("yyyyMM")).Append(@"\");
                        l_sbFilePath.Append(Convert.ToDateTime(l_drowIndex["studytime"]).ToString("yyyyMMdd")).Append(@"\");
                        l_sbFilePath.Append(l_drowIndex["patientid"]).Append(@"\");
                        l_sbFilePath.Append(l_drowIndex["studyuid"]).Append(@"\");
                        l_sbFilePath.Append(l_drowIndex["modality"]).Append(@"\");
                        l_sbFilePath.Append(l_strSeriesUID).Append(@"\");
                        l_sbFilePath.Append(l_strInstanceUID).Append(@".dcm");

                        // The key is the unmodified instance UID, and for duplicate rows the first
                        // path and IP win.
                        if (!p_dicFile.ContainsKey(l_drowIndex["instanceuid"].ToString()))
                        {
                            // A DBNull source IP becomes an empty string, so callers never see
                            // null here.
                            l_strComputerIP = l_drowIndex["series_from_ip_vchar"] == System.DBNull.Value ? "" : l_drowIndex["series_from_ip_vchar"].ToString();
                            p_dicFile.Add(l_drowIndex["instanceuid"].ToString(), new FileWithIP(l_sbFilePath.ToString(), l_strComputerIP, l_strStudyUID));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText l_clsLogText = new clsLogText();
                l_clsLogText.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 重建文件路径。
        /// Debug下数据库存的文件路径应该以path\DcmImageArchive\XXXX\XXXX格式开头。
        /// Release下数据库存的路径是DcmImageArchive\XXXX\XXXX格式。
        /// 将路径进行重建，统一转成path\DcmImageArchive\XXXX\XXXX格式
        /// 其中。path即为程序启动位置，即Application.StartupPath
        /// </summary>
        /// <param name="p_strFileName">数据库中记录的文件名称</param>
        /// <param name="p_strRebuildFileName">文件名称</param>
        /// <param name="p_strZipPath">文件压缩包路径</param>
        /// <param name="p_strUnZipPath">解压后路径</param>
        public void m_mthRebuildPath(string p_strFileName, out string p_strRebuildFileName, out string p_strZipPath, out string p_strUnZipPath)
        {
            // Outputs are cleared first, so if an exception is caught they hold empty strings or
            // whatever was assigned before the failure.
            p_strRebuildFileName = "";
            p_strZipPath = "";
            p_strUnZipPath = "";
            bool l_bolFindPath = false;
            try
            {
                if (!string.IsNullOrEmpty(p_strFileName) && p_strFileName.Contains(m_strFilePath))
                {
                    // Relative stored form. Example: "DcmImageArchive\H1\a.dcm" becomes
                    // "<startup>\DcmImageArchive\H1\a.dcm", with zip path
                    // "<startup>\DcmImageArchive\H1\a.dcm.zip" and unzip folder
                    // "<startup>\DcmImageArchive\H1\".
                    if (p_strFileName.StartsWith(m_strFilePath))
                    {
                        l_bolFindPath = true;
                        p_strRebuildFileName = string.Format(@"{0}\{1}", Application.StartupPath, p_strFileName);
                        p_strZipPath = string.Format("{0}.zip", p_strRebuildFileName);
                        p_strUnZipPath = p_strRebuildFileName.Substring(0, p_strRebuildFileName.LastIndexOf(@"\") + 1);
                    }
                    else
                    {
                        // The prefix sits after some other root. Piece 1 is the text following the
                        // first occurrence, up to a second occurrence if one exists, and it is
                        // re-rooted under the startup folder.
                        string[] l_strSpilt = p_strFileName.Split(new string[] { m_strFilePath }, StringSplitOptions.RemoveEmptyEntries);
                        // A prefix at the very end leaves only one piece, so the name falls
                        // through to the unchanged case.
                        if (l_strSpilt != null && l_strSpilt.Length > 1)
                        {
                            l_bolFindPath = true;
                            p_strRebuildFileName = string.Format(@"{0}\{1}{2}", Application.StartupPath, m_strFilePath,l_strSpilt[1].ToString().Trim());
                            p_strZipPath = string.Format("{0}.zip", p_strRebuildFileName);
                            p_strUnZipPath = p_strRebuildFileName.Substring(0, p_strRebuildFileName.LastIndexOf(@"\") + 1);
                        }
                    }
                }
                // Names without the prefix are used as given. If a name has no backslash,
                // LastIndexOf returns -1 and the unzip folder becomes an empty string.
                if (!l_bolFindPath)
                {
                    p_strRebuildFileName = p_strFileName;
                    p_strZipPath = string.Format("{0}.zip", p_strFileName);
                    p_strUnZipPath = p_strFileName.Substring(0, p_strFileName.LastIndexOf(@"\") + 1);
                }
            }
            catch (Exception ex)
            {
                clsLogText l_clsLogText = new clsLogText();
                l_clsLogText.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// 获取文件的MD5码
        /// </summary>
        /// <param name="p_strFilePath">文件路径</param>
        /// <returns></returns>
        public string m_strGetHashValue(string p_strFilePath)
        {
            // A missing file returns null rather than throwing.
            string l_strValue = null;
            if (File.Exists(p_strFilePath))
            {
                byte[] l_bytFile = null;
                byte[] l_bytHashValue = null;
                FileStream l_lfsFile = null;
                StringBuilder l_sbResult = null;
                try
                {
                    l_lfsFile = new FileStream(p_strFilePath, FileMode.Open, FileAccess.Read);
                    // Files longer than int.MaxValue bytes make int.Parse throw, and that
                    // exception propagates.
                    int l_intFileSize = int.Parse(l_lfsFile.Length.ToString());
                    l_bytFile = new byte[l_intFileSize];
                    int l_intReadCount = l_lfsFile.Read(l_bytFile, 0, l_intFileSize);
                    l_lfsFile.Close();
                    l_lfsFile.Dispose();
                    l_lfsFile = null;
                    l_bytHashValue = new MD5CryptoServiceProvider().ComputeHash(l_bytFile);
                    l_sbResult = new StringBuilder(l_bytHashValue.Length * 3);
                    for (int l_intIndex = 0; l_intIndex < l_bytHashValue.Length; l_intIndex++)
                    {
                        // Each of the 16 MD5 bytes is appended as an unpadded decimal number with
                        // no separator, giving 16 to 48 digits. Example: bytes 0x0A, 0xFF give
                        // "10255". Values from this method only compare with other values from
                        // this method, not with hex digests.
                        l_sbResult.Append(l_bytHashValue[l_intIndex]);
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the other helpers, errors here reach the caller.
                    throw ex;
                }
                finally
                {
                    if(l_lfsFile!=null)
                    {
                        l_lfsFile.Close();
                        l_lfsFile.Dispose();
                        l_lfsFile = null;
                    }
                    l_bytHashValue = null;
                    if (l_sbResult != null)
                    {
                        // The result string is taken in finally, after the stream has been
                        // released.
                        l_strValue = l_sbResult.ToString().Trim();
                        l_sbResult = null;
                    }
                    l_bytFile = null;
                }
            }
            return l_strValue;
        }

        /// <summary>
        /// 转换UID为64位整数
        /// </summary>
        /// <param name="p_strChanged">要转换的UID</param>
        /// <returns>转换后的整数，转换失败则返回-1</returns>
        public decimal m_decExchanged(string p_strChanged)
        {
            // -1 is returned for blank input and for any failure below.
            decimal l_decValue = -1;
            try
            {
                string l_strTemp = p_strChanged;

                if (!string.IsNullOrWhiteSpace(l_strTemp))
                {
                    // At least six dot-separated parts are required. With fewer, a negative index
                    // throws, the exception is logged, and -1 is returned.
                    string[] l_strParts = l_strTemp.Split('.');
                    int l_intLength = l_strParts.Length;

                    // UID的后6段卸掉.后剩下的数值
                    string l_strDest = l_strParts[l_intLength - 6]
                                        + l_strParts[l_intLength - 5]
                                        + l_strParts[l_intLength - 4]
                                        + l_strParts[l_intLength - 3]
                                        + l_strParts[l_intLength - 2]
                                        + l_strParts[l_intLength - 1];

                    // 上面几行处理的原因是，数据库中的bigint类型最大值是9223372036854775807（19位）
                    // 所以只保留最后6段的后18位，这样就能有效去避免溢出

                    // 以下代码是截取后18位
                    int iLength = l_strDest.Length;
                    // Keeps at most the last 18 digits. Example: a 25-digit concatenation gives
                    // iBegin 7 and iCut 18, while a 10-digit one is kept whole.
                    int iBegin = iLength - 18;

                    if (iBegin < 0)
                    {
                        iBegin = 0;
                    }

                    int iCut = 18;

                    if (iCut > iLength)
                    {
                        iCut = iLength;
                    }

                    l_strDest = l_strDest.Substring(iBegin, iCut);

                    // Any non-digit character in a kept part makes the parse throw, giving -1.
                    ulong l_decUL = ulong.Parse(l_strDest);
                    if (l_decUL > 9223372036854775807)
                    {
                        l_strDest = l_strDest.Substring(0, 18);
                    }

                    // Leading zeros disappear in the decimal, so "000123" becomes 123.
                    l_decValue = decimal.Parse(l_strDest);
                }
            }
            catch (Exception ex)
            {
                clsLogText l_clsLogText = new clsLogText();
                l_clsLogText.LogError(ex.ToString());
            }
            return l_decValue;
        }
        /// <summary>
        /// 读取图像文件
        /// </summary>
        /// <param name="p_strPath"></param>
        /// <param name="p_intCount"></param>
        /// <returns></returns>
        public Image m_mthGetImageObjRead(string p_strPath, int p_intCount)
        {
            if (string.IsNullOrEmpty(p_strPath))
            {
                return null;
            }
            FileStream l_fsImage = null;
            try
            {
                // FileShare.Read lets other readers keep the file open while this read runs.
                l_fsImage = new FileStream(p_strPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                Image l_objImage = null;
                if (l_fsImage != null)
                {
                    using (Image l_objSource = Image.FromStream(l_fsImage))
                    {
                        // The picture is copied into a new Bitmap so the result stays usable after
                        // the stream is closed in finally.
                        l_objImage = new Bitmap(l_objSource);
                    }
                }
                return l_objImage;
            }
            catch (Exception ex)
            {
                clsLogText l_clsLogText = new clsLogText();
                l_clsLogText.LogError(ex.ToString());
                // Retries recurse with an incremented count, waiting 100 ms before each. Starting
                // at 0, the attempts run with counts 0, 1, 2 and 3, making four in total. A start
                // below 0 or at 3 or above makes only one attempt.
                if (p_intCount >= 0 && p_intCount < 3)
                {
                    Thread.Sleep(100);
                    Image l_objTempImage = null;
                    p_intCount += 1;
                    l_objTempImage = m_mthGetImageObjRead(p_strPath, p_intCount);
                    if (l_objTempImage != null)
                    {
                        return l_objTempImage;
                    }

                }
            }
            finally
            {
                // Because the retry runs inside catch, this level's stream, if it opened, stays
                // open until the nested attempts return.
                if (l_fsImage != null)
                {
                    l_fsImage.Close();
                    l_fsImage = null;
                }
            }
            return null;
        }

        /// <summary>
        /// 读取文件的图像对象
        /// </summary>
        /// <param name="p_strPath">保存图像的相对路径</param>
        /// <param name="p_intCount">最大重试次数</param>
        /// <returns></returns>
        public Bitmap m_mthReadImageObject(string p_strPath, int p_intCount)
        {
            Bitmap l_objBitmap = null;
            clsLogText l_logText = null;
            FileStream l_fsImage = null;
            try
            {
                l_logText = new clsLogText();
                if (!string.IsNullOrWhiteSpace(p_strPath)
                    && File.Exists(p_strPath))
                {//存在

                    // p_intCount is the total number of attempts here, raised to a minimum of 3.
                    if (p_intCount < 3)
                    {
                        p_intCount = 3;
                    }

                    for (int l_intIndex = 0; l_intIndex < p_intCount; l_intIndex++)
                    {
                        try
                        {
                            l_fsImage = new FileStream(p_strPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                            if (l_fsImage != null)
                            {
                                // Copying into a new Bitmap lets the result outlive the stream.
                                l_objBitmap = new Bitmap(Image.FromStream(l_fsImage));
                            }

                            if (l_objBitmap != null)
                            {
                                // The loop stops at the first successful decode.
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The attempt number is logged 1-based, followed by the exception
                            // text, then the loop waits 100 ms.
                            l_logText.LogError(string.Format("读取文件失败[{0}][{1}]", l_intIndex + 1, p_strPath));
                            l_logText.LogError(ex.ToString());
                            Thread.Sleep(100);
                        }
                    }
                }
                else//不存在
                {
                    // A blank path or a file missing at the first check returns null immediately,
                    // without retries.
                    l_logText.LogError(string.Format("读取图片文件失败[{0}]", p_strPath));
                    return null;
                }
            }
            catch (Exception ex)
            {
                l_logText.LogError(ex.ToString());
            }
            finally
            {
                // Only the stream from the last attempt is closed here.
                if (l_fsImage != null)
                {
                    l_fsImage.Close();
                    l_fsImage = null;
                }
                if (l_logText != null)
                {
                    l_logText = null;
                }
            }
            return l_objBitmap;
        }
        /// <summary>
        /// 从位图转bytesDB存储类型
        /// </summary>
        /// <param name="p_bitImage"></param>
        /// <returns></returns>
        public static byte[] BitmapToBytes(Bitmap p_bitImage)
        {

            MemoryStream l_msImage = null;
            byte[] l_bytImage = null;
            try
            {
                // A null bitmap yields null.
                if (p_bitImage != null)
                {
                    l_msImage = new MemoryStream();
                    // Output is always JPEG. That encoding is lossy, so a round trip through
                    // BytesToBitmap does not reproduce the exact pixels.
                    p_bitImage.Save(l_msImage, ImageFormat.Jpeg);
                    l_bytImage = new byte[l_msImage.Length];
                    // ToArray returns the finished buffer and replaces the array allocated on the
                    // line above.
                    l_bytImage = l_msImage.ToArray();
                }
                return l_bytImage;

            }
            catch (Exception ex)
            {
                clsLogText l_logText = new clsLogText();
                l_logText.LogError(ex.ToString());
                return null;
            }
            finally
            {
                if (l_msImage != null)
                {
                    l_msImage.Close();
                }
            }
        }

        /// <summary>
        ///  从图像对象转bytesDB存储类型
        /// </summary>
        /// <param name="p_bitImage"></param>
        /// <returns></returns>
        public static byte[] BitmapToBytes(System.Drawing.Image p_bitImage)
        {

            // Same JPEG encoding for any Image. A Bitmap argument binds to the Bitmap overload
            // instead, because it is more specific, and behaves identically.
            MemoryStream l_msImage = null;
            byte[] l_bytImage = null;
            try
            {
                if (p_bitImage != null)
                {
                    l_msImage = new MemoryStream();
                    // A save failure is logged and null is returned, and the stream is still
                    // closed in finally.
                    p_bitImage.Save(l_msImage, ImageFormat.Jpeg);
                    l_bytImage = new byte[l_msImage.Length];
                    l_bytImage = l_msImage.ToArray();
                }
                return l_bytImage;

            }
            catch (Exception ex)
            {
                clsLogText l_logText = new clsLogText();
                l_logText.LogError(ex.ToString());
                return null;
            }
            finally
            {
                if (l_msImage != null)
                {
                    l_msImage.Close();
                }
            }

        }
        /// <summary>
        /// 从bytesDB类型转成Bitmap对象
        /// </summary>
        /// <param name="p_objBytes">bytesDB类型</param>
        /// <returns></returns>
        public static Bitmap BytesToBitmap(byte[] p_objBytes)
        {
            // Null, empty or undecodable bytes give null.
            Bitmap l_objBitmap = null;
            try
            {
                if (p_objBytes != null && p_objBytes.Length > 0)
                {
                    using (MemoryStream l_msImage = new MemoryStream(p_objBytes))
                    {
                        // The bitmap is built while the stream is open, and the stream is then
                        // disposed when the using block ends.
                        l_objBitmap = new Bitmap(l_msImage);
                    }
                }

            }
            catch (Exception ex)
            {
                clsLogText l_logText = new clsLogText();
                l_logText.LogError(ex.ToString());
            }
            return l_objBitmap;
        }

        /// <summary>
        ///  创建图像文件 
        /// </summary>
        /// <param name="p_strMsg">图片上面的显示信息，没有就传String.Empty</param>
        /// <param name="p_intSize">尺寸 </param>
        /// <param name="p_intFont">字体</param>
        /// <returns></returns>
        public Bitmap m_mthCreateDefaultImage(string p_strMsg, int p_intSize, int p_intFont)
        {
            Bitmap l_objBitmap = null;
            // Image is square, and a size of zero or less falls back to 48×48.
            if (p_intSize <= 0)
            {//尺寸不正确则使用默认的48 
                p_intSize = 48;
            }
            try
            {
                //生成黑色背景图像
                l_objBitmap = new Bitmap(p_intSize, p_intSize);
                Graphics l_objGraphics = Graphics.FromImage(l_objBitmap);
                SolidBrush l_objSolib = new SolidBrush(Color.Black);//生成黑力背景画刷
                l_objGraphics.FillRectangle(l_objSolib, 0, 0, p_intSize, p_intSize);//开始填充背景绘制

                if (!string.IsNullOrWhiteSpace(p_strMsg))
                {//存在要显示的文字
                    // The font is built from p_intFont points. A size of zero or less makes the
                    // Font constructor throw, the error is logged, and the plain black bitmap is
                    // still returned.
                    Font l_font = new Font("微软雅黑", p_intFont);
                    l_objSolib = new SolidBrush(Color.White);//生成白色字画刷

                    // Text starts at the top-left corner without wrapping, so anything past the
                    // edges is cut off.
                    l_objGraphics.DrawString(p_strMsg, l_font, l_objSolib, 0, 0);
                }

            }
            catch (Exception ex)
            {
                clsLogText l_logText = new clsLogText();
                l_logText.LogError(ex.ToString());
            }

            // Null only when the bitmap itself could not be created.
            return l_objBitmap;
        }


    }
}
