// frmNationalStandard 的按钮与事件: 载入时与各按钮调用控制器 clsCtl_NationalStandard 的方法.
using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmNationalStandard
    {
        private clsCtl_NationalStandard Controller
        {
            get { return (clsCtl_NationalStandard)objController; }
        }

        private FlowLayoutPanel flpButtons = new FlowLayoutPanel();

        private void m_mthAddEvents()
        {
            flpButtons.Dock = DockStyle.Bottom;
            flpButtons.AutoSize = true;
            Button btn0 = new Button() { Text = "保存人员对照", AutoSize = true };
            btn0.Click += (s, e) => Controller.m_mthSaveEmpNationalData();
            flpButtons.Controls.Add(btn0);
            Button btn1 = new Button() { Text = "保存科室对照", AutoSize = true };
            btn1.Click += (s, e) => Controller.m_mthSaveDeptNationalData();
            flpButtons.Controls.Add(btn1);
            this.Controls.Add(flpButtons);
            this.Load += (s, e) =>
            {
                Controller.m_mthLoadEmpData();
                Controller.m_mthLoadEmpNationalData();
                Controller.m_mthLoadDeptData();
                Controller.m_mthLoadDeptNationalData();
            };
        }
    }
}
