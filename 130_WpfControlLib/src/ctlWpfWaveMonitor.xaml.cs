/*
 * Hosts a wave drawer control in the winhost element and logs failures rather than throwing.
 * m_mthShowData builds a new drawer on each call. m_mthClearData relies on that drawer existing.
 */
using System;
using System.Windows.Controls;

namespace WpfControlLib
{

    /// <summary>
    /// ctlWpfWaveMonitor.xaml 的互動邏輯
    /// </summary>
    public partial class ctlWpfWaveMonitor : UserControl
    {

        /// <summary>
        /// Null until m_mthShowData constructs a drawer.
        /// </summary>
        private jalmeDor.ICU.WaveDrawerControl.ctlICUWaveDrawer ctlWaveMonitor_A;

        public ctlWpfWaveMonitor()
        {
            this.InitializeComponent();
        }

        public void m_mthShowData(string strRegisterID)
        {
            try
            {
                // Each call replaces the drawer the previous call placed in winhost.
                ctlWaveMonitor_A = new jalmeDor.ICU.WaveDrawerControl.ctlICUWaveDrawer();
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex.Message + "\n" + ex.StackTrace);
                // If construction fails, the field and the host content keep their previous
                // values.
                return;
            }
            ctlWaveMonitor_A.Width = 1000;
            ctlWaveMonitor_A.Height = 450;
            this.winhost.Child = ctlWaveMonitor_A;
            // Loading is guarded separately, so a failed load is logged and the new drawer stays
            // displayed.
            try
            {
                ctlWaveMonitor_A.m_mthShowData(strRegisterID);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex.Message + "\n" + ex.StackTrace);
            }
        }

        public void m_mthClearData()
        {
            // Call m_mthShowData first, because this method does not check the field for null.
            ctlWaveMonitor_A.m_StrMonitorIp = "";
            ctlWaveMonitor_A.m_mthStop();
        }
    }
}
