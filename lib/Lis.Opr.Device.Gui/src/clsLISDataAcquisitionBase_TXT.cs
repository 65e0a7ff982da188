using System;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.Device.Gui
{
    /// <summary>
    /// 仪器数据采集基类(读仪器结果文件)
    /// Set up from clsLIS_Equip_DB_ConfigVO: strONLINE_DNS_VCHR is the folder the instrument writes
    /// its result files to (m_strFilePath); in automatic work mode (strWORK_MODULE_CHR "01")
    /// m_lngWorkByAuto runs every m_objWorkTimer.Interval milliseconds, otherwise the caller runs it.
    /// </summary>
    public abstract class clsLISDataAcquisitionBase_TXT : clsLISDataAcquisitionBase
    {
        /// <summary>
        /// 结果文件目录
        /// </summary>
        protected string m_strFilePath = null;

        /// <summary>
        /// 自动工作定时器
        /// </summary>
        protected System.Timers.Timer m_objWorkTimer = new System.Timers.Timer(10000);

        public clsLISDataAcquisitionBase_TXT()
        {
            m_objWorkTimer.AutoReset = false;
            m_objWorkTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_mthWorkTimer_Elapsed);
        }

        /// <summary>
        /// 读取目录中的结果文件并入库
        /// </summary>
        /// <returns>大于0成功</returns>
        public virtual long m_lngWorkByAuto()
        {
            return 0;
        }

        /// <summary>
        /// 按仪器设置准备读文件;自动模式时开始定时读取
        /// </summary>
        /// <returns>1 成功,其他失败</returns>
        public override long m_lngOpen(clsLIS_Equip_Base p_objConfig)
        {
            clsLIS_Equip_DB_ConfigVO objConfig = p_objConfig as clsLIS_Equip_DB_ConfigVO;
            if (objConfig == null)
            {
                return -1;
            }
            m_mthClose();
            m_strDeviceID = objConfig.strLIS_Instrument_ID;
            m_strFilePath = objConfig.strONLINE_DNS_VCHR;
            if ((objConfig.strWORK_MODULE_CHR ?? "").Trim() == "01")
            {
                m_objWorkTimer.Start();
            }
            return 1;
        }

        public override void m_mthClose()
        {
            m_objWorkTimer.Stop();
        }

        private void m_mthWorkTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                m_lngWorkByAuto();
            }
            catch (Exception objEx)
            {
                m_objBaseLogger.LogError(objEx);
            }
            finally
            {
                m_objWorkTimer.Start();
            }
        }

        /// <summary>
        /// 读文件方式不从串口取数据
        /// </summary>
        protected override string[] m_strGetIntactData(string p_strRawData)
        {
            return null;
        }

        protected override long m_lngDataAnalysis(string p_strRawData, out clsLIS_Device_Test_ResultVO[] p_DeviceResultArr)
        {
            p_DeviceResultArr = null;
            return 0;
        }
    }
}
