using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 社区卫生服务信息管理系统主窗体: 左边为导航条和已打开的工作项列表, 右边为工作台(WorkSpace).
    /// 各模块的界面(IWorkItem)不直接引用本窗体, 而是用 clsCtl_Public.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
    /// "jalmeDor.CommunitySystem.frmCommunitySystem_Main", 方法名, 参数..., 调用窗体) 调用下面的静态方法
    /// </summary>
    public class frmCommunitySystem_Main : frmMDI_Child_Base
    {
        #region 控件
        /// <summary>
        /// 左(导航)右(工作台)分隔
        /// </summary>
        internal SplitContainer m_spcHor;
        /// <summary>
        /// 已打开的工作项
        /// </summary>
        internal ListView m_lsvOpenItem;
        /// <summary>
        /// 工作台
        /// </summary>
        internal WorkSpace m_wspWorkSpace;
        /// <summary>
        /// 社区导航条(系统参数 1712 为 1 时)
        /// </summary>
        internal jalmeDor.CommunityModule.ctlOutLookBar m_ctlNavigationBar;
        /// <summary>
        /// 系统模块导航条
        /// </summary>
        internal jalmeDor.Base.Control.ctlOutLookBar m_ctlBar;
        #endregion

        /// <summary>
        /// 正在按列表选择激活工作项(避免选择与激活相互触发)
        /// </summary>
        private bool m_blnActivating = false;

        public frmCommunitySystem_Main()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_spcHor = new SplitContainer();
            this.m_lsvOpenItem = new ListView();
            this.m_wspWorkSpace = new WorkSpace();
            this.m_spcHor.Panel1.SuspendLayout();
            this.m_spcHor.Panel2.SuspendLayout();
            this.m_spcHor.SuspendLayout();
            this.SuspendLayout();
            //
            // m_lsvOpenItem
            //
            this.m_lsvOpenItem.Dock = DockStyle.Bottom;
            this.m_lsvOpenItem.Height = 160;
            this.m_lsvOpenItem.View = View.Details;
            this.m_lsvOpenItem.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.m_lsvOpenItem.Columns.Add("已打开", 200);
            this.m_lsvOpenItem.MultiSelect = false;
            this.m_lsvOpenItem.HideSelection = false;
            this.m_lsvOpenItem.FullRowSelect = true;
            this.m_lsvOpenItem.Name = "m_lsvOpenItem";
            this.m_lsvOpenItem.SelectedIndexChanged += new EventHandler(m_lsvOpenItem_SelectedIndexChanged);
            //
            // m_wspWorkSpace
            //
            this.m_wspWorkSpace.Dock = DockStyle.Fill;
            this.m_wspWorkSpace.Name = "m_wspWorkSpace";
            //
            // m_spcHor
            //
            this.m_spcHor.Dock = DockStyle.Fill;
            this.m_spcHor.Name = "m_spcHor";
            this.m_spcHor.SplitterDistance = 200;
            this.m_spcHor.FixedPanel = FixedPanel.Panel1;
            this.m_spcHor.Panel1.Controls.Add(this.m_lsvOpenItem);
            this.m_spcHor.Panel2.Controls.Add(this.m_wspWorkSpace);
            //
            // frmCommunitySystem_Main
            //
            this.ClientSize = new Size(1024, 700);
            this.Controls.Add(this.m_spcHor);
            this.Name = "frmCommunitySystem_Main";
            this.Text = "社区卫生服务信息管理系统";
            this.Load += new EventHandler(frmCommunitySystem_Main_Load);
            this.m_spcHor.Panel1.ResumeLayout(false);
            this.m_spcHor.Panel2.ResumeLayout(false);
            this.m_spcHor.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public override void CreateController()
        {
            objController = new clsCtl_CommunitySystem_Main();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_CommunitySystem_Main m_objController
        {
            get { return (clsCtl_CommunitySystem_Main)objController; }
        }

        private void frmCommunitySystem_Main_Load(object sender, EventArgs e)
        {
            //导航条
            m_objController.m_mthAddOutLookBar();
            //导航条在已打开列表之上
            if (m_ctlNavigationBar != null) m_ctlNavigationBar.BringToFront();
            if (m_ctlBar != null) m_ctlBar.BringToFront();
            //首页
            m_mthShowModule("CommunityModule_HealthRecord.dll", "jalmeDor.CommunityModule.ctlCommunitySystem_HomePage");
        }

        /// <summary>
        /// 选中已打开列表中的项时激活该工作项
        /// </summary>
        private void m_lsvOpenItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_blnActivating || m_lsvOpenItem.SelectedItems.Count == 0) return;
            IWorkItem objItem = m_lsvOpenItem.SelectedItems[0].Tag as IWorkItem;
            if (objItem == null) return;
            m_blnActivating = true;
            try
            {
                m_wspWorkSpace.Activate(objItem);
            }
            finally
            {
                m_blnActivating = false;
            }
        }

        #region 工作项
        /// <summary>
        /// 在工作台中显示工作项(同名的工作项已打开时显示已打开的), 并加入已打开列表
        /// </summary>
        internal void m_mthShow(IWorkItem p_iwiItem)
        {
            if (p_iwiItem == null) return;
            m_blnActivating = true;
            try
            {
                m_wspWorkSpace.Activate(p_iwiItem);
                m_objController.m_mthAddListViewItem(m_wspWorkSpace.m_ctlVisbler);
            }
            finally
            {
                m_blnActivating = false;
            }
        }

        /// <summary>
        /// 从工作台和已打开列表中移除工作项
        /// </summary>
        internal void m_mthRemove(IWorkItem p_iwiItem)
        {
            if (p_iwiItem == null) return;
            m_blnActivating = true;
            try
            {
                if (m_wspWorkSpace.m_ctlVisbler == p_iwiItem)
                {
                    m_wspWorkSpace.m_ctlVisbler = null;
                }
                m_wspWorkSpace.Controls.Remove(p_iwiItem as Control);
                m_objController.m_mthRemoveListViewItem(p_iwiItem);
            }
            finally
            {
                m_blnActivating = false;
            }
            //显示列表中选中的项
            m_lsvOpenItem_SelectedIndexChanged(m_lsvOpenItem, EventArgs.Empty);
        }

        /// <summary>
        /// 已打开的工作项(按工作项名称或类名查找), 没有时为null
        /// </summary>
        internal IWorkItem m_iwiFind(string p_strItemName)
        {
            foreach (IWorkItem objItem in m_wspWorkSpace.m_LstVisbler)
            {
                if (objItem.ItemName == p_strItemName || objItem.GetType().Name == p_strItemName)
                {
                    return objItem;
                }
            }
            return null;
        }

        /// <summary>
        /// 打开模块的界面(导航条的模块项可配置为本窗体的此方法, 如 m_mthShowModule(CommunityModule_HealthRecord.dll,jalmeDor.CommunityModule.ctlInhabitantHealthRecords)):
        /// 已打开时显示已打开的, 否则由dll和类名创建
        /// </summary>
        /// <param name="p_strDllName">模块dll</param>
        /// <param name="p_strClassName">界面类的完整名称(实现 IWorkItem)</param>
        public void m_mthShowModule(string p_strDllName, string p_strClassName)
        {
            // 菜单行直接打开模块时, 社区主窗口本身也要显示
            if (!this.Visible) this.Show();
            string strName = p_strClassName.Substring(p_strClassName.LastIndexOf('.') + 1);
            IWorkItem objItem = m_iwiFind(strName);
            if (objItem == null)
            {
                objItem = new clsCtl_Public().m_objGetObjectByDllAndName(p_strDllName, p_strClassName, null) as IWorkItem;
            }
            m_mthShow(objItem);
        }
        #endregion

        #region 供模块反射调用的静态方法
        /// <summary>
        /// 取调用窗体对应的主窗体: 调用窗体本身, 否则为已打开的第一个主窗体
        /// </summary>
        private static frmCommunitySystem_Main m_frmGetMain(Form p_frmSource)
        {
            frmCommunitySystem_Main frmMain = p_frmSource as frmCommunitySystem_Main;
            if (frmMain != null) return frmMain;
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is frmCommunitySystem_Main) return (frmCommunitySystem_Main)frm;
            }
            return null;
        }

        /// <summary>
        /// 在主窗体的工作台中显示工作项
        /// </summary>
        /// <param name="p_iwiItem">工作项</param>
        /// <param name="p_frmSource">调用窗体(主窗体)</param>
        public static void m_mthShowIWorkItem(IWorkItem p_iwiItem, Form p_frmSource)
        {
            frmCommunitySystem_Main frmMain = m_frmGetMain(p_frmSource);
            if (frmMain != null) frmMain.m_mthShow(p_iwiItem);
        }

        /// <summary>
        /// 从主窗体的工作台中移除工作项
        /// </summary>
        public static void m_mthRemoveIWorkItem(IWorkItem p_iwiItem, Form p_frmSource)
        {
            frmCommunitySystem_Main frmMain = m_frmGetMain(p_frmSource);
            if (frmMain != null) frmMain.m_mthRemove(p_iwiItem);
        }

        /// <summary>
        /// 返回主窗体中已打开的工作项(按工作项名称), 没有时为null
        /// </summary>
        /// <param name="p_strItemName">工作项名称(界面类名)</param>
        /// <param name="p_frmSource">调用窗体(主窗体)</param>
        public static IWorkItem m_iwiReturnOpenModule(string p_strItemName, Form p_frmSource)
        {
            frmCommunitySystem_Main frmMain = m_frmGetMain(p_frmSource);
            if (frmMain == null) return null;
            return frmMain.m_iwiFind(p_strItemName);
        }

        /// <summary>
        /// 显示居民档案查询(居民综合查询: 各页面先找已打开的 ctlInhabitantIntegrateSelect)
        /// </summary>
        /// <param name="p_objCondition">查询条件(未用)</param>
        /// <param name="p_frmSource">调用窗体(主窗体)</param>
        public static void ShowInhatitantRecordsSearch(object p_objCondition, Form p_frmSource)
        {
            frmCommunitySystem_Main frmMain = m_frmGetMain(p_frmSource);
            if (frmMain != null)
            {
                frmMain.m_mthShowModule("CommunityModule_HealthRecord.dll", "jalmeDor.CommunityModule.ctlInhabitantIntegrateSelect");
            }
        }
        #endregion
    }
}
