/*
 * Collects raw text from the UDP base class and passes it on as one packet, then reads that packet
 * as JSON into ResponseData and turns each result row of each DataItem into an LIS result value
 * object. m_strGetIntactData and m_lngDataAnalysis override hooks of
 * clsLISDataAcquisitionBase_Udp. The packet that m_strGetIntactData returns is built from
 * m_strData_Holder, and the buffer is emptied at that point. ResponseData and DataItem mirror the
 * JSON shape that DataContractJsonSerializer fills by matching property names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using jalmeDor.Lis.Opr.Device.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Device.Interface
{
    public class clsDataAnalysis_NPY009 : clsLISDataAcquisitionBase_Udp
    {
        /// <summary>
        /// 接收的資料
        /// </summary>
        private string m_strData_Holder = null;
        /// <summary>
        /// STX Start of Text
        /// </summary>
        private string m_strSTX = Convert.ToChar(0x02).ToString();
        /// <summary>
        /// ETX End of Text
        /// </summary>
        private string m_strETX = Convert.ToChar(0x03).ToString();
        /// <summary>
        /// ACK Acknowledge
        /// Acknowledges proper receipt of data transmission.
        /// </summary>
        private string m_strACK = Convert.ToChar(0x06).ToString();
        /// <summary>
        /// CR Carriage Return
        /// </summary>
        private char m_charCR = Convert.ToChar(0x0D);//#13 "\r"
        /// <summary>
        /// LF Line feed
        /// </summary>
        private char m_charLF = Convert.ToChar(0x0A);//#10  "\n"

        private clsLogText m_objLogger = new clsLogText();
        /// <summary>
        /// 將Rawdata切割成【封包】
        /// </summary>
        /// <param name="p_strRawData">Raw data</param>
        /// <returns>切割後的封包</returns>
        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            // Appending to a null string treats null as empty, so on the first call the buffer
            // simply becomes the raw chunk.
            m_strData_Holder += p_strRawData;

            // Returns null only when the buffer and the new chunk are both empty.
            if (string.IsNullOrEmpty(m_strData_Holder))
                return null;
             
            // Logs the chunk just received, not the whole buffer, with a local timestamp.
            m_objLogger.Log2FileWarn(string.Format("NPY009接受到数据【{0}】\r\n{1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), p_strRawData));

              // The whole buffer goes out as a single packet with no STX/ETX framing. Clearing it
              // afterwards means the next call starts from fresh input only.
              List<string> lstDataArr = new List<string>();
              lstDataArr.Add(m_strData_Holder);
              m_strData_Holder = string.Empty;//清空
              return lstDataArr.ToArray();

        }
        /// <summary>
        /// 資料分析
        /// </summary>
        /// <param name="p_strRawData">Data</param>
        /// <param name="p_DeviceResultArr">LIS用檢驗結果</param>
        /// <returns>0:資料分析失敗 1:資料分析成功</returns>
        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            p_DeviceResultArr = null;
            long lngRes = 0;


            #region Check
            if (string.IsNullOrEmpty(p_strRawData))
            {
                return lngRes;
            }


            ResponseData responseData = new ResponseData();

            // The deserializer throws on text that is not valid JSON, and that exception is not
            // caught here. This null check handles the JSON literal null.
            responseData = (ResponseData)JsonToObject<ResponseData>(p_strRawData);
            if (responseData == null)
            {
                return lngRes;
            }

            #endregion Check
                
            List<clsLIS_Device_Test_ResultVO> lstDeviceResultVO = new List<clsLIS_Device_Test_ResultVO>();
            clsLIS_Device_Test_ResultVO objDeviceResultVO = null;
            string sample = string.Empty;
            string time = string.Empty;
            

            for (int i = 0; i < responseData.data.Count; i++)
            {
                // Each result row is a list of strings. For example, a row such as [a, b, c, d]
                // gives item name b and result d.
                foreach (var result in responseData.data[i].results)
                {
                    sample = responseData.data[i].sample;
                    time = responseData.data[i].time;
                    objDeviceResultVO = new clsLIS_Device_Test_ResultVO();

                    // A missing sample time is replaced with the current local time, in the same
                    // format used for logging.
                    if (string.IsNullOrEmpty(time))
                    {
                        time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    objDeviceResultVO.strDevice_Sample_ID = sample;
                    objDeviceResultVO.strCheck_Date = time;
                    objDeviceResultVO.strDevice_Check_Item_Name = result[1];
                    objDeviceResultVO.strResult = result[3];
                    lstDeviceResultVO.Add(objDeviceResultVO);
                }
            }

            #region 傳回值

            // When no rows were found, the out array stays null but the method still returns 1.
            if (lstDeviceResultVO.Count > 0)
            {
                p_DeviceResultArr = lstDeviceResultVO.ToArray();
            }
            #endregion 傳回值

            lngRes = 1;
            return lngRes;
        }
        /// <summary>
        /// Json格式转换为对象
        /// </summary>
        /// <param name="jsonString">data:{...}</param>
        public static T JsonToObject<T>(string jsonString)
        {
            // Builds a new serializer for T on each call and reads the whole UTF-8 encoded string
            // from an in-memory stream.
            System.Runtime.Serialization.Json.DataContractJsonSerializer ser = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(T));
            MemoryStream ms = new MemoryStream(System.Text.UTF8Encoding.UTF8.GetBytes(jsonString));
            return (T)ser.ReadObject(ms);
        }
    }

    /// <summary>
    /// Root JSON object. Of its properties, only data is read by m_lngDataAnalysis.
    /// </summary>
    public class ResponseData
    {
        public List<DataItem> data    { get; set; }
        public string device          { get; set; }
        public string sender          { get; set; }
        public string type            { get; set; }
    }

    /// <summary>
    /// One sample record. Only sample, time and results are copied into result objects.
    /// </summary>
    public class DataItem
    {
        public string dMul            { get; set; }
        public List<List<string>> results  { get; set; }
        public string sample          { get; set; }
        public string serial          { get; set; }
        public string time            { get; set; }
        public string type            { get; set; }

    }

}
