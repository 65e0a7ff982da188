/*
 * Runs the discharged-patient query: it fills a department picker, searches by in-patient id,
 * discharge status, date range and department, and shows the matches in a grid that can be printed
 * or exported to Excel. Set_GUI_Apperance must run first, because it stores the form and creates
 * the clsDcl_Report object that the picker and query methods call. m_mthSelect works out each
 * patient's age at discharge, turns the numeric discharge type into text, drops the numeric column
 * and binds the grid. m_mthPrint retrieves the bound table into a DataWindow chosen by the
 * hjalriria setting and opens a print dialog. m_mthExport inserts selected fields row by row into
 * the DataWindow, shortening the diagnosis, and saves the result to an Excel file the user picks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Ipd.Base;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;
using Global = jalmeDor.Base.Global;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    class clsCtl_OutPatientInfoQuery : clsController_Base
    {
        #region Fields

        //special controller/form variable 
        private frmOutPatientInfoQuery m_objViewer;
        /// <summary>
        /// Stays null until Set_GUI_Apperance runs. m_mthLoadAreaId and m_mthSelect call it without
        /// checking.
        /// </summary>
        private clsDcl_Report m_objDomain = null;

        #endregion

        #region Constructor
        public clsCtl_OutPatientInfoQuery()
        {
        }
        #endregion
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmOutPatientInfoQuery)frmMDI_Child_Base_in;
            // A fresh domain object is created on each call, replacing any earlier one.
            m_objDomain = new clsDcl_Report();
        }

        public void m_mthLoadAreaId()
        {

                 DataTable dtbReturn;
           
             // Only a positive return counts as success; on any other value the picker is left
             // unbound.
             long lngRes = m_objDomain.m_lngGetDept(out dtbReturn);
            if (lngRes > 0)
            { 
            // An empty department table also leaves the picker unbound.
            if (dtbReturn.Rows.Count > 0)
                {
                    // Each call appends another four filter columns. Only DisplayMember is set
                    // here; m_mthSelect still reads SelectedValue from this control.
                    m_objViewer.m_txtDeptId.Columns.AddRange(
                        new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                                            new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室ID", 0),
                                            new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "科室编号", 80),
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 160),
                                            new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60)  });

                    m_objViewer.m_txtDeptId.DisplayMember = "deptname_vchr";  
                    m_objViewer.m_txtDeptId.DataSource = dtbReturn;
                    m_objViewer.m_txtDeptId.IsEnterShow = true;
                }
            }
        }

        /// <summary>
        /// The filters are combined from the form at call time. A blank text box, picker or status
        /// box gives "" or 0 for that argument.
        /// </summary>
        public void m_mthSelect()
        {
            string m_strInpatientId = "";
            string m_strDeptid = "";

            int m_intInPatientStatus = 0;
            if (m_objViewer.m_txtInpatientId.Text.Trim() != "")
            {
                // Surrounding spaces are trimmed, so an entry made of spaces only counts as blank.
                m_strInpatientId = m_objViewer.m_txtInpatientId.Text.Trim();
            }

            if (m_objViewer.m_txtDeptId.Text != "")
            {
                m_strDeptid = m_objViewer.m_txtDeptId.SelectedValue.ToString();
            }
            if (m_objViewer.m_cbbOutPstatus.Text != "")
            {
                // The status sent to the query is the combo's SelectedIndex, so it follows the
                // order of the combo items: the third item sends 2. A blank combo sends 0.
                m_intInPatientStatus = m_objViewer.m_cbbOutPstatus.SelectedIndex;
            }
            DataTable dtblInfo = null;

            long lngRes =
            m_objDomain.m_lngGetOutHjalririaPatientInfo(m_strInpatientId, m_intInPatientStatus, m_objViewer.m_dtpStarDate.Value, m_objViewer.m_dtpEndDate.Value, m_strDeptid, out dtblInfo);
            dtblInfo.Columns.Add("age");
            dtblInfo.Columns.Add("outtype");
            int m_intResult = dtblInfo.Rows.Count;
            m_objViewer.m_dgvResult.Refresh();
            for (int i = 0; i < m_intResult; i++)
            {
                // Age is measured against each row's discharge date. Every row therefore needs
                // one: Convert.ToDateTime throws on DBNull and stops the loop.
                dtblInfo.Rows[i]["age"] =
                    clsCalculateAge.m_strCalAge(
                    dtblInfo.Rows[i]["birth_dat"].ToString(),
                    Convert.ToDateTime(dtblInfo.Rows[i]["outhjalriria_dat"]),
                    Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                
                // type_int is compared as text. Codes 1 to 4 get a label. Any other code, or a
                // null, leaves outtype as DBNull, which shows as an empty cell.
                switch (dtblInfo.Rows[i]["type_int"].ToString())
                {
                    case "1": 
                        dtblInfo.Rows[i]["outtype"] = "出院治愈";
                        break; 
                    case "2": 
                        dtblInfo.Rows[i]["outtype"] = "转院";
                        break; 
                    case "3": 
                        dtblInfo.Rows[i]["outtype"] = "其它";
                        break; 
                    case "4": 
                        dtblInfo.Rows[i]["outtype"] = "死亡";
                        break;
                }
            }
            // The numeric column is removed only after the loop has read it. Removing it before
            // binding keeps it out of the grid, where outtype takes its place.
            dtblInfo.Columns.Remove("type_int");
            m_objViewer.m_dgvResult.DataSource = dtblInfo;


            // birth_dat stays in the table for the age above but is hidden in the grid.
            m_objViewer.m_dgvResult.Columns["birth_dat"].Visible = false; 
          
            
            // Every column named from here on must be in the query result. A missing name makes
            // Columns[...] return null and throws on the first property set.
            m_objViewer.m_dgvResult.Columns["inpatientid_chr"].HeaderText = "住院号";
            m_objViewer.m_dgvResult.Columns["inpatientid_chr"].Width = 60;
            m_objViewer.m_dgvResult.Columns["inpatientid_chr"].DisplayIndex = 0;
            m_objViewer.m_dgvResult.Columns["inpatientid_chr"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["patientlastname"].HeaderText = "姓名";
            m_objViewer.m_dgvResult.Columns["patientlastname"].Width = 60;
            m_objViewer.m_dgvResult.Columns["patientlastname"].DisplayIndex = 1;
            m_objViewer.m_dgvResult.Columns["patientlastname"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["sex_chr"].HeaderText = "性别";
            m_objViewer.m_dgvResult.Columns["sex_chr"].Width = 60;
            m_objViewer.m_dgvResult.Columns["sex_chr"].DisplayIndex = 2;
            m_objViewer.m_dgvResult.Columns["sex_chr"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["age"].HeaderText = "年龄";
            m_objViewer.m_dgvResult.Columns["age"].Width = 60;
            m_objViewer.m_dgvResult.Columns["age"].DisplayIndex = 3;
            m_objViewer.m_dgvResult.Columns["age"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["deptname_vchr"].HeaderText = "科室";
            m_objViewer.m_dgvResult.Columns["deptname_vchr"].Width = 80;
            m_objViewer.m_dgvResult.Columns["deptname_vchr"].DisplayIndex = 4;
            m_objViewer.m_dgvResult.Columns["deptname_vchr"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["inpatient_dat"].HeaderText = "入院日期";
            m_objViewer.m_dgvResult.Columns["inpatient_dat"].Width = 120;
            m_objViewer.m_dgvResult.Columns["inpatient_dat"].DisplayIndex = 5;
            m_objViewer.m_dgvResult.Columns["inpatient_dat"].ReadOnly = true;
 
            m_objViewer.m_dgvResult.Columns["outhjalriria_dat"].HeaderText = "出院日期";
            m_objViewer.m_dgvResult.Columns["outhjalriria_dat"].Width = 120;
            m_objViewer.m_dgvResult.Columns["outhjalriria_dat"].DisplayIndex = 6;
            m_objViewer.m_dgvResult.Columns["outhjalriria_dat"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["doctorlastname"].HeaderText = "主管医生";
            m_objViewer.m_dgvResult.Columns["doctorlastname"].Width = 120;
            m_objViewer.m_dgvResult.Columns["doctorlastname"].DisplayIndex = 7;
            m_objViewer.m_dgvResult.Columns["doctorlastname"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["diagnose_vchr"].HeaderText = "出院诊断";
            m_objViewer.m_dgvResult.Columns["diagnose_vchr"].Width = 150;
            m_objViewer.m_dgvResult.Columns["diagnose_vchr"].DisplayIndex = 8;
            m_objViewer.m_dgvResult.Columns["diagnose_vchr"].ReadOnly = true; 

            m_objViewer.m_dgvResult.Columns["homeaddress_vchr"].HeaderText = "联系地址";
            m_objViewer.m_dgvResult.Columns["homeaddress_vchr"].Width = 180;
            m_objViewer.m_dgvResult.Columns["homeaddress_vchr"].DisplayIndex = 9;
            m_objViewer.m_dgvResult.Columns["homeaddress_vchr"].ReadOnly = true;

            m_objViewer.m_dgvResult.Columns["homephone_vchr"].HeaderText = "联系电话";
            m_objViewer.m_dgvResult.Columns["homephone_vchr"].Width = 100;
            m_objViewer.m_dgvResult.Columns["homephone_vchr"].DisplayIndex = 10;
            m_objViewer.m_dgvResult.Columns["homephone_vchr"].ReadOnly = true;
            
            // outtype is placed last, at DisplayIndex 11.
            m_objViewer.m_dgvResult.Columns["outtype"].HeaderText = "出院状态";
            m_objViewer.m_dgvResult.Columns["outtype"].Width = 100;
            m_objViewer.m_dgvResult.Columns["outtype"].DisplayIndex = 11;
            m_objViewer.m_dgvResult.Columns["outtype"].ReadOnly = true;
        }
        /// <summary>
        /// Prints through a print dialog. The DataWindow object depends on the hjalriria setting and
        /// must match the one chosen in m_mthExport.
        /// </summary>
        public void m_mthPrint()
        {
            try
            {
                // The name is read once and used below in the Modify header expression.
                string m_strHjalririaName = Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                DataTable dtbPrintResult = (DataTable)m_objViewer.m_dgvResult.DataSource;

                m_objViewer.m_dsResult.LibraryList = Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.patient");
                // The comparison is made against the global hjalriria value at print time. Every
                // other value uses the default layout.
                if (Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Global.Data.enmHjalriria.GyHjalriria)
                {
                    m_objViewer.m_dsResult.DataWindowObject = "d_outhpatientinfo_gy";
                }
                else
                {
                    m_objViewer.m_dsResult.DataWindowObject = "d_outpatient_info";
                }

                // Retrieve loads the grid's DataTable into the store in one step, unlike
                // m_mthExport, which inserts rows one at a time.
                m_objViewer.m_dsResult.Retrieve(dtbPrintResult);
                m_objViewer.m_dsResult.Modify("t_hjalririaname.text='" + m_strHjalririaName + "'");
                // The header shows whole days from the start picker to the end picker, whatever
                // the times on them.
                m_objViewer.m_dsResult.Modify("t_Date.text='" + m_objViewer.m_dtpStarDate.Value.ToString("yyyy-MM-dd") + " 00:00:00  至 " + m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd") + " 23:59:59'");
                frmPrintDialog objPrint = new frmPrintDialog(m_objViewer.m_dsResult);
                // The dialog is modal, so Reset runs only after the user closes it.
                objPrint.ShowDialog();
                m_objViewer.m_dsResult.Reset();
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }

        }
 
        /// <summary>
        /// Does not use Retrieve. It fills the store itself from selected fields of the grid's
        /// table; inpatient_dat and outtype are not copied, and the diagnosis is shortened.
        /// </summary>
        internal void m_mthExport()
        {
            try
            {
                string m_strHjalririaName = Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            DataTable dtbPrintResult = (DataTable)m_objViewer.m_dgvResult.DataSource;

            m_objViewer.m_dsResult.LibraryList = Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.patient");
            if (Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Global.Data.enmHjalriria.GyHjalriria)
            {
                m_objViewer.m_dsResult.DataWindowObject = "d_outhpatientinfo_gy";
            }
            else
            {
                m_objViewer.m_dsResult.DataWindowObject = "d_outpatient_info";
            }
            // Works on the table bound by m_mthSelect, so the age column it added is already
            // there.
            int i_li_rc = dtbPrintResult.Rows.Count;
            DataRow dtr_row = null;

            // DataWindow rows are 1-based. i_li_row runs one ahead of i, so table row 0 becomes
            // store row 1.
            int i_li_row = 1;
            for (int i = 0; i < i_li_rc; i++)
            {
                dtr_row = dtbPrintResult.Rows[i];
                m_objViewer.m_dsResult.InsertRow(i_li_row);
                m_objViewer.m_dsResult.SetItemString(i_li_row, "t_opr_bih_register_inpatientid_chr", dtr_row["inpatientid_chr"].ToString());
                m_objViewer.m_dsResult.SetItemString(i_li_row, "t_opr_bih_registerdetail_patientlastname", dtr_row["patientlastname"].ToString());
                m_objViewer.m_dsResult.SetItemString(i_li_row, "t_opr_bih_registerdetail_sex_chr_1", dtr_row["sex_chr"].ToString());
                m_objViewer.m_dsResult.SetItemString(i_li_row, "t_opr_bih_registerdetail_age", dtr_row["age"].ToString());
                m_objViewer.m_dsResult.SetItemString(i_li_row, "t_bse_deptdesc_deptname_vchr_1", dtr_row["deptname_vchr"].ToString());
                // The discharge date is converted to a string and parsed back, so the text must
                // parse under the current culture or the whole export stops in the catch below.
                m_objViewer.m_dsResult.SetItemDateTime(i_li_row, "t_opr_bih_leave_outhjalriria_dat", DateTime.Parse(dtr_row["outhjalriria_dat"].ToString()));
                m_objViewer.m_dsResult.SetItemString(i_li_row, "t_bse_employee_doctorlastname", dtr_row["doctorlastname"].ToString());
                // The diagnosis is cut at the first "\r", then at the first "\n", then to 10
                // characters. "AB\r\nCD" becomes "AB", and a single 15-character line keeps its
                // first 10 characters.
                string iv_diagose = dtr_row["diagnose_vchr"].ToString();
                int i_il_index = iv_diagose.IndexOf("\r");
                // The test is > 0, not >= 0, so a line break at position 0 is not cut: "\rX" stays
                // "\rX".
                if (i_il_index > 0)
                {
                    iv_diagose = iv_diagose.Remove(i_il_index);
                }
                i_il_index = iv_diagose.IndexOf("\n");
                if (i_il_index > 0)
                {
                    iv_diagose = iv_diagose.Remove(i_il_index);
                }
                if (iv_diagose.Length > 10)
                {
                    iv_diagose = iv_diagose.Remove(10);
                }
                m_objViewer.m_dsResult.SetItemString(i_li_row, "t_opr_bih_leave_diagnose_vchr",  iv_diagose);
                m_objViewer.m_dsResult.SetItemString(i_li_row, "t_opr_bih_registerdetail_homeaddress_vchr", dtr_row["homeaddress_vchr"].ToString());
                m_objViewer.m_dsResult.SetItemString(i_li_row, "t_opr_bih_registerdetail_homephone_vchr", dtr_row["homephone_vchr"].ToString());
                i_li_row++;
            }

            // The header text is set after the rows are inserted. The order does not matter to the
            // rows, but both must come before SaveAs.
            m_objViewer.m_dsResult.Modify("t_hjalririaname.text='" + m_strHjalririaName + "'");
            m_objViewer.m_dsResult.Modify("t_Date.text='" + m_objViewer.m_dtpStarDate.Value.ToString("yyyy-MM-dd") + " 00:00:00  至 " + m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd") + " 23:59:59'");
                // The dialog's return value is not checked; the code looks only at FileName below.
                SaveFileDialog sdlg = new SaveFileDialog();
                sdlg.Filter = "Excel 文档|*.xls";
                sdlg.Title = "导出";
                sdlg.ShowDialog();
                // A cancelled dialog leaves FileName empty, so nothing is saved. The store is
                // still cleared below.
                if (sdlg.FileName.Trim() != "")
                {
                    // Saved as Excel3 with ANSI encoding, to match the .xls filter offered in the
                    // dialog.
                    m_objViewer.m_dsResult.SaveAs(sdlg.FileName.Trim(), Sybase.DataWindow.FileSaveAsType.Excel3, true, Sybase.DataWindow.FileSaveAsEncoding.Ansi);
                }
                // Reset clears the inserted rows, so the next export starts from an empty store
                // and does not add to the previous rows.
                m_objViewer.m_dsResult.Reset();
            }
            catch (Exception out_data_ex)
            {
                // Any failure, such as an unparseable discharge date or a save error, is shown to
                // the user, and the export stops there.
                jalmeDor.Pub.Utility.clsMessageBox.Show(out_data_ex.Message);
            }
        }
   }
}
