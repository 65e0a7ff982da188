// frmChargeInfo 的控件与成员: 按控制器所用写出.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    partial class frmChargeInfo
    {
        internal ComboBox txtZGLB = new ComboBox();
        internal TextBox txtIDCard = new TextBox();
        internal bool IsZF;
        internal double zfMoney;
        internal int MZFlag;
        internal TextBox txtDWMC = new TextBox();
        internal ComboBox cmdDWMC = new ComboBox();
        internal CheckBox chYB = new CheckBox();
        internal double fhfwMoney;
        internal double jjzfzeMoney;
        internal double YHMoney;
        internal Label label11 = new Label();
        internal int GwjFlag;
        internal TextBox txtYH = new TextBox();
        internal TextBox txtLJJE = new TextBox();
        internal ComboBox cmbBZ = new ComboBox();
        internal TextBox txtJE = new TextBox();
        internal TextBox txtXM = new TextBox();
        internal TextBox txtSex = new TextBox();
        internal TextBox txtCBLX = new TextBox();
        internal string strSFZH;
        internal string strJZJLH;
        internal CheckBox checkTDMZ = new CheckBox();
        internal double TotalMoney;
        internal double GWJJZZFMoney;

        private void m_mthAddControls()
        {
            FlowLayoutPanel flpTop = new FlowLayoutPanel();
            flpTop.Dock = DockStyle.Top;
            flpTop.AutoSize = true;
            this.txtZGLB.Name = "txtZGLB";
            this.txtIDCard.Name = "txtIDCard";
            this.txtDWMC.Name = "txtDWMC";
            this.cmdDWMC.Name = "cmdDWMC";
            this.chYB.Name = "chYB";
            this.chYB.Text = "chYB";
            this.chYB.AutoSize = true;
            this.label11.Name = "label11";
            this.label11.Text = "label11";
            this.label11.AutoSize = true;
            this.txtYH.Name = "txtYH";
            this.txtLJJE.Name = "txtLJJE";
            this.cmbBZ.Name = "cmbBZ";
            this.txtJE.Name = "txtJE";
            this.txtXM.Name = "txtXM";
            this.txtSex.Name = "txtSex";
            this.txtCBLX.Name = "txtCBLX";
            this.checkTDMZ.Name = "checkTDMZ";
            this.checkTDMZ.Text = "checkTDMZ";
            this.checkTDMZ.AutoSize = true;
            flpTop.Controls.Add(this.txtZGLB);
            flpTop.Controls.Add(this.txtIDCard);
            flpTop.Controls.Add(this.txtDWMC);
            flpTop.Controls.Add(this.cmdDWMC);
            flpTop.Controls.Add(this.chYB);
            flpTop.Controls.Add(this.label11);
            flpTop.Controls.Add(this.txtYH);
            flpTop.Controls.Add(this.txtLJJE);
            flpTop.Controls.Add(this.cmbBZ);
            flpTop.Controls.Add(this.txtJE);
            flpTop.Controls.Add(this.txtXM);
            flpTop.Controls.Add(this.txtSex);
            flpTop.Controls.Add(this.txtCBLX);
            flpTop.Controls.Add(this.checkTDMZ);
            this.Controls.Add(flpTop);
        }
    }
}
