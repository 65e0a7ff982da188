/*
 * Handles a device link that sends its data in pieces, and turns the pieces into test results.
 * m_strGetIntactData answers each ENQ (0x05) with ACK (0x06), appends every other chunk to
 * m_strData_Holder, and sends ACK for each chunk that contains a newline. When EOT (0x04) arrives,
 * it hands back the whole buffered message and clears the buffer. m_lngDataAnalysis splits a
 * message into lines and '|'-separated fields, then builds one result for each line whose first
 * field contains "R".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Lis.Device.Interface
{
    public class clsDataAnalysis_ABL80 : jalmeDor.Lis.Opr.Device.Gui.clsLISDataAcquisitionBase
    {
        private string m_strSTX = Convert.ToChar(0x0B).ToString();
        private string m_strETX = Convert.ToChar(0x1C).ToString();

        /*
         * 结束符（04）
         */
        private string m_str04 = Convert.ToChar(0x04).ToString();
        /*
         * 请求符（05）
         * (Enquiry)
         * <ENQ>
         */
        private string m_str05 = Convert.ToChar(0x05).ToString();
        /*
         * 应答符（06）
         * (Acknowledgement)
		 * <ACK>
         */
        private string m_str06 = Convert.ToChar(0x06).ToString();

        private clsLogText m_objLogger = new clsLogText();

        /// <summary>
        /// 存放上次未解析的字符串变量
        /// </summary>
        private string m_strData_Holder;


        /// <summary>
        /// Returns null while a message is still incomplete. A control character is only recognized
        /// when it arrives as the whole chunk; if it comes along with other text, it is buffered as
        /// data.
        /// </summary>
        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            m_objLogger.Log2FileWarn("ABL80接受到原始数据:\r\n" + p_strRawData);

            //ENQ，请求开始符；发送一个帧，询问连接另一端是否已经作好通信的准备
            if (p_strRawData == m_str05)
            {
                m_objLogger.Log2FileWarn("ABL80收到05开始符，发送06确认符数据\r\n");
                m_mthSend(m_str06);
                return null;
            }
            if (p_strRawData == m_str04)
            {
                m_objLogger.Log2FileWarn("ABL80收到04结束符数据\r\n");
                m_mthSend(m_str06);
                List<string> lisTemp = new List<string>();
                lisTemp.Add(m_strData_Holder);
                // Clearing the buffer makes the next message start empty. If 0x04 arrives with
                // nothing buffered, the returned array holds one null.
                m_strData_Holder = null;
                m_objLogger.Log2FileWarn("ABL80完整数据\r\n" + lisTemp[0]);
                return lisTemp.ToArray();
            }
            // Chunks are joined exactly as received, so a record split across two reads is whole
            // again before it is parsed.
            m_strData_Holder += p_strRawData;
            // One ACK is sent per chunk that has a newline, not one per line.
            if (p_strRawData.Contains("\n"))
            {
                m_objLogger.Log2FileWarn("ABL80收到一行数据，发送06确认符数据\r\n");
                m_mthSend(m_str06);
            }

            return null;
        }

        /// <summary>
        /// Returns 0 for empty input and 1 otherwise. If no R lines are found, p_DeviceResultArr
        /// stays null.
        /// </summary>
        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            p_DeviceResultArr = null;

            long lngIdentity = 0;
            if (string.IsNullOrEmpty(p_strRawData))
            {
                return lngIdentity;
            }

            // Splitting on both CR and LF while dropping empty entries removes the blank entries
            // that CRLF pairs would leave.
            string[] m_strLines = p_strRawData.Split(new char[] {'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries);
            if (m_strLines == null || m_strLines.Length == 0)
            {
                return lngIdentity;
            }
            string strSampleID = "";
            string strDateTime = "";
            clsLIS_Device_Test_ResultVO objResultTemp = null;     //结果类
            List<clsLIS_Device_Test_ResultVO> lisResults = new List<clsLIS_Device_Test_ResultVO>();
            string strLine = null;
            for (int strLine_index = 0; strLine_index < m_strLines.Length; strLine_index++)
            {
                strLine = m_strLines[strLine_index];
                if (string.IsNullOrEmpty(strLine))
                {
                    continue;
                }
                
                string[] m_strFileds = strLine.Split('|');

                // The date comes only from the first R line that has at least 13 fields. A
                // 14-character value in field 12 is cut 4,2,2,2,2,2 and joined as "aaaa-bb-cc
                // dd:ee:ff"; a value of any other length is kept as it is.
                if (string.IsNullOrEmpty(strDateTime) && m_strFileds[0].Contains("R") && m_strFileds.Length > 12)
                {
                    strDateTime = m_strFileds[12].Trim();
                    if (strDateTime.Length == 14)
                    {
                        strDateTime = string.Format("{0}-{1}-{2} {3}:{4}:{5}", strDateTime.Substring(0, 4), strDateTime.Substring(4, 2), strDateTime.Substring(6, 2), 
                        strDateTime.Substring(8, 2), strDateTime.Substring(10, 2), strDateTime.Substring(12, 2));

                    }
                }
                // The sample ID from the first P line is applied to every later R line. R lines
                // that come before it get an empty ID.
                if (string.IsNullOrEmpty(strSampleID) && m_strFileds[0].Contains("P"))
                {
                    strSampleID = m_strFileds[3];
                }
                if (m_strFileds[0].Contains("R"))
                {
                    objResultTemp = new clsLIS_Device_Test_ResultVO();
                    objResultTemp.strDevice_Sample_ID = strSampleID;
                    objResultTemp.strCheck_Date = strDateTime;
                    string strItemID = m_strFileds[2].Trim();
                        // The item name is the fourth '^' part of field 2, so "^^^X" gives "X". A
                        // value with fewer parts throws an exception.
                        strItemID = strItemID.Split('^')[3];
                    objResultTemp.strDevice_Check_Item_Name = strItemID;
                    objResultTemp.strResult = m_strFileds[3].Trim();
                    objResultTemp.strDevice_Check_Item_Name = m_strConvertItem(objResultTemp.strDevice_Check_Item_Name);
                    lisResults.Add(objResultTemp);
                }
            }
            if (lisResults.Count > 0)
            {
                p_DeviceResultArr = lisResults.ToArray();
            }
            return 1;
        }
    }
}
