using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.Lis.Base.Logic.Gui
{
    /// <summary>
    /// 界面控件特定逻辑接口
    /// 2010年10月25日创建
    /// </summary>
    interface inf_LogicControl
    {
        /// <summary>
        /// 初始化控件位置
        /// </summary>
        void m_mthInitializeComponent(Form p_frmUserForm);
        /// <summary>
        /// 定义回车形成焦点移动事件的控件
        /// </summary>
        List<Control> m_lstCtlEnter2Tab(Form p_frmUserForm);
    }
}
