/*
 * Turns a stored relation number into the same display names that ListRel pairs with 0 and 1, for
 * one-way display bindings.
 */
using System;
using System.Windows.Data;

namespace Emr.EditorSet.Gui
{
    public class RelConverter :IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;
            // Any number other than 0 or 1 falls through both tests and shows an empty string. For
            // example, 2 gives "".
            int s = System.Convert.ToInt32(value);
            string name = "";
            if (s == 0)
            {
                name = "先B后A";
            }
            if (s == 1)
            {
                name = "互相依存";
            }
            return name;
            
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only display from number to name is supported, so a binding must not write a name
            // back.
            throw new NotSupportedException();
        }

        #endregion
    }
}
