// frmYBDataSync 的按钮与事件: 载入时与各按钮调用控制器 clsCtl_YBDataSync 的方法.
using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmYBDataSync
    {
        private clsCtl_YBDataSync Controller
        {
            get { return (clsCtl_YBDataSync)objController; }
        }

        private FlowLayoutPanel flpButtons = new FlowLayoutPanel();

        private void m_mthAddEvents()
        {
            flpButtons.Dock = DockStyle.Bottom;
            flpButtons.AutoSize = true;
            Button btn0 = new Button() { Text = "查询", AutoSize = true };
            btn0.Click += (s, e) => Controller.m_mthGetSetlRecords();
            flpButtons.Controls.Add(btn0);
            Button btn1 = new Button() { Text = "更新病种", AutoSize = true };
            btn1.Click += (s, e) => Controller.m_mthUpdataYBChargeDiseCodg();
            flpButtons.Controls.Add(btn1);
            Button btn2 = new Button() { Text = "保存住院结算", AutoSize = true };
            btn2.Click += (s, e) => Controller.m_mthSaveIpdYBChargeInfo();
            flpButtons.Controls.Add(btn2);
            this.Controls.Add(flpButtons);
        }
    }
}
