/*
 * Builds a day-by-day shift plan (m_objPlanInfo) for one production line from a rotating sequence
 * of teams. The constructor rotates and repeats the teams into one entry per plan day and orders
 * the members inside two-person teams. CreateHocusPlan then walks the days, and each assignment of
 * m_DtmPlanDatetime rotates that sequence by one. Each day's five slots are filled from fixed
 * offsets in the sequence, chosen by weekday and holiday. Holiday, fixed-shift and swap settings
 * must be set before CreateHocusPlan, and ModifyHocusPlan must run after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Scheduling.Gui
{
    /// <summary>
    /// State is order-sensitive: the plan dates, the holiday fields and the team sequence are read
    /// and changed by the property setters as well as by CreateHocusPlan.
    /// </summary>
    public class clsPlanDateTypeInfo
    {
        /// <summary>
        /// Read only by m_objSetCustomQueue, which matches it by m_intSeqID alone to pick the team
        /// that starts the sequence.
        /// </summary>
        private clsAS_Employee m_objLineFirstEmp;
        //產線第一個上班員工
        private clsAS_Employee[] m_objInTeamFirstShiftEmpArr;
        //在小隊內第一個上班的員工
        System.Collections.ArrayList m_arlTeamSequence;
        //小隊排序陣列
        private clsAS_TeamEmployee[] m_objPlanEmployeeArr;
        //整個產線的計畫員工
        private DateTime m_dtmStartPlanDate;
        //排班開始日期
        private DateTime m_dtmEndPlanDate;
        //排班結束日期
        private clsAS_Employee m_objFixedShiftEmp;
        //固定班員工
        private DayOfWeek m_dowFixedShiftEmpWeekDay;
        //固定班員工上班日
        private bool m_blnExistHoliday;
        //是否有假日休假
        private DateTime m_dtmStartHoliday;
        //假日開始日期
        private DateTime m_dtmEndHoliday;
        //假日結束日期
        private DateTime m_dtmPlanDatetime;
        //產生的排班日期
        private DayOfWeek m_dowWeekDavNum;
        //產生的排班的星期數
        private bool m_blnIsHoliday;
        //這天排班日期是否是假日
        private bool m_blnModifyPlan;
        //是否要處理對換班
        private DateTime m_dtmModifyPlanDate;
        //對換班開始日期
        private clsAS_Employee[] m_objModifyEmployeeArr = new clsAS_Employee[2];
        //對換班員工
        public clsPlanInfo[] m_objPlanInfo;

        /// <summary>
        /// 建構子
        /// </summary>
        /// <param name="p_objLineFirstEmp">整個產線的第一個要上班員工</param>
        /// <param name="p_objInTeamFirstShiftEmpArr">在小隊內第一個上班員工</param>
        /// <param name="p_objPlanEmployeeArr">產線的所有計畫員工</param>
        /// <param name="p_dtmStartPlanDate">排班開始時間</param>
        /// <param name="p_dtmEndPlanDate">排班結束時間</param>
        public clsPlanDateTypeInfo(clsAS_Employee p_objLineFirstEmp,
            clsAS_Employee[] p_objInTeamFirstShiftEmpArr, clsAS_TeamEmployee[] p_objPlanEmployeeArr,
            DateTime p_dtmStartPlanDate, DateTime p_dtmEndPlanDate)
        {
            // This must be stored before m_objSetCustomQueue runs at the end of the constructor,
            // because that method reads the field.
            m_objLineFirstEmp = p_objLineFirstEmp;
            m_objInTeamFirstShiftEmpArr = p_objInTeamFirstShiftEmpArr;
            // The start is set before the end because the end setter compares against the start
            // and clamps to it.
            m_DtmStartPlanDate = p_dtmStartPlanDate;
            m_DtmEndPlanDate = p_dtmEndPlanDate;
            // The stored array is no longer the caller's team list. It holds one team reference
            // per plan day, and the same team objects repeat.
            m_objPlanEmployeeArr = m_objSetCustomQueue(p_objPlanEmployeeArr, p_dtmStartPlanDate, p_dtmEndPlanDate);
            m_arlTeamSequence = new System.Collections.ArrayList();
            // Fills m_arlTeamSequence from the per-day array and swaps members inside two-person
            // teams so the employee named in m_objInTeamFirstShiftEmpArr comes second.
            m_mthSetSequence();
        }
        /// <summary>
        /// 排班開始時間
        /// </summary>
        public DateTime m_DtmStartPlanDate
        {
            get { return m_dtmStartPlanDate; }
            set { m_dtmStartPlanDate = value; }
        }
        /// <summary>
        /// 排班結束時間
        /// </summary>
        public DateTime m_DtmEndPlanDate
        {
            get { return m_dtmEndPlanDate; }
            set
            {
                // An end earlier than the start is replaced by the start, which makes
                // m_intPlanDays return 0.
                if (value >= m_dtmStartPlanDate)
                    m_dtmEndPlanDate = value;
                else
                    m_dtmEndPlanDate = m_dtmStartPlanDate;
            }
        }
        /// <summary>
        /// 固定班工作員工
        /// </summary>
        public clsAS_Employee m_ObjFixedShiftEmp
        {
            // The write-only setter reads m_dowFixedShiftEmpWeekDay, so m_DowFixedShiftEmpWeekDay
            // must be set first. Otherwise the default value, Sunday, is used.
            set
            {
                m_objFixedShiftEmp = value;
                // First drops sequence entries whose lead member has both the same employee ID and
                // the same SeqID as the fixed-shift employee.
                for (int intSeq = 0; intSeq < m_arlTeamSequence.Count; intSeq++)
                {
                    if (((clsAS_TeamEmployee)m_arlTeamSequence[intSeq]).m_objTeamEmpArr[0].m_strEmpID == m_objFixedShiftEmp.m_strEmpID
                        && ((clsAS_TeamEmployee)m_arlTeamSequence[intSeq]).m_objTeamEmpArr[0].m_intSeqID == m_objFixedShiftEmp.m_intSeqID)
                    {
                        m_arlTeamSequence.RemoveAt(intSeq);
                    }
                }
                // Then a one-member team holding only the fixed-shift employee is inserted at each
                // day index that falls on the chosen weekday. For example, with a Monday start and
                // Wednesday chosen, inserts go at indexes 2, 9, 16 and so on, and each insert
                // shifts later entries back by one.
                int intCount = m_intPlanDays();
                clsAS_TeamEmployee objTeamEmp = null;
                clsAS_Employee[] objEmpArr = null;
                for (int intLen = 0; intLen < intCount; intLen++)
                {
                    // Insertion stops as soon as the day index reaches the current sequence
                    // length.
                    if (!(intLen < m_arlTeamSequence.Count)) return;
                    DateTime dtm = m_DtmStartPlanDate;
                    dtm = dtm.AddDays(intLen);
                    if (dtm.DayOfWeek == m_dowFixedShiftEmpWeekDay)
                    {
                        objTeamEmp = new clsAS_TeamEmployee();
                        objEmpArr = new clsAS_Employee[] { m_objFixedShiftEmp };
                        objTeamEmp.m_objTeamEmpArr = objEmpArr;
                        m_arlTeamSequence.Insert(intLen, objTeamEmp);
                    }
                }
            }
        }
        /// <summary>
        /// 固定班上班日
        /// </summary>
        public DayOfWeek m_DowFixedShiftEmpWeekDay
        {
            set { m_dowFixedShiftEmpWeekDay = value; }
        }
        /// <summary>
        /// 計算排班日期總天數
        /// </summary>
        /// <returns>總天數</returns>
        public int m_intPlanDays()
        {
            // A start of DateTime.MinValue, or a start exactly equal to the end (time included),
            // gives 0 days and so an empty plan.
            if (m_dtmStartPlanDate == DateTime.MinValue || m_dtmStartPlanDate == m_dtmEndPlanDate)
                return 0;
            // Only the date parts are compared, and the end day is not counted. A start at 08:00
            // and an end three days later at 17:00 give 3.
            return (int)(DateTime.Parse(m_dtmEndPlanDate.ToString("yyyy-MM-dd")) - DateTime.Parse(m_dtmStartPlanDate.ToString("yyyy-MM-dd"))).TotalDays;
        }
        /// <summary>
        /// 是否有假日休假
        /// </summary>
        public bool m_BlnExistHoliday
        {
            get { return m_blnExistHoliday; }
            set { m_blnExistHoliday = value; }
        }
        /// <summary>
        /// 假日開始日期
        /// </summary>
        public DateTime m_DtmStartHoliday
        {
            get { return m_dtmStartHoliday; }
            set
            {
                // Out-of-range starts collapse to the plan start and switch holidays off. If
                // m_BlnExistHoliday is set to true afterwards, the holiday covers only that start
                // instant.
                if (value >= m_dtmStartPlanDate && value <= m_dtmEndPlanDate)
                    m_dtmStartHoliday = value;
                else
                {
                    //若假日開始日無在排班期間，則開始假日跟排班開始一樣
                    m_dtmStartHoliday = m_dtmStartPlanDate;
                    m_blnExistHoliday = false;
                }
            }
        }
        /// <summary>
        /// 假日結束日期
        /// </summary>
        public DateTime m_DtmEndHoliday
        {
            get { return m_dtmEndHoliday; }
            set
            {
                // The end must also be on or after m_dtmStartHoliday, so the holiday start must be
                // set first. A rejected end becomes the plan start and switches holidays off.
                if (value >= m_dtmStartPlanDate && value <= m_dtmEndPlanDate && value >= m_dtmStartHoliday)
                    m_dtmEndHoliday = value;
                else
                {
                    //若假日結束日無在排班結束日之前，則假日結束跟排班開始一樣
                    m_dtmEndHoliday = m_DtmStartPlanDate;
                    m_blnExistHoliday = false;
                }
            }
        }
        /// <summary>
        /// 更改目前排班日期之時間得到該日期的星期編號、日期型態
        /// </summary>
        public DateTime m_DtmPlanDatetime
        {
            get { return m_dtmPlanDatetime; }
            set
            {
                // The day difference uses dates only. A value earlier than the start leaves the
                // date, weekday and holiday flag unchanged.
                TimeSpan tsDate = DateTime.Parse(value.ToString("yyyy-MM-dd")) -
                    DateTime.Parse(m_DtmStartPlanDate.ToString("yyyy-MM-dd"));
                int intDays = (int)tsDate.TotalDays;
                //大於開始排班日時
                if (intDays >= 0)
                {
                    m_dtmPlanDatetime = value;
                    m_dowWeekDavNum = value.DayOfWeek;
                    // The holiday range is inclusive at both ends and compares full date-times, so
                    // the time of day of the holiday bounds matters.
                    if (m_blnExistHoliday && value >= m_dtmStartHoliday && value <= m_dtmEndHoliday)
                        m_blnIsHoliday = true;
                    else
                        m_blnIsHoliday = false;
                }
                // Each assignment rotates the sequence left by one, even when the date was
                // rejected. CreateHocusPlan depends on this single step per day, and an empty
                // sequence makes this indexing throw.
                clsAS_TeamEmployee objFirstTeamEmp = (clsAS_TeamEmployee)m_arlTeamSequence[0];
                m_arlTeamSequence.RemoveAt(0);
                m_arlTeamSequence.Add(objFirstTeamEmp);
            }
        }
        /// <summary>
        /// 對換班開始日期
        /// </summary>
        public DateTime m_DtmModifyPlanDate
        {
            get { return m_dtmModifyPlanDate; }
            set
            {
                // Accepted only when the date is on or after the plan start and the date plus as
                // many days as m_objPlanEmployeeArr has entries is still on or before the plan
                // end. A rejected value keeps the previous date and clears m_blnModifyPlan.
                if (value >= m_DtmStartPlanDate && value.AddDays(m_objPlanEmployeeArr.Length) <= m_DtmEndPlanDate)
                {
                    m_dtmModifyPlanDate = value;
                    m_blnModifyPlan = true;
                }
                else
                    m_blnModifyPlan = false;
            }
        }
        /// <summary>
        /// 對換班員工
        /// </summary>
        public clsAS_Employee[] m_ObjModifyEmployeeArr
        {
            get { return m_objModifyEmployeeArr; }
            set
            {
                // A null assignment is ignored, so the default two-slot array with null entries
                // stays in place until a real pair is given.
                if (value != null){
                    m_objModifyEmployeeArr = value;
                }
            }
        }

        /// <summary>
        /// 處理對換班員工
        /// </summary>
        public void ModifyHocusPlan()
        {
            // Run after CreateHocusPlan. From the first day whose plan date equals
            // m_DtmModifyPlanDate, it swaps the two chosen employees by name for as many
            // consecutive days as m_objPlanEmployeeArr has entries.
            int intEmployeeCount = 0;
            bool blnExchange = false;
            // The loop walks every plan day, but only days from the matching date onward are
            // changed, within the day limit checked below.
            for (int intPlanCount = 0; intPlanCount < m_objPlanInfo.Length; intPlanCount++)
            {
                //檢查此天是否在對換員工的班表
                if (m_objPlanInfo[intPlanCount].m_dtmPlanDate == m_DtmModifyPlanDate){
                    // The comparison is exact DateTime equality. Plan dates carry the start's time
                    // of day, so a modify date at 00:00 never matches a plan that starts at 08:00,
                    // and then nothing is swapped.
                    blnExchange = true;
                }
                //要換班的天數小於1班產線的人數
                if (blnExchange && intEmployeeCount < m_objPlanEmployeeArr.Length)
                {
                    //1天的產線班表
                    for (int intPlanEmpCount = 0; intPlanEmpCount < m_objPlanInfo[intPlanCount].m_objPlanEmployeeInfo.Length; intPlanEmpCount++)
                    {
                        //此班別無人上班
                        if (m_objPlanInfo[intPlanCount].m_objPlanEmployeeInfo[intPlanEmpCount].m_objEmployeeArr == null) continue;
                        //若檢查出此班表員工名稱是-要對換班的員工1名字，則跟對換班員工2(m_objModifyEmployeeArr[1])對換
                        for(int intEmpCount=0;intEmpCount<m_objPlanInfo[intPlanCount].m_objPlanEmployeeInfo[intPlanEmpCount].m_objEmployeeArr.Length;intEmpCount++){
                            clsAS_Employee objEmployee=m_objPlanInfo[intPlanCount].m_objPlanEmployeeInfo[intPlanEmpCount].m_objEmployeeArr[intEmpCount];
                            // Matching is by m_strEmpName, not by ID. Both m_objModifyEmployeeArr
                            // entries must be non-null here.
                            if (objEmployee.m_strEmpName.Equals(m_objModifyEmployeeArr[0].m_strEmpName))
                            {
                                m_objPlanInfo[intPlanCount].m_objPlanEmployeeInfo[intPlanEmpCount].m_objEmployeeArr[intEmpCount] = clsPlanAcheShiftInfo.m_objCopyEmployee(objEmployee, m_objModifyEmployeeArr[1].m_strEmpName);
                            }
                            //若檢查出此班表員工名稱是-對換班員工2，則跟要對換班員工1(m_objModifyEmployeeArr[0])名字
                            else if (objEmployee.m_strEmpName.Equals(m_objModifyEmployeeArr[1].m_strEmpName))
                            {
                                // Else-if keeps an employee already renamed to the first name from
                                // being switched back in the same pass.
                                m_objPlanInfo[intPlanCount].m_objPlanEmployeeInfo[intPlanEmpCount].m_objEmployeeArr[intEmpCount] = clsPlanAcheShiftInfo.m_objCopyEmployee(objEmployee, m_objModifyEmployeeArr[0].m_strEmpName);
                            }
                        }
                    }
                    // The count rises once per day inside the swap window, which ends the swapping
                    // after m_objPlanEmployeeArr.Length days.
                    intEmployeeCount++;
                }
            }
        }
        /// <summary>
        /// 交換員工小隊順位
        /// </summary>
        private void m_mthExchangeTeamEmpSequence()
        {
            // Swaps the two members of the team currently at the front, in place. The same object
            // may occur at several sequence positions, so each of them sees the swap. One-member
            // teams are left alone.
            clsAS_TeamEmployee objTeamEmp = new clsAS_TeamEmployee();
            objTeamEmp = (clsAS_TeamEmployee)m_arlTeamSequence[0];
            if (objTeamEmp.m_objTeamEmpArr.Length < 2) return;
            m_arlTeamSequence.RemoveAt(0);
            clsAS_Employee emp1 = objTeamEmp.m_objTeamEmpArr[0];
            clsAS_Employee emp2 = objTeamEmp.m_objTeamEmpArr[1];
            objTeamEmp.m_objTeamEmpArr[0] = emp2;
            objTeamEmp.m_objTeamEmpArr[1] = emp1;
            m_arlTeamSequence.Insert(0, objTeamEmp);
        }
        /// <summary>
        /// 設定排班人員回復要上班日的順序
        /// </summary>
        private void m_mthReturnBack()
        {
            // Rotates right by one. It undoes the left rotation done by the first
            // m_DtmPlanDatetime assignment, so that day 0 sees the original order.
            clsAS_TeamEmployee objTeamEmp = (clsAS_TeamEmployee)m_arlTeamSequence[m_arlTeamSequence.Count - 1];
            m_arlTeamSequence.RemoveAt(m_arlTeamSequence.Count - 1);
            m_arlTeamSequence.Insert(0, objTeamEmp);
        }
        /// <summary>
        /// 是否以雙人混合班來排班
        /// </summary>
        private bool m_bolIfMixTeam(clsAS_TeamEmployee p_objTeamEmp)
        {
            //若是只有二個班表員工，代表雙人混合班，混合班部分需要特別處理
            if (p_objTeamEmp.m_objTeamEmpArr.Length == 2)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 建立4-2-4 Plan
        /// </summary>
        public void CreateHocusPlan()
        {
            // Example with 7 sequence entries A–G: after m_mthReturnBack the order is G,A..F, day
            // 0 sees A..G, and day 1 sees B..G,A.
            int intNum = -1;
            bool blnMixTeam = false;
            m_mthReturnBack();
            System.Collections.ArrayList arlEmp = new System.Collections.ArrayList();
            // One plan entry per day from m_intPlanDays, so the end date itself gets no entry.
            m_objPlanInfo = new clsPlanInfo[m_intPlanDays()];
            for (int intPlanCount = 0; intPlanCount < m_objPlanInfo.Length; intPlanCount++)
            {
                //取得該日期裡的星期數
                m_DtmPlanDatetime = m_DtmStartPlanDate.AddDays(intPlanCount);
                //交換班表內兩員工順位
                m_mthExchangeTeamEmpSequence();
                m_objPlanInfo[intPlanCount] = new clsPlanInfo();
                m_objPlanInfo[intPlanCount].m_dtmPlanDate = m_DtmStartPlanDate.AddDays(intPlanCount);
                m_objPlanInfo[intPlanCount].m_dowWeekDayNum = m_dowWeekDavNum;
                // Five slots per day, in order Day, Day1, Day2, Night1 and Night2. The sequence
                // offsets below are relative to the rotated order.
                clsPlanEmployeeInfo[] objPlanEmp = new clsPlanEmployeeInfo[5];
                for (int intEmpCount = 0; intEmpCount < objPlanEmp.Length; intEmpCount++)
                {
                    objPlanEmp[intEmpCount] = new clsPlanEmployeeInfo();
                    switch (intEmpCount)
                    {
                        case 0:
                            objPlanEmp[intEmpCount].enmPlanType = enmPlanTypeInfo.Day;
                            if (m_blnIsHoliday)
                            {
                                //假日沒上班
                                objPlanEmp[intEmpCount].m_objEmployeeArr = null;
                            }
                            else
                            {
                                //若是星期六、日就不上班
                                if (m_dowWeekDavNum == DayOfWeek.Saturday || m_dowWeekDavNum == DayOfWeek.Sunday)
                                    objPlanEmp[intEmpCount].m_objEmployeeArr = null;
                                else
                                {
                                    // The Day slot is empty on holidays, Saturdays and Sundays.
                                    // Otherwise it takes the second sequence entry, and for a
                                    // two-member team it takes that team's second member.
                                    intNum = (0 + 1) % m_arlTeamSequence.Count;
                                    clsAS_Employee[] objEmp = new clsAS_Employee[1];
                                    blnMixTeam = m_bolIfMixTeam((clsAS_TeamEmployee)m_arlTeamSequence[intNum]);
                                    if (blnMixTeam)
                                    {
                                        objEmp[0] = ((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr[1];
                                    }
                                    else
                                    {
                                        objEmp[0] = ((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr[0];
                                    }
                                    objPlanEmp[intEmpCount].m_objEmployeeArr = objEmp;
                                }
                            }
                            break;
                        case 1:
                            objPlanEmp[intEmpCount].enmPlanType = enmPlanTypeInfo.Day1;
                            // Day1 is filled every day, holidays and weekends included, with the
                            // lead member of the front team.
                            intNum = (0) % m_arlTeamSequence.Count;
                            clsAS_Employee[] emp1 = new clsAS_Employee[1];
                            emp1[0] = ((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr[0];
                            objPlanEmp[intEmpCount].m_objEmployeeArr = emp1;
                            break;
                        case 2:
                            objPlanEmp[intEmpCount].enmPlanType = enmPlanTypeInfo.Day2;
                            if (m_blnIsHoliday)
                                objPlanEmp[intEmpCount].m_objEmployeeArr = null;
                            else
                            {
                                switch (m_dowWeekDavNum)
                                {
                                    case DayOfWeek.Monday:
                                        // arlEmp is shared across days and slots, so it is cleared
                                        // before each multi-person Day2 list is built.
                                        arlEmp.Clear();
                                        // Negative offsets count back from the end. With 7 entries
                                        // A–G on a Monday, Day2 gets D (index 3), F (5) and G (6),
                                        // and Night1 gets E (index 4).
                                        intNum = (-4 + m_arlTeamSequence.Count) % m_arlTeamSequence.Count;
                                        arlEmp.Add(((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr[0]);
                                        intNum = (-2 + m_arlTeamSequence.Count) % m_arlTeamSequence.Count;
                                        arlEmp.Add(((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr[0]);
                                        intNum = (-1 + m_arlTeamSequence.Count) % m_arlTeamSequence.Count;
                                        arlEmp.Add(((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr[0]);
                                        objPlanEmp[intEmpCount].m_objEmployeeArr = (clsAS_Employee[])arlEmp.ToArray(typeof(clsAS_Employee));
                                        break;
                                    case DayOfWeek.Tuesday:
                                        intNum = (-1 + m_arlTeamSequence.Count) % m_arlTeamSequence.Count;
                                        clsAS_Employee[] emp2 = new clsAS_Employee[1];
                                        emp2[0] = ((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr[0];
                                        objPlanEmp[intEmpCount].m_objEmployeeArr = emp2;
                                        break;
                                    case DayOfWeek.Wednesday:
                                        arlEmp.Clear();
                                        intNum = (-5 + m_arlTeamSequence.Count) % m_arlTeamSequence.Count;
                                        arlEmp.Add(((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr[0]);
                                        intNum = (-1 + m_arlTeamSequence.Count) % m_arlTeamSequence.Count;
                                        arlEmp.Add(((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr[0]);
                                        objPlanEmp[intEmpCount].m_objEmployeeArr = (clsAS_Employee[])arlEmp.ToArray(typeof(clsAS_Employee));
                                        break;
                                    case DayOfWeek.Thursday:
                                        intNum = (-1 + m_arlTeamSequence.Count) % m_arlTeamSequence.Count;
                                        clsAS_Employee[] emp3 = new clsAS_Employee[1];
                                        emp3[0] = ((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr[0];
                                        objPlanEmp[intEmpCount].m_objEmployeeArr = emp3;
                                        break;
                                    case DayOfWeek.Friday:
                                        arlEmp.Clear();
                                        intNum = (-1 + m_arlTeamSequence.Count) % m_arlTeamSequence.Count;
                                        arlEmp.Add(((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr[0]);
                                        intNum = (2 + m_arlTeamSequence.Count) % m_arlTeamSequence.Count;
                                        // On Friday every member of the third entry is added, not
                                        // just its lead member.
                                        arlEmp.AddRange(((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr);
                                        objPlanEmp[intEmpCount].m_objEmployeeArr = (clsAS_Employee[])arlEmp.ToArray(typeof(clsAS_Employee));
                                        break;
                                    case DayOfWeek.Saturday:
                                        objPlanEmp[intEmpCount].m_objEmployeeArr = null;
                                        break;
                                    case DayOfWeek.Sunday:
                                        objPlanEmp[intEmpCount].m_objEmployeeArr = null;
                                        break;
                                }
                            }
                            break;
                        case 3:
                            objPlanEmp[intEmpCount].enmPlanType = enmPlanTypeInfo.Night1;
                            if (m_blnIsHoliday)
                            {
                                objPlanEmp[intEmpCount].m_objEmployeeArr = null;
                            }
                            else
                            {
                                if (m_dowWeekDavNum == DayOfWeek.Sunday)
                                {
                                    // On Sunday Night1 takes the front team's second member. A
                                    // one-member front team leaves the slot's employee array
                                    // unset.
                                    intNum = (0) % m_arlTeamSequence.Count;
                                    if (((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr.Length > 1)
                                    {
                                        clsAS_Employee[] emp4 = new clsAS_Employee[1];
                                        emp4[0] = ((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr[1];
                                        objPlanEmp[intEmpCount].m_objEmployeeArr = emp4;
                                    }
                                }
                                else if (m_dowWeekDavNum == DayOfWeek.Monday)
                                {
                                    // Monday Night1 takes the lead of the entry three from the
                                    // end.
                                    intNum = (-3 + m_arlTeamSequence.Count) % m_arlTeamSequence.Count;
                                    clsAS_Employee[] emp5 = new clsAS_Employee[1];
                                    emp5[0] = ((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr[0];
                                    objPlanEmp[intEmpCount].m_objEmployeeArr = emp5;
                                }
                                else
                                {
                                    objPlanEmp[intEmpCount].enmPlanType = enmPlanTypeInfo.Night1;
                                    // Tuesday through Saturday Night1 takes the lead of the entry
                                    // two from the end. Saturday is filled here even though Day
                                    // and Day2 are empty.
                                    intNum = (-2 + m_arlTeamSequence.Count) % m_arlTeamSequence.Count;
                                    clsAS_Employee[] emp6 = new clsAS_Employee[1];
                                    emp6[0] = ((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr[0];
                                    objPlanEmp[intEmpCount].m_objEmployeeArr = emp6;
                                }
                            }
                            break;
                        case 4:
                            objPlanEmp[intEmpCount].enmPlanType = enmPlanTypeInfo.Night2;
                            if (m_blnIsHoliday)
                            {
                                objPlanEmp[intEmpCount].m_objEmployeeArr = null;
                            }
                            else
                            {
                                if (m_dowWeekDavNum == DayOfWeek.Tuesday)
                                {
                                    // Night2 is staffed only on Tuesday (four from the end) and
                                    // Friday (three from the end).
                                    intNum = (-4 + m_arlTeamSequence.Count) % m_arlTeamSequence.Count;
                                    clsAS_Employee[] emp7 = new clsAS_Employee[1];
                                    emp7[0] = ((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr[0];
                                    objPlanEmp[intEmpCount].m_objEmployeeArr = emp7;
                                }
                                else if (m_dowWeekDavNum == DayOfWeek.Friday)
                                {
                                    intNum = (-3 + m_arlTeamSequence.Count) % m_arlTeamSequence.Count;
                                    clsAS_Employee[] emp8 = new clsAS_Employee[1];
                                    emp8[0] = ((clsAS_TeamEmployee)m_arlTeamSequence[intNum]).m_objTeamEmpArr[0];
                                    objPlanEmp[intEmpCount].m_objEmployeeArr = emp8;
                                }
                                else
                                {
                                    objPlanEmp[intEmpCount].m_objEmployeeArr = null;
                                }
                            }
                            break;
                    }
                }
                m_objPlanInfo[intPlanCount].m_objPlanEmployeeInfo = objPlanEmp;
            }
        }
        /// <summary>
        /// 設定排班人員小隊順序
        /// </summary>
        private void m_mthSetSequence()
        {
            // The sequence is rebuilt from m_objPlanEmployeeArr, one entry per plan day, with
            // members reordered on the way.
            m_arlTeamSequence.Clear();
            for (int intLen = 0; intLen < m_objPlanEmployeeArr.Length; intLen++)
            {
                m_mthSetInTeamFirstShiftEmp(ref m_objPlanEmployeeArr[intLen]);
                m_arlTeamSequence.Add(m_objPlanEmployeeArr[intLen]);
            }
        }
        /// <summary>
        /// 設定小隊內第一個上班員工
        /// </summary>
        /// <param name="p_objTeamEmp">小隊內員工</param>
        private void m_mthSetInTeamFirstShiftEmp(ref clsAS_TeamEmployee p_objTeamEmp)
        {
            //只有一個人，則不需換班
            if (p_objTeamEmp.m_objTeamEmpArr.Length < 2) return;
            // This applies only to teams of two or more. When a team's lead shares SeqID and
            // employee ID with a listed first-shift employee, the first two members are swapped.
            // Later repeats of the same team object no longer match, so the swap is not undone.
            for (int intLen = 0; intLen < m_objInTeamFirstShiftEmpArr.Length; intLen++)
            {
                //===若同一小隊內同一順序號碼
                if (p_objTeamEmp.m_objTeamEmpArr[0].m_intSeqID == m_objInTeamFirstShiftEmpArr[intLen].m_intSeqID)
                {
                    //===若小隊內第一個上班員工ID是-小隊內員工-第一個員工ID，則一組互換，否則不執行
                    if (p_objTeamEmp.m_objTeamEmpArr[0].m_strEmpID == m_objInTeamFirstShiftEmpArr[intLen].m_strEmpID)
                    {
                        clsAS_Employee emp1 = p_objTeamEmp.m_objTeamEmpArr[0];
                        clsAS_Employee emp2 = p_objTeamEmp.m_objTeamEmpArr[1];
                        p_objTeamEmp.m_objTeamEmpArr[0] = emp2;
                        p_objTeamEmp.m_objTeamEmpArr[1] = emp1;
                    }
                }
            }
        }
        /// <summary>
        /// 依照要開始上班之員工，來設定自訂員工小隊排序
        /// </summary>
        /// <param name="p_objTeamEmp">全產線所有小隊</param>
        /// <param name="p_dtmStartDate">開始日期</param>
        /// <param name="p_dtmEndDate">結束日期</param>
        /// <returns>設定員工小隊</returns>
        private clsAS_TeamEmployee[] m_objSetCustomQueue(clsAS_TeamEmployee[] p_objTeamEmp,
            DateTime p_dtmStartDate, DateTime p_dtmEndDate)
        {
            System.Collections.ArrayList arlTeamEmp = new System.Collections.ArrayList();
            System.Collections.ArrayList arlNewTeamEmp = new System.Collections.ArrayList();


            // Set to the index of the first team whose lead member's SeqID equals the line's first
            // employee, and stays -1 while no team has been matched.
            int intLisCheckFirstEmp = -1;

            //設定上班第一天為此員工
            for (int intLen = 0; intLen < p_objTeamEmp.Length; intLen++)
            {
                if (p_objTeamEmp[intLen].m_objTeamEmpArr[0].m_intSeqID == m_objLineFirstEmp.m_intSeqID)
                {
                    intLisCheckFirstEmp = intLen;
                    break;
                }
            }
            //將開始員工到後面都加入新內容
            for (int intLen = intLisCheckFirstEmp; intLen < p_objTeamEmp.Length; intLen++)
            {
                arlTeamEmp.Add(p_objTeamEmp[intLen]);
            }
            //將前面加入
            for (int intLen = 0; intLen < intLisCheckFirstEmp; intLen++)
            {
                arlTeamEmp.Add(p_objTeamEmp[intLen]);
            }
            p_objTeamEmp = (clsAS_TeamEmployee[])arlTeamEmp.ToArray(typeof(clsAS_TeamEmployee));

            // Week count is whole weeks plus one. For example, 10 days gives 10/7+1 = 2 weeks.
            TimeSpan tsDate = DateTime.Parse(p_dtmEndDate.ToString("yyyy-MM-dd")) - DateTime.Parse(p_dtmStartDate.ToString("yyyy-MM-dd"));
            int intPlanDays = (int)tsDate.TotalDays;
            int intWeekCount = (int)tsDate.TotalDays / 7;
            intWeekCount++;
            arlTeamEmp = new System.Collections.ArrayList();
            arlNewTeamEmp = new System.Collections.ArrayList();
            clsAS_TeamEmployee newTeamEmp = null;
            //若產線有7個小隊，則每週輪替小隊順序
            if (p_objTeamEmp.Length == 7)
            {
                // With exactly 7 teams each week after the first is shifted left by one more team.
                // With 10 days and teams A–G the result is A..G then B,C,D.
                for (int intLen = 0; intLen < intWeekCount; intLen++)
                {
                    if (intLen == 0)
                    {
                        arlTeamEmp.AddRange(p_objTeamEmp);
                        arlNewTeamEmp.AddRange(p_objTeamEmp);
                    }
                    else
                    {
                        newTeamEmp = (clsAS_TeamEmployee)arlTeamEmp[0];
                        arlTeamEmp.RemoveAt(0);
                        arlTeamEmp.Add(newTeamEmp);
                        arlNewTeamEmp.AddRange((clsAS_TeamEmployee[])arlTeamEmp.ToArray(typeof(clsAS_TeamEmployee)));
                        newTeamEmp = null;
                    }
                }
            }
            else
            {
                // With any other team count the rotated list is repeated unchanged once per week.
                for (int intLen = 0; intLen < intWeekCount; intLen++)
                {
                    arlNewTeamEmp.AddRange(p_objTeamEmp);
                }
            }
            // The result is cut to the plan-day count. It can be shorter than that count when
            // teams × weeks is smaller.
            if (arlNewTeamEmp.Count > intPlanDays)
            {
                arlNewTeamEmp.RemoveRange(intPlanDays, arlNewTeamEmp.Count - intPlanDays);
            }
            return (clsAS_TeamEmployee[])arlNewTeamEmp.ToArray(typeof(clsAS_TeamEmployee));
        }
        /// <summary>
        /// 取得轉換成國字的月份
        /// </summary>
        /// <param name="p_intMonthNum">1~12月</param>
        /// <returns>中文的月份</returns>
        private string m_mthGetTitleMonth(int p_intMonthNum)
        {
            // Maps 1–12 to a two-character Chinese numeral month label, left-padded with a space
            // for single numerals. Other values give two spaces.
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
    }
}
