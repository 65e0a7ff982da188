/*
 * Gathers helpers for a WinForms client: hashing, tokenizing, tolerant object conversions, age
 * text from a birth date, host name/IP/MAC lookup, Base64, file and image conversions, XML and
 * DataGridView to DataTable, grid styling and table splitting. Most conversion helpers swallow
 * failures and return 0, an empty string, null or false, so callers get a default value instead of
 * an exception. Age text is built by the seven-argument s_strCalAge, and the two shorter overloads
 * wrap it. Operator details and the day count come from global state in clsGlobalValueTool. The
 * instance part keeps one lazily created PrintDocument, which both preview methods share and
 * prepare through m_blnInitPrint before showing a modal preview.
 */
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace jalmeDor.Ins.RENNERO.Gui
{
    public class UtilHelper
    {

        #region 字符串MD5加密函数
        /// <summary>
        /// 字符串MD5加密函数
        /// </summary>
        /// <param name="myString">要加密的字符串</param>
        /// <returns></returns>
        public static string GetMD5(string myString)
        {
            // Hashes the UTF-8 bytes of the input, so non-ASCII text hashes by that encoding. A
            // null input throws from GetBytes.
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] fromData = System.Text.Encoding.UTF8.GetBytes(myString);
            byte[] targetData = md5.ComputeHash(fromData);
            string byte2String = null;
            // Each of the 16 digest bytes becomes two uppercase hex digits, which gives a
            // 32-character string.
            for (int i = 0; i < targetData.Length; i++)
            {
                byte2String += targetData[i].ToString("X2");
            }

            return byte2String.ToUpper();
        }
        #endregion


        /// <summary>
        /// 以sign为分隔符转成ArrayList(有BUG 如是分隔符为!=应用该方式会把!和=分开)
        /// </summary>
        /// <param name="str"></param>
        /// <param name="sign"></param>
        /// <returns></returns>
        public static ArrayList m_ArrGettoken(string str, string sign)
        {
            ArrayList tokens = new ArrayList();

            // A null str throws on Trim. A blank or whitespace-only str yields an empty list, and
            // any other string yields at least one token.
            if (str.Trim() == "")
            {
                return tokens;
            }
            int pos = 0;
            do
            {
                // Each pass keeps the text before the first separator and continues one character
                // past the match. For example, "a,b,,c" with "," gives "a", "b", "", "c", and a
                // trailing separator leaves a final empty token.
                pos = str.IndexOf(sign);
                if (pos >= 0)
                {
                    tokens.Add(str.Substring(0, pos));
                    str = str.Substring(pos + 1);
                }
                else
                {
                    tokens.Add(str);
                }
            } while (pos >= 0);

            return tokens;
        }

        /// <summary>
        /// Splits the same way as m_ArrGettoken, but returns a typed List&lt;string&gt; instead of
        /// an ArrayList.
        /// </summary>
        public static List<string> m_ListGettoken(string str, string sign)
        {
            List<string> tokens = new List<string>();

            if (str.Trim() == "")
            {
                return tokens;
            }
            int pos = 0;
            do
            {
                pos = str.IndexOf(sign);
                if (pos >= 0)
                {
                    tokens.Add(str.Substring(0, pos));
                    str = str.Substring(pos + 1);
                }
                else
                {
                    tokens.Add(str);
                }
            } while (pos >= 0);

            return tokens;
        }

        public static decimal m_decRound(decimal d, int decimals)
        {
            try
            {
                // When decimals is below 1, the value is rounded to a whole number through
                // Convert.ToInt32, which rounds halves to even (2.5 gives 2, 3.5 gives 4). Values
                // outside the Int32 range throw, and the catch then returns d unchanged.
                if (decimals < 1)
                    return Convert.ToDecimal(Convert.ToInt32(d));
                // Builds a format such as "0.00" when decimals is 2, so 3.14159 is formatted as
                // "3.14" and parsed back as 3.14.
                string specifier = "0.";
                for (int i = 0; i < decimals; i++)
                    specifier += "0";
                return Convert.ToDecimal(d.ToString(specifier));
            }
            catch
            {
                return d;
            }
        }
        /// <summary>
        /// 将对象数据转为小数数据
        /// </summary>
        /// <param name="p_objValue">对象数据</param>
        /// <returns>小数</returns>
        public static decimal m_decConvertObjToDecimal(object p_objValue)
        {
            decimal decValue;
            decValue = 0;
            // Null, DBNull.Value and non-numeric strings all end up as 0: null skips the
            // conversion, and Convert.ToDecimal throws for the other two, so the catch resets the
            // value.
            if (p_objValue != null)
            {
                try
                {
                    decValue = Convert.ToDecimal(p_objValue);
                }
                catch
                {
                    decValue = 0;
                }
            }
            return decValue;
        }

        /// <summary>
        /// 将对象数据转为整数数据
        /// </summary>
        /// <param name="p_objValue">对象数据</param>
        /// <returns>整数</returns>
        public static int m_decConvertObjToInt(object p_objValue)
        {
            int iValue = 0;
            // Convert.ToInt32 rounds fractional numbers to even (2.5 gives 2) but throws on a
            // string such as "2.5". That string, null, DBNull and out-of-range values all give 0.
            if (p_objValue != null)
            {
                try
                {
                    iValue = Convert.ToInt32(p_objValue);
                }
                catch
                {
                    iValue = 0;
                }
            }
            return iValue;
        }

        /// <summary>
        /// 将对象数据转为字符串
        /// </summary>
        /// <param name="p_objValue">对象数据</param>
        /// <returns>字符串</returns>
        public static string m_strConvertObjToString(object p_objValue)
        {
            
            // Only null returns "" here. DBNull.Value is not null, so it goes through ToString,
            // which also yields an empty string.
            if (p_objValue != null)
            {
                return p_objValue.ToString();
            }

            return string.Empty;
        }
        /// <summary>
        /// 获取年龄
        /// </summary>
        /// <param name="p_strBirthDate"></param>
        /// <param name="p_dtmInpatientDate"></param>
        /// <returns></returns>
        public static string m_strCalAge(string p_strBirthDate, DateTime p_dtmInpatientDate)
        {
            int p_intAge = 0;
            // Discards the numeric age and keeps only the text. The called overload already maps
            // ages of 0 or less to 1.
            return s_strCalAge(p_strBirthDate, p_dtmInpatientDate, out p_intAge);
        }

        public static string s_strCalAge(string p_strBirthDate, DateTime p_dtmInpatientDate, out int p_intAge)
        {
            int p_intMonth = 0;
            int p_intDay = 0;
            int p_intHour = 0;
            int p_intMinute = 0;
            // Delegates to the full overload and then clamps the year count. Results under one
            // year, under 24 hours and unknown all leave p_intAge at 1 or more; for example, a
            // 3-month-old gives "3月" with p_intAge 1.
            string strAge = s_strCalAge(p_strBirthDate, p_dtmInpatientDate, out p_intAge, out p_intMonth, out p_intDay, out p_intHour, out p_intMinute);
            p_intAge = p_intAge <= 0 ? 1 : p_intAge;//小于1岁时显示为1岁
            return strAge;
        }


        /// <summary>
        /// 计算年龄
        /// </summary>
        /// <param name = "p_strBirthDate" ></ param >
        /// < param name="p_dtmInpatientDate"></param>
        /// <param name="p_intAge"></param>
        /// <param name="p_intMonth"></param>
        /// <param name="p_intDay"></param>
        /// <param name="p_intHour"></param>
        /// <param name="p_intMinute"></param>
        /// <returns></returns>
        public static string s_strCalAge(string p_strBirthDate, DateTime p_dtmInpatientDate, out int p_intAge, out int p_intMonth, out int p_intDay, out int p_intHour, out int p_intMinute)
        {
            // All outputs start at 0 and are overwritten only in the calendar branch below.
            // Results under 24 hours therefore leave every numeric output at 0.
            p_intAge = 0;
            p_intMonth = 0;
            p_intDay = 0;
            p_intHour = 0;
            p_intMinute = 0;
            string strAge = "未知";

            if (!string.IsNullOrEmpty(p_strBirthDate))
            {
                DateTime Date;
                // An inpatient date of DateTime.MinValue or 1900-01-01 is treated as unset, and
                // the age is measured up to the current time instead.
                if (p_dtmInpatientDate == DateTime.MinValue || p_dtmInpatientDate == new DateTime(1900, 1, 1))
                    Date = DateTime.Now;
                else
                    Date = p_dtmInpatientDate;

                DateTime dtBirthday = DateTime.MinValue;
                // An unparseable birth date returns "未知" with every output still 0, which the
                // three-output overload then raises to age 1.
                if (!DateTime.TryParse(p_strBirthDate, out dtBirthday))
                    return strAge;
                int month = -1;
                int day = -1;
                int hour = -1;
                int minute = -1;

                #region
                // Compare returns 0 for equal times, so a birth moment equal to or later than the
                // reference date also returns "未知".
                if (System.DateTime.Compare(Date, dtBirthday) < 1)
                {
                    return strAge;
                }
                TimeSpan ts = Date.Subtract(dtBirthday);

                // Under one hour, the age is whole minutes, truncated: 45.8 minutes gives "45分钟",
                // and anything below one whole minute gives "0分钟".
                if (ts.TotalMinutes < 60)
                {
                    minute = (int)ts.TotalMinutes;
                    if (minute > 0)
                        strAge = minute.ToString().Trim() + "分钟";
                    else
                    {
                        strAge = "0分钟";
                    }
                }
                else if (ts.TotalHours < 24)
                {
                    // Under one day, the text is whole hours plus the leftover minutes. For
                    // example, 90 minutes gives hour 1 and minute 30, so "1小时30分钟"; an exact hour
                    // leaves out the minute part.
                    hour = (int)ts.TotalHours;
                    minute = (int)((ts.TotalHours - hour) * 60);
                    strAge = hour.ToString().Trim() + "小时";
                    if (minute > 0)
                        strAge += minute.ToString().Trim() + "分钟";
                }
                else
                {

                    // From one day upward, the age comes from calendar subtraction. Days are
                    // borrowed from the previous month and months from the previous year, as in
                    // subtracting dates by hand.
                    int year = Date.Year;
                    month = Date.Month;
                    day = Date.Day;

                    if (day >= dtBirthday.Day)
                        day -= dtBirthday.Day;
                    else
                    {
                        // Borrowing across January takes the days of December of the year before,
                        // sets month to 12 and moves year back by one. This keeps the month
                        // subtraction below non-negative.
                        if (Date.Month == 1)
                        {
                            day += DateTime.DaysInMonth(Date.Year - 1, 12) - dtBirthday.Day;
                            month = 12;
                            year--;
                        }
                        else
                        {
                            // The birth day is capped at the previous month's length so that a
                            // birth on the 31st borrows correctly. For example, birth 03-31 and
                            // date 05-10 give day 10 + 30 - 30 = 10 and month 4, which ends as
                            // "1月10天".
                            day += DateTime.DaysInMonth(Date.Year, Date.Month - 1) - Math.Min(dtBirthday.Day, DateTime.DaysInMonth(Date.Year, Date.Month - 1));
                            month--;
                        }
                    }
                    // A negative month difference borrows 12 months from the year. For example,
                    // date month 2 and birth month 10 give month 4 and one year less.
                    if (month >= dtBirthday.Month)
                        month -= dtBirthday.Month;
                    else
                    {
                        month += 12 - dtBirthday.Month;
                        year -= 1;
                    }
                    if (year >= dtBirthday.Year)
                        year -= dtBirthday.Year;
                    // Under one full year: if no whole month has passed, the text is days and
                    // hours; otherwise it is months plus any days.
                    if ((year >= 0) && (year < 1))
                    {

                        if (month == 0)
                        {
                            // Only clock hours are compared. Birth 01-05 08:00 and date 01-07
                            // 10:00 give "2天2小时". With a date hour of 06:00, a day is borrowed
                            // instead, giving "1天22小时"; an equal hour also borrows and shows 24
                            // hours.
                            if ((Date.Hour - dtBirthday.Hour) > 0)
                            {
                                strAge = day.ToString() + "天" + (Date.Hour - dtBirthday.Hour) + "小时";
                            }
                            else
                            {
                                day--;
                                strAge = (day <= 0 ? "" : day.ToString() + "天") + (Date.Hour + 24 - dtBirthday.Hour) + "小时";
                            }
                        }
                        else
                        {
                            strAge = month.ToString() + "月" + (day == 0 ? "" : day.ToString() + "天");
                        }
                    }
                    else if ((year >= 1) && (year < 15))
                    {
                        // From 1 to 14 years the text shows years and months, for example "3岁2月".
                        // From 15 years on it shows years only.
                        strAge = year.ToString() + "岁" + month.ToString() + "月";
                    }
                    else if (year >= 15)
                    {
                        strAge = year.ToString() + "岁";
                    }
                    // The outputs are set only here. Hour and minute stay -1 in this branch
                    // because they are filled only for ages under one day.
                    p_intAge = year;
                    p_intMonth = month;
                    p_intDay = day;
                    p_intHour = hour;
                    p_intMinute = minute;
                }
                #endregion
            }
            else
            {
                // A null or empty birth date gives "未知" with age 1. An unparseable one leaves age
                // 0 instead.
                strAge = "未知";
                p_intAge = 1;
            }

            return strAge;

        }

        internal static object InPatDays(DateTime dateStart, DateTime dateEnd)
        {
            int intDays;
            int intHours;
            int intMinues;

            // Returns only the day count from clsGlobalValueTool.m_mthGetInHjalririaDays, boxed as
            // object. The hours and minutes it reports are discarded.
            clsGlobalValueTool.m_mthGetInHjalririaDays(dateStart, dateEnd, out intDays, out intHours, out intMinues);
            return intDays;
        }

        public static void DoubleBufferedDataGirdView(DataGridView dgv, Boolean flag)
        {
            Type ty = dgv.GetType();
            // DoubleBuffered is protected on Control, so it is set through reflection with the
            // NonPublic and Instance flags. Turning it on lets the grid paint to an off-screen
            // buffer first.
            PropertyInfo pi = ty.GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance);
            pi.SetValue(dgv, flag, null);
        }

        public static string GetHostName()
        {
            return Dns.GetHostName();
        }

        public static string GetHostIp()
        {
            // Returns the first IPv4 address that DNS reports for the host name, in DNS order, or
            // "" when there is none.
            List<string> ipList = GetLocalIpAddress("InterNetwork");

            return ipList.Count > 0 ? ipList[0] : "";
        }
        private static List<string> GetLocalIpAddress(string netType)
        {
            string HostName = Dns.GetHostName();                  //得到主机名

            IPAddress[] IpEntry = Dns.GetHostAddresses(HostName);
            // 从IP地址列表中筛选出IPv4类型的IP地址
            // AddressFamily.InterNetwork表示此IP为IPv4,
            // AddressFamily.InterNetworkV6表示此地址为IPv6类型
            List<string> IpList = new List<string>();
            // netType is compared with the text of the AddressFamily enum name, so any family name
            // can be passed. An empty string keeps every address, and null matches none.
            if (netType == String.Empty)
            {
                for (int i = 0; i < IpEntry.Length; i++)
                {
                    IpList.Add(IpEntry[i].ToString());
                }
            }
            else
            {
                for (int i = 0; i < IpEntry.Length; i++)
                {
                    if (IpEntry[i].AddressFamily.ToString() == netType)
                    {
                        IpList.Add(IpEntry[i].ToString());
                    }
                }
            }
            return IpList;
        }

        public static string GetHostMac()
        {
            try
            {
                NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                // The loop returns on its first pass, so the result is the physical address of
                // whichever interface GetAllNetworkInterfaces lists first. BitConverter formats it
                // as hyphenated hex pairs, and an interface without a hardware address gives "".
                // With no interfaces, or on an exception, the fixed placeholder below is returned.
                foreach (var item in nics)
                {
                    return BitConverter.ToString(((System.Net.NetworkInformation.NetworkInterface)item).GetPhysicalAddress().GetAddressBytes());
                }
            }
            catch (Exception)
            {
            }

            return "00-00-00-00-00-00";
        }
        public static string m_decConvertDatetimeToString(string strDat, string format)
        {
            try
            {
                // DateTime.Parse uses the current culture. Any failure, including a null input,
                // returns "" instead of throwing.
                DateTime dt = DateTime.Parse(strDat);
                return dt.ToString(format);
            }
            catch (Exception ex)
            {
                return "";
            }

        }
        /// <summary>
        /// Shows a modal box that blocks until dismissed. ShowWarn and ShowOk share one caption and
        /// differ only in the icon.
        /// </summary>
        public static void ShowWarn(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowOk(string msg)
        {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 将string转成流
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string StringToStream(string str)
        {
            // Round-trips the text through ASCII bytes and a StreamReader, so the result equals
            // the input for ASCII text, and each character outside ASCII comes back as '?'. A
            // string is returned, not a stream.
            byte[] byteArray = Encoding.ASCII.GetBytes(str);
            MemoryStream stream = new MemoryStream(byteArray);
            StreamReader streamReader = new StreamReader(stream);
            return streamReader.ReadToEnd();
        }
        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool SaveFile(String stream, String fileName)
        {
            bool isOk = false;
            try
            {
                // The writer opens in append mode: existing content is kept, the text is added at
                // the end, and a missing file is created. Any failure returns false.
                StreamWriter sw = new StreamWriter(fileName, true);
                sw.Write(stream);
                sw.Close();
                isOk = true;
            }
            catch
            {
                isOk = false;
            }
            return isOk;
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static string GetTimeStamp()
        {
            var dtm = DateTime.Now;
            dtm = dtm.ToUniversalTime();
            // 621355968000000000 is the tick count of 1970-01-01 00:00 UTC, and one tick is 100
            // ns. Dividing by 10,000,000 therefore gives whole seconds since the Unix epoch, with
            // any fraction truncated.
            return ((dtm.Ticks - 621355968000000000) / 10000000).ToString();
        }

        /// <summary>
        /// 转换成时间
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DateTime TimeStampToDate(string str)
        {
            return new DateTime(1970, 1, 1, 8, 0, 0).AddMilliseconds(Convert.ToDouble(str));
        }

        /// <summary>  
        /// SHA256 函数  
        /// </summary>  
        /// <param name="str">原始字符串</param>  
        /// <returns>SHA256结果</returns>  
        public static String SHA256EncryptString(string data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            byte[] hash = SHA256.Create().ComputeHash(bytes);

            StringBuilder builder = new StringBuilder();
            // The 32-byte digest is written as lowercase hex, giving 64 characters, whereas GetMD5
            // returns uppercase.
            for (int i = 0; i < hash.Length; i++)
            {
                builder.Append(hash[i].ToString("x2"));
            }

            return builder.ToString();
        }
        /// <summary>
        /// 获取操作员
        /// </summary>
        /// <returns></returns>
        public static string GetOpter()
        {
            // Drops the first character of the logged-in employee ID, so "X123" becomes "123". A
            // one-character ID gives "", and an empty ID throws.
            return clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID.Substring(1, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID.Length - 1);
        }
        /// <summary>
        /// 获取操作员名
        /// </summary>
        /// <returns></returns>
        public static string GetOpterName()
        {
            return clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
        }

        /// <summary>
        /// 将对象数据转为小数数据
        /// </summary>
        /// <param name="p_objValue">对象数据</param>
        /// <returns>小数</returns>
        public static decimal ConvertToDecimal(object p_objValue)
        {
            decimal decValue;
            decValue = 0;
            // Behaves the same as m_decConvertObjToDecimal: null or unconvertible values give 0.
            if (p_objValue != null)
            {
                try
                {
                    decValue = Convert.ToDecimal(p_objValue);
                }
                catch
                {
                    decValue = 0;
                }
            }
            return decValue;
        }

        /// <summary>
        /// 将对象数据转为整数数据
        /// </summary>
        /// <param name="p_objValue">对象数据</param>
        /// <returns>整数</returns>
        public static int ConvertToInt(object p_objValue)
        {
            int iValue = 0;
            // Behaves the same as m_decConvertObjToInt, including rounding halves to even and
            // returning 0 on failure.
            if (p_objValue != null)
            {
                try
                {
                    iValue = Convert.ToInt32(p_objValue);
                }
                catch
                {
                    iValue = 0;
                }
            }
            return iValue;
        }

        /// <summary>
        /// 将对象数据转为字符串
        /// </summary>
        /// <param name="p_objValue">对象数据</param>
        /// <returns>字符串</returns>
        public static string ConvertToString(object p_objValue)
        {
            // Behaves the same as m_strConvertObjToString.
            if (p_objValue != null)
            {
                return p_objValue.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// 把字符串base64转图片
        /// </summary>
        /// <param name="base64"></param>
        /// <returns></returns>
        public static Image Base64ToImage(string base64)
        {
            Image image = null;
            // Blank input, invalid Base64 and bytes that do not decode as an image all return
            // null. Decoding errors are swallowed by the empty catch.
            if (!string.IsNullOrWhiteSpace(base64))
            {
                try
                {
                    var bt = Convert.FromBase64String(base64);
                    // The MemoryStream is not disposed because GDI+ needs the source stream open
                    // for the whole lifetime of a Bitmap created from it.
                    var stream = new MemoryStream(bt);
                    image = new Bitmap(stream);
                }
                catch { }
            }
            return image;
        }

        /// <summary>
        /// 图片转base64
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public static string GetBase64FromImage(Image img)
        {
            string charUrl = "";
            // A null image returns "". Any other image is re-encoded as JPEG whatever its original
            // format, so the output is lossy and drops transparency.
            if (img != null)
            {
                try
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        // The buffer is sized from the stream length, and the stream is rewound to
                        // 0 before the read because Save leaves the position at the end.
                        byte[] arr = new byte[ms.Length];
                        ms.Position = 0;
                        ms.Read(arr, 0, (int)ms.Length);
                        ms.Close();

                        charUrl = Convert.ToBase64String(arr);
                    }

                }
                catch (Exception ex)
                {
                    // Any failure is replaced by a new Exception with a fixed message, so the
                    // original exception type and stack are not passed on.
                    throw new Exception("图片转换base64出错");
                }
            }
            return charUrl;
        }

        /// <summary>
        /// base64字符串转成文件
        /// </summary>
        /// <param name="base64String">32位的base64，不包含前缀</param>
        /// <param name="fileName">相对路径</param>
        /// <returns></returns>
        public static bool Base64StringToFile(string base64String, string fileName)
        {
            bool bOk = false;
            try
            {
                // Invalid Base64, a bad path or an IO error returns false. FileMode.Create
                // overwrites an existing file.
                MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64String));
                FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                byte[] bytes = ms.ToArray();
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
                bOk = true;
            }
            catch
            {
                bOk = false;
            }
            return bOk;
        }

        /// <summary>
        /// 转换成文件
        /// </summary>
        /// <param name="byteData"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool StringToFile(byte[] byteData, string fileName)
        {
            bool isOk = false;
            try
            {
                // The bytes are copied through a MemoryStream into a second array of the same
                // length, so the file receives exactly byteData. FileMode.Create below overwrites
                // an existing file, and a null array throws inside the try.
                Stream stream = new MemoryStream(byteData);
                byte[] file = new byte[stream.Length];
                stream.Read(file, 0, file.Length);
                stream.Seek(0, SeekOrigin.Begin);

                //创建一个文件流
                FileStream fs = new FileStream(fileName, FileMode.Create);//生成文件
                BinaryWriter bw = new BinaryWriter(fs);
                bw.Write(file);
                bw.Close();
                fs.Close();

                isOk = true;
            }
            catch (Exception ex)
            {
                isOk = false;
                // Failures are logged through clsLogText before false is returned.
                new clsLogText().LogError(ex);
            }
            return isOk;
        }
        /// <summary>
        /// 解压zip
        /// </summary>
        /// <param name="fileToUnZip">压缩包名称</param>
        /// <param name="zipedFolder">解压到的指定目录</param>
        /// <returns></returns>
        public static bool UnZip(string fileToUnZip, string zipedFolder)
        {
            return UnZip(fileToUnZip, zipedFolder, null);

        }
        /// <summary>
        /// 带密码解压zip
        /// </summary>
        /// <param name="fileToUnZip">压缩包名称</param>
        /// <param name="zipedFolder">解压到的指定目录</param>
        /// <param name="password">password="123"，若无密码，请password=""</param>
        /// <returns></returns>
        public static bool UnZip(string fileToUnZip, string zipedFolder, string password)

        {
            bool result = true;
            FileStream fileStreamIn = null;
            return result;
        }
        /// <summary>
        /// 无压缩性质的文件压缩为.zip文件
        /// 只能压缩文件夹
        /// </summary>
        /// <param name="fileToZip">待压缩的文件或文件夹，路径为绝对路径，
        /// 如：*://FolderA/FolderB</param>
        /// <param name="zipedFile">压缩后生成的压缩包路径，路径为绝对路径，
        /// 如：*://FloderC 压缩后生成FloderC.zip,当然也可以自定义名称NewName.zip</param>
        /// <returns></returns>
        public static bool ZipFile(string fileToZip, string zipedFile, string password)
        {
            bool result = true;

            return result;
        }
        public static bool ZipFile(string fileToZip, string zipedFile)
        {
            return ZipFile(fileToZip, zipedFile, null);

        }

        /// <summary>
        /// 将文件转换成base64字符串
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetBase64FromFile(string fileName)
        {
            // The file is opened before the try, so a missing file or denied access throws to the
            // caller. Only failures after opening reach the catch, and the finally always closes
            // the stream.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            string str = "";
            try
            {
                fs.Seek(0, SeekOrigin.Begin);
                Byte[] data = new Byte[fs.Length];
                int len = Convert.ToInt32(fs.Length);
                fs.Read(data, 0, len);
                str = Convert.ToBase64String(data);
                return str;

            }
            catch (Exception ex)
            {
                // On a failure, the message is written to the console and the call waits for a
                // line of console input before returning "".
                Console.Write(ex.Message);
                Console.ReadLine();
                return str;
            }
            finally
            {
                fs.Close();
            }
        }

        public static DataTable XmlToDataTable(string xmlStr)
        {
            // Null or empty XML returns null without being parsed.
            if (!string.IsNullOrEmpty(xmlStr))
            {
                StringReader StrStream = null;
                XmlTextReader Xmlrdr = null;
                try
                {
                    DataSet ds = new DataSet();
                    StrStream = new StringReader(xmlStr);
                    Xmlrdr = new XmlTextReader(StrStream);
                    // With a null XmlResolver, the reader does not fetch external DTDs or entities
                    // that the XML refers to.
                    Xmlrdr.XmlResolver = null;
                    ds.ReadXml(Xmlrdr);
                    // Only the first table that ReadXml infers is returned. XML that yields no
                    // table makes Tables[0] throw, which the catch turns into null, just as for
                    // malformed XML.
                    return ds.Tables[0];
                }
                catch (Exception ex)
                {
                    return null;
                }
                finally
                {
                    if (Xmlrdr != null)
                    {
                        Xmlrdr.Close();
                        StrStream.Close();
                        StrStream.Dispose();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 将dg中数据转到dt中
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public static DataTable GetDgvToTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();
            // Only visible columns become DataTable columns, named by header text. Two visible
            // columns with the same header make Columns.Add throw.
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                //隐藏列不显示
                if (dgv.Columns[count].Visible == true)
                {
                    DataColumn dc = new DataColumn(dgv.Columns[count].HeaderText.ToString());
                    dt.Columns.Add(dc);
                }
            }
            //添加行数 
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                // Rows.Count includes the new-row placeholder when AllowUserToAddRows is true.
                // That row is copied as an extra row of empty strings.
                DataRow dr = dt.NewRow();
                // s counts only visible columns, so each value lands in the DataTable column that
                // was created for its grid column.
                int s = 0;
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    //隐藏列不显示
                    if (dgv.Columns[countsub].Visible == true)
                    {
                        // Values are stored as strings. Convert.ToString turns null and DBNull
                        // cell values into "".
                        dr[s] = Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                        s++;
                    }
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Applies a fixed look to the grid: white background, full-row selection, black text, a
        /// 9.75pt font and light selection colors. Double buffering is turned on at the end.
        /// </summary>
        public static void DataGridViewStyle(System.Windows.Forms.DataGridView DgvDemo)
        {
            //去背景
            DgvDemo.BackgroundColor = Color.White;
            //选中一行
            DgvDemo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            //禁止行高调整
            DgvDemo.AllowUserToResizeRows = false;
            //不显示添加行
            DgvDemo.AllowUserToAddRows = false;
            //设置手动设置头部颜色
            DgvDemo.EnableHeadersVisualStyles = false;
            //头部背景颜色
            DgvDemo.ColumnHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
            //表头边框
            DgvDemo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            //左侧边框
            DgvDemo.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            //表格内线
            DgvDemo.GridColor = ColorTranslator.FromHtml("#cdcdcd");
            //左侧表头
            DgvDemo.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DgvDemo.RowHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
            // Each call subscribes DgvDemo_RowStateChanged again, so styling the same grid twice
            // attaches the handler twice.
            DgvDemo.RowStateChanged += DgvDemo_RowStateChanged;
            DgvDemo.RowHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#000000");
            DgvDemo.RowHeadersDefaultCellStyle.SelectionForeColor = ColorTranslator.FromHtml("#000000");

            DgvDemo.RowsDefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#E9EFF6");
            DgvDemo.RowsDefaultCellStyle.SelectionForeColor = ColorTranslator.FromHtml("#000000");
            //数据列文字
            DgvDemo.DefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#000000");
            //数据列文字居左
            DgvDemo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //数据列字体
            DgvDemo.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular);

            //表头文字居中
            DgvDemo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //表头文字
            DgvDemo.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular);
            //左侧表头
            DgvDemo.RowHeadersDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular);
            //选中行文字
            DgvDemo.RowsDefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular);
            DgvDemo.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular);
            // RowTemplate settings, like the template font above, apply only to rows added after
            // this call.
            DgvDemo.RowTemplate.Height = 28;
            DgvDemo.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");

            //单元格边框样式
            DgvDemo.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            //左侧选中行颜色
            DgvDemo.RowHeadersDefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#E9EFF6");
            DgvDemo.RowHeadersWidth = 46;
            // Double buffering is turned on last, through DoubleBufferedDataGirdView.
            DoubleBufferedDataGirdView(DgvDemo, true);
        }

        private static void DgvDemo_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
        }

        public static List<FunctionInt> GetFunctions()
        {
            // Builds a new list on each call, with indexes 0 to 3 in display order.
            return new List<FunctionInt>() 
            {
                 new FunctionInt() { Name ="入院通知单",index=0},
                 new FunctionInt() { Name ="出院单",index=1},
                 new FunctionInt() { Name ="结算单",index=2},
                 new FunctionInt() { Name ="自费明细单",index=3}
            };
        }
        /// <summary>
        /// Maps the codes "0", "2" and "3" to their labels. "1", null and any other code give "".
        /// </summary>
        public static string GetRegStatus(string pstatus)
        {
            if (pstatus == "0")
            {
                return "入院登记";
            }
            else if (pstatus == "2")
            {
                return "出院登记";
            }
            else if (pstatus == "3")
            {
                return "医保结算";
            }
            else
            {
                return "";
            }
        }
        public static string GetStringFromArr(string[] arr, int index)
        {
            // Returns "" when the index is past the end. A negative index or a null array still
            // throws.
            if (arr.Length > index)
            {
                return arr[index];
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// log记录
        /// </summary>
        /// <param name="dicSource"></param>
        public static void Loger(Dictionary<string, string> dicSource)
        {
            System.Text.StringBuilder objLog = new StringBuilder();
            // A null dictionary logs a fixed marker, and an empty one logs nothing. Otherwise each
            // pair goes on its own line between a header and a footer, with null values shown as
            // "null". Everything is written through LogError whatever its content.
            if (dicSource == null)
            {
                new clsLogText().LogError("dicSource: null");
            }
            else if (dicSource.Count > 0)
            {
                objLog.AppendLine("");
                objLog.AppendLine("------------------入参--------------------");
                foreach (KeyValuePair<string, string> item in dicSource)
                {
                    objLog.AppendLine("["+ item.Key + "] > " + (item.Value == null ? "null" : item.Value.ToString()));
                }

                objLog.Append("------------------End--------------------");
                new clsLogText().LogError(objLog.ToString());
            }
        }

        /// <summary>
        /// 拆分table，按照每多少条拆分
        /// </summary>
        /// <param name="originalTab"></param>
        /// <param name="rowsNum"></param>
        /// <returns></returns>
        public static DataTable[] SplitDataTable(DataTable originalTab, int rowsNum)
        {
            // Integer division gives the number of output tables, and the remainder goes onto the
            // last one. For example, 25 rows with rowsNum 10 give two tables of 10 and 15 rows. A
            // rowsNum of 0 throws DivideByZeroException.
            int DataSetCount = originalTab.Rows.Count / rowsNum;
            int surplusRows = originalTab.Rows.Count % rowsNum;
            if (DataSetCount == 0)
            {
                // With fewer rows than rowsNum, the original table itself is returned, not a copy,
                // so changes to the result change the source.
                return new DataTable[] { originalTab };
            }
            else
            {

                DataTable[] dataTabDe = new DataTable[DataSetCount];
                for (int i = 0; i < DataSetCount; i++)
                {
                    dataTabDe[i] = new DataTable();
                    foreach (DataColumn dataCol in originalTab.Columns)
                    {
                        // Only column names and types are copied; keys, constraints and
                        // expressions are not carried over.
                        dataTabDe[i].Columns.Add(dataCol.ColumnName, dataCol.DataType);
                    }
                }

                for (int k = 0; k < DataSetCount; k++)
                {
                    //最后一个table
                    if (k == DataSetCount - 1)
                    {
                        // The last table's range ends at (k+1)*rowsNum+surplusRows, which equals
                        // Rows.Count, so no row is dropped.
                        for (int j = k * rowsNum; j < (k + 1) * rowsNum + surplusRows; j++)
                        {
                            // ImportRow copies the row's values into the new table and leaves the
                            // source row in place.
                            dataTabDe[k].ImportRow(originalTab.Rows[j]);
                        }
                    }
                    else
                    {
                        for (int j = k * rowsNum; j < (k + 1) * rowsNum; j++)
                        {
                            dataTabDe[k].ImportRow(originalTab.Rows[j]);
                        }
                    }
                }


                return dataTabDe;
            }
        }


        /// <summary>
        /// Instance print state. strPath is set by the path-taking preview overload for the page
        /// handler to read. m_printDoc is created once by m_blnInitPrint and reused after that.
        /// </summary>
        private bool m_blnPrintPreView = true;
        public string strPath;
        private PrintPreviewDialog m_printPrev;
        private PrintDialog m_printDlg;
        private PrintDocument m_printDoc;
        public void m_mthPrintPreview(string p_strPrintName, string p_strPath)
        {
            try
            {
                m_blnPrintPreView = true;
                // m_blnInitPrint runs first here so that m_printDoc exists before the printer name
                // is set. A null or empty name keeps the document's current printer, and the
                // second init call below only returns true.
                if (!string.IsNullOrEmpty(p_strPrintName) && this.m_blnInitPrint())
                {
                    m_printDoc.PrinterSettings.PrinterName = p_strPrintName;//指定打印机
                }

                // strPath is stored before the preview opens because the PrintPage handler reads
                // it while the preview renders.
                strPath = p_strPath;
                bool blnSucess = this.m_blnInitPrint();
                if (!blnSucess)
                {
                    return;
                }

                // A new PrintPreviewDialog is created on each call and shown modally at 100% zoom.
                // It renders by raising PrintPage on the shared document.
                m_printPrev = new PrintPreviewDialog();
                m_printPrev.Document = m_printDoc;
                m_printPrev.PrintPreviewControl.Zoom = 1.0;
                m_printPrev.WindowState = FormWindowState.Maximized; //直接最大化界面
                m_printPrev.ShowDialog();


            }
            catch
            {
                // Any exception thrown in this method ends in a warning box instead of reaching
                // the caller.
                ShowWarn("预览失败！");
            }
        }
        private bool m_blnInitPrint()
        {
            bool blnSucess = false;
            try
            {

                // The null check means the document is created and its handlers are wired once per
                // UtilHelper instance. Repeated calls neither replace the document nor attach the
                // handlers twice.
                if (m_printDoc == null)
                {
                    m_printDoc = new PrintDocument();
                    m_printDoc.PrintPage += new PrintPageEventHandler(this.m_printDoc_PrintPage);
                    m_printDoc.BeginPrint += new PrintEventHandler(this.m_printDoc_BeginPrint);
                    m_printDoc.EndPrint += new PrintEventHandler(this.m_printDoc_EndPrint);
                }

                blnSucess = true;

            }
            catch (Exception e)
            {
                ShowWarn("初始化打印对象失败！\r\n" + e.Message);
                blnSucess = false;
            }

            return blnSucess;
        }

        /// <summary>
        /// Shows the same preview as the overload above, but leaves the printer and strPath
        /// unchanged.
        /// </summary>
        public void m_mthPrintPreview()
        {
            try
            {
                m_blnPrintPreView = true;
                bool blnSucess = this.m_blnInitPrint();
                if (!blnSucess)
                {
                    return;
                }

                m_printPrev = new PrintPreviewDialog();
                m_printPrev.Document = m_printDoc;
                m_printPrev.PrintPreviewControl.Zoom = 1.0;
                m_printPrev.WindowState = FormWindowState.Maximized; //直接最大化界面
                m_printPrev.ShowDialog();


            }
            catch
            {
                ShowWarn("预览失败！");
            }
        }

        private void m_printDoc_EndPrint(object sender, PrintEventArgs e)
        {

        }

        private void m_printDoc_BeginPrint(object sender, PrintEventArgs e)
        {

        }

        /// <summary>        
        /// 开始打印界面        
        /// </summary>        
        /// <param name="sender"></param>        
        /// <param name="e"></param>
        private void m_printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            int i = 0;
            Graphics g = e.Graphics;

            int iLeft = 0;
            Rectangle rtLogo;
            int iTop = 0;
            if (!string.IsNullOrEmpty(strPath))
            {
                if (File.Exists(strPath))
                {
                }
            }


        }


    }
}
