using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data ;

/// <summary>
/// 麻醉跟踪器-VO
/// </summary>
namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// One monitoring device. Every connection setting (IP, ports, COM, baud rate, data, parity and
    /// stop bits) is a string, so users must parse and validate it. Nothing here checks that either
    /// the network or the serial fields are filled. m_strInterfaceType doubles as the alarm mode
    /// for parameter setters, with values 1 and 2.
    /// </summary>
    [Serializable]
	/// <summary>
	/// 设备实体
	/// </summary>
    public class clsDevice : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 设备ID
        /// </summary>
       public string m_strDeviceID;
        /// <summary>
        /// 类别ID
        /// </summary>
        public string m_strTypeID;
        /// <summary>
        /// 类别名称
        /// </summary>
        public string m_strTypeName;
        /// <summary>
        /// 设备编号
        /// </summary>
       public string m_strNumber;
        /// <summary>
        /// 型号名称
        /// </summary>
       public string m_strModelName;
        /// <summary>
        /// 型号ID
        /// </summary>
       public string m_strModelID;
        /// <summary>
        /// 驱动类型
        /// </summary>
       public string m_strDriver;
        /// <summary>
        /// 接口类型，参数设定器是报警方式（1模拟量，2数字量）
        /// </summary>
       public string m_strInterfaceType;
        /// <summary>
        /// IP地址
        /// </summary>
       public string m_strIP;
        /// <summary>
        /// 端口
        /// </summary>
       public string m_strPort;
        /// <summary>
        /// 本地端口号
        /// </summary>
       public string m_strLocalPort;
        /// <summary>
        /// 串口
        /// </summary>
       public string m_strCom;
        /// <summary>
        /// 波特率
        /// </summary>
       public string m_strBaudRate;
        /// <summary>
        /// 数据位
        /// </summary>
       public string m_strDataBit;
        /// <summary>
        /// 奇偶校验
        /// </summary>
       public string m_strParityBit;
        /// <summary>
        /// 停止位
        /// </summary>
        public string m_strStopBit;
        /// <summary>
        /// 厂家
        /// </summary>
       public string m_strManufacturer;
        /// <summary>
        /// 厂家名称
        /// </summary>
        public string m_strDeviceName;
    }
}
