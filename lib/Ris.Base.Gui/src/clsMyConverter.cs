using System;

namespace jalmeDor.Ris.Base.Gui
{
    /// <summary>
    /// 数据库字段值转换: 取自 DataRow 的值为 null 或 DBNull 时给出类型的空值
    /// (字符串为 ""、整数为 0、日期为 DateTime.MinValue), 否则按值转换。
    /// </summary>
    public static class clsMyConverter
    {
        private static bool m_blnIsNull(object p_objValue)
        {
            return p_objValue == null || p_objValue == DBNull.Value;
        }

        public static string ToString(object p_objValue)
        {
            return m_blnIsNull(p_objValue) ? string.Empty : p_objValue.ToString();
        }

        public static int ToInt32(object p_objValue)
        {
            if (m_blnIsNull(p_objValue) || p_objValue.ToString().Trim() == string.Empty)
                return 0;
            return Convert.ToInt32(p_objValue);
        }

        public static DateTime ToDateTime(object p_objValue)
        {
            if (m_blnIsNull(p_objValue) || p_objValue.ToString().Trim() == string.Empty)
                return DateTime.MinValue;
            return Convert.ToDateTime(p_objValue);
        }
    }
}
