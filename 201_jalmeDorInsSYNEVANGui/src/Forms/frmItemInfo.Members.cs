// frmItemInfo 的控件与成员: 按控制器所用写出.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    partial class frmItemInfo
    {
        internal jalmeDor.Base.Control.exComboBox m_cmbType = new jalmeDor.Base.Control.exComboBox();
        internal TextBox m_txtContent = new TextBox();
        internal DataGridView m_gridItems = new DataGridView();
        internal ComboBox cmbType = new ComboBox();
        internal ComboBox cmbMZ = new ComboBox();
        internal ComboBox cmbZY = new ComboBox();
        internal ComboBox cmbCL = new ComboBox();
        internal ComboBox cmbFW = new ComboBox();
        internal TextBox txtYB = new TextBox();
        internal Label label10 = new Label();
        internal Label label8 = new Label();
        internal Label label7 = new Label();
        internal Label label13 = new Label();

        private void m_mthAddControls()
        {
            FlowLayoutPanel flpTop = new FlowLayoutPanel();
            flpTop.Dock = DockStyle.Top;
            flpTop.AutoSize = true;
            this.m_cmbType.Name = "m_cmbType";
            this.m_txtContent.Name = "m_txtContent";
            this.m_gridItems.Name = "m_gridItems";
            this.cmbType.Name = "cmbType";
            this.cmbMZ.Name = "cmbMZ";
            this.cmbZY.Name = "cmbZY";
            this.cmbCL.Name = "cmbCL";
            this.cmbFW.Name = "cmbFW";
            this.txtYB.Name = "txtYB";
            this.label10.Name = "label10";
            this.label10.Text = "label10";
            this.label10.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.Text = "label8";
            this.label8.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.Text = "label7";
            this.label7.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.Text = "label13";
            this.label13.AutoSize = true;
            this.m_gridItems.Dock = DockStyle.Fill;
            this.Controls.Add(this.m_gridItems);
            flpTop.Controls.Add(this.m_cmbType);
            flpTop.Controls.Add(this.m_txtContent);
            flpTop.Controls.Add(this.cmbType);
            flpTop.Controls.Add(this.cmbMZ);
            flpTop.Controls.Add(this.cmbZY);
            flpTop.Controls.Add(this.cmbCL);
            flpTop.Controls.Add(this.cmbFW);
            flpTop.Controls.Add(this.txtYB);
            flpTop.Controls.Add(this.label10);
            flpTop.Controls.Add(this.label8);
            flpTop.Controls.Add(this.label7);
            flpTop.Controls.Add(this.label13);
            this.Controls.Add(flpTop);
        }
    }
}
