/*
 * Lenient conversions: a failed date conversion yields 1900-01-01 and a failed integer conversion
 * yields 0, with no exception reaching the caller.
 */
using System;

namespace com.obsania.Utility
{
    public class clsMiscTools
    {
        #region "CONSTRUCTOR"
        public clsMiscTools()
		{
        }
        #endregion
        #region "METHOD"
        public static DateTime ToDateTime(Object objValue)
        {
            try
            {
                // A null argument returns DateTime.MinValue rather than the 1900 fallback.
                return System.Convert.ToDateTime(objValue);
            }
            catch(Exception objErr)
            {
                return System.Convert.ToDateTime("1900-01-01 00:00:00");
            }
        }

        public static int ToInt(Object objValue)
        {
            try
            {
                // A null argument gives 0 without an exception, and fractional values are rounded
                // to even, so 2.5 becomes 2.
                return System.Convert.ToInt32(objValue);
            }
            catch (Exception objErr)
            {
                return 0;
            }
        }
        #endregion
    }
}
