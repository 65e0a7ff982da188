/*
 * Reads employee, department, role, group, doctor and signature data for one hjalririaid from the
 * database and returns it as value objects, arrays or DataTables. The public methods share one
 * pattern. Each builds a fixed SQL text with positional ? placeholders and creates its own
 * clsHRPTableService. It fills a parameter array whose order must match the placeholders, runs
 * lngGetDataTableWithParameters, maps the rows and disposes the service in finally. Exceptions are
 * logged through clsLogText and swallowed, so callers learn of a failure only from the returned
 * long and from out values left at their starting defaults. The class is pooled by COM+ and joins
 * a caller's transaction when one exists.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using System.IO;
using System.Drawing;
using jalmeDor;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Base.BaseInfo.Svc {
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public partial class clsEmployeeManageSvc : clsMiddleTierBase {
        #region 获取所有员工
        /// <summary>
        /// Returns the active employees (status_int = 1) of one hjalririaid as clsEmployee objects,
        /// ordered by employee number. AutoComplete makes COM+ vote to commit when the method
        /// returns and to abort when it throws; because the catch below swallows exceptions, a
        /// failed query still counts as a normal return.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEmp_Role(string p_strHjalririaID, out clsEmployee[] arrEmp) {
            arrEmp = null;
            long lngRes = 0;
            // The select list has one ? placeholder, so exactly one parameter is bound below, and
            // it carries the hjalririaid.
            string p_strSQL = "select empid_chr,\r\n" +
                                        "firstname_vchr,\r\n" +
                                        "lastname_vchr,\r\n" +
                                        "empno_chr,\r\n" +
                                        "psw_chr,\r\n" +
                                        "technicalrank_chr,\r\n" +
                                        "hjalririaid_chr\r\n" +
                                    "from t_bse_employee\r\n" +
                                    "where status_int = 1\r\n" +
                                    "and hjalririaid_chr=?\r\n" +
                                    "order by empno_chr ";
            // Each call creates its own data service and disposes it in finally, so no connection
            // object outlives the method.
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                DataTable dtbResult = new DataTable();
                IDataParameter[] p_idrsSqlParameters = null;
                // The count passed to CreateDatabaseParameter must equal the number of ? marks in
                // the SQL text, because values are bound by position rather than by name.
                objHRPServ.CreateDatabaseParameter(1, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                // A null table gives a null array and a return of 0, whatever the query call
                // returned. An empty table instead gives an array of length 0 together with the
                // query's own return value.
                if (dtbResult == null) {
                    arrEmp = null;
                    return 0;

                }


                // Only four fields are copied. The name shown is lastname_vchr alone, and
                // firstname_vchr is not used.
                arrEmp = new clsEmployee[dtbResult.Rows.Count];
                for (int i = 0; i < dtbResult.Rows.Count; i++) {
                    arrEmp[i] = new clsEmployee();
                    // Mixed-case names such as "EmpID_chr" still find the column whatever case the
                    // provider returns, because DataRow name lookup falls back to a
                    // case-insensitive match.
                    arrEmp[i].m_strEmpID = dtbResult.Rows[i]["EmpID_chr"].ToString();
                    arrEmp[i].m_strEmpName = dtbResult.Rows[i]["LastName_Vchr"].ToString().Trim();
                    arrEmp[i].m_strEmpNo = dtbResult.Rows[i]["EmpNo_chr"].ToString().Trim();
                    arrEmp[i].m_strTechnicalRank = dtbResult.Rows[i]["technicalrank_chr"].ToString().Trim();

                }
            }
            catch (Exception objEx) {
                (new clsLogText()).LogError(objEx);
            }
            finally {
                // Dispose sits in finally, so it also runs on the early return for a null table
                // and after a logged exception.
                objHRPServ.Dispose();
                objHRPServ = null;
            }




            // If the query threw, this is still 0. arrEmp is then null, or partly filled with null
            // slots if the exception struck inside the loop.
            return lngRes;
        }
        #endregion

        #region 按科室获取员工
        /// <summary>
        /// Lists the active employees mapped to one department through t_bse_deptemp, ordered by
        /// employee number. Both the employee row and the mapping row must carry the given
        /// hjalririaid.
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpByDeptID(string strDeptID,string p_strHjalririaID, out clsEmployee[] arrEmp) {
            arrEmp = null;
            long lngRes = 0;
            string p_strSQL =

            "select a.empid_chr,\r\n" +
            "       a.firstname_vchr,\r\n" +
            "       a.lastname_vchr,\r\n" +
            "       a.empno_chr,\r\n" +
            "       a.psw_chr,\r\n" +
            "       a.technicalrank_chr\r\n" +
            "  from t_bse_employee a, t_bse_deptemp b\r\n" +
            " where a.status_int = 1\r\n" +
            "   and a.empid_chr = b.empid_chr\r\n" +
            "   and a.hjalririaid_chr=?\r\n" +
            "   and b.hjalririaid_chr=?\r\n" +
            "   and b.deptid_chr = ?\r\n" +
            "order by a.empno_chr";

            clsHRPTableService objHRPServ = new clsHRPTableService();

            try {

                IDataParameter[] p_idrsSqlParameters = null;
                
                // Parameter order follows the placeholders: the two hjalririaid conditions come
                // first in the WHERE clause, then deptid_chr. The array is therefore [hjalririaid,
                // hjalririaid, department id].
                objHRPServ.CreateDatabaseParameter(3, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = p_strHjalririaID;
                p_idrsSqlParameters[1].Value = p_strHjalririaID;
                p_idrsSqlParameters[2].Value = strDeptID;

                DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                // Null and empty handling matches m_lngGetAllEmp_Role: a null table gives a null
                // array and 0, and no rows gives an empty array.
                if (dtbResult == null) {
                    arrEmp = null;
                    return 0;

                }


                // The join has no DISTINCT, so an employee with two mapping rows for the same
                // department would appear twice in the array.
                arrEmp = new clsEmployee[dtbResult.Rows.Count];
                for (int i = 0; i < dtbResult.Rows.Count; i++) {
                    arrEmp[i] = new clsEmployee();
                    arrEmp[i].m_strEmpID = dtbResult.Rows[i]["EmpID_chr"].ToString();
                    arrEmp[i].m_strEmpName = dtbResult.Rows[i]["LastName_Vchr"].ToString().Trim();
                    arrEmp[i].m_strEmpNo = dtbResult.Rows[i]["EmpNo_chr"].ToString().Trim();
                    arrEmp[i].m_strTechnicalRank = dtbResult.Rows[i]["technicalrank_chr"].ToString().Trim();

                }
            }
            catch (Exception objEx) {
                // The exception is only logged. lngRes keeps the value it had, which is 0 if the
                // query call itself threw.
                new clsLogText().LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }




            return lngRes;
        }
        #endregion

        /// <summary>
        ///  获取用户表的列表，t_bse_employee
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEmployee(IPrincipal p_objPrincipal,string p_strHjalririaID, out System.Data.DataTable p_dtbEmployee) {
            // Returns the full record of every active employee of the hjalririaid, together with a
            // signature column, a list of department names and a status label.
            long lngRes = 0;
            p_dtbEmployee = null;
            // The left join keeps employees who have no t_bse_empsign row, with sign_grp null. The
            // signature's hjalririaid filter sits in the ON clause, so it cannot drop employees.
            // f_getempdeptnames, called with the employee id and hjalririaid, supplies
            // deptname_vchr. decode turns status_int 1 and 0 into text labels and any other value
            // into an empty string, and the label column is spelled stauts.
            string p_strSQL = "select a.empid_chr,\r\n" +
                            "a.begindate_dat,\r\n" +
                            "a.firstname_vchr,\r\n" +
                            "a.lastname_vchr,\r\n" +
                            "a.empidcard_chr,\r\n" +
                            "a.pycode_chr,\r\n" +
                            "a.sex_chr,\r\n" +
                            "a.educationallevel_chr,\r\n" +
                            "a.maritalstatus_chr,\r\n" +
                            "a.technicalrank_chr,\r\n" +
                            "a.languageability_vchr,\r\n" +
                            "a.birthdate_dat,\r\n" +
                            "a.officephone_vchr,\r\n" +
                            "a.homephone_vchr,\r\n" +
                            "a.mobile_vchr,\r\n" +
                            "a.officeaddress_vchr,\r\n" +
                            "a.officezip_chr,\r\n" +
                            "a.homeaddress_vchr,\r\n" +
                            "a.homezip_chr,\r\n" +
                            "a.email_vchr,\r\n" +
                            "a.contactname_vchr,\r\n" +
                            "a.contactphone_vchr,\r\n" +
                            "a.remark_vchr,\r\n" +
                            "a.status_int,\r\n" +
                            "a.deactivate_dat,\r\n" +
                            "a.shortname_chr,\r\n" +
                            "a.operatorid_chr,\r\n" +
                            "a.hasprescriptionright_chr,\r\n" +
                            "a.haspsychosisprescriptionright_,\r\n" +
                            "a.hasopiateprescriptionright_chr,\r\n" +
                            "a.isexpert_chr,\r\n" +
                            "a.expertfee_mny,\r\n" +
                            "a.isexternalexpert_chr,\r\n" +
                            "a.ancestoraddr_vchar,\r\n" +
                            "a.experience_vchr,\r\n" +
                            "a.psw_chr,\r\n" +
                            "a.deptcode_chr,\r\n" +
                            "a.technicallevel_chr,\r\n" +
                            "a.digitalsign_dta,\r\n" +
                            "a.extendid_vchr,\r\n" +
                            "a.isemployee_int,\r\n" +
                            "a.empno_chr,\r\n" +
                            "a.employeeidentity_int,\r\n" +
                            "b.sign_grp,\r\n"+
                            "a.reservationno_vchr,\r\n" +
                            "a.wbcode_vchr, f_getempdeptnames(a.empid_chr,a.hjalririaid_chr) deptname_vchr, decode(a.status_int,1,'在职',0,'离职','') stauts, a.ins_code_chr, a.ins_status\r\n" +
                       "from t_bse_employee a\r\n" +
                  "left join t_bse_empsign b\r\n" +
                        "on a.empid_chr = b.empid_chr and b.hjalririaid_chr = ?\r\n"+
                     "where a.status_int = 1\r\n"+
                        "and a.hjalririaid_chr = ? ";
            // The service is created outside the try, so finally can always dispose it.
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                DataTable dtbResult = new DataTable();
                IDataParameter[] p_idrsSqlParameters = null;
                // The first ? belongs to the join condition and the second to the WHERE clause.
                // Both take the same hjalririaid.
                objHRPServ.CreateDatabaseParameter(2, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = p_strHjalririaID;
                p_idrsSqlParameters[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                // The table is handed out only when the call reports a positive result and has
                // rows. Otherwise p_dtbEmployee stays null, so callers must test for null rather
                // than for an empty table.
                if (lngRes > 0 && dtbResult.Rows.Count > 0) {
                    p_dtbEmployee = dtbResult;
                }
            }
            catch (Exception objEx) {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            // After an exception this is whatever lngRes held when it struck, and p_dtbEmployee is
            // null.
            return lngRes;
        }

        /// <summary>
        /// A lighter version of m_lngGetAllEmployee. It applies the same active filter and derives
        /// the same deptname_vchr and stauts columns plus ins_code_chr and ins_status, but returns
        /// only the identifying columns, with no signature join and one parameter.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllemployees(IPrincipal p_objPrincipal,string p_strHjalririaID,out System.Data.DataTable p_dtbEmployee) {
            long lngRes = 0;
            p_dtbEmployee = null;
            string p_strSQL = "select a.empid_chr, a.lastname_vchr, a.empno_chr, a.pycode_chr,a.technicalrank_chr,f_getempdeptnames(a.empid_chr,a.hjalririaid_chr) deptname_vchr,\r\n" +
                        "decode(a.status_int,1,'在职',0,'离职','')  stauts, a.ins_code_chr, a.ins_status\r\n" +
                    "from t_bse_employee a\r\n" +
                    "where a.status_int = 1\r\n"+
                    "and a.hjalririaid_chr = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                DataTable dtbResult = new DataTable();
                IDataParameter[] p_idrsSqlParameters = null;
                objHRPServ.CreateDatabaseParameter(1, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                // Same null-on-empty rule as m_lngGetAllEmployee: callers get null, not an empty
                // table, when nothing matches.
                if (lngRes > 0 && dtbResult.Rows.Count > 0) {
                    p_dtbEmployee = dtbResult;
                }
            }
            catch (Exception objEx) {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Returns id, last name, number and department id for active employees. Because of the
        /// left join to t_bse_deptemp, an employee mapped to three departments yields three rows,
        /// and one with no mapping yields a single row with a null deptid_chr.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllEmpShortMessage(IPrincipal p_objPrincipal, string p_strHjalririaID,out System.Data.DataTable p_dtbEmployee) {
            long lngRes = 0;
            p_dtbEmployee = null;
            string p_strSQL = "select a.empid_chr, a.lastname_vchr, a.empno_chr, b.deptid_chr\r\n" +
                                "from t_bse_employee a\r\n" +
                           "left join t_bse_deptemp b\r\n" +
                                  "on a.empid_chr = b.empid_chr\r\n"+
                                 "and b.hjalririaid_chr = ?\r\n" +
                               "where a.status_int = 1\r\n"+
                                 "and a.hjalririaid_chr = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                DataTable dtbResult = new DataTable();
                IDataParameter[] p_idrsSqlParameters = null;
                // Parameter 0 fills the join's hjalririaid and parameter 1 the employee's. The
                // same value goes to both.
                objHRPServ.CreateDatabaseParameter(2, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = p_strHjalririaID;
                p_idrsSqlParameters[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                if (lngRes > 0 && dtbResult.Rows.Count > 0) {
                    p_dtbEmployee = dtbResult;
                }
            }
            catch (Exception objEx) {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            return lngRes;
        }
        /// <summary>
        ///  通过员工编码获取人员信息表的内容，t_bse_employee
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpByID(IPrincipal p_objPrincipal, string p_strID,string p_strHjalririaID,out jalmeDor.Base.ValueObject.clsEmployee_VO p_objResult) {
            // The out value is created first so callers always get an object, never null. If no
            // row matches or the query fails, every field keeps the clsEmployee_VO defaults, and
            // the return value is the only sign of failure.
            p_objResult = new clsEmployee_VO();
            long lngRes = 0;
           // The left join to t_bse_empsign lets an employee without a signature record still be
           // found, with sign_grp, fingerprint_grp and fingerprint_dta null. Unlike the list
           // queries there is no status filter, so inactive employees are returned too.
           string p_strSQL = "select a.empid_chr,\r\n" +
                                    "a.begindate_dat,\r\n" +
                                    "a.firstname_vchr,\r\n" +
                                    "a.lastname_vchr,\r\n" +
                                    "a.empidcard_chr,\r\n" +
                                    "a.pycode_chr,\r\n" +
                                    "a.sex_chr,\r\n" +
                                    "a.educationallevel_chr,\r\n" +
                                    "a.maritalstatus_chr,\r\n" +
                                    "a.technicalrank_chr,\r\n" +
                                    "a.languageability_vchr,\r\n" +
                                    "a.birthdate_dat,\r\n" +
                                    "a.officephone_vchr,\r\n" +
                                    "a.homephone_vchr,\r\n" +
                                    "a.mobile_vchr,\r\n" +
                                    "a.officeaddress_vchr,\r\n" +
                                    "a.officezip_chr,\r\n" +
                                    "a.homeaddress_vchr,\r\n" +
                                    "a.homezip_chr,\r\n" +
                                    "a.email_vchr,\r\n" +
                                    "a.contactname_vchr,\r\n" +
                                    "a.contactphone_vchr,\r\n" +
                                    "a.remark_vchr,\r\n" +
                                    "a.status_int,\r\n" +
                                    "a.deactivate_dat,\r\n" +
                                    "a.shortname_chr,\r\n" +
                                    "a.operatorid_chr,\r\n" +
                                    "a.hasprescriptionright_chr,\r\n" +
                                    "a.haspsychosisprescriptionright_,\r\n" +
                                    "a.hasopiateprescriptionright_chr,\r\n" +
                                    "a.isexpert_chr,\r\n" +
                                    "a.expertfee_mny,\r\n" +
                                    "a.isexternalexpert_chr,\r\n" +
                                    "a.ancestoraddr_vchar,\r\n" +
                                    "a.experience_vchr,\r\n" +
                                    "a.psw_chr,\r\n" +
                                    "a.deptcode_chr,\r\n" +
                                    "a.technicallevel_chr,\r\n" +
                                    "a.digitalsign_dta,\r\n" +
                                    "a.extendid_vchr,\r\n" +
                                    "a.isemployee_int,\r\n" +
                                    "a.empno_chr,\r\n" +
                                    "a.employeeidentity_int,\r\n" +
                                    "a.reservationno_vchr,\r\n" +
                                    "a.wbcode_vchr,\r\n" +
                                    "b.sign_grp,\r\n" +
                                    "b.fingerprint_grp,\r\n" +
                                    "b.fingerprint_dta\r\n" +
                               "from t_bse_employee a\r\n" +
                          "left join t_bse_empsign b\r\n" +
                                 "on a.empid_chr = b.empid_chr\r\n" +
                                "and b.hjalririaid_chr = ?\r\n" +
                              "where a.empid_chr = ?\r\n" +
                                "and a.hjalririaid_chr = ?";
            // One service instance serves the whole lookup and is disposed in finally even when
            // the mapping below throws.
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                IDataParameter[] p_idrsSqlParameters = null;
                // Placeholder order is the join condition, then the employee id, then the
                // employee's hjalririaid, which gives [hjalririaid, p_strID, hjalririaid].
                // Swapping the first two values would search for an employee whose id equals the
                // hjalririaid.
                objHRPServ.CreateDatabaseParameter(3, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = p_strHjalririaID;
                p_idrsSqlParameters[1].Value = p_strID;
                p_idrsSqlParameters[2].Value = p_strHjalririaID;                
                DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                // Only the first row is read. Any further rows, which would come from several
                // matching t_bse_empsign rows, are ignored.
                if (lngRes > 0 && dtbResult.Rows.Count > 0) {
                    // A fresh object replaces the one created at the top, so the record being
                    // mapped starts from defaults.
                    p_objResult = new clsEmployee_VO();
                    try {
                        // A null or non-numeric employeeidentity_int makes Convert.ToInt32 throw,
                        // and the inner catch falls back to 1 so one bad column does not abort the
                        // whole mapping.
                        p_objResult.m_intEMPLOYEEIDENTITY_INT = Convert.ToInt32(dtbResult.Rows[0]["employeeidentity_int"].ToString().Trim());
                    }
                    catch {
                        p_objResult.m_intEMPLOYEEIDENTITY_INT = 1;
                    }
                    // Text columns are trimmed, and DBNull becomes an empty string through
                    // ToString.
                    p_objResult.m_strEMPID_CHR = dtbResult.Rows[0]["EMPID_CHR"].ToString().Trim();
                    try {
                        // A stored date is written as "yyyy-MM-dd HH:mm:ss". A DBNull makes
                        // Convert.ToDateTime throw InvalidCastException, and the fallback is the
                        // current time in the server culture's default format. The string format
                        // therefore differs between the two paths, and a missing date looks like a
                        // real one.
                        p_objResult.m_strBEGINDATE_DAT = Convert.ToDateTime(dtbResult.Rows[0]["BEGINDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    }
                    catch {
                        p_objResult.m_strBEGINDATE_DAT = DateTime.Now.ToString();
                    }
                    p_objResult.m_strFIRSTNAME_VCHR = dtbResult.Rows[0]["FIRSTNAME_VCHR"].ToString().Trim();
                    p_objResult.m_strLASTNAME_VCHR = dtbResult.Rows[0]["LASTNAME_VCHR"].ToString().Trim();
                    p_objResult.m_strEMPIDCARD_CHR = dtbResult.Rows[0]["EMPIDCARD_CHR"].ToString().Trim();
                    p_objResult.m_strPYCODE_CHR = dtbResult.Rows[0]["PYCODE_CHR"].ToString().Trim();
                    p_objResult.m_strSEX_CHR = dtbResult.Rows[0]["SEX_CHR"].ToString().Trim();
                    p_objResult.m_strEDUCATIONALLEVEL_CHR = dtbResult.Rows[0]["EDUCATIONALLEVEL_CHR"].ToString().Trim();
                    p_objResult.m_strMARITALSTATUS_CHR = dtbResult.Rows[0]["MARITALSTATUS_CHR"].ToString().Trim();
                    p_objResult.m_strTECHNICALRANK_CHR = dtbResult.Rows[0]["TECHNICALRANK_CHR"].ToString().Trim();
                    p_objResult.m_strLANGUAGEABILITY_VCHR = dtbResult.Rows[0]["LANGUAGEABILITY_VCHR"].ToString().Trim();
                    p_objResult.m_strTECHNICALLEVEL_CHR = dtbResult.Rows[0]["TECHNICALLEVEL_CHR"].ToString().Trim();
                    try {
                        // Same conversion and current-time fallback as BEGINDATE_DAT, so a missing
                        // birth date becomes the current time rather than an empty string.
                        p_objResult.m_strBIRTHDATE_DAT = Convert.ToDateTime(dtbResult.Rows[0]["BIRTHDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    }
                    catch {
                        p_objResult.m_strBIRTHDATE_DAT = DateTime.Now.ToString();
                    }
                    p_objResult.m_strOFFICEPHONE_VCHR = dtbResult.Rows[0]["OFFICEPHONE_VCHR"].ToString().Trim();
                    p_objResult.m_strHOMEPHONE_VCHR = dtbResult.Rows[0]["HOMEPHONE_VCHR"].ToString().Trim();
                    p_objResult.m_strMOBILE_VCHR = dtbResult.Rows[0]["MOBILE_VCHR"].ToString().Trim();
                    p_objResult.m_strOFFICEADDRESS_VCHR = dtbResult.Rows[0]["OFFICEADDRESS_VCHR"].ToString().Trim();
                    p_objResult.m_strOFFICEZIP_CHR = dtbResult.Rows[0]["OFFICEZIP_CHR"].ToString().Trim();
                    p_objResult.m_strHOMEADDRESS_VCHR = dtbResult.Rows[0]["HOMEADDRESS_VCHR"].ToString().Trim();
                    p_objResult.m_strHOMEZIP_CHR = dtbResult.Rows[0]["HOMEZIP_CHR"].ToString().Trim();
                    p_objResult.m_strEMAIL_VCHR = dtbResult.Rows[0]["EMAIL_VCHR"].ToString().Trim();
                    p_objResult.m_strCONTACTNAME_VCHR = dtbResult.Rows[0]["CONTACTNAME_VCHR"].ToString().Trim();
                    p_objResult.m_strCONTACTPHONE_VCHR = dtbResult.Rows[0]["CONTACTPHONE_VCHR"].ToString().Trim();
                    p_objResult.m_strREMARK_VCHR = dtbResult.Rows[0]["REMARK_VCHR"].ToString().Trim();
                    try {
                        // A null or non-numeric status falls back to 1, the same value the list
                        // queries use to select active rows.
                        p_objResult.m_intSTATUS_INT = Convert.ToInt32(dtbResult.Rows[0]["STATUS_INT"].ToString().Trim());
                    }
                    catch {
                        p_objResult.m_intSTATUS_INT = 1;
                    }
                    // DEACTIVATE_DAT, unlike the other dates, is copied as raw text. A null
                    // becomes an empty string, and a value keeps the culture format produced by
                    // ToString.
                    p_objResult.m_strDEACTIVATE_DAT = dtbResult.Rows[0]["DEACTIVATE_DAT"].ToString().Trim();
                    p_objResult.m_strSHORTNAME_CHR = dtbResult.Rows[0]["SHORTNAME_CHR"].ToString().Trim();
                    p_objResult.m_strOPERATORID_CHR = dtbResult.Rows[0]["OPERATORID_CHR"].ToString().Trim();
                    p_objResult.m_strHASPRESCRIPTIONRIGHT_CHR = dtbResult.Rows[0]["HASPRESCRIPTIONRIGHT_CHR"].ToString().Trim();
                    p_objResult.m_strHASPSYCHOSISPRESCRIPTIONRIGHT_ = dtbResult.Rows[0]["HASPSYCHOSISPRESCRIPTIONRIGHT_"].ToString().Trim();
                    p_objResult.m_strHASOPIATEPRESCRIPTIONRIGHT_CHR = dtbResult.Rows[0]["HASOPIATEPRESCRIPTIONRIGHT_CHR"].ToString().Trim();
                    p_objResult.m_strISEXPERT_CHR = dtbResult.Rows[0]["ISEXPERT_CHR"].ToString().Trim();
                    try {
                        // EXPERTFEE_MNY passes through its string form into a float field. A null
                        // or unparsable value gives 0.
                        p_objResult.m_fltEXPERTFEE_MNY = Convert.ToSingle(dtbResult.Rows[0]["EXPERTFEE_MNY"].ToString().Trim());
                    }
                    catch {
                        p_objResult.m_fltEXPERTFEE_MNY = 0;
                    }
                    p_objResult.m_strISEXTERNALEXPERT_CHR = dtbResult.Rows[0]["ISEXTERNALEXPERT_CHR"].ToString().Trim();
                    p_objResult.m_strANCESTORADDR_VCHAR = dtbResult.Rows[0]["ANCESTORADDR_VCHAR"].ToString().Trim();
                    p_objResult.m_strEXPERIENCE_VCHR = dtbResult.Rows[0]["EXPERIENCE_VCHR"].ToString().Trim();
                    p_objResult.m_strEMPNO_CHR = dtbResult.Rows[0]["EMPNO_CHR"].ToString().Trim();
                    p_objResult.m_strPSW_CHR = dtbResult.Rows[0]["PSW_CHR"].ToString().Trim();
                    p_objResult.m_strWBCODE_VCHR = dtbResult.Rows[0]["wbcode_vchr"].ToString().Trim(); 
                    // Binary columns are copied only when they are not DBNull, because casting
                    // DBNull to byte[] throws. When a column is absent, the matching byte field
                    // keeps the value object's default.
                    if (dtbResult.Rows[0]["sign_grp"] != System.DBNull.Value) {//显示图片
                        p_objResult.m_bytSign = (byte[])dtbResult.Rows[0]["sign_grp"];
                    }
                    if (dtbResult.Rows[0]["fingerprint_dta"] != System.DBNull.Value) {//指纹
                        p_objResult.m_byteFinger = (byte[])dtbResult.Rows[0]["fingerprint_dta"];
                    }
                    if (dtbResult.Rows[0]["fingerprint_grp"] != System.DBNull.Value) {//指纹图片
                        p_objResult.m_bytFingerprint = (byte[])dtbResult.Rows[0]["fingerprint_grp"];
                    }
                    p_objResult.m_strReserveNo = dtbResult.Rows[0]["reservationno_vchr"].ToString().Trim();
                    // The hjalririaid is taken from the argument, because the select list does not
                    // return it.
                    p_objResult.m_strHjalririaId_CHR = p_strHjalririaID;
                    
                }
            }
            catch (Exception objEx) {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            // After an exception this is whatever lngRes held when it struck, and p_objResult may
            // be partly filled.
            return lngRes;
        }

        /// <summary>
        ///  通过员工编码获取人员信息，并取该员工的挂号规则(t_bse_employee.ghrule_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpByID(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsEmployee_VO p_objResult, out string p_strGhRule) {
            // Overload that also returns ghrule_vchr for the same employee. p_strGhRule starts
            // empty and stays empty whenever the employee lookup or the second query finds nothing
            // or fails.
            p_strGhRule = string.Empty;
            // The full record is loaded first. A zero or negative result returns at once, so the
            // second query runs only after a positive lookup.
            long lngRes = m_lngGetEmpByID(p_objPrincipal, p_strID, p_strHjalririaID, out p_objResult);
            if (lngRes <= 0) {
                return lngRes;
            }
            // ghrule_vchr is read with a separate query because the record query above does not
            // select it.
            string p_strSQL = "select ghrule_vchr from t_bse_employee where empid_chr = ? and hjalririaid_chr = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                IDataParameter[] p_idrsSqlParameters = null;
                objHRPServ.CreateDatabaseParameter(2, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = p_strID;
                p_idrsSqlParameters[1].Value = p_strHjalririaID;
                DataTable dtbResult = new DataTable();
                // lngRes is overwritten with the second query's result when that call returns. If
                // the call throws first, lngRes keeps the first lookup's positive value, while
                // p_strGhRule stays empty.
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                if (lngRes > 0 && dtbResult.Rows.Count > 0) {
                    // Unlike the value object's fields, the rule text is not trimmed.
                    p_strGhRule = dtbResult.Rows[0]["ghrule_vchr"].ToString();
                }
            }
            catch (Exception objEx) {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        /// <summary>
        ///  通过员工编码获取角色关系表的列表，t_sys_emprolemap
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpRole(IPrincipal p_objPrincipal, string empID,string p_strHjalririaID, out clsT_SYS_ROLE[] p_objResultArr, out clsT_SYS_EMPROLEMAP[] p_objResultArr1) {
            // Both arrays start empty, not null, so a caller can loop over them even when nothing
            // matches or the query fails.
            p_objResultArr = new clsT_SYS_ROLE[0];
            p_objResultArr1 = new clsT_SYS_EMPROLEMAP[0];
            long lngRes = 0;
            // The inner join to t_sys_role drops any map row whose role is missing from t_sys_role
            // or is stored under another hjalririaid.
            string p_strSQL = "select  a.mapid_chr,\r\n" +
                                "a.typeid_chr,\r\n" +
                                "a.empid_chr,\r\n" +
                                "a.roleid_chr,\r\n" +
                                "b.name_vchr,\r\n" +
                                "b.desc_vchr,\r\n" +
                                "b.deptid_chr\r\n" +
                           "from t_sys_emprolemap a, t_sys_role b\r\n" +
                          "where a.roleid_chr = b.roleid_chr\r\n"+
                            "and a.empid_chr = ?\r\n" +
                            "and a.hjalririaid_chr=?\r\n"+
                            "and b.hjalririaid_chr=?" ;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                IDataParameter[] p_idrsSqlParameters = null;
                // The order [empID, hjalririaid, hjalririaid] follows the WHERE clause: employee
                // id, then the map's hjalririaid, then the role's.
                objHRPServ.CreateDatabaseParameter(3, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = empID;
                p_idrsSqlParameters[1].Value = p_strHjalririaID;
                p_idrsSqlParameters[2].Value = p_strHjalririaID;

                System.Data.DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                if (lngRes > 0 && dtbResult.Rows.Count > 0) {
                    // The two arrays are filled in parallel, so index i of each describes the same
                    // map row.
                    p_objResultArr = new clsT_SYS_ROLE[dtbResult.Rows.Count];
                    p_objResultArr1 = new clsT_SYS_EMPROLEMAP[dtbResult.Rows.Count];
                    for (int i = 0; i < dtbResult.Rows.Count; i++) {
                        p_objResultArr[i] = new clsT_SYS_ROLE();
                        p_objResultArr1[i] = new clsT_SYS_EMPROLEMAP();
                        // ROLEID_CHR is copied into both objects, which links each role to its map
                        // row.
                        p_objResultArr[i].m_strROLEID_CHR = dtbResult.Rows[i]["ROLEID_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strNAME_VCHR = dtbResult.Rows[i]["NAME_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strDESC_VCHR = dtbResult.Rows[i]["DESC_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strDEPTID_CHR = dtbResult.Rows[i]["DEPTID_CHR"].ToString().Trim();
                        p_objResultArr1[i].m_strEMPID_CHR = dtbResult.Rows[i]["EMPID_CHR"].ToString().Trim();
                        p_objResultArr1[i].m_strMAPID_CHR = dtbResult.Rows[i]["MAPID_CHR"].ToString().Trim();
                        p_objResultArr1[i].m_strROLEID_CHR = dtbResult.Rows[i]["ROLEID_CHR"].ToString().Trim();
                        p_objResultArr1[i].m_strTYPEID_CHR = dtbResult.Rows[i]["TYPEID_CHR"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx) {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        /// <summary>
        ///  通过角色名称或部门名称获取角色表的角色名，t_sys_role
        /// </summary>
        [AutoComplete]
        public long m_lngGetRole(IPrincipal p_objPrincipal, string p_strCondition,string p_strHjalririaID, out clsT_SYS_ROLE[] p_objResultArr) {
            // Searches roles by prefix, or lists them all when the condition is empty. The array
            // is empty rather than null when nothing matches.
            p_objResultArr = new clsT_SYS_ROLE[0];
            long lngRes = 0;
            string p_strSQL = string.Empty;
            // This test picks the SQL, and the same test below picks the parameter count. The two
            // branches must stay in step, or the placeholders and parameters will not line up.
            if (p_strCondition != "") {
                p_strSQL = "select roleid_chr, name_vchr, desc_vchr, deptid_chr\r\n" +
                          "from t_sys_role\r\n" +
                         "where (name_vchr like ?\r\n" +
                            "or desc_vchr like ?\r\n" +
                            "or deptid_chr like ?)\r\n" +
                           "and hjalririaid_chr = ?";
            }
            else
                p_strSQL = "select roleid_chr, name_vchr, desc_vchr, deptid_chr\r\n" +
                            "from t_sys_role\r\n" +
                           "where hjalririaid_chr = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                IDataParameter[] p_idrsSqlParameters = null;
                if (p_strCondition != "") {

                    objHRPServ.CreateDatabaseParameter(4, ref p_idrsSqlParameters);
                    // "%" is appended, so "ab" becomes "ab%" and matches a name, description or
                    // department id that begins with it. A null condition also takes this branch,
                    // since null != "", and becomes the bare pattern "%".
                    p_idrsSqlParameters[0].Value = p_strCondition + "%";
                    p_idrsSqlParameters[1].Value = p_strCondition + "%";
                    p_idrsSqlParameters[2].Value = p_strCondition + "%";
                    p_idrsSqlParameters[3].Value = p_strHjalririaID;
                }
                else {
                    objHRPServ.CreateDatabaseParameter(1, ref p_idrsSqlParameters);
                    p_idrsSqlParameters[0].Value = p_strHjalririaID;
                }
                System.Data.DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                // Rows are mapped only after a positive result; otherwise the empty array from the
                // top is returned.
                if (lngRes > 0 && dtbResult.Rows.Count > 0) {
                    p_objResultArr = new clsT_SYS_ROLE[dtbResult.Rows.Count];
                    for (int i = 0; i < dtbResult.Rows.Count; i++) {
                        p_objResultArr[i] = new clsT_SYS_ROLE();
                        p_objResultArr[i].m_strROLEID_CHR = dtbResult.Rows[i]["ROLEID_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strNAME_VCHR = dtbResult.Rows[i]["NAME_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strDESC_VCHR = dtbResult.Rows[i]["DESC_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strDEPTID_CHR = dtbResult.Rows[i]["DEPTID_CHR"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx) {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Counts active employees with the given employee number across every hjalririaid, since
        /// this overload has no hjalririaid filter.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCountByEmpNo(string EmpNo,ref int count) {
            long lngRes = 0;
            string p_strSQL = "select count(*) as c\r\n" +
                               "from t_bse_employee a\r\n" +
                              "where a.status_int = 1\r\n" +
                                "and a.empno_chr = ? ";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                System.Data.DataTable dtbResult = new DataTable();
                IDataParameter[] p_idrsSqlParameters = null;
                objHRPServ.CreateDatabaseParameter(1, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = EmpNo;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                // The count is read from the single aggregate row. count is a ref parameter, so if
                // the query throws or no table comes back, the exception is logged and the
                // caller's original value is left unchanged.
                count = int.Parse(dtbResult.Rows[0]["c"].ToString());
            }
            catch (Exception objEx) {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            return lngRes;

        }

        /// <summary>
        /// Counts active employees with the given number. It leaves out those whose hjalririaid is
        /// a child of p_strHjalririaID, shares its parent, or is its parent.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCountByEmpNo(string EmpNo, string p_strHjalririaID, ref int count)
        {
            long lngRes = 0;
            // The NOT IN set is a UNION ALL of two parts. The first part holds rows whose parent
            // is the given id, that is, its children. The second holds rows whose parent is the
            // given id's parent, or which are that parent, minus the given id itself. Example: for
            // X with parent P, siblings S1 and S2 and child C, the set is C, P, S1 and S2, so
            // employees under X itself or under unrelated entries are still counted.
            string p_strSQL = "select count(*) as c\r\n" +
                               "from t_bse_employee a\r\n" +
                              "where a.status_int = 1\r\n" +
                                "and a.empno_chr = ?  and a.hjalririaid_chr not in (select t.hjalririaid_chr from JALMEDOR.T_BSE_HJALRIRIAINFO t\r\nWhere t.parent_hjalririaid_chr=? \r\nUnion All\r\nSelect b.hjalririaid_chr From JALMEDOR.T_BSE_HJALRIRIAINFO b Where ((b.parent_hjalririaid_chr  In \r\n\r\n(select t.parent_hjalririaid_chr from JALMEDOR.T_BSE_HJALRIRIAINFO t\r\nWhere t.hjalririaid_chr=? )) Or (b.hjalririaid_chr  In \r\n\r\n(select t.parent_hjalririaid_chr from JALMEDOR.T_BSE_HJALRIRIAINFO t\r\nWhere t.hjalririaid_chr=? )))\r\nAnd b.hjalririaid_chr<>?)";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                System.Data.DataTable dtbResult = new DataTable();
                IDataParameter[] p_idrsSqlParameters = null;
                // The five placeholders, in order: the employee number, the given id for the
                // children test, the two parent lookups, and the final <> test.
                objHRPServ.CreateDatabaseParameter(5, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = EmpNo;
                p_idrsSqlParameters[1].Value = p_strHjalririaID;
                p_idrsSqlParameters[2].Value = p_strHjalririaID;
                p_idrsSqlParameters[3].Value = p_strHjalririaID;
                p_idrsSqlParameters[4].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                // Same ref behaviour as the first overload: a failure leaves count as the caller
                // passed it.
                count = int.Parse(dtbResult.Rows[0]["c"].ToString());
            }
            catch (Exception objEx)
            {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            return lngRes;

        }
        /// <summary>
        /// Counts the active employees of one hjalririaid whose last name equals EmpName. The
        /// comparison is an exact = with no wildcard.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCountByEmpName(string EmpName, string p_strHjalririaID,ref int count) {
            long lngRes = 0;

            string p_strSQL = "select count(*) as c\r\n" +
                               "from t_bse_employee a\r\n" +
                              "where a.status_int = 1\r\n" +
                                "and a.lastname_vchr = ?\r\n" +
                                "and a.hjalririaid_chr = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                System.Data.DataTable dtbResult = new DataTable();
                IDataParameter[] p_idrsSqlParameters = null;
                objHRPServ.CreateDatabaseParameter(2, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = EmpName;
                p_idrsSqlParameters[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                // count(*) always yields one row when the query runs. Failures leave count
                // unchanged, as in the overloads above.
                count = int.Parse(dtbResult.Rows[0]["c"].ToString());
            }
            catch (Exception objEx) {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            return lngRes;

        }

        #region 获取员工所属组

        /// <summary>
        /// Returns the groups one employee belongs to, with group id, name and memo, limited to
        /// membership rows whose end_dat is null.
        /// </summary>
        [AutoComplete]
        public long m_lngGetGroupEmp(string EmpID,string p_strHjalririaID, out DataTable dtbResult) {
            long lngRes = 0;
            // The out table is created up front, so the caller normally gets a table, possibly
            // empty, rather than null.
            dtbResult = new DataTable();
            string p_strSQL = "select a.empid_chr, b.groupid_chr, b.groupname_vchr, b.memo_vchr\r\n" +
                              "from t_bse_groupemp a, t_bse_groupdesc b\r\n" +
                             "where a.groupid_chr = b.groupid_chr\r\n"+
                              "and a.empid_chr = ?\r\n"+
                              "and a.hjalririaid_chr = ?\r\n" +
                              "and b.hjalririaid_chr = ?\r\n" +
                              "and end_dat is null";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                IDataParameter[] p_idrsSqlParameters = null;
                objHRPServ.CreateDatabaseParameter(3, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = EmpID;
                p_idrsSqlParameters[1].Value = p_strHjalririaID;
                p_idrsSqlParameters[2].Value = p_strHjalririaID;
                // There is no positive-result or row check here, so the caller receives the table
                // and return value as the data service left them.
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
            }
            catch (Exception objEx) {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }
        #endregion


        /// <summary>
        /// 检索组列表（检索组表）
        /// </summary>
        /// <param name="p_objPrincipal">WindowsPTincipal的属性，代表的是一个WindowsIdentity对象中的Windows安全性上下文</param>
        /// <param name="p_strCondition">检索条件，如有模糊匹配则用%</param>
        /// <param name="p_dtbResult">检索结果的数据集DataTable</param>
        [AutoComplete]
        public long m_lngGetGroup(IPrincipal p_objPrincipal, string p_strCondition,string p_strHjalririaID, out System.Data.DataTable p_dtbResult) {
            p_dtbResult = new DataTable();
            long lngRes = 0;
            string p_strSQL = string.Empty;
            // With a condition, a row matches when the group name or usercode_chr begins with the
            // condition. Without one, every group of the hjalririaid is listed. Both queries sort
            // by sort_int and then by name.
            if (p_strCondition != "") {

                p_strSQL = "select groupname_vchr, groupid_chr\r\n" +
                          "from t_bse_groupdesc a\r\n" +
                         "where (groupname_vchr like ? or usercode_chr like ?)\r\n" +
                           "and a.hjalririaid_chr = ?\r\n" +
                         "order by a.sort_int, a.groupname_vchr";
            }
            else
                p_strSQL = "select groupname_vchr, groupid_chr\r\n" +
                             "from t_bse_groupdesc a\r\n" +
                            "where a.hjalririaid_chr = ?\r\n" +
                         "order by a.sort_int, a.groupname_vchr";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                IDataParameter[] p_idrsSqlParameters = null;
                if (p_strCondition != "") {
                    objHRPServ.CreateDatabaseParameter(3, ref p_idrsSqlParameters);
                    // The code always appends "%", so "ab" becomes "ab%". A % that the caller puts
                    // inside the text also acts as a wildcard.
                    p_idrsSqlParameters[0].Value = p_strCondition + "%";
                    p_idrsSqlParameters[1].Value = p_strCondition + "%";
                    p_idrsSqlParameters[2].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref p_dtbResult, p_idrsSqlParameters);
                }
                else {
                    // The empty-condition query has a single placeholder, so only the hjalririaid
                    // is bound.
                    objHRPServ.CreateDatabaseParameter(1, ref p_idrsSqlParameters);
                    p_idrsSqlParameters[0].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref p_dtbResult, p_idrsSqlParameters);
                }
            }
            catch (Exception objEx) {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Answers whether an employee holds a role with exactly the given name in the hjalririaid.
        /// A null employee id or role name returns -1 at once, with p_blnHasRole false and no
        /// database call. Empty strings are passed on to the query unchanged.
        /// </summary>
        [AutoComplete]
        public long m_lngCheckEmpHasRole(IPrincipal p_objPrincipal, string p_strEmpID, string p_strRoleName,
            string p_strHjalririaID, out bool p_blnHasRole) {
            p_blnHasRole = false;
            if (p_strEmpID == null || p_strRoleName == null) {
                return -1;
            }
            long lngRes = 0;
            string p_strSQL = "select a.name_vchr, b.empid_chr\r\n" +
                              "from t_sys_role a, t_sys_emprolemap b\r\n" +
                             "where a.roleid_chr = b.roleid_chr\r\n" +
                               "and a.hjalririaid_chr = ?\r\n" +
                               "and b.hjalririaid_chr = ?\r\n" +
                               "and a.name_vchr = ?\r\n" +
                               "and b.empid_chr = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                IDataParameter[] p_idrsSqlParameters = null;
                // The order matches the WHERE clause: role hjalririaid, map hjalririaid, role
                // name, employee id.
                objHRPServ.CreateDatabaseParameter(4, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = p_strHjalririaID;
                p_idrsSqlParameters[1].Value = p_strHjalririaID;
                p_idrsSqlParameters[2].Value = p_strRoleName;
                p_idrsSqlParameters[3].Value = p_strEmpID;
                // dtbResult starts null here, so the null test covers the case where no table was
                // supplied. Any row at all sets p_blnHasRole, so an employee mapped twice to the
                // role still gives true.
                System.Data.DataTable dtbResult = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                if (dtbResult != null && dtbResult.Rows.Count > 0) {
                    p_blnHasRole = true;
                }
            }
            catch (Exception objEx) {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            // A false flag with a positive return means the query ran and found no match. A false
            // flag after an exception comes with whatever lngRes held.
            return lngRes;

        }
        /// <summary>
        /// Returns the full record of every employee mapped to one department, both active (status
        /// 1) and inactive (status 0). Each row also carries the department name and the status
        /// label.
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpByDeptId(IPrincipal p_objPrincipal, string deptId,string p_strHjalririaID, out DataTable p_dtbEmp) {
            long lngRes = 0;
            p_dtbEmp = null;
            // t_bse_deptdesc is joined with Oracle's (+) outer-join marker on both of its
            // conditions. A department with no description row therefore still returns its
            // employees, with a null deptname_vchr. Dropping (+) from the hjalririaid condition
            // would filter out those null-extended rows and make it an inner join.
            string p_strSQL = "select   e.empid_chr,\r\n" +
                               "e.begindate_dat,\r\n" +
                               "e.firstname_vchr,\r\n" +
                               "e.lastname_vchr,\r\n" +
                               "e.empidcard_chr,\r\n" +
                               "e.pycode_chr,\r\n" +
                               "e.sex_chr,\r\n" +
                               "e.educationallevel_chr,\r\n" +
                               "e.maritalstatus_chr,\r\n" +
                               "e.technicalrank_chr,\r\n" +
                               "e.languageability_vchr,\r\n" +
                               "e.birthdate_dat,\r\n" +
                               "e.officephone_vchr,\r\n" +
                               "e.homephone_vchr,\r\n" +
                               "e.mobile_vchr,\r\n" +
                               "e.officeaddress_vchr,\r\n" +
                               "e.officezip_chr,\r\n" +
                               "e.homeaddress_vchr,\r\n" +
                               "e.homezip_chr,\r\n" +
                               "e.email_vchr,\r\n" +
                               "e.contactname_vchr,\r\n" +
                               "e.contactphone_vchr,\r\n" +
                               "e.remark_vchr,\r\n" +
                               "e.status_int,\r\n" +
                               "e.deactivate_dat,\r\n" +
                               "e.shortname_chr,\r\n" +
                               "e.operatorid_chr,\r\n" +
                               "e.hasprescriptionright_chr,\r\n" +
                               "e.haspsychosisprescriptionright_,\r\n" +
                               "e.hasopiateprescriptionright_chr,\r\n" +
                               "e.isexpert_chr,\r\n" +
                               "e.expertfee_mny,\r\n" +
                               "e.isexternalexpert_chr,\r\n" +
                               "e.ancestoraddr_vchar,\r\n" +
                               "e.experience_vchr,\r\n" +
                               "e.psw_chr,\r\n" +
                               "e.deptcode_chr,\r\n" +
                               "e.technicallevel_chr,\r\n" +
                               "e.digitalsign_dta,\r\n" +
                               "e.extendid_vchr,\r\n" +
                               "e.isemployee_int,\r\n" +
                               "e.empno_chr,\r\n" +
                               "e.employeeidentity_int,\r\n" +
                               "e.reservationno_vchr,\r\n" +
                               "e.wbcode_vchr,c.deptname_vchr, decode(e.status_int,1,'在职',0,'离职','') stauts, e.ins_code_chr, e.ins_status\r\n" +
                          "from t_bse_deptemp m, t_bse_employee e,t_bse_deptdesc c\r\n" +
                         "where m.empid_chr = e.empid_chr\r\n" +
                           "and m.deptid_chr = ?\r\n"+
                           "and m.deptid_chr = c.deptid_chr(+)\r\n"+
                           "and m.hjalririaid_chr = ?\r\n" +
                           "and e.hjalririaid_chr = ?\r\n" +
                           "and c.hjalririaid_chr(+) = ?\r\n" +
                           "and (e.status_int = 1 or e.status_int = 0)";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                IDataParameter[] p_idrsSqlParameters = null;
                // The order is the department id, then the hjalririaid for the mapping, the
                // employee and the description, following the WHERE clause.
                objHRPServ.CreateDatabaseParameter(4, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = deptId;
                p_idrsSqlParameters[1].Value = p_strHjalririaID;
                p_idrsSqlParameters[2].Value = p_strHjalririaID;
                p_idrsSqlParameters[3].Value = p_strHjalririaID;
                System.Data.DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                // p_dtbEmp stays null unless the query succeeded and returned rows.
                if (lngRes > 0 && dtbResult.Rows.Count > 0) {
                    p_dtbEmp = dtbResult;
                }
            }
            catch (Exception objEx) {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Short form of m_lngGetEmpByDeptId. It returns id, last name and number only, keeps the
        /// same status 1 or 0 filter, and drops the department-name join, so it takes one fewer
        /// parameter.
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpShortMessageByDeptId(IPrincipal p_objPrincipal, string deptId,string p_strHjalririaID, out DataTable p_dtbEmp) {
            long lngRes = 0;
            p_dtbEmp = null;
            string p_strSQL = "select e.empid_chr, e.lastname_vchr, e.empno_chr\r\n"+
                                "from t_bse_deptemp m, t_bse_employee e\r\n" +
                               "where m.empid_chr = e.empid_chr\r\n" +
                                 "and m.deptid_chr = ?\r\n" +
                                 "and m.hjalririaid_chr = ?\r\n" +
                                 "and e.hjalririaid_chr = ?\r\n"+
                                 "and (e.status_int = 1 or e.status_int = 0)";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                IDataParameter[] p_idrsSqlParameters = null;
                // Three placeholders: the department id, then the mapping's and the employee's
                // hjalririaid.
                objHRPServ.CreateDatabaseParameter(3, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = deptId;
                p_idrsSqlParameters[1].Value = p_strHjalririaID;
                p_idrsSqlParameters[2].Value = p_strHjalririaID;
                System.Data.DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                if (lngRes > 0 && dtbResult.Rows.Count > 0) {
                    p_dtbEmp = dtbResult;
                }
            }
            catch (Exception objEx) {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }


        /// <summary>
        /// Lists the departments an employee is mapped to. Each row has the department's own
        /// columns plus the mapping's three default flags and hjalririaid.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptByEmpId(IPrincipal p_objPrincipal, string employeeId,string p_strHjalririaID, out DataTable p_dtbDept) {
            long lngRes = 0;
            p_dtbDept = null;
            string p_strSQL = "select   d.deptid_chr,\r\n" +
                               "d.modify_dat,\r\n" +
                               "d.deptname_vchr,\r\n" +
                               "d.category_int,\r\n" +
                               "d.inpatientoroutpatient_int,\r\n" +
                               "d.operatorid_chr,\r\n" +
                               "d.address_vchr,\r\n" +
                               "d.pycode_chr,\r\n" +
                               "d.attributeid,\r\n" +
                               "d.parentid,\r\n" +
                               "d.createdate_dat,\r\n" +
                               "d.status_int,\r\n" +
                               "d.deactivate_dat,\r\n" +
                               "d.wbcode_chr,\r\n" +
                               "d.code_vchr,\r\n" +
                               "d.extendid_vchr,\r\n" +
                               "d.shortno_chr,\r\n" +
                               "d.stdbed_count_int,\r\n" +
                               "d.putmed_int,\r\n" +
                               "m.default_dept_int,\r\n" +
                               "m.default_inpatient_dept_int,\r\n" +
                               "m.default_nursing_unit_int,\r\n" +
                               "m.hjalririaid_chr\r\n" +
                          "from t_bse_deptemp m, t_bse_deptdesc d\r\n" +
                         "where m.deptid_chr = d.deptid_chr\r\n"+
                           "and m.hjalririaid_chr = ?\r\n"+
                           "and d.hjalririaid_chr = ?\r\n"+
                           "and m.empid_chr = ? ";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                IDataParameter[] p_idrsSqlParameters = null;
                // The order is the mapping hjalririaid, the department hjalririaid, then the
                // employee id, following the WHERE clause.
                objHRPServ.CreateDatabaseParameter(3, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = p_strHjalririaID;
                p_idrsSqlParameters[1].Value = p_strHjalririaID;
                p_idrsSqlParameters[2].Value = employeeId;

                System.Data.DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                // p_dtbDept stays null for an employee with no mapped departments, as well as on
                // failure.
                if (lngRes > 0 && dtbResult.Rows.Count > 0) {
                    p_dtbDept = dtbResult;
                }
            }
            catch (Exception objEx) {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Returns how many t_bse_deptemp rows link the employee to the department: 0 means no
        /// link, and a positive number means at least one. The start value -1 is what the caller
        /// gets when anything throws, which keeps a failure distinct from "no link".
        /// </summary>
        [AutoComplete]
        public long lngHasMap(string employeeId, string deptId, string p_strHjalririaID) {
            long lngRes = -1;
            string p_strSQL = "select empid_chr,\r\n" +
                                    "deptid_chr,\r\n" +
                                    "begin_dat,\r\n" +
                                    "end_dat,\r\n" +
                                    "operatorid_chr,\r\n" +
                                    "empkind_chr,\r\n" +
                                    "default_dept_int,\r\n" +
                                    "default_inpatient_dept_int\r\n" +
                                "from t_bse_deptemp\r\n" +
                              "where empid_chr = ?\r\n" +
                                "and deptid_chr = ?\r\n" +
                                "and hjalririaid_chr=? ";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                IDataParameter[] p_idrsSqlParameters = null;
                objHRPServ.CreateDatabaseParameter(3, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = employeeId;
                p_idrsSqlParameters[1].Value = deptId;
                p_idrsSqlParameters[2].Value = p_strHjalririaID;
                System.Data.DataTable dtbResult = new DataTable();
                // The data service's own return value is not used; only the row count matters. If
                // no table comes back, reading Rows throws, the exception is logged, and -1 is
                // returned.
                objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                lngRes = dtbResult.Rows.Count;
            }
            catch (Exception objEx) {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Reads one employee-department mapping. Only empid_chr, deptid_chr, begin_dat and
        /// operatorid_chr are copied into the value object, and begin_dat is kept as text.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptEmpItem(IPrincipal p_objPrincipal, string employeeId, string deptId,string p_strHjalririaID, out clsEmployeeDeptMap_VO p_objResult) {
            // As in m_lngGetEmpByID, the out object exists even when nothing is found. The second
            // creation inside the if starts the found record from defaults.
            p_objResult = new clsEmployeeDeptMap_VO();
            long lngRes = 0;
            string p_strSQL = "select empid_chr,\r\n" +
                                    "deptid_chr,\r\n" +
                                    "begin_dat,\r\n" +
                                    "end_dat,\r\n" +
                                    "operatorid_chr,\r\n" +
                                    "empkind_chr,\r\n" +
                                    "default_dept_int,\r\n" +
                                    "default_inpatient_dept_int\r\n" +
                                "from t_bse_deptemp\r\n" +
                               "where empid_chr = ?\r\n" +
                                "and deptid_chr = ?\r\n" +
                                "and hjalririaid_chr = ? ";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                IDataParameter[] p_idrsSqlParameters = null;
                objHRPServ.CreateDatabaseParameter(3, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = employeeId;
                p_idrsSqlParameters[1].Value = deptId;
                p_idrsSqlParameters[2].Value = p_strHjalririaID;
                System.Data.DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                if (lngRes > 0 && dtbResult.Rows.Count > 0) {
                    p_objResult = new clsEmployeeDeptMap_VO();
                    // With several matching rows, only the first is mapped.
                    p_objResult.empid_chr = dtbResult.Rows[0]["empid_chr"].ToString().Trim();
                    p_objResult.deptid_chr = dtbResult.Rows[0]["deptid_chr"].ToString().Trim();
                    p_objResult.begin_dat = dtbResult.Rows[0]["begin_dat"].ToString().Trim();
                    p_objResult.operatorid_chr = dtbResult.Rows[0]["operatorid_chr"].ToString().Trim();
                }
            }
            catch (Exception objEx) {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }
        #region 获取所有的医生表
        /// <summary>
        /// Lists doctors: the employees holding any role linked to the module whose classname_vchr
        /// equals the fixed class name in the query. Each row also carries the employee's default
        /// department name.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorList(string p_strHjalririaID,out System.Data.DataTable dt) {
            long lngRes = 0;
            // DISTINCT collapses the duplicates that arise when several of an employee's roles
            // point at the module, though an employee with two default-department names still
            // appears once per name. Subquery e keeps only rows with default_dept_int = 1 and is
            // outer-joined, so an employee with none gets the placeholder text from nvl. The last
            // line begins with --, so it is an SQL comment: no ORDER BY applies, and row order is
            // whatever the database returns.
            string p_strSQL = "select distinct d.empno_chr,\r\n" +
                                      "d.empid_chr,\r\n" +
                                      "d.lastname_vchr,\r\n" +
                                      "nvl(e.deptname_vchr, '[未定]') as deptname\r\n" +
                                 "from t_sys_module a,\r\n" +
                                      "t_sys_rolemodulemap b,\r\n" +
                                      "t_sys_emprolemap c,\r\n" +
                                      "t_bse_employee d,\r\n" +
                                      "(select ta.empid_chr, tb.deptname_vchr\r\n" +
                                         "from t_bse_deptemp ta, t_bse_deptdesc tb\r\n" +
                                        "where ta.deptid_chr = tb.deptid_chr\r\n" +
                                          "and ta.default_dept_int = 1\r\n" +
                                          "and ta.hjalririaid_chr = ?\r\n" +
                                          "and tb.hjalririaid_chr = ?) e\r\n" +
                                "where a.moduleid_chr = b.moduleid_chr\r\n" +
                                  "and b.roleid_chr = c.roleid_chr\r\n" +
                                  "and c.empid_chr = d.empid_chr\r\n" +
                                  "and d.empid_chr = e.empid_chr(+)\r\n" +
                                  "and a.classname_vchr =\r\n" +
                                      "'jalmeDor.Opd.Doctor.Gui.frmdoctorworkstation'\r\n" +
                                  "and a.hjalririaid_chr = ?\r\n" +
                                  "and b.hjalririaid_chr = ?\r\n" +
                                  "and c.hjalririaid_chr = ?\r\n" +
                                  "and d.hjalririaid_chr = ?\r\n" +
                                "-- order by e.deptname_vchr asc";
            // dt is created before the try, so the caller gets a table even when the query fails.
            dt = new DataTable();
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                IDataParameter[] p_idrsSqlParameters = null;
                // All six placeholders take the same hjalririaid: two inside subquery e, then the
                // module, the role-module map, the employee-role map and the employee table.
                objHRPServ.CreateDatabaseParameter(6, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = p_strHjalririaID;
                p_idrsSqlParameters[1].Value = p_strHjalririaID;
                p_idrsSqlParameters[2].Value = p_strHjalririaID;
                p_idrsSqlParameters[3].Value = p_strHjalririaID;
                p_idrsSqlParameters[4].Value = p_strHjalririaID;
                p_idrsSqlParameters[5].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dt, p_idrsSqlParameters);

            }
            catch (Exception objEx) {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }
        #endregion

        #region 获取医生工作站的处方权限
        /// <summary>
        /// Returns the empid_chr and purview_chr rows of t_opr_defrecipetabpage for one employee.
        /// The table is passed back as the query left it, with no row check.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorRecipePurview(string DoctID,string p_strHjalririaID,out System.Data.DataTable dt) {
            long lngRes = 0;
            dt = new DataTable();
            string p_strSQL = "select a.empid_chr, a.purview_chr\r\n" +
                              "from t_opr_defrecipetabpage a\r\n" +
                             "where a.empid_chr = ?\r\n" +
                               "and a.hjalririaid_chr = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                IDataParameter[] p_idrsSqlParameters = null;
                objHRPServ.CreateDatabaseParameter(2, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = DoctID;
                p_idrsSqlParameters[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dt, p_idrsSqlParameters);
            }
            catch (Exception objEx) {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }
        #endregion


        /// <summary>
        /// Counts an employee's group memberships with no end_dat in one hjalririaid. Count starts
        /// at -1, which is what the caller sees if the query or the parse fails, so -1 means
        /// unknown and 0 means no memberships.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCountInGroupEmpByEmpID(string EmpID, string p_strHjalririaID, out int Count) {
            long lngRes = 0;
            Count = -1;
            string p_strSQL = "select count(*) c\r\n" +
                               "from t_bse_groupemp\r\n" +
                              "where empid_chr = ?\r\n" +
                                "and end_dat is null\r\n" +
                                "and hjalririaid_chr = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try {
                IDataParameter[] p_idrsSqlParameters = null;
                objHRPServ.CreateDatabaseParameter(2, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = EmpID;
                p_idrsSqlParameters[1].Value = p_strHjalririaID;
                System.Data.DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
                // count(*) always yields exactly one row, so Rows[0] exists whenever the query ran
                // and returned its table.
                Count = int.Parse(dtbResult.Rows[0]["c"].ToString().Trim());
            }
            catch (Exception objEx) {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 显示手写签名
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpSign(IPrincipal p_objPrincipal, string p_strEmpID, string p_strHjalririaID, out System.Drawing.Image p_outImage) {
            // Loads the employee's signature bytes and returns them as an Image. The result is
            // null when there is no row or sign_grp is null.
            p_outImage = null;
            long lngRes = 0;
            string p_strSQL = "select c.sign_grp\r\n" +
                                "from t_bse_empsign c\r\n" +
                               "where c.empid_chr = ?\r\n" +
                                 "and c.hjalririaid_chr = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            // dtbResult is declared before the try so it can still be read after the service is
            // disposed. The image conversion therefore runs after disposal and outside the try.
            DataTable dtbResult = new DataTable();
            try {
                IDataParameter[] p_idrsSqlParameters = null;
                objHRPServ.CreateDatabaseParameter(2, ref p_idrsSqlParameters);
                p_idrsSqlParameters[0].Value = p_strEmpID;
                p_idrsSqlParameters[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSQL, ref dtbResult, p_idrsSqlParameters);
            }
            catch (Exception objEx) {
                string strX = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            // If several rows match, only the first is used. An exception while decoding the bytes
            // is not inside the try block, so it reaches the caller instead of being logged.
            if (dtbResult.Rows.Count > 0 && dtbResult.Rows[0]["sign_grp"] != System.DBNull.Value) {
                p_outImage = m_mthConvertByte2Image((byte[])dtbResult.Rows[0]["sign_grp"]);
            }
            return lngRes;
        }

        /// <summary>
        /// Turns stored image bytes into an independent Image; a null array returns null.
        /// </summary>
        private Image m_mthConvertByte2Image(byte[] p_bytImage) {
            Image objImage = null;
            if (p_bytImage != null) {
                MemoryStream ms = new MemoryStream(p_bytImage);
                // GDI+ needs the source stream to stay open for the whole life of a Bitmap built
                // from it. The temporary bitmap is therefore copied into a new Bitmap and then
                // disposed, and the copy no longer depends on ms.
                using (Bitmap objTemp = new Bitmap(ms)) {
                    objImage = new Bitmap(objTemp);
                }
                // The stream can be closed safely only because the returned image is the copy, not
                // the bitmap that read from ms.
                ms.Close();
            }
            return objImage;
        }
    }
}
