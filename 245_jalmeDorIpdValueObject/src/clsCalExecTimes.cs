/*
 * Turns a schedule string such as "8;14:30" into one TimeSpan per entry, giving 08:00 and 14:30.
 * Entries may be split by ASCII or full-width semicolons. It returns null for empty input or for
 * any entry it cannot read.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 计算时间段的分隔点，用于分一次分几散
	/// </summary>
	public class clsCalExecTimes
	{
		/// <summary>
		/// 根据执行时间：格式为:XX时XX分;XX时XX分
		/// 得到时间数组时分.
		/// </summary>
		/// <param name="m_strExecTime">执行时间</param>
		/// <returns>医院设置的时间段</returns>
		public static TimeSpan[] m_tsExecTime(string m_strExecTime)
		{
			if (string.IsNullOrEmpty(m_strExecTime))
			{
				return null;
			}
			// 将中文冒号改为英文冒号
			m_strExecTime = System.Text.RegularExpressions.Regex.Replace(m_strExecTime, "：", ":");
			// Input made only of separators, such as ";;", leaves no entries and returns an empty
			// array, not null.
			string[] arrStr = m_strExecTime.Split(new char[]
			{
				';',
				'；'
			}, StringSplitOptions.RemoveEmptyEntries);
			int hour = -1;
			TimeSpan[] tsExecTime = new TimeSpan[arrStr.Length];
			for (int i = 0; i < arrStr.Length; i++)
			{
				// A bare integer counts as a whole hour and must be 1 to 23, so "0" or "24"
				// returns null. Other text falls through to TimeSpan parsing.
				if (!int.TryParse(arrStr[i].Trim(), out hour))
				{
					if (!TimeSpan.TryParse(arrStr[i].Trim(), out tsExecTime[i]))
					{
						return null;
					}
				}
				else if (hour > 0 && hour < 24)
				{
					tsExecTime[i] = new TimeSpan(hour, 0, 0);
				}
				else
				{
					return null;
				}
			}
			return tsExecTime;
		}
	}
}
