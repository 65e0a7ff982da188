/*
 * Returns the DescriptionAttribute text of the enum field whose name matches a string, as an
 * extension method on Type.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace jalmeDor.Ins.ZENVIVAN.Gui.EnumObj
{
    public static class EnumDes
    {

        public static String GetEnumDesc(this Type e, string value)
        {

            FieldInfo[] fields = e.GetFields();

            // Starts at index 1, so the first field that GetFields returns is never compared.
            for (int i = 1; i < fields.Length; i++)
            {
                if (Enum.Parse(e, fields[i].Name).ToString() == value)
                {

                    DescriptionAttribute[] EnumAttributes = (DescriptionAttribute[])fields[i].GetCustomAttributes(typeof(DescriptionAttribute), false);

                    if (EnumAttributes.Length > 0)
                    {
                        return EnumAttributes[0].Description;
                    }

                }
            }
            // Reached when no field matches, or when the matching field has no description.
            return "";
        }

    }
}
