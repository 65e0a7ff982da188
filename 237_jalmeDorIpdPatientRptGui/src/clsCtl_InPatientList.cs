/*
 * Runs the in-patient list report: fills a department picker, queries patients for a date range
 * and department, and shows them in a grid, which can then be printed or exported to Excel.
 * Set_GUI_Apperance must be called first, because it stores the form that every other method reads
 * and writes. m_mthSelect adds a running row number and an age to the query result before binding
 * it to the grid. m_mthPrint and m_mthExport then read that bound DataTable back from the grid's
 * DataSource. They load it into the form's DataWindow store, stamp the hjalriria name and date
 * range on it, print or export, and reset the store.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Ipd.Base;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Pub.Utility;
using Global = jalmeDor.Base.Global;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    /// <summary>
    /// Keeps no query result of its own: the grid's DataSource is the only hand-off between
    /// m_mthSelect and the print and export methods.
    /// </summary>
    class clsCtl_InPatientList : clsController_Base
    {
        #region Fields
         

        //special controller/form variable 
        private frmInPatientList m_objViewer;
        /// <summary>
        /// Passed unchanged as the type argument of every m_lngGetOutHjalririaPatientList call;
        /// nothing in this class changes it.
        /// </summary>
        private int m_intType = 1;
        #endregion

        #region Constructor
        public clsCtl_InPatientList()
        {
        }
        #endregion
        
        /// <summary>
        /// The cast throws InvalidCastException for any form that is not a frmInPatientList. Until
        /// this runs, m_objViewer is null and every other method fails on first use.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmInPatientList)frmMDI_Child_Base_in;
        }
        
        /// <summary>
        /// Fills the department picker. With m_blnShowAllUnit the list comes from m_lngGetDeptArea
        /// for the current hjalriria; otherwise it is the default departments of the logged-in
        /// employee. A failed call is only logged, so dtbReturn stays null and the picker is left
        /// unbound.
        /// </summary>
        public void m_mthLoadAreaId()
        {
            // Starting at null lets a logged failure in either branch fall through to the bind
            // check below without binding anything.
            DataTable dtbReturn = null;
            if (m_objViewer.m_blnShowAllUnit)
            {
                Inf_clsCommonQuery objInf_clsCommonQuery = null;
                try
                {
                    objInf_clsCommonQuery = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                    // The call fills dtbReturn through its out parameter; the second branch's call
                    // does the same.
                    objInf_clsCommonQuery.m_lngGetDeptArea(this.objPrincipal, out dtbReturn, 3, Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    // The exception is swallowed after logging, so the caller gets no sign that
                    // the picker stayed empty.
                    objLog.LogError("连接中间件(jalmeDor.Ipd.Base.Svc.clsCommonQuery)操作异常，" + ex.Message);
                }
                finally
                {
                    objInf_clsCommonQuery = null;
                }
            }
            else
            {
                clsDcl_OutPatientInfoQuery objComQuery = null;
                try
                {
                    objComQuery = new clsDcl_OutPatientInfoQuery();
                    objComQuery.m_lngGetDefaultDept(Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID,
                        out dtbReturn);
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件(jalmeDor.Ipd.Base.Svc.clsDcl_OutPatientInfoQuery)操作异常，" + ex.Message);
                }
                finally
                {
                    // The null check covers the case where the constructor itself threw and
                    // objComQuery was never assigned.
                    if (objComQuery != null)
                    {
                        objComQuery.Dispose();
                        objComQuery = null;
                    }
                }
            }

            // An empty table is treated like a failed call, and the picker keeps whatever binding
            // it had before.
            if (dtbReturn != null && dtbReturn.Rows.Count > 0)
            {
                // Each call appends another four filter columns to the control.
                m_objViewer.m_txtDeptId.Columns.AddRange(
                   new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                                        new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "", 0),
                                        new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 50),
                                        new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60),
                 new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 130)});

                m_objViewer.m_txtDeptId.ValueMember = "deptid_chr";
                m_objViewer.m_txtDeptId.DisplayMember = "deptname_vchr";

                m_objViewer.m_txtDeptId.DataSource = dtbReturn;
                m_objViewer.m_txtDeptId.IsEnterShow = true;
            }
        }

        /// <summary>
        /// Rebuilds the grid from a new query on every call. The start and end pickers and the
        /// chosen department are read at call time.
        /// </summary>
        public void m_mthSelect()
        {
            // An empty string is passed to the query when the picker text is blank.
            string m_strDeptid =  "";
            // Always passed as 0 here; this form has no status selector.
            int m_intInPatientStatus=0;
            if (m_objViewer.m_txtDeptId.Text != "")
            {

                // SelectedValue is read only when the picker shows text. It holds the deptid_chr
                // of the chosen row, set as ValueMember in m_mthLoadAreaId.
                m_strDeptid = m_objViewer.m_txtDeptId.SelectedValue.ToString();
            }

            DataTable dtblInfo = null; 
            
            clsDcl_OutPatientInfoQuery objComQuery = new clsDcl_OutPatientInfoQuery();
            long lngRes=
                objComQuery.m_lngGetOutHjalririaPatientList(m_intInPatientStatus,m_intType,m_objViewer.m_dtpStarDate.Value, m_objViewer.m_dtpEndDate.Value, m_strDeptid, out dtblInfo);

            // Both columns are added before binding so that the grid generates columns for them
            // and the Columns lookups below find them.
            dtblInfo.Columns.Add("age");
            dtblInfo.Columns.Add("rowindex");
            int m_intResult = dtblInfo.Rows.Count;
            m_objViewer.m_dgvResult.Refresh();
            for (int i = 0; i < m_intResult; i++)
            {
                // Numbers are 1-based and fixed at query time: three rows get 1, 2, 3, and sorting
                // the grid later does not renumber them.
                dtblInfo.Rows[i]["rowindex"] = i + 1;
                // Age is worked out against today's date, not the admission date. The hjalriria
                // setting is passed along with it.
                dtblInfo.Rows[i]["age"] = clsCalculateAge.m_strCalAge(dtblInfo.Rows[i]["birth_dat"].ToString(), Convert.ToDateTime(DateTime.Now), Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            }
            // Binding comes after the loop, so the grid gets its columns, age and rowindex
            // included, from the finished table.
            m_objViewer.m_dgvResult.DataSource = dtblInfo;
           

            // birth_dat stays in the table because the age was derived from it, but it is hidden
            // from view.
            m_objViewer.m_dgvResult.Columns["birth_dat"].Visible = false;

            // Every column named from here on must exist in the query result. A missing name makes
            // Columns[...] return null and throws on the first property set.
            m_objViewer.m_dgvResult.Columns["rowindex"].HeaderText = "序号";
            m_objViewer.m_dgvResult.Columns["rowindex"].Width = 40;
            // DisplayIndex values 0 to 10 fix the left-to-right order, with the row number first
            // and the bed number last.
            m_objViewer.m_dgvResult.Columns["rowindex"].DisplayIndex = 0;
            m_objViewer.m_dgvResult.Columns["rowindex"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["inpatientid_chr"].HeaderText = "住院号";
            m_objViewer.m_dgvResult.Columns["inpatientid_chr"].Width = 80;
            m_objViewer.m_dgvResult.Columns["inpatientid_chr"].DisplayIndex = 1;
            m_objViewer.m_dgvResult.Columns["inpatientid_chr"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["inpatientcount_int"].HeaderText = "住院次数";
            m_objViewer.m_dgvResult.Columns["inpatientcount_int"].Width = 100;
            m_objViewer.m_dgvResult.Columns["inpatientcount_int"].DisplayIndex = 2;
            m_objViewer.m_dgvResult.Columns["inpatientcount_int"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["lastname_vchr"].HeaderText = "姓名";
            m_objViewer.m_dgvResult.Columns["lastname_vchr"].Width = 100;
            m_objViewer.m_dgvResult.Columns["lastname_vchr"].DisplayIndex = 3;
            m_objViewer.m_dgvResult.Columns["lastname_vchr"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["paytypename_vchr"].HeaderText = "住院费别";
            m_objViewer.m_dgvResult.Columns["paytypename_vchr"].Width = 100;
            m_objViewer.m_dgvResult.Columns["paytypename_vchr"].DisplayIndex = 4;
            m_objViewer.m_dgvResult.Columns["paytypename_vchr"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["sex_chr"].HeaderText = "性别";
            m_objViewer.m_dgvResult.Columns["sex_chr"].Width = 60;
            m_objViewer.m_dgvResult.Columns["sex_chr"].DisplayIndex = 5;
            m_objViewer.m_dgvResult.Columns["sex_chr"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["age"].HeaderText = "年龄";
            m_objViewer.m_dgvResult.Columns["age"].Width = 80;
            m_objViewer.m_dgvResult.Columns["age"].DisplayIndex = 6;
            m_objViewer.m_dgvResult.Columns["age"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["inpatient_dat"].HeaderText = "入院日期";
            m_objViewer.m_dgvResult.Columns["inpatient_dat"].Width = 120;
            m_objViewer.m_dgvResult.Columns["inpatient_dat"].DisplayIndex = 7;
            m_objViewer.m_dgvResult.Columns["inpatient_dat"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["sourcedept"].HeaderText = "入院科室";
            m_objViewer.m_dgvResult.Columns["sourcedept"].Width = 120;
            m_objViewer.m_dgvResult.Columns["sourcedept"].DisplayIndex = 8;
            m_objViewer.m_dgvResult.Columns["sourcedept"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["deptname_vchr"].HeaderText = "当前所在科室";
            m_objViewer.m_dgvResult.Columns["deptname_vchr"].Width = 120;
            m_objViewer.m_dgvResult.Columns["deptname_vchr"].DisplayIndex = 9;
            m_objViewer.m_dgvResult.Columns["deptname_vchr"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["code_chr"].HeaderText = "床号";
            m_objViewer.m_dgvResult.Columns["code_chr"].Width = 80;
            m_objViewer.m_dgvResult.Columns["code_chr"].DisplayIndex = 10;
            m_objViewer.m_dgvResult.Columns["code_chr"].ReadOnly = true;

           
        }

        /// <summary>
        /// Prints whatever table m_mthSelect last bound to the grid, so a query has to be run
        /// first.
        /// </summary>
        public void m_mthPrint()
        {
            try
            {
                // The cast succeeds only because m_mthSelect binds a DataTable directly, not a
                // view or a BindingSource.
                DataTable dtbPrintResult = (DataTable)m_objViewer.m_dgvResult.DataSource;

                // The library and the DataWindow object must be set before Retrieve, which fills
                // the store from the DataTable.
                m_objViewer.m_dsResult.LibraryList = Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.patient");
                m_objViewer.m_dsResult.DataWindowObject = "d_inpatient_list";

                m_objViewer.m_dsResult.Retrieve(dtbPrintResult);
                // The hjalriria name is placed inside single quotes in the Modify expression, so a
                // quote in the name would end the literal early.
                m_objViewer.m_dsResult.Modify("t_hjalririaname.text='" + Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                // Only the date parts of the pickers are used. The header always shows whole days,
                // as "yyyy-MM-dd 00:00:00  至 yyyy-MM-dd 23:59:59", whatever the times on the
                // pickers.
                m_objViewer.m_dsResult.Modify("t_Date.text='" + m_objViewer.m_dtpStarDate.Value.ToString("yyyy-MM-dd") + " 00:00:00  至 " + m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd") + " 23:59:59'");
                m_objViewer.m_dsResult.Print(true);
                // Reset empties the store after printing, and the next print or export loads it
                // again from the grid.
                m_objViewer.m_dsResult.Reset();
            }
            catch (Exception ex)
            {
                // Any failure during setup, retrieve or print ends up here and is shown to the
                // user, not logged.
                clsMessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Goes through the same steps as m_mthPrint to prepare the store, then hands it to the
        /// Excel exporter in place of the printer.
        /// </summary>
        internal void m_mthExport()
        {
            try
            {
                DataTable dtbPrintResult = (DataTable)m_objViewer.m_dgvResult.DataSource;

                m_objViewer.m_dsResult.LibraryList = Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.patient");
                m_objViewer.m_dsResult.DataWindowObject = "d_inpatient_list";

                m_objViewer.m_dsResult.Retrieve(dtbPrintResult);
                m_objViewer.m_dsResult.Modify("t_hjalririaname.text='" + Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                m_objViewer.m_dsResult.Modify("t_Date.text='" + m_objViewer.m_dtpStarDate.Value.ToString("yyyy-MM-dd") + " 00:00:00  至 " + m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd") + " 23:59:59'");

                // The store must already hold the retrieved rows and the header text when it is
                // passed in, so the order of steps above matters.
                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportPtDwToExcel(m_objViewer.m_dsResult);
                m_objViewer.m_dsResult.Reset();
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }
    }
}
