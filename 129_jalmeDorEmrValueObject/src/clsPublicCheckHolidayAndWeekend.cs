/*
 * Computes a due date by moving a start date forward a configured number of days, counting only
 * Monday to Friday unless weekend days are to be counted. The public entry calls the
 * three-argument m_dtmCheckWeekend, which reads the static m_intSet3033 or m_intSet3034, so those
 * must be set first. It uses Weekdays to count working days.
 */
using System;
namespace jalmeDor.Emr.ValueObject
{
	//
	// 摘要:
	//     节假日与周六日检查
	[Serializable]
	public class clsPublicCheckHolidayAndWeekend
	{
		//
		// 摘要:
		//   计算补计天数和收回日期时供参考的等待天数（普通护理和病危护理）
		public static int m_intSet3033;
		
		//
		// 摘要:
		//   计算补计天数和收回日期时供参考的等待天数（分级护理）
		public static int m_intSet3034;

		//
		// 摘要:
		//     获取指定日期后的工作日（排除了周六日），但是也有特殊状况（诸如：病区已根据院里规定将周六日设为工作日）
		//
		// 参数:
		//   p_dtmTarget:
		//     指定的起始日期
		//
		//   p_strType:
		//     护理类型
		//
		//   m_blnStaSundayIsRecald:
		//     周六日是否计入天数
		//
		// 返回结果:
		//     返回计算得出的到期日
		public static DateTime m_dtmGetWorkDate(DateTime p_dtmTarget, string p_strType, bool m_blnStaSundayIsRecald)
		{
			DateTime dtmResult = p_dtmTarget;
			if (p_strType == null || p_strType == "")
			{
				// A null or empty type becomes "3", which is not "4", so it takes m_intSet3034.
				p_strType = "3";
			}
			dtmResult = m_dtmCheckWeekend(dtmResult, p_strType, m_blnStaSundayIsRecald);//排除周日

			return dtmResult;
		}

		//
		// 摘要:
		//     检查日期是否是排除了周六日后的工作日
		//
		// 参数:
		//   p_dtmTarget:
		//     指定日期
		//
		//   p_strType:
		//     病人护理等级：1-监护，3-分级
		//
		//   m_blnStaSundayIsRecald:
		//     周六日是否计入天数
		//
		// 返回结果:
		//     有效工作日
		private static DateTime m_dtmCheckWeekend(DateTime p_dtmTarget, string p_strType, bool m_blnStaSundayIsRecald)
		{
			DateTime dtmResult = p_dtmTarget;
			DateTime dtmTmp = DateTime.MinValue;
			int intCount = 0;
			int intWeeks = 0;
			// Only type "4" uses m_intSet3033; every other value uses m_intSet3034. A count of
			// zero or less skips the loop and returns the start date unchanged.
			if(p_strType == "4")
			{
				intWeeks = m_intSet3033;
			}
			else
			{
				intWeeks = m_intSet3034;
			}
			dtmTmp = dtmResult;
			if (m_blnStaSundayIsRecald == false)
			{
				while(intCount < intWeeks)
				{
					// Jumps ahead by the working days still missing, then recounts. For example, 3
					// days from Thursday: Sunday gives 1, then Tuesday gives 3, so Tuesday is
					// returned.
					dtmTmp = dtmTmp.AddDays(intWeeks - intCount);
					intCount = Weekdays(dtmResult, dtmTmp);
					if(intCount >0 && dtmResult.DayOfWeek != DayOfWeek.Saturday && dtmResult.DayOfWeek != DayOfWeek.Sunday)
					{
						// Weekdays counts both ends, so a weekday start would count itself;
						// subtracting one leaves it out.
						intCount--;
					}
				}
			}
			else
			{
				dtmTmp = dtmTmp.AddDays(intWeeks - intCount);
			}
			
			return dtmTmp;
		}

		//
		// 摘要:
		//     获取两个日期之间的工作日数，周日按一周的第7天算
		//
		// 参数:
		//   dtmStart:
		//     起始日期
		//
		//   dtmEnd:
		//     结束日期
		//
		// 返回结果:
		//     工作日数
		private static int Weekdays(DateTime dtmStart, DateTime dtmEnd)
		{
			DateTime start = dtmStart;
			DateTime end = dtmEnd;
			int sw = (start.DayOfWeek == DayOfWeek.Sunday) ? 7 : (int)start.DayOfWeek;
			int sw2 = (end.DayOfWeek == DayOfWeek.Sunday) ? 7 : (int)end.DayOfWeek;
			TimeSpan es = end.Date - start.Date;
			if(sw <= sw2)
			{
				// The count includes both ends: Monday to Friday of one week gives 0 + (6 - 1) =
				// 5.
				return (es.Days / 7 * 5 + Math.Max((Math.Min(sw2 + 1, 6) - sw), 0));
			}
			return (es.Days / 7 * 5 + Math.Min((sw2 + 6 - Math.Min(sw, 6)), 5));
		}

		//
		// 摘要:
		//     检查日期使其排除了周六日
		//
		// 参数:
		//   p_dtmTarget:
		//     指定日期
		//
		// 返回结果:
		//     基于指定日期的首个有效工作日
		private static DateTime m_dtmCheckWeekend(DateTime p_dtmTarget)
		{
			DateTime dtmResult = p_dtmTarget;
			// Saturday and Sunday both move forward to the following Monday.
			if (dtmResult.DayOfWeek == DayOfWeek.Saturday)
			{
				dtmResult = dtmResult.AddDays(2);
			}
			if (dtmResult.DayOfWeek == DayOfWeek.Sunday)
			{
				dtmResult = dtmResult.AddDays(1);
			}
			return dtmResult;
		}
	}
}
