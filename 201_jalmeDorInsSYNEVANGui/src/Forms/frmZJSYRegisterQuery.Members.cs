// frmZJSYRegisterQuery 的控件与成员: 按控制器所用写出.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    partial class frmZJSYRegisterQuery
    {
        internal DataGridView dgvData = new DataGridView();
        internal Label lblTips = new Label();
        internal ComboBox cboSearchType = new ComboBox();
        internal TextBox txtSearchContent = new TextBox();

        private void m_mthAddControls()
        {
            FlowLayoutPanel flpTop = new FlowLayoutPanel();
            flpTop.Dock = DockStyle.Top;
            flpTop.AutoSize = true;
            this.dgvData.Name = "dgvData";
            this.lblTips.Name = "lblTips";
            this.lblTips.Text = "";
            this.lblTips.AutoSize = true;
            this.cboSearchType.Name = "cboSearchType";
            this.txtSearchContent.Name = "txtSearchContent";
            this.dgvData.Dock = DockStyle.Fill;
            this.Controls.Add(this.dgvData);
            flpTop.Controls.Add(this.lblTips);
            flpTop.Controls.Add(this.cboSearchType);
            flpTop.Controls.Add(this.txtSearchContent);
            this.Controls.Add(flpTop);
        }
    }
}
