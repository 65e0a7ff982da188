using System;
using System.Data;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 麻醉字典维护的公用SQL执行: 带参数执行更新语句, 取本院下一个数字主键(max+1, 左补零)
    /// </summary>
    internal static class clsAnaDictSqlHelper
    {
        /// <summary>
        /// 执行带参数的更新语句, 返回影响行数, 出错返回-1
        /// </summary>
        internal static long s_lngExecute(string p_strSql, params object[] p_objValues)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(p_strSql, out lngAffected, p_objValues);
            return lngRes > 0 ? lngAffected : lngRes;
        }

        /// <summary>
        /// 取本院下一个主键: 列中数字的最大值+1, 左补零到p_intLen位
        /// </summary>
        internal static string s_strGetNextID(string p_strTable, string p_strColumn, int p_intLen, string p_strHospitlid_chr)
        {
            string strSql = "select nvl(max(to_number(" + p_strColumn + ")),0) + 1 as nextid from " + p_strTable
                + " where hjalririaid_chr = ?";
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql, out dtbValue, p_strHospitlid_chr);
            long lngNext = 1;
            if (lngRes > 0 && dtbValue != null && dtbValue.Rows.Count > 0 && dtbValue.Rows[0][0] != DBNull.Value)
            {
                lngNext = Convert.ToInt64(dtbValue.Rows[0][0]);
            }
            return lngNext.ToString().PadLeft(p_intLen, '0');
        }
    }
}
