/*
 * Drives the staff workload report for a pharmacy. It fetches workload rows for the form's date
 * range and can narrow them to one staff member by exact last name. It binds the result to the
 * grid and to the DataWindow dwData with hospital, store and period header texts. The unfiltered
 * result stays in the dt field, while the grid and DataWindow get a filtered copy. The employee
 * picker, store lookups and the Excel export also go through this controller, and every data call
 * goes to clsDcl_WorkReportForCP.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    internal class clsCtl_WorkReportForCP : clsController_Base
    {
        private clsDcl_WorkReportForCP m_objDomain = null;
        private frmWorkReportForCP m_objViewer = null;
        /// <summary>
        /// Holds the last unfiltered service result; each query replaces it.
        /// </summary>
        internal DataTable dt = null;

        public clsCtl_WorkReportForCP()
        {
            m_objDomain = new clsDcl_WorkReportForCP();
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            m_objViewer = (frmWorkReportForCP)frmMDI_Child_Base_in;
        }
        #region 药剂科室统计报表支持
        /// <summary>
        /// 药剂科室统计报表支持
        /// 依据药房Id查询所在科室
        /// </summary>
        /// <param name="m_strStorageID">药房ID</param>
        /// <param name="m_strDeptID">科室id</param>
        /// <returns>科室id</returns>
        internal void m_lngGetDeptIDForStore(string m_strStorageID, out string m_strDeptID)
        {
            // The service status is discarded, so callers see only the out value.
            m_objDomain.m_lngGetDeptIDForStore(m_strStorageID, out m_strDeptID);
        }
        /// <summary>
        /// 取药房名字
        /// </summary>
        /// <param name="m_strStorageID">药房id</param>
        /// <param name="p_strStoreRoomName">药房名字</param>
        /// <returns>药房名字</returns>
        internal void m_lngGetDrugStoreRoomName(string m_strStorageID, out string p_strStoreRoomName)
        {
            m_objDomain.m_lngGetDrugStoreRoomName(m_strStorageID, out p_strStoreRoomName);
        }
        #endregion

        #region
        /// <summary>
        /// 统计查询
        /// </summary>
        internal void m_lngGetExceptionMedicineReport()
        {
            // Only a positive status counts as success; any other value clears the grid and leaves
            // dwData as it was.
            long IntResult = m_objDomain.m_lngGetWorkReportForCP(m_objViewer.m_dtmBegin.Value, m_objViewer.m_dtmEnd.Value, out dt);
            if (IntResult > 0)
            {

                DataView dv = dt.DefaultView;
                if (m_objViewer.txtEmpName.Text.Trim() != string.Empty)
                {
                    // Exact match on lastname_vchr, with quotes doubled for the filter syntax: a
                    // name typed as O'Neil becomes 'O''Neil'.
                    dv.RowFilter = "lastname_vchr='" + m_objViewer.txtEmpName.Text.Trim().Replace("'", "''") + "'";
                }
                // Copies the filtered view to a new table, so dt keeps every row.
                DataTable dt2 = dv.ToTable();
                m_objViewer.m_dgvMedicine.DataSource = dt2;
                m_objViewer.dwData.Modify("t_name.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                m_objViewer.dwData.Modify("t_rptname.text='工作人员工作量统计表(" + m_objViewer.strStorageName + ")'");
                // Header dates drop the time part and are joined by " ~ ".
                m_objViewer.dwData.Modify("t_begin.text='" + m_objViewer.m_dtmBegin.Value.ToString("yyyy/MM/dd") + " ~ " + m_objViewer.m_dtmEnd.Value.ToString("yyyy/MM/dd") + "'");
                m_objViewer.dwData.Retrieve(dt2);
                m_objViewer.dwData.SetRedrawOn();
                m_objViewer.dwData.Refresh();
            }
            else
            {
                m_objViewer.m_dgvMedicine.DataSource = null;
            }
        }
        #endregion
        #region
        /// <summary>
        /// 打印报表
        /// </summary>
        internal void m_mthPrint()
        {
            if (m_objViewer.m_dgvMedicine.Rows.Count > 0)
            {
            }
        }
        #endregion
        #region 带excl
        /// <summary>
        /// 带excl
        /// </summary>
        internal void m_mthExport()
        {
            // The export right is checked by the logged-in employee id. With the right but an
            // empty grid, nothing is exported and no message appears.
            if (clsPublic.s_mthExcelPopedom(m_objViewer.LoginInfo.m_strEmpID))
            {
                if (m_objViewer.m_dgvMedicine.Rows.Count > 0)
                {
                    clsPublic.m_mthExportToExcel(m_objViewer.m_dgvMedicine);
                }
            }
            else
            {
                MessageBox.Show("导出失败,权限不足,请与管理员联系!", "系统温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region 责任人下拉
        /// <summary>
        /// Loads staff for the departments in m_glstDept, passing an empty string as the first
        /// argument. Selection stores empid_chr, and lastname_vchr is the text that
        /// m_lngGetExceptionMedicineReport later filters on. The ID column has width 0, so it is
        /// present but hidden.
        /// </summary>
        internal void m_mthShowEmpInfo()
        {
            DataTable dtb = null;
            m_objDomain.m_lngGetEmpByDept("", m_objViewer.m_glstDept, out dtb);
            m_objViewer.txtEmpName.ValueMember = "empid_chr";
            m_objViewer.txtEmpName.DisplayMember = "lastname_vchr";
            ctlTextBoxItemSelected.TextBoxFilterColumn col = null;
            col = new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "ID", 0); m_objViewer.txtEmpName.Columns.Add(col);
            col = new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "员工编码", 80); m_objViewer.txtEmpName.Columns.Add(col);
            col = new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "员工名称", 140); m_objViewer.txtEmpName.Columns.Add(col);
            m_objViewer.txtEmpName.DataSource = dtb;
        }
        #endregion
    }
}
