/*
 * Adapts one analyser's serial output to the acquisition base class: it buffers incoming text,
 * cuts out STX/ETX-framed blocks, and parses each block into test result objects.
 * m_strGetIntactData keeps unframed leftovers in a shared buffer between calls, so a frame split
 * across reads is joined on a later call. m_lngDataAnalysis then reads a '#' header line for the
 * sample ID and date, takes the time from the second line, and turns every later line into one
 * item/result pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Device.Interface
{
    public class clsDataAnalysis_Fenberex_600II : clsLISDataAcquisitionBase
    {
        /// <summary>
        /// Holds received text that is not yet part of a complete frame; it persists across calls
        /// to m_strGetIntactData.
        /// </summary>
        private string m_strData_Holder = null;
        private string m_strSTX = Convert.ToChar(0x02).ToString();
        private string m_strETX = Convert.ToChar(0x03).ToString();
        private char m_chrCR = Convert.ToChar(0x0A);

        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            
            // Appending to a null field yields the incoming text, so the first call needs no
            // special case.
            m_strData_Holder += p_strRawData;

            if (m_strData_Holder == null || m_strData_Holder.Length <= 0)
                return null;

            clsLogText objLogText = new clsLogText();
            objLogText.Log2FileWarn("Fenberex_600II接受到原始数据【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】\r\n" + m_strData_Holder);

            int intByteProcessed = 0;
            string[] arrStrIntactData = null;

            // The base overload reports how many leading characters it consumed; zero means no
            // complete frame yet.
            arrStrIntactData = m_strGetIntactData(m_strData_Holder, m_strSTX, m_strETX, out intByteProcessed);

            if (intByteProcessed > 0)
            {
                // Only the consumed prefix is dropped, so a partial frame after the last ETX stays
                // buffered for the next read.
                m_strData_Holder = m_strData_Holder.Remove(0, intByteProcessed);
                return arrStrIntactData;
            }

            return null;

            
        }

        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            p_DeviceResultArr = null;

            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strRawData))
                return lngRes;

            clsLogText objLogText = new clsLogText();

            p_strRawData = p_strRawData.Replace(m_strSTX, "");
            p_strRawData = p_strRawData.Replace(m_strETX, "");

            // Lines are split on CR or LF, so CRLF, bare CR and bare LF all separate rows, and
            // empty entries are discarded.
            Char[] chrRowSeparators = { '\r', '\n', m_chrCR };

            string[] strvalue = p_strRawData.Split(chrRowSeparators, StringSplitOptions.RemoveEmptyEntries);

            if (strvalue == null || strvalue.Length == 0)
                return lngRes;

            string strSID = "";
            string strCheck_Date = "";
            clsLIS_Device_Test_ResultVO clsTest_Result = null;
            List<clsLIS_Device_Test_ResultVO> result = new List<clsLIS_Device_Test_ResultVO>();

            string sLine = string.Empty;
            for (int i = 0; i < strvalue.Length; i++)
            {
                sLine = strvalue[i];

                if (string.IsNullOrEmpty(sLine))
                {
                    continue;
                }

                if (sLine.Length < 3)
                {
                    continue;
                }

                string temp = sLine.Substring(0, 1);
                if (temp == "#")
                {
                    // The sample ID is the four characters after '#', and the date is the ten
                    // characters starting at index 10.
                    strSID = sLine.Substring(1, 4);
                    strCheck_Date = sLine.Substring(10, 10);
                }
                else if (i == 1)
                {
                    strCheck_Date = strCheck_Date + " " + sLine.Substring(12, 8);
                }
                else
                {
                    // Result lines seen before any '#' header have no sample ID and are skipped.
                    if (string.IsNullOrEmpty(sLine.Trim()) || string.IsNullOrEmpty(strSID))
                    {
                        continue;
                    }
                    clsTest_Result = new clsLIS_Device_Test_ResultVO();
                    clsTest_Result.strDevice_Sample_ID = strSID;
                    clsTest_Result.strCheck_Date = strCheck_Date;

                    string[] strRowSeparators = { " " };
                    string[] str = sLine.Split(strRowSeparators, StringSplitOptions.RemoveEmptyEntries);
                    int j = 0;
                    // A leading "*" flag token shifts the item name one place right, so three
                    // tokens are then needed instead of two.
                    if (str.Length < (str[0] == "*" ? 3 : 2))
                        continue;
                    if(str[j] != "*")
                        clsTest_Result.strDevice_Check_Item_Name = str[j].Replace(" ",""); //生化检验项目
                    else
                        clsTest_Result.strDevice_Check_Item_Name = str[++j].Replace(" ",""); //生化检验项目
                    j++;
                    // A token containing '-' or '+' is joined with the following token, for
                    // example "+" and "2" become "+   2".
                    if ((str[j].Contains("-") || str[j].Contains("+")) && j + 1 < str.Length)
                        clsTest_Result.strResult = str[j] + "   " + str[j + 1]; //检验结果
                    else
                        clsTest_Result.strResult = str[j];
                    // The numeric part is cut at the first letter: "12.5mmol/L" gives index 4,
                    // unit "mmol/L" and result "12.5". "Normal" gives index 0 and is kept whole,
                    // because cutting there would leave an empty result.
                    int index = isLetter(clsTest_Result.strResult);
                    string result_unit = clsTest_Result.strResult.Substring(index).Replace(" ", "");
                    if (result_unit != "Normal")
                        clsTest_Result.strResult = clsTest_Result.strResult.Substring(0, index);
                    clsTest_Result.strDevice_Check_Item_Name = m_strConvertItem(clsTest_Result.strDevice_Check_Item_Name);
                    
                    result.Add(clsTest_Result);
                }
            }
            // lngRes is set to 1 even when no rows were parsed.
            lngRes = 1; //分析完成，即便无数据也要返回TRUE，否则会无限等待下去，直到抛出超时异常

            if (result.Count > 0)
            {//数据拆分完毕后开始赋值给p_DeviceResultArr
                p_DeviceResultArr = result.ToArray();
            }
            return lngRes;
        }
        /// <summary>
        /// Returns the count of characters before the first ASCII letter or micro sign, or the
        /// full length if there is none.
        /// </summary>
        public static int isLetter(string validString)
        {
            int str_Num = 0;
            // For example, "5.2µmol" stops at index 3, and "7.1" returns 3.
            for (int i = 0; i < validString.Length; i++)
            {
                char n = validString[i];
                if ((n >= 65 && n <= 90) || (n >= 97 && n <= 122) || n == '\u00b5' || n == '\u03bc')
                {
                    break;
                }
                str_Num++;

            }
            return str_Num;
        }

    }
}
