using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Device.Interface
{
    /// <summary>
    /// URIT_180 设备接口
    /// </summary>
    public class URIT_180 : clsLISDataAcquisitionBase
    {
        public URIT_180()
        { }
        /// <summary>
        /// Holds received text that has not yet formed a complete packet, so that a packet split
        /// across several reads is joined before it is cut out.
        /// </summary>
        private string m_strData_Holder;
        #region 数据处理部分
        /// <summary>
        /// 取得完整的数据包，由底层调用
        /// </summary>
        /// <param name="p_strRawData">底层数据</param>
        /// <returns>完整有效的数据包</returns>
        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            m_strData_Holder += p_strRawData;

            if (string.IsNullOrEmpty(m_strData_Holder))
            {
                return null;
            }

            // Rebuilds the delimiter strings from the STX/ETX chars on every call, overriding the
            // value m_strSTX gets at construction.
            m_strSTX = m_chrSTX.ToString();
            m_strETX = m_chrETX.ToString();

            int intIndex = 0;
            // The base overload reports in intIndex how far into the buffer it consumed; zero
            // means no complete packet was found, and the buffer is then kept whole for the next
            // read.
            string[] strarrRecvData_Temp = m_strGetIntactData(m_strData_Holder, m_strSTX, m_strETX, out intIndex);
            if (intIndex > 0)
            {
                // Drops only the consumed prefix, so a partial packet after the last ETX stays
                // buffered.
                m_strData_Holder = m_strData_Holder.Substring(intIndex);
                if (strarrRecvData_Temp != null && strarrRecvData_Temp.Length > 0)
                {
                    //过滤空数据包
                    List<string> strlstRecvData_Temp_Filter = new List<string>();
                    for (int i = 0; i < strarrRecvData_Temp.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(strarrRecvData_Temp[i]))
                        {
                            strlstRecvData_Temp_Filter.Add(strarrRecvData_Temp[i]);
                        }
                    }
                    //过滤完数据后
                    if (strlstRecvData_Temp_Filter.Count > 0)
                    {
                        return strlstRecvData_Temp_Filter.ToArray();
                    }
                }
            }
            // Null means there is nothing to analyse yet, either because no packet was complete or
            // because every packet was empty.
            return null;
        }

        /// <summary>
        /// 将底层数据整理转换为业务层数据
        /// </summary>
        /// <param name="p_strRawData">底层数据</param>
        /// <param name="p_DeviceResultArr">分析仪的结果</param>
        /// <returns>1:成功;0:数据为空</returns>
        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            p_DeviceResultArr = null;
            long lngRes = 0;

            // Empty input returns 0 with a null array; any other input returns 1.
            if (string.IsNullOrEmpty(p_strRawData))
            {
                return lngRes;
            }

            //1 字符分割,\r\n
            string[] strarrResult = p_strRawData.Split(new string[] { '\r'.ToString(), '\n'.ToString() }, StringSplitOptions.RemoveEmptyEntries);

            List<clsLIS_Device_Test_ResultVO> lstResult = new List<clsLIS_Device_Test_ResultVO>();
            
            clsLIS_Device_Test_ResultVO p_DeviceResult = null;
            int intIndex = strarrResult[1].IndexOf(" ", 3);
            string strItemResult = null;
            string strItemName = null;
            string p_SampleID = strarrResult[1].Substring(intIndex, strarrResult[1].Length - intIndex).Trim();

            string str_q_data = p_SampleID;
            string p_Date = str_q_data + " " + strarrResult[2].TrimStart().TrimEnd();
            string p_result = null;
            // Reads 11 fixed lines (3 to 13), so a packet that is parsed without error always
            // yields 11 results. Item names come from columns 1 to 2 or 1 to 3, and the result is
            // the first word after the name. For example, " XYZ 5.5 u" under a three-character
            // case gives name "XYZ" and result "5.5".
            for (int i = 3; i <= 13; i++)
            {
                switch (i)
                {
                    case 3:
                        strItemName = strarrResult[i].Substring(1, 2).Trim();
                        strItemResult = strarrResult[i].Substring(3, strarrResult[i].Length - 3).Trim();
                        break;
                    case 4:
                        strItemName = strarrResult[i].Substring(1, 3).Trim();
                        p_result = strarrResult[i].Substring(4, strarrResult[i].Length - 4).Trim();
                        strItemResult = p_result.Split(' ')[0];
                        break;
                    case 5:
                        strItemName = strarrResult[i].Substring(1, 3).Trim();
                        p_result = strarrResult[i].Substring(4, strarrResult[i].Length - 4).Trim();
                        strItemResult = p_result.Split(' ')[0];
                        break;
                    case 6:
                        strItemName = strarrResult[i].Substring(1, 2).Trim();
                        // Here the name is 2 characters, but the result still starts at column 4,
                        // so column 3 is skipped.
                        p_result = strarrResult[i].Substring(4, strarrResult[i].Length - 4).Trim();
                        strItemResult = p_result.Split(' ')[0];
                        break;
                    case 7:
                        strItemName = strarrResult[i].Substring(1, 2).Trim();
                        p_result = strarrResult[i].Substring(4, strarrResult[i].Length - 4).Trim();
                        strItemResult = p_result.Split(' ')[0];
                        break;
                    case 8:
                        strItemName = strarrResult[i].Substring(1, 3).Trim();
                        p_result = strarrResult[i].Substring(4, strarrResult[i].Length - 4).Trim();
                        strItemResult = p_result.Split(' ')[0];
                        break;
                    case 9:
                        strItemName =strarrResult[i].Substring(1, 3).Trim();
                        p_result = strarrResult[i].Substring(4, strarrResult[i].Length - 4).Trim();
                        strItemResult = p_result.Split(' ')[0];
                        break;
                    case 10:
                        strItemName = strarrResult[i].Substring(1, 3).Trim();
                        p_result = strarrResult[i].Substring(4, strarrResult[i].Length - 4).Trim();
                        strItemResult = p_result.Split(' ')[0];
                        break;
                    case 11:
                        strItemName = strarrResult[i].Substring(1, 3).Trim();
                        strItemResult = strarrResult[i].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                        break;
                    case 12:
                        strItemName = strarrResult[i].Substring(1, 3).Trim();
                        p_result = strarrResult[i].Substring(4, strarrResult[i].Length - 4).Trim();
                        strItemResult = p_result.Split(' ')[0];
                        break;
                    case 13:
                        strItemName = strarrResult[i].Substring(1, 3).Trim();
                        p_result = strarrResult[i].Substring(4, strarrResult[i].Length - 4).Trim();
                        strItemResult = p_result.Split(' ')[0];
                        break;
                    default:
                        break;
                }

                p_DeviceResult = new clsLIS_Device_Test_ResultVO();
                p_DeviceResult.strDevice_Check_Item_Name = strItemName;
                p_DeviceResult.strResult = strItemResult;
                p_DeviceResult.strCheck_Date = p_Date;
                // Uses the text between column 4 and the space found above, unlike the date
                // prefix, which uses the text after that space.
                p_DeviceResult.strDevice_Sample_ID = strarrResult[1].Substring(4, intIndex - 4);
                lstResult.Add(p_DeviceResult);
            }

            if (lstResult.Count > 0)
            {
                p_DeviceResultArr = lstResult.ToArray();
            }
            return 1;
        }
        #endregion


        private char m_chrSTX = (char)2;
        /// <summary>
        /// Replaced by the STX char string in m_strGetIntactData before it is used.
        /// </summary>
        private string m_strSTX = ((char)11).ToString();
        private char m_chrETX = (char)3;
        private string m_strETX = string.Empty;
    }
}
