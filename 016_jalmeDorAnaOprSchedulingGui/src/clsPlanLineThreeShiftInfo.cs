/*
 * Builds a day-by-day plan (m_objPlanInfo) for a line where the whole crew works one shift
 * together. After the constructor sets the dates, the optional holiday properties are set and then
 * CreateHocusPlan is called. Each day the m_DtmPlanDatetime setter refreshes the weekday and
 * holiday flag, and the day gets a single Night1 slot. That slot holds the full employee array on
 * weekdays and is empty on weekends and holidays.
 */
using System;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Scheduling.Gui
{
    /// <summary>
    /// Unlike the rotating plan builder, this class keeps no team sequence, and its date setter
    /// changes no ordering.
    /// </summary>
    public class clsPlanLineThreeShiftInfo
    {
        private clsAS_Employee[] m_objPlanEmployeeArr;
        //整個產線的員工
        private DateTime m_dtmStartPlanDate;
        //排班開始日期
        private DateTime m_dtmEndPlanDate;
        //排班結束日期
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
        public clsPlanInfo[] m_objPlanInfo;

        /// <summary>
        /// 建構子
        /// </summary>
        /// <param name="p_objPlanEmployeeArr">產線的所有計畫員工</param>
        /// <param name="p_dtmStartPlanDate">排班開始時間</param>
        /// <param name="p_dtmEndPlanDate">排班結束時間</param>
        public clsPlanLineThreeShiftInfo(clsAS_Employee[] p_objPlanEmployeeArr,
             DateTime p_dtmStartPlanDate, DateTime p_dtmEndPlanDate)
        {
            // The array reference is kept as given, and every staffed day later points at this
            // same array.
            m_objPlanEmployeeArr = p_objPlanEmployeeArr;
            m_dtmStartPlanDate = p_dtmStartPlanDate;
            // The end goes through the property after the start is stored, so an end earlier than
            // the start is clamped to the start.
            m_DtmEndPlanDate = p_dtmEndPlanDate;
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
                if (value >= m_dtmStartPlanDate)
                    m_dtmEndPlanDate = value;
                else
                    m_dtmEndPlanDate = m_dtmStartPlanDate;
            }
        }
        /// <summary>
        /// 計算排班日期總天數
        /// </summary>
        /// <returns>總天數</returns>
        public int m_intPlanDays()
        {
            // A start of DateTime.MinValue, or a start exactly equal to the end, yields 0 days,
            // and CreateHocusPlan then builds an empty plan.
            if (m_dtmStartPlanDate == DateTime.MinValue || m_dtmStartPlanDate == m_dtmEndPlanDate)
                return 0;
            // Only calendar dates are differenced, and the end date is excluded. For example,
            // start Monday and end Friday give 4 plan days.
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
                // An out-of-range holiday start is replaced by the plan start and turns the
                // holiday flag off, so the flag should be set before the dates.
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
                // The end must lie within the plan and on or after the holiday start. Otherwise it
                // collapses to the plan start and holidays are switched off.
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
                TimeSpan tsDate = DateTime.Parse(value.ToString("yyyy-MM-dd")) -
                    DateTime.Parse(m_DtmStartPlanDate.ToString("yyyy-MM-dd"));
                // A date earlier than the plan start leaves the stored date, weekday and holiday
                // flag from the previous call unchanged.
                int intDays = (int)tsDate.TotalDays;
                //大於開始排班日時
                if (intDays >= 0)
                {
                    m_dtmPlanDatetime = value;
                    m_dowWeekDavNum = value.DayOfWeek;
                    // The holiday test is inclusive at both ends and compares full date-times.
                    if (m_blnExistHoliday && value >= m_dtmStartHoliday && value <= m_dtmEndHoliday)
                        m_blnIsHoliday = true;
                    else
                        m_blnIsHoliday = false;
                }
            }
        }
        /// <summary>
        /// 建立3班制 Plan
        /// </summary>
        public void CreateHocusPlan()
        {
            // One entry is made per plan day. Each assignment of m_DtmPlanDatetime in the loop
            // must come before the weekday and holiday fields are read.
            m_objPlanInfo = new clsPlanInfo[m_intPlanDays()];
            for (int intPlanCount = 0; intPlanCount < m_objPlanInfo.Length; intPlanCount++)
            {
                m_DtmPlanDatetime = m_DtmStartPlanDate.AddDays(intPlanCount);
                m_objPlanInfo[intPlanCount] = new clsPlanInfo();
                m_objPlanInfo[intPlanCount].m_dtmPlanDate = m_DtmStartPlanDate.AddDays(intPlanCount);
                m_objPlanInfo[intPlanCount].m_dowWeekDayNum = m_dowWeekDavNum;
                // Only one slot exists per day, typed Night1.
                clsPlanEmployeeInfo[] objPlanEmp = new clsPlanEmployeeInfo[1];
                for (int intEmpCount = 0; intEmpCount < objPlanEmp.Length; intEmpCount++)
                {

                    objPlanEmp[intEmpCount] = new clsPlanEmployeeInfo();
                    objPlanEmp[intEmpCount].enmPlanType = enmPlanTypeInfo.Night1;
                    if (m_blnIsHoliday)
                    {
                        objPlanEmp[intEmpCount].m_objEmployeeArr = null;
                    }
                    else
                    {
                        //若是星期六、日就不上班
                        if (m_dowWeekDavNum == DayOfWeek.Saturday || m_dowWeekDavNum == DayOfWeek.Sunday)
                            objPlanEmp[intEmpCount].m_objEmployeeArr = null;
                        else
                        {
                            // Every staffed day shares the constructor's array, so a change to one
                            // day's employee array shows in all of them.
                            objPlanEmp[intEmpCount].m_objEmployeeArr = m_objPlanEmployeeArr;
                        }
                    }

                }
                m_objPlanInfo[intPlanCount].m_objPlanEmployeeInfo = objPlanEmp;
            }
        }

        /// <summary>
        /// 取得轉換成國字的月份
        /// </summary>
        /// <param name="p_intMonthNum">1~12月</param>
        /// <returns>中文的月份</returns>
        private string m_mthGetTitleMonth(int p_intMonthNum)
        {
            // Gives the same two-character month labels as the rotating plan builder, and two
            // spaces outside 1–12.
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
