/*
 * Builds the medical-insurance report window: a fixed list of six report types fills the
 * report-type combo, and each selection binds the DataWindow to a report object and enables or
 * disables the ration and statistics-type inputs. Query runs the controller's query through a
 * BackgroundWorker that marshals the work back to the UI thread, while a shared progress form is
 * shown and then hidden on completion. Two checkable list views pop up beside their buttons and,
 * when they lose focus, store the chosen tags on the button's Tag for the controller to read.
 * m_intScope, set by m_mthShow or m_mthShowAll, decides whether a department must be picked before
 * querying.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public partial class frmYBReports : frmMDI_Child_Base
    {
        /// <summary>
        /// Report types offered in the combo, filled once by m_mthInitReportType.
        /// </summary>
        List<clsYBReportType> m_lstReportType;
        /// <summary>
        /// Controller that owns the query, the department table and the ration save; it is handed
        /// this form so it can read the filter controls.
        /// </summary>
        clsCtl_YBReports m_objController;
        /// <summary>
        /// Null until the combo's first selection; Query refuses to run while it is null.
        /// </summary>
        internal clsYBReportType m_objCurrentReportType;
        /// <summary>
        /// Created once in Load and reused for every query.
        /// </summary>
        internal frmProgressBar m_frmProgressBar;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmYBReports()
        {
            InitializeComponent();
        }

        #region public methods

        /// <summary>
        /// Load calls m_mthInit on this controller, so the controller must be created here before
        /// the form loads.
        /// </summary>
        public override void CreateController()
        {
            //实例化控制器
            m_objController = new clsCtl_YBReports();
            // The controller receives the form before the base class runs its own setup.
            m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        #endregion

        #region private methods
        private void frmYBReports_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            // The report types must be in the combo before SelectedIndex is set below, or index 0
            // would be out of range.
            m_mthInitReportType();
            // Index 0 of the statistics-type combo is the "全部" (all) entry.
            cboType.SelectedIndex = 0;
            m_objController.m_mthInit();
            m_dwControl.Dock = DockStyle.Fill; 
            // Setting the index raises SelectedIndexChanged, which sets m_objCurrentReportType and
            // binds the DataWindow to the first report.
            m_cboReportType.SelectedIndex = 0;
            if (m_frmProgressBar == null)
            {
                m_frmProgressBar = new frmProgressBar();
            }
            
        }

        /// <summary>
        /// Builds one clsYBReportType per report, pairing the text shown in the combo with the enum
        /// value the switch in SelectedIndexChanged keys on.
        /// </summary>
        private void m_mthInitReportType()
        {
            m_lstReportType = new List<clsYBReportType>();

            clsYBReportType objReportType = new clsYBReportType();
            objReportType.m_strReportName = "医保普通住院超支统计";
            objReportType.m_enuReportType = enuYBReportType.YBPatientOverBanlance;
            m_lstReportType.Add(objReportType);

            objReportType = new clsYBReportType();
            objReportType.m_strReportName = "医保病人超支统计(单病种)";
            objReportType.m_enuReportType = enuYBReportType.YBPatientOverBanlanceSpetial;
            m_lstReportType.Add(objReportType);

            objReportType = new clsYBReportType();
            objReportType.m_strReportName = "医保普通住院超支统计(合并转科)";
            objReportType.m_enuReportType = enuYBReportType.YBPatientOverBanlanceUnion;
            m_lstReportType.Add(objReportType);

            objReportType = new clsYBReportType();
            objReportType.m_strReportName = "出院医保病人定额费用信息";
            objReportType.m_enuReportType = enuYBReportType.OutYBPatientChargeInfo;
            m_lstReportType.Add(objReportType);

            objReportType = new clsYBReportType();
            objReportType.m_strReportName = "出院医保病人定额费用信息(单病种)";
            objReportType.m_enuReportType = enuYBReportType.OutYBPatientChargeInfoSpetial;
            m_lstReportType.Add(objReportType);

            objReportType = new clsYBReportType();
            objReportType.m_strReportName = "出院医保病人费用明细表(转科已分摊)";
            objReportType.m_enuReportType = enuYBReportType.YBPersonChargeInfo;
            m_lstReportType.Add(objReportType);

            if (m_lstReportType.Count > 0)
            {
                this.m_cboReportType.Items.AddRange(m_lstReportType.ToArray());
            }
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // A department is required only in scope 1, which m_mthShow sets; m_mthShowAll sets
            // scope 0 and skips this check.
            if (m_objController.m_intScope == 1&& string.IsNullOrEmpty(this.m_txtDept.Text.ToString().Trim()))
            {
                MessageBox.Show("请选择统计科室！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (m_objCurrentReportType == null)
            {
                MessageBox.Show("请选择报表类型！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            m_cmdQuery.Enabled = false;

            // DoWork hands the query back to the UI thread; RunWorkerCompleted hides the progress
            // form again.
            m_bgwQuery.RunWorkerAsync();

            m_frmProgressBar.m_mthShow("正在生成报表, 请稍后...");
            m_cmdQuery.Enabled = true;
        }

        /// <summary>
        /// Supplies the department list from the controller's m_dtDept table.
        /// </summary>
        private DataTable m_txtDept_GetListDataSource()
        {
            return m_objController.m_dtDept;
        }


        private void m_mthSetConditionVisible(bool p_blnVisible)
        {
            m_pnlYBOutPatientOverspend.Visible = p_blnVisible;
        }

        /// <summary>
        /// Fill docking on the condition panel, plus BringToFront, makes it dock last and take the
        /// space left between the left-docked report-type panel and the right-docked button panel.
        /// </summary>
        private void m_mthSetPanel(Panel p_pnl)
        {
            p_pnl.Visible = true;
            p_pnl.Dock = DockStyle.Fill;
            p_pnl.BringToFront();
        }
        #endregion

        #region Event Handles
        private void m_cboReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo only holds clsYBReportType objects, so the cast yields the selected
            // report.
            this.m_objCurrentReportType = this.m_cboReportType.SelectedItem as clsYBReportType;
            m_mthSetPanel(this.m_pnlYBOutPatientOverspend);
            // Each case resets the date basis to the insurance settlement date, binds the
            // DataWindow to a report object in the library at clsPublic.PBLPath, and sets whether
            // the ration inputs apply; only YBPersonChargeInfo shows the department-sort check
            // box.
            switch (this.m_objCurrentReportType.m_enuReportType)//设置报表界面
            {
                case enuYBReportType.YBOutPatient:
                    this.m_rdbYBChargeDate.Checked = true;
                    m_dwControl.LibraryList = clsPublic.PBLPath; 
                    m_dwControl.DataWindowObject = "d_bih_yb_outpatientdeptrationcharge";
                    m_mthSet(false);
                    m_cboDept.Visible = false;
                    break;
                case enuYBReportType.YBPatientOverBanlance:
                    this.m_rdbYBChargeDate.Checked = true;
                    m_dwControl.LibraryList = clsPublic.PBLPath;
                    m_dwControl.DataWindowObject = "d_bih_yb_ybpatientoverbalnace";
                    m_mthSet(true);
                    m_cboDept.Visible = false;
                    break;
                case enuYBReportType.YBPatientOverBanlanceUnion:
                    this.m_rdbYBChargeDate.Checked = true; 
                    m_dwControl.LibraryList = clsPublic.PBLPath;
                    m_dwControl.DataWindowObject = "d_bih_yb_ybpatientoverbalnaceunion";
                    m_mthSet(false);
                    m_cboDept.Visible = false;
                    break;
 
                case enuYBReportType.YBPatientOverBanlanceSpetial:
                    this.m_rdbYBChargeDate.Checked = true;
                    m_dwControl.LibraryList = clsPublic.PBLPath;
                    m_dwControl.DataWindowObject = "d_bih_yb_ybpatientoverbalnacespetial";
                    m_mthSet(true);
                    m_cboDept.Visible = false;
                    break;
                case enuYBReportType.OutYBPatientChargeInfo:
                    this.m_rdbYBChargeDate.Checked = true;
                    m_dwControl.LibraryList = clsPublic.PBLPath;
                    m_dwControl.DataWindowObject = "d_bih_yb_outpatientinsurechargeinfo";
                    m_mthSet(true);
                    m_cboDept.Visible = false;
                    break;
                case enuYBReportType.OutYBPatientChargeInfoSpetial:
                    this.m_rdbYBChargeDate.Checked = true;
                    m_dwControl.LibraryList = clsPublic.PBLPath;
                    m_dwControl.DataWindowObject = "d_bih_yb_outinsurechargeinfo_disesase";
                    m_mthSet(true);
                    m_cboDept.Visible = false;
                    break;
                case enuYBReportType.YBPersonChargeInfo:
                    this.m_rdbYBChargeDate.Checked = true;
                    m_dwControl.LibraryList = clsPublic.PBLPath;
                    m_dwControl.DataWindowObject = "d_bih_yb_personchargeinfo";
                    m_mthSet(true);
                    m_cboDept.Visible = true;
                    break;
                // An unmatched type unbinds the DataWindow and disables the ration inputs.
                default:
                    m_dwControl.DataWindowObject = "";
                    m_dwControl.LibraryList = "";
                    m_mthSet(false);
                    break;
            }
        }
        /// <summary>
        /// Enables or disables, together, the ration amount box, the statistics-type combo and the
        /// ration save button.
        /// </summary>
        private void m_mthSet(bool p_blCheck)
        {
            this.txtRationMny.Enabled = p_blCheck;
            this.cboType.Enabled = p_blCheck;
            this.cmdSaveRation.Enabled = p_blCheck;
        }
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            frmPrintDialog frmPrintDialog = new frmPrintDialog(m_dwControl);
            frmPrintDialog.ShowDialog();
        }

        /// <summary>
        /// Runs on a worker thread. The controller query reads the form's controls, so it is run on
        /// the UI thread.
        /// </summary>
        private void m_bgwQuery_DoWork(object sender, DoWorkEventArgs e)
        {
            // Invoke blocks the worker until the query returns, so completion fires only after the
            // query ends; an exception from the query comes back through Invoke and arrives in
            // RunWorkerCompleted as e.Error.
            this.Invoke(new MethodInvoker(m_objController.m_mthQuery));
        }

        private void m_bgwQuery_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The progress form is hidden first, so it is gone on success and on error alike.
            m_frmProgressBar.Visible = false;
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The controller can leave a message after the query, shown as information rather than
            // as an error.
            if (!string.IsNullOrEmpty(m_objController.m_strQueryMessage))
            {
                MessageBox.Show(m_objController.m_strQueryMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        /// <summary>
        /// The two date radio buttons share a panel, so checking either one raises this handler and
        /// the label follows the chosen date basis.
        /// </summary>
        private void m_rdbOutDate_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbOutDate.Checked)
            {
                m_lblCondition.Text = "HIS结算日期:";
            }
            else
            {
                m_lblCondition.Text = "医保结算日期:";
            }
        }

        /// <summary>
        /// 显示并查询
        /// </summary>
        public void m_mthShow(string p_strYBCode)
        {
            // An empty code triggers a warning, and the code is still stored and the form still
            // shown.
            if (string.IsNullOrEmpty(p_strYBCode))
            {
                MessageBox.Show("参为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            m_objController.m_strYBCode = p_strYBCode;

            // Scope 1 makes Query require a department.
            m_objController.m_intScope = 1;
            this.Show();
        }

        public void m_mthShowAll(string p_strYBCode)
        {
            if (string.IsNullOrEmpty(p_strYBCode))
            {
                MessageBox.Show("参为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            m_objController.m_strYBCode = p_strYBCode;

            // Scope 0 lets Query run without a department.
            m_objController.m_intScope = 0;
            this.Show();
        }

        private void m_cmdExport_Click(object sender, EventArgs e)
        {
            // The button stays disabled during the export so it cannot be started twice; an empty
            // DataWindow exports nothing.
            m_cmdExport.Enabled = false;
            if (m_dwControl.RowCount > 0)
            {
                clsExcelExporter.m_mthExportPtDwToExcel (m_dwControl);
            }
            m_cmdExport.Enabled = true;
        }

        private void m_cmdYBType_Click(object sender, EventArgs e)
        {
            // Adding the list view to the form's own Controls moves it out of pnlFill, so it can
            // be placed in form coordinates over the top panel.
            this.Controls.Add(this.m_lsvYBType);
            // The button's location is in its parent panel's coordinates; converting to screen and
            // back to the form gives the point in the form's client area.
            Point l_point = m_cmdYBType.Parent.PointToScreen(m_cmdYBType.Location);
            l_point = this.PointToClient(l_point);
            // The list's right edge meets the button's left edge: for a button at X=600 and the
            // 215-pixel-wide list, the list starts at X=385.
            this.m_lsvYBType.Location = new Point(l_point.X - m_lsvYBType.Width, l_point.Y );
            this.m_lsvYBType.Visible = true;
            this.m_lsvYBType.BringToFront();
            // Focus makes the list's Leave handler run when the user clicks elsewhere, which hides
            // it and stores the selection.
            this.m_lsvYBType.Focus();
            if (m_lsvYBType.Items.Count > 0)
            {
                m_lsvYBType.Items[0].Selected = true;
            }
        }

        private void m_lsvYBType_Leave(object sender, EventArgs e)
        {
            // Collects the tags of all checked items as the filter and joins their texts with "、"
            // for the label; with A and B checked the label reads "A、B" after the trailing
            // separator is trimmed.
            this.m_lsvYBType.Visible = false;
            List<string> l_lstString = new List<string>();
            string l_strName = null;
            foreach (ListViewItem i in m_lsvYBType.Items)
            {
                if (i.Checked)
                {
                    string l_strValue = i.Tag as string;
                    l_lstString.Add(l_strValue);
                    l_strName += i.Text + "、";
                }
            }
            if (l_lstString.Count > 0)
            {
                m_cmdYBType.Tag = l_lstString.ToArray();
            }
            else
            {
                // With nothing checked the Tag is null and the label is left empty.
                m_cmdYBType.Tag = null;
            }
            if (!string.IsNullOrEmpty(l_strName))
                l_strName = l_strName.Trim().TrimEnd(new char[] { '、' });
            m_lblYBType.Text = l_strName;
        }

        private void m_cmdYBDistict_Click(object sender, EventArgs e)
        {
            this.Controls.Add(this.m_lsvYBDistict);
            Point l_point = m_cmdYBDistict.Parent.PointToScreen(m_cmdYBDistict.Location);
            l_point = this.PointToClient(l_point);
            // Unlike the type list, this list opens to the right of its button, starting at the
            // button's right edge.
            this.m_lsvYBDistict.Location = new Point(l_point.X + m_cmdYBDistict.Width, l_point.Y);
            this.m_lsvYBDistict.Visible = true;
            this.m_lsvYBDistict.BringToFront();
            this.m_lsvYBDistict.Focus();
            if (m_lsvYBDistict.Items.Count > 0)
            {
                m_lsvYBDistict.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Same collection as the type list: checked tags go to the button's Tag as a string array,
        /// or null when none are checked, and the joined texts go to the label.
        /// </summary>
        private void m_lsvYBDistict_Leave(object sender, EventArgs e)
        {
            this.m_lsvYBDistict.Visible = false;
            List<string> l_lstString = new List<string>();
            string l_strName = null;
            foreach (ListViewItem i in m_lsvYBDistict.Items)
            {
                if (i.Checked)
                {
                    string l_strValue = i.Tag as string;
                    l_lstString.Add(l_strValue);
                    l_strName += i.Text + "、";
                }
            }
            if (l_lstString.Count > 0)
            {
                m_cmdYBDistict.Tag = l_lstString.ToArray();
            }
            else
            {
                m_cmdYBDistict.Tag = null;
            }
            if (!string.IsNullOrEmpty(l_strName))
                l_strName = l_strName.Trim().TrimEnd(new char[] { '、' });
            m_lblYBDistict.Text = l_strName;
        }


        /// <summary>
        /// Sets every item's check state to the given value; a null or empty list is left
        /// untouched.
        /// </summary>
        internal void m_mthResetListView(ListView p_lvi, bool p_blnIsChecked)
        {
            if (p_lvi != null && p_lvi.Items.Count > 0)
            {
                foreach (ListViewItem i in p_lvi.Items)
                {
                    i.Checked = p_blnIsChecked;
                }
            }
        }

        /// <summary>
        /// Unchecks both lists and clears both stored filters; the type label is reset to "全部"
        /// while the district label is emptied.
        /// </summary>
        internal void m_mthClearYBCondition()
        {
            m_mthResetListView(this.m_lsvYBType, false);
            m_mthResetListView(this.m_lsvYBDistict, false);
            m_cmdYBType.Tag = null;
            m_cmdYBDistict.Tag = null;
            m_lblYBType.Text = "全部";
            m_lblYBDistict.Text = "";
        }

        private void m_txtDept_ItemSelectedOK(object s, EventArgs e)
        {
            // Only a non-empty selected value asks the controller to load that department's
            // ration.
            if (this.m_txtDept.SelectedValue.Length > 0)
                m_objController.m_mthGetDeptRation(m_txtDept.SelectedValue.ToString());        
        
        }

        private void cmdSaveRation_Click(object sender, EventArgs e)
        {
            // A null Tag on the ration box means no department key is available for the save, so
            // saving stops here.
            if (this.txtRationMny.Tag == null)
            {
                MessageBox.Show("请选择科室！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //确保定额为数字
            string strRation = this.txtRationMny.Text.ToString().Trim();
            // Uses the Visual Basic numeric test, so "12.5" passes and "abc" is rejected before
            // anything is saved.
            if (!Microsoft.VisualBasic.Information.IsNumeric(strRation))
            {
                MessageBox.Show("请输入有效的数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The Tag supplies the department key and the trimmed text the ration amount.
            m_objController.m_mthSaveDeptRation(txtRationMny.Tag.ToString(), txtRationMny.Text.Trim());
            
        }
    }
}
