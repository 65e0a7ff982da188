using System;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Base.Gui
{
    /// <summary>
    /// 主窗体的MDI子窗体基类
    /// Base of the screens that the main window opens as MDI children. A screen creates its
    /// controller in CreateController (called from this constructor), and the controller binds to
    /// the screen in Set_GUI_Apperance. frmMDI_Ixdelio_lorbeTo is the skinned, top-level variant.
    /// </summary>
    public partial class frmMDI_Child_Base : Form
    {
        public clsController_Base objController;

        /// <summary>
        /// The main window clears it when the user logs out.
        /// </summary>
        public static clsLoginInfo CurrentLoginInfo;

        /// <summary>
        /// 打开本窗体的模块方法名. The main window appends it to the type name to tell apart one
        /// form class opened through different menu items, so it is never null.
        /// </summary>
        public string m_strOprName = string.Empty;

        #region 局部变量
        private Control[] m_ctlNotEffectControlArr;
        #endregion

        public frmMDI_Child_Base()
        {
            InitializeComponent();
            // This is a virtual call from the constructor. An override runs after the derived
            // class's field initialisers but before the derived constructor body.
            CreateController();
        }

        #region 属性
        /// <summary>
        /// MainForm shows the main window's toolbar while this child is active.
        /// </summary>
        public virtual FormType m_EnmFormType
        {
            get { return FormType.MainForm; }
        }

        /// <summary>
        /// Set by the screens' designer code; nothing in the program reads it.
        /// </summary>
        public bool NeedTitle { get; set; }

        public clsLoginInfo LoginInfo
        {
            get { return clsGlobalValueTool.m_ObjGlobalLoginInfo; }
        }
        #endregion

        public virtual void CreateController()
        {
        }

        public virtual void Show_MDI_Child(Form frmMDI_Parent)
        {
            MdiParent = frmMDI_Parent;
            WindowState = FormWindowState.Maximized;//自动填满整个MDI窗体界面
            base.Show();
        }

        #region 局部方法
        /// <summary>
        /// KeyPreview lets the form's key handlers see Enter before the focused control does. A
        /// derived form still has to call m_mthSetKeyTab from its KeyDown handler.
        /// </summary>
        protected void m_mthSetEnter2Tab(Control[] p_ctlNotEffectControlArr)
        {
            m_ctlNotEffectControlArr = p_ctlNotEffectControlArr;
            KeyPreview = true;
        }
        /// <summary>
        /// Controls are matched by Name; a null or empty array means Enter always becomes Tab.
        /// </summary>
        private bool m_bolCheckIfSendKeyTab()
        {
            bool l_bolEffect = true;
            if (m_ctlNotEffectControlArr != null && m_ctlNotEffectControlArr.Length > 0 && ActiveControl != null)
            {
                for (int i = 0; i < m_ctlNotEffectControlArr.Length; i++)
                {
                    if (m_ctlNotEffectControlArr[i].Name == ActiveControl.Name)
                    {
                        l_bolEffect = false;
                        break;
                    }
                }
            }
            return l_bolEffect;
        }
        protected void m_mthSetKeyTab(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                //判断回车转tab是否执行
                if (m_bolCheckIfSendKeyTab() == true)
                    SendKeys.SendWait("{TAB}");
            }
        }
        #endregion
    }
}
