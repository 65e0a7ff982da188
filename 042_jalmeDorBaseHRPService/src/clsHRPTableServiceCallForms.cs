using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.HRPService;

namespace jalmeDor
{
    /// <summary>
    /// clsHRPTableService的方法, 以调用者所用的另一种形式(ref与out互换)
    /// 调用者有的以out、有的以ref传同一个参数; C#不能只以ref/out区分重载, 故另一种形式在此为扩展方法,
    /// 位于命名空间jalmeDor, jalmeDor.*下的调用者都可找到
    /// </summary>
    public static class clsHRPTableServiceCallForms
    {
        public static void CreateDatabaseParameter(this clsHRPTableService p_objSvc, int intParameterNum, ref IDataParameter[] objDPArr)
        {
            p_objSvc.CreateDatabaseParameter(intParameterNum, out objDPArr);
        }

        public static long lngGetDataTableWithParameters(this clsHRPTableService p_objSvc, string strSQLCommand, out DataTable dtResult, params IDataParameter[] Params)
        {
            dtResult = null;
            return p_objSvc.lngGetDataTableWithParameters(strSQLCommand, ref dtResult, Params);
        }

        public static long lngGetDataTableWithoutParameters(this clsHRPTableService p_objSvc, string strSQLCommand, out DataTable dtResult)
        {
            dtResult = null;
            return p_objSvc.lngGetDataTableWithoutParameters(strSQLCommand, ref dtResult);
        }

        public static long DoGetDataTable(this clsHRPTableService p_objSvc, string strSQLCommand, out DataTable dtResult)
        {
            dtResult = null;
            return p_objSvc.DoGetDataTable(strSQLCommand, ref dtResult);
        }

        public static long lngExecuteParameterSQL(this clsHRPTableService p_objSvc, string strSQLCommand, out long lngRecordsAffected, params IDataParameter[] Params)
        {
            lngRecordsAffected = 0;
            return p_objSvc.lngExecuteParameterSQL(strSQLCommand, ref lngRecordsAffected, Params);
        }

        public static long m_lngSaveArrayWithParametersWithAffected(this clsHRPTableService p_objSvc, string strSQL, object[][] p_arlValues, out long lngRecordsAffected, params DbType[] DbTypes)
        {
            lngRecordsAffected = 0;
            return p_objSvc.m_lngSaveArrayWithParametersWithAffected(strSQL, p_arlValues, ref lngRecordsAffected, DbTypes);
        }

        public static long m_lngQuerySegmentationData(this clsHRPTableService p_objSvc, string p_strOriginalSql, List<string> p_lstTableName, DateTime p_dtmStartDate, DateTime p_dtmEndDate, IDataParameter[] p_objParamArr, out DataTable p_dtbResult, bool p_blnIsAll, string p_strHjalririaID)
        {
            p_dtbResult = null;
            return p_objSvc.m_lngQuerySegmentationData(p_strOriginalSql, p_lstTableName, p_dtmStartDate, p_dtmEndDate, p_objParamArr, ref p_dtbResult, p_blnIsAll, p_strHjalririaID);
        }

        public static long m_lngDataOpzimizationQuery(this clsHRPTableService p_objSvc, string p_strSql, out DataTable p_dtbResult,
            IDataParameter[] p_objParamArr, string p_strHjalririaID, int p_intStartYear = 0, int p_intEndYear = 0, bool p_blnIsQueryAll = false)
        {
            p_dtbResult = null;
            return p_objSvc.m_lngDataOpzimizationQuery(p_strSql, ref p_dtbResult, p_objParamArr, p_strHjalririaID, p_intStartYear, p_intEndYear, p_blnIsQueryAll);
        }

        public static long m_lngGetSequences(this clsHRPTableService p_objSvc, string p_strSeqName, ref long p_lngSeqNumber)
        {
            return p_objSvc.m_lngGetSequences(p_strSeqName, out p_lngSeqNumber);
        }

        public static long m_lngGetSequences(this clsHRPTableService p_objSvc, string p_strName, int p_intNum, ref long[] p_lngReturn)
        {
            return p_objSvc.m_lngGetSequences(p_strName, p_intNum, out p_lngReturn);
        }

        public static long m_lngGenerateNewID(this clsHRPTableService p_objSvc, string p_strTableName, string p_strColumnName, ref string p_strNewID)
        {
            return p_objSvc.m_lngGenerateNewID(p_strTableName, p_strColumnName, out p_strNewID);
        }

        public static long lngGenerateID(this clsHRPTableService p_objSvc, int intIDLength, string strIDField, string strIDTable, ref string strIDResult)
        {
            return p_objSvc.lngGenerateID(intIDLength, strIDField, strIDTable, out strIDResult);
        }
    }
}
