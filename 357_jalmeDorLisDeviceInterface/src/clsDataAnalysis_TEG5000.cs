/*
 * Collects test results from text files that an analyser drops into the directory m_strFilePath,
 * paired with same-named .jpg images. m_strGetRawData reads each .txt file, backs it up, deletes
 * it and keys its text by the matching .jpg path. m_lngWorkByAuto splits each text into a header
 * row and a result row and builds eight item results plus an optional image result. It then passes
 * each file's results to m_lngDataProcess. getImage and m_mthCopyFile read the image and copy
 * files into a per-day backup folder before deletion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Device.Interface
{
    public class clsDataAnalysis_TEG5000 : clsLISDataAcquisitionBase_TXT
    {
        //日志记录
        private clsLogText m_objLogger = new clsLogText();

        //图片保存的拷贝目录
        private string m_strFileCopyPath = "D:\\code\\TEG5000文件备份";

        /// <summary>
        /// 重写父类实现
        /// 读取目录中的文本文件，解析检验结果及对应图片并写库
        /// </summary>
        /// <returns></returns>
        public override long m_lngWorkByAuto()
        {
            // Holds only the return value of the last m_lngDataProcess call, and stays 0 if no
            // file has a valid pair of rows.
            long lngRes = 0;
            Dictionary<string, string> strRawDataItems = m_strGetRawData();
            clsLIS_Device_Test_ResultVO objResultInfo = null;
            List<clsLIS_Device_Test_ResultVO> arrResultInfo =new List<clsLIS_Device_Test_ResultVO>();

            foreach (var item in strRawDataItems.Keys)
            {
                // The list is reused across files, so it is cleared to keep each write call
                // limited to one file's results.
                arrResultInfo.Clear();
                string strRawDataValue = strRawDataItems[item];
                if(!string.IsNullOrWhiteSpace(strRawDataValue))
                {
                    //每行是一个完整的文本信息，包含检验结果和图片信息
                    string[] arrRawData = strRawDataValue.Split(new string[]{Environment.NewLine,"\n"},StringSplitOptions.None);
                    // A file with only a header row, or only one line, is skipped.
                    if(arrRawData.Length>1)
                    {
                        //第1行是检测项目信息，从16列开始
                        string[] itemValue = arrRawData[0].Split(new string[]{"\t"},StringSplitOptions.None);
                        //第2行是检测项目的结果
                        string[] itemResult = arrRawData[1].Split(new string[]{"\t"},StringSplitOptions.None);
                        //结果信息必须与检测值一一对应
                        if(itemValue.Length == itemResult.Length && itemValue.Length>=23)
                        {
                            //注意文件中必须符合顺序要求，从第16列开始是检测项目
                            string strSampleBarcide = itemResult[1];
                            // The check date comes from index 13 (the 14th column), and the sample
                            // barcode comes from index 1.
                            string strCheckDate = itemResult[13];
                            // Covers indices 15 through 22, eight items, which the length check of
                            // at least 23 guarantees exist. With 25 columns, indices 23 and 24 are
                            // ignored.
                            for (int i = 15; i < 23; i++)
                            {
                                objResultInfo = new clsLIS_Device_Test_ResultVO();
                                objResultInfo.strDevice_Sample_ID = strSampleBarcide;
                                objResultInfo.strCheck_Date = strCheckDate;
                                objResultInfo.strDevice_Check_Item_Name = itemValue[i];
                                objResultInfo.strResult = itemResult[i];
                                //检验项目映射
                                objResultInfo.strDevice_Check_Item_Name = m_strConvertItem(objResultInfo.strDevice_Check_Item_Name);
                                arrResultInfo.Add(objResultInfo);
                            }

                            //添加图片
                            Byte[] buffer = getImage(item);
                            // getImage returns null when the image is missing or unreadable, so
                            // the item results are still written without an image.
                            if(buffer != null && buffer.Length > 0)
                            {
                                objResultInfo = new clsLIS_Device_Test_ResultVO();
                                objResultInfo.strDevice_Sample_ID = strSampleBarcide;
                                objResultInfo.strCheck_Date = strCheckDate;
                                objResultInfo.strDevice_Check_Item_Name = "ImageBhm";  //图片项目代码 固定
                                objResultInfo.bytGraph = buffer;
                                // Flags this entry as a graph result whose payload is bytGraph
                                // rather than strResult.
                                objResultInfo.intIsGraphResult = 1;

                                //检验项目映射
                                objResultInfo.strDevice_Check_Item_Name = m_strConvertItem(objResultInfo.strDevice_Check_Item_Name);
                                arrResultInfo.Add(objResultInfo);

                            }

                            //执行数据接收写库操作
                            lngRes = m_lngDataProcess(arrResultInfo.ToArray());

                        }


                    }
                }


            }
            return lngRes;
        }


        /// <summary>
        /// 获取原始的数据，返回格式：图片文件名作为key，字符串作为value
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> m_strGetRawData()
        {
            Dictionary<string, string> content = new Dictionary<string, string>();
            StringBuilder sb = new StringBuilder();

            // Also returns subdirectory paths, which pass the filter only if their name ends in
            // something containing "txt".
            string[] files = Directory.GetFileSystemEntries(m_strFilePath);
            string strContent = null;
            foreach (var file in files)
            {
                string strExtension = Path.GetExtension(file);
                // This substring test accepts ".txt" and ".TXT" but not mixed case such as ".Txt".
                if (strExtension.Contains("txt") || strExtension.Contains("TXT"))
                {
                    //获取图片路径
                    string strPicName = Path.GetDirectoryName(file) + "\\" + Path.GetFileNameWithoutExtension(file) + ".jpg";

                    // Reads the text with Encoding.Default, the platform's default code page.
                    StreamReader str = new StreamReader(file, Encoding.Default);
                    strContent = str.ReadToEnd();
                    str.Close();
                    str.Dispose();
                    //拷贝备份 就文件名
                    m_mthCopyFile(file);
                    //删除文件 .txt文件必须删除，不然会重复执行多次
                    File.Delete(file);

                    //将数据放入dic集合中，这样图片和资料都能和标本号对应起来
                    sb.AppendLine(strContent);
                    // AppendLine adds a trailing newline, so the later split yields an extra empty
                    // last element. The key is the expected image path, whether or not that image
                    // exists.
                    content.Add(strPicName, sb.ToString());
                    sb.Clear();
                }
            }
            return content;
        }

        /// <summary>
        /// 读取图片文件的字节，备份后删除图片文件
        /// </summary>
        public Byte[] getImage(string p_strPath)
        {
            Byte[] buffer = null;
           
            try
            {
                // If the image is absent, FileMode.Open throws, and the catch logs a warning and
                // returns null. No backup or delete happens in that case.
                using (FileStream fs = new FileStream(p_strPath, FileMode.Open))
                {
                    byte[] buff = new byte[fs.Length];
                    fs.Read(buff, 0, buff.Length);
                    MemoryStream ms = new MemoryStream(buff);
                    buffer = new byte[ms.Length];
                    // buffer ends up holding the same bytes as buff, copied through the
                    // MemoryStream.
                    ms.Read(buffer, 0, (int)ms.Length);
                    ms.Close();
                }
                //拷贝图片
                m_mthCopyFile(p_strPath);

                // If the copy or this delete throws, buffer is already filled, so the bytes are
                // still returned and the image stays in place.
                File.Delete(p_strPath);
               

            }
            catch (Exception ex)
            {
                m_objLogger.Log2FileWarn("TEG5000接受到原始素具【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】\r\n解析图片出错，图片为：" + p_strPath + "\r\n" + ex.Message);
            }
            return buffer;
        }



        /// <summary>
        /// 备份文件方法
        /// </summary>
        /// <param name="p_strFilePath"></param>
        public void m_mthCopyFile(string p_strFilePath)
        {
            // Backups go into a folder named by today's date in yyyy-MM-dd form under the backup
            // root.
            var folder = m_strFileCopyPath + "\\" + DateTime.Now.ToString("yyyy-MM-dd");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            if (File.Exists(p_strFilePath))
            {
                // Overwrite is on, so a same-named file backed up on the same day replaces the
                // earlier copy. A missing source is silently skipped.
                File.Copy(p_strFilePath, folder + "\\" + Path.GetFileName(p_strFilePath), true);
            }
        }
    }
}
