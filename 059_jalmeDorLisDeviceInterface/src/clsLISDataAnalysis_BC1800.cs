/*
 * Turns the text stream from one device into per-item test results in two stages.
 * m_strGetIntactData appends each incoming chunk to m_strData_Holder and answers certain control
 * bytes with a reply. It then asks the base class to cut complete frames bounded by m_strSTX and
 * m_strETX, keeping any unfinished tail for the next call. m_lngDataAnalysis takes one frame's
 * text and locates labels such as SampleID, TestTime and twenty item names by text search, reading
 * fixed-width values at fixed offsets after each label. Because the buffer is shared across calls,
 * chunks must be passed in the order they arrive.
 */
using System;


using System.Collections.Generic;


using jalmeDor.Lis.Opr.Device.Gui;

using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Device.Interface

{
    /// <summary>
    /// Device-specific parser that overrides the framing and analysis steps of the acquisition
    /// base. Each instance keeps its own receive buffer, so one instance should serve a single data
    /// stream.
    /// </summary>
    public class clsLISDataAnalysis_BC1800 : clsLISDataAcquisitionBase

    {

        /// <summary>
        /// Holds received text not yet consumed as complete frames. It starts null, and appending a
        /// chunk to null yields just that chunk.
        /// </summary>
        private string m_strData_Holder;

        /// <summary>
        /// Frame start marker, passed to the base framing call and also required to be present by
        /// m_lngDataAnalysis.
        /// </summary>
        string m_strSTX = Convert.ToChar(0x05).ToString();

        /// <summary>
        /// Frame end marker; a frame's text lacking it, or lacking the start marker, makes analysis
        /// return -1.
        /// </summary>
        string m_strETX = Convert.ToChar(0x0A).ToString();

        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            // An empty chunk returns null at once and leaves the buffer untouched, so no reply is
            // sent for it.
            if (string.IsNullOrEmpty(p_strRawData))
            {
                return null;
            }
            // Chunks accumulate across calls, so a frame split over several reads is joined here
            // before the framing search runs.
            m_strData_Holder += p_strRawData;

            if (string.IsNullOrEmpty(m_strData_Holder))
            {
                return null;
            }
            string strACK;
            // The check looks only at the new chunk, not the buffer. A reply of character 0x06
            // therefore goes out once for each chunk containing 0x10 or 0x0F, before and
            // regardless of whether a complete frame has arrived.
            if (p_strRawData.ToString().Contains(Convert.ToChar(0x10).ToString()) || p_strRawData.ToString().Contains(Convert.ToChar(0x0F).ToString()))
            {
                strACK = Convert.ToChar(0x06).ToString();
                m_mthSend(strACK);
            }
            int lngContentIndex = 0;
            // The base overload returns the frames found between the two markers. Through
            // lngContentIndex it also reports how many leading characters of the buffer it has
            // used up.
            string[] strTempStrArr = m_strGetIntactData(m_strData_Holder, m_strSTX, m_strETX, out lngContentIndex);

            // When the index is zero, nothing is trimmed and null is returned even if frames came
            // back, so the whole buffer is searched again on the next call.
            if (lngContentIndex > 0)
            {
                // Dropping the consumed prefix leaves any partial trailing frame in the holder.
                // For example, with a 100-character buffer and an index of 80, the last 20
                // characters wait for the next chunk.
                m_strData_Holder = m_strData_Holder.Substring(lngContentIndex);

                if (strTempStrArr != null && strTempStrArr.Length > 0)
                {
                    List<string> aryList = new List<string>();
                    // Empty entries are filtered out so callers get only non-empty frames; an
                    // array holding only empty strings yields null rather than an empty array.
                    for (int i = 0; i < strTempStrArr.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(strTempStrArr[i]))
                        {
                            aryList.Add(strTempStrArr[i]);
                        }
                    }
                    if (aryList.Count > 0)
                    {
                        return aryList.ToArray();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Parses one frame into twenty result objects. It returns -1 with a null array when the
        /// text is empty or lacks either marker character, and otherwise returns 1 with the array
        /// filled.
        /// </summary>
        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            p_DeviceResultArr = null;
            if (string.IsNullOrEmpty(p_strRawData))
            {
                return -1;
            }
            if (!p_strRawData.Contains(m_strSTX) || !p_strRawData.Contains(m_strETX))
            {
                return -1;
            }
            int lngBeginIndex = 0;
            int lngEndIndex = 0;
            lngBeginIndex = p_strRawData.IndexOf("SampleID");
            lngEndIndex = p_strRawData.IndexOf("Mode");
            // The sample ID lies between its label and "Mode": the 9 skips the eight letters of
            // "SampleID" plus one separator, and the 10 also drops one character before "Mode".
            // For "SampleID:12 Mode" the start is 0 and the end is 12, so the length is 2 and the
            // text is "12".
            string strDeviceSampleID = p_strRawData.Substring(lngBeginIndex + 9, lngEndIndex - lngBeginIndex - 10);
            int id = 0;
            // A numeric ID is normalized: below 1000 it is zero-padded to three digits ("12"
            // becomes "012"), and from 1000 up leading zeros are removed ("01234" becomes "1234").
            // A non-numeric ID is kept exactly as read.
            if (int.TryParse(strDeviceSampleID, out id))
            {
                if (id >= 1000)
                {
                    strDeviceSampleID = id.ToString();
                }
                else
                {
                    strDeviceSampleID = id.ToString("000");
                }
            }
            string strCheckDate = null;
            lngBeginIndex = p_strRawData.IndexOf("TestTime");
            // The test time is a fixed 19-character span starting one separator past the
            // eight-letter label. It is copied unparsed into every result.
            strCheckDate = p_strRawData.Substring(lngBeginIndex + 9, 19);
            //根据前置机所需要的字段获取相应的数值，检验项目的排列顺序需要和前置机的字典的原始ID的顺序一致
            //WBC,LY,MO,GR,LY%,MO%,GR%,HGB,RBC,HCT,MCV,MCH,MCHC,RDW-CV,RDW-SD,PLT,MPV,PDW,PCT,P-LCR
            List<clsLIS_Device_Test_ResultVO> aryResult = new List<clsLIS_Device_Test_ResultVO>();
            clsLIS_Device_Test_ResultVO voResult = null;
            // Indices 1 to 20 map one-to-one onto the cases below, so the output always holds
            // exactly twenty results in case order. Adding an item means raising the bound and
            // adding a case at the matching position.
            for (int lngIndex = 1; lngIndex < 21; lngIndex++)
            {
                // A fresh object is needed on each pass because each one is stored in the list;
                // reusing a single object would leave every entry with the last item's values.
                voResult = new clsLIS_Device_Test_ResultVO();
                voResult.strCheck_Date = strCheckDate;
                voResult.strDevice_Sample_ID = strDeviceSampleID;
                switch (lngIndex)
                {
                    // Every case follows one pattern. The value starts at the label's length plus
                    // five characters after the label's first occurrence (WBC 3+5=8, Lymph#
                    // 6+5=11, P-LCR 5+5=10). It is read at a narrow width, and if it parses to at
                    // least the case's threshold it is reread one character wider to keep the
                    // extra integer digit.
                    case 1:
                        {
                            voResult.strDevice_Check_Item_Name = "WBC";
                            lngBeginIndex = p_strRawData.IndexOf("WBC");
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 3);
                            float tempVal = 0;
                            // For WBC, "5.6" parses to 5.6 and is kept. A reading of "12.3" first
                            // comes out as "12.", which parses to 12 and reaches the threshold, so
                            // the four-character "12.3" is taken instead.
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 10)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 4);
                            }
                        }
                        break;
                    case 2:
                        {
                            voResult.strDevice_Check_Item_Name = "Lymph#";
                            lngBeginIndex = p_strRawData.IndexOf("Lymph#");
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 11, 3);
                            float tempVal = 0;
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 10)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 11, 4);
                            }
                        }
                        break;
                    case 3:
                        {
                            voResult.strDevice_Check_Item_Name = "Mid#";
                            lngBeginIndex = p_strRawData.IndexOf("Mid#");
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 9, 3);
                            float tempVal = 0;
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 10)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 9, 4);
                            }
                        }
                        break;
                    case 4:
                        {
                            voResult.strDevice_Check_Item_Name = "Gran#";
                            lngBeginIndex = p_strRawData.IndexOf("Gran#");
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 10, 3);
                            float tempVal = 0;
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 10)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 10, 4);
                            }
                        }
                        break;
                    case 5:
                        {
                            voResult.strDevice_Check_Item_Name = "Lymph%";
                            lngBeginIndex = p_strRawData.IndexOf("Lymph%");
                            // Percentages start at four characters: "35.2" stays as read, while
                            // "100.0" first reads as "100.", reaches 100, and is widened to five
                            // characters.
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 11, 4);
                            float tempVal = 0;
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 100)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 11, 5);
                            }
                        }
                        break;
                    case 6:
                        {
                            voResult.strDevice_Check_Item_Name = "Mid%";
                            lngBeginIndex = p_strRawData.IndexOf("Mid%");
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 9, 3);
                            float tempVal = 0;
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 10)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 9, 4);
                            }
                        }
                        break;
                    case 7:
                        {
                            voResult.strDevice_Check_Item_Name = "Gran%";
                            lngBeginIndex = p_strRawData.IndexOf("Gran%");
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 10, 4);
                            float tempVal = 0;
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 100)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 10, 5);
                            }
                        }
                        break;
                    case 8:
                        {
                            voResult.strDevice_Check_Item_Name = "HGB";
                            lngBeginIndex = p_strRawData.IndexOf("HGB");
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 3);
                            int tempVal = 0;
                            if (int.TryParse(voResult.strResult, out tempVal) && tempVal >= 1000)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 4);
                            }
                        }
                        break;
                    case 9:
                        {
                            voResult.strDevice_Check_Item_Name = "RBC";
                            lngBeginIndex = p_strRawData.IndexOf("RBC");
                            // RBC starts at four characters to allow two decimals, so "4.52" stays
                            // as read. When the first four characters are "10.5", the value parses
                            // to at least 10 and five characters are read instead.
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 4);
                            float tempVal = 0;
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 10)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 5);
                            }
                        }
                        break;
                    case 10:
                        {
                            voResult.strDevice_Check_Item_Name = "HCT";
                            lngBeginIndex = p_strRawData.IndexOf("HCT");
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 4);
                            float tempVal = 0;
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 100)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 5);
                            }
                        }
                        break;
                    case 11:
                        {
                            voResult.strDevice_Check_Item_Name = "MCV";
                            lngBeginIndex = p_strRawData.IndexOf("MCV");
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 4);
                            float tempVal = 0;
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 100)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 5);
                            }
                        }
                        break;
                    case 12:
                        {
                            voResult.strDevice_Check_Item_Name = "MCH";
                            lngBeginIndex = p_strRawData.IndexOf("MCH");
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 4);
                            float tempVal = 0;
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 100)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 5);
                            }
                        }
                        break;
                    case 13:
                        {
                            voResult.strDevice_Check_Item_Name = "MCHC";
                            lngBeginIndex = p_strRawData.IndexOf("MCHC");
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 9, 3);
                            int tempVal = 0;
                            if (int.TryParse(voResult.strResult, out tempVal) && tempVal >= 1000)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 9, 4);
                            }
                        }
                        break;
                    case 14:
                        {
                            voResult.strDevice_Check_Item_Name = "RDW-CV";
                            lngBeginIndex = p_strRawData.IndexOf("RDW-CV");
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 11, 4);
                            float tempVal = 0;
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 100)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 11, 5);
                            }
                        }
                        break;
                    case 15:
                        {
                            voResult.strDevice_Check_Item_Name = "RDW-SD";
                            lngBeginIndex = p_strRawData.IndexOf("RDW-SD");
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 11, 4);
                            float tempVal = 0;
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 100)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 11, 5);
                            }
                        }
                        break;
                    case 16:
                        {
                            voResult.strDevice_Check_Item_Name = "PLT";
                            lngBeginIndex = p_strRawData.IndexOf("PLT");
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 3);
                            int tempVal = 0;
                            // Unlike the other integer items, the test here parses a
                            // four-character span rather than the three characters already read.
                            // "235 " parses to 235, so the three-character "235" stays, while
                            // "1234" reaches 1000 and replaces it.
                            if (int.TryParse(p_strRawData.Substring(lngBeginIndex + 8, 4), out tempVal) && tempVal >= 1000)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 4);
                            }
                        }
                        break;
                    case 17:
                        {
                            voResult.strDevice_Check_Item_Name = "MPV";
                            lngBeginIndex = p_strRawData.IndexOf("MPV");
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 3);
                            float tempVal = 0;
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 10)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 4);
                            }
                        }
                        break;
                    case 18:
                        {
                            voResult.strDevice_Check_Item_Name = "PDW";
                            lngBeginIndex = p_strRawData.IndexOf("PDW");
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 4);
                            float tempVal = 0;
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 100)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 5);
                            }
                        }
                        break;
                    case 19:
                        {
                            voResult.strDevice_Check_Item_Name = "PCT";
                            lngBeginIndex = p_strRawData.IndexOf("PCT");
                            // PCT is read with five characters, as in "0.235". A value of 10 or
                            // more in those five characters widens the read to six.
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 5);
                            float tempVal = 0;
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 10)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 8, 6);
                            }
                        }
                        break;
                    case 20:
                        {
                            voResult.strDevice_Check_Item_Name = "P-LCR";
                            lngBeginIndex = p_strRawData.IndexOf("P-LCR");
                            // P-LCR is read like the percentages: four characters, widened to five
                            // once the first four parse to 100 or more.
                            voResult.strResult = p_strRawData.Substring(lngBeginIndex + 10, 4);
                            float tempVal = 0;
                            if (float.TryParse(voResult.strResult, out tempVal) && tempVal >= 100)
                            {
                                voResult.strResult = p_strRawData.Substring(lngBeginIndex + 10, 5);
                            }
                        }
                        break;
                    default:
                        break;
                }
                // Each result is added whatever its case produced, so list position always matches
                // lngIndex minus one.
                aryResult.Add(voResult);
            }

            // After twenty additions this test holds on every path that reaches it, so a return
            // value of 1 always comes with a non-null array.
            if (aryResult.Count > 0)
            {
                p_DeviceResultArr = aryResult.ToArray();
            }
            return 1;
        }
    }
}
