/*
 * Builds day-by-day duty schedules as arrays of clsPlanInfo, each day holding clsPlanEmployeeInfo
 * entries that pair a shift type with the clsAS_Employee objects on duty. clsPlanSpecialShiftInfo
 * fills five shift kinds per day by reading two duty-line arrays at fixed day offsets that depend
 * on the weekday. clsPlanAcheShiftInfo fills one shift kind by rotating a queue of teams, skipping
 * weekends and an optional holiday range, and can later swap two employees' names over a window of
 * days. Both classes walk the plan with a date property whose setter updates the weekday (and in
 * the second class the holiday flag and the queue), so CreateHocusPlan must assign it before
 * reading that state. A row class for list display and a record domain whose service hooks return
 * null complete the code.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using System.Collections;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.Interface;

namespace jalmeDor.Ana.Opr.Scheduling.Gui
{

    #region clsAnaEmpShiftToListView
    /// <summary>
    /// Plain row of strings: a plan date, a weekday and one text column per shift kind; it has
    /// fields only and no behavior.
    /// </summary>
    public class clsAnaEmpShiftToListView
    {
        public String m_strPlanDate;
        public String m_strDayOfWeek;
        public String m_strMiddle_Shift;
        public String m_strDay_Shift;
        public String m_strNight_Shift;
        public String m_strAbort_Shift;
        public String m_strAche_AM_Shift;
        public String m_strAche_PM_Shift;
        public String m_strBreak_Shift;

    }
    #endregion

    #region clsPlanSpecialShiftInfo
    public class clsPlanSpecialShiftInfo
    {
        /// <summary>
        /// Duty lines indexed by day offset from the start date; CreateHocusPlan reads them
        /// anywhere from index i-5 to i+2, so both arrays must cover every day of the plan.
        /// </summary>
        private clsRelation_AnaEmpDutyLineValue[] m_objLineOneArr;
        private clsRelation_AnaEmpDutyLineValue[] m_objLineTwoArr;
        /// <summary>
        /// Per-day entries, read only on Sundays for the Abort_Shift slot; an entry of null means
        /// nobody is placed that Sunday, otherwise it must be a clsRelation_AnaEmpDutyLineValue.
        /// </summary>
        private ArrayList m_arlLineTwoSunday;
        /// <summary>
        /// Output of CreateHocusPlan, one element per plan day, replaced on each call.
        /// </summary>
        public clsPlanInfo[] m_objPlanInfo;

        #region 班表開始與結束時間
        private DateTime m_dtmStartPlanDate;
        private DateTime m_dtmEndPlanDate;
        #endregion

        #region 處理日期時用到的變數
        /// <summary>
        /// Written by the m_DtmPlanDatetime setter and read by CreateHocusPlan to pick the weekday
        /// rules for the current day.
        /// </summary>
        private DateTime m_dtmPlanDatetime;
        private DayOfWeek m_dowWeekDayNum;
        #endregion

        #region
        public clsPlanSpecialShiftInfo(clsRelation_AnaEmpDutyLineValue[] p_objLineOneArr, clsRelation_AnaEmpDutyLineValue[] p_objLineTwoArr, ArrayList p_arlLineTwoSunday, DateTime p_dtmStartPlanDate, DateTime p_dtmEndPlanDate)
        {
            this.m_objLineOneArr = p_objLineOneArr;
            this.m_objLineTwoArr = p_objLineTwoArr;
            this.m_arlLineTwoSunday = p_arlLineTwoSunday;
            this.m_dtmStartPlanDate = p_dtmStartPlanDate;
            // Goes through the property, not the field, so an end date earlier than the start
            // collapses to the start; the start is assigned first so that comparison has a value
            // to check.
            this.m_DtmEndPlanDate = p_dtmEndPlanDate;
        }
        #endregion

        #region 各個屬性的Set Get方法
        public DateTime m_DtmStartPlanDate
        {
            set { m_dtmStartPlanDate = value; }

            get { return m_dtmStartPlanDate; }
        }

        public DateTime m_DtmEndPlanDate
        {
            // Clamps rather than throws: with start on day 10, setting end to day 8 stores day 10,
            // and m_intPlanDays then returns 0.
            set { if (value >= m_dtmStartPlanDate)m_dtmEndPlanDate = value; else this.m_dtmEndPlanDate = this.m_dtmStartPlanDate; }
            get { return m_dtmEndPlanDate; }
        }
        #endregion

        #region 還要幾天班
        public int m_intPlanDays()
        {
            // Returns 0 when no start has been set or start and end are the same instant; start
            // and end on the same day but at different times fall through and also give 0 from the
            // subtraction.
            if (m_dtmStartPlanDate == DateTime.MinValue || m_dtmStartPlanDate == m_dtmEndPlanDate)
                return 0;
            else
            {
                // Formatting to yyyy-MM-dd and parsing back drops the time of day; dtmStart here
                // holds the end date and dtmEnd the start, so the difference is end minus start.
                DateTime dtmStart = DateTime.Parse(m_dtmEndPlanDate.ToString("yyyy-MM-dd"));
                DateTime dtmEnd = DateTime.Parse(m_dtmStartPlanDate.ToString("yyyy-MM-dd"));                         

                // Whole calendar days: start on day 1 at 18:00 and end on day 8 at 09:00 gives 8 -
                // 1 = 7 days, so the end day itself is not scheduled.
                return (int)(dtmStart - dtmEnd).TotalDays;
            }
        }
        #endregion

        #region 循環日期需要的屬性
        public DateTime m_DtmPlanDatetime
        {
            set
            {
                // Compares date parts only; a value earlier than the start date's day is ignored,
                // leaving the previous date and weekday in place.
                TimeSpan tspDateOffset = DateTime.Parse(value.ToString("yyyy-MM-dd")) - DateTime.Parse(m_DtmStartPlanDate.ToString("yyyy-MM-dd"));
                int offset = (int)tspDateOffset.TotalDays;

                if (offset >= 0)
                {
                    m_dtmPlanDatetime = value;
                    m_dowWeekDayNum = value.DayOfWeek;
                }
            }
            get { return m_dtmPlanDatetime; }
        }
        #endregion

        #region 建立班表
        public void CreateHocusPlan()
        {

            #region 處理三連，二連的星期otherday Arraylist
            // One list reused for the multi-day Night_Shift cases; each of those cases clears it
            // before adding, so nothing carries over between days.
            ArrayList otherday = new ArrayList(); 
            #endregion

            #region 取得產生班表的天數m_intPlanDays()

            int intOffset = this.m_intPlanDays();

            #endregion

            #region 建立clsPlanInfo
            // A zero-day plan gives an empty array and the loop below does not run.
            m_objPlanInfo = new clsPlanInfo[intOffset];

            #endregion

            #region 把班進行新增存入m_objPlanInfo
            for (int i = 0; i < intOffset; i++)//依照每天進行班表產生
            {
                this.m_DtmPlanDatetime = m_DtmStartPlanDate.AddDays(i);

                #region 設定m_objPlanInfo的m_dtmPlanDate與m_dowWeekDayNum
                m_objPlanInfo[i] = new clsPlanInfo();
                m_objPlanInfo[i].m_dtmPlanDate = m_DtmStartPlanDate.AddDays(i);
                m_objPlanInfo[i].m_dowWeekDayNum = m_dowWeekDayNum;

                #endregion

                #region 執行每個班別注入Employee
                // Slot index decides the shift kind in the switch: 0 Middle_Shift, 1 Day_Shift, 2
                // Night_Shift, 3 Abort_Shift, 4 Ache_AM_Shift.
                clsPlanEmployeeInfo[] objPlanEmployeeInfo = new clsPlanEmployeeInfo[5]; //依照班表設計 五種班，給五個存放的空間
                for (int intEmpNum = 0; intEmpNum < objPlanEmployeeInfo.Length; intEmpNum++)//五種班依序設定
                {
                    objPlanEmployeeInfo[intEmpNum] = new clsPlanEmployeeInfo(); clsAS_Employee[] objEmp;

                    #region 設定Plan Type
                    switch (intEmpNum)
                    {
                        case 0: //清早班

                            #region 設定班別Type
                            objPlanEmployeeInfo[intEmpNum].enmPlanType = enmPlanTypeInfo.Middle_Shift;
                            #endregion

                            #region 星期六/日不會有團而且班表的最後一天也是不會有人值班，所以就把空值給他
                            // Weekend days get null; on the last plan day the break below exits
                            // the switch without assigning, because index i + 1 would fall past
                            // the plan.
                            if (m_dowWeekDayNum == DayOfWeek.Saturday || m_dowWeekDayNum == DayOfWeek.Sunday)
                            {
                                objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = null;
                            }
                            else if (i + 1 >= intOffset)
                            {
                                break;
                            }
                            else
                            {
                                objEmp = new clsAS_Employee[2]; //每班次設為兩個人

                                // Middle_Shift on a weekday takes the next day's duty pair: on day
                                // 3 it uses line entries at index 4.
                                objEmp[0] = this.m_objObjectConvert(m_objLineOneArr[i + 1]);
                                objEmp[1] = this.m_objObjectConvert(m_objLineTwoArr[i + 1]);

                                #region 找出任意班次
                                objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = objEmp;
                                #endregion
                            }
                            #endregion
                            break;
                        case 1: //正常班

                            #region 設定班別Type
                            objPlanEmployeeInfo[intEmpNum].enmPlanType = enmPlanTypeInfo.Day_Shift;
                            #endregion

                            objEmp = new clsAS_Employee[2]; //每班次設為兩個人

                            // Day_Shift uses the same day's pair from both lines on every weekday,
                            // weekends included.
                            objEmp[0] = this.m_objObjectConvert(m_objLineOneArr[i]);
                            objEmp[1] = this.m_objObjectConvert(m_objLineTwoArr[i]);

                            #region 找出任意班次
                            objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = objEmp;
                            #endregion

                            break;
                        case 2: //大夜班

                            #region 設定班別Type
                            objPlanEmployeeInfo[intEmpNum].enmPlanType = enmPlanTypeInfo.Night_Shift;
                            #endregion
                            // Night_Shift reaches back (and on Friday forward) by weekday-specific
                            // offsets; any offset that lands before day 0 is skipped, so early
                            // days get fewer people or none.
                            switch (this.m_dowWeekDayNum)
                            {
                                case DayOfWeek.Monday:
                                    {
                                        #region 取出Array，確定空間大小為0，若不為0則刪掉
                                        otherday.Clear();
                                        #endregion

                                        #region  讓arraylist裡的物件都為空，然後放入otherday
                                        // Monday example: at i = 4 the pairs at 0, 2 and 3 are
                                        // added, giving six employees; at i = 1 only the pair at 0
                                        // is added, giving two.
                                        if (i - 4 >= 0)
                                        {
                                            otherday.Add(this.m_objObjectConvert(m_objLineOneArr[i - 4]));
                                            otherday.Add(this.m_objObjectConvert(m_objLineTwoArr[i - 4]));
                                        }
                                        if (i - 2 >= 0)
                                        {
                                            otherday.Add(this.m_objObjectConvert(m_objLineOneArr[i-2]));
                                            otherday.Add(this.m_objObjectConvert(m_objLineTwoArr[i - 2]));
                                        }
                                        if (i - 1 >= 0)
                                        {
                                            otherday.Add(this.m_objObjectConvert(m_objLineOneArr[i - 1]));
                                            otherday.Add(this.m_objObjectConvert(m_objLineTwoArr[i - 1]));
                                        }
                                        #endregion

                                        #region 找出任意班次
                                        objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = (clsAS_Employee[])otherday.ToArray(typeof(clsAS_Employee));
                                        #endregion
                                        break;
                                    }
                                case DayOfWeek.Tuesday:
                                    // Tuesday takes the previous day's pair; on day 0 the slot is
                                    // left without employees.
                                    if (i - 1 >= 0)
                                    {
                                        objEmp = new clsAS_Employee[2]; //每班次設為兩個人

                                        objEmp[0] = this.m_objObjectConvert(m_objLineOneArr[i - 1]);
                                        objEmp[1] = this.m_objObjectConvert(m_objLineTwoArr[i - 1]);

                                        #region 找出任意班次
                                        objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = objEmp;
                                        #endregion
                                    }
                                    break;
                                case DayOfWeek.Wednesday:
                                    {
                                        #region 取出Array，確定空間大小為0，若不為0則刪掉
                                        otherday.Clear();
                                        #endregion
                                        #region  讓arraylist裡的物件都為空，然後放入otherday
                                        // Wednesday combines the pairs from five days back and one
                                        // day back; at i = 2 only the pair at 1 qualifies.
                                        if (i - 5 >= 0)
                                        {
                                            otherday.Add(this.m_objObjectConvert(m_objLineOneArr[i - 5]));
                                            otherday.Add(this.m_objObjectConvert(m_objLineTwoArr[i - 5]));
                                        }
                                        if (i - 1 >= 0)
                                        {
                                            otherday.Add(this.m_objObjectConvert(m_objLineOneArr[i - 1]));
                                            otherday.Add(this.m_objObjectConvert(m_objLineTwoArr[i - 1]));
                                        }
                                        #endregion

                                        #region 找出任意班次
                                        objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = (clsAS_Employee[])otherday.ToArray(typeof(clsAS_Employee));
                                        #endregion
                                        break;
                                    }
                                case DayOfWeek.Thursday:
                                    // Thursday follows the same single previous-day rule as
                                    // Tuesday.
                                    if (i - 1 >= 0)
                                    {
                                        objEmp = new clsAS_Employee[2]; //每班次設為兩個人

                                        objEmp[0] = this.m_objObjectConvert(m_objLineOneArr[i - 1]);
                                        objEmp[1] = this.m_objObjectConvert(m_objLineTwoArr[i - 1]);

                                        #region 找出任意班次
                                        objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = objEmp;
                                        #endregion
                                    }
                                    break;
                                case DayOfWeek.Friday:
                                    {
                                        #region 取出Array，確定空間大小為0，若不為0則刪掉
                                        otherday.Clear();
                                        #endregion
                                        #region  讓arraylist裡的物件都為空，然後放入otherday
                                        if (i - 1 >= 0)
                                        {
                                            otherday.Add(this.m_objObjectConvert(m_objLineOneArr[i - 1]));
                                            otherday.Add(this.m_objObjectConvert(m_objLineTwoArr[i - 1]));
                                        }
                                        // Friday adds the pair two days ahead only when that index
                                        // is still inside the plan, so a Friday near the end
                                        // contributes just the previous day's pair.
                                        if ((i + 2) < intOffset)
                                        {
                                            otherday.Add(this.m_objObjectConvert(m_objLineOneArr[i + 2]));
                                            otherday.Add(this.m_objObjectConvert(m_objLineTwoArr[i + 2]));
                                        }
                                        #endregion

                                        #region 找出任意班次
                                        objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = (clsAS_Employee[])otherday.ToArray(typeof(clsAS_Employee));
                                        #endregion
                                    }
                                    break;
                                // Weekend days have no Night_Shift; the slot is explicitly null.
                                case DayOfWeek.Saturday:        //星期六不會排班
                                    objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = null;
                                    break;
                                case DayOfWeek.Sunday:          //星期日不會排班
                                    objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = null;
                                    break;
                                default:
                                    break;
                            }
                            break;

                        case 3: //單一日班M

                            #region 設定班別Type
                            objPlanEmployeeInfo[intEmpNum].enmPlanType = enmPlanTypeInfo.Abort_Shift;
                            #endregion

                            #region 星期日不會有M，而且班表的最後一天也是不會有人值班
                            // Abort_Shift on Sunday is the one place a single person is placed,
                            // taken from the Sunday list at the same day index.
                            if (m_dowWeekDayNum == DayOfWeek.Sunday)
                            {
                                if (m_arlLineTwoSunday[i] != null)
                                {
                                    objEmp = new clsAS_Employee[1]; //每班次設為一個人
                                    objEmp[0] = this.m_objObjectConvert((clsRelation_AnaEmpDutyLineValue)this.m_arlLineTwoSunday[i]);
                                    objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = objEmp;
                                }
                                else
                                {
                                    objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = null;
                                }
                            }
                            else if (m_dowWeekDayNum == DayOfWeek.Monday) //星期一
                            {
                                // Monday reaches three days back, which from a Monday is the
                                // previous Friday's pair.
                                if (i - 3 >= 0)
                                {
                                    objEmp = new clsAS_Employee[2]; //每班次設為兩個人

                                    objEmp[0] = this.m_objObjectConvert(m_objLineOneArr[i - 3]);
                                    objEmp[1] = this.m_objObjectConvert(m_objLineTwoArr[i - 3]);

                                    objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = objEmp;
                                }
                            }
                            else
                            {
                                // Every other non-Sunday day, Saturday included, reaches two days
                                // back; on days 0 and 1 the slot is left unassigned.
                                if (i - 2 >= 0)
                                {
                                    objEmp = new clsAS_Employee[2]; //每班次設為兩個人

                                    objEmp[0] = this.m_objObjectConvert(m_objLineOneArr[i - 2]);
                                    objEmp[1] = this.m_objObjectConvert(m_objLineTwoArr[i - 2]);
                                    objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = objEmp;
                                }
                            }
                            #endregion
                            break;
                        case 4: //單一日班A

                            #region 設定班別Type
                            // Ache_AM_Shift is only filled on Tuesday and Friday; every other
                            // weekday is set to null.
                            objPlanEmployeeInfo[intEmpNum].enmPlanType = enmPlanTypeInfo.Ache_AM_Shift;
                            #endregion

                            #region 只有星期二與星期五會有A
                            if (m_dowWeekDayNum == DayOfWeek.Tuesday)
                            {
                                // Tuesday reaches four days back (the previous Friday) and Friday
                                // three days back (the same week's Tuesday); too-early days leave
                                // the slot unassigned.
                                if (i - 4 >= 0)
                                {
                                    objEmp = new clsAS_Employee[2]; //每班次設為兩個人

                                    objEmp[0] = this.m_objObjectConvert(m_objLineOneArr[i - 4]);
                                    objEmp[1] = this.m_objObjectConvert(m_objLineTwoArr[i - 4]);

                                    objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = objEmp;
                                }
                            }
                            else if (m_dowWeekDayNum == DayOfWeek.Friday) //星期五
                            {
                                if (i - 3 >= 0)
                                {
                                    objEmp = new clsAS_Employee[2]; //每班次設為兩個人

                                    objEmp[0] = this.m_objObjectConvert(m_objLineOneArr[i - 3]);
                                    objEmp[1] = this.m_objObjectConvert(m_objLineTwoArr[i - 3]);

                                    objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = objEmp;
                                }
                            }
                            else
                            {
                                objPlanEmployeeInfo[intEmpNum].m_objEmployeeArr = null;
                            }
                            #endregion
                            break;
                        default:
                            break;
                    }
                    #endregion
                }
                #endregion

                #region 進行記錄
                // The five slots are attached to the day only after all are built, so
                // m_objPlanInfo[i] holds the finished set.
                m_objPlanInfo[i].m_objPlanEmployeeInfo = objPlanEmployeeInfo;
                #endregion
            }
            #endregion
        }
        #endregion

        #region 把物件從clsRelation_AnaEmpDutyLineValue轉成clsAS_Employee
        /// <summary>
        /// Creates a new clsAS_Employee on each call, copying sequence ID, employee ID, name and
        /// short name; the same person in two slots is therefore two separate objects.
        /// </summary>
        private clsAS_Employee m_objObjectConvert(clsRelation_AnaEmpDutyLineValue p_objEmp)
        {
            clsAS_Employee objEmp = new clsAS_Employee();

            objEmp.m_intSeqID = p_objEmp.m_intSeqID;
            objEmp.m_strEmpID = p_objEmp.m_strEmployeeID;
            objEmp.m_strEmpName = p_objEmp.m_strEmployeeName;
            objEmp.m_strEmpShortName = p_objEmp.m_strShortName;

            return objEmp;
        }
        #endregion

        #region 取得月份的用語
        /// <summary>
        /// Maps a month number 1 to 12 to a two-character label, padding one-character labels with
        /// a leading space; any other number yields two spaces.
        /// </summary>
        private string m_mthGetTitleMonth(int p_intMonthNum)
        {
            switch (p_intMonthNum)
            {
                case 1:
                    return " 一";
                case 2:
                    return " 二";
                case 3:
                    return " 三";
                case 4:
                    return " 四";
                case 5:
                    return " 五";
                case 6:
                    return " 六";
                case 7:
                    return " 七";
                case 8:
                    return " 八";
                case 9:
                    return " 九";
                case 10:
                    return " 十";
                case 11:
                    return "十一";
                case 12:
                    return "十二";
                default:
                    return "  ";
            }
        }
        #endregion
    }
    #endregion

    #region clsRequisitionDocumentDomain
   /// <summary>
   /// Record domain whose modify and query service hooks both return null.
   /// </summary>
   public class clsRequisitionDocumentDomain : jalmeDor.Ana.Base.Gui.clsRecordDomain
    {
         protected override jalmeDor.Ana.Base.Interface.clsRecordModifySvc m_objGetModifySvc()
        {
            return null;
        }

        protected override jalmeDor.Ana.Base.Interface.clsRecordQuerySvc m_objGetQuerySvc()
        {
            return null;
        }
    }
    #endregion

    #region clsPlanAcheShiftInfo
    /// <summary>
    /// Single-shift schedule built by rotating a queue of teams one step per weekday, with weekends
    /// and an optional holiday range left empty, plus an in-place name swap over a window of days.
    /// </summary>
    public class clsPlanAcheShiftInfo
    {
        private clsAS_Employee m_objLineFirstEmp;
        private enmPlanTypeInfo m_enmShiftType;
        /// <summary>
        /// Rotation queue of clsAS_TeamEmployee; the front element is the team on duty for the
        /// current weekday.
        /// </summary>
        private ArrayList m_arlTeamSequence;       //實作左往右灌入員工的佇列
        private clsAS_TeamEmployee[] m_objPlanEmployeeArr;
        public clsPlanInfo[] m_objPlanInfo;
        /// <summary>
        /// Starts as two null slots; ModifyHocusPlan needs both filled through
        /// m_ObjModifyEmployeeArr before it runs.
        /// </summary>
        private clsAS_Employee[] m_objModifyEmployeeArr = new clsAS_Employee[2];

        #region 班表開始與結束時間
        private DateTime m_dtmStartPlanDate;
        private DateTime m_dtmEndPlanDate;
        #endregion

        #region 假日相關
        /// <summary>
        /// Holiday range is inclusive at both ends and only counts while m_blnExistHoliday is true.
        /// </summary>
        private bool m_blnExistHoliday;
        private DateTime m_dtmStartHoliday;
        private DateTime m_dtmEndHoliday;
        #endregion

        #region 處理日期時用到的變數
        private DateTime m_dtmPlanDatetime;
        private DayOfWeek m_dowWeekDayNum;
        /// <summary>
        /// Recomputed by the m_DtmPlanDatetime setter for each date, then read by CreateHocusPlan.
        /// </summary>
        private bool m_blnIsHoliday;
        #endregion

        #region 處理調整時屬性
        /// <summary>
        /// Set by the m_DtmModifyPlanDate setter to record whether the last date given was
        /// accepted.
        /// </summary>
        private bool m_blnModifyPlan;
        private DateTime m_dtmModifyPlanDate;
        #endregion

        #region 宣告
        public clsPlanAcheShiftInfo(clsAS_Employee p_objLineFirstEmp, enmPlanTypeInfo p_enmShiftType, clsAS_TeamEmployee[] p_objPlanEmployeeArr,
            DateTime p_dtmStartPlanDate, DateTime p_dtmEndPlanDate)
        {
            this.m_objLineFirstEmp = p_objLineFirstEmp;
            this.m_enmShiftType = p_enmShiftType;
            this.m_objPlanEmployeeArr = p_objPlanEmployeeArr;
            this.m_dtmStartPlanDate = p_dtmStartPlanDate;
            // End is clamped to the start through the property, then the queue is built last
            // because m_mthSetSequence needs the team array and first employee already stored.
            this.m_DtmEndPlanDate = p_dtmEndPlanDate;

            this.m_arlTeamSequence = new ArrayList();
            this.m_mthSetSequence();
        }
        #endregion

        #region 各個屬性的Set Get方法
        public DateTime m_DtmStartPlanDate
        {
            set { m_dtmStartPlanDate = value; }
            get { return m_dtmStartPlanDate; }
        }

        public DateTime m_DtmEndPlanDate
        {
            set { if (value >= m_dtmStartPlanDate) m_dtmEndPlanDate = value; else this.m_dtmEndPlanDate = this.m_dtmStartPlanDate; }
            get { return m_dtmEndPlanDate; }
        }
        #endregion

        #region 還要幾天班
        public int m_intPlanDays()
        {
            if (m_dtmStartPlanDate == DateTime.MinValue || m_dtmStartPlanDate == m_dtmEndPlanDate)
                return 0;
            else
            {
                // Same whole-day count as above: date parts only, end day excluded, 0 when start
                // is unset or equals end.
                return (int)(DateTime.Parse(m_dtmEndPlanDate.ToString("yyyy-MM-dd")) - DateTime.Parse(m_dtmStartPlanDate.ToString("yyyy-MM-dd"))).TotalDays;
            }
        }
        #endregion


        #region 是否有假日屬性
        public bool m_BlnExistHoliday
        {
            set { m_blnExistHoliday = value; }
            get { return m_blnExistHoliday; }
        }
        #endregion

        #region 假日開始與結束時間
        public DateTime m_DtmStartHoliday
        {
            // Accepts only dates inside the plan range; otherwise it resets the holiday start to
            // the plan start and turns holidays off, so set m_BlnExistHoliday to true before the
            // dates, not after.
            set
            {
                if (value >= m_dtmStartPlanDate && value <= m_dtmEndPlanDate)
                    m_dtmStartHoliday = value;
                else
                {
                    m_dtmStartHoliday = m_dtmStartPlanDate;
                    m_blnExistHoliday = false;
                }
            }
            get { return m_dtmStartHoliday; }
        }

        public DateTime m_DtmEndHoliday
        {
            set
            {
                // Also requires the end not to precede the holiday start, so the start must be set
                // first; a rejected end turns holidays off even if the start was valid.
                if (value >= m_dtmStartPlanDate && value <= m_dtmEndPlanDate && value >= m_dtmStartHoliday)
                    m_dtmEndHoliday = value;
                else
                {
                    m_dtmEndHoliday = m_DtmStartPlanDate;
                    m_blnExistHoliday = false;
                }
            }
            get { return m_dtmEndHoliday; }
        }
        #endregion

        #region 循環日期需要的屬性
        public DateTime m_DtmPlanDatetime
        {
            set
            {

                TimeSpan tspDateOffset = DateTime.Parse(value.ToString("yyyy-MM-dd")) - DateTime.Parse(m_DtmStartPlanDate.ToString("yyyy-MM-dd"));
                int offset = (int)tspDateOffset.TotalDays;

                if (offset >= 0)
                {
                    m_dtmPlanDatetime = value;
                    m_dowWeekDayNum = value.DayOfWeek;

                    // Inclusive test on full DateTime values: with holidays on days 5 to 7 at
                    // midnight, day 7 at midnight counts but a time later on day 7 does not.
                    if (m_blnExistHoliday && value >= m_dtmStartHoliday && value <= m_dtmEndHoliday)
                        m_blnIsHoliday = true;
                    else
                        m_blnIsHoliday = false;
                }

                #region 逐漸遞增
                // Sits outside the offset check, so every assignment rotates the queue when the
                // stored weekday is Monday to Friday: the front team moves to the back, e.g.
                // C,D,A,B becomes D,A,B,C.
                if (this.m_dowWeekDayNum != DayOfWeek.Saturday && this.m_dowWeekDayNum != DayOfWeek.Sunday)
                {
                    clsAS_TeamEmployee objEmp = (clsAS_TeamEmployee)this.m_arlTeamSequence[0];

                    this.m_arlTeamSequence.RemoveAt(0);
                    this.m_arlTeamSequence.Add(objEmp);
                }
                #endregion
            }
            get { return m_dtmPlanDatetime; }
        }
        #endregion

        #region 判斷是否有調整班表
        public DateTime m_DtmModifyPlanDate
        {
            set
            {
                // Accepts the date only if the whole swap window fits: with four teams and a plan
                // ending on day 30, a start on day 20 is accepted (24 <= 30) but day 27 is not (31
                // > 30); a rejected value keeps the previous date.
                if (value >= this.m_DtmStartPlanDate && value.AddDays(this.m_objPlanEmployeeArr.Length) <= this.m_DtmEndPlanDate)
                {
                    m_dtmModifyPlanDate = value;
                    m_blnModifyPlan = true;
                }
                else
                    m_blnModifyPlan = false;
            }
            get { return m_dtmModifyPlanDate; }
        }
        #endregion

        #region 調整班表需要用到的人員陣列
        public clsAS_Employee[] m_ObjModifyEmployeeArr
        {
            set
            {
                // Null is ignored, keeping the earlier pair; index 0 and 1 are the two employees
                // whose names get swapped.
                if (value != null)
                {
                   this. m_objModifyEmployeeArr = value;
                }
            }
            get { return m_objModifyEmployeeArr; }
        }

        #endregion

        #region 處理調整班表的副程式
        /// <summary>
        /// Needs m_objPlanInfo from CreateHocusPlan first; it edits that array in place rather than
        /// rebuilding it.
        /// </summary>
        public void ModifyHocusPlan()
        {
            #region 進行副程式變數宣告及初始化
            int intModifyDayCount = 0;
            bool blnIsBeginModify = false;
            #endregion

            #region 開始調整班表
            for (int intCountDay = 0; intCountDay < m_objPlanInfo.Length; intCountDay++)
            {

                #region 判斷是否是要開始調整班表
                // Exact DateTime match, so the modify date must carry the same time of day as the
                // plan start, since plan dates are the start plus whole days.
                if (m_objPlanInfo[intCountDay].m_dtmPlanDate == m_DtmModifyPlanDate)
                {
                    blnIsBeginModify = true;
                }
                #endregion

                #region 當已判斷開始調整，並且天數仍在可調整天數之內
                // The window is one day per team counted from the matching day, weekends included:
                // with four teams starting Thursday, Thursday to Sunday are processed and only
                // Thursday and Friday have people.
                if (blnIsBeginModify && intModifyDayCount < m_objPlanEmployeeArr.Length)
                {
                    #region 逐一各班別所包含的人員，並進行最後要置入Grid內的資料的調整動作
                    for (int intCountPlanType = 0; intCountPlanType < m_objPlanInfo[intCountDay].m_objPlanEmployeeInfo.Length; intCountPlanType++)
                    {
                        // Weekend and holiday slots are null and are skipped.
                        if (m_objPlanInfo[intCountDay].m_objPlanEmployeeInfo[intCountPlanType].m_objEmployeeArr == null)
                            continue;

                        for (int intCountEmpNum = 0; intCountEmpNum < m_objPlanInfo[intCountDay].m_objPlanEmployeeInfo[intCountPlanType].m_objEmployeeArr.Length; intCountEmpNum++)
                        {
                            clsAS_Employee objEmp = m_objPlanInfo[intCountDay].m_objPlanEmployeeInfo[intCountPlanType].m_objEmployeeArr[intCountEmpNum];

                            // Swaps by name: an entry named as employee 0 becomes a copy named as
                            // employee 1 and vice versa, while sequence ID, employee ID and short
                            // name stay those of the original entry.
                            if (objEmp.m_strEmpName.Equals(m_objModifyEmployeeArr[0].m_strEmpName))
                            {
                                m_objPlanInfo[intCountDay].m_objPlanEmployeeInfo[intCountPlanType].m_objEmployeeArr[intCountEmpNum]
                                    = m_objCopyEmployee(objEmp, m_objModifyEmployeeArr[1].m_strEmpName);
                            }
                            else if (objEmp.m_strEmpName.Equals(m_objModifyEmployeeArr[1].m_strEmpName))
                            {
                                m_objPlanInfo[intCountDay].m_objPlanEmployeeInfo[intCountPlanType].m_objEmployeeArr[intCountEmpNum]
                                    = m_objCopyEmployee(objEmp, m_objModifyEmployeeArr[0].m_strEmpName);
                            }
                        }
                    }
                    #endregion

                    // Counted per day, not per change, so days with no matching employee still use
                    // up the window.
                    intModifyDayCount++;
                }
                #endregion
            }
            #endregion
        }
        #endregion

        #region 複製員工物件並設定名稱
        /// <summary>
        /// Returns a new object rather than changing the existing one; only the name comes from the
        /// argument.
        /// </summary>
        internal static clsAS_Employee m_objCopyEmployee(clsAS_Employee p_objEmp, string p_strEmpName)
        {
            clsAS_Employee objEmp = new clsAS_Employee();

            objEmp.m_intSeqID = p_objEmp.m_intSeqID;
            objEmp.m_strEmpID = p_objEmp.m_strEmpID;
            objEmp.m_strEmpName = p_strEmpName;
            objEmp.m_strEmpShortName = p_objEmp.m_strEmpShortName;

            return objEmp;
        }
        #endregion

        #region 因上一次執產生班表之後會把最後一名員工給送到未尾，因此要搬回來
        /// <summary>
        /// Moves the back of the queue to the front, undoing one weekday rotation.
        /// </summary>
        private void m_mthReturnBack()
        {
            clsAS_TeamEmployee objEmp = (clsAS_TeamEmployee)this.m_arlTeamSequence[this.m_arlTeamSequence.Count - 1];

            this.m_arlTeamSequence.RemoveAt(this.m_arlTeamSequence.Count - 1);
            this.m_arlTeamSequence.Insert(0, objEmp);
        }

        #endregion

        #region 建立班表
        public void CreateHocusPlan()
        {
            #region 進行queue的逐漸提高--角色轉換
            #region 判斷應該要輪調幾號，使的每個子分類可以從0號開始。
            int intStance = -1;
            #endregion

            #region load to queue 由於上次循環是為了顯示而已
            // The first weekday assigned below rotates the queue once, so stepping back first
            // makes that day pick the team that was at the front after m_mthSetSequence.
            m_mthReturnBack();
            #endregion

            #endregion

            #region 取得產生班表的天數m_intPlanDays()
            // Rebuilt on each call; the queue position, however, carries over from earlier calls.
            this.m_objPlanInfo = new clsPlanInfo[this.m_intPlanDays()];
            #endregion

            #region 把班進行新增存入m_objPlanInfo
            for (int i = 0; i < this.m_objPlanInfo.Length; i++)//依照每天進行班表產生
            {

                #region 一直為了供角色轉換使用，但角色轉換使用完要馬上刪除
                // Besides setting the weekday and holiday flag, this rotates the queue on
                // weekdays; a weekday holiday still rotates, so that team's turn is used up with
                // no one scheduled.
                this.m_DtmPlanDatetime = m_DtmStartPlanDate.AddDays(i);
                #endregion

                #region 設定m_objPlanInfo的m_dtmPlanDate與m_dowWeekDayNum
                m_objPlanInfo[i] = new clsPlanInfo();
                m_objPlanInfo[i].m_dtmPlanDate = this.m_DtmStartPlanDate.AddDays(i);
                m_objPlanInfo[i].m_dowWeekDayNum = m_dowWeekDayNum;
                #endregion

                #region 執行每個班別注入Employee
                clsPlanEmployeeInfo[] objPlanEmployeeInfo = new clsPlanEmployeeInfo[1]; //因為是子分類依照系統儲存單一班次

                for (int j = 0; j < objPlanEmployeeInfo.Length; j++) //每班次進行設定人員
                {
                    objPlanEmployeeInfo[j] = new clsPlanEmployeeInfo();
                    objPlanEmployeeInfo[j].enmPlanType = this.m_enmShiftType;

                    #region 假日不排班

                    if (this.m_blnIsHoliday)
                    {
                        objPlanEmployeeInfo[j].m_objEmployeeArr = null;
                    }
                    else
                    {
                        #region 星期六星期日不排班
                        if (this.m_dowWeekDayNum == DayOfWeek.Saturday || this.m_dowWeekDayNum == DayOfWeek.Sunday)
                        {
                            objPlanEmployeeInfo[j].m_objEmployeeArr = null;
                        }
                        else
                        {
                            #region 循環找班次應該放入的人員
                            // Zero modulo the count is always 0, so the front of the queue is
                            // used; rotation, not this index, advances the teams.
                            intStance = 0 % m_arlTeamSequence.Count; //0 號開始，因此不用加一等於="i"
                            clsAS_TeamEmployee objTeamEmp = (clsAS_TeamEmployee)m_arlTeamSequence[intStance];

                            // Only the first member of the team is placed, giving a single-person
                            // shift.
                            clsAS_Employee[] objEmp = new clsAS_Employee[] { objTeamEmp.m_objTeamEmpArr[0] };

                            objPlanEmployeeInfo[j].m_objEmployeeArr = objEmp;
                            #endregion
                        }
                        #endregion
                    }
                    #endregion

                }
                #endregion

                #region 進行記錄
                this.m_objPlanInfo[i].m_objPlanEmployeeInfo = objPlanEmployeeInfo;
                #endregion
            }
            #endregion
        }
        #endregion

        #region 設定員工儲存順序序列
        /// <summary>
        /// Builds the queue starting at the team whose first member's sequence ID matches
        /// m_objLineFirstEmp, then wraps around: teams A,B,C,D with a match on C give C,D,A,B.
        /// </summary>
        private void m_mthSetSequence()
        {
            //清除儲存序列
            this.m_arlTeamSequence.Clear();

            //找出開始循環起初點
            int intStanceX = -1;
            // No break, so if several teams match, the last match sets the starting point.
            for (int i = 0; i < this.m_objPlanEmployeeArr.Length; i++)
            {
                if (m_objPlanEmployeeArr[i].m_objTeamEmpArr[0].m_intSeqID == m_objLineFirstEmp.m_intSeqID)
                {
                    intStanceX = i;
                }
            }

            //進行安插順序，應該就是佇列的概念了
            for (int j = intStanceX; j < this.m_objPlanEmployeeArr.Length; j++)
            {
                // Adds the matching team and every team after it.
                this.m_arlTeamSequence.Add(m_objPlanEmployeeArr[j]);
            }

            // Appends the teams before the match, completing the wrap so each team appears once.
            for (int j = 0; j < intStanceX; j++)
            {
                this.m_arlTeamSequence.Add(m_objPlanEmployeeArr[j]);
            }
        }
        #endregion

        #region 取得月份的用語
        /// <summary>
        /// Same month-to-label mapping as in clsPlanSpecialShiftInfo, including two spaces for
        /// values outside 1 to 12.
        /// </summary>
        private string m_mthGetTitleMonth(int p_intMonthNum)
        {
            switch (p_intMonthNum)
            {
                case 1:
                    return " 一";
                case 2:
                    return " 二";
                case 3:
                    return " 三";
                case 4:
                    return " 四";
                case 5:
                    return " 五";
                case 6:
                    return " 六";
                case 7:
                    return " 七";
                case 8:
                    return " 八";
                case 9:
                    return " 九";
                case 10:
                    return " 十";
                case 11:
                    return "十一";
                case 12:
                    return "十二";
                default:
                    return "  ";
            }
        }
        #endregion
    }
    #endregion
}
