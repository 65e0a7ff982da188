using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Cp.Rpt.Svc
{
    /// <summary>
    /// 临床路径报表取数
    /// 调用者: Cp.Rpt.Gui Inf_clsRptXMLSvc (clsCtl_XMLController, frmShowData, frmCpReportDesigner.m_mthSearchDept)
    /// 查询条件列表 p_Lst 的每一项是一个条件, 以制表符分隔:
    ///   连接词(AND/OR) \t 字段名 \t 字段类型 \t 比较方式 \t 值1 [\t 值2]
    /// (由 clsCtl_XMLController.m_mthAddCustomFormCondotion 生成), 值作为参数传入。
    /// 返回值: 大于0成功, -1失败
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsRptXMLSvc : clsMiddleTierBase
    {
        public clsRptXMLSvc()
            : base()
        {
            this.strObjectName = "clsRptXMLSvc";
        }

        internal static bool m_blnIsIdentifier(string p_strName)
        {
            return !string.IsNullOrEmpty(p_strName) && Regex.IsMatch(p_strName, @"^[A-Za-z_][A-Za-z0-9_$#\.]*$");
        }

        /// <summary>
        /// 把条件列表拼到查询语句之后, 值放入 p_lstValue
        /// </summary>
        internal static string m_strBuildSQL(string p_strSQL, List<string> p_Lst, List<object> p_lstValue)
        {
            string strWhere = null;
            if (p_Lst != null)
            {
                foreach (string strItem in p_Lst)
                {
                    if (string.IsNullOrEmpty(strItem))
                    {
                        continue;
                    }
                    string[] arr = strItem.Split('\t');
                    if (arr.Length < 5 || !m_blnIsIdentifier(arr[1]))
                    {
                        throw new ArgumentException("查询条件格式不正确: " + strItem);
                    }
                    string strClause = m_strClause(arr, p_lstValue);
                    if (strWhere == null)
                    {
                        strWhere = strClause;
                    }
                    else
                    {
                        strWhere = "(" + strWhere + (arr[0].ToUpper() == "OR" ? " or " : " and ") + strClause + ")";
                    }
                }
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from (");
            sb.Append(p_strSQL);
            sb.Append(") t");
            if (strWhere != null)
            {
                sb.Append(" where ");
                sb.Append(strWhere);
            }
            return sb.ToString();
        }

        private static string m_strClause(string[] p_arr, List<object> p_lstValue)
        {
            string strField = "t." + p_arr[1];
            string strType = p_arr[2].ToUpper();
            string strOp = p_arr[3];
            string strValue = p_arr[4];
            switch (strType)
            {
                case "INT":
                case "NUMBER":
                    if (strOp != ">" && strOp != ">=" && strOp != "=" && strOp != "<" && strOp != "<=")
                    {
                        strOp = "=";
                    }
                    p_lstValue.Add(decimal.Parse(strValue, CultureInfo.InvariantCulture));
                    return strField + " " + strOp + " ?";
                case "BOOL":
                    p_lstValue.Add("1");
                    if (strOp == "不是")
                    {
                        return "(" + strField + " is null or cast(" + strField + " as varchar(20)) <> ?)";
                    }
                    return "cast(" + strField + " as varchar(20)) = ?";
                case "DATE":
                case "DATETIME":
                    DateTime dtmStart = DateTime.ParseExact(strValue, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    DateTime dtmEnd = dtmStart;
                    if (strOp == "时间段" && p_arr.Length > 5 && p_arr[5] != "")
                    {
                        dtmEnd = DateTime.ParseExact(p_arr[5], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    }
                    p_lstValue.Add(dtmStart);
                    p_lstValue.Add(dtmEnd.AddDays(1));
                    return "(" + strField + " >= ? and " + strField + " < ?)";
                default:
                    switch (strOp)
                    {
                        case "内容结尾是":
                            p_lstValue.Add("%" + strValue);
                            return strField + " like ?";
                        case "内容开头是":
                            p_lstValue.Add(strValue + "%");
                            return strField + " like ?";
                        case "内容是":
                            p_lstValue.Add(strValue);
                            return strField + " = ?";
                        default:
                            p_lstValue.Add("%" + strValue + "%");
                            return strField + " like ?";
                    }
            }
        }

        private long m_lngQuery(string p_strSQL, List<string> p_Lst, out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = new DataTable();
            clsHRPTableService objHRPServ = null;
            try
            {
                List<object> lstValue = new List<object>();
                string strSQL = m_strBuildSQL(p_strSQL, p_Lst, lstValue);
                objHRPServ = new clsHRPTableService();
                if (lstValue.Count == 0)
                {
                    lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, ref dtResult);
                }
                else
                {
                    IDataParameter[] objParmArr = null;
                    objHRPServ.CreateDatabaseParameter(lstValue.Count, out objParmArr);
                    for (int i = 0; i < lstValue.Count; i++)
                    {
                        objParmArr[i].Value = lstValue[i];
                    }
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtResult, objParmArr);
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 两个查询语句以同一组条件取数, 结果合并为一个表
        /// </summary>
        [AutoComplete]
        public long m_lngGetData(string p_strSQL1, string p_strSQL2, List<string> p_Lst, out DataTable dtResult)
        {
            long lngRes = m_lngQuery(p_strSQL1, p_Lst, out dtResult);
            if (lngRes < 0 || string.IsNullOrEmpty(p_strSQL2))
            {
                return lngRes;
            }
            DataTable dt2;
            lngRes = m_lngQuery(p_strSQL2, p_Lst, out dt2);
            if (lngRes >= 0)
            {
                dtResult.Merge(dt2, false, MissingSchemaAction.Add);
            }
            return lngRes;
        }

        /// <summary>
        /// 按条件列表取报表数据
        /// </summary>
        [AutoComplete]
        public long m_lngGetData(string p_strSQL, List<string> p_Lst, out DataTable dtResult)
        {
            return m_lngQuery(p_strSQL, p_Lst, out dtResult);
        }

        /// <summary>
        /// 执行给出的查询语句(报表字符串、补全列表)
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportString(string p_strSQL, out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = new DataTable();
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(p_strSQL, ref dtResult);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                }
            }
            return lngRes;
        }
    }
}
