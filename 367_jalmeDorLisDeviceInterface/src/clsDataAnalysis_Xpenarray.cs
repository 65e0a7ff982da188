/*
 * Collects socket text into a buffer, cuts out complete frames bounded by the characters with
 * codes 11 and 28, and turns each frame's segments into device result objects. m_strGetIntactData
 * appends incoming text to m_strData_Holder, lets the base class overload extract finished frames,
 * and keeps any unfinished tail for the next call. m_lngDataAnalysis then splits a frame on
 * carriage returns and walks the segments in order. Each OBR segment sets the sample number and
 * test time used by the OBX segments after it, so an OBX arriving before any OBR gets an empty
 * sample ID.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;
using System.Globalization;

namespace jalmeDor.Lis.Device.Interface
{
    public class clsDataAnalysis_Xpenarray : clsLISDataAcquisitionBase_Socket
    {
        
        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            // Concatenating a null chunk adds nothing, so the holder stays null only while nothing
            // has ever arrived, which the next check catches.
            m_strData_Holder += p_strRawData;

            if (m_strData_Holder == null || m_strData_Holder.Length <= 0) return null;
            else
            {
                m_objLogger.Log2FileWarn("Xpenarray接受到数据【" +DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】\r\n" + m_strData_Holder);


                int intParsedlength = 0;
                // The base overload returns the complete frames and reports in intParsedlength how
                // many characters it consumed; 0 means no full frame yet.
                string[] strCompletedArray = m_strGetIntactData(m_strData_Holder, m_strSTX, m_strETX, out intParsedlength);
                if (intParsedlength > 0)
                {
                    // Dropping only the consumed prefix leaves a partial frame buffered until its
                    // end marker arrives in a later call.
                    m_strData_Holder = m_strData_Holder.Substring(intParsedlength);
                    List<string> temp = new List<string>();
                    if (strCompletedArray != null && strCompletedArray.Length != 0)
                    {
                        for (int i = 0; i < strCompletedArray.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(strCompletedArray[i]))
                            {
                                temp.Add(strCompletedArray[i]);
                            }
                        }
                    }
                    if (temp.Count > 0)
                    {
                        return temp.ToArray();
                    }
                }
                // Null is returned both when no frame is complete and when every extracted frame
                // was empty.
                return null;
            }
        }

        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            p_DeviceResultArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strRawData)) return lngRes;

            // Segments are separated by carriage returns, and fields within a segment by '|'.
            string[] strs = p_strRawData.Split("\r".ToCharArray());

            m_objLogger.Log2FileWarn("Xpenarray开始解析:【" + strs.Length.ToString() + "】条数据\r\n");
            string strSampleNo = string.Empty;
            string strTestTime = string.Empty;
            List<clsLIS_Device_Test_ResultVO> list = new List<clsLIS_Device_Test_ResultVO>();

            try
            {
                foreach (string str in strs)
                {
                    //判断条码
                    if (str.StartsWith("OBR"))
                    {
                        // Field index 3 is the sample number and index 7 the test time; for
                        // "OBR|1||S01|..." field 3 is "S01".
                        strSampleNo = str.Split('|')[3];
                        strTestTime = str.Split('|')[7];

                    }
                    else if (str.StartsWith("OBX")&&str.Split('|')[2]=="NM"&&str.Split('|')[3].Split('^')[1]!="Age")
                    {
                        #region 结果数据
                        // Numeric OBX segments become results unless component 1 of field 3 is
                        // "Age"; for "OBX|1|NM|01^WBC||5.2" the item is "WBC" and the result,
                        // field 5, is "5.2".
                        string testTime = string.Empty;
                        // A time without '-' is read as yyyyMMddHHmmss and reformatted, so
                        // "20240102030405" becomes "2024-01-02 03:04:05"; a text that fails this
                        // format throws, and the catch below rethrows it.
                        if (!string.IsNullOrEmpty(strTestTime) && ! strTestTime.Contains("-"))
                        {
                            testTime = DateTime.ParseExact(strTestTime, "yyyyMMddHHmmss", CultureInfo.CurrentCulture).ToString("yyyy-MM-dd HH:mm:ss");

                        }
                        else
                        {
                            testTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                            clsLIS_Device_Test_ResultVO val = new clsLIS_Device_Test_ResultVO();
                            val.strDevice_Sample_ID = strSampleNo;
                            val.strCheck_Date = testTime;
                            val.strDevice_Check_Item_Name = str.Split('|')[3].Split('^')[1];
                            val.strResult = str.Split('|')[5];
                            list.Add(val);
                        #endregion
                    }
                    else if (str.StartsWith("OBX") && str.Split('|')[2] == "ED")
                    {
                        #region  图片数据
                        string testTime = string.Empty;
                        if (!string.IsNullOrEmpty(strTestTime) && !strTestTime.Contains("-"))
                        {
                            testTime = DateTime.ParseExact(strTestTime, "yyyyMMddHHmmss", CultureInfo.CurrentCulture).ToString("yyyy-MM-dd HH:mm:ss");

                        }
                        else
                        {
                            testTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                            clsLIS_Device_Test_ResultVO val = new clsLIS_Device_Test_ResultVO();
                            val.strDevice_Sample_ID = strSampleNo;
                            val.strCheck_Date = testTime;
                            // Graph segments are flagged as graph results and carry no strResult.
                            val.intIsGraphResult = NumberBool.True;
                            val.strDevice_Check_Item_Name = str.Split('|')[3].Split('^')[1];
                            list.Add(val);
                        #endregion

                    }

                }

                if (list.Count > 0)
                {
                    // The out array stays null when no segment produced a result.
                    p_DeviceResultArr = list.ToArray();
                }
            }

            catch (Exception)
            {
                throw;
            } 

            // Returns 1 once parsing completes, even with no results; 0 is returned only for empty
            // input.
            return 1;
        }

        #region member
        /// <summary>
        /// Persists across calls, holding text not yet consumed as a complete frame.
        /// </summary>
        private string m_strData_Holder = null;
        /// <summary>
        /// Start and end frame markers handed to the base frame extractor.
        /// </summary>
        private string m_strSTX = Convert.ToChar(11).ToString();
        private string m_strETX = Convert.ToChar(28).ToString();
        private clsLogText m_objLogger = new clsLogText();
        #endregion
    }
}
