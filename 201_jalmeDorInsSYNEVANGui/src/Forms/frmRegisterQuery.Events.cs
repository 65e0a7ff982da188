// frmRegisterQuery 的按钮与事件: 载入时与各按钮调用控制器 clsCtl_RegisterQuery 的方法.
using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    partial class frmRegisterQuery
    {
        private clsCtl_RegisterQuery Controller
        {
            get { return (clsCtl_RegisterQuery)objController; }
        }

        private FlowLayoutPanel flpButtons = new FlowLayoutPanel();

        private void m_mthAddEvents()
        {
            flpButtons.Dock = DockStyle.Bottom;
            flpButtons.AutoSize = true;
            Button btn0 = new Button() { Text = "修改累计金额", AutoSize = true };
            btn0.Click += (s, e) => Controller.m_mthEditLJJE();
            flpButtons.Controls.Add(btn0);
            btnQuery.Text = "查询";
            btnQuery.Click += (s, e) => Controller.m_mthQuery();
            cboSearchType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSearchType.Items.AddRange(new object[] { "身份证号", "姓名", "单位名称" });
            cboSearchType.SelectedIndex = 0;
            this.Controls.Add(flpButtons);
        }
    }
}
