/*
 * Fills and filters the grids for dispensing and returning medicines. m_mthBindingPutMedDetail
 * turns a dispensing table into grid rows, shows patient fields once per group of consecutive rows
 * with the same registration, and appends a red summary row with the record count and total
 * amount. m_mthChoosePutMedDetailInfo filters and sorts the table held in the unput grid's Tag.
 * m_mthQueryReturnMedInfo queries returns through m_objDomain, blanks repeated cells, adds a total
 * row and keeps the raw result in the return grid's Tag, which m_mthRadioButtomSelectedChange
 * filters again later. The two bottle-mark methods collect checked rows, drop consecutive
 * duplicates by sequence number, and pass the list on to print or return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 住院摆药/退药管理控制器
    /// </summary>
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        #region mthForm BindObjectToControl
        /// <summary>
        /// 将药品主明细数据绑定到datagridview控件中
        /// </summary>
        /// <param name="dtResult">药品主明细数据集</param>
        internal void m_mthBindingPutMedDetail(DataTable dtResult)
        {
            // The grid is cleared before any check, so it is left empty even when the method
            // returns early.
            m_objViewer.m_dgvPutedMedicineDetail.Rows.Clear();
            string[] arrValue = null;
            DataView dvMain = dtResult.DefaultView;
            // Rows are read through the table's DefaultView, so any RowFilter and Sort already on
            // that view decide which records appear and in what order.
            int m_intPutedRecordCount = dvMain.Count;
            DataRow drTemp = null;
            // A table without code_chr is treated as having nothing to show: the method returns
            // with the grid cleared and no summary row.
            if (!dtResult.Columns.Contains("code_chr"))
            {
                return;
            }
            // Running sum of unit price times get_dec over every record; it ends up in the summary
            // row.
            double m_dblTotalmny = 0;
            for (int i = 0; i < m_intPutedRecordCount; i++)
            {
                #region 要不要根据医院设置
                // Headers and widths are rewritten on every record. Only this hjalriria's layout
                // adds the 领量 column.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.welbeza)//医院特殊要求，增加“领量”列
                {
                    // This layout uses 28 cells: quantity with unit at 7, dosage at 8, price at
                    // 12, amount at 13 and manufacturer at 25.
                    arrValue = new string[28];
                    drTemp = dvMain[i].Row;
                    // Patient cells are filled only on the first row of each consecutive run of
                    // one registerid_chr and stay null on the rest. For registrations A, A, B,
                    // rows 0 and 2 show the patient and row 1 is blank. Same-registration records
                    // must therefore be adjacent in the view.
                    if (i == 0 || dvMain[i - 1]["registerid_chr"].ToString().Trim() != dvMain[i]["registerid_chr"].ToString().Trim())
                    {
                        arrValue[0] = drTemp["deptname_vchr"].ToString().Trim();//科室
                        arrValue[1] = drTemp["code_chr"].ToString().Trim();//床号
                        arrValue[2] = drTemp["lastname_vchr"].ToString().Trim();
                        arrValue[3] = drTemp["sex_chr"].ToString().Trim();//性别
                    }

                    arrValue[4] = drTemp["recipeno_int"].ToString().Trim();//处方号
                    arrValue[5] = drTemp["medicinename_vchr"].ToString().Trim();//药品名称

                    arrValue[6] = drTemp["medspec_vchr"].ToString().Trim();  //规格

                    // Headers and widths are set again on every record, always to the same values.
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[7].HeaderText = "领量";          //领量
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[7].Width = 45;
                    arrValue[7] = drTemp["get_dec"].ToString().Trim() + drTemp["unit_vchr"].ToString().Trim();//药品数量/单位

                    m_objViewer.m_dgvPutedMedicineDetail.Columns[8].HeaderText = "剂量";         //剂量
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[8].Width = 60;
                    arrValue[8] = drTemp["dosage_dec"].ToString().Trim() + drTemp["dosageunit_vchr"].ToString().Trim();//药品剂量/剂量单位
                    
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[9].HeaderText = "频率";
                    arrValue[9] = drTemp["freqname_chr"].ToString().Trim();//频次名称

                    m_objViewer.m_dgvPutedMedicineDetail.Columns[10].HeaderText = "用法";
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[10].Width = 50;
                    arrValue[10] = drTemp["usagename_vchr"].ToString().Trim();//药品用法名称

                    m_objViewer.m_dgvPutedMedicineDetail.Columns[11].HeaderText = "执行时间";
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[11].Width = 80;
                    arrValue[11] = drTemp["exectime_vchr"].ToString().Trim();//医嘱执行时间
                    
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[12].HeaderText = "单价";
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[12].Width = 60;
                    arrValue[12] = drTemp["unitprice_mny"].ToString().Trim();//药品单价

                    m_objViewer.m_dgvPutedMedicineDetail.Columns[13].HeaderText = "金额";
                    arrValue[13] = Convert.ToDouble(Convert.ToDouble(drTemp["unitprice_mny"]) * Convert.ToDouble(drTemp["get_dec"])).ToString();
                    m_dblTotalmny += Convert.ToDouble(drTemp["unitprice_mny"]) * Convert.ToDouble(drTemp["get_dec"]);
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[14].HeaderText = "摆药明细表id";
                    // Column 14 carries the dispensing detail id and is hidden from view.
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[14].Visible = false;
                    arrValue[14] = drTemp["putmeddetailid_chr"].ToString().Trim();//摆药明细表id

                    m_objViewer.m_dgvPutedMedicineDetail.Columns[15].HeaderText = "包装量";
                    arrValue[15] = drTemp["packqty_dec"].ToString().Trim();//药品包装量

                    m_objViewer.m_dgvPutedMedicineDetail.Columns[16].HeaderText = "药品ID";
                    arrValue[16] = drTemp["medicineid_chr"].ToString().Trim();//药品id
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[17].HeaderText = "住院登记id";
                    arrValue[17] = drTemp["registerid_chr"].ToString().Trim();//住院登记id
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[18].HeaderText = "长/临";
                    // Codes 1 to 5 map to order-type labels. Any other code leaves the cell null.
                    // A DBNull or a value outside the byte range makes Convert.ToByte throw.
                    if (Convert.ToByte(drTemp["ORDEREXECTYPE_INT"]) == 1)
                    {
                        arrValue[18] = "长嘱";
                    }
                    else if (Convert.ToByte(drTemp["ORDEREXECTYPE_INT"]) == 2)
                    {
                        arrValue[18] = "临嘱";
                    }
                    else if (Convert.ToByte(drTemp["ORDEREXECTYPE_INT"]) == 3)
                    {
                        arrValue[18] = "补次";
                    }
                    else if (Convert.ToByte(drTemp["ORDEREXECTYPE_INT"]) == 4)
                    {
                        arrValue[18] = "出院带药";
                    }
                    else if (Convert.ToByte(drTemp["ORDEREXECTYPE_INT"]) == 5)
                    {
                        arrValue[18] = "补发";
                    }
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[19].HeaderText = "未摆药原因";
                    arrValue[19] = drTemp["putmedmsg_vchr"].ToString().Trim(); //未摆药原因

                    m_objViewer.m_dgvPutedMedicineDetail.Columns[20].HeaderText = "药品编码";
                    // Column 20 is set visible explicitly in this layout.
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[20].Visible = true;
                    arrValue[20] = drTemp["assistcode_chr"].ToString().Trim();//药品编码
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[21].HeaderText = "住院号";
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[22].HeaderText = "病人当前科室";
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[22].Width = 100;
                    // The same first-of-group test limits the inpatient number and current unit to
                    // the first row of each registration run.
                    if (i == 0 || dvMain[i - 1]["registerid_chr"].ToString().Trim() != dvMain[i]["registerid_chr"].ToString().Trim())//住院号
                    {
                        arrValue[21] = drTemp["inpatientid_chr"].ToString().Trim();
                        arrValue[22] = drTemp["unitname"].ToString().Trim();
                    }
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[23].HeaderText = "医生说明";
                    arrValue[23] = drTemp["remark_vchr"].ToString().Trim();

                    m_objViewer.m_dgvPutedMedicineDetail.Columns[24].HeaderText = "执行发送时间";
                    arrValue[24] = drTemp["create_dat"].ToString().Trim();

                    m_objViewer.m_dgvPutedMedicineDetail.Columns[25].HeaderText = "生产厂家";
                    arrValue[25] = drTemp["productorid_chr"].ToString().Trim();

                    m_objViewer.m_dgvPutedMedicineDetail.Columns[26].HeaderText = "剂型分类";
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[26].Width = 0;  //为隐藏
                    arrValue[26] = drTemp["flaga_int"].ToString().Trim();

                    // Index 27 gets a value, but no header is set for it here.
                    arrValue[27] = drTemp["freqdesc_vchr"].ToString().Trim();
                    DataGridViewRow dgvRow = m_objViewer.m_dgvPutedMedicineDetail.Rows[m_objViewer.m_dgvPutedMedicineDetail.Rows.Add(arrValue)];
                    // Rows[i] is the row just added. The grid was cleared, and each record adds
                    // exactly one row before the summary, so grid index and record index match.
                    // The Tag keeps the source DataRow so later handlers can read every column.
                    m_objViewer.m_dgvPutedMedicineDetail.Rows[i].Tag = dvMain[i].Row;
                    
                    // The summary is added after the last record, so an empty view gets no summary
                    // row. Its 25-value array fills only the first cells. Index 5 holds the record
                    // count and index 13 the total. For amounts 10, 2.5 and 1.333 the total shows
                    // "13.83".
                    if (i == m_intPutedRecordCount - 1)
                    {
                        arrValue = new string[25];
                        arrValue[5] = string.Format("共有{0}条医嘱", m_intPutedRecordCount.ToString());
                        arrValue[13] = m_dblTotalmny.ToString("F2");
                        m_objViewer.m_dgvPutedMedicineDetail.Rows.Add(arrValue);

                        // Index i + 1 is the summary row, added right after the last of i + 1
                        // record rows.
                        m_objViewer.m_dgvPutedMedicineDetail.Rows[i + 1].DefaultCellStyle.BackColor = Color.White;
                        m_objViewer.m_dgvPutedMedicineDetail.Rows[i + 1].DefaultCellStyle.ForeColor = Color.Crimson;

                        m_objViewer.m_dgvPutedMedicineDetail.Rows[i + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        // Selecting the summary row moves the highlight to the end of the list.
                        m_objViewer.m_dgvPutedMedicineDetail.Rows[i + 1].Selected = true;
                    }
                }
                #endregion
                else
                {
                    // This layout uses 29 cells in a different order: manufacturer at 7, quantity
                    // at 11, usage at 12, price at 13, amount at 14 and medianremark at 28. No
                    // headers are rewritten, so the existing column headers stay.
                    arrValue = new string[29];
                    drTemp = dvMain[i].Row;
                    // Same grouping rule as the other layout: patient cells only on the first row
                    // of each consecutive registerid_chr run.
                    if (i == 0 || dvMain[i - 1]["registerid_chr"].ToString().Trim() != dvMain[i]["registerid_chr"].ToString().Trim())
                    {
                        arrValue[0] = drTemp["deptname_vchr"].ToString().Trim();
                        arrValue[1] = drTemp["code_chr"].ToString().Trim();
                        arrValue[2] = drTemp["lastname_vchr"].ToString().Trim();
                        arrValue[3] = drTemp["sex_chr"].ToString().Trim();
                    }

                    arrValue[4] = drTemp["recipeno_int"].ToString().Trim();
                    arrValue[5] = drTemp["medicinename_vchr"].ToString().Trim();

                    arrValue[6] = drTemp["medspec_vchr"].ToString().Trim();
                    arrValue[7] = drTemp["productorid_chr"].ToString().Trim();
                    arrValue[8] = drTemp["dosage_dec"].ToString().Trim() + drTemp["dosageunit_vchr"].ToString().Trim();
                    arrValue[9] = drTemp["freqname_chr"].ToString().Trim();
                    arrValue[10] = drTemp["exectime_vchr"].ToString().Trim();
                    arrValue[11] = drTemp["get_dec"].ToString().Trim() + drTemp["unit_vchr"].ToString().Trim();


                    arrValue[12] = drTemp["usagename_vchr"].ToString().Trim();
                    arrValue[13] = drTemp["unitprice_mny"].ToString().Trim();
                    arrValue[14] = Convert.ToDouble(Convert.ToDouble(drTemp["unitprice_mny"]) * Convert.ToDouble(drTemp["get_dec"])).ToString();
                    // The total is accumulated the same way as in the other layout; the amount
                    // cell here is index 14.
                    m_dblTotalmny += Convert.ToDouble(drTemp["unitprice_mny"]) * Convert.ToDouble(drTemp["get_dec"]);
                    
                    arrValue[15] = drTemp["putmeddetailid_chr"].ToString().Trim();
                    arrValue[16] = drTemp["packqty_dec"].ToString().Trim();
                    arrValue[17] = drTemp["medicineid_chr"].ToString().Trim();
                    arrValue[18] = drTemp["registerid_chr"].ToString().Trim();
                    // Same code-to-label mapping as above, written to index 19 in this layout.
                    if (Convert.ToByte(drTemp["ORDEREXECTYPE_INT"]) == 1)
                    {
                        arrValue[19] = "长嘱";
                    }
                    else if (Convert.ToByte(drTemp["ORDEREXECTYPE_INT"]) == 2)
                    {
                        arrValue[19] = "临嘱";
                    }
                    else if (Convert.ToByte(drTemp["ORDEREXECTYPE_INT"]) == 3)
                    {
                        arrValue[19] = "补次";
                    }
                    else if (Convert.ToByte(drTemp["ORDEREXECTYPE_INT"]) == 4)
                    {
                        arrValue[19] = "出院带药";
                    }
                    else if (Convert.ToByte(drTemp["ORDEREXECTYPE_INT"]) == 5)
                    {
                        arrValue[19] = "补发";
                    }
                    
                    arrValue[20] = drTemp["putmedmsg_vchr"].ToString().Trim(); //未摆药原因
                    arrValue[21] = drTemp["assistcode_chr"].ToString().Trim();
                    if (i == 0 || dvMain[i - 1]["registerid_chr"].ToString().Trim() != dvMain[i]["registerid_chr"].ToString().Trim())//住院号
                    {
                        arrValue[22] = drTemp["inpatientid_chr"].ToString().Trim();
                        arrValue[23] = drTemp["unitname"].ToString().Trim();
                    }
                    arrValue[24] = drTemp["remark_vchr"].ToString().Trim();
                    arrValue[25] = drTemp["create_dat"].ToString().Trim();

                    arrValue[26] = drTemp["flaga_int"].ToString().Trim();
                    arrValue[27] = drTemp["freqdesc_vchr"].ToString().Trim();
                    arrValue[28] = drTemp["medianremark"].ToString().Trim();
                    m_objViewer.m_dgvPutedMedicineDetail.Columns[22].Width = 100;
                    DataGridViewRow dgvRow = m_objViewer.m_dgvPutedMedicineDetail.Rows[m_objViewer.m_dgvPutedMedicineDetail.Rows.Add(arrValue)];
                    m_objViewer.m_dgvPutedMedicineDetail.Rows[i].Tag = dvMain[i].Row;
                    // Lot information is optional. When the column exists, it is written by cell
                    // name into the row just added, which is the last grid row at this point.
                    if (dvMain.Table.Columns.Contains("lotnoInfo"))
                        m_objViewer.m_dgvPutedMedicineDetail.Rows[m_objViewer.m_dgvPutedMedicineDetail.Rows.Count - 1].Cells["colpubed_LotnoInfo"].Value = drTemp["lotnoInfo"].ToString();

                    if (i == m_intPutedRecordCount - 1)
                    {
                        arrValue = new string[25];
                        arrValue[5] = string.Format("共有{0}条医嘱", m_intPutedRecordCount.ToString());
                        // The total goes to index 14 to match this layout's amount column.
                        arrValue[14] = m_dblTotalmny.ToString("F2");
                        m_objViewer.m_dgvPutedMedicineDetail.Rows.Add(arrValue);

                        m_objViewer.m_dgvPutedMedicineDetail.Rows[i + 1].DefaultCellStyle.BackColor = Color.White;
                        m_objViewer.m_dgvPutedMedicineDetail.Rows[i + 1].DefaultCellStyle.ForeColor = Color.Crimson;

                        m_objViewer.m_dgvPutedMedicineDetail.Rows[i + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        m_objViewer.m_dgvPutedMedicineDetail.Rows[i + 1].Selected = true;
                    }
                }
               
            }
        }

        /// <summary>
        /// 将未摆药主表数据绑定到datagridview控件上
        /// </summary>
        internal void m_mthChoosePutMedDetailInfo(string m_strRegisterFilter)
        {
            // The Tag of m_dgvUnPutMedDetail must hold a DataTable. Otherwise the as-cast yields
            // null and this line throws.
            DataView dv = (m_objViewer.m_dgvUnPutMedDetail.Tag as DataTable).DefaultView;

            // The argument is placed inside in( ) as given, so the caller must supply a
            // comma-separated list of literals valid for a DataView filter, for example 'A','B'.
            dv.RowFilter = "registerid_chr in(" + m_strRegisterFilter + ")";
            // Sorting by code_chr and then registerid_chr keeps each registration's rows together
            // within a bed code, which the grouping in m_mthBindingPutMedDetail relies on.
            dv.Sort = "code_chr,registerid_chr,recipeno_int,create_dat,orderexectype_int";
        }
        #endregion
        #region mthQueryData
        /// <summary>
        /// 退药管理查询
        /// </summary>
        /// <param name="p_blnReprint">退药是否需要查询以往日期</param>
        public void m_mthQueryReturnMedInfo(bool p_blnReprint)
        {
            DataTable dstTemp;

            // Only the calendar days are compared, because both sides get the same time of day. A
            // start and end on the same day pass. A later start shows a message and returns before
            // the timer is touched.
            if (Convert.ToDateTime(m_objViewer.m_datBeginTime.Value.ToString("yyyy-MM-dd") + " 00:00:01") > Convert.ToDateTime(m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd") + " 00:00:01"))
            {
                MessageBox.Show("查询开始日期不能大于结束日期！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The auto-refresh timer is off while querying, and the finally block turns it back on
            // even if the domain call throws.
            m_objViewer.AutoRefreshTimer.Enabled = false;

            dstTemp = new DataTable();
            // The range sent to the domain is parsed from the pickers' Text, while the check above
            // used their Value.
            DateTime beginDate = Convert.ToDateTime(m_objViewer.m_datBeginTime.Text),
                endDate = Convert.ToDateTime(m_objViewer.m_datEndTime.Text);
            try
            {
                string m_strReturnBillNo = "";
                // Query type 2 treats the text box as a return bill number for the domain call.
                // Other types pass an empty bill number.
                if (m_objViewer.m_cboReturnQuerytype.SelectedIndex == 2 && m_objViewer.m_txtInPatientID.Text.Trim() != string.Empty)
                {
                    m_strReturnBillNo = m_objViewer.m_txtInPatientID.Text.Trim();
                }
                long ret = m_objDomain.m_lngGetReturnMedAndPutedMedInfoByConditions(m_objViewer.m_objMedStore.m_strDeptid,
                    beginDate, endDate, p_blnReprint, m_strReturnBillNo, out dstTemp, false
                    , m_objViewer.m_ctlRetMedUnitContent.Text.Trim(), m_objViewer.m_cboReturnQuerytype.SelectedIndex);
                // Only a positive result updates the grid. On any other result the grid keeps its
                // old data, yet the finally block still replaces its Tag.
                if (ret > 0)
                {
                    DataView dvTemp = dstTemp.DefaultView;
                    // Type 0 filters by inpatient number and type 1 by nursing unit name. Single
                    // quotes are doubled so the text stays one literal in the filter expression.
                    if (m_objViewer.m_cboReturnQuerytype.SelectedIndex == 0 && m_objViewer.m_txtInPatientID.Text.Trim().Length > 0)
                    {
                        dvTemp.RowFilter = "inpatientid_chr='" + m_objViewer.m_txtInPatientID.Text.Trim().Replace("'", "''") + "'";
                    }
                    else if (m_objViewer.m_cboReturnQuerytype.SelectedIndex == 1 && m_objViewer.m_ctlRetMedUnitContent.Text.Trim() != string.Empty)
                    {
                        dvTemp.RowFilter = "nurserunitname='" + m_objViewer.m_ctlRetMedUnitContent.Text.Trim().Replace("'", "''") + "'";
                    }
                    dvTemp.Sort = "nurserunitname,registerid_chr,pubdate_dat";
                    // Two copies of the same filtered, sorted view are made. dstDetail is changed
                    // for display, and dstReturnMedTotal stays intact for the row Tags.
                    DataTable dstDetail = dvTemp.ToTable();
                    
                    DataTable dstReturnMedTotal = dvTemp.ToTable();
                    double m_dblTotalMny = 0;
                    if (dstDetail.Rows.Count > 0)
                    {
                        string m_strReturnMedBillNO = "";
                        string m_strTempBillid = "";
                        // The loop runs one index past the last row. At that extra index it
                        // appends the total row and stops, so the total always comes after all
                        // detail rows.
                        for (int iRowIndex = 0; iRowIndex <= dstDetail.Rows.Count; iRowIndex++)
                        {
                            if (iRowIndex == dstDetail.Rows.Count)
                            {
                                DataRow drTempRow = dstDetail.NewRow();
                                drTempRow["nurserunitname"] = "总计金额";
                                drTempRow["ReturnTotalMny"] = m_dblTotalMny;
                                dstDetail.Rows.Add(drTempRow);
                                break;
                            }
                            // The key is inpatient id, unit and bed code joined with "*". A row
                            // whose key matches the previous key has those cells and the name
                            // blanked, so each patient is shown once. For keys K1, K1, K2, only
                            // the second row is blanked. The key is read before blanking, so
                            // comparisons use the original values.
                            if (m_strTempBillid == dstDetail.Rows[iRowIndex]["inpatientid_chr"].ToString() + "*" + dstDetail.Rows[iRowIndex]["nurserunitname"].ToString() + "*" + dstDetail.Rows[iRowIndex]["code_chr"].ToString())
                            {
                                dstDetail.Rows[iRowIndex]["nurserunitname"] = string.Empty;
                                dstDetail.Rows[iRowIndex]["inpatientid_chr"] = string.Empty;
                                dstDetail.Rows[iRowIndex]["code_chr"] = string.Empty;
                                dstDetail.Rows[iRowIndex]["lastname_vchr"] = string.Empty;
                            }
                            else
                            {
                                m_strTempBillid = dstDetail.Rows[iRowIndex]["inpatientid_chr"].ToString() + "*" + dstDetail.Rows[iRowIndex]["nurserunitname"].ToString() + "*" + dstDetail.Rows[iRowIndex]["code_chr"].ToString();
                            }

                            // Repeated return bill numbers are blanked the same way, tracked
                            // separately from the patient key.
                            if (m_strReturnMedBillNO == dstDetail.Rows[iRowIndex]["returnmedbillno2"].ToString())
                            {
                                dstDetail.Rows[iRowIndex]["returnmedbillno2"] = string.Empty;
                            }
                            else
                            {
                                m_strReturnMedBillNO = dstDetail.Rows[iRowIndex]["returnmedbillno2"].ToString();
                            }
                            // The total is summed from ReturnTotalMny on every detail row. A
                            // DBNull there makes the conversion throw.
                            m_dblTotalMny += Convert.ToDouble(dstDetail.Rows[iRowIndex]["ReturnTotalMny"]);
                        }
                        // Sorting is turned off because the blanked cells, the total row and the
                        // index-based Tags set below all depend on this row order.
                        foreach (DataGridViewColumn dgvCol in m_objViewer.m_dgvReturnMedDetail.Columns)
                        {
                            dgvCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        m_objViewer.m_dgvReturnMedDetail.DataSource = dstDetail;
                        // Row i of the grid gets the untouched row i as its Tag. The indexes line
                        // up because both tables are copies of one view in one order. The appended
                        // total row gets no Tag.
                        for (int i = 0; i < dstReturnMedTotal.Rows.Count; i++)
                        {
                            m_objViewer.m_dgvReturnMedDetail.Rows[i].Tag = dstReturnMedTotal.Rows[i];
                            m_objViewer.m_dgvReturnMedDetail["colReturnBillNO", i].Tag = dstReturnMedTotal.Rows[i]["returnmedbillno2"].ToString();
                        }
                        m_objViewer.m_dgvReturnMedDetail.Refresh();
                    }
                    else
                    {
                        m_objViewer.m_dgvReturnMedDetail.DataSource = dstDetail;
                        m_objViewer.m_dgvReturnMedDetail.Refresh();
                    }
                }
            }
            finally
            {
                // The Tag keeps the full, unfiltered domain result that
                // m_mthRadioButtomSelectedChange filters later. If the domain call throws, it
                // holds the empty table created before the call.
                m_objViewer.m_dgvReturnMedDetail.Tag = dstTemp;
                m_objViewer.AutoRefreshTimer.Enabled = true;
            }
        }
        #endregion

        #region mthForm Event

        /// <summary>
        /// Rebinds the return grid from the Tag table based on the button's AccessibleName: "1"
        /// shows all rows, "3" the selected row's registration, and any other value the selected
        /// row's area. The new binding has none of the blanking, total row or row Tags set by the
        /// query.
        /// </summary>
        internal void m_mthRadioButtomSelectedChange(RadioButton rb)
        {
            if (m_objViewer.m_dgvReturnMedDetail.SelectedRows.Count == 0)
                return;
            // The selected row is read before the DataSource changes, so the filter uses values
            // from the row the user picked.
            DataRow selrow = ((DataRowView)m_objViewer.m_dgvReturnMedDetail.SelectedRows[0].DataBoundItem).Row;
            DataTable dtTemp = m_objViewer.m_dgvReturnMedDetail.Tag as DataTable;
            if (rb.AccessibleName == "1")
            {
                DataView dv = dtTemp.DefaultView;
                // "1=1" matches every row, which clears any earlier filter on the shared view.
                dv.RowFilter = "1=1";
                m_objViewer.m_dgvReturnMedDetail.DataSource = dv.ToTable();
            }
            else if (rb.AccessibleName == "3")
            {
                DataView dv = dtTemp.DefaultView;
                dv.RowFilter = "registerid_chr='" + selrow["registerid_chr"].ToString() + "'";
                m_objViewer.m_dgvReturnMedDetail.DataSource = dv.ToTable();
            }
            else
            {
                DataView dv = dtTemp.DefaultView;
                dv.RowFilter = "areaid_chr='" + selrow["areaid_chr"].ToString() + "'";
                m_objViewer.m_dgvReturnMedDetail.DataSource = dv.ToTable();
            }
            // ToTable has already copied the filtered rows for binding. Clearing the local
            // variable does not clear the grid's Tag, which later calls read again.
            dtTemp.Dispose();
            dtTemp = null;
            m_objViewer.m_dgvReturnMedDetail.Refresh();
        }
        #endregion

        /// <summary>
        /// Builds the print list from checked rows, using cell 0 as the check value and the row Tag
        /// as the bottle-mark object. A row is added unless its sequence number equals that of the
        /// last added entry, so only consecutive duplicates are dropped: S1, S1, S2, S1 becomes S1,
        /// S2, S1.
        /// </summary>
        internal void m_mthPrintAllChosenRecords()
        {
            int m_intRowsCount = m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows.Count;

            if (m_intRowsCount == 0)
                return;

            List<clsReturnMedicineBottleMarkVo> m_lstReturnBottleMark = new List<clsReturnMedicineBottleMarkVo>();
            clsReturnMedicineBottleMarkVo m_objTempBottleMarkVo = null;
            DataGridViewRow m_dgvTempRow = null;

            for (int i = 0; i < m_intRowsCount; i++)
            {
                m_dgvTempRow = m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows[i];
                if (!Convert.ToBoolean(m_dgvTempRow.Cells[0].Value))
                    continue;

                // A Tag that is not a clsReturnMedicineBottleMarkVo gives null here, and the
                // sequence comparison below would then throw.
                m_objTempBottleMarkVo = m_dgvTempRow.Tag as clsReturnMedicineBottleMarkVo;

                // Both this branch and the empty-list branch just add the object, so the first
                // checked row is always kept.
                if (i == 0)
                {
                    m_lstReturnBottleMark.Add(m_objTempBottleMarkVo);
                }
                else
                {
                    if (m_lstReturnBottleMark.Count == 0)
                    {
                        m_lstReturnBottleMark.Add(m_objTempBottleMarkVo);
                    }
                    else
                    {
                        if (m_objTempBottleMarkVo.m_strSequenceNo != m_lstReturnBottleMark[m_lstReturnBottleMark.Count - 1].m_strSequenceNo)
                        {
                            m_lstReturnBottleMark.Add(m_objTempBottleMarkVo);
                        }

                    }
                }
            }

            // When no row is checked, a warning is shown and nothing is printed.
            if (m_lstReturnBottleMark.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(m_objViewer, "没有需要进行退药审核的瓶签，请先选择需要打印的瓶签！", this.m_objViewer.m_objMedStore.m_strMedStoreName + "提示信息:", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // The de-duplicated list is handed to m_mthRetreateBottleMarkPrint.
            this.m_mthRetreateBottleMarkPrint(m_lstReturnBottleMark);
        }

        /// <summary>
        /// Collects the checked bottle marks the same way as m_mthPrintAllChosenRecords, then asks
        /// for confirmation before returning the medicines.
        /// </summary>
        internal void m_mthBottleMarkReturnMedExam()
        {
            int m_intRowsCount = m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows.Count;

            if (m_intRowsCount == 0)
                return;

            List<clsReturnMedicineBottleMarkVo> m_lstReturnBottleMark = new List<clsReturnMedicineBottleMarkVo>();
            clsReturnMedicineBottleMarkVo m_objTempBottleMarkVo = null;
            DataGridViewRow m_dgvTempRow = null;

            for (int i = 0; i < m_intRowsCount; i++)
            {
                m_dgvTempRow = m_objViewer.m_dgvBottleMarkReturnMedDetail.Rows[i];
                if (!Convert.ToBoolean(m_dgvTempRow.Cells[0].Value))
                    continue;

                m_objTempBottleMarkVo = m_dgvTempRow.Tag as clsReturnMedicineBottleMarkVo;

                if (i == 0)
                {
                    m_lstReturnBottleMark.Add(m_objTempBottleMarkVo);
                }
                else
                {
                    if (m_lstReturnBottleMark.Count == 0)
                    {
                        m_lstReturnBottleMark.Add(m_objTempBottleMarkVo);
                    }
                    else
                    {
                        // Only a change in sequence number from the last added entry adds a new
                        // object. A sequence that appears again later, not next to its earlier
                        // entry, is still added.
                        if (m_objTempBottleMarkVo.m_strSequenceNo != m_lstReturnBottleMark[m_lstReturnBottleMark.Count - 1].m_strSequenceNo)
                        {
                            m_lstReturnBottleMark.Add(m_objTempBottleMarkVo);
                        }
                    }
                }
            }

            // When nothing is checked, the user is warned and no return happens.
            if (m_lstReturnBottleMark.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(m_objViewer, "没有需要进行退药审核的瓶签，请先选择需要退药的瓶签！", this.m_objViewer.m_objMedStore.m_strMedStoreName + "提示信息:", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // The count shown is after duplicates are removed, and m_mthBottleMarkReturnMedInfo
            // runs only when the user answers Yes.
            if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(m_objViewer, string.Format("共有{0}个待退药瓶签,是否继续退药？", m_lstReturnBottleMark.Count.ToString()), this.m_objViewer.m_objMedStore.m_strMedStoreName + "提示信息:", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
            {
                this.m_mthBottleMarkReturnMedInfo(m_lstReturnBottleMark);
            }
        }
    }
}
