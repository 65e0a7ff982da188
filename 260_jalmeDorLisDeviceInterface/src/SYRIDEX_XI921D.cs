/*
 * Turns text from an analyzer's serial stream into lab test results. m_strGetIntactData buffers
 * incoming text across calls and returns every complete record ending in a carriage return,
 * keeping any unfinished tail. m_lngDataAnalysis parses one such record into space-separated
 * tokens. Token 0 becomes the sample ID and tokens 3 to 8 become six named results. The buffer
 * field is the only state kept between calls, so a record that arrives in pieces is joined before
 * it is returned.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Lis.Device.Interface
{
    public class SYRIDEX_XI921D : clsLISDataAcquisitionBase
    {

        #region 参数定义
        
        /// <summary>
        /// 起始符
        /// </summary>
        private string m_strSTX = "";
        /// <summary>
        /// 结束符
        /// </summary>
        private string m_strETX = Char.ToString('\r');
        #endregion

        clsLogText m_objLogger = new clsLogText();
        /// <summary>
        /// Holds text received so far that has not yet ended in a carriage return; it starts null.
        /// </summary>
        string m_strData_Holder;
        /// <summary>
        /// 获取原始数据数组
        /// </summary>
        /// <param name="p_strRawData">原始数据</param>
        /// <returns>>原始数据数组</returns>
        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            if (string.IsNullOrEmpty(p_strRawData))
            {
                return null;
            }
            else
            {
                // On the first call the field is null, and C# string concatenation treats null as
                // empty, so the buffer becomes just the new text.
                m_strData_Holder += p_strRawData;
                #region 分析数据并按每个结果返回
                if (m_strData_Holder.Contains(m_strETX))
                {
                    // 将缓存的数据作为完整数据返回
                    List<string> lstData = new List<string>();
                    // Each complete record is handed on separately. Any bytes after the last
                    // carriage return stay in the buffer for the next record.
                    int intPos;
                    // For example, a buffer of "A\rB\rC" yields "A\r" and "B\r" and leaves "C" for
                    // the next call.
                    while ((intPos = m_strData_Holder.IndexOf(m_strETX)) >= 0)
                    {
                        // Taking intPos + 1 characters keeps the carriage return in each record,
                        // which the parser checks for before it parses.
                        lstData.Add(m_strData_Holder.Substring(0, intPos + 1));
                        m_strData_Holder = m_strData_Holder.Substring(intPos + 1);
                    }
                    return lstData.ToArray();

                }
                else
                {
                    return null;
                }

                #endregion
            }

        }

        #region 分析数据
        /// <summary>
        /// 分析数据
        /// </summary>
        /// <param name="p_strRawData">完整数据</param>
        /// <param name="p_DeviceResultArr">外设检验结果</param>
        /// <returns>0成功 -1失败</returns>
        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            long lngRes = 0;

            p_DeviceResultArr = null;

            if (string.IsNullOrEmpty(p_strRawData))
            {
                return lngRes;
            }
            if (!p_strRawData.Contains(m_strETX))
            {
                return lngRes;
            }
            
            // Empty entries are dropped, so a run of separators counts as one; the trailing
            // carriage return stays on the last token.
            string[] strData_R = p_strRawData.Split(new char[] {' ',' '}, StringSplitOptions.RemoveEmptyEntries);


            // At least nine tokens are needed because the loop below reads up to index 8.
            if (strData_R == null || strData_R.Length < 9)
            {
                return lngRes;
            }
            string strTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); ;
            string m_strSampleID="";
            List<clsLIS_Device_Test_ResultVO> listResult = new List<clsLIS_Device_Test_ResultVO>();
            try
            {

                clsLIS_Device_Test_ResultVO objDeviceResultVO = null;
                objDeviceResultVO = new clsLIS_Device_Test_ResultVO();
                objDeviceResultVO.strCheck_Date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                m_strSampleID = strData_R[0];
                objDeviceResultVO.strDevice_Sample_ID = m_strSampleID.ToString().Trim();
            }
            catch
            {
                strTime = new clsGetCurrentTime().m_dtmDateTimeNow().ToString("yyyy-MM-dd HH:mm:ss");
                
                clsLIS_Device_Test_ResultVO objDeviceResultVO = null;
                objDeviceResultVO = new clsLIS_Device_Test_ResultVO();
                objDeviceResultVO.strCheck_Date = strTime.ToString().Trim();
                objDeviceResultVO.strDevice_Sample_ID = m_strSampleID.ToString().Trim(); ;
            }
            // Names are matched to token positions by order, so the order of this array must match
            // the record layout.
            string[] m_strItem = new string[] { "K", "Na", "Cl", "iCa", "pH", "AB" };
            // i - 3 maps a token index to its name: token 3 is K and token 8 is AB. Every result
            // gets the same time stamp and sample ID.
            for (int i = 3; i <= 8; i++)
            {
                clsLIS_Device_Test_ResultVO objDeviceResultVO = null;
                objDeviceResultVO = new clsLIS_Device_Test_ResultVO();
                objDeviceResultVO.strCheck_Date = strTime.ToString().Trim();
                objDeviceResultVO.strDevice_Sample_ID = m_strSampleID.ToString().Trim(); ;
                objDeviceResultVO.strDevice_Check_Item_Name = m_strItem[i - 3];
                // Trim also removes the carriage return left on the last token.
                objDeviceResultVO.strResult = strData_R[i].Trim();
                listResult.Add(objDeviceResultVO);
            }
            if (listResult.Count > 0)
            {
                p_DeviceResultArr = new clsLIS_Device_Test_ResultVO[listResult.Count];
                for (int i = 0; i < listResult.Count; i++)
                {
                    // Writes one warning log entry per result copied, such as "9.0" for the first.
                    m_objLogger.Log2FileWarn("9." + i);
                    p_DeviceResultArr[i] = listResult[i];
                }                
            }
            // Returns 1 once results are filled; the early exits above return 0 with a null result
            // array.
            return 1;
        }
        #endregion
    }
}
