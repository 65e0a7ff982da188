/*
 * Turns a birth date and a reference date into a Chinese age text such as 3岁2月, 15天 or 5小时20分钟,
 * and also returns the numeric parts. The nine-argument s_strCalAge does all the work. It picks
 * one of three rule sets by the hjalriria value: DorleRio and GalreMex each have their own branch,
 * and every other value gets the branch that also works out hours and minutes. The other three
 * methods wrap it: the four-argument s_strCalAge raises any age at or below zero to 1, m_strCalAge
 * keeps only the text, and m_intCalAge keeps only that raised age.
 */
namespace jalmeDor.Pub.Utility
{
    using jalmeDor.Base.Global;
    using System;

    public sealed class clsCalculateAge
    {
        /// <summary>
        /// Calls the nine-argument overload and drops month, day, hour and minute. An age of 0
        /// (under one year) or -1 (not worked out) is reported as 1, so callers of this overload
        /// never see an age below 1; the text is not changed.
        /// </summary>
        public static string s_strCalAge(string p_strBirthDate, DateTime p_dtmInpatientDate,Base.Global.Data.enmHjalriria enmName, out int p_intAge)
        {
            int intAge;
            int intMonth;
            int intDay;
            int intHour;
            int intMinute;
            string strAge = s_strCalAge(p_strBirthDate, p_dtmInpatientDate, enmName, out intAge, out intMonth, out intDay, out intHour, out intMinute);
            p_intAge = intAge <= 0 ? 1 : intAge;
            return strAge;
        }

        /// <summary>
        /// Returns the age text in the style of the given hjalriria. An out value of -1 means that
        /// unit was not worked out in that style. Ages shown in minutes or hours leave all out
        /// values at 0. An empty birth date gives 未知 with age 1; an unparsable one gives 未知 with
        /// all zeros.
        /// </summary>
        public static string s_strCalAge(string p_strBirthDate, DateTime p_dtmInpatientDate,Base.Global.Data.enmHjalriria enmName, out int p_intAge, out int p_intMonth, out int p_intDay, out int p_intHour, out int p_intMinute)
        {
            p_intAge = 0;
            p_intMonth = 0;
            p_intDay = 0;
            p_intHour = 0;
            p_intMinute = 0;
            string strAge = "未知";
            if (!string.IsNullOrEmpty(p_strBirthDate))
            {
                DateTime now = p_dtmInpatientDate;
                // An unset reference date, either DateTime.MinValue or 1900-01-01, is replaced
                // with the current time for the DorleRio and GalreMex styles.
                if (now == DateTime.MinValue || now == new DateTime(1900, 1, 1)) now = DateTime.Now;
                DateTime t2 = DateTime.MinValue;
                if (!DateTime.TryParse(p_strBirthDate, out t2)) return strAge;
                // Calendar subtraction with borrowing. A day shortfall borrows the length of the
                // month before the reference date (at least the birth day), and a month shortfall borrows 12. Birth
                // 2019-03-20 with date 2024-03-10 gives 19 days, 11 months and 4 years, shown as
                // "4岁11月".
                if (enmName == Base.Global.Data.enmHjalriria.DorleRio)
                {
                    int year = now.Year;
                    int month = now.Month;
                    int day = now.Day;
                    if (day >= t2.Day)
                    {
                        day -= t2.Day;
                    }
                    else
                    {
                        // In January the borrow comes from December of the previous year: month
                        // becomes 12 and year drops by one, so the month subtraction below runs
                        // against December.
                        if (now.Month == 1)
                        {
                            day += DateTime.DaysInMonth(now.Year - 1, 12) - t2.Day;
                            month = 12;
                            year--;
                        }
                        else
                        {
                            // When the birth day is longer than the previous month, Math.Max makes
                            // the borrow zero. Birth day 31 with reference 2024-05-10 (April has
                            // 30 days) gives day 10 + 31 - 31 = 10.
                            day += Math.Max(DateTime.DaysInMonth(now.Year, now.Month - 1), t2.Day) - t2.Day;
                            month--;
                        }
                    }
                    if (month >= t2.Month)
                    {
                        month -= t2.Month;
                    }
                    else
                    {
                        month += 12 - t2.Month;
                        year--;
                    }
                    if (year >= t2.Year)
                    {
                        year -= t2.Year;
                    }
                    // Under one year a zero month part is left out. Birth 2024-01-15 with
                    // reference 2024-03-10 borrows February's 29 days for 10 + 29 - 15 = 24 days
                    // and leaves 1 month, shown as 1月24天.
                    if (year == 0)
                    {
                        strAge = (month == 0 ? "" : month + "月") + day + "天";
                    }
                    else if (year > 0 && year <= 7)
                    {
                        // From 1 through 7 years the month is always shown, even as 0月; above 7
                        // years only whole years are shown.
                        strAge = year + "岁" + month + "月";
                    }
                    else if (year > 7)
                    {
                        strAge = year + "岁";
                    }
                    p_intAge = year;
                    p_intMonth = month;
                    p_intDay = day;
                }
                else if (enmName == Base.Global.Data.enmHjalriria.GalreMex)
                {
                    // Each part stays -1 unless this style's rules reach it, and the text shows a
                    // single unit only: 岁, 月 or 天.
                    int year = -1;
                    int month = -1;
                    int day = -1;
                    // A reference date at or before the birth moment returns 未知 with all out
                    // values still 0.
                    if (DateTime.Compare(now, t2) < 1)
                    {
                        return strAge;
                    }
                    // Different calendar years: start from the plain year difference and take one
                    // off when the birthday has not come yet in the reference year.
                    if (now.Year - t2.Year > 0)
                    {
                        year = now.Year - t2.Year;
                        // Earlier month than the birth month means the birthday is still ahead;
                        // months are only worked out when this leaves 0 years. Birth 2023-12-20
                        // with reference 2024-02-10 gives month 2 + 12 - 12 = 2, then 1 because
                        // day 10 is before day 20, shown as 1月.
                        if (now.Month < t2.Month)
                        {
                            year--;
                            if (year == 0)
                            {
                                month = now.Month + 12 - t2.Month;
                            }
                            if (now.Day < t2.Day)
                            {
                                month--;
                            }
                            // Zero months falls back to the whole days between the dates: birth
                            // 2023-12-20 with reference 2024-01-05 gives month 1, then 0, then 16
                            // days, shown as 16天.
                            if (month == 0)
                            {
                                TimeSpan ts = now.Date.Subtract(t2.Date);
                                day = (int)ts.TotalDays;
                            }

                        }
                        else if (now.Month == t2.Month)
                        {
                            // Same month: the birthday is ahead only when the day is earlier, and
                            // dropping to 0 years means 11 full months, so month is set to 11.
                            if (now.Day < t2.Day)
                            {
                                year--;
                            }
                            if (year == 0)
                            {
                                month = 11;
                            }
                        }
                        // A difference above 200 years sets the age to -1, and the text stays 未知.
                        if (year > 200) year = -1;
                        if (year > 0)
                            strAge = year + "岁";
                        else if (year == 0)
                        {
                            if (month > 0)
                                strAge = month + "月";
                            else if (day > 0)
                                strAge = day + "天";
                        }
                    }
                    else if (now.Month - t2.Month > 0)
                    {
                        // Same year, later month: the month difference, less one if the day is not
                        // yet reached. With 0 months the day count is the day-of-year difference,
                        // so birth 2024-01-25 and reference 2024-02-10 give 41 - 25 = 16 days,
                        // shown as 16天.
                        month = now.Month - t2.Month;
                        if (now.Day < t2.Day)
                        {
                            month--;
                        }
                        if (month == 0) day = now.DayOfYear - t2.DayOfYear;
                        if (month > 0)
                            strAge = month + "月";
                        else if (day > 0)
                            strAge = day + "天";
                    }
                    else
                    {
                        // Same year and month: the plain day difference, with a birth on the same
                        // day counted as 1天.
                        day = now.Day - t2.Day;
                        if (day == 0) day = day + 1;
                        strAge = day + "天";
                    }
                    p_intAge = year;
                    p_intMonth = month;
                    p_intDay = day;
                }
                else
                {
                    int year = -1;
                    int month = -1;
                    int day = -1;
                    int hour = -1;
                    int minute = -1;
                    // This style reads the raw inpatient date again, so the DateTime.Now fallback
                    // above does not apply here, and a MinValue reference returns 未知 at the next
                    // check.
                    now = p_dtmInpatientDate;
                    if (DateTime.Compare(now, t2) < 1)
                    {
                        return strAge;
                    }
                    TimeSpan ts = now.Subtract(t2);
                    // Under an hour the text is whole minutes, truncated, and anything under one
                    // minute gives 0分钟.
                    if (ts.TotalMinutes < 60)
                    {
                        minute = (int)ts.TotalMinutes;
                        if (minute > 0) strAge = minute + "分钟";
                        else
                        {
                            strAge = "0分钟";
                        }
                    }
                    else if (ts.TotalHours < 24)
                    {
                        // Under a day the text is whole hours plus any leftover minutes: 90
                        // minutes gives TotalHours 1.5, hour 1 and minute 30, shown as 1小时30分钟.
                        hour = (int)ts.TotalHours;
                        minute = (int)((ts.TotalHours - hour) * 60);
                        strAge = hour + "小时";
                        if (minute > 0) strAge += minute + "分钟";
                    }
                    else
                    {
                        // A day or more repeats the DorleRio borrowing on the inpatient date; hour
                        // and minute keep -1 on this path.
                        int year1 = p_dtmInpatientDate.Year;
                        month = p_dtmInpatientDate.Month;
                        day = p_dtmInpatientDate.Day;
                        if (day >= t2.Day)
                        {
                            day -= t2.Day;
                        }
                        else
                        {
                            if (now.Month == 1)
                            {
                                day += DateTime.DaysInMonth(now.Year - 1, 12) - t2.Day;
                                month = 12;
                                year1--;
                            }
                            else
                            {
                                day += Math.Max(DateTime.DaysInMonth(now.Year, now.Month - 1), t2.Day) - t2.Day;
                                month--;
                            }
                        }
                        if (month >= t2.Month)
                        {
                            month -= t2.Month;
                        }
                        else
                        {
                            month += 12 - t2.Month;
                            year1--;
                        }
                        if (year1 >= t2.Year)
                        {
                            year1 -= t2.Year;
                        }
                        if (year1 >= 0 && year1 < 1)
                        {
                            // Under one year with zero months, days are paired with hours, and a
                            // day is borrowed when the reference hour is not past the birth hour.
                            // Birth 2024-03-01 20:00 with reference 2024-03-03 08:00 gives day 2,
                            // then day 1 and 8 + 24 - 20 = 12 hours, shown as 1天12小时, and the out
                            // day is 1.
                            if (month == 0)
                            {
                                if (now.Hour - t2.Hour > 0)
                                {
                                    strAge = day + "天" + (now.Hour - t2.Hour) + "小时";
                                }
                                else
                                {
                                    day -= 1;
                                    strAge = (day <= 0 ? "" : day + "天") + (now.Hour + 24 - t2.Hour) + "小时";
                                }
                            }
                            else
                            {
                                strAge = month + "月" + (day == 0 ? "" : day + "天");
                            }
                        }
                        else if (year1 >= 1 && year1 < 15)
                        {
                            // From 1 to 14 years the months are shown too; from 15 up only the
                            // years are shown.
                            strAge = year1 + "岁" + month + "月";
                        }
                        else if (year1 >= 15)
                        {
                            strAge = year1 + "岁";
                        }
                        p_intAge = year1;
                        p_intMonth = month;
                        p_intDay = day;
                        p_intHour = hour;
                        p_intMinute = minute;
                    }
                }
            }
            else
            {
                strAge = "未知";
                p_intAge = 1;
            }
            return strAge;
        }

        /// <summary>
        /// Returns only the text; the raised age is thrown away.
        /// </summary>
        public static string m_strCalAge(string p_strBirthDate, DateTime p_dtmInpatientDate, Base.Global.Data.enmHjalriria enmName)
        {
            int intAge = 0;
            return s_strCalAge(p_strBirthDate, p_dtmInpatientDate, enmName, out intAge);
        }

        /// <summary>
        /// Returns only the age, already raised to at least 1 by the four-argument overload; the
        /// text is thrown away.
        /// </summary>
        public static int m_intCalAge(string p_strBirthDate, DateTime p_dtmInpatientDate,Base.Global.Data.enmHjalriria enmName)
        {
            int intAge = 0;
            string strAge = s_strCalAge(p_strBirthDate, p_dtmInpatientDate, enmName, out intAge);
            strAge = string.Empty;
            return intAge;
        }
    }
}
