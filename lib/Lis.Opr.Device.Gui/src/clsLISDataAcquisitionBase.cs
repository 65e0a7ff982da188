using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Threading;
using jalmeDor.Base.HRPService;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Opr.Device.Gui
{
    /// <summary>
    /// 仪器数据采集基类(串口)
    /// Each instrument class (jalmeDor.Lis.Device.Interface.*, loaded by the dll and class name of
    /// its device row: strData_Analysis_DLL / strData_Analysis_Namespace) derives from this class or
    /// one of its transport variants (_Time, _Socket, _Socket_split, _Udp, _DB, _TXT).
    /// Received text goes through m_lngHandleRawData: the instrument class cuts it into whole
    /// messages (m_strGetIntactData), turns each message into result rows (m_lngDataAnalysis), and
    /// the rows are stored by m_lngDataProcess in LIS_DEVICE_TEST_RESULT.
    /// This class itself reads a serial port set up from clsLIS_Equip_ConfigVO.
    /// </summary>
    public abstract class clsLISDataAcquisitionBase
    {
        #region 变量
        /// <summary>
        /// 串口
        /// </summary>
        protected SerialPort m_objSerialPort = null;
        /// <summary>
        /// 仪器ID(strLIS_Instrument_ID),写入结果行的device_id_chr
        /// </summary>
        public string m_strDeviceID = null;
        /// <summary>
        /// 仪器项目代码与项目名称对照(m_strConvertItem 使用),由装载仪器的程序设置
        /// </summary>
        public clsDeviceItemNameItemNO[] m_objItemNameArr = null;
        /// <summary>
        /// 仪器项目结果值转换(m_strConvertValue 使用),由装载仪器的程序设置
        /// </summary>
        public clsDeviceItemValueConvert_VO[] m_objValueConvertArr = null;

        protected clsLogText m_objBaseLogger = new clsLogText();
        #endregion

        #region 由仪器类实现
        /// <summary>
        /// 从收到的数据中取出完整的消息;没有完整消息时返回null
        /// </summary>
        protected abstract string[] m_strGetIntactData(string p_strRawData);

        /// <summary>
        /// 把一条完整消息解析为结果行
        /// </summary>
        protected abstract long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr);
        #endregion

        #region 打开/关闭
        /// <summary>
        /// 按仪器设置打开串口(clsLIS_Equip_ConfigVO)
        /// </summary>
        /// <returns>1 成功,其他失败</returns>
        public virtual long m_lngOpen(clsLIS_Equip_Base p_objConfig)
        {
            clsLIS_Equip_ConfigVO objConfig = p_objConfig as clsLIS_Equip_ConfigVO;
            if (objConfig == null)
            {
                return -1;
            }
            m_strDeviceID = objConfig.strLIS_Instrument_ID;
            try
            {
                m_mthClose();
                m_objSerialPort = m_objCreateSerialPort(objConfig);
                m_objSerialPort.Open();
                // A reading thread rather than the DataReceived event, which Mono does not raise.
                Thread thrRead = new Thread(new ParameterizedThreadStart(m_mthSerialReadLoop));
                thrRead.IsBackground = true;
                thrRead.Start(m_objSerialPort);
                return 1;
            }
            catch (Exception objEx)
            {
                m_objBaseLogger.LogError(objEx);
                return -1;
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public virtual void m_mthClose()
        {
            if (m_objSerialPort != null)
            {
                try
                {
                    if (m_objSerialPort.IsOpen)
                    {
                        m_objSerialPort.Close();
                    }
                    m_objSerialPort.Dispose();
                }
                catch (Exception objEx)
                {
                    m_objBaseLogger.LogError(objEx);
                }
                m_objSerialPort = null;
            }
        }

        /// <summary>
        /// 串口参数都以文本保存:串口号("COM1"或"1"),波特率,数据位,停止位(1 2 1.5),
        /// 校验(0 无 1 奇 2 偶),流控(1 RTS),DTR(1 有效),缓冲区大小
        /// </summary>
        private static SerialPort m_objCreateSerialPort(clsLIS_Equip_ConfigVO p_objConfig)
        {
            SerialPort objPort = new SerialPort();
            string strCom = (p_objConfig.strCOM_No ?? "").Trim();
            int intTemp;
            if (int.TryParse(strCom, out intTemp))
            {
                strCom = "COM" + intTemp.ToString();
            }
            objPort.PortName = strCom;
            if (int.TryParse(p_objConfig.strBaud_Rate, out intTemp) && intTemp > 0)
            {
                objPort.BaudRate = intTemp;
            }
            if (int.TryParse(p_objConfig.strData_Bit, out intTemp) && intTemp >= 5 && intTemp <= 8)
            {
                objPort.DataBits = intTemp;
            }
            string strStop = (p_objConfig.strStop_Bit ?? "").Trim();
            if (strStop == "2")
            {
                objPort.StopBits = StopBits.Two;
            }
            else if (strStop == "1.5")
            {
                objPort.StopBits = StopBits.OnePointFive;
            }
            else
            {
                objPort.StopBits = StopBits.One;
            }
            if (int.TryParse(p_objConfig.strParity, out intTemp) && intTemp >= 0 && intTemp <= 4)
            {
                objPort.Parity = (Parity)intTemp;
            }
            objPort.RtsEnable = (p_objConfig.strFlow_Control ?? "").Trim() == "1";
            objPort.DtrEnable = (p_objConfig.m_strIs_Enable_DTR ?? "").Trim() == "1";
            if (int.TryParse(p_objConfig.strReceive_Buffer, out intTemp) && intTemp > 0)
            {
                objPort.ReadBufferSize = intTemp;
            }
            if (int.TryParse(p_objConfig.strSend_Buffer, out intTemp) && intTemp > 0)
            {
                objPort.WriteBufferSize = intTemp;
            }
            objPort.Encoding = Encoding.Default;
            return objPort;
        }

        private void m_mthSerialReadLoop(object p_objPort)
        {
            SerialPort objPort = (SerialPort)p_objPort;
            Decoder objDecoder = objPort.Encoding.GetDecoder();
            byte[] bytBuffer = new byte[4096];
            char[] chrBuffer = new char[objPort.Encoding.GetMaxCharCount(bytBuffer.Length)];
            while (objPort.IsOpen)
            {
                int intRead = 0;
                try
                {
                    intRead = objPort.BaseStream.Read(bytBuffer, 0, bytBuffer.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception objEx)
                {
                    if (objPort.IsOpen)
                    {
                        m_objBaseLogger.LogError(objEx);
                    }
                    break;
                }
                if (intRead <= 0)
                {
                    Thread.Sleep(50);
                    continue;
                }
                int intChars = objDecoder.GetChars(bytBuffer, 0, intRead, chrBuffer, 0);
                if (intChars == 0)
                {
                    continue;
                }
                try
                {
                    m_mthDataArrived(new string(chrBuffer, 0, intChars));
                }
                catch (Exception objEx)
                {
                    m_objBaseLogger.LogError(objEx);
                }
            }
        }

        /// <summary>
        /// 串口收到数据;_Time 先缓存,到时再处理
        /// </summary>
        protected virtual void m_mthDataArrived(string p_strRawData)
        {
            m_lngHandleRawData(p_strRawData);
        }
        #endregion

        #region 数据处理
        /// <summary>
        /// 处理收到的数据:取完整消息,解析,入库
        /// </summary>
        /// <returns>最后一次入库的结果;没有结果行时为0</returns>
        public long m_lngHandleRawData(string p_strRawData)
        {
            long lngRes = 0;
            string[] strIntactArr = m_strGetIntactData(p_strRawData);
            if (strIntactArr == null)
            {
                return lngRes;
            }
            for (int i = 0; i < strIntactArr.Length; i++)
            {
                clsLIS_Device_Test_ResultVO[] objResultArr = null;
                m_lngDataAnalysis(strIntactArr[i], out objResultArr);
                // The parsers' own return codes differ (some give 0 on success), so the rows
                // decide whether there is something to store.
                if (objResultArr != null && objResultArr.Length > 0)
                {
                    lngRes = m_lngDataProcess(objResultArr);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 从缓存数据中截取以p_strSTX开始,以p_strETX结束的完整数据(含前后标志)。
        /// p_intIndex 返回已处理到的位置(最后一条完整数据结束标志之后),其前的数据(包括第一条之前的杂数据)
        /// 可以丢弃,其后不完整的数据留待下次;没有完整数据时为0,返回null。
        /// </summary>
        protected string[] m_strGetIntactData(string p_strRawData, string p_strSTX, string p_strETX, out int p_intIndex)
        {
            p_intIndex = 0;
            if (string.IsNullOrEmpty(p_strRawData) || string.IsNullOrEmpty(p_strETX))
            {
                return null;
            }
            if (p_strSTX == null)
            {
                p_strSTX = string.Empty;
            }
            List<string> lstData = new List<string>();
            int intStart = p_strRawData.IndexOf(p_strSTX, StringComparison.Ordinal);
            while (intStart >= 0)
            {
                int intEnd = p_strRawData.IndexOf(p_strETX, intStart + p_strSTX.Length, StringComparison.Ordinal);
                if (intEnd < 0)
                {
                    break;
                }
                int intNext = intEnd + p_strETX.Length;
                lstData.Add(p_strRawData.Substring(intStart, intNext - intStart));
                p_intIndex = intNext;
                if (intNext >= p_strRawData.Length)
                {
                    break;
                }
                intStart = p_strRawData.IndexOf(p_strSTX, intNext, StringComparison.Ordinal);
            }
            if (lstData.Count > 0)
            {
                return lstData.ToArray();
            }
            return null;
        }

        /// <summary>
        /// 向串口发送数据(应答)
        /// </summary>
        protected void m_mthSend(string p_strData)
        {
            if (string.IsNullOrEmpty(p_strData))
            {
                return;
            }
            try
            {
                if (m_objSerialPort != null && m_objSerialPort.IsOpen)
                {
                    m_objSerialPort.Write(p_strData);
                }
            }
            catch (Exception objEx)
            {
                m_objBaseLogger.LogError(objEx);
            }
        }

        /// <summary>
        /// 仪器项目代码转换为仪器项目名称;没有对照时原样返回
        /// </summary>
        protected string m_strConvertItem(string p_strDeviceItem)
        {
            if (p_strDeviceItem == null || m_objItemNameArr == null)
            {
                return p_strDeviceItem;
            }
            string strItem = p_strDeviceItem.Trim();
            for (int i = 0; i < m_objItemNameArr.Length; i++)
            {
                if (m_objItemNameArr[i] != null && m_objItemNameArr[i].m_strDeviceItemNO != null
                    && m_objItemNameArr[i].m_strDeviceItemNO.Trim() == strItem)
                {
                    return m_objItemNameArr[i].m_strDeviceItemName;
                }
            }
            return p_strDeviceItem;
        }

        /// <summary>
        /// 按项目转换结果值;没有对照时原样返回
        /// </summary>
        protected string m_strConvertValue(string p_strDeviceItemName, string p_strValue)
        {
            if (p_strValue == null || m_objValueConvertArr == null)
            {
                return p_strValue;
            }
            string strItem = (p_strDeviceItemName ?? "").Trim();
            string strValue = p_strValue.Trim();
            for (int i = 0; i < m_objValueConvertArr.Length; i++)
            {
                clsDeviceItemValueConvert_VO objConvert = m_objValueConvertArr[i];
                if (objConvert != null && (objConvert.m_strDeviceItemName ?? "").Trim() == strItem
                    && (objConvert.m_strDeviceItemValue ?? "").Trim() == strValue)
                {
                    return objConvert.m_strDeviceConvertValue;
                }
            }
            return p_strValue;
        }

        /// <summary>
        /// 仪器结果入库(LIS_DEVICE_TEST_RESULT),处理状态pstatus_int为0(未处理)
        /// </summary>
        /// <returns>1 全部成功,其他失败</returns>
        protected long m_lngDataProcess(clsLIS_Device_Test_ResultVO[] p_objResultArr)
        {
            if (p_objResultArr == null || p_objResultArr.Length == 0)
            {
                return 0;
            }
            string strSQL = @"insert into lis_device_test_result
  (device_id_chr, check_dat, device_sample_id_chr, device_check_item_name_vchr, result_vchr,
   unit_vchr, refrange_vchr, min_val_dec, max_val_dec, abnormal_flag_cha, pstatus_int,
   is_graph_result_num, graph_format_name_vchr, graph_img)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, ?, ?, ?)";
            long lngRes = 1;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                for (int i = 0; i < p_objResultArr.Length; i++)
                {
                    clsLIS_Device_Test_ResultVO objResult = p_objResultArr[i];
                    if (objResult == null)
                    {
                        continue;
                    }
                    if (string.IsNullOrEmpty(objResult.strDevice_ID))
                    {
                        objResult.strDevice_ID = m_strDeviceID;
                    }
                    IDataParameter[] objParamArr = null;
                    objHRPSvc.CreateDatabaseParameter(13, out objParamArr);
                    objParamArr[0].Value = objResult.strDevice_ID;
                    objParamArr[1].Value = m_objToDate(objResult.strCheck_Date);
                    objParamArr[2].Value = objResult.strDevice_Sample_ID;
                    objParamArr[3].Value = objResult.strDevice_Check_Item_Name;
                    objParamArr[4].Value = objResult.strResult;
                    objParamArr[5].Value = objResult.strUnit;
                    objParamArr[6].Value = objResult.strRefRange;
                    objParamArr[7].Value = m_objToDecimal(objResult.strMinVal);
                    objParamArr[8].Value = m_objToDecimal(objResult.strMaxVal);
                    objParamArr[9].Value = objResult.strAbnormal_Flag;
                    objParamArr[10].Value = objResult.intIsGraphResult;
                    objParamArr[11].Value = objResult.strGraphFormatName;
                    objParamArr[12].Value = objResult.bytGraph;
                    long lngAffected = 0;
                    long lngTemp = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngAffected, objParamArr);
                    if (lngTemp <= 0)
                    {
                        lngRes = lngTemp;
                    }
                }
            }
            catch (Exception objEx)
            {
                m_objBaseLogger.LogError(objEx);
                lngRes = -1;
            }
            return lngRes;
        }

        private static object m_objToDate(string p_strDate)
        {
            DateTime dtmTemp;
            if (!string.IsNullOrEmpty(p_strDate) && DateTime.TryParse(p_strDate.Trim(), out dtmTemp))
            {
                return dtmTemp;
            }
            return DBNull.Value;
        }

        private static object m_objToDecimal(string p_strValue)
        {
            decimal decTemp;
            if (!string.IsNullOrEmpty(p_strValue) && decimal.TryParse(p_strValue.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out decTemp))
            {
                return decTemp;
            }
            return DBNull.Value;
        }
        #endregion
    }
}
