/*
 * A scheduling window for the anesthesia department: nearly every control event is handed straight
 * to clsAnaDeptDutyArrangeDomain, which gets this form in its constructor and works on the form's
 * internal controls directly. The form itself keeps only a little logic: default dates on load, a
 * few visibility toggles, a month offset for the navigation buttons, and the print path. For
 * printing, m_dtbPrintInit builds an empty table, and m_mthLoadPrintData fills it from
 * m_objPrintData. That array is internal, so it has to be filled from outside the form before the
 * print button is pressed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ana.Base.Gui;

namespace jalmeDor.Ana.Opr.Scheduling.Gui
{
    public partial class frmAnaDeptDutyArrange : frmAneViewBase
    {
        #region 成员

        /// <summary>
        /// Holds all scheduling logic. It is created after InitializeComponent so that the controls
        /// it reads already exist when it is constructed.
        /// </summary>
        clsAnaDeptDutyArrangeDomain m_objDomain;
        private Button m_cmdModifyPlan;
        private Button m_cmdPlan;
        private Label m_lblTitle;
        internal TabControl tabPlan;
        private TabPage tpgPlanSet;
        private TabPage tpgPlan;
        private Label lblPlanSartDate;
        private Label lblInitDate;
        internal GroupBox grbHoliday;
        internal jalmeDor.Base.Control.ctlDateTimePicker m_dtmEndHoliday;
        internal jalmeDor.Base.Control.ctlDateTimePicker m_dtmStartHoliday;
        private Label lblEndHoliday;
        private Label lblStartHoliday;
        internal CheckBox m_chkHoliday;
        internal ListView m_lsvDutyList;
        private ColumnHeader clmDate;
        private ColumnHeader clmWeekday;
        private Label lblEmployeeOne;
        internal jalmeDor.Base.Control.ctlDateTimePicker m_dtpEndPlanDate;
        internal jalmeDor.Base.Control.ctlDateTimePicker m_dtpStartPlanDate;
        internal ListView m_lsvDeptDoctorList;
        internal jalmeDor.Base.Control.ctlComboBox m_cboDutyLine;
        private Label lblDutyLine;
        internal ListView m_lsvLineDoctorList;
        private ColumnHeader clhLineSeq;
        private ColumnHeader clhLineEmpName;
        private ColumnHeader clhLineShortName;
        internal CheckBox m_chkCommix;
        private ColumnHeader clhDeptSeq;
        private ColumnHeader clhDeptEmpName;
        private ColumnHeader clhDeptEmpShortName;
        private Button m_cmdClearLine;
        private Button m_cmdAppend;
        private Button m_cmdRemove;
        private Button m_cmdCurrentMonth;
        private Button m_cmdPreviousMonth;
        private Button m_cmdNextMonth;
        internal ContextMenu m_cmuLineFirst;
        internal MenuItem m_mniSetFirst;
        private ColumnHeader clhMiddleShift;
        private ColumnHeader clhNightShift;
        private ColumnHeader clhDayDay;
        private ColumnHeader clhAbortShift;
        private ColumnHeader clhAcheAM;
        private ColumnHeader clhAchePM;
        private ColumnHeader clhBreakDay;
        private Label lblLineOneFirst;
        private Label lblLineTwoFirst;
        private Label lblAcheAMLineFirst;
        private Label lblAchePMLineFirst;
        internal Label m_lblLineOneFirst;
        internal Label m_lblLineTwoFirst;
        internal Label m_lblAcheAMLineFirst;
        internal Label m_lblAchePMLineFirst;
        private MenuItem m_mniTuesday;
        private MenuItem m_mniWednesday;
        private MenuItem m_mniThursday;
        private MenuItem m_mniFriday;
        internal MenuItem m_mniFixedshift;
        private MenuItem m_mniMonday;
        private Label lblFixedShiftEmpTitle;
        private MenuItem m_mniCancel;
        internal Label m_lblFixedShiftEmp;
        private Label lblModifyEmployeeTwo;
        internal RadioButton m_rdbLineOne;
        internal RadioButton m_rdbLineTwo;
        internal Label m_lblModifyEmployeeOne;

        private GroupBox m_gpbChangeShift;
        private Label lblModyPlanDateOne;
        private Label lblModyPlanDateTwo;
        internal Label m_lblModifyEmployeeTwo;
        private Button m_cmdSpecialPlan;
        /// <summary>
        /// Month offset from the current clock month, changed only by the current, previous and
        /// next month buttons. Pressing next month twice gives 2, and the print title then shows
        /// the month of DateTime.Now.AddMonths(2).
        /// </summary>
        private int m_intSelectedMonth_CurrentMonth = 0;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader5;
        internal ListView m_lsvSpecialPlan;
        private Panel m_pnlSpecialPlan;
        private ColumnHeader columnHeader3;
        private Label m_lblEndPlanDate_S;
        private Label m_lblStartPlanDate_S;
        private Button m_cmdPlan_S;
        private ColumnHeader columnHeader4;

        // 一线二线 固定班 员工
        internal Label m_lblFixedShiftEmpWeekDay;
        internal Label m_lblFixedShiftEmpWeekDayOne;
        internal Label m_lblFixedShiftOneEmp;
        private Label lblFixedShiftEmpOneTitle;
        private Button btnPrint;
        private GroupBox groupBox1;
        internal TextBox m_txtRemark;
        private GroupBox groupBox2;
        internal DateTimePicker m_dtpEndPlanDate_S;
        internal DateTimePicker m_dtpStartPlanDate_S;
        internal DateTimePicker m_dtmModifyPlanDateTwo;
        internal DateTimePicker m_dtmModifyPlanDateOne;
         
        
        /// <summary>
        /// Rows for the print table, one element per printed line. Nothing in this form fills it,
        /// so it must be set before button1_Click runs.
        /// </summary>
        internal clsAnaEmpShiftToListView[] m_objPrintData;

        private Panel panel1;

        #endregion

        public frmAnaDeptDutyArrange()
        {
            InitializeComponent();
            // The domain receives this form so it can read and write the internal controls
            // declared above.
            m_objDomain = new clsAnaDeptDutyArrangeDomain(this);   
            
            // The operator ID is copied from the global employee once, when the form is
            // constructed, not each time an action runs.
            m_objDomain.m_StrSetOperatorID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }

        #region 界面事件

        private void frmAnaDeptDutyArrange_Load(object sender, EventArgs e)
        {
            // The domain load runs first, and the date pickers below are set after it, so these
            // defaults take the place of whatever values the load left in them.
            m_objDomain.m_mthViewerFormLoad();
            m_lsvDutyList.Focus();

            // The time comes from the shared time helper rather than DateTime.Now. Each range
            // below runs from that moment to one month later.
            jalmeDor.Base.Global.Info.clsGetCurrentTime objTime = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
            this.m_dtmModifyPlanDateOne.Value = objTime.m_dtmDateTimeNow();
            this.m_dtmModifyPlanDateTwo.Value = objTime.m_dtmDateTimeNow().AddMonths(1);
            this.m_dtpStartPlanDate_S.Value = objTime.m_dtmDateTimeNow();
            this.m_dtpEndPlanDate_S.Value = objTime.m_dtmDateTimeNow().AddMonths(1);
            this.m_dtpStartPlanDate.Value = objTime.m_dtmDateTimeNow();
            this.m_dtpEndPlanDate.Value = objTime.m_dtmDateTimeNow().AddMonths(1);
        }

        private void m_cboDutyLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the duty line reloads the list of doctors assigned to that line.
            m_objDomain.m_mthGetLineDoctor();
        }

        private void m_cmdAppend_Click(object sender, EventArgs e)
        {
            // Double-clicking the department list does the same thing as this button: it adds the
            // selected doctors to the current line.
            m_objDomain.m_mthSetLineDoctor();
        }

        private void m_cmdRemove_Click(object sender, EventArgs e)
        {
            // Double-clicking the line list does the same thing as this button: it removes doctors
            // from the line.
            m_objDomain.m_mthRemoveLineDoctor();
        }

        private void m_cmdClearLine_Click(object sender, EventArgs e)
        {
            m_objDomain.m_mthClearLineDoctor();
        }

        private void m_lsvDeptDoctorList_DoubleClick(object sender, EventArgs e)
        {
            m_objDomain.m_mthSetLineDoctor();
        }

        private void m_lsvLineDoctorList_DoubleClick(object sender, EventArgs e)
        {
            m_objDomain.m_mthRemoveLineDoctor();
        }

        private void m_cmdPlan_Click(object sender, EventArgs e)
        {
            // A wait cursor is shown while the domain plans the shifts. It is put back to the
            // default once the call returns.
            Cursor.Current = Cursors.WaitCursor;
            m_objDomain.m_mthPlanShift();
            Cursor.Current = Cursors.Default;
        }

        private void m_mthPlanShift()
        {
            m_objDomain.m_mthPlanShift();
        }


        
        /// <summary>
        /// Only the Month numbers of the picker and the clock are compared. When the picker's month
        /// number is lower, a message is shown, but the chosen date is left unchanged.
        /// </summary>
        private void m_dtpStartPlanDate_ValueChanged(object sender, EventArgs e)
        {
            int intInitMonth = m_dtpStartPlanDate.Value.Month;
            int intCurrentMonth = DateTime.Now.Month;
            int intMonthDif = intInitMonth - intCurrentMonth;


            if (intMonthDif < 0)
            {
                MessageBox.Show("排班的月份应大于等于当前月份！");
            }
        }

        private void m_chkHoliday_CheckedChanged(object sender, EventArgs e)
        {
            // When the box is checked, the holiday pickers are shown and preset to the current
            // plan range, so the holiday period starts out equal to it.
            if (m_chkHoliday.Checked)
            {
                grbHoliday.Visible = true;
                m_dtmStartHoliday.Value = m_dtpStartPlanDate.Value;
                m_dtmEndHoliday.Value = m_dtpEndPlanDate.Value;
            }
            else
            {
                grbHoliday.Visible = false;
            }
        }

        private void m_cmdClear_Click(object sender, EventArgs e)
        {
            // Clears only the displayed duty rows, with no call to the domain.
            m_lsvDutyList.Items.Clear();
        }

        private void m_cmdModifyPlan_Click(object sender, EventArgs e)
        {           
            m_objDomain.m_mthDoModifyShift();
        }

        private void m_cmdCurrentMonth_Click(object sender, EventArgs e)
        {
            // The offset is reset to 0 so the print title goes back to the current month.
            m_objDomain.m_mthShowCurrentMonthShift();
            m_intSelectedMonth_CurrentMonth = 0;
        }

        private void m_cmdPreviousMonth_Click(object sender, EventArgs e)
        {
            m_objDomain.m_mthShowPreviousMonthShift();
            // The offset is decreased after the domain call, and it has no lower limit.
            m_intSelectedMonth_CurrentMonth -= 1;
        }

        private void m_cmdNextMonth_Click(object sender, EventArgs e)
        {
            m_objDomain.m_mthShowNextMonthShift();
            m_intSelectedMonth_CurrentMonth += 1;
        }

        private void m_mniSetFirst_Click(object sender, EventArgs e)
        {
            m_objDomain.m_mthSetLineFirst();
        }

        private void m_lsvLineDoctorList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // The event args are passed on unchanged, so the domain can change the new check
            // value.
            m_objDomain.m_lsvLineDoctorList_ItemCheck(sender, e);
        }

        private void m_lsvEmployee_One_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void m_cmdShow_Click(object sender, EventArgs e)
        {
            m_objDomain.m_mthShowCurrentMonthShift();
        }

        private void tpgPlanSet_Click(object sender, EventArgs e)
        {

        }

        private void m_lsvDeptDoctorList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void FixedShift_Click(object sender, EventArgs e)
        {
            // This handler is shared by the five weekday items and the cancel item. The domain
            // uses the sender to tell which one was clicked.
            m_objDomain .m_mthSetFixedShiftEmp(sender, e);
        }

        private void m_mthGetModifyShift_Changed(object sender, EventArgs e)
        {
            // Both line radio buttons use this handler. When the choice switches, both raise
            // CheckedChanged, one turning off and one turning on, so the domain runs once for
            // each.
            m_objDomain.m_mthGetModifyShift_Changed();

        }

        private void m_cmdSpecialPlan_Click(object sender, EventArgs e)
        {
            // Index 1 is the settings page, the second page added to tabPlan, and that page holds
            // the special plan panel.
            if (tabPlan.SelectedIndex == 0)
                tabPlan.SelectedIndex = 1;
            // Toggles the panel. The special plan list is reloaded below whether the panel is
            // being shown or hidden.
            if (m_pnlSpecialPlan.Visible)
                m_pnlSpecialPlan.Visible = false;
            else
                m_pnlSpecialPlan.Visible = true;

            m_objDomain.m_mthShowSpecialPlanList();
            // Forces an immediate repaint after the visibility change and the list reload.
            this.Refresh();

        }

        #endregion


        #region Drag And Drop Event

        private void m_lsvLineDoctorList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Starts a drag from the line doctor list. The domain decides what data is carried in
            // the drag.
            m_objDomain.m_lsvLineDoctorList_ItemDrag(sender, e);
        }

        private void m_lsvSpecialPlan_DragDrop(object sender, DragEventArgs e)
        {
            m_objDomain.m_lsvSpecialPlan_DragDrop(sender, e);
        }

        private void m_lsvSpecialPlan_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag that enters the list is first offered as a copy. DragOver then passes
            // each move to the domain.
            e.Effect = DragDropEffects.Copy;
        }

        private void m_lsvSpecialPlan_DragOver(object sender, DragEventArgs e)
        {
            m_objDomain.m_lsvSpecialPlan_DragOver(sender, e);
        }
        #endregion

        private void m_cmdPlan_S_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Saves or applies the manually arranged special plan, with a wait cursor shown for
            // the duration.
            m_objDomain.m_mthSetSpecialPlanList();
            Cursor.Current = Cursors.Default;
        }

        private void m_dtpSpecialPlanDate_S_evtValueChanged(object sender, EventArgs e)
        {
            // Reloads the special plan list whenever its date changes.
            m_objDomain.m_mthShowSpecialPlanList();
        }

        private void m_lblLineOneFirst_Click(object sender, EventArgs e)
        {

        }

        private void m_mniFixedshift_Click(object sender, EventArgs e)
        {

        }

        private void m_chkCommix_CheckedChanged(object sender, EventArgs e)
        {
            // When mixed shifts are turned on, this walks the department list's selected items and
            // sets each one it visits to unselected. Turning mixed shifts off leaves the selection
            // as it is.
            if (m_chkCommix.Checked)
            {
                for (int i = 0; i < m_lsvDeptDoctorList.SelectedItems.Count; i++)
                {
                    m_lsvDeptDoctorList.SelectedItems[i].Selected = false;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The empty DataSet created here is replaced at once by the schema that m_dtbPrintInit
            // returns.
            DataSet dtbTest = new DataSet();
            dtbTest = m_dtbPrintInit();
            m_mthLoadPrintData(dtbTest);
            Cursor.Current = Cursors.Default;
        }
        private DataSet m_dtbPrintInit()
        {
            // The set and table names, and the column names below, must match the strings used in
            // m_mthLoadPrintData. A name that does not match makes the row assignment throw.
            DataSet dsPrintData = new DataSet("dtsAnaDeptDutyArrange");

            DataTable dtbDataSource = new DataTable("AnaDeptDutyArrange");
            DataColumn dtcContent = new DataColumn("PlanDate", System.Type.GetType("System.String"));
            dtbDataSource.Columns.Add(dtcContent);
            dtcContent = new DataColumn("DayOfWeek", System.Type.GetType("System.String"));
            dtbDataSource.Columns.Add(dtcContent);
            dtcContent = new DataColumn("Middle_Shift", System.Type.GetType("System.String"));
            dtbDataSource.Columns.Add(dtcContent);
            dtcContent = new DataColumn("Day_Shift", System.Type.GetType("System.String"));
            dtbDataSource.Columns.Add(dtcContent);
            dtcContent = new DataColumn("Night_Shift", System.Type.GetType("System.String"));
            dtbDataSource.Columns.Add(dtcContent);
            dtcContent = new DataColumn("Abort_Shift", System.Type.GetType("System.String"));
            dtbDataSource.Columns.Add(dtcContent);
            dtcContent = new DataColumn("Ache_AM_Shift", System.Type.GetType("System.String"));
            dtbDataSource.Columns.Add(dtcContent);
            dtcContent = new DataColumn("Ache_PM_Shift", System.Type.GetType("System.String"));
            dtbDataSource.Columns.Add(dtcContent);
            dtcContent = new DataColumn("Break_Shift", System.Type.GetType("System.String"));
            dtbDataSource.Columns.Add(dtcContent);

            // The extra columns other1, other2 and other5 carry the title, the duty line names and
            // the remark text.
            dtcContent = new DataColumn("other1", System.Type.GetType("System.String"));
            dtbDataSource.Columns.Add(dtcContent);
            dtcContent = new DataColumn("other2", System.Type.GetType("System.String"));
            dtbDataSource.Columns.Add(dtcContent);

            dtcContent = new DataColumn("other5", System.Type.GetType("System.String"));
            dtbDataSource.Columns.Add(dtcContent);

            dsPrintData.Tables.Add(dtbDataSource);
            return dsPrintData;

        }
        private void m_mthLoadPrintData(DataSet p_dsPrintData)
        {
            DataRow row;
            DataTable dtbDataSource = p_dsPrintData.Tables["AnaDeptDutyArrange"];

            // Adds one row per element of m_objPrintData, so an empty array gives an empty table.
            for (int i = 0; i < m_objPrintData.Length; i++)
            {
                row = dtbDataSource.NewRow();
                row["PlanDate"] = m_objPrintData[i].m_strPlanDate;
                row["DayOfWeek"] = m_objPrintData[i].m_strDayOfWeek;
                row["Middle_Shift"] = m_objPrintData[i].m_strMiddle_Shift;
                row["Day_Shift"] = m_objPrintData[i].m_strDay_Shift;
                row["Night_Shift"] = m_objPrintData[i].m_strNight_Shift;
                row["Abort_Shift"] = m_objPrintData[i].m_strAbort_Shift;
                row["Ache_AM_Shift"] = m_objPrintData[i].m_strAche_AM_Shift;
                row["Ache_PM_Shift"] = m_objPrintData[i].m_strAche_PM_Shift;
                row["Break_Shift"] = m_objPrintData[i].m_strBreak_Shift;

                // The title is built from the clock month plus the navigation offset, not from the
                // dates shown in the list. An offset of -1 pressed in March gives February of the
                // same year.
                row["other1"] = "麻醉科" + DateTime.Now.AddMonths(this.m_intSelectedMonth_CurrentMonth).ToString("yyyy年MM月份班表");
                // The line text and the remark are the same for every row. The line text is
                // rebuilt on each pass, so the domain lookup runs once per row.
                row["other2"] = m_strGetDutyLineAndEmployee();
                row["other5"] = this.m_txtRemark.Text.Trim(); 
                dtbDataSource.Rows.Add(row);
            }
        }
        private string m_strGetDutyLineAndEmployee()
        {
            string strReturn = "";
            strReturn = "三线:";
            // Fetches the doctors on duty line "03" from the domain.
            ValueObject.clsRelation_AnaEmpDutyLineValue[] objArrayLineDoctor = m_objDomain.m_objGetLineDoctor("03");
            if (objArrayLineDoctor != null)
            {
                for (int i = 0; i < objArrayLineDoctor.Length; i++)
                {
                    strReturn += objArrayLineDoctor[i].m_strEmployeeName + ",";
                }
                // Drops the trailing comma, so names A and B give "三线:A,B". A null result returns
                // "三线:" unchanged. An empty but non-null array removes the colon instead.
                strReturn = strReturn.Remove(strReturn.Length - 1, 1);
            }
            return strReturn;
        }

        
   


    }

}
