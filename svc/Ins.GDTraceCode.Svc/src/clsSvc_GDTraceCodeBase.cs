using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GDTraceCode.Svc
{
    /// <summary>
    /// 追溯码中间件公共查询/执行(带参数)
    /// </summary>
    public class clsSvc_GDTraceCodeBase : clsMiddleTierBase
    {
        /// <summary>
        /// 执行带参数的查询
        /// </summary>
        protected long m_lngQuery(string p_strSQL, out DataTable p_dtbResult, params object[] p_objParamArr)
        {
            long lngRes = 0;
            p_dtbResult = null;
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPSvc.CreateDatabaseParameter(p_objParamArr.Length, out objParamArr);
                for (int i = 0; i < p_objParamArr.Length; i++)
                {
                    objParamArr[i].Value = p_objParamArr[i] ?? DBNull.Value;
                }
                DataTable dtbResult = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, objParamArr);
                p_dtbResult = dtbResult;
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 执行带参数的增删改，返回值 &gt;0 成功
        /// </summary>
        protected long m_lngExecute(string p_strSQL, params object[] p_objParamArr)
        {
            long lngRes = 0;
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPSvc.CreateDatabaseParameter(p_objParamArr.Length, out objParamArr);
                for (int i = 0; i < p_objParamArr.Length; i++)
                {
                    objParamArr[i].Value = p_objParamArr[i] ?? DBNull.Value;
                }
                long lngAffected = 0;
                lngRes = objHRPSvc.lngExecuteParameterSQL(p_strSQL, ref lngAffected, objParamArr);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// in 列表的参数占位符 "?, ?, ?"，值追加到 p_lstParam
        /// </summary>
        protected static string m_strInList(List<string> p_lstValue, List<object> p_lstParam)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string strValue in p_lstValue)
            {
                if (sb.Length > 0)
                    sb.Append(", ");
                sb.Append("?");
                p_lstParam.Add(strValue);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 空结果表(列表参数为空时返回)
        /// </summary>
        protected static DataTable m_dtEmpty(params string[] p_strColumns)
        {
            DataTable dt = new DataTable();
            foreach (string strCol in p_strColumns)
                dt.Columns.Add(strCol, typeof(string));
            return dt;
        }

        protected static object m_objValue(DataRow p_dr, string p_strColumn)
        {
            if (p_dr.Table.Columns.Contains(p_strColumn) && !(p_dr[p_strColumn] is DBNull) && p_dr[p_strColumn].ToString().Length > 0)
            {
                return p_dr[p_strColumn];
            }
            return null;
        }

        protected static object m_objDecimal(DataRow p_dr, string p_strColumn)
        {
            object obj = m_objValue(p_dr, p_strColumn);
            decimal dec;
            if (obj != null && decimal.TryParse(obj.ToString(), out dec))
                return dec;
            return null;
        }

        /// <summary>
        /// "yyyy-MM-dd HH:mm:ss" 转日期参数
        /// </summary>
        protected static DateTime m_dtmParse(string p_strTime, DateTime p_dtmDefault)
        {
            DateTime dtm;
            return DateTime.TryParse(p_strTime, out dtm) ? dtm : p_dtmDefault;
        }
    }
}
