/*
 * Accumulates analyzer input in a buffer and cuts it into frames that open with a four-character
 * start marker and close with a two-character end marker. Each frame then yields at most one test
 * result. The buffer field carries any unfinished frame from one call of m_strGetIntactData to the
 * next. Two helpers follow: one turns hex text into a string, the other copies part of a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Device.Interface
{
    public class clsDataAnalysis_HP_A1pro:clsLISDataAcquisitionBase
    {

        /// <summary>
        /// Holds input not yet consumed as whole frames. It starts null, and appending a chunk to
        /// null gives just the chunk.
        /// </summary>
        private string m_strData_Holder = null;
        /// <summary>
        /// m_lngDataAnalysis strips exactly this many characters from the front of a frame, so
        /// changing the marker changes how much is cut.
        /// </summary>
        private string m_strSTX = Convert.ToChar(0x3F).ToString() + Convert.ToChar(0x24).ToString() + Convert.ToChar(0x3F).ToString() + Convert.ToChar(0x24).ToString();
        private string m_strETX = Convert.ToChar(0x0D).ToString() + Convert.ToChar(0x0A).ToString();
        clsLogText m_objLogger = new clsLogText();
        /// <summary>
        /// Appends the new chunk to the buffer and hands the whole buffer to the inherited
        /// splitter. It returns only the non-empty frames found, or null when there are none.
        /// </summary>
        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            m_strData_Holder += p_strRawData;
            if (string.IsNullOrEmpty(m_strData_Holder))
            {
                return null;
            }
            m_objLogger.Log2FileWarn("收:" + p_strRawData + "共:" + m_strData_Holder + Environment.NewLine);
            int p_intIndex = 0;
            // The inherited overload reports a position through p_intIndex. When that position is
            // positive, the buffer keeps only the text after it, so a partial frame waits for the
            // next chunk.
            string[] p_strGetResult = m_strGetIntactData(m_strData_Holder, m_strSTX, m_strETX, out p_intIndex);
            if (p_intIndex > 0)
            {
                m_strData_Holder = m_strData_Holder.Substring(p_intIndex);
                
                if (p_strGetResult != null && p_strGetResult.Length != 0)
                {
                    List<string> p_strList = new List<string>();
                    // The buffer is already trimmed at this point, so if every frame is empty,
                    // null is returned and those characters are gone.
                    for (int i = 0; i < p_strGetResult.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(p_strGetResult[i]))
                        {
                            p_strList.Add(p_strGetResult[i]);
                        }
                    }
                    if (p_strList.Count > 0)
                    {
                        return p_strList.ToArray();
                    }
                }
            }
            return null;
        }

        //具体的数据解析过程
        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            long p_lngRes = 0;
            p_DeviceResultArr = null;
            //step 1 judge whether it is a full data frame
            if (string.IsNullOrEmpty(p_strRawData)) return -1;

            // A return of -1 means no frame. Only presence is checked here, not where the markers
            // sit.
            if (!p_strRawData.Contains(m_strSTX) || !p_strRawData.Contains(m_strETX)) return -1;

            // Drops the last two characters and then the first four. This assumes the frame ends
            // with the end marker and begins with the start marker.
            p_strRawData = p_strRawData.Remove(p_strRawData.Length - m_strETX.Length);
            p_strRawData = p_strRawData.Remove(0, m_strSTX.Length);
            string[] p_strReadData2Array = p_strRawData.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // No tokens gives a return of 0 with a null result array.
            if (p_strReadData2Array == null || p_strReadData2Array.Length == 0) return p_lngRes;

            m_objLogger.Log2FileWarn("m_lngDataAnalysis:"+ p_strRawData + Environment.NewLine);

            List<clsLIS_Device_Test_ResultVO> p_clsResultList = new List<clsLIS_Device_Test_ResultVO>();
            clsLIS_Device_Test_ResultVO p_clsReusltVO = new clsLIS_Device_Test_ResultVO();
            // The check date is the local time at parsing, not a value sent by the device.
            DateTime unixBaseTime = DateTime.Now;
            #region 遍历最大可能重复的待检项目
            List<string> p_strData = new List<string>();
            for (int i = 0; i < p_strReadData2Array.Length; i++)
            {
                if (!string.IsNullOrEmpty(p_strReadData2Array[i]))
                {
                    p_strData.Add(p_strReadData2Array[i]);
                }
            }
            if (p_strData.Count > 2)
            {
                p_clsReusltVO = new clsLIS_Device_Test_ResultVO();
                p_clsReusltVO.strCheck_Date = unixBaseTime.ToString("yyyy-MM-dd HH:mm:ss");
                // Fields are read by position: token 1 is the sample number, 2 the test name, 3
                // the value. A frame needs at least three tokens; the fourth may be absent.
                p_clsReusltVO.strDevice_Sample_ID = p_strData[1].ToString().Trim();
                p_clsReusltVO.strDevice_Check_Item_Name = p_strData[2].ToString().Trim();
                p_clsReusltVO.strResult = p_strData.Count > 3 ? p_strData[3].ToString().Trim() : "";
                // A marker in the sample token makes the whole sample ID lowercase. For tokens
                // "A", "105anti-ccp", "3.2", the result is sample "105", item "Anti-CCP" and
                // result "3.2".
                if (p_clsReusltVO.strDevice_Sample_ID.ToLower().Contains("anti-ccp"))
                {
                    string p_str1 = p_clsReusltVO.strDevice_Sample_ID.ToLower();
                    p_clsReusltVO.strDevice_Sample_ID = p_str1.Replace("anti-ccp", "");//样本编号是后缀，先替换更改样本编号
                    p_clsReusltVO.strDevice_Check_Item_Name = "Anti-CCP";
                    p_clsReusltVO.strResult = p_strData[2].ToString().Trim();
                }
                // This runs after the Anti-CCP branch on the already altered ID, so a token
                // holding both markers ends as NTProBNP.
                if (p_clsReusltVO.strDevice_Sample_ID.ToLower().Contains("ntprobnp"))
                {
                    string p_str1 = p_clsReusltVO.strDevice_Sample_ID.ToLower();
                    p_clsReusltVO.strDevice_Sample_ID = p_str1.Replace("ntprobnp", "");//样本编号是后缀，先替换更改样本编号
                    p_clsReusltVO.strDevice_Check_Item_Name = "NTProBNP";
                    p_clsReusltVO.strResult = p_strData[2].ToString().Trim();
                }
                p_clsResultList.Add(p_clsReusltVO);
            }

            #endregion
            // Callers get a null array both when there are too few tokens and on success without a
            // result; both return 0.
            if (p_clsResultList.Count > 0)
            {
                p_DeviceResultArr = p_clsResultList.ToArray();
            }
            //成功，返回0
            return p_lngRes;
        }

    }

    internal static class Extensions
    {
        /// <summary>
        /// Reads each pair of hex digits as one byte and decodes them with Encoding.Default. For
        /// example, "4142" gives two bytes. Text that is not hex makes Convert.ToByte throw.
        /// </summary>
        public static string ToHexAscii(this string hex)
        {
            byte[] buff = new byte[hex.Length / 2];
            var j = 0;
            for (var i = 0; i < hex.Length; i += 2)
            {
                buff[j] = Convert.ToByte(hex.Substring(i, 2), 16);
                j++;
            }
            return Encoding.Default.GetString(buff);
        }
        /// <summary>
        /// Copies the items from index from through index to, both included. An index outside the
        /// list makes the indexer throw.
        /// </summary>
        public static List<string> SubFormTo(this List<string> lstSource, int from, int to)
        {
            var lstTemp = new List<string>();
            for (var i = from; i <= to; i++)
            {
                lstTemp.Add(lstSource[i]);
            }
            return lstTemp;
        }
    }
}
