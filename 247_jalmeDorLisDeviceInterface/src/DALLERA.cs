/*
 * Handles an analyzer on a socket that sends HL7 messages framed by control characters.
 * m_strGetIntactData adds each chunk to a shared buffer and cuts out complete framed messages. It
 * answers each message containing ORU with an ACK^R01 and returns those messages.
 * m_lngDataAnalysis reads one message's lines. Each OBR line sets the sample ID for the OBX lines
 * after it, and each OBX line becomes one result object with item name, value and a check date
 * that is read once. Numeric values pass through m_mthRound.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Device.Interface
{
    /// <summary>
    /// 用于安装在工作站的仪器通讯程序,
    /// 接收数据,发送数据,数据处理
    /// </summary>
    public class DALLERA : clsLISDataAcquisitionBase_Socket
    {
        #region 全局公共变量
        /// <summary>
        /// Holds received text across calls, so a message split over several reads is joined before
        /// extraction. Only the consumed prefix is removed, so a partial message at the end waits
        /// for the next call.
        /// </summary>
        private string m_strData_Holder = string.Empty;

        /// <summary>
        /// 0x0B and 0x1C are the HL7 MLLP start-block and end-block characters. They delimit
        /// incoming messages and also frame the outgoing ACK.
        /// </summary>
        private string m_strSTX = ((char)0x0B).ToString();
        private string m_strETX = ((char)0x1C).ToString();

        private clsLogText m_objLogger = new clsLogText();
        #endregion

        #region LIS 自定义的浓缩方法
        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            m_strData_Holder += p_strRawData;

            ///缓冲区中有未处理数据时
            if (m_strData_Holder != null && m_strData_Holder.Length > 0)
            {
                //用于监测有无完整数据的索引值
                int m_intReceiveIndex = 0;
                // The base overload splits the buffer on the two framing characters. Its out index
                // is used as the count of leading characters to drop from the buffer.
                string[] m_strComingArr = null;

                //提取获得的数据
                m_strComingArr = this.m_strGetIntactData(m_strData_Holder, m_strSTX, m_strETX, out m_intReceiveIndex);

                string strMessageID = null;
                string strMessageBody = null;
                int startSite = 0;


                //Index大于0表明已经接收到至少一条完整的信息
                if (m_intReceiveIndex > 0)
                {
                    //清除已处理部分
                    m_strData_Holder = m_strData_Holder.Remove(0, m_intReceiveIndex);
                    System.Collections.Generic.List<string> lisReceive = new System.Collections.Generic.List<string>();

                    for (int i = 0; i < m_strComingArr.Length; i++)
                    {
                        // Cleared for each message, so the field only ever holds the ACK built for
                        // the message being processed.
                        strSendMessage = null;
                        string data = m_strComingArr[i];
                        if (!string.IsNullOrEmpty(data))
                        {
                            strMessageBody = data;

                            // The offset added is the length of the searched text, so the 14
                            // characters taken start just after the third '|' after the device name.
                            m_intReceiveIndex = strMessageBody.IndexOf("BS-360E|||") + "BS-360E|||".Length;
                            //sample ID
                            strMessageID = strMessageBody.Substring(m_intReceiveIndex, 14);

                            // Only messages containing "ORU" are acknowledged and returned. Others
                            // have already left the buffer, so they are dropped with no reply.
                            m_intReceiveIndex = strMessageBody.IndexOf("ORU");
                            if (m_intReceiveIndex < 0)
                            {
                                continue;
                            }
                            m_intReceiveIndex = strMessageBody.IndexOf("|", m_intReceiveIndex);

                            startSite = strMessageBody.IndexOf("ASCII|||") + "ASCII|||".Length;
                            // The copied span runs from just after the '|' that follows ORU up to
                            // the end of "ASCII|||". For example,
                            // "ORU^R01|17|P|2.3.1||||||ASCII|||" copies
                            // "17|P|2.3.1||||||ASCII|||", so the ACK repeats the original's fields
                            // up to the character set.
                            strSendMessage = this.m_strSTX + "MSH|^~\\&|||Mindray|BS-360E|" + strMessageID
                                          + "||ACK^R01|"
                                          + strMessageBody.Substring(m_intReceiveIndex + 1, startSite - m_intReceiveIndex - 1)
                                          + "\rMSA|AA|1|Message acccpted|||0|\r" + this.m_strETX + "\r";

                            lisReceive.Add(m_strComingArr[i]);
                            // Each ACK is sent as soon as its message is queued, before the whole
                            // batch is returned.
                            this.m_mthSendMessage(strSendMessage);
                        }

                    }

                    if (lisReceive.Count > 0)
                    {
                        return lisReceive.ToArray();
                    }
                }
            }
            // Null is returned both when no complete message was found and when none of the
            // complete messages contained ORU.
            return null;
        }


        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            //初始化out参数
            p_DeviceResultArr = null;
            long lngRes = 0;

            //检查输入有效性
            if (string.IsNullOrEmpty(p_strRawData))
            {
                return lngRes;
            }

            // Splitting on both CR and LF and removing empty entries gives one line per segment,
            // whether segments end in CR, LF or CRLF.
            string[] strLines = p_strRawData.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (strLines == null || strLines.Length == 0)
            {
                return lngRes;
            }

            // SampleId carries over from the latest OBR to every later OBX. OBX lines that come
            // before any OBR get an empty ID.
            string SampleId = "";
            string dateStr = "";

            clsLIS_Device_Test_ResultVO objResult = null;

            int startSite = 0;
            int endSite = 0;
            System.Collections.Generic.List<clsLIS_Device_Test_ResultVO> lstResult = new System.Collections.Generic.List<clsLIS_Device_Test_ResultVO>();
            string strTemp = null;

            for (int i = 0; i < strLines.Length; i++)
            {
                //OBR Caption                
                //sample ID
                strTemp = strLines[i];

                if (!string.IsNullOrEmpty(strTemp))
                {
                    if (strTemp.StartsWith("OBR"))
                    {
                        // Three IndexOf steps move past the third '|', so the text up to the
                        // fourth '|' is field index 3. For example, "OBR|1||12|..." gives "12".
                        startSite = strTemp.IndexOf("|") + 1;
                        startSite = strTemp.IndexOf("|", startSite) + 1;
                        startSite = strTemp.IndexOf("|", startSite) + 1;
                        endSite = strTemp.IndexOf("|", startSite);

                        SampleId = strTemp.Substring(startSite, endSite - startSite).Trim();

                        // startSite is reused as the parse target. Numeric IDs below 1000 are
                        // padded to three digits, and larger ones lose leading zeros: "7" becomes
                        // "007", "0042" becomes "042", "01234" becomes "1234". Non-numeric IDs
                        // stay as trimmed.
                        if (int.TryParse(SampleId, out startSite))
                        {
                            if (startSite >= 1000)
                            {
                                SampleId = startSite.ToString();
                            }
                            else
                            {
                                SampleId = startSite.ToString("000");
                            }
                        }
                    }
                    else if (strTemp.StartsWith("OBX"))
                    {
                        // The check date is read only from the first OBX of the message and reused
                        // for all the others.
                        if (string.IsNullOrEmpty(dateStr))
                        {
                            try
                            {
                                // Skips one field after "|||F||" and takes the next one, a
                                // 14-character yyyyMMddHHmmss stamp that is rebuilt as yyyy-MM-dd
                                // HH:mm:ss.
                                startSite = strTemp.IndexOf("|||F||") + "|||F||".Length;
                                startSite = strTemp.IndexOf("|", startSite) + 1;
                                endSite = strTemp.IndexOf("|", startSite);
                                dateStr = strTemp.Substring(startSite, endSite - startSite).Trim();
                                dateStr = dateStr.Substring(0, 4) + "-" + dateStr.Substring(4, 2) + "-" + dateStr.Substring(6, 2)
                                      + " " + dateStr.Substring(8, 2) + ":" + dateStr.Substring(10, 2) + ":" + dateStr.Substring(12, 2);
                                // The parse result is discarded; the call only validates. Any
                                // exception from a missing field, a short value or an invalid date
                                // goes to the catch, which puts the current local time in its
                                // place.
                                DateTime.Parse(dateStr);

                            }
                            catch
                            {
                                dateStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                        }
                        string[] fields = strTemp.Split('|');

                        // With at least six fields, index 4 is the item name and index 5 the
                        // value. For example, "OBX|1|NM|x|ALT|35.456" gives item ALT and value
                        // 35.456, which becomes 35.46. Shorter lines are skipped.
                        if (fields != null && fields.Length >= 6)
                        {
                            objResult = new clsLIS_Device_Test_ResultVO();

                            objResult.strDevice_Sample_ID = SampleId;
                            objResult.strCheck_Date = dateStr;
                            objResult.strDevice_Check_Item_Name = fields[4].ToString();
                            objResult.strResult = fields[5].ToString();

                            objResult.strDevice_Check_Item_Name = m_strConvertItem(objResult.strDevice_Check_Item_Name);

                            decimal decRes = 0;
                            // Results that are not numbers are kept unchanged.
                            if (decimal.TryParse(objResult.strResult, out decRes))
                            {
                                m_mthRound(objResult.strDevice_Check_Item_Name, ref decRes);
                                objResult.strResult = decRes.ToString();
                            }                           

                            lstResult.Add(objResult);
                        }
                    }
                }
            }

            if (lstResult.Count > 0)
            {
                p_DeviceResultArr = lstResult.ToArray();
            }

            // Returns 1 for any non-empty input, even when no OBX line produced a result and the
            // out array stays null. Only empty input returns 0.
            lngRes = 1;
            return lngRes;
        }
        /// <summary>
        /// The item name is ignored. Every value is rounded to two decimals with Math.Round's
        /// default to-even midpoint rule, so 2.345 becomes 2.34 and 2.355 becomes 2.36.
        /// </summary>
        private void m_mthRound(string p_strCheckItemName, ref Decimal p_decResult)
        {
            p_decResult = Math.Round(p_decResult, 2);
        }
        #endregion

        /// <summary>
        /// Holds the ACK text that m_strGetIntactData builds for the current message.
        /// </summary>
        string strSendMessage = null;
    }
}
