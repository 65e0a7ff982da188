/*
 * Runs a WinForms duty-arrangement screen. It loads duty lines and department doctors through
 * query service proxies, lets the user assign doctors to lines, and records each line's first
 * employee. From those it builds per-day plans for lines "01" to "05" with plan-info objects whose
 * CreateHocusPlan fills m_objPlanInfo. It then flattens every plan into relation rows, sends them
 * to the save service and draws them in the duty list. It also shows stored shifts month by month,
 * sends a two-date shift change, and builds a special plan from rows filled by drag and drop. The
 * plan fields, first-employee fields and fixed-shift fields are shared state, so
 * m_mthShowHocusPlan and m_mthModifyPlan depend on m_mthPlanShift having run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;


using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

using jalmeDor.Base.Global.Info;

using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Scheduling.Gui
{
    /// <summary>
    /// Controller for frmAnaDeptDutyArrange that reads and writes the form's controls directly
    /// through m_objViewer. Several methods rely on the duty-line combo's index order: index 0 is
    /// treated as line one, 1 as line two, and 3 and 4 as the AM and PM ache lines. The combo's Tag
    /// holds the matching clsAnaDutyLine array, so a combo index is also an index into that array.
    /// </summary>
    public class clsAnaDeptDutyArrangeDomain
    {
        /// <summary>
        /// Form whose controls every method touches; it is set once in the constructor and never
        /// replaced.
        /// </summary>
        private frmAnaDeptDutyArrange m_objViewer;              

        /// <summary>
        /// Operator stamped onto relation rows by m_lngSetLineDoctor and m_mthRemoveLineDoctor; the
        /// shift save methods take clsGlobalValueTool.m_ObjGlobalEmployee instead.
        /// </summary>
        private string m_strOperatorID;        

        /// <summary>
        /// Plan for line "01", rebuilt on each m_mthPlanShift call and read by m_mthShowHocusPlan.
        /// </summary>
        private clsPlanDateTypeInfo m_objPlanDateTypeInfo_One;

        /// <summary>
        /// Plan for line "02", built and read alongside the line "01" plan.
        /// </summary>
        private clsPlanDateTypeInfo m_objPlanDateTypoInfo_Two;

        /// <summary>
        /// Plan for line "03"; both m_mthPlanShift and m_mthSetSpecialPlanList replace it, so it
        /// always reflects whichever date range was planned last.
        /// </summary>
        private clsPlanLineThreeShiftInfo m_objLineThreeShiftInfo;

        /// <summary>
        /// AM ache plan for line "04", built with enmPlanTypeInfo.AM_ACHE by both planning paths.
        /// </summary>
        private clsPlanAcheShiftInfo m_objAcheAMShiftInfo;

        /// <summary>
        /// PM ache plan for line "05", built with enmPlanTypeInfo.PM_ACHE by both planning paths.
        /// </summary>
        private clsPlanAcheShiftInfo m_objAchePMShiftInfo;

        /// <summary>
        /// First employee of line "01". Form load sets it from the first row the service returns
        /// for that line, and m_mthSetLineFirst can replace it. m_mthPlanDataCheck refuses to plan
        /// while it is null.
        /// </summary>
        private clsAS_Employee m_objLineOneFirstEmp;

        /// <summary>
        /// First employee of line "02", filled the same way as the line one field and required by
        /// m_mthPlanDataCheck.
        /// </summary>
        private clsAS_Employee m_objLineTwoFirstEmp;

        /// <summary>
        /// First employee of the AM ache line "04"; it is required before either planning path can
        /// start.
        /// </summary>
        private clsAS_Employee m_objLineAcheAMEmp;

        /// <summary>
        /// First employee of the PM ache line "05"; it is required before either planning path can
        /// start.
        /// </summary>
        private clsAS_Employee m_objLineAchePMEmp;

        /// <summary>
        /// Fixed-shift employee for line one, set from the context menu when the combo index is not
        /// 1 and cleared by the cancel item. It is applied to the line "01" plan only while
        /// non-null.
        /// </summary>
        private clsAS_Employee m_objFixedShiftEmpOne;

        /// <summary>
        /// Weekday paired with m_objFixedShiftEmpOne; it is only meaningful while that field is
        /// non-null.
        /// </summary>
        private DayOfWeek m_dowFixedShiftEmpWeekdayOne;

        /// <summary>
        /// Fixed-shift employee for line two (combo index 1). It is copied into the line "02" plan,
        /// together with the weekday field below, only while non-null.
        /// </summary>
        private clsAS_Employee m_objFixedShiftEmp;
        private DayOfWeek m_dowFixedShiftEmpWeekday;
        /// <summary>
        /// Month currently shown in the duty list. m_mthShowCurrentMonthShift resets it to the
        /// local clock, and the next and previous methods move it by one month.
        /// </summary>
        private DateTime m_dtmSelectedMonthDate;
        /// <summary>
        /// Special plan built by m_mthSetSpecialPlanList and read right afterwards by
        /// m_mthSaveAndShowSpecialPlan.
        /// </summary>
        private clsPlanSpecialShiftInfo objSPEmpInfo;
        /// <summary>
        /// Line two employees that open a same-sequence pair. It is built either from the checked
        /// rows or from the service list, and both line plans receive it.
        /// </summary>
        private clsAS_Employee[] m_objLineTwoFirstShifEmpArr;
        /// <summary>
        /// Special-plan row under the cursor during a drag. DragOver records it and DragDrop reads
        /// it; null means the drop lands nowhere.
        /// </summary>
        private ListViewItem m_lviDropOnItem = null;

        /// <summary>
        /// Partner of the dragged line two employee, captured at drag start and stored as
        /// m_objLineTwo_Sunday on the drop target.
        /// </summary>
        private clsRelation_AnaEmpDutyLineValue m_objSundayEmp;

        //构造函数
        public clsAnaDeptDutyArrangeDomain(frmAnaDeptDutyArrange p_objForm)
        {
            // Only the form reference is stored; controls are filled later by m_mthViewerFormLoad.
            m_objViewer = p_objForm;
        }

        //操作员

        public string m_StrSetOperatorID
        {
            set
            {
                m_strOperatorID = value;
            }
            get
            {
                return m_strOperatorID;
            }

        }

        /// <summary>
        /// Sets up the form once it is loaded; the order of the steps matters.
        /// </summary>
        public void m_mthViewerFormLoad()
        {
            // Lines are loaded first so the combo has items and a Tag array before index 0 is
            // selected below; selecting index 0 assumes the service returned at least one line.
            m_mthGetDutyLine();

            m_mthLoadDeptDDoctorList();

            m_objViewer.m_cboDutyLine.SelectedIndex = 0;

            // The default plan range is one calendar month, for example a start on the 15th gives
            // an end on the 15th of the next month.
            m_objViewer.m_dtpEndPlanDate.Value = m_objViewer.m_dtpStartPlanDate.Value.AddMonths(1);
            
            // The special-plan tab gets the same one-month default from its own pair of pickers.
            m_objViewer.m_dtpEndPlanDate_S.Value = m_objViewer.m_dtpStartPlanDate_S.Value.AddMonths(1);

            // The duty list first shows the stored shifts of the current month, not a fresh plan.
            m_mthShowCurrentMonthShift();

            // Loads each line's first employee from service data, so m_mthPlanDataCheck can pass
            // without manual selection when every line has members.
            m_mthSetEachLineFirst();
        }

        /// <summary>
        /// Maps a DayOfWeek to the one-character weekday text shown in the weekday columns. All
        /// seven values are covered, so the empty default only remains for an integer cast into
        /// DayOfWeek outside 0 to 6.
        /// </summary>
        public string m_strGetWeekDesc(DayOfWeek p_dowWeek)
        {
            string strDesc = "";
            switch (p_dowWeek)
            {
                case DayOfWeek.Monday:
                    strDesc = "一";
                    break;
                case DayOfWeek.Tuesday:
                    strDesc = "二";
                    break;
                case DayOfWeek.Wednesday:
                    strDesc = "三";
                    break;
                case DayOfWeek.Thursday:
                    strDesc = "四";
                    break;
                case DayOfWeek.Friday:
                    strDesc = "五";
                    break;
                case DayOfWeek.Saturday:
                    strDesc = "六";
                    break;
                case DayOfWeek.Sunday:
                    strDesc = "日";
                    break;
            }
            return strDesc;
        }

        /// <summary>
        /// Fills the duty-line combo in service order and keeps the array in its Tag, so combo
        /// index i and array index i always describe the same line.
        /// </summary>
        private void m_mthGetDutyLine()
        {
            clsAnaDutyLine[] arrLines = null;
            long lngRes = m_lngGetDutyLineList(out arrLines);
            // m_lngGetDutyLineList returns 1 unless the service reported a negative code, so a
            // zero service result still reaches the loop.
            if (lngRes > 0)
            {
                for (int i = 0; i < arrLines.Length; i++)
                {
                    m_objViewer.m_cboDutyLine.AddItem(arrLines[i].m_strLineName);
                }
                m_objViewer.m_cboDutyLine.Tag = arrLines;
            }
        }

        /// <summary>
        /// Returns the members of one line straight from the query service; the service's return
        /// code is ignored, so the caller gets whatever the out parameter holds.
        /// </summary>
        public clsRelation_AnaEmpDutyLineValue[] m_objGetLineDoctor(string m_strLineID)
        {
            clsRelation_AnaEmpDutyLineValue[]  _arrEmp=null ;
            Inf_clsAnaDeptDutyArrangeQuerySvc objsvc =
            clsServiceProxyFactory.Create<Inf_clsAnaDeptDutyArrangeQuerySvc>();
            objsvc.m_lngGetLineDoctor(m_strLineID, out _arrEmp , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objsvc = null;

            return _arrEmp;
 
        }

        /// <summary>
        /// Lists every department doctor with a running number starting at 1, the name and the
        /// short name. Each row's Tag holds the clsDeptDoctorTechnicalPost that m_mthSetLineDoctor
        /// later reads.
        /// </summary>
        private void m_mthLoadDeptDDoctorList()
        {
            clsDeptDoctorTechnicalPost[] arrEmp = null;
            long lngRes = m_lngGetDeptDoctorList(out arrEmp);
            if (lngRes > 0)
            {
                ListViewItem objViewItem;

                for (int i = 0; i < arrEmp.Length; i++)
                {
                    // The first column is only a display counter (1, 2, 3...), not an employee
                    // key.
                    objViewItem = new ListViewItem(Convert.ToInt32(i + 1).ToString());
                    objViewItem.SubItems.Add(arrEmp[i].m_strEmployeeName);
                    objViewItem.SubItems.Add(arrEmp[i].m_strShortName);
                    objViewItem.Tag = arrEmp[i];

                    m_objViewer.m_lsvDeptDoctorList.Items.Add(objViewItem);

                }
            }
        }

        /// <summary>
        /// Adds the selected department doctors to the selected line after checking for duplicates
        /// and for the mixed-shift rule.
        /// </summary>
        public void m_mthSetLineDoctor()
        {
            if (m_objViewer.m_cboDutyLine.SelectedIndex < 0) return;
            if (m_objViewer.m_lsvDeptDoctorList.Items.Count <= 0) return;
            if (m_objViewer.m_lsvDeptDoctorList.SelectedItems.Count <= 0) return;

            // Duplicates are detected by comparing column 1, the employee name. Two different
            // employees with the same name are therefore also rejected.
            foreach (ListViewItem objInItem in m_objViewer.m_lsvLineDoctorList.Items)
            {
                foreach (ListViewItem objIItem in m_objViewer.m_lsvDeptDoctorList.SelectedItems)
                {
                    if (objInItem.SubItems[1].Text == objIItem.SubItems[1].Text)
                    {
                        clsMessageBox.Show("同一班线内员工不能重复！");
                        return;
                    }
                }
            }

            // A mixed entry must hold exactly two doctors, because m_lngSetLineDoctor gives both
            // of them one shared display number.
            if (m_objViewer.m_chkCommix.Checked && (m_objViewer.m_lsvDeptDoctorList.SelectedItems.Count != 2))
            {
                clsMessageBox.Show("混合排班应设置两人！");
                return;
            }

            // The line ID comes from the Tag array at the combo's index; this relies on the
            // alignment set up in m_mthGetDutyLine.
            string strLineID = ((clsAnaDutyLine[])m_objViewer.m_cboDutyLine.Tag)[m_objViewer.m_cboDutyLine.SelectedIndex].m_strLineID;

            clsDeptDoctorTechnicalPost[] arrEmp = new clsDeptDoctorTechnicalPost[m_objViewer.m_lsvDeptDoctorList.SelectedItems.Count];
            for (int i = 0; i < arrEmp.Length; i++)
            {
                arrEmp[i] = (clsDeptDoctorTechnicalPost)m_objViewer.m_lsvDeptDoctorList.SelectedItems[i].Tag;
            }

            // The result is not inspected here; m_lngSetLineDoctor itself appends the new rows on
            // success.
            long lngRes = m_lngSetLineDoctor(strLineID, arrEmp, m_objViewer.m_chkCommix.Checked);
        }

        /// <summary>
        /// Saves new line members through the service and appends them to the line list. It returns
        /// -1 for a missing line ID or empty input, 0 when the service reports a negative code, and
        /// 1 on success.
        /// </summary>
        public long m_lngSetLineDoctor(string p_strLineID, clsDeptDoctorTechnicalPost[] p_objEmpArr, bool p_bolIfCommix)
        {
            if (p_strLineID == null || p_strLineID == "" || p_objEmpArr.Length == 0)
                return -1;

            int intMaxIndex = 0;
            ListViewItem objViewItem;

            clsRelation_AnaEmpDutyLineValue[] arrRelation = new clsRelation_AnaEmpDutyLineValue[p_objEmpArr.Length];
            clsGetCurrentTime objGetServertime = new clsGetCurrentTime();
            // The modify time comes from clsGetCurrentTime rather than the local clock, formatted
            // as year-month-day hour:minute:second.
            string ServerDateTime = objGetServertime.m_dtmDateTimeNow().ToString("yyyy-MM-dd HH:mm:ss");

            for (int i = 0; i < p_objEmpArr.Length; i++)
            {
                arrRelation[i] = new clsRelation_AnaEmpDutyLineValue();
                arrRelation[i].m_strEmployeeID = p_objEmpArr[i].m_strEmployeeID;
                arrRelation[i].m_strEmployeeName = p_objEmpArr[i].m_strEmployeeName;
                arrRelation[i].m_strShortName = p_objEmpArr[i].m_strShortName;
                arrRelation[i].m_strLineID = p_strLineID;
                arrRelation[i].m_strModifyDate = ServerDateTime;
                arrRelation[i].m_strOperatorID = m_strOperatorID;
            }

            Inf_clsAnaDeptDutyArrangeSvc objsvc =
        clsServiceProxyFactory.Create<Inf_clsAnaDeptDutyArrangeSvc>();
            // The rows go by ref, so the service may update them; the updated rows are the ones
            // stored in the list Tags below.
            long lngRes = objsvc.m_lngSetLineDoctor(p_strLineID, ref arrRelation, p_bolIfCommix ,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR );

            if (lngRes < 0)
                return 0;
            // New display numbers continue from the last row's number.
            intMaxIndex = m_intGetLineMaxIndex();
            // Mixed rows share one number while separate rows each get their own. With the last
            // row numbered 3, a mixed pair becomes 4 and 4, and three separate doctors become 4, 5
            // and 6.
            if (p_bolIfCommix)
            {
                intMaxIndex = intMaxIndex + 1;
                for (int j = 0; j < arrRelation.Length; j++)
                {
                    objViewItem = new ListViewItem(intMaxIndex.ToString());
                    objViewItem.SubItems.Add(arrRelation[j].m_strEmployeeName);
                    objViewItem.SubItems.Add(arrRelation[j].m_strShortName);
                    objViewItem.Tag = arrRelation[j];

                    m_objViewer.m_lsvLineDoctorList.Items.Add(objViewItem);
                }
            }
            else
            {
                for (int j = 0; j < arrRelation.Length; j++)
                {
                    intMaxIndex = intMaxIndex + 1;
                    objViewItem = new ListViewItem(intMaxIndex.ToString());
                    objViewItem.SubItems.Add(arrRelation[j].m_strEmployeeName);
                    objViewItem.SubItems.Add(arrRelation[j].m_strShortName);
                    objViewItem.Tag = arrRelation[j];

                    m_objViewer.m_lsvLineDoctorList.Items.Add(objViewItem);
                }
            }
            return 1;
        }


        /// <summary>
        /// Removes the selected line members through the service, then reloads the whole line so
        /// numbering and checkboxes are rebuilt from service data.
        /// </summary>
        public void m_mthRemoveLineDoctor()
        {
            if (m_objViewer.m_cboDutyLine.SelectedIndex < 0) return;
            if (m_objViewer.m_lsvLineDoctorList.Items.Count <= 0) return;
            if (m_objViewer.m_lsvLineDoctorList.SelectedItems.Count <= 0) return;

            string strLineID = ((clsAnaDutyLine[])m_objViewer.m_cboDutyLine.Tag)[m_objViewer.m_cboDutyLine.SelectedIndex].m_strLineID;

            clsRelation_AnaEmpDutyLineValue[] arrRelation = new clsRelation_AnaEmpDutyLineValue[m_objViewer.m_lsvLineDoctorList.SelectedItems.Count];
            clsGetCurrentTime objGetServertime = new clsGetCurrentTime();
            string ServerDateTime = objGetServertime.m_dtmDateTimeNow().ToString("yyyy-MM-dd HH:mm:ss");

            for (int i = 0; i < arrRelation.Length; i++)
            {
                // The Tag objects are updated in place with the operator and time before they are
                // sent.
                arrRelation[i] = (clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[i].Tag;
                arrRelation[i].m_strOperatorID = m_strOperatorID;
                arrRelation[i].m_strModifyDate = ServerDateTime;
            }

            Inf_clsAnaDeptDutyArrangeSvc objsvc =
         clsServiceProxyFactory.Create<Inf_clsAnaDeptDutyArrangeSvc>();
            long lngRes = objsvc.m_lngRemoveLineDoctor(arrRelation , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // Only a negative service code is treated as failure; zero falls through to the
            // reload.
            if (lngRes < 0)
            {
                clsMessageBox.Show("Show Fails");
                return;
            }

            // Rather than deleting rows locally, the list is rebuilt, which also regroups the
            // display numbers by sequence ID.
            m_mthGetLineDoctor();
        }

        /// <summary>
        /// Empties the selected line by selecting every row and reusing m_mthRemoveLineDoctor, so
        /// the same guards and reload apply.
        /// </summary>
        public void m_mthClearLineDoctor()
        {
            for (int i = 0; i < m_objViewer.m_lsvLineDoctorList.Items.Count; i++)
            {
                m_objViewer.m_lsvLineDoctorList.Items[i].Selected = true;
            }

            m_mthRemoveLineDoctor();
        }

        /// <summary>
        /// Returns the display number of the last row, or 0 for an empty list. This relies on rows
        /// being appended in ascending number order; Convert.ToInt32 throws if that cell does not
        /// hold an integer.
        /// </summary>
        private int m_intGetLineMaxIndex()
        {
            int intMaxIndex = 0;
            int count = m_objViewer.m_lsvLineDoctorList.Items.Count;
            if (count <= 0)
            {
                intMaxIndex = 0;
                return intMaxIndex;
            }
            intMaxIndex = Convert.ToInt32(m_objViewer.m_lsvLineDoctorList.Items[count - 1].SubItems[0].Text);
            return intMaxIndex;

        }

        /// <summary>
        /// Reloads the line list for the combo's current line. It also sets drag-drop permission,
        /// menu visibility and checkbox mode for that line.
        /// </summary>
        public void m_mthGetLineDoctor()
        {
            if (m_objViewer.m_cboDutyLine.SelectedIndex < 0) return;
            // Dropping onto the special plan is allowed only for indexes 0 and 1, the two lines
            // m_lsvSpecialPlan_DragDrop knows how to store.
            if (m_objViewer.m_cboDutyLine.SelectedIndex > 1)
            {
                m_objViewer.m_lsvSpecialPlan.AllowDrop = false;
                m_objViewer.m_lsvLineDoctorList.AllowDrop = false;
            }
            else
            {
                m_objViewer.m_lsvSpecialPlan.AllowDrop = true;
                m_objViewer.m_lsvLineDoctorList.AllowDrop = true;
            }
            clsAnaDutyLine objDutyLine = ((clsAnaDutyLine[])m_objViewer.m_cboDutyLine.Tag)[m_objViewer.m_cboDutyLine.SelectedIndex];
            // The fixed-shift menu is offered only for lines "01" and "02", the two plans that
            // accept a fixed-shift employee.
            if (objDutyLine.m_strLineID == "01" || objDutyLine.m_strLineID == "02")
                m_objViewer.m_mniFixedshift.Visible = true;
            else
                m_objViewer.m_mniFixedshift.Visible = false;
                

            m_objViewer.m_lsvLineDoctorList.Items.Clear();

            clsRelation_AnaEmpDutyLineValue[] arrEmp = null;
            Inf_clsAnaDeptDutyArrangeQuerySvc objsvc =
                clsServiceProxyFactory.Create<Inf_clsAnaDeptDutyArrangeQuerySvc>();
            long lngRes = objsvc.m_lngGetLineDoctor(objDutyLine.m_strLineID, out arrEmp , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objsvc = null;

            // A zero or negative result leaves the list empty after the Clear above.
            if (lngRes <= 0)
                return;
            ListViewItem objViewItem;
            // Consecutive rows with the same sequence ID share a display number. Sequence IDs 5,
            // 5, 7, 9, 9 become numbers 1, 1, 2, 3, 3; equal IDs that are not adjacent get
            // different numbers.
            int intSequnceSame = -1;
            int intSequenceID = 0;
            for (int i = 0; i < arrEmp.Length; i++)
            {
                if (arrEmp[i].m_intSeqID == intSequnceSame)
                {
                    objViewItem = new ListViewItem(intSequenceID.ToString());
                }
                else
                {
                    objViewItem = new ListViewItem(Convert.ToInt32(intSequenceID = intSequenceID + 1).ToString());
                }
                objViewItem.SubItems.Add(arrEmp[i].m_strEmployeeName);
                objViewItem.SubItems.Add(arrEmp[i].m_strShortName);
                objViewItem.Tag = arrEmp[i];

                m_objViewer.m_lsvLineDoctorList.Items.Add(objViewItem);

                // The previous row's sequence ID is kept so the next iteration can tell whether it
                // continues the same team.
                intSequnceSame = arrEmp[i].m_intSeqID;
            }
            // For line two, a row is checked when the next row carries the same number, which
            // marks the first member of each pair. Numbers 1, 1, 2, 3, 3 check rows 0 and 3; the
            // last row is never checked by this loop.
            if (m_objViewer.m_cboDutyLine.SelectedIndex == 1)
            {
                m_objViewer.m_lsvLineDoctorList.CheckBoxes = true;
                for (int i = 0; i < m_objViewer.m_lsvLineDoctorList.Items.Count; i++)
                {
                    if (i > 0)
                    {
                        if (m_objViewer.m_lsvLineDoctorList.Items[i-1].Text == m_objViewer.m_lsvLineDoctorList.Items[i].Text)
                            m_objViewer.m_lsvLineDoctorList.Items[i-1].Checked = true;
                        else
                            m_objViewer.m_lsvLineDoctorList.Items[i-1].Checked = false;
                    }
                }
                // The pair array is rebuilt from the checkboxes just set, so it matches the list
                // as loaded.
                m_mthSetLineTwoFirstShiftEmp();
            }
            else
            {
                m_objViewer.m_lsvLineDoctorList.CheckBoxes = false;
            }


        }

        /// <summary>
        /// Builds m_objLineTwoFirstShifEmpArr from the checked rows' Tags, one employee per checked
        /// row with its stored sequence ID. With nothing checked the previous array is kept.
        /// </summary>
        private void m_mthSetLineTwoFirstShiftEmp()
        {
            if (m_objViewer.m_lsvLineDoctorList.CheckedItems.Count <= 0) return;
            m_objLineTwoFirstShifEmpArr = new clsAS_Employee[m_objViewer.m_lsvLineDoctorList.CheckedItems.Count];
            for (int i = 0; i < m_objLineTwoFirstShifEmpArr.Length; i++)
            {
                m_objLineTwoFirstShifEmpArr[i] = new clsAS_Employee();
                m_objLineTwoFirstShifEmpArr[i].m_intSeqID = ((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.CheckedItems[i].Tag).m_intSeqID;
                m_objLineTwoFirstShifEmpArr[i].m_strEmpID = ((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.CheckedItems[i].Tag).m_strEmployeeID;
                m_objLineTwoFirstShifEmpArr[i].m_strEmpName = ((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.CheckedItems[i].Tag).m_strEmployeeName;
                m_objLineTwoFirstShifEmpArr[i].m_strEmpShortName = ((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.CheckedItems[i].Tag).m_strShortName;
            }
        }
        /// <summary>
        /// Loads the first employee of lines "01", "02", "04" and "05". Line "03" is skipped
        /// because its plan is built from a flat employee list without a first employee.
        /// </summary>
        public void m_mthSetEachLineFirst()
        {
            m_mthSetLineEmpFirstDesc("01");
            m_mthSetLineEmpFirstDesc("02");
            m_mthSetLineEmpFirstDesc("04");
            m_mthSetLineEmpFirstDesc("05");
        }

        /// <summary>
        /// Takes the first row the service returns for a line as that line's first employee and
        /// shows the name in the matching label. A failed call or an empty line leaves the field as
        /// it was.
        /// </summary>
        private void m_mthSetLineEmpFirstDesc(string p_strLineID)
        {
            clsRelation_AnaEmpDutyLineValue[] arrEmp = null;
            Inf_clsAnaDeptDutyArrangeQuerySvc objsvc =
        clsServiceProxyFactory.Create<Inf_clsAnaDeptDutyArrangeQuerySvc>();
            long lngRes = objsvc.m_lngGetLineDoctor(p_strLineID, out arrEmp , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRes <= 0 || arrEmp.Length == 0)
                return;
            clsAS_Employee objEmpInfo = null;
            if (arrEmp.Length != 0)
            {
                objEmpInfo = new clsAS_Employee();
                objEmpInfo.m_strEmpID = arrEmp[0].m_strEmployeeID;
                objEmpInfo.m_strEmpName = arrEmp[0].m_strEmployeeName;
                objEmpInfo.m_strEmpShortName = arrEmp[0].m_strShortName;
                objEmpInfo.m_intSeqID = arrEmp[0].m_intSeqID;
            }
            // Only the four IDs passed by m_mthSetEachLineFirst are handled; any other ID builds
            // the employee but stores nothing.
            switch (p_strLineID)
            {
                case "01":
                    m_objLineOneFirstEmp = objEmpInfo;
                    m_objViewer.m_lblLineOneFirst.Text = m_objLineOneFirstEmp.m_strEmpName;
                    break;
                case "02":
                    m_objLineTwoFirstEmp = objEmpInfo;
                    m_objViewer.m_lblLineTwoFirst.Text = m_objLineTwoFirstEmp.m_strEmpName;
                    // For line two, the pair array is also built from the full service list,
                    // matching what the checkboxes produce in m_mthGetLineDoctor.
                    m_mthSetLineTwoFirstShiftEmpArr(arrEmp);
                    break;
                case "04":
                    m_objLineAcheAMEmp = objEmpInfo;           
                    m_objViewer.m_lblAcheAMLineFirst.Text = m_objLineAcheAMEmp.m_strEmpName;
                    break;
                case "05":
                    m_objLineAchePMEmp = objEmpInfo;
                    m_objViewer.m_lblAchePMLineFirst.Text = m_objLineAchePMEmp.m_strEmpName;
                    break;
            }

        }

        /// <summary>
        /// Collects the earlier row of every adjacent pair with equal sequence IDs. Sequence IDs 1,
        /// 1, 2, 3, 3 yield rows 0 and 3, and 4, 4, 4 yields rows 0 and 1, the same rows the
        /// checkbox rule marks.
        /// </summary>
        private void m_mthSetLineTwoFirstShiftEmpArr(clsRelation_AnaEmpDutyLineValue[] p_objEmpArr)
        {
            ArrayList arrEmp = new ArrayList();
            clsAS_Employee objAS_Emp = null;
            for (int i = 0; i < p_objEmpArr.Length; i++)
            {
                if (i > 0)
                {
                    if (p_objEmpArr[i].m_intSeqID == p_objEmpArr[i - 1].m_intSeqID)
                    {
                        objAS_Emp = new clsAS_Employee();
                        objAS_Emp.m_intSeqID = p_objEmpArr[i - 1].m_intSeqID;
                        objAS_Emp.m_strEmpID = p_objEmpArr[i - 1].m_strEmployeeID;
                        objAS_Emp.m_strEmpName = p_objEmpArr[i - 1].m_strEmployeeName;
                        objAS_Emp.m_strEmpShortName = p_objEmpArr[i - 1].m_strShortName;
                        arrEmp.Add(objAS_Emp);
                    }

                }         
            }
            // ToArray with the element type gives a typed clsAS_Employee array; an input without
            // pairs gives an empty array.
            m_objLineTwoFirstShifEmpArr = (clsAS_Employee[])arrEmp.ToArray(typeof(clsAS_Employee));
  
        }

        /// <summary>
        /// Makes the first selected row of the line list the first employee of the line chosen in
        /// the combo and shows it in the label. Combo index 2, like any index outside 0, 1, 3 and
        /// 4, changes nothing. The choice lives only in the field until m_mthSetEachLineFirst runs
        /// again.
        /// </summary>
        public void m_mthSetLineFirst()
        {
            if (m_objViewer.m_lsvLineDoctorList.Items.Count <= 0) return;
            if (m_objViewer.m_lsvLineDoctorList.SelectedItems.Count <= 0) return;

            clsAS_Employee objEmpInfo = new clsAS_Employee();
            objEmpInfo.m_strEmpID = ((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Tag).m_strEmployeeID;
            objEmpInfo.m_strEmpName = ((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Tag).m_strEmployeeName;
            objEmpInfo.m_strEmpShortName = ((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Tag).m_strShortName;
            objEmpInfo.m_intSeqID = ((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Tag).m_intSeqID;

            // These cases follow the combo order built by m_mthGetDutyLine rather than line IDs.
            switch (m_objViewer.m_cboDutyLine.SelectedIndex)
            {
                case 0:
                    m_objLineOneFirstEmp = objEmpInfo;
                    m_objViewer.m_lblLineOneFirst.Text = m_objLineOneFirstEmp.m_strEmpName;
                    break;
                case 1:
                    m_objLineTwoFirstEmp = objEmpInfo;
                    m_objViewer.m_lblLineTwoFirst.Text = m_objLineTwoFirstEmp.m_strEmpName;
                    break;
                case 3:
                    m_objLineAcheAMEmp = objEmpInfo;               
                    m_objViewer.m_lblAcheAMLineFirst.Text = m_objLineAcheAMEmp.m_strEmpName;
                    break;
                case 4:
                    m_objLineAchePMEmp = objEmpInfo;
                    m_objViewer.m_lblAchePMLineFirst.Text = m_objLineAchePMEmp.m_strEmpName;
                    break;
            }
        }

        private void m_mthSetLineDoctorSequence(int p_intDoctorIndex)
        {
            ArrayList arlLineEmp = new ArrayList();
            int intSequenceID = 1;
            clsAS_Employee objEmpInfo = m_objConvertObject((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Tag, intSequenceID);
            arlLineEmp.Add(objEmpInfo);
            for (int i = 0; i < m_objViewer.m_lsvLineDoctorList.Items.Count; i++)
            {
                if (((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.Items[i].Tag).m_strEmployeeID == ((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Tag).m_strEmployeeID)
                {
                    continue;
                }
                intSequenceID = intSequenceID + 1;
                if (i > 0)
                {
                    if (m_objViewer.m_lsvLineDoctorList.Items[i].SubItems[0].Text == m_objViewer.m_lsvLineDoctorList.Items[i - 1].SubItems[0].Text)
                        intSequenceID = intSequenceID - 1;
                }
                objEmpInfo = m_objConvertObject((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.Items[i].Tag, intSequenceID);
                arlLineEmp.Add(objEmpInfo);
                arlLineEmp.Add(m_objViewer.m_lsvLineDoctorList.Items[i].Tag);
            }
            switch (p_intDoctorIndex)
            {
                case 0:
                    m_objLineOneFirstEmp = objEmpInfo;
                    m_objViewer.m_lblLineOneFirst.Text = m_objLineOneFirstEmp.m_strEmpName;
                    break;
                case 1:
                    m_objLineTwoFirstEmp = objEmpInfo;
                    m_objViewer.m_lblLineTwoFirst.Text = m_objLineTwoFirstEmp.m_strEmpName;
                    break;
                case 3:
                    m_objLineAcheAMEmp = objEmpInfo;                  
                    m_objViewer.m_lblAcheAMLineFirst.Text = m_objLineAcheAMEmp.m_strEmpName;
                    break;
                case 4:
                    m_objLineAchePMEmp = objEmpInfo;
                    m_objViewer.m_lblAchePMLineFirst.Text = m_objLineAchePMEmp.m_strEmpName;
                    break;
            }
        }

        /// <summary>
        /// Copies ID, name and short name into a new clsAS_Employee; the sequence ID is replaced by
        /// p_intIndex instead of being copied.
        /// </summary>
        private clsAS_Employee m_objConvertObject(clsRelation_AnaEmpDutyLineValue p_objEmp, int p_intIndex)
        {
            clsAS_Employee objEmp = new clsAS_Employee();
            objEmp.m_strEmpID = p_objEmp.m_strEmployeeID;
            objEmp.m_strEmpName = p_objEmp.m_strEmployeeName;
            objEmp.m_strEmpShortName = p_objEmp.m_strShortName;
            objEmp.m_intSeqID = p_intIndex;
            return objEmp;
        }

        /// <summary>
        /// ItemCheck is raised before the check state changes, so the array is rebuilt once the
        /// change has been applied.
        /// </summary>
        public void m_lsvLineDoctorList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            m_objViewer.m_lsvLineDoctorList.BeginInvoke(new MethodInvoker(m_mthSetLineTwoFirstShiftEmp));
        }

        /// <summary>
        /// Returns a line's members, or an empty array when the service result is zero or less, so
        /// callers can test Length without a null check.
        /// </summary>
        public clsRelation_AnaEmpDutyLineValue[] m_objGetLineEmpArr(string p_strLineID)
        {
            clsRelation_AnaEmpDutyLineValue[] arrRelation = null;
            Inf_clsAnaDeptDutyArrangeQuerySvc objsvc =
                clsServiceProxyFactory.Create<Inf_clsAnaDeptDutyArrangeQuerySvc>();
            long lngRes = objsvc.m_lngGetLineDoctor(p_strLineID, out arrRelation , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRes > 0)
                return arrRelation;
            return new clsRelation_AnaEmpDutyLineValue[0];
        }

        /// <summary>
        /// Returns 0 when the service reports a negative code and 1 otherwise, including for a zero
        /// service code. The out array is whatever the service filled.
        /// </summary>
        public long m_lngGetDeptDoctorList(out clsDeptDoctorTechnicalPost[] p_objEmpArr)
        {
            p_objEmpArr = null;
            Inf_clsAnaDeptDutyArrangeQuerySvc objsvc =
           clsServiceProxyFactory.Create<Inf_clsAnaDeptDutyArrangeQuerySvc>();
            long lngRes = objsvc.m_lngGetDeptDoctorList(out p_objEmpArr , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRes < 0)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Redraws and re-saves the plan already held in the plan fields; m_mthPlanShift must have
        /// run before.
        /// </summary>
        public void m_mthModifyPlan()
        {
            m_mthShowHocusPlan();
        }

        /// <summary>
        /// Returns 0 when the service reports a negative code and 1 otherwise; the out array is
        /// whatever the service filled.
        /// </summary>
        public long m_lngGetDutyLineList(out clsAnaDutyLine[] p_objLineArr)
        {
            p_objLineArr = null;
            Inf_clsAnaDeptDutyArrangeQuerySvc objsvc =
           clsServiceProxyFactory.Create<Inf_clsAnaDeptDutyArrangeQuerySvc>();

            long lngRes = objsvc.m_lngGetDutyLineList(out p_objLineArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            if (lngRes < 0) { return 0; }
            return 1;
        }

        /// <summary>
        /// Checks the plan range, the optional holiday range and the four first employees in that
        /// order. The first failure shows its message and returns false.
        /// </summary>
        public bool m_mthPlanDataCheck()
        {
            if (m_objViewer.m_dtpEndPlanDate.Value < m_objViewer.m_dtpStartPlanDate.Value)
            {
                clsMessageBox.Show("该班员工的排班日期错误！");
                return false;
            }

            if (m_objViewer.m_chkHoliday.Checked)
            {
                // Both holiday ends must fall inside the plan range and must not be reversed. With
                // a plan covering the 1st to the 30th, a holiday from the 5th to the 31st fails
                // because its end lies outside.
                if (!(m_objViewer.m_dtmStartHoliday.Value >= m_objViewer.m_dtpStartPlanDate.Value
                                            && m_objViewer.m_dtmStartHoliday.Value <= m_objViewer.m_dtpEndPlanDate.Value
                                            && m_objViewer.m_dtmEndHoliday.Value >= m_objViewer.m_dtpStartPlanDate.Value
                                            && m_objViewer.m_dtmEndHoliday.Value <= m_objViewer.m_dtpEndPlanDate.Value)
                                        || m_objViewer.m_dtmEndHoliday.Value < m_objViewer.m_dtmStartHoliday.Value)
                {
                    clsMessageBox.Show("假期日期设置错误！");
                    return false;
                }
            }              

            // Form load normally fills these fields, so one stays null mainly when its line has no
            // members or the service call failed.
            if (m_objLineOneFirstEmp == null ||
                m_objLineTwoFirstEmp == null ||
                m_objLineAcheAMEmp == null ||
                m_objLineAchePMEmp== null)
            {
                clsMessageBox.Show("请设置各线的头班员工！");
                return false;
            }          
            
            return true; 
        }

        /// <summary>
        /// Groups a line's members into teams of consecutive rows sharing a sequence ID. Sequence
        /// IDs 1, 1, 2, 3 become three teams of sizes 2, 1 and 1. An empty or null line ID, or a
        /// line without rows, gives an empty array.
        /// </summary>
        public clsAS_TeamEmployee[] m_objGetTempEmployeeArr(string p_strLineID)
        {
            clsAS_TeamEmployee[] arrTeam = new clsAS_TeamEmployee[0];
            if (p_strLineID == null || p_strLineID == "")
                return arrTeam;
            ArrayList arlEmp = new ArrayList();
            ArrayList arlTeam = new ArrayList();

            clsRelation_AnaEmpDutyLineValue[] arrRelation = m_objGetLineEmpArr(p_strLineID);
            if (arrRelation.Length == 0)
            {
                return arrTeam;
            }
            // The grouping depends on the service order: equal sequence IDs that are not adjacent
            // end up in separate teams.
            for (int i = 0; i < arrRelation.Length; i++)
            {
                if (i == 0)
                {
                    arlEmp.Add(arrRelation[i]);
                    // Each branch flushes the open group on the last row, so the final team is not
                    // lost when the loop ends.
                    if (i == arrRelation.Length - 1)
                    {
                        arlTeam.Add(m_objGetTeamEmp(arlEmp));
                        arlEmp.Clear();
                    }
                }
                else
                {
                    // A sequence ID equal to the last collected row extends the current team.
                    if (((clsRelation_AnaEmpDutyLineValue)arlEmp[arlEmp.Count - 1]).m_intSeqID == arrRelation[i].m_intSeqID)
                    {
                        arlEmp.Add(arrRelation[i]);
                        if (i == arrRelation.Length - 1)
                        {
                            arlTeam.Add(m_objGetTeamEmp(arlEmp));
                            arlEmp.Clear();
                        }
                    }
                    else
                    {
                        // A new sequence ID closes the current team before the row starts the next
                        // one.
                        arlTeam.Add(m_objGetTeamEmp(arlEmp));
                        arlEmp.Clear();
                        arlEmp.Add(arrRelation[i]);
                        if (i == arrRelation.Length - 1)
                        {
                            arlTeam.Add(m_objGetTeamEmp(arlEmp));
                            arlEmp.Clear();
                        }
                    }
                }
            }
            return (clsAS_TeamEmployee[])arlTeam.ToArray(typeof(clsAS_TeamEmployee));
        }

        /// <summary>
        /// Turns one collected group into a clsAS_Team member. ArrayList.ToArray copies the items,
        /// so the caller can clear its list right after this call.
        /// </summary>
        private clsAS_TeamEmployee m_objGetTeamEmp(ArrayList p_arlASEmp)
        {
            clsRelation_AnaEmpDutyLineValue[] arrRelation = (clsRelation_AnaEmpDutyLineValue[])p_arlASEmp.ToArray(typeof(clsRelation_AnaEmpDutyLineValue));
            clsAS_Employee[] arrASEmp = new clsAS_Employee[arrRelation.Length];
            for (int j = 0; j < arrASEmp.Length; j++)
            {
                arrASEmp[j] = new clsAS_Employee();
                arrASEmp[j].m_strEmpID = arrRelation[j].m_strEmployeeID;
                arrASEmp[j].m_strEmpName = arrRelation[j].m_strEmployeeName;
                arrASEmp[j].m_strEmpShortName = arrRelation[j].m_strShortName;
                arrASEmp[j].m_intSeqID = arrRelation[j].m_intSeqID;
            }
            clsAS_TeamEmployee objTeam = new clsAS_TeamEmployee();
            objTeam.m_objTeamEmpArr = arrASEmp;
            return objTeam;
        }

        //各班值班人员安排
        public void m_mthPlanShift()
        {
            if (!m_mthPlanDataCheck())
                return;

            clsAS_TeamEmployee[] arrLineOneDuty = m_objGetTempEmployeeArr("01");
            clsAS_TeamEmployee[] arrLineTwoDuty = m_objGetTempEmployeeArr("02");
            clsAS_TeamEmployee[] arrLineAcheAMDuty = m_objGetTempEmployeeArr("04");
            clsAS_TeamEmployee[] arrLineAchePMDuty = m_objGetTempEmployeeArr("05");

            clsAS_Employee[] arrLineThreeEmp = (clsAS_Employee[])m_objGetLineThreeEmp();

            // Both line plans receive m_objLineTwoFirstShifEmpArr; what each plan does with it is
            // decided inside clsPlanDateTypeInfo.
            m_objPlanDateTypeInfo_One = new clsPlanDateTypeInfo(m_objLineOneFirstEmp, m_objLineTwoFirstShifEmpArr ,
                arrLineOneDuty, m_objViewer.m_dtpStartPlanDate.Value, m_objViewer.m_dtpEndPlanDate.Value);
            // The fixed-shift employee and weekday are assigned only while set, so a cancelled
            // fixed shift leaves the plan's own defaults.
            if (m_objFixedShiftEmpOne != null)
            {
                m_objPlanDateTypeInfo_One.m_DowFixedShiftEmpWeekDay = m_dowFixedShiftEmpWeekdayOne;
                m_objPlanDateTypeInfo_One.m_ObjFixedShiftEmp = m_objFixedShiftEmpOne;
            }
            m_objPlanDateTypeInfo_One.m_BlnExistHoliday = m_objViewer.m_chkHoliday.Checked;

            m_objPlanDateTypeInfo_One.m_DtmStartHoliday = m_objViewer.m_dtmStartHoliday.Value;
            m_objPlanDateTypeInfo_One.m_DtmEndHoliday = m_objViewer.m_dtmEndHoliday.Value;

            // Holiday settings must be assigned before CreateHocusPlan, since the plan is built
            // from the values present at that call.
            m_objPlanDateTypeInfo_One.CreateHocusPlan();

            m_objPlanDateTypoInfo_Two = new clsPlanDateTypeInfo(m_objLineTwoFirstEmp, m_objLineTwoFirstShifEmpArr , arrLineTwoDuty,
                        m_objViewer.m_dtpStartPlanDate.Value, m_objViewer.m_dtpEndPlanDate.Value);
            if (m_objFixedShiftEmp !=null)
            {
                m_objPlanDateTypoInfo_Two.m_DowFixedShiftEmpWeekDay = m_dowFixedShiftEmpWeekday;
                m_objPlanDateTypoInfo_Two.m_ObjFixedShiftEmp = m_objFixedShiftEmp;
            }
            m_objPlanDateTypoInfo_Two.m_BlnExistHoliday = m_objViewer.m_chkHoliday.Checked;
            m_objPlanDateTypoInfo_Two.m_DtmStartHoliday = m_objViewer.m_dtmStartHoliday.Value;
            m_objPlanDateTypoInfo_Two.m_DtmEndHoliday = m_objViewer.m_dtmEndHoliday.Value;
            m_objPlanDateTypoInfo_Two.CreateHocusPlan();

            // Line three receives only a flat employee list and the date range, with no first
            // employee or teams.
            m_objLineThreeShiftInfo = new clsPlanLineThreeShiftInfo( arrLineThreeEmp,
                m_objViewer.m_dtpStartPlanDate.Value, m_objViewer.m_dtpEndPlanDate.Value);
            m_objLineThreeShiftInfo.m_BlnExistHoliday = m_objViewer.m_chkHoliday.Checked;
            m_objLineThreeShiftInfo.m_DtmStartHoliday = m_objViewer.m_dtmStartHoliday.Value;
            m_objLineThreeShiftInfo.m_DtmEndHoliday = m_objViewer.m_dtmEndHoliday.Value;
            m_objLineThreeShiftInfo.CreateHocusPlan();

            // The same class builds both ache plans; the enmPlanTypeInfo argument selects AM or
            // PM.
            m_objAcheAMShiftInfo = new clsPlanAcheShiftInfo(m_objLineAcheAMEmp, enmPlanTypeInfo.AM_ACHE, arrLineAcheAMDuty,
                m_objViewer.m_dtpStartPlanDate.Value, m_objViewer.m_dtpEndPlanDate.Value);
            m_objAcheAMShiftInfo.m_BlnExistHoliday = m_objViewer.m_chkHoliday.Checked;
            m_objAcheAMShiftInfo.m_DtmStartHoliday = m_objViewer.m_dtmStartHoliday.Value;
            m_objAcheAMShiftInfo.m_DtmEndHoliday = m_objViewer.m_dtmEndHoliday.Value;
            m_objAcheAMShiftInfo.CreateHocusPlan();

            m_objAchePMShiftInfo = new clsPlanAcheShiftInfo(m_objLineAchePMEmp, enmPlanTypeInfo.PM_ACHE, arrLineAchePMDuty,
                m_objViewer.m_dtpStartPlanDate.Value, m_objViewer.m_dtpEndPlanDate.Value);
            m_objAchePMShiftInfo.m_BlnExistHoliday = m_objViewer.m_chkHoliday.Checked;
            m_objAchePMShiftInfo.m_DtmStartHoliday = m_objViewer.m_dtmStartHoliday.Value;
            m_objAchePMShiftInfo.m_DtmEndHoliday = m_objViewer.m_dtmEndHoliday.Value;
            m_objAchePMShiftInfo.CreateHocusPlan();

            // m_mthShowHocusPlan also saves, so planning writes to the database every time it
            // runs.
            m_mthShowHocusPlan();
        }

        /// <summary>
        /// Converts line "03" members into clsAS_Employee objects, keeping each sequence ID. A
        /// failed call or an empty line gives an empty array.
        /// </summary>
        private clsAS_Employee[] m_objGetLineThreeEmp()
        {
             
            clsRelation_AnaEmpDutyLineValue[] arrRelation = null;
            Inf_clsAnaDeptDutyArrangeQuerySvc objsvc =
                clsServiceProxyFactory.Create<Inf_clsAnaDeptDutyArrangeQuerySvc>();
            long lngRes = objsvc.m_lngGetLineDoctor("03", out arrRelation, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            clsAS_Employee[] arrASEmp = new clsAS_Employee[0];
            if (lngRes <= 0 || arrRelation.Length == 0)
                return arrASEmp;
            arrASEmp = new clsAS_Employee[arrRelation.Length];
            for(int i =0 ;i<arrRelation.Length;i++)
            {
                arrASEmp[i] = new clsAS_Employee();
                arrASEmp[i].m_intSeqID = arrRelation[i].m_intSeqID;
                arrASEmp[i].m_strEmpID = arrRelation[i].m_strEmployeeID;
                arrASEmp[i].m_strEmpName = arrRelation[i].m_strEmployeeName;
                arrASEmp[i].m_strEmpShortName = arrRelation[i].m_strShortName;
            }
            return arrASEmp;
        }

        /// <summary>
        /// Flattens five plans into one list of clsRelation_AnaLineDutyEmpAllValue rows, one row
        /// per plan day, duty slot and employee, then sends them in one service call. The line ID
        /// comes from which argument the plan arrived in.
        /// </summary>
        private void m_mthSaveToDB(clsPlanInfo[] p_objPlanInfoArr_One, clsPlanInfo[] p_objPlanInfoArr_Two, clsPlanInfo[] p_objPlanLineThree,clsPlanInfo[] p_objPlanAcheAM, clsPlanInfo[] p_objPlanAchePM)
        {
            ArrayList arlSaveInfo = new ArrayList();

            clsRelation_AnaLineDutyEmpAllValue objDutyEmp = null;
            
            string strDutyID = "";

            clsGetCurrentTime objGetServertime = new clsGetCurrentTime();
            string ServerDateTime = objGetServertime.m_dtmDateTimeNow().ToString("yyyy-MM-dd HH:mm:ss");

            // The saved date range is taken from the first and last day of the line one plan, so
            // that array must be non-empty and in date order.
            string strStarDate = p_objPlanInfoArr_One[0].m_dtmPlanDate.ToString("yyyy-MM-dd");
            string strEndDate = p_objPlanInfoArr_One[p_objPlanInfoArr_One.Length - 1].m_dtmPlanDate.ToString("yyyy-MM-dd");
            for (int i = 0; i < p_objPlanInfoArr_One.Length; i++)
            {
                for (int j = 0; j < p_objPlanInfoArr_One[i].m_objPlanEmployeeInfo.Length; j++)
                {
                    // Slots without employees produce no rows.
                    if (p_objPlanInfoArr_One[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr == null ||
                        p_objPlanInfoArr_One[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length == 0)
                        continue;

                    // Duty IDs: MIDDLE "01", ABORT "02", DAY "03", NIGHT "04", AM_ACHE "05",
                    // PM_ACHE "06", NOTHING "07". strDutyID lives outside the loops, so a type
                    // outside this list keeps the previous slot's ID.
                    switch (p_objPlanInfoArr_One[i].m_objPlanEmployeeInfo[j].enmPlanType)
                    {
                        case enmPlanTypeInfo.MIDDLE:
                            strDutyID = "01";
                            break;
                        case enmPlanTypeInfo.ABORT :
                            strDutyID = "02";
                            break;
                        case enmPlanTypeInfo.DAY:
                            strDutyID = "03";
                            break;
                        case enmPlanTypeInfo.NIGHT:
                            strDutyID = "04";
                            break;
                        case enmPlanTypeInfo.AM_ACHE:
                            strDutyID = "05";
                            break;
                        case enmPlanTypeInfo.PM_ACHE:
                            strDutyID = "06";
                            break;
                        case enmPlanTypeInfo.NOTHING:
                            strDutyID = "07";
                            break;
                    }

                    // Each employee in a slot becomes its own row. A MIDDLE slot holding two
                    // employees gives two rows with duty "01", line "01" and the same plan date.
                    for (int k = 0; k < p_objPlanInfoArr_One[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length; k++)
                    {
                        objDutyEmp = new clsRelation_AnaLineDutyEmpAllValue();
                        objDutyEmp.m_intSeqID = p_objPlanInfoArr_One[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_intSeqID;
                        objDutyEmp.m_strDuty_ID = strDutyID;
                        objDutyEmp.m_strLineID = "01";
                        objDutyEmp.m_strEmployeeID = p_objPlanInfoArr_One[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_strEmpID;
                        // The operator here is the globally logged-in employee, not
                        // m_strOperatorID.
                        objDutyEmp.m_strOperatorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                        objDutyEmp.m_strModifyDate = ServerDateTime;
                        objDutyEmp.m_strPlanDate = p_objPlanInfoArr_One[i].m_dtmPlanDate.ToString("yyyy-MM-dd");
                        arlSaveInfo.Add(objDutyEmp);
                    }

                }
            }

            for (int i = 0; i < p_objPlanInfoArr_Two.Length; i++)
            {
                for (int j = 0; j < p_objPlanInfoArr_Two[i].m_objPlanEmployeeInfo.Length; j++)
                {
                    if (p_objPlanInfoArr_Two[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr == null ||
                         p_objPlanInfoArr_Two[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length == 0)
                        continue;

                    switch (p_objPlanInfoArr_Two[i].m_objPlanEmployeeInfo[j].enmPlanType)
                    {
                        case enmPlanTypeInfo.MIDDLE:
                            strDutyID = "01";
                            break;
                        case enmPlanTypeInfo.ABORT :
                            strDutyID = "02";
                            break;
                        case enmPlanTypeInfo.DAY:
                            strDutyID = "03";
                            break;
                        case enmPlanTypeInfo.NIGHT:
                            strDutyID = "04";
                            break;
                        case enmPlanTypeInfo.AM_ACHE:
                            strDutyID = "05";
                            break;
                        case enmPlanTypeInfo.PM_ACHE:
                            strDutyID = "06";
                            break;
                        case enmPlanTypeInfo.NOTHING:
                            strDutyID = "07";
                            break;
                    }

                    for (int k = 0; k < p_objPlanInfoArr_Two[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length; k++)
                    {
                        objDutyEmp = new clsRelation_AnaLineDutyEmpAllValue();
                        objDutyEmp.m_intSeqID = p_objPlanInfoArr_Two[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_intSeqID;
                        objDutyEmp.m_strDuty_ID = strDutyID;
                        objDutyEmp.m_strLineID = "02";
                        objDutyEmp.m_strEmployeeID = p_objPlanInfoArr_Two[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_strEmpID;
                        objDutyEmp.m_strOperatorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                        objDutyEmp.m_strModifyDate = ServerDateTime;
                        objDutyEmp.m_strPlanDate = p_objPlanInfoArr_Two[i].m_dtmPlanDate.ToString("yyyy-MM-dd");
                        arlSaveInfo.Add(objDutyEmp);
                    }
                }
            }

            // Line three rows always get duty ID "02", whatever the slot's plan type.
            for (int i = 0; i < p_objPlanLineThree.Length; i++)
            {
                for (int j = 0; j < p_objPlanLineThree[i].m_objPlanEmployeeInfo.Length; j++)
                {
                    if (p_objPlanLineThree[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr == null ||
                         p_objPlanLineThree[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length == 0)
                        continue;

                    for (int k = 0; k < p_objPlanLineThree[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length; k++)
                    {
                        objDutyEmp = new clsRelation_AnaLineDutyEmpAllValue();
                        objDutyEmp.m_intSeqID = p_objPlanLineThree[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_intSeqID;
                        objDutyEmp.m_strDuty_ID = "02";
                        objDutyEmp.m_strLineID = "03";
                        objDutyEmp.m_strEmployeeID = p_objPlanLineThree[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_strEmpID;
                        objDutyEmp.m_strOperatorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                        objDutyEmp.m_strModifyDate = ServerDateTime;
                        objDutyEmp.m_strPlanDate = p_objPlanLineThree[i].m_dtmPlanDate.ToString("yyyy-MM-dd");
                        arlSaveInfo.Add(objDutyEmp);
                    }

                }
            }

            // AM ache rows are fixed to duty "05" on line "04".
            for (int i = 0; i < p_objPlanAcheAM.Length; i++)
            {
                for (int j = 0; j < p_objPlanAcheAM[i].m_objPlanEmployeeInfo.Length; j++)
                {
                    if (p_objPlanAcheAM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr == null ||
                         p_objPlanAcheAM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length == 0)
                        continue;

                    for (int k = 0; k < p_objPlanAcheAM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length; k++)
                    {
                        objDutyEmp = new clsRelation_AnaLineDutyEmpAllValue();
                        objDutyEmp.m_intSeqID = p_objPlanAcheAM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_intSeqID;
                        objDutyEmp.m_strDuty_ID = "05";
                        objDutyEmp.m_strLineID = "04";
                        objDutyEmp.m_strEmployeeID = p_objPlanAcheAM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_strEmpID;
                        objDutyEmp.m_strOperatorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                        objDutyEmp.m_strModifyDate = ServerDateTime;
                        objDutyEmp.m_strPlanDate = p_objPlanAcheAM[i].m_dtmPlanDate.ToString("yyyy-MM-dd");
                        arlSaveInfo.Add(objDutyEmp);
                    }

                }
            }

            // PM ache rows are fixed to duty "06" on line "05".
            for (int i = 0; i < p_objPlanAchePM.Length; i++)
            {
                for (int j = 0; j < p_objPlanAchePM[i].m_objPlanEmployeeInfo.Length; j++)
                {
                    if (p_objPlanAchePM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr == null ||
                         p_objPlanAchePM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length == 0)
                        continue;

                    for (int k = 0; k < p_objPlanAchePM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length; k++)
                    {
                        objDutyEmp = new clsRelation_AnaLineDutyEmpAllValue();
                        objDutyEmp.m_intSeqID = p_objPlanAchePM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_intSeqID;
                        objDutyEmp.m_strDuty_ID = "06";
                        objDutyEmp.m_strLineID = "05";
                        objDutyEmp.m_strEmployeeID = p_objPlanAchePM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_strEmpID;
                        objDutyEmp.m_strOperatorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                        objDutyEmp.m_strModifyDate = ServerDateTime;
                        objDutyEmp.m_strPlanDate = p_objPlanAchePM[i].m_dtmPlanDate.ToString("yyyy-MM-dd");
                        arlSaveInfo.Add(objDutyEmp);
                    }

                }
            }

            Inf_clsAnaDeptDutyArrangeSvc objsvc =
        clsServiceProxyFactory.Create<Inf_clsAnaDeptDutyArrangeSvc>();
            // All rows go in one call together with the first and last plan dates.
            long lngRes = objsvc.m_lngSetEmpShift((clsRelation_AnaLineDutyEmpAllValue[])arlSaveInfo.ToArray(typeof(clsRelation_AnaLineDutyEmpAllValue)),strStarDate,strEndDate ,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // A failed save only shows a message; the plan is still drawn by the caller.
            if (lngRes <= 0)
                clsMessageBox.Show("Save Failed");
        }

        /// <summary>
        /// Saves the five current plans and draws them as one duty-list row per line one plan day.
        /// The other plans are read with the same index i, so every plan must cover the same days
        /// in the same order.
        /// </summary>
        private void m_mthShowHocusPlan()
        {
            m_objViewer.m_lsvDutyList.Items.Clear();
            clsPlanInfo[] arrPlanInfo = m_objPlanDateTypeInfo_One.m_objPlanInfo;
            clsPlanInfo[] arrPlanInfoTwo = m_objPlanDateTypoInfo_Two.m_objPlanInfo;
            clsPlanInfo[] arrPlanInfoAcheAM = m_objAcheAMShiftInfo.m_objPlanInfo;
            clsPlanInfo[] arrPlanInfoAchePM = m_objAchePMShiftInfo.m_objPlanInfo;
            clsPlanInfo[] arrPlanInfoLineThree = m_objLineThreeShiftInfo.m_objPlanInfo;

            // Saving happens before drawing; a failed save still leaves the plan displayed.
            m_mthSaveToDB(arrPlanInfo, arrPlanInfoTwo, arrPlanInfoLineThree, arrPlanInfoAcheAM, arrPlanInfoAchePM);
            for ( int i = 0; i <arrPlanInfo.Length; i++)
            {
                // Eight placeholder texts are added; any column not written below keeps its
                // placeholder text.
                string[] strAryEmp = new string[8];
                for (int j = 0; j < strAryEmp.Length; j++)
                {
                    strAryEmp[j] = "Item" + j.ToString();
                }

                // A new ListViewItem already holds one subitem, so adding eight gives nine
                // columns, 0 to 8. They are date, weekday, MIDDLE, DAY, NIGHT, ABORT, AM ache, PM
                // ache and NOTHING.
                ListViewItem objLVIEmp = new ListViewItem();
                objLVIEmp.SubItems.AddRange(strAryEmp);
                // Column 0 holds the day as month-day and column 1 the weekday character.
                objLVIEmp.SubItems[0].Text = arrPlanInfo[i].m_dtmPlanDate.ToString("MM-dd");
                objLVIEmp.SubItems[1].Text = m_strGetWeekDesc(arrPlanInfo[i].m_dowWeekDayNum);

                clsPlanEmployeeInfo[] arrEmpInfo = arrPlanInfo[i].m_objPlanEmployeeInfo;

                for (int j = 0; j < arrEmpInfo.Length; j++)
                {
                    string strShortName = "";
                    switch (arrEmpInfo[j].enmPlanType)
                    {
                        case enmPlanTypeInfo.MIDDLE:
                            if (arrEmpInfo[j].m_objEmployeeArr == null) strShortName = "";
                            else
                            {
                                for (int k = 0; k < arrEmpInfo[j].m_objEmployeeArr.Length; k++)
                                {
                                    // Short names are joined with a leading space each, so
                                    // employees A and B give " A B".
                                    strShortName = strShortName + " " + arrEmpInfo[j].m_objEmployeeArr[k].m_strEmpShortName;
                                }
                            }
                            objLVIEmp.SubItems[2].Text = strShortName;
                            break;
                        case enmPlanTypeInfo.DAY:
                            if (arrEmpInfo[j].m_objEmployeeArr == null) strShortName = "";
                            else
                            {
                                for (int k = 0; k < arrEmpInfo[j].m_objEmployeeArr.Length; k++)
                                {
                                    strShortName = strShortName + " " + arrEmpInfo[j].m_objEmployeeArr[k].m_strEmpShortName;
                                }
                            }

                            objLVIEmp.SubItems[3].Text = strShortName;
                            break;
                        case enmPlanTypeInfo.ABORT :
                            if (arrEmpInfo[j].m_objEmployeeArr == null) strShortName = "";
                            else
                            {
                                for (int k = 0; k < arrEmpInfo[j].m_objEmployeeArr.Length; k++)
                                {
                                    strShortName = strShortName + " " + arrEmpInfo[j].m_objEmployeeArr[k].m_strEmpShortName;
                                }
                            }
                            objLVIEmp.SubItems[5].Text = strShortName;
                            break;
                        case enmPlanTypeInfo.NIGHT:
                            if (arrEmpInfo[j].m_objEmployeeArr == null) strShortName = "";
                            else
                            {
                                for (int k = 0; k < arrEmpInfo[j].m_objEmployeeArr.Length; k++)
                                {
                                    strShortName = strShortName + " " + arrEmpInfo[j].m_objEmployeeArr[k].m_strEmpShortName;
                                }
                            }

                            objLVIEmp.SubItems[4].Text = strShortName;
                            break;
                        case enmPlanTypeInfo.NOTHING:
                            if (arrEmpInfo[j].m_objEmployeeArr == null) strShortName = "";
                            else
                            {
                                for (int k = 0; k < arrEmpInfo[j].m_objEmployeeArr.Length; k++)
                                {
                                    strShortName = strShortName + " " + arrEmpInfo[j].m_objEmployeeArr[k].m_strEmpShortName;
                                }
                            }

                            objLVIEmp.SubItems[8].Text = strShortName;
                            break;
                    }
                }
                // Line two's names are appended to the same columns after a space. A line one " A"
                // and a line two " C" give " A  C" in that column.
                arrEmpInfo = arrPlanInfoTwo[i].m_objPlanEmployeeInfo;
                for (int j = 0; j < arrEmpInfo.Length; j++)
                {
                    string strShortName = "";
                    switch (arrEmpInfo[j].enmPlanType)
                    {
                        case enmPlanTypeInfo.MIDDLE:
                            if (arrEmpInfo[j].m_objEmployeeArr == null) strShortName = "";
                            else
                            {
                                for (int k = 0; k < arrEmpInfo[j].m_objEmployeeArr.Length; k++)
                                {
                                    strShortName = strShortName + " " + arrEmpInfo[j].m_objEmployeeArr[k].m_strEmpShortName;
                                }
                            }
                            objLVIEmp.SubItems[2].Text = objLVIEmp.SubItems[2].Text + " " + strShortName;
                            break;
                        case enmPlanTypeInfo.DAY:
                            if (arrEmpInfo[j].m_objEmployeeArr == null) strShortName = "";
                            else
                            {
                                for (int k = 0; k < arrEmpInfo[j].m_objEmployeeArr.Length; k++)
                                {
                                    strShortName = strShortName + " " + arrEmpInfo[j].m_objEmployeeArr[k].m_strEmpShortName;
                                }
                            }

                            objLVIEmp.SubItems[3].Text = objLVIEmp.SubItems[3].Text + " " + strShortName;
                            break;
                        case enmPlanTypeInfo.ABORT :
                            if (arrEmpInfo[j].m_objEmployeeArr == null) strShortName = "";
                            else
                            {
                                for (int k = 0; k < arrEmpInfo[j].m_objEmployeeArr.Length; k++)
                                {
                                    strShortName = strShortName + " " + arrEmpInfo[j].m_objEmployeeArr[k].m_strEmpShortName;
                                }
                            }
                            objLVIEmp.SubItems[5].Text = objLVIEmp.SubItems[5].Text + " " + strShortName;
                            break;
                        case enmPlanTypeInfo.NIGHT:
                            if (arrEmpInfo[j].m_objEmployeeArr == null) strShortName = "";
                            else
                            {
                                for (int k = 0; k < arrEmpInfo[j].m_objEmployeeArr.Length; k++)
                                {
                                    strShortName = strShortName + " " + arrEmpInfo[j].m_objEmployeeArr[k].m_strEmpShortName;
                                }
                            }

                            objLVIEmp.SubItems[4].Text = objLVIEmp.SubItems[4].Text + " " + strShortName;
                            break;
                        case enmPlanTypeInfo.NOTHING:
                            if (arrEmpInfo[j].m_objEmployeeArr == null) strShortName = "";
                            else
                            {
                                for (int k = 0; k < arrEmpInfo[j].m_objEmployeeArr.Length; k++)
                                {
                                    strShortName = strShortName + " " + arrEmpInfo[j].m_objEmployeeArr[k].m_strEmpShortName;
                                }
                            }
                            objLVIEmp.SubItems[8].Text = objLVIEmp.SubItems[8].Text + " " + strShortName;
                            break;
                    }
                    // Columns 6 and 7 are emptied here and filled from the ache plans after the
                    // loop; this only runs when line two has at least one slot that day.
                    objLVIEmp.SubItems[6].Text = "";
                    objLVIEmp.SubItems[7].Text = "";
                }

                m_objViewer.m_lsvDutyList.Items.Add(objLVIEmp);
            }
            // The AM ache column shows only the first employee of the first slot; a null employee
            // array leaves the column as it is.
            for (int i = 0; i < m_objViewer.m_lsvDutyList.Items.Count; i++)
            {
                if (arrPlanInfoAcheAM[i].m_objPlanEmployeeInfo[0].m_objEmployeeArr != null)
                {
                    m_objViewer.m_lsvDutyList.Items[i].SubItems[6].Text = arrPlanInfoAcheAM[i].m_objPlanEmployeeInfo[0].m_objEmployeeArr[0].m_strEmpShortName;
                }
            }
            // The PM ache column follows the same rule using the PM plan.
            for (int i = 0; i < m_objViewer.m_lsvDutyList.Items.Count; i++)
            {
                if (arrPlanInfoAchePM[i].m_objPlanEmployeeInfo[0].m_objEmployeeArr != null)
                {
                    m_objViewer.m_lsvDutyList.Items[i].SubItems[7].Text = arrPlanInfoAchePM[i].m_objPlanEmployeeInfo[0].m_objEmployeeArr[0].m_strEmpShortName;
                }
            }
        }

        /// <summary>
        /// Shows the stored shifts of the month on the local clock, passing a four-digit year
        /// followed by a two-digit month to the query.
        /// </summary>
        public void m_mthShowCurrentMonthShift()
        {
            m_objViewer.m_lsvDutyList.Items.Clear();
            m_dtmSelectedMonthDate = DateTime.Now;
            clsAnaEmpShiftToListView[] arrShift = m_objGetEmpShift(m_dtmSelectedMonthDate.ToString("yyyyMM"));
            m_mthObjectToListVIew(arrShift);          
        }

        /// <summary>
        /// Moves one month forward from the month last shown; AddMonths clamps the day, for example
        /// the 31st becomes the last day of a 30-day month.
        /// </summary>
        public void m_mthShowNextMonthShift()
        {
            m_objViewer.m_lsvDutyList.Items.Clear();
            m_dtmSelectedMonthDate = m_dtmSelectedMonthDate.AddMonths(1);
            clsAnaEmpShiftToListView[] arrShift = m_objGetEmpShift(m_dtmSelectedMonthDate.ToString("yyyyMM"));
            m_mthObjectToListVIew(arrShift);
        }
        
        /// <summary>
        /// Moves one month back from the month last shown, with the same day clamping.
        /// </summary>
        public void m_mthShowPreviousMonthShift()
        {
            m_objViewer.m_lsvDutyList.Items.Clear();
            m_dtmSelectedMonthDate = m_dtmSelectedMonthDate.AddMonths(-1);
            clsAnaEmpShiftToListView[] arrShift = m_objGetEmpShift(m_dtmSelectedMonthDate.ToString("yyyyMM"));
            m_mthObjectToListVIew(arrShift);
        }

        /// <summary>
        /// Switches to the first tab and fills the duty list with one row per day. The columns are
        /// date, weekday, middle, day, night, abort, AM ache, PM ache and break, the same order
        /// m_mthShowHocusPlan uses.
        /// </summary>
        private void m_mthObjectToListVIew(clsAnaEmpShiftToListView[] p_objEmpShiftArr)
        {
            m_objViewer.tabPlan.SelectedIndex = 0;
            // Print data is replaced only on a successful load, so a failed load keeps the
            // previous month's print data while the caller has already emptied the list.
            if (p_objEmpShiftArr != null) m_objViewer.m_objPrintData = p_objEmpShiftArr;
            if (p_objEmpShiftArr == null) return;
            ListViewItem objViewItem;
            for (int i = 0; i < p_objEmpShiftArr.Length; i++)
            {
                objViewItem = new ListViewItem(p_objEmpShiftArr[i].m_strPlanDate);
                objViewItem.SubItems.Add(p_objEmpShiftArr[i].m_strDayOfWeek); 
                
                objViewItem.SubItems.Add(p_objEmpShiftArr[i].m_strMiddle_Shift);
                objViewItem.SubItems.Add(p_objEmpShiftArr[i].m_strDay_Shift);
                objViewItem.SubItems.Add(p_objEmpShiftArr[i].m_strNight_Shift);
                objViewItem.SubItems.Add(p_objEmpShiftArr[i].m_strAbort_Shift);
                objViewItem.SubItems.Add(p_objEmpShiftArr[i].m_strAche_AM_Shift);
                objViewItem.SubItems.Add(p_objEmpShiftArr[i].m_strAche_PM_Shift);
                objViewItem.SubItems.Add(p_objEmpShiftArr[i].m_strBreak_Shift);
                m_objViewer.m_lsvDutyList.Items.Add(objViewItem);
            }
        }

        /// <summary>
        /// Groups the month's stored rows into one display object per plan date, appending each
        /// short name to its duty column. It returns null when the service result is zero or less
        /// and an empty array when no rows came back.
        /// </summary>
        private clsAnaEmpShiftToListView[] m_objGetEmpShift(string p_strPlanMonth)
        {
            clsRelation_AnaLineDutyEmpAllValue[] arrDutyEmp =null ;
        Inf_clsAnaDeptDutyArrangeQuerySvc objswc =
           clsServiceProxyFactory.Create<Inf_clsAnaDeptDutyArrangeQuerySvc>();
            long lngRes = objswc.m_lngGetEmplShift(p_strPlanMonth, out arrDutyEmp , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            if (lngRes <= 0)
                return null;

            string strPlanDate = "";
            clsAnaEmpShiftToListView objPerDate = null;
            ArrayList arrShift = new ArrayList();

            for (int i = 0; i < arrDutyEmp.Length; i++)
            {
                // A new day starts whenever the date string changes, so rows of one date must be
                // adjacent. Rows (d1 middle A, d1 day B, d2 middle C) give d1 with middle " A" and
                // day " B", then d2 with middle " C".
                if (strPlanDate != arrDutyEmp[i].m_strPlanDate)
                {
                    if (objPerDate != null)
                    {
                        arrShift.Add(objPerDate);
                    }

                    // Every column starts empty so appending never begins from a null.
                    objPerDate = new clsAnaEmpShiftToListView();
                    objPerDate.m_strMiddle_Shift = "";
                    objPerDate.m_strDay_Shift = "";
                    objPerDate.m_strNight_Shift = "";
                    objPerDate.m_strAbort_Shift = "";
                    objPerDate.m_strAche_AM_Shift = "";
                    objPerDate.m_strAche_PM_Shift = "";
                    objPerDate.m_strBreak_Shift = "";
                    // DateTime.Parse uses the current culture to read the stored date text.
                    objPerDate.m_strPlanDate = DateTime.Parse(arrDutyEmp[i].m_strPlanDate).ToString("MM-dd");
                    objPerDate.m_strDayOfWeek = m_strGetWeekDesc(DateTime.Parse(arrDutyEmp[i].m_strPlanDate).DayOfWeek);

                    m_mthAppendShortName(arrDutyEmp[i].m_strDutyName, arrDutyEmp[i].m_strShortName, ref objPerDate);

                    strPlanDate = arrDutyEmp[i].m_strPlanDate;
                }
                else
                {
                    m_mthAppendShortName(arrDutyEmp[i].m_strDutyName, arrDutyEmp[i].m_strShortName, ref objPerDate);
                }
            }
            // The last open day is added after the loop, since no later date change flushes it.
            if (objPerDate != null)
            {
                arrShift.Add(objPerDate);
            }
            return (clsAnaEmpShiftToListView[])arrShift.ToArray(typeof(clsAnaEmpShiftToListView));
        }

        /// <summary>
        /// Appends a short name to the column that matches the stored duty name. A duty name not
        /// listed here is ignored.
        /// </summary>
        private void m_mthAppendShortName(string p_strDutyName, string p_strShortName, ref clsAnaEmpShiftToListView p_objDate)
        {
            switch (p_strDutyName)
            {
                case "中班":
                    p_objDate.m_strMiddle_Shift = p_objDate.m_strMiddle_Shift + " " + p_strShortName;
                    break;
                case "白班":
                    p_objDate.m_strDay_Shift = p_objDate.m_strDay_Shift + " " + p_strShortName;
                    break;
                case "夜班":
                    p_objDate.m_strNight_Shift = p_objDate.m_strNight_Shift + " " + p_strShortName;
                    break;
                case "人流":
                    p_objDate.m_strAbort_Shift = p_objDate.m_strAbort_Shift + " " + p_strShortName;
                    break;
                case "疼痛(AM)":
                    p_objDate.m_strAche_AM_Shift = p_objDate.m_strAche_AM_Shift + " " + p_strShortName;
                    break;
                case "疼痛(PM)":
                    p_objDate.m_strAche_PM_Shift = p_objDate.m_strAche_PM_Shift + " " + p_strShortName;
                    break;
                case "补休":
                    p_objDate.m_strBreak_Shift = p_objDate.m_strBreak_Shift + " " + p_strShortName;
                    break;
            }
        }

        /// <summary>
        /// Counts the rows that carry the selected row's display number. Exactly two means the row
        /// belongs to a mixed pair, so it shows a message and returns false; any other count
        /// passes. A selected row is required.
        /// </summary>
        private bool m_bolSetLineCheckIfMix()
        {
            int intLen = 0;
            for (int i = 0; i < m_objViewer.m_lsvLineDoctorList.Items.Count; i++)
            {
                if (m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Text == m_objViewer.m_lsvLineDoctorList.Items[i].SubItems[0].Text)
                    intLen++;
            }
            if (intLen == 2)
            {
                clsMessageBox.Show("对不起，混合班次的医生不得设为固定班！");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Menu handler that makes the selected line member a fixed-shift employee on the weekday
        /// named by the menu text. Combo index 1 writes the line two fields and any other index the
        /// line one fields. Only Monday to Friday are handled, and the cancel item clears the
        /// fields.
        /// </summary>
        public void m_mthSetFixedShiftEmp(object sender, EventArgs e)
        {
            string strWeekDay = ((MenuItem)sender).Text;
            // The cancel item goes through even when the selected row belongs to a mixed pair.
            if (!m_bolSetLineCheckIfMix() && strWeekDay !="取消") return;
            if (m_objViewer.m_cboDutyLine.SelectedIndex == 1)
            {
                // The label shows the menu text in parentheses before the switch runs; the cancel
                // case empties it again.
                m_objViewer.m_lblFixedShiftEmpWeekDay.Text = "(" + strWeekDay + ")";
                switch (strWeekDay)
                {
                    case "星期一":
                        m_dowFixedShiftEmpWeekday = DayOfWeek.Monday;
                        m_mthSetFixedShiftEmp((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Tag ,1);
                        break;
                    case "星期二":
                        m_dowFixedShiftEmpWeekday = DayOfWeek.Tuesday;
                        m_mthSetFixedShiftEmp((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Tag, 1);
                        break;
                    case "星期三":
                        m_dowFixedShiftEmpWeekday = DayOfWeek.Wednesday;
                        m_mthSetFixedShiftEmp((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Tag, 1);
                        break;
                    case "星期四":
                        m_dowFixedShiftEmpWeekday = DayOfWeek.Thursday;
                        m_mthSetFixedShiftEmp((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Tag, 1);
                        break;
                    case "星期五":
                        m_dowFixedShiftEmpWeekday = DayOfWeek.Friday;
                        m_mthSetFixedShiftEmp((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Tag, 1);
                        break;
                    case "取消":
                        m_objFixedShiftEmp = null;
                        m_objViewer.m_lblFixedShiftEmp.Text = "";
                        m_objViewer.m_lblFixedShiftEmpWeekDay.Text = "";
                        break;
                }
            }
            else
            {
                m_objViewer.m_lblFixedShiftEmpWeekDayOne.Text = "(" + strWeekDay + ")";
                switch (strWeekDay)
                {
                    case "星期一":
                        m_dowFixedShiftEmpWeekdayOne = DayOfWeek.Monday;
                        m_mthSetFixedShiftEmp((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Tag, 0);
                        break;
                    case "星期二":
                        m_dowFixedShiftEmpWeekdayOne = DayOfWeek.Tuesday;
                        m_mthSetFixedShiftEmp((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Tag, 0);
                        break;
                    case "星期三":
                        m_dowFixedShiftEmpWeekdayOne = DayOfWeek.Wednesday;
                        m_mthSetFixedShiftEmp((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Tag, 0);
                        break;
                    case "星期四":
                        m_dowFixedShiftEmpWeekdayOne = DayOfWeek.Thursday;
                        m_mthSetFixedShiftEmp((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Tag, 0);
                        break;
                    case "星期五":
                        m_dowFixedShiftEmpWeekdayOne = DayOfWeek.Friday;
                        m_mthSetFixedShiftEmp((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.SelectedItems[0].Tag, 0);
                        break;
                    case "取消":
                        m_objFixedShiftEmpOne = null;
                        m_objViewer.m_lblFixedShiftOneEmp.Text = "";
                        m_objViewer.m_lblFixedShiftEmpWeekDayOne.Text = "";
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the relation into a new clsAS_Employee for line two when p_intIndex is 1, and for
        /// line one otherwise, and shows the name.
        /// </summary>
        private void m_mthSetFixedShiftEmp(clsRelation_AnaEmpDutyLineValue objEmpInfo,int p_intIndex)
        {
            if (p_intIndex == 1)
            {
                m_objFixedShiftEmp = new clsAS_Employee();
                m_objFixedShiftEmp.m_intSeqID = objEmpInfo.m_intSeqID;
                m_objFixedShiftEmp.m_strEmpID = objEmpInfo.m_strEmployeeID;
                m_objFixedShiftEmp.m_strEmpName = objEmpInfo.m_strEmployeeName;
                m_objFixedShiftEmp.m_strEmpShortName = objEmpInfo.m_strShortName;
                m_objViewer.m_lblFixedShiftEmp.Text = m_objFixedShiftEmp.m_strEmpName;
            }
            else
            {
                m_objFixedShiftEmpOne = new clsAS_Employee();
                m_objFixedShiftEmpOne.m_intSeqID = objEmpInfo.m_intSeqID;
                m_objFixedShiftEmpOne.m_strEmpID = objEmpInfo.m_strEmployeeID;
                m_objFixedShiftEmpOne.m_strEmpName = objEmpInfo.m_strEmployeeName;
                m_objFixedShiftEmpOne.m_strEmpShortName = objEmpInfo.m_strShortName;
                m_objViewer.m_lblFixedShiftOneEmp.Text = m_objFixedShiftEmpOne.m_strEmpName;
            }
        }

        /// <summary>
        /// Looks up who works the chosen line on each of the two shift-change dates. It shows the
        /// name and keeps the returned row in the label's Tag; a null Tag marks a date without a
        /// match, which m_mthDoModifyShift checks. Without the line one radio button, line "02" is
        /// used.
        /// </summary>
        public void m_mthGetModifyShift_Changed()
        {
            string strLineID;
            if (m_objViewer.m_rdbLineOne.Checked)
                strLineID = "01";
            else
                strLineID = "02";
            // Only the date part is sent, so the time of day on the pickers plays no part in the
            // lookup.
            DateTime dtmPlanOne = m_objViewer.m_dtmModifyPlanDateOne.Value.Date;
            DateTime dtmPlanTwo = m_objViewer.m_dtmModifyPlanDateTwo.Value.Date;

            clsRelation_AnaLineDutyEmpAllValue objEmp;
            Inf_clsAnaDeptDutyArrangeQuerySvc objswc =
            clsServiceProxyFactory.Create<Inf_clsAnaDeptDutyArrangeQuerySvc>();
            long lngRes = objswc.m_lngGetModifyShiftEmp(strLineID, dtmPlanOne, out objEmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRes > 0 && objEmp != null)
            {
                m_objViewer.m_lblModifyEmployeeOne.Text = ((clsRelation_AnaEmpDutyLineValue)objEmp).m_strEmployeeName;
                m_objViewer.m_lblModifyEmployeeOne.Tag = objEmp;
            }
            else
            {
                m_objViewer.m_lblModifyEmployeeOne.Text = "";
                m_objViewer.m_lblModifyEmployeeOne.Tag = null;
            }
            lngRes = objswc.m_lngGetModifyShiftEmp(strLineID, dtmPlanTwo, out objEmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRes > 0 && objEmp != null)
            {
                m_objViewer.m_lblModifyEmployeeTwo.Text = ((clsRelation_AnaEmpDutyLineValue)objEmp).m_strEmployeeName;
                m_objViewer.m_lblModifyEmployeeTwo.Tag = objEmp;
            }
            else
            {
                m_objViewer.m_lblModifyEmployeeTwo.Text = "";
                m_objViewer.m_lblModifyEmployeeTwo.Tag = null;
            }

        }

        /// <summary>
        /// Sends the two employee IDs and dates of a shift change for the chosen line, together
        /// with the server time and the logged-in employee. Both labels must hold a looked-up row
        /// and one line radio must be checked.
        /// </summary>
        public void m_mthDoModifyShift()
        {
            if (m_objViewer.m_lblModifyEmployeeOne.Tag == null || m_objViewer.m_lblModifyEmployeeTwo.Tag == null)
            {
                clsMessageBox.Show("请正确选择调班日期！");
                return;
            }
           
            // Unlike m_mthGetModifyShift_Changed, there is no fallback here: with neither radio
            // checked nothing is sent.
            string strLineID = null;
            if (m_objViewer.m_rdbLineOne.Checked)
                strLineID = "01";
            else if (m_objViewer.m_rdbLineTwo.Checked)
                strLineID = "02";
            if (strLineID == null)
            {
                clsMessageBox.Show("请选择一线或二线班别！");
                return;
            }
                string strEmpIDOne = ((clsRelation_AnaEmpDutyLineValue)(clsRelation_AnaLineDutyEmpAllValue)m_objViewer.m_lblModifyEmployeeOne.Tag).m_strEmployeeID;
                string strEmpIDTwo = ((clsRelation_AnaEmpDutyLineValue)(clsRelation_AnaLineDutyEmpAllValue)m_objViewer.m_lblModifyEmployeeTwo.Tag).m_strEmployeeID;

                DateTime dtmPlanOne = m_objViewer.m_dtmModifyPlanDateOne.Value.Date;
                DateTime dtmPlanTwo = m_objViewer.m_dtmModifyPlanDateTwo.Value.Date;

                clsGetCurrentTime objGetTime = new clsGetCurrentTime();

                DateTime dtmModifyDate = objGetTime.m_dtmDateTimeNow();
                Inf_clsAnaDeptDutyArrangeSvc objsvc =
                clsServiceProxyFactory.Create<Inf_clsAnaDeptDutyArrangeSvc>();
                long lngRes = objsvc.m_lngDoModifyShift(strLineID, strEmpIDOne, strEmpIDTwo, dtmPlanOne, dtmPlanTwo, dtmModifyDate, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngRes <= 0)
                    clsMessageBox.Show("Modify Failed");
        }

        /// <summary>
        /// Lists one empty special-plan row per day from the special start date. A row is added for
        /// each i below TotalDays, so 3 whole days give 3 rows and 3.5 days give 4; a negative span
        /// gives none.
        /// </summary>
        public void m_mthShowSpecialPlanList()
        {
            m_objViewer.m_lsvSpecialPlan.Items.Clear();
            TimeSpan objSpan = m_objViewer.m_dtpEndPlanDate_S.Value - m_objViewer.m_dtpStartPlanDate_S.Value;
            ListViewItem objLVISpecial = null;
            for (int i = 0; i < objSpan.TotalDays; i++)
            {
                DateTime dtmPlanDate = m_objViewer.m_dtpStartPlanDate_S.Value;
                dtmPlanDate = dtmPlanDate.AddDays(i);
                objLVISpecial = new ListViewItem(dtmPlanDate.ToString("MM-dd"));
                objLVISpecial.SubItems.Add(
                    m_strGetWeekDesc(
                    m_objViewer.m_dtpStartPlanDate_S.Value.AddDays(i).DayOfWeek));
                objLVISpecial.SubItems.Add("");
                objLVISpecial.SubItems.Add("");
                // Each row gets its own empty clsSpecialPlanEmpCollection, which drops fill and
                // m_bolIfSetFinish inspects.
                objLVISpecial.Tag = new clsSpecialPlanEmpCollection();

                m_objViewer.m_lsvSpecialPlan.Items.Add(objLVISpecial);
            }

        }


        /// <summary>
        /// Starts dragging the selected line member. For line two it first stores the other member
        /// sharing the row's display number in m_objSundayEmp; with no such row the field keeps its
        /// earlier value.
        /// </summary>
        public void m_lsvLineDoctorList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ListViewItem objDragEmpItem = m_objViewer.m_lsvLineDoctorList.SelectedItems[0];
            if (m_objViewer.m_cboDutyLine.SelectedIndex == 1)
            {
                for (int j = 0; j < m_objViewer.m_lsvLineDoctorList.Items.Count; j++)
                {
                    if (objDragEmpItem.SubItems[0].Text == m_objViewer.m_lsvLineDoctorList.Items[j].SubItems[0].Text)
                    {
                        if (((clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.Items[j].Tag).m_strEmployeeID
                            == ((clsRelation_AnaEmpDutyLineValue)objDragEmpItem.Tag).m_strEmployeeID)
                        {
                            continue;
                        }
                        m_objSundayEmp = (clsRelation_AnaEmpDutyLineValue)m_objViewer.m_lsvLineDoctorList.Items[j].Tag;
                    }
                }
            }

            // The list item itself is the drag data, which m_lsvSpecialPlan_DragDrop reads back by
            // its ListViewItem type.
            m_objViewer.m_lsvLineDoctorList.DoDragDrop(objDragEmpItem, DragDropEffects.Copy);
        }

        /// <summary>
        /// Stores the dropped member on the row recorded by DragOver. Combo index 0 fills line one
        /// and column 2; any other index fills line two and column 3 and also records the partner
        /// from drag start.
        /// </summary>
        public void m_lsvSpecialPlan_DragDrop(object sender, DragEventArgs e)
        {
            ListViewItem DragItem = (ListViewItem)e.Data.GetData (typeof(ListViewItem));
            // The drop is ignored when no row lies under the cursor or either Tag is missing.
            if (DragItem.Tag == null || m_lviDropOnItem == null || m_lviDropOnItem.Tag == null) return;
            clsRelation_AnaEmpDutyLineValue objEmp = (clsRelation_AnaEmpDutyLineValue)DragItem.Tag;
            if (m_objViewer.m_cboDutyLine.SelectedIndex == 0)
            {
                ((clsSpecialPlanEmpCollection)m_lviDropOnItem.Tag).m_objLineOne = objEmp;                
                m_lviDropOnItem.SubItems[2].Text = objEmp.m_strShortName;
            }
            else
            {
                ((clsSpecialPlanEmpCollection)m_lviDropOnItem.Tag).m_objLineTwo = objEmp;
                m_lviDropOnItem.SubItems[3].Text = objEmp.m_strShortName;
                ((clsSpecialPlanEmpCollection)m_lviDropOnItem.Tag).m_objLineTwo_Sunday = m_objSundayEmp;
                // The partner is cleared after each line two drop so it does not carry over to the
                // next drag.
                m_objSundayEmp = null;
              
            }
        }

        /// <summary>
        /// Converts the screen coordinates of the drag to list coordinates and records the row
        /// under the cursor, selecting it so the target is visible. Over an empty area the recorded
        /// row becomes null.
        /// </summary>
        public void m_lsvSpecialPlan_DragOver(object sender, DragEventArgs e)
        {
            Point pointcursor = m_objViewer.m_lsvSpecialPlan.PointToClient(new Point(e.X, e.Y));
            m_lviDropOnItem = m_objViewer.m_lsvSpecialPlan.GetItemAt(pointcursor.X, pointcursor.Y);
            if (m_lviDropOnItem == null) return;
            m_lviDropOnItem.Focused = true;
            m_lviDropOnItem.Selected = true;

        }

        /// <summary>
        /// Builds a special plan from the rows filled by drag and drop, one entry per day for line
        /// one, line two and line two's partner. It then rebuilds the line three and ache plans
        /// over the special date range, before saving and drawing everything.
        /// </summary>
        public void m_mthSetSpecialPlanList()
        {
            if (!m_bolIfSetFinish()) return;
            
            ArrayList arlLineOne = new ArrayList();
            ArrayList arlLineTwo = new ArrayList();
            ArrayList arlLineTwoSun = new ArrayList();

            for (int i = 0; i < m_objViewer.m_lsvSpecialPlan.Items.Count; i++)
            {
                arlLineOne.Add(((clsSpecialPlanEmpCollection)m_objViewer.m_lsvSpecialPlan.Items[i].Tag).m_objLineOne);
                arlLineTwo.Add(((clsSpecialPlanEmpCollection)m_objViewer.m_lsvSpecialPlan.Items[i].Tag).m_objLineTwo);
                // Partner entries stay in an ArrayList and may be null for days dropped without a
                // partner.
                arlLineTwoSun.Add(((clsSpecialPlanEmpCollection)m_objViewer.m_lsvSpecialPlan.Items[i].Tag).m_objLineTwo_Sunday);
            }
            objSPEmpInfo = new clsPlanSpecialShiftInfo((clsRelation_AnaEmpDutyLineValue[])arlLineOne.ToArray(typeof(clsRelation_AnaEmpDutyLineValue)),
                (clsRelation_AnaEmpDutyLineValue[])arlLineTwo.ToArray(typeof(clsRelation_AnaEmpDutyLineValue)), arlLineTwoSun,
                m_objViewer.m_dtpStartPlanDate_S.Value, m_objViewer.m_dtpEndPlanDate_S.Value);
            objSPEmpInfo.CreateHocusPlan();

            clsAS_TeamEmployee[] arrLineAcheAMDuty = m_objGetTempEmployeeArr("04");
            clsAS_TeamEmployee[] arrLineAchePMDuty = m_objGetTempEmployeeArr("05");

            clsAS_Employee[] arrLineThreeEmp = (clsAS_Employee[])m_objGetLineThreeEmp();

            m_objLineThreeShiftInfo = new clsPlanLineThreeShiftInfo(arrLineThreeEmp ,
                  m_objViewer.m_dtpStartPlanDate_S.Value, m_objViewer.m_dtpEndPlanDate_S.Value);

            // The holiday settings come from the main planning tab's controls, not from the
            // special tab.
            m_objLineThreeShiftInfo.m_BlnExistHoliday = m_objViewer.m_chkHoliday.Checked;
                  m_objLineThreeShiftInfo.m_DtmStartHoliday = m_objViewer.m_dtmStartHoliday.Value;
            m_objLineThreeShiftInfo.m_DtmEndHoliday = m_objViewer.m_dtmEndHoliday.Value;
            m_objLineThreeShiftInfo.CreateHocusPlan();

            m_objAcheAMShiftInfo = new clsPlanAcheShiftInfo(m_objLineAcheAMEmp , enmPlanTypeInfo.AM_ACHE , arrLineAcheAMDuty, 
                m_objViewer.m_dtpStartPlanDate_S.Value, m_objViewer.m_dtpEndPlanDate_S.Value);
            m_objAcheAMShiftInfo.m_BlnExistHoliday = m_objViewer.m_chkHoliday.Checked;
            m_objAcheAMShiftInfo.m_DtmStartHoliday = m_objViewer.m_dtmStartHoliday.Value;
            m_objAcheAMShiftInfo.m_DtmEndHoliday = m_objViewer.m_dtmEndHoliday.Value;
            m_objAcheAMShiftInfo.CreateHocusPlan();

            m_objAchePMShiftInfo = new clsPlanAcheShiftInfo(m_objLineAchePMEmp, enmPlanTypeInfo.PM_ACHE, arrLineAchePMDuty, 
                m_objViewer.m_dtpStartPlanDate_S.Value, m_objViewer.m_dtpEndPlanDate_S.Value);
            m_objAchePMShiftInfo.m_BlnExistHoliday = m_objViewer.m_chkHoliday.Checked;
            m_objAchePMShiftInfo.m_DtmStartHoliday = m_objViewer.m_dtmStartHoliday.Value;
            m_objAchePMShiftInfo.m_DtmEndHoliday = m_objViewer.m_dtmEndHoliday.Value;
            m_objAchePMShiftInfo.CreateHocusPlan();

            // This path saves through the four-argument m_mthSaveToDB, which holds lines one and
            // two in a single plan array.
            m_mthSaveAndShowSpecialPlan();
        }

        /// <summary>
        /// Saves the special plan with the line three and ache plans, then draws one row per
        /// special plan day. The ache columns are set or emptied on every row, and the other plans
        /// are read with the same index, so their day counts must match the special plan's.
        /// </summary>
        private void m_mthSaveAndShowSpecialPlan()
        {
            m_objViewer.m_lsvDutyList.Items.Clear();
            clsPlanInfo[] arrPlanInfo = objSPEmpInfo.m_objPlanInfo;
            clsPlanInfo[] arrPlanInfoAcheAM = m_objAcheAMShiftInfo.m_objPlanInfo;
            clsPlanInfo[] arrPlanInfoAchePM = m_objAchePMShiftInfo.m_objPlanInfo;
            clsPlanInfo[] arrPlanInfoLineThree = m_objLineThreeShiftInfo.m_objPlanInfo;
            // Saving comes before drawing, as in m_mthShowHocusPlan.
            m_mthSaveToDB(arrPlanInfo, arrPlanInfoLineThree, arrPlanInfoAcheAM, arrPlanInfoAchePM);
            for (int i = 0; i < arrPlanInfo.Length; i++)
            {
                string[] strAryEmp = new string[8];
                for (int j = 0; j < strAryEmp.Length; j++)
                {
                    strAryEmp[j] = "Item" + j.ToString();
                }

                // The column layout matches m_mthShowHocusPlan, but all names come from one
                // combined plan array instead of two line arrays.
                ListViewItem objLVIEmp = new ListViewItem();
                objLVIEmp.SubItems.AddRange(strAryEmp);
                objLVIEmp.SubItems[0].Text = arrPlanInfo[i].m_dtmPlanDate.ToString("MM-dd");
                objLVIEmp.SubItems[1].Text = m_strGetWeekDesc(arrPlanInfo[i].m_dowWeekDayNum);

                clsPlanEmployeeInfo[] arrEmpInfo = arrPlanInfo[i].m_objPlanEmployeeInfo;
                for (int j = 0; j < arrEmpInfo.Length; j++)
                {
                    string strShortName = "";
                    switch (arrEmpInfo[j].enmPlanType)
                    {
                        case enmPlanTypeInfo.MIDDLE:
                            if (arrEmpInfo[j].m_objEmployeeArr == null) strShortName = "";
                            else
                            {
                                for (int k = 0; k < arrEmpInfo[j].m_objEmployeeArr.Length; k++)
                                {
                                    strShortName = strShortName + " " + arrEmpInfo[j].m_objEmployeeArr[k].m_strEmpShortName;
                                }
                            }
                            objLVIEmp.SubItems[2].Text = strShortName;
                            break;
                        case enmPlanTypeInfo.DAY:
                            if (arrEmpInfo[j].m_objEmployeeArr == null) strShortName = "";
                            else
                            {
                                for (int k = 0; k < arrEmpInfo[j].m_objEmployeeArr.Length; k++)
                                {
                                    strShortName = strShortName + " " + arrEmpInfo[j].m_objEmployeeArr[k].m_strEmpShortName;
                                }
                            }

                            objLVIEmp.SubItems[3].Text = strShortName;
                            break;
                        case enmPlanTypeInfo.ABORT :
                            if (arrEmpInfo[j].m_objEmployeeArr == null) strShortName = "";
                            else
                            {
                                for (int k = 0; k < arrEmpInfo[j].m_objEmployeeArr.Length; k++)
                                {
                                    strShortName = strShortName + " " + arrEmpInfo[j].m_objEmployeeArr[k].m_strEmpShortName;
                                }
                            }
                            objLVIEmp.SubItems[5].Text = strShortName;
                            break;
                        case enmPlanTypeInfo.NIGHT:
                            if (arrEmpInfo[j].m_objEmployeeArr == null) strShortName = "";
                            else
                            {
                                for (int k = 0; k < arrEmpInfo[j].m_objEmployeeArr.Length; k++)
                                {
                                    strShortName = strShortName + " " + arrEmpInfo[j].m_objEmployeeArr[k].m_strEmpShortName;
                                }
                            }

                            objLVIEmp.SubItems[4].Text = strShortName;
                            break;                       
                        case enmPlanTypeInfo.NOTHING:
                            if (arrEmpInfo[j].m_objEmployeeArr == null) strShortName = "";
                            else
                            {
                                for (int k = 0; k < arrEmpInfo[j].m_objEmployeeArr.Length; k++)
                                {
                                    strShortName = strShortName + " " + arrEmpInfo[j].m_objEmployeeArr[k].m_strEmpShortName;
                                }
                            }

                            objLVIEmp.SubItems[8].Text = strShortName;
                            break;
                    }
                }
                m_objViewer.m_lsvDutyList.Items.Add(objLVIEmp);
            }
            for (int i = 0; i < m_objViewer.m_lsvDutyList.Items.Count; i++)
            {
                if (arrPlanInfoAcheAM[i].m_objPlanEmployeeInfo[0].m_objEmployeeArr != null)
                {
                    m_objViewer.m_lsvDutyList.Items[i].SubItems[6].Text = arrPlanInfoAcheAM[i].m_objPlanEmployeeInfo[0].m_objEmployeeArr[0].m_strEmpShortName;
                }
                else
                {
                    m_objViewer.m_lsvDutyList.Items[i].SubItems[6].Text = "";
                }
            }
            for (int i = 0; i < m_objViewer.m_lsvDutyList.Items.Count; i++)
            {
                if (arrPlanInfoAchePM[i].m_objPlanEmployeeInfo[0].m_objEmployeeArr != null)
                {
                    m_objViewer.m_lsvDutyList.Items[i].SubItems[7].Text = arrPlanInfoAchePM[i].m_objPlanEmployeeInfo[0].m_objEmployeeArr[0].m_strEmpShortName;
                }
                else
                {
                    m_objViewer.m_lsvDutyList.Items[i].SubItems[7].Text = "";
                }
            }
        }

        /// <summary>
        /// Four-plan variant used by the special plan: the combined lines one and two plan is
        /// flattened under line "01", and the other three are saved as in the five-plan version.
        /// The date range comes from the first and last day of the combined plan.
        /// </summary>
        private void m_mthSaveToDB(clsPlanInfo[] p_objPlanInfoArr_OneTwo, clsPlanInfo[] p_objPlanLineThree, 
            clsPlanInfo[] p_objPlanAcheAM, clsPlanInfo[] p_objPlanAchePM)
        {
            ArrayList arlSaveInfo = new ArrayList();

            clsRelation_AnaLineDutyEmpAllValue objDutyEmp = null;

            string strDutyID = "";
            clsGetCurrentTime objGetServertime = new clsGetCurrentTime();
            // The modify time here uses the culture's default DateTime text instead of the
            // explicit format the five-plan version uses.
            string ServerDateTime = objGetServertime.m_dtmDateTimeNow().ToString();

            string strStarDate = p_objPlanInfoArr_OneTwo[0].m_dtmPlanDate.ToString("yyyy-MM-dd");
            string strEndDate = p_objPlanInfoArr_OneTwo[p_objPlanInfoArr_OneTwo.Length - 1].m_dtmPlanDate.ToString("yyyy-MM-dd");
            for (int i = 0; i < p_objPlanInfoArr_OneTwo.Length; i++)
            {
                for (int j = 0; j < p_objPlanInfoArr_OneTwo[i].m_objPlanEmployeeInfo.Length; j++)
                {
                    if (p_objPlanInfoArr_OneTwo[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr == null ||
                        p_objPlanInfoArr_OneTwo[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length == 0)
                        continue;

                    switch (p_objPlanInfoArr_OneTwo[i].m_objPlanEmployeeInfo[j].enmPlanType)
                    {
                        case enmPlanTypeInfo.MIDDLE:
                            strDutyID = "01";
                            break;
                        case enmPlanTypeInfo.ABORT :
                            strDutyID = "02";
                            break;
                        case enmPlanTypeInfo.DAY:
                            strDutyID = "03";
                            break;
                        case enmPlanTypeInfo.NIGHT:
                            strDutyID = "04";
                            break;
                        case enmPlanTypeInfo.AM_ACHE:
                            strDutyID = "05";
                            break;
                        case enmPlanTypeInfo.PM_ACHE:
                            strDutyID = "06";
                            break;
                        case enmPlanTypeInfo.NOTHING:
                            strDutyID = "07";
                            break;
                    }
                    for (int k = 0; k < p_objPlanInfoArr_OneTwo[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length; k++)
                    {
                        objDutyEmp = new clsRelation_AnaLineDutyEmpAllValue();
                        objDutyEmp.m_intSeqID = p_objPlanInfoArr_OneTwo[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_intSeqID;
                        objDutyEmp.m_strDuty_ID = strDutyID;
                        // Every row from the combined plan is stored with line "01", whichever
                        // line the employee came from.
                        objDutyEmp.m_strLineID = "01";
                        objDutyEmp.m_strEmployeeID = p_objPlanInfoArr_OneTwo[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_strEmpID;
                        objDutyEmp.m_strOperatorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                        objDutyEmp.m_strModifyDate = ServerDateTime;
                        objDutyEmp.m_strPlanDate = p_objPlanInfoArr_OneTwo[i].m_dtmPlanDate.ToString("yyyy-MM-dd");
                        arlSaveInfo.Add(objDutyEmp);
                    }
                }
            }

            for (int i = 0; i < p_objPlanLineThree.Length; i++)
            {
                for (int j = 0; j < p_objPlanLineThree[i].m_objPlanEmployeeInfo.Length; j++)
                {
                    if (p_objPlanLineThree[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr == null ||
                         p_objPlanLineThree[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length == 0)
                        continue;

                    for (int k = 0; k < p_objPlanLineThree[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length; k++)
                    {
                        objDutyEmp = new clsRelation_AnaLineDutyEmpAllValue();
                        objDutyEmp.m_intSeqID = p_objPlanLineThree[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_intSeqID;
                        objDutyEmp.m_strDuty_ID = "02";
                        objDutyEmp.m_strLineID = "03";
                        objDutyEmp.m_strEmployeeID = p_objPlanLineThree[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_strEmpID;
                        objDutyEmp.m_strOperatorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                        objDutyEmp.m_strModifyDate = ServerDateTime;
                        objDutyEmp.m_strPlanDate = p_objPlanLineThree[i].m_dtmPlanDate.ToString("yyyy-MM-dd");
                        arlSaveInfo.Add(objDutyEmp);
                    }

                }
            }

            for (int i = 0; i < p_objPlanAcheAM.Length; i++)
            {
                for (int j = 0; j < p_objPlanAcheAM[i].m_objPlanEmployeeInfo.Length; j++)
                {
                    if (p_objPlanAcheAM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr == null ||
                         p_objPlanAcheAM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length == 0)
                        continue;

                    for (int k = 0; k < p_objPlanAcheAM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length; k++)
                    {
                        objDutyEmp = new clsRelation_AnaLineDutyEmpAllValue();
                        objDutyEmp.m_intSeqID = p_objPlanAcheAM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_intSeqID;
                        objDutyEmp.m_strDuty_ID = "05";
                        objDutyEmp.m_strLineID = "04";
                        objDutyEmp.m_strEmployeeID = p_objPlanAcheAM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_strEmpID;
                        objDutyEmp.m_strOperatorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                        objDutyEmp.m_strModifyDate = ServerDateTime;
                        objDutyEmp.m_strPlanDate = p_objPlanAcheAM[i].m_dtmPlanDate.ToString("yyyy-MM-dd");
                        arlSaveInfo.Add(objDutyEmp);
                    }

                }
            }

            for (int i = 0; i < p_objPlanAchePM.Length; i++)
            {
                for (int j = 0; j < p_objPlanAchePM[i].m_objPlanEmployeeInfo.Length; j++)
                {
                    if (p_objPlanAchePM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr == null ||
                         p_objPlanAchePM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length == 0)
                        continue;

                    for (int k = 0; k < p_objPlanAchePM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr.Length; k++)
                    {
                        objDutyEmp = new clsRelation_AnaLineDutyEmpAllValue();
                        objDutyEmp.m_intSeqID = p_objPlanAchePM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_intSeqID;
                        objDutyEmp.m_strDuty_ID = "06";
                        objDutyEmp.m_strLineID = "05";
                        objDutyEmp.m_strEmployeeID = p_objPlanAchePM[i].m_objPlanEmployeeInfo[j].m_objEmployeeArr[k].m_strEmpID;
                        objDutyEmp.m_strOperatorID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                        objDutyEmp.m_strModifyDate = ServerDateTime;
                        objDutyEmp.m_strPlanDate = p_objPlanAchePM[i].m_dtmPlanDate.ToString("yyyy-MM-dd");
                        arlSaveInfo.Add(objDutyEmp);
                    }

                }
            }

            Inf_clsAnaDeptDutyArrangeSvc objsvc =
            clsServiceProxyFactory.Create<Inf_clsAnaDeptDutyArrangeSvc>();
            long lngRes = objsvc.m_lngSetEmpShift((clsRelation_AnaLineDutyEmpAllValue[])arlSaveInfo.ToArray(typeof(clsRelation_AnaLineDutyEmpAllValue)), strStarDate, strEndDate ,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRes <= 0)
                clsMessageBox.Show("Save Failed");
        }

        /// <summary>
        /// Returns false with a message at the first special-plan row missing a line one or line
        /// two member. The partner field is not checked, and an empty list returns true.
        /// </summary>
        private bool m_bolIfSetFinish()
        {
            for (int i = 0; i < m_objViewer.m_lsvSpecialPlan.Items.Count; i++)
            {
                if (((clsSpecialPlanEmpCollection)m_objViewer.m_lsvSpecialPlan.Items[i].Tag).m_objLineOne == null ||
                    ((clsSpecialPlanEmpCollection)m_objViewer.m_lsvSpecialPlan.Items[i].Tag).m_objLineTwo == null)
                {
                    clsMessageBox.Show("请先完成人员安排!");
                    return false;
                }
            }
            return true;
        }

    }



    /// <summary>
    /// Per-day holder kept in each special-plan row's Tag. It stores the employee dropped for line
    /// one, the one dropped for line two, and that employee's partner captured at drag start.
    /// </summary>
    public class clsSpecialPlanEmpCollection
    {
        public clsRelation_AnaEmpDutyLineValue m_objLineOne;
        public clsRelation_AnaEmpDutyLineValue m_objLineTwo;

        public clsRelation_AnaEmpDutyLineValue m_objLineTwo_Sunday;
        /// <summary>
        /// All three fields start null, which m_bolIfSetFinish reads as not yet assigned for line
        /// one and line two.
        /// </summary>
        public clsSpecialPlanEmpCollection()
        {
            m_objLineOne = null;
            m_objLineTwo = null;
            m_objLineTwo_Sunday = null;
        }

    }
}
