/*
 * Collects socket text in a buffer, cuts out the complete frames that lie between a 0x0b start
 * character and a 0x1c end character, and answers each frame that has an MSH segment by sending
 * back its MSH line plus an MSA|AA line. The frames that got an answer are then given one at a
 * time to m_lngDataAnalysis. That method splits a frame into segments and builds one result object
 * for each OBX segment of type NM or ED. Every result object is stamped with the sample ID from
 * the PID segment and the date from the MSH segment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Device.Interface
{
    public class clsDataAnalysis_LWD_6580 : jalmeDor.Lis.Opr.Device.Gui.clsLISDataAcquisitionBase_Socket
    {
        /// <summary>
        /// Holds received text across calls so that a frame split over several socket reads is
        /// finished by later reads.
        /// </summary>
        string m_strData_Holder;
        private string m_strSTX = Convert.ToChar(0x0b).ToString();
        private string m_strETX = Convert.ToChar(0x1c).ToString();

        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            if (string.IsNullOrEmpty(p_strRawData))
            {
                return null;
            }
            // New data is appended before any search, so a partial frame from earlier calls is
            // joined to the rest of it.
            m_strData_Holder += p_strRawData;
            if (string.IsNullOrEmpty(m_strData_Holder))
            {
                return null;
            }

            int l_intUnIntactDataEndIndex = 0;
            string sendMessage = string.Empty;

            // The base-class overload, given the buffer and both markers, returns the frame
            // pieces; the out value is the number of leading buffer characters it has consumed.
            string[] l_strRawDataArr = m_strGetIntactData(m_strData_Holder, m_strSTX, m_strETX, out l_intUnIntactDataEndIndex);
            if (l_intUnIntactDataEndIndex > 0)
            {
                // Consumed characters leave the buffer even if a frame among them is never
                // returned below, so that frame will not be seen again.
                m_strData_Holder = m_strData_Holder.Remove(0, l_intUnIntactDataEndIndex);
                List<string> l_listIntactData = new List<string>();
                for (int i = 0; i < l_strRawDataArr.Length; i++)
                {
                    if (!string.IsNullOrEmpty(l_strRawDataArr[i]))
                    {
                        // Reset for each frame so a header from an earlier frame cannot be reused
                        // in this frame's answer.
                        sendMessage = null;

                        if (!string.IsNullOrEmpty(l_strRawDataArr[i]))
                        {
                            string l_strTemp = l_strRawDataArr[i];
                            //去头去尾_拿到PID和OBX
                            l_strTemp = l_strTemp.Remove(l_strTemp.Length - m_strETX.Length);
                            // Assumes the frame begins with the start marker and ends with the end
                            // marker, one character each.
                            l_strTemp = l_strTemp.Remove(0, m_strSTX.Length);
                          
                            string[] l_strTempArr = l_strTemp.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                            for (int j = 0; j < l_strTempArr.Length; j++)
                            {
                                if (!string.IsNullOrEmpty(l_strTempArr[j]))
                                {
                                    if (l_strTempArr[j].StartsWith("MSH"))
                                    {
                                        //MSH开始
                                        sendMessage = m_strSTX + l_strTempArr[j] + "\r\n";
                                        // Only the first MSH line of a frame goes into the answer.
                                        break;
                                    }
                                }
                            }
                            //ack
                            if (!string.IsNullOrEmpty(sendMessage))
                            {
                                sendMessage = sendMessage + "MSA|AA|1||||" + m_strETX + "\r\n";
                                // Relabels the echoed message type, for example
                                // MSH|...|ORU^R01|... becomes MSH|...|ACK^R01|..., so the reply
                                // reads as an acknowledgment.
                                sendMessage = sendMessage.Replace("ORU^R01", "ACK^R01");
                                m_mthSendMessage(sendMessage);
                                // Only frames that were answered are returned for analysis.
                                l_listIntactData.Add(l_strRawDataArr[i]);
                            }
                        }
                    }
                }
                if (l_listIntactData.Count > 0)
                {
                    return l_listIntactData.ToArray();
                }
            }
            return null;
        }

        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            p_DeviceResultArr = null;
            if (string.IsNullOrEmpty(p_strRawData))
            {
                return -1;
            }
            // Returns -1 without results when either marker is missing; p_DeviceResultArr stays
            // null.
            if (!p_strRawData.Contains(m_strSTX) || !p_strRawData.Contains(m_strETX))
            {
                return -1;
            }
           
            p_strRawData = p_strRawData.Remove(p_strRawData.Length - m_strETX.Length);
            p_strRawData = p_strRawData.Remove(0, m_strSTX.Length);
            string[] l_strPts = p_strRawData.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            List<clsLIS_Device_Test_ResultVO> l_listVO = new List<clsLIS_Device_Test_ResultVO>();
            clsLIS_Device_Test_ResultVO l_Test_Result_VO = null;
            string l_strPatientID = string.Empty;
            string l_strCheckDate = string.Empty;
            for (int i = 0; i < l_strPts.Length; i++)
            {
                string child = l_strPts[i];
                string[] l_strChilds = child.Split('|');
                if (child.StartsWith(@"MSH"))
                {
                    // Takes index 5 of the '|' split, the sixth piece counting "MSH" itself. It is
                    // read later as yyyyMMddHHmmss. A later MSH in the same frame overwrites it.
                    l_strCheckDate = l_strChilds[5];
                }
                else if (child.StartsWith(@"PID"))
                {
                    // A later PID line overwrites the ID, and the last value seen applies to every
                    // result.
                    l_strPatientID = l_strChilds[2];
                }
                else if (child.StartsWith(@"OBX"))
                {

                    string l_strDataType = l_strChilds[2];
                    if (l_strDataType == "NM")
                    {
                        l_Test_Result_VO = new clsLIS_Device_Test_ResultVO();
                        string l_strDeviceCheckItemName = l_strChilds[3];
                        l_strDeviceCheckItemName = l_strDeviceCheckItemName.Replace("^", "");
                        l_Test_Result_VO.strDevice_Check_Item_Name = l_strDeviceCheckItemName;
                        // For NM the value at index 5 is stored as text. For example,
                        // OBX|1|NM|WBC^||7.2 gives the name "WBC" and the result "7.2".
                        l_Test_Result_VO.strResult = l_strChilds[5];
                        l_listVO.Add(l_Test_Result_VO);
                    }
                    else if (l_strDataType == "ED")
                    {
                        l_Test_Result_VO = new clsLIS_Device_Test_ResultVO();
                        string l_strDeviceCheckItemName = l_strChilds[3];
                        l_strDeviceCheckItemName = l_strDeviceCheckItemName.Replace("^", "");
                        l_Test_Result_VO.strDevice_Check_Item_Name = l_strDeviceCheckItemName;
                        // For ED the value at index 5 is read as hex and stored as graph bytes,
                        // and the result is flagged as a graph.
                        l_Test_Result_VO.bytGraph = strToToHexByte(l_strChilds[5]);
                        l_Test_Result_VO.intIsGraphResult = 1;
                        l_listVO.Add(l_Test_Result_VO);
                    }
                }
            }
            if (l_listVO.Count > 0)
            {
                if (!string.IsNullOrEmpty(l_strCheckDate))
                {
                    // DateTime.ParseExact throws a FormatException if the text does not match the
                    // pattern exactly.
                    DateTime l_dtmChkTime = DateTime.ParseExact(l_strCheckDate, "yyyyMMddHHmmss", CultureInfo.CurrentCulture);
                    l_strCheckDate = l_dtmChkTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    // With no MSH date, the local time now is used.
                    l_strCheckDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
                for (int i = 0; i < l_listVO.Count; i++)
                {
                    l_listVO[i].strDevice_Sample_ID = l_strPatientID;
                    l_listVO[i].strCheck_Date = l_strCheckDate;
                }
                p_DeviceResultArr = l_listVO.ToArray();
            }
            // Returns 1 even when no OBX produced a result, in which case the out array stays
            // null.
            return 1;
        }

        private static byte[] strToToHexByte(string hexString)
        {
            // Spaces are removed first, so "0A 1F" yields the same bytes as "0A1F", namely {0x0A,
            // 0x1F}.
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }
    }
}
