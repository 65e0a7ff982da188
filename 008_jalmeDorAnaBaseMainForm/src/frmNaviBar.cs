/*
 * Builds a dockable two-level navigation bar from module records and reports which module the user
 * picks. Records with parent ID 0 become top-level NavigateBarButtons, each owning a
 * ToolStripPanel, and the other records become ToolStripButtons inside their parent's panel.
 * Module records come from the system info service when the database is available, otherwise from
 * the "AnaModule" cache. The constructor reads setting "6005" to pick a color scheme, and the Load
 * handler builds the buttons. Clicking a second-level button, or calling m_mthRunModule
 * afterwards, raises ButtonClicked with that button's module.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Ana.Control.Docking;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Control.NavigationPane;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Control;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Base.MainForm
{
    public partial class frmNaviBar : DockContent
    {

        #region ---------------------成员变量---------------------------

        //用于窗体之间通信的EventHandler
        public EventHandler<ButtonClickedEventArgs> ButtonClicked;
        /// <summary>
        /// Color scheme number read from setting "6005"; the constructor and m_mthInitBar both
        /// switch on it, and 0 stays in effect if the setting is empty.
        /// </summary>
        int m_intSetPar = 0;

        #endregion 成员变量

        #region ---------------------初始化---------------------------

        /// <summary>
        /// 构造函数,生成窗体初始化
        /// </summary>
        public frmNaviBar()
        {
            InitializeComponent();
            // Convert.ToInt32 gives 0 for a null string but throws on non-numeric text, which
            // would abort construction.
            m_intSetPar = Convert.ToInt32(clsGlobalParameterSettingTool.s_strGetSysSettingValue("6005", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
            // Values outside 1 to 6 keep the color table loaded from the designer resources.
            switch (m_intSetPar)
            { 
                case 1:
                    m_ctlNavigateBar.NavigateBarColorTable = NavigateBarColorTable.Office2007Black;
                    break;
                case 2:
                    m_ctlNavigateBar.NavigateBarColorTable = NavigateBarColorTable.Office2007Blue;
                    break;
                case 3:
                    m_ctlNavigateBar.NavigateBarColorTable = NavigateBarColorTable.Office2007Silver;
                    break;
                case 4:
                    m_ctlNavigateBar.NavigateBarColorTable = NavigateBarColorTable.Office2003Blue;
                    break;
                case 5:
                    m_ctlNavigateBar.NavigateBarColorTable = NavigateBarColorTable.Office2003Silver;
                    break;
                case 6:
                    m_ctlNavigateBar.NavigateBarColorTable = NavigateBarColorTable.Office2003Olive;
                    break;
            }
        }


        /// <summary>
        /// 导航栏按钮以及二级菜单栏初始化
        /// </summary>
        private void m_mthInitBar()
        {

            #region 导航菜单创建,初始化

            //获取模块信息，一级模块信息为导航菜单，二级为每个菜单下的菜单项
            clsAnaModuleInfo[] lstModules = m_lstGetModules();
            //如果获取模块信息失败
            if (lstModules == null) { }
            else
            {
                //一级菜单按钮
                NavigateBarButton nbbButton = null;
                //一级菜单按钮的二级菜单栏
                jalmeDor.Ana.Control.ToolStripPanel tspPanel = null;
                // Maps each top-level module ID to its panel so the second pass can attach
                // children; a repeated top-level ID makes Add throw.
                Dictionary<int, jalmeDor.Ana.Control.ToolStripPanel> dictPanel = new Dictionary<int, jalmeDor.Ana.Control.ToolStripPanel>();


                //根据获取信息生成一级菜单
                foreach (clsAnaModuleInfo objModule in lstModules)
                {
                    //父模块为空的为一级菜单
                    if (objModule.m_intParentID == 0)
                    {
                        tspPanel = new jalmeDor.Ana.Control.ToolStripPanel();
                        tspPanel.ImageSize = new System.Drawing.Size(20, 20);
                        tspPanel.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);

                        nbbButton = new NavigateBarButton();
                        nbbButton.RelatedControl = tspPanel;
                        nbbButton.Tag = objModule;
                        nbbButton.Caption = objModule.m_strCaptionName;
                        //显示字体
                        nbbButton.Font = new System.Drawing.Font("微软雅黑", 10F);
                        nbbButton.CaptionDescription = objModule.m_strCaptionName;
                        nbbButton.Key = objModule.m_intModuleID.ToString();
                        nbbButton.IsShowCaption = true;
                        nbbButton.IsShowCaptionDescription = false;
                        nbbButton.IsAlwaysDisplayed = true;

                        dictPanel.Add(objModule.m_intModuleID, tspPanel);
                        m_ctlNavigateBar.NavigateBarButtons.Add(nbbButton);

                    }
                }
                // Sets the displayed count to the number of buttons just added, so every top-level
                // button is shown.
                m_ctlNavigateBar.NavigateBarDisplayedButtonCount = m_ctlNavigateBar.NavigateBarButtons.Count;

                //根据获取信息生成二级菜单
                ToolStripButton tsButton = null;
                // Runs as a separate pass after all panels exist, so a child listed before its
                // parent still finds the parent's panel.
                foreach (clsAnaModuleInfo objModule in lstModules)
                {
                    if (objModule.m_intParentID != 0)
                    {
                        // Children whose parent is not a top-level module, such as deeper levels
                        // or missing parents, are skipped and get no button.
                        if (dictPanel.ContainsKey(objModule.m_intParentID))
                        {
                            tsButton = new ToolStripButton();
                            tsButton.Tag = objModule;
                            //显示字体
                            tsButton.Font = new System.Drawing.Font("微软雅黑", 9F);
                            tsButton.Text = objModule.m_strCaptionName;
                            tsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                            tsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                            // Text color follows the same scheme number as the constructor; case 6
                            // and any value outside 1 to 6 set no ForeColor, so those buttons keep
                            // the default.
                            switch (m_intSetPar)
                            { 
                                case 1:
                                        tsButton.ForeColor = System.Drawing.Color.White;
                                    break;
                                case 2:
                                         tsButton.ForeColor = System.Drawing.Color.FromArgb(72,100,88);
                                    break;
                                case 3:
                                        tsButton.ForeColor = System.Drawing.Color.FromArgb(72,100,89);
                                    break;
                                case 4:
                                        tsButton.ForeColor = System.Drawing.Color.FromArgb(90, 94, 101);
                                    break;
                                case 5:
                                        tsButton.ForeColor = System.Drawing.Color.FromArgb(90, 94, 101);
                                    break;
                                case 6:
                                        m_ctlNavigateBar.NavigateBarColorTable = NavigateBarColorTable.Office2003Olive;
                                    break;
                            }

                            tsButton.ToolTipText = objModule.m_strCaptionName;

                            //binding the button event
                            tsButton.Click += new EventHandler(tsButton_Click);
                            dictPanel[objModule.m_intParentID].Items.Add(tsButton);
                            // Adds a separator after every child, so a panel with three children
                            // holds six items.
                            dictPanel[objModule.m_intParentID].Items.Add(new ToolStripSeparator());

                            // Registers the button under its module ID for m_mthRunModule; a
                            // repeated child ID makes Add throw.
                            m_lstButton.Add(objModule.m_intModuleID, tsButton);
                        }
                    }
                }
            }


            #endregion
        }

        /// <summary>
        /// Filled only by m_mthInitBar during Load, so before the form loads m_mthRunModule finds
        /// nothing and does nothing.
        /// </summary>
        Dictionary<int, ToolStripButton> m_lstButton = new Dictionary<int, ToolStripButton>();
        internal void m_mthRunModule(int p_intModuleID)
        {
            if (m_lstButton.ContainsKey(p_intModuleID))
            {
                ToolStripButton objButton = m_lstButton[p_intModuleID];
                // Reuses the click handler to open a module from code; null EventArgs is fine
                // because the handler never reads e.
                tsButton_Click(objButton, null);
            }
        }
       
        //点击导航菜单第二层菜单的事件处理
        void tsButton_Click(object sender, EventArgs e)
        {
            // With no subscriber the click is ignored.
            if (ButtonClicked != null)
            {
                ToolStripButton btn = sender as ToolStripButton;
                // Tag holds the module record assigned in m_mthInitBar.
                clsAnaModuleInfo module = btn.Tag as clsAnaModuleInfo;
                ButtonClickedEventArgs args = new ButtonClickedEventArgs(module);
                ButtonClicked(sender, args);
            }
        }


        /// <summary>
        /// 获取模块信息
        /// </summary>
        /// <returns></returns>
        public clsAnaModuleInfo[] m_lstGetModules()
        {
            // Stays null if the service call throws, because the exception is swallowed, or if the
            // cache has no data; m_mthInitBar then builds no buttons.
            clsAnaModuleInfo[] lstModules = null;
            if (clsDBConnectionManager.IsDBAvailable)
            {
                try
                {
                    Inf_clsSystemInfoSvc objSvc =
                    clsServiceProxyFactory.Create<Inf_clsSystemInfoSvc>();

                    // The module array comes back through the ref argument, and the call's return
                    // value is ignored.
                    objSvc.m_lngGetModuleInfo(ref lstModules, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch
                { }

            }
            //当数据库连接不可用时,导航菜单从缓存中获得
            else
            {
                CacheManager objCacheManager = CacheFactory.GetCacheManager("AnaModule");
                if (objCacheManager != null && objCacheManager.DataSource != null)
                {
                    // The cache's DataSource must hold a clsAnaModuleInfo array, or this cast
                    // throws.
                    lstModules = (clsAnaModuleInfo[])objCacheManager.DataSource;
                }
            }
            return lstModules;
        }

        #endregion

        /// <summary>
        /// Buttons are built only when the form loads, not in the constructor.
        /// </summary>
        private void frmNaviBar_Load(object sender, EventArgs e)
        {
            this.m_mthInitBar();
        }

    }

    #region 事件处理参数类

    /// <summary>
    /// Carries the clicked module to ButtonClicked subscribers; Icon is never set here, so it stays
    /// null unless a handler assigns it.
    /// </summary>
    public sealed class ButtonClickedEventArgs : EventArgs
    {
        public clsAnaModuleInfo Module
        {
            get { return _module; }
        }
        private readonly clsAnaModuleInfo _module;

        /// <summary>
        /// 模块窗口的图标；为空时窗口保留自己的图标
        /// </summary>
        public System.Drawing.Icon Icon { get; set; }

        /// <summary>
        /// The module is stored once and exposed read-only through Module.
        /// </summary>
        public ButtonClickedEventArgs(clsAnaModuleInfo p_Module)
        {
            _module = p_Module;
        }
    }

    #endregion
}
