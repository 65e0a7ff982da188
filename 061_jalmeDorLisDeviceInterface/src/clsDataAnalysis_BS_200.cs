/*
 * Handles a socket device that sends pipe-delimited messages framed by m_strSTX and m_strETX.
 * m_strGetIntactData buffers incoming text and lets the base class split out complete frames. It
 * answers each frame that carries the expected header markers with an ACK^R01 reply and returns
 * those frames. m_lngDataAnalysis then reads a frame segment by segment, carrying the sample
 * number and time of each OBR segment onto results built from the OBX segments after it.
 * m_mthRound rounds numeric results to two decimal places.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Lis.Device.Interface;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Device.Interface
{
    public class clsDataAnalysis_BS_200 : clsLISDataAcquisitionBase_Socket_split
    {
        /// <summary>
        /// Received text that has not yet formed a complete frame; it persists across calls so a
        /// frame split over several socket reads is joined before parsing.
        /// </summary>
        private string m_strData_Holder;
        private string strSendMessage;

        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            // Appending first means a null holder or null input still gives a string, so only an
            // empty total reaches the early return.
            m_strData_Holder += p_strRawData;
            if (m_strData_Holder == null || m_strData_Holder.Length <= 0)
            {
                return null;
            }
            int l_intLen = 0;
            string[] l_arrstrMsg = null;
            l_arrstrMsg = m_strGetIntactData(m_strData_Holder, this.m_strSTX, this.m_strETX, out l_intLen);

            string l_strSampleNumber = null;
            string l_strRawData = null;
            int l_intMSHPos = 0;
            string l_strMsgType = null;
            string l_strMsgControlID = null;
            // Send Response begin
            if (l_intLen > 0)
            {
                // Removes the l_intLen characters the splitter reports as used, so the rest waits
                // for the next call; frames skipped below are not put back.
                m_strData_Holder = m_strData_Holder.Remove(0, l_intLen);
                List<string> l_lstRespond = new List<string>();
                for (int i = 0; i < l_arrstrMsg.Length; i++)
                {
                    strSendMessage = null;

                    if (!string.IsNullOrEmpty(l_arrstrMsg[i]))
                    {
                        l_strRawData = l_arrstrMsg[i];
                        // Frames without this marker get no reply and are not returned.
                        l_intMSHPos = l_strRawData.IndexOf("~\\&|");
                        if (l_intMSHPos < 0)
                        {
                            continue;
                        }
                        // Moves past the marker, then past four more pipes, to the start of the
                        // fifth field after it: for MSH|^~\&|a|b|c|d|X..., the 14 characters taken
                        // start at X.
                        l_intMSHPos += 4;
                        l_intMSHPos = l_strRawData.IndexOf(@"|", l_intMSHPos) + 1;
                        l_intMSHPos = l_strRawData.IndexOf("|", l_intMSHPos) + 1;
                        l_intMSHPos = l_strRawData.IndexOf("|", l_intMSHPos) + 1;
                        l_intMSHPos = l_strRawData.IndexOf("|", l_intMSHPos) + 1;
                        // Frames too short to hold all 14 characters are skipped rather than
                        // letting Substring throw.
                        if (l_intMSHPos + 14 > l_strRawData.Length)
                        {
                            continue;
                        }
                        l_strSampleNumber = l_strRawData.Substring(l_intMSHPos, 14);
                        l_intMSHPos = l_strRawData.IndexOf("ORU");
                        if (l_intMSHPos < 0)
                        {
                            continue;
                        }
                        l_intMSHPos = l_strRawData.IndexOf("|", l_intMSHPos);
                        // Adding 8 moves past ASCII|||; if it is absent, IndexOf gives -1 and the
                        // sum is 7, which the check below rejects.
                        l_intLen = l_strRawData.IndexOf("ASCII|||") + 8;
                        if (l_intMSHPos < 0 || l_intLen < 8 || l_intLen < l_intMSHPos + 1)
                        {
                            continue;
                        }
                        // Takes everything from after the pipe that follows ORU through the end of
                        // ASCII|||: for ORU^R01|5|P|2.3.1||||0||ASCII||| this is
                        // 5|P|2.3.1||||0||ASCII|||, which the reply reuses as the rest of its MSH
                        // segment.
                        l_strMsgControlID = l_strRawData.Substring(l_intMSHPos + 1, l_intLen - l_intMSHPos - 1);

                        l_intLen = l_strRawData.IndexOf(@"|", l_intMSHPos + 1);
                        if (l_intLen < 0)
                        {
                            continue;
                        }
                        // The single field after ORU^..., 5 in the example above, which is echoed
                        // in the MSA segment.
                        l_strMsgType = l_strRawData.Substring(l_intMSHPos + 1, l_intLen - l_intMSHPos - 1);

                        // The reply is wrapped in the same framing characters that the splitter
                        // looks for.
                        strSendMessage = this.m_strSTX + @"MSH|^~\&|||||" + l_strSampleNumber + @"||ACK^R01|" +
                            l_strMsgControlID + "\rMSA|AA|" + l_strMsgType + "|Message acccpted|||0|\r" + this.m_strETX + "\r";

                        // Only frames that got a reply are passed on for analysis.
                        l_lstRespond.Add(l_arrstrMsg[i]);
                        m_mthSendMessage(strSendMessage);

                    }
                }
                if (l_lstRespond.Count > 0)
                {
                    return l_lstRespond.ToArray();
                }
            }
            return null;
            // Send Response end
        }

        /// <summary>
        /// Returns 1 whenever the input has any non-empty line, even if no results come of it;
        /// p_DeviceResultArr stays null unless at least one OBX segment produced a result.
        /// </summary>
        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            p_DeviceResultArr = null;
            long l_lngRes = 0;
            if (string.IsNullOrEmpty(p_strRawData))
            {
                return l_lngRes;
            }

            string l_strRawData = p_strRawData;
            // Splitting on both CR and LF and dropping empty entries accepts either line ending,
            // so each element is one segment.
            string[] l_arrRelRawMsg = l_strRawData.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (l_arrRelRawMsg == null || l_arrRelRawMsg.Length <= 0)
            {
                return l_lngRes;
            }

            string l_strSampleNo, l_strAnalysisTime;
            clsLIS_Device_Test_ResultVO l_results;
            // These are held across iterations, so each OBX takes the sample and time of the last
            // OBR before it; OBX segments before any OBR get empty strings.
            l_strSampleNo = ""; l_strAnalysisTime = "";
            l_results = null;
            int l_intIndexPos = 0;
            string l_strMsg = null;
            List<clsLIS_Device_Test_ResultVO> l_lstResults = new List<clsLIS_Device_Test_ResultVO>();
            for (int i = 0; i < l_arrRelRawMsg.Length; i++)
            {
                l_strMsg = l_arrRelRawMsg[i];
                if (!string.IsNullOrEmpty(l_strMsg))
                {
                    if (l_strMsg.StartsWith("OBR"))
                    {
                        string[] l_strReceivedMsgArr = l_strMsg.Split(new char[] { '|' });
                        System.DateTime l_dtmTemp;
                        l_intIndexPos = l_strMsg.IndexOf(@"|") + 1;
                        l_intIndexPos = l_strMsg.IndexOf(@"|", l_intIndexPos) + 1;
                        l_intIndexPos = l_strMsg.IndexOf(@"|", l_intIndexPos) + 1;
                        int Pos = l_strMsg.IndexOf(@"|", l_intIndexPos);
                        l_strSampleNo = l_strReceivedMsgArr.Length > 3 ? l_strReceivedMsgArr[3] : "";
                        // Numeric sample numbers under 1000 are zero-padded to three digits: 7
                        // becomes 007, 0042 becomes 042 and 1234 stays 1234. Non-numeric values
                        // are kept as received.
                        if (int.TryParse(l_strSampleNo, out l_intIndexPos))
                        {
                            if (l_intIndexPos >= 1000)
                            {
                                l_strSampleNo = l_intIndexPos.ToString();
                            }
                            else
                            {
                                l_strSampleNo = l_intIndexPos.ToString("000");
                            }
                        }
                        try
                        {
                            // A missing field 7, or one not in yyyyMMddHHmmss form, throws; the
                            // catch then falls back to the current time.
                            string l_strDateTime = l_strReceivedMsgArr[7];

                            l_dtmTemp = DateTime.ParseExact(l_strDateTime, "yyyyMMddHHmmss", System.Globalization.CultureInfo.CurrentCulture);
                            l_strAnalysisTime = l_dtmTemp.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        catch
                        {
                            l_strAnalysisTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                    else if (l_strMsg.StartsWith("OBX"))
                    {
                        string[] l_strReceivedMsgArr = l_strMsg.Split(new char[] { '|' });
                        // Fields 4 and 5 are read, so at least six fields are needed; shorter OBX
                        // segments are ignored.
                        if (l_strReceivedMsgArr != null && l_strReceivedMsgArr.Length >= 6)
                        {
                            l_results = new clsLIS_Device_Test_ResultVO();
                            l_results.strDevice_Sample_ID = l_strSampleNo;
                            l_results.strCheck_Date = l_strAnalysisTime;
                            l_results.strDevice_Check_Item_Name = l_strReceivedMsgArr[4].ToString();
                            l_results.strResult = l_strReceivedMsgArr[5].ToString();
                            l_results.strDevice_Check_Item_Name = m_strConvertItem(l_results.strDevice_Check_Item_Name);
                            decimal l_dec;
                            // Only results that parse as decimals are rounded and rewritten; text
                            // results are kept unchanged.
                            if (decimal.TryParse(l_results.strResult, out l_dec))
                            {
                                m_mthRound(l_results.strDevice_Check_Item_Name, ref l_dec);
                                l_results.strResult = l_dec.ToString();
                            }
                            l_lstResults.Add(l_results);
                        }
                    }
                }
            }
            l_lngRes = 1;


            if (l_lstResults.Count > 0)
            {
                p_DeviceResultArr = l_lstResults.ToArray();
            }

            return l_lngRes;
        }

        /// <summary>
        /// Rounds to two places with midpoints away from zero, whatever the item name: 2.345 gives
        /// 2.35 and -2.345 gives -2.35.
        /// </summary>
        private void m_mthRound(string p_strCheckItemName, ref decimal p_decResult)
        {
            p_strCheckItemName.ToLower();
            p_decResult = Math.Round(p_decResult, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Framing characters passed to the base splitter and wrapped around each reply; as field
        /// initialisers they are set before any data arrives.
        /// </summary>
        private string m_strSTX = Convert.ToChar(11).ToString();
        private string m_strETX = Convert.ToChar(28).ToString();
    }
}
