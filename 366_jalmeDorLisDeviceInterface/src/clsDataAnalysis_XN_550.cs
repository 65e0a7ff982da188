/*
 * Imports analyser results from .CDF text files in the configured folder. File names split on
 * underscores supply a fallback sample ID, then each comma-separated line is classified by its
 * first field: "0" sets the check time and sample ID, while "1" and "3" become result objects
 * through m_mthGetResult. Each file's results go to m_lngDataProcess, and the file is deleted only
 * when that call returns a positive code. The returned code is the last one set across all files.
 */
namespace jalmeDor.Lis.Device.Interface
{
    using jalmeDor.Lis.Opr.Device.Gui;
    using jalmeDor.Lis.ValueObject;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    public class clsDataAnalysis_XN_550 : clsLISDataAcquisitionBase_TXT
    {
        private clsLogText objLogger = new clsLogText();

        public override long m_lngWorkByAuto()
        {
            long errCode = -1L;
            // This time is set once for the whole scan and is only replaced by a "0" record, so a
            // file without one reuses the time from an earlier file.
            string checkData = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string[] entries = Directory.GetFileSystemEntries(base.m_strFilePath);
            objLogger.LogError(base.m_strFilePath);
            foreach (string path in entries)
            {
                if (Path.GetExtension(path).ToUpper() != ".CDF")
                {
                    continue;
                }
                string sampleID = string.Empty;
                List<clsLIS_Device_Test_ResultVO> resultList = new List<clsLIS_Device_Test_ResultVO>();
                string filename = Path.GetFileNameWithoutExtension(path);
                objLogger.LogError(filename);
                string[] fileNames = filename.Split(new char[] { '_' });
                string labNo = string.Empty;
                string mcode = string.Empty;
                // With a name such as "L1_S22_M3", the sample ID becomes "S22". Names with fewer
                // than three parts leave it empty until a "0" record supplies it.
                if ((fileNames != null) && (fileNames.Length > 2))
                {
                    sampleID = fileNames[1];
                    labNo = fileNames[0];
                    mcode = fileNames[2];
                }
                using (StreamReader sr = new StreamReader(path, Encoding.Default))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.Split(new char[] { ',' })[0] == "0")
                        {
                            // With more than four fields, fields 1 and 2 are joined as date and
                            // time and reformatted. Otherwise the current time is used.
                            checkData = line.Split(new char[] { ',' }).Length > 4 ? Convert.ToDateTime(line.Split(new char[] { ',' })[1] + " " + line.Split(new char[] { ',' })[2]).ToString("yyyy-MM-dd HH:mm:ss") : DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            sampleID = line.Split(new char[] { ',' })[3];
                        }
                        if ((line.Split(new char[] { ',' })[0] == "1") || (line.Split(new char[] { ',' })[0] == "3"))
                        {
                            clsLIS_Device_Test_ResultVO vo = m_mthGetResult(checkData, sampleID, line);
                            if (vo != null)
                            {
                                resultList.Add(vo);
                            }
                        }
                    }
                    if (resultList.Count > 0)
                    {
                        errCode = m_lngDataProcess(resultList.ToArray());
                    }
                }
                // Checking the count first ensures errCode was set by this file's own processing
                // call and not left over from an earlier file.
                if ((resultList.Count > 0) && (errCode > 0L))
                {
                    File.Delete(path);
                }
            }

            return errCode;
        }

        /// <summary>
        /// Returns null for lines of two or fewer fields. If reading a field or the image fails,
        /// the exception is logged and the partly filled object is still returned.
        /// </summary>
        private clsLIS_Device_Test_ResultVO m_mthGetResult(string checkData, string sampleID, string line)
        {
            clsLIS_Device_Test_ResultVO vo = null;
            string[] arrItemResult = line.Split(new char[] { ',' });
            objLogger.LogError(line);
            string strName = string.Empty;
            string originValue = string.Empty;
            if (arrItemResult.Length <= 2)
            {
                return vo;
            }
            vo = new clsLIS_Device_Test_ResultVO();
            try
            {
                if (arrItemResult[0] == "1")
                {
                    vo.strDevice_Sample_ID = sampleID;
                    vo.strDevice_Check_Item_Name = arrItemResult[1].ToString();
                    // For "1,WBC,x,6.5", the item name is "WBC" and the result is "6.5".
                    vo.strResult = arrItemResult[3].ToString();
                    vo.strCheck_Date = checkData;
                }
                else if (arrItemResult[0] == "3")
                {
                    vo.strDevice_Sample_ID = sampleID;
                    vo.strDevice_Check_Item_Name = arrItemResult[2].ToString();
                    vo.intIsGraphResult = 1;
                    // Field 3 of a "3" record is treated as a file path, and that file's whole
                    // content is stored as the graph bytes.
                    using (FileStream fs = new FileStream(arrItemResult[3].ToString(), FileMode.Open, FileAccess.Read))
                    {
                        byte[] byData = new BinaryReader(fs).ReadBytes((int)fs.Length);
                        vo.strGraphFormatName = arrItemResult[2].ToString();
                        vo.bytGraph = byData;
                        vo.strCheck_Date = checkData;
                    }
                }
                return vo;
            }
            catch (Exception ex)
            {
                objLogger.LogError(ex);
            }
            return vo;
        }
    }
}
