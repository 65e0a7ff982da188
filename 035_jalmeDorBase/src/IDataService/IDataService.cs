/*
 * Defines the data-access contract that clsDataService_DB2 implements. Every call takes SQL text
 * or a procedure name together with a connection string and returns a long status. Result data
 * comes back through ref parameters rather than the return value.
 */
using System;
using System.Data;

namespace jalmeDor.Base.IDataService
{
	public interface IDataService
	{
		long lngGetDataSet(string strSQL,string strDSN,bool blnReadOnly,ref DataSet dstData);
		long lngGetDataReader(string strSQL,string strDSN,ref IDataReader drdData);
		long lngGetDataTable(string strSQL,string strDSN,bool blnReadOnly,ref DataTable dtlData);
		/// <summary>
		/// strData receives the rows as one XML string, and rows receives how many rows it holds.
		/// </summary>
		long lngGetXMLDataTable(string strSQL,string strDSN, ref string strData,ref int rows);
		long lngExecuteSQL(string strSQL,string strDSN, ref long lngRecordsAffected);
		long lngReturnDataSetForUpdate(string strDSN,ref DataSet dstData);
		/// <summary>
		/// Params is a params array, so callers may list parameters inline or pass none at all.
		/// </summary>
		long lngGetDataTableWithParameters(string strSQL, string strDSN,bool blnReadOnly,ref DataTable dtlData,params IDataParameter[] Params);		
		long lngExecuteParameterSQL(string strSQL,string strDSN,ref long lngRecordsAffected,params IDataParameter[] Params);
		long lngExecuteParameterProc(string strSQL, string strDSN, params IDataParameter[] Params);
		long lngExecuteProc(string strDSN, string strProcName, IDataParameter[] arrParams);
		long m_lngGetDataTableFromProc(string strDSN, string strProcName, ref DataTable dtlData);
		/// <summary>
		/// Each save method has two overloads, one of which also passes back the affected-row
		/// count; the Ext forms take Enum type codes in place of DbType.
		/// </summary>
		long m_lngSaveArrayWithParameters(string strSQL, string strDSN,object[][] p_arlValues, params DbType[] DbTypes);
		long m_lngSaveArrayWithParameters(string strSQL, string strDSN,object[][] p_arlValues,ref long lngRecordsAffected, params DbType[] DbTypes);
		long m_lngSaveArrayWithParametersExt(string strSQL, string strDSN, object[][] p_arlValues, params Enum[] DbTypes );
		long m_lngSaveArrayWithParametersExt(string strSQL, string strDSN, object[][] p_arlValues, ref long lngRecordsAffected, params Enum[] DbTypes );
	}
}
