/*
 * Scans a directory tree for INI result files and turns each one's entries into result value
 * objects. It reads the sample ID and the text results from sections A, C, D and E, and image
 * results from section F, loading each image from a file beside the INI. ForeachFile collects
 * every file path under the root as newline-separated text. m_lngWorkByAuto splits that text,
 * keeps the INI files and reads each through the Win32 profile API wrapper Read. It passes each
 * file's results to m_lngDataProcess and deletes the file when that call returns a positive value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;
using System.Runtime.InteropServices;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.Opr.Device.Gui;

namespace jalmeDor.Lis.Device.Interface
{
    public class clsDataAnalysis_XD_F6001A : clsLISDataAcquisitionBase_TXT
    {
        // 记录数据的字符串
        string m_strData_Holder = null;

        string m_strSTX = "";
        string m_strETX = "";
        /// <summary>
        /// Character code 13, the carriage return.
        /// </summary>
        char m_strCR = Convert.ToChar(13);


        #region 成员
        /// <summary>
        /// LogError is used below for plain trace output (paths, file names, lines) as well as for
        /// exceptions.
        /// </summary>
        clsLogText m_objLogger = new clsLogText();


        // 把整个目录中的内容取出来放在result中
        public static void ForeachFile(string filePathByForeach, ref string result)
        {
            // Files of the current directory are appended before recursing into subdirectories. An
            // unreadable directory throws out of GetDirectories or GetFiles, and nothing here
            // catches it.
            DirectoryInfo root = new DirectoryInfo(filePathByForeach);
            DirectoryInfo[] di_array = root.GetDirectories();
            FileInfo[] fi_array = root.GetFiles();

            // 查找当前目录中所有文件
            foreach (FileInfo fi in fi_array)
            {
                // Each full path is followed by "\n", so the finished text ends with a newline and
                // the caller's Split yields a final empty entry.
                result = result + fi.DirectoryName + "\\" + fi.Name + "\n";
            }

            // 递归查询当前目录中子目录中的文件
            foreach (DirectoryInfo di in di_array)
            {
                // Recursion depth follows the nesting depth of the directory tree, and every level
                // appends to the same result string.
                ForeachFile(di.FullName, ref result);
            }
        }
        // <summary>
        // 读取器自动模式下读取目录中的结果文件并入库
        // </summary>
        // <returns>大于 0 成功处理，其他失败</returns>
        public override long m_lngWorkByAuto()
        {
            // Stays -1 unless some file yields results; after the loop it holds the value returned
            // for the last file that had results.
            long lngRes = -1;

            // 取日期
            string strCheckData = string.Empty;

            m_objLogger.LogError(m_strFilePath);
            string strDirs=string.Empty;

            // All paths under m_strFilePath, including subfolders, are gathered before any file is
            // processed.
            ForeachFile(m_strFilePath, ref strDirs);//把整个路径下的所有文件取出来放在数组里然后逐个判断		

           

            string[] fileArray = strDirs.Split('\n');
           
            foreach (string s in fileArray)
            {
                // The empty trailing entry has an empty extension and is skipped here;
                // upper-casing lets ".ini" and ".Ini" match as well.
                if (Path.GetExtension(s).ToUpper() != ".INI")
                {
                    continue;
                }
            
                // 样品编码
                string strDevice_Sample_ID = string.Empty;
                // 保存检验数据的列表
                List<clsLIS_Device_Test_ResultVO> lstNewResults = new List<clsLIS_Device_Test_ResultVO>();

                string strFileName = Path.GetFileNameWithoutExtension(s);
                m_objLogger.LogError(strFileName);
                string strFilePath = Path.GetDirectoryName(s);

                // 目录名的前8位是检验日期
                try
                {
                    // Takes the first eight characters of the last folder name. A name shorter
                    // than eight characters makes Substring throw, and a non-yyyyMMdd prefix makes
                    // ParseExact throw; both fall to the catch. A valid prefix gives that day,
                    // then a space from the format string, then the current short time.
                    strCheckData = strFilePath.Substring(strFilePath.LastIndexOf("\\") + 1, 8);
                    strCheckData = DateTime.ParseExact(strCheckData, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy-MM-dd ") + DateTime.Now.ToShortTimeString();
                }
                catch
                {
                    // The fallback uses the current date and time including seconds.
                    strCheckData = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }

                // 获得样品编码
                strDevice_Sample_ID = Read("A", "result0", "", s);

                #region ini
                // The sample ID comes from key result0 of section A; with the empty default, a
                // missing key leaves it empty and results are still built.
                string name = string.Empty;
                string result = string.Empty;
                clsLIS_Device_Test_ResultVO objNewValueVO = null;
                // Section C is checked at indexes 0 and 1 only. A pair is kept when both name and
                // result are non-empty; a missing key reads as "" because the default is empty.
                for (int i = 0; i < 2; i++)
                {
                  name= Read("C", "name"+i.ToString(), "",s);
                        result= Read("C", "result"+i.ToString(), "", s);
                        if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(result))
                        {
                            objNewValueVO = new clsLIS_Device_Test_ResultVO();
                            objNewValueVO.strDevice_Sample_ID = strDevice_Sample_ID;
                            objNewValueVO.strDevice_Check_Item_Name = name.Trim();
                            objNewValueVO.strResult = result.Trim();
                            objNewValueVO.strCheck_Date = strCheckData;
                            lstNewResults.Add(objNewValueVO);
                        }
                }
                // Section D is checked at a fixed twelve indexes, name0 to name11, so a gap does
                // not stop the scan.
                for (int i = 0; i < 12; i++)
                {
                    name = Read("D", "name" + i.ToString(), "", s);
                    result = Read("D", "result" + i.ToString(), "", s);
                    if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(result))
                    {
                        objNewValueVO = new clsLIS_Device_Test_ResultVO();
                        objNewValueVO.strDevice_Sample_ID = strDevice_Sample_ID;
                        objNewValueVO.strDevice_Check_Item_Name = name.Trim();
                        objNewValueVO.strResult = result.Trim();
                        objNewValueVO.strCheck_Date = strCheckData;
                        lstNewResults.Add(objNewValueVO);
                    }
                }
                // Section E holds a single name/result pair.
                name = Read("E", "name0", "", s);
                result = Read("E", "result0", "", s);
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(result))
                {
                    objNewValueVO = new clsLIS_Device_Test_ResultVO();
                    objNewValueVO.strDevice_Sample_ID = strDevice_Sample_ID;
                    objNewValueVO.strDevice_Check_Item_Name = name.Trim();
                    objNewValueVO.strResult = result.Trim();
                    objNewValueVO.strCheck_Date = strCheckData;
                    lstNewResults.Add(objNewValueVO);
                }
                int j = 0;
                // Section F has no fixed count. Reading stops at the first index where name or
                // result is empty; for example, with pairs 0 and 1 present and name2 missing, the
                // loop ends when j is 2.
                while (true)
                {
                    name = Read("F", "name" + j.ToString(), "", s);
                    result = Read("F", "result" + j.ToString(), "", s);
                    
                    if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(result))
                    {
                        // In this section the result value is an image file name resolved against
                        // the INI's directory.
                        string strPicPath = m_strGetImagePath(strFilePath, result);
                        // An image outside the directory or a missing file skips only this entry,
                        // and the loop moves on to the next index.
                        if (strPicPath != null && System.IO.File.Exists(strPicPath))
                        {
                            objNewValueVO = new clsLIS_Device_Test_ResultVO();
                            objNewValueVO.strDevice_Sample_ID = strDevice_Sample_ID;
                            objNewValueVO.strDevice_Check_Item_Name = name;
                            objNewValueVO.intIsGraphResult = 1;
                            byte[] bytPic;
                            using (FileStream fsPic = new FileStream(strPicPath, FileMode.Open, FileAccess.Read))
                            using (BinaryReader brdPic = new BinaryReader(fsPic))
                            {
                                // The whole image is read into memory; the length is cast to int
                                // for ReadBytes.
                                bytPic = brdPic.ReadBytes((int)fsPic.Length);
                            }

                            objNewValueVO.strGraphFormatName = name;
                            objNewValueVO.bytGraph = bytPic;
                            objNewValueVO.strCheck_Date = strCheckData;
                            lstNewResults.Add(objNewValueVO);
                        }
                    }
                    else
                    {
                        break;
                    }
                    j++;
                }
                #endregion

                // 如果有数据
                if (lstNewResults.Count > 0)
                {
                    // 入库
                    lngRes = m_lngDataProcess(lstNewResults.ToArray());
                }
                // 入库OK
                if (lstNewResults.Count > 0 && lngRes > 0)
                {
                    // 就删除文件
                    File.Delete(s);
                }
            }

            // 返回值大于 0 成功
            return lngRes;
        }



        /// <summary>
        /// 从CSV行获取检测数据VO对象
        /// </summary>
        /// <param name="strCheckData">检测日期</param>
        /// <param name="strDevice_Sample_ID">样本编码</param>
        /// <param name="strLine">一行数据</param>
        /// <returns>检测数据VO对象</returns>
        private clsLIS_Device_Test_ResultVO m_mthGetResult(string strCheckData, string strDevice_Sample_ID, string strLine)
        {
            // Splits a comma-separated line. Code "1" gives a text result (item at field 1, result
            // at field 3). Code "3" gives an image result (name at field 2, image path at field
            // 3). Any other code returns a VO with no fields set.
            clsLIS_Device_Test_ResultVO objNewValueVO = null;

            m_objLogger.LogError(strLine);
            // 按逗号分析数据
            string[] strLineArray = strLine.Split(',');
            string strDecollator = string.Empty;

            string strPattern = string.Empty;


            // With exactly three fields, index 3 throws; the catch logs it and the VO is still
            // returned.
            if (strLineArray.Length > 2)
            {
                // 新建检测数据对象
                objNewValueVO = new clsLIS_Device_Test_ResultVO();
                // VO 各属性
                try
                {
                    if (strLineArray[0] == "1")
                    {
                        objNewValueVO.strDevice_Sample_ID = strDevice_Sample_ID;
                        objNewValueVO.strDevice_Check_Item_Name = strLineArray[1].ToString();
                        objNewValueVO.strResult = strLineArray[3].ToString();
                        objNewValueVO.strCheck_Date = strCheckData;
                    }
                    else if(strLineArray[0]=="3")
                    {
                        objNewValueVO.strDevice_Sample_ID = strDevice_Sample_ID;
                        objNewValueVO.strDevice_Check_Item_Name = strLineArray[2].ToString();
                        objNewValueVO.intIsGraphResult = 1;
                        byte[] bytPic;
                        // The path is used as written, so a relative path resolves against the
                        // process's current directory.
                        using (FileStream fsPic = new FileStream(strLineArray[3].ToString(), FileMode.Open, FileAccess.Read))
                        using (BinaryReader brdPic = new BinaryReader(fsPic))
                        {
                            bytPic = brdPic.ReadBytes((int)fsPic.Length);
                        }

                        objNewValueVO.strGraphFormatName = strLineArray[2].ToString();
                        objNewValueVO.bytGraph = bytPic;
                        objNewValueVO.strCheck_Date = strCheckData;
                    }
                }
                catch (Exception ex)
                {
                    // Parse and file errors are logged and swallowed here, so the caller receives
                    // the partly filled VO rather than an exception.
                    m_objLogger.LogError(ex);
                }
            }

            // 返回检测数据对象
            return objNewValueVO;
        }
        
        /// <summary>
        /// Win32 call that copies a key's value from an INI file into the buffer, or copies
        /// lpDefault when the section or key is absent.
        /// </summary>
        [DllImport("kernel32")]//返回取得字符串缓冲区的长度 

        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);
        /// <summary>
        /// Returns the value of key in section of the INI at filePath, or def when it is absent.
        /// </summary>
        public static string Read(string section, string key, string def, string filePath)
        {
            StringBuilder result = new StringBuilder(1024);
            // The buffer holds 1024 characters, so longer values come back truncated; the call's
            // return value is not checked.
            GetPrivateProfileString(section, key, def, result, 1024, filePath);
            return result.ToString();
        }

        // 取结果图片的完整路径，图片须位于结果文件所在目录之内，否则返回 null
        private static string m_strGetImagePath(string strDir, string strName)
        {
            try
            {
                // The trailing backslash stops a sibling folder from passing the prefix test; for
                // example, base "C:\res\d1\" does not match "C:\res\d10\p.bmp".
                string strBase = Path.GetFullPath(strDir).TrimEnd('\\') + "\\";
                // GetFullPath collapses "..", so "..\d2\p.bmp" under "C:\res\d1" becomes
                // "C:\res\d2\p.bmp" and is rejected below. If strName is absolute, Path.Combine
                // returns it unchanged, and it still has to pass the prefix check.
                string strFull = Path.GetFullPath(Path.Combine(strBase, strName));
                if (!strFull.StartsWith(strBase, StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }
                return strFull;
            }
            catch
            {
                // Invalid path characters or other path errors make GetFullPath throw, and the
                // caller treats the resulting null as a missing image.
                return null;
            }
        }
        #endregion
    }
}
