// frmItemInfo 的按钮与事件: 载入时与各按钮调用控制器 clsCtl_ItemInfo 的方法.
using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    partial class frmItemInfo
    {
        private clsCtl_ItemInfo Controller
        {
            get { return (clsCtl_ItemInfo)objController; }
        }

        private FlowLayoutPanel flpButtons = new FlowLayoutPanel();

        private void m_mthAddEvents()
        {
            flpButtons.Dock = DockStyle.Bottom;
            flpButtons.AutoSize = true;
            Button btn0 = new Button() { Text = "查询", AutoSize = true };
            btn0.Click += (s, e) => Controller.m_mthFindChargeItem();
            flpButtons.Controls.Add(btn0);
            Button btn1 = new Button() { Text = "保存", AutoSize = true };
            btn1.Click += (s, e) => Controller.m_mthSave();
            flpButtons.Controls.Add(btn1);
            this.Controls.Add(flpButtons);
            this.Load += (s, e) =>
            {
                Controller.m_mthFillCat();
            };
        }
    }
}
