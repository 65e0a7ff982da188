/*
 * Registration lookups for an outpatient service that run on COM+ with object pooling, supported
 * transactions and AutoComplete on every method. Each method builds its own SQL with positional
 * "?" placeholders, creates a clsHRPTableService, fills the parameter array in placeholder order
 * and runs one query. The method then returns the DataTable or maps its first row, or all rows,
 * into value objects. Exceptions are logged through clsLogText and not rethrown, and the service
 * object is disposed in finally. The class has no fields, so calls share no state, and two methods
 * first check the caller's privilege with m_lngCheckCallPrivilege.
 */
using System;
using jalmeDor.Base.MiddleTier;
using System.EnterpriseServices;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;
using System.Security.Principal;
using System.Collections;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Svc
{
    /// <summary>
    /// clsPatient_Supported_Svc 的摘要说明。
    /// </summary>
    [ObjectPooling(Enabled = true)]
    [Transaction(TransactionOption.Supported)]
    public partial class clsPatient_Supported_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// Lists accounting units. When p_blnIsQuery is false, the other filters are ignored and
        /// units of the hjalriria with status 1 or 0 are returned. Otherwise the status filter
        /// follows the two flags. Both false gives status 1. Only p_blnShowDel true gives 1 or -1.
        /// Only p_blnShowInUse true gives 1 or 0. Both true adds no status condition. Returns -1 if
        /// the query throws. The error is logged and nothing propagates, so AutoComplete still
        /// completes the COM+ activity.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAcctUnitsList(string p_strEnterpriseID, string p_strEnterpriseName, bool p_blnShowInUse, bool p_blnShowDel, bool p_blnIsQuery, string p_strHjalririaID, out DataTable p_dtResult)
        {
            // Preset to -1 so that a query that throws leaves -1 as the return value; p_dtResult
            // stays null in that case.
            long lngRes = -1;
            p_dtResult = null;
            // Every branch below appends at most one where clause. Each "?" it adds is matched by
            // an Add to paramValues in the same order, because the parameters bind by position and
            // not by name.
            string sql = @"select unitcode_vchr, unitname_vchr, status_int from t_bse_acctunits";
            ArrayList paramValues = new ArrayList();

            if (p_blnIsQuery)
            {
                if (!string.IsNullOrEmpty(p_strEnterpriseID))
                {
                    // With an ID given, the hjalriria condition is added only together with the
                    // name condition.
                    sql = sql + " where unitcode_vchr = ?";
                    // The code is matched exactly, while the name below is wrapped in percent
                    // signs for a substring match. For example, a name of surg binds "%surg%".
                    paramValues.Add(p_strEnterpriseID);
                    if (!string.IsNullOrEmpty(p_strEnterpriseName))
                    {
                        sql = sql + " and unitname_vchr like ? and hjalririaid_chr = ?";
                        paramValues.Add("%" + p_strEnterpriseName + "%");
                        paramValues.Add(p_strHjalririaID);
                    }
                    if (!p_blnShowInUse)
                    {
                        if (p_blnShowDel)
                            sql = sql + " and (status_int= 1 or status_int=-1)";
                        else
                            sql = sql + " and status_int= 1";
                    }
                    else
                    {
                        if (!p_blnShowDel)
                            sql = sql + " and (status_int= 1 or status_int= 0)";
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(p_strEnterpriseName))
                    {
                        // With no code given, the name condition opens the where clause itself, so
                        // it begins with " where" where the branch above uses " and".
                        sql = sql + " where unitname_vchr like ? and hjalririaid_chr = ?";
                        paramValues.Add("%" + p_strEnterpriseName + "%");
                        paramValues.Add(p_strHjalririaID);
                        if (!p_blnShowInUse)
                        {
                            if (p_blnShowDel)
                                sql = sql + " and (status_int= 1 or status_int=-1)";
                            else
                                sql = sql + " and status_int= 1";
                        }
                        else
                        {
                            if (!p_blnShowDel)
                                sql = sql + " and (status_int= 1 or status_int= 0)";
                        }
                    }
                    else
                    {
                        // With neither code nor name, only the status-1 case and the 1-or-0 case
                        // bind the hjalriria ID. With p_blnShowDel true, the statement gets either
                        // a status-only condition or no where clause at all, and paramValues stays
                        // empty.
                        if (!p_blnShowInUse)
                        {
                            if (p_blnShowDel)
                                sql = sql + " where (status_int= 1 or status_int=-1)";
                            else
                            {
                                sql = sql + " where status_int= 1 and hjalririaid_chr = ?";
                                paramValues.Add(p_strHjalririaID);
                            }
                        }
                        else
                        {
                            if (!p_blnShowDel)
                            {
                                sql = sql + " where (status_int= 1 or status_int= 0) and hjalririaid_chr = ?";
                                paramValues.Add(p_strHjalririaID);
                            }
                        }
                    }
                }
            }
            else
            {
                // The non-query path always yields exactly one parameter, the hjalriria ID.
                sql = sql + " where (status_int= 1 or status_int= 0) and hjalririaid_chr = ?";
                paramValues.Add(p_strHjalririaID);
            }

            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                // An empty list happens only in query mode with no code, no name and p_blnShowDel
                // true, and then the statement runs without parameters.
                if (paramValues.Count > 0)
                {
                    IDataParameter[] spParams = null;
                    // The service creates an array of exactly paramValues.Count parameters, and
                    // the loop copies the values in list order so that each lands on its matching
                    // placeholder.
                    objHRPTable.CreateDatabaseParameter(paramValues.Count, out spParams);
                    for (int i = 0; i < paramValues.Count; i++)
                    {
                        spParams[i].Value = paramValues[i];
                    }
                    lngRes = objHRPTable.lngGetDataTableWithParameters(sql, out p_dtResult, spParams);
                }
                else
                {
                    lngRes = objHRPTable.lngGetDataTableWithoutParameters(sql, out p_dtResult);
                }
            }
            catch (Exception objEx)
            {
                // The exception is only logged, so the method returns the preset -1 and p_dtResult
                // keeps whatever the call had set before throwing.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Runs on every path, so the pooled object never keeps a reference to the table
                // service between calls.
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the trimmed identity number of a patient under one pay type in one hjalriria.
        /// The result is an empty string when pid or paytypeid is null or empty, when the lookup
        /// code is not positive, when no row matches, or when the query throws. p_strHjalririaID is
        /// bound as given and is not checked.
        /// </summary>
        [AutoComplete]
        public string m_strGetpatientidentityno(string pid, string paytypeid, string p_strHjalririaID)
        {
            string returnvalue="";

            if (string.IsNullOrEmpty(pid) || string.IsNullOrEmpty(paytypeid))
            {
                // Returns before any service object is created, so empty input costs no database
                // call.
                return returnvalue;
            }


            long result = 0;

            // The three values are bound in placeholder order: hjalriria, pay type, then patient.
            string strCmdsql = "select idno_vchr from t_bse_patientidentityno where hjalririaid_chr = ? and paytypeid_chr = ? and patientid_chr = ?";

            clsHRPTableService objHRPTable = new clsHRPTableService();

            try
            {
                IDataParameter[] spParams = null;
                objHRPTable.CreateDatabaseParameter(3, out spParams);
                spParams[0].Value = p_strHjalririaID;
                spParams[1].Value = paytypeid;
                spParams[2].Value = pid;

                DataTable dt = null;
                result = objHRPTable.lngGetDataTableWithParameters(strCmdsql, out dt, spParams);
                // Released as soon as the query returns; the table it handed back stays usable
                // afterwards.
                objHRPTable.Dispose();
                objHRPTable = null;
                // Both a positive lookup code and a non-empty table are required. When several
                // rows match, only the first row's value is returned.
                if (result > 0)
                   if(dt != null  && dt.Rows.Count > 0)
                        returnvalue = dt.Rows[0]["idno_vchr"].ToString().Trim();
            }
            catch (Exception ex)
            {
                string strErrorMsg = ex.Message;
                // The error is logged and the empty default is returned to the caller.
                clsLogText m_ObjLogger = new clsLogText();
                bool blnLog = m_ObjLogger.LogError(ex);
            }

            return returnvalue;
        }

        /// <summary>
        /// Finds the patient who owns a card in the given hjalriria and maps the first matching row
        /// to a clsPatient_VO. It returns null when the lookup code is not positive, when no row
        /// matches, or when the query throws before the object is created.
        /// </summary>
        [AutoComplete]
        public clsPatient_VO GetPatientInfoByCardID(string p_strCardID, string p_strHjalririaID)
        {
            clsPatient_VO txnResultDTO = null;
            long result = 0;
            // The comma join links patient and card by patient ID. Only card rows with status
            // above 0 count. The hjalriria condition applies to the patient table; the card is
            // matched by its card ID.
            string strCmdsql = @"select a.patientid_chr,
       a.inpatientid_chr,
       a.lastname_vchr,
       a.idcard_chr,
       a.married_chr,
       a.birthplace_vchr,
       a.homeaddress_vchr,
       a.sex_chr,
       a.nationality_vchr,
       a.firstname_vchr,
       a.birth_dat,
       a.race_vchr,
       a.nativeplace_vchr,
       a.occupation_vchr,
       a.name_vchr,
       a.homephone_vchr,
       a.officephone_vchr,
       a.insuranceid_vchr,
       a.mobile_chr,
       a.officeaddress_vchr,
       a.employer_vchr,
       a.officepc_vchr,
       a.homepc_chr,
       a.email_vchr,
       a.contactpersonfirstname_vchr,
       a.contactpersonlastname_vchr,
       a.contactpersonaddress_vchr,
       a.contactpersonphone_vchr,
       a.contactpersonpc_chr,
       a.patientrelation_vchr,
       a.firstdate_dat,
       a.isemployee_int,
       a.status_int,
       a.deactivate_dat,
       a.operatorid_chr,
       a.modify_dat,
       a.paytypeid_chr,
       a.optimes_int,
       a.govcard_chr,
       a.bloodtype_chr,
       a.ifallergic_int,
       a.allergicdesc_vchr,
       a.difficulty_vchr,
       a.extendid_vchr,
       a.inpatienttempid_vchr,
       a.district_vchr,
       a.registertime_dat,
       a.registerman_vchr,
       a.modifytime_dat,
       a.modifyman_vchr,
       a.opfurtherdiag_int,
       a.opfurtherdiagdoct_chr,
       a.opfurtherdiagdate_dat,
       a.patientsources_vchr,
       a.villageaddress_vchr,
       a.hjalririaid_chr,
       a.isvip_int
                              from t_bse_patient a, t_bse_patientcard b
                              where a.hjalririaid_chr = ? and a.patientid_chr = b.patientid_chr  and b.status_int > 0 and b.patientcardid_chr = ?"; 
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                // This empty table is replaced by the one the lookup hands back through its out
                // parameter.
                DataTable dtInfo = new DataTable();
                IDataParameter[] spParams = null;
                // Two parameters in placeholder order: hjalriria first, card ID second.
                objHRPTable.CreateDatabaseParameter(2, out spParams);
                spParams[0].Value = p_strHjalririaID;
                spParams[1].Value = p_strCardID;
                result = objHRPTable.lngGetDataTableWithParameters(strCmdsql, out dtInfo, spParams);
                // Disposed right after the query. Setting the variable to null lets the finally
                // block skip a second Dispose.
                objHRPTable.Dispose();
                objHRPTable = null;
                // Mapping needs a positive lookup code and at least one row. When several cards
                // match, only row 0 is used.
                if (result > 0)
                {
                    if (dtInfo.Rows.Count > 0)
                    {
                        txnResultDTO = new clsPatient_VO();
                        // The VIP flag is true only when the column text is exactly "1"; a null
                        // column gives an empty string and so false.
                        txnResultDTO.m_blnIsVip = dtInfo.Rows[0]["isvip_int"].ToString().Trim() == "1";
                        // ToString on a DBNull column gives an empty string, so null text columns
                        // arrive as empty strings. Trim strips padding from fixed-width char
                        // columns.
                        txnResultDTO.m_strPATIENTID_CHR = dtInfo.Rows[0]["PATIENTID_CHR"].ToString().Trim();
                        txnResultDTO.m_strINPATIENTID_CHR = dtInfo.Rows[0]["INPATIENTID_CHR"].ToString().Trim();
                        txnResultDTO.m_strLASTNAME_VCHR = dtInfo.Rows[0]["LASTNAME_VCHR"].ToString().Trim();
                        txnResultDTO.m_strIDCARD_CHR = dtInfo.Rows[0]["IDCARD_CHR"].ToString().Trim();
                        txnResultDTO.m_strMARRIED_CHR = dtInfo.Rows[0]["MARRIED_CHR"].ToString().Trim();
                        txnResultDTO.m_strBIRTHPLACE_VCHR = dtInfo.Rows[0]["BIRTHPLACE_VCHR"].ToString().Trim();
                        txnResultDTO.m_strHOMEADDRESS_VCHR = dtInfo.Rows[0]["HOMEADDRESS_VCHR"].ToString().Trim();
                        txnResultDTO.m_strSEX_CHR = dtInfo.Rows[0]["SEX_CHR"].ToString().Trim();
                        txnResultDTO.m_strNATIONALITY_VCHR = dtInfo.Rows[0]["NATIONALITY_VCHR"].ToString().Trim();
                        txnResultDTO.m_strFIRSTNAME_VCHR = dtInfo.Rows[0]["FIRSTNAME_VCHR"].ToString().Trim();
                        // Date columns are copied only when not null, formatted with four-digit
                        // year, 24-hour clock and seconds. A null date leaves the VO field at its
                        // default.
                        if (!(dtInfo.Rows[0]["BIRTH_DAT"] == System.DBNull.Value))
                            txnResultDTO.m_strBIRTH_DAT = Convert.ToDateTime(dtInfo.Rows[0]["BIRTH_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        txnResultDTO.m_strRACE_VCHR = dtInfo.Rows[0]["RACE_VCHR"].ToString().Trim();
                        txnResultDTO.m_strNATIVEPLACE_VCHR = dtInfo.Rows[0]["NATIVEPLACE_VCHR"].ToString().Trim();
                        txnResultDTO.m_strOCCUPATION_VCHR = dtInfo.Rows[0]["OCCUPATION_VCHR"].ToString().Trim();
                        txnResultDTO.m_strNAME_VCHR = dtInfo.Rows[0]["NAME_VCHR"].ToString().Trim();
                        txnResultDTO.m_strHOMEPHONE_VCHR = dtInfo.Rows[0]["HOMEPHONE_VCHR"].ToString().Trim();
                        txnResultDTO.m_strOFFICEPHONE_VCHR = dtInfo.Rows[0]["OFFICEPHONE_VCHR"].ToString().Trim();
                        txnResultDTO.m_strINSURANCEID_VCHR = dtInfo.Rows[0]["INSURANCEID_VCHR"].ToString().Trim();
                        txnResultDTO.m_strMOBILE_CHR = dtInfo.Rows[0]["MOBILE_CHR"].ToString().Trim();
                        txnResultDTO.m_strOFFICEADDRESS_VCHR = dtInfo.Rows[0]["OFFICEADDRESS_VCHR"].ToString().Trim();
                        txnResultDTO.m_strEMPLOYER_VCHR = dtInfo.Rows[0]["EMPLOYER_VCHR"].ToString().Trim();
                        txnResultDTO.m_strOFFICEPC_VCHR = dtInfo.Rows[0]["OFFICEPC_VCHR"].ToString().Trim();
                        txnResultDTO.m_strHOMEPC_CHR = dtInfo.Rows[0]["HOMEPC_CHR"].ToString().Trim();
                        txnResultDTO.m_strEMAIL_VCHR = dtInfo.Rows[0]["EMAIL_VCHR"].ToString().Trim();
                        txnResultDTO.m_strCONTACTPERSONFIRSTNAME_VCHR = dtInfo.Rows[0]["CONTACTPERSONFIRSTNAME_VCHR"].ToString().Trim();
                        txnResultDTO.m_strCONTACTPERSONLASTNAME_VCHR = dtInfo.Rows[0]["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim();
                        txnResultDTO.m_strCONTACTPERSONADDRESS_VCHR = dtInfo.Rows[0]["CONTACTPERSONADDRESS_VCHR"].ToString().Trim();
                        txnResultDTO.m_strCONTACTPERSONPHONE_VCHR = dtInfo.Rows[0]["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
                        txnResultDTO.m_strCONTACTPERSONPC_CHR = dtInfo.Rows[0]["CONTACTPERSONPC_CHR"].ToString().Trim();
                        txnResultDTO.m_strPATIENTRELATION_VCHR = dtInfo.Rows[0]["PATIENTRELATION_VCHR"].ToString().Trim();
                        if (!(dtInfo.Rows[0]["FIRSTDATE_DAT"] == System.DBNull.Value))
                            txnResultDTO.m_strFIRSTDATE_DAT = Convert.ToDateTime(dtInfo.Rows[0]["FIRSTDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        // Integer columns are guarded against null, then parsed from their text.
                        // If a parse throws, the catch logs it and the partly filled object
                        // created above is still returned.
                        if (!(dtInfo.Rows[0]["ISEMPLOYEE_INT"] == System.DBNull.Value))
                            txnResultDTO.m_intISEMPLOYEE_INT = Convert.ToInt32(dtInfo.Rows[0]["ISEMPLOYEE_INT"].ToString().Trim());
                        if (!(dtInfo.Rows[0]["STATUS_INT"] == System.DBNull.Value))
                            txnResultDTO.m_intSTATUS_INT = Convert.ToInt32(dtInfo.Rows[0]["STATUS_INT"].ToString().Trim());
                        if (!(dtInfo.Rows[0]["DEACTIVATE_DAT"] == System.DBNull.Value))
                            txnResultDTO.m_strDEACTIVATE_DAT = Convert.ToDateTime(dtInfo.Rows[0]["DEACTIVATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        txnResultDTO.m_strOPERATORID_CHR = dtInfo.Rows[0]["OPERATORID_CHR"].ToString().Trim();
                        if (!(dtInfo.Rows[0]["MODIFY_DAT"] == System.DBNull.Value))
                            txnResultDTO.m_strMODIFY_DAT = Convert.ToDateTime(dtInfo.Rows[0]["MODIFY_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        txnResultDTO.m_strPAYTYPEID_CHR = dtInfo.Rows[0]["PAYTYPEID_CHR"].ToString().Trim();
                        if (!(dtInfo.Rows[0]["OPTIMES_INT"] == System.DBNull.Value))
                            txnResultDTO.m_intOPTIMES_INT = Convert.ToInt32(dtInfo.Rows[0]["OPTIMES_INT"].ToString().Trim());
                        txnResultDTO.m_strGOVCARD_CHR = dtInfo.Rows[0]["GOVCARD_CHR"].ToString().Trim();
                        txnResultDTO.m_strBLOODTYPE_CHR = dtInfo.Rows[0]["BLOODTYPE_CHR"].ToString().Trim();
                        if (!(dtInfo.Rows[0]["IFALLERGIC_INT"] == System.DBNull.Value))
                            txnResultDTO.m_intIFALLERGIC_INT = Convert.ToInt32(dtInfo.Rows[0]["IFALLERGIC_INT"].ToString().Trim());
                        txnResultDTO.m_strALLERGICDESC_VCHR = dtInfo.Rows[0]["ALLERGICDESC_VCHR"].ToString().Trim();
                        txnResultDTO.m_strDIFFICULTY_VCHR = dtInfo.Rows[0]["DIFFICULTY_VCHR"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                // Logging is the only handling, so a failure surfaces to the caller as null or as
                // a partly filled object.
                string strErrorMsg = objEx.Message;
                clsLogText m_ObjLogger = new clsLogText();
                bool blnLog = m_ObjLogger.LogError(objEx);
            }
            finally
            {
                // The null check is needed because the success path has already disposed and
                // cleared the service.
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            return txnResultDTO;
        }


        /// <summary>
        /// Runs the same card lookup and mapping as the overload above, but returns the lookup's
        /// code and hands the patient out through p_objResult. A positive code with no matching row
        /// still returns that code, so callers must check p_objResult for null.
        /// </summary>
        [AutoComplete]
        public long GetPatientInfoByCardID(string p_strCardID, string p_strHjalririaID, out clsPatient_VO p_objResult)
        {
            // Cleared first so that every early failure leaves the out parameter null.
            p_objResult = null;
            // Stays 0 if the query throws before assigning it, so 0 then signals failure.
            long result = 0;
            string strCmdsql = @"select a.patientid_chr,
       a.inpatientid_chr,
       a.lastname_vchr,
       a.idcard_chr,
       a.married_chr,
       a.birthplace_vchr,
       a.homeaddress_vchr,
       a.sex_chr,
       a.nationality_vchr,
       a.firstname_vchr,
       a.birth_dat,
       a.race_vchr,
       a.nativeplace_vchr,
       a.occupation_vchr,
       a.name_vchr,
       a.homephone_vchr,
       a.officephone_vchr,
       a.insuranceid_vchr,
       a.mobile_chr,
       a.officeaddress_vchr,
       a.employer_vchr,
       a.officepc_vchr,
       a.homepc_chr,
       a.email_vchr,
       a.contactpersonfirstname_vchr,
       a.contactpersonlastname_vchr,
       a.contactpersonaddress_vchr,
       a.contactpersonphone_vchr,
       a.contactpersonpc_chr,
       a.patientrelation_vchr,
       a.firstdate_dat,
       a.isemployee_int,
       a.status_int,
       a.deactivate_dat,
       a.operatorid_chr,
       a.modify_dat,
       a.paytypeid_chr,
       a.optimes_int,
       a.govcard_chr,
       a.bloodtype_chr,
       a.ifallergic_int,
       a.allergicdesc_vchr,
       a.difficulty_vchr,
       a.extendid_vchr,
       a.inpatienttempid_vchr,
       a.district_vchr,
       a.registertime_dat,
       a.registerman_vchr,
       a.modifytime_dat,
       a.modifyman_vchr,
       a.opfurtherdiag_int,
       a.opfurtherdiagdoct_chr,
       a.opfurtherdiagdate_dat,
       a.patientsources_vchr,
       a.villageaddress_vchr,
       a.hjalririaid_chr,
       a.isvip_int
                              from t_bse_patient a, t_bse_patientcard b
                              where a.hjalririaid_chr = ? and a.patientid_chr = b.patientid_chr  and b.status_int > 0 and b.patientcardid_chr = ?";

            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                DataTable dtInfo = new DataTable();
                IDataParameter[] spParams = null;
                objHRPTable.CreateDatabaseParameter(2, out spParams);
                spParams[0].Value = p_strHjalririaID;
                spParams[1].Value = p_strCardID;
                result = objHRPTable.lngGetDataTableWithParameters(strCmdsql, out dtInfo, spParams);
                // Disposed early, as in the overload above, so the finally block finds null and
                // does nothing more.
                objHRPTable.Dispose();
                objHRPTable = null;
                if (result > 0)
                {
                    if (dtInfo.Rows.Count > 0)
                    {
                        p_objResult = new clsPatient_VO();
                        // Same mapping rules as the overload above: VIP only for "1", null text
                        // becomes an empty string, and dates and integers are guarded against
                        // null.
                        p_objResult.m_blnIsVip = dtInfo.Rows[0]["isvip_int"].ToString().Trim() == "1";
                        p_objResult.m_strPATIENTID_CHR = dtInfo.Rows[0]["PATIENTID_CHR"].ToString().Trim();
                        p_objResult.m_strINPATIENTID_CHR = dtInfo.Rows[0]["INPATIENTID_CHR"].ToString().Trim();
                        p_objResult.m_strLASTNAME_VCHR = dtInfo.Rows[0]["LASTNAME_VCHR"].ToString().Trim();
                        p_objResult.m_strIDCARD_CHR = dtInfo.Rows[0]["IDCARD_CHR"].ToString().Trim();
                        p_objResult.m_strMARRIED_CHR = dtInfo.Rows[0]["MARRIED_CHR"].ToString().Trim();
                        p_objResult.m_strBIRTHPLACE_VCHR = dtInfo.Rows[0]["BIRTHPLACE_VCHR"].ToString().Trim();
                        p_objResult.m_strHOMEADDRESS_VCHR = dtInfo.Rows[0]["HOMEADDRESS_VCHR"].ToString().Trim();
                        p_objResult.m_strSEX_CHR = dtInfo.Rows[0]["SEX_CHR"].ToString().Trim();
                        p_objResult.m_strNATIONALITY_VCHR = dtInfo.Rows[0]["NATIONALITY_VCHR"].ToString().Trim();
                        p_objResult.m_strFIRSTNAME_VCHR = dtInfo.Rows[0]["FIRSTNAME_VCHR"].ToString().Trim();
                        if (!(dtInfo.Rows[0]["BIRTH_DAT"] == System.DBNull.Value))
                            p_objResult.m_strBIRTH_DAT = Convert.ToDateTime(dtInfo.Rows[0]["BIRTH_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        p_objResult.m_strRACE_VCHR = dtInfo.Rows[0]["RACE_VCHR"].ToString().Trim();
                        p_objResult.m_strNATIVEPLACE_VCHR = dtInfo.Rows[0]["NATIVEPLACE_VCHR"].ToString().Trim();
                        p_objResult.m_strOCCUPATION_VCHR = dtInfo.Rows[0]["OCCUPATION_VCHR"].ToString().Trim();
                        p_objResult.m_strNAME_VCHR = dtInfo.Rows[0]["NAME_VCHR"].ToString().Trim();
                        p_objResult.m_strHOMEPHONE_VCHR = dtInfo.Rows[0]["HOMEPHONE_VCHR"].ToString().Trim();
                        p_objResult.m_strOFFICEPHONE_VCHR = dtInfo.Rows[0]["OFFICEPHONE_VCHR"].ToString().Trim();
                        p_objResult.m_strINSURANCEID_VCHR = dtInfo.Rows[0]["INSURANCEID_VCHR"].ToString().Trim();
                        p_objResult.m_strMOBILE_CHR = dtInfo.Rows[0]["MOBILE_CHR"].ToString().Trim();
                        p_objResult.m_strOFFICEADDRESS_VCHR = dtInfo.Rows[0]["OFFICEADDRESS_VCHR"].ToString().Trim();
                        p_objResult.m_strEMPLOYER_VCHR = dtInfo.Rows[0]["EMPLOYER_VCHR"].ToString().Trim();
                        p_objResult.m_strOFFICEPC_VCHR = dtInfo.Rows[0]["OFFICEPC_VCHR"].ToString().Trim();
                        p_objResult.m_strHOMEPC_CHR = dtInfo.Rows[0]["HOMEPC_CHR"].ToString().Trim();
                        p_objResult.m_strEMAIL_VCHR = dtInfo.Rows[0]["EMAIL_VCHR"].ToString().Trim();
                        p_objResult.m_strCONTACTPERSONFIRSTNAME_VCHR = dtInfo.Rows[0]["CONTACTPERSONFIRSTNAME_VCHR"].ToString().Trim();
                        p_objResult.m_strCONTACTPERSONLASTNAME_VCHR = dtInfo.Rows[0]["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim();
                        p_objResult.m_strCONTACTPERSONADDRESS_VCHR = dtInfo.Rows[0]["CONTACTPERSONADDRESS_VCHR"].ToString().Trim();
                        p_objResult.m_strCONTACTPERSONPHONE_VCHR = dtInfo.Rows[0]["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
                        p_objResult.m_strCONTACTPERSONPC_CHR = dtInfo.Rows[0]["CONTACTPERSONPC_CHR"].ToString().Trim();
                        p_objResult.m_strPATIENTRELATION_VCHR = dtInfo.Rows[0]["PATIENTRELATION_VCHR"].ToString().Trim();
                        if (!(dtInfo.Rows[0]["FIRSTDATE_DAT"] == System.DBNull.Value))
                            p_objResult.m_strFIRSTDATE_DAT = Convert.ToDateTime(dtInfo.Rows[0]["FIRSTDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        if (!(dtInfo.Rows[0]["ISEMPLOYEE_INT"] == System.DBNull.Value))
                            p_objResult.m_intISEMPLOYEE_INT = Convert.ToInt32(dtInfo.Rows[0]["ISEMPLOYEE_INT"].ToString().Trim());
                        if (!(dtInfo.Rows[0]["STATUS_INT"] == System.DBNull.Value))
                            p_objResult.m_intSTATUS_INT = Convert.ToInt32(dtInfo.Rows[0]["STATUS_INT"].ToString().Trim());
                        if (!(dtInfo.Rows[0]["DEACTIVATE_DAT"] == System.DBNull.Value))
                            p_objResult.m_strDEACTIVATE_DAT = Convert.ToDateTime(dtInfo.Rows[0]["DEACTIVATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        p_objResult.m_strOPERATORID_CHR = dtInfo.Rows[0]["OPERATORID_CHR"].ToString().Trim();
                        if (!(dtInfo.Rows[0]["MODIFY_DAT"] == System.DBNull.Value))
                            p_objResult.m_strMODIFY_DAT = Convert.ToDateTime(dtInfo.Rows[0]["MODIFY_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        p_objResult.m_strPAYTYPEID_CHR = dtInfo.Rows[0]["PAYTYPEID_CHR"].ToString().Trim();
                        if (!(dtInfo.Rows[0]["OPTIMES_INT"] == System.DBNull.Value))
                            p_objResult.m_intOPTIMES_INT = Convert.ToInt32(dtInfo.Rows[0]["OPTIMES_INT"].ToString().Trim());
                        p_objResult.m_strGOVCARD_CHR = dtInfo.Rows[0]["GOVCARD_CHR"].ToString().Trim();
                        p_objResult.m_strBLOODTYPE_CHR = dtInfo.Rows[0]["BLOODTYPE_CHR"].ToString().Trim();
                        if (!(dtInfo.Rows[0]["IFALLERGIC_INT"] == System.DBNull.Value))
                            p_objResult.m_intIFALLERGIC_INT = Convert.ToInt32(dtInfo.Rows[0]["IFALLERGIC_INT"].ToString().Trim());
                        p_objResult.m_strALLERGICDESC_VCHR = dtInfo.Rows[0]["ALLERGICDESC_VCHR"].ToString().Trim();
                        p_objResult.m_strDIFFICULTY_VCHR = dtInfo.Rows[0]["DIFFICULTY_VCHR"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                string strErrorMsg = objEx.Message;
                clsLogText m_ObjLogger = new clsLogText();
                bool blnLog = m_ObjLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            // The lookup's code is returned even when no object was built, so a positive result
            // alone does not mean a patient was found.
            return result;
        }

        /// <summary>
        /// Lists every card of patients whose name exactly equals m_strPatientName in the
        /// hjalriria, one row per patient-card pair, with name, birth date, sex, address, card ID
        /// and home phone. It returns the lookup code, or 0 if the query throws.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInformation(string m_strPatientName, string p_strHjalririaID, out DataTable m_objTable)
        {
            m_objTable = null;
            string m_strsql = @"select a.name_vchr, a.birth_dat, a.sex_chr, a.homeaddress_vchr,
       b.patientcardid_chr, a.homephone_vchr
  from t_bse_patient a, t_bse_patientcard b
 where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and a.patientid_chr = b.patientid_chr and a.name_vchr = ? ";
            long m_lngResult = -1;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] spParams = null;
                objHRPTable.CreateDatabaseParameter(3, out spParams);
                // The hjalriria ID is bound twice, once for the patient table and once for the
                // card table, because each placeholder needs its own parameter.
                spParams[0].Value = p_strHjalririaID;
                spParams[1].Value = p_strHjalririaID;
                // An exact match: no wildcards are added, so partial names find nothing.
                spParams[2].Value = m_strPatientName;
                m_lngResult = objHRPTable.lngGetDataTableWithParameters(m_strsql, out m_objTable, spParams);
            }
            catch (Exception objEx)
            {
                string m_strError = objEx.Message;
                clsLogText m_ObjLogger = new clsLogText();
                bool blnLog = m_ObjLogger.LogError(objEx);
                // Returns 0 rather than the preset -1; the finally block still disposes the
                // service before the method exits.
                return 0;
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            return m_lngResult;
        }

        /// <summary>
        /// 检查病人社保卡是否存在获取患者基本信息
        /// </summary>
        /// <param name="p_strSSCarderID">病人社保卡ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">病人基本信息列表</param>
        /// <returns>一个long类型的值，代表方法执行成功或失败</returns>
        [AutoComplete]
        public long lngCheckPatientSSCard(string p_strSSCarderID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Matches a social-security card number to its patient card and patient. Patient cards
            // must have status 1 or 3, and the social-security card status 1, all within one
            // hjalriria.
            string strSql = @"select t3.sscardid_chr,t1.patientcardid_chr,t2.lastname_vchr,t2.sex_chr,t2.idcard_chr,
                                     t2.birth_dat,t2.birthplace_vchr,t2.race_vchr,t2.homeaddress_vchr
                              from   t_bse_patientcard t1,t_bse_patient t2,t_bse_patientsscard t3 
                              where  t1.patientid_chr = t2.patientid_chr
                                     and t1.patientcardid_chr = t3.patientcardid_chr 
                                     and t1.status_int in(1,3)
                                     and t1.hjalririaid_chr = ?
                                     and t2.hjalririaid_chr = ?
                                     and t3.hjalririaid_chr = ?
                                     and t3.status_int = 1 and t3.sscardid_chr = ?";
            long lngRes = 0;
            // Preset to an empty table, then replaced by whatever the lookup returns; if the
            // lookup throws first, that preset may remain.
            p_dtbResult = new DataTable();
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] spParams = null;
                objHRPTable.CreateDatabaseParameter(4, out spParams);
                // The hjalriria ID fills the first three placeholders and the card ID the fourth.
                spParams[0].Value = p_strHjalririaID;
                spParams[1].Value = p_strHjalririaID;
                spParams[2].Value = p_strHjalririaID;
                spParams[3].Value = p_strSSCarderID;

                // lngRes stays 0 when the query throws, since the catch only logs.
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out p_dtbResult, spParams);
            }
            catch (Exception objEx)
            {
                string strErrorMsg = objEx.Message;
                clsLogText m_ObjLogger = new clsLogText();
                bool blnLog = m_ObjLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据区域或者街道编码获取区域或者街道名称
        /// </summary>
        /// <param name="p_strIDArr">编码数组</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">区域或者街道名称数组</param>
        /// <returns>一个long类型的值，代表方法执行成功或失败</returns>
        [AutoComplete]
        public long lngGetAreaAndStreetName(string[] p_strIDArr, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // p_strIDArr[0] holds the code and p_strIDArr[1] picks the table: "1" for areas, "2"
            // for streets. Both indexes are read before the try block, so a null or one-element
            // array throws straight to the caller.
            string strSql = string.Empty;
            if (p_strIDArr[1].Equals("1"))//判断是否是区域表
            {
                strSql = @" select t1.areaname_chr
                              from t_aid_bih_sscarderarea t1
                             where t1.hjalririaid_chr = ?
                               and t1.areaid_chr = ? ";
            }
            else if (p_strIDArr[1].Equals("2"))//判断是否是街道表
            {
                strSql = @" select t2.streetname_chr
                              from t_aid_bih_sscarderstreet t2
                             where t2.hjalririaid_chr = ?
                               and t2.streetid_chr = ?";
            }
            long lngRes = 0;
            // Preset empty; replaced by the lookup's table or left as is when the lookup throws
            // first.
            p_dtbResult = new DataTable();
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] spParams = null;
                objHRPTable.CreateDatabaseParameter(2, out spParams);
                spParams[0].Value = p_strHjalririaID;
                // The hjalriria ID fills the first placeholder and the code the second, in both
                // statements.
                spParams[1].Value = p_strIDArr[0];

                // Returns the lookup code, or 0 when the query throws.
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out p_dtbResult, spParams);
            }
            catch (Exception objEx)
            {
                string strErrorMsg = objEx.Message;
                clsLogText m_ObjLogger = new clsLogText();
                bool blnLog = m_ObjLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 验证患者是否在医院里有建档信息(身份证， 姓名， 卡号)
        /// </summary>
        /// <param name="p_strConditionArr">大数组(验证参数， 条件类型)</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns>一个long类型的值，代表方法执行成功或失败</returns>
        [AutoComplete]
        public long lngCheckIfPatientOrNot(string[] p_strConditionArr, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // The base statement keeps patient cards with status 1 or 3 joined to their patient.
            // The social-security number comes from a correlated subquery over active rows, so
            // cards without one still appear with a null value.
            string strSql = @"select (select a.sscardid_chr from t_bse_patientsscard a where a.patientcardid_chr = t1.patientcardid_chr and a.status_int = 1) as sscardid_chr,
                                     t1.patientcardid_chr,t2.lastname_vchr,t2.sex_chr,t2.idcard_chr,
                                     t2.birth_dat,t2.birthplace_vchr,t2.race_vchr,t2.homeaddress_vchr
                              from   t_bse_patientcard t1,t_bse_patient t2
                              where  t1.patientid_chr = t2.patientid_chr and t1.status_int in(1,3) ";

            string psql = string.Empty;
            // p_strConditionArr[0] holds the value, [1] the kind and [2] the match mode. Kind "0"
            // matches the ID card, "1" the last name and "2" the card ID; any other kind leaves
            // psql empty.
            if (p_strConditionArr[1].Equals("0"))
            {
                psql = " and t2.idcard_chr = ? and t1.hjalririaid_chr = ? and t2.hjalririaid_chr = ? ";
            }
            else if (p_strConditionArr[1].Equals("1"))
            {
                // In exact mode, kind "1" adds no hjalriria condition, so a last-name search
                // covers every hjalriria.
                psql = " and t2.lastname_vchr = ? ";
            }
            else if (p_strConditionArr[1].Equals("2"))
            {
                psql = " and t1.patientcardid_chr = ? and t1.hjalririaid_chr = ? and t2.hjalririaid_chr = ? ";
            }
            long lngRes = 0;
            p_dtbResult = new DataTable();
            clsHRPTableService objHRPTable = new clsHRPTableService();
            // p_strConditionArr[2] is read inside the try, so a two-element array is logged and
            // the method returns 0 with an empty table.
            try
            {
                if (p_strConditionArr[2].Equals("1"))//如果是模糊查询， 用  like '%%'
                {
                    // Counts the "= ? " placeholders in psql. The trailing space is part of the
                    // match, so a fragment written without it would be missed both here and by the
                    // IndexOf below. Example: kind "1" gives one match; kinds "0" and "2" give
                    // three.
                    int intCount = psql.Split(new string[] { "= ? " }, StringSplitOptions.None).Length - 1;
                    // Only the first "= ? ", the searched value, becomes a like placeholder. When it
                    // is the only match, two hjalriria placeholders follow it, so three values are
                    // needed.
                    int intPos = psql.IndexOf("= ? ", StringComparison.Ordinal);
                    // The fragment "= ? " is four characters long, so Substring(intPos + 4)
                    // resumes right after it. For kind "2" this gives " and t1.patientcardid_chr
                    // like ? and t1.hjalririaid_chr = ? ...".
                    if (intPos >= 0)
                        psql = psql.Substring(0, intPos) + (intCount == 1 ? " like ? and t2.hjalririaid_chr = ? and t1.hjalririaid_chr = ? " : " like ? ") + psql.Substring(intPos + 4);
                    if (intCount == 1)
                        intCount = 3;
                    // psql is appended only after the rewrite, so the base statement's own
                    // "in(1,3)" and join are never touched by the search.
                    strSql = strSql + psql;
                    IDataParameter[] spParams = null;
                    // The wrapped value fills the first placeholder and the hjalriria ID the rest.
                    // Example: kind "1" with value abc binds "%abc%", hjalriria, hjalriria; kinds
                    // "0" and "2" also bind three parameters.
                    objHRPTable.CreateDatabaseParameter(intCount, out spParams);
                    for (int i = 0; i < intCount; i++)
                    {
                        spParams[i].Value = i == 0 ? "%" + p_strConditionArr[0] + "%" : p_strHjalririaID;
                    }
                    // With three bound values, every rewritten form fills its placeholders: kind
                    // "1" gets the two added hjalriria conditions, and kinds "0" and "2" keep
                    // their own.
                    lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out p_dtbResult, spParams);
                }
                else
                {
                    // Binds the value, then the hjalriria ID for each further placeholder, as in
                    // the order of kinds "0" and "2".
                    strSql = strSql + psql;
                    int intCount = psql.Split(new string[] { "= ? " }, StringSplitOptions.None).Length - 1;
                    // A count of 0 occurs only for an unrecognised kind. The base statement then
                    // runs without any value filter and returns every card with status 1 or 3.
                    if (intCount == 0)
                    {
                        lngRes = objHRPTable.lngGetDataTableWithoutParameters(strSql, out p_dtbResult);
                    }
                    else
                    {
                        IDataParameter[] spParams = null;
                        objHRPTable.CreateDatabaseParameter(intCount, out spParams);
                        // For example, kind "1" in exact mode binds only the last name, while kind
                        // "0" binds the ID card number and then the hjalriria ID twice.
                        for (int i = 0; i < intCount; i++)
                        {
                            spParams[i].Value = i == 0 ? p_strConditionArr[0] : p_strHjalririaID;
                        }
                        lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out p_dtbResult, spParams);
                    }
                }
            }
            catch (Exception objEx)
            {
                string strErrorMsg = objEx.Message;
                clsLogText m_ObjLogger = new clsLogText();
                bool blnLog = m_ObjLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            // Returns the lookup code, or 0 when any step inside the try throws.
            return lngRes;
        }

        /// <summary>
        /// 获取村委会信息
        /// </summary>
        /// <param name="CantonCode">乡镇代码</param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dt">村委会信息</param>
        /// <returns>执行情况</returns>
        [AutoComplete]
        public long m_lngGetVillageBoard(string CantonCode, string p_strHjalririaID, out DataTable dt)
        {
            //初始化
            dt = new DataTable();
            // Lists the village boards of one canton in the hjalriria. The two columns carry
            // display aliases, and callers see those aliases as the column names.
            string m_strsql =
 @"select a.vbcode_vchr as 代码, a.vbname_vchr as 出生地村委会名称
                             from t_aid_villageboard a
                            where a.hjalririaid_chr = ? and a.cantoncode_chr = ?";

            // Preset to -1; the catch only logs, so a thrown query returns -1 while dt keeps its
            // preset empty table or the lookup's value.
            long m_lngResult = -1;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                //设置参数
                IDataParameter[] objSqlParams = null;
                // Parameter order matches the placeholders: hjalriria first, canton code second.
                objHRPTable.CreateDatabaseParameter(2, out objSqlParams);
                objSqlParams[0].Value = p_strHjalririaID;
                objSqlParams[1].Value = CantonCode;
                m_lngResult = objHRPTable.lngGetDataTableWithParameters(m_strsql, out dt, objSqlParams);

            }
            catch (Exception objEx)
            {
                string m_strError = objEx.Message;
                clsLogText m_ObjLogger = new clsLogText();
                bool blnLog = m_ObjLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }

            return m_lngResult;
        }

        /// <summary>
        /// 检查住院人员医疗是否合作类型患者,并且有没有建档
        /// </summary>
        /// <param name="objPrincipal">身份验证</param>
        /// <param name="strName">患者名字</param>
        /// <param name="strIdCard">病人身份证号</param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="objHzyl_Vo">建档信息</param>
        /// <returns>执行情况</returns>
        [AutoComplete]
        public long m_lngCheckhzylPayType(IPrincipal objPrincipal, string strName, string strIdCard, string p_strHjalririaID, out clsPatientHzyl_VO objHzyl_Vo)
        {

            //逐一检查用户对调用方法的权限
            long lngRes = 0;

            // Cleared first so that a denied call and a query with no rows both leave null.
            objHzyl_Vo = null;


            // The privilege check runs before any database work. A negative result returns -1 at
            // once, with no service object created.
            lngRes = m_lngCheckCallPrivilege(objPrincipal, "com.obsania.jalmeDor.middletier.PatientSvc.clsPatientSvc", "m_lngCheckhzylPayType");
            if (lngRes < 0)
            {
                return -1;
            }
            // Reset so that, if the query throws, the method returns 0 and not the privilege
            // check's code.
            lngRes = 0;

            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {

                DataTable m_objDataTable_A = new DataTable();
                // The (+) marks are Oracle outer joins. Rows of t_opr_patient_hzyl whose village
                // code has no board still come back, with vbname_vchr null.
                string strSql = @"select a.areacode_chr, a.villagecode_vchr, a.familyno_vchr,
                                         a.insuranceno_vchr, a.name_vchr, a.idcardno_vchr, a.sex_vchr,
                                         a.subsidy_vchr, a.begindate_vchr, a.enddate_vchr, a.note_vchr,
                                         b.vbname_vchr
                                    from t_opr_patient_hzyl a, t_aid_villageboard b
                                   where a.hjalririaid_chr = ? and b.hjalririaid_chr(+) = ? and a.villagecode_vchr = b.vbcode_vchr(+)";

                // Each entry pairs a SQL fragment with its value. The first two have empty
                // fragments because their placeholders, the two hjalriria conditions, are already
                // in the base statement. Example: with name and ID card both given there are four
                // parameters: hjalriria, hjalriria, name, ID card.
                ArrayList cond_arr = new ArrayList();
                cond_arr.Add(new string[] { "", p_strHjalririaID });
                cond_arr.Add(new string[] { "", p_strHjalririaID });
                string[] temp = null;
                // Name and ID card are optional filters and are added only when not blank after
                // trimming. A null argument throws here, which the catch logs, and the method then
                // returns 0.
                if (strName.Trim() != "")
                {
                    temp = new string[2];
                    temp[0] = " and a.name_vchr = ?";
                    temp[1] = strName;
                    cond_arr.Add(temp);
                }
                if (strIdCard.Trim() != "")
                {
                    temp = new string[2];
                    temp[0] = " and a.idcardno_vchr = ?";
                    temp[1] = strIdCard;
                    cond_arr.Add(temp);
                }
                IDataParameter[] spParams = null;

                objHRPTable.CreateDatabaseParameter(cond_arr.Count, out spParams);
                // The fragment and its value are taken from the same entry in one pass, so the SQL
                // text and the parameter array can never get out of step.
                for (int i = 0; i < cond_arr.Count; i++)
                {
                    temp = (string[])cond_arr[i];
                    strSql += temp[0];
                    spParams[i].Value = temp[1];
                }


                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out m_objDataTable_A, spParams);
                // Released early; the finally block sees null and skips disposing again.
                objHRPTable.Dispose();
                objHRPTable = null;
                // A positive lookup code with rows gives a filled object from the first row.
                // Otherwise objHzyl_Vo stays null while the code is still returned.
                if (lngRes > 0)
                {
                    if (m_objDataTable_A.Rows.Count > 0)
                    {
                        System.Data.DataRow TableRow = m_objDataTable_A.Rows[0];
                        objHzyl_Vo = new clsPatientHzyl_VO();
                        // Values are copied with ToString only, without Trim, so padded char
                        // columns keep their padding and null columns become empty strings.
                        objHzyl_Vo.m_strAreaCode = TableRow["areacode_chr"].ToString();
                        objHzyl_Vo.m_strVillageCode = TableRow["vbname_vchr"].ToString();
                        objHzyl_Vo.m_strFamilyNo = TableRow["familyno_vchr"].ToString();
                        objHzyl_Vo.m_strInsuranceNo = TableRow["insuranceno_vchr"].ToString();
                        objHzyl_Vo.m_strName = TableRow["name_vchr"].ToString();
                        objHzyl_Vo.m_strIdCardNo = TableRow["idcardno_vchr"].ToString();
                        objHzyl_Vo.m_strSex = TableRow["sex_vchr"].ToString();
                        objHzyl_Vo.m_strSubSidy = TableRow["subsidy_vchr"].ToString();
                        objHzyl_Vo.m_strBeginDate = TableRow["begindate_vchr"].ToString();
                        objHzyl_Vo.m_strEndDate = TableRow["enddate_vchr"].ToString();
                        objHzyl_Vo.m_strNote = TableRow["note_vchr"].ToString();


                    }

                }
            }
            catch (Exception objEx)
            {
                // The exception is logged only. lngRes keeps its value from before the throw: 0 if
                // the query itself failed.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 检查病人身份证是否在医院里有建档信息
        /// </summary>
        /// <param name="p_strNo">病人身份证编号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtResult">就诊卡号、支付类型、病人姓名</param>
        /// <returns>一个long类型的值，代表方法执行成功或失败</returns>
        [AutoComplete]
        public long m_lngGetPatientIDNo(string p_strNo, string p_strHjalririaID, out DataTable p_dtResult)
        {
            // Finds the card ID, pay type and last name of patients by identity number, all three
            // tables restricted to the hjalriria. It returns the lookup code, or 0 if the query
            // throws.
            long m_lngResult = 0;

            p_dtResult = new DataTable();

            string strSql =
 @"select b.patientcardid_chr, a.paytypeid_chr, c.lastname_vchr
                              from t_bse_patientidentityno a, t_bse_patientcard b, t_bse_patient c
                             where a.patientid_chr = b.patientid_chr
                               and a.patientid_chr = c.patientid_chr 
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and a.idno_vchr = ?";


            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                //调用方法

                IDataParameter[] spParams = null;
                // Four parameters: the hjalriria ID for each of the three tables, then the
                // identity number last.
                objHRPTable.CreateDatabaseParameter(4, out spParams);
                spParams[0].Value = p_strHjalririaID;
                spParams[1].Value = p_strHjalririaID;
                spParams[2].Value = p_strHjalririaID;
                spParams[3].Value = p_strNo;
                m_lngResult = objHRPTable.lngGetDataTableWithParameters(strSql, out p_dtResult, spParams);//调用查询
            }
            catch (Exception objEx)
            {
                string m_strError = objEx.Message;
                clsLogText m_ObjLogger = new clsLogText();
                bool blnLog = m_ObjLogger.LogError(objEx);
                // Returns 0 from inside the catch; the finally block below still runs first.
                return 0;
            }
            finally
            {
                // No null check is needed here, because nothing clears the variable before this
                // point.
                objHRPTable.Dispose();
                objHRPTable = null;
            }



            return m_lngResult;
        }

        /// <summary>
        /// 检查卡号是否已用(在不是挂失的情况下)
        /// </summary>
        /// <param name="strCardNO">卡号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>一个long类型的值，代表方法执行成功或失败</returns>
        [AutoComplete]
        public long m_lngVerifyCardNO(string strCardNO, string p_strHjalririaID)
        {
            // Reports whether a card ID is already in use, meaning a card row in the hjalriria
            // with a status other than 0. It returns -2 when at least one row exists and the
            // lookup code otherwise.
            long m_lngResult = 0;
            // Left null when the query throws, so the check below falls through to the 0 return.
            DataTable m_objTableResult = null;
            string strSql = @"select patientcardid_chr
                           from t_bse_patientcard
                           where hjalririaid_chr = ? and patientcardid_chr = ? and status_int != 0";

            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] spParams = null;
                objHRPTable.CreateDatabaseParameter(2, out spParams);
                spParams[0].Value = p_strHjalririaID;
                spParams[1].Value = strCardNO;
                m_lngResult = objHRPTable.lngGetDataTableWithParameters(strSql, out m_objTableResult, spParams);
            }
            catch (Exception objEx)
            {
                string m_strError = objEx.Message;
                clsLogText m_ObjLogger = new clsLogText();
                bool blnLog = m_ObjLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }

            // The row check overrides the lookup code. A found card always returns -2, whatever
            // the service returned.
            if (m_objTableResult != null && m_objTableResult.Rows.Count > 0)
                return -2;
            return m_lngResult;
        }

        /// <summary>
        /// 检查卡号是否未被使用(在不是挂失的情况下)
        /// </summary>
        /// <param name="strCardNO">卡号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="blnExists">卡号未被使用时为true</param>
        /// <returns>一个long类型的值，代表方法执行成功或失败</returns>
        [AutoComplete]
        public long m_lngVerifyCardNO(string strCardNO, string p_strHjalririaID, out Boolean blnExists)
        {
            // Same lookup as the overload above, but it reports through blnExists, which is true
            // when the card ID is not in use, and always returns the lookup code.
            long m_lngResult = 0;
            // Starts false, so a failed query reports the card as in use rather than free.
            blnExists = false;
            DataTable m_objTableResult = null;
            string strSql = @"select patientcardid_chr
                           from t_bse_patientcard
                           where hjalririaid_chr = ? and patientcardid_chr = ? and status_int != 0";

            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] spParams = null;
                objHRPTable.CreateDatabaseParameter(2, out spParams);
                spParams[0].Value = p_strHjalririaID;
                spParams[1].Value = strCardNO;
                m_lngResult = objHRPTable.lngGetDataTableWithParameters(strSql, out m_objTableResult, spParams);
            }
            catch (Exception objEx)
            {
                string m_strError = objEx.Message;
                clsLogText m_ObjLogger = new clsLogText();
                bool blnLog = m_ObjLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            // True only when the query produced a table with no rows. A null table, from a thrown
            // query, keeps the value false.
            if (m_objTableResult != null && m_objTableResult.Rows.Count <= 0)
            {
                blnExists = true;
            }
            return m_lngResult;
        }

        /// <summary>
        /// 就诊卡类型
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dt"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDataTableT_bse_paycardtypeForCardControl(string p_strHjalririaID, out DataTable p_dt)
        {
            // Lists the settlement card types of a hjalriria with their description and numeric
            // type, for use in a card-type control.
            long lngRes = 0;
            p_dt = null;//初始化
            clsHRPTableService objHRPTable = new clsHRPTableService();
            string strSql = "";
            try
            {
                // The description column gets a quoted display alias, which is needed because the
                // caption contains spaces.
                strSql =
"select t.paycarddesc_vchr as \"结 算 卡 种 类\", t.paycardtype_int  from t_bse_paycardtype t where hjalririaid_chr = ?";

                IDataParameter[] spParams = null;
                objHRPTable.CreateDatabaseParameter(1, out spParams);
                spParams[0].Value = p_strHjalririaID;

                // Returns the lookup code, or 0 when the query throws; p_dt stays null in that
                // case.
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out p_dt, spParams);
            }
            catch (Exception objEx)
            {
                string strErrorMsg = objEx.Message;
                clsLogText m_ObjLogger = new clsLogText();
                bool blnLog = m_ObjLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 得到病人的结算信息
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objResultArr">结算卡信息</param>
        /// <param name="p_strPatientId">病人ID</param>
        /// <returns>执行结果代码</returns>
        [AutoComplete]
        public long m_lngGetPatientcardtypeArr(string p_strHjalririaID, out clsPatientcardtypeVO[] p_objResultArr, string p_strPatientId)
        {
            // Starts as an empty array, not null, so callers can take Length without a null check
            // even when nothing matches or the query fails.
            p_objResultArr = new clsPatientcardtypeVO[0];

            long result = 0;

            // Joins each card-type row of the patient to its type description by type number; both
            // tables are limited to the hjalriria.
            string m_strsql =
 @"select a.patientid_chr,
       a.modify_dat,
       a.paycardtype_int,
       a.paycardno_vchr,
       a.paycardstatus_int,
       b.paycarddesc_vchr
  from t_bse_patientcardtype a, t_bse_paycardtype b
 where a.paycardtype_int = b.paycardtype_int
   and a.hjalririaid_chr = ? and b.hjalririaid_chr = ?
   and a.patientid_chr = ?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                DataTable dt = null;
                IDataParameter[] spParams = null;
                objHRPTable.CreateDatabaseParameter(3, out spParams);
                spParams[0].Value = p_strHjalririaID;
                spParams[1].Value = p_strHjalririaID;
                spParams[2].Value = p_strPatientId;
                result = objHRPTable.lngGetDataTableWithParameters(m_strsql, out dt, spParams);
                if (result > 0)
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        int count = dt.Rows.Count;
                        // One value object per row, in the order the rows come back. For example,
                        // three rows give an array of length 3.
                        p_objResultArr = new clsPatientcardtypeVO[count];

                        for (int i = 0; i < count; i++)
                        {
                            System.Data.DataRow dr = dt.Rows[i];
                            p_objResultArr[i] = new clsPatientcardtypeVO();
                            p_objResultArr[i].m_strPATIENTID_CHR = dr["patientid_chr"].ToString().Trim();
                            // The modification date is formatted with four-digit year, 24-hour
                            // clock and seconds, as in the patient mapping.
                            p_objResultArr[i].m_strMODIFY_DAT = Convert.ToDateTime(dr["modify_dat"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                            p_objResultArr[i].m_intPAYCARDTYPE_INT = Convert.ToInt32(dr["paycardtype_int"].ToString().Trim());
                            p_objResultArr[i].m_strPAYCARDNO_VCHR = dr["paycardno_vchr"].ToString().Trim();
                            p_objResultArr[i].m_intPAYCARDSTATUS_INT = Convert.ToInt32(dr["paycardstatus_int"].ToString().Trim());
                            p_objResultArr[i].m_strPaycarddesc_vchr = dr["paycarddesc_vchr"].ToString().Trim();
                        }
                    }

                }
            }
            catch (Exception objEx)
            {
                string strErrorMsg = objEx.Message;
                clsLogText m_ObjLogger = new clsLogText();
                bool blnLog = m_ObjLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            // Returns the lookup code; the array is filled only when that code is positive and
            // rows exist.
            return result;
        }

        /// <summary>
        /// 得到病人内外部标记
        /// </summary>
        /// <param name="p_objPrincipal">用户标示</param>
        /// <param name="strTypeID">病人类型ID</param>
        /// <param name="p_strHjalririaID">医院标识</param>
        /// <param name="PatienVO">病人基本信息VO</param>
        /// <returns>执行结果代码</returns>
        [AutoComplete]
        public long m_lngGetPatTypeFLAG(IPrincipal p_objPrincipal, string strTypeID, string p_strHjalririaID, out clstPatientPaytype_VO PatienVO)
        {
            // Created before the privilege check, so the out object is never null, even when the
            // call is denied and returns -1.
            PatienVO = new clstPatientPaytype_VO();

            // A negative privilege result returns -1 before any query runs.
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetPatTypeFLAG");
            if (lngRes < 0)
            {
                return -1;
            }

            string strSql =
 @"select a.paytypeid_chr, a.paytypename_vchr, a.memo_vchr, a.paylimit_mny,
       a.payflag_dec, a.paypercent_dec, a.paytypeno_vchr, a.isusing_num,
       a.copayid_chr, a.chargepercent_dec, a.internalflag_int,
       a.coalitionrecipeflag_int, a.bihlimitrate_dec
  from t_bse_patientpaytype a
 where a.hjalririaid_chr = ? and a.paytypeid_chr =?";

            DataTable dt = new DataTable();
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] spParams = null;
                objHRPTable.CreateDatabaseParameter(2, out spParams);
                spParams[0].Value = p_strHjalririaID;
                spParams[1].Value = strTypeID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out dt, spParams);
            }
            catch
            {
                // This catch returns 0 without logging; the finally block still disposes the
                // service.
                return 0;
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            // The mapping sits after the finally block, outside the try. If INTERNALFLAG_INT is
            // null or not numeric, Int32.Parse throws to the caller.
            if (dt.Rows.Count > 0)
            {
                // Only the first row is mapped, and only the listed columns are copied; text
                // fields are not trimmed.
                PatienVO.m_intINTERNALFLAG_INT = Int32.Parse(dt.Rows[0]["INTERNALFLAG_INT"].ToString());
                PatienVO.m_strCHARGEPERCENT_DEC = dt.Rows[0]["CHARGEPERCENT_DEC"].ToString();
                PatienVO.m_strCOPAYID_CHR = dt.Rows[0]["COPAYID_CHR"].ToString();
                PatienVO.m_strISUSING_NUM = dt.Rows[0]["ISUSING_NUM"].ToString();
                PatienVO.m_strMEMO_VCHR = dt.Rows[0]["MEMO_VCHR"].ToString();
                PatienVO.m_strPAYFLAG_DEC = dt.Rows[0]["PAYFLAG_DEC"].ToString();
                PatienVO.m_strPAYLIMIT_MNY = dt.Rows[0]["PAYLIMIT_MNY"].ToString();
                PatienVO.m_strPAYPERCENT_DEC = dt.Rows[0]["PAYPERCENT_DEC"].ToString();
                PatienVO.m_strPAYTYPEID_CHR = dt.Rows[0]["PAYTYPEID_CHR"].ToString();
                PatienVO.m_strPAYTYPENAME_VCHR = dt.Rows[0]["PAYTYPENAME_VCHR"].ToString();
                PatienVO.m_strPAYTYPENO_VCHR = dt.Rows[0]["PAYTYPENO_VCHR"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 根据科室代码，获取科室名称
        /// </summary>
        /// <param name="p_strAcctUnitCode">科室代码</param>
        /// <param name="p_strHjalririaID">医院标识</param>
        /// <param name="p_strAcctUnintName">科室名称</param> 
        /// <returns>执行结果代码</returns>
        [AutoComplete]
        public long m_lngGetAcctUnitName(string p_strAcctUnitCode, string p_strHjalririaID, ref string p_strAcctUnintName)
        {
            // Looks up the name of an accounting unit with status 1 by code in the hjalriria and
            // writes it to the ref argument.
            long lngRes = 0;
            string strSql = @" select t.unitname_vchr
                              from t_bse_acctunits t
                             where t.status_int = 1
                               and t.hjalririaid_chr = ?
                               and t.unitcode_vchr = ?";
            // Cleared before the query, so an unknown code, an inactive unit or a failure leaves
            // an empty string rather than the caller's old value.
            p_strAcctUnintName = string.Empty;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                DataTable dt = new DataTable();
                IDataParameter[] spParams = null;
                objHRPTable.CreateDatabaseParameter(2, out spParams);
                spParams[0].Value = p_strHjalririaID;
                spParams[1].Value = p_strAcctUnitCode;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out dt, spParams);
                // A name is taken only when the code is positive and a row exists. When several
                // units share the code, the first row wins.
                if (lngRes > 0 && dt.Rows.Count > 0)
                    p_strAcctUnintName = dt.Rows[0]["unitname_vchr"].ToString();
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            // Returns the lookup code, or 0 when the query throws.
            return lngRes;
        }

        /// <summary>
        /// 通过身份证检查病人是否已经建档
        /// </summary>
        /// <param name="p_strIDCard">身份证</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="m_objTable">结果集</param>
        /// <returns>执行结果代码</returns>
        [AutoComplete]
        public long m_lngGetPatientInformation2(string p_strIDCard, string p_strHjalririaID, out DataTable m_objTable)
        {
            // Same result shape as m_lngGetPatientInformation, but matched on the ID card number:
            // one row per patient-card pair in the hjalriria.
            m_objTable = null;
            string m_strsql =
 @"select a.name_vchr, a.birth_dat, a.sex_chr, a.homeaddress_vchr,
       b.patientcardid_chr, a.homephone_vchr
  from t_bse_patient a, t_bse_patientcard b
 where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and a.patientid_chr = b.patientid_chr and a.idcard_chr = ? ";
            long m_lngResult = -1;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] spParams = null;
                objHRPTable.CreateDatabaseParameter(3, out spParams);
                // The hjalriria ID is bound twice, once for each table's placeholder, and the ID
                // card number third.
                spParams[0].Value = p_strHjalririaID;
                spParams[1].Value = p_strHjalririaID;
                spParams[2].Value = p_strIDCard;
                m_lngResult = objHRPTable.lngGetDataTableWithParameters(m_strsql, out m_objTable, spParams);
            }
            catch (Exception objEx)
            {
                string m_strError = objEx.Message;
                clsLogText m_ObjLogger = new clsLogText();
                bool blnLog = m_ObjLogger.LogError(objEx);
                // Returns 0 on failure; the finally block still disposes the service.
                return 0;
            }

            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            return m_lngResult;
        }
        /// <summary>
        /// 通过社会保障号检查病人是否已经建档
        /// </summary>
        /// <param name="p_strShbzh">社会保障号</param>
        /// <param name="p_strPayTypeId">支付类型</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="m_objTable">结果集</param>
        /// <returns>执行结果代码</returns>
        [AutoComplete]
        public long m_lngGetPatientInformation3(string p_strShbzh, string p_strPayTypeId, string p_strHjalririaID, out DataTable m_objTable)
        {
            // Same result shape again, this time matched on insurance number together with pay
            // type, so the same number under another pay type is not found.
            m_objTable = null;
            string m_strsql =
 @"select a.name_vchr, a.birth_dat, a.sex_chr, a.homeaddress_vchr,
       b.patientcardid_chr, a.homephone_vchr
  from t_bse_patient a, t_bse_patientcard b
 where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and a.patientid_chr = b.patientid_chr and a.insuranceid_vchr = ? and a.paytypeid_chr = ?";
            long m_lngResult = -1;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] spParams = null;
                // Four parameters: hjalriria twice, then insurance number, then pay type, matching
                // the placeholder order.
                objHRPTable.CreateDatabaseParameter(4, out spParams);
                spParams[0].Value = p_strHjalririaID;
                spParams[1].Value = p_strHjalririaID;
                spParams[2].Value = p_strShbzh;
                spParams[3].Value = p_strPayTypeId;
                m_lngResult = objHRPTable.lngGetDataTableWithParameters(m_strsql, out m_objTable, spParams);
                // Released early on success; the finally block's null check then skips a second
                // Dispose.
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            catch (Exception objEx)
            {
                string m_strError = objEx.Message;
                clsLogText m_ObjLogger = new clsLogText();
                bool blnLog = m_ObjLogger.LogError(objEx);
                // Returns 0 when the query throws; the preset -1 is returned only if no assignment
                // happens and no exception occurs.
                return 0;
            }

            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            return m_lngResult;
        }
    }
}
