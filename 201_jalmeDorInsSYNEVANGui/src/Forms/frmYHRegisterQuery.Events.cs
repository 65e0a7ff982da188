// frmYHRegisterQuery 的按钮与事件: 载入时与各按钮调用控制器 clsCtl_YHRegisterQuery 的方法.
using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    partial class frmYHRegisterQuery
    {
        private clsCtl_YHRegisterQuery Controller
        {
            get { return (clsCtl_YHRegisterQuery)objController; }
        }

        private FlowLayoutPanel flpButtons = new FlowLayoutPanel();

        private void m_mthAddEvents()
        {
            flpButtons.Dock = DockStyle.Bottom;
            flpButtons.AutoSize = true;
            Button btn0 = new Button() { Text = "查询", AutoSize = true };
            btn0.Click += (s, e) => Controller.m_mthQuery();
            flpButtons.Controls.Add(btn0);
            Button btn1 = new Button() { Text = "新增", AutoSize = true };
            btn1.Click += (s, e) => Controller.m_mthAdd();
            flpButtons.Controls.Add(btn1);
            cboSearchType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSearchType.Items.AddRange(new object[] { "身份证号", "姓名", "单位名称" });
            cboSearchType.SelectedIndex = 0;
            this.Controls.Add(flpButtons);
        }
    }
}
