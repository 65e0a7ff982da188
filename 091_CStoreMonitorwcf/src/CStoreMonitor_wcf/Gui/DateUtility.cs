/*
 * Formats dates into compact digit strings such as yyyyMM and yyyyMMdd, and parses such strings
 * back into DateTime values. The DateTime overloads build their text through IntToStr zero
 * padding. The string overloads split on '.', '/' or '-' and pad the month and day parts. The
 * parsers rebuild a slash-separated date and hand it to DateTime.Parse, and no state is shared
 * between the static members.
 */
using System;
using System.Text;

namespace CStoreMonitor_wcf.Gui
{
    class DateUtility
    {
        /// <summary>
        /// Returns the decimal text of value left-padded with '0' characters up to width. For
        /// example 7 with width 2 gives "07", while 2007 with width 2 stays "2007", because text
        /// already at or over width is left as is.
        /// </summary>
        public static string IntToStr(int value, int width, char leading)
        {
            StringBuilder sb = new StringBuilder();
            string strValue= value.ToString();
            sb.Append(strValue);
            if (strValue.Length < width)
                sb.Insert(0, "0",width-strValue.Length);
            return sb.ToString();
        }

        /// <summary>
        /// 获取字符串格式的年月(如200708)
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string YearMonth6(DateTime dt)
        {
            int intYear = dt.Year;
            int intMonth = dt.Month;
            // For August 2007 this gives "2007" + "08" = "200708".
            return IntToStr(intYear, 4, '0') + IntToStr(intMonth, 2, '0');
        }
        /// <summary>
        /// 获取字符串格式的年月
        /// </summary>
        /// <param name="date_time"></param>
        /// <returns></returns>
        public static string YearMonth6(string date_time)
        {
            // Three or more parts are joined with the month padded to two digits: "2007.08.15" and
            // "2007/8/15" both give "200708". Exactly two parts yield null. A single part needs at
            // least six characters or Substring throws.
            string[] datetimes = date_time.Split(new char[] { '.', '/', '-' });
            string m_str = null;
            if (datetimes.Length > 2)
                m_str = datetimes[0] + datetimes[1].PadLeft(2, '0');
            else if (datetimes.Length == 1)
                m_str = datetimes[0].Substring(0, 6);
            return m_str;
        }
        /// <summary>
        /// DateTimeToStr8(直接转换datetime)
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string DateTimeToStr8(DateTime dt)
        {
            // For 5 August 2007 each part is padded separately, giving "2007" + "08" + "05" =
            // "20070805".
            return IntToStr(dt.Year, 4, '0') + IntToStr(dt.Month, 2, '0') + IntToStr(dt.Day, 2, '0');
        }
        /// <summary>
        /// DateTimeToStr8(格式化)
        /// </summary>
        /// <param name="dcm_dt">字符串格式</param>
        /// <returns></returns>
        public static string DateTimeToStr8(string dcm_dt)
        {
            // With three or more parts only the first three are used, so "2007/8/5" and
            // "2007.08.05" both become "20070805". Exactly two parts return null, and a single
            // part must have at least eight characters, of which the first eight are kept.
            string[] dcm_dts = dcm_dt.Split(new char[] { '.', '/', '-' });
            string m_str = null;
            if (dcm_dts.Length > 2)
                m_str = dcm_dts[0] + dcm_dts[1].PadLeft(2, '0') + dcm_dts[2].PadLeft(2, '0');
            else if (dcm_dts.Length == 1)
                m_str = dcm_dts[0].Substring(0, 8);
            return m_str;
        }

        /// <summary>
        /// int格式的Datetime(如YYYYMMDD)转换成 datetime
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns></returns>
        public static DateTime DcmStrToDatetime(string strDate)
        {
            // Returns the current time for an empty string. Only a dot found after the first
            // character selects the separator path. Anything else, including a dash-separated
            // date, is sliced by position as yyyyMMdd, so it needs at least eight characters or
            // Substring throws, and slices that are not a date leave DateTime.Parse to reject the
            // text.
            DateTime dt = DateTime.Now;
            if (strDate.Length == 0) return dt;
            if (strDate.IndexOf(char.Parse(".")) > 0)
            {
                string strNewDate = strDate.Replace(char.Parse("."), char.Parse("/"));
                dt = DateTime.Parse(strNewDate);
            }
            else
            {
                //20050202 --> 2005/02/02
                string strNewDate = strDate.Substring(0, 4) + "/" + strDate.Substring(4, 2) + "/" + strDate.Substring(6, 2);
                dt = DateTime.Parse(strNewDate);
            }
            return dt;
        }
        /// <summary>
        /// int格式的Datetime(如YYYYMMDD)转换成 datetime
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns></returns>
        public static DateTime DcmStrToDatetime(string strDate, string strTime)
        {
            DateTime dt = DateTime.Now;
            if (strDate.Length == 0 && strTime.Length == 0) return dt;
            // The time must hold at least six characters in HHmmss form and is sliced before the
            // date is examined, so an empty time with a nonempty date throws here. Only when both
            // are empty is the current time returned. Example: "20050202" with "143015" parses
            // "2005/02/02 14:30:15".
            string strFormatTime = strTime.Substring(0, 2) + ":" + strTime.Substring(2, 2) + ":" + strTime.Substring(4, 2);
            if (strDate.IndexOf(char.Parse(".")) > 0)
            {
                string strNewDate = strDate.Replace(char.Parse("."), char.Parse("/"));
                dt = DateTime.Parse(strNewDate + " " + strFormatTime);
            }
            else
            {
                //20050202 --> 2005/02/02
                string strNewDate = strDate.Substring(0, 4) + "/" + strDate.Substring(4, 2) + "/" + strDate.Substring(6, 2);
                dt = DateTime.Parse(strNewDate + " " + strFormatTime);
            }
            return dt;
        }
    }
}
