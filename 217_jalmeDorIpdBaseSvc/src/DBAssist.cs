using System;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// 数据库字段值转换 (DBNull 或无法转换的值为 0)
    /// </summary>
    internal static class DBAssist
    {
        public static int ToInt32(object p_objValue)
        {
            int intResult = 0;
            if (p_objValue == null || p_objValue == DBNull.Value)
                return 0;
            int.TryParse(p_objValue.ToString().Trim(), out intResult);
            return intResult;
        }

        public static float ToFloat(object p_objValue)
        {
            float fltResult = 0;
            if (p_objValue == null || p_objValue == DBNull.Value)
                return 0;
            float.TryParse(p_objValue.ToString().Trim(), out fltResult);
            return fltResult;
        }
    }
}
