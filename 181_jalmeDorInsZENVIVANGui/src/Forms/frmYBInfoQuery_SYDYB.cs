using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// 医保信息查询窗体: 选择查询功能, 按住院号/参保地/月份查询医保中心; 左侧为本地记录(双击取该记录的医保数据)
    /// </summary>
    public class frmYBInfoQuery_SYDYB : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal UCComboBoxEx cboFunctions;
        internal Panel plCbd;
        internal UCComboBoxEx cboCBD;
        internal Panel plInpNo;
        internal UCTextBoxEx txtInpNo;
        internal Panel plMouth;
        internal DateTimePicker dtp0528;
        internal Panel plLeft;
        internal DataGridView dgvHISData;
        internal Splitter splitter1;
        internal Panel plWebBroswer;
        internal WebBrowser webData;
        internal DataGridView dgvResult;

        public frmYBInfoQuery_SYDYB()
        {
            this.Text = "医保信息查询";
            this.ClientSize = new System.Drawing.Size(1100, 650);
            Panel plMain = new Panel { Dock = DockStyle.Fill };
            this.Controls.Add(plMain);
            FlowLayoutPanel top = clsFormLayout.m_objBar(this, DockStyle.Top, 40);
            cboFunctions = clsFormLayout.m_objAdd(top, "查询功能", new UCComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList }, 220);
            plCbd = m_pnlItem(top, "参保地");
            cboCBD = m_ctlIn(plCbd, new UCComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList }, 150);
            plInpNo = m_pnlItem(top, "住院号");
            txtInpNo = m_ctlIn(plInpNo, new UCTextBoxEx(), 120);
            plMouth = m_pnlItem(top, "申报月份");
            dtp0528 = m_ctlIn(plMouth, new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM" }, 100);
            clsFormLayout.m_objButton(top, "查询", (s, e) => Ctl.m_mthQueryData());
            clsFormLayout.m_objButton(top, "关闭", (s, e) => this.Close());

            dgvResult = clsFormLayout.m_objGrid(plMain, DockStyle.Fill);
            plWebBroswer = new Panel { Dock = DockStyle.Bottom, Height = 260 };
            webData = new WebBrowser { Dock = DockStyle.Fill };
            plWebBroswer.Controls.Add(webData);
            plMain.Controls.Add(plWebBroswer);
            splitter1 = new Splitter { Dock = DockStyle.Left };
            plMain.Controls.Add(splitter1);
            plLeft = new Panel { Dock = DockStyle.Left, Width = 420 };
            dgvHISData = clsFormLayout.m_objGrid(plLeft, DockStyle.Fill);
            plMain.Controls.Add(plLeft);
            dgvResult.BringToFront();

            dgvHISData.CellDoubleClick += dgvHISData_CellDoubleClick;
            txtInpNo.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Ctl.m_mthQueryData(); };
            this.Load += frmYBInfoQuery_SYDYB_Load;
        }

        private static Panel m_pnlItem(Control p_ctlParent, string p_strLabel)
        {
            Panel pnl = new Panel { Height = 28, Width = 80, Margin = new Padding(0) };
            Label lbl = new Label { Text = p_strLabel, AutoSize = true, Left = 4, Top = 8 };
            pnl.Controls.Add(lbl);
            p_ctlParent.Controls.Add(pnl);
            return pnl;
        }

        private static T m_ctlIn<T>(Panel p_pnl, T p_ctl, int p_intWidth) where T : Control
        {
            p_ctl.Left = 70;
            p_ctl.Top = 3;
            p_ctl.Width = p_intWidth;
            p_pnl.Controls.Add(p_ctl);
            p_pnl.Width = 74 + p_intWidth;
            return p_ctl;
        }

        private clsCtl_YBInfoQuery Ctl
        {
            get { return (clsCtl_YBInfoQuery)this.objController; }
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_YBInfoQuery();
            this.objController.Set_GUI_Apperance(this);
        }

        private void frmYBInfoQuery_SYDYB_Load(object sender, EventArgs e)
        {
            Ctl.m_mthInit();
            cboFunctions.SelectedIndexChanged += (s, ev) => Ctl.m_mthSelectFunction();
        }

        private void dgvHISData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            DataRowView drv = dgvHISData.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (drv != null)
            {
                Ctl.m_mthQueryData(drv.Row);
            }
        }
    }
}
