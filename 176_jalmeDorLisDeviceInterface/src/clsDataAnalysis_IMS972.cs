/*
 * Reassembles a device's text stream into complete reports and turns each report into test
 * results. m_strGetIntactData buffers incoming chunks until the buffer ends with "End", then cuts
 * it into report bodies on the start and end markers. Each body goes to m_lngDataAnalysis, which
 * walks fixed-width key/value fields and emits one result per field that is not a date, time or
 * patient field.
 */
namespace jalmeDor.Lis.Device.Interface
{
    using jalmeDor.Lis.Opr.Device.Gui;
    using jalmeDor.Lis.ValueObject;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Collections.Generic;

    public class clsDataAnalysis_IMS972 : clsLISDataAcquisitionBase
    {
        /// <summary>
        /// Holds partial input between calls; it is cleared only after a complete report has been
        /// split off.
        /// </summary>
        private string m_strData_Holder = null;
        private string m_strSTX = "Sample Report  ";
        private string m_strETX = "End";

        private clsLogText m_objLogger = new clsLogText();

        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            m_strData_Holder += p_strRawData;

            // Until the accumulated text ends with "End", null is returned and the data stays
            // buffered for the next chunk.
            if (String.IsNullOrEmpty(m_strData_Holder) || !m_strData_Holder.EndsWith("End"))
                return null;

            // Both markers act as separators and empty pieces are dropped, so only the text
            // between markers is returned.
            string[] strResult = m_strData_Holder.Split(new string[] { m_strSTX, m_strETX }, StringSplitOptions.RemoveEmptyEntries);
            m_strData_Holder = null;

            return strResult;
        }

        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            p_DeviceResultArr = null;

            List<clsLIS_Device_Test_ResultVO> lstResult = new List<clsLIS_Device_Test_ResultVO>();
            clsLIS_Device_Test_ResultVO objResult = null;

            string executeDate = string.Empty;
            string pid = string.Empty;

            try
            {
                // The key is the text before the first space, and the value is the 12 characters
                // starting at that space, with spaces removed.
                p_strRawData = p_strRawData.TrimStart();
                int colonLocation = p_strRawData.IndexOf(' ');

                do
                {
                    if (colonLocation < 0)
                        break;

                    // value length = 12
                    string strKey = p_strRawData.Substring(0, colonLocation); //key
                    string strValue = p_strRawData.Substring(colonLocation, 12).Replace(" ", ""); //value

                    if (strKey == "Date")
                    {
                        executeDate = strValue;
                        // Skipping key length plus 12 consumes the key and its value field. For
                        // example, with "Date", the next field starts at index 16.
                        p_strRawData = p_strRawData.Substring(strKey.Length + 12);
                        colonLocation = p_strRawData.IndexOf(' ');
                    }
                    else if (strKey == "Time")
                    {
                        executeDate = executeDate + " " + strValue;
                        // When the combined date and time is 17 characters long, "20" is
                        // prepended.
                        if (executeDate.Length == 17)
                        {
                            executeDate = "20" + executeDate;
                        }
                        p_strRawData = p_strRawData.Substring(strKey.Length + 12);
                        colonLocation = p_strRawData.IndexOf(' ');
                    }
                    else if (strKey == "PAT" || strKey == "reel")
                    {
                        pid = strValue;
                        p_strRawData = p_strRawData.Substring(strKey.Length + 12);
                        colonLocation = p_strRawData.IndexOf(' ');
                    }
                    else
                    {
                        // Fields seen before any Date, Time, PAT or reel field carry an empty date
                        // or sample ID.
                        objResult = new clsLIS_Device_Test_ResultVO();
                        objResult.strCheck_Date = executeDate;
                        objResult.strDevice_Check_Item_Name = strKey;
                        objResult.strDevice_Sample_ID = pid;
                        objResult.strResult = strValue;
                        lstResult.Add(objResult);
                        p_strRawData = p_strRawData.Substring(strKey.Length + 12);
                        colonLocation = p_strRawData.IndexOf(' ');
                    }
                }
                while (colonLocation >= 0);
            }
            catch (Exception ex)
            {
                // A field shorter than 12 characters makes Substring throw, and so does null
                // input. Either way, the error is logged and -1 is returned with no results.
                m_objLogger.LogError(ex.ToString());
                return -1;
            }

            // On success the array may be empty.
            p_DeviceResultArr = lstResult.ToArray();

            return 1;
        }
    }
}
