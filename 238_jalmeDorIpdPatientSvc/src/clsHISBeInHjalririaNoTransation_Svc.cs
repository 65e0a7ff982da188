/*
 * Reads lookup and registration data for inpatient admission as a pooled COM+ component that takes
 * part in a caller's transaction when one exists and starts none of its own. Most methods follow
 * one path: check the caller's privilege with m_lngCheckCallPrivilege and return -1 if that is
 * negative, create a clsHRPTableService, bind positional parameters, run one query, copy rows into
 * out values or value objects, then dispose the service. Exceptions are caught, logged through
 * clsLogText and not rethrown, so the returned status is the only signal of failure. Callers
 * should test that status, which the shown checks treat as success only when positive, before
 * trusting out values. The methods share no instance state, and the two time readers skip the
 * privilege check.
 */
using System;

namespace jalmeDor.Ipd.Patient.Svc
{
    using System.Data;
    using System.EnterpriseServices;
    using System.Security.Principal;

    using jalmeDor.Base.HRPService;
    using jalmeDor.Base.MiddleTier;
    using jalmeDor.Ipd.ValueObject;
    using jalmeDor.Pub.Utility;

    /// <summary>
    /// 读基本信息;
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public partial class clsHISBeInHjalririaNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 构造函数.
        /// </summary>
        public clsHISBeInHjalririaNoTransation_Svc()
        {
        }

        /// <summary>
        /// 根据编码规则取得住院登记流水号
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strResterID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngGetBIHResterID(IPrincipal p_objPrincipal, out string p_strResterID, string p_strHjalririaID)
        {
            // Starting at null means a failed privilege check, an empty result or an exception
            // leaves the caller with no ID.
            p_strResterID = null;
            Int64 lngRes = 0;
            // The privilege check is keyed by the class and method name strings passed here; a
            // negative result ends the call with -1 before any database work.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsCommonQuery", "m_lngGetBIHResterID");
            if (lngRes < 0)
            {
                return -1;
            }

            clsHRPTableService objHRPSvc = null;
            // Each call takes the next value of the sequence, so every call consumes a number even
            // if the caller discards it.
            string strSql = "select seq_bih_registerid.nextval from dual";
            try
            {
                DataTable pobjTable = null;
                objHRPSvc = new clsHRPTableService();
                // Only a positive status with at least one row fills the ID; any other status is
                // returned unchanged with the ID still null.
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, ref pobjTable);
                if (lngRes > 0 && pobjTable != null && pobjTable.Rows.Count > 0)
                {
                    p_strResterID = pobjTable.Rows[0][0].ToString().Trim();
                    int iStrLen = p_strResterID.Length;
                    // Normalises the sequence value to exactly 12 characters: "12345" becomes
                    // "000000012345", and a 14-digit "12345678901234" keeps its last 12 digits,
                    // "345678901234".
                    if (iStrLen < 12)
                    {
                        p_strResterID = p_strResterID.PadLeft(12, '0');
                    }
                    else if (iStrLen > 12)
                    {
                        p_strResterID = p_strResterID.Substring(iStrLen - 12, 12);
                    }
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed; the method returns whatever lngRes held
                // at that point.
                new clsLogText().LogDetailError(objEx, true);
            }
            finally
            {
                // Disposing in finally releases the table service whether the query succeeded or
                // threw.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 功能：查询所有的医生(专家)资料;
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngGetAllDoctorList(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID)
        {
            // The out table starts null so a rejected privilege check returns -1 with no table.
            Int64 lngRes = 0;
            p_dtResult = null;
            //权限验证
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetAllDoctorList");
            if (lngRes < 0)
            {
                return -1;
            }
            // Only employees with status 1 in the given hjalriria are listed, in employee number
            // order.
            string strSql = @"select t1.empid_chr,
                                       t1.empno_chr,
                                       t1.pycode_chr,
                                       t1.lastname_vchr as doctorname,
                                       t1.technicalrank_chr
                                  from t_bse_employee t1
                                 where status_int = 1
                                   and t1.hjalririaid_chr = ?
                                 order by t1.empno_chr";
            try
            {
                clsHRPTableService objTableSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // One parameter is created for the single placeholder and bound by position to the
                // hjalriria ID.
                objTableSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                // The table service fills p_dtResult directly, so the caller receives the raw
                // columns, including the doctorname alias for lastname_vchr.
                lngRes = objTableSvc.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
                objTableSvc.Dispose();
                objTableSvc = null;
            }
            catch (Exception objEx)
            {
                // Failures are logged and swallowed; the caller sees the last status and possibly
                // a null table.
                new clsLogText().LogDetailError(objEx, true);
            }
            return lngRes;
        }

        /// <summary>
        /// FUNCTION:   取得当前系统时间；
        /// INPUT :  none
        /// OUTPUT :  none；
        /// RETURN :  当前系统时间；
        /// MEMO :  none；
        /// </summary>
        /// <returns></returns>
        public DateTime m_dtGetCurrentDateTime()
        {
            // The time comes from the database server through the table service, not from the
            // local clock, and no privilege check is made.
            clsHRPTableService objService = new clsHRPTableService();
            //objService从数据库中读取当前系统时间；
            DateTime dtServerDateTime = objService.m_mthGetDateCurrentTimeByDataBase();
            objService.Dispose();
            objService = null;
            //返回当前系统时间；
            return dtServerDateTime;
        }

        /// <summary>
        /// 功能:获取数据库系统时间；
        /// 输出参数：数据库系统时间；
        /// </summary>
        /// <param name="p_dateTime"></param>
        public void m_mthGetDateCurrentTimeByDataBase(out DateTime p_dateTime)
        {
            // Same database time read as m_dtGetCurrentDateTime, returned through an out
            // parameter; neither method catches, so a table service exception reaches the caller.
            clsHRPTableService objService = new clsHRPTableService();
            //objService从数据库中读取当前系统时间；
            DateTime dtServerDateTime = objService.m_mthGetDateCurrentTimeByDataBase();
            objService.Dispose();
            objService = null;
            p_dateTime = dtServerDateTime;
        }

        /// <summary>
        /// 功能：查询病区中科室记录，查询不到时返回null;
        /// 输入参数：权限验证所需参数p_objPrincipal,病区ID;
        /// 输出参数：查询的病区中科室信息记录;
        /// 返回值：数据库操作情况:0--数据库操作成功；<0--数据库操作失败；>0--数据库操作发生警告；
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strNurseUnitID"></param>
        /// <param name="p_objDeptInfoArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngGetDeptArrByNurseUnitID(IPrincipal p_objPrincipal, string p_strNurseUnitID,
            out clsT_BSE_DEPTDESC_VO[] p_objDeptInfoArr, string p_strHjalririaID)
        {
            // Null is the documented "not found" result, and it also stands when the privilege
            // check fails.
            Int64 lngRes = 0;
            p_objDeptInfoArr = null;

            //权限验证
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsCommonQuery", "m_lngGetDeptArrByNurseUnitID");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                // Joins the nurse unit to department reference table with the department table and
                // keeps only departments whose status is '1'; with no ORDER BY the row order is
                // whatever the database returns.
                string strSql = @"select a.deptid_chr,a.deptname_vchr 
                                        from t_bse_deptdesc a,t_bse_nurseunit_dept_ref b
                                        where b.nurseunitid_chr=?
                                            and b.deptid_chr=a.deptid_chr
                                            and a.status_int='1'";
                clsHRPTableService objTableSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objTableSvc.CreateDatabaseParameter(1, ref objParams);
                // The nurse unit ID binds to the single placeholder.
                objParams[0].Value = p_strNurseUnitID;
                DataTable pobjTable = new DataTable();
                //调用基类方法,执行带参SQL语句并返回DataTable;
                lngRes = objTableSvc.lngGetDataTableWithParameters(strSql, ref pobjTable, objParams);
                objTableSvc.Dispose();
                objTableSvc = null;

                // Only a positive status with rows builds the array; an empty unit leaves
                // p_objDeptInfoArr null while the status can still be positive.
                if (lngRes >0 && pobjTable.Rows.Count>0)
                {
                    DataRow dr = null;
                    int len = pobjTable.Rows.Count;
                    p_objDeptInfoArr = new clsT_BSE_DEPTDESC_VO[len];
                    // One value object per row, in query order, holding only the department ID and
                    // name.
                    for (int i=0;i<len; i++)
                    {
                        dr = pobjTable.Rows[i];
                        p_objDeptInfoArr[i] = new clsT_BSE_DEPTDESC_VO();
                        p_objDeptInfoArr[i].m_strDEPTID_CHR = dr["deptid_chr"].ToString();
                        p_objDeptInfoArr[i].m_strDEPTNAME_VCHR = dr["deptname_vchr"].ToString();
                    }
                    pobjTable.Dispose();
                    pobjTable = null;
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged with LogError and swallowed; lngRes keeps its last
                // value.
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 按给定类型从系统设置字典中取相应数据值；
        /// 输入：权限验证所需参数，数据类型；
        /// 输出：查询结果；
        /// 返回：数据库操作情况:0--数据库操作成功；<0--数据库操作失败；>0--数据库操作发生警告；
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intCat"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngGetAID_DICTArr(IPrincipal p_objPrincipal, int p_intCat, out clsAIDDICT_VO[] p_objResultArr, string p_strHjalririaID)
        {
            // This overload starts with an empty array rather than null, so a caller can read
            // Length even after a -1 return or a failed query.
            p_objResultArr = new clsAIDDICT_VO[0];
            Int64 lngRes = 0;
            IDataParameter[] objParams = null;
            //权限验证
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetAID_DICTArr");
            if (lngRes < 0)
            {
                return -1;
            }
            string strLen = "";
            // A selector of 2 picks Oracle's to_number, and any other value uses cast as int. The
            // text code is ordered numerically so "10" sorts after "9" instead of before it.
            if (clsHRPTableService.bytDatabase_Selector == 2)//Oracle
            {
                strLen = " to_number(dictdefinecode_vchr) ";
            }
            else
            {
                strLen = " cast(dictdefinecode_vchr as int) ";
            }
            // Rows with dictid_chr '0' are excluded; kind and hjalriria bind to the two
            // placeholders in that order.
            string strSql = @"select a.jxcode_chr,
                                      a.wbcode_chr,
                                      a.pycode_chr,
                                      a.dictname_vchr,
                                      a.dictid_chr,
                                      a.dictkind_chr,
                                      a.dictseqid_chr,
                                      a.dictdefinecode_vchr
                                 from t_aid_dict a
                                where dictid_chr != '0'
                                  and dictkind_chr = ?
                                  and a.hjalririaid_chr = ?
                                order by " + strLen;

            // The service and parameters are created outside the try, so an exception while
            // creating them reaches the caller instead of being logged.
            clsHRPTableService objTabSvc = new clsHRPTableService();

            objTabSvc.CreateDatabaseParameter(2, ref objParams);
            // The integer category is bound against dictkind_chr, a text column.
            objParams[0].Value = p_intCat;
            objParams[1].Value = p_strHjalririaID;
            try
            {
                DataTable dt = new DataTable();
                //调用基类方法,执行带参SQL语句并返回DataTable;
                lngRes = objTabSvc.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                // The empty array is replaced only when the status is positive and rows came back.
                if (lngRes > 0)
                {
                    int iLoop = dt.Rows.Count;
                    if (iLoop > 0)
                    {
                        DataRow dr = null;
                        p_objResultArr = new clsAIDDICT_VO[iLoop];
                        for (int iCnt = 0; iCnt < p_objResultArr.Length; iCnt++)
                        {
                            dr = dt.Rows[iCnt];
                            p_objResultArr[iCnt] = new clsAIDDICT_VO();
                            p_objResultArr[iCnt].m_strJXCODE_CHR = dr["JXCODE_CHR"].ToString().Trim();
                            p_objResultArr[iCnt].m_strWBCODE_CHR = dr["WBCODE_CHR"].ToString().Trim();
                            p_objResultArr[iCnt].m_strPYCODE_CHR = dr["PYCODE_CHR"].ToString().Trim();
                            p_objResultArr[iCnt].m_strDICTNAME_VCHR = dr["DICTNAME_VCHR"].ToString().Trim();
                            p_objResultArr[iCnt].m_strDICTID_CHR = dr["DICTID_CHR"].ToString().Trim();
                            p_objResultArr[iCnt].m_strDICTKIND_CHR = dr["DICTKIND_CHR"].ToString().Trim();
                            p_objResultArr[iCnt].m_strDICTSEQID_CHR = dr["DICTSEQID_CHR"].ToString().Trim();
                            p_objResultArr[iCnt].m_strDICTDEFINECODE_VCHR = dr["DICTDEFINECODE_VCHR"].ToString().Trim();
                            // Builds the display text from the define code and the name, e.g. code
                            // "05" and name "Fever" give "05-Fever".
                            p_objResultArr[iCnt].m_strCodeAndName = string.Concat(p_objResultArr[iCnt].m_strDICTDEFINECODE_VCHR, "-", p_objResultArr[iCnt].m_strDICTNAME_VCHR);
                        }
                    }
                }
                objTabSvc.Dispose();
                objTabSvc = null;
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed; the caller keeps whatever array was
                // assigned before the failure.
                new clsLogText().LogDetailError(objEx, true);
            }
            return lngRes;
        }

        /// <summary>
        /// 按给定类型从系统设置字典中取相应数据值；
        /// 输入：权限验证所需参数，数据类型；
        /// 输出：查询结果；
        /// 返回：数据库操作情况:0--数据库操作成功；<0--数据库操作失败；>0--数据库操作发生警告；
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strDictKind"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngGetAID_DICTArr(IPrincipal p_objPrincipal, string p_strDictKind, out clsAIDDICT_VO[] p_objResultArr, string p_strHjalririaID)
        {
            // Unlike the integer overload, this one starts with null and returns 0 with null when
            // the kind is empty, without checking privilege.
            p_objResultArr = null;
            Int64 lngRes = 0;
            if (string.IsNullOrEmpty(p_strDictKind))
            {
                return lngRes;
            }
            //权限验证
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetAID_DICTArr");
            if (lngRes < 0)
            {
                return -1;
            }
            IDataParameter[] objParams = null;
            string strLen = "";
            // This overload orders by the dictionary ID converted to a number, not by the define
            // code.
            if (clsHRPTableService.bytDatabase_Selector == 2)//Oracle
            {
                strLen = " to_number(dictid_chr) ";
            }
            else
            {
                strLen = " cast(dictid_chr as int) ";
            }
            string strSql = @"select a.jxcode_chr,
          a.wbcode_chr,
          a.pycode_chr,
          a.dictname_vchr,
          a.dictid_chr,
          a.dictkind_chr,
          a.dictseqid_chr,
          a.dictdefinecode_vchr
     from t_aid_dict a
    where dictid_chr != '0'
      and dictkind_chr = ?
      and a.hjalririaid_chr = ?
    order by " + strLen;
            clsHRPTableService objTabSvc = new clsHRPTableService();
            objTabSvc.CreateDatabaseParameter(2, ref objParams);
            objParams[0].Value = p_strDictKind;
            objParams[1].Value = p_strHjalririaID;
            try
            {
                // The table starts null here, so the null check below guards against the service
                // leaving it unset.
                DataTable dt = null;
                lngRes = objTabSvc.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    int iLoop = dt.Rows.Count;
                    DataRow dr = null;
                    p_objResultArr = new clsAIDDICT_VO[iLoop];
                    for (int iCnt = 0; iCnt < p_objResultArr.Length; iCnt++)
                    {
                        dr = dt.Rows[iCnt];
                        p_objResultArr[iCnt] = new clsAIDDICT_VO();
                        p_objResultArr[iCnt].m_strJXCODE_CHR = dr["JXCODE_CHR"].ToString().Trim();
                        p_objResultArr[iCnt].m_strWBCODE_CHR = dr["WBCODE_CHR"].ToString().Trim();
                        p_objResultArr[iCnt].m_strPYCODE_CHR = dr["PYCODE_CHR"].ToString().Trim();
                        p_objResultArr[iCnt].m_strDICTNAME_VCHR = dr["DICTNAME_VCHR"].ToString().Trim();
                        p_objResultArr[iCnt].m_strDICTID_CHR = dr["DICTID_CHR"].ToString().Trim();
                        p_objResultArr[iCnt].m_strDICTKIND_CHR = dr["DICTKIND_CHR"].ToString().Trim();
                        p_objResultArr[iCnt].m_strDICTSEQID_CHR = dr["DICTSEQID_CHR"].ToString().Trim();
                        p_objResultArr[iCnt].m_strDICTDEFINECODE_VCHR = dr["DICTDEFINECODE_VCHR"].ToString().Trim();
                        p_objResultArr[iCnt].m_strCodeAndName = string.Concat(p_objResultArr[iCnt].m_strDICTDEFINECODE_VCHR, "-", p_objResultArr[iCnt].m_strDICTNAME_VCHR);

                    }
                }
                // The service is disposed on the normal path only; an exception skips this call.
                objTabSvc.Dispose();
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed; the status and any partly filled array
                // are returned as they stand.
                new clsLogText().LogDetailError(objEx, true);
            }

            return lngRes;

        }

        /// <summary>
        /// 取系统设置CS字典数据；
        /// 输入：权限验证所需参数，字典类型；
        /// 输出：字典数据查询结果；
        /// 返回：数据库操作情况:0--数据库操作成功；<0--数据库操作失败；>0--数据库操作发生警告；
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intCat"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngGetALLAID_CSDICTList(IPrincipal p_objPrincipal, int p_intCat, out clsAIDDICT_VO[] p_objResultArr, string p_strHjalririaID)
        {
            // The result starts null and stays null when the privilege check fails or nothing
            // matches.
            p_objResultArr = null;
            Int64 lngRes = 0;
            IDataParameter[] objParams = null;
            //权限验证
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetALLAID_CSDICTList");
            if (lngRes < 0)
            {
                return -1;
            }
            string strLen = "";
            if (clsHRPTableService.bytDatabase_Selector == 2)//Oracle
            {
                strLen = " to_number(dictdefinecode_vchr) ";
            }
            else
            {
                strLen = " cast(dictdefinecode_vchr as int) ";
            }
            // Oracle hierarchical query: it walks from kinds 3 and 29 down through children whose
            // kind equals a parent's sequence ID, then keeps active rows of the requested kind.
            // DISTINCT drops repeated rows, and results are ordered by kind, then by numeric
            // define code.
            string strSql = @"select distinct t.jxcode_chr,
                                   t.wbcode_chr,
                                   t.pycode_chr,
                                   t.dictname_vchr,
                                   t.dictseqid_chr,
                                   t.dictkind_chr,
                                   t.dictdefinecode_vchr
                                  from t_cs_dict t
                                 where t.status_int=1
                                 and t.dictkind_chr = ?
                                  connect by prior t.dictseqid_chr = t.dictkind_chr 
                                  start with t.dictkind_chr = 3 or t.dictkind_chr = 29 order by dictkind_chr," + strLen;

            clsHRPTableService objTabSvc = new clsHRPTableService();
            // Only the category is bound; this query filters on no hjalriria column.
            objTabSvc.CreateDatabaseParameter(1, ref objParams);
            objParams[0].Value = p_intCat;
            try
            {
                DataTable dt = new DataTable();
                //调用基类方法,执行带参SQL语句并返回DataTable;
                lngRes = objTabSvc.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                if (lngRes > 0)
                {
                    int iLoop = dt.Rows.Count;
                    if (iLoop > 0)
                    {
                        DataRow dr = null;
                        p_objResultArr = new clsAIDDICT_VO[iLoop];
                        for (int iCnt = 0; iCnt < p_objResultArr.Length; iCnt++)
                        {
                            dr = dt.Rows[iCnt];
                            p_objResultArr[iCnt] = new clsAIDDICT_VO();
                            p_objResultArr[iCnt].m_strJXCODE_CHR = dr["jxcode_chr"].ToString().Trim();
                            p_objResultArr[iCnt].m_strWBCODE_CHR = dr["wbcode_chr"].ToString().Trim();
                            p_objResultArr[iCnt].m_strPYCODE_CHR = dr["pycode_chr"].ToString().Trim();
                            p_objResultArr[iCnt].m_strDICTNAME_VCHR = dr["dictname_vchr"].ToString().Trim();
                            // The select list has no dictid column, so the ID field is filled from
                            // dictkind_chr and matches the kind field.
                            p_objResultArr[iCnt].m_strDICTID_CHR = dr["dictkind_chr"].ToString().Trim();
                            p_objResultArr[iCnt].m_strDICTKIND_CHR = dr["dictkind_chr"].ToString().Trim();
                            p_objResultArr[iCnt].m_strDICTSEQID_CHR = dr["dictseqid_chr"].ToString().Trim();
                            p_objResultArr[iCnt].m_strDICTDEFINECODE_VCHR = dr["dictdefinecode_vchr"].ToString().Trim();
                            // Same "code-name" display text as the t_aid_dict readers, e.g.
                            // "12-Cough".
                            p_objResultArr[iCnt].m_strCodeAndName = string.Concat(p_objResultArr[iCnt].m_strDICTDEFINECODE_VCHR, "-", p_objResultArr[iCnt].m_strDICTNAME_VCHR);
                        }
                    }
                }
                objTabSvc.Dispose();
                objTabSvc = null;
            }
            catch (Exception objEx)
            {
                new clsLogText().LogDetailError(objEx, true);
            }

            return lngRes;
        }

        /// <summary>
        /// 根据就诊卡号、住院号或身份证号取得病人id号；
        /// 输入：权限验证所需参数，查询类型，输入的卡号、住院号或身份证号；
        /// 输出：病人id号；
        /// 返回：数据库操作情况:0--数据库操作成功；<0--数据库操作失败；>0--数据库操作发生警告；
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intFindType"></param>
        /// <param name="p_strFindText"></param>
        /// <param name="p_strPatientID"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngGetPatientIDByCarIDOrInPatientID(IPrincipal p_objPrincipal, int p_intFindType, string p_strFindText, out string p_strPatientID, string p_strHjalririaID)
        {
            // Empty string, not null, is the default when no patient is found or the call fails.
            p_strPatientID = "";
            Int64 lngRes = 0;
            //权限验证
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetPatientIDByCarIDOrInPatientID");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql;
            clsHRPTableService objHRPssvc = null;
            try
            {
                DataTable pobjTable = new DataTable();
                IDataParameter[] objParams = null;
                // Find type 0 searches patient cards with a status above 0, 1 searches active
                // admission registrations by inpatient number, and any other value searches
                // patient records by ID card.
                if (p_intFindType == 0)
                {
                    strSql = @"select patientid_chr
  from t_bse_patientcard
 where patientcardid_chr = ?
   and hjalririaid_chr = ?
   and status_int > 0";
                }
                else if (p_intFindType == 1)
                {
                    // Because max() is an aggregate with no GROUP BY, this query returns one row
                    // even with no match, holding a null ID that becomes an empty string below
                    // while the status stays positive.
                    strSql = @"select max(t1.patientid_chr) as patientid_chr
  from t_opr_bih_register t1
 where t1.inpatientid_chr = ?
   and t1.hjalririaid_chr = ?
   and t1.status_int = 1";
                }
                else
                {
                    //根据身份证读出病人索引号
                    strSql = @"select a.patientid_chr, a.modify_dat
  from t_bse_patient a
 where a.idcard_chr = ?
   and a.hjalririaid_chr = ?";
                }
                objHRPssvc = new clsHRPTableService();
                objHRPssvc.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strFindText;
                objParams[1].Value = p_strHjalririaID;
                // Card number or inpatient/ID card number, and hjalriria, bind to the two
                // placeholders in that order for every find type.
                lngRes = objHRPssvc.lngGetDataTableWithParameters(strSql, ref pobjTable, objParams);
                // A non-positive status or no rows is reported as -1, so a card or ID card with no
                // match returns failure.
                if (lngRes > 0 && pobjTable.Rows.Count > 0)
                {
                    if (p_intFindType == 2)
                    {
                        // An ID card can match several patient records; sorting by modify_dat
                        // descending into a new table makes the most recently modified record win.
                        pobjTable.DefaultView.Sort = "modify_dat desc";
                        pobjTable = pobjTable.DefaultView.ToTable();
                    }
                    // The first row after any sorting gives the ID, trimmed of padding.
                    p_strPatientID = pobjTable.Rows[0]["patientid_chr"].ToString().Trim();
                }
                else
                {
                    lngRes = -1;
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed; lngRes keeps its value from before the
                // failure.
                string strMsg = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }
            finally
            {
                // The null check is needed because an exception before construction leaves the
                // service unset.
                if (null != objHRPssvc)
                {
                    objHRPssvc.Dispose();
                    objHRPssvc = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// 获取病人最近一次未结清入院资料；
        /// 输入：权限验证所需参数，病人索引号，住院号类型;
        /// 输出：未结清登记数，下次住院次数，住院号；
        /// 返回：数据库操作情况:0--数据库操作成功；<0--数据库操作失败；>0--数据库操作发生警告；
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_intInType"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngGetLatestInHjalririaInfo(IPrincipal p_objPrincipal, string p_strPatientID, int p_intInType, out clsBIHpatientVO p_objResult, string p_strHjalririaID)
        {
            Int64 lngRes = 0;
            p_objResult = null;
            // An empty patient ID returns 0 with a null result before any privilege check or
            // query.
            if (string.IsNullOrEmpty(p_strPatientID))
            {
                return lngRes;
            }
            // The result object exists before the privilege check, so a -1 return still hands back
            // an empty non-null object.
            p_objResult = new clsBIHpatientVO();
            //权限验证
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetLatestInHjalririaInfo");
            if (lngRes < 0)
            {
                return -1;
            }
            // Cross join of two aggregate subqueries, so the result is always exactly one row.
            // Parameters bind by position in the order patient, hjalriria, patient, type, hjalriria;
            // the list below must keep that order.
            string strSql = @"select a.incount, b.inpatientcount_int, b.inpatientid_chr
  from (select count(t1.registerid_chr) incount
          from t_opr_bih_register t1
         where t1.patientid_chr = ?
           and t1.status_int = 1
           and t1.pstatus_int <> 3
           and t1.hjalririaid_chr = ?) a,
       (select max(t2.inpatientcount_int) + 1 as inpatientcount_int,
               max(t2.inpatientid_chr) as inpatientid_chr
          from t_opr_bih_register t2
         where t2.patientid_chr = ?
           and t2.status_int = 1
           and t2.inpatientnotype_int = ?
           and t2.hjalririaid_chr = ?) b";
            clsHRPTableService objHRPTabSvc = null;
            try
            {
                DataTable dt = new DataTable();
                IDataParameter[] objParams = null;
                objHRPTabSvc = new clsHRPTableService();
                objHRPTabSvc.CreateDatabaseParameter(5, ref objParams);
                // Five values fill the five placeholders: patient, hjalriria, patient, inpatient
                // number type, hjalriria.
                objParams[0].Value = p_strPatientID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strPatientID;
                objParams[3].Value = p_intInType;
                objParams[4].Value = p_strHjalririaID;
                lngRes = objHRPTabSvc.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    // The count of active registrations not in pstatus 3 is stored in
                    // m_strPSTATUS_INT. The next admission count is the highest previous count
                    // plus one, e.g. previous counts 1 and 2 give "3". With no earlier
                    // registration of this type both max values are null and the fields become
                    // empty strings.
                    p_objResult.m_strPSTATUS_INT = dr["incount"].ToString().Trim();
                    p_objResult.m_strINPATIENTCOUNT_INT = dr["inpatientcount_int"].ToString().Trim();
                    p_objResult.m_strINPATIENTID_CHR = dr["inpatientid_chr"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed; the result object may be only partly
                // filled.
                new clsLogText().LogError(objEx);
            }
            finally
            {
                if (null != objHRPTabSvc)
                {
                    objHRPTabSvc.Dispose();
                    objHRPTabSvc = null;
                }
            }
            return lngRes;
        }
    }
}
