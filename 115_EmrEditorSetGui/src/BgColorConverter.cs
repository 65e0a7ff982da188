/*
 * Converts an integer group number into a background brush for data binding. A value of 1 gives
 * one of two tints, chosen by whether the converter parameter is the string "2". A value of 0, or
 * any other integer, gives white. Only one-way conversion is supported.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace Emr.EditorSet.Gui
{
    public class BgColorConverter: IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The direct unboxing cast means value must be a boxed int; a null or any other type
            // throws here instead of falling back to white.
            int intValue = (int)value;
            string para = parameter as string;

            SolidColorBrush objColor = new SolidColorBrush(Colors.White);

            switch (intValue)
            {
                // Group 0 keeps the white brush created above, the same as any value the switch
                // does not list.
                case 0:
                    
                    break;
                case 1:
                    // The parameter lets two bindings give the same group different tints; any
                    // parameter other than "2", including null, gets the second tint.
                    if (para == "2")
                    {
                        objColor = new SolidColorBrush(Color.FromRgb(255, 228, 181));
                    }
                    else
                    {
                        objColor = new SolidColorBrush(Color.FromRgb(225, 235, 240));
                    }
                    break;

            }

            return objColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // ConvertBack is not supported for a OneWay binding.
            throw new NotSupportedException();
        }

        #endregion
    }
}
