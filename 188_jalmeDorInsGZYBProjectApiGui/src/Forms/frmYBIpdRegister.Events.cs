// frmYBIpdRegister 的按钮与事件: 载入时与各按钮调用控制器 clsCtl_IpdRegister 的方法.
using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmYBIpdRegister
    {
        private clsCtl_IpdRegister Controller
        {
            get { return (clsCtl_IpdRegister)objController; }
        }

        private FlowLayoutPanel flpButtons = new FlowLayoutPanel();

        private void m_mthAddEvents()
        {
            flpButtons.Dock = DockStyle.Bottom;
            flpButtons.AutoSize = true;
            Button btn0 = new Button() { Text = "读卡", AutoSize = true };
            btn0.Click += (s, e) => Controller.m_mthReadCard();
            flpButtons.Controls.Add(btn0);
            btnYBRegister.Text = "医保登记";
            btnYBRegister.Click += (s, e) => Controller.m_mthRegister();
            this.Controls.Add(flpButtons);
            this.Load += (s, e) =>
            {
                Controller.m_mthInit();
                // 登记记录按调用方给的住院病人取; 从菜单打开(无病人)时不取
                if (BihPatient_VO != null)
                    Controller.m_mhtLoadRegisterRecord();
            };
        }
    }
}
