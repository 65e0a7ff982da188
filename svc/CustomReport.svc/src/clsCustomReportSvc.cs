using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace CustomReport.svc
{
    /// <summary>
    /// 自定义报表的数据服务: 报表文件的 SqlScript 是一张表(每行一个数据表名 TableName 和它的查询 Sql),
    /// 逐行以参数查询, 结果表以 TableName 命名放进一个 DataSet.
    /// </summary>
    [Transaction(TransactionOption.Supported), ObjectPooling(Enabled = true)]
    public class clsCustomReportSvc : clsMiddleTierBase
    {
        /// <summary>
        /// SqlScript 表中数据表名的列
        /// </summary>
        public const string c_strTableNameColumn = "TableName";

        /// <summary>
        /// SqlScript 表中查询语句的列
        /// </summary>
        public const string c_strSqlColumn = "Sql";

        /// <summary>
        /// 取报表数据.
        /// </summary>
        /// <param name="p_dtbSql">SqlScript 表: TableName, Sql; Sql 中的参数以 ? 按顺序占位</param>
        /// <param name="p_dicParameter">数据表名 → 参数数组, 每个参数为 {"DbType": DbType, "Value": 值}; 没有参数时为null</param>
        /// <returns>以 TableName 命名的数据表; 某表查询出错时该表为空表</returns>
        [AutoComplete]
        public DataSet m_GetCustomReportData(DataTable p_dtbSql, Dictionary<string, Dictionary<string, object>[]> p_dicParameter)
        {
            DataSet dsResult = new DataSet();
            if (p_dtbSql == null || !p_dtbSql.Columns.Contains(c_strTableNameColumn) || !p_dtbSql.Columns.Contains(c_strSqlColumn))
            {
                return dsResult;
            }

            foreach (DataRow drSql in p_dtbSql.Rows)
            {
                string strTableName = drSql[c_strTableNameColumn].ToString().Trim();
                string strSql = drSql[c_strSqlColumn].ToString();
                if (strTableName == "" || strSql.Trim() == "" || dsResult.Tables.Contains(strTableName))
                {
                    continue;
                }

                DataTable dtbResult = null;
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                try
                {
                    Dictionary<string, object>[] objParamArr = null;
                    if (p_dicParameter != null && p_dicParameter.ContainsKey(strTableName))
                    {
                        objParamArr = p_dicParameter[strTableName];
                    }

                    if (objParamArr != null && objParamArr.Length > 0)
                    {
                        IDataParameter[] objParams = null;
                        objHRPSvc.CreateDatabaseParameter(objParamArr.Length, out objParams);
                        for (int i = 0; i < objParamArr.Length; i++)
                        {
                            if (objParamArr[i] == null) continue;
                            if (objParamArr[i].ContainsKey("DbType") && objParamArr[i]["DbType"] is DbType)
                            {
                                objParams[i].DbType = (DbType)objParamArr[i]["DbType"];
                            }
                            object objValue = objParamArr[i].ContainsKey("Value") ? objParamArr[i]["Value"] : null;
                            objParams[i].Value = objValue == null ? DBNull.Value : objValue;
                        }
                        objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                    }
                    else
                    {
                        objHRPSvc.lngGetDataTableWithoutParameters(strSql, out dtbResult);
                    }
                }
                catch (Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
                finally
                {
                    objHRPSvc.Dispose();
                }

                if (dtbResult == null)
                {
                    dtbResult = new DataTable();
                }
                // A table already in another DataSet is copied so it can be added here.
                if (dtbResult.DataSet != null)
                {
                    dtbResult = dtbResult.Copy();
                }
                dtbResult.TableName = strTableName;
                dsResult.Tables.Add(dtbResult);
            }
            return dsResult;
        }
    }
}
