/*
 * Builds the main window as an MDI container filled by a docking panel. On load it restores the
 * pane layout from an XML file beside the executable, shows a navigation bar and an operation
 * explorer, and wires their events. It also starts a one-minute timer that runs a scan, and when
 * the database is reachable it refreshes the explorer and starts two background threads. Choosing
 * a module loads a form type by reflection from an assembly file, docks it as a document and
 * invokes a configured method on it. On close it stops the connection manager and saves the layout
 * back to the same file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;

using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Control.Docking;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.Common.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.Opr.Scheduling.Gui;
using jalmeDor.Ana.Base.IsolatedStore;
namespace jalmeDor.Ana.Base.MainForm
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public class frmMain:Form, IMainForm
    {
        /// <summary>
        /// Created once with the form and reused, so that layout restore, Show and event wiring all
        /// act on the same instance.
        /// </summary>
        private frmNaviBar m_frmNaviBar = new frmNaviBar();
        protected frmOPExplorer m_frmOpExplorer = new frmOPExplorer();
        private DeserializeDockContent m_deserializeDockContent;
        /// <summary>
        /// Holds the module form most recently activated or created by m_mthShowChildForm, and is
        /// read when hooking OperationChanged and when saving the docking position.
        /// </summary>
        private Form m_frmCurrent;
        private DockPanel m_ctlDockPanel;
        clsDiscScanner m_objScanner = new clsDiscScanner();
        /// <summary>
        /// A Windows Forms timer, so each Tick runs on the UI thread.
        /// </summary>
        System.Windows.Forms.Timer m_timRecover = new System.Windows.Forms.Timer();
        private System.ComponentModel.IContainer components = null;

        #region constructor
        public frmMain()
        {
            InitializeComponent();
            // Bound here so LoadFromXml in the Load handler can map persisted entries back to the
            // two tool window fields.
            m_deserializeDockContent = new DeserializeDockContent(GetContentFromPersistString);
        }

        /// <summary>
        /// Compares against Type.ToString(), the full type name. Only the navigation bar and the
        /// operation explorer are recognised; any other persisted entry, such as a module document,
        /// yields null.
        /// </summary>
        private IDockContent GetContentFromPersistString(string persistString)
        {
            if (persistString == typeof(frmNaviBar).ToString())
                return m_frmNaviBar;
            else if (persistString == typeof(frmOPExplorer).ToString())
                return m_frmOpExplorer;
            else
                return null;
        }

        #endregion

        #region EventHandle

        /// <summary>
        /// 启动时，加载管理窗口，加载模块窗口，重设大小
        /// </summary>
        private void frmContainer_Load(object sender, EventArgs e)
        {
            string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"AnaMainDockPanel.config");
            // On a first run with no file, the designer defaults from InitializeComponent remain
            // in effect.
            if (File.Exists(configFile))
                m_ctlDockPanel.LoadFromXml(configFile, m_deserializeDockContent);
            // When hosted inside another MDI form, closing that parent also closes this window.
            if (MdiParent != null)
            {
                MdiParent.FormClosing += new FormClosingEventHandler(MdiParent_FormClosing);
            }
           
            // Both tool windows are shown whether or not the layout file restored them.
            this.m_frmOpExplorer.Show(m_ctlDockPanel);
            this.m_frmNaviBar.Show(m_ctlDockPanel);

            m_mthWireEvent();
            // Overrides both the designer value of 200 and any restored value, so the left dock
            // area matches the navigation bar's width.
            m_ctlDockPanel.DockLeftPortion = m_frmNaviBar.Width;
            m_timRecover.Tick += new EventHandler(m_timRecover_Tick);
            // 1000 ms × 60 = 60000 ms, so the timer fires once a minute.
            m_timRecover.Interval = 1000 * 60;
            m_timRecover.Start();
            // When the database is unavailable these steps are skipped entirely, while the timer
            // still runs and rechecks availability on every tick.
            if (clsDBConnectionManager.IsDBAvailable)
            {
                //此处需要得到手术通知情况
                m_frmOpExplorer.m_mthRefresh();
                // Background threads do not keep the process alive after the window closes.
                Thread updateCacheThread = new Thread(new ThreadStart(m_mthUpdateCache));
                updateCacheThread.IsBackground = true;
                updateCacheThread.Start();
                Thread closeOperationThread = new Thread(new ThreadStart(m_mthCloseFinishedOpt));
                closeOperationThread.IsBackground = true;
                closeOperationThread.Start();
            }
        }

        /// <summary>
        /// Runs on the worker thread started in the Load handler.
        /// </summary>
        private void m_mthCloseFinishedOpt()
        {
            clsOptManager objManager = new clsOptManager();
            objManager.m_mthCloseFinishedOpt();
        }

        /// <summary>
        /// Called once from Load; calling it a second time would subscribe every handler twice.
        /// </summary>
        private void m_mthWireEvent()
        {
            this.m_frmNaviBar.ButtonClicked += new EventHandler<ButtonClickedEventArgs>(m_mthModuleSelected);
            this.m_frmOpExplorer.RefreshButtonClicked += new EventHandler<QueryEventArgs>(m_mthGetOperation);
            this.m_frmOpExplorer.ItemClicked += new EventHandler<jalmeDor.Ana.Base.Common.Gui.frmOPExplorer.ItemClickedEventArgs>(m_mthOperationSelected);
        }

        /// <summary>
        /// The selected item is handed only to the active document, and only if that document
        /// implements IOperatingView; otherwise the click is ignored.
        /// </summary>
        private void m_mthOperationSelected(object sender, frmOPExplorer.ItemClickedEventArgs e)
        {
            IOperatingView objView = m_ctlDockPanel.ActiveDocument as IOperatingView;
            if (objView != null)
            {
                objView.m_mthSetOperation(e.SelectedItem);
            }
        }

        /// <summary>
        /// Builds a SQL fragment with positional ? placeholders, so the values in lstValues must be
        /// added in the same order as the placeholders.
        /// </summary>
        private void m_mthGetOperation(object sender, QueryEventArgs e)
        {
            try
            {
                List<clsOperation> objReturnValue = new List<clsOperation>();

                List<object> lstValues = new List<object>();
                StringBuilder objStringBuiler = new StringBuilder();
                // An unrecognised symbol appends no date condition, which leaves only the status
                // filter.
                switch (e.Symbol)
                {
                    case ">"://队列
                        objStringBuiler.Append(" and [operationdate] > ?");
                        lstValues.Add(e.QueryDate);
                        break;
                    case "<"://过往
                        objStringBuiler.Append(" and [operationdate] < ?");
                        lstValues.Add(e.QueryDate);
                        break;
                    case "="://今日
                        objStringBuiler.Append("and [operationdate] between ? and ?");
                        // For a QueryDate at 14:30 on a given day, the bounds become 00:00:00 and
                        // 23:59:59 of that same day.
                        DateTime dateStart = new DateTime(e.QueryDate.Year, e.QueryDate.Month, e.QueryDate.Day, 0, 0, 0);
                        DateTime dateEnd = new DateTime(e.QueryDate.Year, e.QueryDate.Month, e.QueryDate.Day, 23, 59, 59);
                        lstValues.Add(dateStart);
                        lstValues.Add(dateEnd);
                        break;
                }
                // Always appended, whatever the symbol, and always after the date condition.
                objStringBuiler.Append(" and t1.status_int = 1");
                Inf_clsRequisitionSvc objService = clsServiceProxyFactory.Create<Inf_clsRequisitionSvc>();
                
                List<clsOperation> objValueList = null;
                objService.m_lngGetRequisitionList(out objValueList, objStringBuiler.ToString(), lstValues, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                // A null result leaves objReturnValue empty, and the explorer then receives an
                // empty list.
                if (objValueList != null)
                {
                    objReturnValue.AddRange(objValueList.ToArray());
                }
                m_frmOpExplorer.m_mthSetOperation(objReturnValue);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the explorer keeps its previous
                // contents.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.Message);
            }
        }

        /// <summary>
        /// 更新缓存
        /// </summary>
        private void m_mthUpdateCache()
        {
            // All of these cache names are passed to CacheFactory.UpdateCaches in a single call,
            // made on the background thread.
            ICollection<string> lstCacheNames = new List<string>();
            lstCacheNames.Add("Employee");
            lstCacheNames.Add("EmployeeRole");
            lstCacheNames.Add("EmployeeDept");
            lstCacheNames.Add("EmployeeArea");
            lstCacheNames.Add("EmployeeSign");
            lstCacheNames.Add("AnaModule");
            lstCacheNames.Add("Diagnose");//术前诊断
            lstCacheNames.Add("OperationName");
            lstCacheNames.Add("OperationRoom");
            lstCacheNames.Add("MonitorParam");//监护参数
            lstCacheNames.Add("MedicationCategory");//用药项目
            lstCacheNames.Add("MedicineUnit");//药品单位 ml/mg
            lstCacheNames.Add("AnaMode");
            lstCacheNames.Add("FamiliarLeechdomData");//常用药品
            lstCacheNames.Add("AnaEvent");
            lstCacheNames.Add("AnaEventImage");
            lstCacheNames.Add("AnaUnit");//麻醉单位
            lstCacheNames.Add("AnaRoute");//麻醉途径
            lstCacheNames.Add("AnaSpeed");//麻醉速度
            CacheFactory.UpdateCaches(lstCacheNames);
        }

        /// <summary>
        /// 定时执行恢复任务
        /// </summary>
        void m_timRecover_Tick(object sender, EventArgs e)
        {
            // The scan runs synchronously on the UI thread, once a minute, only while the database
            // is available.
            if (clsDBConnectionManager.IsDBAvailable)
            {
                m_objScanner.m_mthScan();
            }
        }

        /// <summary>
        /// 展现指定模块
        /// </summary>
        private void m_mthModuleSelected(object sender, ButtonClickedEventArgs e)
        {
            // After this call m_frmCurrent is either the reactivated existing tab or the newly
            // created form, or it is left unchanged if the module is null.
            this.m_mthShowChildForm( e);
            // The handler is added on every selection, including when an existing tab is only
            // reactivated.
            if (this.m_frmCurrent!=null&&this.m_frmCurrent is IOperatingView)
            {
                IOperatingView objView = (IOperatingView)this.m_frmCurrent;
                objView.OperationChanged += new OperationEventHandler<OperationEventArgs>(m_mthOperationChanged);
            }
            
        }

        /// <summary>
        /// Any operation change reported by a view reloads the explorer.
        /// </summary>
        private void m_mthOperationChanged(object sender, OperationEventArgs e)
        {
            m_frmOpExplorer.m_mthRefresh();
        }

        private void MdiParent_FormClosing(object sender, FormClosingEventArgs e)
        {
            
            this.Close();
            
        }
        #endregion
        
        #region IMainForm 成员

        public void m_mthRemoveDockingContent(DockContent content)
        {
        }

        /// <summary>
        /// Duplicates are detected by Name alone, so a different instance with an already present
        /// Name is not shown.
        /// </summary>
        public void m_mthSetDockingContent(DockContent content, DockState dockState)
        {
            foreach (DockContent objContent in m_ctlDockPanel.Contents)
            {
                if (objContent.Name == content.Name)
                {
                    return;
                }
            }
            content.Show(m_ctlDockPanel, dockState);
        }

        /// <summary>
        /// Same Name check as the overload above, but shows the content in the dock panel's default
        /// state.
        /// </summary>
        public void m_mthSetDockingContent(DockContent content)
        {
            foreach (DockContent objContent in m_ctlDockPanel.Contents)
            {
                if (objContent.Name == content.Name)
                {
                    return;
                }
            }
            content.Show(m_ctlDockPanel);
        }
        public void m_mthSetDocumentForm(Form frmContent)
        {
        }

        #endregion

        /// <summary>
        /// The steps run in order: stop connections, save the layout, stop the timer. An exception
        /// in any step skips the remaining steps, is logged, and does not cancel the close.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                clsDBConnectionManager.Stop();
                string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"AnaMainDockPanel.config");
                m_ctlDockPanel.SaveAsXml(configFile);
                m_timRecover.Stop();
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.Message);
            }
        }

        private void m_cmdSaveDockingPosition_Click(object sender, EventArgs e)
        {
            // Does nothing unless the current module form implements IDocking.
            IDocking objCurrentForm = this.m_frmCurrent as IDocking;
            if (objCurrentForm != null)
            {
                objCurrentForm.SaveDockingPosition();
            }
        }

        /// <summary>
        /// 设置当前窗口
        /// </summary>
        public void m_mthSetCurrentForm(Form frmCurrent, string p_strMethod)
        {
            // Parses p_strMethod. A plain name such as "Show" is looked up as a parameterless
            // method. For "m_mthInit(1,2)", '(' is at index 9, so Substring(10, 14 - 9 - 2 = 3)
            // gives "1,2", and the method is called with the strings "1" and "2". With "Foo()" the
            // parameters become a single empty string.
            Type objFormType = frmCurrent.GetType();
            MethodInfo objInvokeMethodInfo;
            string methodName = p_strMethod;
            object[] parameters = null;
            int index = methodName.IndexOf("(");
            if (index != -1)
            {
                object[] tmpParameters = methodName.Substring(index + 1, methodName.Length - index - 2).Split(',');
                parameters = tmpParameters;
                methodName = methodName.Substring(0, index);
                // Looked up by name only, without parameter types, so the argument strings must
                // match the target's parameters.
                objInvokeMethodInfo = objFormType.GetMethod(methodName);
            }
            else
            {
                objInvokeMethodInfo = objFormType.GetMethod(methodName, System.Type.EmptyTypes);
            }
            // An unknown method name returns without docking the form or invoking anything.
            if (objInvokeMethodInfo == null)
            {
                return;
            }
            // A ShowDialog target is not embedded; the form is invoked as a modal top-level
            // window.
            if (objInvokeMethodInfo.Name != "ShowDialog")
            {
                frmCurrent.FormBorderStyle = FormBorderStyle.None;
                frmCurrent.Dock = DockStyle.Fill;
                // TopLevel must be false before the form can be hosted inside the dock panel.
                frmCurrent.TopLevel = false;
                IDockContent dockContent = frmCurrent as IDockContent;
                // A form that is not IDockContent is neither shown nor invoked.
                if (dockContent == null)
                {
                    return;
                }
                // The Contains check keeps an already docked form from being added a second time.
                if (!m_ctlDockPanel.Contents.Contains(dockContent))
                {
                    dockContent.DockHandler.Show(m_ctlDockPanel, DockState.Document);
                }
            }
            if (frmCurrent != null)
            {
                // The return value is ignored, and an exception thrown by the invoked method
                // reaches the caller wrapped in a TargetInvocationException.
                objInvokeMethodInfo.Invoke(frmCurrent, parameters);
            }
        }

        private void m_mthShowChildForm(ButtonClickedEventArgs e)
        {
            string strNameSpace;
            clsAnaModuleInfo objedtValue = e.Module;
            if (objedtValue == null)
            {
                return;
            }
            DockContent dc = null;
            // Existing tabs are matched by caption text, and the first one matching the module
            // caption is activated instead of loading a new instance.
            foreach (IDockContent degree in this.m_ctlDockPanel.Contents)
            {
                dc = degree as DockContent;
                if (dc != null && dc.Text == objedtValue.m_strCaptionName)
                {
                    this.m_frmCurrent = dc;
                    dc.Activate();
                    dc.Focus();
                    return;
                }
            }
            // The assembly path is the startup directory joined with the module's assembly file
            // name.
            strNameSpace = Application.StartupPath + "\\" + objedtValue.m_strAssembly;
            Assembly objAssemly = System.Reflection.Assembly.LoadFile(strNameSpace);
            // CreateInstance returns null when the class name is not found in the assembly, which
            // leads to the error message below.
            object objFormObj = objAssemly.CreateInstance(objedtValue.m_strClassName);
            this.m_frmCurrent = objFormObj as Form;
            if (this.m_frmCurrent == null)
            {
                clsPublic.ShowInformationMessageBox("模块信息有误，请联系管理员进行处理");
                return;
            }
            this.m_frmCurrent.Text = objedtValue.m_strCaptionName;
            this.m_frmCurrent.Font = this.Font;
            // Tag holds this main form.
            this.m_frmCurrent.Tag = this;
            if (e.Icon != null)
            {
                this.m_frmCurrent.Icon = e.Icon;
            }
            this.m_mthSetCurrentForm(this.m_frmCurrent, objedtValue.m_strMethod);
        }

        /// <summary>
        /// Matches on full type name. If several contents match, the last one wins; if none match,
        /// or the match is not a Form, null is returned.
        /// </summary>
        public Form m_frmGetForm(Type p_type)
        {
            Form objForm = null;
            foreach (IDockContent degree in this.m_ctlDockPanel.Contents)
            {
                if (degree.GetType().FullName == p_type.FullName)
                {
                    objForm = degree as Form;
                }
            }
            return objForm;
        }

#region windows 窗体设计器生成的代码

        #region Dispose
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DockPanelSkin dockPanelSkin1 = new DockPanelSkin();
            AutoHideStripSkin autoHideStripSkin1 = new AutoHideStripSkin();
            DockPanelGradient dockPanelGradient1 = new DockPanelGradient();
            TabGradient tabGradient1 = new TabGradient();
            DockPaneStripSkin dockPaneStripSkin1 = new DockPaneStripSkin();
            DockPaneStripGradient dockPaneStripGradient1 = new DockPaneStripGradient();
            TabGradient tabGradient2 = new TabGradient();
            DockPanelGradient dockPanelGradient2 = new DockPanelGradient();
            TabGradient tabGradient3 = new TabGradient();
            DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new DockPaneStripToolWindowGradient();
            TabGradient tabGradient4 = new TabGradient();
            TabGradient tabGradient5 = new TabGradient();
            DockPanelGradient dockPanelGradient3 = new DockPanelGradient();
            TabGradient tabGradient6 = new TabGradient();
            TabGradient tabGradient7 = new TabGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.m_ctlDockPanel = new jalmeDor.Ana.Control.Docking.DockPanel();

            this.SuspendLayout();
            // 
            // m_ctlDockPanel
            // 
            this.m_ctlDockPanel.ActiveAutoHideContent = null;
            this.m_ctlDockPanel.BackColor = Color.FromArgb(51, 70, 102);
            this.m_ctlDockPanel.DefaultFloatWindowSize = new System.Drawing.Size(500, 500);
            this.m_ctlDockPanel.Dock = DockStyle.Fill;
            this.m_ctlDockPanel.DockBackColor = Color.FromArgb(51, 70, 102);
            this.m_ctlDockPanel.DockBottomPortion = 150;
            this.m_ctlDockPanel.DockLeftPortion = 200;
            this.m_ctlDockPanel.DockRightPortion = 200;
            this.m_ctlDockPanel.DockTopPortion = 150;
            this.m_ctlDockPanel.Font = new System.Drawing.Font("微软雅黑", 10f,FontStyle.Regular,GraphicsUnit.Point,((byte)(134)));
            this.m_ctlDockPanel.Margin = new Padding(3, 4, 3, 4);
            this.m_ctlDockPanel.Name = "m_ctlDockPanel";
            this.m_ctlDockPanel.RightToLeftLayout = true;
            this.m_ctlDockPanel.Location = new Point(0, 0);
            this.m_ctlDockPanel.Size = new System.Drawing.Size(1022, 735);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.Color.FromArgb(123,202,53);
            tabGradient2.StartColor = Color.FromArgb(123, 202, 53);
            tabGradient2.TextColor = System.Drawing.Color.White;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.Color.FromArgb(249, 249, 249);
            dockPanelGradient2.StartColor = System.Drawing.Color.FromArgb(249, 249, 249);
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient3.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient3.TextColor = System.Drawing.SystemColors.InactiveCaptionText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.Color.FromArgb(50, 70, 102);
            tabGradient5.StartColor = Color.FromArgb(50, 70, 102);
            tabGradient5.TextColor = System.Drawing.SystemColors.InactiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = Color.FromArgb(51, 70, 102);
            dockPanelGradient3.StartColor =Color.FromArgb(51, 70, 102);
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.LinearGradientMode =System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.HighlightText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.m_ctlDockPanel.Skin = dockPanelSkin1;
            this.m_ctlDockPanel.TabIndex = 10000013;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(1022, 735);
            this.Controls.Add(this.m_ctlDockPanel);
            this.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmMain";
            this.Text = "手术麻醉系统";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmContainer_Load);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }

    /// <summary>
    /// A new instance is created for each call, from the background thread started in the Load
    /// handler.
    /// </summary>
    public class clsOptManager
    {
        public void m_mthCloseFinishedOpt()
        {
        }
    }
}
