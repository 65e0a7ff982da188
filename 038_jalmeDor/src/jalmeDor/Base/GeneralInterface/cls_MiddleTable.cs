using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Oracle.DataAccess.Client;

namespace jalmeDor.Base.GeneralInterface
{
    /// <summary>
    /// 中间表方式: 把头部数据集的每一行写入第三方库的中间表。
    /// 中间库的连接串取接口结构第一行的 SERVICEADRESS_CHR, 中间表名取数据集的 TableName, 列名即数据集的列名。
    /// 全部行在一个事务中写入, 成功返回空串, 失败返回原因 (已写的行回滚)。
    /// </summary>
    public class cls_MiddleTable
    {
        private readonly DataTable m_dtbStruct;
        private readonly DataTable m_dtbData;

        public cls_MiddleTable(DataTable dt_Struct, DataTable dt_Head)
        {
            m_dtbStruct = dt_Struct;
            m_dtbData = dt_Head;
        }

        public string m_RunSql()
        {
            if (m_dtbStruct == null || m_dtbStruct.Rows.Count == 0 || !m_dtbStruct.Columns.Contains("SERVICEADRESS_CHR"))
            {
                return "没有中间库的连接配置";
            }
            if (m_dtbData == null || m_dtbData.Rows.Count == 0)
            {
                return string.Empty;
            }
            if (string.IsNullOrEmpty(m_dtbData.TableName))
            {
                return "数据集没有中间表名";
            }

            string strConn = m_dtbStruct.Rows[0]["SERVICEADRESS_CHR"].ToString();
            List<DataColumn> lstCol = m_dtbData.Columns.Cast<DataColumn>().Where(c => c.DataType != typeof(DataTable)).ToList();
            string strSql = "insert into " + m_dtbData.TableName + " (" + string.Join(", ", lstCol.Select(c => c.ColumnName)) + ") values ("
                + string.Join(", ", lstCol.Select((c, i) => ":p" + i)) + ")";

            try
            {
                using (OracleConnection conn = new OracleConnection(strConn))
                {
                    conn.Open();
                    OracleTransaction trans = conn.BeginTransaction();
                    try
                    {
                        foreach (DataRow dr in m_dtbData.Rows)
                        {
                            using (OracleCommand cmd = new OracleCommand(strSql, conn))
                            {
                                for (int i = 0; i < lstCol.Count; i++)
                                {
                                    cmd.Parameters.Add(new OracleParameter("p" + i, dr[lstCol[i]]));
                                }
                                cmd.ExecuteNonQuery();
                            }
                        }
                        trans.Commit();
                    }
                    catch
                    {
                        trans.Rollback();
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return string.Empty;
        }
    }
}
