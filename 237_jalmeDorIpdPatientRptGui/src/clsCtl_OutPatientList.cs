/*
 * Backs the discharged-patient registration query screen. Set_GUI_Apperance binds the form first,
 * and every other method relies on that. m_mthLoadAreaId fills the department picker and resets
 * the archive selector. m_mthSelect fetches discharges for the chosen dates, department and
 * archive state, adds a computed age column, and binds and lays out the result grid. m_mthPrint
 * and m_mthExport both rebuild a DataWindow from whatever table the grid currently holds, through
 * m_mthSetDataWindow, and then print it or export it to Excel. m_blnShowAllDept decides both where
 * the department list comes from and whether a department must be chosen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Svc;

namespace jalmeDor.Ipd.Patient.Rpt.Gui

{
    /// <summary>
    /// 文件功能描述：出院病人登记查询
    /// </summary>
    class clsCtl_OutPatientList : clsController_Base
    {
        /// <summary>
        /// Form this controller drives; assigned only in Set_GUI_Apperance, so calling any other
        /// method before that dereferences null.
        /// </summary>
        private frmOutPatientList m_objViewer;

        /// <summary>
        /// Passed unchanged as the type argument of m_lngGetOutHjalririaPatientList; nothing in this
        /// class changes it from 0.
        /// </summary>
        int m_intType = 0;//0全部出院1死亡人数

        /// <summary>
        /// When true, every department of the hjalriria is offered and the department filter is
        /// optional. When false, only the logged-in employee's default departments are offered and
        /// a department must be picked before querying.
        /// </summary>
        internal bool m_blnShowAllDept = true;

        #region 构造
        public clsCtl_OutPatientList()
        {

        }
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast requires the child form to be a frmOutPatientList; any other form type
            // throws InvalidCastException here.
            this.m_objViewer = (frmOutPatientList)frmMDI_Child_Base_in;
        }
        #endregion

        #region 函数

        /// <summary>
        /// 初始化科室编码
        /// </summary>
        public void m_mthLoadAreaId()
        {

            // Stays null if the chosen lookup throws, because both catch blocks only log the
            // error; the picker is then left unfilled.
            System.Data.DataTable objDataTable = null;

            if (this.m_blnShowAllDept == true)
            {
                jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery objcom = null;
                try
                {
                    objcom = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                    // Fills the table by ref with the departments of the current hjalriria,
                    // passing the level argument 3 as it stands.
                    objcom.m_lngGetDeptArea(this.objPrincipal, ref objDataTable, 3, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(@"连接中间件(jalmeDor.Ipd.Base.Svc.clsCommonQuery)操作异常，" + objEx.Message);
                }
                finally
                {
                    // The proxy is only dropped here and is not disposed, unlike the domain object
                    // in the other branch.
                    if (objcom != null) { objcom = null; }
                }
            }
            else
            {
                clsDcl_OutPatientInfoQuery obj = null;
                try
                {
                    obj = new clsDcl_OutPatientInfoQuery();
                    // Looks up the departments attached to the logged-in employee's ID, so the
                    // list depends on the current login.
                    obj.m_lngGetDefaultDept(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, out objDataTable);

                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件(jalmeDor.Ipd.Base.Svc.clsDcl_OutPatientInfoQuery)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (obj != null)
                    {
                        obj.Dispose();
                        obj = null;
                    }
                }
            }
            // With no rows the picker gets no columns or data source, and in the restricted mode
            // every query then stops at the "choose a department" prompt.
            if (objDataTable != null && objDataTable.Rows.Count > 0)
            {

                // Column 0 (deptid_chr) has width 0, so it is carried as the value but hidden in
                // the dropdown; typing filters on code, pinyin code and name.
                m_objViewer.m_txtDeptId.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] {

                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "", 0),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","编号",50),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",60),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr","科室名称",130)});
                m_objViewer.m_txtDeptId.ValueMember = "deptid_chr";
                m_objViewer.m_txtDeptId.DisplayMember = "deptname_vchr";
                m_objViewer.m_txtDeptId.DataSource = objDataTable;
                m_objViewer.m_txtDeptId.IsEnterShow = true;
                // Preselects the first returned department, so a query can run straight away
                // without the user picking one.
                m_objViewer.m_txtDeptId.SelectedValue = objDataTable.Rows[0]["deptid_chr"].ToString().Trim();
                m_objViewer.m_txtDeptId.SelectedText = objDataTable.Rows[0]["deptname_vchr"].ToString().Trim();
            }

            // Runs whether or not departments loaded, so the archive filter always starts at index
            // 0.
            m_objViewer.cboArchived.SelectedIndex = 0;

        }

        /// <summary>
        /// 查询出院病人列表
        /// </summary>
        public void m_mthSelect()
        {
            // An empty department ID means no department filter; it is only replaced by the
            // selected ID when the box holds text, so clearing the box widens the query.
            string strDeptId = "";
            if (m_objViewer.m_txtDeptId.Text != "")
            {
                strDeptId = m_objViewer.m_txtDeptId.SelectedValue;
            }
            
            // In restricted mode a department is mandatory, and the method returns before any
            // query when none is chosen.
            if (m_blnShowAllDept == false)
            {
                if (strDeptId == string.Empty)
                {
                    clsMessageBox.Show("请选择科室。");
                    return;
                }
            }


            // The combo's index itself is the archive argument, so the item order in cboArchived
            // must match the values the query expects.
            int getArchived = m_objViewer.cboArchived.SelectedIndex;


            DataTable objDT = null;
            jalmeDor.Ipd.Patient.Rpt.Gui.clsDcl_OutPatientInfoQuery obj = new clsDcl_OutPatientInfoQuery();
            // The return code is not checked; the rows in objDT are used directly.
            long lngRes = obj.m_lngGetOutHjalririaPatientList(getArchived, m_intType, m_objViewer.m_dtpStarDate.Value, m_objViewer.m_dtpEndDate.Value, strDeptId, out objDT);

            // The age column is added before binding so the grid can show it, and its values are
            // computed per row from birth_dat and the discharge date, so age is age at discharge.
            objDT.Columns.Add("age");
            int rowcount = objDT.Rows.Count;
            m_objViewer.m_dgvResult.Refresh();
            for (int i = 0; i < rowcount; i++)
            {
                // Every row must carry outhjalriria_dat; a DBNull there makes Convert.ToDateTime
                // throw.
                objDT.Rows[i]["age"] = clsCalculateAge.m_strCalAge(objDT.Rows[i]["birth_dat"].ToString(), Convert.ToDateTime(objDT.Rows[i]["outhjalriria_dat"]), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            }

            // The grid binds to the table, and the named lookups below assume it creates a column
            // for each of these table columns, including the added "age".
            m_objViewer.m_dgvResult.DataSource = objDT;
            m_objViewer.m_dgvResult.Columns["birth_dat"].Visible = false;
           
            // Pre-increment makes the first DisplayIndex 0. The thirteen laid-out columns take
            // positions 0 (inpatientid_chr) through 12 (opertename) in the order written below.
            int i2 = -1;

            this.m_objViewer.m_dgvResult.Columns["inpatientid_chr"].HeaderText = "住院号";
            this.m_objViewer.m_dgvResult.Columns["inpatientid_chr"].Width = 80;
            this.m_objViewer.m_dgvResult.Columns["inpatientid_chr"].DisplayIndex = ++i2;
            this.m_objViewer.m_dgvResult.Columns["inpatientid_chr"].ReadOnly = true;

            this.m_objViewer.m_dgvResult.Columns["inpatientcount_int"].HeaderText = "住院次数";
            this.m_objViewer.m_dgvResult.Columns["inpatientcount_int"].Width = 100;
            this.m_objViewer.m_dgvResult.Columns["inpatientcount_int"].DisplayIndex = ++i2;
            this.m_objViewer.m_dgvResult.Columns["inpatientcount_int"].ReadOnly = true;

            this.m_objViewer.m_dgvResult.Columns["lastname_vchr"].HeaderText = "姓名";
            this.m_objViewer.m_dgvResult.Columns["lastname_vchr"].Width = 100;
            this.m_objViewer.m_dgvResult.Columns["lastname_vchr"].DisplayIndex = ++i2;
            this.m_objViewer.m_dgvResult.Columns["lastname_vchr"].ReadOnly = true;

            this.m_objViewer.m_dgvResult.Columns["sex_chr"].HeaderText = "性别";
            this.m_objViewer.m_dgvResult.Columns["sex_chr"].Width = 60;
            this.m_objViewer.m_dgvResult.Columns["sex_chr"].DisplayIndex = ++i2;
            this.m_objViewer.m_dgvResult.Columns["sex_chr"].ReadOnly = true;

            this.m_objViewer.m_dgvResult.Columns["paytypename_vchr"].HeaderText = "住院费别";
            this.m_objViewer.m_dgvResult.Columns["paytypename_vchr"].Width = 100;
            this.m_objViewer.m_dgvResult.Columns["paytypename_vchr"].DisplayIndex = ++i2;
            this.m_objViewer.m_dgvResult.Columns["paytypename_vchr"].ReadOnly = true;

            this.m_objViewer.m_dgvResult.Columns["age"].HeaderText = "年龄";
            this.m_objViewer.m_dgvResult.Columns["age"].Width = 60;
            this.m_objViewer.m_dgvResult.Columns["age"].DisplayIndex = ++i2;
            this.m_objViewer.m_dgvResult.Columns["age"].ReadOnly = true;

            this.m_objViewer.m_dgvResult.Columns["inpatient_dat"].HeaderText = "入院日期";
            this.m_objViewer.m_dgvResult.Columns["inpatient_dat"].Width = 120;
            this.m_objViewer.m_dgvResult.Columns["inpatient_dat"].DisplayIndex = ++i2;
            this.m_objViewer.m_dgvResult.Columns["inpatient_dat"].ReadOnly = true;

            this.m_objViewer.m_dgvResult.Columns["deptname_vchr"].HeaderText = "入院科室";
            this.m_objViewer.m_dgvResult.Columns["deptname_vchr"].Width = 90;
            this.m_objViewer.m_dgvResult.Columns["deptname_vchr"].DisplayIndex = ++i2;
            this.m_objViewer.m_dgvResult.Columns["deptname_vchr"].ReadOnly = true;

            this.m_objViewer.m_dgvResult.Columns["outhjalriria_dat"].HeaderText = "出院日期";
            this.m_objViewer.m_dgvResult.Columns["outhjalriria_dat"].Width = 120;
            this.m_objViewer.m_dgvResult.Columns["outhjalriria_dat"].DisplayIndex = ++i2;
            this.m_objViewer.m_dgvResult.Columns["outhjalriria_dat"].ReadOnly = true;

            this.m_objViewer.m_dgvResult.Columns["outdeptname_vchr"].HeaderText = "出院科室";
            this.m_objViewer.m_dgvResult.Columns["outdeptname_vchr"].Width = 90;
            this.m_objViewer.m_dgvResult.Columns["outdeptname_vchr"].DisplayIndex = ++i2;
            this.m_objViewer.m_dgvResult.Columns["outdeptname_vchr"].ReadOnly = true;

            this.m_objViewer.m_dgvResult.Columns["code_chr"].HeaderText = "床号";
            this.m_objViewer.m_dgvResult.Columns["code_chr"].Width = 60;
            this.m_objViewer.m_dgvResult.Columns["code_chr"].DisplayIndex = ++i2;
            this.m_objViewer.m_dgvResult.Columns["code_chr"].ReadOnly = true;

            this.m_objViewer.m_dgvResult.Columns["archiveddate_dat"].HeaderText = "归档日期";
            this.m_objViewer.m_dgvResult.Columns["archiveddate_dat"].Width = 120;
            this.m_objViewer.m_dgvResult.Columns["archiveddate_dat"].DisplayIndex = ++i2;
            this.m_objViewer.m_dgvResult.Columns["archiveddate_dat"].ReadOnly = true;

            this.m_objViewer.m_dgvResult.Columns["opertename"].HeaderText = "签名";
            this.m_objViewer.m_dgvResult.Columns["opertename"].Width = 100;
            this.m_objViewer.m_dgvResult.Columns["opertename"].DisplayIndex = ++i2;            
            this.m_objViewer.m_dgvResult.Columns["opertename"].ReadOnly = true;

        }

        /// <summary>
        /// 设置 DataWindow
        /// </summary>
        private void m_mthSetDataWindow()
        {
            // Before the first query the grid has no data source, so nothing is rebuilt and the
            // DataWindow keeps its current state.
            if (this.m_objViewer.m_dgvResult.DataSource == null)
                return;

            try
            {
                // Reads rows straight from the bound table, so the printout reflects the last
                // query, not the grid's on-screen sort.
                DataTable objDT = this.m_objViewer.m_dgvResult.DataSource as DataTable; ;

                this.m_objViewer.m_dwcView.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.patient");

                m_objViewer.m_dwcView.DataWindowObject = null;  //(必须先设为NULL，否则第二次换行时错误为：ORA-01747: user.table.column, 表.列 名称无效)
                m_objViewer.m_dwcView.DataWindowObject = "d_outpatient_list";
                m_objViewer.m_dwcView.Reset();

                // Each grid row is copied field by field into the d_outpatient_list columns,
                // translating grid column names to the DataWindow's column names.
                for (int i = 0, j = objDT.Rows.Count; i < j; i++)
                {
                    DataRow objDR = objDT.Rows[i];
                    // InsertRow(0) appends after the last row, so the DataWindow keeps the table's
                    // row order.
                    int row = m_objViewer.m_dwcView.InsertRow(0);

                    m_objViewer.m_dwcView.SetItemString(row, "t_opr_bih_register_inpatientid_chr", objDR["inpatientid_chr"].ToString());
                    m_objViewer.m_dwcView.SetItemString(row, "t_opr_bih_registerdetail_lastname_vchr", objDR["lastname_vchr"].ToString());
                    m_objViewer.m_dwcView.SetItemString(row, "t_opr_bih_registerdetail_sex_chr_1", objDR["sex_chr"].ToString());
                    m_objViewer.m_dwcView.SetItemString(row, "age", objDR["age"].ToString());
                    // Dates are round-tripped through strings with DateTime.Parse, so they must
                    // parse under the current culture; a parse failure lands in the catch below.
                    m_objViewer.m_dwcView.SetItemDateTime(row, "t_opr_bih_register_inpatient_dat", DateTime.Parse(objDR["inpatient_dat"].ToString()));
                    m_objViewer.m_dwcView.SetItemDateTime(row, "t_opr_bih_leave_outhjalriria_dat", DateTime.Parse(objDR["outhjalriria_dat"].ToString()));
                    m_objViewer.m_dwcView.SetItemString(row, "t_bse_employee_opertename", objDR["opertename"].ToString());
                    m_objViewer.m_dwcView.SetItemString(row, "t_bse_deptdesc_deptname_vchr_1", objDR["deptname_vchr"].ToString());
                    m_objViewer.m_dwcView.SetItemString(row, "t_opr_bih_leave_outbedid_chr", objDR["code_chr"].ToString());
                    // These three columns are filled only for the CQ hjalriria; for other hjalririas
                    // they stay empty in the printout.
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.CQ)
                    {
                        decimal decTemp;
                        decTemp = 0;
                        // TryParse leaves 0 when the count is empty or not numeric, so a bad value
                        // prints as 0 instead of failing the row.
                        decimal.TryParse(objDR["inpatientcount_int"].ToString().Trim(), out decTemp);
                        m_objViewer.m_dwcView.SetItemDecimal(row, "inpatientcount_int", decTemp);
                        m_objViewer.m_dwcView.SetItemString(row, "paytypename_vchr", objDR["paytypename_vchr"].ToString());
                        m_objViewer.m_dwcView.SetItemString(row, "outdeptname_vchr", objDR["outdeptname_vchr"].ToString());
                    }                   
                }

                //标题
                m_objViewer.m_dwcView.Modify("t_hjalririaname.text='" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                // The header shows the picked days widened to whole days, e.g. 2024 start/end
                // values become "yyyy-MM-dd 00:00:00 至 yyyy-MM-dd 23:59:59", whatever times the
                // pickers hold.
                m_objViewer.m_dwcView.Modify("t_Date.text='" + this.m_objViewer.m_dtpStarDate.Value.ToString("yyyy-MM-dd") + " 00:00:00  至 " + this.m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd") + " 23:59:59'");
            }
            catch (Exception objEx)
            {
                // Errors are shown and swallowed, so the callers go on and decide from RowCount
                // whether to print or export.
                jalmeDor.Pub.Utility.clsMessageBox.Show(objEx.Message);
                return;
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        public void m_mthPrint()
        {
            try
            {
                // Rebuilds the DataWindow on every print, so it always matches the grid's current
                // table.
                m_mthSetDataWindow();

                // Nothing is printed when the rebuilt DataWindow is empty, for example after a
                // query that returned no rows.
                if (m_objViewer.m_dwcView.RowCount > 0)
                {
                    m_objViewer.m_dwcView.Print(true);
                }
            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show(objEx.Message);
                return;
            }
            finally
            {
            }

        }
        //导出Excel
        internal void m_mthExport()
        {

            try
            {

                // Export uses the same rebuild as printing, so the Excel file holds exactly the
                // columns laid out in d_outpatient_list.
                m_mthSetDataWindow();

                if (m_objViewer.m_dwcView.RowCount > 0)
                {
                    jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportPtDwToExcel(m_objViewer.m_dwcView);
                }

            }
            catch (System.Exception objEx)
            {

                jalmeDor.Pub.Utility.clsMessageBox.Show(objEx.Message);
                return;
            }
            finally
            {
            }

        }

        #endregion



    }//end clsCtl_OutPatientList
}
