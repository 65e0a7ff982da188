/*
 * Hosts an ActiveX wave-drawing control in a WinForms user control and feeds it from a TCP data
 * receiver. At construction it reads a selection XML into comma-separated wave and parameter ID
 * lists, then points the receiver at a server and subscribes to its parameter and wave events.
 * m_mthStart loads the draw resources with those lists, starts the drawer and then the receiver.
 * Each received event passes its Address to the drawer and is then re-raised to the host.
 * m_mthStop halts both, m_mthSetWaveform rereads the XML and restarts, and Dispose detaches from
 * the receiver and stops it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control.Receiver;

using jalmeDor.Pub.Utility;


using AxP2PWaveDrawerOcxLib;

namespace jalmeDor.Base.Control.Monitor
{
    public class ctlMonitor : UserControl
    {
        /// <summary>
        /// Empty string and 0 are the unassigned values; m_mthInitReceiver replaces them with
        /// clsPlatformConfig settings.
        /// </summary>
        private string m_strServerIP;
        private int m_intServerPort;

        /// <summary>
        /// Created with the control, so the setters below find it non-null from the start; init,
        /// start, stop and Dispose all share this one instance.
        /// </summary>
        private clsDataTcpReceiver m_objReceiver = new clsDataTcpReceiver();
        private string m_strMonitorIp = "";
        /// <summary>
        /// Filled by m_mthReadXML; each stays null when the XML has no rows of its type.
        /// </summary>
        private string _strWaveID = null;
        private string _strParmID = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel m_palMain;
        private AxP2PWaveDrawerOcx m_ctlWaveDrawer;

        public ctlMonitor()
        {
            InitializeComponent();
            m_mthReadXML();
            m_mthInitReceiver();
        }

        public string m_strMonitorID { get; set; }

        /// <summary>
        /// The setter forwards the IP to the receiver at once, and m_mthStart copies it again just
        /// before starting.
        /// </summary>
        public string m_StrMonitorIp
        {
            get { return m_strMonitorIp; }
            set
            {
                m_strMonitorIp = value;
                if (m_objReceiver != null)
                {
                    m_objReceiver.m_strDeviceIP = m_strMonitorIp;
                }
            }
        }

        /// <summary>
        /// Once assigned, this value wins over clsPlatformConfig.ServerIP when m_mthInitReceiver
        /// runs again at Load.
        /// </summary>
        public string m_StrServerIP
        {
            get { return m_strServerIP; }
            set
            {
                m_strServerIP = value;
                if (m_objReceiver != null)
                {
                    m_objReceiver.m_strServiceIP = value;
                }

            }
        }

        /// <summary>
        /// Only a value above 0 survives m_mthInitReceiver; 0 or a negative value falls back to
        /// clsPlatformConfig.ServerPort.
        /// </summary>
        public int m_IntServerPort
        {
            get { return m_intServerPort; }
            set
            {
                m_intServerPort = value;
                if (m_objReceiver != null)
                {
                    m_objReceiver.m_intServerPort = value;
                }

            }
        }

        /// <summary>
        /// Setting this does not reload the drawer; it is used at the next m_mthStart, and
        /// m_mthSetWaveform overwrites it from the XML.
        /// </summary>
        public string M_strWaveID
        {
            get { return _strWaveID; }
            set { _strWaveID = value; }
        }

        public string M_strParmID
        {
            get { return _strParmID; }
            set { _strParmID = value; }
        }

        /// <summary>
        /// Counts the non-empty comma-separated entries, so "1,,3" gives 2 and null gives 0; the
        /// count goes to LoadDrawRes with the list.
        /// </summary>
        private int intWaveCount
        {
            get
            {
                if (string.IsNullOrEmpty(_strWaveID))
                {
                    return 0;
                }
                string[] objStrArr = _strWaveID.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (objStrArr != null)
                {
                    return objStrArr.Length;
                }
                return 0;
            }
        }

        private int intParmCount
        {
            get
            {
                if (string.IsNullOrEmpty(_strParmID))
                {
                    return 0;
                }
                string[] objStrArr = _strParmID.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (objStrArr != null)
                {
                    return objStrArr.Length;
                }
                return 0;

            }
        }

        /// <summary>
        /// These are public delegate fields and are null until a host assigns a handler.
        /// </summary>
        public EventHandler<DataReceivedEventArgs> OnParamDataReceived;
        public EventHandler<DataReceivedEventArgs> OnWaveDataReceived;

        /// <summary>
        /// Runs after the host has had a chance to set the server properties, so their values reach
        /// the receiver.
        /// </summary>
        private void ctlMonitor_Load(object sender, EventArgs e)
        {
            m_mthInitReceiver();
        }

        /// <summary>
        /// 初始化实时数据客户端（C#版）
        /// </summary>
        private void m_mthInitReceiver()
        {
            // This runs from both the constructor and Load. A server IP or port assigned through
            // the properties is kept; only what was not assigned comes from clsPlatformConfig.
            m_objReceiver.m_strServiceIP = string.IsNullOrEmpty(m_strServerIP) ? clsPlatformConfig.ServerIP : m_strServerIP;
            m_objReceiver.m_intServerPort = m_intServerPort > 0 ? m_intServerPort : clsPlatformConfig.ServerPort;
            // Removing before adding leaves one subscription per handler even though this method
            // runs twice; removing a handler that is not attached does nothing.
            m_objReceiver.OnParamDataReceived -= new EventHandler<DataReceivedEventArgs>(m_mthOnParamDataReceived);
            m_objReceiver.OnWaveDataReceived -= new EventHandler<DataReceivedEventArgs>(m_mthOnWaveDataReceived);
            m_objReceiver.OnParamDataReceived += new EventHandler<DataReceivedEventArgs>(m_mthOnParamDataReceived);
            m_objReceiver.OnWaveDataReceived += new EventHandler<DataReceivedEventArgs>(m_mthOnWaveDataReceived);
        }

        /// <summary>
        /// 处理实时数值数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthOnParamDataReceived(object sender, DataReceivedEventArgs e)
        {
            // The drawer receives the data before the host's handler; both event kinds feed the
            // same TransMonData call.
            PushDrawData((ulong)e.Address);

            if (OnParamDataReceived != null)
            {
                OnParamDataReceived(this, e);
            }
        }
        /// <summary>
        /// 实时波形数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthOnWaveDataReceived(object sender, DataReceivedEventArgs e)
        {
            PushDrawData((ulong)e.Address);

            if (OnWaveDataReceived != null)
            {
                OnWaveDataReceived(this, e);
            }
        }

        /// <summary>
        /// 设置波形绘图控件
        /// </summary>
        private void m_mthInitWaveDrawer()
        {
            // The resource files are looked up in a DataCapture folder under the executable's
            // directory, and the ID lists must already be filled.
            String strPath = Application.StartupPath + "\\DataCapture";
            m_ctlWaveDrawer.LoadDrawRes(strPath + "\\Base.Control.Monitor.Title_res.xml", strPath + "\\Base.Control.Monitor.Wave_res.xml", strPath + "\\Base.Control.Monitor.Param_res.xml", _strParmID, intParmCount, _strWaveID, intWaveCount);
            m_ctlWaveDrawer.SetParamTitleFont("微软雅黑", 9);
            m_ctlWaveDrawer.SetWaveTitleFont("微软雅黑", 9);
            // The drawer is docked to fill the panel, so this paints the background over its
            // current bounds.
            m_ctlWaveDrawer.DrawBackground(this.m_ctlWaveDrawer.Location.X, this.m_ctlWaveDrawer.Location.Y, this.m_ctlWaveDrawer.Size.Width, this.m_ctlWaveDrawer.Size.Height);

        }

        /// <summary>
        /// 启动波形绘图
        /// </summary>
        public void m_mthStartDrawer()
        {
            // Initialize is called before StartUp on each start.
            m_ctlWaveDrawer.Initialize();
            m_ctlWaveDrawer.StartUp();


        }

        public void PushDrawData(UInt64 address)
        {
            m_ctlWaveDrawer.TransMonData(address);
        }

        /// <summary>
        /// 启动监护
        /// </summary>
        public void m_mthStart()
        {
            // The drawer is set up and running before the receiver starts, so the first data
            // received already has a drawer to go to.
            m_mthInitWaveDrawer();

            m_mthStartDrawer();

            // Reapplied here so the receiver starts with the latest monitor IP.
            m_objReceiver.m_strDeviceIP = m_strMonitorIp;
            m_objReceiver.m_mthStart();

        }

        /// <summary>
        /// 停止监护
        /// </summary>
        public void m_mthStop()
        {
            // The drawer stops before the receiver, and m_mthStart can be called again afterwards.
            m_ctlWaveDrawer.Stop();
            m_objReceiver.m_mthStop();

        }

        public void m_mthSetWaveform()
        {
            // Rereads the selection and loads the resources, then restarts; m_mthStart loads the
            // same resources again through m_mthInitWaveDrawer.
            m_mthReadXML();
            String strPath = Application.StartupPath + "\\DataCapture";
            m_ctlWaveDrawer.LoadDrawRes(strPath + "\\Base.Control.Monitor.Title_res.xml", strPath + "\\Base.Control.Monitor.Wave_res.xml", strPath + "\\Base.Control.Monitor.Param_res.xml", _strParmID, intParmCount, _strWaveID, intWaveCount);
            m_mthStop();
            m_mthStart();
        }

        /// <summary>
        /// 读取显示的波形和数值
        /// </summary>
        private void m_mthReadXML()
        {
            // Resetting first means a type with no rows ends up null with a count of 0.
            _strWaveID = null;
            _strParmID = null;
            String strXmlPath = Application.StartupPath + "\\DataCapture\\Base.Control.Select.xml";
            DataTable objTable = clsXmlConverter.XmlFileToDataTable(strXmlPath);
            if (objTable != null)
            {
                DataView objView = objTable.DefaultView;
                // Rows with type 1 are joined by their trimmed id. For example, ids " 5 " and "7"
                // give "5,7,", which is trimmed to "5,7"; the first concatenation onto null works
                // as onto an empty string.
                objView.RowFilter = "type=1";//filter(过滤)波形
                if (objView != null && objView.Count > 0)
                {
                    foreach (DataRowView objDrv in objView)
                    {
                        _strWaveID = _strWaveID + objDrv["id"].ToString().Trim() + ",";
                    }
                    _strWaveID = _strWaveID.TrimEnd(new char[] { ',' });
                }

                // The same view is reused with a new filter for the type 2 rows.
                objView.RowFilter = "type=2";//过滤数值
                if (objView != null && objView.Count > 0)
                {
                    foreach (DataRowView objDrv in objView)
                    {
                        _strParmID = _strParmID + objDrv["id"].ToString().Trim() + ",";
                    }
                    _strParmID = _strParmID.TrimEnd(new char[] { ','});
                }
               
            }
        }


         #region COMPONENT AREA
        
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The outer catch ignores any failure here, including one from base.Dispose.
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                if (disposing && m_objReceiver != null)
                {
                    // Once these handlers are removed, events from the receiver no longer reach
                    // this control or its drawer.
                    m_objReceiver.OnParamDataReceived -= new EventHandler<DataReceivedEventArgs>(m_mthOnParamDataReceived);
                    m_objReceiver.OnWaveDataReceived -= new EventHandler<DataReceivedEventArgs>(m_mthOnWaveDataReceived);
                    try
                    {
                        // A failure while stopping is ignored so that base.Dispose still runs.
                        m_objReceiver.m_mthStop();
                    }
                    catch (Exception)
                    {
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The panel fills the control and the drawer fills the panel; the ActiveX state comes from
        /// the resources, and Load is wired to ctlMonitor_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlMonitor));
            this.m_palMain = new System.Windows.Forms.Panel();
            this.m_ctlWaveDrawer = new AxP2PWaveDrawerOcx();
            this.m_palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlWaveDrawer)).BeginInit();
            this.SuspendLayout();
            // 
            // m_palMain
            // 
            this.m_palMain.Controls.Add(this.m_ctlWaveDrawer);
            this.m_palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_palMain.Location = new System.Drawing.Point(0, 0);
            this.m_palMain.Name = "m_palMain";
            this.m_palMain.Size = new System.Drawing.Size(247, 148);
            this.m_palMain.TabIndex = 0;
            // 
            // m_ctlWaveDrawer
            // 
            this.m_ctlWaveDrawer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlWaveDrawer.Enabled = true;
            this.m_ctlWaveDrawer.Location = new System.Drawing.Point(0, 0);
            this.m_ctlWaveDrawer.Name = "m_ctlWaveDrawer";
            this.m_ctlWaveDrawer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_ctlWaveDrawer.OcxState")));
            this.m_ctlWaveDrawer.Size = new System.Drawing.Size(247, 148);
            this.m_ctlWaveDrawer.TabIndex = 0;
            // 
            // ctlMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_palMain);
            this.Name = "ctlMonitor";
            this.Size = new System.Drawing.Size(247, 148);
            this.Load += new System.EventHandler(this.ctlMonitor_Load);
            this.m_palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlWaveDrawer)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
