/*
 * Runs read-only inpatient queries: bed-charge transfers, overdraft and balance summaries, running
 * cost against a prepayment, department lists and overdraft change history. Most public methods
 * first pass the caller's principal, this class's full name and the method name to
 * m_lngCheckCallPrivilege and return -1 at once when it is negative; m_lngNurseunitGetDept skips
 * this check. Each then builds SQL with ? placeholders and Oracle (+) outer joins, always filtered
 * by the hjalriria ID. It fills a clsHRPTableService parameter array in the exact placeholder
 * order and reads rows through lngGetDataTableWithParameters. Caught exceptions are logged through
 * clsLogText, and the method returns its last status code instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// 描述：住院综合查询（非事务性服务的方法合集）
    /// </summary>
    public partial class clsHISZYNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 查询病人床位费
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPatientBedInfo(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Once the privilege check passes, its result is kept in this variable. If the query
            // then throws, the method logs the error and returns that privilege result, and
            // p_dtbResult may still be null.
            long _lngMthRes = 0;
            p_dtbResult = null;
            // A negative privilege result returns -1 before any database work, so p_dtbResult
            // stays null.
            _lngMthRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetPatientBedInfo");
            if (_lngMthRes < 0)
            {
                return -1;
            }
            try
            {
                // Lists one register's transfer rows of type 2 or 5. Each row is joined through
                // the target bed to that bed's charge item, so it carries the item ID, name and
                // price of the bed moved into.
                string _strSQL = @"select a.sourcebedid_chr,
                                           a.targetbedid_chr,
                                           a.type_int,
                                           a.modify_dat,
                                           d.itemid_chr,
                                           d.itemname_vchr,
                                           d.itemprice_mny
                                      from t_opr_bih_transfer a,
                                           t_opr_bih_register b,
                                           t_bse_bed          c,
                                           t_bse_chargeitem   d
                                     where a.registerid_chr = b.registerid_chr
                                       and a.targetbedid_chr = c.bedid_chr
                                       and c.chargeitemid_chr = d.itemid_chr
                                       and (a.type_int = 2 or a.type_int = 5)
                                       and b.registerid_chr = ? 
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? ";
                clsHRPTableService objSvc = new clsHRPTableService();

                IDataParameter[] objDataParameterAArr = null;
                // The placeholder order is register ID first, then four hjalriria IDs, matching the
                // order they appear in the SQL.
                objSvc.CreateDatabaseParameter(5, ref objDataParameterAArr);
                objDataParameterAArr[0].Value = p_strRegisterID;
                objDataParameterAArr[1].Value = p_strHjalririaID;
                objDataParameterAArr[2].Value = p_strHjalririaID;
                objDataParameterAArr[3].Value = p_strHjalririaID;
                objDataParameterAArr[4].Value = p_strHjalririaID;
                // The table must exist before the call because it is passed by ref and filled by
                // the service.
                p_dtbResult = new DataTable();
                // The service's return code becomes the method's result, so callers see its sign
                // directly.
                _lngMthRes = objSvc.lngGetDataTableWithParameters(_strSQL, ref p_dtbResult, objDataParameterAArr);
                objSvc.Dispose();
                objSvc = null;
                
            }
            catch (Exception objEx)
            {
                String Msg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
                log.LogError(objEx);
            }
            return _lngMthRes;
        }

        /// <summary>
        /// 查询病人透支信息
        /// </summary>
        /// <param name="p_strDeptID">科室代码</param>
        /// <param name="p_intInStatu">状态：0、未出院，1、出院，2、全部</param>
        /// <param name="p_objOverDraftArr">病人信息数组</param>
        /// <returns>long型的数据库访问状态信息</returns>
        [AutoComplete]
        public long m_lngGetOverDraftInfo(IPrincipal p_objPrincipal, string p_strDeptID, int p_intInStatu, out clsOverDraftVO[] p_objOverDraftArr, string p_strHjalririaID)
        {
            // The status starts at -1, but the privilege check overwrites it before any return.
            long _lngMthRes = -1;
            p_objOverDraftArr = null;
            _lngMthRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetOverDraftInfo");
            if (_lngMthRes < 0)
            {
                return -1;
            }
            // An empty department returns the non-negative privilege status with a null array, so
            // this overload never lists patients from every department.
            if (string.IsNullOrEmpty(p_strDeptID))
            {
                return _lngMthRes;
            }
            // Passes an empty inpatient ID, so the overload below filters by department and status
            // only.
            return this.m_lngGetOverDraftInfo(p_objPrincipal, p_strDeptID, "", p_intInStatu, out p_objOverDraftArr, p_strHjalririaID);
        }

        /// <summary>
        /// 查询病人透支信息
        /// </summary>
        /// <param name="p_strDeptID">科室代码</param>
        /// <param name="p_intInStatu">状态：0、未出院，1、出院，2、全部，9999、在院(包含未审核和未提交预出院)</param>
        /// <param name="p_objOverDraftArr">病人信息数组</param>
        /// <returns>long型的数据库访问状态信息</returns>
        [AutoComplete]
        public long m_lngGetOverDraftInfo(IPrincipal p_objPrincipal, string p_strDeptID, string p_strInpatientId, int p_intInStatu, out clsOverDraftVO[] p_objOverDraftArr, string p_strHjalririaID)
        {
            // Several queries are run and their rows are joined in memory by register ID into one
            // clsOverDraftVO per active register, holding limit, guarantor, validity, prepay,
            // total charges and remaining balance.
            long _lngMthRes = -1;
            p_objOverDraftArr = null;
            _lngMthRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetOverDraftInfo");
            if (_lngMthRes < 0)
            {
                return -1;
            }

            //门诊流程出院状态不同于住院流程出院状态：8111中值为3表示出院，值为4表示预出院
            //病人状态：值为1表示病人确认入院，为3表示病人临时离院
            if (p_intInStatu == 3)
            {
                // Swaps the caller's codes 3 and 4 before filtering. For example, a caller passing
                // 3 is matched against pstatus_int = 4 and one passing 4 against 3; every other
                // value is used unchanged.
                p_intInStatu = 4;
            }
            else if (p_intInStatu == 4)
            {
                p_intInStatu = 3;
            }

            // Condition1 holds the department and inpatient filters and Condition2 the status
            // filter, both with placeholders. Condition3 is a literal charge filter used only by
            // the per-register charge query. Condition4 is a placeholder-free subquery used only
            // by query one. _lstParam collects the placeholder values in
            // Condition1-then-Condition2 order, which is the shared tail of every query's
            // parameter array.
            string _strCondition1 = "", _strCondition2 = "", _strCondition3 = "", _strCondition4 = "";
            List<string> _lstParam = new List<string>();

            // Both filters can apply together. With neither, the queries are limited only by
            // hjalriria and their own fixed clauses.
            if (!string.IsNullOrEmpty(p_strDeptID))
            {
                _strCondition1 += " and t.deptid_chr = ? ";
                _lstParam.Add(p_strDeptID);
            }
            if (!string.IsNullOrEmpty(p_strInpatientId))
            {
                _strCondition1 += " and t.inpatientid_chr = ? ";
                _lstParam.Add(p_strInpatientId);
            }

            // 9999 adds no status filter and no inhosflag restriction on charges. Instead, query
            // one keeps only the highest register ID among status_int = 1 registers of the same
            // inpatient, so each inpatient yields at most one row.
            if (p_intInStatu != 9999)
            {
                _strCondition2 += " and t.pstatus_int = ? ";
                // The status is bound as its string form, for example "1".
                _lstParam.Add(p_intInStatu.ToString());
                // Only charges flagged inhosflag_int = 1 are totalled when a status filter is in
                // use.
                _strCondition3 += " and a.inhosflag_int = 1 ";
            }
            else
            {
                _strCondition4 += @"   and t.registerid_chr = (select max(t1.registerid_chr)
                             from t_opr_bih_register t1
                            where t1.inpatientid_chr = t.inpatientid_chr
                              and t1.status_int = 1)";
            }
            // Query one gives one row per status_int = 1 register. It outer-joins bed and case
            // doctor, so a patient with no bed or no doctor still appears, with those columns
            // null.
            string _strSQL_1 = @"select t.registerid_chr,
       t.inpatientid_chr,
       e.lastname_vchr as casedoctorname,
       t.overdraftlimit_mny,
       t.overdraftnote_vchr,
       b.code_chr,
       b.bed_no,
       c.lastname_vchr,
       c.sex_chr,
       d.paytypename_vchr
  from t_opr_bih_register       t,
       t_bse_bed                b,
       t_opr_bih_registerdetail c,
       t_bse_patientpaytype     d,
       t_bse_employee           e
 where t.bedid_chr = b.bedid_chr(+)
   and t.registerid_chr = c.registerid_chr
   and t.paytypeid_chr = d.paytypeid_chr
   and t.status_int = 1
   and t.casedoctor_chr = e.empid_chr(+) 
   and t.hjalririaid_chr=? and b.hjalririaid_chr(+)=? 
   and c.hjalririaid_chr=? and d.hjalririaid_chr=? and e.hjalririaid_chr(+)=?  
    {0}
    {1}
    {2}";
            // The placeholders in the joined text run in this order: five hjalriria IDs from the
            // fixed clauses, then {0} (department, inpatient), then {1} (status). {2} adds none.
            // For example, a department plus status 1 gives 7 values: 0 to 4 hjalriria, 5
            // department, 6 "1".
            _strSQL_1 = string.Format(_strSQL_1, _strCondition1, _strCondition2, _strCondition4);

            // Query two sums active (status_int = 1) prepayments per register under the same
            // department, inpatient and status filters.
            string _strSQL_2 = @"select a.registerid_chr, sum(a.money_dec) as totalprepay
  from t_opr_bih_prepay a, t_opr_bih_register t
 where a.registerid_chr = t.registerid_chr
   and a.status_int = 1
   and a.hjalririaid_chr=? and t.hjalririaid_chr=?
    {0}
    {1}
 group by a.registerid_chr";
            // Condition4 is not applied here, so with 9999 this query can return registers that
            // query one drops. The mapping below only looks up the registers query one returned.
            _strSQL_2 = string.Format(_strSQL_2, _strCondition1, _strCondition2);

            // Query three only lists the register IDs that drive the per-register charge queries.
            // Unlike query one, it does not require t.status_int = 1.
            string _strSQL_3 = @"select t.registerid_chr
                                  from t_opr_bih_register t
                                 where 1=1
                                   and t.hjalririaid_chr=?         
                                   {0}
                                   {1}";
            _strSQL_3 = string.Format(_strSQL_3, _strCondition1, _strCondition2);

            // Query four reads active overdraft-extension rows with guarantor, validity dates,
            // kind, and the start and stop operators' names through outer joins.
            string _strSQL_4 = @"select b.registerid_vchr,
       b.guarantor_vchr,
       b.startdate_dat,
       c.lastname_vchr     as startoperater_vchr,
       b.stopdate_dat,
       d.lastname_vchr     as stopoperater_vchr,
       b.overdraftkind_int
  from t_opr_bih_register        t,
       t_opr_bih_overdraftextend b,
       t_bse_employee            c,
       t_bse_employee            d
 where t.registerid_chr = b.registerid_vchr
   and b.startoperater_vchr = c.empid_chr(+)
   and b.stopoperater_vchr = d.empid_chr(+)
   and b.status_int = 1
   and t.status_int = 1
   and t.hjalririaid_chr=? and b.hjalririaid_chr=? 
   and c.hjalririaid_chr(+)=? and d.hjalririaid_chr(+)=?
    {0}
    {1}";
            _strSQL_4 = string.Format(_strSQL_4, _strCondition1, _strCondition2);

            try
            {
                // In order, the tables hold patients, query three's register list, the merged
                // charge rows, overdraft extensions and prepay sums. Each one is filled by
                // reference.
                DataTable _dtbPati = null, _dtbChg = null, _dtbChgData = null, _dtbOverDraft = null, _dtbPrepay = null;
                int _intListNum = _lstParam.Count;
                IDataParameter[] _objParStrArr = null;
                //查询一
                clsHRPTableService objSvc = new clsHRPTableService();
                _objParStrArr = null;
                // The array holds five hjalriria values plus the condition values, for example 5 +
                // 2 = 7 for a department with a status.
                objSvc.CreateDatabaseParameter(_intListNum + 5, ref _objParStrArr);
                // Query one's five fixed hjalriria placeholders come before the {0}/{1} values.
                for (int _intParamIndex = 0; _intParamIndex < 5; _intParamIndex++)
                {
                    _objParStrArr[_intParamIndex].Value = p_strHjalririaID;
                }
                for (int _intParamIndex = 0; _intParamIndex < _intListNum; _intParamIndex++)
                {
                    _objParStrArr[_intParamIndex + 5].Value = _lstParam[_intParamIndex];
                }
                // A negative result from any of the first three queries returns at once, leaving
                // p_objOverDraftArr null.
                _lngMthRes = objSvc.lngGetDataTableWithParameters(_strSQL_1, ref _dtbPati, _objParStrArr);
                if (_lngMthRes < 0)
                {
                    return _lngMthRes;
                }

                //查询二
                _objParStrArr = null;
                objSvc.CreateDatabaseParameter(_intListNum + 2, ref _objParStrArr);
                // The prepay query has two fixed hjalriria placeholders before the condition
                // values.
                for (int _intParamIndex = 0; _intParamIndex < 2; _intParamIndex++)
                {
                    _objParStrArr[_intParamIndex].Value = p_strHjalririaID;
                }
                for (int _intParamIndex = 0; _intParamIndex < _intListNum; _intParamIndex++)
                {
                    _objParStrArr[_intParamIndex + 2].Value = _lstParam[_intParamIndex];
                }
                _lngMthRes = objSvc.lngGetDataTableWithParameters(_strSQL_2, ref _dtbPrepay, _objParStrArr);
                if (_lngMthRes < 0)
                {
                    return _lngMthRes;
                }

                //查询三
                _objParStrArr = null;
                objSvc.CreateDatabaseParameter(_intListNum + 1, ref _objParStrArr);
                // The register-list query has one fixed hjalriria placeholder before the condition
                // values.
                _objParStrArr[0].Value = p_strHjalririaID;
                for (int _intParamIndex = 0; _intParamIndex < _intListNum; _intParamIndex++)
                {
                    _objParStrArr[_intParamIndex + 1].Value = _lstParam[_intParamIndex];
                }
                _lngMthRes = objSvc.lngGetDataTableWithParameters(_strSQL_3, ref _dtbChg, _objParStrArr);
                if (_lngMthRes < 0)
                {
                    return _lngMthRes;
                }
                // The charge query runs only when query three found registers. Otherwise
                // _dtbChgData stays null and the total and remain fields are not set in the
                // mapping below.
                if (_dtbChg != null && _dtbChg.Rows.Count > 0)
                {
                    // Rows are grouped by register and percentage. The percentage is
                    // newdiscount_dec when discountflag is 1, else discount_dec when pstatus_int
                    // is 2, else the insurance percentage for the register's pay type and item,
                    // which can be null when no such row exists.
                    string _strSQL_5 = @"select  t_out.registerid_chr,
                                                   sum(t_out.unitprice_dec * t_out.amount_dec) as totalmoney,
                                                   t_out.precent_dec
                                              from (select a.registerid_chr,
                                                           a.unitprice_dec,
                                                           a.amount_dec,
                                                           (case
                                                             when a.discountflag = 1 then
                                                              a.newdiscount_dec
                                                             when a.pstatus_int = 2 then
                                                              a.discount_dec
                                                             else
                                                              (select e.precent_dec
                                                                 from t_aid_inschargeitem e
                                                                where e.copayid_chr = t.paytypeid_chr
                                                                  and e.itemid_chr = a.chargeitemid_chr and e.hjalririaid_chr=? )
                                                           end) as precent_dec
                                                      from t_opr_bih_patientcharge a, t_opr_bih_register t
                                                     where a.registerid_chr = t.registerid_chr
                                                       and a.pstatus_int in (1, 2)
                                                       and a.status_int = 1
                                                       and a.chargeactive_dat is not null
                                                       and a.hjalririaid_chr=? and t.hjalririaid_chr=? 
                                                        {0}
                                                        {1}
                                                        {2}
                                                       and t.registerid_chr = ?
                                                       and a.registerid_chr = ?) t_out
                                             group by t_out.registerid_chr, t_out.precent_dec";
                    // Placeholder order is: the hjalriria ID inside the CASE subquery (it sits in
                    // the select list, so it comes first), then a and t hjalriria IDs, then the
                    // {0}/{1} values, then register ID twice. {2} adds no placeholder, so the
                    // array holds _intListNum + 5 values.
                    _strSQL_5 = string.Format(_strSQL_5, _strCondition1, _strCondition2, _strCondition3);
                    DataTable _dtbData = null;
                    // Runs one query per register from query three. The first returned table is
                    // copied into _dtbChgData, and later tables with rows are merged into it.
                    for (int _intRow = 0; _intRow < _dtbChg.Rows.Count; _intRow++)
                    {
                        _objParStrArr = null;
                        objSvc.CreateDatabaseParameter(_intListNum + 5, ref _objParStrArr);
                        for (int _intParamIndex = 0; _intParamIndex < 3; _intParamIndex++)
                        {
                            _objParStrArr[_intParamIndex].Value = p_strHjalririaID;
                        }
                        for (int _intParamIndex = 0; _intParamIndex < _intListNum; _intParamIndex++)
                        {
                            _objParStrArr[_intParamIndex + 3].Value = _lstParam[_intParamIndex];
                        }
                        // The trimmed register ID fills both trailing placeholders, t's first and
                        // then a's. The two end slots are _intListNum + 3 and _intListNum + 4.
                        _objParStrArr[_intListNum + 3].Value = _dtbChg.Rows[_intRow]["registerid_chr"].ToString().Trim();
                        _objParStrArr[_intListNum + 4].Value = _dtbChg.Rows[_intRow]["registerid_chr"].ToString().Trim();
                        _dtbData = null;
                        // Return codes inside this loop are not checked, and query four later
                        // overwrites _lngMthRes.
                        _lngMthRes = objSvc.lngGetDataTableWithParameters(_strSQL_5, ref _dtbData, _objParStrArr);
                        if (_dtbChgData == null && _dtbData != null)
                        {
                            _dtbChgData = _dtbData.Copy();
                        }
                        else if (_dtbData.Rows.Count > 0)
                        {
                            _dtbChgData.Merge(_dtbData);
                        }
                    }
                    if (_dtbData != null)
                    {
                        _dtbData.Dispose();
                        _dtbData = null;
                    }
                }

                //查询四
                _objParStrArr = null;
                objSvc.CreateDatabaseParameter(_intListNum + 4, ref _objParStrArr);
                // The overdraft query has four fixed hjalriria placeholders before the condition
                // values.
                for (int _intParamIndex = 0; _intParamIndex < 4; _intParamIndex++)
                {
                    _objParStrArr[_intParamIndex].Value = p_strHjalririaID;
                }
                for (int _intParamIndex = 0; _intParamIndex < _intListNum; _intParamIndex++)
                {
                    _objParStrArr[_intParamIndex + 4].Value = _lstParam[_intParamIndex];
                }
                // This result gates the mapping. The array is built only when it is positive and
                // query one found patients, so a zero here leaves p_objOverDraftArr null even if
                // patients exist.
                _lngMthRes = objSvc.lngGetDataTableWithParameters(_strSQL_4, ref _dtbOverDraft, _objParStrArr);

                objSvc.Dispose();
                objSvc = null;

                int _intPati = _dtbPati.Rows.Count;
                if (_lngMthRes > 0 && _intPati > 0)
                {
                    p_objOverDraftArr = new clsOverDraftVO[_intPati];
                    // Array order follows bed_no ascending, not the query's row order.
                    DataRow[] _dtRowsPati = _dtbPati.Select("", "bed_no asc");
                    string _strRegisterID = string.Empty;
                    DataRow[] _dtRows = null;
                    for (int _intRow = 0; _intRow < _intPati; _intRow++)
                    {
                        DataRow _drPati = _dtRowsPati[_intRow];

                        p_objOverDraftArr[_intRow] = new clsOverDraftVO();

                        //第一部分
                        _strRegisterID = _drPati["registerid_chr"].ToString();
                        p_objOverDraftArr[_intRow].m_strRegisterID = _strRegisterID;
                        p_objOverDraftArr[_intRow].m_strInpatientNo = _drPati["inpatientid_chr"].ToString();
                        p_objOverDraftArr[_intRow].m_strPateintName = _drPati["lastname_vchr"].ToString();
                        p_objOverDraftArr[_intRow].m_strBedNo = _drPati["code_chr"].ToString();
                        p_objOverDraftArr[_intRow].m_strSex = _drPati["sex_chr"].ToString();
                        p_objOverDraftArr[_intRow].m_strCaseDoctor = _drPati["casedoctorname"].ToString();
                        // A null overdraft limit becomes 0.
                        if (_drPati["overdraftlimit_mny"] == System.DBNull.Value)
                        {
                            p_objOverDraftArr[_intRow].m_dcmOverDraft = 0.0M;
                        }
                        else
                        {
                            // A non-null limit is copied as a decimal.
                            p_objOverDraftArr[_intRow].m_dcmOverDraft = Convert.ToDecimal(_drPati["overdraftlimit_mny"]);
                        }
                        p_objOverDraftArr[_intRow].m_strOverDraftNote = _drPati["overdraftnote_vchr"].ToString();
                        p_objOverDraftArr[_intRow].m_strChargeType = _drPati["paytypename_vchr"].ToString();

                        //第二部分
                        _dtRows = _dtbOverDraft.Select("registerid_vchr = '" + _strRegisterID + "'");
                        if (_dtRows != null && _dtRows.Length > 0)
                        {
                            if (_dtRows[0]["guarantor_vchr"] != System.DBNull.Value)
                            {
                                p_objOverDraftArr[_intRow].m_strGuarantor = _dtRows[0]["guarantor_vchr"].ToString();
                            }
                            if (_dtRows[0]["startdate_dat"] != System.DBNull.Value)
                            {
                                p_objOverDraftArr[_intRow].m_dtmBegin = Convert.ToDateTime(_dtRows[0]["startdate_dat"]);
                            }
                            if (_dtRows[0]["startoperater_vchr"] != System.DBNull.Value)
                            {
                                p_objOverDraftArr[_intRow].m_strStartOperator = _dtRows[0]["startoperater_vchr"].ToString();
                            }
                            if (_dtRows[0]["stopoperater_vchr"] != System.DBNull.Value)
                            {
                                p_objOverDraftArr[_intRow].m_strStopOperator = _dtRows[0]["stopoperater_vchr"].ToString();
                            }
                            if (_dtRows[0]["stopdate_dat"] != System.DBNull.Value)
                            {
                                p_objOverDraftArr[_intRow].m_dtmEnd = Convert.ToDateTime(_dtRows[0]["stopdate_dat"]);
                            }
                            if (_dtRows[0]["overdraftkind_int"] != System.DBNull.Value)
                            {
                                p_objOverDraftArr[_intRow].m_intOverDraftKind = Convert.ToInt32(_dtRows[0]["overdraftkind_int"]);
                            }

                            // The status is 1 when the current time lies within begin and end,
                            // otherwise 0. For example, begin yesterday and end tomorrow gives 1,
                            // and end yesterday gives 0. If a date column is null, the comparison
                            // uses whatever that field already holds.
                            p_objOverDraftArr[_intRow].m_intStatus = 1;
                            DateTime _dtmNow = DateTime.Now;
                            if (_dtmNow < p_objOverDraftArr[_intRow].m_dtmBegin || _dtmNow > p_objOverDraftArr[_intRow].m_dtmEnd)
                            {
                                p_objOverDraftArr[_intRow].m_intStatus = 0;
                            }
                        }

                        //第三部分
                        _dtRows = null;
                        // Prepay comes from query two. A missing row or a null sum gives 0.
                        _dtRows = _dtbPrepay.Select("registerid_chr = '" + _strRegisterID + "'");
                        if (_dtRows != null && _dtRows.Length > 0)
                        {
                            if (_dtRows[0]["totalprepay"] != System.DBNull.Value)
                            {
                                p_objOverDraftArr[_intRow].m_dcmPrepay = Convert.ToDecimal(_dtRows[0]["totalprepay"]);
                            }
                            else
                            {
                                p_objOverDraftArr[_intRow].m_dcmPrepay = new decimal(0);
                            }
                        }
                        else
                        {
                            p_objOverDraftArr[_intRow].m_dcmPrepay = 0.0M;
                        }

                        // The charge totals are filled only when the per-register charge query
                        // ran.
                        if (_dtbChg != null && _dtbChg.Rows.Count > 0)
                        {
                            _dtRows = null;
                            _dtRows = _dtbChgData.Select("registerid_chr = '" + _strRegisterID + "'");
                            if (_dtRows != null && _dtRows.Length > 0)
                            {
                                decimal _dcmTotal = 0.0M, _dcmRealCharge = 0.0M;
                                foreach (DataRow FeeRow in _dtRows)
                                {
                                    // Total adds the full amount. The real charge adds amount ×
                                    // percentage / 100, or the full amount when the percentage is
                                    // null. For example, rows (1000, 80) and (200, null) give a
                                    // total of 1200 and a real charge of 800 + 200 = 1000.
                                    if (FeeRow["totalmoney"] != DBNull.Value && FeeRow["precent_dec"] != DBNull.Value)
                                    {
                                        _dcmTotal += Convert.ToDecimal(FeeRow["totalmoney"]);
                                        _dcmRealCharge += Convert.ToDecimal(FeeRow["totalmoney"]) * Convert.ToDecimal(FeeRow["precent_dec"]) / 100;
                                    }
                                    else
                                    {
                                        _dcmTotal += Convert.ToDecimal(FeeRow["totalmoney"]);
                                        _dcmRealCharge += Convert.ToDecimal(FeeRow["totalmoney"]);
                                    }
                                }
                                p_objOverDraftArr[_intRow].m_dcmTotalMoney = _dcmTotal;
                                // The remaining balance is prepay minus the real charge and goes
                                // negative when the patient is overdrawn. For example, prepay 1500
                                // with real charge 1000 gives 500.
                                p_objOverDraftArr[_intRow].m_dcmRemain = p_objOverDraftArr[_intRow].m_dcmPrepay - _dcmRealCharge;
                            }
                            else
                            {
                                // A register with no charge rows has total 0 and keeps its full
                                // prepay as the balance.
                                p_objOverDraftArr[_intRow].m_dcmTotalMoney = 0.0M;
                                p_objOverDraftArr[_intRow].m_dcmRemain = p_objOverDraftArr[_intRow].m_dcmPrepay;
                            }
                        }
                    }
                }
                _strSQL_1 = null;
                _strSQL_2 = null;
                _strSQL_3 = null;
                _strSQL_4 = null;
                // The five working tables are disposed here, but only when the try block gets this
                // far.
                if (_dtbPati != null)
                {
                    _dtbPati.Dispose();
                    _dtbPati = null;
                }
                if (_dtbPrepay != null)
                {
                    _dtbPrepay.Dispose();
                    _dtbPrepay = null;
                }
                if (_dtbChg != null)
                {
                    _dtbChg.Dispose();
                    _dtbChg = null;
                }
                if (_dtbOverDraft != null)
                {
                    _dtbOverDraft.Dispose();
                    _dtbOverDraft = null;
                }
                if (_dtbChgData != null)
                {
                    _dtbChgData.Dispose();
                    _dtbChgData = null;
                }
            }
            catch (Exception e)
            {
                // An exception is logged, and the last status code is returned. p_objOverDraftArr
                // may then be null or partly filled.
                jalmeDor.Pub.Utility.clsLogText vErrMsg = new jalmeDor.Pub.Utility.clsLogText();
                vErrMsg.LogError(e);
            }
            return _lngMthRes;
        }

        /// <summary>
        /// 根据挂号号查询已缴纳预交金合计
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_decPrepay"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetCost(IPrincipal p_objPrincipal, string p_strRegisterID, decimal p_decPrepay, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // The status starts at 0 and is replaced by the privilege check and then by the charge
            // query's return code.
            long _lngMthRes = 0;
            // Matches the overdraft charge query but sums totalmoney_dec directly. It requires
            // register pstatus_int = 1 and charges with inhosflag_int = 1, and groups by
            // percentage using the same three-way choice.
            string _strSQL_7 = @"select  t_out.registerid_chr,
                                        sum(t_out.totalmoney_dec) as totalmoney,
                                        t_out.precent_dec
                                    from (select a.registerid_chr,
                                                 a.totalmoney_dec,
                                                (case
                                                    when a.discountflag = 1 then
                                                    a.newdiscount_dec
                                                    when a.pstatus_int = 2 then
                                                    a.discount_dec
                                                    else
                                                    (select e.precent_dec
                                                        from t_aid_inschargeitem e
                                                    where e.copayid_chr = t.paytypeid_chr
                                                        and e.itemid_chr = a.chargeitemid_chr and e.hjalririaid_chr=? )
                                                end) as precent_dec
                                            from t_opr_bih_patientcharge a, t_opr_bih_register t
                                            where a.registerid_chr = t.registerid_chr
                                            and t.pstatus_int = 1
                                            and t.registerid_chr = ?
                                            and a.pstatus_int in (1, 2)
                                            and a.status_int = 1
                                            and a.chargeactive_dat is not null
                                            and a.inhosflag_int = 1
                                            and a.registerid_chr = ? and a.hjalririaid_chr=? and t.hjalririaid_chr=? ) t_out
                                    group by t_out.registerid_chr, t_out.precent_dec";
            DataTable _dtbChgData = null;
            clsHRPTableService objSvc = null;
            // The result table exists before the privilege check, so a denied call returns -1 with
            // an empty table that has no columns.
            p_dtbResult = new DataTable();
            _lngMthRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetCost");
            if (_lngMthRes < 0)
            {
                return -1;
            }
            try
            {
                IDataParameter[] _objParStrArr = null;
                objSvc = new clsHRPTableService();
                objSvc.CreateDatabaseParameter(5, ref _objParStrArr);
                _objParStrArr[0].Value = p_strHjalririaID;
                // Placeholder order is: hjalriria ID in the CASE subquery, t register ID, a
                // register ID, then a and t hjalriria IDs.
                _objParStrArr[1].Value = p_strRegisterID.ToString().Trim();
                _objParStrArr[2].Value = p_strRegisterID.ToString().Trim();
                _objParStrArr[3].Value = p_strHjalririaID;
                _objParStrArr[4].Value = p_strHjalririaID;
                 // The return code is not checked before the rows are read. It is still what the
                 // method returns.
                 _lngMthRes = objSvc.lngGetDataTableWithParameters(_strSQL_7, ref _dtbChgData, _objParStrArr);
                 
                 DataRow[] _dtRows = null;
                 // Filters the grouped rows again by the register ID as passed in.
                 _dtRows = _dtbChgData.Select("registerid_chr = '" + p_strRegisterID + "'");
                 decimal _dcmTotal = 0.0M, _dcmRealCharge = 0.0M;
                 decimal _decUse;//费用
                 decimal _decTotal;
                 if (_dtRows != null && _dtRows.Length > 0)
                 {
                     decimal _dcmPatim = 0.0M, _dcmPatip = 0.0M;
                     foreach (DataRow FeeRow in _dtRows)
                     {
                         // For example, rows (500, 90) and (100, null) give a total of 600 and a
                         // real charge of 450 + 100 = 550. With p_decPrepay 1000, dcmUse becomes
                         // 450.
                         _dcmPatim = Convert.ToDecimal(FeeRow["totalmoney"]);
                         _dcmPatip = FeeRow["precent_dec"] == DBNull.Value ? _dcmPatim : _dcmPatim * Convert.ToDecimal(FeeRow["precent_dec"]) / 100;
                         _dcmTotal += _dcmPatim;
                         
                         _dcmRealCharge += _dcmPatip;
                     }
                    _decTotal = _dcmTotal;//累计费用
                    // The prepayment is the caller's argument and is not read from the database
                    // here.
                    _decUse = p_decPrepay - _dcmRealCharge;//余额
                 }
                 else
                 {
                     // With no charge rows, the total is 0 and the whole prepayment is available.
                     _decTotal = 0.0M;
                     _decUse = p_decPrepay;
                 }

                 // Both values are stored in string-typed columns of a single result row.
                 p_dtbResult.Columns.Add("dcmTotal", typeof(string));
                 p_dtbResult.Columns.Add("dcmUse", typeof(string));
                 DataRow _row = null;
                 _row = p_dtbResult.NewRow();
                 _row["dcmTotal"] = _decTotal;
                 _row["dcmUse"] = _decUse;
                 p_dtbResult.Rows.Add(_row);
                
            }
            catch (Exception e)
            {
                // On an exception the row may be missing. The finally block still disposes the
                // query table and the service.
                string Msg = e.Message;
                jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
                log.LogError(e);
            }
            finally
            {
                
                if (_dtbChgData != null)
                {
                    _dtbChgData.Dispose();
                    _dtbChgData = null;
                }
                if (objSvc != null)
                {
                    objSvc.Dispose();
                    objSvc = null;
                }
            }
            return _lngMthRes;
        }


        /// <summary>
        /// 查询科室信息（病人科室变更，按权限查询）
        /// </summary>
        /// <param name="p_strFindCode">查询对照码</param>
        /// <param name="p_strEmpID">操作员ID</param>
        /// <param name="p_objAreaArr">科室代码数组</param>
        /// <returns>long型的数据库访问状态信息</returns>
        /// 
        [AutoComplete]
        public long m_lngGetDeptInfo(IPrincipal p_objPrincipal, string p_strFindCode, string p_strEmpID, out clsBIHArea[] p_objAreaArr, string p_strHjalririaID)
        {
            // The status starts at -1 and is overwritten by the privilege check.
            long _lngMthRes = -1;
            p_objAreaArr = null;
            string _strSQL = string.Empty;
            _lngMthRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetDeptInfo");
            if (_lngMthRes < 0)
            {
                return -1;
            }
            try
            {
                #region 查询
                string _strMode = string.Empty;               //科室查询模式（1-查自己的,2-查全院的）

                clsHRPTableService _objSvc = new clsHRPTableService();

                // Reads system parameter 1006 for this hjalriria. The first column of its first
                // row becomes the query mode.
                _strSQL = " select a.parmvalue_vchr from t_bse_sysparm a where a.parmcode_chr = '1006' and a.hjalririaid_chr=?";
                DataTable _dtbParam = new DataTable();
                IDataParameter[] _objParamArr = null;
                _objSvc.CreateDatabaseParameter(1, ref _objParamArr);
                _objParamArr[0].Value = p_strHjalririaID;
                // This query's return code is not checked. A failure leaves _strMode empty and
                // falls through to the whole-hjalriria query.
                _objSvc.lngGetDataTableWithParameters(_strSQL, ref _dtbParam, _objParamArr);
                if (_dtbParam.Rows.Count > 0)
                {
                    _strMode = _dtbParam.Rows[0][0].ToString();
                }

                List<string> _lstParam = new List<string>();
                // Only the exact string "00001" selects the per-employee department query. Any
                // other value, including an empty mode when the parameter row is missing, lists
                // every matching department in the hjalriria.
                if (_strMode == "00001")
                {
                    // Per-employee mode lists the employee's departments through t_bse_deptemp,
                    // with fixed status, inpatient, category and attribute filters. Its
                    // placeholder order is employee, hjalriria, hjalriria.
                    _strSQL = @"select a.deptid_chr, a.deptname_vchr, a.code_vchr
                                  from t_bse_deptdesc a,t_bse_deptemp b
                                 where a.deptid_chr = b.deptid_chr
                                   and a.status_int = 1
                                   and a.inpatientoroutpatient_int = 1
                                   and a.category_int = 0
                                   and a.attributeid = '0000002'
                                   and b.empid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=?
                                [FindCondition]";
                    _lstParam.Add(p_strEmpID);
                    _lstParam.Add(p_strHjalririaID);
                    _lstParam.Add(p_strHjalririaID);

                }
                else
                {
                    // Whole-hjalriria mode applies the same fixed filters with a single hjalriria
                    // placeholder.
                    _strSQL = @"select a.deptid_chr, a.deptname_vchr, a.code_vchr
                                  from t_bse_deptdesc a
                                 where a.status_int = 1
                                   and a.inpatientoroutpatient_int = 1
                                   and a.category_int = 0 
                                   and a.attributeid = '0000002' and a.hjalririaid_chr=?
                                [FindCondition]";
                    _lstParam.Add(p_strHjalririaID);
                }
                string _strQueryCondit = string.Empty;
                // A find code is a prefix match on pycode_chr, wbcode_chr or code_vchr. For
                // example, "ab" binds "AB%", "AB%" and "ab%", because only the first two are
                // upper-cased.
                if (!string.IsNullOrEmpty(p_strFindCode))
                {
                    _strQueryCondit = "and (a.pycode_chr like ? or a.wbcode_chr like ? or a.code_vchr like ?)";
                    _lstParam.Add(p_strFindCode.ToUpper() + "%");
                    _lstParam.Add(p_strFindCode.ToUpper() + "%");
                    _lstParam.Add(p_strFindCode + "%");
                }
                // The find clause's placeholders follow the base query's, matching the order of
                // _lstParam. With no find code, the marker is replaced by nothing.
                _strSQL = _strSQL.Replace("[FindCondition]", _strQueryCondit);
                #endregion 查询

                DataTable _dtbResult = new DataTable();
                _objParamArr = null;
                // The array length follows the list, for example 3 + 3 = 6 in per-employee mode
                // with a find code.
                _objSvc.CreateDatabaseParameter(_lstParam.Count, ref _objParamArr);
                for (int _intParamIndex = 0; _intParamIndex < _lstParam.Count; _intParamIndex++)
                {
                    _objParamArr[_intParamIndex].Value = _lstParam[_intParamIndex];
                }
                _lngMthRes = _objSvc.lngGetDataTableWithParameters(_strSQL, ref _dtbResult, _objParamArr);
                _objSvc.Dispose();
                _objSvc = null;
                // Departments are returned only for a positive status with at least one row.
                // Otherwise p_objAreaArr stays null.
                if (_lngMthRes > 0 && _dtbResult.Rows.Count > 0)
                {
                    clsDataSetHelper _objClsDstHelper = new clsDataSetHelper();
                    // Collapses rows that repeat on all three columns, which the employee join can
                    // produce.
                    _dtbResult = _objClsDstHelper.SelectDistinct("DeptInfo", _dtbResult, "", new string[] { "deptid_chr", "deptname_vchr", "code_vchr" });
                    _objClsDstHelper.Dispose();
                    _objClsDstHelper = null;
                    // The array is ordered by department ID ascending.
                    DataRow[] _dtRowAArr = _dtbResult.Select("", "deptid_chr asc");
                    int _intCount = _dtbResult.Rows.Count;

                    p_objAreaArr = new clsBIHArea[_intCount];
                    for (int _intArr = 0; _intArr < _intCount; _intArr++)
                    {
                        p_objAreaArr[_intArr] = new clsBIHArea();
                        p_objAreaArr[_intArr].m_strAreaID = _dtRowAArr[_intArr]["deptid_chr"].ToString();
                        p_objAreaArr[_intArr].m_strAreaName = _dtRowAArr[_intArr]["deptname_vchr"].ToString();
                        p_objAreaArr[_intArr].code = _dtRowAArr[_intArr]["code_vchr"].ToString();
                    }
                }
            }
            catch (Exception e)
            {
                String Msg = e.Message;
                jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
                log.LogError(e);
            }
            return _lngMthRes;
        }
        [AutoComplete]
        public long m_lngNurseunitGetDept(string p_strEmpNurseunit, out jalmeDor.Base.ValueObject.clsDept[] p_objDept, string p_strHjalririaID)
        {
            // Unlike the other methods here, this one takes no principal and performs no privilege
            // check.
            long _lngMthRes = 0;
            p_objDept = null;
            // Lists the departments mapped to a nurse unit. The outer join to t_bse_deptdesc keeps
            // a mapping row whose department has no matching description, leaving its name empty.
            string _strSQL = @"select t1.deptid_chr, t2.deptname_vchr
                              from t_bse_nurseunit_dept_ref t1, t_bse_deptdesc t2
                             where t1.deptid_chr = t2.deptid_chr(+) 
                               and t1.t_status_int = 1 
                               and t1.nurseunitid_chr = ?
                               and t1.hjalririaid_chr = ? and t2.hjalririaid_chr(+) = ?";
            clsHRPTableService objSvc = null;
            IDataParameter[] objPar = null;
            try
            {
                objSvc = new clsHRPTableService();
                objSvc.CreateDatabaseParameter(3, ref objPar);
                objPar[0].Value = p_strEmpNurseunit;
                objPar[1].Value = p_strHjalririaID;
                objPar[2].Value = p_strHjalririaID;
                DataTable _dtbResult = new DataTable();
                _lngMthRes = objSvc.lngGetDataTableWithParameters(_strSQL, ref _dtbResult, objPar);

                int _intCount = _dtbResult.Rows.Count;
                // The array is built only for a positive status with rows, in the order returned,
                // since the SQL has no ORDER BY.
                if (_lngMthRes > 0 && _intCount > 0)
                {
                    DataRow objRe = null;
                    p_objDept = new jalmeDor.Base.ValueObject.clsDept[_intCount];
                    for (int i = 0; i < _intCount; i++)
                    {
                        objRe = _dtbResult.Rows[i];
                        p_objDept[i] = new jalmeDor.Base.ValueObject.clsDept();                              
                        p_objDept[i].m_strDeptID = objRe["deptid_chr"].ToString();
                        p_objDept[i].m_strDeptName = objRe["deptname_vchr"].ToString();

                    }
                    _dtbResult.Dispose();
                    _dtbResult = null;
                }
            }
            catch (Exception e)
            {
                String Msg = e.Message;
                jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
                // Logs the message text rather than the exception object.
                log.LogError(Msg);
            }
            finally
            {
                objSvc.Dispose();
                objSvc = null;
                _strSQL = null;
            }
            return _lngMthRes;
        }

        #region 查询透支历史

        /// <summary>
        /// 查询病人透支变更历史记录
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetOverDraftHistory(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // An empty register ID returns -1 before the privilege check, leaving p_dtbResult
            // null.
            long _lngMthRes = -1;
            p_dtbResult = null;
            if (string.IsNullOrEmpty(p_strRegisterID))
            {
                return _lngMthRes;
            }
            _lngMthRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetOverDraftHistory");
            if (_lngMthRes < 0)
            {
                return -1;
            }
            try
            {
                // Reads the register's log entries with flags_int = 1 and joins the operator's
                // name from the employee table.
                string _strSQL = @"select a.operate_date, b.lastname_vchr, a.detail_vchr
  from t_opr_bih_patientinf_log a, t_bse_employee b
 where a.operatorid_chr = b.empid_chr
   and a.registerid_chr = ?
   and a.flags_int = 1 and a.hjalririaid_chr=? and b.hjalririaid_chr=? ";
                IDataParameter[] _objParStrArr = null;
                clsHRPTableService _objSvc = new clsHRPTableService();
                _objSvc.CreateDatabaseParameter(3, ref _objParStrArr);
                _objParStrArr[0].Value = p_strRegisterID;
                _objParStrArr[1].Value = p_strHjalririaID;
                _objParStrArr[2].Value = p_strHjalririaID;
                p_dtbResult = new DataTable();
                _lngMthRes = _objSvc.lngGetDataTableWithParameters(_strSQL, ref p_dtbResult, _objParStrArr);
                _objSvc.Dispose();
                _objSvc = null;
                // Sorts in memory by operate_date ascending. ToTable returns a new sorted table
                // that replaces the out parameter.
                p_dtbResult.DefaultView.Sort = "operate_date asc";
                p_dtbResult = p_dtbResult.DefaultView.ToTable();
            }
            catch (Exception e)
            {
                jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
                log.LogError(e);
            }
            return _lngMthRes;
        }

        /// <summary>
        /// 查询病人透支历史
        /// </summary>
        /// <param name="p_strID">科室代码或号码</param>
        /// <param name="p_objOverDraftArr">病人信息数组</param>
        /// <param name="p_intFlags">flags</param>
        /// <returns>long型的数据库访问状态信息</returns>
        [AutoComplete]
        public long m_lngGetOverDraftHistory(IPrincipal p_objPrincipal, string p_strID, out clsOverDraftVO[] p_objOverDraftArr, int p_intFlags, string p_strHjalririaID)
        {
            p_objOverDraftArr = null;
            long _lngMthRes = -1;
            // The privilege check runs first, so a denied call returns -1 even when p_strID is
            // empty.
            _lngMthRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetOverDraftHistory");
            if (_lngMthRes < 0)
            {
                return -1;
            }
            // An empty ID returns the non-negative privilege status with a null array.
            if (string.IsNullOrEmpty(p_strID))
            {
                return _lngMthRes;
            }
            string p_strSQLL_1 = "";
            // Delegates with an empty string as the third argument and the given flags. The string
            // returned through p_strSQLL_1 is dropped.
            return this.m_lngGetOverDraftHistory(p_objPrincipal, p_strID, "", out p_objOverDraftArr, p_intFlags, out p_strSQLL_1, p_strHjalririaID);
        }

        #endregion 查询透支历史
    }
}
