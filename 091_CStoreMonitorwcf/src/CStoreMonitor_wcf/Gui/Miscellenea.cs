/*
 * Converts DICOM date strings, with optional time strings, into DateTime values by rewriting them
 * as slash- and colon-separated text for DateTime.Parse, so results follow the current culture's
 * parsing rules. Both overloads log the input and rethrow on any failure, leaving error handling
 * to the caller.
 */
using System;
using System.Windows.Forms;
using System.IO.Compression;
using System.Security;

namespace CStoreMonitor_wcf.Gui
{
    class Miscellenea
    {
        /// <summary>
        /// 将Dicom 日期时间格式字符串（如果为空，则为当天时间），转换为标准时间，异常处理放在此函数之外
        /// </summary>
        /// <param name="strDate">dicom规范的日期格式 YYYYMMDD</param>
        /// <returns>标准格式的日期时间</returns>
        public static DateTime DcmStrToDatetime(string strDate)
        {
            try
            {
                DateTime dcmDate = DateTime.Now;
                // An empty date yields the current local time. A null date throws at Length, which
                // the catch logs and rethrows.
                if (strDate.Length == 0)
                    return dcmDate;
                // A dot after the first character selects this branch, so "YYYY.MM.DD" becomes
                // "YYYY/MM/DD". A dot at index 0 does not count, so a leading dot falls through to
                // the fixed-width branch.
                if (strDate.IndexOf(char.Parse(".")) > 0)
                {
                    string strTempText = strDate.Replace(char.Parse("."), char.Parse("/"));
                    dcmDate = DateTime.Parse(strTempText);
                }
                else
                {
                    // Fixed-width YYYYMMDD is split at offsets 0, 4 and 6. Fewer than 8 characters
                    // throws ArgumentOutOfRangeException, and characters past the eighth are
                    // ignored.
                    string strTempText = strDate.Substring(0, 4) + "/" + strDate.Substring(4, 2) + "/" + strDate.Substring(6, 2);
                    dcmDate = DateTime.Parse(strTempText);
                }
                return dcmDate;
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("DcmStrToDatetime error:" + strDate);
                throw ex;
            }
        }

        /// <summary>
        /// 将Dicom 时间字符串和时间，转换为标准时间，异常处理放在此函数之外
        /// </summary>
        /// <param name="strDate">dicom规范的日期格式 YYYYMMDD</param>
        /// <param name="strTime">dicom规范的时间 HHMMSS</param>
        /// <returns>标准格式的日期时间</returns>
        public static DateTime DcmStrToDatetime(string strDate, string strTime)
        {
            // A null or whitespace time means date only, so the result has midnight as its time,
            // or the current time when the date is empty.
            if (string.IsNullOrWhiteSpace(strTime))
                return DcmStrToDatetime(strDate);
            try
            {
                DateTime dcmDate = DateTime.Now;
                if (strDate.Length == 0 && strTime.Length == 0)
                    return dcmDate;
                string strTempTimeText = string.Empty;
                if (!string.IsNullOrWhiteSpace(strTime))
                    strTempTimeText = strTime.Substring(0, 2) + ":" + strTime.Substring(2, 2) + ":" + strTime.Substring(4, 2);
                if (strDate.IndexOf(char.Parse(".")) > 0)
                {
                    string strTempText = strDate.Replace(char.Parse("."), char.Parse("/"));
                    dcmDate = DateTime.Parse((strTempText + " " + strTempTimeText).Trim());
                }
                else
                {
                    // An empty date with a non-empty time reaches this line, because IndexOf
                    // returned -1, and then throws from Substring.
                    string strTempText = strDate.Substring(0, 4) + "/" + strDate.Substring(4, 2) + "/" + strDate.Substring(6, 2);
                    dcmDate = DateTime.Parse((strTempText + " " + strTempTimeText).Trim());
                }
                return dcmDate;
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("DcmStrToDatetime error: " + strDate + " ," + strTime);
                throw ex;
            }
        }
    }
}
