using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 业务模块中仪器基本信息表VO
    /// </summary>
    [Serializable]
    public class clsLisDeviceSerialSetUp_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 串口号
        /// </summary>
        public string m_strCOMNO_CHR;
        /// <summary>
        /// 波特率(1200 2400 4800 9600 14400 19200 可变可选)
        /// </summary>
        public string m_strBAULRATE_CHR;
        /// <summary>
        /// 数据位(7 8)
        /// </summary>
        public string m_strDATABIT_CHR;
        /// <summary>
        /// 停止位(0 1 2)
        /// </summary>
        public string m_strSTOPBIT_CHR;
        /// <summary>
        /// 校验(0 无 1 奇校验 2 偶校验)
        /// </summary>
        public string m_strPARITY_CHR;
        /// <summary>
        /// rts信号有效情况(0无 1手动控制)
        /// </summary>
        public string m_strFLOWCONTROL_CHR;
        /// <summary>
        /// 接受缓冲区
        /// </summary>
        public string m_strRECEIVEBUFFER_CHR;
        /// <summary>
        /// 发送缓冲区
        /// </summary>
        public string m_strSENDBUFFER_CHR;
        /// <summary>
        /// 双向 发送请求命令帧(0 自动启动的 )
        /// </summary>
        public string m_strSENDCOMMAND_CHR;
        /// <summary>
        /// 双向 发送请求命令帧(0 自动启动的 )
        /// </summary>
        public string m_strSENDCOMMANDINTERNAL_CHR;

        /// <summary>
        /// The library name pairs with m_strDATAANALYSISNAMESPACE_VCHR below. Both are text, and
        /// nothing here checks that they match.
        /// </summary>
        public string m_strDATAANALYSISDLL_VCHR;
        /// <summary>
        /// 数据解析类空间
        /// </summary>
        public string m_strDATAANALYSISNAMESPACE_VCHR;
        /// <summary>
        /// 仪器编码id
        /// </summary>
        public string m_strDEVICE_MODEL_ID_CHR;

        /// <summary>
        /// The description is kept as loaded and is not derived from the device model ID.
        /// </summary>
        public string m_strDeviceModelDec;

        /// <summary>
        /// Held as text like the other port settings, such as a baud rate of "9600". It must be
        /// converted before it can drive a port, and nothing here limits its values.
        /// </summary>
        public string m_strIs_Enable_DTR;
    }
}
