/*
 * Collects text from an instrument link into a buffer, cuts out complete frames that start with
 * STX and end with ETX, and turns each fixed-width frame into test result objects. The framing
 * override appends each read to m_strData_Holder and trims off what the base scanner reports as
 * consumed. This lets a frame split across reads wait for the rest of its text. A byte-list
 * variant does the same framing on raw bytes and reports how much it consumed. The analysis
 * override chooses a sample-ID prefix from a type character, then reads a two-digit item count and
 * that many ten-character item blocks.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Lis.Device.Interface 
{
    public class clsDataAnalysis_Hitachi7180 : clsLISDataAcquisitionBase
    {
        #region 1. Buffer

        /// <summary>
        /// Text received but not yet cut into a complete frame. It lives across calls and is
        /// shortened only when a scan reports a cut index above zero.
        /// </summary>
        private string m_strData_Holder;
        /// <summary>
        /// The STX and ETX control characters that mark where a frame starts and ends. Both are
        /// passed to the base scanner.
        /// </summary>
        private string m_strSTX = "\x02";
        private string m_strETX = "\x03";
        private string m_strETXOther = "11111";

        #endregion 1. Buffer




        #region 2. Constructor

        public clsDataAnalysis_Hitachi7180()
        {
        
        }//End Of Constructor

        #endregion 2. Constructor @End

        #region .Faster

        /// <summary>
        /// Returns the non-empty complete frames found so far, or null while the buffered text
        /// holds none.
        /// </summary>
        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            // Appending before the scan lets a frame split across two reads come back together.
            // Concatenating a null read leaves the buffer unchanged.
            m_strData_Holder += p_strRawData;
            if (string.IsNullOrEmpty(m_strData_Holder))
            {
                return null;
            }

            int v_intCutIdx = 0;

            // The base scanner also reports through v_intCutIdx how many leading characters it
            // consumed. Zero means nothing is cut.
            string[] v_strReturns = m_strGetIntactData(m_strData_Holder, m_strSTX, m_strETX, out v_intCutIdx);

            if (v_intCutIdx > 0)
            {
                // Only consumed text is dropped, so a partial frame after the last ETX stays
                // buffered for the next call.
                m_strData_Holder = m_strData_Holder.Substring(v_intCutIdx);

                if ((v_strReturns != null) && (v_strReturns.Length > 0))
                {
                    List<string> v_lstReturn = new List<string>();
                    for (int i = 0; i < v_strReturns.Length; i++)
                    {
                        // Empty frames are dropped. If none remain, control falls through to the
                        // second scan instead of returning an empty array.
                        if (!string.IsNullOrEmpty(v_strReturns[i]))
                        {
                            v_lstReturn.Add(v_strReturns[i]);
                        }
                    }

                    if (v_lstReturn.Count > 0)
                    {
                        return v_lstReturn.ToArray();
                    }
                }
            }


            // Reached only when the first scan gave no non-empty frame. The scan is repeated on
            // the buffer as it now stands, trimmed if the first scan cut anything.
            v_intCutIdx = 0;
            v_strReturns = m_strGetIntactData(m_strData_Holder, m_strSTX, m_strETX, out v_intCutIdx);
            if (v_intCutIdx > 0)
            {
                m_strData_Holder = m_strData_Holder.Substring(v_intCutIdx);

                if ((v_strReturns != null) && (v_strReturns.Length > 0))
                {
                    List<string> v_lstReturn = new List<string>();
                    for (int i = 0; i < v_strReturns.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(v_strReturns[i]))
                        {
                            v_lstReturn.Add(v_strReturns[i]);
                        }
                    }

                    if (v_lstReturn.Count > 0)
                    {
                        return v_lstReturn.ToArray();
                    }
                }
            }


            return null;
        }//protected override string[] m_strGetIntactData(string p_strRawData)


        /// <summary>
        /// Byte-list framing. It returns each start-to-end run as an ASCII string and sets
        /// p_intCutIdx to the index just after the last complete run.
        /// </summary>
        protected string[] m_btyGetIntactData(List<byte> p_bytRawData, byte p_bytStart, byte p_bytEnd, out int p_intCutIdx)
        {
            p_intCutIdx = 0;

            // If either delimiter is missing, no frame can be complete, so it returns null with a
            // cut index of 0.
            if (p_bytRawData.Contains(p_bytStart) && p_bytRawData.Contains(p_bytEnd))
            {
                List<byte> v_bytData = new List<byte>();
                List<string> v_strInfo = new List<string>();

                int v_intIdx = p_bytRawData.IndexOf(p_bytStart);
                while (v_intIdx >= 0)
                {
                    v_bytData.Clear();

                    int v_intEnd = 0;
                    // A start byte in the last position has nothing after it, so v_intEnd stays 0
                    // and the loop ends.
                    if ((v_intIdx + 1) < p_bytRawData.Count)
                    {
                        v_intEnd = p_bytRawData.IndexOf(p_bytEnd, (v_intIdx + 1));
                    }

                    // The end search begins at v_intIdx + 1, which is at least 1. A found end is
                    // therefore always above 0, and -1 means no end byte follows.
                    if (v_intEnd > 0)
                    {
                        // Both delimiters are copied into the frame.
                        for (; v_intIdx <= v_intEnd; v_intIdx++)
                        {
                            v_bytData.Add(p_bytRawData[v_intIdx]);
                        }

                        // Encoding.ASCII turns any byte above 0x7F into '?'.
                        v_strInfo.Add(System.Text.Encoding.ASCII.GetString(v_bytData.ToArray()));

                        // Example with start 0x02 and end 0x03 on [0x41,0x02,0x42,0x03,0x02,0x43]:
                        // the frame is bytes 1..3 and the cut index is 4. The scan then finds a
                        // start at 4 with no end after it, so it stops.
                        p_intCutIdx = v_intEnd + 1;
                        if (p_intCutIdx < p_bytRawData.Count)
                        {
                            v_intIdx = p_bytRawData.IndexOf(p_bytStart, p_intCutIdx);
                        }
                        else
                        {
                            v_intIdx = -1;
                        }
                    }
                    else
                    {
                        // A start without a following end stops the scan. Its bytes lie at or
                        // after p_intCutIdx, so the caller can keep them.
                        v_intIdx = -1;
                    }
                }

                if (v_strInfo.Count > 0)
                {
                    return v_strInfo.ToArray();
                }

                return null;
            }

            return null;
        }//protected string[] m_btyGetIntactData(List<byte> p_bytRawData, byte p_bytStart, byte p_bytEnd, out int p_intCutIdx)
        #endregion .Faster @End

        #region 4. Analysis / Operation Methods

        /// <summary>
        /// Parses one frame by fixed character positions. It returns 1 with a result array, or 0
        /// with a null array.
        /// </summary>
        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            p_DeviceResultArr = null;
            long v_lngRes = 0;

            // Text that does not begin with STX is rejected before any position is read.
            if (!p_strRawData.StartsWith(m_strSTX))
            {
                return v_lngRes;
            }

            // 환자 검체일 때
            // <02>eI0000ITEM  0609290.00000.4811.6078.6 2.76105.1 37.6 .0 1 .00000 .000 <03><11><11><11><11><11>
            // <02>8I00003F4       007200157892009<03><11><11><11><11><11>

            // QC 장비 결과일 때
            // <02>qIBODY QC1A0036<03>

            // Calibration 장비 결과일 때
            // <02>fIBODY MPA12020100<03>

            string v_strRawData = "";
            
            string v_strDeviceSampleID = "";
            string v_strCheckDate = "";
            int v_intCheckItemCount = 0;
            int v_intDataIdx = 0;

            // The character at index 2 picks the branch, compared in lower case. 'q' and 'f' have
            // their own branches, and any other character takes the last one.
            string v_strTemp = p_strRawData.Substring(2, 1).ToLower();
            if (v_strTemp == "q")
            {
                // Characters 4 to 8 hold the sample number.
                v_strRawData = p_strRawData.Substring(4, 5).Trim();

                if (int.TryParse(v_strRawData, out v_intCheckItemCount))
                {
                    // Numbers below 1000 are padded to three digits, so "12" becomes "012" and
                    // "1234" stays as it is.
                    if (v_intCheckItemCount >= 1000)
                    {
                        v_strRawData = v_intCheckItemCount.ToString();
                    }
                    else
                    {
                        v_strRawData = v_intCheckItemCount.ToString("000");
                    }
                }
                v_strDeviceSampleID = "e" + v_strRawData;
                v_intDataIdx = 51;

                // This read needs the frame to be at least 42 characters long, or Substring
                // throws. Its value is replaced at once by the current time.
                v_strCheckDate = p_strRawData.Substring(32, 10);
                try
                {
                    v_strCheckDate = (new clsGetCurrentTime()).m_dtmDateTimeNow().ToString("yyyy-MM-dd HH:mm:ss");
                }
                catch
                {
                    // If the clock helper throws, local machine time is used instead.
                    v_strCheckDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            else if (v_strTemp == "f")
            {
                v_strRawData = p_strRawData.Substring(4, 5).Trim();
                // Calibration numbers keep their trimmed text with no padding, and the time is
                // always local machine time.
                v_strDeviceSampleID = "c" + v_strRawData;
                v_intDataIdx = 51;
                v_strCheckDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                v_strRawData = p_strRawData.Substring(4, 5).Trim();

                if (int.TryParse(v_strRawData, out v_intCheckItemCount))
                {
                    if (v_intCheckItemCount >= 1000)
                    {
                        v_strRawData = v_intCheckItemCount.ToString();
                    }
                    else
                    {
                        v_strRawData = v_intCheckItemCount.ToString("000");
                    }
                }
                // Frames that are neither 'q' nor 'f' get the prefix "n", with the same padding
                // and clock rules as the 'q' branch.
                v_strDeviceSampleID = "n" + v_strRawData;
                v_intDataIdx = 51;

                v_strCheckDate = p_strRawData.Substring(32, 10);
                try
                {
                    v_strCheckDate = (new clsGetCurrentTime()).m_dtmDateTimeNow().ToString("yyyy-MM-dd HH:mm:ss");
                }
                catch
                {
                    v_strCheckDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }

            List<clsLIS_Device_Test_ResultVO> v_DeviceResultList = new List<clsLIS_Device_Test_ResultVO>();
            clsLIS_Device_Test_ResultVO v_DeviceResult = null;
            
            // Characters 49 and 50 give the item count. If they are not numeric, no items are
            // read, but the method still returns 1 with an empty array.
            v_strRawData = p_strRawData.Substring(49, 2).Trim();
            if (int.TryParse(v_strRawData, out v_intCheckItemCount))
            {
                for (int i = 0; i < v_intCheckItemCount; i++)
                {
                    // Items are ten characters each, starting at index 51. A count of 3 reads
                    // blocks at 51, 61 and 71, so the frame needs at least 81 characters.
                    v_strRawData = p_strRawData.Substring(v_intDataIdx + (i * 10), 10);

                    v_DeviceResult = new clsLIS_Device_Test_ResultVO();
                    v_DeviceResult.strDevice_Sample_ID = v_strDeviceSampleID;
                    v_DeviceResult.strCheck_Date = v_strCheckDate;
                    v_DeviceResult.strDevice_Check_Item_Name = v_strRawData.Substring(0, 3).Trim();
                    // Characters 0 to 2 of a block are the item code and 3 to 8 the result.
                    // Character 9 is not read.
                    v_DeviceResult.strResult = v_strRawData.Substring(3, 6).Trim();

                    // The raw item code is replaced by whatever m_strConvertItem returns for it.
                    v_DeviceResult.strDevice_Check_Item_Name = m_strConvertItem(v_DeviceResult.strDevice_Check_Item_Name);

                    v_DeviceResultList.Add(v_DeviceResult);
                }
            }
            // 결과 Out
            p_DeviceResultArr = v_DeviceResultList.ToArray();

            // 1 is returned whenever the STX check passes, even when no items were read.
            v_lngRes = 1;
            return v_lngRes;
        }//protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        #endregion 4. Analysis / Operation Methods @End
     
    }//End Of Class
}//End Of Namespace
