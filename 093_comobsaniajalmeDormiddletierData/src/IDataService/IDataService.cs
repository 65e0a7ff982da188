using System;
using System.Data;

namespace com.obsania.IDataService
{
	/// <summary>
	/// 数据访问服务接口
	/// clsHRPTableService reaches the database through it and picks the implementation by the
	/// database selector: clsDataService_Oracle, clsDataService_SQLServer, clsDataService_ODBC or
	/// clsDataService_DB2. Every method returns a status code (1 on success).
	/// </summary>
	public interface IDataService
	{
		long lngGetDataTable(string strSQL,string strDSN,bool blnReadOnly,ref DataTable dtlData);
		long lngExecuteSQL(string strSQL,string strDSN, ref long lngRecordsAffected);
		long lngGetDataTableWithParameters(string strSQL, string strDSN,bool blnReadOnly,ref DataTable dtlData,params IDataParameter[] Params);
		long lngExecuteParameterSQL(string strSQL,string strDSN,ref long lngRecordsAffected,params IDataParameter[] Params);
		long lngExecuteParameterProc(string strSQL, string strDSN, params IDataParameter[] Params);
		long lngExecuteProc(string strDSN, string strProcName, IDataParameter[] arrParams);
		long m_lngGetDataTableFromProc(string strDSN, string strProcName, ref DataTable dtlData);
		long m_lngSaveArrayWithParameters(string strSQL, string strDSN,object[][] p_arlValues, params DbType[] DbTypes);
		long m_lngSaveArrayWithParameters(string strSQL, string strDSN,object[][] p_arlValues,ref long lngRecordsAffected, params DbType[] DbTypes);
	}
}
