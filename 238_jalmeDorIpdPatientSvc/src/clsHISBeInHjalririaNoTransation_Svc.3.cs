/*
 * Reads inpatient registration, prepayment, charge, pay-type and baby-registration data and hands
 * it back as value objects, arrays, lists or raw tables; every query here is a select, so nothing
 * is written. Each method runs the base-class privilege check before querying. It then builds a
 * clsHRPTableService and creates positional parameters whose order must match the "?" placeholders
 * in its SQL. The query runs through lngGetDataTableWithParameters, whose status code the method
 * passes back, and most out or ref results are filled only when that code is positive and rows
 * came back. Exceptions are caught and written to clsLogText rather than rethrown, leaving any
 * result as far as it had got.
 */
using System;
using System.Collections;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Patient.Svc
{
    /// <summary>
    /// hisin住院个人信息中间件（不含事务）
    /// </summary>
    public partial class clsHISBeInHjalririaNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 根据登记ID取得挂号的个人信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strResterID"></param>
        /// <param name="p_objResterVO"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPatientRegisterInfoByResterID(IPrincipal p_objPrincipal, string p_strResterID, out clsT_Opr_Bih_Register_VO p_objResterVO, string p_strHjalririaID)
        {
            // The out value stays null on each early return, when no row matches and when an
            // exception occurs before the value object is built, so callers must test it for null
            // as well as checking the return code.
            p_objResterVO = null;

            long lngRes = 0;
            // An empty or null registration ID ends the call with 0 before the privilege check or
            // any query runs, so 0 here means nothing was looked up.
            if (string.IsNullOrEmpty(p_strResterID))
            {
                return lngRes;
            }

            // 权限判断
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetPatientRegisterInfoByResterID");
            // Unlike the other methods here, a privilege result of 0 also stops this one, and the
            // checked value is returned as it is instead of being mapped to -1.
            if (lngRes <= 0)
                return lngRes;

            //调用底层服务类
            clsHRPTableService objTableSvc = null;
            try
            {
                // Joins the registration to its transfer rows of type 5 and, through Oracle (+)
                // outer joins, to the area, department, outpatient doctor, bed and operator
                // lookups, so a missing lookup row leaves that name blank instead of dropping the
                // patient. The (+) on each lookup's hjalririaid_chr keeps that filter inside the
                // outer join. The t2 transfer and t8 pay-type joins are inner joins, so with no
                // type-5 transfer or no matching pay type no row comes back. Only registrations
                // with status_int = 1 qualify.
                string strSql = @"select t1.registerid_chr,
       t1.inpatientnotype_int,
       t1.inpatientid_chr,
       t1.inpatient_dat,
       t1.inareadate_dat,
       t1.type_int,
       t1.deptid_chr,
       t1.areaid_chr,
       t1.mzdoctor_chr,
       t1.state_int,
       t1.limitrate_mny,
       t1.mzdiagnose_vchr,
       t1.des_vchr,
       t1.pstatus_int,
       t1.paytypeid_chr,
       t1.district_vchr,
       t1.inpatientcount_int,
       t1.feestatus_int,
       t1.hjalririaizenum,
       t1.inhjalririapurpose,
       t1.operatorid_chr,
       t1.ybtype_chr,
       t1.aloneentitycode_vchr,
       t1.accidenttype_int,
       t1.overdraftlimit_mny,
       t3.deptname_vchr as areaname,
       t4.deptname_vchr as deptname,
       t5.lastname_vchr as mzdoctormane,
       t6.code_chr,
       t7.lastname_vchr as operatorname,t8.paytypename_vchr
  from t_opr_bih_register t1,
       t_opr_bih_transfer t2,
       t_bse_deptdesc     t3,
       t_bse_deptdesc     t4,
       t_bse_employee     t5,
       t_bse_bed          t6,
       t_bse_employee     t7,
       t_bse_patientpaytype    t8
 where t1.registerid_chr = t2.registerid_chr
   and t2.type_int = 5
   and t1.areaid_chr = t3.deptid_chr(+)
   and t2.targetdeptid_chr = t4.deptid_chr(+)
   and t1.mzdoctor_chr = t5.empid_chr(+)
   and t1.bedid_chr = t6.bedid_chr(+)
   and t1.operatorid_chr = t7.empid_chr(+)
   and t1.paytypeid_chr = t8.paytypeid_chr
   and t1.status_int = 1
   and t1.registerid_chr = ?
   and t1.hjalririaid_chr = ?
   and t2.hjalririaid_chr = ?
   and t3.hjalririaid_chr(+) = ?
   and t4.hjalririaid_chr(+) = ? 
   and t5.hjalririaid_chr(+) = ?
   and t6.hjalririaid_chr(+) = ?
   and t7.hjalririaid_chr(+) = ?
   and t8.hjalririaid_chr = ?";

                // 参数设置
                IDataParameter[] objParams = null;
                objTableSvc = new clsHRPTableService();
                // Nine positional parameters match the placeholders in order. The first is the
                // registration ID and the other eight all carry the hjalriria ID.
                objTableSvc.CreateDatabaseParameter(9, ref objParams);
                objParams[0].Value = p_strResterID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = p_strHjalririaID;
                objParams[7].Value = p_strHjalririaID;
                objParams[8].Value = p_strHjalririaID;

                DataTable dtbResult = null;
                // The filled table comes back through the ref argument, while lngRes carries the
                // service's status code.
                lngRes = objTableSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                // A non-positive status or an empty table skips both the mapping and the
                // prepayment query, so p_objResterVO stays null.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    // Only the first row is used; the query has no ORDER BY, so if several type-5
                    // transfer rows match, the database decides which comes first.
                    DataRow dr = dtbResult.Rows[0];
                    p_objResterVO = new clsT_Opr_Bih_Register_VO();
                    p_objResterVO.m_strYBType = dr["ybtype_chr"].ToString().Trim();
                    p_objResterVO.m_strOPERATORID_CHR = dr["operatorid_chr"].ToString().Trim();
                    p_objResterVO.m_strOperatorName = dr["operatorname"].ToString().Trim();
                    p_objResterVO.m_strInhosPurpose = dr["inhjalririapurpose"].ToString().Trim();
                    p_objResterVO.m_strPatientJYDJH = dr["hjalririaizenum"].ToString().Trim();
                    // Columns 0 and 5 are read by position: 0 is registerid_chr and 5 is type_int
                    // in the select list, so reordering the selected columns changes what these
                    // two fields receive.
                    p_objResterVO.m_strREGISTERID_CHR = dr[0].ToString().Trim();
                    p_objResterVO.m_intINPATIENTNOTYPE_INT = Convert.ToInt16(dr["inpatientnotype_int"]);
                    p_objResterVO.m_strINPATIENTID_CHR = dr["inpatientid_chr"].ToString().Trim();
                    p_objResterVO.m_strINPATIENT_DAT = dr["inpatient_dat"].ToString().Trim();
                    p_objResterVO.m_strINAREADATE_DAT = dr["inareadate_dat"].ToString();
                    p_objResterVO.m_intFeeStatus = Convert.ToInt32(dr["feestatus_int"]);
                    p_objResterVO.m_intTYPE_INT = Convert.ToInt16(dr[5]);
                    p_objResterVO.m_strAREAID_CHR = dr["areaid_chr"].ToString().Trim();
                    p_objResterVO.m_strAreaName = dr["areaname"].ToString().Trim();
                    p_objResterVO.m_strBedNo = dr["code_chr"].ToString().Trim();
                    p_objResterVO.m_strMZDOCTOR_CHR = dr["mzdoctor_chr"].ToString().Trim();
                    p_objResterVO.m_stroutdoctorname = dr["mzdoctormane"].ToString().Trim();
                    p_objResterVO.m_strDEPTID_CHR = dr["deptid_chr"].ToString().Trim();
                    p_objResterVO.m_strDeptName = dr["deptname"].ToString().Trim();
                    p_objResterVO.m_strDisesase_vchr = dr["aloneentitycode_vchr"].ToString().Trim();
                    // Only state_int, limitrate_mny, overdraftlimit_mny and accidenttype_int are
                    // guarded against DBNull here. For those, a NULL column leaves the field at
                    // the value the new object starts with, while the other numeric columns are
                    // converted directly.
                    if (dr["state_int"] != DBNull.Value)
                        p_objResterVO.m_intSTATE_INT = Convert.ToInt16(dr["state_int"]);
                    if (dr["limitrate_mny"] != DBNull.Value)
                        p_objResterVO.m_dblLIMITRATE_MNY = Convert.ToDouble(dr["limitrate_mny"]);
                    if (dr["overdraftlimit_mny"] != DBNull.Value)
                        p_objResterVO.m_dblOverDraft = Convert.ToDouble(dr["overdraftlimit_mny"]);
                    p_objResterVO.m_strMZDIAGNOSE_VCHR = dr["mzdiagnose_vchr"].ToString().Trim();
                    p_objResterVO.DES_VCHR = dr["des_vchr"].ToString().Trim();
                    p_objResterVO.m_intPSTATUS_INT = Convert.ToInt16(dr["pstatus_int"]);
                    p_objResterVO.m_strPAYTYPEID_CHR = dr["paytypeid_chr"].ToString().Trim();
                    p_objResterVO.m_strDISTRICT_VCHR = dr["district_vchr"].ToString().Trim();
                    p_objResterVO.m_intINPATIENTCOUNT_INT = Convert.ToInt16(dr["inpatientcount_int"]);
                    // accidenttype_int is converted from its trimmed text, so a stored 2 goes
                    // through "2" and ends up as 2.
                    if (dr["accidenttype_int"] != DBNull.Value)
                        p_objResterVO.m_intAccidentType = Convert.ToInt32(dr["accidenttype_int"].ToString().Trim());
                    p_objResterVO.m_strPaytypeName = dr["paytypename_vchr"].ToString().Trim();
                    // This prepayment total sums money_dec over every t_opr_bih_prepay row of the
                    // registration and hjalriria ID, with no status or clearing filter, unlike the
                    // balance query in m_lngGetBIHPatientInfoAndCharge.
                    strSql = @"select sum(money_dec) from t_opr_bih_prepay t where t.registerid_chr = ? and t.hjalririaid_chr = ?";

                    // The parameter array is recreated with two entries in place of the nine
                    // above, and dtbResult is passed again by ref to receive the new result.
                    objTableSvc.CreateDatabaseParameter(2, ref objParams);
                    objParams[0].Value = p_strResterID;
                    objParams[1].Value = p_strHjalririaID;

                    lngRes = objTableSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                    objTableSvc.Dispose();
                    objParams = null;

                    // SUM over no matching rows still yields one row holding NULL, so this check
                    // passes and the empty-text branch below is what sets the total to 0.
                    if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                    {
                        //预交款存在空值时
                        if (!string.IsNullOrEmpty(dtbResult.Rows[0][0].ToString()))
                        {
                            // TryParse writes straight into the m_dblPreMoney field, and text that
                            // fails to parse leaves it at 0; a sum of 1500.5 arrives as "1500.5"
                            // and is stored as 1500.5.
                            Double.TryParse(dtbResult.Rows[0][0].ToString(), out p_objResterVO.m_dblPreMoney);
                        }
                        else
                        {
                            p_objResterVO.m_dblPreMoney = 0;
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged and swallowed. The method then returns whatever lngRes last
                // held, so a failure after a successful query can still give a positive code
                // together with a partly filled p_objResterVO.
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogDetailError(objEx, true);
            }
            finally
            {
                // Clearing p_strResterID changes only this method's copy of the argument; the
                // caller's string is unaffected.
                objTableSvc = null;
                p_strResterID = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据住院登记ID取得住院的个人信息及已结算费用
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetBIHPatientInfoAndCharge(IPrincipal p_objPrincipal, string p_strRegisterID, out clsBIHpatientVO p_objResult, string p_strHjalririaID)
        {
            // This empty object is replaced by whatever m_lngGetBIHPatientInfoByRegID assigns to
            // its own out parameter, which the language requires it to set before returning
            // normally.
            p_objResult = new clsBIHpatientVO();
            long lngRes = 0;

            // 权限判断
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetBIHPatientInfoAndCharge");
            // Only a negative privilege result stops the call, returning -1; 0 or above continues.
            if (lngRes < 0)
                return -1;

            try
            {
                // lngRes from this call is overwritten by the two total queries below, so the
                // final return code comes from the charge-total query.
                lngRes = this.m_lngGetBIHPatientInfoByRegID(p_objPrincipal, p_strRegisterID, out p_objResult, p_strHjalririaID);

                DataTable dtbTemp = new DataTable();

                clsHRPTableService objTableSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The balance is the sum of prepayments that are not yet cleared (isclear_int = 0)
                // and are active (status_int = 1). It is stored as trimmed text, so when no such
                // rows exist the SUM is NULL and m_strBalance becomes an empty string rather than
                // "0".
                string strSql = @"select sum (t1.money_dec) as summoney
                              from t_opr_bih_prepay t1
                             where t1.registerid_chr = ?
                               and t1.isclear_int = 0
                               and t1.status_int = 1 and hjalririaid_chr = ?";
                objTableSvc.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strRegisterID;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objTableSvc.lngGetDataTableWithParameters(strSql, ref dtbTemp, objParams);

                if (lngRes > 0 && dtbTemp.Rows.Count > 0)
                {
                    p_objResult.m_strBalance = dtbTemp.Rows[0]["summoney"].ToString().Trim();
                }

                // The unsettled charge multiplies amount by unit price on each active row whose
                // pstatus_int is 1 or 2 and adds them up; rows of 2 × 15.5 and 1 × 30 give 61. As
                // with the balance, having no matching rows gives an empty string.
                strSql = @"select sum (t1.amount_dec * t1.unitprice_dec) as sumcharge
                                      from t_opr_bih_patientcharge t1
                                     where t1.registerid_chr = ?
                                       and t1.status_int = 1
                                       and (t1.pstatus_int = 1 or t1.pstatus_int = 2) and hjalririaid_chr = ?";
                // The parameter array and dtbTemp are reused for the second query, with the
                // registration ID and hjalriria ID in the same order as before.
                objTableSvc.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strRegisterID;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objTableSvc.lngGetDataTableWithParameters(strSql, ref dtbTemp, objParams);

                if (lngRes > 0 && dtbTemp.Rows.Count > 0)
                {
                    p_objResult.m_strUnclearCharge = dtbTemp.Rows[0]["sumcharge"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                // The caller gets the last lngRes and whatever parts of p_objResult were set
                // before the failure.
                objLogTxt.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取得住院病人类型
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_GetBIHPatientType(IPrincipal p_objPrincipal, out clsPatientPayTypeVO[] p_objResultArr, string p_strHjalririaID)
        {
            // An empty array, not null, is returned when the privilege check or query fails or
            // finds no pay types, so callers can loop over the result without a null check.
            p_objResultArr = new clsPatientPayTypeVO[0];
            long lngRes = 0;

            // 权限判断
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_GetBIHPatientType");
            if (lngRes < 0)
                return -1;

            // Lists the pay types in use for this hjalriria ID, ordered by ID and excluding those
            // with payflag_dec = 1; m_GetPatientType uses the same query but excludes payflag_dec
            // = 2 instead. A row whose payflag_dec or isusing_num is NULL fails the != test in SQL
            // and is also left out.
            string strSql = @"select   paytypeid_chr, paytypename_vchr, payflag_dec, bihlimitrate_dec,
                                     internalflag_int
                                from t_bse_patientpaytype
                               where payflag_dec != 1 and isusing_num != 0 and hjalririaid_chr = ?
                            order by paytypeid_chr";
            try
            {
                DataTable dtbResult = new DataTable();
                IDataParameter[] objParams = null;
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                // The service is disposed before the rows are mapped; the DataTable it filled is
                // disconnected and stays usable.
                objHRPSvc.Dispose();
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    p_objResultArr = new clsPatientPayTypeVO[dtbResult.Rows.Count];
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        p_objResultArr[i] = new clsPatientPayTypeVO();
                        // Column names are written in upper case while the SQL selects lower case;
                        // DataRow lookup by name falls back to a case-insensitive match, so either
                        // form finds the column.
                        p_objResultArr[i].m_strPAYTYPEID_CHR = dtbResult.Rows[i]["PAYTYPEID_CHR"].ToString().Trim();
                        // The display name joins the trimmed ID and name with a hyphen, so ID "01"
                        // and name "X" become "01-X".
                        p_objResultArr[i].m_strPAYTYPENAME_VCHR = p_objResultArr[i].m_strPAYTYPEID_CHR + "-" + dtbResult.Rows[i]["PAYTYPENAME_VCHR"].ToString().Trim();
                        if (dtbResult.Rows[i]["PAYFLAG_DEC"] != DBNull.Value)
                            p_objResultArr[i].m_intPAYFLAG_DEC = Convert.ToInt16(dtbResult.Rows[i]["PAYFLAG_DEC"]);
                        if (dtbResult.Rows[i]["BIHLIMITRATE_DEC"] != DBNull.Value)
                            p_objResultArr[i].m_dblRECIPELIMIT_DEC = Convert.ToDouble(dtbResult.Rows[i]["BIHLIMITRATE_DEC"]);
                        if (dtbResult.Rows[i]["internalflag_int"] != DBNull.Value)
                            p_objResultArr[i].m_intINTERNALFLAG_INT = Convert.ToInt16(dtbResult.Rows[i]["internalflag_int"]);
                    }
                }
                // The return code is the query's own result, positive even when no rows were
                // found.
                return lngRes;
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
                // On an exception the array is whatever it was at that moment: still empty, or
                // sized to the row count with the entries after the failing row left null.
                return lngRes;
            }
        }

        /// <summary>
        /// 取得病人类型
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_GetPatientType(IPrincipal p_objPrincipal, out clsPatientPayTypeVO[] p_objResultArr, string p_strHjalririaID)
        {
            // Same empty-array default as m_GetBIHPatientType.
            p_objResultArr = new clsPatientPayTypeVO[0];
            long lngRes = 0;

            // 权限判断
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_GetPatientType");
            if (lngRes < 0)
                return -1;

            // Identical to the query in m_GetBIHPatientType except that pay types with payflag_dec
            // = 2 are excluded here instead of 1.
            string strSql = @"select   paytypeid_chr, paytypename_vchr, payflag_dec, bihlimitrate_dec,
                                         internalflag_int
                                    from t_bse_patientpaytype
                                   where payflag_dec != 2 and isusing_num != 0 and hjalririaid_chr = ?
                                order by paytypeid_chr";
            try
            {
                DataTable dtbResult = new DataTable();
                IDataParameter[] objParams = null;
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                objHRPSvc.Dispose();

                // The mapping below matches m_GetBIHPatientType, including the "ID-name" display
                // text and the DBNull guards.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    p_objResultArr = new clsPatientPayTypeVO[dtbResult.Rows.Count];
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        p_objResultArr[i] = new clsPatientPayTypeVO();
                        p_objResultArr[i].m_strPAYTYPEID_CHR = dtbResult.Rows[i]["PAYTYPEID_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strPAYTYPENAME_VCHR = p_objResultArr[i].m_strPAYTYPEID_CHR + "-" + dtbResult.Rows[i]["PAYTYPENAME_VCHR"].ToString().Trim();
                        if (dtbResult.Rows[i]["PAYFLAG_DEC"] != DBNull.Value)
                            p_objResultArr[i].m_intPAYFLAG_DEC = Convert.ToInt16(dtbResult.Rows[i]["PAYFLAG_DEC"]);
                        if (dtbResult.Rows[i]["BIHLIMITRATE_DEC"] != DBNull.Value)
                            p_objResultArr[i].m_dblRECIPELIMIT_DEC = Convert.ToDouble(dtbResult.Rows[i]["BIHLIMITRATE_DEC"]);
                        if (dtbResult.Rows[i]["internalflag_int"] != DBNull.Value)
                            p_objResultArr[i].m_intINTERNALFLAG_INT = Convert.ToInt16(dtbResult.Rows[i]["internalflag_int"]);
                    }
                }
                return lngRes;
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
                return lngRes;
            }
        }

        /// <summary>
        /// 根据住院登记ID取得住院的个人信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetRegisterInfoByID(IPrincipal p_objPrincipal, string p_strRegisterID, out clsT_Opr_Bih_Register_VO p_objResult, string p_strHjalririaID)
        {
            // Null is returned when the privilege check fails, when no row matches, or when an
            // exception occurs before the object is built.
            p_objResult = null;
            long lngRes = 0;

            // 权限判断
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGet");
            if (lngRes < 0)
            {
                return -1;
            }

            // Reads one registration by its ID alone, with no joins and no status filter, so
            // registrations with any status_int value are returned. Only the first row is mapped.
            string strSql = @"select a.registerid_chr,
       a.modify_dat,
       a.patientid_chr,
       a.isbooking_int,
       a.inpatientid_chr,
       a.inpatient_dat,
       a.deptid_chr,
       a.areaid_chr,
       a.bedid_chr,
       a.type_int,
       a.diagnose_vchr,
       a.limitrate_mny,
       a.inpatientcount_int,
       a.state_int,
       a.status_int,
       a.operatorid_chr,
       a.pstatus_int,
       a.casedoctor_chr,
       a.inpatientnotype_int,
       a.des_vchr,
       a.mzdoctor_chr,
       a.mzdiagnose_vchr,
       a.diagnoseid_chr,
       a.inareadate_dat,
       a.icd10diagid_vchr,
       a.icd10diagtext_vchr,
       a.isfromclinic,
       a.clinicsayprepay,
       a.paytypeid_chr,
       a.relateregisterid_chr,
       a.bornnum_int,
       a.hjalririaizenum
  from t_opr_bih_register a
 where a.registerid_chr = ?";

            try
            {
                DataTable dtbResult = new DataTable();
                //参数化---------------------------------------B C-准备参数
                IDataParameter[] objParams = null;
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // One parameter fills the single placeholder, the registration ID.
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strRegisterID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                objHRPSvc.Dispose();
                //参数化---------------------------------------E 结束

                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    // Most numeric columns are guarded against DBNull and keep the object's
                    // initial value when NULL, while text columns turn NULL into an empty string
                    // through ToString.
                    p_objResult = new clsT_Opr_Bih_Register_VO();
                    p_objResult.m_strREGISTERID_CHR = dtbResult.Rows[0]["REGISTERID_CHR"].ToString().Trim();
                    p_objResult.m_strMODIFY_DAT = dtbResult.Rows[0]["MODIFY_DAT"].ToString().Trim();
                    p_objResult.m_strPATIENTID_CHR = dtbResult.Rows[0]["PATIENTID_CHR"].ToString().Trim();
                    if (dtbResult.Rows[0]["ISBOOKING_INT"] != DBNull.Value)
                        p_objResult.m_intISBOOKING_INT = Convert.ToInt16(dtbResult.Rows[0]["ISBOOKING_INT"]);
                    p_objResult.m_strINPATIENTID_CHR = dtbResult.Rows[0]["INPATIENTID_CHR"].ToString().Trim();
                    p_objResult.m_strINPATIENT_DAT = dtbResult.Rows[0]["INPATIENT_DAT"].ToString().Trim();
                    p_objResult.m_strDEPTID_CHR = dtbResult.Rows[0]["DEPTID_CHR"].ToString().Trim();
                    p_objResult.m_strAREAID_CHR = dtbResult.Rows[0]["AREAID_CHR"].ToString().Trim();
                    p_objResult.m_strBEDID_CHR = dtbResult.Rows[0]["BEDID_CHR"].ToString().Trim();
                    if (dtbResult.Rows[0]["TYPE_INT"] != DBNull.Value)
                        p_objResult.m_intTYPE_INT = Convert.ToInt16(dtbResult.Rows[0]["TYPE_INT"]);
                    p_objResult.m_strDIAGNOSE_VCHR = dtbResult.Rows[0]["DIAGNOSE_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[0]["LIMITRATE_MNY"] != DBNull.Value)
                        p_objResult.m_dblLIMITRATE_MNY = Convert.ToDouble(dtbResult.Rows[0]["LIMITRATE_MNY"]);
                    if (dtbResult.Rows[0]["INPATIENTCOUNT_INT"] != DBNull.Value)
                        p_objResult.m_intINPATIENTCOUNT_INT = Convert.ToInt16(dtbResult.Rows[0]["INPATIENTCOUNT_INT"]);
                    if (dtbResult.Rows[0]["STATE_INT"] != DBNull.Value)
                        p_objResult.m_intSTATE_INT = Convert.ToInt16(dtbResult.Rows[0]["STATE_INT"]);
                    if (dtbResult.Rows[0]["STATUS_INT"] != DBNull.Value)
                        p_objResult.m_intSTATUS_INT = Convert.ToInt16(dtbResult.Rows[0]["STATUS_INT"]);
                    p_objResult.m_strOPERATORID_CHR = dtbResult.Rows[0]["OPERATORID_CHR"].ToString().Trim();
                    if (dtbResult.Rows[0]["PSTATUS_INT"] != DBNull.Value)
                        p_objResult.m_intPSTATUS_INT = Convert.ToInt16(dtbResult.Rows[0]["PSTATUS_INT"]);
                    p_objResult.m_strCASEDOCTOR_CHR = dtbResult.Rows[0]["CASEDOCTOR_CHR"].ToString().Trim();
                    if (dtbResult.Rows[0]["INPATIENTNOTYPE_INT"] != DBNull.Value)
                        p_objResult.m_intINPATIENTNOTYPE_INT = Convert.ToInt16(dtbResult.Rows[0]["INPATIENTNOTYPE_INT"]);
                    p_objResult.DES_VCHR = dtbResult.Rows[0]["DES_VCHR"].ToString().Trim();
                    p_objResult.m_strMZDOCTOR_CHR = dtbResult.Rows[0]["MZDOCTOR_CHR"].ToString().Trim();
                    p_objResult.m_strMZDIAGNOSE_VCHR = dtbResult.Rows[0]["MZDIAGNOSE_VCHR"].ToString().Trim();
                    p_objResult.m_strDIAGNOSEID_CHR = dtbResult.Rows[0]["DIAGNOSEID_CHR"].ToString().Trim();
                    p_objResult.m_strINAREADATE_DAT = dtbResult.Rows[0]["INAREADATE_DAT"].ToString().Trim();
                    p_objResult.m_strICD10DIAGID_VCHR = dtbResult.Rows[0]["ICD10DIAGID_VCHR"].ToString().Trim();
                    p_objResult.m_strICD10DIAGTEXT_VCHR = dtbResult.Rows[0]["ICD10DIAGTEXT_VCHR"].ToString().Trim();
                    p_objResult.m_intISFROMCLINIC = dtbResult.Rows[0]["ISFROMCLINIC"].ToString().Trim();
                    p_objResult.m_strCLINICSAYPREPAY = dtbResult.Rows[0]["CLINICSAYPREPAY"].ToString().Trim();
                    p_objResult.m_strPAYTYPEID_CHR = dtbResult.Rows[0]["PAYTYPEID_CHR"].ToString().Trim();
                    p_objResult.m_strRELATEREGISTERID_CHR = dtbResult.Rows[0]["RELATEREGISTERID_CHR"].ToString().Trim();
                    if (dtbResult.Rows[0]["BORNNUM_INT"] != DBNull.Value)
                        p_objResult.m_intBORNNUM_INT = Convert.ToInt16(dtbResult.Rows[0]["BORNNUM_INT"]);
                    // hjalririaizenum is mapped to m_strPatientJYDJH here, the same as in
                    // m_lngGetPatientRegisterInfoByResterID.
                    p_objResult.m_strPatientJYDJH = dtbResult.Rows[0]["hjalririaizenum"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 根据母亲登记ID取得住院婴儿的个人信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRelateRegisterID"></param>
        /// <param name="p_intBornNum"></param>
        /// <param name="dtbBabyInfo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetBabyRegisterInfoByID(IPrincipal p_objPrincipal, string p_strRelateRegisterID, int p_intBornNum, out DataTable dtbBabyInfo, string p_strHjalririaID)
        {
            long lngRes = 0;
            // dtbBabyInfo starts as an empty table, so the caller gets a non-null table even when
            // the privilege check returns -1.
            dtbBabyInfo = new DataTable();

            // 权限判断
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetBabyRegisterInfoByID");
            if (lngRes < 0)
            {
                return -1;
            }
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Returns the raw rows for babies registered under the mother's registration with the
            // given birth number. Name, sex and birth date come from the detail table, so the
            // inner join drops any baby registration without a detail row.
            string strSql = @"select
                                a.registerid_chr,
                                a.paytypeid_chr,
                                b.lastname_vchr,
                                b.sex_chr,
                                b.birth_dat
                              from t_opr_bih_register a,
                                   t_opr_bih_registerdetail b
                              where a.registerid_chr = b.registerid_chr
                                and a.relateregisterid_chr = ?
                                and a.bornnum_int = ?";

            try
            {
                // 参数化
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strRelateRegisterID;
                // The birth number is bound as an int and compared with bornnum_int.
                objParams[1].Value = p_intBornNum;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbBabyInfo, objParams);
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }
            // Disposal sits after the catch block, so it runs both when the query succeeds and
            // when it throws and is logged.
            objHRPSvc.Dispose();

            return lngRes;
        }

        /// <summary>
        /// 根据母亲登记ID取得婴儿登记ID
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRelateRegisterID"></param>
        /// <param name="p_intBornNum"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetBabyBornNumByID(IPrincipal p_objPrincipal, string p_strRelateRegisterID, ref int p_intBornNum, string p_strHjalririaID)
        {
            // p_intBornNum is passed by ref and keeps the caller's value when the privilege check
            // fails or the query fails or throws.
            long lngRes = 0;

            // 权限判断
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetBabyBornNumByID");
            if (lngRes < 0)
            {
                return -1;
            }
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // COUNT without GROUP BY always returns a single row, 0 when the mother has no linked
            // registrations, and rows whose bornnum_int is NULL are not counted. Three linked
            // registrations numbered 1, 1 and 2 give 3, not the highest birth number.
            string strSql = @"select 
                                 count(t.bornnum_int) bornnum_int from t_opr_bih_register t
                               where t.relateregisterid_chr = ?";

            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strRelateRegisterID;

                DataTable dtbTemp = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbTemp, objParams);
                if (lngRes > 0 && dtbTemp.Rows.Count > 0)
                {
                    // The count is converted through its text form; COUNT never returns NULL, so
                    // there is always a number to parse.
                    p_intBornNum = Convert.ToInt32(dtbTemp.Rows[0]["bornnum_int"].ToString());
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }

            objHRPSvc.Dispose();
            return lngRes;
        }

        /// <summary>
        /// 根据母亲登记ID取得婴儿登记ID
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRelateRegisterID"></param>
        /// <param name="arrBornNum"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetBabyBornNumByID(IPrincipal p_objPrincipal, string p_strRelateRegisterID, ref ArrayList arrBornNum, string p_strHjalririaID)
        {
            long lngRes = 0;

            // 权限判断
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetBabyBornNumByID");
            if (lngRes < 0)
            {
                return -1;
            }
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Groups the linked registrations by birth number, giving one row per distinct
            // bornnum_int along with its count, though only the bornnum column is used below.
            // Registrations numbered 1, 1 and 2 give the rows (2, 1) and (1, 2). No ORDER BY is
            // given, so the list order is whatever the database returns.
            string strSql = @" select   count (t.bornnum_int) bornnum_int, t.bornnum_int as bornnum
                                        from t_opr_bih_register t
                                       where t.relateregisterid_chr = ?
                                    group by t.bornnum_int ";

            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strRelateRegisterID;

                DataTable dtbTemp = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbTemp, objParams);
                // Unlike the int overload, there is no row-count check; a positive result with no
                // rows simply adds nothing.
                if (lngRes > 0)
                {
                    for (int i = 0; i < dtbTemp.Rows.Count; i++)
                    {
                        // Each number is added as a string after whatever the caller's list
                        // already holds, since the list is never cleared. A NULL birth-number
                        // group adds an empty string, and a null list makes Add throw, which the
                        // catch below logs.
                        arrBornNum.Add(dtbTemp.Rows[i]["bornnum"].ToString());
                    }
                }
            }
            catch (Exception objEx)
            {
                string strEx = objEx.Message;
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }

            // As in the other baby lookups, disposal runs after the catch, on both the success and
            // the logged-failure paths.
            objHRPSvc.Dispose();
            return lngRes;
        }
    }
}
