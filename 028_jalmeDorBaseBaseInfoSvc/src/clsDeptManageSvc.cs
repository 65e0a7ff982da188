/*
 * Reads department records and their lookups for one hjalriria from t_bse_deptdesc,
 * t_bse_deptattribute and t_bse_hjalririainfo. It also answers the duplicate and child checks used
 * when departments are added, edited or stopped. Each public method follows the same sequence: it
 * creates a clsHRPTableService, asks it for as many parameters as the SQL has ? placeholders,
 * binds values in placeholder order and runs lngGetDataTableWithParameters. It then returns that
 * call's long result or a value derived from the rows. The class declares no fields, so calls do
 * not depend on each other's order. Exceptions are logged through clsLogText and not rethrown, so
 * each method returns normally and, under AutoComplete, votes to commit its COM+ transaction.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Security;
using System.Security.Principal;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;

[assembly: ApplicationName("Base.BaseInfo.Svc.clsDeptManageSvc")]
[assembly: ApplicationAccessControl(false)]
namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// 科室管理服务
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [System.EnterpriseServices.ObjectPooling(true)]
    public class clsDeptManageSvc : clsMiddleTierBase
    {

        #region 1.0 查询科室属性AreaAttribute
        #region public long m_lngFindAllAttribute(string p_strHjalririaID, out DataTable p_dtbValue)

        /// <summary>
        /// 查询科室属性AreaAttribute
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbValue">p_dtbValue</param>
        /// <returns>long</returns>

        [AutoComplete]
        public long m_lngFindAllAttribute(string p_strHjalririaID, out DataTable p_dtbValue)
        {
            // Stays 0 only if an exception occurs before the query call returns. Otherwise the
            // table service's own result is passed back unchanged.
            long lngRes = 0;
            // The out table starts null and is handed to the service by ref. If an exception is
            // caught first, the caller receives null and has to check for it.
            p_dtbValue = null;

            //2008-11-26 已经加入医院ID的查询条件
            string strSql = @"select id, name_vchr, des_vchr, code_vchr
                                from t_bse_deptattribute
                               where hjalririaid_chr = ?";
            // One service instance per call. The finally block disposes it whether the query
            // succeeds or throws.
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] objValueParams = null;
                // The array is null before this call and is indexed right after it, so this call
                // supplies it. The count 1 matches the single ? placeholder.
                objHRPTable.CreateDatabaseParameter(1, ref objValueParams);
                objValueParams[0].Value = p_strHjalririaID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref p_dtbValue, objValueParams);

            }
            catch (Exception objEx)
            {
                string errThrow = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                // The exception is logged and swallowed here, so the caller sees only lngRes and
                // the out table.
                objLogTxt.LogError(objEx);
            }
            finally
            {
                // Runs on both paths, so the service is released even after a logged exception.
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }
        #endregion
        #endregion

        #region 查询科室信息

        /// <summary>
        /// 2.0查询科室信息
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbValue">DataSet</param>
        /// <returns>成功返回1，失败返回-1</returns>
        [AutoComplete]
        public long m_lngGetAllDept(string p_strHjalririaID, out DataSet p_dtbValue)
        {
            // Every query below overwrites lngRes, so the returned value comes from the last query
            // run. That is the last subordinate department query if any ran, otherwise the
            // hjalriria lookup. A failure in an earlier query is not visible in the return value.
            long lngRes = 0;

            // Created before the try, so callers always get a non-null DataSet. After an exception
            // it may hold fewer tables than the hierarchy would give.
            p_dtbValue = new DataSet();            

            string strSql = @"select   deptid_chr,
                                       modify_dat,
                                       deptname_vchr,
                                       category_int,
                                       inpatientoroutpatient_int,
                                       operatorid_chr,
                                       address_vchr,
                                       pycode_chr,
                                       attributeid,
                                       parentid,
                                       createdate_dat,
                                       status_int,
                                       deactivate_dat,
                                       wbcode_chr,
                                       code_vchr,
                                       extendid_vchr,
                                       shortno_chr,
                                       stdbed_count_int,
                                       putmed_int,
                                       hjalririaid_chr,
                                       briefintroduction_vchr
                                  from t_bse_deptdesc
                                 where hjalririaid_chr = ?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {                

                // Filled by ref and then added to the DataSet as table 0, before any subordinate
                // lookup runs.
                DataTable dtResult = new DataTable();

                IDataParameter[] objValueParams = null;
                objHRPTable.CreateDatabaseParameter(1, ref objValueParams);
                objValueParams[0].Value = p_strHjalririaID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dtResult, objValueParams);

                // Table 0 is always the requested hjalriria's own departments, added even when
                // empty. Later tables come from subordinate hjalririas.
                p_dtbValue.Tables.Add(dtResult);

                //根据当前医院查询是否有子医院
                objValueParams = null;
                
                DataTable dtSubHjalririaInfo = new DataTable();
                // Only direct children of this hjalriria are read. Hjalririas further down the
                // hierarchy are not reached.
                strSql = @"select t.hjalririaid_chr from t_bse_hjalririainfo t where t.parent_hjalririaid_chr = ?";
                // The array was reset to null, so a fresh one-parameter array is created for the
                // lookup instead of reusing the previous one.
                objHRPTable.CreateDatabaseParameter(1, ref objValueParams);
                objValueParams[0].Value = p_strHjalririaID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dtSubHjalririaInfo, objValueParams);
               
                // A null or empty lookup means no direct subordinates, and the DataSet then holds
                // only table 0. Example: hjalriria A with subordinates B (three departments) and C
                // (none) gives table 0 for A and table 1 for B, with nothing for C.
                if(dtSubHjalririaInfo != null && dtSubHjalririaInfo.Rows.Count > 0)
                {
                    foreach(DataRow dr in dtSubHjalririaInfo.Rows)
                    {
                         // Same column list as the main query, so every table in the DataSet has
                         // the same schema and can be read with the same code.
                         strSql = @"select   deptid_chr,
                                       modify_dat,
                                       deptname_vchr,
                                       category_int,
                                       inpatientoroutpatient_int,
                                       operatorid_chr,
                                       address_vchr,
                                       pycode_chr,
                                       attributeid,
                                       parentid,
                                       createdate_dat,
                                       status_int,
                                       deactivate_dat,
                                       wbcode_chr,
                                       code_vchr,
                                       extendid_vchr,
                                       shortno_chr,
                                       stdbed_count_int,
                                       putmed_int,
                                       hjalririaid_chr,
                                       briefintroduction_vchr
                                  from t_bse_deptdesc
                                 where hjalririaid_chr = ?";
                        objValueParams = null;
                        // A fresh table is needed on each pass because the previous one already
                        // belongs to the DataSet. Adding that same DataTable again would throw.
                        dtResult = new DataTable();

                        objHRPTable.CreateDatabaseParameter(1, ref objValueParams);
                        // Each subordinate hjalriria id is taken from the lookup rows and bound as
                        // text.
                        objValueParams[0].Value = dr["hjalririaid_chr"].ToString();
                        lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dtResult, objValueParams);

                        // A subordinate hjalriria with no departments adds no table. The table
                        // count therefore need not match the number of subordinate hjalririas, and
                        // tables carry no hjalriria position except through their hjalririaid_chr
                        // column.
                        if(dtResult != null && dtResult.Rows.Count > 0)
                        {
                            p_dtbValue.Tables.Add(dtResult);
                        }
                    }
                }

            }
            catch (Exception objEx)
            {
                string errThrow = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }
            finally
            {
                // Disposed after the loop, so one table service serves the main query, the
                // hjalriria lookup and every subordinate query.
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;

        }        

        /// <summary>
        /// 2.0查询科室信息
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbValue">DataTable</param>
        /// <returns>成功返回1，失败返回-1</returns>
        [AutoComplete]
        public long m_lngGetAllDept(string p_strHjalririaID, out DataTable p_dtbValue)
        {
            // Returned as given by the table service, or 0 if an exception is caught before the
            // query returns.
            long lngRes = 0;

            // Non-null out table filled in place by ref. Unlike the DataSet overload, this reads
            // only rows whose hjalririaid_chr equals the argument and never looks at subordinate
            // hjalririas.
            p_dtbValue = new DataTable();

            string strSql = @"select   deptid_chr,
                                       modify_dat,
                                       deptname_vchr,
                                       category_int,
                                       inpatientoroutpatient_int,
                                       operatorid_chr,
                                       address_vchr,
                                       pycode_chr,
                                       attributeid,
                                       parentid,
                                       createdate_dat,
                                       status_int,
                                       deactivate_dat,
                                       wbcode_chr,
                                       code_vchr,
                                       extendid_vchr,
                                       shortno_chr,
                                       stdbed_count_int,
                                       putmed_int,
                                       hjalririaid_chr,
                                       briefintroduction_vchr
                                  from t_bse_deptdesc
                                 where hjalririaid_chr = ?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {


                IDataParameter[] objValueParams = null;
                objHRPTable.CreateDatabaseParameter(1, ref objValueParams);
                objValueParams[0].Value = p_strHjalririaID;
                // The single bound value is the hjalriria id, so the caller gets every department
                // row stored for that hjalriria with no status filter.
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref p_dtbValue, objValueParams);

                objValueParams = null;

            }
            catch (Exception objEx)
            {
                string errThrow = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;

        }

        #endregion

        #region 查询科室信息（给角色添加科室权限使用）

        /// <summary>
        /// 查询科室信息（只查询科室ID，科室名称，父科室ID）
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="arrDept">clsDept数组</param>
        /// <returns>成功返回1，失败返回-1</returns>
        [AutoComplete]
        public long m_lngGetAllDept_Role(string p_strHjalririaID, out clsDept[] arrDept)
        {
            // The out array stays null until the query returns a table.
            arrDept = null;

            long lngRes = 0;

            // The order by deptid_chr makes array positions follow department id order. Only the
            // three columns that this method copies are selected.
            string strSql = @"select deptid_chr, deptname_vchr, parentid
                                    from t_bse_deptdesc
                                   where hjalririaid_chr = ?
                                   order by deptid_chr ";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                DataTable dtResult = new DataTable();

                IDataParameter[] objValueParams = null;
                objHRPTable.CreateDatabaseParameter(1, ref objValueParams);
                objValueParams[0].Value = p_strHjalririaID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dtResult, objValueParams);


                // A null table returns 0 at once with a null array. The finally block still
                // disposes the service on this early return.
                if (dtResult == null)
                {
                    arrDept = null;
                    return 0;
                }
                // One element per row, so an empty result gives an empty array rather than null.
                arrDept = new clsDept[dtResult.Rows.Count];
                
                // If reading a row throws, the exception is logged and the caller receives the
                // array with that slot and all later slots still null.
                for (int index = 0; index < dtResult.Rows.Count; index++)
                {
                    arrDept[index] = new clsDept();
                    // These lookups use a different letter case from the SQL. DataTable column
                    // names match case-insensitively when no exact-case column exists, so they
                    // resolve to the selected columns.
                    arrDept[index].m_strDeptID = dtResult.Rows[index]["DeptID_Chr"].ToString(); ;                
                    // Only the name is trimmed. The id and parent id are copied as returned,
                    // including any padding.
                    arrDept[index].m_strDeptName = dtResult.Rows[index]["DeptName_Vchr"].ToString().Trim();
                    arrDept[index].m_strParentID = dtResult.Rows[index]["ParentID"].ToString();                    
                }
            }
            catch (Exception objEx)
            {
                string errThrow = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }

        #endregion

        #region 3.0 获取新的科室ID
        /// <summary>
        /// 3.0 获取新的科室ID
        /// </summary>
        /// <param name="p_strParentId">父科室ID,为空时返回-1</param>
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="p_strNewDeptId">输出参数(新科室ID)</param>
        /// <returns>等于-1获取新科室ID失败</returns>
        [AutoComplete()]
        public long m_lngGetNewDeptIDByParentDeptId(string p_strParentId, string p_strHjalririaId, out string p_strNewDeptId)
        {
            // The caller receives this empty string on the -1 path and whenever the suffix cannot
            // be computed.
            p_strNewDeptId = string.Empty;
            // A null or empty parent id returns -1 without touching the database.
            if (string.IsNullOrEmpty(p_strParentId))
            {
                return -1;
            }
            DataTable dtbResult = new DataTable();
            long lngResult = 0;
            try
            {

                // max over code_vchr compares strings, so the largest code is chosen by text order
                // rather than numeric value.
                string strSql = "select max(code_vchr) as nextid  from t_bse_deptdesc where hjalririaid_chr = ? and parentid=?";

                // Created inside the try and disposed right after the query, before the result is
                // read.
                clsHRPTableService objHRPTable = new clsHRPTableService();

                IDataParameter[] objValueParams = null;
                objHRPTable.CreateDatabaseParameter(2, ref objValueParams);
                objValueParams[0].Value = p_strHjalririaId;
                objValueParams[1].Value = p_strParentId;
                lngResult = objHRPTable.lngGetDataTableWithParameters(strSql, ref dtbResult, objValueParams);
                objHRPTable.Dispose();
                objHRPTable = null;

                // An aggregate with no group by yields one row. Any other row count, or a null
                // table, falls back to 00.
                if (dtbResult != null && dtbResult.Rows.Count == 1)
                {
                    if (dtbResult.Rows[0]["nextid"] != System.DBNull.Value)
                    {
                        // Takes the last two characters of the largest code, parses them as a
                        // number, adds 1 and left-pads to two digits. Example: a max code ending
                        // 07 gives 7, then 8, then 08. A suffix of 99 gives 100, which PadLeft
                        // keeps at three characters. The output is only this suffix, not a full
                        // code.
                        p_strNewDeptId = Convert.ToString(Convert.ToInt16(dtbResult.Rows[0]["nextid"].ToString().Substring(dtbResult.Rows[0]["nextid"].ToString().Length - 2, 2)) + 1).PadLeft(2, '0');
                    }
                    else
                    {
                        // A null max means no existing code under this parent in this hjalriria,
                        // so the sequence starts at 00.
                        p_strNewDeptId = "00";
                    }
                }
                else
                {
                    p_strNewDeptId = "00";
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);

            }
            // Carries the query result even when the suffix step threw, so a success-looking value
            // can come with an empty output string.
            return lngResult;
        }
        #endregion

        #region 4.0 查询科室基本信息
        /// <summary>
        /// 查询科室基本信息
        /// </summary>
        /// <param name="p_strID">科室ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objResult">科室信息</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDeptBuyID(string p_strID, string p_strHjalririaID, out clsDepart_VO p_objResult)
        {
            // A blank VO is returned when nothing matches, so a non-null result does not mean the
            // department exists. m_strDEPTID_CHR stays at its default in that case.
            p_objResult = new clsDepart_VO();

            long lngRes = 0;            

            string strSql = @"select   deptid_chr,
                                       modify_dat,
                                       deptname_vchr,
                                       category_int,
                                       inpatientoroutpatient_int,
                                       operatorid_chr,
                                       address_vchr,
                                       pycode_chr,
                                       attributeid,
                                       parentid,
                                       createdate_dat,
                                       status_int,
                                       deactivate_dat,
                                       wbcode_chr,
                                       code_vchr,
                                       extendid_vchr,
                                       shortno_chr,
                                       stdbed_count_int,
                                       putmed_int,
                                       hjalririaid_chr,
                                       briefintroduction_vchr,
                                       ybuploadstatus_int
                                  from t_bse_deptdesc
                                 where deptid_chr = ?
                                   and hjalririaid_chr = ?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {

                IDataParameter[] objValueParams = null;
                objHRPTable.CreateDatabaseParameter(2, ref objValueParams);
                // The id is bound first and the hjalriria second, matching the placeholder order
                // in the where clause.
                objValueParams[0].Value = p_strID;
                objValueParams[1].Value = p_strHjalririaID;

                DataTable dtResult = new DataTable();
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dtResult, objValueParams);

                // Only the first row is used if the id and hjalriria match more than one row.
                if (lngRes > 0 && dtResult.Rows.Count > 0)
                {

                    // A new VO replaces the blank one before filling. If a later conversion
                    // throws, the caller receives this partly filled object.
                    p_objResult = new clsDepart_VO();
                    p_objResult.m_strDEPTID_CHR = dtResult.Rows[0]["DEPTID_CHR"].ToString().Trim();
                    // Formatted as four-digit year, month and day, then 24-hour time to the
                    // second. A null MODIFY_DAT makes Convert.ToDateTime throw, so filling stops
                    // at this field.
                    p_objResult.m_strMODIFY_DAT = Convert.ToDateTime(dtResult.Rows[0]["MODIFY_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    p_objResult.m_strDEPTNAME_VCHR = dtResult.Rows[0]["DEPTNAME_VCHR"].ToString().Trim();
                    // Numeric columns go through their text form and Convert.ToInt32. A null
                    // column becomes an empty string, which throws FormatException and leaves the
                    // remaining fields at their defaults.
                    p_objResult.m_intCATEGORY_INT = Convert.ToInt32(dtResult.Rows[0]["CATEGORY_INT"].ToString().Trim());
                    p_objResult.m_intINPATIENTOROUTPATIENT_INT = Convert.ToInt32(dtResult.Rows[0]["INPATIENTOROUTPATIENT_INT"].ToString().Trim());
                    p_objResult.m_strOPERATORID_CHR = dtResult.Rows[0]["OPERATORID_CHR"].ToString().Trim();
                    p_objResult.m_strADDRESS_VCHR = dtResult.Rows[0]["ADDRESS_VCHR"].ToString().Trim();
                    p_objResult.m_strSHORTNO_CHR = dtResult.Rows[0]["SHORTNO_CHR"].ToString().Trim();
                    p_objResult.m_strPYCODE_CHR = dtResult.Rows[0]["PYCODE_CHR"].ToString().Trim();
                    p_objResult.m_strATTRIBUTEID = dtResult.Rows[0]["ATTRIBUTEID"].ToString().Trim();
                    p_objResult.m_strPARENTID = dtResult.Rows[0]["PARENTID"].ToString().Trim();
                    p_objResult.m_strCODE_VCHR = dtResult.Rows[0]["CODE_VCHR"].ToString().Trim();
                    p_objResult.m_intBedCount = Convert.ToInt32(dtResult.Rows[0]["STDBED_COUNT_INT"].ToString().Trim());
                    // Only a trimmed value of exactly 1 sets m_blnIsPutMedcine. A value of 0, a
                    // null or any other value gives false.
                    if (dtResult.Rows[0]["PUTMED_INT"].ToString().Trim() == "1")
                    {
                        p_objResult.m_blnIsPutMedcine = true;
                    }
                    else
                    {
                        p_objResult.m_blnIsPutMedcine = false;
                    }
                    p_objResult.m_strHjalririaId = dtResult.Rows[0]["hjalririaid_chr"].ToString().Trim();
                    // Collapses status to 1 or 0: 1 stays 1, and any other value, null included,
                    // becomes 0.
                    p_objResult.m_intStatus = dtResult.Rows[0]["status_int"].ToString().Trim() == "1" ? 1 : 0;
                    p_objResult.m_strDeptBriefIntroduction = dtResult.Rows[0]["briefintroduction_vchr"].ToString().Trim();
                    // Only this method selects ybuploadstatus_int, and it applies the same 1-or-0
                    // collapse as status_int.
                    p_objResult.m_intYBUploadStatus = dtResult.Rows[0]["ybuploadstatus_int"].ToString().Trim() == "1" ? 1 : 0;
                }
            }
            catch (Exception objEx)
            {
                string errThrow = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;

        }//end function
        #endregion

        #region 5.0 检查科室简拼是否重复
        /// <summary>
        /// 检查科室简拼是否重复
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strShortID">科室简拼</param>
        /// <returns>成功返回1，失败返回-1</returns>
        [AutoComplete()]
        public long m_lngIfTheShortNOExist(IPrincipal p_objPrincipal, string p_strHjalririaID, string p_strShortID)
        {

            // Stays -2 if an exception occurs before the query result is assigned, for example
            // when a null short code fails on Trim.
            long lngRes = -2;

            string strSql = @"select 1
                                from t_bse_deptdesc a
                               where a.shortno_chr = ?
                                 and a.hjalririaid_chr = ?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                DataTable tbResult = new DataTable();

                IDataParameter[] objValueParams = null;
                objHRPTable.CreateDatabaseParameter(2, ref objValueParams);
                // The short code is trimmed before matching but the hjalriria id is not. Stored
                // values with surrounding spaces will not match a trimmed argument.
                objValueParams[0].Value = p_strShortID.Trim();
                objValueParams[1].Value = p_strHjalririaID;
                // The method returns the query call's result as given. The filled table is not
                // inspected here.
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref tbResult, objValueParams);

            }
            catch (Exception objEx)
            {
                string errThrow = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }
        #endregion

        #region 6.0 检查科室编码是否重复
        /// <summary>
        /// 检查科室编码是否重复
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strCode">科室编码</param>
        /// <returns>成功返回1，失败返回-1</returns>
        [AutoComplete()]
        public long m_lngIfTheCodeExist(IPrincipal p_objPrincipal, string p_strHjalririaID, string p_strCode)
        {

            // Stays -2 when an exception occurs first, including a null code failing on Trim
            // below.
            long lngRes = -2;

            string strSql = @"select 1
                                from t_bse_deptdesc
                               where code_vchr = ?
                                 and hjalririaid_chr = ? ";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                DataTable tbResult = new DataTable();

                IDataParameter[] objValueParams = null;
                objHRPTable.CreateDatabaseParameter(2, ref objValueParams);
                // As in the short code check, the code is trimmed and the hjalriria id is bound as
                // given.
                objValueParams[0].Value = p_strCode.Trim();
                objValueParams[1].Value = p_strHjalririaID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref tbResult, objValueParams);

            }
            catch (Exception objEx)
            {
                string errThrow = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }
        #endregion

        #region 6.1 检查科室名称是否重复
        /// <summary>
        /// 检查科室名称是否重复(新增科室时)
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strName">科室名称</param>
        /// <returns>不重复返回1，重复返回-1，查询失败返回查询结果</returns>
        [AutoComplete()]
        public long m_lngIfTheNameExist(IPrincipal p_objPrincipal, string p_strHjalririaID, string p_strName)
        {
            // Passing null for the id leaves out the self-exclusion clause, which suits a new
            // department that has no id yet.
            return m_lngIfTheNameExist(p_objPrincipal, p_strHjalririaID, p_strName, null);
        }

        /// <summary>
        /// 检查科室名称是否重复(修改科室时, 不比较科室本身)
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strName">科室名称</param>
        /// <param name="p_strID">科室ID(为null时不排除)</param>
        /// <returns>不重复返回1，重复返回-1，查询失败返回查询结果</returns>
        [AutoComplete()]
        public long m_lngIfTheNameExist(IPrincipal p_objPrincipal, string p_strHjalririaID, string p_strName, string p_strID)
        {
            // Stays -2 only when an exception occurs before the query result is assigned, for
            // example when p_strName is null.
            long lngRes = -2;
            string strSql = @"select 1
                                from t_bse_deptdesc a
                               where a.deptname_vchr = ?
                                 and a.hjalririaid_chr = ?";
            // Only null skips the exclusion. An empty string still appends deptid_chr <> ? and
            // binds the empty string.
            if (p_strID != null)
            {
                strSql += " and a.deptid_chr <> ?";
            }
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                DataTable tbResult = new DataTable();
                IDataParameter[] objValueParams = null;
                // The parameter count must follow whether the exclusion clause was appended,
                // because placeholders are positional and the id goes third.
                objHRPTable.CreateDatabaseParameter(p_strID != null ? 3 : 2, ref objValueParams);
                objValueParams[0].Value = p_strName.Trim();
                objValueParams[1].Value = p_strHjalririaID;
                if (p_strID != null)
                {
                    objValueParams[2].Value = p_strID;
                }
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref tbResult, objValueParams);
                // A successful query that finds any row maps to -1. With no rows, the service's
                // own result is kept. Example: renaming department X to a name used only by X
                // finds no row because X is excluded, so the service result is returned.
                if (lngRes > 0 && tbResult != null && tbResult.Rows.Count > 0)
                {
                    lngRes = -1;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }
        #endregion

        #region 7.0 根据科室ID查询相应的子科室信息的数目
        /// <summary>
        /// 根据科室ID查询相应的子科室信息的数目
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strDeptid_chr">科室ID</param>
        /// <returns>子科室个数</returns>
        [AutoComplete]
        public int m_lngStatChildDeptNumberByDeptID(string p_strHjalririaID, string p_strDeptid_chr)
        {
            // Stays 0 when the query fails, throws or returns no row, so 0 does not separate "no
            // children" from a failure.
            int intNumber = 0;

            // The inner query keeps, for each department, the rows carrying its latest modify_dat,
            // and the outer count keeps those whose parentid matches. A department with several
            // stored versions is counted by its newest version's parent. Two versions sharing the
            // same latest modify_dat are both counted.
            string strSql = @"select count(*)
                                from (select a.deptid_chr,
                                            a.modify_dat,
                                            a.deptname_vchr,
                                            a.category_int,
                                            a.inpatientoroutpatient_int,
                                            a.operatorid_chr,
                                            a.address_vchr,
                                            a.pycode_chr,
                                            a.attributeid,
                                            a.parentid,
                                            a.createdate_dat,
                                            a.status_int,
                                            a.deactivate_dat,
                                            a.wbcode_chr,
                                            a.code_vchr,
                                            a.extendid_vchr,
                                            a.shortno_chr,
                                            a.stdbed_count_int,
                                            a.putmed_int,
                                            a.hjalririaid_chr
                                        from t_bse_deptdesc a,
                                            (select deptid_chr,
                                                    hjalririaid_chr,
                                                    max(modify_dat) as modify_dat
                                                from t_bse_deptdesc
                                                where hjalririaid_chr=?
                                                group by deptid_chr, hjalririaid_chr) b
                                        where a.deptid_chr = b.deptid_chr
                                        and a.hjalririaid_chr=b.hjalririaid_chr
                                        and a.hjalririaid_chr=?
                                        and a.modify_dat = b.modify_dat) c
                                where c.parentid = ?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                long lngRes = 0;
                IDataParameter[] objValueParams = null;
                objHRPTable.CreateDatabaseParameter(3, ref objValueParams);
                // Placeholders are positional. The hjalriria id is bound twice, first for the inner
                // grouping and then for the outer join, and the parent id goes last, so this order
                // must follow the SQL.
                objValueParams[0].Value = p_strHjalririaID;
                objValueParams[1].Value = p_strHjalririaID;
                objValueParams[2].Value = p_strDeptid_chr;
                DataTable tbResult = new DataTable();
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref tbResult, objValueParams);
                // Requires both a positive query result and a row before reading the count.
                if (lngRes > 0 && tbResult.Rows.Count > 0)
                {
                    // The single count cell is parsed through its text form into the int that is
                    // returned.
                    intNumber = int.Parse(tbResult.Rows[0][0].ToString());
                }
            }
            catch (Exception objEx)
            {
                string errThrow = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return intNumber;

        }//end function
        #endregion

        #region 8.0 查询子科室使用状态
        /// <summary>
        /// 8.0 查询子科室使用状态
        /// </summary>
        /// <param name="p_strDeptid_chr">科室ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="status">状态(界面传入：0 启用，1 停用)</param>
        /// <param name="p_blnExists">输出参数(true 存在启用状态的子科室,false 不存在启用状态的子科室)</param>
        /// <returns>long</returns>
        [AutoComplete]
        public long m_lngStatNoStopChildDeptNumberByDeptID(string p_strDeptid_chr, string p_strHjalririaID, decimal status, out bool p_blnExists)
        {
            // Starts true and becomes false only after a successful query returns no rows. A
            // failed or throwing query therefore reports that enabled children exist.
            p_blnExists = true;
            long lngRes = 0;
            // Looks only at direct children by parentid with status_int = 1. Grandchildren are not
            // checked, and the status argument is not part of the SQL.
            string strSql = @"select 1
                                from t_bse_deptdesc c
                               where c.status_int = 1
                                 and c.parentid = ?
                                 and c.hjalririaid_chr = ?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] objValueParams = null;
                objHRPTable.CreateDatabaseParameter(2, ref objValueParams);
                // This method takes the department id before the hjalriria id, the reverse of
                // m_lngStatChildDeptNumberByDeptID. The parameters follow the placeholder order in
                // this SQL.
                objValueParams[0].Value = p_strDeptid_chr;
                objValueParams[1].Value = p_strHjalririaID;
                // Passed to the service as null. The check below treats a table that is still null
                // the same as an empty one.
                DataTable tbResult = null;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref tbResult, objValueParams);
                // A non-positive result leaves p_blnExists true, so callers that block on enabled
                // children will block on a failed query as well.
                if (lngRes > 0)
                {
                    if (tbResult == null || tbResult.Rows.Count == 0)
                    {
                        p_blnExists = false;
                    }
                }
            }
            catch (Exception objEx)
            {
                string errThrow = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }
        #endregion

        #region public long m_lngGetArea(string p_strHjalririaID, out DataTable dtResult)

        /// <summary>
        /// 查询科室属性AreaAttribute为病房的科室
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtResult">dtResult</param>
        /// <returns>long</returns>
        [AutoComplete]
        public long m_lngGetArea(string p_strHjalririaID, out DataTable dtResult)
        {
            long lngRes = 0;
            // The out table starts null and is filled by ref. It is still null if an exception is
            // caught before the query returns.
            dtResult = null;

            //2008-11-26 加入医院ID的查询条件
            string strSql = @"select a.deptid_chr, a.deptname_vchr
                                    from t_bse_deptdesc a
                                   where (a.attributeid = '0000003')
                                     and a.hjalririaid_chr = ?";
            // The attribute id is a fixed literal in the SQL, not a parameter, so only the
            // hjalriria id is bound. Selecting another attribute means changing the SQL text.
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] objValueParams = null;
                objHRPTable.CreateDatabaseParameter(1, ref objValueParams);
                objValueParams[0].Value = p_strHjalririaID;
                // Only deptid_chr and deptname_vchr come back, and the rows are in no stated order
                // because the SQL has no order by.
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dtResult, objValueParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }
        #endregion

        #region public long m_lngGetAllInArea(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbResult)

        /// <summary>
        /// 查询科室属性AreaAttribute为病房、住院且启用的科室
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAllInArea(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            // Non-null out table filled by ref, so the caller receives an empty table rather than
            // null after a caught exception.
            p_dtbResult = new DataTable();
            //2008-11-26 科室中心加入了医院ID
            string strSql = @" select   dd.deptid_chr,
                                            dd.shortno_chr,
                                            dd.deptname_vchr,
                                            dd.extendid_vchr,
                                            dd.pycode_chr
                                        from t_bse_deptdesc dd
                                       where dd.attributeid = '0000003'
                                         and dd.inpatientoroutpatient_int = 1
                                         and dd.status_int = 1
                                         and dd.hjalririaid_chr = ?
                                   order by dd.inpatientoroutpatient_int desc, dd.deptname_vchr";
            // Rows must match the fixed attribute literal, inpatientoroutpatient_int = 1 and
            // status_int = 1. Every returned row has inpatientoroutpatient_int 1, so the first
            // sort key never differs and rows come out ordered by deptname_vchr.
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] objValueParams = null;
                objHRPTable.CreateDatabaseParameter(1, ref objValueParams);
                objValueParams[0].Value = p_strHjalririaID;
                // The result code is returned as given. The table may be empty when no enabled
                // department matches all three conditions.
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objValueParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }

        #endregion
    }
}
