/*
 * Turns raw text from a UNICELL_S device into LIS test result records. m_strGetIntactData logs the
 * input and passes any non-blank text on whole, as a single packet. m_lngDataAnalysis splits a
 * packet into lines and builds records in two passes. The first pass makes one record per line
 * that holds '&', filling only the result value. The second pass gives every record the sample ID,
 * date and item name taken from the last such line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;


namespace jalmeDor.Lis.Device.Interface
{
    public class clsLISDataAnalysis_UNICELL_S : clsLISDataAcquisitionBase_Time
    {
        String strSendMessage;
        /// <summary>
        /// The base class's short timer is set to 3000 ms here.
        /// </summary>
        public clsLISDataAnalysis_UNICELL_S()
        {
            //短定时器用来分包的延时
            this.m_objShortTimer.Interval = 3000;
        }
        private jalmeDor.Pub.Utility.clsLogText m_objLogger = new jalmeDor.Pub.Utility.clsLogText();
       
        /// <summary>
        /// Does no framing of its own: the whole raw string becomes one packet.
        /// </summary>
        protected override String[] m_strGetIntactData(String p_strRawData)
        {
            m_objLogger.Log2FileWarn("UNICELL_S接受到原始素具【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】" + "\r\n" + p_strRawData);

            // Input that is null, empty or whitespace yields null rather than an empty array; it
            // is logged either way.
            if (String.IsNullOrWhiteSpace(p_strRawData))
            {
                m_objLogger.Log2FileWarn("UNICELL_S接受到空数据【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】" + "\r\n" + p_strRawData);
                return null;
            }
            return new String[] { p_strRawData };
        }

        /// <summary>
        /// Returns 1 for any non-empty input, even when no line holds '&amp;'; p_DeviceResultArr
        /// then stays null. Empty input returns 0.
        /// </summary>
        protected override long m_lngDataAnalysis(String p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            p_DeviceResultArr = null;

            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strRawData))
            {
                return lngRes;
            }

            String strTempString;
            //原始数据中没有换行符，将FF&替换为换行，进而拆分。
            p_strRawData= p_strRawData.Replace("FF&", "\n");
            // For example, "a&1FF&b&2" becomes "a&1\nb&2", giving the lines "a&1" and "b&2".
            String[] strDataArrTemp = p_strRawData.Split('\n');
            if (strDataArrTemp == null)
            {
                return lngRes;
            }
            //LIS实体类
            clsLIS_Device_Test_ResultVO taskBOource = null;
            //LIS实体类集合初始化
            List<clsLIS_Device_Test_ResultVO> arrResult = new List<clsLIS_Device_Test_ResultVO>();
            Char[] valueSplit;
            valueSplit = new char[] { '&' };
            String[] arrTempStr = null;
 

            for (int i = 0; i < strDataArrTemp.Length; i++)
            {
                strTempString = strDataArrTemp[i];
                // Lines without '&' are skipped. A line that holds '&' splits into at least two
                // fields, so index 1 always exists.
                if (strTempString.IndexOf('&') >= 0)
                {
                    arrTempStr = strTempString.Split(valueSplit);

                    taskBOource = new clsLIS_Device_Test_ResultVO();

                    // For the lines above, the results are "1" and "2".
                    taskBOource.strResult = arrTempStr[1].Trim();//把有用的值传给写好的LIS的实体类单元
                    arrResult.Add(taskBOource);
                }
            }
            if (arrResult.Count > 0)
            {
                String strSample_ID, strCheckIT, strCheckDate, strCheckRange;
                strSample_ID = "";
                strCheckIT = "";
                strCheckDate = "";
                strCheckRange = "";
                // Sample ID, date and item names come only from the last '&' line parsed and are
                // applied to every record. Fields missing from that line are left empty.
                if (arrTempStr != null && arrTempStr.Length > 0)
                {
                    String tempestr = arrTempStr[0];
                    //条码ID，如果测试器械没有打印条码，产生一个随机数作为条码ID
                    //第八位之后为条码ID
                    if (tempestr.Length > 8)
                    {
                        // Everything after the first eight characters of field 0 is the sample ID.
                        // For example, "ABCDEFGH123" gives "123".
                        strSample_ID = tempestr.Substring(8, tempestr.Length - 8);
                    }
                    else
                    {
                        // When field 0 has eight or fewer characters, the ID is a random number
                        // from 100 to 998.
                        Random mrd5 = new Random();
                        strSample_ID = mrd5.Next(100, 999).ToString();
                    }
                    // Fields 2, 3 and 4 hold the date, the item names and the range text.
                    strCheckDate = (arrTempStr.ElementAtOrDefault(2) ?? "").Trim();
                    strCheckIT = (arrTempStr.ElementAtOrDefault(3) ?? "").Trim();
                    strCheckRange = (arrTempStr.ElementAtOrDefault(4) ?? "").Trim();
                }
                for (int i = 0; i < arrResult.Count; i++)
                {
                    taskBOource = arrResult[i];
                    taskBOource.strDevice_Sample_ID = strSample_ID;
                    taskBOource.strCheck_Date = strCheckDate;
                    //有的只有项目简写,例如）SPR type 1+typeTW
                    if (strCheckIT.IndexOf('+') > -1)
                    {
                        // Item names are matched to records by position; records beyond the
                        // '+' or '/' parts get an empty name. For example, "A+B"
                        // with two records gives "A" and "B".
                        taskBOource.strDevice_Check_Item_Name = strCheckIT.Trim().Split(new Char[] { '+' }).ElementAtOrDefault(i) ?? "";
                    }
                    else if (strCheckIT.IndexOf('/') > -1)
                    {
                        taskBOource.strDevice_Check_Item_Name = strCheckIT.Trim().Split(new Char[] { '/' }).ElementAtOrDefault(i) ?? "";
                    }
                    else
                    {
                        // With no '+' or '/' in the item field, every record takes the range field
                        // as its item name.
                        taskBOource.strDevice_Check_Item_Name = strCheckRange;
                    }
                    // Each name, positional or not, is passed through m_strConvertItem before it
                    // is stored.
                    taskBOource.strDevice_Check_Item_Name = m_strConvertItem(taskBOource.strDevice_Check_Item_Name);
                }
                p_DeviceResultArr = arrResult.ToArray();
            }
            lngRes = 1;
            return lngRes;
        }
    }
}
