/*
 * Controller for the bed appointment review form. Init sets up the filter combos and today's time
 * range, starts the form timer, and loads free-bed counts per department in the background.
 * QueryData fills dtBedApply and binds it to the application grid. The free-bed table dtUnUsedBed
 * is filtered by DeptFilter and drawn by FillDataGridView, which stores each source DataRow in the
 * grid row's Tag. Double-clicking a department narrows the cached applications to that department.
 * Rows whose check column holds "T" feed confirm, cancel-confirm and printing. After a confirm or
 * cancel succeeds, the applications are queried again and the free-bed counts are refreshed.
 */
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;
using Sybase.DataWindow;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Bed.Gui
{
    public class clsCtl_BedAppointment : clsController_Base
    {
        private frmBedAppointment m_objViewer;
        private clsDcl_BedAppointment m_objSvc;
        /// <summary>
        /// Holds the latest application query result, written from inside the wait-dialog delegate.
        /// BedUnUsedDataGridViewDoubleClick filters this table locally without calling the service
        /// again.
        /// </summary>
        private DataTable dtBedApply;
        /// <summary>
        /// Free-bed counts per department. GetBedUnUsedCount writes this from a thread-pool task,
        /// and RefreshBedUnUsedNumber writes it on the calling thread.
        /// </summary>
        private DataTable dtUnUsedBed;

        #region Interface
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmBedAppointment)frmMDI_Child_Base_in;
        } 
        #endregion

        public clsCtl_BedAppointment()
        {
            m_objSvc = new clsDcl_BedAppointment();
        }

        internal void Init()
        {
            m_objViewer.lblDisplayTips.Text = "";
            m_objViewer.dgvBedAppDatas.AutoGenerateColumns = false;
            m_objViewer.dgvUnUsedBed.AutoGenerateColumns = false;

            // Returns at once; the counts show up later, once the background task finishes.
            GetBedUnUsedCount();

            var dt = new DataTable();
            dt.Columns.Add("code");
            dt.Columns.Add("name");
            dt.Rows.Add("1", "门诊申请患者");
            dt.Rows.Add("2", "无床预约患者");
            dt.Rows.Add("3", "紧急预约患者");
            dt.Rows.Add("99", "全部");
            m_objViewer.cboPatient.DataSource = dt;
            m_objViewer.cboPatient.DisplayMember = "name";
            m_objViewer.cboPatient.ValueMember = "code";

            // Clone copies only the code/name columns, not the rows, so the status list reuses the
            // same schema.
            var dt1 = dt.Clone();
            dt1.Rows.Add("0", "未审核");
            dt1.Rows.Add("1", "已审核");
            m_objViewer.cboStatus.DataSource = dt1;
            m_objViewer.cboStatus.DisplayMember = "name";
            m_objViewer.cboStatus.ValueMember = "code";


            m_objViewer.btnQuery.Focus();

            // Formatting and then parsing cuts the time to the day's bounds: at 14:35 the range
            // becomes 00:00:00 to 23:59:59 of the same date.
            m_objViewer.dtpBeginTime.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
            m_objViewer.dtpEndTime.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));

            m_objViewer.bedUnUsedtimer.Start();
        }

        internal void QueryData()
        {
            Clear();

            var beginTime = m_objViewer.dtpBeginTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            var endTime = m_objViewer.dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // With no selection, null is passed to the service instead of throwing.
            var patientType = m_objViewer.cboPatient.SelectedValue?.ToString();
            var status = m_objViewer.cboStatus.SelectedValue?.ToString();
            var search = m_objViewer.txtSearchText.Text.Trim();

            WaittingUI.WaittingForWork(o =>
            {
                m_objSvc.m_lngGetBedAppointmentData(beginTime, endTime, patientType, status, search, out dtBedApply);

                o.Context.Send(t =>
                {
                    m_objViewer.dgvBedAppDatas.DataSource = dtBedApply;
                    m_objViewer.lblDisplayTips.Text = string.Format("共{0}条记录", dtBedApply?.Rows.Count);
                }, null);
            }, null, "请稍候", "系统处理中，请稍候...");
        }

        private void Clear()
        {
            m_objViewer.dgvBedAppDatas.DataSource = null;
            m_objViewer.lblDisplayTips.Text = "";
        }

        internal void RowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            // Header rows raise this event with a negative index.
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow dgvRow = m_objViewer.dgvBedAppDatas.Rows[e.RowIndex];
            DataRow dr = (dgvRow.DataBoundItem as DataRowView)?.Row;
            if (dr == null)
                return;
            // Only the value "1" writes 是; any other value leaves the cell as it is.
            if (dr["ISURGENT_INT"].ToString() == "1"/*是否加急*/)
            {
                dgvRow.Cells["ISURGENT_DEC"].Value = "是";
            }
            // "2" labels the row 加急 and paints every cell red, including when selected. "1" labels
            // it 普通 and leaves the color alone. Any other value changes nothing.
            if (dr["ISBEDLESS_INT"].ToString() == "2"/*是否无床*/)
            {
                dgvRow.Cells["ISBEDLESS_dec"].Value = "加急";
                for (var i = 0; i < dgvRow.Cells.Count; i++)
                {
                    dgvRow.Cells[i].Style.ForeColor = Color.Red;
                    dgvRow.Cells[i].Style.SelectionForeColor = Color.Red;
                }
            }
            else if (dr["ISBEDLESS_INT"].ToString() == "1")
            {
                dgvRow.Cells["ISBEDLESS_dec"].Value = "普通";
            }
        }

        internal void CheckBedAppData(DataGridViewCellEventArgs e)
        {
            // Column 0 is the check column. A null value counts as unchecked, so the first click
            // sets it to "T". Mono's check box cell commits its own click as True, not as the
            // column's TrueValue, so True counts as checked too.
            if (e.RowIndex > -1 && e.ColumnIndex == 0)
            {
                if (m_objViewer.dgvBedAppDatas.Rows[e.RowIndex].Cells["colCheck"].Value?.ToString() is string strCheck && (strCheck == "T" || strCheck == "True"))
                    m_objViewer.dgvBedAppDatas.Rows[e.RowIndex].Cells["colCheck"].Value = "F";
                else
                    m_objViewer.dgvBedAppDatas.Rows[e.RowIndex].Cells["colCheck"].Value = "T";
            }
        }

        internal void BedUnUsedDataGridViewDoubleClick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                // With no query result there is nothing to filter.
                if (dtBedApply == null
                    || (dtBedApply != null && dtBedApply.Rows.Count == 0))
                {
                    return;
                }

                // The Tag holds the DataRow that FillDataGridView stored; rows without one are
                // ignored.
                DataRow dr = m_objViewer.dgvUnUsedBed.Rows[e.RowIndex].Tag as DataRow;
                if (dr == null)
                    return;

                var deptid = dr["deptid"].ToString();
                var deptname = dr["deptname"].ToString();

                // ImportRow copies rows into a clone, so dtBedApply keeps the full result. The
                // grid now shows only this subset, so GetCheckRows sees only the displayed rows.
                DataTable dtTemp = dtBedApply.Clone();
                // Single quotes are doubled for the filter expression: a deptid of A'1 becomes
                // indeptid = 'A''1'.
                var drs = dtBedApply.Select("indeptid = '" + deptid.Replace("'", "''") + "'");
                if (drs != null && drs.Length > 0)
                {
                    drs.ToList().ForEach(p => dtTemp.ImportRow(p));
                }
                m_objViewer.dgvBedAppDatas.DataSource = dtTemp;
                m_objViewer.lblDisplayTips.Text = string.Format("{0}，共{1}条记录", deptname, dtTemp.Rows?.Count);
            }
        }

        /// <summary>获取勾选的行</summary>
        public List<DataGridViewRow> GetCheckRows()
        {
            // Accepts both "T" and "True", the same two values CheckBedAppData treats as checked.
            return (from DataGridViewRow p in m_objViewer.dgvBedAppDatas.Rows
                    where p.Cells["colCheck"].Value?.ToString() == "T" || p.Cells["colCheck"].Value?.ToString() == "True"
                    select p).ToList();
        }

        public void GetBedUnUsedCount()
        {
            // The service call runs on the thread pool, and BeginInvoke posts DeptFilter back to
            // the form's thread, so the grid is only touched there.
            Task.Factory.StartNew(() =>
            {
                m_objSvc.m_lngGetBedUnUsedCount("", out dtUnUsedBed);

                m_objViewer.BeginInvoke(new Action(() =>
                {
                    DeptFilter();//展示
                }));
            });
        }

        /// <summary>
        /// This runs the service call on the caller's thread, unlike GetBedUnUsedCount.
        /// </summary>
        internal void RefreshBedUnUsedNumber()
        {
            //用于预约、撤销审核操作成功后的刷新
            m_objSvc.m_lngGetBedUnUsedCount("", out dtUnUsedBed);
            DeptFilter();//展示
        }

        public void DeptFilter()
        {
            // The background load may not have finished yet.
            if (dtUnUsedBed == null)
                return;
            var filter = m_objViewer.txtDeptFilter.Text.Trim();
            if (string.IsNullOrEmpty(filter))
            {
                FillDataGridView(dtUnUsedBed);
            }
            else
            {
                // A table with no columns would make Select fail on deptname, so the grid is left
                // as it is.
                if (dtUnUsedBed.Columns.Count == 0)
                    return;
                DataTable dtTemp = dtUnUsedBed.Clone();
                var likeValue = EscapeLikeValue(filter);
                // A row matches if the department name or its pycode contains the text anywhere.
                var drs = dtUnUsedBed.Select("deptname like '%" + likeValue + "%' or pycode like '%" + likeValue + "%'");
                if (drs != null && drs.Length > 0)
                {
                    drs.ToList().ForEach(p => dtTemp.ImportRow(p));
                }
                FillDataGridView(dtTemp);
            }
        }

        /// <summary>
        /// Builds a DataTable LIKE operand. [, ], * and % are wrapped in brackets so they match
        /// literally, and single quotes are doubled. For example, 50% becomes 50[%] and a'b becomes
        /// a''b.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            var sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private void FillDataGridView(DataTable dtTemp)
        {
            // The grid is filled by hand rather than bound. Setting RowCount resizes it, and a
            // count of 0 empties it.
            m_objViewer.dgvUnUsedBed.RowCount = dtTemp.Rows.Count;
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                m_objViewer.dgvUnUsedBed.Rows[i].Cells["deptname"].Value = dtTemp.Rows[i]["deptname"].ToString();
                m_objViewer.dgvUnUsedBed.Rows[i].Cells["bedcount"].Value = dtTemp.Rows[i]["bedcount"].ToString();
                // BedUnUsedDataGridViewDoubleClick reads this Tag later. When a filter is active,
                // the DataRow belongs to the filtered copy.
                m_objViewer.dgvUnUsedBed.Rows[i].Tag = dtTemp.Rows[i];
            }
        }

        internal void BedUrgenApply()
        {
            using (frmBedUrgentApply frm = new frmBedUrgentApply())
            {
                // The list is refreshed only when the dialog reports OK.
                if (frm.ShowDialog(m_objViewer) == DialogResult.OK)
                {
                    QueryData();
                }
            }
        }

        internal void StatusValueChanged()
        {
            Clear();

            // For "0" (unconfirmed), confirm and bed-less are enabled and cancel is disabled;
            // bed-less is then turned off again when patient type "2" is chosen. For "1", only
            // cancel is enabled. Any other value leaves the buttons unchanged.
            if (m_objViewer.cboStatus.SelectedValue.Equals("0"))
            {
                m_objViewer.btnComfirm.Enabled = true;
                m_objViewer.btnCancelComfirm.Enabled = false;
                m_objViewer.btnNoBed.Enabled = true;
                if(m_objViewer.cboPatient.SelectedValue!=null&&m_objViewer.cboPatient.SelectedValue.Equals("2"))
                {
                    m_objViewer.btnNoBed.Enabled = false;
                }
            }
            else if (m_objViewer.cboStatus.SelectedValue.Equals("1"))
            {
                m_objViewer.btnComfirm.Enabled = false;
                m_objViewer.btnCancelComfirm.Enabled = true;
                m_objViewer.btnNoBed.Enabled = false;
            }
        }

        internal void PatientTypeValueChanged()
        {
            Clear();

            // The button state depends on both combos, so a patient-type change reapplies the
            // status rules.
            if (m_objViewer.cboStatus.SelectedValue != null)
            {
                StatusValueChanged();
            }
        }

        internal void ApplyComfirm(string status)
        {
            var rows = GetCheckRows();
            if (rows.Count == 0)
            {
                clsMessageBox.Show("请先选择需要操作的记录！");
                return;
            }

            // Any checked row with inpatstatus "1" stops the operation, whether status is "1" or
            // "0".
            var lstInpat = rows.Select(p => p.DataBoundItem as DataRowView)
                .Where(p => p["inpatstatus"].ToString() == "1").ToList();
            if (lstInpat?.Count > 0)
            {
                clsMessageBox.Show("存在已入院的记录，不允许撤销审核！");
                return;
            }

            var list = rows.Select(p => (p.DataBoundItem as DataRowView).Row).Select(p => new clsBedApplyComfirm_VO()
            {
                m_strApplyId = p["applyid_chr"].ToString(),
                m_strDeptId = p["indeptid"].ToString(),
                m_strDeptName = p["indeptname"].ToString()
            }).ToList();

            // Only "1" (confirm) and "0" (cancel) call the service; any other value returns
            // without doing anything.
            if (status == "1")
            {
                if (MessageBox.Show("确定要[审核]该记录吗？", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // A positive return means success. QueryData then reloads through the wait dialog,
                // and the free-bed counts refresh.
                long iRet = m_objSvc.m_lngApplyComfirm(list, m_objViewer.LoginInfo.m_strEmpID, "1", out string strErrMsg);
                if (iRet > 0)
                {
                    clsMessageBox.Show("审核成功");
                    QueryData();
                    RefreshBedUnUsedNumber();
                }
                else
                {
                    // The service's error text is added on a new line only when it is not empty.
                    clsMessageBox.Show("审核失败" + (string.IsNullOrEmpty(strErrMsg) ? "" : ("：" + Environment.NewLine + strErrMsg)),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (status == "0")
            {
                if (MessageBox.Show("确定要[取消审核]该记录吗？", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                long iRet = m_objSvc.m_lngApplyComfirm(list, m_objViewer.LoginInfo.m_strEmpID, "0", out string strErrMsg);
                if (iRet > 0)
                {
                    clsMessageBox.Show("取消审核成功");
                    QueryData();
                    RefreshBedUnUsedNumber();
                }
                else
                {
                    clsMessageBox.Show("取消审核失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        internal void BedLessApply()
        {
            // This works on the highlighted row, not the checked rows, and only the first selected
            // row is used.
            if (m_objViewer.dgvBedAppDatas.SelectedRows.Count == 0)
            {
                clsMessageBox.Show("请先选择需要操作的记录！");
                return;
            }
            var dv = m_objViewer.dgvBedAppDatas.SelectedRows[0].DataBoundItem as DataRowView;
            if (dv == null)
                return;
            var applyid = dv["applyid_chr"].ToString();

            using (frmBedLess frm = new frmBedLess())
            {
                if (frm.ShowDialog(m_objViewer) == DialogResult.OK)
                {
                    // On success, the slip is printed first, then the list is queried again.
                    var iRet = m_objSvc.m_lngBedLessApply(applyid, frm.BedLess.ToString());
                    if (iRet > 0)
                    {
                        PrintUrgentApply(dv);
                        clsMessageBox.Show("无床预约成功");
                        QueryData();
                    }
                    else
                    {
                        clsMessageBox.Show("无床预约失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        internal void PrintUrgentApply()
        {
            // Each checked row is printed as its own DataWindow print.
            var rows = GetCheckRows();
            if (rows.Count == 0)
            {
                clsMessageBox.Show("请先选择需要操作的记录！");
                return;
            }

            for (int i = 0; i < rows.Count; i++)
            {
                var dr = rows[i].DataBoundItem as DataRowView;
                PrintUrgentApply(dr);
            }
        }

        private void PrintUrgentApply(DataRowView dv)
        {
            // Loads the d_bed_inpatapply DataWindow from the ipd.bed library, writes the row's
            // phone, date, name and department into its text objects, prints it, and then disposes
            // the DataStore.
            DataStore ds = new DataStore();
            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.bed");
            ds.DataWindowObject = "d_bed_inpatapply";
            ds.ModifyExt("t_pattel.text='" + dv["tel"].ToString() + "'");
            ds.ModifyExt("t_applydat.text='" + dv["applydat"].ToString() + "'");
            ds.ModifyExt("t_patname.text='" + dv["patientname"].ToString() + "'");
            ds.ModifyExt("t_indept.text='" + dv["indeptname"].ToString() + "'");
            ds.Print(true, true);
            ds.Dispose();
            ds = null;
        }

        internal void EditApply(DataGridViewCellEventArgs e)
        {
            // Column 0 is the check column, so clicks there never open the editor.
            if (e.ColumnIndex > 0 && e.RowIndex > -1)
            {
                var dr = m_objViewer.dgvBedAppDatas.Rows[e.RowIndex].DataBoundItem as DataRowView;
                if (dr == null)
                    return;

                // Only urgent (isurgent_int "1") applications that are not yet confirmed
                // (comfirm_int not "1") can be opened.
                if (dr["isurgent_int"].ToString() != "1")
                {
                    clsMessageBox.Show("非紧急新增申请，不能删除");
                    return;
                }
                if (dr["comfirm_int"].ToString() == "1")
                {
                    clsMessageBox.Show("已审核，不能删除");
                    return;
                }

                clsBedApplyInfo_VO applyInfo = new clsBedApplyInfo_VO()
                {
                    m_strApplyId = dr["applyid_chr"].ToString(),
                    m_strPatientCardNo = dr["patientcard_chr"].ToString(),
                    m_strBirth = dr["birthdat"].ToString(),
                    m_strIdCard = dr["idcard"].ToString(),
                    m_strName = dr["patientname"].ToString(),
                    m_strSex = dr["sex_chr"].ToString(),
                    m_strTel = dr["tel"].ToString(),
                    m_strDeptId = dr["indeptid"].ToString(),
                    m_strDoctorId = dr["opdoctorid"].ToString()
                };

                using (frmBedUrgentApply frm = new frmBedUrgentApply())
                {
                    // The dialog is preloaded with the row's data before it opens, and the list is
                    // queried again only on OK.
                    frm.EditApplyInfo(applyInfo, true);
                    if (frm.ShowDialog(m_objViewer) == DialogResult.OK)
                    {
                        QueryData();
                    }
                }
            }
        }
    }
}
