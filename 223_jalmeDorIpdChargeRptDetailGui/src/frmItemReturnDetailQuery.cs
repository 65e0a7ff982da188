/*
 * Builds a query window for inpatient item refund applications. On load, the date pickers are set
 * to cover the current day and the ward picker is filled from a department table. The query button
 * collects the conditions whose boxes are checked, rejects an empty set and fills the patient
 * list, tagging each row with its source DataRow. Selecting a patient reads registerid_chr from
 * that tag, loads the refund details and the review log, and shows the details grouped by refund
 * application, one header per application. Each checkbox enables or disables its matching input.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using jalmeDor;
using System.Text;
using jalmeDor.Base.Control;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    public partial class frmItemReturnDetailQuery : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 初始化方法
        /// <summary>
        /// Container released by Dispose in the designer part, only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lsvPatient;
        private ColumnHeader columnHeader6;
        private System.Windows.Forms.ListView lsvDetail;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private Panel panel1;
        private Panel panel4;
        private Panel panel3;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button btnQuery;
        private Button btnClose;
        private Label label5;
        private DateTimePicker dtpEnd;
        private DateTimePicker dtpStart;
        private TextBox txtApplyId;
        private TextBox txtInpatientId;
        private CheckBox chkApplyId;
        private CheckBox chkInpatientId;
        private CheckBox chkApplyDate;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;

        private CheckBox chkArea;
        private ctlTextBoxItemSelected ctbiDept;
        public frmItemReturnDetailQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Normalises the date range to one whole day: the start keeps only its date part
        /// (00:00:00) and the end becomes the last second of that day, e.g. 23:59:59.
        /// </summary>
        private void frmItemReturnApplyQuery_Load(object sender, EventArgs e)
        {
            dtpStart.Value = dtpStart.Value.Date;
            dtpEnd.Value = dtpEnd.Value.Date.AddDays(1).AddSeconds(-1);

            // The department lookup is disposed as soon as the table has been fetched. If the
            // table comes back null, ctbiDept gets no columns or data source, so the ward
            // condition in m_mthRefreshPatient can never be met and the other conditions must be
            // used.
            clsDcl_ArrearageReport DaArr = new clsDcl_ArrearageReport();

            DataTable dtbDept = null;
            DaArr.m_lngGetDclDept(out dtbDept, "");
            DaArr.Dispose();
            if (dtbDept != null)
            {
                // The ID column has width 0, so it is kept for lookup but not shown; name, code
                // and pinyin code remain visible for filtering.
                ctbiDept.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[] { 
                new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr","病区ID",0),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","编码",60),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr","病区名称",120),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",60)
                });
                // ValueMember decides what SelectedValue returns, and m_mthRefreshPatient sends
                // that deptid_chr value to the query as the ward ID.
                ctbiDept.ValueMember = "deptid_chr";
                ctbiDept.DisplayMember = "deptname_vchr";
                ctbiDept.DataSource = dtbDept;

                ctbiDept.IsEnterShow = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region 自定义方法
        /// <summary>
        /// 刷新病人列表
        /// </summary>
        private void m_mthRefreshPatient()
        {
            // Conditions that are unchecked or blank stay as empty strings and are still passed to
            // the query; blnLoad records whether at least one condition was really supplied.
            bool blnLoad = false;

            string strDateStart = "";
            string strDateEnd = "";
            string strAreaID = "";
            string strInpatientId = "";
            string strApplyId = "";

            if (chkApplyDate.Checked)
            {
                // The dates are sent as the pickers' display text, so they follow the custom
                // format "yyyy-MM-dd HH:mm:ss" and not a DateTime value.
                strDateStart = dtpStart.Text.Trim();
                strDateEnd = dtpEnd.Text.Trim();
                blnLoad = true;
            }

            // A ward counts only when the box is checked, a value is selected and the visible text
            // is not blank.
            if (chkArea.Checked && (!string.IsNullOrEmpty(ctbiDept.SelectedValue) && ctbiDept.Text.Trim() != ""))
            {
                strAreaID = ctbiDept.SelectedValue;
                blnLoad = true;
            }
            if (chkInpatientId.Checked && txtInpatientId.Text.Trim() != "")
            {
                strInpatientId = txtInpatientId.Text.Trim();
                blnLoad = true;
            }
            if (chkApplyId.Checked && txtApplyId.Text.Trim() != "")
            {
                strApplyId = txtApplyId.Text.Trim();
                blnLoad = true;
            }
            // With no usable condition, the user gets a message and neither list is touched.
            if (!blnLoad)
            {
                clsMessageBox.Show("请选择查询条件。");
                return;
            }
            // A progress animation plays during the query; the finally block closes it even if the
            // query throws.
            clsBIHPublic.PlayAvi("findFILE.avi", "正在查询数据，请稍候...");
            try
            {
                // Both lists are cleared before querying, so no details remain from a patient of
                // an earlier result.
                lsvPatient.Items.Clear();
                m_mthClearDetail();
                DataTable dtbResult = null;
                clsDcl_Report_StatCollections DaStat = new clsDcl_Report_StatCollections();
                DaStat.m_lngDclItemReturnApplyPatient(strDateStart, strDateEnd, strAreaID, strInpatientId, strApplyId, out dtbResult);
                DaStat.Dispose();
                // A null or empty result leaves the patient list empty without any message.
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    int intCount = dtbResult.Rows.Count;
                    ListViewItem[] lsvItems = new ListViewItem[intCount];
                    for (int i = 0; i < intCount; i++)
                    {
                        DataRow rowItem = dtbResult.Rows[i];
                        lsvItems[i] = new ListViewItem(rowItem["deptname_vchr"].ToString().Trim());
                        lsvItems[i].SubItems.Add(rowItem["code_chr"].ToString().Trim());
                        lsvItems[i].SubItems.Add(rowItem["patientname_vchr"].ToString().Trim());
                        lsvItems[i].SubItems.Add(rowItem["inpatientid_chr"].ToString().Trim());
                        // The whole DataRow is kept in Tag because m_mthRefreshDetail reads
                        // registerid_chr from it.
                        lsvItems[i].Tag = rowItem;
                    }
                    lsvPatient.Items.AddRange(lsvItems);
                }
            }
            finally { clsBIHPublic.CloseAvi(); }
        }

        /// <summary>
        /// 刷新明细
        /// </summary>
        private void m_mthRefreshDetail()
        {
            // Clearing comes first, so the detail list is left empty when the selection is only
            // removed.
            m_mthClearDetail();

            if (lsvPatient.SelectedItems.Count > 0 && lsvPatient.SelectedItems[0].Tag != null)
            {
                clsBIHPublic.PlayAvi("findFILE.avi", "正在加载退费明细，请稍候...");
                try
                {
                    DataRow rowPatient = lsvPatient.SelectedItems[0].Tag as DataRow;
                    DataTable dtbDetails = null;
                    DataTable dtbLog = null;
                    clsDcl_Report_StatCollections DaStat = new clsDcl_Report_StatCollections();
                    // The selected patient row's registerid_chr is the key for both the detail
                    // table and the log table.
                    DaStat.m_lngGetDclItemReturnDetailByApplyId(rowPatient["registerid_chr"].ToString().Trim(), out dtbDetails, out dtbLog);
                    DaStat.Dispose();
                    if (dtbDetails != null && dtbDetails.Rows.Count > 0)
                    {
                        // Maps each applyid_chr to its single ListViewGroup; the header is built
                        // only the first time an ID is met, and later rows join the same group.
                        Dictionary<string, ListViewGroup> groups = new Dictionary<string, ListViewGroup>();
                        List<ListViewItem> items = new List<ListViewItem>();
                        DataView dvwDetails = dtbDetails.DefaultView;
                        // Sorting by applyid_chr puts the rows of one application next to each
                        // other.
                        dvwDetails.Sort = "applyid_chr";
                        StringBuilder sbrLog = new StringBuilder(64);
                        foreach (DataRowView item in dvwDetails)
                        {
                            // The buffer is reset on every row but filled only when a new group's
                            // header is built.
                            sbrLog.Clear();
                            string strApplyId = item["applyid_chr"].ToString().Trim();
                            if (!groups.ContainsKey(strApplyId))
                            {
                                string strLevel = "";
                                // needcomfirmtimes_int "1" or "2" picks the one- or two-review
                                // label; any other value gives "未知".
                                if (item["needcomfirmtimes_int"].ToString().Trim() == "1")
                                    strLevel = "需要通过一审";
                                else if (item["needcomfirmtimes_int"].ToString().Trim() == "2")
                                    strLevel = "需要通过二审";
                                else
                                    strLevel = "未知";
                                string strState = "";

                                // Completed reviews take precedence. Otherwise, when type_int is
                                // "2", medconfirm_int "0" means pharmacy pending, "-1" means
                                // pharmacy rejected, and any other value falls to audit pending;
                                // all other types show audit pending.
                                if (item["havecomfirmtimes_int"].ToString().Trim() == "1")
                                    strState = "稽查科已完成一审";
                                else if (item["havecomfirmtimes_int"].ToString().Trim() == "2")
                                    strState = "稽查科已完成二审";
                                else if (item["type_int"].ToString().Trim() == "2")
                                {
                                    if (item["medconfirm_int"].ToString().Trim() == "0")
                                        strState = "药房审核中";
                                    else if (item["medconfirm_int"].ToString().Trim() == "-1")
                                        strState = "药房不通过";
                                    else
                                        strState = "稽查科审核中";
                                }
                                else
                                    strState = "稽查科审核中";

                                // Each log row of this application, in operdate_dat order, adds a
                                // stage and its result, separated by commas. For example, rows (1,
                                // 1) then (2, -1) give "一审通过,二审不通过". A stage code or result
                                // outside the mapped values adds nothing for that part.
                                if (dtbLog != null)
                                {
                                    DataView dvwLog = dtbLog.DefaultView;
                                    // The filter is set again for every new group because it stays
                                    // on the shared default view of dtbLog.
                                    dvwLog.RowFilter = "applyid_chr='" + strApplyId + "'";
                                    dvwLog.Sort = "operdate_dat";
                                    foreach (DataRowView itemLog in dvwLog)
                                    {
                                        if (sbrLog.Length > 0)
                                            sbrLog.Append(",");
                                        string strComfirm = itemLog["comfirmtimes_int"].ToString().Trim();
                                        if (strComfirm == "1")
                                            sbrLog.Append("一审");
                                        else if (strComfirm == "2")
                                            sbrLog.Append("二审");
                                        else if (strComfirm == "-1")
                                            sbrLog.Append("药房审核");
                                        string strResult = itemLog["result_int"].ToString().Trim();
                                        if (strResult == "-1")
                                            sbrLog.Append("不通过");
                                        else if (strResult == "1")
                                            sbrLog.Append("通过");
                                    }
                                }
                                // "未知" is shown when there is no log or no matching log row.
                                if (sbrLog.Length == 0)
                                    sbrLog.Append("未知");
                                // Sums returntotalmny over every row of the table with this
                                // applyid_chr, not only the current row. For example, rows of
                                // 10.5, 20 and 4.25 show "34.75".
                                decimal decTotal = clsCommon.ConvertObjToDecimal(dtbDetails.Compute("sum(returntotalmny)", "applyid_chr='" + strApplyId + "'"));
                                ListViewGroup lsvGroup = new ListViewGroup();
                                lsvGroup.Header = "退费单号：" + strApplyId
                                                            + "     退费总金额:" + decTotal.ToString("0.00")
                                                            + "     级别:" + strLevel
                                                            + "     状态：" + strState
                                                            + "     审核结果：" + sbrLog.ToString();
                                lsvGroup.HeaderAlignment = HorizontalAlignment.Center;

                                groups.Add(strApplyId, lsvGroup);
                            }
                            // The empty first text fills the hidden zero-width first column. The
                            // sub-items below must keep the column order: therapy name, charge
                            // item, price, quantity, total, applicant, time, executing department.
                            ListViewItem lsvItem = new ListViewItem("", groups[strApplyId]);
                            // When ordername is blank, the charge item name also appears in the
                            // therapy-name column.
                            string strOrderName = item["ordername"].ToString().Trim();
                            if (strOrderName == "")
                                strOrderName = item["chargeitemname_chr"].ToString().Trim();
                            lsvItem.SubItems.Add(strOrderName);
                            lsvItem.SubItems.Add(item["chargeitemname_chr"].ToString().Trim());
                            decimal decPrice = clsCommon.ConvertObjToDecimal(item["unitprice_dec"].ToString().Trim());
                            decimal decLeaveCount = clsCommon.ConvertObjToDecimal(item["returnamount_dec"].ToString().Trim());
                            lsvItem.SubItems.Add(decPrice.ToString());
                            // The quantity is shown with its unit appended, e.g. "2" followed by
                            // the unit_vchr text.
                            lsvItem.SubItems.Add(decLeaveCount.ToString() + item["unit_vchr"].ToString().Trim());
                            decimal decTotalMny = clsCommon.ConvertObjToDecimal(item["returntotalmny"].ToString().Trim());
                            lsvItem.SubItems.Add(decTotalMny.ToString("0.00"));
                            lsvItem.SubItems.Add(item["applyempname_vchr"].ToString().Trim());
                            lsvItem.SubItems.Add(item["operdate_dat"].ToString().Trim());
                            lsvItem.SubItems.Add(item["execdeptname_vchr"].ToString().Trim());
                            lsvItem.Tag = item;
                            items.Add(lsvItem);

                        }
                        // The groups are added to lsvDetail before the items, so the items are
                        // shown under the headers they already reference.
                        if (groups.Values.Count > 0)
                        {
                            ListViewGroup[] groupsTemp = new ListViewGroup[groups.Values.Count];
                            groups.Values.CopyTo(groupsTemp, 0);
                            lsvDetail.Groups.AddRange(groupsTemp);
                        }
                        if (items.Count > 0)
                            lsvDetail.Items.AddRange(items.ToArray());
                    }
                }
                finally { clsBIHPublic.CloseAvi(); }
            }
        }

        /// <summary>
        /// Groups must be cleared together with items, or the headers of the previous patient would
        /// remain.
        /// </summary>
        private void m_mthClearDetail()
        {
            lsvDetail.Groups.Clear();
            lsvDetail.Items.Clear();
        }
        #endregion
        #region 事件
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            m_mthRefreshPatient();
        }

        private void lsvPatient_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Called on both selection and deselection; the detail method handles the empty case.
            m_mthRefreshDetail();
        }

        private void chkApplyDate_CheckedChanged(object sender, EventArgs e)
        {
            // Only the enabled state changes; m_mthRefreshPatient reads the checkbox, not the
            // enabled state, when deciding.
            dtpStart.Enabled = chkApplyDate.Checked;
            dtpEnd.Enabled = chkApplyDate.Checked;
        }

        private void chkInpatientId_CheckedChanged(object sender, EventArgs e)
        {
            txtInpatientId.Enabled = chkInpatientId.Checked;
        }

        private void chkApplyId_CheckedChanged(object sender, EventArgs e)
        {
            txtApplyId.Enabled = chkApplyId.Checked;
        }

        // khoi tao default selected button
        private void frmItemReturnDetailQuery_Shown(object sender, EventArgs e)
        {
            // The focus is set in Shown instead of Load because a control cannot take focus before
            // the form is visible; with the focus on the query button, Enter starts a query at
            // once.
            btnQuery.Focus();
        }
        #endregion
    }
}
