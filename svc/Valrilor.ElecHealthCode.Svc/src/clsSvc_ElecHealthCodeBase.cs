using System;
using System.Data;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Valrilor.ElecHealthCode.Svc
{
    /// <summary>
    /// 电子健康卡中间件公共查询/执行
    /// </summary>
    public class clsSvc_ElecHealthCodeBase : clsMiddleTierBase
    {
        /// <summary>
        /// 执行带参数的查询
        /// </summary>
        protected long m_lngQuery(string p_strSQL, out DataTable p_dtbResult, params object[] p_objParamArr)
        {
            return clsParameterSqlTool.s_lngQuery(p_strSQL, out p_dtbResult, p_objParamArr);
        }

        /// <summary>
        /// 执行带参数的增删改，返回值 &gt;0 成功
        /// </summary>
        protected long m_lngExecute(string p_strSQL, params object[] p_objParamArr)
        {
            return clsParameterSqlTool.s_lngExecute(p_strSQL, p_objParamArr);
        }

        protected static string m_strValue(DataRow p_dr, string p_strColumn)
        {
            if (p_dr.Table.Columns.Contains(p_strColumn) && !(p_dr[p_strColumn] is DBNull))
            {
                return p_dr[p_strColumn].ToString();
            }
            return null;
        }
    }
}
