/*
 * Applies hospital-specific adjustments to a data-entry form and relays KeyDown events from a
 * chosen set of its controls. The constructor stores the form and the hospital type, then at once
 * runs m_mthDoLogicControl. That method uses the type to pick an inf_LogicControl implementation,
 * lets it move controls and set tab indexes, and asks it for the list of controls that should
 * react to Enter. Each control in that list gets a KeyDown handler that raises evnCtlKeyEvent.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.Lis.Base.Logic.Gui
{
    /// <summary>
    /// 界面控件特殊逻辑，通过院区产生产生界面接口
    /// 2010年10月25日
    /// Verson 3.0
    /// </summary>
    public class clsGUI_LogicControl
    {
        /// <summary>
        /// 界面控件回车形成Tab事件完成后触发ctlKeyEvent事件
        /// </summary>
        public event CtlKeyEventHandler evnCtlKeyEvent;
        /// <summary>
        /// 实现了Application控件回车时，向下一个控件移动焦点
        /// </summary>
        private List<Control> _lstCtlEnter2Tab;
        /// <summary>
        /// Replacing this list does not change any subscriptions, because the KeyDown handlers were
        /// attached to the controls found at construction time.
        /// </summary>
        public List<Control> M_lstCtlEnter2Tab
        {
            get { return _lstCtlEnter2Tab; }
            set { _lstCtlEnter2Tab = value; }
        }
        private jalmeDor.Base.Global.Data.enmHjalriria m_enmHjalriria;

        private Form m_frmUserForm;

        public clsGUI_LogicControl(Form p_frmUserForm, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria)
        {
            m_frmUserForm = p_frmUserForm;
            m_enmHjalriria = p_enmHjalriria;

            // Layout and handler wiring happen here, before a caller can subscribe to
            // evnCtlKeyEvent; this still works because subscribers are looked up only when a key
            // is pressed.
            m_mthDoLogicControl();
        }

        /// <summary>
        /// 功能事件生成
        /// </summary>
        internal void m_mthDoLogicControl()
        {
            //根据医院类型生成界面控件接口
            inf_LogicControl objLogicControl = m_mthCreateUserLogic(m_enmHjalriria);
            if (objLogicControl != null)
            {
                //界面控件位置
                objLogicControl.m_mthInitializeComponent(m_frmUserForm);
                //界面控件首先形成Tab事件
                _lstCtlEnter2Tab = objLogicControl.m_lstCtlEnter2Tab(m_frmUserForm);
                //界面控件增加KeyDown事件
                if (_lstCtlEnter2Tab != null && _lstCtlEnter2Tab.Count > 0)
                {
                    // Each call of m_mthDoLogicControl attaches the handler again to every listed
                    // control.
                    foreach (Control p_objControl in _lstCtlEnter2Tab)
                    {
                        p_objControl.KeyDown += new KeyEventHandler(ctlEnter2Tab_KeyDown);
                    }
                }
            }
        }

        private void ctlEnter2Tab_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press is forwarded, not only Enter, and focus is not moved here, so the
            // subscriber must check the key and move focus itself. With no subscriber, key presses
            // are ignored.
            if (evnCtlKeyEvent != null)
            {
                evnCtlKeyEvent(sender, e);
            }
        }

        /// <summary>
        /// 根据医院类型创建界面接口，此类只要实现不同界面控件特殊逻辑
        /// </summary>
        private inf_LogicControl m_mthCreateUserLogic(jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria)
        {
            inf_LogicControl objLogicControl = null;

            // CP and HY get their own layouts, and any other enum value falls through to the
            // default implementation.
            switch (p_enmHjalriria)
            {
                case jalmeDor.Base.Global.Data.enmHjalriria.CP:
                    objLogicControl = new clsHandInputReport_CP();
                    break;
                case jalmeDor.Base.Global.Data.enmHjalriria.HY:
                    objLogicControl = new clsHandInputReport_HY();
                    break;
                default:
                    objLogicControl = new clsHandInputReport_Default();
                    break;
            }

            return objLogicControl;
        }
    }
}
