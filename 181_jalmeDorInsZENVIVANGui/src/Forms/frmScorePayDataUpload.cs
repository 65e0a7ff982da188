using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// 医师考核/按病种分值付费数据上传窗体: 医师信息上传/撤销, 结算清单上传/撤销(首列勾选 "T")
    /// </summary>
    public class frmScorePayDataUpload : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal UCTextBoxEx txtEmpNO;
        internal UCComboBoxEx cmbDoctorUploadStatus;
        internal CheckBox chkDoctorsSelect;
        internal UCButtonEx btnDoctorListUpload;
        internal UCButtonEx btnDoctorListUndo;
        internal DataGridView dgvDoctorList;
        internal DateTimePicker dtpBeginDat;
        internal DateTimePicker dtpEndDat;
        internal UCTextBoxEx txtInpNo;
        internal UCComboBoxEx cmbChargeUploadStatus;
        internal UCButtonEx btnChargeUpload;
        internal UCButtonEx btnChargeUndo;
        internal DataGridView dgvChargeDetail;

        public frmScorePayDataUpload()
        {
            this.Text = "分值付费数据上传";
            this.ClientSize = new System.Drawing.Size(1100, 650);
            TabControl tab = new TabControl { Dock = DockStyle.Fill };
            TabPage pgDoctor = new TabPage("医师信息上传");
            TabPage pgCharge = new TabPage("结算清单上传");
            tab.TabPages.Add(pgDoctor);
            tab.TabPages.Add(pgCharge);
            this.Controls.Add(tab);

            dgvDoctorList = clsFormLayout.m_objCheckGrid(pgDoctor, DockStyle.Fill);
            FlowLayoutPanel barDoctor = clsFormLayout.m_objBar(pgDoctor, DockStyle.Top, 38);
            txtEmpNO = clsFormLayout.m_objAdd(barDoctor, "医师工号", new UCTextBoxEx(), 100);
            cmbDoctorUploadStatus = clsFormLayout.m_objAdd(barDoctor, "上传状态", m_cboStatus(), 90);
            chkDoctorsSelect = clsFormLayout.m_objAdd(barDoctor, null, new CheckBox { Text = "全选" }, 60);
            clsFormLayout.m_objButton(barDoctor, "查询", (s, e) => Ctl.m_mthGetDoctorList());
            btnDoctorListUpload = clsFormLayout.m_objButton(barDoctor, "上传", (s, e) => Ctl.m_mthUploadDoctorList());
            btnDoctorListUndo = clsFormLayout.m_objButton(barDoctor, "撤销", (s, e) => Ctl.m_mthUndoUploadDoctorList());
            cmbDoctorUploadStatus.SelectedIndexChanged += (s, e) => Ctl.m_mthSetDoctorButtonControl();
            chkDoctorsSelect.CheckedChanged += (s, e) => m_mthCheckAll(dgvDoctorList, chkDoctorsSelect.Checked);

            dgvChargeDetail = clsFormLayout.m_objCheckGrid(pgCharge, DockStyle.Fill);
            FlowLayoutPanel barCharge = clsFormLayout.m_objBar(pgCharge, DockStyle.Top, 38);
            dtpBeginDat = clsFormLayout.m_objAdd(barCharge, "结算日期", new DateTimePicker { Format = DateTimePickerFormat.Short }, 100);
            dtpEndDat = clsFormLayout.m_objAdd(barCharge, "至", new DateTimePicker { Format = DateTimePickerFormat.Short }, 100);
            txtInpNo = clsFormLayout.m_objAdd(barCharge, "住院号", new UCTextBoxEx(), 100);
            cmbChargeUploadStatus = clsFormLayout.m_objAdd(barCharge, "上传状态", m_cboStatus(), 90);
            CheckBox chkChargeSelect = clsFormLayout.m_objAdd(barCharge, null, new CheckBox { Text = "全选" }, 60);
            clsFormLayout.m_objButton(barCharge, "查询", (s, e) => Ctl.m_mthGetChargeList());
            btnChargeUpload = clsFormLayout.m_objButton(barCharge, "上传", (s, e) => Ctl.m_mthUploadCharge());
            btnChargeUndo = clsFormLayout.m_objButton(barCharge, "撤销", (s, e) => Ctl.m_mthUndoCharge());
            cmbChargeUploadStatus.SelectedIndexChanged += (s, e) => Ctl.m_mthSetChargeButtonControl();
            chkChargeSelect.CheckedChanged += (s, e) => m_mthCheckAll(dgvChargeDetail, chkChargeSelect.Checked);
            dgvChargeDetail.CellDoubleClick += dgvChargeDetail_CellDoubleClick;

            this.Load += (s, e) =>
            {
                cmbDoctorUploadStatus.SelectedIndex = 0;
                cmbChargeUploadStatus.SelectedIndex = 0;
            };
        }

        private static UCComboBoxEx m_cboStatus()
        {
            UCComboBoxEx cbo = new UCComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList };
            cbo.Items.AddRange(new object[] { "未上传", "已上传" });
            return cbo;
        }

        private static void m_mthCheckAll(DataGridView p_dgv, bool p_blnChecked)
        {
            p_dgv.EndEdit();
            foreach (DataGridViewRow row in p_dgv.Rows)
            {
                // bool, which both .NET and Mono draw as ticked/unticked; the controller reads it with m_blnChecked
                row.Cells[0].Value = p_blnChecked;
            }
        }

        private clsCtl_ScorePayDataUpload Ctl
        {
            get { return (clsCtl_ScorePayDataUpload)this.objController; }
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_ScorePayDataUpload();
            this.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 双击结算记录: 查看配药诊断(处方号 cfh, 住院次数 zycs)
        /// </summary>
        private void dgvChargeDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex == 0)
            {
                return;
            }
            DataRowView drv = dgvChargeDetail.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (drv != null && drv.Row.Table.Columns.Contains("cfh") && drv.Row.Table.Columns.Contains("zycs"))
            {
                Ctl.m_mthClinicMSG(drv.Row["cfh"].ToString(), clsPublic.m_decConvertObjToInt(drv.Row["zycs"]));
            }
        }
    }
}
