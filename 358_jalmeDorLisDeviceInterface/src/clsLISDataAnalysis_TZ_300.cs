/*
 * Collects text from a TZ-300 device across calls, cuts out complete reports framed by "BEGIN
 * REPORT" and "END REPORT", and turns each report into result objects. m_strGetIntactData appends
 * every chunk to m_strData_Holder, which lives between calls, and drops the part already consumed.
 * m_lngDataAnalysis then reads one report line by line, keeping the latest sample number, date and
 * test number, and makes a result at each Result line. Because of this, the header lines must come
 * before the Result line they belong to.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Device.Interface
{
    public class clsLISDataAnalysis_TZ_300 : jalmeDor.Lis.Opr.Device.Gui.clsLISDataAcquisitionBase
    {
        public clsLISDataAnalysis_TZ_300()
        {

        }

        string m_strSTX = "BEGIN REPORT";
        string m_strETX = "END REPORT";
       
        /// <summary>
        /// Holds text not yet consumed, so a report split across several reads waits here until its
        /// end marker arrives.
        /// </summary>
        string m_strData_Holder;

        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            m_strData_Holder = m_strData_Holder + p_strRawData;
            jalmeDor.Pub.Utility.clsLogText objLogTxt = new jalmeDor.Pub.Utility.clsLogText();
            objLogTxt.Log2FileWarn("TZ300接受到空数据\r\n" + m_strData_Holder);
            if (m_strData_Holder == null || m_strData_Holder.Length <= 0)
            {
                return null;
            }

            int intDivide = 0;

            string[] strGet = null;

            // The base helper returns the framed reports and sets intDivide to the number of
            // leading characters it consumed.
            strGet = m_strGetIntactData(m_strData_Holder, m_strSTX, m_strETX, out intDivide);

            if (intDivide > 0)
            {
                // Only the consumed prefix is removed, so a partial report at the end stays for
                // the next call; when intDivide is 0 nothing is removed and null is returned.
                m_strData_Holder = m_strData_Holder.Remove(0, intDivide);

                List<string> alItems = new List<string>();

                for (int iCounter1 = 0; iCounter1 < strGet.Length; iCounter1++)
                {
                    if (!String.IsNullOrEmpty(strGet[iCounter1]) && !string.IsNullOrEmpty(strGet[iCounter1]))
                    {
                        alItems.Add(strGet[iCounter1]);
                    }
                }

                if (alItems.Count > 0)
                {
                    return alItems.ToArray();
                }
            }

            return null;
        }

        protected override long m_lngDataAnalysis(string p_strRawData,out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            p_DeviceResultArr = null;
            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strRawData))
            {
                return lngRes;
            }
            string strCopy = p_strRawData;
            // Splitting on both CR and LF with RemoveEmptyEntries turns CRLF endings into single
            // lines with no blank entries.
            string[] strGetArr = strCopy.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (strGetArr == null || strGetArr.Length <= 0)
            {
                return lngRes;
            }
            string strSample_ID = "";
            string strCheckDate = "";
            string strTestResultNO = "";
            clsLIS_Device_Test_ResultVO objResult = null;

            List<clsLIS_Device_Test_ResultVO> hsTemp = new List<clsLIS_Device_Test_ResultVO>();
            string strCurrent = null;
            for (int iCnt = 0; iCnt < strGetArr.Length; iCnt++)
            {
                strCurrent = strGetArr[iCnt];
                if (string.IsNullOrEmpty(strCurrent))
                {
                    continue;
                }

                // Branches are tested in order; the Date branch drops 5 leading characters, so
                // "Date:10/06/2014 14:23:39" becomes "10-06-2014 14:23:39".
                if (strCurrent.StartsWith("Sample No"))
                {
                    // Takes the text after the first colon; a line with no colon makes index 1
                    // throw.
                    strSample_ID = strCurrent.Split(':')[1].Trim();
                }
                else if (strCurrent.StartsWith("Date"))
                {
                    //10/06/2014 14:23:39
                    strCheckDate = strCurrent.Remove(0, 5).Trim().Replace("/", "-");
                }
                else if (strCurrent.StartsWith("Test"))
                {
                    strTestResultNO = strCurrent.Split(':')[1].Trim();
                }
                else if (strCurrent.Trim().StartsWith("Result"))
                {
                    // Sample, date and test values carry over, so one header can feed several
                    // Result lines.
                    string strTestResult = strCurrent.Trim().Split(':')[1].Trim();
                    objResult = new clsLIS_Device_Test_ResultVO();
                    objResult.strDevice_Sample_ID = strSample_ID;
                    objResult.strCheck_Date = strCheckDate;
                    objResult.strResult = strTestResult;
                    objResult.strDevice_Check_Item_Name = m_strConvertItem(strTestResultNO);
                    hsTemp.Add(objResult);
                }
            }

            if (hsTemp.Count > 0)
            {
                p_DeviceResultArr = hsTemp.ToArray();
            }

            // Returns 1 even when no Result line was found, leaving p_DeviceResultArr null; 0 only
            // comes back for empty input.
            lngRes = 1;


            return lngRes;
        }
    }
}
