/*
 * Reads role, right and module data for one hjalriria from the database and copies the rows into
 * value objects, as a pooled COM+ component. Each public method builds SQL with positional
 * question marks and creates that many parameters on a new clsHRPTableService. It fills them in
 * placeholder order, runs the query into a DataTable, copies the needed columns into clsEmployee,
 * clsModule or clsRole_VO arrays, and disposes the service in finally. The methods share no fields
 * of their own, so they may be called in any order. Exceptions are logged through clsLogText and
 * not rethrown, so callers learn of failure only through the returned long and the out value.
 */
using System;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using System.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.BaseInfo.Svc
{
	/// <summary>
	/// COM+ pools and reuses instances of this class. A call joins the caller's transaction when
	/// one exists and runs without one otherwise. The class declares no fields, so nothing it
	/// declares carries over from one pooled call to the next.
	/// </summary>
	[ObjectPooling(Enabled = true)]
    [Transaction(TransactionOption.Supported)]
    public class clsRoleManageSvc:clsMiddleTierBase
    {
        /// <summary>
        /// Returns the raw T_BSE_AREARIGHT rows for one role in one hjalriria, without copying them
        /// into value objects. Under AutoComplete, COM+ votes to commit when the method returns
        /// normally. Because exceptions are caught below, a logged failure also returns normally.
        /// </summary>
        [AutoComplete]
		public long m_lngGetRights(string strRoleID,string p_strHjalririaID,out System.Data.DataTable dtResult)
		{
			long lngRes = 0;

            // The compiler requires the out parameter to be assigned on every path. On the catch
            // path the query may never have run, and the caller then sees null.
            dtResult = null;

			// Values bind by position: ipar[0] fills the role ID and ipar[1] fills the hjalriria
			// ID.
			string strSQL="select roleid, rightary from T_BSE_AREARIGHT where RoleID = ? and hjalririaid_chr=? ";

            // The service is created outside the try so that finally can always dispose it. An
            // exception from this constructor is not caught here and leaves the method.
            clsHRPTableService objTable = new clsHRPTableService();
            try
            {
                System.Data.IDataParameter[] ipar = null;
                // The count passed must equal the number of question marks in strSQL, because
                // ipar[0] and ipar[1] are indexed right after.
                objTable.CreateDatabaseParameter(2, out ipar);
                ipar[0].Value = strRoleID;
                ipar[1].Value = p_strHjalririaID;
                // lngRes takes the table service's return value and is passed back unchanged. This
                // method does not interpret it.
                lngRes = objTable.lngGetDataTableWithParameters(strSQL, out dtResult, ipar);
            }
            catch (System.Exception error)
            {
                // Errors from parameter creation or the query are logged and swallowed. lngRes
                // keeps its earlier value, which is 0 if the query call itself threw.
                clsLogText objLog = new clsLogText();
                objLog.LogError(error);
            }
            finally
            {
                // finally runs on the normal path and after the catch, so the service is disposed
                // exactly once per call.
                objTable.Dispose();
                objTable = null;
            }

            return lngRes;
		}

        /// <summary>
        /// This returns the active staff (status_int = 1) holding a role in one hjalriria, with
        /// their default outpatient and inpatient department names and codes.
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpByRoleID(string strRoleID, string p_strHjalririaID, out clsEmployee[] arrEmp)
		{
			// This stays 0 if the query throws before returning. It is replaced by the service's
			// result otherwise.
			long lngRes = 0;

            // null here means no table was produced. An empty array, set further down, means the
            // query ran and matched no staff.
            arrEmp = null;

			// The (+) marks are outer joins in Oracle syntax. Staff with no default outpatient
			// department (c) or no default inpatient department (d) still appear, with those
			// columns null. distinct compares whole rows. A staff member with two default
			// outpatient departments therefore still yields two rows, one per department name.
			string strSQL=@"select distinct   b.empid_chr,
                                           b.lastname_vchr,
                                           b.pycode_chr,
                                           b.deptcode_chr,
                                           b.technicallevel_chr,
                                           b.technicalrank_chr,
                                           b.empno_chr,
                                           c.deptname_vchr      outdeptname,
                                           c.pycode_chr         outdeptpycode,
                                           d.deptname_vchr      indeptname,
                                           d.pycode_chr         indeptpycode
                                      from t_sys_emprolemap a,
                                           t_bse_employee b,
                                           (select i.empid_chr, j.deptname_vchr, j.pycode_chr
                                              from t_bse_deptemp i, t_bse_deptdesc j
                                             where i.default_dept_int = 1
                                               and i.deptid_chr = j.deptid_chr and i.hjalririaid_chr=? and j.hjalririaid_chr=?) c,
                                           (select k.empid_chr, l.deptname_vchr, l.pycode_chr
                                              from t_Bse_Deptemp k, t_bse_deptdesc l
                                             where k.default_inpatient_dept_int = 1
                                               and k.deptid_chr = l.deptid_chr and k.hjalririaid_chr=? and l.hjalririaid_chr=?) d
                                     where a.empid_chr = b.empid_chr
                                       and b.status_int = 1
                                       and a.empid_chr = c.empid_chr(+)
                                       and a.empid_chr = d.empid_chr(+)
                                       and a.roleid_chr = ?
                                       and a.hjalririaid_chr = ? and a.hjalririaid_chr=b.hjalririaid_chr ";

            // The constructor runs outside the try, so disposal in finally is always reached once
            // the try starts.
            clsHRPTableService objTable = new clsHRPTableService();
            try
            {
                System.Data.IDataParameter[] ipar = null;
                // The six values must follow the order of the question marks in the text: four
                // hjalriria IDs for the two department subqueries, then the role ID, then the
                // hjalriria ID for the role map. Adding a placeholder anywhere shifts every later
                // index.
                objTable.CreateDatabaseParameter(6, out ipar);
                ipar[0].Value = p_strHjalririaID;
                ipar[1].Value = p_strHjalririaID;
                ipar[2].Value = p_strHjalririaID;
                ipar[3].Value = p_strHjalririaID;
                ipar[4].Value = strRoleID;
                ipar[5].Value = p_strHjalririaID;
                // The callee must assign an out argument, so this new DataTable is always replaced
                // by what the query call returns.
                DataTable dtEmp = new DataTable();
                lngRes = objTable.lngGetDataTableWithParameters(strSQL, out dtEmp, ipar);
                // When no table comes back, the method returns 0 whatever lngRes held. finally
                // still disposes the service before the return completes.
                if (dtEmp == null)
                {
                    arrEmp = null;
                    return 0;
                }
                else
                {
                    // A table with no rows gives a zero-length array, not null.
                    int iCount = dtEmp.Rows.Count;
                    arrEmp = new clsEmployee[iCount];
                    DataRow dr = null;
                    for (int i = 0; i < iCount; i++)
                    {
                        dr = dtEmp.Rows[i];
                        arrEmp[i] = new clsEmployee();
                        // DBNull.ToString() returns an empty string. Department names missing
                        // because of the outer joins therefore arrive as "", not null.
                        arrEmp[i].m_strEmpID = dr["empid_chr"].ToString();
                        // Only the name, spelling codes and department fields are trimmed. ID,
                        // number and rank keep any padding the database returns.
                        arrEmp[i].m_strEmpName = dr["lastname_vchr"].ToString().Trim();
                        arrEmp[i].m_strEmpNo = dr["empno_chr"].ToString();
                        arrEmp[i].m_strTechnicalRank = dr["technicalrank_chr"].ToString();
                        arrEmp[i].m_strEmpPyCode = dr["pycode_chr"].ToString().Trim();
                        arrEmp[i].m_strInDeptName = dr["indeptname"].ToString().Trim();
                        arrEmp[i].m_strInDeptPyCode = dr["indeptpycode"].ToString().Trim();
                        arrEmp[i].m_strOutDeptName = dr["outdeptname"].ToString().Trim();
                        arrEmp[i].m_strOutDeptPyCode = dr["outdeptpycode"].ToString().Trim();
                    }
                }
            }
            catch (System.Exception error)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(error);
            }
            finally
            {
                objTable.Dispose();
                objTable = null;
            }

            // This is the service's result after a normal run, or the earlier value after a logged
            // exception. When the exception came partway through the loop, arrEmp keeps null
            // entries from that row on.
            return lngRes;
		}

        /// <summary>
        /// Returns the modules mapped to one role in one hjalriria. Only ID, name, parent ID and
        /// order number are copied into each clsModule.
        /// </summary>
        [AutoComplete]
        public long m_lngGetRoleModule(string strRoleID,string p_strHjalririaID,out clsModule[] arrModule)
		{
			long lngRes = 0;

            arrModule = null;

			// The line breaks and tabs are escape sequences inside an ordinary string, so they
			// become part of the SQL text. distinct folds a module mapped to the role more than
			// once into one row. Placeholder order: module hjalriria in the join, then role ID,
			// then map hjalriria.
			string strSQL="select distinct  b.moduleid_chr,\r\n                                   b.name_vchr,\r\n                                   b.classname_vchr,\r\n                                   b.dllname_vchr,\r\n                                   b.oprname_vchr,\r\n                                   b.oprtype_int,\r\n                                   b.isshowshortcut_int,\r\n                                   b.isframe_int,\r\n                                   b.ordernum_int,\r\n                                   b.parentid_chr,\r\n                                   b.isvisual_int,\r\n                                   b.isdynamic,\r\n                                   b.desc_vchr\r\n\t\t\t\t\t\t\t\tfrom t_sys_rolemodulemap a\r\n\t\t\t\t\t\t\t\tjoin t_sys_module b on a.moduleid_chr=b.moduleid_chr and b.hjalririaid_chr = ?\r\n\t\t\t\t\t\t\t\twhere a.roleid_chr=?\r\n                                  and a.hjalririaid_chr=? ";

            clsHRPTableService objTable = new clsHRPTableService();
            try
            {
                System.Data.IDataParameter[] ipar = null;
                objTable.CreateDatabaseParameter(3, out ipar);
                // The three values follow that placeholder order. Swapping ipar[0] and ipar[1]
                // would compare the role ID against the module's hjalriria column.
                ipar[0].Value = p_strHjalririaID;
                ipar[1].Value = strRoleID;
                ipar[2].Value = p_strHjalririaID;
                DataTable dt = new DataTable();
                lngRes = objTable.lngGetDataTableWithParameters(strSQL, out dt, ipar);
                // A missing table yields an empty array here, while m_lngGetAllSysModule yields
                // null in the same case. Callers of each must handle that difference.
                if (dt == null)
                {
                    arrModule = new clsModule[0];
                    return 0;
                }
                arrModule = new clsModule[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    arrModule[i] = new clsModule();
                    // The column names here differ in case from the SQL text. A DataRow lookup by
                    // name still matches, because DataTable falls back to a case-insensitive
                    // search.
                    arrModule[i].m_strModuleID = dt.Rows[i]["ModuleID_Chr"].ToString();
                    arrModule[i].m_strModuleName = dt.Rows[i]["Name_Vchr"].ToString().Trim();
                    arrModule[i].m_strParentID = dt.Rows[i]["ParentID_Chr"].ToString();
                    // Convert.ToInt32 throws on DBNull. A module with a null ordernum_int stops
                    // the loop, the error is logged, and the later array entries stay null.
                    arrModule[i].m_intOrderNum = Convert.ToInt32(dt.Rows[i]["OrderNum_Int"]);
                }
            }
            catch (System.Exception error)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(error);
            }
            finally
            {
                objTable.Dispose();
                objTable = null;
            }

            return lngRes;
		}

        [AutoComplete]
        public long m_lngGetRoleModule_IsVisible(string strRoleID, string p_strHjalririaID, out clsModule[] arrModule)
		{
			// The result handling matches m_lngGetRoleModule. Only the query adds the visibility
			// filter.
			long lngRes = 0;

            arrModule = null;

			// This matches m_lngGetRoleModule but returns only modules with isvisual_int = 1. The
			// hjalriria is checked on both the map row and the module row, so a module ID reused in
			// another hjalriria does not match.
			string strSQL=@"select distinct  b.moduleid_chr,
                                                   b.name_vchr,
                                                   b.classname_vchr,
                                                   b.dllname_vchr,
                                                   b.oprname_vchr,
                                                   b.oprtype_int,
                                                   b.isshowshortcut_int,
                                                   b.isframe_int,
                                                   b.ordernum_int,
                                                   b.parentid_chr,
                                                   b.isvisual_int,
                                                   b.isdynamic,
                                                   b.desc_vchr
							                                from t_sys_rolemodulemap a
							                                join t_sys_module b on a.moduleid_chr=b.moduleid_chr and b.hjalririaid_chr = ?
							                               where b.isvisual_int = 1
                                               and a.roleid_chr=?
                                               and a.hjalririaid_chr=? ";


            clsHRPTableService objTable = new clsHRPTableService();
            try
            {
                System.Data.IDataParameter[] ipar = null;
                // The visibility value is a literal in the SQL, not a parameter, so there are
                // three parameters in the same order as in m_lngGetRoleModule.
                objTable.CreateDatabaseParameter(3, out ipar);
                ipar[0].Value = p_strHjalririaID;
                ipar[1].Value = strRoleID;
                ipar[2].Value = p_strHjalririaID;
                DataTable dt = new DataTable();
                lngRes = objTable.lngGetDataTableWithParameters(strSQL, out dt, ipar);
                // No table gives an empty array and a return of 0, as in m_lngGetRoleModule.
                if (dt == null)
                {
                    arrModule = new clsModule[0];
                    return 0;
                }
                arrModule = new clsModule[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    arrModule[i] = new clsModule();
                    arrModule[i].m_strModuleID = dt.Rows[i]["ModuleID_Chr"].ToString();
                    arrModule[i].m_strModuleName = dt.Rows[i]["Name_Vchr"].ToString().Trim();
                    arrModule[i].m_strParentID = dt.Rows[i]["ParentID_Chr"].ToString();
                    // As in the unfiltered method, a null order number ends the mapping with a
                    // logged error.
                    arrModule[i].m_intOrderNum = Convert.ToInt32(dt.Rows[i]["OrderNum_Int"]);
                }
            }
            catch (System.Exception error)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(error);
            }
            finally
            {
                objTable.Dispose();
                objTable = null;
            }

            return lngRes;
		}

        [AutoComplete]
        public long m_lngGetAllSysModule(string p_strHjalririaID, out clsModule[] arrModule)
		{
			long lngRes = 0;

            arrModule = null;

            // This returns both hidden and visible modules of the hjalriria, ordered by module ID,
            // with every flag column mapped.
            string strSQL = @"select   moduleid_chr,
                                           name_vchr,
                                           dllname_vchr,
                                           classname_vchr,
                                           oprname_vchr,
                                           oprtype_int,
                                           isshowshortcut_int,
                                           isframe_int,
                                           ordernum_int,
                                           isvisual_int,
                                           parentid_chr,
                                           isdynamic,
                                           desc_vchr,
                                           imagename_vchr from t_sys_module 
                                    where  hjalririaid_chr = ?
                                 order by moduleid_chr ";

            clsHRPTableService objTable = new clsHRPTableService();
            try
            {
                DataTable dt = new DataTable();
                System.Data.IDataParameter[] ipar = null;
                // Only one placeholder exists, so only the hjalriria ID is bound.
                objTable.CreateDatabaseParameter(1, out ipar);
                ipar[0].Value = p_strHjalririaID;
                lngRes = objTable.lngGetDataTableWithParameters(strSQL, out dt, ipar);
                // Unlike the role-module methods, a missing table leaves arrModule null rather
                // than empty.
                if (dt == null)
                {
                    arrModule = null;
                    return 0;
                }
                arrModule = new clsModule[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    arrModule[i] = new clsModule();
                    // Every column of the query except desc_vchr is copied here. That includes the
                    // flags and the image name, which the role-module methods skip.
                    arrModule[i].m_strModuleID = dt.Rows[i]["ModuleID_Chr"].ToString();
                    arrModule[i].m_strModuleName = dt.Rows[i]["Name_Vchr"].ToString().Trim();
                    arrModule[i].m_strParentID = dt.Rows[i]["ParentID_Chr"].ToString();
                    arrModule[i].m_intOrderNum = Convert.ToInt32(dt.Rows[i]["OrderNum_Int"]);
                    arrModule[i].m_strDllName = dt.Rows[i]["DllName_Vchr"].ToString().Trim();
                    arrModule[i].m_strClassName = dt.Rows[i]["ClassName_Vchr"].ToString().Trim();
                    arrModule[i].m_strOprName = dt.Rows[i]["OprName_Vchr"].ToString().Trim();
                    // Each integer column passes through Convert.ToInt32. A null in any of
                    // oprtype_int, isshowshortcut_int, isframe_int, isvisual_int or isdynamic ends
                    // the loop at that row, like a null order number.
                    arrModule[i].m_intOprType = Convert.ToInt32(dt.Rows[i]["OprType_Int"]);
                    arrModule[i].m_intIsShowShortCut = Convert.ToInt32(dt.Rows[i]["IsShowShortCut_int"]);
                    arrModule[i].m_intIsFrame = Convert.ToInt32(dt.Rows[i]["IsFrame_int"]);
                    // The field name ISVISUAL_INT on clsModule is used as it stands.
                    arrModule[i].ISVISUAL_INT = Convert.ToInt32(dt.Rows[i]["ISVISUAL_INT"]);
                    arrModule[i].m_intIsDynamic = Convert.ToInt32(dt.Rows[i]["ISDYNAMIC"]);
                    // imagename_vchr is copied untrimmed into m_strImgIndex.
                    arrModule[i].m_strImgIndex = dt.Rows[i]["imagename_vchr"].ToString();
                }
            }
            catch (System.Exception error)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(error);
            }
            finally
            {
                objTable.Dispose();
                objTable = null;
            }

            return lngRes;
		}

        /// <summary>
        /// Same query and mapping as m_lngGetAllSysModule, with only rows whose isvisual_int is 1.
        /// A missing table again leaves arrModule null.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllSysModule_IsVisible(string p_strHjalririaID, out clsModule[] arrModule)
        {
            long lngRes = 0;

            arrModule = null;

            // moduleid_chr is a character column, so the order is by characters, not by number.
            // For example, an ID "10" sorts before "2".
            string strSQL = @"select  moduleid_chr,
                                           name_vchr,
                                           dllname_vchr,
                                           classname_vchr,
                                           oprname_vchr,
                                           oprtype_int,
                                           isshowshortcut_int,
                                           isframe_int,
                                           ordernum_int,
                                           isvisual_int,
                                           parentid_chr,
                                           isdynamic,
                                           desc_vchr,
                                           imagename_vchr 
                                      from t_sys_module 
                                     where isvisual_int = 1
                                       and hjalririaid_chr = ?
                                  order by moduleid_chr ";

            clsHRPTableService objTable = new clsHRPTableService();
            try
            {
                DataTable dt = new DataTable();
                System.Data.IDataParameter[] ipar = null;
                objTable.CreateDatabaseParameter(1, out ipar);
                // The single value is the hjalriria ID. The visibility filter is written into the
                // SQL.
                ipar[0].Value = p_strHjalririaID;
                lngRes = objTable.lngGetDataTableWithParameters(strSQL, out dt, ipar);
                if (dt == null)
                {
                    // null here matches m_lngGetAllSysModule, not the empty array of the
                    // role-module methods.
                    arrModule = null;
                    return 0;
                }
                arrModule = new clsModule[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    arrModule[i] = new clsModule();
                    arrModule[i].m_strModuleID = dt.Rows[i]["ModuleID_Chr"].ToString();
                    arrModule[i].m_strModuleName = dt.Rows[i]["Name_Vchr"].ToString().Trim();
                    arrModule[i].m_strParentID = dt.Rows[i]["ParentID_Chr"].ToString();
                    arrModule[i].m_intOrderNum = Convert.ToInt32(dt.Rows[i]["OrderNum_Int"]);
                    arrModule[i].m_strDllName = dt.Rows[i]["DllName_Vchr"].ToString().Trim();
                    arrModule[i].m_strClassName = dt.Rows[i]["ClassName_Vchr"].ToString().Trim();
                    arrModule[i].m_strOprName = dt.Rows[i]["OprName_Vchr"].ToString().Trim();
                    arrModule[i].m_intOprType = Convert.ToInt32(dt.Rows[i]["OprType_Int"]);
                    arrModule[i].m_intIsShowShortCut = Convert.ToInt32(dt.Rows[i]["IsShowShortCut_int"]);
                    arrModule[i].m_intIsFrame = Convert.ToInt32(dt.Rows[i]["IsFrame_int"]);
                    // With the filter applied, this value is always 1 for the returned rows.
                    arrModule[i].ISVISUAL_INT = Convert.ToInt32(dt.Rows[i]["ISVISUAL_INT"]);
                    arrModule[i].m_intIsDynamic = Convert.ToInt32(dt.Rows[i]["ISDYNAMIC"]);
                    arrModule[i].m_strImgIndex = dt.Rows[i]["imagename_vchr"].ToString();
                }
            }
            catch (System.Exception error)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(error);
            }
            finally
            {
                objTable.Dispose();
                objTable = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Modules come from the trust table keyed by staff member, not from any role mapping. The
        /// hjalriria is checked on both the trust row and the module row.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCanAssignModule(string strEmpID,string p_strHjalririaID,out clsModule[] arrModule)
		{
			long lngRes = 0;

            arrModule = null;

			// This query has no distinct, unlike the role-module queries. A module listed twice in
			// the trust table for the same staff member appears twice in arrModule. Placeholder
			// order: module hjalriria, staff ID, trust-row hjalriria.
			string strSQL = @"select b.moduleid_chr,
                                   b.name_vchr,
                                   b.dllname_vchr,
                                   b.oprname_vchr,
                                   b.classname_vchr,
                                   b.oprtype_int,
                                   b.isshowshortcut_int,
                                   b.isframe_int,
                                   b.ordernum_int,
                                   b.parentid_chr,
                                   b.isvisual_int,
                                   b.isdynamic,
                                   b.desc_vchr
							                from t_sys_moduletrust a 
							                join t_sys_module b on a.moduleid_chr = b.moduleid_chr and b.hjalririaid_chr = ?
							               where a.empid_chr =?
                                  and a.hjalririaid_chr = ?";

            clsHRPTableService objTable = new clsHRPTableService();
            try
            {
                System.Data.IDataParameter[] ipar = null;
                objTable.CreateDatabaseParameter(3, out ipar);
                ipar[0].Value = p_strHjalririaID;
                ipar[1].Value = strEmpID;
                // ipar[1] carries the staff ID, not a role ID, although the other two positions
                // match the role-module methods.
                ipar[2].Value = p_strHjalririaID;
                DataTable dt = new DataTable();
                lngRes = objTable.lngGetDataTableWithParameters(strSQL, out dt, ipar);
                if (dt == null)
                {
                    // No table gives null and a return of 0.
                    arrModule = null;
                    return 0;
                }
                arrModule = new clsModule[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    arrModule[i] = new clsModule();
                    arrModule[i].m_strModuleID = dt.Rows[i]["ModuleID_Chr"].ToString();
                    arrModule[i].m_strModuleName = dt.Rows[i]["Name_Vchr"].ToString().Trim();
                    arrModule[i].m_strParentID = dt.Rows[i]["ParentID_Chr"].ToString();
                    arrModule[i].m_intOrderNum = Convert.ToInt32(dt.Rows[i]["OrderNum_Int"]);
                    // imagename_vchr is not selected here, so m_strImgIndex is not assigned. The
                    // mapping otherwise matches m_lngGetAllSysModule.
                    arrModule[i].m_strDllName = dt.Rows[i]["DllName_Vchr"].ToString().Trim();
                    arrModule[i].m_strClassName = dt.Rows[i]["ClassName_Vchr"].ToString().Trim();
                    arrModule[i].m_strOprName = dt.Rows[i]["OprName_Vchr"].ToString().Trim();
                    arrModule[i].m_intOprType = Convert.ToInt32(dt.Rows[i]["OprType_Int"]);
                    arrModule[i].m_intIsShowShortCut = Convert.ToInt32(dt.Rows[i]["IsShowShortCut_int"]);
                    arrModule[i].m_intIsFrame = Convert.ToInt32(dt.Rows[i]["IsFrame_int"]);
                    arrModule[i].ISVISUAL_INT = Convert.ToInt32(dt.Rows[i]["ISVISUAL_INT"]);
                    arrModule[i].m_intIsDynamic = Convert.ToInt32(dt.Rows[i]["ISDYNAMIC"]);
                }
            }
            catch (System.Exception error)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(error);
            }
            finally
            {
                objTable.Dispose();
                objTable = null;
            }

            return lngRes;
		}

        /// <summary>
        /// The visible-only form of m_lngGetCanAssignModule: the same trust-table query with
        /// isvisual_int = 1 added, and the same mapping.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCanAssignModule_IsVisible(string strEmpID, string p_strHjalririaID, out clsModule[] arrModule)
        {
            long lngRes = 0;

            arrModule = null;

            // The added filter is a literal, so the parameter count and order stay as in
            // m_lngGetCanAssignModule. Duplicates in the trust table are not folded here either.
            string strSQL = @"select   b.moduleid_chr,
                                       b.name_vchr,
                                       b.dllname_vchr,
                                       b.oprname_vchr,
                                       b.classname_vchr,
                                       b.oprtype_int,
                                       b.isshowshortcut_int,
                                       b.isframe_int,
                                       b.ordernum_int,
                                       b.parentid_chr,
                                       b.isvisual_int,
                                       b.isdynamic,
                                       b.desc_vchr
                                  from t_sys_moduletrust a
                                  join t_sys_module b
                                    on a.moduleid_chr = b.moduleid_chr and b.hjalririaid_chr = ?
                                 where b.isvisual_int = 1
                                   and a.empid_chr = ?
                                   and a.hjalririaid_chr = ?";

            clsHRPTableService objTable = new clsHRPTableService();
            try
            {
                System.Data.IDataParameter[] ipar = null;
                objTable.CreateDatabaseParameter(3, out ipar);
                ipar[0].Value = p_strHjalririaID;
                ipar[1].Value = strEmpID;
                ipar[2].Value = p_strHjalririaID;
                DataTable dt = new DataTable();
                lngRes = objTable.lngGetDataTableWithParameters(strSQL, out dt, ipar);
                if (dt == null)
                {
                    // A missing table leaves arrModule null, as in the unfiltered method.
                    arrModule = null;
                    return 0;
                }
                arrModule = new clsModule[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    arrModule[i] = new clsModule();
                    arrModule[i].m_strModuleID = dt.Rows[i]["ModuleID_Chr"].ToString();
                    arrModule[i].m_strModuleName = dt.Rows[i]["Name_Vchr"].ToString().Trim();
                    arrModule[i].m_strParentID = dt.Rows[i]["ParentID_Chr"].ToString();
                    arrModule[i].m_intOrderNum = Convert.ToInt32(dt.Rows[i]["OrderNum_Int"]);
                    arrModule[i].m_strDllName = dt.Rows[i]["DllName_Vchr"].ToString().Trim();
                    arrModule[i].m_strClassName = dt.Rows[i]["ClassName_Vchr"].ToString().Trim();
                    arrModule[i].m_strOprName = dt.Rows[i]["OprName_Vchr"].ToString().Trim();
                    arrModule[i].m_intOprType = Convert.ToInt32(dt.Rows[i]["OprType_Int"]);
                    arrModule[i].m_intIsShowShortCut = Convert.ToInt32(dt.Rows[i]["IsShowShortCut_int"]);
                    arrModule[i].m_intIsFrame = Convert.ToInt32(dt.Rows[i]["IsFrame_int"]);
                    arrModule[i].ISVISUAL_INT = Convert.ToInt32(dt.Rows[i]["ISVISUAL_INT"]);
                    arrModule[i].m_intIsDynamic = Convert.ToInt32(dt.Rows[i]["ISDYNAMIC"]);
                }
            }
            catch (System.Exception error)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(error);
            }
            finally
            {
                objTable.Dispose();
                objTable = null;
            }

            return lngRes;
        }

        /// <summary>
        /// This returns all roles of one hjalriria, grouped by department ID and then ordered by
        /// role ID. Roles without a department sort together according to the database's null
        /// ordering.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllRole(string p_strHjalririaID, out clsRole_VO[] arrRole)
		{
			// null is what the caller sees if an exception is caught before the array is built.
			arrRole = null;

			long lngRes=0;
			// The hjalriria condition for the department table sits in the join, not in the where
			// clause. A role whose department has no description in this hjalriria is therefore
			// still returned, with an empty department name. Moving the condition into the where
			// clause would drop such roles.
			string strSQL = @"select   a.roleid_chr,
                                           a.name_vchr,
                                           a.desc_vchr,
                                           a.deptid_chr,
                                           b.deptname_vchr
                                      from t_sys_role a
                                      left join t_bse_deptdesc b
                                        on a.deptid_chr = b.deptid_chr
                                        and b.hjalririaid_chr = ?
                                     where a.hjalririaid_chr = ?
                                     order by a.deptid_chr, a.roleid_chr ";

            clsHRPTableService objTable = new clsHRPTableService();
            try
            {
                DataTable dt = new DataTable();
                System.Data.IDataParameter[] ipar = null;
                objTable.CreateDatabaseParameter(2, out ipar);
                // The first value fills the join condition on the department table and the second
                // fills the where clause on the role table. Both receive the same hjalriria ID.
                ipar[0].Value = p_strHjalririaID;
                ipar[1].Value = p_strHjalririaID;
                lngRes = objTable.lngGetDataTableWithParameters(strSQL, out dt, ipar);

                // No table gives null and 0, so the caller cannot tell this case apart from a
                // caught exception by the return value alone.
                if (dt == null)
                {
                    arrRole = null;
                    return 0;
                }
                // A table with no rows gives a zero-length array and still returns 1 below.
                arrRole = new clsRole_VO[dt.Rows.Count];

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    arrRole[i] = new clsRole_VO();
                    arrRole[i].m_strRoleID = dt.Rows[i]["RoleID_Chr"].ToString();
                    arrRole[i].m_strRoleName = dt.Rows[i]["Name_Vchr"].ToString().Trim();
                    arrRole[i].m_strRoleDesc = dt.Rows[i]["Desc_Vchr"].ToString().Trim();
                    arrRole[i].m_strDeptID = dt.Rows[i]["DeptID_Chr"].ToString();
                    // A role left unmatched by the left join has a null department name, which
                    // ToString turns into "".
                    arrRole[i].m_strDeptName = dt.Rows[i]["DeptName_Vchr"].ToString().Trim();
                }

                // On success this returns 1, not the table service's result. lngRes is returned
                // only after a caught exception, when it holds 0 or the service's result. finally
                // disposes the service before either return completes.
                return 1;
            }
            catch (System.Exception error)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(error);
            }
            finally
            {
                objTable.Dispose();
                objTable = null;
            }

            return lngRes;
		}

        /// <summary>
        /// Returns the roles of one department in one hjalriria as clsRole_VO entries, mapped the
        /// same way as in m_lngGetAllRole.
        /// </summary>
        [AutoComplete]
        public long m_lngGetRoleByDeptID(string strDeptID, string p_strHjalririaID, out clsRole_VO[] arrRole)
		{
			long lngRes = 0;

            arrRole = null;

			// This returns the roles of one department, ordered by role ID. The department name is
			// empty when the department has no description in this hjalriria, because that
			// condition sits in the join.
			string strSQL= @"select   a.roleid_chr,
                                           a.name_vchr,
                                           a.desc_vchr,
                                           a.deptid_chr,
                                           b.deptname_vchr
                                      from t_sys_role a
                                      left join t_bse_deptdesc b
                                        on a.deptid_chr = b.deptid_chr
                                       and b.hjalririaid_chr = ?
                                     where a.deptid_chr = ?
                                       and a.hjalririaid_chr = ?
                                     order by a.roleid_chr ";

            clsHRPTableService objTable = new clsHRPTableService();
            try
            {
                System.Data.IDataParameter[] ipar = null;
                // Order of binding: department hjalriria in the join, then department ID, then
                // role hjalriria.
                objTable.CreateDatabaseParameter(3, out ipar);
                ipar[0].Value = p_strHjalririaID;
                ipar[1].Value = strDeptID;
                ipar[2].Value = p_strHjalririaID;
                DataTable dt = new DataTable();
                lngRes = objTable.lngGetDataTableWithParameters(strSQL, out dt, ipar);
                // A missing table returns 0 with arrRole null. Unlike m_lngGetAllRole, success
                // returns the service's own result, not 1.
                if (dt == null)
                {
                    arrRole = null;
                    return 0;
                }
                arrRole = new clsRole_VO[dt.Rows.Count];

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    arrRole[i] = new clsRole_VO();
                    arrRole[i].m_strRoleID = dt.Rows[i]["RoleID_Chr"].ToString();
                    arrRole[i].m_strRoleName = dt.Rows[i]["Name_Vchr"].ToString().Trim();
                    arrRole[i].m_strRoleDesc = dt.Rows[i]["Desc_Vchr"].ToString().Trim();
                    arrRole[i].m_strDeptID = dt.Rows[i]["DeptID_Chr"].ToString();
                    // A department with no description in this hjalriria yields "" here.
                    arrRole[i].m_strDeptName = dt.Rows[i]["DeptName_Vchr"].ToString().Trim();
                }
            }
            catch (System.Exception error)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(error);
            }
            finally
            {
                objTable.Dispose();
                objTable = null;
            }

            return lngRes;
        }

		/// <summary>
		/// 根据角色名获取角色ID
		/// </summary>
		/// <param name="p_strRoleName">角色名</param>
		/// <param name="p_strRoleID">角色ID 输出</param>
        [AutoComplete]
        public long m_lngGetRoleIDByRoleName(string p_strRoleName, string p_strHjalririaID, out string p_strRoleID)
		{
			// Three outcomes: -1 for an empty name, 0 when an exception is caught, otherwise the
			// service's result.
			long lngRes=0;
			p_strRoleID=null;
			// A null or empty name returns -1 before any table service is created, with
			// p_strRoleID left null. A name of only spaces passes this check and is trimmed to ""
			// further down.
			if(p_strRoleName==null||p_strRoleName=="")
				return -1;
            clsHRPTableService objTable = new clsHRPTableService();
            try
            {
                // The query has no order by. If several roles in the hjalriria share the name,
                // which row comes first is up to the database.
                string strSql = "select t.roleid_chr from t_sys_role t where t.name_vchr = ? and t.hjalririaid_chr = ?";
                System.Data.IDataParameter[] ipar = null;
                objTable.CreateDatabaseParameter(2, out ipar);
                // Spaces around the name are removed before comparison, so " Nurse " is sent as
                // "Nurse".
                ipar[0].Value = p_strRoleName.Trim();
                // A null hjalriria ID throws here. The exception is caught and logged, p_strRoleID
                // stays null, and 0 is returned.
                ipar[1].Value = p_strHjalririaID.Trim();
                DataTable	dt=new DataTable();
                lngRes=objTable.lngGetDataTableWithParameters(strSql,out dt,ipar);
                // A role ID is taken only when the service returns a positive value and at least
                // one row exists. Otherwise p_strRoleID stays null while lngRes is still returned.
                if(lngRes>0&&dt.Rows.Count>0)
                {
                    // Only the first row is read, so with duplicate role names the other IDs are
                    // ignored.
                    p_strRoleID=dt.Rows[0]["RoleID_Chr"].ToString();
                }
            }
            catch(System.Exception error)
            {
                clsLogText objLog=new clsLogText();
                objLog.LogError(error);
            }
            finally
            {
                objTable.Dispose();
                objTable=null;
            }
            // A caller must check both the return value and p_strRoleID. A positive result with no
            // matching role leaves p_strRoleID null.
            return lngRes;
		}

    }
}
