/*
 * Receives framed result messages over a socket base class and turns them into device test
 * results. Incoming chunks build up in a string buffer that persists across calls, so a partial
 * message waits for the next chunk. Complete messages, bounded by a start character (char 11) and
 * an end character (char 28), go back to the caller and are later parsed line by line. OBR
 * segments give the sample number and check time; OBX segments give numeric results (type NM) or
 * graph images (type ED with BMP), whose base64 data is re-encoded to GIF bytes.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Pub.Utility;
using System.IO;
using jalmeDor.Lis.ValueObject;
using System.Drawing;
using System.Drawing.Imaging;

namespace jalmeDor.Lis.Device.Interface
{
    public class ZENMEREX : clsLISDataAcquisitionBase_Socket
    {
        // 消息开始字段
        private string m_strSTX = Convert.ToChar(11).ToString();
        // 消息结束字段
        private string m_strETX = Convert.ToChar(28).ToString();
        //记录日志
        private clsLogText m_objLogger = new clsLogText();
        //数据缓存区
        private string m_strData_Holder;

        /// <summary>
        /// Returns the complete framed messages found so far in the buffer, or null when no frame
        /// is complete yet or every extracted entry is empty.
        /// </summary>
        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            // In C#, concatenating onto a null string yields just the new chunk, so the first call
            // needs no initialisation.
            m_strData_Holder += p_strRawData;
            //长度校验
            if (m_strData_Holder != null && m_strData_Holder.Length > 0)
            {
                int intMatchLocation = 0;
                string[] m_strIntactContent1 = null;
                // The base overload receives the whole buffer and both frame markers, and reports
                // through intMatchLocation how far into the buffer complete frames reach.
                m_strIntactContent1 = m_strGetIntactData(m_strData_Holder, m_strSTX, m_strETX, out intMatchLocation);
                // A location of zero or less means nothing complete yet, so the buffer is left
                // untouched for the next chunk and null is returned.
                if (intMatchLocation > 0)
                {
                    // Drops the consumed characters, leaving any trailing partial frame at the
                    // start of the buffer.
                    m_strData_Holder = m_strData_Holder.Remove(0, intMatchLocation);
                    List<string> listBack = new List<string>();
                    string strAckContent = String.Empty;
                    //对接收的数据，结果数据回复医嘱接收正确应答 MSA|AA|1
                    for (int i = 0; i < m_strIntactContent1.Length; i++)
                    {
                        strAckContent = String.Empty;
                        if (!String.IsNullOrEmpty(m_strIntactContent1[i]))
                        {
                            string strTempPJOU = m_strIntactContent1[i];

                            // "ORU^R01" is seven characters, so adding 8 also skips the following
                            // '|'; for "...|ORU^R01|77|..." the next two lines extract "77".
                            int intIndex = strTempPJOU.IndexOf("ORU^R01") + 8;
                            int iIndex = strTempPJOU.IndexOf("|",intIndex);
                            string strManageNo = strTempPJOU.Substring(intIndex, iIndex - intIndex);

                            string strPack1 = "MSH|^~\\&|LIS||||" // 7 DateTime现在时间
                               + DateTime.Now.ToString("yyyyMMddHHmmss")
                               + "||ACK^R01|1|P|2.3.1||||||UNICODE";
                            string strPack2 = "MSA|AA|" + strManageNo;

                            strAckContent = m_strSTX + strPack1 + "\r\n" + strPack2 + m_strETX + "\r\n";
                            //ACK回复 仪器不需要回复
                            listBack.Add(m_strIntactContent1[i]);
                        }
                    }
                    if (listBack.Count > 0)
                    {
                        return listBack.ToArray();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 对协议的数据转换为内容的数据
        /// </summary>
        /// <param name="p_strRawData"></param>
        /// <param name="p_DeviceResultArr"></param>
        /// <returns></returns>
        protected override long m_lngDataAnalysis(string p_strRawData,
            out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            p_DeviceResultArr = null;
            #region 数据分析

            // Without both frame markers the text is not treated as a message and -1 is returned
            // with no results.
            if (String.IsNullOrEmpty(p_strRawData)) { return -1; }
            if (!p_strRawData.Contains(m_strSTX) || !p_strRawData.Contains(m_strETX)) { return -1; }
            // Removes the last and first characters, which hold the end and start markers of a
            // single frame.
            p_strRawData = p_strRawData.Remove(p_strRawData.Length - m_strETX.Length);
            p_strRawData = p_strRawData.Remove(0, m_strSTX.Length);
            // Splitting on both CR and LF with empty entries removed yields one line per segment,
            // whether segments are separated by CR, LF or CRLF.
            string[] lines = p_strRawData.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            List<clsLIS_Device_Test_ResultVO> listResultVO = new List<clsLIS_Device_Test_ResultVO>();
            clsLIS_Device_Test_ResultVO objResult = null;
            //样本号
            string strSampleNo = String.Empty;
            //检验时间
            string strCheckDate = String.Empty;
            for (int i = 0; i < lines.Length; i++)
            {
                string strLine = lines[i];
                string[] segments_Spit = strLine.Split(new char[] { '|' });
                //日志
                m_objLogger.Log2FileWarn("基础数据：" + strLine);
                for (int j = 0; j < segments_Spit.Length; j++)
                {
                    m_objLogger.Log2FileWarn("分隔数据：" + j + "->" + segments_Spit[j]);
                }
                // segments_Spit[0] holds the segment name, so indexes follow field numbering. A
                // later OBR line overwrites the sample number and time taken from an earlier one.
                if (strLine.StartsWith("OBR"))
                {
                    strSampleNo = segments_Spit[3];
                    strCheckDate = segments_Spit[7];
                }
                else if (strLine.StartsWith("OBX"))
                {
                    string strCheckType = segments_Spit[2];//数值
                    if (strCheckType == "NM")
                    {
                        string strCheckItemID = segments_Spit[3];
                        // The item name is the second '^' component; for "A1^WBC^X" intIndex is 3
                        // and iIndex is 6, giving "WBC".
                        int intIndex = strCheckItemID.IndexOf("^")+1;
                        int iIndex = strCheckItemID.IndexOf("^",intIndex);
                        strCheckItemID = strCheckItemID.Substring(intIndex, iIndex - intIndex);
                        // Numeric entries whose name contains "Histogram" are not recorded as
                        // results.
                        if (!strCheckItemID.Contains("Histogram"))
                        {
                            objResult = new clsLIS_Device_Test_ResultVO();
                            objResult.strDevice_Check_Item_Name = strCheckItemID;
                            objResult.strResult = segments_Spit[5].Trim();
                            listResultVO.Add(objResult);
                        }
                    }
                    else if (strCheckType == "ED")
                    {
                        //IMAGE图片文本
                        string strItemName = segments_Spit[3];
                        string strToImageTemp = segments_Spit[5];
                        string[] strTemp = strToImageTemp.Split(new char[] { '^' });
                        if (strItemName.Contains("BMP"))
                        {
                            // The last '^' component of the value field carries the encoded image
                            // text.
                            strToImageTemp = strTemp[strTemp.Length - 1];
                            if (!String.IsNullOrEmpty(strToImageTemp))
                            {
                                byte[] bytTemp = decodeBase64ToImage(strToImageTemp);
                                if (bytTemp != null)
                                {
                                    // Replaces long item names with fixed labels. The checks run
                                    // in order, so if a name matches several, the last matching
                                    // label wins.
                                    if (strItemName.Contains("WBC Histogram"))
                                    {
                                        strItemName = "WBC Histogram";
                                    }
                                    if (strItemName.Contains("RBC Histogram"))
                                    {
                                        strItemName = "RBC Histogram";
                                    }
                                    if (strItemName.Contains("PLT Histogram"))
                                    {
                                        strItemName = "PLT Histogram";
                                    }
                                    if (strItemName.Contains("WBC DIFF Scattergram"))
                                    {
                                        strItemName = "WBC DIFF Scattergram";
                                    }
                                    objResult = new clsLIS_Device_Test_ResultVO();
                                    objResult.strDevice_Check_Item_Name = strItemName;
                                    objResult.bytGraph = bytTemp;
                                    // Marks the entry as a graph result whose content is in
                                    // bytGraph rather than strResult.
                                    objResult.intIsGraphResult = 1;                           
                                    listResultVO.Add(objResult);
                                }
                            }
                        }
                    }
                }
            }
            // When nothing was collected, the output array stays null but the method still returns
            // 1.
            if (listResultVO.Count > 0)
            {
                if (!String.IsNullOrEmpty(strCheckDate))
                {
                    // The device time must be exactly 14 digits in yyyyMMddHHmmss form, otherwise
                    // ParseExact throws a FormatException. It is then reformatted as "yyyy-MM-dd
                    // HH:mm:ss".
                    DateTime dtimeDate = DateTime.ParseExact(strCheckDate, "yyyyMMddHHmmss",
                      System.Globalization.CultureInfo.CurrentCulture,
                      System.Globalization.DateTimeStyles.None);
                    strCheckDate = dtimeDate.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    // With no OBR time, the local current time is used instead.
                    strCheckDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
                // Sample number and check time are applied only after all lines are read, so
                // results listed before the OBR line still receive them.
                for (int i = 0; i < listResultVO.Count; i++)
                {
                    listResultVO[i].strDevice_Sample_ID = strSampleNo;
                    listResultVO[i].strCheck_Date = strCheckDate;
                }
                p_DeviceResultArr = listResultVO.ToArray();
            }
            #endregion
            return 1;
        }

        /// <summary>
        /// 转化base64图片
        /// </summary>
        /// <param name="dataURL"></param>
        /// <returns></returns>
        public byte[] decodeBase64ToImage(string dataURL)
        {
            // Keeps the text after the first comma, which drops a data-URL style prefix. With no
            // comma, IndexOf gives -1, the start index becomes 0 and the whole string is used.
            string base64 = dataURL.Substring(dataURL.IndexOf(",") + 1);

            // Any base64 or image decoding failure is logged together with the raw text, and the
            // method returns null, so the caller adds no graph entry.
            try
            {
                MemoryStream msMemory = new MemoryStream(Convert.FromBase64String(base64));
                Bitmap bitmap = new Bitmap(msMemory);
                MemoryStream newM = new MemoryStream();
                // The image is always re-encoded as GIF, whatever format it arrived in.
                bitmap.Save(newM, ImageFormat.Gif);
                byte[] bytData = newM.ToArray();
                newM.Close();
                msMemory.Close();
                return bytData;
            }
            catch (Exception ex)
            {
                //记入错误日志
                string strErr = ex.Message;
                m_objLogger.LogError("BC-5120转化图片数据出错 \r\n原始数据\r\n【" + dataURL + "】\r\n错误信息" + strErr);
            }
            return null;
        }
    }
}
