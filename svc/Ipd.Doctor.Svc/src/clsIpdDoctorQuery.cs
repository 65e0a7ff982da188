using System;
using System.Data;
using System.Runtime.CompilerServices;

// the ward's order check and execution (svc/Ipd.Nurse.Svc) read orders and patients with this dll's SQL
[assembly: InternalsVisibleTo("Ipd.Nurse.Svc")]

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 本中间层各类共用的取值
    /// </summary>
    internal static class clsIpdDoctorQuery
    {
        /// <summary>
        /// 数值列取 int, 空值为 0
        /// </summary>
        internal static int s_intGet(object p_objValue)
        {
            return (p_objValue == null || p_objValue == DBNull.Value || p_objValue.ToString().Trim() == "") ? 0 : Convert.ToInt32(p_objValue);
        }

        /// <summary>
        /// 文本列取去空格的串, 空值为 ""
        /// </summary>
        internal static string s_str(DataRow dr, string p_strColumn)
        {
            return dr[p_strColumn] == DBNull.Value ? "" : dr[p_strColumn].ToString().Trim();
        }

        /// <summary>
        /// 数值列取 decimal, 空值为 0
        /// </summary>
        internal static decimal s_dml(DataRow dr, string p_strColumn)
        {
            return dr[p_strColumn] == DBNull.Value ? 0 : Convert.ToDecimal(dr[p_strColumn]);
        }

        /// <summary>
        /// n 个参数占位 "?, ?, ..."
        /// </summary>
        internal static string s_strMarks(int p_intCount)
        {
            string[] strMarks = new string[p_intCount];
            for (int i = 0; i < p_intCount; i++)
            {
                strMarks[i] = "?";
            }
            return string.Join(", ", strMarks);
        }
    }
}
