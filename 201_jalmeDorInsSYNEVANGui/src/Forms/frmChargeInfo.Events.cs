// frmChargeInfo 的按钮与事件: 载入时与各按钮调用控制器 clsCtl_ChargeInfo 的方法.
using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    partial class frmChargeInfo
    {
        private clsCtl_ChargeInfo Controller
        {
            get { return (clsCtl_ChargeInfo)objController; }
        }

        private FlowLayoutPanel flpButtons = new FlowLayoutPanel();

        private void m_mthAddEvents()
        {
            flpButtons.Dock = DockStyle.Bottom;
            flpButtons.AutoSize = true;
            Button btn0 = new Button() { Text = "确认", AutoSize = true };
            btn0.Click += (s, e) => Controller.m_mthComfiy();
            flpButtons.Controls.Add(btn0);
            Button btn1 = new Button() { Text = "结算", AutoSize = true };
            btn1.Click += (s, e) => Controller.m_mthCharge();
            flpButtons.Controls.Add(btn1);
            Button btn2 = new Button() { Text = "累计金额", AutoSize = true };
            btn2.Click += (s, e) => Controller.m_mthShowLJJE();
            flpButtons.Controls.Add(btn2);
            Button btn3 = new Button() { Text = "比例设置", AutoSize = true };
            btn3.Click += (s, e) => Controller.m_mthShowScaleSetting();
            flpButtons.Controls.Add(btn3);
            // 下拉项(原设计器中的项): 病种标志按控制器注释 0 普通 1 恶性肿瘤 2 特殊大病 3 透析; 单位 0 引航 1/2 本院(本院职工/其他)
            cmbBZ.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBZ.Items.AddRange(new object[] { "普通", "恶性肿瘤", "特殊大病", "透析" });
            txtZGLB.DropDownStyle = ComboBoxStyle.DropDownList;
            txtZGLB.Items.AddRange(new object[] { "在职", "退休", "离休" });
            cmdDWMC.DropDownStyle = ComboBoxStyle.DropDownList;
            cmdDWMC.Items.AddRange(new object[] { "引航", "本院职工", "本院" });
            this.Controls.Add(flpButtons);
            this.Load += (s, e) =>
            {
                Controller.m_mthLoad();
            };
        }
    }
}
