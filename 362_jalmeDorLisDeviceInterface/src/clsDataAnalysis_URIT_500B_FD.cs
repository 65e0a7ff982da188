/*
 * Reassembles a urine analyser's serial stream into framed records and turns each record into test
 * results. Incoming chunks collect in a buffer until the base class finds frames between STX and
 * ETX. Each non-empty frame is then passed to the analysis method. That method reads the sample ID
 * and date from fixed lines, then reads fourteen item lines by column position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Device.Interface
{
	public class clsDataAnalysis_URIT_500B_FD : clsLISDataAcquisitionBase
	{	
		/// <summary>
		/// Holds received text that has not yet been consumed as a complete frame; it keeps growing
		/// across calls until a frame boundary is found.
		/// </summary>
		string m_strData_Holder = null;		
		char m_chrSTX = '\x02';
		/// <summary>
		/// Replaced with the STX character on every call to m_strGetIntactData, so this starting
		/// value is never used for framing.
		/// </summary>
		string m_strSTX = '\x0B'.ToString();
		char m_chrETX = '\x03';
		string m_strETX = string.Empty;

		protected override string[] m_strGetIntactData(string p_strRawData)
		{
            // Appends before checking, so a partial frame left from the previous call is joined
            // with the new chunk.
            m_strData_Holder += p_strRawData;

            if (string.IsNullOrEmpty(m_strData_Holder)) return null;

            m_strSTX = m_chrSTX.ToString();
            m_strETX = m_chrETX.ToString();

            int intCharIndex_DataRemainder = 0;
            
            string[] strQueryResultArr = m_strGetIntactData(m_strData_Holder, m_strSTX, m_strETX, out intCharIndex_DataRemainder);
            // A remainder index of zero leaves the buffer untouched and returns null, so an
            // incomplete frame waits for more data.
            if (intCharIndex_DataRemainder > 0)
            {
                // Drops everything up to the remainder index, so a frame that has already been
                // returned is not parsed again on the next call.
                m_strData_Holder = m_strData_Holder.Substring(intCharIndex_DataRemainder);

                if (strQueryResultArr != null && strQueryResultArr.Length > 0)
                {
                    List<string> strRawDataInLists = new List<string>();
                    // Skips empty frames so callers only receive text worth analysing; if every
                    // frame is empty, null is returned as if nothing was complete.
                    for (int i = 0; i < strQueryResultArr.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(strQueryResultArr[i]))
                            strRawDataInLists.Add(strQueryResultArr[i]);
                    }

                    if (strRawDataInLists.Count > 0)
                    {
                        return strRawDataInLists.ToArray();
                    }
                }


            }
            return null;
		}

		protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
		{
			p_DeviceResultArr = null;
            long lngRes = 0;

			if (string.IsNullOrEmpty(p_strRawData)) return lngRes;

            // Splitting on CR and LF separately with empty entries removed means CRLF pairs and
            // blank lines do not shift the fixed line positions used below.
            string[] p_arrResultLines = p_strRawData.Split(new string[]{'\r'.ToString(), '\n'.ToString()}, StringSplitOptions.RemoveEmptyEntries);
			
            List<clsLIS_Device_Test_ResultVO> aDeviceResultLists = new List<clsLIS_Device_Test_ResultVO>();
			clsLIS_Device_Test_ResultVO aDeviceResult = null;					

            int intSampleEnd = p_arrResultLines[1].IndexOf(" ", 3);
            string strCheck_Item_Name = null;
            string strCheck_Result = null;
            string strCheck_Date = p_arrResultLines[1].Substring(intSampleEnd, p_arrResultLines[1].Length - intSampleEnd).Trim();
            
            string strTalSampleNo = strCheck_Date;
            string strTmpSampleNo = strTalSampleNo + " " + p_arrResultLines[2].TrimStart().TrimEnd();
            string dtmptemp = null;
            for (int i = 3; i <= 16; i++)
            {
                switch (i)
                {
                    case 3:              
                        // The item name is columns 1 to 3. The result is the first token of the
                        // rest of the line, so " LEU   neg  Cell/uL" gives "LEU" and "neg", and
                        // any unit text after it is dropped.
                        strCheck_Item_Name = p_arrResultLines[i].Substring(1, 3).Trim();
                        dtmptemp = p_arrResultLines[i].Substring(4, p_arrResultLines[i].Length - 4).Trim();
                        strCheck_Result = dtmptemp.Split(' ')[0];
                        break;
                    case 4:                   
                        strCheck_Item_Name = p_arrResultLines[i].Substring(1, 3).Trim();
                        dtmptemp = p_arrResultLines[i].Substring(4, p_arrResultLines[i].Length - 4).Trim();
                        strCheck_Result = dtmptemp.Split(' ')[0];                        
                        break;
                    case 5:                 
                        strCheck_Item_Name = p_arrResultLines[i].Substring(1, 3).Trim();
                        dtmptemp = p_arrResultLines[i].Substring(4, p_arrResultLines[i].Length - 4).Trim();
                        strCheck_Result = dtmptemp.Split(' ')[0];
                        break;
                    case 6:   
                        strCheck_Item_Name = p_arrResultLines[i].Substring(1, 3).Trim();
                        dtmptemp = p_arrResultLines[i].Substring(4, p_arrResultLines[i].Length - 4).Trim();
                        strCheck_Result = dtmptemp.Split(' ')[0];
                        break;
                    case 7:   
                        strCheck_Item_Name = p_arrResultLines[i].Substring(1, 3).Trim();
                        dtmptemp = p_arrResultLines[i].Substring(4, p_arrResultLines[i].Length - 4).Trim();
                        strCheck_Result = dtmptemp.Split(' ')[0];
                        break;
                    case 8:                    
                         strCheck_Item_Name = p_arrResultLines[i].Substring(1, 3).Trim();
                        dtmptemp = p_arrResultLines[i].Substring(4, p_arrResultLines[i].Length - 4).Trim();
                        strCheck_Result = dtmptemp.Split(' ')[0];
                        break;
                    case 9:                    
                         strCheck_Item_Name = p_arrResultLines[i].Substring(1, 3).Trim();
                        dtmptemp = p_arrResultLines[i].Substring(4, p_arrResultLines[i].Length - 4).Trim();
                        strCheck_Result = dtmptemp.Split(' ')[0];
                        break;
                    case 10:  
                        strCheck_Item_Name = p_arrResultLines[i].Substring(1, 3).Trim();
                        dtmptemp = p_arrResultLines[i].Substring(4, p_arrResultLines[i].Length - 4).Trim();
                        strCheck_Result = dtmptemp.Split(' ')[0];
                        break;
                    case 11:                   
                         strCheck_Item_Name = p_arrResultLines[i].Substring(1, 3).Trim();
                         // This line takes the second whitespace-separated token of the whole line
                         // instead of cutting at column 4. For example, " SG 1.020" splits into
                         // "SG" and "1.020", and the result is "1.020".
                         string[] Result = p_arrResultLines[i].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                         strCheck_Result = Result[1].Trim();
                         break;
                    case 12:                   
                        strCheck_Item_Name = p_arrResultLines[i].Substring(1, 3).Trim();
                        dtmptemp = p_arrResultLines[i].Substring(4, p_arrResultLines[i].Length - 4).Trim();
                        strCheck_Result = dtmptemp.Split(' ')[0];
                        break; 
                    case 13:                  
                        strCheck_Item_Name = p_arrResultLines[i].Substring(1, 3).Trim();
                        dtmptemp = p_arrResultLines[i].Substring(4, p_arrResultLines[i].Length - 4).Trim();
                        strCheck_Result = dtmptemp.Split(' ')[0];
                        break;
                    case 14:   
                        strCheck_Item_Name = p_arrResultLines[i].Substring(1, 3).Trim();
                        dtmptemp = p_arrResultLines[i].Substring(4, p_arrResultLines[i].Length - 4).Trim();
                        strCheck_Result = dtmptemp.Split(' ')[0];
                        break;
                    case 15:   
                        strCheck_Item_Name = p_arrResultLines[i].Substring(1, 3).Trim();
                        dtmptemp = p_arrResultLines[i].Substring(4, p_arrResultLines[i].Length - 4).Trim();
                        strCheck_Result = dtmptemp.Split(' ')[0];
                        break;
                    case 16:
                        strCheck_Item_Name = p_arrResultLines[i].Substring(1, 3).Trim();
                        dtmptemp = p_arrResultLines[i].Substring(4, p_arrResultLines[i].Length - 4).Trim();
                        strCheck_Result = dtmptemp.Split(' ')[0];
                        break;
                }

                    aDeviceResult = new clsLIS_Device_Test_ResultVO();                
                    aDeviceResult.strDevice_Check_Item_Name = strCheck_Item_Name;
                    aDeviceResult.strResult = strCheck_Result;
                    aDeviceResult.strCheck_Date = strTmpSampleNo;
                    aDeviceResult.strDevice_Sample_ID = p_arrResultLines[1].Substring(4, intSampleEnd - 4);
                    aDeviceResultLists.Add(aDeviceResult);
			}
            if (aDeviceResultLists.Count > 0)
            {
                p_DeviceResultArr = aDeviceResultLists.ToArray();
            }
			// Returns 1 whenever parsing finishes; the early return for empty input gives 0 with a
			// null result array.
			return 1;//TRUE;           
		}

        
	}
}
