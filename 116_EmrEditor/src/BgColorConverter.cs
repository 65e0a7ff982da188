/*
 * Value converters for WPF bindings in the case editor that turn numeric status or type codes into
 * brushes, label text or a lock image. Each single-value converter picks a code table by its
 * ConverterParameter string and matches value.ToString() against it. An unknown code falls through
 * to a default, which is a black brush or an empty string. LimitConverter is a multi-binding that
 * combines a time limit, a unit code and start and finish times into text saying how far over or
 * under the limit a record is. None of the converters supports converting back, so their bindings
 * must be one-way.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Emr.Editor
{
    /// <summary>
    /// 控件背景色--转换器
    /// </summary>
    public class BgColorConverter : IValueConverter
    {
        /// <summary>
        /// Parameter "1" maps case status codes and "2" maps review status codes to brushes. For
        /// example, value 0 with parameter "1" gives the red brush RGB(205, 38, 38). Any other
        /// code, a null value or a missing parameter returns the black brush created first.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string strConvertType = parameter as string;
            SolidColorBrush bgSolidColorBrush = new SolidColorBrush(Colors.Black);

            if (value == null) return bgSolidColorBrush;
            string strValue = value.ToString();

            if (strConvertType == null) return bgSolidColorBrush;

            if (strConvertType == "1")//病例状态转换成颜色 未完成 填写中 完成 提交 新建
            {
                switch (strValue)
                {
                    case "0":
                        bgSolidColorBrush = new SolidColorBrush(Color.FromRgb(205, 38, 38));//未完成
                        break;
                    case "3"://提交 
                    case "9"://新建
                        bgSolidColorBrush = new SolidColorBrush(Colors.Green);
                        break;


                }
            }
            // This is not an else-if, but the parameter can equal only one of the two strings, so
            // at most one table applies.
            if (strConvertType == "2")//病例审核状态转换成颜色 待审 通过 退审
            {
                switch (strValue)
                {
                    case "1"://待审
                        bgSolidColorBrush = new SolidColorBrush(Colors.GreenYellow);
                        break;
                    case "2"://通过
                        bgSolidColorBrush = new SolidColorBrush(Colors.Green);
                        break;
                    case "3":// 退审
                        bgSolidColorBrush = new SolidColorBrush(Color.FromRgb(205, 38, 38));
                        break;
                }
            }

            return bgSolidColorBrush;
        }


        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Always throws, so a two-way binding through this converter fails when the target
            // changes.
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 病例文书类型--转换器
    /// </summary>
    public class myCaseTypeConverter : IValueConverter
    {
        /// <summary>
        /// Maps document type codes 0 to 7 to their Chinese labels when the parameter is "1". Any
        /// other parameter, an unknown code, or a null value or parameter returns an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string strConvertType = parameter as string;


            if (value == null) return "";
            string strValue = value.ToString();

            if (strConvertType == null) return "";

            string strReturnValue = "";
            if (strConvertType == "1")
            {
                switch (strValue)
                {
                    case "0":
                        strReturnValue = "空节点";
                        break;
                    case "1":
                        strReturnValue = "普通文书";
                        break;
                    case "2":
                        strReturnValue = "病程记录";
                        break;
                    case "3":
                        strReturnValue = "会诊记录";
                        break;
                    case "4":
                        strReturnValue = "子病程";
                        break;
                    case "5":
                        strReturnValue = "护理记录";
                        break;
                    case "6":
                        strReturnValue = "病案首页";
                        break;
                    case "7":
                        strReturnValue = "三测表";
                        break;
                }
            }

            return strReturnValue;
        }


        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class LimitConverter : IMultiValueConverter
    {
        /// <summary>
        /// The values must arrive in this order: [0] limit, [1] unit code, [2] start time, [3] unit
        /// name, [4] status, [5] finish time. Only [0] and [2] are null-checked, so [1], [3] and [4]
        /// must be non-null, and [5] too when [4] is "1".
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string strConvertType = parameter as string;

            if (values[0] == null || values[2] == null) return "";

            // Convert.ToInt16 throws for non-numeric text or a limit outside -32768..32767, and
            // the result is widened to int.
            int intTimeLimit = System.Convert.ToInt16(values[0]);             
            string strCaseType = values[1].ToString();             
            // The value is parsed from its string form with the current culture, so an unreadable
            // date throws FormatException.
            DateTime dtmStartTime = System.Convert.ToDateTime(values[2].ToString());
            string strUnitName = values[3].ToString();

            string strStatus = values[4].ToString();
            // Parsed only when the status is "1"; otherwise the finish time is not used.
            DateTime dtmFinishTime = strStatus == "1" ? System.Convert.ToDateTime(values[5].ToString()) : DateTime.MinValue;

            string strShowInfo = string.Empty;
            jalmeDor.Base.Global.Info.clsGetCurrentTime objTimeGetter = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
            // The current time comes from the shared time helper. It is used for open records and
            // for the month and year units.
            DateTime dtmNow = objTimeGetter.m_dtmDateTimeNow();

            TimeSpan tsTimeSpan;
            // A submitted record (status "1") is measured from start to finish; any other status
            // is measured from start to now.
            if (strStatus == "1")
            {
                tsTimeSpan = dtmFinishTime - dtmStartTime;
            }
            else
            {
                tsTimeSpan = dtmNow - dtmStartTime;
            }

            // Checked only after the dates are parsed, so a bad date throws even when the unit
            // code is empty.
            if (string.IsNullOrEmpty(strCaseType))
            {
                return "";
            }
            double dblstartEndLimitTimes = 0;
            // Elapsed time is expressed in the unit the code names: codes ending .1 to .4 read the
            // TimeSpan as seconds, minutes, hours or days. An unrecognised code leaves 0, so the
            // text reports the whole limit as still remaining.
            switch (strCaseType)// "限制类型（0：秒1：分钟2：小时3：天4：月5：年）-->SJDW.0001.0001.1-6
            {
                case "SJDW.0001.0001.1":
                    dblstartEndLimitTimes = tsTimeSpan.TotalSeconds;
                    break;
                case "SJDW.0001.0001.2":
                    dblstartEndLimitTimes = tsTimeSpan.TotalMinutes;
                    break;
                case "SJDW.0001.0001.3":
                    dblstartEndLimitTimes = tsTimeSpan.TotalHours;
                    break;
                case "SJDW.0001.0001.4":
                    dblstartEndLimitTimes = tsTimeSpan.TotalDays;
                    break;
                case "SJDW.0001.0001.5":
                    // Months and years count calendar boundaries between start and now rather than
                    // using the span above, and they ignore the finish time. For example, a start
                    // on 31 Jan and a now of 1 Feb gives 1 month, and a start in Dec with a now in
                    // Jan gives 1 year.
                    dblstartEndLimitTimes = (dtmNow.Year - dtmStartTime.Year) * 12 + (dtmNow.Month - dtmStartTime.Month);
                    break;
                case "SJDW.0001.0001.6":
                    dblstartEndLimitTimes = (dtmNow.Year - dtmStartTime.Year);
                    break;
            }

            // A positive cost means the record is past the limit. Example: limit 24, code .3
            // (hours), started 10 hours ago and not submitted gives 10 - 24 = -14, so the text
            // reads 还有 14 <unit name> 将超时. After 30 hours it reads 已超时 6 <unit name>.
            double dblCost = dblstartEndLimitTimes - intTimeLimit;
            if (dblCost > 0)
            {
                strShowInfo = "已超时 " + Math.Round(dblCost, 1) + " " + strUnitName;
            }
            else
            {
                // Math.Abs after rounding turns the negative remainder into a positive count; a
                // cost of exactly 0 also takes this branch.
                strShowInfo = "还有 " + Math.Abs(Math.Round(dblCost, 1)) + " " + strUnitName + " 将超时";
            }


            return strShowInfo;

        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// 病例锁标记--转换器
    /// </summary>
    public class LockConverter : IMultiValueConverter
    {
        /// <summary>
        /// Returns the lock image when the first value is "1", or when the second is "1" or "2".
        /// Because of short-circuiting, values[1] is read only when values[0] is not "1", and it
        /// must then be non-null. In every other case it returns ShowSelectedIMG of a null array,
        /// which is null. A null first value returns an empty string instead.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            byte[] imgbArr = null;

            if (values[0] == null) return "";
            if (values[0].ToString() == "1" || values[1].ToString() == "1" || values[1].ToString() == "2")
            {
                // Relative pack URI to lock.png, a resource in the Emr.EditorTool assembly. A new
                // BitmapImage is created on each call.
                return new System.Windows.Media.Imaging.BitmapImage(new Uri("/Emr.EditorTool;component/images/lock.png", UriKind.Relative));
            }
            else
            {
                return ShowSelectedIMG(imgbArr);
            }
        }


        /// <summary>
        /// 显示选择图片
        /// </summary>
        /// <param name="img"></param>
        private System.Windows.Media.Imaging.BitmapImage ShowSelectedIMG(byte[] img)
        {
            // Decodes the bytes into a BitmapImage when an array is given; a null array returns
            // null.
            if (img != null)
            {
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream(img))
                {
                    // Rewinds to the start so the decoder reads the whole buffer.
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    System.Windows.Media.Imaging.BitmapImage bmpImage = new System.Windows.Media.Imaging.BitmapImage();
                    bmpImage.BeginInit();
                    bmpImage.StreamSource = stream;
                    bmpImage.EndInit();

                    return bmpImage;
                }

            }
            else
            {
                return null;
            }

        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

    }

    public class BgCaseStatusConverter : IValueConverter
    {
        /// <summary>
        /// Turns codes into label text. Parameter "1" covers case status, "2" review status, "3"
        /// bed status, and "4" an archived tag for codes 1 and 2. Unlike the brush converter,
        /// status 1 under parameter "1" has a label here. A null value, a null or unknown
        /// parameter, or an unknown code gives an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string strConvertType = parameter as string;

            if (value == null) return "";

            string strValue = value.ToString();

            string strShow = string.Empty;
            if (strConvertType == null) return strShow;

            if (strConvertType == "1")//病例状态转换成颜色 未完成 填写中 完成 提交 新建
            {
                switch (strValue)
                {
                    case "0":
                        strShow = "未完成";
                        break;
                    case "1":
                        strShow = "完成";
                        break;
                    case "3":
                        strShow = "提交";
                        break;
                    case "9":
                        strShow = "新建";
                        break;


                }
            }
            else if (strConvertType == "2")
            {
                switch (strValue)
                {
                    case "1":
                        strShow = "待审";
                        break;
                    case "2":
                        strShow = "通过";
                        break;
                    case "3":
                        strShow = "退审";
                        break;
                }
            }
            else if (strConvertType == "3")
            {
                switch (strValue)
                {
                    case "0":
                        strShow = "下床";
                        break;
                    case "1":
                        strShow = "在床";
                        break;
                    case "2":
                        strShow = "预出院";
                        break;
                    case "3":
                        strShow = "实际出院";
                        break;
                    case "4":
                        strShow = "请假";
                        break;
                }
            }
            else if (strConvertType == "4")
            {
                // The archived text carries its own parentheses; any other code gives an empty
                // string.
                switch (strValue)
                {
                    case "1":
                    case "2":
                        strShow = "(已归档)";
                        break;
                }
            }

            return strShow;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
