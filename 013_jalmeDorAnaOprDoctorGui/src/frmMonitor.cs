/*
 * Hosts the waveform-drawing ActiveX control as a document pane with a settings button.
 * m_strMonitorIP stores the monitor address write-only, and closing the form goes through
 * m_mthStop.
 */
#region

using System;
using System.Windows.Forms;
using jalmeDor.Ana.Control.Gui;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.ValueObject;

#endregion

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public partial class frmMonitor : jalmeDor.Ana.Control.Docking.DockContent, IOperatingView, IMonitorView
    {
        private string m_monitorIP;

        public frmMonitor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only: the value is kept in m_monitorIP and can't be read back through this
        /// property.
        /// </summary>
        public string m_strMonitorIP
        { 
            set
            {
                this.m_monitorIP = value;
            }
        }

        public void m_mthStart()
        { 
            
        }

        public void m_mthStop()
        { 
            
        }

        private void frmMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stop runs on every close attempt, even when another FormClosing handler later
            // cancels the close.
            this.m_mthStop();
        }

        private void frmMonitor_Load(object sender, EventArgs e)
        { 
            
        }

        private void m_cmdSetting_Click(object sender, EventArgs e)
        { 
            
        }

        #region IOperatingView 成员

        public event OperationEventHandler<OperationEventArgs> OperationChanged;

        public void m_mthSetOperation(clsOperation objOperation)
        {
        }

        #endregion
    }
}
