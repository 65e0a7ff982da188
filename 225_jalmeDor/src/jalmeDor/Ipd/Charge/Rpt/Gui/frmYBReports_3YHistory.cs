/*
 * Runs a window for historical medical-insurance reports: the user picks a report type, sets the
 * department, date range and insurance filters, and then queries, exports or prints the result in
 * a DataWindow. Choosing a report type loads its DataWindow object and enables or disables the
 * quota controls. The two insurance pop-up lists keep the codes of their checked items in their
 * buttons' Tag. A query runs through a BackgroundWorker, which hands the controller's m_mthQuery
 * back to the UI thread. The controller is created in CreateController and given this form, and it
 * must exist before Load runs, because Load calls m_objController.m_mthInit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// 医保相关报表
    /// 未结算->医保信息->医保相关报表->“医保相关报表(历史)”；YBReports_3Y_History
    /// 报表菜单：
    /// 2、医保病人住院费用超支统计表(转科合并)
    /// 4、出院医保病人费用明细表(转科已分摊)
    /// 控件信息：
    /// 1、DataWindow：m_dwControl
    /// 2、生成按钮：m_cmdQuery
    /// 3、导出按钮：m_cmdExport
    /// 4、医保类型：m_cmdYBType
    /// 医保类型For报表(8)：m_cmdYBDistict
    /// 5、统计科室：m_txtDept
    /// 6、四倍定额：txtRationMny
    /// 7、保存四倍定额：cmdSaveRation
    /// 8、病人统计开始时间：m_dtpOverDataFrom
    /// 9、病人统计结束时间：m_dtpOverDateTo
    /// 10、报表类型：m_cboReportType
    /// 控件结束
    /// </summary>
    public class frmYBReports_3YHistory : frmMDI_Child_Base
    {
        /// <summary>
        /// The report types offered in m_cboReportType. The combo holds these objects themselves,
        /// so SelectedItem can be cast back to clsYBReportType.
        /// </summary>
        private List<clsYBReportType> m_lstReportType;

        /// <summary>
        /// Created in CreateController and handed this form through Set_GUI_Apperance. It holds the
        /// scope, the insurance code and the query result message used by this form.
        /// </summary>
        private clsCtl_YBReports3YHistory m_objController;
        /// <summary>
        /// Null until m_cboReportType first changes selection. While it is null, m_cmdQuery_Click
        /// shows a prompt and does not start the query.
        /// </summary>
        internal clsYBReportType m_objCurrentReportType = null;
        /// <summary>
        /// Created once in Load and reused for every query. RunWorkerCompleted hides it again,
        /// whether the query succeeded or failed.
        /// </summary>
        internal frmProgressBar m_frmProgressBar;

        /// <summary>
        /// Its Tag carries the department key that cmdSaveRation_Click passes to
        /// m_mthSaveDeptRation. Saving is refused while Tag is null.
        /// </summary>
        internal System.Windows.Forms.TextBox txtRationMny;
        private System.Windows.Forms.Label label3;
        private PinkieControls.ButtonXP cmdSaveRation;
        private System.Windows.Forms.ComboBox m_cboReportType;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// A check box labelled for department sorting. It is shown only when the patient fee
        /// detail report is selected.
        /// </summary>
        internal System.Windows.Forms.CheckBox m_cboDept;
        private System.Windows.Forms.Label m_lblCondition;
        private System.Windows.Forms.Panel pnlReportType;
        internal System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label label1;
        internal Sybase.DataWindow.DataWindowControl m_dwControl;
        private System.Windows.Forms.ColumnHeader colYBType;
        private System.Windows.Forms.SaveFileDialog m_sfdSave;
        private System.ComponentModel.BackgroundWorker m_bgwQuery;
        /// <summary>
        /// Check-box list of insurance kinds. Each item's Tag is the string code collected when the
        /// list loses focus.
        /// </summary>
        internal System.Windows.Forms.ListView m_lsvYBType;
        private System.Windows.Forms.Panel pnlFill;
        /// <summary>
        /// Second check-box list of insurance types. It is handled the same way as m_lsvYBType, but
        /// it pops up on the other side of its button.
        /// </summary>
        internal System.Windows.Forms.ListView m_lsvYBDistict;
        private System.Windows.Forms.ColumnHeader colYBDistict;
        private System.Windows.Forms.Label m_lblYBType;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtDept;
        internal PinkieControls.ButtonXP m_cmdYBDistict;
        private PinkieControls.ButtonXP m_cmdExit;
        private PinkieControls.ButtonXP m_cmdPrint;
        private System.Windows.Forms.Panel pnlButton;
        private PinkieControls.ButtonXP m_cmdExport;
        private PinkieControls.ButtonXP m_cmdQuery;
        private System.Windows.Forms.Label m_lblYBDistict;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel m_pnlYBOutPatientOverspend;
        internal PinkieControls.ButtonXP m_cmdYBType;
        internal System.Windows.Forms.DateTimePicker m_dtpOverDataFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton m_rdbYBChargeDate;
        internal System.Windows.Forms.RadioButton m_rdbOutDate;
        internal System.Windows.Forms.DateTimePicker m_dtpOverDateTo;
        private System.Windows.Forms.Label label5;
        private System.ComponentModel.IContainer components = null;

        public frmYBReports_3YHistory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the controller and hands it this form before the base class continues its own
        /// controller setup.
        /// </summary>
        public override void CreateController()
        {
            m_objController = new clsCtl_YBReports3YHistory();

            m_objController.Set_GUI_Apperance(this);

            base.CreateController();
        }

        /// <summary>
        /// The order of steps matters here. The report types must be in m_cboReportType before
        /// SelectedIndex is set to 0: on an empty combo that assignment throws
        /// ArgumentOutOfRangeException. The assignment also raises SelectedIndexChanged, which
        /// needs a selected item.
        /// </summary>
        private void frmYBReports_3YHistory_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;

            m_mthInitReportType();

            // Index 0 is "全部", the first of the three statistic types added by the designer.
            this.cboType.SelectedIndex = 0;
            this.m_objController.m_mthInit();
            this.m_dwControl.Dock = DockStyle.Fill;
            // This raises m_cboReportType_SelectedIndexChanged, so the merged-transfer report
            // becomes current and its DataWindow object is loaded before the user does anything.
            this.m_cboReportType.SelectedIndex = 0;

            // 加载进度条
            if (m_frmProgressBar == null)
            {
                m_frmProgressBar = new frmProgressBar();
            }
        }

        /// <summary>
        /// 初始化报表类型
        /// </summary>
        private void m_mthInitReportType()
        {
            // Builds the two report entries in a fixed order. Index 0 is the merged-transfer
            // overspend report and index 1 the patient fee detail report.
            this.m_lstReportType = new List<clsYBReportType>();
            clsYBReportType objItem = new clsYBReportType();

            objItem = new clsYBReportType();
            objItem.m_strReportName = "医保普通住院超支统计(合并转科)";
            objItem.m_enuReportType = enuYBReportType.m_c合并转科统计;
            this.m_lstReportType.Add(objItem);

            objItem = new clsYBReportType();
            objItem.m_strReportName = "出院医保病人费用明细表(转科已分摊)";
            objItem.m_enuReportType = enuYBReportType.m_cYB病人费用明细;
            this.m_lstReportType.Add(objItem);

            if (m_lstReportType.Count > 0)
            {
                this.m_cboReportType.Items.AddRange(m_lstReportType.ToArray());
            }
        }

        /// <summary>
        /// 根据报表类型查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // Scope 1 is set by m_mthShow and requires a department. Scope 0, set by m_mthShowAll,
            // skips this check. Text that is only whitespace counts as empty.
            if (m_objController.m_intScope == 1 && string.IsNullOrEmpty(this.m_txtDept.Text.ToString().Trim()))
            {
                MessageBox.Show("请选择统计科室！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (this.m_objCurrentReportType == null)
            {
                MessageBox.Show("请选择报表类型！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // RunWorkerAsync returns at once and m_mthQuery, which reads the form's controls, is
            // run on the UI thread, so this button is only disabled for as long as m_mthShow below
            // takes to return.
            this.m_cmdQuery.Enabled = false;
            this.m_bgwQuery.RunWorkerAsync();

            m_frmProgressBar.m_mthShow("正在生成报表, 请稍后...");
            this.m_cmdQuery.Enabled = true;
        }

        /// <summary>
        /// 设置查询条件的显示与隐藏
        /// </summary>
        /// <param name="p_blnVisible"></param>
        private void m_mthSetConditionVisible(bool p_blnVisible)
        {
            this.m_pnlYBOutPatientOverspend.Visible = p_blnVisible;
        }

        /// <summary>
        /// 设置相应的查询条件
        /// </summary>
        /// <param name="p_pnl"></param>
        private void m_mthSetPanel(Panel p_pnl)
        {
            // Brings the panel to the front and docks it to Fill. WinForms lays out docked
            // controls from the back of the z-order to the front, so the front-most Fill panel
            // takes the space left between pnlReportType on the left and pnlButton on the right.
            p_pnl.Visible = true;
            p_pnl.Dock = DockStyle.Fill;
            p_pnl.BringToFront();
        }

        private void m_cboReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo is a DropDownList filled only with clsYBReportType items, so the cast
            // succeeds whenever an item is selected. The switch below needs that non-null
            // selection.
            this.m_objCurrentReportType = this.m_cboReportType.SelectedItem as clsYBReportType;

            this.m_mthSetPanel(this.m_pnlYBOutPatientOverspend);

            switch (this.m_objCurrentReportType.m_enuReportType)
            {
                case enuYBReportType.m_c合并转科统计:  // 合并转科
                    // Checking this button clears m_rdbOutDate in the same panel. That raises
                    // m_rdbOutDate_CheckedChanged, which resets the date label to the insurance
                    // settlement date.
                    this.m_rdbYBChargeDate.Checked = true;
                    // LibraryList is assigned before DataWindowObject so the object name is looked
                    // up in the Ipd.Charge library and not in the previous list.
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("Ipd.Charge");
                    this.m_dwControl.DataWindowObject = "d_bih_yb_ybpatientoverbalnaceunion";
                    // false disables the quota text box, the statistic type combo and the save
                    // button. This report does not use the four-times quota settings.
                    this.m_mthSet(false);  //设置非单病人统计显示控件
                    this.m_cboDept.Visible = false;
                    break;
                case enuYBReportType.m_cYB病人费用明细:  // 无转科
                    this.m_rdbYBChargeDate.Checked = true;
                    this.m_dwControl.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("Ipd.Charge");
                    this.m_dwControl.DataWindowObject = "d_bih_yb_personchargeinfo";   //单病人统计报表
                    // true enables the quota controls for the single-patient detail report.
                    this.m_mthSet(true);  //设置单病人统计显示控件
                    this.m_cboDept.Visible = true;
                    break;
                default:
                    // Any other report type leaves the DataWindow with no object and no library.
                    // The object is cleared before the library list.
                    this.m_dwControl.DataWindowObject = "";
                    this.m_dwControl.LibraryList = "";
                    this.m_mthSet(false);  //设置非单病人统计显示控件
                    break;
            }
        }

        /// <summary>
        /// 设置四倍定额管理
        /// </summary>
        /// <param name="p_blCheck"></param>
        private void m_mthSet(bool p_blCheck)
        {
            // All three quota controls are switched together, so the save button is enabled only
            // when the quota amount and the statistic type can be edited.
            this.txtRationMny.Enabled = p_blCheck;
            this.cboType.Enabled = p_blCheck;
            this.cmdSaveRation.Enabled = p_blCheck;
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 打印
        /// 已修改为打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            // Opens a modal print preview over the DataWindow currently on screen. Whatever the
            // last query loaded is what gets printed.
            frmPrintDialog p_frmPrint = new frmPrintDialog(m_dwControl);

            p_frmPrint.ShowDialog();
        }

        private void m_bgwQuery_DoWork(object sender, DoWorkEventArgs e)
        {
            // Invoke runs m_mthQuery on the UI thread and blocks this worker thread until it
            // returns. Any exception from the query is rethrown here and reaches
            // RunWorkerCompleted as e.Error.
            this.Invoke(new MethodInvoker(m_objController.m_mthQuery));
        }

        private void m_bgwQuery_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The progress bar is hidden before the result is checked, so it closes on both the
            // error path and the success path.
            this.m_frmProgressBar.Visible = false;
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Shown only after a run that threw no exception, and only when the controller left a
            // non-empty message.
            if (!string.IsNullOrEmpty(m_objController.m_strQueryMessage))
            {
                MessageBox.Show(m_objController.m_strQueryMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void m_rdbOutDate_CheckedChanged(object sender, EventArgs e)
        {
            // The label follows the radio choice. Checking m_rdbOutDate means HIS settlement
            // dates, and unchecking it means insurance settlement dates.
            if (m_rdbOutDate.Checked)
            {
                this.m_lblCondition.Text = "HIS结算日期:";
            }
            else
            {
                this.m_lblCondition.Text = "医保结算日期:";
            }
        }

        /// <summary>
        /// 医保超支病人统计使用
        /// </summary>
        /// <param name="p_strYBCode"></param>
        public void m_mthShow(string p_strYBCode)
        {
            // An empty code only triggers a warning. The method still stores the code, sets scope
            // 1 and shows the form.
            if (string.IsNullOrEmpty(p_strYBCode))
            {
                MessageBox.Show("参为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            this.m_objController.m_strYBCode = p_strYBCode;
            // Scope 1 makes m_cmdQuery_Click require a department before querying.
            m_objController.m_intScope = 1;
            this.Show();
        }

        /// <summary>
        /// 医保超支病人统计使用
        /// </summary>
        /// <param name="p_strYBCode"></param>
        public void m_mthShowAll(string p_strYBCode)
        {
            if (string.IsNullOrEmpty(p_strYBCode))
            {
                MessageBox.Show("参为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            this.m_objController.m_strYBCode = p_strYBCode;
            // Scope 0 lets a query run without a department.
            m_objController.m_intScope = 0;
            this.Show();
        }

        #region 导出&选项操作区
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdExport_Click(object sender, EventArgs e)
        {
            this.m_cmdExport.Enabled = false;
            // With no rows nothing is exported, and the button is simply re-enabled.
            if (m_dwControl.RowCount > 0)
            {
                // Two header blocks are written above the data. The first holds the DataWindow's
                // t_title text from cell A1, and the second holds its t_date text from cell B1.
                // Both have a row height of 20 and the end marker "ALL".
                clsVolDatawindowToExcel[] p_ColDwSet = new clsVolDatawindowToExcel[2];
                p_ColDwSet[0] = new clsVolDatawindowToExcel(1);
                p_ColDwSet[0].m_rowheight[0] = 20;
                p_ColDwSet[0].m_title_text[0] = this.m_dwControl.Describe("t_title.text");
                p_ColDwSet[0].m_HorizontalAlignment[0] = "0";
                p_ColDwSet[0].m_firstcommn[0] = "A1";
                p_ColDwSet[0].m_endcommn[0] = "ALL";
                p_ColDwSet[1] = new clsVolDatawindowToExcel(1);
                p_ColDwSet[1].m_rowheight[0] = 20;
                p_ColDwSet[1].m_title_text[0] = this.m_dwControl.Describe("t_date.text");
                p_ColDwSet[1].m_HorizontalAlignment[0] = "L";
                p_ColDwSet[1].m_firstcommn[0] = "B1";
                p_ColDwSet[1].m_endcommn[0] = "ALL";
                clsExcelExporter.m_mthExportToExcel(m_dwControl, p_ColDwSet);
            }
            this.m_cmdExport.Enabled = true;
        }


        /// <summary>
        /// 医保类型选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdYBType_Click(object sender, EventArgs e)
        {
            // Adding the list to the form's Controls moves it out of pnlFill, because a control
            // has only one parent. Its Location is therefore in form-client coordinates, which is
            // why the button position is converted from its parent to the screen and then to the
            // form.
            this.Controls.Add(this.m_lsvYBType);
            Point point = m_cmdYBType.Parent.PointToScreen(m_cmdYBType.Location);
            point = this.PointToClient(point);
            // Places the list to the left of the button. For example, if the button's corner maps
            // to (600, 8), the 215-wide list lands at (385, 8) and its right edge meets the
            // button.
            this.m_lsvYBType.Location = new Point(point.X - m_lsvYBType.Width, point.Y);
            this.m_lsvYBType.Visible = true;
            this.m_lsvYBType.BringToFront();
            // Focus is needed so that clicking anywhere else raises Leave, which hides the list
            // and gathers the checked items.
            this.m_lsvYBType.Focus();
            if (m_lsvYBType.Items.Count > 0)
            {
                // This only highlights the first row. Whether an item counts as chosen depends on
                // its check box, not on the selection.
                this.m_lsvYBType.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// 医保类型失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvYBType_Leave(object sender, EventArgs e)
        {
            // Collects the Tag of each checked item into a string array on m_cmdYBType.Tag, or
            // null when nothing is checked. The item texts are joined with "、" for the label. For
            // example, checking A and B gives "A、B、", which is trimmed to "A、B". With nothing
            // checked, the label text becomes null, which a Label shows as empty.
            this.m_lsvYBType.Visible = false;

            List<string> p_rtnSource = new List<string>();
            string p_strItemValue = null;
            foreach (ListViewItem p_item in this.m_lsvYBType.Items)
            {
                if (p_item.Checked)
                {
                    // An item whose Tag is not a string adds null to the list.
                    string strItem = p_item.Tag as string;
                    p_rtnSource.Add(strItem);
                    p_strItemValue += p_item.Text + "、";
                }
            }

            if (p_rtnSource.Count > 0)
            {
                this.m_cmdYBType.Tag = p_rtnSource.ToArray();
            }
            else
            {
                this.m_cmdYBType.Tag = null;
            }

            if (!string.IsNullOrEmpty(p_strItemValue))
            {
                p_strItemValue = p_strItemValue.Trim().TrimEnd('、');
            }

            this.m_lblYBType.Text = p_strItemValue;
        }

        /// <summary>
        /// 医保类型选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdYBDistict_Click(object sender, EventArgs e)
        {
            this.Controls.Add(this.m_lsvYBDistict);
            Point point = m_cmdYBDistict.Parent.PointToScreen(m_cmdYBDistict.Location);
            point = this.PointToClient(point);
            // Unlike the insurance kind list, this list opens to the right of its button, offset
            // by the button's width.
            this.m_lsvYBDistict.Location = new Point(point.X + m_cmdYBDistict.Width, point.Y);
            this.m_lsvYBDistict.Visible = true;
            this.m_lsvYBDistict.BringToFront();
            this.m_lsvYBDistict.Focus();
            if (m_lsvYBDistict.Items.Count > 0)
            {
                this.m_lsvYBDistict.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// 医保类型失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvYBDistict_Leave(object sender, EventArgs e)
        {
            // Same collection steps as m_lsvYBType_Leave. The result goes into m_cmdYBDistict.Tag
            // and m_lblYBDistict.
            this.m_lsvYBDistict.Visible = false;

            List<string> p_rtnSource = new List<string>();
            string p_strItemValue = null;
            foreach (ListViewItem p_item in this.m_lsvYBDistict.Items)
            {
                if (p_item.Checked)
                {
                    string strItem = p_item.Tag as string;
                    p_rtnSource.Add(strItem);
                    p_strItemValue += p_item.Text + "、";
                }
            }

            if (p_rtnSource.Count > 0)
            {
                this.m_cmdYBDistict.Tag = p_rtnSource.ToArray();
            }
            else
            {
                this.m_cmdYBDistict.Tag = null;
            }

            if (!string.IsNullOrEmpty(p_strItemValue))
            {
                p_strItemValue = p_strItemValue.Trim().TrimEnd('、');
            }

            this.m_lblYBDistict.Text = p_strItemValue;
        }

        /// <summary>
        /// 设置列表列表全选或全不选
        /// </summary>
        internal void m_mthResetListView(ListView p_lvi, bool p_blnIsChecked)
        {
            // A null list, or a list with no items, is left untouched.
            if (p_lvi != null && p_lvi.Items.Count > 0)
            {
                foreach (ListViewItem p_subli in p_lvi.Items)
                {
                    p_subli.Checked = p_blnIsChecked;
                }
            }
        }

        /// <summary>
        /// 将医保类型赋为空
        /// </summary>
        internal void m_mthClearYBCondition()
        {
            // Unchecks both lists and clears both Tags, so no insurance filter is left. The kind
            // label returns to "全部" and the type label is blanked.
            this.m_mthResetListView(this.m_lsvYBType, false);
            this.m_mthResetListView(this.m_lsvYBDistict, false);
            this.m_cmdYBType.Tag = null;
            this.m_cmdYBDistict.Tag = null;

            this.m_lblYBType.Text = "全部";
            this.m_lblYBDistict.Text = "";
        }

        #endregion

        #region 观察&四倍定额控制区
        /// <summary>
        /// 科室改变查询科室的四倍定额
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void m_txtDept_ItemSelectedChanged(object s, jalmeDor.Base.Control.clsItemDataEventArg e)
        {
            // An empty SelectedValue means no department, so the quota lookup is skipped.
            if (this.m_txtDept.SelectedValue.Length > 0)
            {
                m_objController.m_mthGetDeptRation(this.m_txtDept.SelectedValue.ToString());
            }
        }

        private void cmdSaveRation_Click(object sender, EventArgs e)
        {
            if (this.txtRationMny.Tag == null)
            {
                MessageBox.Show("请选择科室！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string strRationMny = this.txtRationMny.Text.ToString().Trim();
            // Uses Visual Basic's IsNumeric to check the trimmed text. The same trimmed text is
            // then passed on for saving.
            if (!Microsoft.VisualBasic.Information.IsNumeric(strRationMny))
            {
                MessageBox.Show("请输入有效的数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            m_objController.m_mthSaveDeptRation(this.txtRationMny.Tag.ToString(), this.txtRationMny.Text.Trim());
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Designer-built layout. The condition panel and both insurance lists start hidden until
        /// code shows them. cboType gets its three fixed statistic types, and the worker's DoWork
        /// and RunWorkerCompleted handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.m_cmdExit = new PinkieControls.ButtonXP();
            this.m_cmdPrint = new PinkieControls.ButtonXP();
            this.m_cmdExport = new PinkieControls.ButtonXP();
            this.m_cmdQuery = new PinkieControls.ButtonXP();
            this.m_pnlYBOutPatientOverspend = new System.Windows.Forms.Panel();
            this.m_lblYBDistict = new System.Windows.Forms.Label();
            this.m_lblYBType = new System.Windows.Forms.Label();
            this.m_txtDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_cmdYBDistict = new PinkieControls.ButtonXP();
            this.m_cmdYBType = new PinkieControls.ButtonXP();
            this.m_dtpOverDataFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.m_rdbYBChargeDate = new System.Windows.Forms.RadioButton();
            this.m_rdbOutDate = new System.Windows.Forms.RadioButton();
            this.m_dtpOverDateTo = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.m_lblCondition = new System.Windows.Forms.Label();
            this.pnlReportType = new System.Windows.Forms.Panel();
            this.m_cboDept = new System.Windows.Forms.CheckBox();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRationMny = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdSaveRation = new PinkieControls.ButtonXP();
            this.m_cboReportType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.m_lsvYBDistict = new System.Windows.Forms.ListView();
            this.colYBDistict = new System.Windows.Forms.ColumnHeader();
            this.m_lsvYBType = new System.Windows.Forms.ListView();
            this.colYBType = new System.Windows.Forms.ColumnHeader();
            this.m_dwControl = new Sybase.DataWindow.DataWindowControl();
            this.m_bgwQuery = new System.ComponentModel.BackgroundWorker();
            this.m_sfdSave = new System.Windows.Forms.SaveFileDialog();
            this.pnlTop.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.m_pnlYBOutPatientOverspend.SuspendLayout();
            this.pnlReportType.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlButton);
            this.pnlTop.Controls.Add(this.m_pnlYBOutPatientOverspend);
            this.pnlTop.Controls.Add(this.pnlReportType);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1001, 96);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlButton
            // 
            this.pnlButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButton.Controls.Add(this.m_cmdExit);
            this.pnlButton.Controls.Add(this.m_cmdPrint);
            this.pnlButton.Controls.Add(this.m_cmdExport);
            this.pnlButton.Controls.Add(this.m_cmdQuery);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButton.Location = new System.Drawing.Point(822, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(179, 96);
            this.pnlButton.TabIndex = 2;
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdExit.DefaultScheme = true;
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExit.Hint = "";
            this.m_cmdExit.Location = new System.Drawing.Point(95, 47);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExit.Size = new System.Drawing.Size(76, 37);
            this.m_cmdExit.TabIndex = 2;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdPrint.DefaultScheme = true;
            this.m_cmdPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdPrint.Hint = "";
            this.m_cmdPrint.Location = new System.Drawing.Point(95, 4);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPrint.Size = new System.Drawing.Size(76, 37);
            this.m_cmdPrint.TabIndex = 1;
            this.m_cmdPrint.Text = "打印";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_cmdExport
            // 
            this.m_cmdExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdExport.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdExport.DefaultScheme = true;
            this.m_cmdExport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExport.Hint = "";
            this.m_cmdExport.Location = new System.Drawing.Point(10, 47);
            this.m_cmdExport.Name = "m_cmdExport";
            this.m_cmdExport.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExport.Size = new System.Drawing.Size(76, 37);
            this.m_cmdExport.TabIndex = 0;
            this.m_cmdExport.Text = "导出";
            this.m_cmdExport.Click += new System.EventHandler(this.m_cmdExport_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdQuery.DefaultScheme = true;
            this.m_cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdQuery.Hint = "";
            this.m_cmdQuery.Location = new System.Drawing.Point(10, 4);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdQuery.Size = new System.Drawing.Size(76, 37);
            this.m_cmdQuery.TabIndex = 0;
            this.m_cmdQuery.Text = "查询";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_pnlYBOutPatientOverspend
            // 
            this.m_pnlYBOutPatientOverspend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_lblYBDistict);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_lblYBType);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_txtDept);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_cmdYBDistict);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_cmdYBType);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_dtpOverDataFrom);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.label2);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_rdbYBChargeDate);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_rdbOutDate);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_dtpOverDateTo);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.label5);
            this.m_pnlYBOutPatientOverspend.Controls.Add(this.m_lblCondition);
            this.m_pnlYBOutPatientOverspend.Location = new System.Drawing.Point(284, 3);
            this.m_pnlYBOutPatientOverspend.Name = "m_pnlYBOutPatientOverspend";
            this.m_pnlYBOutPatientOverspend.Size = new System.Drawing.Size(460, 89);
            this.m_pnlYBOutPatientOverspend.TabIndex = 1;
            this.m_pnlYBOutPatientOverspend.Visible = false;
            // 
            // m_lblYBDistict
            // 
            this.m_lblYBDistict.AutoSize = true;
            this.m_lblYBDistict.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblYBDistict.ForeColor = System.Drawing.Color.Red;
            this.m_lblYBDistict.Location = new System.Drawing.Point(429, 54);
            this.m_lblYBDistict.Name = "m_lblYBDistict";
            this.m_lblYBDistict.Size = new System.Drawing.Size(29, 12);
            this.m_lblYBDistict.TabIndex = 9;
            this.m_lblYBDistict.Text = "全部";
            // 
            // m_lblYBType
            // 
            this.m_lblYBType.AutoSize = true;
            this.m_lblYBType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblYBType.ForeColor = System.Drawing.Color.Red;
            this.m_lblYBType.Location = new System.Drawing.Point(429, 16);
            this.m_lblYBType.Name = "m_lblYBType";
            this.m_lblYBType.Size = new System.Drawing.Size(29, 12);
            this.m_lblYBType.TabIndex = 9;
            this.m_lblYBType.Text = "全部";
            // 
            // m_txtDept
            // 
            this.m_txtDept.Location = new System.Drawing.Point(97, 5);
            this.m_txtDept.Name = "m_txtDept";
            this.m_txtDept.Size = new System.Drawing.Size(228, 23);
            this.m_txtDept.TabIndex = 0;
            this.m_txtDept.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(this.m_txtDept_ItemSelectedChanged);
            // 
            // m_cmdYBDistict
            // 
            this.m_cmdYBDistict.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdYBDistict.DefaultScheme = true;
            this.m_cmdYBDistict.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdYBDistict.Hint = "";
            this.m_cmdYBDistict.Location = new System.Drawing.Point(353, 44);
            this.m_cmdYBDistict.Name = "m_cmdYBDistict";
            this.m_cmdYBDistict.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdYBDistict.Size = new System.Drawing.Size(75, 33);
            this.m_cmdYBDistict.TabIndex = 0;
            this.m_cmdYBDistict.Text = "医保类型";
            this.m_cmdYBDistict.Click += new System.EventHandler(this.m_cmdYBDistict_Click);
            // 
            // m_cmdYBType
            // 
            this.m_cmdYBType.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_cmdYBType.DefaultScheme = true;
            this.m_cmdYBType.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdYBType.Hint = "";
            this.m_cmdYBType.Location = new System.Drawing.Point(353, 5);
            this.m_cmdYBType.Name = "m_cmdYBType";
            this.m_cmdYBType.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdYBType.Size = new System.Drawing.Size(75, 33);
            this.m_cmdYBType.TabIndex = 0;
            this.m_cmdYBType.Text = "医保种类";
            this.m_cmdYBType.Click += new System.EventHandler(this.m_cmdYBType_Click);
            // 
            // m_dtpOverDataFrom
            // 
            this.m_dtpOverDataFrom.CustomFormat = "yyyy-MM-dd";
            this.m_dtpOverDataFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpOverDataFrom.Location = new System.Drawing.Point(115, 57);
            this.m_dtpOverDataFrom.Name = "m_dtpOverDataFrom";
            this.m_dtpOverDataFrom.Size = new System.Drawing.Size(96, 23);
            this.m_dtpOverDataFrom.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "统计科室:";
            // 
            // m_rdbYBChargeDate
            // 
            this.m_rdbYBChargeDate.AutoSize = true;
            this.m_rdbYBChargeDate.Checked = true;
            this.m_rdbYBChargeDate.Location = new System.Drawing.Point(202, 35);
            this.m_rdbYBChargeDate.Name = "m_rdbYBChargeDate";
            this.m_rdbYBChargeDate.Size = new System.Drawing.Size(123, 18);
            this.m_rdbYBChargeDate.TabIndex = 8;
            this.m_rdbYBChargeDate.TabStop = true;
            this.m_rdbYBChargeDate.Text = "按医保结算日期";
            this.m_rdbYBChargeDate.UseVisualStyleBackColor = true;
            // 
            // m_rdbOutDate
            // 
            this.m_rdbOutDate.AutoSize = true;
            this.m_rdbOutDate.Location = new System.Drawing.Point(19, 35);
            this.m_rdbOutDate.Name = "m_rdbOutDate";
            this.m_rdbOutDate.Size = new System.Drawing.Size(116, 18);
            this.m_rdbOutDate.TabIndex = 8;
            this.m_rdbOutDate.Text = "按HIS结算日期";
            this.m_rdbOutDate.UseVisualStyleBackColor = true;
            this.m_rdbOutDate.CheckedChanged += new System.EventHandler(this.m_rdbOutDate_CheckedChanged);
            // 
            // m_dtpOverDateTo
            // 
            this.m_dtpOverDateTo.CustomFormat = "yyyy-MM-dd";
            this.m_dtpOverDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpOverDateTo.Location = new System.Drawing.Point(229, 57);
            this.m_dtpOverDateTo.Name = "m_dtpOverDateTo";
            this.m_dtpOverDateTo.Size = new System.Drawing.Size(96, 23);
            this.m_dtpOverDateTo.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(203, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = " 到 ";
            // 
            // m_lblCondition
            // 
            this.m_lblCondition.AutoSize = true;
            this.m_lblCondition.Location = new System.Drawing.Point(16, 62);
            this.m_lblCondition.Name = "m_lblCondition";
            this.m_lblCondition.Size = new System.Drawing.Size(98, 14);
            this.m_lblCondition.TabIndex = 7;
            this.m_lblCondition.Text = "医保结算日期:";
            this.m_lblCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlReportType
            // 
            this.pnlReportType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlReportType.Controls.Add(this.m_cboDept);
            this.pnlReportType.Controls.Add(this.cboType);
            this.pnlReportType.Controls.Add(this.label4);
            this.pnlReportType.Controls.Add(this.txtRationMny);
            this.pnlReportType.Controls.Add(this.label3);
            this.pnlReportType.Controls.Add(this.cmdSaveRation);
            this.pnlReportType.Controls.Add(this.m_cboReportType);
            this.pnlReportType.Controls.Add(this.label1);
            this.pnlReportType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlReportType.Location = new System.Drawing.Point(0, 0);
            this.pnlReportType.Name = "pnlReportType";
            this.pnlReportType.Size = new System.Drawing.Size(281, 96);
            this.pnlReportType.TabIndex = 0;
            // 
            // m_cboDept
            // 
            this.m_cboDept.AutoSize = true;
            this.m_cboDept.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboDept.Location = new System.Drawing.Point(211, 70);
            this.m_cboDept.Name = "m_cboDept";
            this.m_cboDept.Size = new System.Drawing.Size(72, 16);
            this.m_cboDept.TabIndex = 7;
            this.m_cboDept.Text = "科室排序";
            this.m_cboDept.UseVisualStyleBackColor = true;
            this.m_cboDept.Visible = false;
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange(new object[] {
            "全部",
            "超四倍定额",
            "非超四倍定额"});
            this.cboType.Location = new System.Drawing.Point(75, 67);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(129, 22);
            this.cboType.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "统计类型:";
            // 
            // txtRationMny
            // 
            this.txtRationMny.Location = new System.Drawing.Point(75, 40);
            this.txtRationMny.Name = "txtRationMny";
            this.txtRationMny.Size = new System.Drawing.Size(129, 23);
            this.txtRationMny.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "四倍定额:";
            // 
            // cmdSaveRation
            // 
            this.cmdSaveRation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSaveRation.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.cmdSaveRation.DefaultScheme = true;
            this.cmdSaveRation.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdSaveRation.Hint = "";
            this.cmdSaveRation.Location = new System.Drawing.Point(210, 38);
            this.cmdSaveRation.Name = "cmdSaveRation";
            this.cmdSaveRation.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.cmdSaveRation.Size = new System.Drawing.Size(67, 28);
            this.cmdSaveRation.TabIndex = 1;
            this.cmdSaveRation.Text = "保存";
            this.cmdSaveRation.Visible = false;
            this.cmdSaveRation.Click += new System.EventHandler(this.cmdSaveRation_Click);
            // 
            // m_cboReportType
            // 
            this.m_cboReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboReportType.FormattingEnabled = true;
            this.m_cboReportType.Location = new System.Drawing.Point(75, 12);
            this.m_cboReportType.Name = "m_cboReportType";
            this.m_cboReportType.Size = new System.Drawing.Size(201, 22);
            this.m_cboReportType.TabIndex = 0;
            this.m_cboReportType.SelectedIndexChanged += new System.EventHandler(this.m_cboReportType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "报表类型:";
            // 
            // pnlFill
            // 
            this.pnlFill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFill.Controls.Add(this.m_lsvYBDistict);
            this.pnlFill.Controls.Add(this.m_lsvYBType);
            this.pnlFill.Controls.Add(this.m_dwControl);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 96);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(1001, 340);
            this.pnlFill.TabIndex = 1;
            // 
            // m_lsvYBDistict
            // 
            this.m_lsvYBDistict.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_lsvYBDistict.CheckBoxes = true;
            this.m_lsvYBDistict.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colYBDistict});
            this.m_lsvYBDistict.Location = new System.Drawing.Point(587, 16);
            this.m_lsvYBDistict.MultiSelect = false;
            this.m_lsvYBDistict.Name = "m_lsvYBDistict";
            this.m_lsvYBDistict.Size = new System.Drawing.Size(215, 157);
            this.m_lsvYBDistict.TabIndex = 3;
            this.m_lsvYBDistict.UseCompatibleStateImageBehavior = false;
            this.m_lsvYBDistict.View = System.Windows.Forms.View.Details;
            this.m_lsvYBDistict.Visible = false;
            this.m_lsvYBDistict.Leave += new System.EventHandler(this.m_lsvYBDistict_Leave);
            // 
            // colYBDistict
            // 
            this.colYBDistict.Text = "医保类型";
            this.colYBDistict.Width = 180;
            // 
            // m_lsvYBType
            // 
            this.m_lsvYBType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_lsvYBType.CheckBoxes = true;
            this.m_lsvYBType.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colYBType});
            this.m_lsvYBType.Location = new System.Drawing.Point(356, 16);
            this.m_lsvYBType.MultiSelect = false;
            this.m_lsvYBType.Name = "m_lsvYBType";
            this.m_lsvYBType.Size = new System.Drawing.Size(215, 157);
            this.m_lsvYBType.TabIndex = 3;
            this.m_lsvYBType.UseCompatibleStateImageBehavior = false;
            this.m_lsvYBType.View = System.Windows.Forms.View.Details;
            this.m_lsvYBType.Visible = false;
            this.m_lsvYBType.Leave += new System.EventHandler(this.m_lsvYBType_Leave);
            // 
            // colYBType
            // 
            this.colYBType.Text = "医保种类";
            this.colYBType.Width = 180;
            // 
            // m_dwControl
            // 
            this.m_dwControl.DataWindowObject = "";
            this.m_dwControl.LibraryList = "";
            this.m_dwControl.Location = new System.Drawing.Point(19, 126);
            this.m_dwControl.Name = "m_dwControl";
            this.m_dwControl.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.m_dwControl.Size = new System.Drawing.Size(293, 183);
            this.m_dwControl.TabIndex = 0;
            this.m_dwControl.Text = "dataWindowControl1";
            // 
            // m_bgwQuery
            // 
            this.m_bgwQuery.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwQuery_DoWork);
            this.m_bgwQuery.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgwQuery_RunWorkerCompleted);
            // 
            // m_sfdSave
            // 
            this.m_sfdSave.DefaultExt = "xls";
            this.m_sfdSave.Filter = "excel文件|*.xls";
            // 
            // frmYBReports_3YHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1001, 436);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmYBReports_3YHistory";
            this.Text = "医保相关报表历史查询";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmYBReports_3YHistory_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.m_pnlYBOutPatientOverspend.ResumeLayout(false);
            this.m_pnlYBOutPatientOverspend.PerformLayout();
            this.pnlReportType.ResumeLayout(false);
            this.pnlReportType.PerformLayout();
            this.pnlFill.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
