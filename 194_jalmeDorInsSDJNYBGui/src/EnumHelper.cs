/*
 * Converts short text codes into DataElmentEnum values through one static lookup. Each code must
 * match exactly, including case, and the method has no other state or dependencies.
 */
using System;
using jalmeDor.Ins.SDJNYB.ValueObject;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public class EnumHelper
    {
        public static DataElmentEnum DataElementEnum(string mss)
        {
            switch (mss)
            {
                case "S":
                    return DataElmentEnum.String;
                case "RS":
                    return DataElmentEnum.RefString;
                case "MS":
                    return DataElmentEnum.MutestString;
                case "D":
                    return DataElmentEnum.Date;
                case "T":
                    return DataElmentEnum.Time;
                case "DT":
                    return DataElmentEnum.DateTime;
                case "Dialog":
                    return DataElmentEnum.Dialog;

            }
            // Any code not listed, including null or a different case such as "s", falls through
            // to String.
            return DataElmentEnum.String;
        }
    }
}
