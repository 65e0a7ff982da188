// frmFavourable 的按钮与事件: 载入时与各按钮调用控制器 clsCtl_Favourable 的方法.
using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    partial class frmFavourable
    {
        private clsCtl_Favourable Controller
        {
            get { return (clsCtl_Favourable)objController; }
        }

        private FlowLayoutPanel flpButtons = new FlowLayoutPanel();

        private void m_mthAddEvents()
        {
            flpButtons.Dock = DockStyle.Bottom;
            flpButtons.AutoSize = true;
            Button btn0 = new Button() { Text = "保存", AutoSize = true };
            btn0.Click += (s, e) => Controller.m_mthSave();
            flpButtons.Controls.Add(btn0);
            cmdDW.SelectedIndexChanged += (s, e) => Controller.m_mthChangeValue();
            // 下拉项(原设计器中的项): 职工类别同收费界面; 病种标志 0 普通 1 恶性肿瘤 2 特殊大病 3 透析
            cmbZG.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbZG.Items.AddRange(new object[] { "在职", "退休", "离休" });
            cmbBZ.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBZ.Items.AddRange(new object[] { "普通", "恶性肿瘤", "特殊大病", "透析" });
            this.Controls.Add(flpButtons);
            this.Load += (s, e) =>
            {
                Controller.m_mthLoad();
            };
        }
    }
}
