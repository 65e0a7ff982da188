/*
 * Answers insurance-related lookups for patient billing: charge-item categories, disease and ICD
 * lists, identity and registration details, settlement and charge records, business and treatment
 * types, and system configuration values. The methods share one pattern. Each builds SQL with
 * positional ? placeholders, creates a clsHRPTableService and sizes the array with
 * CreateDatabaseParameter. It fills values in the order the placeholders appear in the text, runs
 * the query, disposes the service and logs exceptions through clsLogText instead of rethrowing.
 * The class declares no fields, so calls share no state here and need no particular order.
 * m_lngGetChargeInfoByID merges offset totals into its table, and m_lngGetChargeItemID also
 * updates a row.
 */
using System;
using System.Data;
using System.Text;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using System.Collections;
using System.Collections.Generic;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.GZYB.Svc
{
    /// <summary>
    /// Pooled serviced component. Transaction(Supported) makes each call join the caller's COM+
    /// transaction when one exists and run without one otherwise. Methods marked AutoComplete vote
    /// to commit when they return normally and to abort when an exception escapes. Most methods
    /// catch and log exceptions themselves, so a failing query usually still returns normally with
    /// a status code. Instances are reused between callers by pooling; the methods keep their
    /// working data in locals, so nothing carries over between uses.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public class clsInsGZYBQuery : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {


        /// <summary>
        /// 查询医保列车分类
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lstItemID"></param>
        /// <param name="p_hasYBCatCode"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetItemRailwayCatCode(IPrincipal p_objPrincipal, List<string> p_lstItemID, string p_strHjalririaID, ref Hashtable p_hasYBCatCode)
        {

            // Maps each id in p_lstItemID to its mediitemtype_int value from t_bse_chargeitem. One
            // IN query fetches all items at once, then a DataView filtered per id picks the
            // matching row, so the database is hit once however many ids are passed. The returned
            // code is the query's status, or -1 when the privilege check fails. p_hasYBCatCode is
            // only replaced when the query succeeds with rows.
            long lngRes = 0;
            //检查调用权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery", "m_lngGetItemRailwayCatCode");
            // A negative privilege result stops the method before any SQL runs. The same
            // check-then-return-minus-one guard opens the other privilege-checked methods in this
            // class.
            if (lngRes < 0)
            {
                return -1;
            }

            string strItemID = string.Empty;
            clsHRPTableService objHRPSvc = null;
            // Builds one ? per item so the ids are bound as parameters rather than spliced into
            // the text. For three ids the loop yields "?,?,?," and the Substring below trims it to
            // "?,?,?".
            foreach (string strItem in p_lstItemID)
            {
                strItemID = strItemID + "?,";
            }
            // With an empty list the string is empty and Substring(0, -1) throws
            // ArgumentOutOfRangeException here. This happens before the try block, so that
            // exception reaches the caller instead of being logged.
            strItemID = strItemID.Substring(0, strItemID.Length - 1);
            try
            {
                string strSQL = @"select t.itemid_chr, t.mediitemtype_int
                              from t_bse_chargeitem t
                             where t.itemid_chr in (" + strItemID + ") and t.hjalririaid_chr = ?";

                DataTable dtbResult = new DataTable();
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // The array holds one slot per id plus one for the trailing hjalririaid_chr
                // placeholder. The ids fill slots 0 to n-1 in list order to match the IN list, and
                // the last slot gets p_strHjalririaID. Adding a placeholder to the SQL means
                // resizing and reordering this array.
                objHRPSvc.CreateDatabaseParameter(p_lstItemID.Count + 1, out objParam);
                for (int i = 0; i < p_lstItemID.Count; i++)
                {
                    objParam[i].Value = p_lstItemID[i];
                }
                objParam[p_lstItemID.Count].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParam);
                // Only a positive status with at least one row creates the output table. On an
                // empty result the Hashtable, or null, that the caller passed in comes back
                // unchanged through the ref parameter.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    p_hasYBCatCode = new Hashtable();
                    DataView dtvResult = new DataView(dtbResult);
                    foreach (string strItemID1 in p_lstItemID)
                    {
                        // The filter compares itemid_chr with the id wrapped in quotes. The
                        // ContainsKey check skips ids repeated in the list, so a duplicate id is
                        // stored once. Exactly one matching row stores its category as text; zero
                        // rows, or more than one row for the same id, store an empty string.
                        dtvResult.RowFilter = "itemid_chr = '" + strItemID1 + "'";
                        if (!p_hasYBCatCode.ContainsKey(strItemID1))
                        {
                            if (dtvResult.Count == 1)
                                p_hasYBCatCode.Add(strItemID1, dtvResult[0].Row["mediitemtype_int"].ToString());
                            else
                                p_hasYBCatCode.Add(strItemID1, "");
                        }
                    }

                }
                dtbResult.Dispose();
                dtbResult = null;
            }
            catch (Exception exc)
            {
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
            }
            finally
            {
                // The finally block disposes the service whether the query succeeded or threw.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetRailwayDisease(IPrincipal p_objPrincipal, int intFlag, string p_strHjalririaID, out DataTable dt)
        {
            // Returns name and ICD10 columns from t_aid_railwaydisease for one flag_int value,
            // ordered by rwdid_vchr. dt is created before the privilege check, so even the -1 path
            // hands back an empty table rather than null. The two slots bind intFlag, then
            // p_strHjalririaID, matching the placeholder order in the WHERE clause.
            long lngRes = 0;
            dt = new DataTable();
            //检查调用权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery", "m_lngGetRailwayDisease");
            if (lngRes < 0)
            {
                return -1;
            }

            clsHRPTableService objHRPSvc = null;
            string strSQL = @"select t.rwdname_vchr, t.rwdicd10_vchr from t_aid_railwaydisease t 
                            where t.flag_int = ? and t.hjalririaid_chr = ? order by t.rwdid_vchr";
            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = intFlag;
                objParam[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParam);
                objHRPSvc.Dispose();
            }
            catch (Exception exp)
            {
                // Exceptions are logged and swallowed. lngRes keeps the value it had when the
                // exception was thrown, which is 0 if the query call itself threw.
                string strTest = exp.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exp);

            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetOPRecipeDiagICD10(IPrincipal p_objPrincipal, string RecipeID, string p_strHjalririaID, out DataTable dt)
        {
            // Returns the ICD10 code and name rows linked to one outpatient recipe through the
            // shared casehisid_chr. The hjalririaid value is bound twice because each table is
            // filtered separately. The three slots follow the placeholder order: recipe id, then
            // the a-table value, then the b-table value.
            long lngRes = 0;
            dt = new DataTable();
            //检查调用权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery", "m_lngGetOPRecipeDiagICD10");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSQL = @" select b.icdcode_vchr, b.icdname_vchr
                              from t_opr_outpatientrecipe a, t_opr_opch_icd10 b
                             where a.casehisid_chr = b.casehisid_chr
                               and a.outpatrecipeid_chr = ?
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPSvc.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = RecipeID;
                objParam[1].Value = p_strHjalririaID;
                objParam[2].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParam);
                objHRPSvc.Dispose();

            }
            catch (Exception exp)
            {
                string strTest = exp.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exp);

            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngBoolYBType(IPrincipal p_objPrincipal, string p_strAloneEntityCode, string p_strSelectType, string p_strHjalririaID, out string p_strPatientAloneName)
        {
            // Decides whether the selected type p_strSelectType fits the patient's alone-entity
            // code, reporting a fit as status 2; otherwise the status stays the query's own
            // result. p_strPatientAloneName starts as a fixed not-found text. It is then replaced
            // by the entity name from t_aid_yb_aloneentityration, or by the fixed
            // ordinary-inpatient text when the type falls back.
            long lngRes = 0;
            p_strPatientAloneName = "无此病人单病种信息";

            //检查调用权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery", "m_lngBoolYBType");
            if (lngRes < 0)
            {
                return -1;
            }

            string strSql = @"select t.aloneentityid_vchr,t.aloneentityname_vchr
  from t_aid_yb_aloneentityration t
 where t.aloneentitycode_vchr =? and t.hjalririaid_chr = ?";

            clsHRPTableService objHRPTableService = null;
            IDataParameter[] objParam = null;
            DataTable dtbResult = null;
            try
            {
                objHRPTableService = new clsHRPTableService();
                objHRPTableService.CreateDatabaseParameter(2, out objParam);
                // A null code is bound as an empty string, so the first parameter always carries a
                // value.
                objParam[0].Value = p_strAloneEntityCode == null ? "" : p_strAloneEntityCode;
                objParam[1].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dtbResult, objParam);
                objHRPTableService.Dispose();
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // Only the first matching row is used. Its id is trimmed so that padded char
                    // values compare correctly against p_strSelectType below.
                    string strType = dtbResult.Rows[0]["aloneentityid_vchr"].ToString().Trim();
                    p_strPatientAloneName = dtbResult.Rows[0]["aloneentityname_vchr"].ToString();
                    dtbResult.Dispose();
                    dtbResult = null;
                    // Contains, not equality, picks this branch, so an id of "12" or "23" also
                    // lands here. Inside, only an exact match returns 2. For example, id "3" with
                    // select type "3" gives 2, while id "3" with select type "1" keeps the query
                    // status and the entity name.
                    if (strType.Contains("2") || strType.Contains("3"))
                    {
                        if (p_strSelectType == strType)
                        {
                            lngRes = 2;
                        }
                    }
                    else if (p_strSelectType == "1")
                    {
                        // An id without 2 or 3 accepts select type "1" as a fit, the same rule the
                        // no-row case applies below.
                        lngRes = 2;
                    }
                    else
                    {
                        // Reached for an id without 2 or 3 when the select type isn't "1". The
                        // status stays the query's positive result and only the returned name
                        // changes to the ordinary-inpatient text.
                        p_strPatientAloneName = "普通住院";
                    }
                }
                else
                {
                    // With no matching row, select type "1" still counts as a fit and returns 2.
                    // Any other type keeps the query status and gets the ordinary-inpatient name.
                    if (p_strSelectType == "1")
                    {
                        lngRes = 2;
                    }
                    else
                    {
                        p_strPatientAloneName = "普通住院";
                    }
                }
            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
            }
            finally
            {
                objHRPTableService = null;
                strSql = null;
                p_strAloneEntityCode = null;
                p_strSelectType = null;
            }

            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetGTChaegeInfo(IPrincipal p_objPrincipal, string p_strRegisterId, string p_strHjalririaID, out clsGTCharge_VO p_objChargeVO)
        {
            // Reads a t_opr_bih_railwaychargeinfo row for a register id with status_int 1 and
            // chargeflag_int 0. It copies that row's totals and serial number into a new
            // clsGTCharge_VO. The VO is created before the privilege check, so callers get an
            // object on every path. With no row, its fields keep their defaults and the status is
            // the query's own.
            long lngRes = -1;
            p_objChargeVO = new clsGTCharge_VO();

            //检查调用权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery", "m_lngGetGTChaegeInfo");
            if (lngRes < 0)
            {
                return -1;
            }

            string strSql = @"select a.registerid_chr,
                                    a.totalsum_mny,
                                    a.acctsum_mny,
                                    a.accountpay_mny,
                                    a.cashpay_mny,
                                    a.balance_mny,
                                    serialno_vchr
                               from t_opr_bih_railwaychargeinfo a
                              where a.status_int = 1
                                and a.chargeflag_int = 0
                                and a.registerid_chr = ?
                                and a.hjalririaid_chr = ?";

            try
            {
                clsHRPTableService objHrpSvc = new clsHRPTableService();
                IDataParameter[] objParm = null;
                objHrpSvc.CreateDatabaseParameter(2, out objParm);
                objParm[0].Value = p_strRegisterId;
                objParm[1].Value = p_strHjalririaID;
                DataTable dtChargeInfo = new DataTable();

                lngRes = objHrpSvc.lngGetDataTableWithParameters(strSql, out dtChargeInfo, objParm);

                // Only row 0 is read; if several rows match, the rest are ignored.
                int i = dtChargeInfo.Rows.Count;

                DataRow dr = null;

                if (i > 0)
                {
                    dr = dtChargeInfo.Rows[0];

                    // Each money column is converted through its string form. A NULL column
                    // becomes an empty string, so Convert.ToDecimal throws FormatException and the
                    // catch logs it. The VO then keeps only the fields assigned before that
                    // column.
                    p_objChargeVO.m_dmlTotalSum = Convert.ToDecimal(dr["totalsum_mny"].ToString());
                    p_objChargeVO.m_dmlAcctSum = Convert.ToDecimal(dr["acctsum_mny"].ToString());
                    p_objChargeVO.m_dmlAccountPay = Convert.ToDecimal(dr["accountpay_mny"].ToString());
                    p_objChargeVO.m_dmlCashPay = Convert.ToDecimal(dr["cashpay_mny"].ToString());
                    p_objChargeVO.m_dmlBalance = Convert.ToDecimal(dr["balance_mny"].ToString());
                    p_objChargeVO.m_strSerialNo = dr["serialno_vchr"].ToString();
                }

                objHrpSvc.Dispose();
                objHrpSvc = null;


            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);

            }

            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetGTChaegeInfoBySerialno(IPrincipal p_objPrincipal, string p_strSerialno, string p_strHjalririaID, out clsGTCharge_VO p_objChargeVO)
        {
            // Performs the same lookup and mapping as m_lngGetGTChaegeInfo, keyed on serialno_vchr
            // instead of registerid_chr. The status, first-row and NULL-money behaviour are
            // identical, and the column-to-field mapping is written out in both methods.
            long lngRes = -1;
            p_objChargeVO = new clsGTCharge_VO();

            //检查调用权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery", "m_lngGetGTChaegeInfoBySerialno");
            if (lngRes < 0)
            {
                return -1;
            }

            string strSql = @"select a.registerid_chr,
                                    a.totalsum_mny,
                                    a.acctsum_mny,
                                    a.accountpay_mny,
                                    a.cashpay_mny,
                                    a.balance_mny,
                                    serialno_vchr
                               from t_opr_bih_railwaychargeinfo a
                              where a.status_int = 1
                                and a.chargeflag_int = 0
                                and a.serialno_vchr = ?
                                and a.hjalririaid_chr = ?";

            try
            {
                clsHRPTableService objHrpSvc = new clsHRPTableService();
                IDataParameter[] objParm = null;
                objHrpSvc.CreateDatabaseParameter(2, out objParm);
                objParm[0].Value = p_strSerialno;
                objParm[1].Value = p_strHjalririaID;
                DataTable dtChargeInfo = new DataTable();

                lngRes = objHrpSvc.lngGetDataTableWithParameters(strSql, out dtChargeInfo, objParm);

                int i = dtChargeInfo.Rows.Count;

                DataRow dr = null;

                if (i > 0)
                {
                    dr = dtChargeInfo.Rows[0];

                    p_objChargeVO.m_dmlTotalSum = Convert.ToDecimal(dr["totalsum_mny"].ToString());
                    p_objChargeVO.m_dmlAcctSum = Convert.ToDecimal(dr["acctsum_mny"].ToString());
                    p_objChargeVO.m_dmlAccountPay = Convert.ToDecimal(dr["accountpay_mny"].ToString());
                    p_objChargeVO.m_dmlCashPay = Convert.ToDecimal(dr["cashpay_mny"].ToString());
                    p_objChargeVO.m_dmlBalance = Convert.ToDecimal(dr["balance_mny"].ToString());
                    p_objChargeVO.m_strSerialNo = dr["serialno_vchr"].ToString();
                }

                objHrpSvc.Dispose();
                objHrpSvc = null;


            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);

            }

            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetChargeInfoByID(string ID, int type, string p_strHjalririaID, out DataTable dt)
        {
            // Defaults searchType to 0, which selects the full-column queries in the five-argument
            // overload. Neither overload runs a privilege check.
            return m_lngGetChargeInfoByID(ID, type, 0, p_strHjalririaID, out dt);
        }

        [AutoComplete]
        public long m_lngGetChargeInfoByID(string ID, int type, int searchType, string p_strHjalririaID, out DataTable dt)
        {
            // Loads a patient's active charge rows and appends a chargetotalsum column holding the
            // summed offset amount per charge. type 1 treats ID as a register id, type 2 as a
            // day-account id. searchType 0 asks for the wide column set; any other value asks for
            // a short one. The status returned is that of the offset-sum query, which runs last.
            long lngRes = 0;
            string strSQL = "";
            dt = new DataTable();
            try
            {
                // One service instance runs every query in this method. CreateDatabaseParameter is
                // called again before each query to replace objParam with an array of the right
                // size for that statement.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;

                //医保内部药品收费加★显示,和医保挂钩
                if (type == 1)
                {
                    // The default j subquery over the bed table uses islixiu_int 0; the two system
                    // parameters checked below can switch it to 1 or 2. The alias j and its own ?
                    // are spliced into the wide query through string.Format, which is why its
                    // parameter takes the first slot there.
                    string strTable = @"(select itemid_chr,itemname_vchr, itemprice_mny, ybself_scale
                                            from t_bse_bed_glyb m
                                            where m.islixiu_int = 0 and m.hjalririaid_chr=?) j";
                    //床位费医保项目
                    string strItemRanges = string.Empty;
                    ArrayList arrItemTypeRange = new ArrayList();
                    DataTable dtbTemp = new DataTable();
                    // System parameter 0027 holds a semicolon-separated list of pay type ids, used
                    // twice. It is quoted into an SQL literal list, so "A;B" becomes 'A','B', and
                    // split into arrItemTypeRange for the in-memory check further down. With no
                    // row the list stays empty, and the wide star-marking query is never chosen.
                    string strSqlTemp = @"select a.parmvalue_vchr from t_bse_sysparm a where a.parmcode_chr = '0027' and a.hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(1, out objParam);
                    objParam[0].Value = p_strHjalririaID;
                    objHRPSvc.lngGetDataTableWithParameters(strSqlTemp, out dtbTemp, objParam);
                    if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        string strTemp = dtbTemp.Rows[0][0].ToString().Trim();
                        strItemRanges = "'" + strTemp.Replace(";", "','") + "'";
                        arrItemTypeRange.AddRange(strTemp.Split(';'));
                    }

                    //普通病人的看是不是配置了，需要加★号的情况
                    DataTable dtbPaytype = new DataTable();
                    string strPaytypeid = string.Empty;
                    // The register's pay type decides both which j subquery applies and whether
                    // the wide query runs. This lookup also sets lngRes, but later queries
                    // overwrite it.
                    string strSqlPaytype = @"select b.paytypeid_chr from t_opr_bih_register b where b.registerid_chr = ? and b.hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(2, out objParam);
                    objParam[0].Value = ID;
                    objParam[1].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSqlPaytype, out dtbPaytype, objParam);
                    if (dtbPaytype != null && dtbPaytype.Rows.Count > 0)
                    {
                        strPaytypeid = dtbPaytype.Rows[0][0].ToString().Trim();
                    }
                    //利息医保项目
                    DataTable dtbTemp2 = new DataTable();
                    string strSqlTemp2 = @"select a.parmvalue_vchr from t_bse_sysparm a where a.parmcode_chr = '0028' and a.hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(1, out objParam);
                    objParam[0].Value = p_strHjalririaID;
                    objHRPSvc.lngGetDataTableWithParameters(strSqlTemp2, out dtbTemp2, objParam);
                    // The match is a substring test on the whole parameter text, not a list
                    // lookup, so an id contained in a longer id also matches. If the register was
                    // not found, strPaytypeid is empty, and Contains("") is true for any text.
                    if (dtbTemp2.Rows.Count > 0 && dtbTemp2.Rows[0][0].ToString().Contains(strPaytypeid))
                    {
                        strTable = @"(select itemid_chr,itemname_vchr, itemprice_mny, ybself_scale
                                              from t_bse_bed_glyb m
                                             where m.islixiu_int = 1 and m.hjalririaid_chr=?) j";
                    }
                    //普通诊查费医保项目
                    DataTable dtbTemp3 = new DataTable();
                    string strSqlTemp3 = @"select a.parmvalue_vchr from t_bse_sysparm a where a.parmcode_chr = '0029' and a.hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(1, out objParam);
                    objParam[0].Value = p_strHjalririaID;
                    objHRPSvc.lngGetDataTableWithParameters(strSqlTemp3, out dtbTemp3, objParam);
                    // This test runs after the 0028 test. When both parameters contain the pay
                    // type, the islixiu_int 2 subquery wins.
                    if (dtbTemp3.Rows.Count > 0 && dtbTemp3.Rows[0][0].ToString().Contains(strPaytypeid))
                    {
                        strTable = @"(select itemid_chr,itemname_vchr, itemprice_mny, ybself_scale
                                            from t_bse_bed_glyb m
                                            where m.islixiu_int = 2 and m.hjalririaid_chr=?) j";
                    }
                    //床位费医保项目
                    if (searchType == 0)
                    {
                        // The wide query is used only when the register's pay type is an exact
                        // entry of the 0027 list. Other pay types get the plain query without the
                        // j join.
                        if (arrItemTypeRange.IndexOf(strPaytypeid) >= 0)
                        {
                            // When the item also appears in j and the pay type is in the list,
                            // name, unit price and totals come from j. For example, a j price of
                            // 30 with amount 2.5 gives 75.00 for both newtotalmny and
                            // totalmoney_dec. chargeitemname_chr gets a ★ prefix when the
                            // insurance type name equals the cash literal and the item has a
                            // non-zero ybself_scale in j or is absent from j. itemname_vchr gets
                            // the star only in the first of those cases.
                            strSQL = @"select a.pchargeid_chr,
       a.patientid_chr,
       a.registerid_chr,
       a.active_dat,
       a.orderid_chr,
       a.orderexectype_int,
       a.orderexecid_chr,
       a.clacarea_chr,
       a.createarea_chr,
       a.calccateid_chr,
       a.invcateid_chr,
       a.chargeitemid_chr,
      case when  i.typename_vchr = '现金' and  d.paytypeid_chr  in (" + strItemRanges + @") and
                              (j.itemid_chr is not null and j.ybself_scale != 0 or j.itemid_chr is null) then '★' ||
       (case
         when d.paytypeid_chr  in (" + strItemRanges + @") and
              j.itemid_chr is not null then
          j.itemname_vchr
         else
          a.chargeitemname_chr
       end)
       else (case
         when d.paytypeid_chr  in (" + strItemRanges + @") and
              j.itemid_chr is not null then
          j.itemname_vchr
         else
          a.chargeitemname_chr
       end)
       end as chargeitemname_chr,
       a.unit_vchr,
       (case when d.paytypeid_chr  in (" + strItemRanges + @") and j.itemid_chr is not null then j.itemprice_mny
       else a.unitprice_dec
       end) as unitprice_dec,
       a.amount_dec,
       (case when d.paytypeid_chr  in (" + strItemRanges + @") and j.itemid_chr is not null then round(j.itemprice_mny * a.amount_dec, 2)
       else round(a.unitprice_dec * a.amount_dec, 2)
       end) as newtotalmny,
       a.discount_dec,
       a.ismepay_int,
       a.des_vchr,
       a.createtype_int,
       a.creator_chr,
       a.create_dat,
       a.operator_chr,
       a.modify_dat,
       a.deactivator_chr,
       a.deactivate_dat,
       a.status_int,
       a.pstatus_int,
       a.chearaccount_dat,
       a.dayaccountid_chr,
       a.paymoneyid_chr,
       a.activator_chr,
       a.activatetype_int,
       a.isrich_int,
       a.isconfirmrefundment,
       a.refundmentchecker,
       a.refundmentdate,
       a.bmstatus_int,
       a.curareaid_chr,
       a.curbedid_chr,
       a.doctorid_chr,
       a.doctor_vchr,
       a.doctorgroupid_chr,
       a.needconfirm_int,
       a.confirmerid_chr,
       a.confirmer_vchr,
       a.confirm_dat,
       a.chargeactive_dat,
       a.insuracedesc_vchr,
       a.spec_vchr,
(case when d.paytypeid_chr  in (" + strItemRanges + @") and j.itemid_chr is not null then round(j.itemprice_mny * a.amount_dec, 2)
       else a.totalmoney_dec
       end) as totalmoney_dec,
       a.acctmoney_dec,
       a.patientnurse_int,
       a.newdiscount_dec,
       a.attachorderid_vchr,
       a.attachorderbasenum_dec,
       a.putmedicineflag_int,
       a.chargedoctorid_chr,
       a.chargedoctor_vchr,
       a.pchargeidorg_chr,
       a.discountemp_chr,
       a.discountflag,
       a.sendflag_int,
       a.checkflag_int,
       a.checkemp_vchr,
       a.checkdate_dat,
       to_char(chargeactive_dat, 'yyyy-MM-dd') as chargeactivedat,
       case when  i.typename_vchr = '现金' and  d.paytypeid_chr  in (" + strItemRanges + @") and
                              j.itemid_chr is not null and j.ybself_scale != 0 then '★' ||
       (case
         when d.paytypeid_chr  in (" + strItemRanges + @") and
              j.itemid_chr is not null then
          j.itemname_vchr
         else
          b.itemname_vchr
       end)
       else (case
         when d.paytypeid_chr  in (" + strItemRanges + @") and
              j.itemid_chr is not null then
          j.itemname_vchr
         else
          b.itemname_vchr
       end)
       end as itemname_vchr,
       b.itemcode_vchr,
       b.itemipinvtype_chr,
       b.itemopcode_chr,
       b.mediitemtype_int,
       b.itempycode_chr,
       c.orderno_int,
(case when d.paytypeid_chr  in (" + strItemRanges + @") and j.itemid_chr is not null then j.ybself_scale
       when a.discountflag = 1  then
              a.newdiscount_dec
             when a.pstatus_int = 2  then
              a.discount_dec
             else
              e.precent_dec
       end) as precent_dec,
      (case
         when d.paytypeid_chr  in (" + strItemRanges + @") and
              j.itemid_chr is not null and j.ybself_scale = 0 then
         '甲类(服务)'
         else
          i.typename_vchr
       end) as ybname,
       f.typename_vchr as ipinvoname,
       f.sortcode_int,
       b.insuranceid_chr as ybcode,
       g.deptname_vchr as execarea,
       h.deptname_vchr as createarea
  from t_opr_bih_patientcharge a,
       t_bse_chargeitem        b,
       t_opr_bih_dayaccount    c,
       t_opr_bih_register      d,
       t_aid_inschargeitem     e,
       t_aid_zalranextype      i,
       t_bse_chargeitemextype  f,
       t_bse_deptdesc          g,
       t_bse_deptdesc          h,
{0}
 where b.itemipinvtype_chr = f.typeid_chr
   and a.clacarea_chr = g.deptid_chr(+)
   and a.createarea_chr = h.deptid_chr(+)
   and a.dayaccountid_chr = c.dayaccountid_chr(+)
   and b.inpinsurancetype_vchr = i.typeid_chr(+)
       and b.itemid_chr = e.itemid_chr
   and a.chargeitemid_chr = b.itemid_chr
   and d.paytypeid_chr = e.copayid_chr
   and a.registerid_chr = d.registerid_chr
   and a.chargeitemid_chr = j.itemid_chr(+)
   and f.flag_int = 4
   and a.chargeactive_dat is not null
   and a.pstatus_int in (1, 2)
   and a.status_int = 1
   and d.registerid_chr = ?
   and a.registerid_chr = ?
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and c.hjalririaid_chr = ?
   and d.hjalririaid_chr = ?
   and e.hjalririaid_chr = ?
   and i.hjalririaid_chr = ?
   and f.hjalririaid_chr = ?
   and g.hjalririaid_chr = ?
   and h.hjalririaid_chr = ?
   ";

                            // string.Format replaces {0} with the j subquery; the SQL holds no
                            // other braces for Format to interpret. In this query precent_dec
                            // prefers j.ybself_scale, then newdiscount_dec when discountflag is 1,
                            // then discount_dec when pstatus_int is 2, then the e-table rate.
                            // ybname shows a fixed service label when j has ybself_scale 0.
                            strSQL = string.Format(strSQL, strTable);
                            // Twelve slots in text order: the subquery's hjalririaid first, the
                            // register id for d and a, then hjalririaid for a, b, c, d, e, i, f, g
                            // and h.
                            objHRPSvc.CreateDatabaseParameter(12, out objParam);
                            objParam[0].Value = p_strHjalririaID;
                            objParam[1].Value = ID;
                            objParam[2].Value = ID;
                            objParam[3].Value = p_strHjalririaID;
                            objParam[4].Value = p_strHjalririaID;
                            objParam[5].Value = p_strHjalririaID;
                            objParam[6].Value = p_strHjalririaID;
                            objParam[7].Value = p_strHjalririaID;
                            objParam[8].Value = p_strHjalririaID;
                            objParam[9].Value = p_strHjalririaID;
                            objParam[10].Value = p_strHjalririaID;
                            objParam[11].Value = p_strHjalririaID;
                        }
                        else
                        {
                            // In the plain variant there is no j join and no star marking, so
                            // names and prices come straight from the charge row. precent_dec
                            // falls through discountflag, then pstatus_int, then the e-table rate.
                            // Its eleven slots are the register id twice, then hjalririaid for a,
                            // b, c, d, e, i, f, g and h.
                            strSQL = @"select a.pchargeid_chr, a.patientid_chr, a.registerid_chr, a.active_dat,
                                   a.orderid_chr, a.orderexectype_int, a.orderexecid_chr, a.clacarea_chr,
                                   a.createarea_chr, a.calccateid_chr, a.invcateid_chr,
                                   a.chargeitemid_chr, a.chargeitemname_chr, a.unit_vchr, a.unitprice_dec,
                                   a.amount_dec,round(a.unitprice_dec*a.amount_dec,2) as newtotalmny, a.discount_dec, a.ismepay_int, a.des_vchr,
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
                                   a.chargedoctor_vchr, a.pchargeidorg_chr,a.discountemp_chr, a.discountflag,a.sendflag_int,a.checkflag_int,a.checkemp_vchr,a.checkdate_dat,to_char(chargeactive_dat,'yyyy-MM-dd') as chargeactivedat,
                                   b.itemname_vchr,b.itemcode_vchr,b.itemipinvtype_chr,b.itemopcode_chr,b.mediitemtype_int,b.itempycode_chr,c.orderno_int,
                                   (case
                                       when a.discountflag = 1
                                          then a.newdiscount_dec
                                       when a.pstatus_int = 2
                                          then a.discount_dec
                                       else e.precent_dec
                                    end
                                   ) as precent_dec,i.typename_vchr as ybname,
                                   f.typename_vchr as ipinvoname, f.sortcode_int, b.insuranceid_chr as ybcode ,
                                   g.deptname_vchr as execarea,h.deptname_vchr as createarea
                              from t_opr_bih_patientcharge a,
                                   t_bse_chargeitem b,
                                   t_opr_bih_dayaccount c,
                                   t_opr_bih_register d,
                                   t_aid_inschargeitem e,
                                   t_aid_zalranextype i,    
                                   t_bse_chargeitemextype f,
                                   t_bse_deptdesc          g,
                                   t_bse_deptdesc          h
                             where b.itemipinvtype_chr = f.typeid_chr
                               and a.clacarea_chr = g.deptid_chr(+)
                               and a.createarea_chr = h.deptid_chr(+)
                               and a.dayaccountid_chr = c.dayaccountid_chr(+)
                               and b.inpinsurancetype_vchr =i.typeid_chr(+)
                               and b.itemid_chr = e.itemid_chr   
                               and a.chargeitemid_chr = b.itemid_chr
                               and d.paytypeid_chr = e.copayid_chr
                               and a.registerid_chr = d.registerid_chr
                               and f.flag_int = 4
                               and a.chargeactive_dat is not null
                               and a.pstatus_int in (1, 2)
                               and a.status_int = 1
                               and d.registerid_chr = ?
                               and a.registerid_chr = ? 
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and d.hjalririaid_chr = ?
                               and e.hjalririaid_chr = ?
                               and i.hjalririaid_chr = ?
                               and f.hjalririaid_chr = ?
                               and g.hjalririaid_chr = ?
                               and h.hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(11, out objParam);
                            objParam[0].Value = ID;
                            objParam[1].Value = ID;
                            objParam[2].Value = p_strHjalririaID;
                            objParam[3].Value = p_strHjalririaID;
                            objParam[4].Value = p_strHjalririaID;
                            objParam[5].Value = p_strHjalririaID;
                            objParam[6].Value = p_strHjalririaID;
                            objParam[7].Value = p_strHjalririaID;
                            objParam[8].Value = p_strHjalririaID;
                            objParam[9].Value = p_strHjalririaID;
                            objParam[10].Value = p_strHjalririaID;
                        }
                    }
                    else
                    {
                        // The short variant for a non-zero searchType returns only amounts, dates
                        // and the computed rate, without department, day-account or insurance-type
                        // joins. Its seven slots are the register id twice, then hjalririaid for
                        // a, b, d, e and f.
                        strSQL = @"select a.pchargeid_chr,
       a.patientid_chr,
       a.active_dat,
       a.create_dat,
       a.amount_dec,
       round(a.unitprice_dec * a.amount_dec, 2) as newtotalmny,
       a.discount_dec,
       a.pstatus_int,
       a.chargeactive_dat,
       a.chearaccount_dat,
       a.totalmoney_dec,
       a.acctmoney_dec,
       a.newdiscount_dec,
       to_char(chargeactive_dat, 'yyyy-MM-dd') as chargeactivedat,
       
       (case
         when a.discountflag = 1 then
          a.newdiscount_dec
         when a.pstatus_int = 2 then
          a.discount_dec
         else
          e.precent_dec
       end) as precent_dec
  from t_opr_bih_patientcharge a,
       t_bse_chargeitem        b,
       t_opr_bih_register      d,
       t_aid_inschargeitem     e,
       t_bse_chargeitemextype  f
 where b.itemipinvtype_chr = f.typeid_chr
   and b.itemid_chr = e.itemid_chr
   and a.chargeitemid_chr = b.itemid_chr
   and d.paytypeid_chr = e.copayid_chr
   and a.registerid_chr = d.registerid_chr
   and f.flag_int = 4
   and a.chargeactive_dat is not null
   and a.pstatus_int in (1, 2)
   and a.status_int = 1
   and d.registerid_chr = ?
   and a.registerid_chr = ?
    and a.hjalririaid_chr = ?
    and b.hjalririaid_chr = ?
    and d.hjalririaid_chr = ?
    and e.hjalririaid_chr = ?
    and f.hjalririaid_chr = ?
";
                        objHRPSvc.CreateDatabaseParameter(7, out objParam);
                        objParam[0].Value = ID;
                        objParam[1].Value = ID;
                        objParam[2].Value = p_strHjalririaID;
                        objParam[3].Value = p_strHjalririaID;
                        objParam[4].Value = p_strHjalririaID;
                        objParam[5].Value = p_strHjalririaID;
                        objParam[6].Value = p_strHjalririaID;

                    }

                }
                else if (type == 2)
                {
                    if (searchType == 0)
                    {
                        // In the day-account variant, c is joined without (+), so only charges
                        // booked on that day account for the same register come back. Rows are
                        // ordered by activation date, order id and item id. The eight slots are
                        // the day-account id, then hjalririaid for a, b, c, d, e, i and f.
                        strSQL = @"select a.pchargeid_chr,
                                   a.patientid_chr,
                                   a.registerid_chr,
                                   a.active_dat,
                                   a.orderid_chr,
                                   a.orderexectype_int,
                                   a.orderexecid_chr,
                                   a.clacarea_chr,
                                   a.createarea_chr,
                                   a.calccateid_chr,
                                   a.invcateid_chr,
                                   a.chargeitemid_chr,
                                   a.chargeitemname_chr,
                                   a.unit_vchr,
                                   a.unitprice_dec,
                                   a.amount_dec,
                                   a.discount_dec,
                                   a.ismepay_int,
                                   a.des_vchr,
                                   a.createtype_int,
                                   a.creator_chr,
                                   a.create_dat,
                                   a.operator_chr,
                                   a.modify_dat,
                                   a.deactivator_chr,
                                   a.deactivate_dat,
                                   a.status_int,
                                   a.pstatus_int,
                                   a.chearaccount_dat,
                                   a.dayaccountid_chr,
                                   a.paymoneyid_chr,
                                   a.activator_chr,
                                   a.activatetype_int,
                                   a.isrich_int,
                                   a.isconfirmrefundment,
                                   a.refundmentchecker,
                                   a.refundmentdate,
                                   a.bmstatus_int,
                                   a.curareaid_chr,
                                   a.curbedid_chr,
                                   a.doctorid_chr,
                                   a.doctor_vchr,
                                   a.doctorgroupid_chr,
                                   a.needconfirm_int,
                                   a.confirmerid_chr,
                                   a.confirmer_vchr,
                                   a.confirm_dat,
                                   a.chargeactive_dat,
                                   a.insuracedesc_vchr,
                                   a.spec_vchr,
                                   a.totalmoney_dec,
                                   a.acctmoney_dec,
                                   a.patientnurse_int,
                                   a.newdiscount_dec,
                                   a.attachorderid_vchr,
                                   a.attachorderbasenum_dec,
                                   a.putmedicineflag_int,
                                   a.chargedoctorid_chr,
                                   a.chargedoctor_vchr,
                                   a.pchargeidorg_chr,
                                   a.discountemp_chr,
                                   a.discountflag,
                                   a.sendflag_int,
                                   a.checkflag_int,
                                   a.checkemp_vchr,
                                   a.checkdate_dat,
                                   to_char(chargeactive_dat,'yyyy-MM-dd') as chargeactivedat,
                                   b.itemname_vchr,
                                   b.itemcode_vchr,
                                   b.itemipinvtype_chr,
                                   b.itemopcode_chr,
                                   b.itemopcode_chr,
                                   c.orderno_int,
                                   (case
                                     when a.discountflag = 1 then
                                      a.newdiscount_dec
                                     when a.pstatus_int = 2 then
                                      a.discount_dec
                                     else
                                      e.precent_dec
                                   end) as precent_dec,
                                   i.typename_vchr as ybname,
                                   f.typename_vchr as ipinvoname,
                                   b.insuranceid_chr as ybcode
                              from t_opr_bih_patientcharge a,
                                   t_bse_chargeitem        b,
                                   t_aid_zalranextype      i,
                                   t_opr_bih_dayaccount    c,
                                   t_opr_bih_register      d,
                                   t_aid_inschargeitem     e,
                                   t_bse_chargeitemextype  f
                             where b.itemipinvtype_chr = f.typeid_chr
                               and f.flag_int = 4
                               and d.paytypeid_chr = e.copayid_chr
                               and d.registerid_chr = a.registerid_chr
                               and a.chargeitemid_chr = e.itemid_chr
                               and b.inpinsurancetype_vchr = i.typeid_chr(+)
                               and a.chargeitemid_chr = b.itemid_chr
                               and a.pstatus_int in (1, 2)
                               and a.status_int = 1
                               and a.chargeactive_dat is not null
                               and a.dayaccountid_chr = c.dayaccountid_chr
                               and a.registerid_chr = c.registerid_chr
                               and c.dayaccountid_chr = ?
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and d.hjalririaid_chr = ?
                               and e.hjalririaid_chr = ?
                               and i.hjalririaid_chr = ?
                               and f.hjalririaid_chr = ?
                             order by a.chargeactive_dat, a.orderid_chr, a.chargeitemid_chr";
                        objHRPSvc.CreateDatabaseParameter(8, out objParam);
                        objParam[0].Value = ID;
                        objParam[1].Value = p_strHjalririaID;
                        objParam[2].Value = p_strHjalririaID;
                        objParam[3].Value = p_strHjalririaID;
                        objParam[4].Value = p_strHjalririaID;
                        objParam[5].Value = p_strHjalririaID;
                        objParam[6].Value = p_strHjalririaID;
                        objParam[7].Value = p_strHjalririaID;
                    }
                    else
                    {
                        // The short day-account variant keeps the same filters and ordering
                        // without the insurance-type join. Its seven slots are the day-account id,
                        // then hjalririaid for a, b, c, d, e and f.
                        strSQL = @"select a.pchargeid_chr,
       a.patientid_chr,
       a.active_dat,
       a.create_dat,
       a.amount_dec,
       round(a.unitprice_dec * a.amount_dec, 2) as newtotalmny,
       a.discount_dec,
       a.pstatus_int,
       a.chargeactive_dat,
       a.chearaccount_dat,
       a.totalmoney_dec,
       a.acctmoney_dec,
       a.newdiscount_dec,
       to_char(chargeactive_dat, 'yyyy-MM-dd') as chargeactivedat,
       
                                   (case
                                     when a.discountflag = 1 then
                                      a.newdiscount_dec
                                     when a.pstatus_int = 2 then
                                      a.discount_dec
                                     else
                                      e.precent_dec
                                   end) as precent_dec
                                  
                              from t_opr_bih_patientcharge a,
                                   t_bse_chargeitem        b,
                                   
                                   t_opr_bih_dayaccount    c,
                                   t_opr_bih_register      d,
                                   t_aid_inschargeitem     e,
                                   t_bse_chargeitemextype  f
                             where b.itemipinvtype_chr = f.typeid_chr
                               
                               and d.paytypeid_chr = e.copayid_chr
                               and d.registerid_chr = a.registerid_chr
                               and a.chargeitemid_chr = e.itemid_chr
                              
                               and a.chargeitemid_chr = b.itemid_chr
                               and f.flag_int = 4
                               and a.pstatus_int in (1, 2)
                               and a.status_int = 1
                               and a.chargeactive_dat is not null
                               and a.dayaccountid_chr = c.dayaccountid_chr
                               and a.registerid_chr = c.registerid_chr
                               and c.dayaccountid_chr = ?
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and d.hjalririaid_chr = ?
                               and e.hjalririaid_chr = ?
                               and f.hjalririaid_chr = ?
                             order by a.chargeactive_dat, a.orderid_chr, a.chargeitemid_chr";
                        objHRPSvc.CreateDatabaseParameter(7, out objParam);
                        objParam[0].Value = ID;
                        objParam[1].Value = p_strHjalririaID;
                        objParam[2].Value = p_strHjalririaID;
                        objParam[3].Value = p_strHjalririaID;
                        objParam[4].Value = p_strHjalririaID;
                        objParam[5].Value = p_strHjalririaID;
                        objParam[6].Value = p_strHjalririaID;
                    }
                }
                // Runs whichever main query the branches above chose, using the parameter array
                // built alongside it.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParam);

                //查找红冲项目的id
                strSQL = @"select a.pchargeid_chr, sum(a.totalmoney_dec) as chargetotalsum2
                          from t_opr_bih_chargeitementry a,
                               t_opr_bih_register        b,
                               t_opr_bih_charge          c
                         where a.registerid_chr = b.registerid_chr
                           and a.chargeno_chr = c.chargeno_chr
                           and a.registerid_chr=c.registerid_chr
                           and b.status_int = 1
                           and b.feestatus_int = 4
                           and c.class_int = 3
                           and c.registerid_chr =? 
                           and b.registerid_chr =?
                           and a.registerid_chr =?
                           and a.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?
                           and c.hjalririaid_chr = ?
                         group by a.pchargeid_chr";
                // For type 2 the ID is a day-account id, so the register id for the offset query
                // is read from t_opr_bih_dayaccount. If that row is missing, the day-account id
                // itself is bound as the register id.
                string strRegisterID = ID;
                if (type == 2)
                {
                    DataTable dtbDayAccount = new DataTable();
                    objHRPSvc.CreateDatabaseParameter(2, out objParam);
                    objParam[0].Value = ID;
                    objParam[1].Value = p_strHjalririaID;
                    objHRPSvc.lngGetDataTableWithParameters(@"select c.registerid_chr from t_opr_bih_dayaccount c where c.dayaccountid_chr = ? and c.hjalririaid_chr = ?", out dtbDayAccount, objParam);
                    if (dtbDayAccount != null && dtbDayAccount.Rows.Count > 0)
                    {
                        strRegisterID = dtbDayAccount.Rows[0][0].ToString();
                    }
                }
                // Six slots: the register id for c, b and a, then hjalririaid for a, b and c,
                // matching the WHERE order.
                objHRPSvc.CreateDatabaseParameter(6, out objParam);
                objParam[0].Value = strRegisterID;
                objParam[1].Value = strRegisterID;
                objParam[2].Value = strRegisterID;
                objParam[3].Value = p_strHjalririaID;
                objParam[4].Value = p_strHjalririaID;
                objParam[5].Value = p_strHjalririaID;
                DataTable dtbTmp = new DataTable();
                // This status overwrites the main query's, so the method reports the outcome of
                // the offset query.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbTmp, objParam);
                objHRPSvc.Dispose();
                objHRPSvc = null;

                //收费项目id,红冲项目id,红冲金额大总计
                DataSet dstPop = new System.Data.DataSet();

                // Both tables are given distinct names before joining the DataSet. A DataSet
                // rejects two tables with the same name, whatever names the query results arrived
                // with.
                dt.TableName = "dt";
                dstPop.Tables.Add(dt);
                // Offset handling splits on whether any sums came back. With rows, chargetotalsum
                // is computed from them; without rows, it is a plain column.
                if (dtbTmp.Rows.Count > 0)
                {
                    dtbTmp.TableName = "dtbTmp";
                    dstPop.Tables.Add(dtbTmp);
                    // The grouped offset table is the parent and the charge table the child,
                    // linked on pchargeid_chr. createConstraints is false because charges without
                    // offsets have no parent row, which a foreign-key constraint would reject.
                    DataRelation drlTmp = new DataRelation("drTmp", dtbTmp.Columns["pchargeid_chr"], dt.Columns["pchargeid_chr"], false);
                    dstPop.Relations.Add(drlTmp);

                    DataColumn dcTmp;
                    dcTmp = new DataColumn("chargetotalsum", typeof(decimal));
                    dcTmp.DefaultValue = 0;
                    dt.Columns.Add(dcTmp);

                    // Each charge row reads chargetotalsum2 from its matching parent offset row
                    // through the drTmp relation.
                    dcTmp.Expression = "Parent(drTmp).chargetotalsum2";

                    // Constraints and relations are cleared on both tables before the set itself
                    // is emptied below.
                    dt.Constraints.Clear();
                    dt.ParentRelations.Clear();
                    dt.ChildRelations.Clear();

                    dtbTmp.Constraints.Clear();
                    dtbTmp.ParentRelations.Clear();
                    dtbTmp.ChildRelations.Clear();
                }
                else
                {
                    // With no offsets there is no relation to compute from, so the column has no
                    // expression and each row holds the default 0.
                    DataColumn dcTmp;
                    dcTmp = new DataColumn("chargetotalsum", typeof(decimal));
                    dcTmp.DefaultValue = 0;
                    dt.Columns.Add(dcTmp);
                }


                // Relations and tables are removed from dstPop, so dt no longer belongs to the set
                // when it is copied.
                dstPop.Relations.Clear();
                dstPop.Tables.Clear();

                // ToTable copies the charge rows through the default view into a new DataTable,
                // and that copy is what goes back through dt.
                dt = dt.DefaultView.ToTable();
            }
            catch (Exception exc)
            {
                // On any failure the error is logged and lngRes keeps its last value. dt may then
                // hold the main result without the chargetotalsum column.
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
            }

            return lngRes;

        }

        /// <summary>
        /// 获取医保人群类型
        /// </summary>
        /// <param name="p_strCityCode"></param>
        /// <param name="p_dtbReulst"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetYbDefCategory(string p_strCityCode, string p_strHjalririaID, out DataTable p_dtbReulst)
        {
            // Returns the t_opr_ybdefcategory rows for one city code, giving type codes and names
            // and outpatient invoice type codes and names. It binds the city code, then
            // hjalririaid, and runs no privilege check.
            long lngRes = 0;
            p_dtbReulst = new DataTable();
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strCityCode;
                objParams[1].Value = p_strHjalririaID;

                string strSql = @"select  a.citycode_chr, a.ybtypecode_vchr, a.ybtypename_vchr,
                                       a.opinvtypecode_vchr, a.opinvtypename_vchr
                                  from t_opr_ybdefcategory a
                                 where a.citycode_chr = ? and a.hjalririaid_chr = ?";

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbReulst, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取对冲原chargeid信息
        /// </summary>
        /// <param name="p_strItemID"></param>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strPchargeid"></param>
        /// <param name="p_dmlQnt"></param>
        /// <param name="p_strPchargeidorg"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetChargeItemID(string p_strPchargeid, string p_strItemID, string p_strRegisterID, decimal p_dmlQnt, string p_strHjalririaID, out string p_strPchargeidorg)
        {
            // Finds an existing charge for the same item and register that can still absorb
            // p_dmlQnt. It writes that charge's id into pchargeidorg_chr of charge p_strPchargeid,
            // linking the two, and also returns the id through p_strPchargeidorg. The status comes
            // only from the UPDATE. When no row qualifies, no update runs, the status stays 0 and
            // the out value stays empty.
            long lngRes = 0;
            long lngRowAffected = 0;
            p_strPchargeidorg = "";
            try
            {
                #region  修改原对冲金额
                // The first branch takes untouched charges: status 1 and pstatus 1, not linked to
                // an origin, with no linked row yet and an amount of at least p_dmlQnt. The second
                // branch takes charges that already have linked rows and adds the linked amounts.
                // A charge of 5 whose linked rows sum to -2 yields 3, and qualifies for a p_dmlQnt
                // of 3 or less.
                string strSQL = @"select a.pchargeid_chr, a.amount_dec
                                  from t_opr_bih_patientcharge a
                                 where not exists (select 'X'
                                          from t_opr_bih_patientcharge b
                                         where b.pchargeidorg_chr = a.pchargeid_chr
                                           and b.chargeitemid_chr = a.chargeitemid_chr
                                           and b.status_int = 1
                                           and b.pstatus_int = 1
                                           and b.chargeitemid_chr = ?
                                           and b.registerid_chr = ?
                                           and b.hjalririaid_chr = ?)
                                   and a.amount_dec >= ?
                                   and a.pchargeidorg_chr is null
                                   and a.status_int = 1
                                   and a.pstatus_int = 1
                                   and a.chargeitemid_chr = ?
                                   and a.registerid_chr = ?
                                   and a.hjalririaid_chr = ?

                                union all

                                select a.pchargeid_chr, (a.amount_dec + b.amount_dec) as amount_dec
                                  from t_opr_bih_patientcharge a,
                                       (select b.pchargeid_chr, sum(c.amount_dec) as amount_dec
                                          from t_opr_bih_patientcharge b, t_opr_bih_patientcharge c
                                         where b.pchargeid_chr = c.pchargeidorg_chr
                                           and b.status_int = 1
                                           and b.pstatus_int = 1
                                           and c.status_int = 1
                                           and c.pstatus_int = 1
                                           and b.chargeitemid_chr = ?
                                           and b.registerid_chr = ?
                                           and b.hjalririaid_chr = ?
                                           and c.hjalririaid_chr = ?
                                         group by b.pchargeid_chr) b
                                 where a.status_int = 1
                                   and a.pstatus_int = 1
                                   and (a.amount_dec +b.amount_dec)>=?
                                   and a.pchargeid_chr = b.pchargeid_chr
                                   and a.hjalririaid_chr = ?";
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // Thirteen slots in text order. Item, register and hjalririaid go to the NOT
                // EXISTS subquery, then the quantity, item, register and hjalririaid to the first
                // outer branch. Next come item, register and hjalririaid for b and for c in the
                // grouped subquery, the quantity again, and the final hjalririaid.
                objHRPSvc.CreateDatabaseParameter(13, out objParam);
                objParam[0].Value = p_strItemID;
                objParam[1].Value = p_strRegisterID;
                objParam[2].Value = p_strHjalririaID;
                objParam[3].Value = p_dmlQnt;
                objParam[4].Value = p_strItemID;
                objParam[5].Value = p_strRegisterID;
                objParam[6].Value = p_strHjalririaID;
                objParam[7].Value = p_strItemID;
                objParam[8].Value = p_strRegisterID;
                objParam[9].Value = p_strHjalririaID;
                objParam[10].Value = p_strHjalririaID;
                objParam[11].Value = p_dmlQnt;
                objParam[12].Value = p_strHjalririaID;
                DataTable dtbResult = new DataTable();
                // The query's status is not kept; only the row count drives the next step.
                objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParam);
                int i = dtbResult.Rows.Count;
                if (i > 0)
                {
                    // Row 0 is used. UNION ALL carries no ORDER BY here, so when several charges
                    // qualify, the database decides which comes first.
                    p_strPchargeidorg = dtbResult.Rows[0]["pchargeid_chr"].ToString();
                    strSQL = @"update t_opr_bih_patientcharge a set a.pchargeidorg_chr=? where a.pchargeid_chr=? and a.hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(3, out objParam);
                    objParam[0].Value = p_strPchargeidorg;
                    objParam[1].Value = p_strPchargeid;
                    objParam[2].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParam);
                }
                objHRPSvc.Dispose();
                objHRPSvc = null;
                #endregion
            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
            }
            return lngRes;
        }

        //获取科室名描述信息
        [AutoComplete]
        public long m_mthGetDepartmentByUserID(string strEmpID, string p_strHjalririaID, out DataTable p_dt)
        {
            // Returns departments either for one employee or, when strEmpID is blank, all
            // departments with inpatientoroutpatient_int 0 sorted by name. strEmpID is trimmed
            // before both the check and the binding, so a whitespace-only id takes the
            // all-departments path. A null strEmpID throws on Trim outside both try blocks.
            clsHRPTableService objHrpSvc = new clsHRPTableService();
            p_dt = new DataTable();
            long lRes = 0;
            string strSql = @" select   deptid_chr, deptname_vchr
    from t_bse_deptdesc
    where inpatientoroutpatient_int = 0 and hjalririaid_chr = ?
    order by deptname_vchr";
            if (strEmpID.Trim() != "")
            {
                // The employee path returns only current assignments, where end_dat is null. It
                // left-joins the department details, so an assignment whose department row is
                // missing still returns its deptid_chr. The join's hjalririaid placeholder sits in
                // the ON clause, which is why it is bound first, before the employee id and the
                // a-table value.
                strSql = @"select a.deptid_chr, b.modify_dat, b.deptname_vchr, b.category_int,
       b.inpatientoroutpatient_int, b.operatorid_chr, b.address_vchr,
       b.shortno_chr, b.pycode_chr, b.attributeid, b.parentid,
       b.createdate_dat, b.status_int, b.deactivate_dat, b.wbcode_chr
       from t_bse_deptemp a left join t_bse_deptdesc b on a.deptid_chr = b.deptid_chr and b.hjalririaid_chr = ?
       where a.end_dat is null and a.empid_chr = ? and a.hjalririaid_chr = ?";

                try
                {
                    IDataParameter[] objDbParamet = null;
                    objHrpSvc.CreateDatabaseParameter(3, out objDbParamet);
                    objDbParamet[0].Value = p_strHjalririaID;
                    objDbParamet[1].Value = strEmpID.Trim();
                    objDbParamet[2].Value = p_strHjalririaID;
                    lRes = objHrpSvc.lngGetDataTableWithParameters(strSql, out p_dt, objDbParamet);
                    objHrpSvc.Dispose();
                }
                catch (Exception exc)
                {
                    string strTest = exc.Message;
                    jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                    objLogTest.LogError(exc);
                }
            }
            else
            {
                try
                {
                    IDataParameter[] objDbParamet = null;
                    objHrpSvc.CreateDatabaseParameter(1, out objDbParamet);
                    objDbParamet[0].Value = p_strHjalririaID;
                    lRes = objHrpSvc.lngGetDataTableWithParameters(strSql, out p_dt, objDbParamet);
                    objHrpSvc.Dispose();
                }
                catch (Exception exc)
                {
                    string strTest = exc.Message;
                    jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                    objLogTest.LogError(exc);
                }

            }
            objHrpSvc.Dispose();
            objHrpSvc = null;
            return lRes;
        }

        /// <summary>
        /// 微型计算机就诊卡门诊发票:取得未上传医保交易结算的病人清单
        /// </summary>
        [AutoComplete]
        public long m_lngGetNoChargePatient(string p_strStartDate, string p_strEndDate, List<string> p_lstPayTypeArr, Dictionary<string, string> p_dnyParm, string p_strHjalririaID, out List<clsBihPatient_VO> p_lstBihPatientArr)
        {
            // Lists active registrations of the given pay types that have no
            // t_opr_bih_insurechargeinfo row dated inside the range, as clsBihPatient_VO objects.
            // It returns 1 with a list when rows exist, and 0 with a null list when none do. On an
            // exception the list stays null and the status keeps its last value, starting from -1.
            long lRes = -1;
            p_lstBihPatientArr = null;
            string strPayType = "";
            // Adds one ? per pay type, then trims the final comma. An empty list makes
            // Substring(0, -1) throw outside the try block, so that exception reaches the caller.
            int inty = p_lstPayTypeArr.Count;
            for (int i = 0; i < inty; i++)
            {
                strPayType = strPayType + "?,";
            }
            strPayType = strPayType.Substring(0, strPayType.Length - 1);
            string strSqlGetNoChargePatient = @"select a.registerid_chr,
                                       a.inpatientid_chr,
                                       a.inpatient_dat,
                                       a.deptid_chr,
                                       a.aloneentitycode_vchr,
                                       b.idcard_chr,
                                       b.lastname_vchr,
                                       b.sex_chr,
                                       b.birth_dat,
                                       d.deptname_vchr
                                  from t_opr_bih_register a
                                 inner join t_opr_bih_registerdetail b on a.registerid_chr =
                                                                          b.registerid_chr and b.hjalririaid_chr= ? 
                                  left outer join t_opr_bih_leave c on a.registerid_chr = c.registerid_chr
                                                                   and c.status_int = 1 and c.hjalririaid_chr= ? 
                                  left outer join t_bse_deptdesc d on a.deptid_chr = d.deptid_chr and d.hjalririaid_chr= ? 
                                 where a.pstatus_int <> 3
                                   and a.status_int = 1
                                   and a.paytypeid_chr in (" + strPayType + @") and a.hjalririaid_chr= ? 
                                   and not exists (select 'X'
                                          from t_opr_bih_insurechargeinfo e
                                         where e.insuredate_dat between ? and ?
                                           and a.registerid_chr = e.registerid_chr and e.hjalririaid_chr= ?)";

            //查询未上报数据
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParm = null;
                int intPayTypeCount = p_lstPayTypeArr.Count;
                // Seven fixed slots plus one per pay type, in text order: hjalririaid for b, c and
                // d in the join clauses, then the pay types, hjalririaid for a, the two dates, and
                // hjalririaid for e. With two pay types there are nine slots, with the pay types
                // at 3 and 4 and the dates at 6 and 7.
                objHRPSvc.CreateDatabaseParameter(7 + intPayTypeCount, out objParm);
                objParm[0].Value = p_strHjalririaID;
                objParm[1].Value = p_strHjalririaID;
                objParm[2].Value = p_strHjalririaID;
                for (int j = 0; j < intPayTypeCount; j++)
                {
                    objParm[3 + j].Value = p_lstPayTypeArr[j];
                }
                objParm[3 + intPayTypeCount].Value = p_strHjalririaID;
                // Dates are parsed with Convert.ToDateTime under the current culture. An
                // unparsable string throws inside the try block, is logged, and leaves lRes at -1.
                // BETWEEN includes both ends of the range.
                objParm[4 + intPayTypeCount].Value = Convert.ToDateTime(p_strStartDate);
                objParm[5 + intPayTypeCount].Value = Convert.ToDateTime(p_strEndDate);

                objParm[6 + intPayTypeCount].Value = p_strHjalririaID;
                DataTable dtExecuteTime = new DataTable();

                lRes = objHRPSvc.lngGetDataTableWithParameters(strSqlGetNoChargePatient, out dtExecuteTime, objParm);
                objHRPSvc.Dispose();
                objHRPSvc = null;

                clsBihPatient_VO objPatient = null;
                DataRow drRow = null;

                //创建返回值
                p_lstBihPatientArr = null;
                inty = dtExecuteTime.Rows.Count;

                if (inty > 0)
                {
                    p_lstBihPatientArr = new List<clsBihPatient_VO>();
                    for (int i = 0; i < inty; i++)
                    {
                        objPatient = new clsBihPatient_VO();

                        drRow = dtExecuteTime.Rows[i];


                        objPatient.RegisterID = drRow["registerid_chr"].ToString();
                        objPatient.Zyh = drRow["inpatientid_chr"].ToString();
                        // The admission date is reduced to its short date string in the current
                        // culture.
                        objPatient.InHjalririaDate = Convert.ToDateTime(drRow["inpatient_dat"].ToString()).ToShortDateString();
                        objPatient.m_strCurrentDeptID = drRow["deptid_chr"].ToString();
                        objPatient.m_strCurrentDeptName = drRow["deptname_vchr"].ToString();
                        objPatient.m_strAloneEntityCode = drRow["aloneentitycode_vchr"].ToString();
                        objPatient.IdCard = drRow["idcard_chr"].ToString();
                        objPatient.Sex = drRow["sex_chr"].ToString();
                        // Age receives the raw birth date text, not a computed age.
                        objPatient.Age = drRow["birth_dat"].ToString();

                        //病人姓名
                        objPatient.Name = drRow["lastname_vchr"].ToString();
                        // An empty alone-entity code is replaced by "001", so each returned
                        // patient carries a code.
                        if (objPatient.m_strAloneEntityCode == "")
                            objPatient.m_strAloneEntityCode = "001";

                        p_lstBihPatientArr.Add(objPatient);
                    }

                    lRes = 1;
                }
                else
                {
                    lRes = 0;
                }

            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);

            }

            return lRes;
        }


        /// <summary>
        /// 获取病人身份证信息和名字
        /// </summary>
        /// <param name="p_blnIsZy"></param>
        /// <param name="p_strId"></param>
        /// <param name="p_strIdCardNo"></param>
        /// <param name="p_strPatientName"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetJalmeDorPatientInfo(bool p_blnIsZy, string p_strId, string p_strHjalririaID, out string p_strIdCardNo, out string p_strPatientName)
        {
            // Returns the trimmed ID card number and name for a register id or a patient id. When
            // p_blnIsZy is true it reads t_opr_bih_registerdetail; when false it reads
            // t_bse_patient. Both outputs start empty and stay empty when no row matches, and an
            // exception sets the status to -1.
            long lngRes = -1;
            p_strIdCardNo = "";
            p_strPatientName = "";
            string strSql = "";
            clsHRPTableService objHrpSVc = null;
            try
            {
                objHrpSVc = new clsHRPTableService();
                if (p_blnIsZy)
                {
                    strSql = "select t.idcard_chr, t.name_vchr from t_opr_bih_registerdetail t where t.registerid_chr = ? and t.hjalririaid_chr= ?";
                    IDataParameter[] objParam = null;
                    objHrpSVc.CreateDatabaseParameter(2, out objParam);
                    objParam[0].Value = p_strId;
                    objParam[1].Value = p_strHjalririaID;
                    DataTable dtbResult = null;
                    lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out dtbResult, objParam);
                    if (dtbResult != null && dtbResult.Rows.Count > 0)
                    {
                        DataRow drTmp = dtbResult.Rows[0];
                        p_strIdCardNo = drTmp["idcard_chr"].ToString().Trim();
                        p_strPatientName = drTmp["name_vchr"].ToString().Trim();
                    }
                }
                else
                {
                    strSql = "select t.idcard_chr, t.name_vchr from t_bse_patient t where t.patientid_chr = ? and t.hjalririaid_chr= ?";
                    IDataParameter[] objParam = null;
                    objHrpSVc.CreateDatabaseParameter(2, out objParam);
                    objParam[0].Value = p_strId;
                    objParam[1].Value = p_strHjalririaID;
                    DataTable dtbResult = null;
                    lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out dtbResult, objParam);
                    if (dtbResult != null && dtbResult.Rows.Count > 0)
                    {
                        DataRow drTmp = dtbResult.Rows[0];
                        p_strIdCardNo = drTmp["idcard_chr"].ToString().Trim();
                        p_strPatientName = drTmp["name_vchr"].ToString().Trim();
                    }

                }

            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
                lngRes = -1;
            }
            finally
            {
                // The null check covers a failure in the service constructor, before objHrpSVc is
                // assigned.
                if (objHrpSVc != null)
                {
                    objHrpSVc.Dispose();
                    objHrpSVc = null;
                }
            }
            return lngRes;
        }

        ///// <summary>
        ///// 获取处方数据
        ///// </summary>
        [AutoComplete]
        public long m_lngGetRecipeInfo(string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtbRecipe, out DataTable p_dtbICD)
        {
            // Loads one outpatient recipe with its department, doctor, pay type and case-history
            // diagnosis, then the ICD10 rows of that case history. The second query's status
            // replaces the first. When the second query does not run, p_dtbICD stays an empty
            // table.
            long lngRes = 0;
            p_dtbRecipe = new DataTable();
            p_dtbICD = new DataTable();
            clsHRPTableService objHrpSVc = null;
            string strSql = @"select   a.casehisid_chr,a.outpatrecipeid_chr, a.registerid_chr, a.createdate_dat, a.diagdr_chr, a.diagdept_chr,
                                       a.pstauts_int, a.recipeflag_int, a.paytypeid_chr, a.type_int,
                                       b.deptname_vchr, c.lastname_vchr, c.technicalrank_chr, c.empno_chr, d.paytypename_vchr,
                                       d.internalflag_int, d.chargepercent_dec, d.paylimit_mny, f.diag_vchr, a.recipeorgdate_dat 
                                  from t_opr_outpatientrecipe a,
                                       t_bse_deptdesc b,
                                       t_bse_employee c,
                                       t_bse_patientpaytype d,
                                       (select casehisid_chr, diag_vchr
                                          from t_opr_outpatientcasehis
                                         where status_int = 1 and hjalririaid_chr= ?) f
                                 where a.diagdr_chr = c.empid_chr(+)
                                   and a.diagdept_chr = b.deptid_chr(+)
                                   and a.paytypeid_chr = d.paytypeid_chr(+)
                                   and a.casehisid_chr = f.casehisid_chr(+)
                                   and a.outpatrecipeid_chr = ? 
                                   and a.hjalririaid_chr= ?
                                   and b.hjalririaid_chr= ?
                                   and c.hjalririaid_chr= ?
                                   and d.hjalririaid_chr= ?";
            string strSql_1 = @"select casehisid_chr,icdcode_vchr,icdname_vchr from t_opr_opch_icd10 where casehisid_chr = ? and hjalririaid_chr= ?";

            try
            {
                objHrpSVc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // The case-history subquery's hjalririaid comes first because it appears in the
                // FROM clause, ahead of the WHERE. Then come the recipe id and hjalririaid for a,
                // b, c and d.
                objHrpSVc.CreateDatabaseParameter(6, out objParam);
                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = p_strRecipeID;
                objParam[2].Value = p_strHjalririaID;
                objParam[3].Value = p_strHjalririaID;
                objParam[4].Value = p_strHjalririaID;
                objParam[5].Value = p_strHjalririaID;
                lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out p_dtbRecipe, objParam);
                // Only a positive status with at least one row leads to the ICD query. The first
                // recipe row supplies the case-history id, and an empty id skips the query.
                if (lngRes > 0 && p_dtbRecipe.Rows.Count > 0)
                {
                    string strCaseid = p_dtbRecipe.Rows[0]["casehisid_chr"].ToString();
                    if (!string.IsNullOrEmpty(strCaseid))
                    {
                        IDataParameter[] objParam_1 = null;
                        objHrpSVc.CreateDatabaseParameter(2, out objParam_1);
                        objParam_1[0].Value = strCaseid;
                        objParam_1[1].Value = p_strHjalririaID;
                        lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql_1, out p_dtbICD, objParam_1);
                    }

                }
                objHrpSVc.Dispose();
            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);

            }
            finally
            {
                objHrpSVc.Dispose();
                objHrpSVc = null;
            }
            return lngRes;
        }

        ///// <summary>
        ///// 获取业务类型信息
        ///// </summary>
        ///// <param name="p_strHjalririaID"></param>
        ///// <param name="p_dtbBizType"></param>
        ///// <returns></returns>
        [AutoComplete]
        public long m_lngGetPJ3MZBizTypeInfo(string p_strHjalririaID, out DataTable p_dtbBizType)
        {
            // Returns the PJ3 business types flagged isuse_int 1, with hjalririaid as the only
            // parameter.
            long lngRes = 0;
            p_dtbBizType = new DataTable();
            clsHRPTableService objHrpSVc = null;
            string strSql = @"select  a.biztypecode_vchr,
                                        a.biztypename_vchr,
                                        a.isuse_int
                                  from t_opr_bih_gzpj3mzbiztype a
                                 where a.isuse_int = 1 and a.hjalririaid_chr=?";
            try
            {
                objHrpSVc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHrpSVc.CreateDatabaseParameter(1, out objParam);

                objParam[0].Value = p_strHjalririaID;
                lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out p_dtbBizType, objParam);
                objHrpSVc.Dispose();

            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
            }
            finally
            {
                objHrpSVc.Dispose();
                objHrpSVc = null;
            }
            return lngRes;
        }

        ///// <summary>
        ///// 获取治疗类别信息
        ///// </summary>
        ///// <param name="p_strBizTypeCode"></param>
        ///// <param name="p_dtbTreatmentType"></param>
        ///// <returns></returns>
        [AutoComplete]
        public long m_lngGetPJ3MZTreatmentTypeInfo(string p_strBizTypeCode, string p_strHjalririaID, out DataTable p_dtbTreatmentType)
        {
            // Returns usable treatment types, optionally narrowed to one business type code. The
            // extra condition and its parameter are added under the same IsNullOrEmpty test, so
            // the placeholder count and the array size agree: hjalririaid first, then the code.
            long lngRes = 0;
            p_dtbTreatmentType = new DataTable();
            clsHRPTableService objHrpSVc = null;
            string strSql = @"select  a.biztypecode_vchr,
                                        a.typecode_vchr,
                                        a.typename_vchr,
                                        a.isuse_int
                                  from t_opr_bih_gzpj3mztretype a
                                 where a.isuse_int = 1 and a.hjalririaid_chr=?";
            // The optional condition is appended to the text here; the matching parameter is added
            // under the same test inside the try block.
            if (!string.IsNullOrEmpty(p_strBizTypeCode))
            {
                strSql = strSql + " and a.biztypecode_vchr = ?";
            }
            try
            {
                objHrpSVc = new clsHRPTableService();
                if (!string.IsNullOrEmpty(p_strBizTypeCode))
                {
                    IDataParameter[] objParam = null;
                    objHrpSVc.CreateDatabaseParameter(2, out objParam);
                    objParam[0].Value = p_strHjalririaID;
                    objParam[1].Value = p_strBizTypeCode;
                    lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out p_dtbTreatmentType, objParam);
                }
                else
                {
                    IDataParameter[] objParam = null;
                    objHrpSVc.CreateDatabaseParameter(1, out objParam);
                    objParam[0].Value = p_strHjalririaID;
                    lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out p_dtbTreatmentType, objParam);
                }
                objHrpSVc.Dispose();

            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);

            }
            finally
            {
                objHrpSVc.Dispose();
                objHrpSVc = null;
            }
            return lngRes;
        }

        ///// <summary>
        ///// 获取处方收费记录
        ///// </summary>
        ///// <param name="p_strRecipeID"></param>
        ///// <param name="p_dtbCharge"></param>
        ///// <returns></returns>
        [AutoComplete]
        public long m_lngGetPJ3MZChargeInfo(string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtbCharge)
        {
            // Returns the charge records of one recipe. decode turns optype_chr into a charge or
            // refund label and biztype_chr into a business-type label, each with a fallback label
            // for any other code.
            long lngRes = 0;
            p_dtbCharge = new DataTable();

            clsHRPTableService objHrpSVc = null;
            string strSql = @"select  a.chargeid_seq,
                                        a.recipeid_chr,
                                        a.serialno_chr,
                                        a.biztype_chr,
                                        a.optype_chr,
                                        a.opuserno_chr,
                                        a.opusername_chr,
                                        a.opdate_dat,
                                        a.patientname_chr,
                                        a.patientidcard_chr,
                                        a.patientindiid_chr,
                                        a.patienticno_chr,
                                        a.allamount_mny,
                                        a.acctamount_mny,
                                        a.cashamount_mny,a.treatmenttype_chr,
                                        decode(a.optype_chr,1,'收费',2,'退费','未知') as optypename_chr,
                                        decode(a.biztype_chr,'11','普通门诊','61','公医门诊','51','生育门诊','13','门诊慢性病','41','工伤门诊','未知') as biztypename_chr
                                  from t_opr_bih_gzpj3mzchargeinfo a
                                 where a.recipeid_chr = ? and a.hjalririaid_chr=?";
            try
            {
                objHrpSVc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHrpSVc.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_strRecipeID;
                objParam[1].Value = p_strHjalririaID;
                lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out p_dtbCharge, objParam);
                objHrpSVc.Dispose();

            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
            }
            finally
            {
                objHrpSVc.Dispose();
                objHrpSVc = null;
            }
            return lngRes;
        }

        ///// <summary>
        ///// 获取交易流水业务类型
        ///// </summary>
        ///// <param name="p_strSerialNo"></param>
        ///// <param name="p_strBizType"></param>
        ///// <returns></returns>
        [AutoComplete]
        public long m_lngGetPJ3MZBizTypeBySerialNo(string p_strSerialNo, string p_strHjalririaID, out string p_strBizType)
        {
            // Returns the biztype_chr of the first record with this serial number, or an empty
            // string when none matches.
            long lngRes = 0;
            p_strBizType = "";
            clsHRPTableService objHrpSVc = null;
            string strSql = @"select  a.biztype_chr
                                  from t_opr_bih_gzpj3mzchargeinfo a
                                 where a.serialno_chr = ? and a.hjalririaid_chr=?";
            try
            {
                objHrpSVc = new clsHRPTableService();
                IDataParameter[] objParam = null;

                objHrpSVc.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_strSerialNo;
                objParam[1].Value = p_strHjalririaID;
                DataTable dtbResult = null;
                lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out dtbResult, objParam);
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_strBizType = dtbResult.Rows[0]["biztype_chr"].ToString();
                }
                objHrpSVc.Dispose();
            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);

            }
            finally
            {
                objHrpSVc.Dispose();
                objHrpSVc = null;
            }
            return lngRes;

        }

        ///// <summary>
        ///// 获取处方id
        ///// </summary>
        ///// <param name="p_strSerialNo"></param>
        ///// <param name="p_strRecipeID"></param>
        ///// <returns></returns>
        [AutoComplete]
        public long m_lngGetPJ3MZRecipeIDBySerialNo(string p_strSerialNo, string p_strHjalririaID, out string p_strRecipeID)
        {
            // Same lookup as the previous method, returning recipeid_chr instead of the business
            // type.
            long lngRes = 0;
            p_strRecipeID = "";
            clsHRPTableService objHrpSVc = null;
            string strSql = @"select  a.recipeid_chr
                                  from t_opr_bih_gzpj3mzchargeinfo a
                                 where a.serialno_chr = ? and a.hjalririaid_chr=?";
            try
            {
                objHrpSVc = new clsHRPTableService();
                IDataParameter[] objParam = null;

                objHrpSVc.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_strSerialNo;
                objParam[1].Value = p_strHjalririaID;
                DataTable dtbResult = null;
                lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out dtbResult, objParam);
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_strRecipeID = dtbResult.Rows[0]["recipeid_chr"].ToString();
                }
                objHrpSVc.Dispose();

            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);

            }
            finally
            {
                objHrpSVc.Dispose();
                objHrpSVc = null;
            }
            return lngRes;

        }

        ///// <summary>
        ///// 查询流水
        ///// </summary>
        ///// <param name="p_objChargeVo"></param>
        ///// <param name="p_datOPDate1"></param>
        ///// <param name="p_datOPDate2"></param>
        ///// <param name="p_dtbCharge"></param>
        ///// <returns></returns>
        [AutoComplete]
        public long m_lngGetPJ3MZChargeInfo(clsGZPJ3MZCharge_VO p_objChargeVo, DateTime p_datOPDate1, DateTime p_datOPDate2, string p_strHjalririaID, out DataTable p_dtbCharge)
        {
            // Searches charge records in an operation-date range, with optional filters taken from
            // the VO's non-empty fields. Each filter appends its condition to strWhere and its
            // value to lstWhereParam in one step, keeping text and values in the same order. A
            // null p_objChargeVo throws at the first field access, outside the try block.
            long lngRes = 0;
            p_dtbCharge = new DataTable();
            string strWhere = " and (a.opdate_dat between ? and ? )";
            List<object> lstWhereParam = new List<object>();
            if (!string.IsNullOrEmpty(p_objChargeVo.m_strRecipeID))
            {
                strWhere = strWhere + " and a.recipeid_chr = ? ";
                lstWhereParam.Add(p_objChargeVo.m_strRecipeID);
            }
            if (!string.IsNullOrEmpty(p_objChargeVo.m_strSerialNo))
            {
                strWhere = strWhere + " and a.serialno_chr = ? ";
                lstWhereParam.Add(p_objChargeVo.m_strSerialNo);
            }
            if (!string.IsNullOrEmpty(p_objChargeVo.m_strOPUserNo))
            {
                strWhere = strWhere + " and a.opuserno_chr = ? ";
                lstWhereParam.Add(p_objChargeVo.m_strOPUserNo);
            }
            if (!string.IsNullOrEmpty(p_objChargeVo.m_strOPUserName))
            {
                strWhere = strWhere + " and a.opusername_chr like ? ";
                // Name filters match anywhere in the text by wrapping the value in %. The value is
                // still bound as a parameter, not spliced into the SQL.
                lstWhereParam.Add("%" + p_objChargeVo.m_strOPUserName + "%");
            }
            if (!string.IsNullOrEmpty(p_objChargeVo.m_strPatientName))
            {
                strWhere = strWhere + " and a.patientname_chr like ? ";
                lstWhereParam.Add("%" + p_objChargeVo.m_strPatientName + "%");
            }
            if (!string.IsNullOrEmpty(p_objChargeVo.m_strPatientIDCard))
            {
                strWhere = strWhere + " and a.patientidcard_chr = ? ";
                lstWhereParam.Add(p_objChargeVo.m_strPatientIDCard);
            }
            if (!string.IsNullOrEmpty(p_objChargeVo.m_strPatientIndiID))
            {
                strWhere = strWhere + " and a.patientindiid_chr = ? ";
                lstWhereParam.Add(p_objChargeVo.m_strPatientIndiID);
            }
            clsHRPTableService objHrpSVc = null;
            string strSql = @"select  a.chargeid_seq,
                                        a.recipeid_chr,
                                        a.serialno_chr,
                                        a.biztype_chr,
                                        a.treatmenttype_chr,
                                        a.optype_chr,
                                        a.opuserno_chr,
                                        a.opusername_chr,
                                        a.opdate_dat,
                                        a.patientname_chr,
                                        a.patientidcard_chr,
                                        a.patientindiid_chr,
                                        a.patienticno_chr,
                                        a.allamount_mny,
                                        a.acctamount_mny,
                                        a.cashamount_mny,a.treatmenttype_chr,
                                        decode(a.optype_chr,1,'收费',2,'退费','未知') as optypename_chr,
                                        b.biztypename_vchr,
                                        c.typename_vchr as treatmenttypename_chr,
                                        a.icdcode_chr,
                                        a.icdname_chr
                                  from t_opr_bih_gzpj3mzchargeinfo a ,
                                        t_opr_bih_gzpj3mzbiztype b,
                                        t_opr_bih_gzpj3mzTretype c
                                        where a.biztype_chr=b.biztypecode_vchr(+)
                                        and a.treatmenttype_chr=c.typecode_vchr(+)
                                        and a.hjalririaid_chr=?
                                        and b.hjalririaid_chr=?
                                        and c.hjalririaid_chr=?" + strWhere;
            try
            {
                objHrpSVc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // strWhere is appended after the three hjalririaid placeholders. The slots are
                // hjalririaid three times, the two dates, then the optional values. With a recipe
                // id and a patient name set there are seven slots, ending with the id and
                // "%name%".
                objHrpSVc.CreateDatabaseParameter(5 + lstWhereParam.Count, out objParam);
                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = p_strHjalririaID;
                objParam[2].Value = p_strHjalririaID;
                objParam[3].Value = p_datOPDate1;
                objParam[4].Value = p_datOPDate2;
                for (int i = 0; i < lstWhereParam.Count; i++)
                {
                    objParam[5 + i].Value = lstWhereParam[i];
                }
                lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out p_dtbCharge, objParam);
                objHrpSVc.Dispose();

            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
                lngRes = -1;
            }
            finally
            {
                objHrpSVc.Dispose();
                objHrpSVc = null;
            }
            return lngRes;
        }


        ///// <summary>
        ///// 获取门诊项目明细
        ///// </summary>
        ///// <param name="p_strChargeid"></param>
        ///// <param name="p_dtbChargeItem"></param>
        ///// <returns></returns>
        [AutoComplete]
        public long m_lngGetPJ3MZChargeItem(string p_strChargeid, string p_strHjalririaID, out DataTable p_dtbChargeItem)
        {
            long lngRes = 0;
            p_dtbChargeItem = new DataTable();
            clsHRPTableService objHrpSVc = null;
            // Returns the item lines of one charge record, including the original quantity and
            // total columns.
            string strSql = @"select  ChargeID_seq,
                                                ItemCode_chr,
                                                ItemName_chr,
                                                Standard_chr,
                                                Model_chr,
                                                Price_mny,
                                                Qty_num,
                                                Total_mny,
                                                Old_Qty_num,
                                                Old_Total_mny
                                  from t_opr_bih_gzpj3mzchargeItem  
                                  where ChargeID_seq = ? and hjalririaid_chr=?";
            try
            {
                objHrpSVc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHrpSVc.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_strChargeid;
                objParam[1].Value = p_strHjalririaID;
                lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out p_dtbChargeItem, objParam);
                objHrpSVc.Dispose();

            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
                lngRes = -1;
            }
            finally
            {
                objHrpSVc.Dispose();
                objHrpSVc = null;
            }
            return lngRes;
        }
        ///// <summary>
        ///// 获取ICD信息
        ///// </summary>
        ///// <param name="p_strICDCode"></param>
        ///// <param name="p_dtbICDInfo"></param>
        ///// <returns></returns>
        [AutoComplete]
        public long m_lngGetPJ3ICDInfo(string p_strICDCode, string p_strHjalririaID, out DataTable p_dtbICDInfo)
        {
            long lngRes = 0;
            p_dtbICDInfo = new DataTable();

            clsHRPTableService objHrpSVc = null;
            // Returns all PJ3 ICD entries, or only the one matching p_strICDCode, with columns
            // aliased to code, name, jx, wb and py. The optional filter and the two-slot array are
            // chosen by the same IsNullOrEmpty test, hjalririaid first.
            string strSql = @"select  icdcode_chr as code,
                                      icdname_vchr as name,
                                      jxcode_chr as jx,
                                      wbcode_chr as wb,
                                      pycode_chr as py
                                  from t_opr_bih_gzpj3icd where hjalririaid_chr=?";
            if (!string.IsNullOrEmpty(p_strICDCode))
            {
                strSql = strSql + " and icdcode_chr = ?";
            }

            try
            {
                objHrpSVc = new clsHRPTableService();
                if (!string.IsNullOrEmpty(p_strICDCode))
                {
                    IDataParameter[] objParam = null;
                    objHrpSVc.CreateDatabaseParameter(2, out objParam);
                    objParam[0].Value = p_strHjalririaID;
                    objParam[1].Value = p_strICDCode;
                    lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out p_dtbICDInfo, objParam);
                }
                else
                {
                    IDataParameter[] objParam = null;
                    objHrpSVc.CreateDatabaseParameter(1, out objParam);
                    objParam[0].Value = p_strHjalririaID;
                    lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out p_dtbICDInfo, objParam);
                }
                objHrpSVc.Dispose();

            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
            }
            finally
            {
                objHrpSVc.Dispose();
                objHrpSVc = null;
            }

            return lngRes;
        }

        ///// <summary>
        ///// 铁路ICD信息边界
        ///// </summary>
        ///// <param name="p_strICDCode"></param>
        ///// <param name="p_dtbICDInfo"></param>
        ///// <returns></returns>
        [AutoComplete]
        public long m_lngGetGZRailwayICDInfo(string p_strICDCode, string p_strHjalririaID, out DataTable p_dtbICDInfo)
        {
            long lngRes = 0;
            p_dtbICDInfo = new DataTable();

            clsHRPTableService objHrpSVc = null;
            // Same shape as the previous method, over t_opr_bih_gzrailwayicd, returning the same
            // aliased columns.
            string strSql = @"select  icdcode_chr as code,
                                      icdname_vchr as name,
                                      jxcode_chr as jx,
                                      wbcode_chr as wb,
                                      pycode_chr as py
                                  from t_opr_bih_gzrailwayicd where hjalririaid_chr=?";
            if (!string.IsNullOrEmpty(p_strICDCode))
            {
                strSql = strSql + " and icdcode_chr = ?";
            }

            try
            {
                objHrpSVc = new clsHRPTableService();
                if (!string.IsNullOrEmpty(p_strICDCode))
                {
                    IDataParameter[] objParam = null;
                    objHrpSVc.CreateDatabaseParameter(2, out objParam);
                    objParam[0].Value = p_strHjalririaID;
                    objParam[1].Value = p_strICDCode;
                    lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out p_dtbICDInfo, objParam);
                }
                else
                {
                    IDataParameter[] objParam = null;
                    objHrpSVc.CreateDatabaseParameter(1, out objParam);
                    objParam[0].Value = p_strHjalririaID;
                    lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out p_dtbICDInfo, objParam);
                }
                objHrpSVc.Dispose();

            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
            }
            finally
            {
                objHrpSVc.Dispose();
                objHrpSVc = null;
            }

            return lngRes;
        }

        ///// <summary>
        ///// 铁路业务类型
        ///// </summary>
        ///// <param name="p_dtbBizType"></param>
        ///// <param name="p_intFlag"></param>
        ///// <returns></returns>
        [AutoComplete]
        public long m_lngGetGZRailwayBizType(out DataTable p_dtbBizType, int p_intFlag, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbBizType = new DataTable();
            clsHRPTableService objHrpSVc = null;
            // Returns usable business types for one flag value. They are sorted in memory by
            // sort_int through a DataView, and ToTable builds a new table in that order, which is
            // what the caller gets.
            string strSql = @"select  a.biztypecode_vchr,a.treatypecode_vchr,a.typename_vchr,sort_int
                                  from t_opr_bih_gzrailwaybiztype a
                                 where a.isuse_int = 1 and flag_int = ? and a.hjalririaid_chr=?";

            try
            {
                objHrpSVc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHrpSVc.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_intFlag;
                objParam[1].Value = p_strHjalririaID;
                DataTable dtRes = null;
                lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out dtRes, objParam);
                DataView dtvRes = dtRes.DefaultView;
                dtvRes.Sort = "sort_int";
                p_dtbBizType = dtvRes.ToTable();
                objHrpSVc.Dispose();

            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
            }
            finally
            {
                objHrpSVc.Dispose();
                objHrpSVc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the code and name mappings held in t_opr_bih_gzrailwaychargetype for one flag
        /// value, binding the flag, then hjalririaid.
        /// </summary>
        public long m_lngGetGZRailwayChargeTypeInfo(int p_intFlag, string p_strHjalririaID, out DataTable p_dtbChargeType)
        {
            long lngRes = 0;
            p_dtbChargeType = new DataTable();

            clsHRPTableService objHrpSVc = null;
            string strSql = @"select t.histypecode,t.histypename,t.centertyecode,t.centertyename from t_opr_bih_gzrailwaychargetype t 
                                where flag_int = ? and t.hjalririaid_chr=?";
            try
            {
                objHrpSVc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHrpSVc.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_intFlag;
                objParam[1].Value = p_strHjalririaID;
                lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out p_dtbChargeType, objParam);
                objHrpSVc.Dispose();

            }
            catch (Exception exc)
            {
                string strTest = exc.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
            }
            finally
            {
                objHrpSVc.Dispose();
                objHrpSVc = null;
            }

            return lngRes;
        }

        ///// <summary>
        ///// 铁路门诊医保收费流水
        ///// </summary>
        ///// <param name="p_strRecipeID"></param>
        ///// <param name="p_dtbCharge"></param>
        ///// <returns></returns>
        [AutoComplete]
        public long m_lngGetRailwayMZChargeInfo(string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtbCharge)
        {
            // Returns the outpatient charge rows of one recipe from t_opr_bih_gzrailwaymzcharge.
            // status_int is fixed to 1 through a bound parameter rather than in the SQL text.
            long lngRes = 0;
            p_dtbCharge = new DataTable();
            string strSql = @"select 
                             t.serialno_vchr, t.recipeid_vchr, t.ybtypename_vchr, t.status_int, t.acctsum_mny,
                             t.subsum_mny, t.accountpay_mny, t.icno_vchr, t.createemp_chr, t.createdate_dat,
                             t.deactivator_chr, t.deactivate_dat 
                            from t_opr_bih_gzrailwaymzcharge t 
                            where recipeid_vchr = ? and status_int = ? and t.hjalririaid_chr=?";
            clsHRPTableService objHrpSvc = null;
            try
            {
                objHrpSvc = new clsHRPTableService();
                IDataParameter[] objParm = null;
                objHrpSvc.CreateDatabaseParameter(3, out objParm);
                int inyIndex = 0;
                // Post-increment fills slots 0, 1 and 2 in placeholder order: recipe id, the
                // status value 1, then hjalririaid.
                objParm[inyIndex++].Value = p_strRecipeID;
                objParm[inyIndex++].Value = 1;
                objParm[inyIndex++].Value = p_strHjalririaID;

                lngRes = objHrpSvc.lngGetDataTableWithParameters(strSql, out p_dtbCharge, objParm);
            }
            catch (Exception exc)
            {
                jalmeDor.Pub.Utility.clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(exc);
            }
            finally
            {
                if (objHrpSvc != null)
                {
                    objHrpSvc.Dispose();
                    objHrpSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 无参数的配置获取
        /// </summary>
        /// <param name="p_strType"></param>
        /// <param name="p_strCode"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public string m_strGetSystemConfig(string p_strType, string p_strCode,string p_strHjalririaID)
        {
            // Reads one value from t_sys_config by type and code among rows with status_int 1, and
            // returns it trimmed. It returns an empty string when no row matches or the query
            // throws, so a missing key and a stored empty value look the same to the caller. The
            // query status is not used.
            string strValue = string.Empty;
            clsHRPTableService objHrpSVc = null;
            string strSql = @"select t.value_vchr
                              from jalmedor.t_sys_config t
                             where t.type_vchr = ?
                               and t.code_vchr = ?
                               and t.status_int = 1
                               and t.hjalririaid_chr = ?";
            try
            {
                objHrpSVc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHrpSVc.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = p_strType;
                objParam[1].Value = p_strCode;
                objParam[2].Value = p_strHjalririaID;
                DataTable dtRes = null;
                objHrpSVc.lngGetDataTableWithParameters(strSql, out dtRes, objParam);
                DataView dtvRes = dtRes.DefaultView;
                if (dtRes.Rows.Count > 0)
                {
                    strValue = dtRes.Rows[0]["value_vchr"].ToString().Trim();

                }


            }
            catch (Exception e)
            {
                clsLogText objLogTest = new clsLogText();
                // The full exception text, stack trace included, is logged.
                objLogTest.LogError(e.ToString());
            }
            finally
            {
                objHrpSVc.Dispose();
                objHrpSVc = null; 
            }
            return strValue;
        }

        /// <summary>
        /// 无参数的配置获取返回hashtable
        /// </summary>
        /// <param name="p_strTypes"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_htConfig"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetSystemConfigForHashTable(string p_strTypes, string p_strHjalririaID, out Hashtable p_htConfig)
        {
            // Loads every active config row whose type is in the comma-separated p_strTypes. Each
            // value is keyed as TYPE-code, with both parts trimmed.
            long lngRes = 0;
            p_htConfig = new Hashtable();

            System.Text.StringBuilder strTypes = new System.Text.StringBuilder();
            // "A,B,C" splits into three types, giving "?,?,?" and four slots, with the types first
            // and hjalririaid last. Types are not trimmed before binding, so "A, B" binds " B". An
            // empty string splits into one empty type.
            string[] arrTypes = p_strTypes.Split(',');
            strTypes.Append("?");
            for (int i = 1; i < arrTypes.Length; i++)
            {
                strTypes.Append(",?");
            }

            clsHRPTableService objHrpSVc = null;
            string strSql = @"select TYPE_VCHR,code_vchr,value_vchr
                              from jalmedor.t_sys_config where TYPE_VCHR in (" + strTypes.ToString() + @") and status_int = 1
                               and hjalririaid_chr = ?";
            try
            {
                objHrpSVc = new clsHRPTableService();
                DataTable dtRes = new DataTable();
                IDataParameter[] objParam = null;
                objHrpSVc.CreateDatabaseParameter(arrTypes.Length + 1, out objParam);
                for (int i = 0; i < arrTypes.Length; i++)
                {
                    objParam[i].Value = arrTypes[i];
                }
                objParam[arrTypes.Length].Value = p_strHjalririaID;
                lngRes = objHrpSVc.lngGetDataTableWithParameters(strSql, out dtRes, objParam);
                foreach (DataRow dr in dtRes.Rows)
                {
                    // Hashtable.Add throws on a repeated key. The catch then logs it, and the
                    // table keeps the entries added before the duplicate row.
                    p_htConfig.Add(dr["TYPE_VCHR"].ToString().Trim() + "-" + dr["code_vchr"].ToString().Trim(),
                    dr["value_vchr"].ToString().Trim());
                }
            }
            catch (Exception e)
            {
                clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(e.ToString());
            }
            finally
            {
                objHrpSVc.Dispose();
                objHrpSVc = null;
            }
            return lngRes;
        }


    }
}
