/*
 * Runs a reprinted-invoice report query that the caller supplies as SQL text. The list values are
 * bound to its positional placeholders in order, and the rows come back in p_dtSource.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt
{
	/// <summary>
	/// 发票重打报表
	/// </summary>
	[Transaction(TransactionOption.Supported)]    
	[ObjectPooling(true)]
	public class clsInvoiceReprintReportSvc: clsMiddleTierBase
	{
        /// <summary>
        /// 获取发票重打数据源
        /// </summary>
        /// <param name="p_dtSource">发票重打数据源</param>
        /// <param name="p_strQuerySql">查询语句</param>
        /// <param name="p_arryValues">查询参数</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetData(out DataTable p_dtSource, string p_strQuerySql, List<string> p_arryValues)
        {
            long lngRes = 0;
            p_dtSource = new DataTable();
            try
            {
                clsHRPTableService objHRPTabelSvc = new clsHRPTableService();
                IDataParameter[] prmParms = null;
                // One parameter is created per list value, so the number of ? in the SQL must
                // equal the list count. A null list throws here, is logged, and the method returns
                // 0 with an empty table.
                objHRPTabelSvc.CreateDatabaseParameter(p_arryValues.Count, out prmParms);
                for (int i = 0; i < p_arryValues.Count; i++)
                {
                    prmParms[i].Value = p_arryValues[i];
                }
                lngRes = objHRPTabelSvc.lngGetDataTableWithParameters(p_strQuerySql, ref p_dtSource, prmParms);
            }
            catch (Exception e)
            {
                clsLogText log = new clsLogText();
                bool blnResult = log.LogError(e);
            }
            return lngRes;
        }
	}
}
