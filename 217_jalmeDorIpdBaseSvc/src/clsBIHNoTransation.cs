/*
 * Provides read-only lookups for the inpatient service layer: dictionary entries, system
 * parameters and settings, departments and wards an employee may use, order display settings,
 * must-fill form controls, and patient register checks, plus the send-back counts used when an
 * order is stopped. Most public methods first run the inherited privilege check. They then bind a
 * positional SQL query filtered by the hjalriria ID, run it through a freshly created
 * clsHRPTableService, and map the rows into value objects, dictionaries or DataTables. The class
 * declares no fields. m_lngGetAccessDeptByDictionary combines the array overloads of
 * m_lngGetDeptCanAccess and m_lngGetNurseUnitCanAccess, and the two-output
 * m_lngGetFormCotrolsMustFill calls its single-form overload. Most failures are caught and logged
 * through clsLogText, and the method returns whatever code it held at that point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// TransactionOption.Supported makes each call join the caller's COM+ transaction if there is
    /// one and run without a transaction otherwise. ObjectPooling lets COM+ reuse instances between
    /// callers, and [AutoComplete] on each method votes to commit on a normal return and to abort
    /// on an unhandled exception. Most methods catch their own exceptions, so they return normally
    /// and vote to commit even after a logged failure.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsBIHNoTransation : clsMiddleTierBase
    {
        /// <summary>
        /// The constructor does nothing. Every method creates its own clsHRPTableService and
        /// parameter array, so no query state passes from one call to the next through this class.
        /// </summary>
        public clsBIHNoTransation()
        {
        }

        /// <summary>
        /// 取词典GetDictSetByKind
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strDictKindID"></param>
        /// <param name="p_objDictArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDictSet(IPrincipal p_objPrincipal, string p_strDictKindID, out clsAIDDICT_VO[] p_objDictArr, string p_strHjalririaID)
        {
            // The output starts as null, so an early return, a failed query or an empty result all
            // hand the caller null rather than an empty array.
            p_objDictArr = null;
            // The return code starts at 0, which is what an empty kind ID gets back.
            long lngRes = 0;

            // An empty or null kind ID returns 0 before the privilege check and before any
            // database work.
            if (string.IsNullOrEmpty(p_strDictKindID))
            {
                return lngRes;
            }

            // The privilege check is keyed by this class's full name and the method name. Only a
            // negative result stops the call, so a zero result still goes on to the query.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetDictSet");
            if (lngRes < 0)
            {
                return -1; //没有声明权限
            }

            try
            {
                // The query reads one dictionary kind for one hjalriria and skips rows whose
                // dictid_chr is not above 0. Rows come back sorted by dictid_chr, and that order
                // carries over to the output array. The first ? binds the kind ID and the second
                // binds the hjalriria ID.
                string l_strSQL = @"select jxcode_chr,
                                        wbcode_chr,
                                        pycode_chr,
                                        dictname_vchr,
                                        dictid_chr,
                                        dictkind_chr,
                                        dictseqid_chr,
                                        dictdefinecode_vchr
                                    from t_aid_dict
                                    where dictkind_chr = ?
                                    and dictid_chr > 0 and hjalririaid_chr=?
                                    order by dictid_chr";
                DataTable l_dtbDictSet = null;
                // A new service object is created for this call and is not disposed in this
                // method.
                clsHRPTableService objClassService = new clsHRPTableService();
                IDataParameter[] objDataParameterArr = null;
                // CreateDatabaseParameter fills the array with two parameters. They are then set
                // by index in the same order as the ? marks in the SQL.
                objClassService.CreateDatabaseParameter(2, ref objDataParameterArr);
                objDataParameterArr[0].Value = p_strDictKindID;
                objDataParameterArr[1].Value = p_strHjalririaID;
                // The query's return code becomes the method's return value. A positive code is
                // treated as success in the check below.
                lngRes = objClassService.lngGetDataTableWithParameters(l_strSQL, ref l_dtbDictSet, objDataParameterArr);
                // The array is built only when the query succeeded and returned at least one row.
                // A successful query with no rows returns a positive code and leaves the array
                // null.
                if (lngRes > 0 && l_dtbDictSet != null && l_dtbDictSet.Rows.Count > 0)
                {
                    DataRow myDR = null;
                    clsAIDDICT_VO info = null;
                    // Despite its name, l_intCols holds the row count, so the output array has
                    // exactly one slot per row.
                    int l_intCols = l_dtbDictSet.Rows.Count;
                    p_objDictArr = new clsAIDDICT_VO[l_intCols];
                    for (int i = 0; i < l_intCols; i++)
                    {
                        myDR = l_dtbDictSet.Rows[i];
                        info = new clsAIDDICT_VO();
                        // Every column is converted to a string and trimmed, so padded char
                        // columns come back without trailing spaces, and a database null becomes
                        // an empty string.
                        info.m_strWBCODE_CHR = myDR["wbcode_chr"].ToString().Trim();
                        info.m_strPYCODE_CHR = myDR["pycode_chr"].ToString().Trim();
                        info.m_strJXCODE_CHR = myDR["jxcode_chr"].ToString().Trim();
                        info.m_strDICTSEQID_CHR = myDR["dictseqid_chr"].ToString().Trim();
                        info.m_strDICTKIND_CHR = myDR["dictkind_chr"].ToString().Trim();
                        info.m_strDICTID_CHR = myDR["dictid_chr"].ToString().Trim();
                        info.m_strDICTNAME_VCHR = myDR["dictname_vchr"].ToString().Trim();
                        info.m_strDICTDEFINECODE_VCHR = myDR["dictdefinecode_vchr"].ToString().Trim();
                        // m_strCodeAndName joins the define code and the name with no separator.
                        // For example, a define code "01" and a name "Ward" give "01Ward".
                        info.m_strCodeAndName = info.m_strDICTDEFINECODE_VCHR + info.m_strDICTNAME_VCHR;
                        p_objDictArr[i] = info;
                    }
                }
            }
            catch (Exception err)
            {
                // A failure is logged with detail. If it happens partway through the loop, the
                // array already exists, and slots after the failing row stay null.
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(err, true);
            }
            // The result is the query code, or the privilege result if the failure came before the
            // query ran.
            return lngRes;
        }

        /// <summary>
        /// 取参数
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public string m_strGetSysparm(IPrincipal p_objPrincipal, string parmcode, string p_strHjalririaID)
        {
            // An empty string is the result for a failed privilege check, no matching row, or any
            // caught error, so callers cannot tell a missing parameter from a stored empty value.
            string strReturnValue = "";
            
            long lngRes = 0;

            // A negative privilege result returns an empty string without querying.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_strGetSysparm");
            if (lngRes < 0)
            {
                return "";
            }
            try
            {
                // Only rows with status_int = 1 count. The code and the hjalriria ID bind in that
                // order.
                string l_strsql = @"select parmvalue_vchr
                                 from t_bse_sysparm 
                                where status_int = 1 
                                  and parmcode_chr = ? and hjalririaid_chr=?";

                // The table is created up front and passed by reference. The service may replace
                // it with its own result table.
                DataTable dtbValue = new DataTable();
                clsHRPTableService myService = new clsHRPTableService();
                IDataParameter[] objParaValue = null;
                myService.CreateDatabaseParameter(2, ref objParaValue);
                objParaValue[0].Value = parmcode;
                objParaValue[1].Value = p_strHjalririaID;
                // A positive code together with at least one row means a value was found.
                lngRes = myService.lngGetDataTableWithParameters(l_strsql, ref dtbValue, objParaValue);

                // When several active rows match, only the first row's first column is used,
                // trimmed.
                if (lngRes > 0 && dtbValue.Rows.Count > 0)
                {
                    strReturnValue = dtbValue.Rows[0][0].ToString().Trim();
                    
                }
            }

            catch (Exception ex)
            {
                // Errors are logged and swallowed. The method still returns the default empty
                // string.
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                
            }

            // The value is returned as trimmed text. Callers parse it into any other type
            // themselves.
            return strReturnValue;


        }


        /// <summary>
        /// 取参数m_hasGetSysParm ---为了提高与数据库YT的交互次数，提高效率
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public Hashtable m_hasGetSysParm(ArrayList parmcodearr, string p_strHjalririaID)
        {
            // This method runs no privilege check and takes no principal. It always returns a
            // Hashtable, which is empty when the lookup fails or nothing matches.
            Hashtable strReturnValue = new Hashtable();

            try
            {
                // The IN list is built only from ? marks, one per code, so the code values reach
                // the database only as bound parameters.
                string strParmcodeBindString = "";

                // The loop appends "?," once per code. For example, 3 codes give "?,?,?,".
                for (int i = 0; i < parmcodearr.Count; i++)
                {
                    strParmcodeBindString += "?,";

                }
                // Dropping the last character removes the trailing comma, so "?,?,?," becomes
                // "?,?,?". With an empty list, Substring gets a length of -1 and throws
                // ArgumentOutOfRangeException. The catch logs it and an empty table is returned.
                strParmcodeBindString = strParmcodeBindString.Substring(0, strParmcodeBindString.Length - 1);        // 绑定变量

                // The hjalriria filter comes after the IN list, so its ? is the last placeholder.
                string l_strsql = @"select parmcode_chr, parmvalue_vchr
                                 from t_bse_sysparm 
                                where status_int = 1 
                                  and parmcode_chr in (" + strParmcodeBindString + ")  and hjalririaid_chr=?";  

                // The service fills this table, or replaces it, with the matching rows.
                DataTable dtbValue = new DataTable();
                clsHRPTableService myService = new clsHRPTableService();
                // The array is sized as the number of codes plus one for the hjalriria ID.
                IDataParameter[] objParaValue = null;
                // Parameters follow placeholder order: the codes, trimmed, and then the hjalriria
                // ID last.
                myService.CreateDatabaseParameter(parmcodearr.Count + 1, ref objParaValue);
                // Each code is converted with ToString and trimmed before binding, so the list can
                // hold any objects whose text form is the code.
                for (int i = 0; i < parmcodearr.Count; i++)
                {
                    objParaValue[i].Value = parmcodearr[i].ToString().Trim();
                }
                objParaValue[parmcodearr.Count].Value = p_strHjalririaID;
                // The query code is read only to decide whether to read rows. It is not returned.
                long lngRes = myService.lngGetDataTableWithParameters(l_strsql, ref dtbValue, objParaValue);

                // Keys are the parmcode_chr values as stored, untrimmed, and values are
                // parmvalue_vchr as strings. Codes with no active row are simply absent.
                if (lngRes > 0)
                {
                    for (int i = 0; i < dtbValue.Rows.Count; i++)
                    {
                        // Hashtable.Add throws on a key that is already present. Two active rows
                        // with the same code therefore jump to the catch, and the table keeps only
                        // the entries added before that row.
                        strReturnValue.Add(dtbValue.Rows[i]["parmcode_chr"].ToString(), dtbValue.Rows[i]["parmvalue_vchr"].ToString());
                    }
                }
            }

            catch (Exception ex)
            {
                // Any failure, including an empty or null code list, is logged. The partly or
                // wholly empty table is still returned.
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);

            }

            // Callers look up each requested code in the table and treat a missing key as unset.
            return strReturnValue;


        }




        /// <summary>
        /// 取病区列表m_lngGetAreaCodeName
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAreaCodeName(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID)
        {
            // The code starts at 0 and is then replaced by the privilege result.
            long lngRes = 0;
            // The output stays null unless the query fills it.
            p_dtResult = null;

            // The privilege check is keyed by the class name and this method's name.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetAreaCodeName");
            // This method stops when the privilege result is zero or negative and returns that
            // value. Most other methods in the class stop only on a negative result.
            if (lngRes <= 0)
            {
                return lngRes; //没有声明权限
            }
            clsHRPTableService objClassService = null;
            try
            {
                // The query returns distinct area_code and area_name pairs from area_dict for one
                // hjalriria, with no ordering.
                string myStr = "select distinct t.area_code, t.area_name from area_dict t where t.hjalririaid_chr=?";
                // The service is held outside the try so that the finally block can clear the
                // reference.
                objClassService = new clsHRPTableService();
                IDataParameter[] objDataParameterArr = null;
                // One parameter carries the hjalriria ID.
                objClassService.CreateDatabaseParameter(1, ref objDataParameterArr);
                objDataParameterArr[0].Value = p_strHjalririaID;
                // The service fills p_dtResult directly. If the call fails, the output may stay
                // null.
                lngRes = objClassService.lngGetDataTableWithParameters(myStr, ref p_dtResult, objDataParameterArr);
                // Dispose runs only when the query returns without throwing. The finally block
                // clears the reference but does not dispose.
                objClassService.Dispose();
            }
            catch (Exception objEx)
            {
                // Errors are logged with detail. The return value is whatever lngRes last held.
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(objEx, true);
            }
            finally
            {
                // This runs on every exit path from the try block.
                objClassService = null;
            }
            // The result is the query code on success, or the privilege result if the query threw
            // first.
            return lngRes;
        }


        /// <summary>
        /// 取科室
        /// </summary>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngGetDepartment(IPrincipal p_objPrincipal, string p_strFindString, out clsBSEUsageType[] p_objResultArr, string p_strHjalririaID)
        {
            // The code starts at 0 and is then replaced by the privilege result.
            long lngRes = 0;

            // The output stays null when nothing matches or any step fails.
            p_objResultArr = null;


            // The search is case-insensitive because both sides are lowercased. usercode_vchr,
            // pycode_chr, wbcode_chr and code_vchr must start with the text, while deptname_vchr
            // may contain it anywhere. Only active rows with expertdeptflag_int = 0 for the
            // hjalriria are kept, sorted by code_vchr.
            string l_strsql = @"select a.deptid_chr, a.deptname_vchr, a.pycode_chr, a.code_vchr, a.wbcode_chr, a.usercode_vchr
                                from t_bse_deptdesc a
                               where a.status_int = 1 
                                 and (a.expertdeptflag_int = 0)
                                 and (   (lower(a.usercode_vchr) like ?)
                                      or (lower(a.deptname_vchr) like ?)
                                      or (lower(a.pycode_chr) like ?)
                                      or (lower(a.wbcode_chr) like ?)
                                      or (lower(a.code_vchr) like ?)
                                     )   
                                 and (a.hjalririaid_chr=?)
                                order by a.code_vchr";

            // The query text is built before the privilege check. A negative privilege result
            // returns -1.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetDepartment");
            if (lngRes < 0)
            {
                return -1;
            }


            // The whole lookup and mapping run inside the try, so errors come back as a logged
            // failure rather than an exception.
            try
            {
                // The result table is created here and passed by reference into the query call.
                DataTable l_dtbResult = new DataTable();
                clsHRPTableService l_objClassService = new clsHRPTableService();
                IDataParameter[] objDataParameterArr = null;
                // Six parameters bind in ? order: five search patterns, then the hjalriria ID.
                l_objClassService.CreateDatabaseParameter(6, ref objDataParameterArr);
                // The search text is trimmed and lowercased before wildcards are added. For
                // example, " Ne " becomes "ne%" for the prefix columns and "%ne%" for the name. An
                // empty string gives "%" and matches every active row. A null string throws here
                // and is logged, and the method then returns the privilege result.
                objDataParameterArr[0].Value = (p_strFindString.Trim().ToLower()) + "%";  //usercode_chr: 
                objDataParameterArr[1].Value = "%" + (p_strFindString.Trim().ToLower()) + "%";  // deptname_vchr
                objDataParameterArr[2].Value = (p_strFindString.Trim().ToLower()) + "%";  //  pycode_chr
                objDataParameterArr[3].Value = (p_strFindString.Trim().ToLower()) + "%";  //  wbcode_chr
                objDataParameterArr[4].Value = (p_strFindString.Trim().ToLower()) + "%";  //  code_chr
                objDataParameterArr[5].Value = p_strHjalririaID;
                
                // lngRes is reset just before the query, so a query that throws does not leave the
                // privilege result in its place.
                lngRes = 0;
                // The query code decides whether any array is built.
                lngRes = l_objClassService.lngGetDataTableWithParameters(l_strsql, ref l_dtbResult, objDataParameterArr);
                // The service is disposed and released right after the query, before the rows are
                // mapped.
                l_objClassService.Dispose();
                l_objClassService = null;

                // The array is built only when the query succeeded and returned rows. Otherwise it
                // stays null.
                if (lngRes > 0 && l_dtbResult.Rows.Count > 0)
                {
                    // Each department row becomes one clsBSEUsageType, in the same order as the
                    // query.
                    p_objResultArr = new clsBSEUsageType[l_dtbResult.Rows.Count];
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        p_objResultArr[i] = new clsBSEUsageType();
                        // The department ID fills m_strUsageID and the name fills m_strUsageName.
                        // Convert.ToString turns a database null into an empty string.
                        p_objResultArr[i].m_strUsageID = Convert.ToString(l_dtbResult.Rows[i]["deptid_chr"]);
                        p_objResultArr[i].m_strUsageName = Convert.ToString(l_dtbResult.Rows[i]["deptname_vchr"]);
                        // m_strUserCode is filled from code_vchr, not from usercode_vchr, even
                        // though both columns are selected.
                        p_objResultArr[i].m_strUserCode = Convert.ToString(l_dtbResult.Rows[i]["code_vchr"]);
                        // The three integer flags are set to 0 for every department, because the
                        // query returns no values for them.
                        p_objResultArr[i].m_intPUTMED_INT = 0;
                        p_objResultArr[i].m_intSCOPE_INT = 0;
                        p_objResultArr[i].m_intTEST_INT = 0;
                        // The pinyin and wubi codes are copied so callers can filter the list
                        // further on their side.
                        p_objResultArr[i].m_strPYCODE_VCHR = Convert.ToString(l_dtbResult.Rows[i]["pycode_chr"]);
                        p_objResultArr[i].m_strWBCODE_VCHR = Convert.ToString(l_dtbResult.Rows[i]["wbcode_chr"]);
                    }
                }

            }

            catch (Exception ex)
            {
                // Errors are logged, and the method returns whatever lngRes held when the error
                // happened.
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }

            // A positive code with a null array means the query ran and found nothing.
            return lngRes;
        }
        /// <summary>
        /// 获得科室或则住院病区可使用的情况
        /// 规则：（1）.所有科室、病区人员均可用；（2）所有科室、病区人员均不可用；
        ///       （3）科室病区存在不可用的；（4）科室病区都可用
        /// 例如--科室权限：内科1   内科2  手术  所有权限均不一样
        ///            病区权限：病区1  病区2 所有权限均不一样
        ///   因此上面四种规则经整理：取科室权限中的前三种+ 病区人员为前三种的病区 ；权限不存在没有进来；
        ///   包含所有的规则：（1）、（2）、（3）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_objDeptVOArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDeptCanAccess(IPrincipal p_objPrincipal, string p_strEmpID, out clsDeptCanAccessVO[] p_objDeptVOArr, string p_strHjalririaID)
        {
            // The code starts at -1, which is what the early empty-ID return uses.
            long lngRes = -1;

            // The output stays null unless at least one accessible department is found.
            p_objDeptVOArr = null;

            // An empty or null employee ID returns -1 before the privilege check, so no query
            // runs.
            if (string.IsNullOrEmpty(p_strEmpID))
            {
                return -1; // 而不先注掉代码，因为中间件广泛应用
            }
         
            // The query links the employee through t_bse_deptemp to active t_bse_deptdesc rows
            // with attributeid '0000002'. It returns the per-employee default flags alongside the
            // department fields. The employee ID binds first, then the hjalriria ID once for each
            // table.
            string l_strsql = @"select t1.deptid_chr,
                                       t1.default_dept_int,
                                       t1.default_inpatient_dept_int,
                                       t2.deptname_vchr,
                                       t2.category_int,
                                       t2.inpatientoroutpatient_int,
                                       t2.code_vchr,
                                       t2.putmed_int
                                  from t_bse_deptemp t1, t_bse_deptdesc t2
                                 where t1.deptid_chr = t2.deptid_chr
                                   and t2.status_int = 1
                                   and t2.attributeid = '0000002'
                                   and t1.empid_chr = ? and t1.hjalririaid_chr = ? and t2.hjalririaid_chr=?";

           
            // A negative privilege result returns -1.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetDeptCanAccess");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                IDataParameter[] objDataParameterArr = null;
                DataTable l_dtbResult = new DataTable();
                clsHRPTableService l_objClassService = new clsHRPTableService();
                // Three parameters are created in the order of the ? marks.
                l_objClassService.CreateDatabaseParameter(3, ref objDataParameterArr);
                objDataParameterArr[0].Value = p_strEmpID;  //  
                objDataParameterArr[1].Value = p_strHjalririaID;  //  
                objDataParameterArr[2].Value = p_strHjalririaID;  //  
                // The service may replace l_dtbResult with its own result table.
                lngRes = l_objClassService.lngGetDataTableWithParameters(l_strsql, ref l_dtbResult, objDataParameterArr);
                // The service is released before the rows are processed.
                l_objClassService.Dispose();
                l_objClassService = null;

                // The row count is read before the success test, and it is read again after
                // duplicates are removed.
                int l_intAllDeptCounts = l_dtbResult.Rows.Count;
                // Both a positive query code and at least one row are needed before the array is
                // built.
                if (lngRes > 0 && l_intAllDeptCounts > 0)
                {

                    //上述dtbValue得到的结果为科室及权限相关信息中的可访问的部门
                    string[] l_strArryByDistinct = {
                        "deptid_chr",
                        "default_dept_int",
                        "default_inpatient_dept_int",
                        "deptname_vchr",
                        "category_int",
                        "inpatientoroutpatient_int",
                        "code_vchr",
                        "putmed_int"
                    };

                    // clsDataSetHelper.SelectDistinct is applied over the eight listed columns,
                    // producing a new table named "Dept" from the query rows with no filter. An
                    // employee linked to the same department more than once can therefore yield a
                    // single entry.
                    jalmeDor.Pub.Utility.clsDataSetHelper l_objDataSetHelper = new jalmeDor.Pub.Utility.clsDataSetHelper();
                    // The distinct table replaces the query table, and the old reference is
                    // dropped.
                    l_dtbResult = l_objDataSetHelper.SelectDistinct("Dept", l_dtbResult, "", l_strArryByDistinct);
                    l_objDataSetHelper.Dispose();
                    l_objDataSetHelper = null;

                    // An empty filter keeps every row. The sort puts departments in ascending
                    // deptid_chr order, which is the order of the output array.
                    DataRow[] l_derArryByOrder = l_dtbResult.Select("", "deptid_chr asc");
                    // The count is taken again because removing duplicates can shrink the row set.
                    l_intAllDeptCounts = l_derArryByOrder.Length;

                    DataRow l_dr = null;
                    // The array gets one slot per distinct sorted row.
                    p_objDeptVOArr = new clsDeptCanAccessVO[l_intAllDeptCounts];
                    for (int i = 0; i < l_intAllDeptCounts; i++)
                    {
                        p_objDeptVOArr[i] = new clsDeptCanAccessVO();
                        l_dr = l_derArryByOrder[i];
                        // The text fields come from ToString, so a database null becomes an empty
                        // string.
                        p_objDeptVOArr[i].m_strDeptID = l_dr["deptid_chr"].ToString();
                        p_objDeptVOArr[i].m_strDeptName = l_dr["deptname_vchr"].ToString();
                        p_objDeptVOArr[i].m_strDeptCode = l_dr["code_vchr"].ToString();
                        // Convert.ToInt32 throws on a database null. A null in any integer column
                        // sends control to the catch, and the slots after that row stay null.
                        p_objDeptVOArr[i].m_intDeptType = Convert.ToInt32(l_dr["category_int"]);
                        p_objDeptVOArr[i].m_intDeptNature = Convert.ToInt32(l_dr["inpatientoroutpatient_int"]);
                        p_objDeptVOArr[i].m_intPutMed = Convert.ToInt32(l_dr["putmed_int"]);
                        // Department entries get attribute 0. The ward method sets 1, which lets
                        // merged results tell the two kinds apart.
                        p_objDeptVOArr[i].m_intAttribute = 0;  // 0为科室属性
                        // The general default flag and the inpatient default flag come from the
                        // employee's link row, not from the department row.
                        p_objDeptVOArr[i].m_intCommonDefault = Convert.ToInt32(l_dr["default_dept_int"]);
                        p_objDeptVOArr[i].m_intBIHDefault = Convert.ToInt32(l_dr["default_inpatient_dept_int"]);
                    }
                }
                // This cleanup runs only when no exception was thrown.
                l_strsql = null;
                objDataParameterArr = null;
                l_dtbResult.Dispose();
                l_dtbResult = null;
            }
            catch (Exception ex)
            {
                // Errors are logged, and lngRes keeps its value from the query.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }

            // The result is the query code. A positive code with a null array means the employee
            // has no matching departments.
            return lngRes;
        }



        /// <summary>
        /// 获取可访问病区
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_objDeptVOArr"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngGetNurseUnitCanAccess(IPrincipal p_objPrincipal, string p_strEmpID, out clsDeptCanAccessVO[] p_objDeptVOArr, string p_strHjalririaID)
        {
            // The code starts at -1, which the early empty-ID return uses.
            long lngRes = -1;

            // The output stays null unless at least one ward is found.
            p_objDeptVOArr = null;


            // An empty or null employee ID returns -1 before the privilege check.
            if (string.IsNullOrEmpty(p_strEmpID))
            {
                return -1; // 而不先注掉代码，因为中间件广泛应用
            }

           

            // A negative privilege result returns -1.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetNurseUnitCanAccess");
            if (lngRes < 0)
            {
                return -1;
            }

            // The employee's linked departments lead to wards through t_bse_nurseunit_dept_ref:
            // t3.deptid_chr matches the employee's department, and t3.nurseunitid_chr names the
            // ward row t2. The ward must be active, inpatient, with attributeid '0000003', and the
            // link row must have t_status_int = 1. Four parameters bind: the employee ID, then the
            // hjalriria ID for each of the three tables.
            string l_strsql = @"select t2.deptid_chr,
       t2.deptname_vchr,
       t2.category_int,
       t2.inpatientoroutpatient_int,
       t2.code_vchr,
       t2.putmed_int
  from t_bse_deptemp t1, t_bse_deptdesc t2, t_bse_nurseunit_dept_ref t3
 where t1.deptid_chr = t3.deptid_chr
   and t2.deptid_chr = t3.nurseunitid_chr
   and t2.status_int = 1
   and t3.t_status_int = 1
   and t2.inpatientoroutpatient_int = 1
   and t2.attributeid = '0000003'
   and t1.empid_chr = ? and t1.hjalririaid_chr=? and t2.hjalririaid_chr=? and t3.hjalririaid_chr=?";
            // This method has no try/catch. Any exception from the query, the duplicate removal or
            // the integer conversions reaches the caller, and [AutoComplete] then votes to abort.
            IDataParameter[] objDataParameterArr = null;
            DataTable l_dtbResult = new DataTable();
            clsHRPTableService l_objClassService = new clsHRPTableService();
            // Four parameters are created in ? order.
            l_objClassService.CreateDatabaseParameter(4, ref objDataParameterArr);
            objDataParameterArr[0].Value = p_strEmpID;  //  
            objDataParameterArr[1].Value = p_strHjalririaID;  //  
            objDataParameterArr[2].Value = p_strHjalririaID;  //
            objDataParameterArr[3].Value = p_strHjalririaID;  //
            // The query code decides whether the array is built.
            lngRes = l_objClassService.lngGetDataTableWithParameters(l_strsql, ref l_dtbResult, objDataParameterArr);
            // The service is released before the rows are mapped.
            l_objClassService.Dispose();
            l_objClassService = null;

            // The initial count is checked together with the query code before any mapping starts.
            int l_intAllDeptCounts = l_dtbResult.Rows.Count;
            if (lngRes > 0 && l_intAllDeptCounts > 0)
            {
                //上述dtbValue得到的结果为科室及权限相关信息中的可访问的部门
                string[] l_strArryByDistinct = {
                    "deptid_chr",
                    "deptname_vchr",
                    "category_int",
                    "inpatientoroutpatient_int",
                    "code_vchr",
                    "putmed_int"
                };

                // Duplicate removal works as in the department method, over the six listed
                // columns, into a table named "NurseUnit".
                jalmeDor.Pub.Utility.clsDataSetHelper l_objDataSetHelper = new jalmeDor.Pub.Utility.clsDataSetHelper();
                // When several of the employee's departments point at the same ward, the join
                // returns that ward more than once. The distinct step leaves it once.
                l_dtbResult = l_objDataSetHelper.SelectDistinct("NurseUnit", l_dtbResult, "", l_strArryByDistinct);
                l_objDataSetHelper.Dispose();
                l_objDataSetHelper = null;

                // Wards are ordered by ascending deptid_chr, and that is the array order.
                DataRow[] l_derArryByOrder = l_dtbResult.Select("", "deptid_chr asc");
                DataRow l_dr = null;
                // The count is taken again after duplicates are removed.
                l_intAllDeptCounts = l_derArryByOrder.Length;

                // The array gets one slot per distinct sorted ward.
                p_objDeptVOArr = new clsDeptCanAccessVO[l_intAllDeptCounts];
                for (int i = 0; i < l_intAllDeptCounts; i++)
                {
                    p_objDeptVOArr[i] = new clsDeptCanAccessVO();
                    l_dr = l_derArryByOrder[i];
                    p_objDeptVOArr[i].m_strDeptID = l_dr["deptid_chr"].ToString();
                    p_objDeptVOArr[i].m_strDeptName = l_dr["deptname_vchr"].ToString();
                    p_objDeptVOArr[i].m_strDeptCode = l_dr["code_vchr"].ToString();
                    p_objDeptVOArr[i].m_intDeptType = Convert.ToInt32(l_dr["category_int"]);
                    p_objDeptVOArr[i].m_intDeptNature = Convert.ToInt32(l_dr["inpatientoroutpatient_int"]);
                    p_objDeptVOArr[i].m_intPutMed = Convert.ToInt32(l_dr["putmed_int"]);
                    // Ward entries get attribute 1, unlike department entries, which get 0.
                    p_objDeptVOArr[i].m_intAttribute = 1;  // 1为病区属性
                    // The query returns no employee default flags for wards, so both default
                    // fields are set to 0.
                    p_objDeptVOArr[i].m_intCommonDefault = 0;  // 病区属性为0
                    p_objDeptVOArr[i].m_intBIHDefault = 0;  // 病区属性为0
                }
            }

            // The locals are cleared and the result table is disposed, and this only happens when
            // no exception was thrown.
            l_strsql = null;
            objDataParameterArr = null;
            l_dtbResult.Dispose();
            l_dtbResult = null;


            // The result is the query code. A positive code with a null array means no wards were
            // found.
            return lngRes;
        }

        /// <summary>
        ///  通过Dictionary对象得到返回该人员可以访问的【科室或病区】
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID"></param>
        /// <returns></returns>
        [AutoComplete(true)]
        public long m_lngGetAccessDeptByDictionary(IPrincipal p_objPrincipal, string p_strEmpID, out Dictionary<string, clsDeptCanAccessVO> p_dtnDeptCanAccess, int p_intFlags, string p_strHjalririaID)
        {
            // The code starts at -1 and is replaced by the privilege result.
            long lngRes = -1;

            // The dictionary stays null unless some entry is found.
            p_dtnDeptCanAccess = null;

            // Unlike the array methods, this one runs the privilege check before testing the
            // employee ID.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetAccessDeptByDictionary");
            if (lngRes < 0)
            {
                return -1;
            }


            // An empty or null employee ID returns -1 once the privilege check has passed.
            if (string.IsNullOrEmpty(p_strEmpID))
            {
                return -1; 
            }

            // This array receives the single-kind result for flag 0 or 1.
            clsDeptCanAccessVO[] m_objAccessDeptArr = null;

            // p_intFlags chooses the source: 0 means departments, 1 means wards, 2 means both. Any
            // other value builds nothing and returns the privilege result with a null dictionary.
            if (p_intFlags == 0)
            {
                // The called method runs its own privilege check under its own name.
                lngRes = m_lngGetDeptCanAccess(p_objPrincipal, p_strEmpID, out m_objAccessDeptArr, p_strHjalririaID);
                // The dictionary is created only when the array holds at least one entry.
                if (m_objAccessDeptArr != null && m_objAccessDeptArr.Length > 0)
                {
                    // Capacity is set to the array length, so the dictionary does not need to
                    // grow.
                    p_dtnDeptCanAccess = new Dictionary<string, clsDeptCanAccessVO>(m_objAccessDeptArr.Length);

                    foreach (clsDeptCanAccessVO item in m_objAccessDeptArr)
                    {
                        // The dictionary is keyed by department ID, and only the first entry for
                        // an ID is kept.
                        if (!p_dtnDeptCanAccess.ContainsKey(item.m_strDeptID))
                        {
                            p_dtnDeptCanAccess.Add(item.m_strDeptID, item);
                        }
                    }
                }
            }

            else if (p_intFlags == 1)
            {
                // The ward path mirrors the department path and uses m_lngGetNurseUnitCanAccess.
                lngRes = m_lngGetNurseUnitCanAccess(p_objPrincipal, p_strEmpID, out m_objAccessDeptArr, p_strHjalririaID);
                if (m_objAccessDeptArr != null && m_objAccessDeptArr.Length > 0)
                {
                    p_dtnDeptCanAccess = new Dictionary<string, clsDeptCanAccessVO>(m_objAccessDeptArr.Length);

                    foreach (clsDeptCanAccessVO item in m_objAccessDeptArr)
                    {
                        if (!p_dtnDeptCanAccess.ContainsKey(item.m_strDeptID))
                        {
                            p_dtnDeptCanAccess.Add(item.m_strDeptID, item);
                        }
                    }
                }
            }


            else if (p_intFlags == 2)
            {
                // Separate arrays keep both results so they can be merged.
                clsDeptCanAccessVO[] m_objDeptArr = null;
                clsDeptCanAccessVO[] m_objNurseUnitArr = null;

                // The department result code is overwritten by the next line, so only the ward
                // query's code is returned.
                lngRes = m_lngGetDeptCanAccess(p_objPrincipal, p_strEmpID, out m_objDeptArr, p_strHjalririaID);
                lngRes = m_lngGetNurseUnitCanAccess(p_objPrincipal, p_strEmpID, out m_objNurseUnitArr, p_strHjalririaID);

                // The dictionary is created only when at least one of the two arrays is non-null
                // and non-empty.
                if (m_objDeptArr != null || m_objNurseUnitArr != null)
                {
                    // Both checks are needed because either array can be null or empty on its own.
                    if ((m_objDeptArr != null && m_objDeptArr.Length > 0) || (m_objNurseUnitArr != null && m_objNurseUnitArr.Length > 0))
                    {
                        if (m_objDeptArr != null)
                        {
                            if (m_objNurseUnitArr != null)
                            {
                                // With both arrays present, capacity is the sum of their lengths.
                                p_dtnDeptCanAccess = new Dictionary<string, clsDeptCanAccessVO>(m_objDeptArr.Length + m_objNurseUnitArr.Length);
                            }
                            else
                            {
                                p_dtnDeptCanAccess = new Dictionary<string, clsDeptCanAccessVO>(m_objDeptArr.Length);
                            }
                        }
                        else
                        {
                            p_dtnDeptCanAccess = new Dictionary<string, clsDeptCanAccessVO>(m_objNurseUnitArr.Length);
                        }

                        // Departments are added before wards. When a department and a ward share
                        // an ID, the department entry with attribute 0 is kept and the ward entry
                        // is skipped.
                        if (m_objDeptArr != null)
                        {
                            foreach (clsDeptCanAccessVO item in m_objDeptArr)
                            {
                                if (!p_dtnDeptCanAccess.ContainsKey(item.m_strDeptID))
                                {
                                    p_dtnDeptCanAccess.Add(item.m_strDeptID, item);
                                }
                            }
                        }

                        // Ward IDs not already taken by a department are added next.
                        if (m_objNurseUnitArr != null)
                        {
                            foreach (clsDeptCanAccessVO item in m_objNurseUnitArr)
                            {
                                if (!p_dtnDeptCanAccess.ContainsKey(item.m_strDeptID))
                                {
                                    p_dtnDeptCanAccess.Add(item.m_strDeptID, item);
                                }
                            }
                        }
                    }
                }
                
                // The local arrays are cleared at the end of this branch.
                m_objDeptArr = null;
                m_objNurseUnitArr = null;
                
            }

            m_objAccessDeptArr = null;
            p_strEmpID = null;
            // The result is the last underlying query code, or the privilege result when the flag
            // matched no branch.
            return lngRes;
        }


        /// <summary>
        /// 取得所有得病区列表m_lngGetAllArea
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAllArea(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            // The output stays null unless the query fills it.
            dtResult = null;
            // The code starts at -1 and is replaced by the privilege result.
            long m_lngRes = -1;

            // The query returns every active entry with attributeid '0000002' that has
            // inpatientoroutpatient_int = 1 and category_int, putmed_int and expertdeptflag_int
            // all 0. There is no employee filter, and rows are sorted by code_vchr.
            string l_strsql = @"select  a.deptid_chr, a.deptname_vchr, a.pycode_chr, a.code_vchr,
                                      a.wbcode_chr, a.usercode_vchr
                                 from t_bse_deptdesc a
                                where a.status_int = 1
                                  and a.attributeid = '0000002'
                                  and a.inpatientoroutpatient_int = 1
                                  and a.expertdeptflag_int = 0
                                  and a.category_int = 0
                                  and a.putmed_int = 0 and a.hjalririaid_chr=?
                                  order by a.code_vchr";

            // A negative privilege result returns -1.
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetAllArea");
            if (m_lngRes < 0)
            {
                return -1; //没有声明权限
            }


            try
            {
                clsHRPTableService objClassService = new clsHRPTableService();
                IDataParameter[] objDataParameterArr = null;
                // One parameter carries the hjalriria ID.
                objClassService.CreateDatabaseParameter(1, ref objDataParameterArr);
                objDataParameterArr[0].Value = p_strHjalririaID;
                // The service fills dtResult directly. The rows come back in code order from the
                // SQL, with no sorting done here.
                m_lngRes = objClassService.lngGetDataTableWithParameters(l_strsql, ref dtResult, objDataParameterArr);
                // The service is disposed only when the query returns without throwing.
                objClassService.Dispose();
                objClassService = null;
            }

            catch (Exception ex)
            {
                // Errors are logged, and the method returns the last code it held.
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }

            // The result is the query code on success.
            return m_lngRes;
        }


        /// <summary>
        /// 取病区m_lngGetAllNurseUnit
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAllNurseUnit(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            // The output stays null unless the query fills it.
            dtResult = null;
            // The code starts at -1 and is replaced by the privilege result.
            long m_lngRes = -1;

            // Same filters and ordering as m_lngGetAllArea, but for attributeid '0000003'.
            string l_strsql = @"select  a.deptid_chr, a.deptname_vchr, a.pycode_chr, a.code_vchr,
                                      a.wbcode_chr, a.usercode_vchr
                                 from t_bse_deptdesc a
                                where a.status_int = 1
                                  and a.attributeid = '0000003'
                                  and a.inpatientoroutpatient_int = 1
                                  and a.expertdeptflag_int = 0
                                  and a.category_int = 0
                                  and a.putmed_int = 0 and a.hjalririaid_chr=?
                                  order by a.code_vchr";

            // The privilege check uses the name "m_lngGetAllNurseUnits", not this method's own
            // name, so the privilege setup must match that string.
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetAllNurseUnits");
            if (m_lngRes < 0)
            {
                // A negative privilege result returns -1 and leaves the output null.
                return -1;
            }


            try
            {
                clsHRPTableService objClassService = new clsHRPTableService();
                IDataParameter[] objDataParameterArr = null;
                // One parameter carries the hjalriria ID.
                objClassService.CreateDatabaseParameter(1, ref objDataParameterArr);
                objDataParameterArr[0].Value = p_strHjalririaID;
                // The service fills dtResult directly, already ordered by code_vchr.
                m_lngRes = objClassService.lngGetDataTableWithParameters(l_strsql, ref dtResult, objDataParameterArr);
                // The service is disposed only when the query returns without throwing.
                objClassService.Dispose();
                objClassService = null;
            }

            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                // Errors are logged, and the method returns the last code it held.
                objLogText.LogError(ex);
            }

            // The result is the query code on success.
            return m_lngRes;
        }

        #region 2008-05-10



        /// <summary>
        /// 获取当前用户可访问的病区gtduser
        /// </summary>
        /// <param name="p_objPrincipal">用户身份索引</param>
        /// <param name="p_strEmpID">用户编号</param>
        /// <param name="p_dtResult">可访问病区ID列表</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDeptCanAccess(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtResult, string p_strHjalririaID)
        {
            // Overload that returns the full t_bse_deptdesc rows as a DataTable. An empty employee
            // ID returns every active inpatient entry of attributeid '0000002' with category_int 0
            // for the hjalriria, unfiltered by employee. Both paths sort by code_vchr through
            // DefaultView.ToTable, which hands back a new table.
            long l_lngRes = -1;
            // The output stays null unless a query fills it.
            p_dtResult = null;
            // The SQL text is chosen below, depending on whether an employee ID was given.
            string l_strSQL = "";

            // This overload checks privilege under the same method name as the array overload.
            l_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetDeptCanAccess");
            if (l_lngRes < 0)
            {
                // A negative privilege result returns -1.
                return -1;
            }


            try
            {
                IDataParameter[] l_objDataParameterArr = null;

                // The test compares against "" only. A null employee ID is not equal to "", so it
                // takes the employee branch.
                if (p_strEmpID != "")
                {
                    // The employee branch joins t_bse_deptemp to full t_bse_deptdesc rows. Unlike
                    // the array overload, it also requires category_int = 0 and an inpatient flag
                    // of 1. It binds the employee ID and then the hjalriria ID for each table.
                    l_strSQL = @"select   t2.deptid_chr, t2.modify_dat, t2.deptname_vchr, t2.category_int,
                                       t2.inpatientoroutpatient_int, t2.operatorid_chr, t2.address_vchr, t2.pycode_chr,
                                       t2.attributeid, t2.parentid, t2.createdate_dat, t2.status_int, t2.deactivate_dat,
                                       t2.wbcode_chr, t2.code_vchr, t2.extendid_vchr, t2.shortno_chr, t2.stdbed_count_int,
                                       t2.putmed_int
                                  from t_bse_deptemp t1, t_bse_deptdesc t2
                                 where t1.deptid_chr = t2.deptid_chr
                                   and t2.status_int = 1
                                   and t2.attributeid = '0000002'
                                   and t2.category_int = 0
                                   and t2.inpatientoroutpatient_int = 1
                                   and t1.empid_chr = ? and t1.hjalririaid_chr=? and t2.hjalririaid_chr=?";

                    clsHRPTableService l_objClassService = new clsHRPTableService();
                    // Three parameters are created in ? order.
                    l_objClassService.CreateDatabaseParameter(3, ref l_objDataParameterArr);
                    l_objDataParameterArr[0].Value = p_strEmpID;
                    l_objDataParameterArr[1].Value = p_strHjalririaID;
                    l_objDataParameterArr[2].Value = p_strHjalririaID;
                    // The service fills p_dtResult, which is re-sorted below.
                    l_lngRes = l_objClassService.lngGetDataTableWithParameters(l_strSQL, ref p_dtResult, l_objDataParameterArr);
                    // The service is released before sorting.
                    l_objClassService.Dispose();
                    l_objClassService = null;
                    // Sorting goes through DefaultView, and ToTable on the next line copies the
                    // rows into a new table in that order.
                    p_dtResult.DefaultView.Sort = "code_vchr";//按照编码排序
                    p_dtResult = p_dtResult.DefaultView.ToTable();

                }

                else
                {
                    // With no employee ID, this branch has no join and returns every matching
                    // entry for the hjalriria.
                    l_strSQL = @"select   t2.deptid_chr, t2.modify_dat, t2.deptname_vchr, t2.category_int,
                                       t2.inpatientoroutpatient_int, t2.operatorid_chr, t2.address_vchr, t2.pycode_chr,
                                       t2.attributeid, t2.parentid, t2.createdate_dat, t2.status_int, t2.deactivate_dat,
                                       t2.wbcode_chr, t2.code_vchr, t2.extendid_vchr, t2.shortno_chr, t2.stdbed_count_int,
                                       t2.putmed_int
                                  from t_bse_deptdesc t2
                                 where t2.status_int = 1
                                   and t2.attributeid = '0000002'
                                   and t2.category_int = 0
                                   and t2.inpatientoroutpatient_int = 1 and t2.hjalririaid_chr=?";

                    clsHRPTableService l_objClassService = new clsHRPTableService();
                    // Only the hjalriria ID is bound in this branch.
                    l_objClassService.CreateDatabaseParameter(1, ref l_objDataParameterArr);
                    l_objDataParameterArr[0].Value = p_strHjalririaID;
                    // The same code_vchr sort is applied after the query.
                    l_lngRes = l_objClassService.lngGetDataTableWithParameters(l_strSQL, ref p_dtResult,
                                                                         l_objDataParameterArr);
                    l_objClassService.Dispose();
                    l_objClassService = null;
                    p_dtResult.DefaultView.Sort = "code_vchr";//按照编码排序
                    p_dtResult = p_dtResult.DefaultView.ToTable();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and the method returns the last code it held.
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }

            // The result is the query code, or -1 if the query threw before setting it.
            return l_lngRes;
        }


        /// <summary>
        ///get  当前用户可使用的病区，科室。
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetNurseUnitCanAccess(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtResult, string p_strHjalririaID)
        {
            // This overload links the employee straight to wards through t_bse_deptemp. The array
            // overload goes through t_bse_nurseunit_dept_ref instead, so the two can return
            // different wards. An empty ID returns every active inpatient ward of the hjalriria.
            long l_lngRes = -1;
            // The output stays null unless a query fills it.
            p_dtResult = null;
            // The SQL text is chosen below, depending on whether an employee ID was given.
            string l_strSQL = "";

            // This overload checks privilege under the same name as the array overload.
            l_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetNurseUnitCanAccess");
            if (l_lngRes < 0)
            {
                // A negative privilege result returns -1.
                return -1;
            }

            try
            {
                IDataParameter[] l_objDataParameterArr = null;

                // As in the DataTable department overload, only the empty string selects the
                // unfiltered branch.
                if (p_strEmpID != "")
                {
                    // The employee branch returns full rows with attributeid '0000003', active and
                    // inpatient. There is no category_int filter, unlike the department overload.
                    l_strSQL = @"select   t2.deptid_chr, t2.modify_dat, t2.deptname_vchr, t2.category_int,
                                       t2.inpatientoroutpatient_int, t2.operatorid_chr, t2.address_vchr, t2.pycode_chr,
                                       t2.attributeid, t2.parentid, t2.createdate_dat, t2.status_int, t2.deactivate_dat,
                                       t2.wbcode_chr, t2.code_vchr, t2.extendid_vchr, t2.shortno_chr, t2.stdbed_count_int,
                                       t2.putmed_int
                                  from t_bse_deptemp t1, t_bse_deptdesc t2
                                 where t1.deptid_chr = t2.deptid_chr
                                   and t2.status_int = 1
                                   and t2.attributeid = '0000003'
                                   and t2.inpatientoroutpatient_int = 1
                                   and t1.empid_chr = ? and t1.hjalririaid_chr=? and t2.hjalririaid_chr=?";

                    clsHRPTableService l_objClassService = new clsHRPTableService();
                    // Three parameters bind: the employee ID and the hjalriria ID twice.
                    l_objClassService.CreateDatabaseParameter(3, ref l_objDataParameterArr);
                    l_objDataParameterArr[0].Value = p_strEmpID;
                    l_objDataParameterArr[1].Value = p_strHjalririaID;
                    l_objDataParameterArr[2].Value = p_strHjalririaID;
                    // The service fills p_dtResult, which is re-sorted below.
                    l_lngRes = l_objClassService.lngGetDataTableWithParameters(l_strSQL, ref p_dtResult, l_objDataParameterArr);
                    l_objClassService.Dispose();
                    l_objClassService = null;
                    // Rows are re-sorted by code_vchr into a new table.
                    p_dtResult.DefaultView.Sort = "code_vchr";//按照编码排序
                    p_dtResult = p_dtResult.DefaultView.ToTable();
                }

                else
                {
                    // The unfiltered branch lists every active inpatient ward for the hjalriria.
                    l_strSQL = @"select   t2.deptid_chr, t2.modify_dat, t2.deptname_vchr, t2.category_int,
                                       t2.inpatientoroutpatient_int, t2.operatorid_chr, t2.address_vchr, t2.pycode_chr,
                                       t2.attributeid, t2.parentid, t2.createdate_dat, t2.status_int, t2.deactivate_dat,
                                       t2.wbcode_chr, t2.code_vchr, t2.extendid_vchr, t2.shortno_chr, t2.stdbed_count_int,
                                       t2.putmed_int
                                  from t_bse_deptdesc t2
                                 where t2.status_int = 1
                                   and t2.attributeid = '0000003'
                                   and t2.inpatientoroutpatient_int = 1 and t2.hjalririaid_chr=?";

                    clsHRPTableService l_objClassService = new clsHRPTableService();
                    // Only the hjalriria ID is bound in this branch.
                    l_objClassService.CreateDatabaseParameter(1, ref l_objDataParameterArr);
                    l_objDataParameterArr[0].Value = p_strHjalririaID;
                    l_lngRes = l_objClassService.lngGetDataTableWithParameters(l_strSQL, ref p_dtResult,
                                                                         l_objDataParameterArr);
                    l_objClassService.Dispose();
                    l_objClassService = null;
                    // The same code_vchr sort is applied here.
                    p_dtResult.DefaultView.Sort = "code_vchr";//按照编码排序
                    p_dtResult = p_dtResult.DefaultView.ToTable();
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                // Errors are logged, and the method returns the last code it held.
                objLogText.LogError(ex);
            }

            // The result is the query code, or -1 if the query threw first.
            return l_lngRes;
        }



        /// <summary>
        /// 取得系统参数配置setting
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_glsSettingID"></param>
        /// <param name="p_gDicResult">key:guid</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetSystemSetting(IPrincipal p_objPrincipal, List<string> p_glsSettingID,
            out Dictionary<string, int> p_gDicResult, string p_strHjalririaID)
        {
            // The code starts at -1 and is replaced by the privilege result.
            long l_lngRes = -1;
            // The ID count is read before the privilege check. A null list throws here, outside
            // any try, and the exception reaches the caller.
            int l_intSettingCount = p_glsSettingID.Count;
            // The dictionary stays null on a privilege failure, on a negative query code, or on an
            // error before it is built.
            p_gDicResult = null;
            // The builder reserves 8 characters per ID as an initial size. It grows if more are
            // needed.
            StringBuilder l_stbIDs = new StringBuilder(l_intSettingCount * 8);
            int i = 0;
            // Count minus one "?," and then a final "?": 3 IDs give "?,?,?", and the hjalriria ID
            // binds as parameter 4. The placeholders are built before the privilege check.
            for (i = 0; i < l_intSettingCount - 1; i++)
            {
                // Each ID except the last adds "?," to the list.
                l_stbIDs.Append(@"?,");
            }
            // The final "?" has no comma after it.
            l_stbIDs.Append(@"?");


            // A negative privilege result returns -1.
            l_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetSystemSetting");
            if (l_lngRes < 0)
            {
                return -1;
            }

            try
            {
                // Only the placeholder list is joined into the SQL text. The IDs themselves are
                // bound as parameters.
                string l_strSQL = @"select a.setstatus_int,a.setid_chr from t_sys_setting a where a.setid_chr in (" +
                                    l_stbIDs.ToString().Trim() + ") and a.hjalririaid_chr =?";
                // The builder is released once its text has been copied into the SQL.
                l_stbIDs = null;
                clsHRPTableService l_objClassService = new clsHRPTableService();
                DataTable l_dtbSetting = new DataTable();
                IDataParameter[] l_objDataParameterArr = null;
                // One parameter per ID plus one for the hjalriria ID.
                l_objClassService.CreateDatabaseParameter(l_intSettingCount + 1, ref l_objDataParameterArr);
                for (int j = 0; j < l_intSettingCount; j++)
                {
                    // IDs are bound exactly as given, without trimming, unlike m_hasGetSysParm.
                    l_objDataParameterArr[j].Value = p_glsSettingID[j];
                }
                // The hjalriria ID takes the last slot, matching the trailing ? in the SQL.
                l_objDataParameterArr[l_intSettingCount].Value = p_strHjalririaID;
                l_lngRes = l_objClassService.lngGetDataTableWithParameters(l_strSQL, ref l_dtbSetting, l_objDataParameterArr);
                // The service is released right after the query.
                l_objClassService.Dispose();
                l_objClassService = null;
                // A negative query code returns at once and leaves the dictionary null.
                if (l_lngRes < 0)
                {
                    return l_lngRes;
                }

                // Any non-negative code builds a dictionary, so a query with no matches gives an
                // empty dictionary rather than null.
                p_gDicResult = new Dictionary<string, int>(l_dtbSetting.Rows.Count);
                foreach (DataRow item in l_dtbSetting.Rows)
                {
                    // Keys are setid_chr values. When an ID appears twice, only the first row is
                    // kept.
                    if (!p_gDicResult.ContainsKey(item["setid_chr"].ToString()))
                    {
                        // setstatus_int is parsed from its text. A null or non-numeric value
                        // throws FormatException, the catch logs it, and the entries added before
                        // that row remain.
                        p_gDicResult.Add(item["setid_chr"].ToString(), int.Parse(item["setstatus_int"].ToString()));
                    }
                }

                l_dtbSetting = null;
            }

            catch (Exception ex)
            {
                // Errors are logged, and the method returns the last code it held.
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }

            // The result is the query code on success. Callers read each requested ID from the
            // dictionary and treat a missing key as not configured.
            return l_lngRes;
        }


        /// <summary>
        /// 计算回退次数
        /// </summary>
        /// <param name="p_intSendBackTime"></param>
        /// <param name="p_intSumTimes"></param>
        /// <param name="m_strExeTime"></param>
        /// <param name="p_startDate"></param>
        /// <param name="m_dtFinishDate"></param>
        /// <param name="m_tsPutMedTime"></param>
        /// <param name="m_blnExecDate"></param>
        /// <returns></returns>
        [AutoComplete]
        public bool m_blnCalSendMedCount(out int p_intSendBackTime, out int p_intSumTimes, string m_strExeTime,
            DateTime p_startDate, DateTime m_dtFinishDate, TimeSpan m_tsPutMedTime, bool m_blnExecDate, string p_strHjalririaID)
        {
            // Both outputs start at 0, so an early return reports no send-backs and no total.
            p_intSendBackTime = 0;
            p_intSumTimes = 0;
            // The return value stays false only for the empty-string case. Every other path
            // returns true.
            bool m_blnHaveResult = false;

            // An empty execution-time string returns false before any parsing.
            if (m_strExeTime == "")
            {
                return m_blnHaveResult;
            }

            // Execution times are separated by ';'. For example, "8:00;12:00;16:00" splits into 3
            // entries.
            string[] arr_m_strExeTime = m_strExeTime.Split(';');
            DateTime m_timeExecDate = DateTime.MinValue;
            // This value is the time of day of m_dtFinishDate, and it is compared with each
            // execution time below.
            TimeSpan m_startDateTime = m_dtFinishDate.TimeOfDay;
            TimeSpan m_TeExecDate;

            string strHour = "";
            string strHour10 = "";
            string strHour1 = "";

            int m_intReturnTime = 0;

            // The total is the number of split entries, before any of them is parsed.
            p_intSumTimes = arr_m_strExeTime.Length;



            // When the finish time of day equals the put-med time and m_blnExecDate is true, every
            // execution time counts as sent back. For example, 3 entries give 3.
            if (m_startDateTime == m_tsPutMedTime && m_blnExecDate != false)
            {
                m_intReturnTime = p_intSumTimes;
            }
            else
            {
                // Otherwise each entry is parsed into a time and tested against the window between
                // the finish time and the put-med time.
                for (int i = 0; i < arr_m_strExeTime.Length; i++)
                {
                    int index = arr_m_strExeTime[i].IndexOf(':');

                    // An entry with no colon is read as whole hours with 0 minutes. For example,
                    // "8" gives 8:00.
                    if (index == -1)  // 没有冒号
                    {
                        int m_intHour = 0;
                        int.TryParse(arr_m_strExeTime[i], out m_intHour);
                        // Hours from 0 to 24 are accepted. Hour 24 gives a TimeSpan of one full
                        // day, which is later than any time of day in the comparisons.
                        if (m_intHour >= 0 && m_intHour <= 24)
                        {
                            strHour = arr_m_strExeTime[i];
                            strHour10 = "0";
                            strHour1 = "0";
                        }
                    }

                    else
                    {
                        // Text before the colon is the hour, and the two characters after it are
                        // the tens and ones digits of the minutes. The minutes must therefore be
                        // written with two digits.
                        strHour = arr_m_strExeTime[i].Substring(0, index);
                        strHour10 = arr_m_strExeTime[i].Substring(index + 1, 1);
                        strHour1 = arr_m_strExeTime[i].Substring(index + 2, 1);
                    }

                    // For example, "8:30" has its colon at index 1, so the hour is 8 and the
                    // minutes are 3*10+0, giving 08:30:00. A non-numeric part makes int.Parse
                    // throw, and nothing in this method catches it.
                    m_TeExecDate = new TimeSpan(int.Parse(strHour), int.Parse(strHour10) * 10 + int.Parse(strHour1), 0);    //取得执行时间:

                    // When the finish time is earlier than the put-med time, the window runs
                    // forward within the same day.
                    if (m_startDateTime < m_tsPutMedTime)
                    {
                        // When the start and finish fall on the same calendar date, every
                        // execution time counts and the loop stops at the first entry. The test
                        // sits inside the loop, so that first entry is still parsed before the
                        // break.
                        if (p_startDate.Date == m_dtFinishDate.Date)
                        {
                            m_intReturnTime = p_intSumTimes;
                            break;
                        }

                        // Otherwise only times strictly between the two bounds count. For example,
                        // finish 10:00, put-med 14:00 and times 8:00;12:00;16:00 count 12:00 only,
                        // giving 1.
                        if (m_startDateTime < m_TeExecDate && m_TeExecDate < m_tsPutMedTime)
                        {
                            m_intReturnTime++;
                        }

                    }
                    else if (m_startDateTime > m_tsPutMedTime)
                    {
                        // For example, finish 18:00, put-med 14:00 and times
                        // 8:00;12:00;16:00;20:00 count 8:00, 12:00 and 20:00, giving 3. 16:00 is
                        // not counted. If the two times are equal and m_blnExecDate is false,
                        // neither branch runs and the count stays 0.
                        if (m_startDateTime < m_TeExecDate || m_TeExecDate < m_tsPutMedTime)
                        {
                            m_intReturnTime++;
                        }
                    }
                }
            }
            // The send-back count is the number of execution times counted above, from 0 up to the
            // total.
            p_intSendBackTime = m_intReturnTime;
            // Any non-empty input that parses returns true, whatever the count is.
            return true;
        }


        /// <summary>
        /// 停止下达计算本次发送数量m_lngGetStopPutInfo
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="objTmp"></param>
        /// <param name="p_glsPutMedDetial"></param>
        /// <param name="intSendBackCount"></param>
        /// <param name="dclSendBackCount"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetStopPutInfo(IPrincipal p_objPrincipal, clsCurrentPutMedBase_VO objTmp,
           out List<clsCurrentPutMed_VO> p_glsPutMedDetial, ref int intSendBackCount, ref decimal dclSendBackCount, string p_strHjalririaID)
        {
            // The output list stays null on a privilege failure, when no charge rows are found, on
            // the early return below, and on any error.
            p_glsPutMedDetial = null;
            // The ref amount is reset to 0 at the start, whatever the caller passed in.
            dclSendBackCount = 0;
            // The dictionary links each original charge ID to its value object, so that child
            // charges can be added to it later.
            Dictionary<string, clsCurrentPutMed_VO> m_dicInfos = null;
            long m_lngRes = -1;
            DataTable l_dtbPatientChargeInfo = null;
            // The window defaults to the full DateTime range. A put span other than 0, 1 or 2 on
            // an order that is not new leaves it unlimited.
            DateTime m_timeStart = DateTime.MinValue;
            DateTime m_timeEnd = DateTime.MaxValue;

            // A negative privilege result returns -1 before any query.
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetStopPutInfo");
            if (m_lngRes < 0)
            {
                return -1;
            }

            clsHRPTableService objClassService = null;
            IDataParameter[] objDataParameterArr = null;
            // The query reads original charges only (pchargeidorg_chr is null) for one order,
            // joined to active put-med details published within the window, to the order, and to
            // its execution row. The decode columns return the put-med fields and dosage only when
            // putmedicineflag_int is 1, and null when it is 0. Seven parameters bind: start, end,
            // order ID, then four hjalriria IDs.
            string m_strSql = @"select   b.pchargeid_chr, b.amount_dec, b.orderexecid_chr, b.chargeactive_dat,
                                           b.chargeitemname_chr, b.putmedicineflag_int, b.chargeitemid_chr,
                                           decode(b.putmedicineflag_int, 1, ta.isput_int, 0, null) as isput,
                                           decode(b.putmedicineflag_int, 1, ta.putmeddetailid_chr, 0, null) as putid,
                                           decode(b.putmedicineflag_int, 1, ta.pubdate_dat, 0, null) as putdate,
                                           decode(b.putmedicineflag_int, 1, a.dosage_dec, 0, null) as dosage,
                                           c.executetime_int
                                      from t_opr_bih_patientcharge b, t_bih_opr_putmeddetail ta,
                                           t_opr_bih_order a, t_opr_bih_orderexecute c
                                     where b.orderexecid_chr(+) = ta.orderexecid_chr
                                       and b.orderid_chr = a.orderid_chr
                                       and b.orderexecid_chr = c.orderexecid_chr
                                       and b.pchargeidorg_chr is null
                                       and ta.isrecruit_int = 0
                                       and ta.repare_int = 0
                                       and ta.status_int = 1
                                       and b.orderexectype_int = 1
                                       and (ta.pubdate_dat between ? and ?)
                                       and b.orderid_chr = ? and b.hjalririaid_chr(+)=? and ta.hjalririaid_chr=? and a.hjalririaid_chr=? and c.hjalririaid_chr=?";
            // This holds the second query, which finds child charges of the collected charges.
            string l_strYTID = "";
            int l_intCol = 0;

            // One value object is built per charge row in the loop below.
            clsCurrentPutMed_VO m_CurrentPut_VO = null;
            {
                // Everything from the first query to building the list runs inside this try.
                try
                {
                    // The service is created here, and a fresh one is created for each later
                    // lookup in this method.
                    objClassService = new clsHRPTableService();
                    objClassService.CreateDatabaseParameter(7, ref objDataParameterArr);
                    // A new order limits the window to the finish date, from midnight to 23:59:59.
                    if (objTmp.m_blnNewOrderFlag)
                    {
                        m_timeStart = DateTime.Parse(objTmp.m_dtmFinishDat.ToString("yyyy-MM-dd") + " 00:00:00");
                        m_timeEnd = DateTime.Parse(m_timeStart.ToString("yyyy-MM-dd") + " 23:59:59");
                    }

                    else if (objTmp.m_intPutSpan == 0)
                    {
                        // Put span 0 uses the day before the finish date. For example, a finish on
                        // day D gives D-1 00:00:00 to D-1 23:59:59.
                        m_timeStart = DateTime.Parse(objTmp.m_dtmFinishDat.AddDays(-1).ToString("yyyy-MM-dd") + " 00:00:00");
                        m_timeEnd = DateTime.Parse(m_timeStart.ToString("yyyy-MM-dd") + " 23:59:59");
                    }

                    else if (objTmp.m_intPutSpan == 1 || objTmp.m_intPutSpan == 2)
                    {
                        // Put spans 1 and 2 use the finish date itself, the same as a new order.
                        m_timeStart = DateTime.Parse(objTmp.m_dtmFinishDat.ToString("yyyy-MM-dd") + " 00:00:00");
                        m_timeEnd = DateTime.Parse(m_timeStart.ToString("yyyy-MM-dd") + " 23:59:59");
                    }

                    objDataParameterArr[0].Value = m_timeStart;
                    objDataParameterArr[1].Value = m_timeEnd;
                    objDataParameterArr[2].Value = objTmp.m_strOrderID;
                    // The two bounds are marked as DateTime parameters so they compare as dates in
                    // the BETWEEN test.
                    objDataParameterArr[0].DbType = DbType.DateTime;
                    objDataParameterArr[1].DbType = DbType.DateTime;
                    objDataParameterArr[2].Value = objTmp.m_strOrderID;
                    objDataParameterArr[3].Value = p_strHjalririaID;
                    objDataParameterArr[4].Value = p_strHjalririaID;
                    objDataParameterArr[5].Value = p_strHjalririaID;
                    objDataParameterArr[6].Value = p_strHjalririaID;

                    // The service fills l_dtbPatientChargeInfo, which is re-sorted below.
                    m_lngRes = objClassService.lngGetDataTableWithParameters(m_strSql, ref l_dtbPatientChargeInfo, objDataParameterArr);

                    objClassService.Dispose();
                    objClassService = null;

                    // Sorting by putmedicineflag_int descending puts put-med rows (flag 1) before
                    // the others. This matters because intIsPut carries over from row to row.
                    l_dtbPatientChargeInfo.DefaultView.Sort = "putmedicineflag_int desc";
                    l_dtbPatientChargeInfo = l_dtbPatientChargeInfo.DefaultView.ToTable();

                    // The row count controls both the early return and the loop.
                    l_intCol = l_dtbPatientChargeInfo.Rows.Count;

                    StringBuilder m_stbIds = null;

                    DataRow l_drRow = null;

                    // Charge IDs from the first query are the keys. A repeated ID makes Add throw,
                    // and the catch logs it.
                    m_dicInfos = new Dictionary<string, clsCurrentPutMed_VO>();
                    List<clsCurrentPutMed_VO> m_lstTmp = new List<clsCurrentPutMed_VO>();

                    DataTable l_dtbTemp = null;

                    // intIsPut starts at 1 and is updated only by rows whose isput is not null. A
                    // row with a null isput therefore reuses the last value seen, or 1 if none has
                    // been seen yet.
                    int intIsPut = 1;


                    // With no charge rows, the query code is returned and the list stays null.
                    if (l_intCol < 1)
                    {
                        p_glsPutMedDetial = null;
                        return m_lngRes;
                    }

                    // The builder collects one "?," per row for the second query's IN list. It
                    // reserves 22 characters per row as an initial size.
                    m_stbIds = new StringBuilder(22 * l_intCol);
                    // The charge IDs are kept in row order so they bind in the same order as the ?
                    // marks.
                    List<string> m_lstChargeIds = new List<string>(l_intCol);
                    for (int i = 0; i < l_intCol; i++)
                    {
                        m_CurrentPut_VO = new clsCurrentPutMed_VO();
                        l_drRow = l_dtbPatientChargeInfo.Rows[i];
                        // The order-level fields are copied from the input object onto each row's
                        // value object.
                        m_CurrentPut_VO.m_blnNewOrderFlag = objTmp.m_blnNewOrderFlag;
                        m_CurrentPut_VO.m_dtmFinishDat = objTmp.m_dtmFinishDat;
                        m_CurrentPut_VO.m_dtmStartDat = objTmp.m_dtmStartDat;
                        m_CurrentPut_VO.m_intPutSpan = objTmp.m_intPutSpan;
                        m_CurrentPut_VO.m_strOrderID = objTmp.m_strOrderID;
                        // amount_dec is parsed from its text. A null amount throws and is logged.
                        m_CurrentPut_VO.m_dclAmount = decimal.Parse(l_drRow["amount_dec"].ToString());
                        m_CurrentPut_VO.m_strPChargeID = l_drRow["pchargeid_chr"].ToString();
                        m_CurrentPut_VO.m_strPutmeddetailID = l_drRow["putid"].ToString();

                        // 在给的这几种情况下把值都设置为空
                        if (l_drRow["isput"] == DBNull.Value)   // 如果发了几次退单的时候没有发，就不为空，还是显示发
                        {
                            m_CurrentPut_VO.m_intIsPut = -2;  // 为空
                        }
                        else
                        {
                            m_CurrentPut_VO.m_intIsPut = int.Parse(l_drRow["isput"].ToString());
                            intIsPut = int.Parse(l_drRow["isput"].ToString());
                        }

                        // The send-back calculation runs only when the current or carried-over
                        // isput value is 1.
                        if (intIsPut == 1)
                        {
                            // The amount starts as the plain send-back count, converted to
                            // decimal.
                            dclSendBackCount = Convert.ToDecimal(intSendBackCount);
                            // If this row's execution count is below the requested send-back
                            // count, the count is set to 0 and the method returns 1 at once. The
                            // output list stays null. For example, executetime_int 2 with a count
                            // of 3 returns 1.
                            if (int.Parse(l_drRow["executetime_int"].ToString()) < intSendBackCount)
                            {
                                intSendBackCount = 0;
                                return 1;
                            }

                            // Only a row whose own isput is 1 looks up the item's unit dosage. A
                            // row that only carries 1 over from an earlier row keeps the plain
                            // count.
                            if (m_CurrentPut_VO.m_intIsPut == 1)
                            {
                                // This lookup reuses m_strSql, the parameter array and m_lngRes,
                                // so the method's return code comes from the last query run.
                                m_strSql = @"select t.dosage_dec from t_bse_chargeitem t where t.itemid_chr = ? and t.hjalririaid_chr=?";
                                // The dosage from the order is the numerator, converted through
                                // its text form.
                                decimal l_decAmount = Convert.ToDecimal(l_drRow["dosage"].ToString());
                                objClassService = new clsHRPTableService();
                                objClassService.CreateDatabaseParameter(2, ref objDataParameterArr);
                                objDataParameterArr[0].Value = l_drRow["chargeitemid_chr"].ToString();
                                objDataParameterArr[1].Value = p_strHjalririaID;
                                m_lngRes = objClassService.lngGetDataTableWithParameters(m_strSql, ref l_dtbTemp, objDataParameterArr);
                                objClassService.Dispose();
                                objClassService = null;
                                // The first t_bse_chargeitem row supplies the unit dosage. With no
                                // row, indexing throws and the error is logged.
                                decimal l_decDosage = Convert.ToDecimal(l_dtbTemp.Rows[0]["dosage_dec"]);
                                // The amount is the send-back count times the order dosage divided
                                // by the unit dosage, rounded up. For example, a count of 2, a
                                // dosage of 250 and a unit dosage of 100 give ceil(2.5) = 3, so
                                // the amount is 6.
                                dclSendBackCount =
                                    Convert.ToDecimal(intSendBackCount *
                                                      Math.Ceiling(Convert.ToDouble(l_decAmount / l_decDosage)));
                            }
                        }
                        else
                        {
                            // When intIsPut is not 1, both counts are set to 0. Because
                            // intSendBackCount is passed by ref, later rows and the caller also
                            // see 0.
                            dclSendBackCount = 0;
                            intSendBackCount = 0;
                        }



                        // A null put date becomes an empty string. Otherwise it is formatted with
                        // seconds.
                        if (l_drRow["putdate"] == DBNull.Value)
                        {
                            m_CurrentPut_VO.m_strPutDate = "";
                        }
                        else
                        {
                            m_CurrentPut_VO.m_strPutDate = Convert.ToDateTime(l_drRow["putdate"]).ToString("yyyy-MM-dd HH:mm:ss");
                        }



                        m_CurrentPut_VO.m_strChargeItem = l_drRow["chargeitemname_chr"].ToString();
                        m_CurrentPut_VO.m_strExecOrderID = l_drRow["orderexecid_chr"].ToString();
                        m_CurrentPut_VO.m_strChargeItemID = l_drRow["chargeitemid_chr"].ToString();
                        // The put-med flag is parsed from its text. The query's decode columns
                        // depend on it being 1 or 0.
                        m_CurrentPut_VO.m_intIsPutMed = int.Parse(l_drRow["putmedicineflag_int"].ToString());
                        // Adding by charge ID fails on a repeated ID, as noted where the
                        // dictionary is created.
                        m_dicInfos.Add(l_drRow["pchargeid_chr"].ToString(), m_CurrentPut_VO);
                        // Each collected charge adds one placeholder to the IN list, in the same
                        // order as m_lstChargeIds.
                        m_stbIds.Append(@"?,");
                        m_lstChargeIds.Add(l_drRow["pchargeid_chr"].ToString());

                        // Each value object stores the counts as they stand after its own row.
                        // Rows processed after a row that set the counts to 0 record 0.
                        m_CurrentPut_VO.m_intSendBackCount = intSendBackCount;
                        m_CurrentPut_VO.m_dclSendBackAmount = dclSendBackCount;
                    }

                    // Second query: every active charge whose pchargeidorg_chr names one of the
                    // collected charges. The IN list has one "?" per collected row, with the
                    // trailing comma trimmed, and the hjalriria ID binds last. Example: 3 rows give
                    // "?,?,?" and 4 parameters.
                    l_strYTID = @"select  a.amount_dec, a.pchargeid_chr,a.orderid_chr,a.pchargeidorg_chr
                                         from t_opr_bih_patientcharge a
                                        where a.status_int = 1
                                          and a.pchargeidorg_chr in (" + m_stbIds.ToString().Trim().TrimEnd(',') + ") and a.hjalririaid_chr=?";
                    // A fresh service runs the child-charge query.
                    objClassService = new clsHRPTableService();
                    // The array is sized as the number of charge IDs plus one for the hjalriria
                    // ID.
                    objClassService.CreateDatabaseParameter(m_lstChargeIds.Count + 1, ref objDataParameterArr);
                    for (int i = 0; i < m_lstChargeIds.Count; i++)
                    {
                        objDataParameterArr[i].Value = m_lstChargeIds[i];
                    }
                    objDataParameterArr[m_lstChargeIds.Count].Value = p_strHjalririaID;
                    // The child rows replace the first result table in the same variable.
                    m_lngRes = objClassService.lngGetDataTableWithParameters(l_strYTID, ref l_dtbPatientChargeInfo, objDataParameterArr);
                    objClassService.Dispose();
                    objClassService = null;
                    // The count is now the number of child charges.
                    l_intCol = l_dtbPatientChargeInfo.Rows.Count;
                    if (l_intCol > 0)
                    {
                        for (int i = 0; i < l_intCol; i++)
                        {
                            l_drRow = l_dtbPatientChargeInfo.Rows[i];

                            // Each active child charge adds its amount to its original charge's
                            // m_dclPatchAmount. For example, two children of 1 and 2 add 3 to the
                            // parent's total.
                            if (m_dicInfos.ContainsKey(l_drRow["pchargeidorg_chr"].ToString()))
                            {
                                m_dicInfos[l_drRow["pchargeidorg_chr"].ToString()].m_dclPatchAmount += decimal.Parse(l_drRow["amount_dec"].ToString());
                            }

                        }
                    }

                    // The list holds one value object per original charge, taken from the
                    // dictionary's values.
                    p_glsPutMedDetial = new List<clsCurrentPutMed_VO>(m_dicInfos.Values);

                    m_dicInfos = null;
                    // The table is disposed only when the method reaches this point without
                    // throwing.
                    l_dtbPatientChargeInfo.Dispose();
                    l_dtbPatientChargeInfo = null;
                }
                catch (Exception objEx)
                {
                    string strErr = objEx.Message;
                    clsLogText objLogText = new clsLogText();
                    // Errors are logged, and the output list stays null unless it was built before
                    // the failure.
                    objLogText.LogError(objEx);
                }

            }
            // On success the code comes from the last query run, which is the child-charge query.
            return m_lngRes;


        }


        /// <summary>
        /// 单位类型（剂量，支（瓶）等）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dtListName"></param>
        /// <param name="m_strOrderUIType"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetOrderListTable(IPrincipal p_objPrincipal, out DataTable dtListName, string m_strOrderUIType, string p_strHjalririaID)
        {
            // The code starts at -1 and is replaced by the privilege result.
            long m_lngRes = -1;
            dtListName = null;

            // The query returns list numbers and names for one order UI type and one hjalriria.
            string m_strSql = @"select a.listno_int,a.orderlistname_vchr from t_opr_bih_listsetting a where a.orderuitype=? and a.hjalririaid_chr=?";

            // A negative privilege result returns -1 and leaves the output null.
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetOrderListTable");
            if (m_lngRes < 0)
            {
                return -1;
            }


            // This method has no try/catch, so any exception reaches the caller and [AutoComplete]
            // votes to abort.
            IDataParameter[] objDataParameterArr = null;
            clsHRPTableService objClassService = new clsHRPTableService();
            objClassService.CreateDatabaseParameter(2, ref objDataParameterArr);
            // The UI type is trimmed before binding. A null UI type throws here.
            objDataParameterArr[0].Value = m_strOrderUIType.Trim().ToString();
            objDataParameterArr[1].Value = p_strHjalririaID;
            // The service fills dtListName, which is sorted below.
            m_lngRes = objClassService.lngGetDataTableWithParameters(m_strSql, ref dtListName, objDataParameterArr);
            objClassService.Dispose();
            objClassService = null;
            // Rows are sorted by listno_int and copied into a new table in that order.
            dtListName.DefaultView.Sort = "listno_int";//按照编码排序
            dtListName = dtListName.DefaultView.ToTable();
            // The result is the query code.
            return m_lngRes;
        }


        /// <summary>
        /// 获取医嘱颜色配置表信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objColorResultArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetOrderColorConfig(IPrincipal p_objPrincipal, out clsOrderColorSetVO[] p_objColorResultArr, string p_strHjalririaID)
        {
            // The array stays null on a privilege failure, when there are no rows, or on an error
            // before it is built.
            p_objColorResultArr = null;

            long l_lngRes = -1;

            // All color rows for the hjalriria are returned, including inactive ones. status_int
            // is passed through for the caller to interpret.
            string l_strSQL = @"select a.rcolor_int,
                                    a.gcolor_int,
                                    a.bcolor_int,
                                    a.executetype_int,
                                    a.status_int
                                from t_bse_bih_ordercolorconfig a where a.hjalririaid_chr=?";

            // A negative privilege result returns -1.
            l_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetOrderColorConfig");
            if (l_lngRes < 0)
            {
                return -1;
            }

            try
            {
                DataTable l_dtbResult = new DataTable();
                clsHRPTableService l_objClassService = new clsHRPTableService();
                IDataParameter[] l_objDataParameterArr = null;
                l_objClassService.CreateDatabaseParameter(1, ref l_objDataParameterArr);
                l_objDataParameterArr[0].Value = p_strHjalririaID;
                // The service may replace l_dtbResult with its own table.
                l_lngRes = l_objClassService.lngGetDataTableWithParameters(l_strSQL, ref l_dtbResult, l_objDataParameterArr);
                l_objClassService.Dispose();
                l_objClassService = null;

                // The array is built only when the query succeeded and returned rows.
                if (l_lngRes > 0 && l_dtbResult.Rows.Count > 0)
                {
                    int l_intRows = l_dtbResult.Rows.Count;
                    p_objColorResultArr = new clsOrderColorSetVO[l_intRows];
                    for (int i = 0; i < l_intRows; i++)
                    {
                        p_objColorResultArr[i] = new clsOrderColorSetVO();
                        // The RGB parts, the execute type and the status are each converted with
                        // Convert.ToInt32. A database null throws, and the catch logs it, leaving
                        // later slots null.
                        p_objColorResultArr[i].m_intR = Convert.ToInt32(l_dtbResult.Rows[i]["rcolor_int"]);
                        p_objColorResultArr[i].m_intG = Convert.ToInt32(l_dtbResult.Rows[i]["gcolor_int"]);
                        p_objColorResultArr[i].m_intB = Convert.ToInt32(l_dtbResult.Rows[i]["bcolor_int"]);
                        p_objColorResultArr[i].m_intType = Convert.ToInt32(l_dtbResult.Rows[i]["executetype_int"]);
                        p_objColorResultArr[i].m_intStatus = Convert.ToInt32(l_dtbResult.Rows[i]["status_int"]);
                    }
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged, and the method returns the last code it held.
                string strErr = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            // The result is the query code. A positive code with a null array means no colors are
            // configured.
            return l_lngRes;
        }

        /// <summary>
        /// 判断病人绑定的床位是否存在  2013-1-25添加
        /// </summary>
        /// <param name="p_objPrincipal">用户身份索引</param>
        /// <param name="p_strRegId">病人登记号</param>
        /// <returns>病人绑定的床位如果没找到则返回第1次转科记录</returns>
        [AutoComplete]
        public bool m_blnCheckPatientBedStatus(IPrincipal p_objPrincipal, string p_strRegId, string p_strHjalririaID)
        {
            // The code starts at 0 and is replaced by the privilege result.
            long l_lngRes = 0;
            // The flag stays false. The true result is returned directly when a row is found.
            bool l_blnFlag = false;
            // A row is found when the register has pstatus_int = 2, has a transfer-detail row with
            // type_int = 8, and no t_bse_bed row holds its register ID. A true result therefore
            // means no bed is bound to the register.
            string l_strSQL = @"select t1.registerid_chr
                              from t_opr_bih_register t1, t_opr_bih_transferdetail t2
                             where t1.registerid_chr = t2.registerid_vchr
                               and not exists (select 1
                                      from t_bse_bed a
                                     where a.bihregisterid_chr = t1.registerid_chr and a.hjalririaid_chr=?)
                               and t2.type_int = 8
                               and t1.pstatus_int = 2
                               and t1.registerid_chr = ?
                               and t1.hjalririaid_chr=? and t2.hjalririaid_chr=?";

            // A negative privilege result returns false, the same value as a register that fails
            // the test.
            l_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_blnCheckPatientBedStatus");
            if (l_lngRes < 0)
            {
                return false; //没有声明权限
            }
            // The service and the parameters are declared outside the try so that finally can
            // reach them.
            clsHRPTableService l_objClassService = null;
            IDataParameter[] l_objDataParameterArr = null;
            try
            {
                l_objClassService = new clsHRPTableService();
                l_objClassService.CreateDatabaseParameter(4, ref l_objDataParameterArr);
                // Parameters follow placeholder order, so the subquery's hjalriria ID comes first.
                l_objDataParameterArr[0].Value = p_strHjalririaID;
                // The register ID takes the second slot, matching its ? after the subquery.
                l_objDataParameterArr[1].Value = p_strRegId;
                l_objDataParameterArr[2].Value = p_strHjalririaID;
                l_objDataParameterArr[3].Value = p_strHjalririaID;
                DataTable l_dtbResult = new DataTable();
                l_lngRes = l_objClassService.lngGetDataTableWithParameters(l_strSQL, ref l_dtbResult, l_objDataParameterArr);
                // Any matching row means true. The result table is disposed before returning.
                if (l_lngRes > 0 && l_dtbResult.Rows.Count > 0)
                {
                    l_dtbResult.Dispose();
                    return true;
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                // The logger receives the message text here, not the exception object.
                objLogText.LogError(strErr);
            }
            finally
            {
                // The service is disposed on every path out of the try, including the true return.
                l_objClassService.Dispose();
                l_objClassService = null;
                l_strSQL = null;
            }
            // The result is false when no row matched or an error was logged.
            return l_blnFlag;
        }

        /// <summary>
        /// //用病人的登记号取病人的状态
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCheckPatientStatus(IPrincipal p_objPrincipal, string p_strRegisterId, string p_strHjalririaID)
        {
            // The service fills this table. It stays null if the query does not.
            DataTable l_dtbResult = null;
            // The code starts at 0 and is replaced by the privilege result.
            long l_lngRes = 0;
            // Only register rows with status_int = 1 are considered.
            string l_strSQL = @"select a.registerid_chr,a.pstatus_int
                                from t_opr_bih_register a
                                where a.status_int = 1
                                and a.registerid_chr = ? and a.hjalririaid_chr=?";

            // A negative privilege result returns -1.
            l_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngCheckPatientStatus");
            if (l_lngRes < 0)
            {
                return -1; //没有声明权限
            }
            try
            {
                clsHRPTableService l_objClassService = new clsHRPTableService();
                IDataParameter[] l_objDataParameterArr = null;
                l_objClassService.CreateDatabaseParameter(2, ref l_objDataParameterArr);
                l_objDataParameterArr[0].Value = p_strRegisterId;
                l_objDataParameterArr[1].Value = p_strHjalririaID;
                // The service fills l_dtbResult.
                l_lngRes = l_objClassService.lngGetDataTableWithParameters(l_strSQL, ref l_dtbResult, l_objDataParameterArr);
                l_objClassService.Dispose();
                l_objClassService = null;
                // The first matching row supplies the patient status.
                if (l_lngRes > 0 && l_dtbResult.Rows.Count > 0)
                {
                    // The status is converted with clsConverter.ToInt and returned in place of a
                    // result code.
                    return clsConverter.ToInt(l_dtbResult.Rows[0]["pstatus_int"]);
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            // With no active register row, or after an error, the method returns -1, the same
            // value as a privilege failure.
            return -1;
        }


        /// <summary>
        /// 通过界面ID得到对应的显示列和剖示列（0显示，1隐藏）的名称集合
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strGridViewID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetGridViewSeting(IPrincipal p_objPrincipal, string p_strGridViewID, out DataTable p_dtbReulst, string p_strHjalririaID)
        {
            // The code starts at -1 and is replaced by the privilege result.
            long m_lngRes = -1;
            // The output starts as an empty table, so even a privilege failure gives the caller a
            // table rather than null.
            p_dtbReulst = new DataTable();

            // The query returns the column settings of one grid for one hjalriria, ordered by
            // sort_int.
            string m_strSql = @"select a.gridviewid_vchr, a.cloumnname_vchr, a.sort_int, a.visable_int
                                  from t_bse_gridview_setting a
                                 where a.gridviewid_vchr = ? and a.hjalririaid_chr= ? order by a.sort_int";


            // A negative privilege result returns -1 with the empty table.
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetGridViewSeting");
            if (m_lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objClassService = new clsHRPTableService();
                IDataParameter[] objDataParameterArr = null;
                // Two parameters bind the grid ID and the hjalriria ID in ? order.
                objClassService.CreateDatabaseParameter(2, ref objDataParameterArr);
                objDataParameterArr[0].Value = p_strGridViewID;
                objDataParameterArr[1].Value = p_strHjalririaID;
                // The service fills or replaces p_dtbReulst.
                m_lngRes = objClassService.lngGetDataTableWithParameters(m_strSql,
                                                                         ref p_dtbReulst,
                                                                         objDataParameterArr);
                // The service is released only when the query returns without throwing.
                objClassService.Dispose();
                objClassService = null;
            }

            catch (Exception ex)
            {
                // Errors are logged, and the method returns the last code it held.
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }

            // The result is the query code.
            return m_lngRes;
        }




        /// <summary>
        /// 入窗体ID得到对应的控件（为字典类的，因为普通isnull类的已经很清晰骛）必须输入类型
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strFormId"></param>
        /// <param name="p_dnyControlsInfo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetFormControlsMustFill(IPrincipal p_objPrincipal, string p_strFormId,
            out Dictionary<string, clsControlsInfoMustfill> p_dnyControlsInfo, string p_strHjalririaID)
        {
            // The code starts at 0 and is replaced by the privilege result.
            long l_lng = 0;
            // The dictionary is created empty up front, so callers get a non-null dictionary even
            // on failure.
            p_dnyControlsInfo = new Dictionary<string, clsControlsInfoMustfill>();

            // Only controls with ismustfill_int = 1 and status_int = 1 on one form are returned.
            string l_strsql = @"select t.controlid_vchr,
                                    t.controlname_vchr,
                                    t.checktype_int,
                                    t.ismustfill_int,
                                    t.formid_vchr,
                                    t.formname_vchr,
                                    t.labelid_vchr,
                                    t.databasenonullable_int,
                                    t.controltabindex_int
                                from t_bse_controlsmustfill t
                                where t.ismustfill_int = 1 
                                and t.status_int=1
                                and t.formid_vchr = ? and t.hjalririaid_chr=?";


            // A negative privilege result returns -1.
            l_lng = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetFormControlsMustFill");
            if (l_lng < 0)
            {
                return -1;
            }

            // The service and the parameters are declared before the try.
            clsHRPTableService l_objClassService = null;
            IDataParameter[] l_objDataParameterArr = null;
            try
            {
                l_objClassService = new clsHRPTableService();
                l_objClassService.CreateDatabaseParameter(2, ref l_objDataParameterArr);
                l_objDataParameterArr[0].Value = p_strFormId;
                l_objDataParameterArr[1].Value = p_strHjalririaID;
                DataTable l_dtbResult = new DataTable();
                // The query code decides whether rows are read.
                l_lng = l_objClassService.lngGetDataTableWithParameters(l_strsql, ref l_dtbResult, l_objDataParameterArr);
                // The service and the SQL text are released right after the query.
                l_objClassService.Dispose();
                l_objClassService = null;
                l_objDataParameterArr = null;
                l_strsql = null;
                // The dictionary is filled only when the query succeeded and returned rows.
                if (l_lng > 0 && l_dtbResult.Rows.Count > 0)
                {
                    DataRow l_dr = null;
                    // i holds the row count and j walks the rows. Each pass re-sorts by
                    // controltabindex_int before reading row j, so row j is always the j-th
                    // control in tab order.
                    for (int i = l_dtbResult.Rows.Count, j = 0; j < i; j++)
                    {
                        l_dtbResult.DefaultView.Sort = "controltabindex_int";
                        l_dtbResult = l_dtbResult.DefaultView.ToTable();
                        l_dr = l_dtbResult.Rows[j];
                        clsControlsInfoMustfill l_objInfo = new clsControlsInfoMustfill();

                        // Text columns come from ToString. The integer columns below throw on a
                        // database null.
                        l_objInfo.m_strControlId = l_dr["controlid_vchr"].ToString();
                        l_objInfo.m_strControlName = l_dr["controlname_vchr"].ToString();
                        l_objInfo.m_intCheckType = Convert.ToInt32(l_dr["checktype_int"]);
                        l_objInfo.m_intIsMustFill = Convert.ToInt32(l_dr["ismustfill_int"]);
                        l_objInfo.m_strFormId = l_dr["formid_vchr"].ToString();
                        l_objInfo.m_strFormName = l_dr["formname_vchr"].ToString();
                        l_objInfo.m_strLableId = l_dr["labelid_vchr"].ToString();
                        l_objInfo.m_intDatabaseNoNullAble = Convert.ToInt32(l_dr["databasenonullable_int"]);
                        l_objInfo.m_intControlTabindex = Convert.ToInt32(l_dr["controltabindex_int"]);
                        // Controls are keyed by control ID. A repeated ID on the same form makes
                        // Add throw, and the controls added before it remain.
                        p_dnyControlsInfo.Add(l_objInfo.m_strControlId, l_objInfo);
                    }
                    // The sorted table is disposed once every row has been read.
                    l_dtbResult.Dispose();
                    l_dtbResult = null;
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                // Errors are logged, and the method returns the last code it held.
                objLogText.LogError(ex);
            }
            // The result is the query code.
            return l_lng;
        }



        /// <summary>
        ///  全部取出窗体和控件信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtnFormInfo"></param>
        /// <param name="p_lstControlInfo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetFormCotrolsMustFill(IPrincipal p_objPrincipal,
            out Dictionary<string, string> p_dtnFormInfo, out List<clsControlsInfoMustfill> p_lstControlInfo, string p_strHjalririaID)
        {
            // The code starts at 0 and is replaced by the privilege result.
            long lngRes = 0;
            // Both outputs are created empty up front, so they are never null when the method
            // returns.
            p_dtnFormInfo = new Dictionary<string, string>();
            p_lstControlInfo = new List<clsControlsInfoMustfill>();
            // The query returns distinct pairs of form ID and form name for the hjalriria, with no
            // status filter and no ordering.
            string l_strSQL = @"select distinct t.formid_vchr, t.formname_vchr
                                from t_bse_controlsmustfill t where t.hjalririaid_chr=?";

            // A negative privilege result returns -1.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetFormCotrolsMustFill");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                DataTable l_dtbResult = new DataTable();
                clsHRPTableService l_objClassService = new clsHRPTableService();
                IDataParameter[] l_objDataParameterArr = null;
                l_objClassService.CreateDatabaseParameter(1, ref l_objDataParameterArr);
                l_objDataParameterArr[0].Value = p_strHjalririaID;
                // The service fills l_dtbResult with the form pairs.
                lngRes = l_objClassService.lngGetDataTableWithParameters(l_strSQL, ref l_dtbResult, l_objDataParameterArr);
                l_objClassService.Dispose();
                l_objClassService = null;
                // The forms and their controls are read only when at least one form exists.
                if (lngRes > 0 && l_dtbResult.Rows.Count > 0)
                {
                    DataRow l_dr = null;
                    for (int i = l_dtbResult.Rows.Count, j = 0; j < i; j++)
                    {
                        l_dr = l_dtbResult.Rows[j];
                        // The form dictionary is keyed by form name, with the form ID as the
                        // value. Two IDs that share a name make Add throw, and the catch logs it.
                        p_dtnFormInfo.Add(l_dr["formname_vchr"].ToString(), l_dr["formid_vchr"].ToString());
                    }
                    // Controls are loaded only for the form in the first returned row, and the
                    // code from that call becomes this method's result. The query has no ORDER BY,
                    // so which form comes first depends on the database. The single-form overload
                    // creates a new list, replacing the empty one made above.
                    lngRes = m_lngGetFormCotrolsMustFill(p_objPrincipal, l_dtbResult.Rows[0]["formid_vchr"].ToString(), out p_lstControlInfo, p_strHjalririaID);
                    // The form table is disposed once the controls have been loaded.
                    l_dtbResult.Dispose();
                    l_dtbResult = null;
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                // Errors are logged, and the method returns the last code it held.
                objLogText.LogError(ex);
            }
            // The result is the control lookup's code, or the form query's code when there are no
            // forms.
            return lngRes;
        }


        /// <summary>
        /// 获取对应窗体的必输入控件List
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strFormId"></param>
        /// <param name="p_lstControlInfo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetFormCotrolsMustFill(IPrincipal p_objPrincipal, string p_strFormId,
            out List<clsControlsInfoMustfill> p_lstControlInfo, string p_strHjalririaID)
        {
            // The code starts at 0 and is replaced by the privilege result.
            long l_lng = 0;
            // The list is created empty up front, so callers get a non-null list even on failure.
            p_lstControlInfo = new List<clsControlsInfoMustfill>();
            // Unlike m_lngGetFormControlsMustFill, this query does not require ismustfill_int = 1.
            // It returns every active control row for the form.
            string l_strsql = @"select t.controlid_vchr,
                                        t.controlname_vchr,
                                        t.checktype_int,
                                        t.ismustfill_int,
                                        t.formid_vchr,
                                        t.formname_vchr,
                                        t.labelid_vchr,
                                        t.databasenonullable_int,
                                        t.controltabindex_int
                                    from t_bse_controlsmustfill t
                                    where t.status_int=1 and t.formid_vchr = ? and t.hjalririaid_chr=?";

            // The privilege check uses the same name as the two-output overload.
            l_lng = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngGetFormCotrolsMustFill");
            if (l_lng < 0)
            {
                // A negative privilege result returns -1 with the empty list.
                return -1;
            }

            try
            {
                IDataParameter[] l_objDataParameterArr = null;
                DataTable l_dtbResult = new DataTable();
                clsHRPTableService l_objClassService = new clsHRPTableService();
                l_objClassService.CreateDatabaseParameter(2, ref l_objDataParameterArr);
                // Two parameters bind the form ID and the hjalriria ID.
                l_objDataParameterArr[0].Value = p_strFormId;
                l_objDataParameterArr[1].Value = p_strHjalririaID;
                // The query code decides whether rows are read.
                l_lng = l_objClassService.lngGetDataTableWithParameters(l_strsql, ref l_dtbResult, l_objDataParameterArr);
                if (l_lng > 0 && l_dtbResult.Rows.Count > 0)
                {
                    // The rows are sorted once by tab index and copied into a new table, so the
                    // list follows tab order.
                    l_dtbResult.DefaultView.Sort = "controltabindex_int";
                    l_dtbResult = l_dtbResult.DefaultView.ToTable();
                    DataRow l_dr = null;
                    for (int i = l_dtbResult.Rows.Count, j = 0; j < i; j++)
                    {
                        l_dr = l_dtbResult.Rows[j];
                        clsControlsInfoMustfill l_objInfo = new clsControlsInfoMustfill();

                        l_objInfo.m_strControlId = l_dr["controlid_vchr"].ToString();
                        l_objInfo.m_strControlName = l_dr["controlname_vchr"].ToString();
                        l_objInfo.m_intCheckType = Convert.ToInt32(l_dr["checktype_int"]);
                        l_objInfo.m_intIsMustFill = Convert.ToInt32(l_dr["ismustfill_int"]);
                        l_objInfo.m_strFormId = l_dr["formid_vchr"].ToString();
                        l_objInfo.m_strFormName = l_dr["formname_vchr"].ToString();
                        l_objInfo.m_strLableId = l_dr["labelid_vchr"].ToString();
                        l_objInfo.m_intDatabaseNoNullAble = Convert.ToInt32(l_dr["databasenonullable_int"]);
                        l_objInfo.m_intControlTabindex = Convert.ToInt32(l_dr["controltabindex_int"]);
                        // The list keeps every row, including repeated control IDs, in tab order.
                        p_lstControlInfo.Add(l_objInfo);
                    }
                    // The sorted table is disposed once every row has been read.
                    l_dtbResult.Dispose();
                    l_dtbResult = null;
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                // Errors are logged, and the method returns the last code it held.
                objLogText.LogError(ex);
            }
            // The result is the query code.
            return l_lng;
        }

        /// <summary>
        /// 取某个人的医嘱批量录入时弹出的选择病区窗口
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_dtbArea"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngFindAreaByEmpID(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbArea, string p_strHjalririaID)
        {

            // The code starts at 0 and is replaced by the privilege result.
            long lng_res = 0;

            // The output stays null unless the query fills it.
            p_dtbArea = null;
            // An empty or null employee ID returns -1 before the privilege check.
            if (string.IsNullOrEmpty(p_strEmpID))
            {
                return -1;
            }

            // The union returns the employee's active entries with attributeid '0000003' and also
            // the employee's active entries with attributeid '0000002' that have category_int = 1.
            // UNION ALL keeps duplicate rows and there is no ORDER BY.
            string l_strSQL = @"select a.deptid_chr, a.deptname_vchr, a.code_vchr, a.pycode_chr
  from t_bse_deptdesc a, t_bse_deptemp b
 where a.deptid_chr = b.deptid_chr
   and a.attributeid = '0000003'
   and a.status_int = 1
   and b.empid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=?
union all
select a.deptid_chr, a.deptname_vchr, a.code_vchr, a.pycode_chr
  from t_bse_deptdesc a, t_bse_deptemp b
 where a.deptid_chr = b.deptid_chr
   and a.attributeid = '0000002'
   and a.status_int = 1
   and a.category_int = 1
   and b.empid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=?";

            // A negative privilege result returns -1.
            lng_res = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation", "m_lngFindAreaByEmpID");
            if (lng_res < 0)
            {
                return -1; //没有声明权限
            }
            try
            {
                IDataParameter[] objDataParameterArr = null;
                clsHRPTableService objClassService = new clsHRPTableService();
                // Six parameters are created for the six ? marks.
                objClassService.CreateDatabaseParameter(6, ref objDataParameterArr);
                // Six parameters in placeholder order: the employee ID and two hjalriria IDs for
                // each half of the union.
                objDataParameterArr[0].Value = p_strEmpID;  //
                objDataParameterArr[1].Value = p_strHjalririaID;  //
                objDataParameterArr[2].Value = p_strHjalririaID;  //
                objDataParameterArr[3].Value = p_strEmpID;  //
                objDataParameterArr[4].Value = p_strHjalririaID;  //
                objDataParameterArr[5].Value = p_strHjalririaID;  //
                // The service fills p_dtbArea directly.
                lng_res = objClassService.lngGetDataTableWithParameters(l_strSQL, ref
                                                                               p_dtbArea, objDataParameterArr);
                // The service is released only when the query returns without throwing.
                objClassService.Dispose();
                objClassService = null;
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                // Errors are logged, and the method returns the last code it held.
                objLogText.LogError(ex);
            }
            // The result is the query code, or the privilege result if the query threw first.
            return lng_res;
        }
        #endregion
    }
}
