/*
 * Turns a birth time into age text in 岁, 月, 天, 小时 and 分钟 units, measured against the current clock
 * or against a given date. Each public overload stores the birth time in m_dtmBirth and runs one
 * of the two private calculators. It then reads the text that calculator left in m_strAge or
 * m_strAgeLong, so the instance fields carry the result from the calculation to the read.
 * m_mthGetAgeSub also copies the separate year, month and day parts out through its ref
 * parameters.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
	/// <summary>
	/// 生日准确时间转换成年龄
	/// </summary>
    [System.Serializable()]
    public class clsBrithdayToAge
	{
		/// <summary>
		/// Short text whose units depend on which age tier the calculator chooses.
		/// </summary>
		private string m_strAge;		//年龄组合信息
        /// <summary>
        /// Year, month and day parts. Each calculation resets them to empty and then fills only the
        /// parts its tier uses.
        /// </summary>
        private string m_strYear = string.Empty;
        private string m_strMonth = string.Empty;
        private string m_strDay = string.Empty;
		/// <summary>
		/// Always in 岁…月…天 form, whatever the tier.
		/// </summary>
		private string m_strAgeLong;	//年龄长信息
		private DateTime m_dtmBirth;	//生日信息

		/// <summary>
		/// 返回组合年龄信息
		/// </summary>
		public string m_strGetAge(DateTime p_dtBithday)
		{

			// There is no guard here. A birth time later than now yields 未知.
			m_dtmBirth=p_dtBithday;
			m_mthBrithdayToAge();
			return m_strAge;
		}
		//Object类型转换为DateTime类型 返回年龄
		public string m_strGetAge(object p_objBithday)
		{
            if(p_objBithday == null || p_objBithday.ToString() == "")
            {
                return "";                
            }
			// For a string, Convert.ToDateTime parses with the current culture, and text it cannot
			// parse throws a FormatException.
			m_dtmBirth=Convert.ToDateTime(p_objBithday);
			m_mthBrithdayToAge();
			return m_strAge;		
		}
        /// <summary>
        /// Gives the same kind of result as the first overload, but measured at p_dtSpecialDate.
        /// </summary>
        public string m_strGetAge(DateTime p_dtBithday, DateTime p_dtSpecialDate)
        {

            m_dtmBirth = p_dtBithday;
             m_mthBrithdayToAgeBySpecialDate( p_dtSpecialDate);
            return m_strAge;
        }

		/// <summary>
		/// 返回年龄长信息
		/// </summary>
		public string m_strGetLongAge(DateTime p_dtBithday)
		{
			m_dtmBirth=p_dtBithday;
			m_mthBrithdayToAge();
			return m_strAgeLong;
		}

		public string m_strGetLongAge(object p_objBithday)
		{
			// Null, an empty string or DBNull.Value returns "", like m_strGetAge(object).
			if (p_objBithday!=null && p_objBithday.ToString()!="")
			{
				m_dtmBirth=Convert.ToDateTime(p_objBithday);
				m_mthBrithdayToAge();
				return m_strAgeLong;
			}
			else
			{
				return "";
			}
		}

		public void m_mthGetAgeSub(object p_objBirthday, ref string p_strYear, ref string p_strMonth, ref string p_strDay)
		{
			// Only null is caught here. DBNull.Value or an empty string reaches Convert.ToDateTime
			// and throws, unlike in the two object overloads above.
			if(p_objBirthday!=null)
			{
				m_dtmBirth=Convert.ToDateTime(p_objBirthday);
				m_mthBrithdayToAge();
				// When the birth time is later than now, the calculator returns before resetting
				// the parts. These values are then whatever the instance last computed, which is
				// empty on a new instance.
				p_strYear=m_strYear;
				p_strMonth=m_strMonth;
				p_strDay=m_strDay;
			}
			else
			{
				p_strYear=string.Empty;
				p_strMonth=string.Empty;
				p_strDay=string.Empty;
			}
		}

        private void m_mthBrithdayToAge()
        {
            // A future birth time gives 未知 for both texts and skips the reset of the parts below.
            if (DateTime.Now < m_dtmBirth)
            {
                m_strAge = "未知";
                m_strAgeLong = "未知";
                return;
            }
            m_strYear = string.Empty;
            m_strMonth = string.Empty;
            m_strDay = string.Empty;

            DateTime now = DateTime.Now;
            // Component-wise differences. Each may be negative until the borrow steps below
            // correct it.
            int iYearAge = now.Year - m_dtmBirth.Year;
            int iMonthAge = now.Month - m_dtmBirth.Month;
            int iDayAge = now.Day - m_dtmBirth.Day;
            int iHourAge = now.Hour - this.m_dtmBirth.Hour;
            int iMinuteAge = now.Minute - this.m_dtmBirth.Minute;

            // Difference of calendar dates only, ignoring time of day. The day count shown for
            // ages under a month comes from iDayAge instead.
            TimeSpan ts = now.Date - this.m_dtmBirth.Date;

            // The borrow chain runs from minutes upward: 60 minutes per hour, 24 hours per day, a
            // flat 30 days per month whatever the real month length, and 12 months per year. The
            // order matters because each borrow can push the next unit negative. Example: born in
            // month 5 on the 20th at 08:30 and measured 15 calendar years later in month 3 on the
            // 10th at 07:45. Minutes are 15. Hours −1 become 23. Days −11 become 19. Months −3
            // become 9. Years become 14.
            if (iMinuteAge < 0)
            {
                iHourAge--;
                iMinuteAge = 60 + iMinuteAge;
            }
            if (iHourAge < 0)
            {
                iDayAge--;
                iHourAge = 24 + iHourAge;
            }
            if (iDayAge < 0)
            {
                iMonthAge--;
                iDayAge = 30 + iDayAge;
            }
            if (iMonthAge < 0)
            {
                iYearAge--;
                iMonthAge = 12 + iMonthAge;
            }

            // Tiers: 15 years or more shows years only, and 1 to 14 years shows years and months.
            // Below that come months and days, then days and hours, then hours and minutes, and
            // finally minutes alone. The example above lands in the second tier: 14岁9月, with
            // m_strYear 14 and m_strMonth 9.
            if (iYearAge >= 15)
            {
                m_strAge = iYearAge.ToString() + "岁";
                this.m_strYear = iYearAge.ToString();
            }
            else if (iYearAge >= 1)
            {
                m_strAge = iYearAge.ToString() + "岁" + iMonthAge.ToString() + "月";
                this.m_strYear = iYearAge.ToString();
                this.m_strMonth = iMonthAge.ToString();
            }
            else if (iMonthAge >= 1)
            {
                m_strAge = iMonthAge.ToString() + "月" + iDayAge.ToString() + "天";
                this.m_strMonth = iMonthAge.ToString();
                this.m_strDay = iDayAge.ToString();
            }
            else if (iDayAge >= 1)
            {
                // The day count is iDayAge, not ts.Days. Born 23:00 on the 5th and measured 01:00
                // on the 7th, iDayAge is 1 and the text reads 1天2小时.
                m_strAge = iDayAge.ToString() + "天" + iHourAge.ToString() + "小时";
                this.m_strDay = iDayAge.ToString();
            }
            else if (iHourAge >= 1)
            {
                m_strAge = iHourAge.ToString() + "小时" + iMinuteAge.ToString() + "分钟";
            }
            else
            {
                m_strAge = iMinuteAge.ToString() + "分钟";
            }

            // Built from all three counters in every tier. For the example it reads 14岁9月19天.
            m_strAgeLong = iYearAge.ToString() + "岁" + iMonthAge.ToString() + "月" + iDayAge.ToString() + "天";
        }
        /// <summary>
        /// Repeats the borrow and tier steps of m_mthBrithdayToAge. The 未知 guard compares the birth
        /// time with DateTime.Now, while the arithmetic in the else branch uses dtSpecialDate as
        /// the reference time.
        /// </summary>
        private void m_mthBrithdayToAgeBySpecialDate(DateTime dtSpecialDate) 
        {
            if (DateTime.Now < this.m_dtmBirth)
            {
                this.m_strAge = "未知";
                this.m_strAgeLong = "未知";
               
            }

            else
            {
                this.m_strYear = string.Empty;
                this.m_strMonth = string.Empty;
                this.m_strDay = string.Empty;

                DateTime now = dtSpecialDate;
                int iYearAge = now.Year - m_dtmBirth.Year;
                int iMonthAge = now.Month - m_dtmBirth.Month;
                int iDayAge = now.Day - m_dtmBirth.Day;
                int iHourAge = now.Hour - this.m_dtmBirth.Hour;
                int iMinuteAge = now.Minute - this.m_dtmBirth.Minute;

                TimeSpan ts = now.Date - this.m_dtmBirth.Date;

                if (iMinuteAge < 0)
                {
                    iHourAge--;
                    iMinuteAge = 60 + iMinuteAge;
                }
                if (iHourAge < 0)
                {
                    iDayAge--;
                    iHourAge = 24 + iHourAge;
                }
                if (iDayAge < 0)
                {
                    iMonthAge--;
                    iDayAge = 30 + iDayAge;
                }
                if (iMonthAge < 0)
                {
                    iYearAge--;
                    iMonthAge = 12 + iMonthAge;
                }

                if (iYearAge >= 15)
                {
                    m_strAge = iYearAge.ToString() + "岁";
                    this.m_strYear = iYearAge.ToString();
                }
                else if (iYearAge >= 1)
                {
                    m_strAge = iYearAge.ToString() + "岁" + iMonthAge.ToString() + "月";
                    this.m_strYear = iYearAge.ToString();
                    this.m_strMonth = iMonthAge.ToString();
                }
                else if (iMonthAge >= 1)
                {
                    m_strAge = iMonthAge.ToString() + "月" + iDayAge.ToString() + "天";
                    this.m_strMonth = iMonthAge.ToString();
                    this.m_strDay = iDayAge.ToString();
                }
                else if (iDayAge >= 1)
                {
                    m_strAge = iDayAge.ToString() + "天" + iHourAge.ToString() + "小时";
                    this.m_strDay = iDayAge.ToString();
                }
                else if (iHourAge >= 1)
                {
                    m_strAge = iHourAge.ToString() + "小时" + iMinuteAge.ToString() + "分钟";
                }
                else
                {
                    m_strAge = iMinuteAge.ToString() + "分钟";
                }

                m_strAgeLong = iYearAge.ToString() + "岁" + iMonthAge.ToString() + "月" + iDayAge.ToString() + "天";
            }
        } 
	}
}
