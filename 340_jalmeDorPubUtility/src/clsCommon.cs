/*
 * Collects unrelated static helpers for a WinForms client: decimal rounding, writing amounts in
 * capital Chinese numerals, object and image conversions, reading birth date and sex from an ID
 * card number, cutting strings to a byte limit, fetching and caching a logo, breaking lines by a
 * width table, and password strength messages. The only shared state is the set-once handwriting
 * flag pair, written by m_mthSetIsSupportWriterHander and read by m_blnGetIsSupportWriterHander.
 * m_mthGetLogo calls DownLoadLogo only when no cached file matches. GetBreakString picks a line
 * length and hands the text to DealBreakString.
 */
namespace jalmeDor.Pub.Utility
{
    using jalmeDor.Base.Global;
    using jalmeDor.Base.Global.Data;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public class clsCommon
    {
        /// <summary>
        /// Becomes true on the first m_mthSetIsSupportWriterHander call, after which the stored
        /// value can no longer change.
        /// </summary>
        private static bool _blnIsSupportHandWriterIsGet;
        /// <summary>
        /// The stored handwriting support value; it reads false until the setter first runs.
        /// </summary>
        private static bool _blnIsSupportWriterHander;

        public static decimal Round(decimal d, int decimals)
        {
            try
            {
                // With decimals below 1 the value goes through Convert.ToInt32, which rounds ties
                // to the even integer (2.5 gives 2, 3.5 gives 4). Values outside the int range
                // throw, and the catch returns d unchanged.
                if (decimals < 1)
                {
                    return Convert.ToDecimal(Convert.ToInt32(d));
                }
                // Otherwise formatting with a pattern of the wanted digit count does the rounding:
                // decimals 2 builds 0.00, and 2.345 formats as 2.35 before it is parsed back.
                string format = "0.";
                for (int i = 0; i < decimals; i++)
                {
                    format = format + "0";
                }
                return Convert.ToDecimal(d.ToString(format));
            }
            catch
            {
                return d;
            }
        }

        public static string CurrencyToString(decimal decNumber)
        {
            string str = "零壹贰叁肆伍陆柒捌玖";
            string str2 = "万仟佰拾亿仟佰拾万仟佰拾元角分";
            string str3 = "";
            string value = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            int length;
            int index;
            int num3 = 0;
            // The sign is dropped and the amount is rounded to fen, then written as a string of
            // whole fen, so 1005.00 becomes 100500.
            decNumber = Math.Round(Math.Abs(decNumber), 2);
            value = ((long)(decNumber * 100M)).ToString();
            length = value.Length;
            // The unit string has 15 places, so amounts up to 9,999,999,999,999.99 fit; longer
            // digit strings return 溢出.
            if (length > 15)
            {
                return "溢出";
            }
            // Keeps the last length units so that digit i lines up with its unit: for 100500 the
            // units are 仟佰拾元角分.
            str2 = str2.Substring(15 - length);
            for (index = 0; index < length; index++)
            {
                str3 = value.Substring(index, 1);
                int startIndex = Convert.ToInt32(str3);
                // Positions length-3, -7, -11 and -15 are the 元, 万, 亿 and top 万 places. At any
                // other place a zero digit writes nothing and is counted, so the next non-zero
                // digit gets a 零 prefix.
                if (((index != (length - 3)) && (index != (length - 7))) && ((index != (length - 11)) && (index != (length - 15))))
                {
                    if (str3 == "0")
                    {
                        str6 = "";
                        str5 = "";
                        num3++;
                    }
                    else if ((str3 != "0") && (num3 != 0))
                    {
                        str6 = "零" + str.Substring(startIndex, 1);
                        str5 = str2.Substring(index, 1);
                        num3 = 0;
                    }
                    else
                    {
                        str6 = str.Substring(startIndex, 1);
                        str5 = str2.Substring(index, 1);
                        num3 = 0;
                    }
                }
                else if ((str3 != "0") && (num3 != 0))
                {
                    str6 = "零" + str.Substring(startIndex, 1);
                    str5 = str2.Substring(index, 1);
                    num3 = 0;
                }
                else if ((str3 != "0") && (num3 == 0))
                {
                    str6 = str.Substring(startIndex, 1);
                    str5 = str2.Substring(index, 1);
                    num3 = 0;
                }
                else if ((str3 == "0") && (num3 >= 3))
                {
                    // At a 元, 万 or 亿 place, a zero that follows three or more zeros writes
                    // nothing, so a 万 group that is all zero is skipped.
                    str6 = "";
                    str5 = "";
                    num3++;
                }
                else
                {
                    if (length >= 11)
                    {
                        str6 = "";
                        num3++;
                    }
                    else
                    {
                        str6 = "";
                        str5 = str2.Substring(index, 1);
                        num3++;
                    }
                }
                // The 亿 and 元 units are always written, even after a group that is all zero.
                if ((index == (length - 11)) || (index == (length - 3)))
                {
                    str5 = str2.Substring(index, 1);
                }
                str4 = str4 + str6 + str5;
                // A zero fen digit ends the text with 整. For 1005.00 the result is 壹仟, then two
                // counted zeros, then 零伍 with 元, then two silent zeros and 整: 壹仟零伍元整.
                if ((index == (length - 1)) && (str3 == "0"))
                {
                    str4 = str4 + '整';
                }
            }
            // Zero would otherwise come out as a bare 整, so it is replaced with 零元整.
            if (decNumber == 0M)
            {
                str4 = "零元整";
            }
            return str4;
        }

        public static string CurrencyToString(float fltCurrency)
        {
            string[] strArray = new string[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
            // The unit table has 14 places, which covers amounts below one trillion yuan.
            string[] strArray2 = new string[] { "分", "角", "圆", "拾", "佰", "仟", "万", "拾", "佰", "仟", "亿", "拾", "佰", "仟" };
            // Works from the right on the absolute value with two decimals: the i-th digit from
            // the right gets unit i-1, so 1005.00 first becomes 壹仟零佰零拾伍圆零角零分.
            string str = Math.Abs(fltCurrency).ToString("0.00");
            str = str.Replace(".", "");
            int length = str.Length;
            string str2 = "";
            string str3 = "";
            for (int i = 1; i <= length; i++)
            {
                str2 = str.Substring(length - i, 1);
                str3 = strArray[int.Parse(str2)] + strArray2[i - 1] + str3;
            }
            // The replacements drop the units after zero digits and merge runs of 零, which turns
            // the example into 壹仟零伍圆零角零分; removing 零角零分 and adding 整 then gives 壹仟零伍圆整.
            str3 = str3.Replace("拾零", "拾");
            str3 = str3.Replace("零拾", "零");
            str3 = str3.Replace("零佰", "零");
            str3 = str3.Replace("零仟", "零");
            str3 = str3.Replace("零万", "万");
            for (int j = 1; j <= 6; j++)
            {
                str3 = str3.Replace("零零", "零");
            }
            str3 = str3.Replace("零万", "零");
            str3 = str3.Replace("零亿", "億");
            str3 = str3.Replace("零零", "零");
            // The first character is kept out of the 零圆 replacement, so an amount under one yuan
            // still starts with 零: 0.50 ends as 零圆伍角整.
            str3 = str3.Substring(0, 1) + str3.Substring(1).Replace("零圆", "圆");
            str3 = str3.Replace("零角零分", "");
            str3 = str3.Replace("零分", "");
            str3 = str3 + '整';
            // A text ending in 分 loses the 整 that was just added.
            return str3.Replace("分整", "分");
        }

        public static string DoubleConvertToCurrency(double money)
        {
            string[] strArray = new string[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
            string[] strArray2 = new string[] { "分", "角", "圆", "拾", "佰", "仟", "万", "拾", "佰", "仟", "亿", "拾", "佰", "仟" };
            // Uses the same digit-by-unit build and the same replacement chain as the float
            // overload, applied to a double.
            money = Math.Abs(money);
            string str = money.ToString("0.00").Replace(".", "");
            int length = str.Length;
            string str2 = "";
            string str3 = "";
            for (int i = 1; i <= length; i++)
            {
                str2 = str.Substring(length - i, 1);
                str3 = strArray[int.Parse(str2)] + strArray2[i - 1] + str3;
            }
            str3 = str3.Replace("拾零", "拾");
            str3 = str3.Replace("零拾", "零");
            str3 = str3.Replace("零佰", "零");
            str3 = str3.Replace("零仟", "零");
            str3 = str3.Replace("零万", "万");
            for (int j = 1; j <= 6; j++)
            {
                str3 = str3.Replace("零零", "零");
            }
            str3 = str3.Replace("零万", "零");
            str3 = str3.Replace("零亿", "億");
            str3 = str3.Replace("零零", "零");
            str3 = str3.Substring(0, 1) + str3.Substring(1).Replace("零圆", "圆");
            str3 = str3.Replace("零角零分", "");
            str3 = str3.Replace("零分", "");
            str3 = str3 + '整';
            return str3.Replace("分整", "分");
        }

        public static string NumberToChineseNumber(string m_strNumber)
        {
            string str;
            // Maps a single digit 0-9 to its capital numeral; any other text, including numbers of
            // several digits, comes back unchanged.
            switch (m_strNumber)
            {
                case "1":
                    {
                        str = "壹";
                        break;
                    }
                case "2":
                    {
                        str = "贰";
                        break;
                    }
                case "3":
                    {
                        str = "叁";
                        break;
                    }
                case "4":
                    {
                        str = "肆";
                        break;
                    }
                case "5":
                    {
                        str = "伍";
                        break;
                    }
                case "6":
                    {
                        str = "陆";
                        break;
                    }
                case "7":
                    {
                        str = "柒";
                        break;
                    }
                case "8":
                    {
                        str = "捌";
                        break;
                    }
                case "9":
                    {
                        str = "玖";
                        break;
                    }
                case "0":
                    {
                        str = "零";
                        break;
                    }
                default:
                    {
                        str = m_strNumber;
                        break;
                    }
            }
            return str;
        }

        public static decimal ConvertObjToDecimal(object obj)
        {
            try
            {
                // Null, empty text, or text that Convert.ToDecimal cannot parse all give 0.
                if ((obj != null) && (obj.ToString() != ""))
                {
                    return Convert.ToDecimal(obj.ToString());
                }
                return 0M;
            }
            catch
            {
                return 0M;
            }
        }

        public static byte[] m_mthConvertImage2Byte(Image imgData)
        {
            if (imgData == null)
            {
                return null;
            }
            MemoryStream stream = new MemoryStream();
            // Saves in the image's own RawFormat, so the bytes keep the format the image was
            // loaded in.
            imgData.Save(stream, imgData.RawFormat);
            return stream.ToArray();
        }

        public static Image m_mthConvertByte2Image(byte[] p_bytImage)
        {
            Image image = null;
            if (p_bytImage != null)
            {
                MemoryStream stream = new MemoryStream(p_bytImage);
                // The stream stays open because GDI+ reads from the source stream for as long as
                // the Bitmap is in use.
                image = new Bitmap(stream);
            }
            return image;
        }

        public static bool m_blnIdentityCardChecking(string p_strIdCardNo, out string p_strBirthDate, out int p_intSex)
        {
            p_strBirthDate = "";
            p_intSex = 0;
            if (string.IsNullOrEmpty(p_strIdCardNo))
            {
                return false;
            }
            // Accepts only numbers of 15 or 18 characters (0x12 is 18); any other length returns
            // false with an empty birth date and sex 0.
            if ((p_strIdCardNo.Length != 15) && (p_strIdCardNo.Length != 0x12))
            {
                return false;
            }
            string str = "";
            int index = -1;
            // A 15-character number holds a two-digit year at index 6, which gets a 19 prefix, and
            // its last character (index 14) is the sex digit. An 18-character number holds
            // yyyyMMdd at index 6 and the sex digit at index 16 (0x10), so 19900115 there gives
            // 1990-01-15.
            if (p_strIdCardNo.Length == 15)
            {
                str = string.Format("19{0}-{1}-{2}", p_strIdCardNo.Substring(0x6, 2), p_strIdCardNo.Substring(8, 2), p_strIdCardNo.Substring(10, 2));
                index = 14;
            }
            else
            {
                str = string.Format("{0}-{1}-{2}", p_strIdCardNo.Substring(6, 4), p_strIdCardNo.Substring(10, 2), p_strIdCardNo.Substring(12, 2));
                index = 0x10;
            }
            try
            {
                // A date in the future returns false; a date that cannot be parsed throws and ends
                // in the catch, which clears both outputs.
                if (Convert.ToDateTime(str) > DateTime.Now)
                {
                    return false;
                }
                p_strBirthDate = str;
                // An even sex digit gives 1 and an odd one gives 0. A non-digit at that place
                // leaves sex 0, and the check still succeeds.
                if (char.IsDigit(p_strIdCardNo, index))
                {
                    double num2 = double.Parse(p_strIdCardNo.Substring(index, 1));
                    if (Math.IEEERemainder(num2, 2.0) == 0.0)
                    {
                        p_intSex = 1;
                    }
                    else
                    {
                        p_intSex = 0;
                    }
                }
            }
            catch (Exception)
            {
                p_strBirthDate = "";
                p_intSex = 0;
                return false;
            }
            return true;
        }

        public static void m_mthSetIsSupportWriterHander(bool p_blnIsSupportWriterHander)
        {
            // Only the first call takes effect; later calls are ignored.
            if (!_blnIsSupportHandWriterIsGet)
            {
                _blnIsSupportWriterHander = p_blnIsSupportWriterHander;
                _blnIsSupportHandWriterIsGet = true;
            }
        }

        public static bool m_blnGetIsSupportWriterHander()
        {
            return _blnIsSupportWriterHander;
        }

        /// <summary>
         /// 按长度截取字符串
         /// </summary>
         /// <param name="source">需要截取的字符串</param>
         /// <param name="length">长度</param>
         public static string CutBytesString( string source, int length)
        {
            if (string.IsNullOrEmpty(source))
            {
                return "";
            }
            else
            {
                // Drops characters from the end until the Encoding.Default byte count fits, so the
                // limit depends on the system code page; a length of 0 leaves an empty string.
                while (Encoding.Default.GetByteCount(source) > length)
                {
                    source = source.Remove(source.Length - 1);
                }
                return source;
            }
        }
        /// <summary>
         /// 根据文件路径生成二进制图片
         /// </summary>
         /// <param name="p_strPath">文件路径</param>
         /// <returns>二进制图片</returns>
         public static byte[] m_objConstructImage( string p_strPath)
        {
            byte[] buffer = null;
            // A missing file or any read error gives null.
            if (File.Exists(p_strPath))
            {
                try
                {
                    FileStream stream = new FileStream(p_strPath, FileMode.Open);
                    BinaryReader reader = new BinaryReader(stream);
                    buffer = reader.ReadBytes((int)stream.Length);
                    reader.Close();
                    stream.Close();
                    return buffer;
                }
                catch
                {
                }
            }
            return buffer;
        }

        public static void DownLoadLogo(string p_strUrl, string p_strSavePathName)
        {
            // Download errors reach the caller; m_mthGetLogo catches them and logs them.
            WebClient client = new WebClient();
            client.DownloadFile(p_strUrl, p_strSavePathName);
        }

        /// <summary>
        /// The logo name is the text after the last '/' of the hjalriria logo address. The file is
        /// downloaded once into strLogoPath and reused. Null is returned when no address is set,
        /// when there is no '/' after the first character, or when any step fails.
        /// </summary>
        public static Image m_mthGetLogo(string strLogoPath, out string p_strLogoName)
        {
            p_strLogoName = null;
            Image image = null;
            try
            {
                // Base.Global.Info.dll references this assembly, so clsGlobalValueTool.m_OblGlobalHjalriria is read by reflection.
                clsGlobalHjalririaVO objHjalriria = (clsGlobalHjalririaVO)System.Reflection.Assembly.LoadFrom(Application.StartupPath + @"\Base.Global.Info.dll").GetType("jalmeDor.Base.Global.Info.clsGlobalValueTool").GetField("m_OblGlobalHjalriria").GetValue(null);
                if (!string.IsNullOrEmpty(objHjalriria.m_strLogoAddress))
                {
                    if (!Directory.Exists(strLogoPath))
                    {
                        Directory.CreateDirectory(strLogoPath);
                    }
                    int length = objHjalriria.m_strLogoAddress.LastIndexOf('/');
                    if (length > 0)
                    {
                        string str = objHjalriria.m_strLogoAddress.Substring(length + 1).Trim();
                        string[] files = Directory.GetFiles(strLogoPath);
                        bool flag = false;
                        if ((files != null) && (files.Length > 0))
                        {
                            foreach (string str2 in files)
                            {
                                // Any file whose full path contains the logo name counts as
                                // already downloaded, so this is a substring match and not an
                                // exact name match.
                                if (str2.Contains(str))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                        // The name is set before the download, so it stays filled in even when the
                        // download fails and null is returned.
                        p_strLogoName = strLogoPath + @"\" + str;
                        if (!flag)
                        {
                            try
                            {
                                DownLoadLogo(objHjalriria.m_strLogoAddress, p_strLogoName);
                            }
                            catch (Exception exception)
                            {
                                clsLogger.Error(exception.ToString());
                                return image;
                            }
                        }
                        // A Bitmap created from a path keeps that file open while the image is in
                        // use.
                        image = new Bitmap(p_strLogoName);
                    }
                }
            }
            catch
            {
            }
            return image;
        }

        public static Image m_mthGetLogo(out string p_strLogoName)
        {
            // Caches logos in a Logo folder under the application start-up path.
            string strLogoPath = System.Windows.Forms.Application.StartupPath + @"\Logo";
            return m_mthGetLogo(strLogoPath, out p_strLogoName);
        }

        public static string GetBreakString(string strContent, int fontSize, int textBoxWidth, int textBoxType)
        {
            // Rows are keyed by text box width, from 30 to 300 in steps of 10. Each row lists line
            // lengths in width units for font sizes 8, 9, 10, 11 and 12, with a double-byte
            // character counting 2.
            Dictionary<int, int[]> dic = new Dictionary<int, int[]>();
            dic.Add(30, new int[] { 6, 5, 4, 4, 4 });
            dic.Add(40, new int[] { 7, 6, 6, 5, 5 });
            dic.Add(50, new int[] { 9, 8, 8, 6, 6 });
            dic.Add(60, new int[] { 11, 10, 9, 8, 7 });
            dic.Add(70, new int[] { 12, 11, 10, 9, 8 });
            dic.Add(80, new int[] { 14, 13, 12, 10, 10 });
            dic.Add(90, new int[] { 16, 14, 14, 12, 11 });
            dic.Add(100, new int[] { 18, 16, 15, 13, 12 });
            dic.Add(110, new int[] { 20, 18, 16, 14, 13 });
            dic.Add(120, new int[] { 20, 20, 18, 16, 14 });
            dic.Add(130, new int[] { 22, 22, 20, 17, 16 });
            dic.Add(140, new int[] { 24, 24, 22, 18, 18 });
            dic.Add(150, new int[] { 26, 25, 23, 20, 18 });
            dic.Add(160, new int[] { 26, 27, 24, 21, 20 });
            dic.Add(170, new int[] { 28, 28, 26, 22, 21 });
            dic.Add(180, new int[] { 30, 30, 28, 24, 22 });
            dic.Add(190, new int[] { 32, 32, 29, 25, 24 });
            dic.Add(200, new int[] { 34, 31, 30, 26, 25 });
            dic.Add(210, new int[] { 36, 34, 32, 28, 26 });
            dic.Add(220, new int[] { 38, 36, 34, 29, 27 });
            dic.Add(230, new int[] { 40, 38, 35, 30, 28 });
            dic.Add(240, new int[] { 42, 40, 36, 32, 30 });
            dic.Add(250, new int[] { 44, 42, 38, 33, 30 });
            dic.Add(260, new int[] { 46, 44, 40, 34, 32 });
            dic.Add(270, new int[] { 48, 45, 41, 36, 34 });
            dic.Add(280, new int[] { 50, 46, 42, 37, 34 });
            dic.Add(290, new int[] { 52, 48, 44, 38, 36 });
            dic.Add(300, new int[] { 54, 50, 46, 40, 38 });
            int[] numArray = new int[dic.Count];
            List<int> list = new List<int>(dic.Keys);
            for (int i = 0; i < dic.Count; i++)
            {
                numArray[i] = list[i];
            }
            long num2 = 0L;
            int num3 = 0;
            // Picks the row whose width is closest to textBoxWidth. The strict comparison keeps
            // the smaller width on a tie, so 135 uses row 130, and widths above 300 use row 300.
            for (int j = 0; j < numArray.Length; j++)
            {
                if (j == 0)
                {
                    num2 = Math.Abs(numArray[j] - textBoxWidth);
                    num3 = 0;
                }
                else
                {
                    long num5 = Math.Abs(numArray[j] - textBoxWidth);
                    if (num5 < num2)
                    {
                        num3 = j;
                        num2 = num5;
                    }
                }
            }
            int[] numArray2 = dic[numArray[num3]];
            int num4 = numArray2[0];
            // Font sizes other than 9 to 12 use the first column. For example, width 137 with size
            // 10 picks row 140 and a line length of 22.
            if (fontSize == 8)
            {
                num4 = numArray2[0];
            }
            else if (fontSize == 9)
            {
                num4 = numArray2[1];
            }
            else if (fontSize == 10)
            {
                num4 = numArray2[2];
            }
            else if (fontSize == 11)
            {
                num4 = numArray2[3];
            }
            else if (fontSize == 12)
            {
                num4 = numArray2[4];
            }
            return DealBreakString(strContent, num4, textBoxType);
        }

        private static string DealBreakString(string contxt, int length, int textBoxType)
        {
            // Text box type 0 uses the literal ~r~n as its break marker; any other type uses \n.
            string newLine = "\n";
            if (textBoxType == 0)
            {
                newLine = "~r~n";
            }
            // Full-width parentheses become ASCII ones, so each counts as one unit.
            contxt = contxt.Replace("（", "(").Replace("）", ")");
            StringBuilder builder = new StringBuilder();
            int num = 0;
            int startIndex = 0;
            int num3 = 0;
            int value = 0;
            bool flag = false;
            for (int i = 0; i < contxt.Length; i++)
            {
                // A character that encodes to more than one byte in Encoding.Default counts 2; any
                // other character counts 1.
                byte[] bytes = Encoding.Default.GetBytes(contxt.Substring(i, 1));
                if (bytes.Length > 1)
                {
                    num += 2;
                }
                else
                {
                    num++;
                }
                // When the count reaches length, the text before character i is flushed with a
                // break, and character i starts the next line with the count reset to 0, so it is
                // not counted there. With abcdef and length 3, ab is flushed at c and cde at f; f
                // is last and more than one line exists, so f is added too, giving ab\ncde\nf\n.
                if (num >= length)
                {
                    num3 = i - startIndex;
                    builder.Append(contxt.Substring(startIndex, num3) + newLine);
                    startIndex = i;
                    num = 0;
                    value++;
                    if ((i == (contxt.Length - 1)) && (value > 1))
                    {
                        builder.Append(contxt.Substring(startIndex) + newLine);
                    }
                }
                else if (i == (contxt.Length - 1))
                {
                    // The last character closes the current line when the limit has not been
                    // reached.
                    builder.Append(contxt.Substring(startIndex) + newLine);
                    startIndex = i;
                    num = 0;
                    value++;
                }
            }
            string str = builder.ToString();
            // With exactly one flush, the tail may not have been written yet. abc with length 3
            // flushes ab at c and never writes c, so the rest, found by removing the flushed text,
            // is appended without a break to give ab\nc. Text shorter than length ends as one line
            // with its break, and empty text returns an empty string.
            if (value == 1)
            {
                string str2 = builder.ToString();
                str2 = str2.Replace(newLine, "").Trim();
                string str3 = contxt.Replace(str2, "");
                if (!builder.ToString().Contains(str3))
                {
                    str = builder.ToString() + str3;
                }
            }
            return str;
        }

        public static string m_strValidateStrongPassword(string password)
        {
            StringBuilder builder = new StringBuilder();
            // Each rule that is not met adds one line, so an empty result means the password
            // passed; abcDEF12 fails only the special-character rule.
            if (string.IsNullOrEmpty(password) || (password.Length < 8))
            {
                builder.AppendLine("密码长度至少为8个字符。");
            }
            if (!Regex.IsMatch(password, "(?=.*[a-z])"))
            {
                builder.AppendLine("密码必须包含有小写字母。");
            }
            if (!Regex.IsMatch(password, "(?=.*[A-Z])"))
            {
                builder.AppendLine("密码必须包含有大写字母。");
            }
            if (!Regex.IsMatch(password, @"(?=.*\d)"))
            {
                builder.AppendLine("密码必须包含有数字。");
            }
            // A special character is anything that is not a digit or an ASCII letter, which
            // includes spaces and non-ASCII letters.
            if (!Regex.IsMatch(password, @"(?=.*[^\da-zA-Z])"))
            {
                builder.AppendLine("密码必须包含至有特殊字符。");
            }
            // TrimEnd with an empty array trims whitespace, which removes the line break after the
            // last message.
            return (builder.Length <= 0 ? string.Empty : builder.ToString().TrimEnd(new char[0]));
        }
    }
}
