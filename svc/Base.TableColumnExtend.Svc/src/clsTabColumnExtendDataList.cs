using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Base.TableColumnExtend.Svc
{
    /// <summary>
    /// 字段扩展的值 (t_bse_tabcolumnextendvalue): 某来源表各记录的扩展字段值(每个扩展字段一列, 列名即扩展字段名), 按记录主键查询与删除
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsTabColumnExtendDataList : clsMiddleTierBase
    {
        /// <summary>
        /// 来源表有扩展值的记录: 列 table_primarykey_value_chr 及各扩展字段; p_strSearchKey 非空时只取主键或某扩展值含它的记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetTabColumnExtendValueDataList(string p_strHjalririaID, string p_strTableBelong, List<string> p_lstTabColumnExtend, string p_strSearchKey, out DataTable p_dtbTabColumnExtendValueDataList)
        {
            List<object> lstValues = new List<object>();
            string strSql = s_strPivot(p_lstTabColumnExtend, lstValues) + " where t.hjalririaid_chr = ? and t.table_belong_chr = ? and t.status_int = 1 group by t.table_primarykey_value_chr";
            lstValues.Add(p_strHjalririaID);
            lstValues.Add(p_strTableBelong);
            if (!string.IsNullOrEmpty(p_strSearchKey))
            {
                strSql += " having t.table_primarykey_value_chr like ? or max(case when t.column_extend_value_chr like ? then 1 else 0 end) = 1";
                lstValues.Add("%" + p_strSearchKey + "%");
                lstValues.Add("%" + p_strSearchKey + "%");
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " order by t.table_primarykey_value_chr", out p_dtbTabColumnExtendValueDataList, lstValues.ToArray());
        }

        /// <summary>
        /// 一条记录(主键)的扩展字段值, 一行(没有值时无行)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryTabColumnExtendValue(string p_strHjalririaID, string p_strTableBelong, List<string> p_lstTabColumnExtend, string p_strPrimaryKey, out DataTable p_dtbTabColumnExtendValue)
        {
            List<object> lstValues = new List<object>();
            string strSql = s_strPivot(p_lstTabColumnExtend, lstValues)
                + " where t.hjalririaid_chr = ? and t.table_belong_chr = ? and t.table_primarykey_value_chr = ? and t.status_int = 1 group by t.table_primarykey_value_chr";
            lstValues.Add(p_strHjalririaID);
            lstValues.Add(p_strTableBelong);
            lstValues.Add(p_strPrimaryKey);
            return clsParameterSqlTool.s_lngQuery(strSql, out p_dtbTabColumnExtendValue, lstValues.ToArray());
        }

        /// <summary>
        /// 删除(停用)这些记录的扩展值, 记下修改人
        /// </summary>
        [AutoComplete]
        public long m_mthDeleteTabColumnExtendValue(string p_strHjalririaID, string p_strTableBelong, List<string> p_lstPrimaryKey, string p_strEmpID)
        {
            long lngRes = 1;
            foreach (string strKey in p_lstPrimaryKey)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_bse_tabcolumnextendvalue set status_int = 0, modifierid_chr = ?, modifytime_dat = sysdate
 where hjalririaid_chr = ? and table_belong_chr = ? and table_primarykey_value_chr = ? and status_int = 1", p_strEmpID, p_strHjalririaID, p_strTableBelong, strKey);
                if (lngRes <= 0)
                {
                    break;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 主键列及每个扩展字段一列(以扩展字段名为列名)的 select ... from 部分; 字段名作参数加入 p_lstValues
        /// </summary>
        private static string s_strPivot(List<string> p_lstTabColumnExtend, List<object> p_lstValues)
        {
            string strSql = "select t.table_primarykey_value_chr";
            foreach (string strName in p_lstTabColumnExtend ?? new List<string>())
            {
                strSql += ", max(case when t.column_extend_name_chr = ? then t.column_extend_value_chr end) as \"" + strName.Replace("\"", "\"\"") + "\"";
                p_lstValues.Add(strName);
            }
            return strSql + " from t_bse_tabcolumnextendvalue t";
        }
    }
}
