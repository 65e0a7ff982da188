// frmFavourable 的控件与成员: 按控制器所用写出.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    partial class frmFavourable
    {
        internal TextBox txtXE = new TextBox();
        internal ComboBox cmbBZ = new ComboBox();
        internal TextBox txtPre = new TextBox();
        internal ComboBox cmdDW = new ComboBox();
        internal ComboBox cmbZG = new ComboBox();
        internal Label label4 = new Label();

        private void m_mthAddControls()
        {
            FlowLayoutPanel flpTop = new FlowLayoutPanel();
            flpTop.Dock = DockStyle.Top;
            flpTop.AutoSize = true;
            this.txtXE.Name = "txtXE";
            this.cmbBZ.Name = "cmbBZ";
            this.txtPre.Name = "txtPre";
            this.cmdDW.Name = "cmdDW";
            this.cmbZG.Name = "cmbZG";
            this.label4.Name = "label4";
            this.label4.Text = "label4";
            this.label4.AutoSize = true;
            flpTop.Controls.Add(this.txtXE);
            flpTop.Controls.Add(this.cmbBZ);
            flpTop.Controls.Add(this.txtPre);
            flpTop.Controls.Add(this.cmdDW);
            flpTop.Controls.Add(this.cmbZG);
            flpTop.Controls.Add(this.label4);
            this.Controls.Add(flpTop);
        }
    }
}
