/*
 * Shows a patient's latest temperature, pulse, respiration and blood pressure, each with its check
 * time, in a fixed four-row list. m_mthShowData resets the result and time cells to "--" and then
 * fetches an XML string for the registration ID, either directly on the calling thread or on a
 * BackgroundWorker when m_BlnIsAsyncGetData is set. m_mthSetDataToGUI parses the string and fills
 * the rows. In async mode, two fields track the latest request and the one in progress, so a
 * request made while the worker is busy replaces the pending one. Read-only properties expose each
 * row's result text by position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Control.Share
{
    /// <summary>
    /// 病人生命体征状态
    /// </summary>
    public class ctlPatientVitalSigns : ctlShareControlBase
    {
        /// <summary>
        /// Read on each m_mthShowData call to choose between a synchronous fetch and a
        /// BackgroundWorker fetch.
        /// </summary>
        private bool m_blnIsAsyncGetData;   //是否异步获取资料
        private System.ComponentModel.IContainer components;
        private ListView m_lsvData;
        private ColumnHeader m_clmDesc;
        private ColumnHeader m_clmNum;
        private ColumnHeader m_clmCheckTime;
        private jalmeDor.Med.Control.GradientPanel gradientPanel1;
        private ImageList m_imlForLVRow;     
        private Label label2;
        private Label label1;               
        private System.ComponentModel.BackgroundWorker m_bgwGetData;
        /// <summary>
        /// The registration ID from the latest m_mthShowData call, whether or not a fetch for it
        /// has started.
        /// </summary>
        private string m_strRequestedRegisterID;
        /// <summary>
        /// The registration ID the BackgroundWorker is currently fetching; compared with
        /// m_strRequestedRegisterID when a fetch completes.
        /// </summary>
        private string m_strFetchingRegisterID;

        /// <summary>
        /// 病人生命体征状态
        /// </summary>
        public ctlPatientVitalSigns()
        {
            InitializeComponent();
        }

        #region 属性设置

        /// <summary>
        /// 数据列表的字体
        /// </summary>
        [Category("Custom"), Description("数据列表字体")]
        public Font m_FntFontOfListView
        {
            // The appearance properties in this region pass straight through to the inner
            // ListView, so designer settings apply to it directly.
            get
            {
                return this.m_lsvData.Font;
            }
            set
            {
                this.m_lsvData.Font = value;
            }
        }

        /// <summary>
        /// 数据列表的视图样式
        /// </summary>
        [Category("Custom"), Description("数据列表视图样式")]
        public View m_VieViewOfListView
        {
            get
            {
                return this.m_lsvData.View;
            }
            set
            {
                this.m_lsvData.View = value;
            }
        }

        /// <summary>
        /// 是否显示数据列表中每行数据及每列数据之间的网格线。仅在“详细信息”视图中显示
        /// </summary>
        [Category("Custom"), Description("数据列表是否显示网格线，仅在“详细信息”视图中显示")]
        public bool m_BlnShowGridLines
        {
            get
            {
                return this.m_lsvData.GridLines;
            }
            set
            {
                this.m_lsvData.GridLines = value;
            }
        }

        /// <summary>
        /// 数据列表的边框样式
        /// </summary>
        [Category("Custom"), Description("数据列表的边框样式")]
        public BorderStyle m_StyBorderStyleOfListView
        {
            get
            {
                return this.m_lsvData.BorderStyle;
            }
            set
            {
                this.m_lsvData.BorderStyle = value;
            }
        }

        /// <summary>
        /// 数据列表的背景颜色
        /// </summary>
        [Category("Custom"), Description("数据列表的背景颜色")]
        public Color m_ClrBackColorOfListView
        {
            get
            {
                return this.m_lsvData.BackColor;
            }
            set
            {
                this.m_lsvData.BackColor = value;
            }
        }

        /// <summary>
        /// 是否异步获取数据。如设置为true，将另起一线程异步获取数据
        /// </summary>
        [Category("Custom"), Description("是否异步获取数据。如设置为true，将另起一线程异步获取数据")]
        public bool m_BlnIsAsyncGetData
        {
            get
            {
                return m_blnIsAsyncGetData;
            }
            set
            {
                m_blnIsAsyncGetData = value;
            }
        }
        #endregion

        #region 重写ctlShareControlBase虚拟函数
        /// <summary>
        /// 子类重写以清空自定义的数据显示列表
        /// </summary>
        public override void m_mthClearData()
        {
            for (int i = 0; i < this.m_lsvData.Items.Count; i++)
            {
                // Column 1 holds the result and column 2 the check time; the item labels in column
                // 0 stay as set in InitializeComponent.
                this.m_lsvData.Items[i].SubItems[1].Text = "--"; // 结果
                this.m_lsvData.Items[i].SubItems[2].Text = "--"; // 检测时间
            }
            base.m_mthClearData();
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        public override void m_mthShowData(string p_strRegisterID)
        {
            m_mthClearData();
            base.m_mthShowData(p_strRegisterID);
            // Recorded before the async branch so that a completing fetch can tell whether a newer
            // request has arrived.
            m_strRequestedRegisterID = p_strRegisterID;
            if (m_blnIsAsyncGetData)//异步获取数据
            {
                // A request made while the worker is still busy is started when the current
                // fetch completes, and only the latest registration's result is displayed.
                if (!m_bgwGetData.IsBusy)
                {
                    // 启动线程获取数据，代入参数：   病人注册号
                    m_strFetchingRegisterID = p_strRegisterID;
                    m_bgwGetData.RunWorkerAsync(p_strRegisterID);
                }
            }
            else
            {
                // Runs the fetch on the calling thread, which blocks the UI until the data
                // arrives.
                m_mthSetDataToGUI(m_strPatientVitalSigns(p_strRegisterID));
            }
        }

        // 获取病人生命体征数据字符串
        private string m_strPatientVitalSigns(string p_strRegisterID)
        {
            string strVitalSigns = string.Empty;
            clsGetEMRShareDataDomain objGetEMRShareDataDomain = new clsGetEMRShareDataDomain();
            // The data arrives as an XML string through the out parameter.
            objGetEMRShareDataDomain.m_lngGetPatientVitalSigns(p_strRegisterID, out strVitalSigns);
            objGetEMRShareDataDomain = null;
            return strVitalSigns;
        }
        #endregion

        #region 对外公开
        /// <summary>
        /// 获取体温
        /// </summary>
        public string m_strGetTemperature
        {
            get
            {
                // Rows are fixed by InitializeComponent as temperature, pulse, respiration and
                // blood pressure at indexes 0 to 3, so each getter returns "--" until data has
                // been loaded.
                return m_lsvData.Items[0].SubItems[1].Text;
            }
        }
        /// <summary>
        ///  ;脉搏
        /// </summary>
        public string m_strGetPulse
        {
            get
            {
                return m_lsvData.Items[1].SubItems[1].Text;
            }
        }
        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strGetRespiration
        {
            get
            {
                return m_lsvData.Items[2].SubItems[1].Text;
            }
        }
        /// <summary>
        /// 血压
        /// </summary>
        public string m_strGetBP
        {
            get
            {
                return m_lsvData.Items[3].SubItems[1].Text;
            }
        }
        #endregion

        // 读取病人生命体征数据字符串
        private void m_mthSetDataToGUI(string p_strDataXML)
        {
            try
            {
                // The parsing below writes rows 0 to 3 by index, so it proceeds only when exactly
                // the four designer rows exist.
                if (this.m_lsvData.Items.Count != 4) // 数据非法
                {
                    return;
                }

                XmlDocument xmlDoc = new XmlDocument();
                // An empty or malformed string makes LoadXml throw; the catch below then leaves
                // every row showing "--".
                xmlDoc.LoadXml(p_strDataXML);
                if (xmlDoc != null)
                {
                    // Only the first matching node is used: its first child element's text becomes
                    // the result and its second child's text the check time. A missing node leaves
                    // that row at "--", while a node lacking those children throws and ends all
                    // later updates.
                    XmlNodeList nodeList = xmlDoc.SelectNodes("//PATIENT/TEMP");
                    if (nodeList != null && nodeList.Count > 0)
                    {
                        this.m_lsvData.Items[0].SubItems[1].Text = nodeList[0].ChildNodes[0].FirstChild.Value; // 结果
                        this.m_lsvData.Items[0].SubItems[2].Text = nodeList[0].ChildNodes[1].FirstChild.Value; // 检测时间
                    }
                    nodeList = null;
                    nodeList = xmlDoc.SelectNodes("//PATIENT/PULSE");
                    if (nodeList != null && nodeList.Count > 0)
                    {
                        this.m_lsvData.Items[1].SubItems[1].Text = nodeList[0].ChildNodes[0].FirstChild.Value;
                        this.m_lsvData.Items[1].SubItems[2].Text = nodeList[0].ChildNodes[1].FirstChild.Value;
                    }
                    nodeList = null;
                    nodeList = xmlDoc.SelectNodes("//PATIENT/RESP");
                    if (nodeList != null && nodeList.Count > 0)
                    {
                        this.m_lsvData.Items[2].SubItems[1].Text = nodeList[0].ChildNodes[0].FirstChild.Value;
                        this.m_lsvData.Items[2].SubItems[2].Text = nodeList[0].ChildNodes[1].FirstChild.Value;
                    }
                    nodeList = null;
                    nodeList = xmlDoc.SelectNodes("//PATIENT/BP");
                    if (nodeList != null && nodeList.Count > 0)
                    {
                        this.m_lsvData.Items[3].SubItems[1].Text = nodeList[0].ChildNodes[0].FirstChild.Value;
                        this.m_lsvData.Items[3].SubItems[2].Text = nodeList[0].ChildNodes[1].FirstChild.Value;
                    }
                    nodeList = null;
                }
            }
            catch (Exception objException)
            {
                // The exception is swallowed, so rows filled before the failure keep their new
                // values and the rest stay "--".
                string strMessage = objException.Message;
            }
        }

        #region 异步获取数据线程相关事件
        private void m_bgwGetData_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so it only fetches the data; all list updates wait for
            // RunWorkerCompleted.
            string strRegisterID = e.Argument.ToString();
            e.Result = m_strPatientVitalSigns(strRegisterID);
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, normally the UI thread, so
        /// the list can be updated here.
        /// </summary>
        private void m_bgwGetData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {            
            // A newer request arrived during the fetch, so this result is dropped and the latest
            // ID is fetched instead. For example, showing A and then B while A is in flight skips
            // B's start; when A finishes, B is fetched and A is never displayed.
            if (m_strRequestedRegisterID != m_strFetchingRegisterID)
            {
                m_strFetchingRegisterID = m_strRequestedRegisterID;
                m_bgwGetData.RunWorkerAsync(m_strFetchingRegisterID);
                return;
            }
            // On a failed or empty fetch the rows keep the "--" set by the clear in m_mthShowData.
            if (e.Error != null || e.Result == null)
            {
                return;
            }
            m_mthSetDataToGUI(e.Result.ToString());
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "体温(℃)",
            "--",
            "--"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "脉搏(次/分)",
            "--",
            "--"}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "呼吸(次/分)",
            "--",
            "--"}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "血压(mmHg)",
            "--",
            "--"}, -1);
            this.m_lsvData = new System.Windows.Forms.ListView();
            m_clmDesc = new System.Windows.Forms.ColumnHeader();
            m_clmNum = new System.Windows.Forms.ColumnHeader();
            m_clmCheckTime = new System.Windows.Forms.ColumnHeader();
            m_imlForLVRow = new System.Windows.Forms.ImageList(this.components);
            this.gradientPanel1 = new jalmeDor.Med.Control.GradientPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            m_bgwGetData = new System.ComponentModel.BackgroundWorker();
            this.gradientPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // m_lsvData
            //
            this.m_lsvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lsvData.BackColor = System.Drawing.SystemColors.Window;
            this.m_lsvData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_clmDesc,
            this.m_clmNum,
            this.m_clmCheckTime});
            this.m_lsvData.FullRowSelect = true;
            this.m_lsvData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_lsvData.HideSelection = false;
            this.m_lsvData.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4});
            this.m_lsvData.Location = new System.Drawing.Point(-1, 30);
            this.m_lsvData.Name = "m_lsvData";
            this.m_lsvData.Size = new System.Drawing.Size(269, 112);
            this.m_lsvData.SmallImageList = this.m_imlForLVRow;
            this.m_lsvData.TabIndex = 0;
            this.m_lsvData.UseCompatibleStateImageBehavior = false;
            this.m_lsvData.View = System.Windows.Forms.View.Details;
            //
            // m_clmDesc
            //
            this.m_clmDesc.Text = "检查项目";
            this.m_clmDesc.Width = 90;
            //
            // m_clmNum
            //
            this.m_clmNum.Text = "检查结果";
            this.m_clmNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_clmNum.Width = 65;
            //
            // m_clmCheckTime
            //
            this.m_clmCheckTime.Text = "检查时间";
            this.m_clmCheckTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_clmCheckTime.Width = 110;
            //
            // m_imlForLVRow
            //
            this.m_imlForLVRow.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_imlForLVRow.ImageSize = new System.Drawing.Size(16, 25);
            this.m_imlForLVRow.TransparentColor = System.Drawing.Color.Transparent;
            //
            // gradientPanel1
            //
            this.gradientPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gradientPanel1.Controls.Add(this.label2);
            this.gradientPanel1.Controls.Add(this.label1);
            this.gradientPanel1.Flip = false;
            this.gradientPanel1.FloatingImage = null;
            this.gradientPanel1.GradientAngle = 90;
            this.gradientPanel1.GradientEndColor = System.Drawing.SystemColors.Window;
            this.gradientPanel1.GradientStartColor = System.Drawing.Color.Gray;
            this.gradientPanel1.HorizontalFillPercent = 100F;
            this.gradientPanel1.imageXOffset = 0;
            this.gradientPanel1.imageYOffset = 0;
            this.gradientPanel1.Location = new System.Drawing.Point(-1, -1);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(269, 31);
            this.gradientPanel1.TabIndex = 1;
            this.gradientPanel1.VerticalFillPercent = 100F;
            //
            // label2
            //
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(190, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "检测时间";
            //
            // label1
            //
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(21, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "生命体征";
            //
            // m_bgwGetData
            //
            this.m_bgwGetData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwGetData_DoWork);
            this.m_bgwGetData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgwGetData_RunWorkerCompleted);
            //
            // ctlPatientVitalSigns
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(gradientPanel1);
            this.Controls.Add(this.m_lsvData);
            this.Name = "ctlPatientVitalSigns";
            this.Size = new System.Drawing.Size(267, 140);
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

    }
}
