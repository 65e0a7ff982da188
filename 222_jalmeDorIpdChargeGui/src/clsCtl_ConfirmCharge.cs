/*
 * Backs a form where the logged-in employee confirms, refunds or voids inpatient charges. Two
 * queries through m_objSvc load charges that are still unconfirmed and charges already confirmed
 * into m_dtUnPatient and m_dtPatient. Those tables feed two patient list views, de-duplicated by
 * registration id. Picking a patient fills dgvItem with order executions; picking one of those
 * fills dgvDetial with its charge lines. State is passed between steps through control tags:
 * dgvItem.Tag holds the detail DataTable, grid rows hold their DataRow, and the last row of each
 * grid is a summary row whose Tag holds a decimal total. Set_GUI_Apperance must bind the form
 * first, and m_mthGetChargeItem must fill dgvItem.Tag before m_mthShowChargeItem,
 * m_mthConfirmCharge, m_mthCancelCharge or m_mthDelCharge can act on it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Charge.Assist;
using System.Drawing;
using System.Collections;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// Controller for frmConfirmCharge. Every member reads or writes the viewer's controls, so
    /// m_objViewer must be bound before any of them runs.
    /// </summary>
    public class clsCtl_ConfirmCharge : clsController_Base
    {
        /// <summary>
        /// Data-access object behind every query and update here. It is created in the constructor,
        /// so it exists before the form is attached.
        /// </summary>
        private clsDcl_ConfirmCharge m_objSvc;
        /// <summary>
        /// Stays null until Set_GUI_Apperance runs.
        /// </summary>
        private frmConfirmCharge m_objViewer;
        /// <summary>
        /// Unconfirmed charge rows for the current filter. A patient can occupy several rows, which
        /// is why list filling de-duplicates by registerid_chr. It is replaced by m_mthInit,
        /// m_mthSearch and m_mthFlash, and trimmed in place after a confirm or void.
        /// </summary>
        private DataTable m_dtUnPatient = null;
        /// <summary>
        /// Confirmed charge rows. A full confirmation copies rows into this table from
        /// m_dtUnPatient.
        /// </summary>
        private DataTable m_dtPatient = null;

        /// <summary>
        /// Last values read for hjalriria settings 1071 and 1072 in m_mthCancelCharge.
        /// </summary>
        private int intSetting1071 = 0;
        private int intSetting1072 = 0;

        public clsCtl_ConfirmCharge()
        {
            m_objSvc = new clsDcl_ConfirmCharge();
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The hard cast throws InvalidCastException if the child form is not a
            // frmConfirmCharge.
            m_objViewer = (frmConfirmCharge)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化界面并且查询数据加载到Listview中，第一个节点并且显示出右边数据
        /// </summary>
        internal void m_mthInit()
        {
            // Both pickers are set to now. The two queries below also pass DateTime.Now directly
            // instead of reading the pickers.
            m_objViewer.dtpBegin.Value = DateTime.Now;
            m_objViewer.dtpEnd.Value = DateTime.Now;

            long lngRes = -1;
            // First load: unconfirmed charges for the login employee, with empty inpatient-number
            // and department filters.
            lngRes = m_objSvc.m_lngGetUnConfirmPatient(DateTime.Now, DateTime.Now, m_objViewer.LoginInfo.m_strEmpID,(int)enmState.未确认,"","",out m_dtUnPatient);
            // On a negative result the method returns before the list views and the department
            // selector are filled.
            if (lngRes < 0)
            {
                return;
            }
            // Same query for already confirmed charges; its result goes into m_dtPatient.
            lngRes = m_objSvc.m_lngGetUnConfirmPatient(DateTime.Now, DateTime.Now, m_objViewer.LoginInfo.m_strEmpID, (int)enmState.已确认,"","",out m_dtPatient);
            if (lngRes < 0)
            {
                return;
            }
            m_mthFillListView();

            #region 加载查询科室
            // Department source for the filter box. When it is null the selector is left unbound.
            DataTable m_dtbSource = clsBIHPublic.m_dtGetAllArea();
            if (m_dtbSource != null)
            {
               // 部门ID	加载时隐藏
               // 编号	加载时显示
                //拼音码	加载时显示
                //科室名称	加载时显示

                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] m_objFilterColumn = 
                {
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "", 0),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 50),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120)
                };
                #region 病区选择绑定

                // The deptid_chr column has width 0 and an empty caption, so it is kept as the
                // value but not shown.
                m_objViewer.txtDept.Columns.AddRange(m_objFilterColumn);

                // m_mthSearch reads this member back through SelectedValue as the department
                // filter.
                m_objViewer.txtDept.ValueMember = "deptid_chr";
                m_objViewer.txtDept.DisplayMember = "deptname_vchr";

                m_objViewer.txtDept.DataSource = m_dtbSource;
                m_objViewer.txtDept.IsEnterShow = true;
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// 将数据加载到Listview的子项中
        /// </summary>
        private void m_mthFillListView()
        {
            // Both lists are rebuilt from scratch from the two tables.
            m_objViewer.lsvUnConfirm.Items.Clear();
            m_objViewer.lsvConfirm.Items.Clear();
            int intCount = m_dtUnPatient.Rows.Count;
            List<ListViewItem> objItemList = new List<ListViewItem>(intCount);
            ListViewItem objNewItem;
            // Remembers registration ids already listed, so each patient gets one entry. For
            // example, rows with ids A, A, B yield two items numbered 1 and 2, because intIndex
            // only advances for a new id.
            ArrayList alstRegID = new ArrayList();
            DataRow dr = null;
            int intIndex = 1;
            for (int i = 0; i < intCount; ++i)
            {
                dr = m_dtUnPatient.Rows[i];
                if (alstRegID.Contains(dr["registerid_chr"]))
                {
                    continue;
                }
                alstRegID.Add(dr["registerid_chr"]);
                objNewItem = new ListViewItem();
                objNewItem.Text = Convert.ToString(intIndex++);
                objNewItem.SubItems.Add(dr["inpatientid_chr"].ToString());
                objNewItem.SubItems.Add(dr["lastname_vchr"].ToString());
                objNewItem.SubItems.Add(dr["sex_chr"].ToString());
                objNewItem.SubItems.Add(dr["deptname_vchr"].ToString());
                // The Tag keeps the registration id. Confirm, cancel and void read it back as the
                // patient id for the bed and status checks.
                objNewItem.Tag = dr["registerid_chr"].ToString();
                objItemList.Add(objNewItem);
            }
            objItemList.TrimExcess();
            // All items are added in one AddRange call rather than one at a time.
            m_objViewer.lsvUnConfirm.Items.AddRange(objItemList.ToArray());

            intCount = m_dtPatient.Rows.Count;
            objItemList.Clear();
            // A fresh list sized for the confirmed table; the seen-id list and numbering restart,
            // so the two lists are numbered independently.
            objItemList = new List<ListViewItem>(intCount);
            alstRegID.Clear();
            intIndex = 1;
            for (int i = 0; i < intCount; ++i)
            {
                dr = m_dtPatient.Rows[i];
                if (alstRegID.Contains(dr["registerid_chr"]))
                {
                    continue;
                }
                alstRegID.Add(dr["registerid_chr"]);
                objNewItem = new ListViewItem();
                objNewItem.Text = Convert.ToString(intIndex++);
                objNewItem.SubItems.Add(dr["inpatientid_chr"].ToString());
                objNewItem.SubItems.Add(dr["lastname_vchr"].ToString());
                objNewItem.SubItems.Add(dr["sex_chr"].ToString());
                objNewItem.SubItems.Add(dr["deptname_vchr"].ToString());
                objNewItem.Tag = dr["registerid_chr"].ToString();
                objItemList.Add(objNewItem);
            }
            objItemList.TrimExcess();
            m_objViewer.lsvConfirm.Items.AddRange(objItemList.ToArray());
            alstRegID = null;
            objItemList = null;
            // Returns to the first tab and selects the first unconfirmed patient. The viewer's
            // handler is then called directly so the item grids show that patient's data.
            m_objViewer.tabControl1.SelectedIndex = 0;
            if (m_objViewer.lsvUnConfirm.Items.Count > 0)
            {
                m_objViewer.lsvUnConfirm.Items[0].Selected = true;
                m_objViewer.lsvUnConfirm_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// 依据按钮条件查询数据
        /// </summary>
        internal void m_mthSearch()
        {
            // The item grids are cleared first, because the patient selection is rebuilt by
            // m_mthFillListView.
            m_objViewer.dgvItem.Rows.Clear();
            m_objViewer.dgvDetial.Rows.Clear();
            string strDocID = m_objViewer.LoginInfo.m_strEmpID; //医生待确认费用
            string strDeptID = string.Empty;
            // The department filter is sent only when the selector holds a value; otherwise an
            // empty string is passed.
            if (m_objViewer.txtDept.SelectedValue != null && !string.IsNullOrEmpty(m_objViewer.txtDept.SelectedValue))
            {
                strDeptID = m_objViewer.txtDept.SelectedValue.ToString();
            }
            long lngRes = -1;
            // Unlike m_mthInit, both queries here use the picker range plus the trimmed inpatient
            // number and department filter.
            lngRes = m_objSvc.m_lngGetUnConfirmPatient(m_objViewer.dtpBegin.Value, m_objViewer.dtpEnd.Value, strDocID,(int)enmState.未确认, 
                m_objViewer.txtInpatientNo.Text.Trim(), strDeptID, out m_dtUnPatient);
            if (lngRes < 0)
            {
                return;
            }
            lngRes = m_objSvc.m_lngGetUnConfirmPatient(m_objViewer.dtpBegin.Value, m_objViewer.dtpEnd.Value, strDocID, (int)enmState.已确认,
                m_objViewer.txtInpatientNo.Text.Trim(), strDeptID, out m_dtPatient);
            if (lngRes < 0)
            {
                return;
            }
            m_mthFillListView();
        }

        /// <summary>
        /// 刷新右边两个表的数据
        /// </summary>
        internal void m_mthFlash()
        {
            // Reloads with the picker range but ignores the inpatient-number and department
            // filters, and leaves the grids for m_mthFillListView's reselection.
            string strDocID = m_objViewer.LoginInfo.m_strEmpID; //医生待确认费用
            long lngRes = -1;
            lngRes = m_objSvc.m_lngGetUnConfirmPatient(m_objViewer.dtpBegin.Value, m_objViewer.dtpEnd.Value, strDocID, 
                (int)enmState.未确认, "", "", out m_dtUnPatient);
            if (lngRes < 0)
            {
                return;
            }
            lngRes = m_objSvc.m_lngGetUnConfirmPatient(m_objViewer.dtpBegin.Value, m_objViewer.dtpEnd.Value, strDocID,
                (int)enmState.已确认, "", "", out m_dtPatient);
            if (lngRes < 0)
            {
                return;
            }
            m_mthFillListView();
        }



        /// <summary>
        /// 展示病人的费用项目
        /// </summary>
        /// <param name="p_intFlag"></param>
        internal void m_mthGetChargeItem(int p_intFlag, string p_strRegisterID)
        {
            m_objViewer.dgvItem.Rows.Clear();
            m_objViewer.dgvDetial.Rows.Clear();

            DataRow[] drArr = null;
            // The flag picks which table to search. Any value other than the two enmState members
            // leaves drArr null, so nothing is shown.
            if (p_intFlag == (int)enmState.已确认)
            {
                drArr = m_dtPatient.Select("registerid_chr ='" + p_strRegisterID + "'");
            }
            else if (p_intFlag == (int)enmState.未确认)
            {
                drArr = m_dtUnPatient.Select("registerid_chr ='" + p_strRegisterID + "'");
            }
            if (drArr == null || drArr.Length < 1)
            {
                return;
            }
            // Collects distinct order-execution ids, so each execution gets one row in dgvItem
            // even if several rows share it.
            List<string> lstOrderExceID = new List<string>(drArr.Length);
            for (int i = 0; i < drArr.Length; i++)
            {
                if (lstOrderExceID.Contains(drArr[i]["orderexecid_chr"].ToString().Trim()))
                {
                    continue;
                }
                lstOrderExceID.Add(drArr[i]["orderexecid_chr"].ToString().Trim());
                int m_intRow6 = m_objViewer.dgvItem.Rows.Add(new object[]{
						Convert.ToString(i + 1),
						drArr[i]["name_vchr"].ToString(),
						drArr[i]["creator_chr"].ToString(),
						drArr[i]["createareaname_vchr"].ToString(),
                        drArr[i]["createdate_dat"].ToString()});

                // The row's Tag holds the first DataRow of that execution; m_mthConfirmCharge
                // reads orderexecid_chr from it through CurrentRow.
                m_objViewer.dgvItem.Rows[m_intRow6].Tag = drArr[i];
            }

            DataTable dtbSource;
            lstOrderExceID.TrimExcess();
            // One call fetches detail lines for every collected execution. The table is stored in
            // dgvItem.Tag, and m_mthShowChargeItem later filters it by execution.
            long lngRes = m_objSvc.m_lngGetUnConfirmData(lstOrderExceID, p_intFlag, out dtbSource);
            lstOrderExceID = null;
            m_objViewer.dgvItem.Tag = dtbSource;
            int intCount = dtbSource.Rows.Count;
            // With a failed fetch or no detail lines, no summary row is added.
            if (lngRes < 0 || dtbSource.Rows.Count < 1)
            {
                return;
            }

            DataRow objInfoRow = null;
            decimal decTotalCharge = 0;
            for (int i = 0; i < intCount; i++)
            {
                objInfoRow = dtbSource.Rows[i];
                // Null totals are skipped rather than counted as zero. Example: 12.50, DBNull and
                // 7.50 sum to 20.00.
                if (objInfoRow["totalmoney_dec"] == DBNull.Value)
                {
                    continue;
                }
                decTotalCharge += decimal.Parse(objInfoRow["totalmoney_dec"].ToString());
            }

            // Appends the summary row last. Its label reads like "合计: 1,234.50元" for 1234.5, and
            // its Tag holds the raw decimal that confirm and void later reduce.
            int m_intRow7 = m_objViewer.dgvItem.Rows.Add();
            m_objViewer.dgvItem.Rows[m_intRow7].Cells["colItemname"].Value = "合计: " + decTotalCharge.ToString("###,##0.00") + "元";
            m_objViewer.dgvItem.Rows[m_intRow7].Tag = decTotalCharge;
            m_objViewer.dgvItem.Rows[m_intRow7].DefaultCellStyle.ForeColor = Color.Brown;
            // Runs the viewer's selection handler so dgvDetial follows the current dgvItem row.
            m_objViewer.dgvItem_SelectionChanged(null, null);

        }

        /// <summary>
        /// Shows the charge lines of one order execution in dgvDetial. It filters the table stored
        /// in dgvItem.Tag, sums the line totals, and adds a summary row splitting that sum into
        /// confirmed and unconfirmed amounts. It returns without touching dgvDetial when
        /// m_mthGetChargeItem has not stored a table yet.
        /// </summary>
        public void m_mthShowChargeItem(string p_strOrderExecID)
        {
            if (m_objViewer.dgvItem.Tag == null)
            {
                return;
            }
            m_objViewer.dgvDetial.Rows.Clear();
            DataTable dtbSource = m_objViewer.dgvItem.Tag as DataTable;
            
            DataRow[] drArr = null;
            // Sorting by pchargeidorg_chr, then pstatus_int, then item name keeps related lines
            // next to each other.
            drArr = dtbSource.Select("orderexecid_chr = '" + p_strOrderExecID + "'","pchargeidorg_chr,pstatus_int,chargeitemname_chr");


            decimal decTotalCharge = 0;
            
            decimal decConfirmMonney = 0;
            int intCount = drArr.Length;
            string[] m_strRow = null;
            for (int i = 0; i < intCount; i++)
            {
                // Nine cells in column order: number, item name, unit price, unit, amount, line
                // total, spec, activator and activation time.
                m_strRow = new string[9];
                int intIndex = 0;
                decimal dcmDPrice = decimal.Parse(drArr[i]["unitprice_dec"].ToString().Trim());
                m_strRow[intIndex++] = Convert.ToString(i + 1);
                m_strRow[intIndex++] = drArr[i]["chargeitemname_chr"].ToString().Trim();
                m_strRow[intIndex++] = dcmDPrice.ToString("0.00");
                m_strRow[intIndex++] = drArr[i]["unit_vchr"].ToString().Trim();
                m_strRow[intIndex++] = drArr[i]["amount_dec"].ToString().Trim();
                if (drArr[i]["totalmoney_dec"]!=DBNull.Value)
                {
                    decTotalCharge += Convert.ToDecimal(drArr[i]["totalmoney_dec"]);
                }
                // dcmDPrice is reused here for the line total, with 0 shown when the total is
                // null.
                dcmDPrice = drArr[i]["totalmoney_dec"] == DBNull.Value ? 0M : decimal.Parse(drArr[i]["totalmoney_dec"].ToString().Trim());
                m_strRow[intIndex++] = dcmDPrice.ToString("0.00");
                m_strRow[intIndex++] = drArr[i]["spec_vchr"].ToString().Trim();
                m_strRow[intIndex++] = drArr[i]["activator_chr"].ToString().Trim();
                if (drArr[i]["active_dat"]!= DBNull.Value)
                {
                    m_strRow[intIndex++] = Convert.ToDateTime(drArr[i]["active_dat"]).ToString("yyyy-MM-dd HH:mm:ss"); 
                }else{
                    // A missing activation time leaves the cell empty, so all nine cells are
                    // always filled.
                    m_strRow[intIndex++] = "";
                }

                int m_intRow8 = m_objViewer.dgvDetial.Rows.Add(m_strRow);
                // A nonzero pstatus_int marks a confirmed line. Its money counts as confirmed, and
                // it is coloured blue when pchargeidorg_chr is null and red otherwise; lines still
                // at 0 keep the default colour.
                if (int.Parse(drArr[i]["pstatus_int"].ToString()) != 0)
                {
                    if (drArr[i]["totalmoney_dec"] != DBNull.Value)
                    {
                        decConfirmMonney += Convert.ToDecimal(drArr[i]["totalmoney_dec"]);
                    }
                    if (drArr[i]["pchargeidorg_chr"] == DBNull.Value)
                    {
                        m_objViewer.dgvDetial.Rows[m_intRow8].DefaultCellStyle.ForeColor = Color.Blue;
                    }
                    else
                    {
                        m_objViewer.dgvDetial.Rows[m_intRow8].DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
                // The Tag keeps the DataRow. Confirm, cancel and void walk every row except the
                // last and read status and ids from these tags.
                m_objViewer.dgvDetial.Rows[m_intRow8].Tag = drArr[i];

            }
            int m_intRow = m_objViewer.dgvDetial.Rows.Add();
            m_objViewer.dgvDetial.Rows[m_intRow].DefaultCellStyle.ForeColor = Color.Brown;
            m_objViewer.dgvDetial.Rows[m_intRow].Cells["Column4"].Value = "合计:" + decTotalCharge.ToString("###,##0.00");
            m_objViewer.dgvDetial.Rows[m_intRow].Cells["Column5"].Value = "已确认:" ;
            m_objViewer.dgvDetial.Rows[m_intRow].Cells["Column7"].Value = decConfirmMonney.ToString("###,##0.00");
            // Unconfirmed is the total minus the confirmed amount. Example: total 100.00 with
            // 30.00 confirmed gives 70.00 unconfirmed in colUnit.
            decConfirmMonney = decTotalCharge - decConfirmMonney;
            m_objViewer.dgvDetial.Rows[m_intRow].Cells["Column6"].Value = "未确认:" ;
            m_objViewer.dgvDetial.Rows[m_intRow].Cells["colUnit"].Value = decConfirmMonney.ToString("###,##0.00");

            // The summary Tag holds the execution's total. m_mthConfirmCharge and m_mthDelCharge
            // read it to reduce the grand total in dgvItem.
            m_objViewer.dgvDetial.Rows[m_intRow].Tag = decTotalCharge;
        }

        /// <summary>
        /// Confirms the unconfirmed lines of the selected execution for the selected unconfirmed
        /// patient. The bed and discharge checks come first. The service then reports the lines it
        /// could not confirm. On partial success only the grid colours and summary are patched; on
        /// full success the in-memory tables, the grids and the patient lists are updated without a
        /// reload.
        /// </summary>
        internal void m_mthConfirmCharge()
        {
            // The Tag is null for the summary row and after a successful confirmation clears it,
            // so both cases stop here.
            DataRow objPatient = m_objViewer.dgvItem.CurrentRow.Tag as DataRow;
            if (objPatient == null)
            {
                MessageBox.Show(m_objViewer, "没有选择合适的收费项目", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (m_objViewer.lsvUnConfirm.SelectedItems.Count <= 0)
            {
                return;
            }
            string strMessage = string.Empty;
            //验证该病人是不是已离床
            string p_strPatientID = (string)m_objViewer.lsvUnConfirm.SelectedItems[0].Tag;
            if (string.IsNullOrEmpty(p_strPatientID))
            {
                MessageBox.Show(m_objViewer, "没有选择要确认收费的病人。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bool bolLeaveBedFlag = false;
            // The bed flag is acted on only when the check returns a positive result; a failed
            // check lets the confirmation continue.
            long lngReturn = m_objSvc.m_lngCheckPatientBedStatus(p_strPatientID, out bolLeaveBedFlag);
            if (lngReturn > 0)
            {
                if (bolLeaveBedFlag)//已离床
                {
                    MessageBox.Show("此病人已离床，费用不可修改！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Count minus one leaves out the summary row added by m_mthShowChargeItem.
            int intCount = m_objViewer.dgvDetial.Rows.Count-1;
            List<string> lstOrderID = new List<string>(intCount);
            DataRow dr = null;
            for (int i = 0; i < intCount; i++)
            {
                dr = m_objViewer.dgvDetial.Rows[i].Tag as DataRow;
                // Only lines with status 0 are sent, each pchargeid_chr once.
                if (int.Parse(dr["pstatus_int"].ToString()) == 0)
                {
                    if (lstOrderID.Contains(dr["pchargeid_chr"].ToString()))
                    {
                        continue;
                    }
                    lstOrderID.Add(dr["pchargeid_chr"].ToString());
                }
            }
            lstOrderID.TrimExcess();
            if (lstOrderID.Count < 1)
            {
                MessageBox.Show(m_objViewer, "没有可以检测的费用。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A failed status query aborts. A status of "3" aborts with the message that the
            // patient has been discharged.
            long lngRes = m_objSvc.m_lngGetPatientStatus(p_strPatientID, out strMessage);
            if (lngRes > 0)
            {
                if (strMessage.Trim() == "3")
                {
                    MessageBox.Show(m_objViewer, "当前病人已经出院，不能确认收费！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            { 
                MessageBox.Show(m_objViewer, "查询病人状态出错", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            List<string> lstCantConfirm = null;
            // lstCantConfirm receives the pchargeid_chr values the service did not confirm.
            lngRes = m_objSvc.m_lngConfirmCharge(lstOrderID, m_objViewer.LoginInfo.m_strEmpID,out lstCantConfirm);
            if (lngRes < 0)
            {
                MessageBox.Show(m_objViewer, "更新失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (lstCantConfirm != null && lstCantConfirm.Count > 0)
            {
                // Example: 5 lines sent and 2 refused gives 3 reported as updated and 2 as failed.
                int intWithConfirm = lstOrderID.Count - lstCantConfirm.Count;
                MessageBox.Show(m_objViewer, "一共成功更新" + intWithConfirm.ToString() + "条费用，失败" + lstCantConfirm.Count.ToString() + "条费用。请刷新后再操作。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //修改界面颜色
                dr = null;
                intCount = m_objViewer.dgvDetial.Rows.Count - 1;
                decimal dcmTaken = 0.0M;
                // Every detail row whose id is not in the refused list is turned blue, marked
                // confirmed, and its total added to dcmTaken.
                for (int i = 0; i < intCount; i++)
                {
                    dr = m_objViewer.dgvDetial.Rows[i].Tag as DataRow;
                    if (lstCantConfirm.Contains(dr["pchargeid_chr"].ToString()))
                    {
                        continue;
                    }
                    m_objViewer.dgvDetial.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                    dr["pstatus_int"] = (int)enmState.已确认;
                    dcmTaken += decimal.Parse(dr["totalmoney_dec"].ToString());
                }

                // Moves dcmTaken across the summary cells. Example: unconfirmed 70.00 and
                // confirmed 30.00 with 50.00 taken become 20.00 and 80.00.
                decimal dcmUnMonney = decimal.Parse(m_objViewer.dgvDetial.Rows[m_objViewer.dgvDetial.Rows.Count - 1].Cells["colUnit"].Value.ToString());
                m_objViewer.dgvDetial.Rows[m_objViewer.dgvDetial.Rows.Count - 1].Cells["colUnit"].Value = Convert.ToDecimal(dcmUnMonney - dcmTaken).ToString("0.00");
                dcmUnMonney = decimal.Parse(m_objViewer.dgvDetial.Rows[m_objViewer.dgvDetial.Rows.Count - 1].Cells["Column7"].Value.ToString());
                m_objViewer.dgvDetial.Rows[m_objViewer.dgvDetial.Rows.Count - 1].Cells["Column7"].Value = Convert.ToDecimal(dcmUnMonney + dcmTaken).ToString("0.00");
            }
            else
            {
                // Full success: the execution's total comes from the detail summary Tag.
                decimal dcmTotal = decimal.Parse(m_objViewer.dgvDetial.Rows[m_objViewer.dgvDetial.Rows.Count - 1].Tag.ToString());
                dr = m_objViewer.dgvItem.CurrentRow.Tag as DataRow;
                string strCExeId = dr["orderexecid_chr"].ToString();
                DataRow[] drArr = m_dtUnPatient.Select("orderexecid_chr = '" + strCExeId + "'");
                for (int i = 0; i < drArr.Length; i++)
                {
                    // ItemArray copies the values because a DataRow cannot belong to two tables.
                    // The copy goes to the confirmed table before the original is removed.
                    m_dtPatient.Rows.Add(drArr[i].ItemArray);
                    m_dtUnPatient.Rows.Remove(drArr[i]);
                }
                // Commits the removals so the removed rows are dropped from the table.
                m_dtUnPatient.AcceptChanges();
                DataTable dtbSource = m_objViewer.dgvItem.Tag as DataTable;
                drArr = null;
                // The execution's detail lines are also dropped from the table held in
                // dgvItem.Tag, so reselecting the row shows nothing left to confirm.
                drArr = dtbSource.Select("orderexecid_chr = '" + strCExeId + "'");
                for (int i = 0; i < drArr.Length; i++)
                {
                    dtbSource.Rows.Remove(drArr[i]);
                }
                dtbSource.AcceptChanges();
                m_objViewer.dgvItem.Tag = dtbSource;
                m_objViewer.dgvItem.CurrentRow.Tag = null;

                ListViewItem objSelected = m_objViewer.lsvUnConfirm.SelectedItems[0];
                string strRegID = objSelected.Tag.ToString();
                bool bolIsIn = false;
                // Checks whether the patient is already listed as confirmed, to avoid a second
                // entry.
                foreach (ListViewItem objItem in m_objViewer.lsvConfirm.Items)
                {
                    if (strRegID == objItem.Tag.ToString())
                    {
                        bolIsIn = true;
                        break; 
                    }
                }
                // Only the current execution and the summary row remain, so the patient leaves the
                // unconfirmed list.
                if (m_objViewer.dgvItem.Rows.Count - 1 <= 1)
                {
                    // The item is removed first because a ListViewItem cannot be added to a second
                    // ListView while it still belongs to the first.
                    m_objViewer.lsvUnConfirm.Items.Remove(objSelected);
                    if (!bolIsIn)
                    {
                        m_objViewer.lsvConfirm.Items.Add(objSelected);
                    }
                    int intIndex = 1;
                    // Renumbers the remaining unconfirmed patients from 1.
                    foreach (ListViewItem objItem in m_objViewer.lsvUnConfirm.Items)
                    {
                        objItem.Text = Convert.ToString(intIndex++);
                    }
                     //清除操作项目
                    m_objViewer.dgvItem.Rows.Clear();
                    m_objViewer.dgvDetial.Rows.Clear();
                }
                else
                {
                    if (!bolIsIn)
                    {//看一下是不是有项目,有项目不添加
                        // The patient still has unconfirmed executions, so a clone goes to the
                        // confirmed list and takes the next number there.
                        ListViewItem objConfirmed = objSelected.Clone() as ListViewItem;
                        int indx = m_objViewer.lsvConfirm.Items.Count + 1;
                        objConfirmed.Text = (indx).ToString();
                        m_objViewer.lsvConfirm.Items.Add(objConfirmed);
                    }
                    m_objViewer.dgvDetial.Rows.Clear();
                    // Takes the grand total from the summary row's Tag and subtracts this
                    // execution. Example: 300.00 minus 100.00 gives 200.00 on the summary, which
                    // becomes the last row once CurrentRow is removed.
                    decimal dcmTotalCharge = decimal.Parse(m_objViewer.dgvItem.Rows[m_objViewer.dgvItem.Rows.Count - 1].Tag.ToString());
                    m_objViewer.dgvItem.Rows.Remove(m_objViewer.dgvItem.CurrentRow);
                    m_objViewer.dgvItem.Rows[m_objViewer.dgvItem.Rows.Count - 1].Cells[1].Value = "合计：" + Convert.ToDecimal(dcmTotalCharge - dcmTotal).ToString("###,##0.00");
                    m_objViewer.dgvItem.Rows[m_objViewer.dgvItem.Rows.Count - 1].Tag = dcmTotalCharge - dcmTotal;
                    intCount = m_objViewer.dgvItem.Rows.Count - 1;
                    // Renumbers the remaining execution rows, leaving the summary row alone.
                    for (int i = 0; i < intCount; i++)
                    {
                        m_objViewer.dgvItem.Rows[i].Cells[0].Value = Convert.ToString(i + 1);
                    }
                }

                MessageBox.Show(m_objViewer, "一共更新" + lstOrderID.Count.ToString() + "条费用。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                lstOrderID = null;
            }
        }

        /// <summary>
        /// Refunds confirmed lines of one order execution for the selected confirmed patient. It
        /// checks the bed state, dispensing of each original line and the consumable categories,
        /// then asks the service what can be refunded. The frmCancelCharge dialog lets the user
        /// pick the lines, and the refund is submitted with a mode derived from settings 1071 and
        /// 1072. The confirmed view is then refreshed through the viewer.
        /// </summary>
        public void m_mthCancelCharge(string p_strOrderExecID)
        {
            if (m_objViewer.dgvDetial.Rows.Count < 1)
            {
                return;
            }

            if (m_objViewer.lsvConfirm.SelectedItems.Count <= 0)
            {
                return;
            }
            string p_strPatientID = m_objViewer.lsvConfirm.SelectedItems[0].Tag.ToString();
            if (string.IsNullOrEmpty(p_strPatientID))
            {
                MessageBox.Show(m_objViewer, "没有选择要取消收费的病人。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bool bolLeaveBedFlag = false;
            // Here the bed flag is acted on whatever the check returns.
            long lngReturn = m_objSvc.m_lngCheckPatientBedStatus(p_strPatientID, out bolLeaveBedFlag);
            if (bolLeaveBedFlag)//已离床
            {
                MessageBox.Show("此病人已离床，费用不可修改！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int intCount = m_objViewer.dgvDetial.Rows.Count - 1;
            List<string> lstChargeID = new List<string>(intCount);

            //退费提醒
            jalmeDor.Ipd.Charge.Assist.clsDcl_Charge m_objCharge = new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge();
            bool isBiHUseManege = false;

            clsDcl_ChargeToPatient m_objSvcCharge = new clsDcl_ChargeToPatient();
            for (int i = 0; i < intCount; i++)
            {
                DataRow dr = m_objViewer.dgvDetial.Rows[i].Tag as DataRow;
                // Only lines without pchargeidorg_chr are refund candidates. Each one is checked
                // for dispensing, and a result of "1" stops the whole operation with a message
                // pointing to the drug-return screen.
                if (dr["pchargeidorg_chr"] == DBNull.Value)
                {
                    #region 增加判断医保药品否已打印病区发药通知单
                    string strPChargeID1 = dr["pchargeid_chr"].ToString().Trim();
                    string strPutmedIsPrint = string.Empty;
                    lngReturn = m_objCharge.m_lngGetPutmedIsput(strPChargeID1, ref strPutmedIsPrint);
                    if (strPutmedIsPrint == "1")
                    {
                        this.m_objViewer.Cursor = Cursors.Default;
                        MessageBox.Show("对不起，" + dr["chargeitemname_chr"].ToString().Trim() + "已摆药，请到退药管理界面进行退药后再进行此操作。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    #endregion
                    lstChargeID.Add(dr["pchargeid_chr"].ToString());
                }
            }
            lstChargeID.TrimExcess();
            // With no candidate lines the method returns silently.
            if (lstChargeID.Count < 1)
            {
                return;
            }
            #region 增加耗材退费判断
            //查询病区类型
            DataTable dtMaterial = null;
            m_objSvcCharge.m_lngGetDictionaryTypeID(2, out dtMaterial);
            //耗材退库提醒
            //遍历出退费项目
            foreach (string PChargeID in lstChargeID)
            {
                DataTable dtCancelCharge = null;
                lngReturn = m_objSvcCharge.m_lngGetPChargeInfo(PChargeID, out dtCancelCharge);
                //根据项目归属类别和病区监管类别类型判断出退费项目是否是耗材类型，需要退离院费
                foreach (DataRow drMaterial in dtMaterial.Rows)
                {
                    foreach (DataRow drCancelCharge in dtCancelCharge.Rows)
                    {
                        if (drCancelCharge["medicinetypeid_chr"].ToString().Trim() == drMaterial["medicinetypeid_chr"].ToString().Trim())
                        {
                            isBiHUseManege = true;
                            break;
                        }
                        if (isBiHUseManege)
                        {
                            break;
                        }
                    }
                }
            }

            if (isBiHUseManege)
            {
                // Answering No cancels the refund before any service call that changes data.
                if (MessageBox.Show("请先确认是否在耗材补充界面已退库存，是否继续此退费操作？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
            }
            #endregion

            #region 操作提示模块
            int intReserved = 0;
            Dictionary<string, clsCancelCharge_VO> m_objCancelCharge = null;
            
            // Returns the refundable charges keyed by string and, in intReserved, a mode value
            // that is remapped below.
            long m_lngRes = this.m_objSvc.m_lngCancelCharge(this.m_objViewer.LoginInfo.m_strEmpID,lstChargeID, out m_objCancelCharge, p_strOrderExecID, out intReserved);
            if (m_lngRes < 0 || m_objCancelCharge == null || m_objCancelCharge.Count < 1)
            {
                MessageBox.Show(this.m_objViewer, "没有检测到当前可退的费用。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                jalmeDor.Ipd.Charge.Assist.frmCancelCharge objFrom = new frmCancelCharge(m_objCancelCharge);
                objFrom.ShowDialog();
                // Only an OK result submits a refund. Any other result goes straight to the
                // refresh below.
                if (objFrom.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.m_objViewer.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    if (objFrom.m_objRefResult.Length < 1)
                    {
                        return;
                    }
                    ArrayList arlstCancelCharge = new ArrayList(objFrom.m_objRefResult);
                    List<string> strRusult = null;
                    List<string> strOrderID = new List<string>();
                    // The order-execution id is passed as the only entry of the order list for the
                    // refund.
                    strOrderID.Add(p_strOrderExecID);//退费以确认的传入参数
                    // The mode from m_lngCancelCharge is remapped by hjalriria settings. 1 becomes
                    // 2 when setting 1071 is "1", else it stays 1. 2 becomes 4 when setting 1072
                    // is "1", else 3. Any other value is passed on unchanged.
                    if (intReserved == 1)
                    {
                        int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue(
                                                    "1071",
                                                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intSetting1071);
                        if (intSetting1071 == 1)
                        {
                            intReserved = 2;
                        }
                        else { intReserved = 1; }
                    }
                    else if (intReserved == 2)
                    {
                        int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue(
                                                    "1072",
                                                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intSetting1072);
                        if (intSetting1072 == 1)
                        {
                            intReserved = 4;
                        }
                        else { intReserved = 3; }
                    }
                    // strRusult receives the PChargeID values whose refund failed.
                    m_lngRes = m_objSvc.m_lngPatchRefundmentByConfirmCharge(arlstCancelCharge, this.m_objViewer.LoginInfo.m_strEmpID, this.m_objViewer.LoginInfo.m_strEmpName, strOrderID, null, intReserved, out strRusult);
                    this.m_objViewer.Cursor = System.Windows.Forms.Cursors.Default;
                    //矫正失败项目提示
                    if (strRusult != null && strRusult.Count > 0)
                    {
                        string strOldTP = "";//原退费项目  
                        // Gathers the names of failed lines, one per line, for a single message.
                        for (int i = 0; i < arlstCancelCharge.Count; i++)
                        {
                            clsBihRefCharge_VO m_objRefCharge = arlstCancelCharge[i] as clsBihRefCharge_VO;
                            if (strRusult.Contains(m_objRefCharge.PChargeID))
                            {
                                strOldTP += m_objRefCharge.m_strChargeItemName + "\r\n";
                            }

                        }
                        MessageBox.Show(strOldTP + "以上记录退费失败。");
                    }
                }
                // Reloads the confirmed patient's view after the dialog whatever its result.
                this.m_objViewer.lsvConfirm_SelectedIndexChanged(null, null);
            }
            #endregion
        }

        /// <summary>
        /// Voids the unconfirmed lines of one order execution for the selected unconfirmed patient.
        /// The order is: bed check, collecting the status-0 lines, rechecking on the server that
        /// the execution is still pending, then asking m_lngCancelCharge for the mode value. After
        /// a successful void, the grids, the patient list and m_dtUnPatient are trimmed in memory
        /// without reloading.
        /// </summary>
        public void m_mthDelCharge(string p_strOrderExecID)
        {
            if (m_objViewer.dgvDetial.Rows.Count < 1)
            {
                return;
            }

            if (m_objViewer.lsvUnConfirm.SelectedItems.Count <= 0)
            {
                return;
            }
            ListViewItem objlViewItem = m_objViewer.lsvUnConfirm.SelectedItems[0];
            string p_strPatientID = objlViewItem.Tag.ToString();
            if (string.IsNullOrEmpty(p_strPatientID))
            {
                MessageBox.Show(m_objViewer, "没有选择要作废费用的病人。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bool bolLeaveBedFlag = false;
            long lngReturn = m_objSvc.m_lngCheckPatientBedStatus(p_strPatientID, out bolLeaveBedFlag);
            if (bolLeaveBedFlag)//已离床
            {
                MessageBox.Show("此病人已离床，费用不可修改！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Count minus one leaves out the summary row, as in m_mthConfirmCharge.
            int intCount = m_objViewer.dgvDetial.Rows.Count - 1;
            List<string> lstChargeID = new List<string>(intCount);
            DataRow dr = null;
            for (int i = 0; i < intCount; i++)
            {
                dr = m_objViewer.dgvDetial.Rows[i].Tag as DataRow;
                if (int.Parse(dr["pstatus_int"].ToString()) == 0)
                {
                    if (lstChargeID.Contains(dr["pchargeid_chr"].ToString()))
                    {
                        continue;
                    }
                    lstChargeID.Add(dr["pchargeid_chr"].ToString());
                }
            }            
            lstChargeID.TrimExcess();
            if (lstChargeID.Count < 1)
            {
                MessageBox.Show(m_objViewer, "没有检测到当前作废的费用。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            List<string> lstOrderExeid = new List<string>();
            lstOrderExeid.Add(p_strOrderExecID);
            DataTable dtbJuge = null;
            // Refetches the execution with flag 2. No rows means its state changed since loading,
            // and the user is asked to refresh.
            long lngReturn1 = m_objSvc.m_lngGetUnConfirmData(lstOrderExeid, 2, out dtbJuge);
            if (lngReturn1 < 0 || dtbJuge == null || dtbJuge.Rows.Count == 0)
            {
                MessageBox.Show(m_objViewer, "费用状态已被更改（可能已被确认或作废），请刷新再继续。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            int intReserved = 0;
            Dictionary<string, clsCancelCharge_VO> m_objCancelCharge = null;
            // Used here only to check that something can be cancelled and to obtain intReserved
            // for the void call.
            long m_lngRes = this.m_objSvc.m_lngCancelCharge(this.m_objViewer.LoginInfo.m_strEmpID, lstChargeID, out m_objCancelCharge, p_strOrderExecID, out intReserved);
            if (m_lngRes < 0 || m_objCancelCharge == null || m_objCancelCharge.Count < 1)
            {
                MessageBox.Show(m_objViewer, "没有检测到当前作废的费用。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Order id and item name come from the first unconfirmed row of this execution,
                // and stay empty when none is found.
                DataRow[] drArr = m_dtUnPatient.Select("orderexecid_chr = '" + p_strOrderExecID + "'");
                string strOrderID="";//联动医保检查
                string strItemName="";//联动医保检查
                if (drArr != null && drArr.Length > 0)
                {
                    strOrderID = drArr[0]["orderid_chr"].ToString().Trim();
                    strItemName = drArr[0]["name_vchr"].ToString().Trim();
                }

                // When hjalriria setting 1071 is "1", the execution id is sent in place of the
                // order id.
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue(
                        "1071",
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {
                    strOrderID = p_strOrderExecID;
                }

                string strResult = "";//提示信息
                m_lngRes = m_objSvc.m_lngDelChargeByConfirmCharge(lstChargeID,
                       clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR,
                       intReserved, strOrderID, strItemName, out strResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                // Zero or above is success. -99 shows the service's own message in strResult, and
                // any other value shows a generic state-changed message.
                if (m_lngRes >= 0)
                {
                    // Only this execution and the summary row remain, so the patient is removed
                    // and the list renumbered.
                    if ((m_objViewer.dgvItem.Rows.Count - 1) <= 1)//当前只有一项
                    {
                        m_objViewer.lsvUnConfirm.Items.Remove(objlViewItem);
                        //更新项目的序号
                        int intIndex = 1;
                        foreach (ListViewItem objItem in m_objViewer.lsvUnConfirm.Items)
                        {
                            objItem.Text = Convert.ToString(intIndex++);
                        }

                        m_objViewer.dgvItem.Rows.Clear();
                        m_objViewer.dgvDetial.Rows.Clear();
                    }
                    else
                    {
                        // Subtracts the execution's total (detail summary Tag) from the grand
                        // total (item summary Tag). Example: 300.00 minus 100.00 leaves 200.00 on
                        // the new last row.
                        decimal dcmTA = decimal.Parse(m_objViewer.dgvDetial.Rows[m_objViewer.dgvDetial.Rows.Count - 1].Tag.ToString());
                        m_objViewer.dgvDetial.Rows.Clear();
                        decimal dcmTM = decimal.Parse(m_objViewer.dgvItem.Rows[m_objViewer.dgvItem.Rows.Count - 1].Tag.ToString());
                        m_objViewer.dgvItem.Rows.Remove(m_objViewer.dgvItem.CurrentRow);
                        m_objViewer.dgvItem.Rows[m_objViewer.dgvItem.Rows.Count - 1].Cells[1].Value = "合计：" + Convert.ToDecimal(dcmTM - dcmTA).ToString("###,##0.00");
                        m_objViewer.dgvItem.Rows[m_objViewer.dgvItem.Rows.Count - 1].Tag = dcmTM - dcmTA;
                        intCount = m_objViewer.dgvItem.Rows.Count - 1;
                        for (int i = 0; i < intCount; i++)
                        {
                            m_objViewer.dgvItem.Rows[i].Cells[0].Value = Convert.ToString(i + 1);
                        }
                    }

                    //作废成功
                    drArr = m_dtUnPatient.Select("orderexecid_chr = '" + p_strOrderExecID + "'");
                    foreach (DataRow drItem in drArr)
                    {
                        // The voided execution's rows are removed from m_dtUnPatient so later
                        // selections no longer show them.
                        m_dtUnPatient.Rows.Remove(drItem);
                    }
                    m_dtUnPatient.AcceptChanges();
                   
                    MessageBox.Show(m_objViewer, "一共作废" + lstChargeID.Count.ToString() + "条费用。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (m_lngRes == -99)
                {
                    clsMessageBox.Show(strResult);
                }
                else
                {
                    clsMessageBox.Show("不能作废项目【" + strItemName + "】的费用。\r\n原因：该项目的费用状态已发生改变，请刷新后重试。");
                }
                lstChargeID = null;
            }
        }

        
    }
}
