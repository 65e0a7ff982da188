/*
 * Prints pharmacy reports from the viewer's grids into DataWindow stores, and acts on rows of the
 * unput medicine detail grid: it pauses dispensing, flags problem bottles and marks selected rows
 * as checked. Each row action reads the selected grid row and takes its register ID and group
 * number from the DataRow held in the row Tag. It then calls the domain object to save the change
 * and edits both the DataTable cached in the grid's Tag and the grid cells, so the screen matches
 * without a reload. Checking needs m_blnCheckEmployeeSignByPwd to run first, because
 * m_updatecheckMed stamps each row with the name that method stores on the viewer. m_mthDisposed
 * releases the bottle mark controls, the print form and the cached table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Login;
using jalmeDor.Pub.Utility;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
using System.Drawing;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ums.Interface;
using jalmeDor.Pub;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        /// <summary>
        /// Reused on every call of m_mthreturnMedPrint, so it holds the print name of the last
        /// medicine looked up.
        /// </summary>
        /// <summary>
        /// Released and set to null by m_mthDisposed.
        /// </summary>
        #region 药品标签
        #endregion
        #region 打印药品摆药退药单
        public void m_mthreturnMedPrint()
        {
            // Nothing is printed for an empty grid. The DataStore reads the returnmedexamine
            // layout from the library path that clsGlobalValueTool gives for ipd.pharmacy.
            if (m_objViewer.m_dgvReturnMedDetail.Rows.Count > 0)
            {
                // Row counter compared with the grid's row count. For a grid of 5 rows, i runs
                // from 0 to 4, and only the row with i = 4 is left unfilled.
                int i = 0;
                Sybase.DataWindow.DataStore ds = new DataStore();
                ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                ds.DataWindowObject = "returnmedexamine";
                // drMedicine is reused across rows and is only assigned inside the hjalriria
                // branch.
                DataRow drMedicine = null;
                foreach (DataGridViewRow r in m_objViewer.m_dgvReturnMedDetail.Rows)
                {
                    // InsertRow(0) appends a new row at the end, so printed rows keep grid order.
                    // The row is inserted before the last-row test, so the unfilled final grid row
                    // still adds an empty DataStore row.
                    int row = ds.InsertRow(0);
                    if (i + 1 != m_objViewer.m_dgvReturnMedDetail.Rows.Count)//去掉DataGridView最后一行的<new>行
                    {
                        ds.SetItemString(row, "t_nurserunitname", r.Cells["colNurserunitname"].Value.ToString()); //病区
                        ds.SetItemString(row, "t_code", r.Cells["colCode"].Value.ToString());//科室
                        ds.SetItemString(row, "t_inpatientid", r.Cells["colInpatientid"].Value.ToString());//病号
                        ds.SetItemString(row, "t_lastname", r.Cells["colLastname"].Value.ToString()); //姓名
                        ds.SetItemString(row, "t_returnmedbillno", r.Cells["colReturnBillNO"].Value.ToString());//退药单号
                        // Only for this hjalriria, the print name from the domain replaces the grid
                        // name. The row Tag must then be a DataRow with a medicineid_chr column.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.东莞)
                        {
                            drMedicine = r.Tag as DataRow;
                            // strPrintName is the class field filled through the out parameter. An
                            // empty result falls back to the name shown in the grid.
                            m_objDomain.m_lngGetMedPrintName(drMedicine["medicineid_chr"].ToString(), out strPrintName);
                            if (strPrintName.Length > 0)
                                ds.SetItemString(row, "t_medicinename", strPrintName);//药品名
                            else
                                ds.SetItemString(row, "t_medicinename", r.Cells["colMedicinename"].Value.ToString());//药品名
                        }
                        else
                        {
                            ds.SetItemString(row, "t_medicinename", r.Cells["colMedicinename"].Value.ToString());//药品名
                        }
                        ds.SetItemString(row, "t_assistcode", r.Cells["colAssistcode"].Value.ToString());//助记码
                        ds.SetItemString(row, "t_medspec", r.Cells["colMedspec"].Value.ToString());//药品规格
                        ds.SetItemDouble(row, "t_returnamount", Convert.ToDouble(r.Cells["colReturnamount"].Value));//退药数量
                        ds.SetItemString(row, "t_returnunit", r.Cells["colReturnunit"].Value.ToString());//单位
                        ds.SetItemDouble(row, "t_unitprice", Convert.ToDouble(r.Cells["colUnitprice"].Value));//单价
                        ds.SetItemDouble(row, "t_returntotalmny", Convert.ToDouble(r.Cells["colReturnTotalMny"].Value));//总金额
                        // The issue date is parsed from the cell's text and printed as yyyy-MM-dd,
                        // so the time of day is dropped.
                        ds.SetItemString(row, "t_pubdate", Convert.ToDateTime(r.Cells["colPubdate"].Value.ToString()).ToString("yyyy-MM-dd"));//发药日期
                    }
                    i = i + 1;
                }
                // Header texts are set through Modify expressions wrapped in single quotes. The
                // period is the viewer's begin and end time strings joined by a dash.
                ds.Modify("t_time.text = '" + m_objViewer.m_strBeginTime + "—" + m_objViewer.m_strEndTime + "'");
                ds.Modify("t_printtime.text = '" + System.DateTime.Now.ToString() + "'");//打印日期
                ds.Modify("t_empname.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");//操作员
                // CalculateGroups runs once, after every row is inserted, so group breaks are
                // computed over the full set before the print dialog opens.
                ds.CalculateGroups();
                clsBIHPublic.ChoosePrintDialog(ds, true);//打印
            }
        }
        #endregion
        public void m_mthAllMedPrint()
        {

            // Prints the put medicine statistics grid with the allmedexamine layout. An empty grid
            // prints nothing.
            if (m_objViewer.m_dgvPutedMedStat.Rows.Count > 0)
            {
                Sybase.DataWindow.DataStore ds = new DataStore();
                ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                ds.DataWindowObject = "allmedexamine";
                foreach (DataGridViewRow r in m_objViewer.m_dgvPutedMedStat.Rows)
                {
                    int row = ds.InsertRow(0);
                    // A row whose name cell contains the total amount marker text is the summary
                    // line. Only its name and total money columns are copied, and the other
                    // columns stay empty.
                    if (!r.Cells["dataGridViewTextBoxColumn130"].Value.ToString().Contains("总计金额"))
                    {
                        // All values are copied as strings, counts and prices included, so the
                        // layout gets the grid's display text.
                        ds.SetItemString(row, "no", r.Cells["dataGridViewTextBoxColumn129"].Value.ToString());                       //序号
                        ds.SetItemString(row, "medname", r.Cells["dataGridViewTextBoxColumn130"].Value.ToString());                  //药品名
                        ds.SetItemString(row, "medcode", r.Cells["dataGridViewTextBoxColumn131"].Value.ToString());                  //助记码
                        ds.SetItemString(row, "medspec", r.Cells["dataGridViewTextBoxColumn132"].Value.ToString());                 //药品规格
                        ds.SetItemString(row, "medproduct", r.Cells["dataGridViewTextBoxColumn133"].Value.ToString());               //药品产地
                        ds.SetItemString(row, "medcount", r.Cells["dataGridViewTextBoxColumn134"].Value.ToString());               //药品数量
                        ds.SetItemString(row, "medallcount", r.Cells["dataGridViewTextBoxColumn135"].Value.ToString());            //药品总量
                        ds.SetItemString(row, "medunit", r.Cells["dataGridViewTextBoxColumn136"].Value.ToString());                  //药品单位
                        ds.SetItemString(row, "medprice", r.Cells["dataGridViewTextBoxColumn137"].Value.ToString());                  //药品单价
                        ds.SetItemString(row, "totalmoney", r.Cells["dataGridViewTextBoxColumn138"].Value.ToString());             //药品总金额
                    }
                    else
                    {
                        ds.SetItemString(row, "medname", r.Cells["dataGridViewTextBoxColumn130"].Value.ToString());          
                        ds.SetItemString(row, "totalmoney", r.Cells["dataGridViewTextBoxColumn138"].Value.ToString());             //药品总金额
                    }
                }
                string strHeader = "";
                string strPutTime = "";
                // Both bounds are formatted with a 00:00:00 time, so the end date prints as
                // midnight at the start of that day.
                string strBegin = m_objViewer.m_dtmPutedMedStatBegin.Value.ToString("yyyy-MM-dd 00:00:00");
                string strEnd = m_objViewer.m_dtmPutedMedStatEnd.Value.ToString("yyyy-MM-dd 00:00:00");
                // The header follows the tree selection. A root node gives the fixed all-records
                // title and the date range. SelectedNode must be set, or this line throws.
                if (m_objViewer.m_tvPutedMedStat.SelectedNode.Parent == null)
                {
                    strHeader = "当前已配药所有记录";
                    strPutTime = strBegin + "至" + strEnd;
                }
                else
                {
                    // A child of the all-records node uses its own text as the header, with the
                    // date range. A node one level deeper uses its parent's text as the header and
                    // its own text as the time.
                    if (m_objViewer.m_tvPutedMedStat.SelectedNode.Parent.Text.ToString() == "当前已配药所有记录")
                    {
                        strHeader = m_objViewer.m_tvPutedMedStat.SelectedNode.Text.ToString();
                        strPutTime = strBegin + "至" + strEnd;
                    }
                    else
                    {
                        strHeader = m_objViewer.m_tvPutedMedStat.SelectedNode.Parent.Text.ToString();
                        strPutTime = m_objViewer.m_tvPutedMedStat.SelectedNode.Text.ToString();
                    }
                }
                ds.Modify("t_header.text = '" + strHeader + "'");
                ds.Modify("t_puttime.text = '" + strPutTime + "'");
                ds.CalculateGroups();
                clsBIHPublic.ChoosePrintDialog(ds, true);//打印
            }
        }
        #region 打印退药注明单
        /// <summary>
        /// Writes strNum into the m_dgvchkValue cell of every row that shares the current row's
        /// return bill tag, so all rows of one bill are marked together. Nothing changes when the
        /// current row's tag is null. CurrentCell must be set.
        /// </summary>
        public void m_mthReceipts(string strNum)
        {
            // r tracks the index of dgr, since foreach gives no index. It is incremented for every
            // row, tagged or not, so it stays equal to the row index.
            int r = 0;
            int rowNum = 0;  //行号
            rowNum = m_objViewer.m_dgvReturnMedDetail.CurrentCell.RowIndex;
            if (m_objViewer.m_dgvReturnMedDetail["colReturnBillNO", rowNum].Tag != null)
            {
                // The match uses the cell Tag, not the bill number shown in the cell.
                string strFir = m_objViewer.m_dgvReturnMedDetail["colReturnBillNO", rowNum].Tag.ToString();
                foreach (DataGridViewRow dgr in m_objViewer.m_dgvReturnMedDetail.Rows)
                {
                    if (dgr.Cells["colReturnBillNO"].Tag != null)
                    {
                        if (dgr.Cells["colReturnBillNO"].Tag.ToString() == strFir)
                        {
                            m_objViewer.m_dgvReturnMedDetail["m_dgvchkValue", r].Value = strNum;
                        }
                    }
                    r++;
                }
            }
        }
        #endregion
        #region 释放变量
        /// <summary>
        /// Releases what the controller holds. Each field is set to null after Dispose, so a second
        /// call skips it.
        /// </summary>
        public void m_mthDisposed()
        {
            if (m_dtUnPutMedDetail != null)
            {
                m_dtUnPutMedDetail.Dispose();
                m_dtUnPutMedDetail = null;
            }
            if (ctlBottleMarkA != null)
            {
                ctlBottleMarkA.Dispose();
                ctlBottleMarkA = null;
                ctlBottleMarkB.Dispose();
                ctlBottleMarkB = null;
                ctlBottleMarkC.Dispose();
                ctlBottleMarkC = null;
                ctlBottleMarkD.Dispose();
                ctlBottleMarkD = null;
                ctlBottleMarkE.Dispose();
                ctlBottleMarkE = null;
                ctlBottleMarkF.Dispose();
                ctlBottleMarkF = null;
                ctlBottleMarkG.Dispose();
                ctlBottleMarkG = null;
                ctlBottleMarkH.Dispose();
                ctlBottleMarkH = null;
                ctlBottleMarkI.Dispose();
                ctlBottleMarkI = null;
            }
            if (ctlBottleMarkA1 != null)
            {
                ctlBottleMarkA1.Dispose();
                ctlBottleMarkA1 = null;
                ctlBottleMarkB1.Dispose();
                ctlBottleMarkB1 = null;
                ctlBottleMarkC1.Dispose();
                ctlBottleMarkC1 = null;
                ctlBottleMarkD1.Dispose();
                ctlBottleMarkD1 = null;
                ctlBottleMarkE1.Dispose();
                ctlBottleMarkE1 = null;
                ctlBottleMarkF1.Dispose();
                ctlBottleMarkF1 = null;
                ctlBottleMarkG1.Dispose();
                ctlBottleMarkG1 = null;
                ctlBottleMarkH1.Dispose();
                ctlBottleMarkH1 = null;
                ctlBottleMarkI1.Dispose();
                ctlBottleMarkI1 = null;
            }
            if (m_frmPrint != null)
            {
                m_frmPrint.Dispose();
                m_frmPrint = null;
            }
        }
        #endregion
        #region 过滤药品
        /// <summary>
        /// Jumps from a selected row to the unput medicine tab, filtered to that row's medicine. It
        /// returns when no row is selected, or when the row has no Tag and an empty first cell,
        /// which skips blank rows.
        /// </summary>
        internal void m_mthFilterMedicine(DataGridView dgv)
        {
            if (dgv.SelectedRows.Count == 0)
                return;
            DataGridViewCell cell = dgv.SelectedRows[0].Cells[0];
            if (dgv.SelectedRows[0].Tag == null &&
                (cell.Value == null || string.IsNullOrEmpty(cell.Value.ToString())))
            {
                return;
            }
            // The medicine ID is read from column 10. A null value there would throw on ToString.
            cell = dgv.SelectedRows[0].Cells[10];
            m_objViewer.m_strFilterMedicineID = cell.Value.ToString();
            m_objViewer.m_tabTalleRioedStoreManage.SelectedIndex = 0;
            // The root node is selected and its AfterSelect handler is called directly, so the
            // reload runs even when root was already selected. The filter ID is set before this
            // call and cleared after it, so it is in place only while this reload runs.
            m_objViewer.m_tvUnPutMedMainInfo.SelectedNode = m_objViewer.m_tvUnPutMedMainInfo.Nodes["Root"];
            TreeViewEventArgs tvArgs = new TreeViewEventArgs(m_objViewer.m_tvUnPutMedMainInfo.SelectedNode);
            m_objViewer.m_tvUnPutMedMainInfo_AfterSelect(m_objViewer.m_tvUnPutMedMainInfo, tvArgs);
            m_objViewer.m_strFilterMedicineID = string.Empty;
        }
        #endregion
        #region 设置或取消暂停配药
        /// <summary>
        /// Toggles the pause state of the selected row's order group. If cell 30 holds 否 (not
        /// paused), the user is asked for a reason and the group is paused. Any other value resumes
        /// the group with an empty reason.
        /// </summary>
        internal void m_mthSetPausePut()
        {
            if (m_objViewer.m_dgvUnPutMedDetail.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = m_objViewer.m_dgvUnPutMedDetail.SelectedRows[0];
                // The Tag must be a DataRow with registerid_chr and groupno_int. Together these
                // two values identify every row of one group.
                DataRow drMain = dr.Tag as DataRow;
                string strRegisterID = drMain["registerid_chr"].ToString();
                string strGroupNo = drMain["groupno_int"].ToString();
                string strReason = string.Empty;
                DataTable dt = null;
                if (dr.Cells[30].Value.ToString() == "否")
                {
                    frmSetPausePut frm = new frmSetPausePut();
                    // Cancelling the dialog only disposes the form and changes nothing.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        strReason = frm.m_txtPauseReason.Text.Trim();
                        m_objDomain.m_lngUpdatePauseStatus(1, strReason, strRegisterID, strGroupNo);
                        frm.Dispose();

                        #region //更新缓存值
                        // The DataTable cached in the grid Tag is updated as well, so it keeps the
                        // same flag and reason that were just saved.
                        dt = m_objViewer.m_dgvUnPutMedDetail.Tag as DataTable;
                        foreach (DataRow drr in dt.Rows)
                        {
                            if (drr["registerid_chr"].ToString() == strRegisterID &&
                                drr["groupno_int"].ToString() == strGroupNo)
                            {
                                drr["PAUSEFLG_INT"] = "1";
                                drr["PAUSEREASON_VCHR"] = strReason;
                            }
                        }
                        #endregion

                        #region 更新界面上显示值
                        // Grid cells 33 and 32 hold the register ID and the group number. Every
                        // row of the matching group gets the paused text in cell 30 and the reason
                        // in cell 31. Rows with an empty cell 33 are skipped.
                        foreach (DataGridViewRow drr in m_objViewer.m_dgvUnPutMedDetail.Rows)
                        {
                            if (dr == null || drr.Cells[33].Value == null)
                                continue;
                            if (drr.Cells[33].Value.ToString() == strRegisterID &&
                                drr.Cells[32].Value.ToString() == strGroupNo)
                            {
                                drr.Cells[30].Value = "是";
                                drr.Cells[31].Value = strReason;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        frm.Dispose();
                    }
                }
                else
                {
                    // Resuming passes 0 with the empty reason, which also clears the stored reason
                    // in the cache and in the grid.
                    m_objDomain.m_lngUpdatePauseStatus(0, strReason, strRegisterID, strGroupNo);

                    #region //更新缓存值
                    dt = m_objViewer.m_dgvUnPutMedDetail.Tag as DataTable;
                    foreach (DataRow drr in dt.Rows)
                    {
                        if (drr["registerid_chr"].ToString() == strRegisterID &&
                            drr["groupno_int"].ToString() == strGroupNo)
                        {
                            drr["PAUSEFLG_INT"] = "0";
                            drr["PAUSEREASON_VCHR"] = strReason;
                        }
                    }
                    #endregion

                    #region 更新界面上显示值
                    foreach (DataGridViewRow drr in m_objViewer.m_dgvUnPutMedDetail.Rows)
                    {
                        if (dr == null || drr.Cells[33].Value == null)
                            continue;
                        if (drr.Cells[33].Value.ToString() == strRegisterID &&
                            drr.Cells[32].Value.ToString() == strGroupNo)
                        {
                            drr.Cells[30].Value = "否";
                            drr.Cells[31].Value = strReason;
                        }
                    }
                    #endregion

                }
            }
        }
        #endregion
        /// <summary>
        /// Forwards the request ID to the domain method of the same name and returns its result
        /// unchanged.
        /// </summary>
        public long m_lngUpdatePrintTimes(string p_strPutmedReqid)
        {
            return m_objDomain.m_lngUpdatePrintTimes(p_strPutmedReqid);
        }
        /// <summary>
        /// Returns printnumber_int from the first returned row as text. It returns an empty string
        /// when the query gives no table or no rows.
        /// </summary>
        public string m_lngGetPrintTimes(string p_strPutmedReqid)
        {
            DataTable dt = null;
            string strPrintTimes = string.Empty;
            m_objDomain.m_lngGetPrintTimes(p_strPutmedReqid, out dt);
            if (dt != null && dt.Rows.Count > 0)
            {
                strPrintTimes = dt.Rows[0]["printnumber_int"].ToString();
            }
            return strPrintTimes;
        }
        #region 设置问题瓶
        /// <summary>
        /// Toggles the problem bottle flag of the selected group, keyed by register ID and group
        /// number as in m_mthSetPausePut. If cell 34 holds 0, the flag is set to 1 and matching
        /// rows turn red. Any other value clears the flag and turns them white.
        /// </summary>
        internal void m_mthSetProblem()
        {
            if (m_objViewer.m_dgvUnPutMedDetail.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = m_objViewer.m_dgvUnPutMedDetail.SelectedRows[0];
                DataRow drMain = dr.Tag as DataRow;
                string strRegisterID = drMain["registerid_chr"].ToString();
                string strGroupNo = drMain["groupno_int"].ToString();
                DataTable dt = null;
                if (dr.Cells[34].Value.ToString() == "0")
                {
                    m_objDomain.m_lngUpdateProblem(1, strRegisterID, strGroupNo);
                    #region //更新缓存值
                    // The cached isproblem_int is changed for every row of the group, so the cache
                    // stays in step with the saved flag and the grid.
                    dt = m_objViewer.m_dgvUnPutMedDetail.Tag as DataTable;
                    foreach (DataRow drr in dt.Rows)
                    {
                        if (drr["registerid_chr"].ToString() == strRegisterID &&
                            drr["groupno_int"].ToString() == strGroupNo)
                        {
                            drr["isproblem_int"] = "1";
                        }
                    }
                    #endregion

                    #region 更新界面上显示值
                    foreach (DataGridViewRow drr in m_objViewer.m_dgvUnPutMedDetail.Rows)
                    {
                        if (dr == null || drr.Cells[33].Value == null)
                            continue;
                        if (drr.Cells[33].Value.ToString() == strRegisterID &&
                            drr.Cells[32].Value.ToString() == strGroupNo)
                        {
                            drr.Cells[34].Value = "1";
                            drr.DefaultCellStyle.BackColor = Color.Red;
                            // The asterisk is written only when the hjalriria check and the version
                            // check disagree. Hjalriria true with version false shows it; both
                            // true, or both false, do not.
                            if (!((clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.东莞) == clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.岗前审核版)))
                            {
                                drr.Cells[0].Value = "*";
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    m_objDomain.m_lngUpdateProblem(0, strRegisterID, strGroupNo);
                    
                    #region //更新缓存值
                    dt = m_objViewer.m_dgvUnPutMedDetail.Tag as DataTable;
                    foreach (DataRow drr in dt.Rows)
                    {
                        if (drr["registerid_chr"].ToString() == strRegisterID &&
                            drr["groupno_int"].ToString() == strGroupNo)
                        {
                            drr["isproblem_int"] = "0";
                        }
                    }
                    #endregion

                    #region 更新界面上显示值
                    foreach (DataGridViewRow drr in m_objViewer.m_dgvUnPutMedDetail.Rows)
                    {
                        if (dr == null || drr.Cells[33].Value == null)
                            continue;
                        if (drr.Cells[33].Value.ToString() == strRegisterID &&
                            drr.Cells[32].Value.ToString() == strGroupNo)
                        {
                            drr.Cells[34].Value = "0";
                            drr.DefaultCellStyle.BackColor = Color.White;
                            // This is the same asterisk test used when the flag is set, so the
                            // mark cleared here is the one that was written then.
                            if (!((clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.东莞) == clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.岗前审核版)))
                            {
                                drr.Cells[0].Value = "";
                            }
                        }
                    }
                    #endregion
                }
            }
        }
        #endregion
        #region 审核签名

        /// <summary>
        /// Asks the logged-in employee for a password through a modal dialog over the viewer. On
        /// success the verified name goes into m_strcheckEmpName, which m_updatecheckMed writes
        /// onto each checked row. A failed check shows a message and returns false. An exception is
        /// logged and also returns false.
        /// </summary>
        public bool m_blnCheckEmployeeSignByPwd()
        {
            try
            {
                string strEmpNo = m_objViewer.LoginInfo.m_strEmpNo;
                string strEmpName = m_objViewer.LoginInfo.m_strEmpName;
                jalmeDor.Base.Login.frmVerifyEmpByPwd frm = new jalmeDor.Base.Login.frmVerifyEmpByPwd(strEmpNo, strEmpName);
                frm.ShowDialog(m_objViewer);

                if (frm.m_BlnIsPass)
                {
                    m_objViewer.m_strcheckEmpName = frm.m_StrEmpName;
                    return true;
                }
                else
                {
                    MessageBox.Show("密码验证失败，不能通过验证。", "jalmeDor Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
                return false;
            }
        }

        #endregion
        /// <summary>
        /// Marks the selected unput rows as checked and saves them in one domain call. An empty
        /// grid shows a warning on the tree and returns false.
        /// </summary>
        public bool m_updatecheckMed()
        {
            if (this.m_objViewer.m_dgvUnPutMedDetail.RowCount == 0)
            {
                clsPutMed_Public.m_mthShowWarning(m_objViewer.m_tvPutedMedDetai, "没有任何待摆药医嘱明细,不能审核配药！");
                return false;
            }
            else
            {
                DataGridViewRow dr = null;
                DataRow dd = null;
                int intCount = m_objViewer.m_dgvUnPutMedDetail.Rows.Count;
                clsPutMedicineDetailVo objPutVo = null;
                List<clsPutMedicineDetailVo> listPutVo = new List<clsPutMedicineDetailVo>();
                long lngRes = 0;
                // The loop stops one short of the row count, so the last grid row is left out.
                // Unselected rows are skipped.
                for (int i = 0; i < intCount - 1; i++)
                {
                    dr = m_objViewer.m_dgvUnPutMedDetail.Rows[i];                    
                    if (!dr.Selected)
                        continue;
                    objPutVo = new clsPutMedicineDetailVo();

                    dd = dr.Tag as DataRow;
                    
                    // Only rows with isput_int 0 get the detail ID, the check name and flag 1, and
                    // only their cached ischeckmed_int is set. A row already put still adds a new
                    // object, with no fields set, to the list.
                    if (dd["isput_int"].ToString()=="0")
                    {
                        objPutVo.m_strPutMedDetailid = dd["putmeddetailid_chr"].ToString();
                        objPutVo.m_strcheckname = m_objViewer.m_strcheckEmpName;
                        objPutVo.m_intcheckFlag = 1;
                        dd["ischeckmed_int"] = 1;
                        // The Rational text is cleared in the DataRow when that column exists, and
                        // in the grid cell when that column is visible.
                        if (dd.Table.Columns.Contains("Rational"))
                        {
                            dd["Rational"] = "";
                        }
                        if (m_objViewer.Rational.Visible)
                        {
                            dr.Cells[m_objViewer.Rational.Index].Value = "";
                        }     
                    }
                    dr.Tag = dd;
                    listPutVo.Add(objPutVo);
                }
                // Only -1 counts as failure. Any other return value counts as success.
                lngRes = m_objDomain.m_lngUpdateCheckMedi(listPutVo);
                if (lngRes == -1)
                {
                    return false;
                }
                else
                    return true;
                
            }
        }
    }
}
