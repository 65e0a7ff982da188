/*
 * Windows Forms window that lists returned medicines for a date range in a grid, either as one row
 * per return line or, when m_blnStats is true, as a per-medicine summary, and reprints the shown
 * rows as a DataWindow report. The form type string chooses which of two controllers supplies the
 * store department id, the query domain, the department list and the printing operator's name.
 * That controller, and m_blnStats, must be set before the form loads, because Load reads them.
 * Load builds the grid, picks a default query type, sets today's range, clicks the query button
 * and then fills the department combo. The query keeps its full result in the grid's Tag, which
 * the radio-button handler filters again, while printing reads the grid's current DataSource.
 */
namespace jalmeDor.Ipd.Pharmacy.Gui
{
    using jalmeDor;
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Ipd.Base.Gui;
    using Sybase.DataWindow;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmReturnMedBillQuery : Form
    {
        internal BindingNavigator bindingNavigator2;
        internal ctlDataGridView_EnterAsTab m_dgvReturnMedDetail;
        internal DateTimePicker m_datEndTime;
        internal DateTimePicker m_datBeginTime;
        internal ToolStripButton m_btnReturnMedQuery;
        private ToolStripButton m_btnReprint;
        internal ToolStripButton m_btnExit;
        internal ToolStripComboBox m_cboReturnContent;
        internal ToolStripComboBox m_cboReturnQuerytype;
        /// <summary>
        /// Separate domain object, used here only to look up a medicine's print name while building
        /// the report.
        /// </summary>
        private clsDclTalleRioedStoreManage m_objDomain;
        /// <summary>
        /// Controller used when strFormType is "0". It stays null unless the caller assigns it, and
        /// Load, the query and printing all dereference it in that mode.
        /// </summary>
        internal clsCtlTalleRioedStoreManage m_objMainControl = null;
        /// <summary>
        /// Controller used when strFormType is "1". Like the main controller, it must be assigned
        /// before Load when that type is chosen.
        /// </summary>
        internal clsCtlTalleRioedReturn m_objSecondControl = null;
        /// <summary>
        /// Switches the whole form between detail mode (false) and summary mode (true). It selects
        /// the grid layout, the client-side filtering, the row numbering and the report object, so
        /// it must be set before Load runs.
        /// </summary>
        public bool m_blnStats = false;
        /// <summary>
        /// "0" selects m_objMainControl and "1" selects m_objSecondControl. Each method handles
        /// other values in its own way.
        /// </summary>
        private string strFormType = "0";
        private DataGridViewTextBoxColumn colreturnmedbillno2;
        private ToolStripLabel toolStripLabel7;
        private ToolStripLabel toolStripLabel10;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripSeparator toolStripSeparator31;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn42;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn45;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn49;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn50;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn51;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn52;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn53;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn55;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn56;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn57;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn58;
        private DataGridViewTextBoxColumn lastname_vchr;
        private IContainer components = null;

        /// <summary>
        /// Stores the form type and builds the print-name domain object. The controllers and
        /// m_blnStats are still unset at this point.
        /// </summary>
        public frmReturnMedBillQuery(string m_strFormType)
        {
            this.InitializeComponent();
            this.strFormType = m_strFormType;
            this.m_objDomain = new clsDclTalleRioedStoreManage();
        }

        /// <summary>
        /// Adds each department name from the active controller's m_dtDeptInfo to the content
        /// combo. Any type other than "0" reads the second controller. Items are appended and never
        /// cleared, so a second call lists every name twice. A null table adds nothing.
        /// </summary>
        internal void m_mthInitialDeptInfo()
        {
            if (this.strFormType == "0")
            {
                if (this.m_objMainControl.m_dtDeptInfo != null)
                {
                    int count = this.m_objMainControl.m_dtDeptInfo.Rows.Count;
                    DataRow row = null;
                    for (int i = 0; i < count; i++)
                    {
                        row = this.m_objMainControl.m_dtDeptInfo.Rows[i];
                        this.m_cboReturnContent.Items.Add(row["deptname_vchr"].ToString());
                    }
                }
            }
            else if (this.m_objSecondControl.m_dtDeptInfo != null)
            {
                int num3 = this.m_objSecondControl.m_dtDeptInfo.Rows.Count;
                for (int j = 0; j < num3; j++)
                {
                    DataRow row2 = this.m_objSecondControl.m_dtDeptInfo.Rows[j];
                    this.m_cboReturnContent.Items.Add(row2["deptname_vchr"].ToString());
                }
            }
        }

        private void m_btnQueryReturnMedBill_Click(object sender, EventArgs e)
        {
            // Only the calendar dates are compared, because both sides get the same fixed time. A
            // begin time of 23:00 and an end time of 08:00 on the same day therefore pass this
            // check.
            if (Convert.ToDateTime(this.m_datBeginTime.Value.ToString("yyyy-MM-dd") + " 00:00:01") > Convert.ToDateTime(this.m_datEndTime.Value.ToString("yyyy-MM-dd") + " 00:00:01"))
            {
                MessageBox.Show("查询开始日期不能大于结束日期！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                DataTable tb = new DataTable();
                // The exact bounds are parsed from the pickers' text, which uses the "yyyy-MM-dd
                // HH:mm:ss" custom format, so the times the user chose are kept.
                DateTime begintime = Convert.ToDateTime(this.m_datBeginTime.Text);
                DateTime endtime = Convert.ToDateTime(this.m_datEndTime.Text);
                try
                {
                    long num = 0L;
                    string queryconditions = "";
                    // Only query type 2 (bill number) sends the typed text as a server-side
                    // condition. Types 0 and 1 fetch the whole range and are filtered on the
                    // client below.
                    if ((this.m_cboReturnQuerytype.SelectedIndex == 2) && (this.m_cboReturnContent.Text.Trim() != ""))
                    {
                        queryconditions = this.m_cboReturnContent.Text.Trim();
                    }
                    // A form type other than "0" or "1" calls neither domain, so num stays 0 and
                    // the grid is left as it was.
                    if (this.strFormType == "0")
                    {
                        num = this.m_objMainControl.m_objDomain.m_lngGetReturnMedAndPutedMedInfoByConditions(this.m_objMainControl.m_objViewer.m_objMedStore.m_strDeptid, begintime, endtime, true, queryconditions, out tb, this.m_blnStats, this.m_cboReturnContent.Text.Trim(), this.m_cboReturnQuerytype.SelectedIndex);
                    }
                    else if (this.strFormType == "1")
                    {
                        num = this.m_objSecondControl.m_objDomain.m_lngGetReturnMedAndPutedMedInfoByConditions(this.m_objSecondControl.m_objViewer.m_objMedStore.m_strDeptid, begintime, endtime, true, queryconditions, out tb, this.m_blnStats, this.m_cboReturnContent.Text.Trim(), this.m_cboReturnQuerytype.SelectedIndex);
                    }
                    // A non-positive result leaves the grid unchanged, but the finally block still
                    // replaces the Tag.
                    if (num > 0L)
                    {
                        DataView defaultView = tb.DefaultView;
                        // Summary mode and an empty content box skip client-side filtering, so
                        // every fetched row is shown.
                        if (!this.m_blnStats && (this.m_cboReturnContent.Text.Trim() != string.Empty))
                        {
                            if (this.m_cboReturnQuerytype.SelectedIndex == 0)
                            {
                                // Single quotes are doubled so the typed text stays inside the
                                // RowFilter string literal. For example, a'b becomes
                                // inpatientid_chr='a''b'.
                                defaultView.RowFilter = "inpatientid_chr='" + this.m_cboReturnContent.Text.Trim().Replace("'", "''") + "'";
                            }
                            else if (this.m_cboReturnQuerytype.SelectedIndex == 1)
                            {
                                defaultView.RowFilter = "nurserunitname='" + this.m_cboReturnContent.Text.Trim().Replace("'", "''") + "'";
                            }
                        }
                        // ToTable copies only the rows that pass the filter. The grid is bound to
                        // that copy, and printing later reads it back as a DataTable.
                        this.m_dgvReturnMedDetail.DataSource = defaultView.ToTable();
                        this.m_dgvReturnMedDetail.Refresh();
                    }
                }
                finally
                {
                    // Runs even when the query throws. The Tag then holds either the table
                    // returned through tb or the empty table created above, and the radio-button
                    // handler filters whatever the Tag holds.
                    this.m_dgvReturnMedDetail.Tag = tb;
                }
            }
        }

        /// <summary>
        /// Everything here depends on m_blnStats and on the controller already being assigned by
        /// the caller.
        /// </summary>
        private void frmReturnMedBillQuery_Load(object sender, EventArgs e)
        {
            if (this.m_blnStats)
            {
                // Setting SelectedIndex raises SelectedIndexChanged, which clears the content box
                // before the first query runs.
                this.m_cboReturnQuerytype.SelectedIndex = 1;
                // Summary mode replaces the designer's detail columns with 11 columns bound by
                // DataPropertyName to the summary result. The columns use fixed indexes, so the
                // order of the Add calls below must match the index-based styling and binding that
                // follows.
                this.m_dgvReturnMedDetail.Columns.Clear();
                this.m_dgvReturnMedDetail.Columns.Add("colorderid", "No.");
                this.m_dgvReturnMedDetail.Columns.Add("colmedicinename_vchr", "药品名称");
                this.m_dgvReturnMedDetail.Columns.Add("colassistcode_chr", "药品编码");
                this.m_dgvReturnMedDetail.Columns.Add("colmedspec_vchr", "药品规格");
                this.m_dgvReturnMedDetail.Columns.Add("colproductorid_chr", "生产厂家");
                this.m_dgvReturnMedDetail.Columns.Add("colrowscount", "总数目");
                this.m_dgvReturnMedDetail.Columns.Add("colreturnamount", "总领量");
                this.m_dgvReturnMedDetail.Columns.Add("colreturnunit", "单位");
                this.m_dgvReturnMedDetail.Columns.Add("colunitprice_mny", "单价");
                this.m_dgvReturnMedDetail.Columns.Add("colreturntotalmny", "合计金额");
                this.m_dgvReturnMedDetail.Columns.Add("colmedicineid_chr", "medicineid_chr");
                // Sorting is turned off on every column, so the server's row order and the orderid
                // numbering are kept.
                for (int i = 0; i < this.m_dgvReturnMedDetail.ColumnCount; i++)
                {
                    this.m_dgvReturnMedDetail.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                this.m_dgvReturnMedDetail.Columns[0].Width = 60;
                this.m_dgvReturnMedDetail.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.m_dgvReturnMedDetail.Columns[0].DefaultCellStyle.Font = new Font("宋体", 12f);
                this.m_dgvReturnMedDetail.Columns[1].Width = 150;
                this.m_dgvReturnMedDetail.Columns[2].Width = 80;
                this.m_dgvReturnMedDetail.Columns[5].Width = 100;
                this.m_dgvReturnMedDetail.Columns[5].DefaultCellStyle.ForeColor = Color.Red;
                this.m_dgvReturnMedDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.m_dgvReturnMedDetail.Columns[6].Width = 100;
                this.m_dgvReturnMedDetail.Columns[6].DefaultCellStyle.ForeColor = Color.Red;
                this.m_dgvReturnMedDetail.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.m_dgvReturnMedDetail.Columns[7].Width = 60;
                this.m_dgvReturnMedDetail.Columns[8].DefaultCellStyle.ForeColor = Color.Red;
                this.m_dgvReturnMedDetail.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The unit price column shows four decimals, so a price of 1.5 appears as 1.5000.
                this.m_dgvReturnMedDetail.Columns[8].DefaultCellStyle.Format = "0.0000";
                this.m_dgvReturnMedDetail.Columns[9].DefaultCellStyle.ForeColor = Color.Red;
                this.m_dgvReturnMedDetail.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // medicineid_chr is bound but hidden, so it stays out of view while remaining a
                // grid column.
                this.m_dgvReturnMedDetail.Columns[10].Visible = false;
                this.m_dgvReturnMedDetail.Columns[0].DataPropertyName = "orderid";
                this.m_dgvReturnMedDetail.Columns[1].DataPropertyName = "medicinename_vchr";
                this.m_dgvReturnMedDetail.Columns[2].DataPropertyName = "assistcode_chr";
                this.m_dgvReturnMedDetail.Columns[3].DataPropertyName = "medspec_vchr";
                this.m_dgvReturnMedDetail.Columns[4].DataPropertyName = "productorid_chr";
                this.m_dgvReturnMedDetail.Columns[5].DataPropertyName = "rowscount";
                this.m_dgvReturnMedDetail.Columns[6].DataPropertyName = "returnamount";
                this.m_dgvReturnMedDetail.Columns[7].DataPropertyName = "returnunit";
                this.m_dgvReturnMedDetail.Columns[8].DataPropertyName = "unitprice_mny";
                this.m_dgvReturnMedDetail.Columns[9].DataPropertyName = "returntotalmny";
                this.m_dgvReturnMedDetail.Columns[10].DataPropertyName = "medicineid_chr";
                this.m_dgvReturnMedDetail.ReadOnly = true;
            }
            else
            {
                this.m_cboReturnQuerytype.SelectedIndex = 2;
            }
            // The default range covers the whole current day, from midnight to 23:59:59.
            this.m_datBeginTime.Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            this.m_datEndTime.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
            // PerformClick runs the query handler directly, so the grid is filled before the form
            // first shows. The department combo is filled afterwards and does not affect this
            // first query.
            this.m_btnReturnMedQuery.PerformClick();
            this.m_mthInitialDeptInfo();
        }

        /// <summary>
        /// In detail mode the unbound first column is renumbered 1..n over all rows after every
        /// addition. In summary mode the bound orderid column supplies the numbers instead.
        /// </summary>
        private void m_dgvReturnMedDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (!this.m_blnStats)
            {
                for (int i = 0; i < this.m_dgvReturnMedDetail.Rows.Count; i++)
                {
                    this.m_dgvReturnMedDetail.Rows[i].Cells[0].Value = i + 1;
                }
            }
        }

        /// <summary>
        /// Keeps the detail-mode numbering continuous after rows are removed, using the same full
        /// pass as RowsAdded.
        /// </summary>
        private void m_dgvReturnMedDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (!this.m_blnStats)
            {
                for (int i = 0; i < this.m_dgvReturnMedDetail.Rows.Count; i++)
                {
                    this.m_dgvReturnMedDetail.Rows[i].Cells[0].Value = i + 1;
                }
            }
        }

        private void m_btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rebuilds the grid's current rows into a DataWindow report and passes it to the print
        /// dialog. Only rows that survived the last filter are printed, because the grid is bound
        /// to a filtered copy of the result.
        /// </summary>
        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            DataTable dataSource = this.m_dgvReturnMedDetail.DataSource as DataTable;
            // The grid may still be unbound if no query has succeeded yet, so a null DataSource is
            // treated the same as an empty result.
            if (dataSource == null || dataSource.DefaultView.Count <= 0)
            {
                MessageBox.Show("该查询日期内没有任何需要重打的退药记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                DataView defaultView = dataSource.DefaultView;
                DataRow row = null;
                DataStore store2 = new DataStore();
                store2.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                // The report object depends on the mode, and the column names set below must match
                // the object chosen here.
                if (this.m_blnStats)
                {
                    store2.DataWindowObject = "d_bih_returnmedicinestats";
                }
                else
                {
                    store2.DataWindowObject = "d_bih_returnmedicinebill";
                }
                int row2 = -1;
                double num2 = 0.0;
                double num3 = 0.0;
                row = null;
                string pinkieName = string.Empty;
                string headName = string.Empty;
                if (this.m_blnStats)
                {
                    for (int j = 0; j < defaultView.Count; j++)
                    {
                        row = defaultView[j].Row;
                        // InsertRow(0) appends after the last row, so the report rows follow the
                        // grid's order.
                        row2 = store2.InsertRow(0);
                        store2.SetItemString(row2, "xh", row["orderid"].ToString());
                        // For the PKUH hjalriria, the name from m_lngGetMedPrintName is printed
                        // when it is non-empty, and the stored medicine name is used otherwise.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.PKUH)
                        {
                            this.m_objDomain.m_lngGetMedPrintName(row["medicineid_chr"].ToString(), out pinkieName);
                            if (pinkieName.Length > 0)
                            {
                                store2.SetItemString(row2, "ypmc", pinkieName);
                            }
                            else
                            {
                                store2.SetItemString(row2, "ypmc", row["medicinename_vchr"].ToString());
                            }
                        }
                        else
                        {
                            store2.SetItemString(row2, "ypmc", row["medicinename_vchr"].ToString());
                        }
                        store2.SetItemString(row2, "yph", row["assistcode_chr"].ToString());
                        store2.SetItemString(row2, "gg", row["medspec_vchr"].ToString());
                        store2.SetItemString(row2, "sccj", row["productorid_chr"].ToString());
                        store2.SetItemString(row2, "zl", row["returnamount"].ToString());
                        store2.SetItemString(row2, "dw", row["returnunit"].ToString());
                        store2.SetItemString(row2, "lsj", Convert.ToDouble(row["unitprice_mny"]).ToString("F4"));
                        // The total is rounded by formatting it to four decimals and parsing it
                        // back. For example, 12.345678 becomes "12.3457", which becomes 12.3457.
                        num3 = Convert.ToDouble(Convert.ToDouble(row["returntotalmny"]).ToString("F4"));
                        num2 += num3;
                        store2.SetItemDecimal(row2, "tyje", Convert.ToDecimal(num3));
                    }
                    headName = "退药单汇总(重打)";
                    // The header label and value follow the query type and the typed text. An
                    // empty box prints the all-wards text, and for type 0 or type 2 a non-empty
                    // box prints the inpatient number or the bill number instead.
                    if (this.m_cboReturnQuerytype.SelectedIndex == 0)
                    {
                        if (this.m_cboReturnContent.Text.Trim().Length == 0)
                        {
                            store2.Modify("t_7.text='查询病区：'");
                            store2.Modify("zyks.text='全部病区'");
                        }
                        else
                        {
                            store2.Modify("t_7.text='住院号：'");
                            store2.Modify("zyks.text='" + this.m_cboReturnContent.Text.Trim() + "'");
                        }
                    }
                    else if (this.m_cboReturnQuerytype.SelectedIndex == 1)
                    {
                        store2.Modify("t_7.text='查询病区：'");
                        if (this.m_cboReturnContent.Text.Trim().Length == 0)
                        {
                            store2.Modify("zyks.text='全部病区'");
                        }
                        else
                        {
                            store2.Modify("zyks.text='" + this.m_cboReturnContent.Text.Trim() + "'");
                        }
                    }
                    else if (this.m_cboReturnQuerytype.SelectedIndex == 2)
                    {
                        if (this.m_cboReturnContent.Text.Trim().Length == 0)
                        {
                            store2.Modify("t_7.text='查询病区：'");
                            store2.Modify("zyks.text='全部病区'");
                        }
                        else
                        {
                            store2.Modify("t_7.text='退药单号：'");
                            store2.Modify("zyks.text='" + this.m_cboReturnContent.Text.Trim() + "'");
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < defaultView.Count; i++)
                    {
                        row = defaultView[i].Row;
                        row2 = store2.InsertRow(0);
                        store2.SetItemString(row2, "ch", row["code_chr"].ToString());
                        store2.SetItemString(row2, "xm", row["lastname_vchr"].ToString());
                        // Detail mode recomputes each row's amount as unit price times returned
                        // quantity instead of reading a stored total. A price of 2.5 and a
                        // quantity of 4 give 10.
                        num3 = Convert.ToDouble(row["unitprice_mny"].ToString()) * Convert.ToDouble(row["returnamount"].ToString());
                        num2 += num3;
                        store2.SetItemDecimal(row2, "tyje", Convert.ToDecimal(num3));
                        // Only the date part of the return time is printed, in yyyy-MM-dd form.
                        store2.SetItemString(row2, "tysj", Convert.ToDateTime(row["examreturnmed_dat"]).ToString("yyyy-MM-dd"));
                        store2.SetItemString(row2, "yph", row["assistcode_chr"].ToString());
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.PKUH)
                        {
                            this.m_objDomain.m_lngGetMedPrintName(row["medicineid_chr"].ToString(), out pinkieName);
                            if (pinkieName.Length > 0)
                            {
                                store2.SetItemString(row2, "ypmc", pinkieName);
                            }
                            else
                            {
                                store2.SetItemString(row2, "ypmc", row["medicinename_vchr"].ToString());
                            }
                        }
                        else
                        {
                            store2.SetItemString(row2, "ypmc", row["medicinename_vchr"].ToString());
                        }
                        store2.SetItemString(row2, "gg", row["medspec_vchr"].ToString());
                        store2.SetItemString(row2, "zl", row["returnamount"].ToString());
                        store2.SetItemString(row2, "dw", row["returnunit"].ToString());
                        // The report shows the price with two decimals, while the grid's designer
                        // format shows four.
                        store2.SetItemString(row2, "lsj", Convert.ToDouble(row["unitprice_mny"]).ToString("F2"));
                        store2.SetItemString(row2, "zyks", row["nurserunitname"].ToString());
                        store2.SetItemString(row2, "tydjh", row["returnmedbillno2"].ToString());
                        // The reviewer column is filled only for the PSCH hjalriria. For others it
                        // is left unset.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.PSCH)
                        {
                            store2.SetItemString(row2, "shenhe", row["examer"].ToString());
                        }
                    }
                    headName = "退药单(重打)";
                }
                // The operator name comes from the controller that matches the form type. Any
                // value other than "1" uses the main controller. The title is the hjalriria name
                // followed by headName.
                if (this.strFormType == "1")
                {
                    store2.Modify("t_yymc.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + headName + "'");
                    store2.Modify("t_printer.text='" + this.m_objSecondControl.m_objViewer.LoginInfo.m_strEmpName + "'");
                }
                else
                {
                    store2.Modify("t_yymc.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + headName + "'");
                    store2.Modify("t_printer.text='" + this.m_objMainControl.m_objViewer.LoginInfo.m_strEmpName + "'");
                }
                // Group totals are computed only after every row has been inserted and every
                // header text has been set, just before the print dialog opens.
                store2.CalculateGroups();
                clsBIHPublic.ChoosePrintDialog(store2, true);
            }
        }

        /// <summary>
        /// Filters the full query result kept in the Tag, not the grid's current copy, so each
        /// choice starts again from every fetched row. AccessibleName "1" shows all rows, "3" keeps
        /// rows whose registerid_chr matches the selected row, and any other name keeps rows with
        /// the same areaid_chr. Nothing happens when the button is unchecked or no row is selected.
        /// </summary>
        internal void m_mthRadioButtomSelectedChange(object sender, EventArgs e)
        {
            RadioButton button = sender as RadioButton;
            if (button.Checked)
            {
                if (this.m_dgvReturnMedDetail.SelectedRows.Count != 0)
                {
                    // The selected row's values must be read before the DataSource is replaced,
                    // because rebinding discards the old row objects.
                    DataRow row = ((DataRowView) this.m_dgvReturnMedDetail.SelectedRows[0].DataBoundItem).Row;
                    DataTable tag = this.m_dgvReturnMedDetail.Tag as DataTable;
                    if (button.AccessibleName == "1")
                    {
                        DataView view2 = tag.DefaultView;
                        view2.RowFilter = "1=1";
                        this.m_dgvReturnMedDetail.DataSource = view2.ToTable();
                    }
                    else if (button.AccessibleName == "3")
                    {
                        DataView view3 = tag.DefaultView;
                        // Quotes in the key are doubled so that the value cannot break the
                        // RowFilter literal.
                        view3.RowFilter = "registerid_chr='" + row["registerid_chr"].ToString().Replace("'", "''") + "'";
                        this.m_dgvReturnMedDetail.DataSource = view3.ToTable();
                    }
                    else
                    {
                        DataView view4 = tag.DefaultView;
                        view4.RowFilter = "areaid_chr='" + row["areaid_chr"].ToString().Replace("'", "''") + "'";
                        this.m_dgvReturnMedDetail.DataSource = view4.ToTable();
                    }
                    tag.Dispose();
                    tag = null;
                    this.m_dgvReturnMedDetail.Refresh();
                }
            }
        }

        /// <summary>
        /// Choosing the bill-number type clears the content box only if it holds text, and then
        /// focuses it with the caret at index 6. Any other type always clears the box and focuses
        /// it.
        /// </summary>
        private void m_cboReturnQuerytype_SelectedIndexChanged(object sender, EventArgs e)
        {
            string s = "";
            if (this.m_cboReturnQuerytype.Text.Trim().ToString() == "退药单据号")
            {
                if (this.m_cboReturnContent.Text.Trim().ToString() != s)
                {
                    this.m_cboReturnContent.Text = null;
                    this.m_cboReturnContent.Text = s.ToString();
                    this.m_cboReturnContent.Focus();
                    this.m_cboReturnContent.SelectionStart = 6;
                }
            }
            else
            {
                this.m_cboReturnContent.Text = null;
                this.m_cboReturnContent.Focus();
            }
        }

        private void m_cboReturnContent_Click(object sender, EventArgs e)
        {
            // Each click on the content box moves the caret to index 6.
            this.m_cboReturnContent.SelectionStart = 6;
        }

        /// <summary>
        /// Releases the components container that owns the binding navigator, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The order of the query-type items (inpatient number, ward name, bill
        /// number) defines the SelectedIndex values 0, 1 and 2 tested throughout the form. The
        /// query, reprint and close buttons, the combos, the grid row events and Load are all wired
        /// here. The first detail column is unbound and gets its numbers from the RowsAdded and
        /// RowsRemoved handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReturnMedBillQuery));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            this.m_datEndTime = new DateTimePicker();
            this.m_datBeginTime = new DateTimePicker();
            this.bindingNavigator2 = new BindingNavigator(this.components);
            this.toolStripLabel7 = new ToolStripLabel();
            this.toolStripLabel10 = new ToolStripLabel();
            this.toolStripSeparator25 = new ToolStripSeparator();
            this.m_cboReturnQuerytype = new ToolStripComboBox();
            this.m_cboReturnContent = new ToolStripComboBox();
            this.m_btnReturnMedQuery = new ToolStripButton();
            this.toolStripSeparator30 = new ToolStripSeparator();
            this.m_btnReprint = new ToolStripButton();
            this.toolStripSeparator31 = new ToolStripSeparator();
            this.m_btnExit = new ToolStripButton();
            this.m_dgvReturnMedDetail = new ctlDataGridView_EnterAsTab();
            this.dataGridViewTextBoxColumn34 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn35 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn36 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn37 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn38 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn39 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn41 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn40 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn42 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn45 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn46 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn47 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn49 = new DataGridViewTextBoxColumn();
            this.lastname_vchr = new DataGridViewTextBoxColumn();
            this.colreturnmedbillno2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn50 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn51 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn52 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn53 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn55 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn56 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn57 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn58 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize) this.bindingNavigator2).BeginInit();
            this.bindingNavigator2.SuspendLayout();
            ((ISupportInitialize) this.m_dgvReturnMedDetail).BeginInit();
            this.SuspendLayout();
            // 
            // m_datEndTime
            // 
            this.m_datEndTime.CalendarFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)));
            this.m_datEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_datEndTime.DropDownAlign = LeftRightAlignment.Right;
            this.m_datEndTime.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)));
            this.m_datEndTime.Format = DateTimePickerFormat.Custom;
            this.m_datEndTime.Location = new Point(239, 1);
            this.m_datEndTime.Margin = new Padding(0);
            this.m_datEndTime.Name = "m_datEndTime";
            this.m_datEndTime.Size = new Size(138, 21);
            this.m_datEndTime.TabIndex = 78;
            // 
            // m_datBeginTime
            // 
            this.m_datBeginTime.CalendarFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)));
            this.m_datBeginTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_datBeginTime.DropDownAlign = LeftRightAlignment.Right;
            this.m_datBeginTime.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)));
            this.m_datBeginTime.Format = DateTimePickerFormat.Custom;
            this.m_datBeginTime.Location = new Point(82, 1);
            this.m_datBeginTime.Margin = new Padding(0);
            this.m_datBeginTime.Name = "m_datBeginTime";
            this.m_datBeginTime.Size = new Size(138, 21);
            this.m_datBeginTime.TabIndex = 77;
            // 
            // bindingNavigator2
            // 
            this.bindingNavigator2.AddNewItem = null;
            this.bindingNavigator2.AutoSize = false;
            this.bindingNavigator2.CountItem = null;
            this.bindingNavigator2.DeleteItem = null;
            this.bindingNavigator2.Items.AddRange(new ToolStripItem[] {
                this.toolStripLabel7,
                this.toolStripLabel10,
                this.toolStripSeparator25,
                this.m_cboReturnQuerytype,
                this.m_cboReturnContent,
                this.m_btnReturnMedQuery,
                this.toolStripSeparator30,
                this.m_btnReprint,
                this.toolStripSeparator31,
                this.m_btnExit});
            this.bindingNavigator2.Location = new Point(0, 0);
            this.bindingNavigator2.MoveFirstItem = null;
            this.bindingNavigator2.MoveLastItem = null;
            this.bindingNavigator2.MoveNextItem = null;
            this.bindingNavigator2.MovePreviousItem = null;
            this.bindingNavigator2.Name = "bindingNavigator2";
            this.bindingNavigator2.PositionItem = null;
            this.bindingNavigator2.RenderMode = ToolStripRenderMode.Professional;
            this.bindingNavigator2.Size = new Size(1000, 25);
            this.bindingNavigator2.TabIndex = 79;
            this.bindingNavigator2.Text = "bindingNavigator1";
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.AutoSize = false;
            this.toolStripLabel7.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            this.toolStripLabel7.Image = ((Image) (resources.GetObject("toolStripLabel7.Image")));
            this.toolStripLabel7.ImageAlign = ContentAlignment.MiddleLeft;
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new Size(370, 22);
            this.toolStripLabel7.Text = "查询时间:                        至";
            this.toolStripLabel7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.Image = ((Image) (resources.GetObject("toolStripLabel10.Image")));
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel10.Size = new Size(75, 22);
            this.toolStripLabel10.Text = "查询方式:";
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new Size(6, 25);
            // 
            // m_cboReturnQuerytype
            // 
            this.m_cboReturnQuerytype.BackColor = Color.White;
            this.m_cboReturnQuerytype.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboReturnQuerytype.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            this.m_cboReturnQuerytype.ForeColor = Color.Blue;
            this.m_cboReturnQuerytype.Items.AddRange(new object[] {
                "住院号",
                "病区名称",
                "退药单据号"});
            this.m_cboReturnQuerytype.Name = "m_cboReturnQuerytype";
            this.m_cboReturnQuerytype.Size = new Size(85, 25);
            this.m_cboReturnQuerytype.SelectedIndexChanged += new EventHandler(this.m_cboReturnQuerytype_SelectedIndexChanged);
            // 
            // m_cboReturnContent
            // 
            this.m_cboReturnContent.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            this.m_cboReturnContent.Name = "m_cboReturnContent";
            this.m_cboReturnContent.Size = new Size(120, 25);
            this.m_cboReturnContent.Click += new EventHandler(this.m_cboReturnContent_Click);
            // 
            // m_btnReturnMedQuery
            // 
            this.m_btnReturnMedQuery.Image = ((Image) (resources.GetObject("m_btnReturnMedQuery.Image")));
            this.m_btnReturnMedQuery.ImageTransparentColor = Color.Magenta;
            this.m_btnReturnMedQuery.Name = "m_btnReturnMedQuery";
            this.m_btnReturnMedQuery.Size = new Size(103, 22);
            this.m_btnReturnMedQuery.Text = "已退药查询(&Q)";
            this.m_btnReturnMedQuery.Click += new EventHandler(this.m_btnQueryReturnMedBill_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new Size(6, 25);
            // 
            // m_btnReprint
            // 
            this.m_btnReprint.Image = ((Image) (resources.GetObject("m_btnReprint.Image")));
            this.m_btnReprint.ImageTransparentColor = Color.Magenta;
            this.m_btnReprint.Name = "m_btnReprint";
            this.m_btnReprint.Size = new Size(103, 22);
            this.m_btnReprint.Text = "重打退药单(&P)";
            this.m_btnReprint.Click += new EventHandler(this.m_btnPrint_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new Size(6, 25);
            // 
            // m_btnExit
            // 
            this.m_btnExit.Image = ((Image) (resources.GetObject("m_btnExit.Image")));
            this.m_btnExit.ImageTransparentColor = Color.Magenta;
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.Size = new Size(91, 22);
            this.m_btnExit.Text = "关闭窗口(&C)";
            this.m_btnExit.Click += new EventHandler(this.m_btnExit_Click);
            // 
            // m_dgvReturnMedDetail
            // 
            this.m_dgvReturnMedDetail.AllowUserToAddRows = false;
            this.m_dgvReturnMedDetail.AllowUserToDeleteRows = false;
            this.m_dgvReturnMedDetail.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.Snow;
            this.m_dgvReturnMedDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvReturnMedDetail.BackgroundColor = Color.WhiteSmoke;
            this.m_dgvReturnMedDetail.BorderStyle = BorderStyle.Fixed3D;
            this.m_dgvReturnMedDetail.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.m_dgvReturnMedDetail.ColumnHeadersHeight = 25;
            this.m_dgvReturnMedDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvReturnMedDetail.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn34,
                this.dataGridViewTextBoxColumn35,
                this.dataGridViewTextBoxColumn36,
                this.dataGridViewTextBoxColumn37,
                this.dataGridViewTextBoxColumn38,
                this.dataGridViewTextBoxColumn39,
                this.dataGridViewTextBoxColumn41,
                this.dataGridViewTextBoxColumn40,
                this.dataGridViewTextBoxColumn42,
                this.dataGridViewTextBoxColumn45,
                this.dataGridViewTextBoxColumn46,
                this.dataGridViewTextBoxColumn47,
                this.dataGridViewTextBoxColumn49,
                this.lastname_vchr,
                this.colreturnmedbillno2,
                this.dataGridViewTextBoxColumn50,
                this.dataGridViewTextBoxColumn51,
                this.dataGridViewTextBoxColumn52,
                this.dataGridViewTextBoxColumn53,
                this.dataGridViewTextBoxColumn55,
                this.dataGridViewTextBoxColumn56,
                this.dataGridViewTextBoxColumn57,
                this.dataGridViewTextBoxColumn58});
            this.m_dgvReturnMedDetail.Dock = DockStyle.Fill;
            this.m_dgvReturnMedDetail.EditMode = DataGridViewEditMode.EditOnEnter;
            this.m_dgvReturnMedDetail.GridColor = Color.FromArgb(64, 64, 64);
            this.m_dgvReturnMedDetail.Location = new Point(0, 25);
            this.m_dgvReturnMedDetail.Margin = new Padding(0);
            this.m_dgvReturnMedDetail.MultiSelect = false;
            this.m_dgvReturnMedDetail.Name = "m_dgvReturnMedDetail";
            this.m_dgvReturnMedDetail.RowHeadersVisible = false;
            this.m_dgvReturnMedDetail.RowHeadersWidth = 15;
            this.m_dgvReturnMedDetail.RowTemplate.DefaultCellStyle.SelectionBackColor = SystemColors.MenuHighlight;
            this.m_dgvReturnMedDetail.RowTemplate.Height = 23;
            this.m_dgvReturnMedDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvReturnMedDetail.Size = new Size(1000, 648);
            this.m_dgvReturnMedDetail.TabIndex = 80;
            this.m_dgvReturnMedDetail.RowsAdded += new DataGridViewRowsAddedEventHandler(this.m_dgvReturnMedDetail_RowsAdded);
            this.m_dgvReturnMedDetail.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.m_dgvReturnMedDetail_RowsRemoved);
            // 
            // dataGridViewTextBoxColumn34
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            this.dataGridViewTextBoxColumn34.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn34.HeaderText = "No.";
            this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            this.dataGridViewTextBoxColumn34.ReadOnly = true;
            this.dataGridViewTextBoxColumn34.Resizable = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn34.Width = 35;
            // 
            // dataGridViewTextBoxColumn35
            // 
            this.dataGridViewTextBoxColumn35.DataPropertyName = "nurserunitname";
            dataGridViewCellStyle3.BackColor = Color.WhiteSmoke;
            this.dataGridViewTextBoxColumn35.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn35.HeaderText = "护理单元名称";
            this.dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
            this.dataGridViewTextBoxColumn35.ReadOnly = true;
            this.dataGridViewTextBoxColumn35.Width = 120;
            // 
            // dataGridViewTextBoxColumn36
            // 
            this.dataGridViewTextBoxColumn36.DataPropertyName = "code_chr";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle4.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            this.dataGridViewTextBoxColumn36.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn36.HeaderText = "床";
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            this.dataGridViewTextBoxColumn36.ReadOnly = true;
            this.dataGridViewTextBoxColumn36.Width = 28;
            // 
            // dataGridViewTextBoxColumn37
            // 
            this.dataGridViewTextBoxColumn37.DataPropertyName = "inpatientid_chr";
            dataGridViewCellStyle5.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            this.dataGridViewTextBoxColumn37.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn37.HeaderText = "住院号";
            this.dataGridViewTextBoxColumn37.Name = "dataGridViewTextBoxColumn37";
            this.dataGridViewTextBoxColumn37.ReadOnly = true;
            this.dataGridViewTextBoxColumn37.Width = 60;
            // 
            // dataGridViewTextBoxColumn38
            // 
            this.dataGridViewTextBoxColumn38.DataPropertyName = "lastname_vchr";
            dataGridViewCellStyle6.BackColor = Color.WhiteSmoke;
            this.dataGridViewTextBoxColumn38.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn38.HeaderText = "姓名";
            this.dataGridViewTextBoxColumn38.Name = "dataGridViewTextBoxColumn38";
            this.dataGridViewTextBoxColumn38.ReadOnly = true;
            this.dataGridViewTextBoxColumn38.Width = 55;
            // 
            // dataGridViewTextBoxColumn39
            // 
            this.dataGridViewTextBoxColumn39.DataPropertyName = "recipeno_int";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle7.Font = new Font("Microsoft Sans Serif", 14.25f);
            this.dataGridViewTextBoxColumn39.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn39.HeaderText = "方号";
            this.dataGridViewTextBoxColumn39.Name = "dataGridViewTextBoxColumn39";
            this.dataGridViewTextBoxColumn39.ReadOnly = true;
            this.dataGridViewTextBoxColumn39.Visible = false;
            this.dataGridViewTextBoxColumn39.Width = 41;
            // 
            // dataGridViewTextBoxColumn41
            // 
            this.dataGridViewTextBoxColumn41.DataPropertyName = "medicinename_vchr";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.WhiteSmoke;
            this.dataGridViewTextBoxColumn41.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn41.HeaderText = "药品名称";
            this.dataGridViewTextBoxColumn41.Name = "dataGridViewTextBoxColumn41";
            this.dataGridViewTextBoxColumn41.ReadOnly = true;
            this.dataGridViewTextBoxColumn41.Width = 150;
            // 
            // dataGridViewTextBoxColumn40
            // 
            this.dataGridViewTextBoxColumn40.DataPropertyName = "assistcode_chr";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle9.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)));
            this.dataGridViewTextBoxColumn40.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn40.HeaderText = "药品代码";
            this.dataGridViewTextBoxColumn40.Name = "dataGridViewTextBoxColumn40";
            this.dataGridViewTextBoxColumn40.ReadOnly = true;
            this.dataGridViewTextBoxColumn40.Width = 70;
            // 
            // dataGridViewTextBoxColumn42
            // 
            this.dataGridViewTextBoxColumn42.DataPropertyName = "medspec_vchr";
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle10.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)));
            this.dataGridViewTextBoxColumn42.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn42.HeaderText = "药品规格";
            this.dataGridViewTextBoxColumn42.Name = "dataGridViewTextBoxColumn42";
            this.dataGridViewTextBoxColumn42.ReadOnly = true;
            this.dataGridViewTextBoxColumn42.Width = 90;
            // 
            // dataGridViewTextBoxColumn45
            // 
            this.dataGridViewTextBoxColumn45.DataPropertyName = "returnamount";
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle11.Font = new Font("Microsoft Sans Serif", 14.25f);
            dataGridViewCellStyle11.ForeColor = Color.Crimson;
            this.dataGridViewTextBoxColumn45.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn45.HeaderText = "数量";
            this.dataGridViewTextBoxColumn45.Name = "dataGridViewTextBoxColumn45";
            this.dataGridViewTextBoxColumn45.ReadOnly = true;
            this.dataGridViewTextBoxColumn45.Width = 41;
            // 
            // dataGridViewTextBoxColumn46
            // 
            this.dataGridViewTextBoxColumn46.DataPropertyName = "returnunit";
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = Color.WhiteSmoke;
            this.dataGridViewTextBoxColumn46.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn46.HeaderText = "单位";
            this.dataGridViewTextBoxColumn46.Name = "dataGridViewTextBoxColumn46";
            this.dataGridViewTextBoxColumn46.ReadOnly = true;
            this.dataGridViewTextBoxColumn46.Width = 41;
            // 
            // dataGridViewTextBoxColumn47
            // 
            this.dataGridViewTextBoxColumn47.DataPropertyName = "unitprice_mny";
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle13.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            dataGridViewCellStyle13.ForeColor = Color.Crimson;
            dataGridViewCellStyle13.Format = "N4";
            dataGridViewCellStyle13.NullValue = null;
            this.dataGridViewTextBoxColumn47.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewTextBoxColumn47.HeaderText = "单价";
            this.dataGridViewTextBoxColumn47.Name = "dataGridViewTextBoxColumn47";
            this.dataGridViewTextBoxColumn47.ReadOnly = true;
            this.dataGridViewTextBoxColumn47.Width = 70;
            // 
            // dataGridViewTextBoxColumn49
            // 
            this.dataGridViewTextBoxColumn49.DataPropertyName = "ReturnTotalMny";
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle14.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            dataGridViewCellStyle14.ForeColor = Color.Crimson;
            this.dataGridViewTextBoxColumn49.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn49.HeaderText = "合计金额";
            this.dataGridViewTextBoxColumn49.Name = "dataGridViewTextBoxColumn49";
            this.dataGridViewTextBoxColumn49.ReadOnly = true;
            this.dataGridViewTextBoxColumn49.Width = 85;
            // 
            // lastname_vchr
            // 
            this.lastname_vchr.DataPropertyName = "examer";
            this.lastname_vchr.HeaderText = "审核人";
            this.lastname_vchr.Name = "lastname_vchr";
            this.lastname_vchr.ReadOnly = true;
            // 
            // colreturnmedbillno2
            // 
            this.colreturnmedbillno2.DataPropertyName = "returnmedbillno2";
            this.colreturnmedbillno2.HeaderText = "退药单据号";
            this.colreturnmedbillno2.Name = "colreturnmedbillno2";
            this.colreturnmedbillno2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn50
            // 
            this.dataGridViewTextBoxColumn50.DataPropertyName = "pubdate_dat";
            dataGridViewCellStyle15.BackColor = Color.WhiteSmoke;
            dataGridViewCellStyle15.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte) (134)));
            dataGridViewCellStyle15.ForeColor = Color.Blue;
            dataGridViewCellStyle15.Format = "yyyy-MM-dd HH:mm:ss";
            dataGridViewCellStyle15.NullValue = null;
            this.dataGridViewTextBoxColumn50.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn50.HeaderText = "摆药时间";
            this.dataGridViewTextBoxColumn50.Name = "dataGridViewTextBoxColumn50";
            this.dataGridViewTextBoxColumn50.ReadOnly = true;
            this.dataGridViewTextBoxColumn50.Width = 150;
            // 
            // dataGridViewTextBoxColumn51
            // 
            this.dataGridViewTextBoxColumn51.DataPropertyName = "medseriesid_int";
            this.dataGridViewTextBoxColumn51.HeaderText = "库存流水号";
            this.dataGridViewTextBoxColumn51.Name = "dataGridViewTextBoxColumn51";
            this.dataGridViewTextBoxColumn51.Visible = false;
            // 
            // dataGridViewTextBoxColumn52
            // 
            this.dataGridViewTextBoxColumn52.DataPropertyName = "ipchargeflg_int";
            this.dataGridViewTextBoxColumn52.HeaderText = "收费标志";
            this.dataGridViewTextBoxColumn52.Name = "dataGridViewTextBoxColumn52";
            this.dataGridViewTextBoxColumn52.Visible = false;
            // 
            // dataGridViewTextBoxColumn53
            // 
            this.dataGridViewTextBoxColumn53.DataPropertyName = "packqty_dec";
            this.dataGridViewTextBoxColumn53.HeaderText = "包装量";
            this.dataGridViewTextBoxColumn53.Name = "dataGridViewTextBoxColumn53";
            this.dataGridViewTextBoxColumn53.Visible = false;
            // 
            // dataGridViewTextBoxColumn55
            // 
            this.dataGridViewTextBoxColumn55.DataPropertyName = "drugstoreid_chr";
            this.dataGridViewTextBoxColumn55.HeaderText = "药房id";
            this.dataGridViewTextBoxColumn55.Name = "dataGridViewTextBoxColumn55";
            this.dataGridViewTextBoxColumn55.Visible = false;
            // 
            // dataGridViewTextBoxColumn56
            // 
            this.dataGridViewTextBoxColumn56.DataPropertyName = "putmeddetailid_chr";
            this.dataGridViewTextBoxColumn56.HeaderText = "摆药明细表id";
            this.dataGridViewTextBoxColumn56.Name = "dataGridViewTextBoxColumn56";
            this.dataGridViewTextBoxColumn56.Visible = false;
            // 
            // dataGridViewTextBoxColumn57
            // 
            this.dataGridViewTextBoxColumn57.DataPropertyName = "medicineid_chr";
            this.dataGridViewTextBoxColumn57.HeaderText = "药品id";
            this.dataGridViewTextBoxColumn57.Name = "dataGridViewTextBoxColumn57";
            this.dataGridViewTextBoxColumn57.Visible = false;
            // 
            // dataGridViewTextBoxColumn58
            // 
            this.dataGridViewTextBoxColumn58.DataPropertyName = "returnflag_int";
            this.dataGridViewTextBoxColumn58.HeaderText = "退药标识";
            this.dataGridViewTextBoxColumn58.Name = "dataGridViewTextBoxColumn58";
            this.dataGridViewTextBoxColumn58.Visible = false;
            // 
            // frmReturnMedBillQuery
            // 
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 673);
            this.Controls.Add(this.m_dgvReturnMedDetail);
            this.Controls.Add(this.m_datEndTime);
            this.Controls.Add(this.m_datBeginTime);
            this.Controls.Add(this.bindingNavigator2);
            this.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (134)));
            this.Icon = ((Icon) (resources.GetObject("$this.Icon")));
            this.Name = "frmReturnMedBillQuery";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "已退药查询窗口";
            this.Load += new EventHandler(this.frmReturnMedBillQuery_Load);
            ((ISupportInitialize) this.bindingNavigator2).EndInit();
            this.bindingNavigator2.ResumeLayout(false);
            this.bindingNavigator2.PerformLayout();
            ((ISupportInitialize) this.m_dgvReturnMedDetail).EndInit();
            this.ResumeLayout(false);
        }
    }
}
