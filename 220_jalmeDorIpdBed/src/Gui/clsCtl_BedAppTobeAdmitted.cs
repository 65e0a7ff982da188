/*
 * Controller for a modal picker that lists bed appointments waiting for admission, filtered by
 * department and search text. Set_GUI_Apperance must run first, because it stores the form that
 * every other method reads and writes. Init fills the department selector. QueryData runs the
 * service query inside the wait dialog and hands the resulting table back to the grid through
 * o.Context.Send. SelectRow puts the clicked row on the form and closes it with OK.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Bed.Gui
{
    public class clsCtl_BedAppTobeAdmitted : clsController_Base
    {
        private frmBedAppTobeAdmitted m_objViewer;
        private clsDcl_BedAppointment m_objSvc;

        #region Interface
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if a different form type is passed in.
            m_objViewer = (frmBedAppTobeAdmitted)frmMDI_Child_Base_in;
        } 
        #endregion

        public clsCtl_BedAppTobeAdmitted()
        {
            m_objSvc = new clsDcl_BedAppointment();
        }

        internal void QueryData()
        {
            // Clearing the grid first keeps old rows from showing while the query runs.
            m_objViewer.dgvBedAppDatas.DataSource = null;

            // Both filter values are read here, before the worker delegate starts, so that
            // delegate never touches these controls.
            var deptid = m_objViewer.txtInDept.SelectedValue;
            var search = m_objViewer.txtSearchText.Text.Trim();

            WaittingUI.WaittingForWork(o =>
            {
                DataTable dtDatas;
                m_objSvc.m_lngGetBedAppTobeAdmittedData(deptid, search, out dtDatas);
                o.Context.Send(t =>
                {
                    m_objViewer.dgvBedAppDatas.DataSource = dtDatas;
                    // With a null table the count is formatted as an empty string, giving 共条记录
                    // instead of a number.
                    m_objViewer.lblDisplayTips.Text = string.Format("共{0}条记录", dtDatas?.Rows.Count);
                }, null);
            }, null, "请稍候", "系统处理中，请稍候...");

        }

        internal void Init()
        {
            // Only the designer-defined columns are shown; extra table columns stay hidden.
            m_objViewer.dgvBedAppDatas.AutoGenerateColumns = false;

            DataTable dtDept;
            m_objSvc.m_lngGetDept(out dtDept);

            if (dtDept != null)
            {
                // The width of 0 keeps the id column out of sight in the drop-down, while
                // ValueMember still uses it.
                ctlTextBoxItemSelected.TextBoxFilterColumn[] filterColumn = new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                     new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr","部门id",0),
                     new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","编号",50),
                     new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr","部门",130),
                     new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",60)
                };

                m_objViewer.txtInDept.Columns.AddRange(filterColumn);
                m_objViewer.txtInDept.ValueMember = "deptid_chr";
                m_objViewer.txtInDept.DisplayMember = "deptname_vchr";
                m_objViewer.txtInDept.DataSource = dtDept;
                m_objViewer.txtInDept.IsEnterShow = true;
            }
        }

        public void SelectRow(DataGridViewCellEventArgs e)
        {
            // Index -1 means a header cell, so header clicks do nothing.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                var dr = (m_objViewer.dgvBedAppDatas.Rows[e.RowIndex].DataBoundItem as DataRowView).Row;
                if (dr != null)
                {
                    m_objViewer.SelectedRow = dr;
                    // Setting DialogResult closes the modal form, and the caller then reads
                    // SelectedRow.
                    m_objViewer.DialogResult = DialogResult.OK;
                }
            }
        }
    }
}
