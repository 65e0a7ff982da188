/*
 * Receives an instrument's serial output chunk by chunk and turns finished messages into test
 * results. m_strGetIntactData answers 0x05 and 0x04 control characters and newline-ending chunks
 * with 0x06. It appends all other chunks to m_strData_Holder, which is shared across calls. On
 * 0x04 it hands back the collected text as one message. m_lngDataAnalysis then splits that text
 * into '|'-delimited records and builds one result per record whose first field contains "R".
 */
using System;
using System.Collections.Generic;
using System.Linq;

using jalmeDor.Pub.Utility;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Device.Interface
{
    public class clsLISDataAnalysis_pHOxUltraPrime : clsLISDataAcquisitionBase
    {
        private string m_strSTX = Convert.ToChar(0x0B).ToString();

        private string m_strETX = Convert.ToChar(0x1C).ToString();

        private string m_str04 = Convert.ToChar(0x04).ToString();

        private string m_str05 = Convert.ToChar(0x05).ToString();

        private string m_str06 = Convert.ToChar(0x06).ToString();

        /// <summary>
        /// Collects fragments between 0x05 and 0x04. It starts null, and appending to null yields
        /// the fragment itself.
        /// </summary>
        string m_strData_Holder = null;

        string strSendMessage = null;

        /// <summary>
        /// Returns null while a message is incomplete and a one-element array once 0x04 arrives.
        /// The control characters must arrive as whole chunks on their own to match.
        /// </summary>
        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            clsLogText theLogText = new clsLogText();
            theLogText.Log2FileWarn("pHOxUltraPrime接受到原始素具【" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】" + "\r\n" + p_strRawData);

            if (p_strRawData == m_str05)
            {
                theLogText.Log2FileWarn("pHOxUltraPrime收到05开始符，发送06确认符数据" + "\r\n");

                m_mthSend(m_str06);

                return null;
            }
            else if (p_strRawData == m_str04)
            {
                theLogText.Log2FileWarn("pHOxUltraPrime收到04结束符数据" + "\r\n");

                m_mthSend(m_str06);

                List<string> data = new List<string>();

                // If nothing arrived before 0x04, the array holds a single null element.
                data.Add(this.m_strData_Holder);

                // Cleared so the next message does not inherit this one's text.
                this.m_strData_Holder = null;

                theLogText.Log2FileWarn("pHOxUltraPrime完整数据" + "\r\n" + data[0]);

                return data.ToArray();
            }

            this.m_strData_Holder += p_strRawData;

            // Acknowledges each chunk containing a line break, so the instrument can send its next
            // line.
            if (p_strRawData.Contains("\n"))
            {
                theLogText.Log2FileWarn("pHOxUltraPrime收到一行数据，发送06确认符数据" + "\r\n");

                m_mthSend(m_str06);
            }

            return null;
        }

        /// <summary>
        /// Returns 0 for empty input and 1 otherwise, even when no result records are found.
        /// </summary>
        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            p_DeviceResultArr = null;

            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strRawData))
            {
                return lngRes;
            }

            // Splitting on both CR and LF with empty entries removed handles CRLF, LF or CR line
            // endings alike.
            string[] strRecordArr = p_strRawData.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

            if (strRecordArr == null || strRecordArr.Length == 0)
            {
                return lngRes;
            }

            string strDeviceSampleId = "";

            string strCheckDate = "";

            clsLIS_Device_Test_ResultVO theResultVO = null;

            List<clsLIS_Device_Test_ResultVO> theResultList = new List<clsLIS_Device_Test_ResultVO>();

            string strTestString = null;

            for (int i = 0; i < strRecordArr.Length; i++)
            {
                strTestString = strRecordArr[i];

                if (string.IsNullOrEmpty(strTestString))
                {
                    continue;
                }

                string[] employeeArray = strTestString.Split(new char[] { '|' });


                // The check date comes from field 12 of the first R record only. Every later
                // result reuses it.
                if (string.IsNullOrEmpty(strCheckDate))
                {
                    if (employeeArray[0].Contains("R"))
                    {
                        strCheckDate = employeeArray[12].Trim();

                        if (strCheckDate.Length == 14)
                        {
                            // A 14-digit stamp is cut 4-2-2-2-2-2 into dash and colon form. Any
                            // other length is kept as is.
                            strCheckDate = string.Format("{0}-{1}-{2} {3}:{4}:{5}", strCheckDate.Substring(0, 4), strCheckDate.Substring(4, 2), strCheckDate.Substring(6, 2), strCheckDate.Substring(8, 2), strCheckDate.Substring(10, 2), strCheckDate.Substring(12, 2));
                        }
                    }
                }

                // Only the first P record's field 3 is used. R records before any P record get an
                // empty sample id.
                if (string.IsNullOrEmpty(strDeviceSampleId))
                {
                    if (employeeArray[0].Contains("P"))
                    {
                        strDeviceSampleId = employeeArray[3];
                    }
                }


                if (employeeArray[0].Contains("R"))
                {
                    theResultVO = new clsLIS_Device_Test_ResultVO();

                    theResultVO.strDevice_Sample_ID = strDeviceSampleId;

                    theResultVO.strCheck_Date = strCheckDate;

                    string value = employeeArray[2].Trim();
                    // Component 3 of field 2 is the item name. For example, "^^^pH" splits into
                    // "", "", "", "pH", giving "pH". At least four components are needed.
                    value = value.Split(new char[] { '^' })[3];
                    theResultVO.strDevice_Check_Item_Name = value;

                    theResultVO.strResult = employeeArray[3].Trim();
                    // The raw name is mapped to the system's item name via the base class
                    // conversion.
                    theResultVO.strDevice_Check_Item_Name = m_strConvertItem(theResultVO.strDevice_Check_Item_Name);

                    theResultList.Add(theResultVO);
                }
            }

            // Leaves the output null when no R record was found.
            if (theResultList.Count > 0)
            {
                p_DeviceResultArr = theResultList.ToArray();
            }

            lngRes = 1;

            return lngRes;
        }
    }
}
