/*
 * Turns a cross-department application status code into display text for WPF bindings, one way
 * only. Only the converter parameter "1" produces text. A null value, a null or other parameter,
 * or a code outside 0 to 3 each give an empty string.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;
using EmrControl;
using jalmeDor.Emr.ValueObject;

namespace Emr.Editor
{
    public class BgCrossDeptStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //parameter:1理解为状态标题 
            string strparam = parameter as string;
            if (value == null) return "";
            string strStatus = value.ToString();
            string strResult = string.Empty;
            if (strparam == null) return strResult;
            if (strparam == "1")//1理解为状态标题 
            {
                // The value is matched by its ToString text, so an int 2 and a string "2" both
                // yield 同意.
                switch (strStatus)
                {
                    case "0":
                        strResult = "作废";
                        break;
                    case "1":
                        strResult = "申请中";
                        break;
                    case "2":
                        strResult = "同意";
                        break;
                    case "3":
                        strResult = "驳回";
                        break;
                }
            }
            return strResult;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The converter is display-only, so the binding must be one-way; any write back
            // throws.
            throw new NotSupportedException();
        }
    }
}
