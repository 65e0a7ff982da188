/*
 * Gathers the data for inpatient YB report screens: registration details, YB settings, the settled
 * YB figures, the YB trial breakdown and self-paid charge items, with every query limited to the
 * hjalriria ID passed in. Three composite methods chain the single-query methods in a fixed order,
 * and each step's key comes from the step before. A register ID leads to patient info and then to
 * settings or settlement data. An inpatient ID leads to its latest register ID, then patient info,
 * then a pay type check, then charge items. Each public method returns 0 without querying when its
 * key input is empty, returns -1 when the privilege check is negative, and logs exceptions instead
 * of throwing them.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor
{
    namespace Ipd.Charge.Svc
    {
        /// <summary>
        /// Supported means the component enlists in a caller's COM+ transaction when there is one
        /// and runs without one otherwise. Pooled instances are reused across calls, so every
        /// method keeps its working data in locals and parameters.
        /// </summary>
        [Transaction(TransactionOption.Supported)]
        [ObjectPooling(Enabled = true)]
        public class clsYBReportQuery_HY_Serv : jalmeDor.Base.MiddleTier.clsMiddleTierBase
        {
            /// <summary>
            /// Chains three lookups for one register ID: patient info, then the settings rows for
            /// the given pay types, then the settled YB row. The result is the code of the last
            /// step reached. A caller must check each out value, because a positive code can still
            /// come with an empty table or a null settlement object.
            /// </summary>
            [AutoComplete]
            public long m_lngYBTrialBalanceInfo(IPrincipal p_objPrincipal, string p_strRegisterID, string[] p_strPayTypeIDArr,
                            out DataTable p_dtPatientInfo, out DataTable p_dtYBSetting, out clsYBFliedHY_VO p_objYBFliedHY, string p_strHjalririaID)
            {
                // Clearing the outs first means every early return below leaves them null rather
                // than half filled.
                p_dtPatientInfo = null;
                p_dtYBSetting = null;
                p_objYBFliedHY = null;
                long lngRes = 0;
                // Empty input returns 0 before the privilege check, so 0 here means "nothing
                // asked", not "denied".
                if (string.IsNullOrEmpty(p_strRegisterID)
                    || p_strPayTypeIDArr == null || p_strPayTypeIDArr.Length <= 0)
                {
                    return lngRes;
                }
                // The class and method names passed here are the keys the privilege check uses.
                // Renaming the method without updating this string changes which privilege is
                // checked.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsYBReportQuery_HY_Serv", "m_lngYBTrialBalanceInfo");
                // Only a negative check result stops the call. A zero or positive value is simply
                // overwritten by the first query.
                if (lngRes < 0)
                {
                    return -1;
                }
                try
                {
                    //查询此登记号信息
                    lngRes = this.m_lngQueryInPatientInfo(p_objPrincipal, p_strRegisterID, out p_dtPatientInfo,p_strHjalririaID);
                    // The chain stops when the patient query fails or finds no row. A positive
                    // code with an empty table is returned as is, so the caller sees success with
                    // no data and both later outs stay null.
                    if (lngRes <= 0 || p_dtPatientInfo == null || p_dtPatientInfo.Rows.Count <= 0)
                    {
                        return lngRes;
                    }
                    //查询医保统计设置表
                    lngRes = this.m_lngQueryYBSettingInfo(p_objPrincipal, p_strPayTypeIDArr, out p_dtYBSetting,p_strHjalririaID);
                    // Only a non-positive code stops here. An empty settings table still lets the
                    // settlement lookup run.
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }
                    //查询此登记号最后一次结算的医保费用
                    lngRes = this.m_lngQueryYBFliedHY(p_objPrincipal, p_strRegisterID, out p_objYBFliedHY, p_strHjalririaID);
                }
                catch (System.Exception objEx)
                {
                    // The catch leaves lngRes unchanged, so after an exception the method returns
                    // whatever code the last completed step produced.
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
                finally
                {
                    p_strRegisterID = null;
                    p_strPayTypeIDArr = null;
                }
                // When no early return fires, this is the settlement lookup's code, whether or not
                // a settlement row was found.
                return lngRes;
            }

            /// <summary>
            /// Returns the joined registration row for one register ID in p_dtPatientInfo. Because
            /// the leave table is left joined, every active leave record for the register yields
            /// its own row. Callers read only Rows[0].
            /// </summary>
            [AutoComplete]
            public long m_lngQueryInPatientInfo(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtPatientInfo,string p_strHjalririaID)
            {
                p_dtPatientInfo = null;
                long lngRes = 0;
                // A null or empty register ID returns 0 with a null table, which callers treat as
                // "no patient".
                if (string.IsNullOrEmpty(p_strRegisterID))
                {
                    return lngRes;
                }
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = null;
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsYBReportQuery_HY_Serv", "m_lngQueryInPatientInfo");
                if (lngRes < 0)
                {
                    return -1;
                }
                try
                {
                    // The inner joins drop the patient unless the register row has status 1 and
                    // the pay type has isusing_num 1, so either condition alone gives an empty
                    // table. When there is no leave record, outhjalriria_dat falls back to the
                    // database's current time.
                    String strSql = @"select   a.registerid_chr,
                                           a.lastname_vchr,
                                           a.idcard_chr,
                                           a.sex_chr,
                                           a.birth_dat,
                                           a.employer_vchr,
                                           a.insuranceid_vchr,
                                           a.govcard_chr,
                                           a.contactpersonfirstname_vchr,
                                           a.contactpersonphone_vchr,
                                           b.inpatient_dat,
                                           b.inpatientid_chr,
                                           b.paytypeid_chr,
                                           b.inpatient_dat,
                                           b.deptid_chr,
                                           nvl(c.outhjalriria_dat,sysdate) as outhjalriria_dat,
                                           c.diagnose_vchr,
                                           c.outdeptid_chr,
                                           c1.deptname_vchr outdeptname,
                                           d.paytypename_vchr
                                      from t_opr_bih_registerdetail a
                                     inner join t_opr_bih_register b on a.registerid_chr = b.registerid_chr
                                                                    and b.status_int = 1 and b.hjalririaid_chr = ? 
                                     left outer join t_opr_bih_leave c on c.registerid_chr = b.registerid_chr
                                                                 and c.status_int = 1 and c.hjalririaid_chr = ? 
                                      left outer join t_bse_deptdesc c1 on b.deptid_chr = c1.deptid_chr and c1.hjalririaid_chr = ? 
                                     inner join t_bse_patientpaytype d on d.paytypeid_chr = b.paytypeid_chr
                                                                      and d.isusing_num = 1 and d.hjalririaid_chr = ? 
                                     where a.registerid_chr = ? and a.hjalririaid_chr = ? ";
                    // A new table service is made per call, and the reference is dropped in the
                    // finally block.
                    objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                    IDataParameter[] objParams = null;
                    // The placeholders are positional. The four join conditions take the hjalriria
                    // ID, the fifth takes the register ID and the sixth the hjalriria ID again.
                    // Reordering the SQL means reordering these assignments.
                    objHRPServ.CreateDatabaseParameter(6, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = p_strRegisterID;
                    objParams[5].Value = p_strHjalririaID;
                    // The table is filled through the ref argument, and the code returned by the
                    // service becomes this method's result unchanged.
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtPatientInfo, objParams);
                }
                catch (System.Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
                finally
                {
                    p_strRegisterID = null;
                    objHRPServ = null;
                }
                return lngRes;
            }

            /// <summary>
            /// Returns the active settings rows for the given hjalriria ID whose pay type matches
            /// any entry of p_strPayTypeIDArr. It builds one OR term and one parameter per array
            /// entry, so the SQL length grows with the array.
            /// </summary>
            [AutoComplete]
            public long m_lngQueryYBSettingInfo(IPrincipal p_objPrincipal, string[] p_strPayTypeIDArr, out DataTable p_dtYBSetting, string p_strHjalririaID)
            {
                p_dtYBSetting = null;
                long lngRes = 0;
                // An empty array would leave "(a.paytypeid_chr = ?" with no value to bind, so it
                // returns 0 before building SQL.
                if (p_strPayTypeIDArr == null || p_strPayTypeIDArr.Length <= 0)
                {
                    return lngRes;
                }
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = null;
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsYBReportQuery_HY_Serv", "m_lngQueryYBSettingInfo");
                if (lngRes < 0)
                {
                    return -1;
                }
                try
                {
                    // This text ends with an open parenthesis on purpose. The loop below adds the
                    // extra OR terms, and the closing parenthesis is appended after them.
                    String strSql = @"select a.floorlevel_int,
       a.bedfloorlevel_int,
       a.checkfloorlevel_int,
       a.paytypeid_chr,
       a.percent_int,
       a.percentaddi_int
  from t_aid_ybsetting_hy a
 where a.status_int = 1 and  a.hjalririaid_chr = ?
   and (a.paytypeid_chr = ?";
                    // The first pay type placeholder is already in the SQL, so this loop starts at
                    // 1. For three pay types the clause becomes "(a.paytypeid_chr = ? or
                    // a.paytypeid_chr = ? or a.paytypeid_chr = ?)", which needs four parameters
                    // including the hjalriria.
                    for (int i = 1; i < p_strPayTypeIDArr.Length; i++)
                    {
                        strSql += " or a.paytypeid_chr = ?";
                    }
                    // The parenthesis is closed even for a single pay type. With one entry the
                    // loop runs zero times and the clause is "(a.paytypeid_chr = ?)" with two
                    // parameters in all.
                    strSql += ")";
                    objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                    IDataParameter[] objParams = null;
                    // Index 0 is the hjalriria ID because its placeholder comes first. Pay type i
                    // goes to index i + 1.
                    objHRPServ.CreateDatabaseParameter(p_strPayTypeIDArr.Length + 1, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    for (int i = 0; i < p_strPayTypeIDArr.Length; i++)
                    {
                        // For pay types {P1, P2} the values are [hjalriria ID, P1, P2]. A repeated
                        // pay type adds a duplicate OR term, but it does not duplicate result
                        // rows.
                        objParams[i + 1].Value = p_strPayTypeIDArr[i];
                    }
                    // The code returned here is passed back as is. An empty settings table is not
                    // treated as an error.
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtYBSetting, objParams);
                }
                catch (System.Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
                finally
                {
                    p_strPayTypeIDArr = null;
                    objHRPServ = null;
                }
                return lngRes;
            }

            /// <summary>
            /// Reads one row of settled YB figures for a register into a clsYBFliedHY_VO. A row
            /// counts only if its chargeflag is 1 and it joins to an active charge of class 2 with
            /// the same charge number. The operator name comes from the employee table through the
            /// charge's operator.
            /// </summary>
            [AutoComplete]
            public long m_lngQueryYBFliedHY(IPrincipal p_objPrincipal, string p_strRegisterID, out clsYBFliedHY_VO p_objYBFliedHY, string p_strHjalririaID)
            {
                p_objYBFliedHY = null;
                long lngRes = 0;
                // With no register ID, the object stays null and the result is 0.
                if (string.IsNullOrEmpty(p_strRegisterID))
                {
                    return lngRes;
                }
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = null;
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsYBReportQuery_HY_Serv", "m_lngQueryYBFliedHY");
                if (lngRes < 0)
                {
                    return -1;
                }
                try
                {
                    String strSql = @"select a.registerid_chr,
       a.chargeno_chr,
       a.operemp_chr,
       a.operdate_dat,
       a.segment1_int,
       a.segment2_int,
       a.floorlevel_int,
       a.acctmny_int,
       a.acctmnyaddi_int,
       a.acctmnyaddiup_int,
       a.submny_int,
       a.percent_int,
       a.percentaddi_int,
       a.totalmny_int,
       b.operemp_chr chargeremp,
       b.operdate_dat chargedate,
       c.lastname_vchr chargername
  from t_opr_bih_ybflied_hy a
 inner join t_opr_bih_charge b on a.registerid_chr = b.registerid_chr
                              and a.chargeno_chr = b.chargeno_chr
                              and b.status_int = 1
                              and b.class_int = 2
                              and b.hjalririaid_chr = ? 
  left outer join t_bse_employee c on c.empid_chr = b.operemp_chr and c.hjalririaid_chr = ? 
 where a.chargeflag_int = 1
       and a.hjalririaid_chr = ? 
   and a.registerid_chr = ?";
                    objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                    IDataParameter[] objParams = null;
                    // The order is hjalriria ID three times, for the charge join, the employee join
                    // and the settlement table, followed by the register ID.
                    objHRPServ.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strRegisterID;
                    DataTable dtTemp = null;
                    // The rows land in a local table because the caller receives a value object,
                    // not a DataTable.
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtTemp, objParams);
                    // The object is built only for a positive code with at least one row.
                    // Otherwise p_objYBFliedHY stays null even when the code is positive, which is
                    // the case m_lngQueryYBDetialInfo checks for.
                    if (lngRes > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        // The SQL has no ORDER BY, so when several settlement rows match, the
                        // database decides which row comes first and is used.
                        DataRow objDataRow = dtTemp.Rows[0];
                        p_objYBFliedHY = new clsYBFliedHY_VO();
                        p_objYBFliedHY.m_strREGISTERID_CHR = objDataRow["registerid_chr"].ToString().Trim();
                        p_objYBFliedHY.m_strCHARGENO_CHR = objDataRow["chargeno_chr"].ToString().Trim();
                        // DBNull gives an empty string. Otherwise the value goes through its
                        // string form and back to a DateTime, parsed under the current culture,
                        // and is then written in the fixed "yyyy-MM-dd HH:mm:ss" form.
                        p_objYBFliedHY.m_strOPERDATE_DAT = objDataRow["operdate_dat"] != DBNull.Value ? Convert.ToDateTime(objDataRow["operdate_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss") : "";
                        p_objYBFliedHY.m_strOPEREMP_CHR = objDataRow["chargername"].ToString().Trim();
                        // TryParse's result is not checked. A DBNull value gives "", which fails
                        // to parse, so the field is set to 0, as is any text that cannot be parsed
                        // as a decimal under the current culture.
                        decimal.TryParse(objDataRow["segment1_int"].ToString(), out p_objYBFliedHY.m_dmlSEGMENT1_INT);
                        decimal.TryParse(objDataRow["segment2_int"].ToString(), out p_objYBFliedHY.m_dmlSEGMENT2_INT);
                        decimal.TryParse(objDataRow["floorlevel_int"].ToString(), out p_objYBFliedHY.m_dmlFLOORLEVEL_INT);
                        decimal.TryParse(objDataRow["acctmny_int"].ToString(), out p_objYBFliedHY.m_dmlACCTMNY_INT);
                        decimal.TryParse(objDataRow["acctmnyaddi_int"].ToString(), out p_objYBFliedHY.m_dmlACCTMNYADDI_INT);
                        decimal.TryParse(objDataRow["acctmnyaddiup_int"].ToString(), out p_objYBFliedHY.m_dmlACCTMNYADDIUP_INT);
                        decimal.TryParse(objDataRow["submny_int"].ToString(), out p_objYBFliedHY.m_dmlSUBMNY_INT);
                        decimal.TryParse(objDataRow["percent_int"].ToString(), out p_objYBFliedHY.m_dmlPERCENT_INT);
                        decimal.TryParse(objDataRow["percentaddi_int"].ToString(), out p_objYBFliedHY.m_dmlPERCENTADDI_INT);
                        decimal.TryParse(objDataRow["totalmny_int"].ToString(), out p_objYBFliedHY.m_dmlTOTALMNY_INT);
                        // These two come from the joined charge row. With no matching employee the
                        // left join yields DBNull, so the name becomes an empty string.
                        p_objYBFliedHY.m_strChargeDate = objDataRow["chargedate"] != DBNull.Value ? Convert.ToDateTime(objDataRow["chargedate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss") : "";
                        p_objYBFliedHY.m_strChargeEmp = objDataRow["chargername"].ToString().Trim();
                    }
                }
                catch (System.Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
                finally
                {
                    p_strRegisterID = null;
                    objHRPServ = null;
                }
                return lngRes;
            }

            /// <summary>
            /// Chains the patient info query, the settlement query and the trial detail query for
            /// one register ID. Each step runs only if the step before returned a positive code and
            /// produced data. The three outs are filled in that order, so a later non-null out
            /// implies the earlier ones are non-null.
            /// </summary>
            [AutoComplete]
            public long m_lngQueryYBDetialInfo(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtPatientInfo,
                  out clsYBFliedHY_VO p_objYBFliedHY, out clsYBChargeDetail_HY_VO p_objYBDetail_HY, string p_strHjalririaID)
            {
                // All outs start null so that any early exit leaves the later results empty.
                p_objYBDetail_HY = null;
                p_objYBFliedHY = null;
                p_dtPatientInfo = null;
                long lngRes = 0;
                if (string.IsNullOrEmpty(p_strRegisterID))
                {
                    return lngRes;
                }
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsYBReportQuery_HY_Serv", "m_lngQueryYBDetialInfo");
                if (lngRes < 0)
                {
                    return -1;
                }
                try
                {
                    //查询此登记号信息
                    lngRes = this.m_lngQueryInPatientInfo(p_objPrincipal, p_strRegisterID, out p_dtPatientInfo, p_strHjalririaID);
                    // A missing or failed patient lookup stops the chain before any settlement
                    // data is read.
                    if (lngRes <= 0 || p_dtPatientInfo == null || p_dtPatientInfo.Rows.Count <= 0)
                    {
                        return lngRes;
                    }
                    //查询此登记号最后一次结算的医保费用
                    lngRes = this.m_lngQueryYBFliedHY(p_objPrincipal, p_strRegisterID, out p_objYBFliedHY, p_strHjalririaID);
                    // A patient without a settled row ends here with a positive code and null
                    // settlement and detail objects. Callers can tell this apart from a failure by
                    // the code alone.
                    if (lngRes <= 0 || p_objYBFliedHY == null)
                    {
                        return lngRes;
                    }
                    // The detail query is keyed by register ID only, not by the charge number of
                    // the settlement just read.
                    lngRes = this.m_lngQueryYBDetialHY(p_objPrincipal, p_strRegisterID, out p_objYBDetail_HY, p_strHjalririaID);
                }
                catch (System.Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
                finally
                {
                    p_strRegisterID = null;
                }
                return lngRes;
            }

            /// <summary>
            /// Reads the per-category YB trial amounts for a register into a
            /// clsYBChargeDetail_HY_VO, taking the first row with chargeflag 1. The object stays
            /// null when the code is not positive or no row matches.
            /// </summary>
            [AutoComplete]
            public long m_lngQueryYBDetialHY(IPrincipal p_objPrincipal, string p_strRegisterID, out clsYBChargeDetail_HY_VO p_objYBDetail_HY, string p_strHjalririaID)
            {
                p_objYBDetail_HY = null;
                long lngRes = 0;
                if (string.IsNullOrEmpty(p_strRegisterID))
                {
                    return lngRes;
                }
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = null;
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsYBReportQuery_HY_Serv", "m_lngQueryYBDetialHY");
                if (lngRes < 0)
                {
                    return -1;
                }
                try
                {
                    // Every category column is copied into the value object below by name, so
                    // renaming or removing a column here means changing the matching assignment.
                    String strSql = @"select registerid_chr,
       chargeno_chr,
       operemp_chr,
       operdate_dat,
       chargeflag_int,
       ybtrial_xy_int,
       ybtrial_zy_int,
       ybtrial_zcy_int,
       ybtrial_cwf_int,
       ybtrial_clf_int,
       ybtrial_zlf_int,
       ybtrial_ssf_int,
       ybtrial_mzf_int,
       ybtrial_hyf_int,
       ybtrial_fsjcf_int,
       ybtrial_qtjcf_int,
       ybtrial_sxf_int,
       ybtrial_syf_int,
       ybtrial_zsf_int,
       ybtrial_zj_int,
       ybtrial_hlf_int,
       ybtrial_ybtsjcf_int,
       ybtrial_ybtszlf_int,
       ybtrial_zfypf_int,
       ybtrial_cbzcwf_int,
       ybtrial_cgdtsjcf_int,
       ybtrial_cgdtszlf_int,
       ybtrial_qtzf_int
  from t_opr_bih_ybtrial_hy
 where registerid_chr = ?
   and chargeflag_int = 1 and hjalririaid_chr = ? ";
                    objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                    IDataParameter[] objParams = null;
                    // Unlike the other queries, the register ID binds first here and the hjalriria
                    // ID second, matching the placeholder order in this SQL.
                    objHRPServ.CreateDatabaseParameter(2, ref objParams);
                    objParams[0].Value = p_strRegisterID;
                    objParams[1].Value = p_strHjalririaID;
                    DataTable dtTemp = null;
                    // The rows land in a local table, and only the first row is turned into the
                    // value object.
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtTemp, objParams);
                    // With no ORDER BY, which of several flagged rows comes first is up to the
                    // database.
                    if (lngRes > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        DataRow objDataRow = dtTemp.Rows[0];
                        //组装成医保费用明细对象
                        p_objYBDetail_HY = new clsYBChargeDetail_HY_VO();
                        p_objYBDetail_HY.m_strREGISTERID_CHR = objDataRow["registerid_chr"].ToString().Trim();
                        p_objYBDetail_HY.m_strCHARGENO_CHR = objDataRow["chargeno_chr"].ToString().Trim();
                        p_objYBDetail_HY.m_strOPEREMP_CHR = objDataRow["operemp_chr"].ToString().Trim();
                        // Each amount is parsed from its string form. DBNull or text that cannot
                        // be parsed leaves the field at 0, and that result is not checked.
                        decimal.TryParse(objDataRow["ybtrial_xy_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_XY_INT);
                        decimal.TryParse(objDataRow["ybtrial_zy_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_ZY_INT);
                        decimal.TryParse(objDataRow["ybtrial_zcy_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_ZCY_INT);
                        decimal.TryParse(objDataRow["ybtrial_cwf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_CWF_INT);
                        decimal.TryParse(objDataRow["ybtrial_clf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_CLF_INT);
                        decimal.TryParse(objDataRow["ybtrial_zlf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_ZLF_INT);
                        decimal.TryParse(objDataRow["ybtrial_ssf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_SSF_INT);
                        decimal.TryParse(objDataRow["ybtrial_mzf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_MZF_INT);
                        decimal.TryParse(objDataRow["ybtrial_hyf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_HYF_INT);
                        decimal.TryParse(objDataRow["ybtrial_fsjcf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_FSJCF_INT);
                        decimal.TryParse(objDataRow["ybtrial_qtjcf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_QTJCF_INT);
                        decimal.TryParse(objDataRow["ybtrial_sxf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_SXF_INT);
                        decimal.TryParse(objDataRow["ybtrial_syf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_SYF_INT);
                        decimal.TryParse(objDataRow["ybtrial_zsf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_ZSF_INT);
                        decimal.TryParse(objDataRow["ybtrial_zj_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_ZJ_INT);
                        decimal.TryParse(objDataRow["ybtrial_hlf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_HLF_INT);
                        decimal.TryParse(objDataRow["ybtrial_ybtsjcf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_YBTSJCF_INT);
                        decimal.TryParse(objDataRow["ybtrial_ybtszlf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_YBTSZLF_INT);
                        decimal.TryParse(objDataRow["ybtrial_zfypf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_ZFYPF_INT);
                        decimal.TryParse(objDataRow["ybtrial_cbzcwf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_CBZCWF_INT);
                        decimal.TryParse(objDataRow["ybtrial_cgdtsjcf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_CGDTSJCF_INT);
                        decimal.TryParse(objDataRow["ybtrial_cgdtszlf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_CGDTSZLF_INT);
                        decimal.TryParse(objDataRow["ybtrial_qtzf_int"].ToString(), out p_objYBDetail_HY.m_decYBTRIAL_QTZF_INT);

                    }
                }
                catch (System.Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
                finally
                {
                    p_strRegisterID = null;
                    objHRPServ = null;
                }
                return lngRes;
            }

            /// <summary>
            /// Takes an inpatient ID, finds its latest register ID, loads that register's patient
            /// info and, only if the patient's pay type is one of p_strYBPayIDArr, returns the
            /// grouped charge items in p_dtResult. A patient whose pay type is not in the list
            /// comes back with a positive code and both tables null.
            /// </summary>
            [AutoComplete]
            public long m_lngQuerySelfCostSignTableInfo(IPrincipal p_objPrincipal, string p_strInpatientID, string[] p_strYBPayIDArr,
                       out DataTable p_dtPatientInfo, out DataTable p_dtResult,string p_strHjalririaID)
            {
                p_dtPatientInfo = null;
                p_dtResult = null;
                long lngRes = 0;
                // Both inputs are required. Either one missing returns 0 before the privilege
                // check, with both tables null.
                if (string.IsNullOrEmpty(p_strInpatientID))
                {
                    return lngRes;
                }
                if (p_strYBPayIDArr == null || p_strYBPayIDArr.Length <= 0)
                {
                    return lngRes;
                }
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsYBReportQuery_HY_Serv", "m_lngQuerySelfCostSignTableInfo");
                if (lngRes < 0)
                {
                    return -1;
                }
                try
                {
                    //查询此病人ID的最近入院登记号
                    string strRegisterID = null;
                    // A failed lookup or an empty register ID stops here, for example when the
                    // newest register row for this inpatient is not active.
                    lngRes = this.m_lngQueryRecentInHosRegisterID(p_objPrincipal, p_strInpatientID, out strRegisterID, p_strHjalririaID);
                    if (lngRes <= 0 || String.IsNullOrEmpty(strRegisterID))
                    {
                        return lngRes;
                    }
                    //查询此登记好信息
                    lngRes = this.m_lngQueryInPatientInfo(p_objPrincipal, strRegisterID, out p_dtPatientInfo, p_strHjalririaID);
                    if (lngRes <= 0 || p_dtPatientInfo == null || p_dtPatientInfo.Rows.Count <= 0)
                    {
                        return lngRes;
                    }
                    //判断登记好是否可以打印
                    string strPayID = p_dtPatientInfo.Rows[0]["paytypeid_chr"].ToString().Trim();
                    Boolean blnPrintFlag = false;
                    // This is a linear search that stops at the first match. Duplicates in the
                    // array do not change the outcome.
                    for (int i = 0; i < p_strYBPayIDArr.Length; i++)
                    {
                        if (strPayID == p_strYBPayIDArr[i])
                        {
                            blnPrintFlag = true;
                            break;
                        }
                    }
                    // Nulling p_dtPatientInfo is the only signal for a non-listed pay type. The
                    // code returned is still the positive code from the patient query, and
                    // p_dtResult stays null.
                    if (!blnPrintFlag)
                    {
                        p_dtPatientInfo = null;     //该病人是非医保病人，
                        return lngRes;
                    }
                    //查询自费费用
                    lngRes = this.m_lngQuerySelfCostChargeInfo(p_objPrincipal, strRegisterID, out p_dtResult,p_strHjalririaID);
                }
                catch (System.Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
                finally
                {
                    p_strInpatientID = null;
                }
                return lngRes;
            }

            /// <summary>
            /// Finds the register ID of the latest registration for an inpatient ID. The inner
            /// query takes the highest register ID per inpatient ID within the hjalriria, compared
            /// as column values, and the outer query keeps that row only if its status is 1.
            /// </summary>
            [AutoComplete]
            public long m_lngQueryRecentInHosRegisterID(IPrincipal p_objPrincipal, string p_strInpatientID, out string p_strRegisterID,string p_strHjalririaID)
            {
                p_strRegisterID = null;
                long lngRes = 0;
                if (string.IsNullOrEmpty(p_strInpatientID))
                {
                    return lngRes;
                }
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = null;
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsYBReportQuery_HY_Serv", "m_lngQueryRecentInHosRegisterID");
                if (lngRes < 0)
                {
                    return -1;
                }
                try
                {
                    // Because the filter on status 1 comes after the maximum is taken, there is no
                    // fallback to an older row. If an inpatient has R001 with status 1 and R002
                    // with status 0, the maximum is R002, it is removed by the status filter, and
                    // the result is empty, not R001.
                    String strSql = @"select   a.registerid_chr,
                                           a.patientid_chr,
                                           a.inpatientid_chr,
                                           a.inpatient_dat
                                      from t_opr_bih_register a
                                     where a.status_int = 1
                                       and exists (select 1
                                              from (select max(c.registerid_chr) as registerid_chr
                                                      from t_opr_bih_register c where c.hjalririaid_chr = ? 
                                                     group by c.inpatientid_chr) b
                                             where a.registerid_chr = b.registerid_chr)
                                       and a.inpatientid_chr = ? and a.hjalririaid_chr = ? ";
                    IDataParameter[] objParams = null;
                    objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                    // The order follows the placeholders: the hjalriria ID inside the subquery,
                    // then the inpatient ID, then the hjalriria ID for the outer table.
                    objHRPServ.CreateDatabaseParameter(3, ref objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strInpatientID;
                    objParams[2].Value = p_strHjalririaID;
                    DataTable objTable = null;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref objTable, objParams);
                    // The out value stays null unless the code is positive and a row came back,
                    // and callers use that null to stop their chain.
                    if (lngRes > 0 && objTable != null && objTable.Rows.Count > 0)
                    {
                        // The subquery returns at most one maximum per inpatient ID, so at most
                        // one row is expected here. The value is trimmed because the column is
                        // fixed-width text.
                        p_strRegisterID = objTable.Rows[0]["registerid_chr"].ToString().Trim();
                    }
                }
                catch (System.Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
                finally
                {
                    objHRPServ = null;
                    p_strInpatientID = null;
                }
                return lngRes;
            }

            /// <summary>
            /// Returns the charge items of one register that carry a discount above 0, summed by
            /// item, price and discount fields. Only items whose total quantity is positive and
            /// whose chosen discount is below 100 are kept. The table may be empty with a positive
            /// code.
            /// </summary>
            [AutoComplete]
            public long m_lngQuerySelfCostChargeInfo(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtResult,string p_strHjalririaID)
            {
                p_dtResult = null;
                long lngRes = 0;
                if (string.IsNullOrEmpty(p_strRegisterID))
                {
                    return lngRes;
                }
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = null;
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsYBReportQuery_HY_Serv", "m_lngQuerySelfCostChargeInfo");
                if (lngRes < 0)
                {
                    return -1;
                }
                try
                {
                    // The discount is chosen per group. When discountflag is 1, newdiscount_dec is
                    // used. Otherwise, when pstatus is 2, discount_dec is used. Otherwise the
                    // precent_dec of the insurance item row matched by the register's pay type is
                    // used. For example, a group with discountflag 1 and newdiscount_dec 80 is
                    // kept with 80, while a group with pstatus 2 and discount_dec 100 is dropped
                    // by the outer filter.
                    String strSql = @"select   invcateid_chr,
                                           chargeitemid_chr,
                                           chargeitemname_chr,
                                           unit_vchr,
                                           unitprice_dec,
                                           times,
                                           discount_dec
                                      from (select a.invcateid_chr,
                                                   a.chargeitemid_chr,
                                                   a.chargeitemname_chr,
                                                   a.unit_vchr,
                                                   a.unitprice_dec,
                                                   sum(a.amount_dec) times,
                                                   (case
                                                     when a.discountflag = 1 then
                                                      a.newdiscount_dec
                                                     when a.pstatus_int = 2 then
                                                      a.discount_dec
                                                     else
                                                      e.precent_dec
                                                   end) as discount_dec
                                              from t_opr_bih_patientcharge a,
                                                   t_opr_bih_register      d,
                                                   t_aid_inschargeitem     e
                                             where a.registerid_chr = d.registerid_chr
                                               and d.paytypeid_chr = e.copayid_chr
                                               and a.registerid_chr = ?
                                               and a.discount_dec > 0
                                               and a.hjalririaid_chr = ? 
                                               and d.hjalririaid_chr = ? 
                                               and e.hjalririaid_chr = ? 
                                             group by a.invcateid_chr,
                                                      a.chargeitemid_chr,
                                                      a.chargeitemname_chr,
                                                      a.unit_vchr,
                                                      a.unitprice_dec,
                                                      a.discount_dec,
                                                      a.discountflag,
                                                      a.newdiscount_dec,
                                                      a.pstatus_int,
                                                      a.discount_dec,
                                                      e.precent_dec)
                                     where times > 0
                                       and discount_dec < 100";
                    IDataParameter[] objParams = null;
                    objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                    // The register ID binds first. The hjalriria ID follows for the charge,
                    // register and insurance item tables, in that order.
                    objHRPServ.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = p_strRegisterID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    // The caller's table is filled directly, and a null or empty table with a
                    // positive code means no qualifying charges.
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
                }
                catch (System.Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
                finally
                {
                    objHRPServ = null;
                    p_strRegisterID = null;
                }
                return lngRes;
            }
        }
    }
}
