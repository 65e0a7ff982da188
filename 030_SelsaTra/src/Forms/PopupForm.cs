using System;
using System.Windows.Forms;

namespace SelsaTra.Forms
{
    /// <summary>
    /// 弹出窗体的基类(下拉列表等): 无边框, 不在任务栏显示, 显示时不抢走输入框的焦点
    /// </summary>
    public class PopupForm : Form
    {
        public PopupForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
        }

        /// <summary>
        /// 显示时不激活窗体, 焦点留在打开它的输入框
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000080;//WS_EX_TOOLWINDOW
                return cp;
            }
        }
    }
}
