/*
 * Turns a birth date into Chinese age text, measured either against the current clock or against a
 * given cutoff time. The m_strGetAge and m_strGetLongAge overloads store the birth date in
 * m_dtmBirth and run m_mthBrithdayToAge. That method fills both m_strAge and m_strAgeLong from
 * DateTime.Now, and the caller returns one of the two. Each call overwrites these shared fields.
 * m_strGetNewAge takes a separate route: it hands the birth date as text, with the cutoff, to the
 * static s_strNewCalAge, which borrows using real month lengths and leaves out zero parts.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 将生日转换成年龄,同时计算出诊时间
	/// </summary>
	[Serializable]
	public class clsBrithdayToAge
	{
		/// <summary>
		/// Short age text set by m_mthBrithdayToAge. The unit is picked by size, e.g. "35岁", "3岁2月"
		/// or "1月14天", and m_strGetAge returns it.
		/// </summary>
		private string m_strAge;
		/// <summary>
		/// Year-month-day text such as "0岁1月14天", or "未知" for a future birth date. m_strGetLongAge
		/// returns it.
		/// </summary>
		private string m_strAgeLong;
		/// <summary>
		/// Birth date stored by the last call. m_mthBrithdayToAge reads only this field, so it must
		/// be set before that method runs.
		/// </summary>
		private DateTime m_dtmBirth;
        /// <summary>
        /// Cutoff stored by m_strGetNewAge. s_strNewCalAge gets the same value as an argument
        /// rather than reading this field.
        /// </summary>
        private DateTime m_dtmRegiste;

        /// <summary>
        /// A DateTime cannot be empty, so this overload goes straight to the calculation and
        /// returns the short form.
        /// </summary>
        public string m_strGetAge(DateTime p_dtBithday)
        {
            m_dtmBirth = p_dtBithday;
            m_mthBrithdayToAge();

            return m_strAge;
        }

		/// <summary>
		/// Null, or an object whose ToString is empty, returns "" and leaves the fields as they
		/// were. Any other value goes through Convert.ToDateTime, so text that does not parse
		/// throws instead of returning "".
		/// </summary>
		public string m_strGetAge(Object p_objBithday)
		{
			if(p_objBithday==null || p_objBithday.ToString()=="")  
			{
				return "";
			}
			m_dtmBirth = System.Convert.ToDateTime(p_objBithday);
			m_mthBrithdayToAge();

			return  m_strAge;
		}

        /// <summary>
        /// 长年龄计算
        /// </summary>
        /// <param name="p_dtBithday"></param>
        /// <returns></returns>
        public string m_strGetLongAge(DateTime p_dtBithday)
        {
            m_dtmBirth = p_dtBithday;
            m_mthBrithdayToAge();

            return m_strAgeLong;
        }

        public string m_strGetLongAge(Object p_objBithday)
        {
            // Null or empty text returns "" without computing, like m_strGetAge(object).
            if (p_objBithday != null && p_objBithday.ToString() != "")
            {
                // Same conversion as m_strGetAge(object), so unparseable input throws here as
                // well.
                m_dtmBirth = System.Convert.ToDateTime(p_objBithday);
                m_mthBrithdayToAge();

                return m_strAgeLong;
            }
            else
                return "";
        }

        /// <summary>
        /// 生日计算年龄
        /// </summary>
		private void m_mthBrithdayToAge()
		{
			//获取当前日期时间
			if(DateTime.Now<m_dtmBirth)  
			{
				// Birth after the current time: both outputs become "未知" and the borrowing below
				// is skipped, so no negative numbers are shown.
				m_strAge="未知";
				m_strAgeLong="未知";
                return;
			}
            // The clock is read again here, and this value, not the one compared above, feeds
            // every difference below.
            DateTime dt = DateTime.Now;

            // Each unit is subtracted on its own, and negative results are fixed by borrowing from
            // minutes upward. Example: born 3-20 10:00, now 5-05 09:00 in the same year gives hour
            // -1 and day -15. The hour borrow makes it hour 23, day -16, and the day borrow makes
            // it day 14, month 1, giving "1月14天".
            int ageYear = dt.Year - this.m_dtmBirth.Year;
            int ageMonth = dt.Month - this.m_dtmBirth.Month;
            int ageDay = dt.Day - this.m_dtmBirth.Day;
            int ageHour = dt.Hour - this.m_dtmBirth.Hour;
            int ageMinute = dt.Minute - this.m_dtmBirth.Minute;

            if (ageMinute < 0)
            {
                ageHour--;
                ageMinute += 60;
            }
            if (ageHour < 0)
            {
                ageDay--;
                ageHour += 24;
            }
            // A day borrow always adds a flat 30, whatever the length of the month.
            if (ageDay < 0)
            {
                ageMonth--;
                ageDay += 30;
            }
            if (ageMonth < 0)
            {
                ageYear--;
                ageMonth += 12;
            }

            // Unit choice by size: 15 years or more shows years only, 1 to 14 years shows years
            // and months, and under a year shows months and days. Below a month it shows days and
            // hours, then hours and minutes, then minutes alone.
            if (ageYear >= 15)
            {
                m_strAge = ageYear.ToString() + "岁";
            }
            else if (ageYear >= 1)
            {
                m_strAge = ageYear.ToString() + "岁" + ageMonth.ToString() + "月";
            }
            else if (ageMonth >= 1)
            {
                m_strAge = ageMonth.ToString() + "月" + ageDay.ToString() + "天";
            }
            else if (ageDay >= 1)
            {
                // This branch prints the whole days elapsed rather than the borrowed
                // ageDay.
                m_strAge = (dt - this.m_dtmBirth).Days.ToString() + "天" + ageHour.ToString() + "小时";
            }
            else if (ageHour >= 1)
            {
                m_strAge = ageHour.ToString() + "小时" + ageMinute.ToString() + "分钟";
            }
            else
                m_strAge = ageMinute.ToString() + "分钟";

            // Built from the borrowed values for every age that reaches this point, so even an age
            // shown in minutes gives "0岁0月0天".
            m_strAgeLong = ageYear.ToString() + "岁" + ageMonth.ToString() + "月" + ageDay.ToString() + "天";
            
		}

        /// <summary>
        /// 重写年龄计算公共函数
        /// 计算出新的年龄显示格式（xx岁／xx月／xx天／xx小时／xx分钟）
        /// </summary>
        /// <param name="p_dtmBirth">生日</param>
        /// <param name="p_dtmRegiste">计算年龄的截止日期（如果为空，年龄截止至当前时间）</param>
        /// <returns></returns>
        public string m_strGetNewAge(DateTime p_dtmBirth, DateTime p_dtmRegiste)
        {
            // The birth date is turned into text with the default ToString, which keeps both date
            // and time, and s_strNewCalAge parses it back under the same culture.
            m_dtmBirth = p_dtmBirth;            
            // Kept in the field and also passed on as the cutoff argument.
            m_dtmRegiste = p_dtmRegiste;

            string birthDate = m_dtmBirth.ToString(); //获取生日
            string age = s_strNewCalAge(birthDate,m_dtmRegiste);//年龄

            return age;
        }

        /// <summary>
        /// Returns "未知" for empty text, text that does not parse, or a birth after the cutoff.
        /// Otherwise it subtracts the birth parts from the cutoff parts, from minutes to years,
        /// borrowing from the next larger unit each time a part would go negative.
        /// </summary>
        private static string s_strNewCalAge(string p_strBirthDate, DateTime p_dtmInpatientDate)
        {
            int age = 0;
            string strDate="未知";

            if (!string.IsNullOrEmpty(p_strBirthDate))
            {
                DateTime dt = p_dtmInpatientDate;
                // DateTime.MinValue, which is also default(DateTime), and 1900-01-01 both mean "no
                // cutoff", so the current time is used instead.
                if (dt == DateTime.MinValue || dt == new DateTime(1900, 1, 1))
                    dt = DateTime.Now;

                DateTime dt2 = DateTime.MinValue;
                if (!DateTime.TryParse(p_strBirthDate, out dt2))
                    return strDate;
                else if (dt2 > dt)
                {
                    return strDate;
                }

                TimeSpan ts = dt - dt2;
                int iyear = dt.Year - dt2.Year;

                // Starts from the cutoff's parts and subtracts the birth parts in place. Each
                // borrow decrements the next larger unit before that unit is compared.
                int orderyear = dt.Year;
                int ordermonth = dt.Month;
                int orderday = dt.Day;
                int orderhour = dt.Hour;
                int orderminute = dt.Minute;
                if (orderminute >= dt2.Minute)
                    orderminute = orderminute - dt2.Minute;
                else
                {
                    orderminute += (60 - dt2.Minute);
                    orderhour--;
                }
                if (orderhour >= dt2.Hour)
                    orderhour = orderhour - dt2.Hour;
                else
                {
                    orderhour += (24 - dt2.Hour);
                    orderday--;
                }
                if (orderday >= dt2.Day)
                    orderday = orderday - dt2.Day;
                else
                {
                    // A January cutoff borrows December of the year before. Example: cutoff
                    // 2020-01-05, birth 2019-03-10 gives day 5+31-10=26, month 12-3=9, year 0, so
                    // "9月26天".
                    if (dt.Month == 1)
                    {
                        orderday += DateTime.DaysInMonth(dt.Year - 1, 12) - dt2.Day;
                        ordermonth = 12;
                        orderyear--;
                    }
                    else
                    {
                        // Borrows the length of the month before the cutoff, with the birth day
                        // capped at that length. Example: birth 01-31, cutoff 03-05 in a 28-day
                        // February gives 5+28-28=5 days, then 1 month, so "1月5天".
                        orderday += DateTime.DaysInMonth(dt.Year, dt.Month - 1) - Math.Min(dt2.Day, DateTime.DaysInMonth(dt.Year, dt.Month - 1));
                        ordermonth--;
                    }
                }
                if (ordermonth >= dt2.Month)
                    ordermonth = ordermonth - dt2.Month;
                else
                {
                    // A month borrow adds 12 minus the birth month and takes one year off.
                    ordermonth += (12 - dt2.Month);
                    orderyear--;
                }
                if (orderyear >= dt2.Year)
                    orderyear = orderyear - dt2.Year;

                // Under a year, months are shown with days left out when they are zero. Below a
                // month, the real elapsed span ts decides between days with hours, hours with
                // minutes, or minutes alone.
                if (orderyear == 0)
                {
                    if (ordermonth >= 1)
                        strDate = ordermonth.ToString() + "月" + (orderday.ToString() == "0" ? "" : orderday.ToString() + "天");
                    else
                    {
                        if (ts.Days >= 1)
                        {
                            strDate = orderday.ToString() + "天" + (orderhour.ToString() == "0" ? "" : orderhour.ToString() + "小时");
                        }
                        else if (ts.Days < 1 && ts.Hours >= 1)
                        {
                            strDate = orderhour.ToString() + "小时" + (orderminute.ToString() == "0" ? "" : orderminute.ToString() + "分钟");
                        }
                        else if (ts.Hours < 1)
                        {
                            strDate = orderminute.ToString() + "分钟";
                        }
                        else
                        {
                            strDate = "未知";
                        }
                    }
                }
                else if (orderyear > 0 && orderyear < 15)
                {
                    strDate = orderyear.ToString() + "岁" + (ordermonth.ToString() == "0" ? "" : ordermonth.ToString() + "月");
                }
                // From 15 years up the text is years alone, e.g. "42岁". From 1 to 14 it is years
                // plus months, or just "3岁" when the months are zero.
                if (orderyear >= 15)
                {
                    strDate = orderyear.ToString() + "岁";
                }

                age = (orderyear > 0 ? orderyear : 1);
            }
            else
            {
                strDate = "未知";
                age = 1;
            }

            return strDate;
        }
	}
}
