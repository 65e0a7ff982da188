/*
 * Shows a status code as a display label in WPF bindings, one way only: 0, 1, 2 and -1 each get
 * their own label and any other value gets a fallback label.
 */
using System;
using System.Windows.Data;

namespace Emr.Editor
{
    [ValueConversion(typeof(Int16), typeof(String))]
    public class clsStatusConverter : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed Int16; a boxed Int32 or null throws when unboxed here.
            switch ((Int16)value)
            {
                case 0:
                    return "待审";
                case 1:
                    return "通过";
                case 2:
                    return "未通过";
                case -1:
                    return "停用";
                default:
                    return "未知";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Throws, so this converter only works in OneWay or OneTime bindings.
            throw new NotSupportedException();
        }

        #endregion
    }
}
