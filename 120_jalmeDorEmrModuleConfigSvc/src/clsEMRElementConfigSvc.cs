/*
 * Reads EMR element configuration from the database: table and column lists from the Oracle data
 * dictionary views, main rows of t_emr_element_db_relation with their sub rows from
 * t_emr_element_db_relation_sub, form controls from gui_control, and form-to-case item links. Each
 * query method creates a clsHRPTableService and fills a positional parameter array whose slots
 * follow the order of the ? placeholders. It then runs the SQL into a DataTable, and most of these
 * methods dispose the service in a finally block. The single-row lookups copy the first result row
 * into a clsElementDBRelationVO and then pass that row's seq to
 * m_lngGetElementDBRelationDataDetail. That method runs the sub-row query overload and turns its
 * rows into clsElementDBRelationVO_Sub items through m_lngSetDataToDetailVO. The query methods
 * catch exceptions and write them to clsLogText, so callers get only the long result and whatever
 * out value was set before the failure.
 */
#region 命名空间引用

using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;

#endregion
namespace jalmeDor.Emr.ModuleConfig.Svc
{
    /// <summary>
    /// EMR 元素配置 Service
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsEMRElementConfigSvc : clsMiddleTierBase
    {
        #region 根据数据库用户名获得该库下的表

        /// <summary>
        /// 根据数据库用户名获得该库下的表
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strDBUser">数据库用户名</param>
        /// <param name="p_dtbData">返回表</param>
        /// <returns>0 执行成功; 小于 0 执行失败; 大于 0 人数</returns>
        [AutoComplete]
        public long m_lngGetTableList(string p_strHjalririaID, string p_strDBUser, out DataTable p_dtbData)
        {
            // The out table is cleared before the argument check, so an empty owner returns -1
            // with a null table and no query is run.
            p_dtbData = null;
            if (string.IsNullOrEmpty(p_strDBUser))
            {
                return -1;
            }
            long lngRes = 0;

            try
            {
                // Only tables that have a non-null comment are listed, so a table with no comment
                // does not appear at all. Rows are sorted alphabetically by table name.
                string strSql = @"select t.table_name, t.comments
  from all_tab_comments t
 where t.owner = ?
   and t.comments is not null
 order by t.table_name";
                IDataParameter[] aprmParms = null;
                clsHRPTableService objHRPServ = new clsHRPTableService();
                objHRPServ.CreateDatabaseParameter(1, ref aprmParms);

                // The Oracle dictionary stores unquoted owner names in upper case, so the owner is
                // upper-cased to match; a caller passing "abc" is matched against "ABC".
                aprmParms[0].Value = p_strDBUser.ToUpper();

                // The service's result is passed back to the caller unchanged. The hjalriria ID
                // plays no part in this query.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtbData, aprmParms);
                // The renaming happens only when rows came back. An empty result keeps the
                // dictionary's own column names.
                if (p_dtbData != null && p_dtbData.Rows.Count > 0)
                {
                    // Renaming to NAME and COMMENT gives this table the same shape as the one from
                    // m_lngGetColumnList. The lower-case lookup still finds an upper-case column
                    // because the DataColumnCollection indexer falls back to a case-insensitive
                    // match.
                    p_dtbData.Columns["table_name"].ColumnName = "NAME";
                    p_dtbData.Columns["comments"].ColumnName = "COMMENT";
                }
            }
            catch (Exception objEx)
            {
                // After an exception the method returns lngRes as it stood at that point. This is
                // still 0 if the query call itself threw, and p_dtbData may then be null.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, true);
            }
            return lngRes;
        }

        #endregion

        #region 根据数据表得到该表的字段

        /// <summary>
        /// 根据数据表得到该表的字段
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strDBUser">数据库用户名</param>
        /// <param name="p_strTableName">表名</param>
        /// <param name="p_dtbData">返回表</param>
        /// <returns>0 执行成功; 小于 0 执行失败; 大于 0 人数</returns>
        [AutoComplete]
        public long m_lngGetColumnList(string p_strHjalririaID, string p_strDBUser, string p_strTableName, out DataTable p_dtbData)
        {
            p_dtbData = null;
            // Both the owner and the table name are required. If either is null or empty, the
            // method returns -1 before any query runs.
            if (string.IsNullOrEmpty(p_strDBUser) || string.IsNullOrEmpty(p_strTableName))
            {
                return -1;
            }
            long lngRes = 0;
            try
            {
                // Unlike the table list, there is no filter on null comments here, so every column
                // of the table is returned. Rows are sorted alphabetically by column name, not by
                // the column's position in the table.
                string strSql = @"select t.column_name,t.comments
  from all_col_comments t
 where t.owner = ?
   and t.table_name = ?
 order by t.column_name";
                IDataParameter[] aprmParms = null;
                clsHRPTableService objHRPServ = new clsHRPTableService();
                objHRPServ.CreateDatabaseParameter(2, ref aprmParms);

                aprmParms[0].Value = p_strDBUser.ToUpper();
                // The table name is upper-cased for the same reason as the owner: unquoted names
                // in the dictionary are stored in upper case.
                aprmParms[1].Value = p_strTableName.ToUpper();

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtbData, aprmParms);
                if (p_dtbData != null && p_dtbData.Rows.Count > 0)
                {
                    // Same renaming as in m_lngGetTableList, so callers can read NAME and COMMENT
                    // from either list.
                    p_dtbData.Columns["column_name"].ColumnName = "NAME";
                    p_dtbData.Columns["comments"].ColumnName = "COMMENT";
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(objEx, true);
            }
            return lngRes;
        }
        #endregion

        #region 得到数据节点Table和OPRA Class Name的关系

        /// <summary>
        /// 得到数据节点Table和OPRA Class Name的关系
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbValue">返回数据表</param>
        /// <returns>0 执行成功; 小于 0 执行失败; 大于 0 人数</returns>
        [AutoComplete]
        public long m_lngGetElementDBRelationData(string p_strHjalririaID, out DataTable p_dtbValue)
        {            
            // This overload lists every main relation row for the hjalriria, ordered by main table
            // name. The overload that takes a main seq lists that row's sub rows instead.
            p_dtbValue = null;
            long lngRes = 0;
            // The service is created outside the try block so that the finally block can always
            // reach it. If the constructor itself throws, the exception leaves the method
            // unlogged.
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
              
                   // The columns are selected in lower case. m_lngSetDataToVO later reads them by
                   // upper-case names such as TABLENAME_MAIN, which works because DataRow lookups
                   // by name ignore case.
                   string strSql = "select t.tablename_main,"+Environment.NewLine+
                                " t.validsign_maintable,"+Environment.NewLine+
                                " t.tablename_sub,"+Environment.NewLine+
                                " t.validsign_subtable,"+Environment.NewLine+
                                " t.recordname,"+Environment.NewLine+
                                " t.recordtime,"+Environment.NewLine+
                                " t.seq,"+Environment.NewLine+
                                " t.opraclassname_vchr,"+Environment.NewLine+
                                " t.maintablevalidcolumn,"+Environment.NewLine+
                                " t.subtablevalidcolumn,"+Environment.NewLine+
                                " t.imrsplit"+Environment.NewLine+
                                " from t_emr_element_db_relation t where t.hjalririaid_chr=?" + Environment.NewLine+
                                " order by t.tablename_main";               

                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(1, ref aprmParms);
                aprmParms[0].Value = p_strHjalririaID;
                // The raw table goes straight back to the caller.
                // m_lngGetElementDBRelationDataList is the method that turns it into VO objects.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtbValue, aprmParms);

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                // Disposal runs both after a normal return and after a logged exception.
                objHRPServ.Dispose();
            }
            return lngRes;
        }

        #endregion

        #region 得到Table和OPRA Class Name的关系数据 By OPRA Class Name

        /// <summary>
        /// 得到Table和OPRA Class Name的关系数据 By OPRA Class Name
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strOPClassName">OPRAClass的名称</param>
        /// <param name="p_objVO">数据节点最主要的VO</param>
        /// <returns>0 执行成功; 小于 0 执行失败; 大于 0 人数</returns>
        [AutoComplete]
        public long m_lngGetElementDBRelationDataByClassName(string p_strHjalririaID, string p_strOPClassName, out clsElementDBRelationVO p_objVO)
        {
            p_objVO = null;
            long lngRes = 0;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                
                    // Sorting by seq in descending order makes row 0 the highest seq among the
                    // rows that share a class name. For example, with rows at seq 3 and 7, the VO
                    // is built from seq 7.
                    string strSql = " select tablename_main," + Environment.NewLine +
                                    " validsign_maintable," + Environment.NewLine +
                                    " tablename_sub," + Environment.NewLine +
                                    " validsign_subtable," + Environment.NewLine +
                                    " recordname," + Environment.NewLine +
                                    " recordtime," + Environment.NewLine +
                                    " seq," + Environment.NewLine +
                                    " opraclassname_vchr," + Environment.NewLine +
                                    " maintablevalidcolumn," + Environment.NewLine +
                                    " subtablevalidcolumn," + Environment.NewLine +
                                    " imrsplit" + Environment.NewLine +
                                    " from t_emr_element_db_relation" + Environment.NewLine +
                                    " where opraclassname_vchr = ? and hjalririaid_chr=?" + Environment.NewLine +
                                    " order by seq desc" + Environment.NewLine;

                    DataTable dtbTemp = null;
                    IDataParameter[] aprmParms = null;
                    objHRPServ.CreateDatabaseParameter(2, ref aprmParms);
                    // Position 0 is the class name and position 1 the hjalriria, matching the order
                    // of ? in the where clause.
                    aprmParms[0].Value = p_strOPClassName;
                    aprmParms[1].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbTemp, aprmParms);

                    // If no row matches, p_objVO stays null and the method returns the query's own
                    // result.
                    if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        DataRow datarowTemp = dtbTemp.Rows[0];
                        // The VO is assigned before its fields are converted. If a conversion
                        // below throws, the catch block logs it and the caller receives a partly
                        // filled object.
                        p_objVO = new clsElementDBRelationVO();
                        p_objVO.m_strTABLENAME_MAIN = datarowTemp["tablename_main"].ToString();
                        // Convert.ToInt32 throws on DBNull, so a null validsign_maintable ends in
                        // the catch block. Only validsign_subtable is checked for null.
                        p_objVO.m_intVALIDSIGN_MAINTABLE = Convert.ToInt32(datarowTemp["validsign_maintable"]);
                        p_objVO.m_strTABLENAME_SUB = datarowTemp["tablename_sub"].ToString();
                        if (datarowTemp["validsign_subtable"] == DBNull.Value)
                        {
                            // A null sub-table valid sign is kept as a null nullable int rather
                            // than being turned into 0.
                            p_objVO.m_intVALIDSIGN_SUBTABLE = null;
                        }
                        else
                        {
                            p_objVO.m_intVALIDSIGN_SUBTABLE = Convert.ToInt32(datarowTemp["validsign_subtable"]);
                        }
                        // ToString on DBNull gives an empty string, so null text columns reach the
                        // VO as "".
                        p_objVO.m_strRECORDNAME = datarowTemp["recordname"].ToString();
                        p_objVO.m_strRECORDTIME = datarowTemp["recordtime"].ToString();
                        p_objVO.m_lngSEQ = Convert.ToInt64(datarowTemp["seq"]);
                        p_objVO.m_strOPRACLASSNAME_VCHR = datarowTemp["opraclassname_vchr"].ToString();
                        p_objVO.m_strMAINTABLEVALIDCOLUMN = datarowTemp["maintablevalidcolumn"].ToString();
                        p_objVO.m_strSUBTABLEVALIDCOLUMN = datarowTemp["subtablevalidcolumn"].ToString();
                        // After this step, the sub-row load replaces lngRes. It becomes 1 when sub
                        // rows exist and -1 when none do, even though p_objVO is already set.
                        p_objVO.m_strIMRSPLIT = datarowTemp["IMRSPLIT"].ToString();
                        //得到子表明细
                        lngRes = m_lngGetElementDBRelationDataDetail(p_strHjalririaID,p_objVO.m_lngSEQ, out p_objVO.m_objSubArr);

                    }
                    
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHRPServ.Dispose();
            }
            return lngRes;
        }

        #endregion

        #region 得到Table和OPRA Class Name的关系数据 By 序号

        /// <summary>
        /// 得到Table和OPRA Class Name的关系数据 By 序号
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_lngSEQ">元素配置的序号</param>
        /// <param name="p_objVO">数据节点最主要的VO</param>
        /// <returns>0 执行成功; 小于 0 执行失败; 大于 0 人数</returns>
        [AutoComplete]
        public long m_lngGetElementDBRelationDataBySEQ(string p_strHjalririaID,long p_lngSEQ, out clsElementDBRelationVO p_objVO)
        {
            p_objVO = null;
            long lngRes = 0;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                    string strSql =@" select tablename_main,
                                     validsign_maintable,
                                     tablename_sub,
                                     validsign_subtable,
                                     recordname,
                                     recordtime,
                                     seq,
                                     opraclassname_vchr,
                                     maintablevalidcolumn,
                                     subtablevalidcolumn,
                                     imrsplit
                                     from t_emr_element_db_relation
                                     where seq = ? and hjalririaid_chr=?
                                     order by seq desc";

                    DataTable dtbTemp = null;
                    IDataParameter[] aprmParms = null;
                    objHRPServ.CreateDatabaseParameter(2, ref aprmParms);
                    // seq comes first and the hjalriria second, as in the where clause. With seq
                    // fixed to one value, the descending sort has no effect on which row is read.
                    aprmParms[0].Value = p_lngSEQ;
                    aprmParms[1].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbTemp, aprmParms);

                    // With no row for this seq and hjalriria, p_objVO stays null and the query's
                    // result is returned.
                    if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        DataRow datarowTemp = dtbTemp.Rows[0];
                        p_objVO = new clsElementDBRelationVO();
                        p_objVO.m_strTABLENAME_MAIN = datarowTemp["tablename_main"].ToString();
                        // As in the class-name lookup, a null main valid sign or seq throws here
                        // and is logged by the catch block.
                        p_objVO.m_intVALIDSIGN_MAINTABLE = Convert.ToInt32(datarowTemp["validsign_maintable"]);
                        p_objVO.m_strTABLENAME_SUB = datarowTemp["tablename_sub"].ToString();
                        if (datarowTemp["validsign_subtable"] == DBNull.Value)
                        {
                            p_objVO.m_intVALIDSIGN_SUBTABLE = null;
                        }
                        else
                        {
                            p_objVO.m_intVALIDSIGN_SUBTABLE = Convert.ToInt32(datarowTemp["validsign_subtable"]);
                        }
                        p_objVO.m_strRECORDNAME = datarowTemp["recordname"].ToString();
                        p_objVO.m_strRECORDTIME = datarowTemp["recordtime"].ToString();
                        p_objVO.m_lngSEQ = Convert.ToInt64(datarowTemp["seq"]);
                        p_objVO.m_strOPRACLASSNAME_VCHR = datarowTemp["opraclassname_vchr"].ToString();
                        p_objVO.m_strMAINTABLEVALIDCOLUMN = datarowTemp["maintablevalidcolumn"].ToString();
                        p_objVO.m_strSUBTABLEVALIDCOLUMN = datarowTemp["subtablevalidcolumn"].ToString();
                        // The following sub-row load uses the seq read back from the row, which
                        // equals p_lngSEQ. Its result of 1 or -1 becomes the return value.
                        p_objVO.m_strIMRSPLIT = datarowTemp["IMRSPLIT"].ToString();
                        //得到子表明细
                        lngRes = m_lngGetElementDBRelationDataDetail(p_strHjalririaID, p_objVO.m_lngSEQ, out p_objVO.m_objSubArr);

                    }
                
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHRPServ.Dispose();
            }
            return lngRes;
        }

        #endregion

        #region 得到主表下面某一节点下的子节点数据

        /// <summary>
        /// 得到主表下面某一节点下的子节点数据
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_lngMainSEQ">主节点的序号</param>
        /// <param name="p_dtbValue">返回子表的数据</param>
        /// <returns>0 执行成功; 小于 0 执行失败; 大于 0 人数</returns>
        [AutoComplete]
        public long m_lngGetElementDBRelationData(string p_strHjalririaID, long p_lngMainSEQ, out DataTable p_dtbValue)
        {
            p_dtbValue = null;
            long lngRes = 0;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {                
                   // The column names match the upper-case keys that m_lngSetDataToDetailVO reads,
                   // because DataRow lookups by name ignore case. Rows are sorted by element name.
                   string strSql = "select t.elementname,"+Environment.NewLine+
                                " t.elementcolumn,"+Environment.NewLine+
                                " t.essential,"+Environment.NewLine+
                                " t.belongtable,"+Environment.NewLine+
                                " t.seq_main"+Environment.NewLine+
                                " from t_emr_element_db_relation_sub t"+Environment.NewLine+
                                " where t.seq_main = ? and t.hjalririaid_chr=?"+Environment.NewLine+
                                " order by t.elementname";                

                    IDataParameter[] aprmParms = null;
                    objHRPServ.CreateDatabaseParameter(2, ref aprmParms);
                    // seq_main comes first and the hjalriria second, matching the placeholders.
                    aprmParms[0].Value = p_lngMainSEQ;
                    aprmParms[1].Value = p_strHjalririaID;
                    // The table is returned as the query produced it. Callers that want VO objects
                    // go through m_lngGetElementDBRelationDataDetail.
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtbValue, aprmParms);


            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHRPServ.Dispose();
            }
            return lngRes;
        }

        #endregion

        #region 根据TableName、ColumnName查询数据节点关系的子表

        /// <summary>
        /// 根据TableName、ColumnName查询数据节点关系的子表
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strTableName">TableName</param>
        /// <param name="p_strColumnName">ColumnName</param>
        /// <param name="p_objSub">返回子节点</param>
        /// <returns>0 执行成功; 小于 0 执行失败; 大于 0 人数</returns>
        [AutoComplete]
        public long m_lngGetElementDBRelationValue(string p_strHjalririaID, string p_strTableName, string p_strColumnName, out clsElementDBRelationVO_Sub p_objSub)
        {
            // The out value is null unless a matching sub row is found.
            p_objSub = null;
            long lngRes = 0;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {               

                    // The elementcolumn piece ends without a newline, but the next piece starts
                    // with a space, so the SQL still reads "... = ? and t.hjalririaid_chr=?".
                    string strSql = "select t.elementname," + Environment.NewLine +
                                    " t.elementcolumn," + Environment.NewLine +
                                    " t.essential," + Environment.NewLine +
                                    " t.belongtable," + Environment.NewLine +
                                    " t.seq_main" + Environment.NewLine +
                                     " from t_emr_element_db_relation_sub t" + Environment.NewLine +
                                     " where t.belongtable = ?" + Environment.NewLine +
                                     " and t.elementcolumn = ?" +
                                    " and t.hjalririaid_chr=?" + Environment.NewLine;

                    IDataParameter[] aprmParms = null;
                    // The query has no order by. If several sub rows share the same table and
                    // column, the database's row order decides which one is returned.
                    objHRPServ.CreateDatabaseParameter(3, ref aprmParms);
                    // Three placeholders, in order: owning table, element column, hjalriria.
                    aprmParms[0].Value = p_strTableName;
                    aprmParms[1].Value = p_strColumnName;
                    aprmParms[2].Value = p_strHjalririaID;
                    DataTable dtbTemp = null;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbTemp, aprmParms);
                    if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        clsElementDBRelationVO_Sub[] objSubArr = null;
                        // Conversion replaces lngRes with 1 because the table has rows here.
                        // Element name, column and table are trimmed during conversion, but the
                        // lookup itself compared the untrimmed stored values.
                        lngRes = m_lngSetDataToDetailVO(dtbTemp, out objSubArr);
                        if (objSubArr != null && objSubArr.Length > 0)
                        {
                            // Only the first converted row is returned and any others are dropped.
                            p_objSub = objSubArr[0];
                        }
                    }

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHRPServ.Dispose();
                // Setting the local to null after Dispose has no effect outside this method.
                objHRPServ = null;
            }
            return lngRes;
        }

        #endregion

        #region 得到Table和OPRA Class Name的关系数据

        /// <summary>
        /// 得到Table和OPRA Class Name的关系数据
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objValueArr">数组返回值</param>
        /// <returns>0 执行成功; 小于 0 执行失败; 大于 0 人数</returns>
        [AutoComplete]
        public long m_lngGetElementDBRelationDataList(string p_strHjalririaID, out clsElementDBRelationVO[] p_objValueArr)
        {
            p_objValueArr = null;
            long lngRes = 0;
            try
            {
                DataTable dtbTemp = null;
                // The query's result is overwritten on the next line. The method returns 1 or -1
                // from the conversion, and returns -1 with a null array when no rows were found.
                lngRes = m_lngGetElementDBRelationData(p_strHjalririaID, out dtbTemp);
                // If a row holds a value that cannot be converted, the exception from
                // m_lngSetDataToVO is caught and logged here, and lngRes keeps the query's result.
                lngRes = m_lngSetDataToVO(dtbTemp, out p_objValueArr);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }

        #endregion

        #region 得到主表下面某一节点下的子节点数据列表

        /// <summary>
        /// 得到主表下面某一节点下的子节点数据列表
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_lngMainSEQ">主节点的序号</param>
        /// <param name="p_objValueArr">返回子节点数组</param>
        /// <returns>0 执行成功; 小于 0 执行失败; 大于 0 人数</returns>
        [AutoComplete]
        public long m_lngGetElementDBRelationDataDetail(string p_strHjalririaID, long p_lngMainSEQ, out clsElementDBRelationVO_Sub[] p_objValueArr)
        {
            p_objValueArr = null;
            long lngRes = 0;
            try
            {
                DataTable dtbTemp = null;
                // As in the list method, only the conversion result of 1 or -1 is returned. A main
                // seq with no sub rows gives -1 and a null array.
                lngRes = m_lngGetElementDBRelationData(p_strHjalririaID, p_lngMainSEQ,out dtbTemp);
                lngRes = m_lngSetDataToDetailVO(dtbTemp, out p_objValueArr);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }

        #endregion

        #region 把数据表的数据转化成VO数组

        /// <summary>
        /// 把数据表的数据转化成VO数组
        /// </summary>
        /// <param name="p_dtbValue">数据表</param>
        /// <param name="p_objValueArr">返回VO数组</param>
        /// <returns>1 ;-1</returns>
        [AutoComplete]
        public long m_lngSetDataToVO(DataTable p_dtbValue, out clsElementDBRelationVO[] p_objValueArr)
        {
            // The array stays null on the -1 path. For example, a table with 3 rows gives a
            // 3-element array and a return of 1.
            p_objValueArr = null;
            if (p_dtbValue == null || p_dtbValue.Rows.Count == 0)
            {
                return -1;
            }
            else
            {
                int intLength = p_dtbValue.Rows.Count;
                DataRow dataRowTemp = null;
                // Element i is built from row i, so the array keeps the row order from the SQL
                // sort.
                p_objValueArr = new clsElementDBRelationVO[intLength];

                for (int i = 0; i < intLength; i++)
                {
                    dataRowTemp = p_dtbValue.Rows[i];
                    p_objValueArr[i] = new clsElementDBRelationVO();
                    p_objValueArr[i].m_strTABLENAME_MAIN = dataRowTemp["TABLENAME_MAIN"].ToString();
                    // This method has no try block, so DBNull in VALIDSIGN_MAINTABLE or SEQ throws
                    // out to the calling method, which logs it.
                    p_objValueArr[i].m_intVALIDSIGN_MAINTABLE = Convert.ToInt32(dataRowTemp["VALIDSIGN_MAINTABLE"]);
                    p_objValueArr[i].m_strTABLENAME_SUB = dataRowTemp["TABLENAME_SUB"].ToString();
                    if (dataRowTemp["VALIDSIGN_SUBTABLE"] == DBNull.Value)
                    {
                        p_objValueArr[i].m_intVALIDSIGN_SUBTABLE = null;
                    }
                    else 
                    {
                        p_objValueArr[i].m_intVALIDSIGN_SUBTABLE = Convert.ToInt32(dataRowTemp["VALIDSIGN_SUBTABLE"]);
                    }
                    p_objValueArr[i].m_strRECORDNAME = dataRowTemp["RECORDNAME"].ToString();
                    p_objValueArr[i].m_strRECORDTIME = dataRowTemp["RECORDTIME"].ToString();
                    p_objValueArr[i].m_lngSEQ = Convert.ToInt64(dataRowTemp["SEQ"]);
                    // The lower-case key works the same as the upper-case ones, because DataRow
                    // lookups by name ignore case.
                    p_objValueArr[i].m_strOPRACLASSNAME_VCHR = dataRowTemp["opraclassname_vchr"].ToString();
                    p_objValueArr[i].m_strMAINTABLEVALIDCOLUMN = dataRowTemp["MAINTABLEVALIDCOLUMN"].ToString();
                    p_objValueArr[i].m_strSUBTABLEVALIDCOLUMN = dataRowTemp["SUBTABLEVALIDCOLUMN"].ToString();
                    // IMRSPLIT and the other text fields are copied without trimming, unlike the
                    // sub-row conversion.
                    p_objValueArr[i].m_strIMRSPLIT = dataRowTemp["IMRSPLIT"].ToString();                    
                }
                return 1;
            }
        }
        #endregion

        #region 把数据表里的明细转换成子表VO数组

        /// <summary>
        /// 把数据表里的明细转换成子表VO数组
        /// </summary>
        /// <param name="p_dtbValue">数据表</param>
        /// <param name="p_objValueArr">子表VO数组</param>
        /// <returns>1 ;-1</returns>
        [AutoComplete]
        public long m_lngSetDataToDetailVO(DataTable p_dtbValue, out clsElementDBRelationVO_Sub[] p_objValueArr)
        {
            // The sub-row conversion follows the same rules: null or empty input returns -1 with a
            // null array, and otherwise it returns 1.
            p_objValueArr = null;
            if (p_dtbValue == null || p_dtbValue.Rows.Count == 0)
            {
                return -1;
            }
            else
            {
                int intLength = p_dtbValue.Rows.Count;
                DataRow dataRowTemp = null;
                p_objValueArr = new clsElementDBRelationVO_Sub[intLength];

                for (int i = 0; i < intLength; i++)
                {
                    dataRowTemp = p_dtbValue.Rows[i];
                    p_objValueArr[i] = new clsElementDBRelationVO_Sub();
                    // Text fields are trimmed, so padded values from the database arrive without
                    // their leading or trailing spaces.
                    p_objValueArr[i].m_strELEMENTNAME = dataRowTemp["ELEMENTNAME"].ToString().Trim();
                    p_objValueArr[i].m_strELEMENTCOLUMN = dataRowTemp["ELEMENTCOLUMN"].ToString().Trim();
                    // ESSENTIAL and SEQ_MAIN must be non-null. DBNull makes Convert throw, and the
                    // exception reaches the caller's catch block.
                    p_objValueArr[i].m_intESSENTIAL = Convert.ToInt32(dataRowTemp["ESSENTIAL"]);
                    p_objValueArr[i].m_strBELONGTABLE = dataRowTemp["BELONGTABLE"].ToString().Trim();
                    p_objValueArr[i].m_lngSEQ_MAIN = Convert.ToInt64(dataRowTemp["SEQ_MAIN"]);
                }
                return 1;
            }
        }

        #endregion

        #region 取Form下的control列表

        /// <summary>
        /// 取Form下的control列表
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strFormID">FormID</param>
        /// <param name="p_dtbControl">返回表</param>
        /// <returns>0 执行成功; 小于 0 执行失败; 大于 0 人数</returns>
        [AutoComplete]
        public long m_lngGetIMRControl(string p_strHjalririaID, string p_strFormID, out DataTable p_dtbControl)
        {
            // If the query fails, the out table stays null and the caller sees the logged failure
            // only through lngRes.
            p_dtbControl = null;
            long lngRes = 0;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                // Control IDs and descriptions come back ordered by description, for one form and
                // one hjalriria.
                string strSql = @"select t.control_id, t.control_desc
  from gui_control t
 where t.form_id = ? and hjalririaid_chr=?
 order by control_desc";

                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(2, ref aprmParms);
                // Form ID first, then hjalriria, matching the two placeholders.
                aprmParms[0].Value = p_strFormID;
                aprmParms[1].Value = p_strHjalririaID;
                // The table is returned as is, with columns control_id and control_desc.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtbControl, aprmParms);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        #endregion

        #region 根据主表名查找元素配置关系

        /// <summary>
        /// 根据主表名查找元素配置关系
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strTableName">主表名</param>
        /// <param name="p_objVO">找到的关系数据</param>
        /// <returns>0 执行成功; 小于 0 执行失败; 大于 0 人数</returns>
        [AutoComplete]
        public long m_lngGetElementDBRelationDataByMainTable(string p_strHjalririaID, string p_strTableName, out clsElementDBRelationVO p_objVO)
        {
            p_objVO = null;
            long lngRes = 0;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
              
                    // This query has no order by. If several main rows share a table name, the
                    // database's row order decides which one becomes the VO, whereas the
                    // class-name lookup picks the highest seq.
                    string strSql = @"select tablename_main,
                                   validsign_maintable,
                                   tablename_sub,
                                   validsign_subtable,
                                   recordname,
                                   recordtime,
                                   seq,
                                   opraclassname_vchr,
                                   maintablevalidcolumn,
                                   subtablevalidcolumn,
                                   imrsplit
                                  from t_emr_element_db_relation 
                                   where tablename_main = ? and hjalririaid_chr=?";

                    IDataParameter[] aprmParms = null;
                    objHRPServ.CreateDatabaseParameter(2, ref aprmParms);
                    aprmParms[0].Value = p_strTableName;
                    aprmParms[1].Value = p_strHjalririaID;
                    DataTable dtbTemp = null;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbTemp, aprmParms);

                    // If no row matches, p_objVO stays null and lngRes is the query's own result.
                    if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        DataRow datarowTemp = dtbTemp.Rows[0];
                        p_objVO = new clsElementDBRelationVO();
                        p_objVO.m_strTABLENAME_MAIN = datarowTemp["tablename_main"].ToString();
                        // As in the other single-row lookups, a null main valid sign or seq throws
                        // here and is logged by the catch block.
                        p_objVO.m_intVALIDSIGN_MAINTABLE = Convert.ToInt32(datarowTemp["validsign_maintable"]);
                        p_objVO.m_strTABLENAME_SUB = datarowTemp["tablename_sub"].ToString();
                        if (datarowTemp["validsign_subtable"] == DBNull.Value)
                        {
                            p_objVO.m_intVALIDSIGN_SUBTABLE = null;
                        }
                        else
                        {
                            p_objVO.m_intVALIDSIGN_SUBTABLE = Convert.ToInt32(datarowTemp["validsign_subtable"]);
                        }
                        p_objVO.m_strRECORDNAME = datarowTemp["recordname"].ToString();
                        p_objVO.m_strRECORDTIME = datarowTemp["recordtime"].ToString();
                        p_objVO.m_lngSEQ = Convert.ToInt64(datarowTemp["seq"]);
                        p_objVO.m_strOPRACLASSNAME_VCHR = datarowTemp["opraclassname_vchr"].ToString();
                        p_objVO.m_strMAINTABLEVALIDCOLUMN = datarowTemp["maintablevalidcolumn"].ToString();
                        p_objVO.m_strSUBTABLEVALIDCOLUMN = datarowTemp["subtablevalidcolumn"].ToString();
                        // The following sub-row load replaces lngRes with 1 or -1, depending on
                        // whether this seq has sub rows.
                        p_objVO.m_strIMRSPLIT = datarowTemp["IMRSPLIT"].ToString();
                        //得到子表明细
                        lngRes = m_lngGetElementDBRelationDataDetail(p_strHjalririaID, p_objVO.m_lngSEQ, out p_objVO.m_objSubArr);

                    }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        #endregion

        #region 根据表单全名获得病历与病案首页数据项的关系

        /// <summary>
        /// 根据表单全名获得病历与病案首页数据项的关系
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strFormFullName">表单全名</param>
        /// <param name="p_objCaseArr">病历与病案首页数据项的关系数组</param>
        /// <returns>0 执行成功; 小于 0 执行失败; 大于 0 人数</returns>
        [AutoComplete]
        public long m_lngGetEmrFormCaseRelation(string p_strHjalririaID, string p_strFormFullName, out clsEmrFormCaseRelationVO[] p_objCaseArr)
        {
            // The array stays null unless the query reports a positive result and returns rows.
            p_objCaseArr = null;
            long lngRes = 0;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                // Only rows with status_int equal to 1 are read. Rows are sorted by control name,
                // and that order carries into the array.
                string strSql = @"select t.formfullname_vchr,
       t.controlname_vchr,
       t.casetypename_vchr,
       t.caseitemname_vchr
  from t_aid_emr_formcaserelation t
 where t.formfullname_vchr = ? and t.hjalririaid_chr=?
   and t.status_int = 1
 order by t.controlname_vchr";

                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(2, ref aprmParms);
                // Form full name first, then hjalriria, matching the where clause.
                aprmParms[0].Value = p_strFormFullName;
                aprmParms[1].Value = p_strHjalririaID;
                DataTable dtbTemp = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbTemp, aprmParms);

                // Unlike the other lookups, this one also requires the service result to be
                // greater than 0 before it builds anything. Any other result leaves the array
                // null.
                if (lngRes > 0 && dtbTemp != null && dtbTemp.Rows.Count > 0)
                {
                    int intResLength = dtbTemp.Rows.Count;
                    // The array is sized to the row count, and element i is built from row i.
                    p_objCaseArr = new clsEmrFormCaseRelationVO[intResLength];
                    DataRow dataRowTemp = null;
                    for (int i = 0; i < intResLength; i++)
                    {
                        dataRowTemp = dtbTemp.Rows[i];
                        p_objCaseArr[i] = new clsEmrFormCaseRelationVO();
                        // Every field is copied as text, and null columns become "" through
                        // DBNull's ToString.
                        p_objCaseArr[i].m_strCASEITEMNAME_VCHR = dataRowTemp["caseitemname_vchr"].ToString();
                        p_objCaseArr[i].m_strCASETYPENAME_VCHR = dataRowTemp["casetypename_vchr"].ToString();
                        p_objCaseArr[i].m_strCONTROLNAME_VCHR = dataRowTemp["controlname_vchr"].ToString();
                        p_objCaseArr[i].m_strFORMFULLNAME_VCHR = dataRowTemp["formfullname_vchr"].ToString();
                    }

                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHRPServ.Dispose();
                // The local is cleared after Dispose, matching the other methods that end with a
                // finally block.
                objHRPServ = null;
            }
            return lngRes;
        }
        #endregion

        
    }
}
