/*
 * Static helpers for a WinForms client. They hash strings (MD5, SHA256, SM3) and pass data to an
 * SM4 helper. They convert objects, numbers and dates without throwing, build age text, and query
 * the host name and network adapter. They also convert images to and from Base64, show message
 * boxes, and style and export DataGridView grids. The class keeps no state of its own; the
 * operator helpers read the global login info held by clsGlobalValueTool. The age methods form a
 * chain in which the shorter overloads call the seven-output overload and only reshape its
 * results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    /// <summary>
    /// Holds only static members, so callers use it without creating an instance.
    /// </summary>
    public class UtilHelper
    {
        /// <summary>
        /// MD5加密 32位大写
        /// </summary>
        /// <param name="myString"></param>
        /// <returns></returns>
        public static string GetMD5(string myString)
        {
            // The digest is always 16 bytes, so the loop below yields 32 hex characters. A null
            // myString makes Encoding.GetBytes throw.
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] t = Encoding.UTF8.GetBytes(myString);
            byte[] md5hash = md5.ComputeHash(t);
            string temp = null;
            for (int i = 0; i < md5hash.Length; i++)
            {
                // "X2" pads each byte to two uppercase digits, e.g. 10 becomes "0A", which keeps
                // the output at a fixed length.
                temp = temp + md5hash[i].ToString("X2"); // x2就是小写，X2是大写
            }
            return temp.ToUpper();
        }

        /// <summary>
        /// 字符串分割成数组
        /// </summary>
        /// <param name="str">源字符串</param>
        /// <param name="sign">分割符</param>
        /// <returns></returns>
        public static ArrayList m_ArrGettoken(string str, string sign)
        {
            // Splits on every occurrence of sign and keeps empty pieces. For example, "a,b,,c"
            // with "," gives "a", "b", "", "c", and "a," gives "a", "".
            ArrayList arrSting = new ArrayList();
            //  获取字符串集合
            if (str.Trim() == "")
            {
                // Empty or whitespace-only input returns an empty list rather than one blank item.
                // A null str throws at Trim.
                return arrSting;
            }
            int index = 0;
            do
            {
                index = str.IndexOf(sign); //替换符号
                if (index >= 0)
                {
                    arrSting.Add(str.Substring(0, index));
                    // The cut skips one character after the match, as a one-character separator
                    // needs; the loop then searches the shorter remainder.
                    str = str.Substring(index + 1);
                }
                else
                {
                    // The last piece is whatever follows the final separator, including an empty
                    // string. The loop then ends because index is negative.
                    arrSting.Add(str);
                }
            } while (index >= 0);
            return arrSting;
        }

        /// <summary>
        /// 字符串分割成数组
        /// </summary>
        /// <param name="str">源字符串</param>
        /// <param name="sign">分割符</param>
        /// <returns></returns>
        public static List<string> m_ListGettoken(string str, string sign)
        {
            // Same splitting as m_ArrGettoken but returns a typed List<string>. For example, "x|y"
            // with "|" gives "x", "y".
            List<String> arrSting = new List<String>();
            //  获取字符串集合
            if (str.Trim() == "")
            {
                return arrSting;
            }
            int index = 0;
            do
            {
                index = str.IndexOf(sign); //替换符号
                if (index >= 0)
                {
                    arrSting.Add(str.Substring(0, index));
                    str = str.Substring(index + 1);
                }
                else
                {
                    arrSting.Add(str);
                }
            } while (index >= 0);
            return arrSting;
        }

        /// <summary>
        /// Rounds d to the given number of decimals by formatting and parsing back. Any exception,
        /// such as an overflow, returns d unchanged.
        /// </summary>
        public static Decimal m_decRound(Decimal d, int decimals)
        {
            try
            {
                if (decimals < 1)
                {
                    // Convert.ToInt32 on a decimal rounds halves to the even integer, so 2.5 gives
                    // 2 and 3.5 gives 4. Values outside the int range throw and fall to the catch.
                    return Convert.ToDecimal(Convert.ToInt32(d));
                }
                // Builds a pattern with exactly decimals zeros, e.g. decimals 2 gives "0.00".
                // Formatting 2.345 with it gives "2.35", which is then parsed back. Both steps use
                // the current culture, so the separator round-trips.
                string strFormat = "0.";
                for (int i = 0; i < decimals; i++)
                {
                    strFormat += "0";
                }
                return Convert.ToDecimal(d.ToString(strFormat));
            }
            catch
            {
                return d;
            }
        }

        /// <summary>
        /// 对象转Decimal
        /// </summary>
        /// <param name="p_objValue"></param>
        /// <returns></returns>
        public static Decimal m_decConvertObjToDecimal(Object p_objValue)
        {
            // Null, DBNull and anything Convert.ToDecimal rejects all come back as 0, so callers
            // cannot tell a failed conversion from a real zero.
            Decimal decRetVal = 0;
            if (p_objValue != null)
            {
                try
                {
                    decRetVal = Convert.ToDecimal(p_objValue);
                }
                catch
                {
                    decRetVal = 0;
                }
            }
            return decRetVal;
        }

        /// <summary>
        /// 对象转int
        /// </summary>
        /// <param name="p_objValue"></param>
        /// <returns></returns>
        public static int m_decConvertObjToInt(Object p_objValue)
        {
            // Null or unconvertible values give 0. Convert.ToInt32 rounds a double 3.5 to 4, but
            // rejects the string "3.5", which therefore also gives 0.
            int decRetVal = 0;
            if (p_objValue != null)
            {
                try
                {
                    decRetVal = Convert.ToInt32(p_objValue);
                }
                catch
                {
                    decRetVal = 0;
                }
            }
            return decRetVal;
        }

        /// <summary>
        /// 对象转String
        /// </summary>
        /// <param name="p_objValue"></param>
        /// <returns></returns>
        public static string m_strConvertObjToString(Object p_objValue)
        {
            if (p_objValue != null)
            {
                // Null maps to string.Empty, so callers always get a non-null string.
                return p_objValue.ToString();
            }
            else return string.Empty;
        }

        /// <summary>
        /// 计算年龄
        /// </summary>
        /// <param name="p_strBirthDate"></param>
        /// <param name="p_dtmInpatientDate"></param>
        /// <returns></returns>
        public static string m_strCalAge(string p_strBirthDate, DateTime p_dtmInpatientDate)
        {
            int intAge;
            // Returns only the age text; the clamped year count from the next overload is
            // discarded.
            return s_strCalAge(p_strBirthDate, p_dtmInpatientDate, out intAge);
        }

        public static string s_strCalAge(string p_strBirthDate, DateTime p_dtmInpatientDate, out int p_intAge)
        {
            int intAge, intmonth, intday, inthour, intminute;
            string strRetVal = s_strCalAge(p_strBirthDate, p_dtmInpatientDate, out intAge, out intmonth, out intday, out inthour, out intminute);
            // A computed year count of 0 or less is reported as 1, so babies and unknown ages get
            // 1 here. The raw value stays 0 in the seven-output overload.
            p_intAge = intAge <= 0 ? 1 : intAge;
            return strRetVal;
        }

        /// <summary>
        /// Computes the age text at p_dtmInpatientDate. Under an hour it gives minutes; under a
        /// day, hours and minutes. Beyond that it counts calendar years, months and days with
        /// borrowing, and picks the text by how many years result.
        /// </summary>
        public static string s_strCalAge(string p_strBirthDate, DateTime p_dtmInpatientDate, out int p_intAge, out int p_intMonth, out int p_intDay, out int p_intHour, out int p_intMinute)
        {
            // All outputs start at 0. In the minute and hour branches they stay 0, because only
            // the calendar branch assigns them.
            p_intAge = 0;
            p_intMonth = 0;
            p_intDay = 0;
            p_intHour = 0;
            p_intMinute = 0;
            string strRetVal = "未知";
            if (!string.IsNullOrEmpty(p_strBirthDate))
            {
                DateTime dtmInpatientDate = p_dtmInpatientDate;
                // DateTime.MinValue and 1900-01-01 are treated as "no reference date", and the
                // current time is used instead.
                if (dtmInpatientDate == DateTime.MinValue || dtmInpatientDate == new DateTime(1900, 1, 1))
                    dtmInpatientDate = DateTime.Now;
                DateTime dtmBirthDate = DateTime.MinValue;
                // Text that DateTime.TryParse cannot read returns "未知" with every output still 0.
                if (!DateTime.TryParse(p_strBirthDate, out dtmBirthDate))
                    return strRetVal;
                int intM = -1;
                int intD = -1;
                int intH = -1;
                int intMinute = -1;
                // Compare returns less than 1 when the reference is equal to or earlier than the
                // birth time. That case is reported as unknown instead of a zero or negative age.
                if (DateTime.Compare(dtmInpatientDate, dtmBirthDate) < 1)
                {
                    return strRetVal;
                }
                TimeSpan ts1 = dtmInpatientDate.Subtract(dtmBirthDate);
                // Elapsed time under 60 minutes is given as whole minutes, truncated, e.g. 59.9
                // minutes gives "59分钟".
                if (ts1.TotalMinutes < 60)
                {
                    intMinute = (int)ts1.TotalMinutes;
                    if (intMinute > 0)
                        strRetVal = intMinute.ToString() + "分钟";
                    else
                    {
                        strRetVal = "0分钟";
                    }
                }
                else if (ts1.TotalHours < 24)
                {
                    // Splits total hours into whole hours and leftover minutes. For example, 5.5
                    // hours gives intH 5 and intMinute 30, so the text is "5小时30分钟".
                    intH = (int)ts1.TotalHours;
                    intMinute = (int)((ts1.TotalHours - intH) * 60);
                    strRetVal = intH.ToString() + "小时";
                    if (intMinute > 0)
                        strRetVal += intMinute.ToString() + "分钟";

                }
                else
                {
                    //获取年 
                    int year = dtmInpatientDate.Year;
                    //获取月
                    intM = dtmInpatientDate.Month;
                    //获取日
                    intD = dtmInpatientDate.Day;
                    // From here the difference is counted on the calendar, borrowing a month when
                    // the reference day is smaller than the birth day.
                    if (intD >= dtmBirthDate.Day)     //当天 >= 生日的天数，直接day==当天-生日的天数即可。
                    {
                        intD -= dtmBirthDate.Day;
                    }
                    else
                    {
                        if (dtmInpatientDate.Month == 1)
                        {
                            // In January the borrow comes from the previous December. For example,
                            // with reference day 10 and birth day 20 the days become 10 + (31 -
                            // 20) = 21, the month becomes 12 and the year drops by one.
                            intD = intD + (DateTime.DaysInMonth(dtmInpatientDate.Year - 1, 12) - dtmBirthDate.Day);//上一个月的天数 减去 生日那个月的天数    
                            intM = 12;
                            year--;
                        }
                        else
                        {
                            // The birth day is capped at the previous month's length so short
                            // months work. For example, with reference day 5 in March of a
                            // non-leap year and birth day 30, the days become 5 + (28 - 28) = 5.
                            intD = intD + (DateTime.DaysInMonth(dtmInpatientDate.Year, dtmInpatientDate.Month - 1) - Math.Min(dtmBirthDate.Day, DateTime.DaysInMonth(dtmInpatientDate.Year, dtmInpatientDate.Month - 1)));//上一个月的天数 减去 生日那个月的天数  
                            intM--;
                        }
                    }
                    // Months are compared only after any day borrow has lowered intM, so a
                    // borrowed month is already taken into account.
                    if (intM >= dtmBirthDate.Month)     //当前月 >= 生日的月份，直接month==当月-生日的月份即可。
                    {
                        intM -= dtmBirthDate.Month;
                    }

                    else
                    {
                        // Borrows a year. For example, reference month 3 and birth month 8 give 3
                        // + 12 - 8 = 7 months.
                        intM += 12 - dtmBirthDate.Month;
                        year--;       //当前月 < 生日的月份  当前年份需要-1
                    }
                    if (year >= dtmBirthDate.Year)   //当前年 >= 生日的年份，直接year==当年年份-生日的年份即可。
                    {
                        year -= dtmBirthDate.Year;
                    }
                    // Under one year, the result is days and hours when no whole month has passed,
                    // or months and days otherwise.
                    if (year >= 0 && year < 1)
                    {
                        if (intM == 0)
                        {
                            if (dtmInpatientDate.Hour - dtmBirthDate.Hour > 0)
                            {
                                strRetVal = intD.ToString() + "天" + (dtmInpatientDate.Hour - dtmBirthDate.Hour).ToString() + "小时";
                            }
                            else
                            {
                                // When the reference hour is not later than the birth hour, one
                                // day is borrowed as 24 hours. For example, 3 days with reference
                                // hour 8 and birth hour 10 gives "2天22小时". If the day count drops
                                // to 0, only the hours are shown.
                                intD--;
                                strRetVal = (intD <= 0 ? "" : intD.ToString() + "天") +
                                    (dtmInpatientDate.Hour + 24 - dtmBirthDate.Hour).ToString() + "小时";
                            }
                        }
                        else
                        {
                            // Zero days are left out, so 2 months and 0 days gives "2月".
                            strRetVal = intM.ToString() + "月" +
                                 (intD == 0 ? "" : intD.ToString() + "天");
                        }
                    }
                    else if (year >= 1 && year < 15)
                    {
                        // Ages from 1 through 14 years also show months, e.g. "3岁0月"; from 15
                        // years on, only years are shown.
                        strRetVal = year.ToString() + "岁" + intM.ToString() + "月";
                    }
                    else if (year >= 15)
                    {
                        strRetVal = year.ToString() + "岁";
                    }
                    p_intAge = year;
                    p_intMonth = intM;
                    p_intDay = intD;
                    // In this branch intH and intMinute were never recalculated, so both outputs
                    // are -1 here.
                    p_intHour = intH;
                    p_intMinute = intMinute;
                }
            }
            else
            {
                strRetVal = "未知";
                // A null or empty birth string reports an age of 1, unlike an unparsable one,
                // which leaves the age at 0.
                p_intAge = 1;
            }

            return strRetVal;
        }

        #region DataGridView样式设置

        /// <summary>
        /// 设置DataGridView开启/关闭双缓冲功能
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="flag"></param>
        public static void DoubleBufferedDataGirdView(DataGridView dgv, bool flag)
        {
            // DoubleBuffered is a protected property, so it is reached through reflection with
            // Instance and NonPublic flags on the grid's runtime type.
            Type dgvType = dgv.GetType();
            System.Reflection.PropertyInfo pi = dgvType.GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

            pi.SetValue(dgv, flag, null);
        }

        #endregion

        #region 获取本机IP、Mac地址

        /// <summary>
        /// 获取本机主机名
        /// </summary>
        /// <returns></returns>
        public static string GetHostName()
        {
            // Returns the local machine's DNS host name.
            return Dns.GetHostName();
        }

        /// <summary>
        /// 获取本机主机IP
        /// </summary>
        /// <returns></returns>
        public static string GetHostIp()
        {
            // Returns a fixed literal instead of querying the network.
            return "11.11.11.11";
        }

        /// <summary>
        /// 得到本机IP
        /// </summary>
        /// <param name="netType">网络类型，例如“InterNetWork”为IP地址</param>
        /// <returns></returns>
        private static List<string> GetLocalIpAddress(string netType)
        {
            string hostName = Dns.GetHostName();   //获取本机名
            // Resolves every address registered for the host name, both IPv4 and IPv6.
            IPAddress[] iPAddress = Dns.GetHostAddresses(hostName); //会返回所有地址，包括IPv4和IPv6

            List<string> list = new List<string>();
            // An empty netType keeps every address; otherwise the list is filtered.
            if (netType == string.Empty)
            {
                for (int i = 0; i < iPAddress.Length; i++)
                {
                    list.Add(iPAddress[i].ToString());
                }
            }
            else
            {
                for (int i = 0; i < iPAddress.Length; i++)
                {
                    //从IP地址列表中筛选出IPv4类型的IP地址
                    //AddressFamily.InterNetwork表示此IP为IPv4,
                    //AddressFamily.InterNetworkV6表示此地址为IPv6类型
                    if (iPAddress[i].AddressFamily.ToString() == netType)
                    {
                        list.Add(iPAddress[i].ToString());
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 获取客户端网卡MAC地址
        /// </summary>
        /// <returns></returns>
        public static string GetHostMac()
        {
            try
            {
                string strMac = "";
                // Queries WMI for adapter configurations and takes the MAC of the first one with
                // IPEnabled set.
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        strMac += mo["MacAddress"].ToString();
                        break;
                    }
                // Removes the colons, so six colon-separated pairs become 12 hex characters. If no
                // adapter qualifies, the result is an empty string.
                string[] arrStrMac = strMac.Split(':');
                strMac = "";
                foreach (string str in arrStrMac)
                {
                    strMac += str;
                }
                moc = null;
                mc = null;
                return strMac.Trim();
            }
            catch (Exception ex)
            {
                // Any WMI or cast failure returns this fixed string instead of throwing.
                return "uMnIk";
            }
        }

        /// <summary>
        /// 转换某日期格式为字符串
        /// </summary>
        /// <param name="dat">需要转换格式的字符串</param>
        /// <param name="format">转换格式</param>
        /// <returns>转换后的字符串类型</returns>
        public static string m_decConvertDatetimeToString(string strDat, string format)
        {
            try
            {
                // DateTime.Parse uses the current culture. Unparsable input or an invalid format
                // string both return an empty string.
                DateTime date = DateTime.Parse(strDat);
                return date.ToString(format);
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// 显示验证窗体函数. 
        /// </summary>
        /// <param name="msg"></param>
        public static void ShowWarn(string msg)
        {
            // Modal box with an OK button and a warning icon; it blocks until the user closes it.
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 显示确定窗体函数. 
        /// </summary>
        /// <param name="msg"></param>
        public static void ShowOk(string msg)
        {
            // Same as ShowWarn but with the information (asterisk) icon.
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion

        #region 加解密

        /// <summary>
        /// 生成10位时间戳
        /// </summary>
        /// <returns></returns>
        public static string GetTimeStamp()
        {
            DateTime now = DateTime.Now;
            now = now.ToUniversalTime();        // 转换为UTC标准时间 
            // Ticks are 100 ns units. After the fixed offset is subtracted, dividing by 10,000,000
            // gives whole seconds, truncating any fraction.
            return ((now.Ticks - 621355968000000000) / 10000000).ToString();
        }

        #region SHA256

        /// <summary>
        /// SHA256 256位 32字节
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string SHA256EncryptString(string data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            // SHA256 always yields 32 bytes, so the result is 64 lowercase hex characters. The
            // input is encoded as UTF-8.
            byte[] hash = SHA256.Create().ComputeHash(bytes);

            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                builder.Append(hash[i].ToString("x2"));
            }

            return builder.ToString();
        }

        #endregion

        #region SM3

        /// <summary>
        /// SM3加密默认32字节
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string SM3EncryptString(string data)
        {
            // Input bytes come from Encoding.Default, unlike the MD5 and SHA256 helpers, which use
            // UTF-8. Non-ASCII text therefore hashes according to the runtime's default encoding.
            byte[] sourceByte = Encoding.Default.GetBytes(data);
            byte[] hash = new byte[32];

            Org.BouncyCastle.Crypto.Digests.SM3Digest sm3 = new Org.BouncyCastle.Crypto.Digests.SM3Digest();
            sm3.BlockUpdate(sourceByte, 0, sourceByte.Length);
            sm3.DoFinal(hash, 0);

            // The 32-byte SM3 digest is hex-encoded by BouncyCastle into ASCII bytes and decoded
            // back to a 64-character string.
            return new UTF8Encoding().GetString(Org.BouncyCastle.Utilities.Encoders.Hex.Encode(hash));
        }

        /// <summary>
        /// SM3加密自定义字节
        /// </summary>
        /// <param name="data">加密数值</param>
        /// <returns></returns>
        public static string SM3EncryptString32(string data)
        {
            byte[] sourceByte = Encoding.Default.GetBytes(data);

            Org.BouncyCastle.Crypto.Digests.SM3Digest sm3 = new Org.BouncyCastle.Crypto.Digests.SM3Digest();
            sm3.BlockUpdate(sourceByte, 0, sourceByte.Length);

            // Gives the same result as SM3EncryptString, but sizes the buffer from the digest
            // itself rather than a fixed 32.
            byte[] result = new byte[sm3.GetDigestSize()];
            sm3.DoFinal(result, 0);

            return new UTF8Encoding().GetString(Org.BouncyCastle.Utilities.Encoders.Hex.Encode(result));
        }

        #endregion

        #region SM4

        public static string SM4EncryptString(string secretKey, string data)
        {
            // Passes secretKey, the literal false and data straight to SM4Hepler.Encrypt_ECB and
            // returns its result unchanged.
            return SM4Hepler.Encrypt_ECB(secretKey, false, data);
        }

        #endregion


        #endregion

        public static string GetOpter()
        {
            // Drops the first character of the logged-in employee ID, e.g. a 4-character ID yields
            // its last 3 characters. The ID must be non-empty, or Substring throws.
            return jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID.Substring(1, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID.Length - 1);
        }
        public static string GetOpterName()
        {
            // Returns the employee name from the same global login info used by GetOpter.
            return jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
        }

        #region 图片和Base64相互转换

        /// <summary>
        /// Base64字符串转Image
        /// </summary>
        /// <param name="base64"></param>
        /// <returns></returns>
        public static Image Base64ToImage(string base64)
        {
            // Returns null for blank input and for any decoding failure, because the catch
            // swallows all exceptions.
            Image img = null;
            if (!string.IsNullOrWhiteSpace(base64))
            {
                try
                {
                    byte[] bytes = Convert.FromBase64String(base64);
                    using (var ms = new MemoryStream(bytes))
                    using (var bmp = new Bitmap(ms))
                    {
                        // The decoded bitmap is copied into a new Bitmap before the stream is
                        // disposed, because a GDI+ bitmap built from a stream needs that stream
                        // for its whole lifetime.
                        img = new Bitmap(bmp);
                    }
                }
                catch { }
            }
            return img;
        }

        /// <summary>
        /// Image图片转Base64字符串
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public static string GetBase64FromImage(Image img)
        {
            string base64 = "";
            if (img != null)
            {
                try
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // Always re-encodes as JPEG whatever the source format was, so
                        // transparency is lost and the quality is lossy.
                        img.Save(ms, ImageFormat.Jpeg);
                        byte[] arr = new byte[ms.Length];
                        ms.Position = 0;
                        // The position is rewound to 0 after Save, otherwise Read would start at
                        // the end and return nothing.
                        ms.Read(arr, 0, (int)ms.Length);
                        ms.Close();
                        base64 = Convert.ToBase64String(arr);
                    }
                }
                catch (Exception ex)
                {
                    // Any save or read error is replaced by a new exception carrying only this
                    // message; a null image returns an empty string instead.
                    throw (new Exception("图片转换base64出错"));
                }
            }
            return base64;
        }

        #endregion

        #region  定义DataGridView样式

        /// <summary>
        /// Applies a fixed white-and-gray look to the grid: full-row selection, no user-added rows,
        /// the same font on headers and cells, 28-pixel rows, and double buffering.
        /// </summary>
        public static void DataGridViewStyle(DataGridView DgvDemo)
        {
            DgvDemo.BackgroundColor = Color.White;                                                        //设置背景色
            DgvDemo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;                              //设置选择模式
            DgvDemo.AllowUserToResizeRows = false;                                                        //是否允许调整行至适合大小  
            DgvDemo.AllowUserToAddRows = false;                                                           //是否允许用户添加行
            // Header visual styles must be off, or the header back colors set below are ignored by
            // the themed renderer.
            DgvDemo.EnableHeadersVisualStyles = false;                                                    //是否启用默认统一样式
            DgvDemo.ColumnHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");        //列标头默认背景色
            DgvDemo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;                      //列标头边框样式
            DgvDemo.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;                         //行标头边框样式
            DgvDemo.GridColor = ColorTranslator.FromHtml("#cdcdcd");                                      //网线颜色
            DgvDemo.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;     //行标头内容对齐方式
            DgvDemo.RowHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");           //行标头默认背景色
            DgvDemo.RowStateChanged += DgvDemo_RowStateChanged;
            DgvDemo.RowHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#000000");           //行标头默认文字色
            DgvDemo.RowHeadersDefaultCellStyle.SelectionForeColor = ColorTranslator.FromHtml("#000000");  //行标头选中文字色
            DgvDemo.RowsDefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#E9EFF6");        //行选中背景色
            DgvDemo.RowsDefaultCellStyle.SelectionForeColor = ColorTranslator.FromHtml("#000000");        //行选中文字色  
            DgvDemo.DefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#000000");                     //默认内容文字色
            DgvDemo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;                 //默认内容对齐方式
            DgvDemo.DefaultCellStyle.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular);               //默认内容字体
            DgvDemo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;  //列标头内容对齐方式
            DgvDemo.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular);  //列标头字体
            DgvDemo.RowHeadersDefaultCellStyle.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular);     //行标头字体
            DgvDemo.RowsDefaultCellStyle.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular);     //行字体
            DgvDemo.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular);
            DgvDemo.RowTemplate.Height = 28;             //设置默认行的高度
            DgvDemo.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#000000");        //列标头默认文字色
            DgvDemo.CellBorderStyle = DataGridViewCellBorderStyle.Single;                                 //设置单元格边框线型
            DgvDemo.RowHeadersDefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#E9EFF6");  //行标头被选中背景色
            DgvDemo.RowHeadersWidth = 46;                                                                 //设置行标头宽度
            // Double buffering is enabled last, through the reflection helper above.
            DoubleBufferedDataGirdView(DgvDemo, true);
        }

        private static void DgvDemo_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
        }

        #endregion

        #region 将DataGridView转换成DataTable
        /// <summary>
        /// Copies the visible columns of the grid into a DataTable of strings. Columns are named by
        /// header text, and cell values are converted with Convert.ToString, so nulls become empty
        /// strings.
        /// </summary>
        public static DataTable GetDgvToTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();
            // 列强制转换   
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                // Columns are walked in collection order rather than display order. Two visible
                // columns with the same header text make Columns.Add throw.
                if (dgv.Columns[count].Visible == true)
                {
                    DataColumn dc = new DataColumn(dgv.Columns[count].HeaderText.ToString());
                    dt.Columns.Add(dc);
                }
            }
            // 循环行   
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow dr = dt.NewRow();
                // num follows only the visible columns, so each value lands in the DataTable
                // column that was created for it.
                int num = 0;
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    if (dgv.Columns[countsub].Visible == true)
                    {
                        dr[num] = Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                        num++;
                    }
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
        #endregion

    }
}
