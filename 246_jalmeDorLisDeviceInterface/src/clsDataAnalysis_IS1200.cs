/*
 * Reads the first ".Result" entry found in m_strFilePath, deletes it, and turns its framed text
 * into device test results. am_bytDecodeGraph supplies the raw text. m_lngWorkByAuto splits it on
 * 0x03 and 0x02 control characters and rejoins the frame bodies into '|'-delimited records. An "O"
 * record sets the current sample number and check time, which carry over to each later "R" record.
 * Each "R" record becomes one result whose numeric item code is mapped to a name through a fixed
 * table, and the non-empty results are passed to m_lngDataProcess.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Globalization;

using jalmeDor.Lis.ValueObject; 
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.Opr.Device.Gui;

namespace jalmeDor.Lis.Device.Interface
{
    /// <summary>
    /// 解析接口数据
    /// </summary>
    public class clsDataAnalysis_IS1200 : clsLISDataAcquisitionBase_TXT
    {
        /// <summary>
        /// 解析接口数据
        /// </summary>
        public clsDataAnalysis_IS1200()
        {
        }

        #region 自动模式 接口有关数据到文件

        /// <summary>
        /// 自动模式 解析数据
        /// </summary>
        /// <returns></returns>
        public override long m_lngWorkByAuto()
        {
            clsLogText objLog = new clsLogText();

            long lngRes = 0;
            string textBuff = null;
            string graph = null;
            string time = null;
            // graph stays null when no ".Result" entry exists, so the empty check below returns 0
            // and nothing is parsed.
            graph = am_bytDecodeGraph(ref time);

            textBuff += graph;
            objLog.LogError("===接口采集到的数据===：【" + graph + "】");

            if (string.IsNullOrEmpty(textBuff))
            {
                return lngRes;
            }

            // Maps the numeric item code from an "R" record to an item name; a code missing from
            // this table still yields a result, just without a name.
            Dictionary<int, string> itemDic = new Dictionary<int, string>();
            itemDic[1] = "TSH";
            itemDic[2] = "FT4";
            itemDic[3] = "FT3";
            itemDic[4] = "T4";
            itemDic[5] = "T3";
            itemDic[6] = "Anti-TG";
            itemDic[7] = "Anti-TPO";
            itemDic[8] = "LH";
            itemDic[9] = "FSH";
            itemDic[10] = "PRL";
            itemDic[11] = "E2";
            itemDic[12] = "Prog";
            itemDic[13] = "T";
            itemDic[14] = "μE3";
            itemDic[15] = "Freeβ-HCG";
            itemDic[16] = "AFP";
            itemDic[17] = "CEA";
            itemDic[18] = "CA125";
            itemDic[19] = "CA15-3";
            itemDic[20] = "CA19-9";
            itemDic[21] = "f-PSA";
            itemDic[22] = "t-PSA";
            itemDic[23] = "HBsAg";
            itemDic[24] = "anti-HBS";
            itemDic[25] = "HBeAg";
            itemDic[26] = "anti-HBe";
            itemDic[27] = "anti-HBc";
            itemDic[28] = "anti-HBcIgM";
            itemDic[29] = "HIVAg/Ab";
            itemDic[30] = "anti-TP";
            itemDic[31] = "anti-HCV";
            itemDic[32] = "HCG";
            itemDic[33] = "HBsAg-Quant";
            itemDic[34] = "PreS1Ag";
            itemDic[35] = "PreS2Ag";
            itemDic[36] = "TOXOIgG";
            itemDic[37] = "TOXOIgM";
            itemDic[38] = "RVIgG";
            itemDic[39] = "RVIgM";
            itemDic[40] = "CMVIgG";
            itemDic[41] = "CMVIgM";
            itemDic[42] =  "HSV1/2IgG";
            itemDic[43] = "HSV1/2IgM";
            itemDic[44] = "HSV-2IgG";
            itemDic[524] = "Anti-HBs-l";

            objLog.LogError("===解析数据===:" + graph);
            // Each piece between 0x03 characters is examined separately, and RemoveEmptyEntries
            // drops empty pieces between adjacent 0x03 characters.
            string[] lines = graph.Split(new char[] { Convert.ToChar(0x03) }, StringSplitOptions.RemoveEmptyEntries);

            List<clsLIS_Device_Test_ResultVO> m_RsltList = new List<clsLIS_Device_Test_ResultVO>();
            StringBuilder sb = new StringBuilder();
            string SampleNo = string.Empty;

            for (int k = 0; k < lines.Length; k++)
            {
                string line = lines[k];
                // Only pieces that contain a 0x02 start character carry record text; any other
                // piece is discarded.
                if (!line.Contains(Convert.ToChar(0x02).ToString()))
                {
                    continue;
                }
                string[] temp = line.Split(new char[] { Convert.ToChar(0x02) }, StringSplitOptions.RemoveEmptyEntries);

                foreach (var item in temp)
                {
                    // Sub-pieces containing 0x05 are skipped, so they add nothing to the
                    // reassembled text.
                    if (item.Contains(Convert.ToChar(0x05)))
                    {
                        continue;
                    }
                    // Text before 0x17 closes a line, while a sub-piece without it is appended
                    // with no newline, so its text runs on into whatever follows. Substring(1)
                    // drops the first character of each frame body.
                    if (item.Contains(Convert.ToChar(0x17)))
                    {
                        string[] ss = item.Split(new char[] { Convert.ToChar(0x17) },StringSplitOptions.RemoveEmptyEntries);
                        sb.AppendLine(ss[0].Substring(1));
                    }
                    else
                    {
                        sb.Append(item.Substring(1));
                    }
                }
                // sb is shared across all pieces, so each log entry shows the text accumulated so
                // far, not just this piece.
                objLog.LogError("完整数据：" + sb.ToString());
            }

            string DataProcess = sb.ToString();
            // Splitting on both '\r' and '\n' with RemoveEmptyEntries keeps CRLF pairs from
            // producing blank records.
            string[] DataProcessLine = DataProcess.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string SampleStr = string.Empty;

            foreach (string text1 in DataProcessLine)
            {
                clsLIS_Device_Test_ResultVO Result = new clsLIS_Device_Test_ResultVO();

                // For "O|1|A|12^1|...", tempO[3] is "12^1" and SampleNo becomes "12"; the record
                // needs at least 23 '|' fields so tempO[22] exists.
                if (text1.StartsWith("O"))
                {
                    string[] tempO = text1.Split('|');
                    string[] SampleNoStr = tempO[3].Split('^');
                    SampleNo = SampleNoStr[0];
                    SampleStr = tempO[22];

                    if (!string.IsNullOrEmpty(SampleStr))
                    {
                        // A time value that does not match "yyyyMMddHHmmss" throws FormatException
                        // here; an empty value falls back to the current local time.
                        SampleStr = System.DateTime.ParseExact(SampleStr, "yyyyMMddHHmmss", System.Globalization.CultureInfo.CurrentCulture).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        SampleStr = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }

                // "R" records that appear before any "O" record are ignored, because SampleNo is
                // still empty.
                if (text1.Split('|')[0].StartsWith("R") && !string.IsNullOrEmpty(SampleNo))
                {
                    string[] TempRStr = text1.Split('|');
                    // For a field "^^^5/1", removing "^^^" gives "5/1", so itemNum is "5" and the
                    // name becomes "T3".
                    string strR = TempRStr[2].Replace("^^^", "");
                    string[] tempR = strR.Split('/');

                    string itemNum = tempR[0];
                    int itemNumTemp = 0;
                    if (int.TryParse(itemNum, out itemNumTemp))
                    {
                        // When the code is not in itemDic, FirstOrDefault returns a default pair
                        // whose Value is null, so the name stays unset.
                        var item = itemDic.FirstOrDefault(key => key.Key == Convert.ToInt32(itemNum));
                        if (item.Value != null)
                        {
                            Result.strDevice_Check_Item_Name = item.Value.ToString();
                        }
                    }

                    Result.strDevice_Sample_ID = SampleNo;
                    Result.strResult = TempRStr[3];

                    Result.strCheck_Date = SampleStr;
                    // A result with an empty value in field 3 is dropped, even though its sample
                    // and date were already filled in.
                    if (string.IsNullOrEmpty(Result.strResult))
                    {
                        continue;
                    }

                    m_RsltList.Add(Result);
                }
            }

            if (m_RsltList.Count > 0)
            {
                lngRes = this.m_lngDataProcess(m_RsltList.ToArray());
            }
            // The method returns 1 whenever text was read, whatever m_lngDataProcess returned and
            // even if no results were found.
            return 1;
        }

        #endregion

        #region 解析接口数据
        /// <summary>
        /// 解析接口数据 (IS1200 处理/原始数据)
        /// </summary>
        /// <param name="strDatetime">时间日期</param>
        /// <returns>解析字符串</returns>
        public string am_bytDecodeGraph(ref string strDatetime)
        {
            clsLogText objLog = new clsLogText();

            // GetFileSystemEntries lists directories as well as files, and the ".Result" test
            // matches that text anywhere in the full path.
            string[] result = Directory.GetFileSystemEntries(m_strFilePath);
            string strcon = null;
            objLog.LogError("路径：" + m_strFilePath);

            foreach (string item_file in result)
            {
                if (!item_file.Contains(".Result"))
                {
                    continue;
                }

                objLog.LogError("文件名：" + item_file);
                // The entry is read as UTF-8 and deleted right after reading, so it is not picked
                // up again on the next call; at most one entry is handled per call.
                StreamReader objReader = new StreamReader(item_file, Encoding.UTF8);
                strcon = objReader.ReadToEnd();
                objReader.Close();
                objReader.Dispose();
                File.Delete(item_file);
                return strcon;
            }

            // Reached only when no entry matches, in which case strcon is still null.
            return strcon;
        }

        #endregion
    }
}
