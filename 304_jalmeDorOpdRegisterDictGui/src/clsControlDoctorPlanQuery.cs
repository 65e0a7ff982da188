/*
 * Loads doctor schedules for a date range into a grid and lets the user narrow them by department
 * name, doctor name and register type, then print what is shown. m_mthLoadData fetches a DataTable
 * through the plan domain object and keeps it in dtPlanList, which every other method reads.
 * m_mthFillData derives the department list, the doctor list and the register-type choices from
 * that table. The filter methods rebind the grid to a DataView or reduce the doctor list.
 * m_mthReset restores the full table and the saved doctor list, and m_mthPrintDayPlan copies the
 * grid's rows into a DataWindow DataStore and prints them.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using Sybase.DataWindow;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    /// <summary>
    /// 功能描述: 医生排班查询
    /// 其他说明: 无
    /// </summary>
    public class clsControlDoctorPlanQuery : clsController_Base
    {
        private frmDoctorPlanQuery m_objViewer;
        private clsDomainConrol_Plan m_objDoMain = new clsDomainConrol_Plan();
        /// <summary>
        /// The full schedule as last loaded. Filters always start from this table, so a filter
        /// never narrows an earlier filtered result.
        /// </summary>
        public DataTable dtPlanList = null; //医生排班列表
        /// <summary>
        /// A copy of the unfiltered doctor list built by m_mthFillData. m_mthReset restores it
        /// after m_mthFilterDocList has replaced the list.
        /// </summary>
        public DataTable originDocList = null;
        public clsControlDoctorPlanQuery()
        {
        }

        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // The cast ties this controller to frmDoctorPlanQuery, and all later methods use that
            // form's controls.
            m_objViewer = (frmDoctorPlanQuery)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 取排班数据
        /// </summary>
        /// <param name="datFrom">开始日期</param>
        /// <param name="datTo">结束日期</param>
        public void m_mthLoadData(DateTime datFrom, DateTime datTo)
        {
            long lngRes = 0;
            DataTable dt = null;
            // The range is passed unchanged to the domain object.
            lngRes = m_objDoMain.m_lngGetDocWeekPlan(datFrom, datTo, out dt);
            // dtPlanList and the grid change only on a positive result with at least one row. A
            // failed or empty reload keeps the earlier table and grid.
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                dtPlanList = dt;
                m_objViewer.dgvDoc.DataSource = dt;
            }
            // The warning appears only when no schedule has ever been loaded, so an empty reload
            // after a good one shows no message.
            if (dtPlanList == null || dtPlanList.Rows.Count <= 0)
            {
                UCMessageBoxEx.Show("当前日期无排班信息，请先确认后再进行挂号", "挂号平台",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 填充科室医生数据
        /// </summary>
        public void m_mthFillData()
        {
            // Does nothing until m_mthLoadData has stored a table.
            if (dtPlanList != null)
            {
                DataTable dtDept = new DataTable();
                DataTable dtDoc = new DataTable();
                DataRow dr = null;
                DataRow docDr = null;
                Hashtable ht = new Hashtable();
                string dept = "";

                dtDept.Columns.Add("编  号");
                dtDept.Columns.Add("科 室 名 称");
                dtDept.Columns.Add("拼音码");
                dtDoc.Columns.Add("医生工号");
                dtDoc.Columns.Add("医生姓名");
                dtDoc.Columns.Add("拼音码");

                // Departments and doctors are de-duplicated only against the previous row added.
                // The list therefore stays unique only if dtPlanList arrives grouped by department
                // and doctor, and a value that reappears after another value is added again.
                for (int i = 0; i < dtPlanList.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        dr = dtDept.NewRow();
                        dr["编  号"] = dtPlanList.Rows[i]["opdept_chr"];
                        dr["科 室 名 称"] = dtPlanList.Rows[i]["deptname_vchr"];
                        dr["拼音码"] = dtPlanList.Rows[i]["pydept"];
                        dtDept.Rows.Add(dr);

                        docDr = dtDoc.NewRow();
                        docDr["医生工号"] = dtPlanList.Rows[i]["empno_chr"];
                        docDr["医生姓名"] = dtPlanList.Rows[i]["lastname_vchr"];
                        docDr["拼音码"] = dtPlanList.Rows[i]["pydoc"];
                        dtDoc.Rows.Add(docDr);
                        // "全部" is added first, so SelectedIndex 0 below means no register-type
                        // filter in m_mthFilter.
                        m_objViewer.cboOpType.Items.Add("全部");
                        dept = dtPlanList.Rows[i]["registertypename_vchr"].ToString();
                        // Register types use the hashtable instead, so each name is added once
                        // however the rows are ordered.
                        ht.Add(dept, dept);
                        m_objViewer.cboOpType.Items.Add(dept);
                    }
                    else
                    {
                        if (dtPlanList.Rows[i]["opdept_chr"].ToString() != dr["编  号"].ToString())
                        {
                            dr = dtDept.NewRow();
                            dr["编  号"] = dtPlanList.Rows[i]["opdept_chr"];
                            dr["科 室 名 称"] = dtPlanList.Rows[i]["deptname_vchr"];
                            dr["拼音码"] = dtPlanList.Rows[i]["pydept"];
                            dtDept.Rows.Add(dr);
                        }
                        if (dtPlanList.Rows[i]["empno_chr"].ToString() != docDr["医生工号"].ToString())
                        {
                            docDr = dtDoc.NewRow();
                            docDr["医生工号"] = dtPlanList.Rows[i]["empno_chr"];
                            docDr["医生姓名"] = dtPlanList.Rows[i]["lastname_vchr"];
                            docDr["拼音码"] = dtPlanList.Rows[i]["pydoc"];
                            dtDoc.Rows.Add(docDr);
                        }
                        dept = dtPlanList.Rows[i]["registertypename_vchr"].ToString();
                        if (!ht.ContainsKey(dept))
                        {
                            ht.Add(dept, dept);
                            m_objViewer.cboOpType.Items.Add(dept);
                        }
                    }
                }
                dtDept.AcceptChanges();
                dtDoc.AcceptChanges();
                m_objViewer.tbfDept.m_GetDataTable = dtDept;
                // Saved before the doctor picker is bound, so m_mthReset can return to the full
                // list.
                originDocList = dtDoc;
                m_objViewer.tbfName.m_GetDataTable = dtDoc;
                m_objViewer.cboOpType.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 重置选项
        /// </summary>
        public void m_mthReset()
        {
            m_objViewer.tbfDept.txtValuse = "";
            m_objViewer.tbfName.txtValuse = "";
            m_objViewer.cboOpType.SelectedIndex = 0;
            m_objViewer.dgvDoc.DataSource = null;
            if (dtPlanList != null)
            {
                m_objViewer.dgvDoc.DataSource = dtPlanList;
                m_objViewer.tbfName.m_GetDataTable = originDocList;
            }
        }

        /// <summary>
        /// 过滤
        /// </summary>
        public void m_mthFilter()
        {
            // Each call starts from a fresh view of the full table and then joins whichever of the
            // three conditions are set with " and ".
            DataView dv = new DataView(dtPlanList);
            string deptFilter = "";
            string nameFilter = "";
            string typeFilter = "";
            if (!string.IsNullOrEmpty(m_objViewer.tbfDept.txtValuse))
            {
                // Single quotes are doubled so a name containing ' stays a valid DataView string
                // literal. The match is exact equality, not a prefix or substring match.
                deptFilter = "deptname_vchr = '" + m_objViewer.tbfDept.txtValuse.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(m_objViewer.tbfName.txtValuse))
            {
                nameFilter = "lastname_vchr = '" + m_objViewer.tbfName.txtValuse.Replace("'", "''") + "'";
            }
            // Any combo text other than "全部" is treated as a register type, including text typed
            // by the user.
            if (m_objViewer.cboOpType.Text != "全部")
            {
                typeFilter = "registertypename_vchr = '" + m_objViewer.cboOpType.Text.Replace("'", "''") + "'";
            }
            m_objViewer.dgvDoc.DataSource = null;
            if (dv != null)
            {
                if (deptFilter != "")
                {
                    dv.RowFilter += deptFilter;
                }
                // The " and " joiner is used only when an earlier condition is present. For
                // example, a department A plus a type B gives "deptname_vchr = 'A' and
                // registertypename_vchr = 'B'". With all fields empty and "全部" selected, the
                // filter stays empty and every row shows.
                if (dv.RowFilter != "" && nameFilter != "")
                {
                    dv.RowFilter += " and " + nameFilter;
                }
                else if (nameFilter != "")
                {
                    dv.RowFilter += nameFilter;
                }
                if (dv.RowFilter != "" && typeFilter != "")
                {
                    dv.RowFilter += " and " + typeFilter;
                }
                else if (typeFilter != "")
                {
                    dv.RowFilter += typeFilter;
                }

                // From here the grid holds a DataView rather than the DataTable. m_mthPrintDayPlan
                // handles both forms.
                m_objViewer.dgvDoc.DataSource = dv;
            }
        }

        /// <summary>
        /// 医生列表过滤
        /// </summary>
        public void m_mthFilterDocList()
        {
            // Runs only while the grid is bound. It rebuilds the doctor picker from the schedule
            // rows of the department text currently entered.
            if (m_objViewer.dgvDoc.DataSource != null)
            {
                DataTable dtdoc = null;
                DataView dvdoc = new DataView(dtPlanList);
                // An empty department text becomes deptname_vchr = '', so only rows with an empty
                // department name match.
                dvdoc.RowFilter = "deptname_vchr = '" + (m_objViewer.tbfDept.txtValuse ?? "").Replace("'", "''") + "'";
                dtdoc = dvdoc.ToTable();
                DataTable dtD = new DataTable();
                DataRow dr = null;
                m_objViewer.tbfName.m_GetDataTable = null;
                dtD.Columns.Add("医生工号");
                dtD.Columns.Add("医生姓名");
                dtD.Columns.Add("拼音码");
                for (int i = 0; i < dtdoc.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        dr = dtD.NewRow();
                        dr["医生工号"] = dtdoc.Rows[i]["empno_chr"];
                        dr["医生姓名"] = dtdoc.Rows[i]["lastname_vchr"];
                        dr["拼音码"] = dtdoc.Rows[i]["pydoc"];
                        dtD.Rows.Add(dr);
                    }
                    else
                    {
                        // The same adjacent-row de-duplication as m_mthFillData, so the result
                        // depends on the filtered rows keeping each doctor's entries together.
                        if (dtdoc.Rows[i]["empno_chr"].ToString() != dr["医生工号"].ToString())
                        {
                            dr = dtD.NewRow();
                            dr["医生工号"] = dtdoc.Rows[i]["empno_chr"];
                            dr["医生姓名"] = dtdoc.Rows[i]["lastname_vchr"];
                            dr["拼音码"] = dtdoc.Rows[i]["pydoc"];
                            dtD.Rows.Add(dr);
                        }
                    }
                }
                dtD.AcceptChanges();
                m_objViewer.tbfName.m_GetDataTable = dtD;
            }
        }
        /// <summary>
        /// 打印当日排班
        /// </summary>
        public void m_mthPrintDayPlan()
        {
            Sybase.DataWindow.DataStore ds = new DataStore();
            // The DataWindow library file is read from the application's startup folder, and
            // d_weekplan must exist in it with the five columns set below.
            ds.LibraryList = Application.StartupPath + "\\3yuanmz.pbl";
            ds.DataWindowObject = "d_weekplan";
            // A DataView source prints as is. After m_mthLoadData or m_mthReset the grid holds the
            // DataTable itself, so its default view is printed.
            DataView dv = m_objViewer.dgvDoc.DataSource as DataView;
            if (dv == null && m_objViewer.dgvDoc.DataSource is DataTable)
            {
                dv = ((DataTable)m_objViewer.dgvDoc.DataSource).DefaultView;
            }
            if (dv != null)
            {
                int row = 0;
                for (int i=0;i<dv.Count;i++)
                {
                    // InsertRow(0) appends at the end, so rows print in the grid's current view
                    // order.
                    row = ds.InsertRow(0);
                    ds.SetItemString(row, "deptname_vchr", dv[i]["deptname_vchr"].ToString().Trim());
                    ds.SetItemString(row, "empno_chr", dv[i]["empno_chr"].ToString().Trim());
                    ds.SetItemString(row, "lastname_vchr", dv[i]["lastname_vchr"].ToString().Trim());
                    ds.SetItemString(row, "registertypename_vchr", dv[i]["registertypename_vchr"].ToString().Trim());
                    // Values are trimmed before being copied, and only these five columns reach
                    // the printout.
                    ds.SetItemString(row, "docplan_vchr", dv[i]["docplan_vchr"].ToString().Trim());
                    
                }
                ds.Print(false);
            }
            else
            {
                // Shown when the grid is unbound or bound to anything other than a DataTable or
                // DataView.
                MessageBox.Show("打印失败，找不到数据源");
            }
        }
    }
}
