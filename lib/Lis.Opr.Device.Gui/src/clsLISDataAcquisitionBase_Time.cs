using System;
using System.Text;

namespace jalmeDor.Lis.Opr.Device.Gui
{
    /// <summary>
    /// 仪器数据采集基类(串口,按时间分包)
    /// For instruments that send a record with no end marker: received text is held, and when no
    /// more text arrives within m_objShortTimer.Interval the held text goes on as one chunk to
    /// m_lngHandleRawData.
    /// </summary>
    public abstract class clsLISDataAcquisitionBase_Time : clsLISDataAcquisitionBase
    {
        /// <summary>
        /// 短定时器,用来分包的延时(毫秒)
        /// </summary>
        protected System.Timers.Timer m_objShortTimer = new System.Timers.Timer(1000);

        private StringBuilder m_sbTimeHolder = new StringBuilder();
        private readonly object m_objLock = new object();

        public clsLISDataAcquisitionBase_Time()
        {
            m_objShortTimer.AutoReset = false;
            m_objShortTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_mthShortTimer_Elapsed);
        }

        /// <summary>
        /// 收到数据先缓存,并重新计时
        /// </summary>
        protected override void m_mthDataArrived(string p_strRawData)
        {
            lock (m_objLock)
            {
                m_sbTimeHolder.Append(p_strRawData);
                m_objShortTimer.Stop();
                m_objShortTimer.Start();
            }
        }

        private void m_mthShortTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            string strData = null;
            lock (m_objLock)
            {
                strData = m_sbTimeHolder.ToString();
                m_sbTimeHolder.Length = 0;
            }
            if (strData.Length == 0)
            {
                return;
            }
            try
            {
                m_lngHandleRawData(strData);
            }
            catch (Exception objEx)
            {
                m_objBaseLogger.LogError(objEx);
            }
        }

        public override void m_mthClose()
        {
            m_objShortTimer.Stop();
            base.m_mthClose();
        }
    }
}
