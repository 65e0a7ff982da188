// frmYBOpdCharge 的按钮与事件: 载入时与各按钮调用控制器 clsCtl_OpdYBCharge 的方法.
using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmYBOpdCharge
    {
        private clsCtl_OpdYBCharge Controller
        {
            get { return (clsCtl_OpdYBCharge)objController; }
        }

        private FlowLayoutPanel flpButtons = new FlowLayoutPanel();

        private void m_mthAddEvents()
        {
            flpButtons.Dock = DockStyle.Bottom;
            flpButtons.AutoSize = true;
            Button btn0 = new Button() { Text = "读卡", AutoSize = true };
            btn0.Click += (s, e) => Controller.m_mthReadCard();
            flpButtons.Controls.Add(btn0);
            Button btn1 = new Button() { Text = "登记", AutoSize = true };
            btn1.Click += (s, e) => Controller.m_intRegister();
            flpButtons.Controls.Add(btn1);
            Button btnUpload = new Button() { Text = "结算", AutoSize = true };
            btnUpload.Click += (s, e) => { if (Controller.m_intChargeFeeUpload() > 0) this.DialogResult = DialogResult.OK; };
            flpButtons.Controls.Add(btnUpload);
            btnUnRegister.Text = "取消登记";
            btnUnRegister.Click += (s, e) => Controller.m_intUnRegister();
            btnCancelCharge.Text = "取消结算";
            btnCancelCharge.Click += (s, e) => Controller.m_mthCancelCharge();
            this.Controls.Add(flpButtons);
            this.Load += (s, e) =>
            {
                Controller.m_mthInit();
                Controller.m_mthLoadChargeItem();
                Controller.m_intGetRecipeInfo();
            };
        }
    }
}
