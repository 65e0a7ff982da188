/*
 * Turns a stream of text chunks into line-terminated records, then turns each record into one
 * result per analyte for the LIS base class. m_strGetIntactData adds each chunk to a buffer field
 * that persists across calls and cuts out every complete record. m_lngDataAnalysis parses one
 * record as space-separated fields: a date, a time, a sample ID and six values in a fixed analyte
 * order.
 */
namespace jalmeDor.Lis.Device.Interface {
    using System;
    using System.Collections.Generic;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using jalmeDor;
    using jalmeDor.Lis.Opr.Device.Gui;
    using jalmeDor.Lis.ValueObject;
    using jalmeDor.Base.Global.Info;

    public class RB_HC_9885 : clsLISDataAcquisitionBase
    {
        private string m_strSTX = "";
        /// <summary>
        /// The record terminator is a line feed followed by a carriage return, in that order, so a
        /// CR LF pair would not match it.
        /// </summary>
        private string m_strETX = ((char)0x0A).ToString() + ((char)0x0D).ToString();

        /// <summary>
        /// Holds text not yet ended by a terminator between calls. It starts null, which string
        /// concatenation treats as empty.
        /// </summary>
        private string m_strData_Holder;

        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            if ((true == string.IsNullOrEmpty(p_strRawData)))
            {
                return null;
            }
            else
            {
                // Chunks are appended until the line end arrives. Then each complete record is handed
                // on as one item, and any text after the last line end is kept for the next chunk.
                m_strData_Holder = (m_strData_Holder + p_strRawData);
                if ((true == m_strData_Holder.Contains(m_strETX)))
                {
                    List<string> lstRecords = new List<string>();
                    int iPos;
                    while ((iPos = m_strData_Holder.IndexOf(m_strETX)) >= 0)
                    {
                        // Step past the terminator so it stays on the end of the record and is not
                        // left at the start of the remainder.
                        iPos += m_strETX.Length;
                        lstRecords.Add(m_strData_Holder.Substring(0, iPos));
                        m_strData_Holder = m_strData_Holder.Substring(iPos);
                    }
                    return lstRecords.ToArray();
                }
            }
            // Reached when the buffer still has no terminator; the text stays buffered for a later
            // call.
            return null;
        }

        /// <summary>
        /// Returns 0 with no results for empty or unterminated input, otherwise 1 with six results,
        /// one per analyte.
        /// </summary>
        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            long lngRes = 0;
            p_DeviceResultArr = null;


            if (string.IsNullOrEmpty(p_strRawData) == true)
            {
                return lngRes;
            }
            if (p_strRawData.Contains(m_strETX) == false)
            {
                return lngRes;
            }
            else
            {
                // Fields are split on single spaces, so a run of spaces yields empty fields and
                // shifts every position read below.
                string[] strRawDataArr = p_strRawData.Split(' ');

                if (strRawDataArr == null || strRawDataArr.Length < 0)
                {
                    return lngRes;
                }

                string strDate = null;
                int iLen = 0;

                string strPatient_Demograph = null;
                List<clsLIS_Device_Test_ResultVO> objResultList = new List<clsLIS_Device_Test_ResultVO>();
                clsLIS_Device_Test_ResultVO objResultVO = null;


                // Joining the first two fields without a separator means a date shaped yyyy-MM-dd
                // and a time shaped HH:mm become yyyy-MM-ddHH:mm. Offsets 0, 5, 8, 10 and 13 then
                // pick the year, month, day, hour and minute.
                string strDate_Time = strRawDataArr[0] + strRawDataArr[1];
                try
                {
                    strDate = strDate_Time.Substring(iLen, 4) + "-" + strDate_Time.Substring(iLen + 5, 2) + "-" +
                        strDate_Time.Substring(iLen + 8, 2) + " " + strDate_Time.Substring(iLen + 10, 2) + ":" +
                        strDate_Time.Substring(iLen + 13, 2);

                    objResultVO = new clsLIS_Device_Test_ResultVO();
                    objResultVO.strCheck_Date = strDate.ToString().Trim();

                    strPatient_Demograph = strRawDataArr[2];
                    objResultVO.strDevice_Sample_ID = strPatient_Demograph.ToString().Trim();
                }
                catch
                {
                    // When the joined date and time are too short for those offsets, the record is
                    // stamped with the current time instead, and that value includes seconds.
                    clsGetCurrentTime objGetTime = new clsGetCurrentTime();
                    DateTime datTime = objGetTime.m_dtmDateTimeNow();
                    strDate = datTime.ToString("yyyy-MM-dd HH:mm:ss");

                    objResultVO = new clsLIS_Device_Test_ResultVO();
                    objResultVO.strCheck_Date = strDate.ToString().Trim();
                    strPatient_Demograph = strRawDataArr[2];
                    objResultVO.strDevice_Sample_ID = strPatient_Demograph.ToString().Trim();
                }

                // Names pair by position with fields 3 to 8, so field 3 is K and field 8 is pH.
                string[] strTEST_ID = { "K", "Na", "Cl", "iCa", "TCa", "pH" };

                for (short i = 3; i <= 8; i++)
                {
                    objResultVO = new clsLIS_Device_Test_ResultVO();
                    objResultVO.strCheck_Date = strDate.ToString().Trim();
                    objResultVO.strDevice_Sample_ID = strPatient_Demograph.ToString().Trim();

                    objResultVO.strDevice_Check_Item_Name = strTEST_ID[(i-3)];
                    // Trim also strips the LF CR terminator that ends the last field.
                    objResultVO.strResult = strRawDataArr[i].Trim();

                    objResultList.Add(objResultVO);
                }

                if (objResultList.Count > 0)
                {

                    p_DeviceResultArr = new clsLIS_Device_Test_ResultVO[objResultList.Count];

                    for (int i = 0; i < objResultList.Count; i++)
                    {
                        p_DeviceResultArr[i] = objResultList[i];
                    }
                }
            }
            lngRes = 1;
            return lngRes;
        }
    }
}
