/*
 * A middle-tier service that answers inpatient lookups: order requests, default charge categories,
 * executing departments, doctors and employees, day-account bills, charge categories, patient
 * charge details, invoice numbers and order details. Each public method first calls
 * m_lngCheckCallPrivilege with its own method name and returns -1 (or false for the bool methods)
 * when that result is negative. The query methods then build positional "?" parameters on a
 * clsHRPTableService, run one SQL text and dispose the service. A try block logs any exception
 * through clsLogText and returns the code held at that moment. Every SQL text filters each table
 * it reads by the hjalriria ID. The two dictionary overloads wrap the matching DataTable
 * overloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.EnterpriseServices;
using System.Data;
using System.Reflection;
using jalmeDor;
using System.Security.Principal;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ipd.Base.Svc
{
    #region 住院Ser_No无事物

    public partial class clsHISZYNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// Looks up the requests attached to the given order IDs within one hjalriria. Returns the
        /// privilege or query result code.
        /// </summary>
        [AutoComplete]
        public long m_lngCheckOrderStatus(IPrincipal p_objPrincipal, List<string> p_glsOrderID, out List<string> p_strApplyArr,
                                                   out List<string> p_strAttarelaArr, out List<string> p_strOrderID, string p_strHjalririaID)
        {
            // Starts at -1, so an exception before the query finishes makes the method return -1.
            long lngRes = -1;
            // All three output lists stay null until the query has run, so a caller turned away by
            // the privilege check gets nulls rather than empty lists.
            p_strApplyArr = null;
            p_strAttarelaArr = null;
            p_strOrderID = null;
            // A null order-ID list throws here, before the privilege check and outside the try
            // block, so the exception reaches the caller.
            System.Text.StringBuilder strOrderIdSB = new System.Text.StringBuilder(21 * p_glsOrderID.Count);
            int i = 0;
            // This builds one "?" per order ID, with commas only between them. Three IDs give
            // "?,?,?". The parameter array below needs the same count plus two for the hjalriria
            // IDs.
            for (i = 0; i < p_glsOrderID.Count - 1; i++)
            {
                strOrderIdSB.Append("?,");
            }
            strOrderIdSB.Append("?");
            // The SQL does not filter on the request status, because that line is a SQL comment.
            // Every linked request comes back, and the status test is done row by row in C# below.
            string strSql = @"select   a.applyid, a.status_int, b.sourceitemid_vchr, b.attarelaid_chr
                                  from ar_common_apply a, t_opr_attachrelation b
                                 where a.applyid = b.attachid_vchr
                                   --and a.status_int = 0
                                   and b.sourceitemid_vchr in (" + strOrderIdSB.ToString().Trim()
                                + @") and a.hjalririaid_chr=? and b.hjalririaid_chr=?";
            // The builder is only needed for the SQL text, which is now complete.
            strOrderIdSB = null;
            // The privilege check runs after the SQL is built but before any database access. A
            // negative result returns -1 with the outputs still null.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                // Created inside the try so that a failure while setting up the service is logged
                // the same way as a query failure.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                DataTable dt = null;
                IDataParameter[] objParams = null;
                // The parameter values must follow placeholder order: the order IDs first, then
                // the hjalriria ID for table a, then for table b. With three IDs, indices 0 to 2
                // hold the IDs and 3 and 4 hold the hjalriria.
                objHRPSvc.CreateDatabaseParameter(p_glsOrderID.Count + 2, ref objParams);
                for (int j = 0; j < p_glsOrderID.Count; j++)
                {
                    objParams[j].Value = p_glsOrderID[j].Trim();
                }
                objParams[p_glsOrderID.Count].Value = p_strHjalririaID;
                objParams[p_glsOrderID.Count + 1].Value = p_strHjalririaID;
                // lngRes now holds the query's own result code, and this is what the method
                // returns unless a later step throws.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                // The service is released before the rows are read. The filled DataTable is read
                // after this point.
                objHRPSvc.Dispose();
                objHRPSvc = null;
                // The SQL text is not used after this point.
                strSql = string.Empty;
                // The lists are created only after a query result exists. If reading a row later
                // throws, the lists keep the entries added before the failure.
                p_strOrderID = new List<string>();
                p_strApplyArr = new List<string>();
                p_strAttarelaArr = new List<string>();
                // Each returned row links one request to one order through the attach table.
                foreach (DataRow oDataRow in dt.Rows)
                {
                    // p_strApplyArr and p_strAttarelaArr get one entry for every row, so index k
                    // in both lists refers to the same request link.
                    p_strApplyArr.Add(oDataRow["applyid"].ToString().Trim());
                    p_strAttarelaArr.Add(oDataRow["attarelaid_chr"].ToString().Trim());
                    // Status starts at 0 for each row. A value that TryParse cannot read stays 0,
                    // and that order is not marked.
                    int Status = 0;
                    int.TryParse(oDataRow["status_int"].ToString().Trim(), out Status);
                    // Only statuses 1 and 2 mark an order. A row with status 0, for example, still
                    // adds its request ID and link ID but not its order ID.
                    if (Status == 1 || Status == 2)
                    {
                        // p_strOrderID is not index-aligned with the other two lists. An order
                        // with two qualifying requests appears twice.
                        p_strOrderID.Add(oDataRow["sourceitemid_vchr"].ToString().Trim());
                    }
                }
                dt.Dispose();
                dt = null;
            }
            catch (Exception fx)
            {
                // The message is read into a local variable; the logging call below takes the
                // exception itself.
                string strErrMsg = fx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(fx);
            }
            // The caller sees the query result code, or -1 if the failure came before the query
            // returned.
            return lngRes;
        }

        /// <summary>
        /// 取得默认的收费类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetDefChargeCat(IPrincipal p_objPrincipal, string Scope, string Status, out DataTable dt, string p_strHjalririaID)
        {
            // Starts at 0, unlike methods that start at -1. An exception raised before the query
            // returns therefore returns 0.
            long lngRes = 0;
            // Status is compared with LIKE, so a caller may pass a pattern with SQL wildcards such
            // as % to match several statuses. A plain value matches only itself.
            string strSql = @" select scope_chr, catid_chr, catname_vchr, type_int, compexp_vchr,
                                   dispctl_vchr, prtclt_vchr, status_int, prtlabelflag_int  
                              from t_bse_defchargecat
                             where status_int like ? 
                               and scope_chr = ? and hjalririaid_chr=? 
                          order by catid_chr";
            // The table is created before the privilege check, so the out parameter is never null,
            // even when -1 is returned.
            dt = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Three positional values in placeholder order: status, scope, hjalriria.
                objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = Status;
                objParams[1].Value = Scope;
                objParams[2].Value = p_strHjalririaID;
                // The query fills the table created above; rows are sorted by catid_chr.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception fx)
            {
                string strErrMsg = fx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(fx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取得执行科室
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="Flag">类型</param>
        [AutoComplete]
        public long m_lngGetExecArea(IPrincipal p_objPrincipal, int Flag, string ItemID, out DataTable dtResult, string p_strHjalririaID)
        {
            // On a privilege failure dtResult is still null, because it is assigned only by the
            // query calls below.
            long lngRes = -1;
            string strSQL = "";
            dtResult = null;

            // Flag 1 lists every active department of the hjalriria.
            if (Flag == 1)
            {
                strSQL = @"select deptid_chr, deptname_vchr, pycode_chr, code_vchr
                                        from t_bse_deptdesc
                                       where status_int = 1 and hjalririaid_chr=? 
                                    order by code_vchr";
            }
            else if (Flag == 2)
            {
                // Flag 2 lists only the active departments that are set up to execute the order
                // category of the given charge item. Departments are joined through
                // t_aid_bih_ocdeptlist on clacarea_chr.
                strSQL = @"select a.deptid_chr, a.deptname_vchr, a.pycode_chr, a.code_vchr
                                        from t_bse_deptdesc a,
                                             t_aid_bih_ocdeptlist b,
                                             t_bse_chargeitem c
                                       where a.status_int = 1 
                                         and a.deptid_chr = b.clacarea_chr 
                                         and b.ordercateid_chr = c.ordercateid_chr 
                                         and c.itemid_chr = ? 
    and a.hjalririaid_chr=?  and b.hjalririaid_chr=?  and c.hjalririaid_chr=? 
                                    order by a.code_vchr";
            }

            // The check happens after the SQL text is chosen, so the text choice does not depend
            // on privileges.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The parameter count must match the "?" count of the SQL chosen above: one for
                // Flag 1 and four for Flag 2.
                if (Flag == 1)
                {
                    // The only placeholder in the Flag 1 text is the hjalriria filter.
                    objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                }
                else if (Flag == 2)
                {
                    // Order matters: ItemID first, then the hjalriria ID for tables a, b and c.
                    objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = ItemID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                }
                // objParams is set only for Flag 1 or Flag 2. For any other flag the call without
                // parameters is used.
                if (objParams != null)
                {
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtResult, objParams);
                }
                else
                {
                    lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, ref dtResult);
                }
                // The service is released whichever query branch ran.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception fx)
            {
                string strErrMsg = fx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(fx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取得住院医师
        /// </summary>
        [AutoComplete]
        public long m_lngGetIpdDoctor(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID)
        {
            // Starts at 0, so an exception before the query returns makes the method return 0.
            long lngRes = 0;
            // Only active employees (status_int = 1) whose prescription-right flag is the string
            // '1' are returned. The name column comes back under the alias doctorname.
            string strSql = @"select  t1.empid_chr,
                                   t1.empno_chr,
                                   t1.pycode_chr,
                                   t1.lastname_vchr as doctorname
                              from t_bse_employee t1
                             where status_int = 1
                               and hasprescriptionright_chr = '1' and t1.hjalririaid_chr=? 
                             order by t1.empno_chr";
            // Created before the privilege check so the out table is never null.
            dt = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // One placeholder: the hjalriria filter.
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception fx)
            {
                string strErrMsg = fx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(fx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取得所有员工
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmployee(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID)
        {
            long lngRes = 0;
            // All employees of the hjalriria, active or not. The status column is returned so
            // callers can filter.
            string strSql = @"select a.empid_chr, a.empno_chr, a.lastname_vchr, a.status_int from t_bse_employee a where a.hjalririaid_chr=? order by a.empno_chr";
            // The out table exists even when the privilege check fails.
            dt = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName,
                MethodInfo.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The hjalriria ID is the only bound value.
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception fx)
            {
                string strErrMsg = fx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(fx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取得所有员工
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        [AutoComplete]
        public long m_lngGetEmployee(IPrincipal p_objPrincipal, out Dictionary<string, string> m_DicEmployee, string p_strHjalririaID)
        {
            // The dictionary stays null on a privilege failure or when the inner query returns a
            // negative code.
            long lngRes = -1;
            DataTable dt = null;
            m_DicEmployee = null;
            // Both overloads are named m_lngGetEmployee, so this check and the one inside the
            // DataTable overload look up the same method name. The caller is checked twice.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName,
                MethodInfo.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            // Reuses the DataTable overload for the query. That overload logs its own exceptions
            // and returns a code.
            lngRes = m_lngGetEmployee(p_objPrincipal, out dt, p_strHjalririaID);
            // Only negative codes stop here. A zero code still goes on to build the dictionary
            // from the returned table.
            if (lngRes < 0)
            {
                return lngRes;
            }
            // Sized to the row count, one entry per employee row.
            m_DicEmployee = new Dictionary<string, string>(dt.Rows.Count);
            // There is no try block here. If two rows share an empid_chr, Dictionary.Add throws
            // and the exception reaches the caller.
            foreach (DataRow Row in dt.Rows)
            {
                // The key is the employee ID and the value is the last-name column. Inactive
                // employees are included because the inner query does not filter on status.
                m_DicEmployee.Add(Row["empid_chr"].ToString(), Row["lastname_vchr"].ToString());
            }
            dt.Dispose();
            dt = null;
            return lngRes;
        }

        /// <summary>
        /// 根据工号取得员工ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmployee(IPrincipal p_objPrincipal, string EmpNo, out string EmpID, out string EmpName, string p_strHjalririaID)
        {
            // Starts at 0, so an exception before the query returns gives 0 with both outputs
            // empty.
            long lngRes = 0;
            DataTable dt = new DataTable();
            string strSql = @"select a.empid_chr, a.lastname_vchr
                             from t_bse_employee a 
                            where a.empno_chr = ? and a.hjalririaid_chr=?";
            // Both outputs start as empty strings, so a caller can tell "not found" from a blank
            // EmpID.
            EmpID = "";
            EmpName = "";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName,
                MethodInfo.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Two positional values: the employee number, then the hjalriria.
                objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = EmpNo;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                // The outputs are filled only when the query code is positive and at least one row
                // matched. If several employees share the number, the first returned row wins.
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    EmpID = dt.Rows[0]["empid_chr"].ToString();
                    EmpName = dt.Rows[0]["lastname_vchr"].ToString();
                }
                objHRPSvc.Dispose();
            }
            catch (Exception fx)
            {
                string strErrMsg = fx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(fx);
            }
            // The code comes from the query even when no row matched, so a positive code alone
            // does not mean the employee was found.
            return lngRes;
        }

        /// <summary>
        /// 就诊ID，取得发生化费用的历次结帐单
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientDayaccountsByRegID(IPrincipal p_objPrincipal, string RegID, out DataTable dt, string p_strHjalririaID)
        {
            // Starts at 0, so an exception before the query returns makes the method return 0.
            long lngRes = 0;
            // Returns every day-account bill for one registration, in orderno_int order.
            string strSql = @" select dayaccountid_chr, patientid_chr, registerid_chr, orderno_int,
                                   square_dat, charge_dec, clearchg_dec, chgofmepay_dec, clearchgofme_dec,
                                   chgofhepay_dec, clearchgofhe_dec, clearmpoptid_chr, chearmp_dat,
                                   clearhpoptid_chr, clearhp_dat, areaid_chr, create_dat, note_vchr,
                                   currareaid_chr, operid_chr, type_int
                              from t_opr_bih_dayaccount where registerid_chr = ? and hjalririaid_chr=? order by orderno_int";
            // The out table is created before the privilege check and is never null.
            dt = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName,
                MethodInfo.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The registration ID fills the first placeholder and the hjalriria ID the second.
                objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = RegID;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception fx)
            {
                string strErrMsg = fx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(fx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取得费用类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeItemCat(IPrincipal p_objPrincipal, int flag, out DataTable dt, string p_strHjalririaID)
        {
            // Starts at 0, so an exception before the query returns makes the method return 0.
            long lngRes = 0;
            // The flag is matched exactly and the rows come back sorted by sortcode_int.
            string strSql = @" select typeid_chr, typename_vchr, flag_int, usercode_chr, sortcode_int,
                                   govtopcharge_mny, emrcat_vchr 
                              from t_bse_chargeitemextype
                             where flag_int = ?  and hjalririaid_chr=? 
                          order by sortcode_int";
            dt = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName,
                MethodInfo.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The flag value is bound first, then the hjalriria.
                objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = flag;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception fx)
            {
                string strErrMsg = fx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(fx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取得费用类型
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="flag">相应类型</param>
        [AutoComplete]
        public long m_lngGetChargeItemCat(IPrincipal p_objPrincipal, int flag, out Dictionary<string, string> m_DicItemCat, string p_strHjalririaID)
        {
            // The dictionary stays null when the privilege check or the inner query fails.
            long lngRes = 0;
            DataTable dt = null;
            m_DicItemCat = null;
            // The check is repeated inside the DataTable overload, which has the same method name.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName,
                MethodInfo.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            // The inner overload does the query and logs its own exceptions.
            lngRes = m_lngGetChargeItemCat(p_objPrincipal, flag, out dt, p_strHjalririaID);
            if (lngRes < 0)
            {
                return lngRes;
            }
            // typeid_chr becomes the key and typename_vchr the value.
            m_DicItemCat = new Dictionary<string, string>(dt.Rows.Count);
            // There is no try block here, so a repeated typeid_chr makes Dictionary.Add throw to
            // the caller.
            foreach (DataRow Row in dt.Rows)
            {
                m_DicItemCat.Add(Row["typeid_chr"].ToString(), Row["typename_vchr"].ToString());
            }
            dt.Dispose();
            dt = null;
            return lngRes;
        }

        /// <summary>
        /// 判断所有费用中是否有对应状态的费用
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckChargeItemStatus(IPrincipal p_objPrincipal, string RegID, int status, string p_strHjalririaID)
        {
            long lngRes = 0;
            // false is the result for no match, a failed privilege check, a non-positive query
            // code and any exception alike. The caller cannot tell these apart.
            bool blnRes = false;
            // Counts the active charge rows (status_int = 1) of one registration whose pstatus_int
            // equals the given status.
            string strSql = "select count(registerid_chr) from t_opr_bih_patientcharge where registerid_chr = ? and status_int = 1 and pstatus_int = ? and hjalririaid_chr=? ";
            DataTable dt = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName,
                MethodInfo.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return false;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Three values in placeholder order: registration, status, hjalriria.
                objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = RegID;
                objParams[1].Value = status;
                objParams[2].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                // A count query returns one row, and its single value is parsed as an integer. For
                // example, a count of 3 gives true and a count of 0 gives false.
                if (lngRes > 0 && Convert.ToInt32(dt.Rows[0][0].ToString()) > 0)
                {
                    blnRes = true;
                }
            }
            catch (Exception fx)
            {
                string strErrMsg = fx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(fx);
            }
            return blnRes;
        }

        /// <summary>
        /// 取得费用明细
        /// </summary>
        /// <param name="p_objPrincipal">用户</param> 
        /// <param name="RegID">就诊ID</param>
        /// <param name="status">明细状态</param>
        /// <param name="dt">明细</param> 
        [AutoComplete]
        public long m_lngGetChargeItemFee(IPrincipal p_objPrincipal, string RegID, int status, out DataTable dt, string p_strHjalririaID)
        {
            // Starts at 0, so an exception before the query returns makes the method return 0.
            long lngRes = 0;
            string strAdd = "";
            // Status 9 does not go to the database as a value. It selects the clause for rows
            // whose pstatus_int is not 0 and that have no day-account ID yet.
            if (status == 9)//未结清
            {
                strAdd = @"and a.pstatus_int <> 0 
                             and a.dayaccountid_chr is null";
            }
            else
            {
                // Any other status is matched exactly through one extra placeholder.
                strAdd = "and a.pstatus_int = ?";
            }
            // The inner joins keep only charge rows that have a register row and an insurance item
            // row matching the patient's pay type. Charges without such a row are left out.
            string strSql = @"select  a.pchargeid_chr, a.patientid_chr, a.registerid_chr, a.active_dat,
                                   a.orderid_chr, a.orderexectype_int, a.orderexecid_chr, a.clacarea_chr,
                                   a.createarea_chr, a.calccateid_chr, a.invcateid_chr,
                                   a.chargeitemid_chr, a.chargeitemname_chr, a.unit_vchr, a.unitprice_dec,
                                   a.amount_dec, a.discount_dec, a.ismepay_int, a.des_vchr,
                                   a.createtype_int, a.creator_chr, a.create_dat, a.operator_chr,
                                   a.modify_dat, a.deactivator_chr, a.deactivate_dat, a.status_int,
                                   a.pstatus_int, a.chearaccount_dat, a.dayaccountid_chr,
                                   a.paymoneyid_chr, a.activator_chr, a.activatetype_int, a.isrich_int,
                                   a.isconfirmrefundment, a.refundmentchecker, a.refundmentdate,
                                   a.bmstatus_int, a.curareaid_chr, a.curbedid_chr, a.doctorid_chr,
                                   a.doctor_vchr, a.doctorgroupid_chr, a.needconfirm_int,
                                   a.confirmerid_chr, a.confirmer_vchr, a.confirm_dat, a.chargeactive_dat,
                                   a.insuracedesc_vchr, a.spec_vchr, a.totalmoney_dec, a.acctmoney_dec,
                                   a.patientnurse_int, a.newdiscount_dec, a.attachorderid_vchr,
                                   a.attachorderbasenum_dec, a.putmedicineflag_int, a.chargedoctorid_chr,
                                   a.chargedoctor_vchr, a.pchargeidorg_chr,a.discountemp_chr,a.discountflag,
                                   (case
                                       when a.discountflag = 1
                                          then a.newdiscount_dec
                                       when a.pstatus_int = 2
                                          then a.discount_dec
                                       else c.precent_dec
                                    end
                                   ) as precent_dec
                              from t_opr_bih_patientcharge a, t_opr_bih_register b, t_aid_inschargeitem c
                             where a.registerid_chr = ?
                               and a.registerid_chr = b.registerid_chr
                               and a.chargeitemid_chr = c.itemid_chr
                               and b.paytypeid_chr = c.copayid_chr
                               and a.status_int = 1 
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? ";
            // strSql ends with a space after the last hjalriria placeholder, and strAdd begins with
            // "and", so appending gives valid SQL. Because strAdd goes last, its "?" for status is
            // the final placeholder. That is why status sits at index 4, after the three hjalriria
            // IDs, and not next to RegID.
            strSql += strAdd;
            // The out table exists before the privilege check.
            dt = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName,
                MethodInfo.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The parameter count must match the SQL: status 9 adds no placeholder, so four
                // values are bound.
                if (status == 9)
                {
                    objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = RegID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                }
                else
                {
                    // Placeholders are positional. The order is RegID, then the hjalriria IDs for
                    // tables a, b and c, then status from the appended clause. Example: RegID
                    // "R1", hjalriria "H", status 2 gives the values R1, H, H, H, 2.
                    objHRPSvc.CreateDatabaseParameter(5, ref objParams);
                    objParams[0].Value = RegID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = status;
                }
                // The same text and parameter array go to the query whichever branch built them.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception fx)
            {
                string strErrMsg = fx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(fx);
            }
            return lngRes;
        }

        /// <summary>
        /// 判断发票号是否存在
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckInvoiceNo(IPrincipal p_objPrincipal, string CurrNo, string p_strHjalririaID)
        {
            // Starts at 0, but the method returns only the bool below.
            long lngRes = 0;
            bool blnRes = false;
            // UNION ALL merges matches from the invoice table with reprint records of bill type
            // '2'. A number found in either table counts as existing.
            string strSql = @"select invoiceno_vchr as nos 
                             from t_opr_bih_invoice2 
                            where invoiceno_vchr = ?  and hjalririaid_chr=? 

                           union all 

                           select repprnbillno_vchr as nos
                             from t_opr_bih_billrepeatprint
                               where billtype_chr = '2' 
                                 and repprnbillno_vchr = ? and hjalririaid_chr=? ";
            // The result does not depend on which part of the union matched, only on whether any
            // row came back.
            DataTable dt = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName,
                MethodInfo.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return false;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The values follow the placeholders: number and hjalriria for the invoice table,
                // then number and hjalriria for the reprint table.
                objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = CurrNo;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = CurrNo;
                objParams[3].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                // true needs both a positive query code and at least one row. A failure or an
                // exception leaves false, the same as "not found".
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    blnRes = true;
                }
             }
            catch (Exception fx)
            {
                string strErrMsg = fx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(fx);
            }

            return blnRes;
        }

        /// <summary>
        /// 根据医嘱ID获取医嘱明细信息
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_blInhjalriria">判断是否为住院</param>
        [AutoComplete]
        public long m_lngGetOrderDic(IPrincipal p_objPrincipal, string OrderID, out DataTable dt, bool p_blInhjalriria, string p_strHjalririaID)
        {
            // Starts at 0, so an exception before the query returns makes the method return 0.
            long lngRes = 0;
            // The out table is created first and is never null.
            dt = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName,
                MethodInfo.GetCurrentMethod().Name);
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                string strSql;
                // The flag decides both the SQL text and how many parameters are bound, so the two
                // must change together.
                if (p_blInhjalriria)
                {
                    // In Oracle's (+) syntax the hjalriria filters on b and c carry (+) as well.
                    // This keeps orders whose usage or frequency row is missing, with those
                    // columns null. Without (+) on those filters the outer joins would act as
                    // inner joins.
                    strSql = @" select a.orderid_int, a.orderid_chr, a.type_int, a.orderque_int,
                                       a.orderdicid_chr, a.orderdicname_vchr, a.spec_vchr, a.qty_dec,
                                       a.pricemny_dec, a.totalmny_dec, a.attachorderid_vchr,
                                       a.attachorderbasenum_dec, a.sbbasemny_dec,a.createarea_chr,a.dosage_dec,a.dosageunit_chr,
                                       a.dosetypeid_chr,b.usagename_vchr,a.execfreqid_chr,c.freqname_chr,a.unit_vchr
                                  from t_opr_bih_orderdic a,t_bse_usagetype b,t_aid_recipefreq c
                                 where a.dosetypeid_chr=b.usageid_chr(+)
                                 and a.execfreqid_chr = c.freqid_chr(+)
                                 and a.orderid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=? and c.hjalririaid_chr(+)=?                                         
                              order by a.orderque_int ";
                    // Four values in placeholder order: order ID, then hjalriria for a, b and c.
                    objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = OrderID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                }
                else
                {
                    // This branch returns fewer columns than the inpatient one: no dosage, usage,
                    // frequency or unit columns. Callers must check p_blInhjalriria before reading
                    // them.
                    strSql = @" select a.orderid_int, a.orderid_chr, a.type_int, a.orderque_int,
                                       a.orderdicid_chr, a.orderdicname_vchr, a.spec_vchr, a.qty_dec,
                                       a.pricemny_dec, a.totalmny_dec, a.attachorderid_vchr,
                                       a.attachorderbasenum_dec, a.sbbasemny_dec,a.createarea_chr
                                  from t_opr_bih_orderdic a
                                 where a.orderid_chr = ?  and a.hjalririaid_chr =?                                     
                              order by a.orderque_int ";
                    // Two values: the order ID and the hjalriria for table a.
                    objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                    objParams[0].Value = OrderID;
                    objParams[1].Value = p_strHjalririaID;
                }
                // Rows in either branch are sorted by orderque_int.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception fx)
            {
                string strErrMsg = fx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(fx);
            }
            return lngRes;
        }
    }

    #endregion
}
