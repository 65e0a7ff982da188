using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// 阳光用药/住院明细上传窗体: 按结算日期查询收费记录(全部/未上传/已上传), 勾选后上传明细、撤销或导出病案首页
    /// </summary>
    public class frmSunshineMedPay : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        internal DateTimePicker dtpStart;
        internal DateTimePicker dtpEnd;
        internal UCComboBoxEx cmbType;
        internal UCComboBoxEx cmbUpload;
        internal Label lblShowCount;
        internal DataGridView m_gdvChargeDetail;

        /// <summary>按病案号查询(医联)</summary>
        internal bool ylFlag = false;
        /// <summary>病案号</summary>
        internal string strCaseid = string.Empty;

        public frmSunshineMedPay()
        {
            this.Text = "阳光用药明细上传";
            this.ClientSize = new System.Drawing.Size(1100, 650);
            m_gdvChargeDetail = clsFormLayout.m_objGrid(this, DockStyle.Fill);
            m_gdvChargeDetail.AutoGenerateColumns = true;
            DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn { Name = "selectflag", HeaderText = "选择", Width = 40 };
            m_gdvChargeDetail.Columns.Add(col);
            FlowLayoutPanel top = clsFormLayout.m_objBar(this, DockStyle.Top, 40);
            dtpStart = clsFormLayout.m_objAdd(top, "结算日期", new DateTimePicker { Format = DateTimePickerFormat.Short }, 100);
            dtpEnd = clsFormLayout.m_objAdd(top, "至", new DateTimePicker { Format = DateTimePickerFormat.Short }, 100);
            cmbType = clsFormLayout.m_objAdd(top, "类型", new UCComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList }, 80);
            cmbType.Items.AddRange(new object[] { "门诊", "住院" });
            cmbUpload = clsFormLayout.m_objAdd(top, "上传状态", new UCComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList }, 80);
            cmbUpload.Items.AddRange(new object[] { "全部", "未上传", "已上传" });
            clsFormLayout.m_objButton(top, "查询", btnQuery_Click);
            clsFormLayout.m_objButton(top, "上传明细", (s, e) => Ctl.m_mthIpdDetailUp());
            clsFormLayout.m_objButton(top, "撤销", (s, e) => Ctl.m_mthIpdBack());
            clsFormLayout.m_objButton(top, "导出", (s, e) => Ctl.m_mthExport());
            lblShowCount = new Label { AutoSize = true, Margin = new Padding(12, 8, 0, 0) };
            top.Controls.Add(lblShowCount);
            this.Load += (s, e) =>
            {
                cmbType.SelectedIndex = 1;
                cmbUpload.SelectedIndex = 0;
            };
        }

        private clsCtl_SunshineMed Ctl
        {
            get { return (clsCtl_SunshineMed)this.objController; }
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_SunshineMed();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            DataTable dt;
            Ctl.m_mthGetIpdChargeByDate(dtpStart.Value.ToString("yyyy-MM-dd 00:00:00"), dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59"), out dt, cmbType.SelectedIndex.ToString());
            Ctl.m_mthProcessSelect(dt);
        }
    }
}
