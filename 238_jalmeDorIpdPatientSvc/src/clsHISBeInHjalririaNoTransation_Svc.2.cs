/*
 * Loads a patient's master record and inpatient registration data and copies the results into
 * value objects for callers. Each public method first asks m_lngCheckCallPrivilege whether the
 * principal may call it and stops early on a failing result. It then builds a positional-parameter
 * SQL query, runs it through a new clsHRPTableService and maps the first result row into the out
 * object. Where a query has hjalririaid_chr conditions, the hjalriria id is bound once per
 * condition, so parameter counts must follow the SQL text. Exceptions are logged through
 * clsLogText and swallowed, so the return code is whatever it held when the failure happened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using System.Security.Principal;
using System.EnterpriseServices;



namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsHISBeInHjalririaNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 根据病人ID取病人基本信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientid_chr"></param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPatientInfoByPatientID(IPrincipal p_objPrincipal, string p_strPatientid_chr, out clsPatient_VO p_objResult, string p_strHjalririaID)
        {
            // The out object is created before the privilege check, so callers get a non-null,
            // empty clsPatient_VO even when the method returns -1 or finds no row.
            p_objResult = new clsPatient_VO();
            long lngRes = 0;
            string strSql = "";
            // A negative privilege result stops the call with -1 before any database work; zero or
            // positive lets the lookup go ahead.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetPatientInfoByPatientID");
            if (lngRes < 0)
            {
                return -1;
            }
            // The (+) markers are Oracle outer joins. The identity-number row c and the account
            // unit d are optional, but a patient card b with status 1 or 3 and a pay-type row e
            // are required. A patient missing either of those yields no row, and the method
            // returns with an empty value object.
            strSql = @"select a.patientid_chr,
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
                                   a.employer_vchr,
                                   a.officeaddress_vchr,
                                   a.officepc_vchr,
                                   a.homepc_chr,
                                   a.email_vchr,
                                   a.contactpersonfirstname_vchr,
                                   a.contactpersonlastname_vchr,
                                   a.inpatienttempid_vchr,
                                   a.extendid_vchr,
                                   a.difficulty_vchr,
                                   a.allergicdesc_vchr,
                                   a.ifallergic_int,
                                   a.bloodtype_chr,
                                   a.govcard_chr,
                                   a.optimes_int,
                                   a.paytypeid_chr,
                                   a.modify_dat,
                                   a.operatorid_chr,
                                   a.deactivate_dat,
                                   a.status_int,
                                   a.isemployee_int,
                                   a.firstdate_dat,
                                   a.patientrelation_vchr,
                                   a.contactpersonpc_chr,
                                   a.contactpersonphone_vchr,
                                   a.contactpersonaddress_vchr,
                                   a.district_vchr,
                                   a.patientsources_vchr,
                                   a.idcarauthororg_chr,
                                   b.patientcardid_chr,
                                   e.paytypename_vchr,
                                   c.idno_vchr,
                                   d.unitname_vchr,a.unitcode_chr,a.unitname_chr
                              from t_bse_patient           a,
                                   t_bse_patientcard       b,
                                   t_bse_patientidentityno c,
                                   t_bse_acctunits         d,
                                   t_bse_patientpaytype    e
                             where a.patientid_chr = b.patientid_chr
                               and (b.status_int = 1 or b.status_int = 3)
                               and a.paytypeid_chr = e.paytypeid_chr
                               and a.patientid_chr = c.patientid_chr(+)
                               and c.idno_vchr = d.unitcode_vchr(+)
                               and a.patientid_chr = ?
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr(+) = ?
                               and d.hjalririaid_chr(+) = ?
                               and e.hjalririaid_chr = ?";
            // Declared outside the try so the same array variable can be reused for the second
            // query further down.
            IDataParameter[] objHRPParam = null;
            try
            {

                DataTable dtbResult = new DataTable();
                objHRPParam = null;
                //数据库接口服务
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // Six parameters, one per placeholder, bound by position: the patient id first,
                // then the hjalriria id five times in the order of the hjalririaid_chr conditions.
                objHRPSvc.CreateDatabaseParameter(6, ref objHRPParam);
                objHRPParam[0].Value = p_strPatientid_chr;
                objHRPParam[1].Value = p_strHjalririaID;
                objHRPParam[2].Value = p_strHjalririaID;
                objHRPParam[3].Value = p_strHjalririaID;
                objHRPParam[4].Value = p_strHjalririaID;
                objHRPParam[5].Value = p_strHjalririaID;
                //执行检索
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objHRPParam);

                // The service is disposed as soon as the first query returns; the later register
                // query creates a new instance.
                objHRPSvc.Dispose();
                objHRPSvc = null;

                objHRPParam[0].Value = null;

                // Both a positive result code and at least one row are needed. Otherwise the
                // method returns lngRes as it stands, with p_objResult still empty.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    // Only the first row is read. If the patient has several cards with status 1
                    // or 3, the join returns several rows and the rest are ignored.
                    DataRow objRow = dtbResult.Rows[0];
                    p_objResult.m_strPatientSource = objRow["patientsources_vchr"].ToString().Trim();
                    p_objResult.m_strPatientCardID = objRow["patientcardid_chr"].ToString().Trim();
                    p_objResult.m_strDistrict = objRow["district_vchr"].ToString().Trim();
                    p_objResult.m_strPATIENTID_CHR = objRow["PATIENTID_CHR"].ToString().Trim();
                    p_objResult.m_strINPATIENTID_CHR = objRow["INPATIENTID_CHR"].ToString().Trim();
                    p_objResult.m_strLASTNAME_VCHR = objRow["LASTNAME_VCHR"].ToString().Trim();
                    p_objResult.m_strIDCARD_CHR = objRow["IDCARD_CHR"].ToString().Trim();
                    p_objResult.m_strMARRIED_CHR = objRow["MARRIED_CHR"].ToString().Trim();
                    p_objResult.m_strBIRTHPLACE_VCHR = objRow["BIRTHPLACE_VCHR"].ToString().Trim();
                    p_objResult.m_strHOMEADDRESS_VCHR = objRow["HOMEADDRESS_VCHR"].ToString().Trim();
                    p_objResult.m_strSEX_CHR = objRow["SEX_CHR"].ToString().Trim();
                    p_objResult.m_strNATIONALITY_VCHR = objRow["NATIONALITY_VCHR"].ToString().Trim();
                    p_objResult.m_strFIRSTNAME_VCHR = objRow["FIRSTNAME_VCHR"].ToString().Trim();
                    // Null dates leave the field at its default. A non-null date is formatted as,
                    // for example, "1980-05-03 00:00:00" for midnight on that day.
                    if (objRow["BIRTH_DAT"] != System.Convert.DBNull)
                    {
                        p_objResult.m_strBIRTH_DAT = (System.Convert.ToDateTime(objRow["BIRTH_DAT"])).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    }
                    p_objResult.m_strRACE_VCHR = objRow["RACE_VCHR"].ToString().Trim();
                    p_objResult.m_strNATIVEPLACE_VCHR = objRow["NATIVEPLACE_VCHR"].ToString().Trim();
                    p_objResult.m_strOCCUPATION_VCHR = objRow["OCCUPATION_VCHR"].ToString().Trim();
                    p_objResult.m_strNAME_VCHR = objRow["NAME_VCHR"].ToString().Trim();
                    p_objResult.m_strHOMEPHONE_VCHR = objRow["HOMEPHONE_VCHR"].ToString().Trim();
                    p_objResult.m_strOFFICEPHONE_VCHR = objRow["OFFICEPHONE_VCHR"].ToString().Trim();
                    p_objResult.m_strINSURANCEID_VCHR = objRow["INSURANCEID_VCHR"].ToString().Trim();
                    p_objResult.m_strMOBILE_CHR = objRow["MOBILE_CHR"].ToString().Trim();
                    p_objResult.m_strOFFICEADDRESS_VCHR = objRow["OFFICEADDRESS_VCHR"].ToString().Trim();
                    p_objResult.m_strEMPLOYER_VCHR = objRow["EMPLOYER_VCHR"].ToString().Trim();
                    p_objResult.m_strOFFICEPC_VCHR = objRow["OFFICEPC_VCHR"].ToString().Trim();
                    p_objResult.m_strHOMEPC_CHR = objRow["HOMEPC_CHR"].ToString().Trim();
                    p_objResult.m_strEMAIL_VCHR = objRow["EMAIL_VCHR"].ToString().Trim();
                    p_objResult.m_strCONTACTPERSONFIRSTNAME_VCHR = objRow["CONTACTPERSONFIRSTNAME_VCHR"].ToString().Trim();
                    p_objResult.m_strCONTACTPERSONLASTNAME_VCHR = objRow["CONTACTPERSONFIRSTNAME_VCHR"].ToString().Trim();
                    p_objResult.m_strCONTACTPERSONADDRESS_VCHR = objRow["CONTACTPERSONADDRESS_VCHR"].ToString().Trim();
                    p_objResult.m_strCONTACTPERSONPHONE_VCHR = objRow["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
                    p_objResult.m_strCONTACTPERSONPC_CHR = objRow["CONTACTPERSONPC_CHR"].ToString().Trim();
                    p_objResult.m_strPATIENTRELATION_VCHR = objRow["PATIENTRELATION_VCHR"].ToString().Trim();
                    if (objRow["FIRSTDATE_DAT"] != System.Convert.DBNull)
                    {
                        p_objResult.m_strFIRSTDATE_DAT = (System.Convert.ToDateTime(objRow["FIRSTDATE_DAT"])).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    }
                    // Integer columns are converted through their string form after the null
                    // check; a non-numeric value would throw and end up in the catch block.
                    if (objRow["ISEMPLOYEE_INT"] != System.Convert.DBNull)
                    {
                        p_objResult.m_intISEMPLOYEE_INT = System.Convert.ToInt32(objRow["ISEMPLOYEE_INT"].ToString().Trim());
                    }
                    if (objRow["STATUS_INT"] != System.Convert.DBNull)
                    {
                        p_objResult.m_intSTATUS_INT = System.Convert.ToInt32(objRow["STATUS_INT"].ToString().Trim());
                    }
                    if (objRow["DEACTIVATE_DAT"] != System.Convert.DBNull)
                    {
                        p_objResult.m_strDEACTIVATE_DAT = (System.Convert.ToDateTime(objRow["DEACTIVATE_DAT"])).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    }
                    p_objResult.m_strOPERATORID_CHR = objRow["OPERATORID_CHR"].ToString().Trim();
                    if (objRow["MODIFY_DAT"] != System.Convert.DBNull)
                    {
                        p_objResult.m_strMODIFY_DAT = (System.Convert.ToDateTime(objRow["MODIFY_DAT"])).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    }
                    // Unlike most fields above, these three values are copied without Trim, so any
                    // padding stored in the columns is kept.
                    p_objResult.m_strGOVCARD_CHR = objRow["GOVCARD_CHR"].ToString();
                    p_objResult.m_strBLOODTYPE_CHR = objRow["BLOODTYPE_CHR"].ToString();
                    if (objRow["IFALLERGIC_INT"] != System.Convert.DBNull)
                    {
                        // The allergy flag is converted to a 16-bit integer, unlike the 32-bit
                        // conversions used for the status and employee flags.
                        p_objResult.m_intIFALLERGIC_INT = System.Convert.ToInt16(objRow["IFALLERGIC_INT"].ToString());
                    }
                    p_objResult.m_strALLERGICDESC_VCHR = objRow["ALLERGICDESC_VCHR"].ToString();
                    p_objResult.m_strPAYTYPEID_CHR = objRow["PAYTYPEID_CHR"].ToString().Trim();
                    p_objResult.m_strDIFFICULTY_VCHR = objRow["DIFFICULTY_VCHR"].ToString().Trim();
                    // The insurance id is copied a second time into strInsuranceID, so both
                    // properties hold the same trimmed value.
                    p_objResult.strInsuranceID = objRow["INSURANCEID_VCHR"].ToString().Trim();
                    p_objResult.m_strINPATIENTTEMPID_VCHR = objRow["INPATIENTTEMPID_VCHR"].ToString().Trim();
                    // Company id and name come from the outer-joined identity and unit tables, so
                    // they become empty strings when the patient has no matching rows there.
                    p_objResult.m_strCompanyID = objRow["idno_vchr"].ToString().Trim();
                    p_objResult.m_strCompanyname = objRow["unitname_vchr"].ToString().Trim();
                    p_objResult.m_strPayTypeName = objRow["paytypename_vchr"].ToString().Trim();
                    p_objResult.m_strIDCardAuthorOrg = objRow["idcarauthororg_chr"].ToString().Trim();

                    // The second query reads insurance totals and places from the patient's
                    // registration details. Sorting by registerid_chr descending makes the first
                    // row the one with the highest register id.
                    strSql = @"select b.insuredtotalmoney_mny,
   b.insuredpaymoney_mny,
   b.insuredpaytime_int,
   b.insuredpayscale_dec,
   b.birthplace_vchr,
   b.residenceplace_vchr,b.lianxirendizhi
from t_opr_bih_register a, t_opr_bih_registerdetail b
where a.registerid_chr = b.registerid_chr
and a.patientid_chr = ?
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
order by a.registerid_chr desc";
                    // A new service instance is needed because the first one was disposed and set
                    // to null above.
                    objHRPSvc = new clsHRPTableService();
                    // Three placeholders: the patient id, then the hjalriria id twice.
                    objHRPSvc.CreateDatabaseParameter(3, ref objHRPParam);
                    objHRPParam[0].Value = p_strPatientid_chr;
                    objHRPParam[1].Value = p_strHjalririaID;
                    objHRPParam[2].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objHRPParam);
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                    // When the query succeeds but returns no rows, the insurance fields keep their
                    // defaults and the birthplace from the patient table is left in place.
                    if (lngRes > 0)
                    {
                        int nCount = dtbResult.Rows.Count;
                        if (nCount > 0)
                        {
                            DataRow objTemp = dtbResult.Rows[0];
                            // These decimal conversions go through ToString. A null column becomes
                            // an empty string, which Convert.ToDecimal rejects with a
                            // FormatException; that exception is caught below and the positive
                            // lngRes from this query is returned.
                            p_objResult.m_decInsuredMoney = Convert.ToDecimal(objTemp["insuredtotalmoney_mny"].ToString());
                            p_objResult.m_decInsuredPayTime = Convert.ToDecimal(objTemp["insuredpaytime_int"].ToString());
                            p_objResult.m_decInsuredPayMoney = Convert.ToDecimal(objTemp["insuredpaymoney_mny"].ToString());
                            // This overwrites the birthplace already read from t_bse_patient with
                            // the value stored on the registration detail row.
                            p_objResult.m_strBIRTHPLACE_VCHR = objTemp["birthplace_vchr"].ToString();
                            p_objResult.m_strResidencePlace = objTemp["residenceplace_vchr"].ToString();
                            p_objResult.m_strLianxirenDizhiCP = objTemp["lianxirendizhi"].ToString();
                        }
                    }
                    else
                    {
                        // On a non-positive result from the register query, the insurance amounts
                        // are reset to zero and the birthplace and residence are cleared, even
                        // though the patient fields above were filled.
                        p_objResult.m_decInsuredMoney = 0;
                        p_objResult.m_decInsuredPayTime = 0;
                        p_objResult.m_decInsuredPayMoney = 0;
                        p_objResult.m_strBIRTHPLACE_VCHR = "";
                        p_objResult.m_strResidencePlace = "";
                 
                    }
                }
                // When a patient row was found, the code returned is the one from the register
                // query, not from the patient query.
                return lngRes;
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the caller sees only the return code
                // and whatever fields were filled before the exception.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            // Reached only after an exception. The value is the last result stored, which can be
            // positive if the failure came after a successful query.
            return lngRes;
        }
        [AutoComplete]
        public long m_lngGetBIHPatientInfoByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out clsBIHpatientVO p_objResult, string p_strHjalririaID)
        {
            // The out object is created first so every return path, including a failed privilege
            // check, hands back a non-null clsBIHpatientVO.
            p_objResult = new clsBIHpatientVO();
            //先检查权限
            long lngRes = 0;
            // The privilege check for this method is made under the name m_lngGetBIHPatientInfo; a
            // negative result returns -1.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                 "m_lngGetBIHPatientInfo");
            if (lngRes < 0)
            {
                return -1;
            }
            // The register detail, both flag-table rows and the hisemr relation row are inner
            // joins, so the register id must have all of them to yield a row. Department, area,
            // bed, card, doctor and pay type are outer joins and may come back empty. Flag rows t4
            // and t5 turn the state and pstatus codes into display names.
            String sql = @"select t1.registerid_chr,
       t1.patientid_chr,
       t1.inpatientid_chr,
       t1.inpatient_dat,
       t1.deptid_chr,
       t1.areaid_chr,
       t1.type_int,
       t1.diagnose_vchr,
       t1.inpatientnotype_int,
       t1.inpatientcount_int,
       t1.status_int,
       t1.pstatus_int,
       t1.paytypeid_chr,
       t1.casedoctor_chr,
       t1.diagnoseid_chr,
       t1.icd10diagid_vchr,
       t1.icd10diagtext_vchr,
       t2.idcard_chr,
       t2.homephone_vchr,
       t2.sex_chr,
       t2.birth_dat,
       t2.name_vchr,
       t2.insuranceid_vchr,
       t2.avoirdupois_int,
       t3.deptname_vchr as areaname,
       t4.flgname_vchr as status,
       t5.flgname_vchr as pstatus,
       t6.code_chr,
       t7.patientcardid_chr,
       t8.lastname_vchr as doctorname,
       t9.paytypename_vchr,
       t9.internalflag_int,
       hr.hisinpatientdate,
       t10.deptname_vchr as currentdeptname
  from t_opr_bih_register       t1,
       t_opr_bih_registerdetail t2,
       t_bse_deptdesc           t3,
       t_sys_flg_table          t4,
       t_sys_flg_table          t5,
       t_bse_bed                t6,
       t_bse_patientcard        t7,
       t_bse_employee           t8,
       t_bse_patientpaytype     t9,
       t_bse_hisemr_relation    hr,
       t_bse_deptdesc           t10
 where t1.registerid_chr = ?
   and t1.registerid_chr = t2.registerid_chr
   and t1.patientid_chr = t7.patientid_chr(+)
   and t1.deptid_chr = t10.deptid_chr(+)
   and t1.areaid_chr = t3.deptid_chr(+)
   and t1.bedid_chr = t6.bedid_chr(+)
   and t1.state_int = t4.flg_int
   and t1.pstatus_int = t5.flg_int
   and t1.casedoctor_chr = t8.empid_chr(+)
   and t1.paytypeid_chr = t9.paytypeid_chr(+)
   and t4.tablename_vchr = 't_opr_bih_register'
   and t4.columnname_vchr = 'state_int'
   and t5.tablename_vchr = 't_opr_bih_register'
   and t5.columnname_vchr = 'pstatus_int'
   and hr.registerid_chr = t1.registerid_chr
   and t1.hjalririaid_chr = ?
   and t2.hjalririaid_chr = ?
   and t3.hjalririaid_chr(+) = ?
   and t4.hjalririaid_chr = ?
   and t5.hjalririaid_chr = ?
   and t6.hjalririaid_chr(+) = ?
   and t7.hjalririaid_chr(+) = ?
   and t8.hjalririaid_chr(+) = ?
   and t9.hjalririaid_chr(+) = ?
   and hr.hjalririaid_chr = ?
   and t10.hjalririaid_chr(+) = ?";

            try
            {
                //--- 检索数据
                DataTable dtbResult = new DataTable();
                //数据库接口服务
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                //声明参数数组
                System.Data.IDataParameter[] oledbParams = null;

                // Twelve parameters must match the twelve placeholders: the register id first,
                // then the hjalriria id for each of the eleven hjalririaid_chr conditions.
                objHRPSvc.CreateDatabaseParameter(12, ref oledbParams);
                // Parameter 0 binds the register id; the loop fills slots 1 through 11 with the
                // hjalriria id, one for each hjalririaid_chr condition in the order they appear.
                oledbParams[0].Value = p_strRegisterID;
                for (int i = 1; i < 12; i++)
                {
                    oledbParams[i].Value = p_strHjalririaID;
                }

                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, ref dtbResult, oledbParams);
                // If the query succeeds but finds no row, lngRes is still returned as-is with the
                // empty value object, so callers must check the fields as well as the return code.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    // The object created at the start is replaced with a new one before it is
                    // filled from the first row.
                    p_objResult = new clsBIHpatientVO();
                    p_objResult.m_strREGISTERID_CHR = dtbResult.Rows[0]["REGISTERID_CHR"].ToString().Trim();
                    p_objResult.m_strPATIENTID_CHR = dtbResult.Rows[0]["PATIENTID_CHR"].ToString().Trim();
                    p_objResult.m_strINPATIENTID_CHR = dtbResult.Rows[0]["INPATIENTID_CHR"].ToString().Trim();
                    p_objResult.m_strSTATUS_INT = dtbResult.Rows[0]["STATUS_INT"].ToString().Trim();
                    p_objResult.m_strPSTATUS_INT = dtbResult.Rows[0]["PSTATUS_INT"].ToString().Trim();
                    p_objResult.m_strINPATIENTCOUNT_INT = dtbResult.Rows[0]["INPATIENTCOUNT_INT"].ToString().Trim();

                    p_objResult.m_strICD10DIAGTEXT_VCHR = dtbResult.Rows[0]["ICD10DIAGTEXT_VCHR"].ToString().Trim();
                    p_objResult.m_strSTATUS = dtbResult.Rows[0]["STATUS"].ToString().Trim();
                    p_objResult.m_strPSTATUS = dtbResult.Rows[0]["PSTATUS"].ToString().Trim();
                    // Date columns here are copied through plain ToString, so their text format
                    // depends on the culture the service runs under, unlike the fixed format used
                    // for the patient lookup.
                    p_objResult.m_strINPATIENT_DAT = dtbResult.Rows[0]["inpatient_dat"].ToString().Trim();
                    p_objResult.m_strINPATIENTNOTYPE_INT = dtbResult.Rows[0]["inpatientnotype_int"].ToString().Trim();
                    p_objResult.m_strNAME_VCHR = dtbResult.Rows[0]["NAME_VCHR"].ToString().Trim();
                    p_objResult.m_strBIRTH_DAT = dtbResult.Rows[0]["BIRTH_DAT"].ToString().Trim();
                    p_objResult.m_strSEX_CHR = dtbResult.Rows[0]["SEX_CHR"].ToString().Trim();
                    p_objResult.m_strAREAID = dtbResult.Rows[0]["AREAID_CHR"].ToString().Trim();
                    p_objResult.m_strAREANAME = dtbResult.Rows[0]["AREANAME"].ToString().Trim();
                    p_objResult.m_strCODE_CHR = dtbResult.Rows[0]["CODE_CHR"].ToString().Trim();
                    p_objResult.m_strPATIENTCARDID_CHR = dtbResult.Rows[0]["PATIENTCARDID_CHR"].ToString().Trim();
                    p_objResult.m_strTYPE_INT = dtbResult.Rows[0]["TYPE_INT"].ToString().Trim();
                    p_objResult.m_strCASEDOCTOR_CHR = dtbResult.Rows[0]["CASEDOCTOR_CHR"].ToString().Trim();
                    p_objResult.m_strDOCTORNAME = dtbResult.Rows[0]["DOCTORNAME"].ToString().Trim();
                    p_objResult.m_strDIAGNOSEID_CHR = dtbResult.Rows[0]["DIAGNOSEID_CHR"].ToString().Trim();
                    p_objResult.m_strDIAGNOSE_VCHR = dtbResult.Rows[0]["DIAGNOSE_VCHR"].ToString().Trim();
                    p_objResult.m_strICD10DIAGID_VCHR = dtbResult.Rows[0]["ICD10DIAGID_VCHR"].ToString().Trim();
                    p_objResult.m_strIDCARD_CHR = dtbResult.Rows[0]["IDCARD_CHR"].ToString().Trim();
                    p_objResult.m_strHOMEPHONE_VCHR = dtbResult.Rows[0]["HOMEPHONE_VCHR"].ToString().Trim();
                    p_objResult.m_strINSURANCEID_VCHR = dtbResult.Rows[0]["INSURANCEID_VCHR"].ToString().Trim();
                    p_objResult.m_strPAYTYPEID_CHR = dtbResult.Rows[0]["PAYTYPEID_CHR"].ToString().Trim();
                    p_objResult.m_strPAYTYPENAME_VCHR = dtbResult.Rows[0]["PAYTYPENAME_VCHR"].ToString().Trim();
                    p_objResult.m_strINTERNALFLAG_INT = dtbResult.Rows[0]["INTERNALFLAG_INT"].ToString().Trim();
                    p_objResult.m_strInAreaDate = dtbResult.Rows[0]["HISINPATIENTDATE"].ToString().Trim();
                    p_objResult.m_strCurrentDeptID = dtbResult.Rows[0]["deptid_chr"].ToString().Trim();
                    p_objResult.m_strCurrentDeptName = dtbResult.Rows[0]["currentdeptname"].ToString().Trim();
                    // Weight is set only when the column is not null; otherwise m_intWeight keeps
                    // the value object's default.
                    if (dtbResult.Rows[0]["avoirdupois_int"] != DBNull.Value)
                    {
                        p_objResult.m_intWeight = Convert.ToInt32(dtbResult.Rows[0]["avoirdupois_int"]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, and the method falls through to return the
                // current lngRes.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            // The return value is the query result, or -1 only from the failed privilege check.
            return lngRes;
        }
        /// <summary>
        /// 取病人注册信息（注册ID）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strResterID">病人注册ID</param>
        /// <param name="p_objPatientVO">病人信息</param>
        /// <param name="p_objResterVO">病人注册信息</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPatAndRegInfoByResterID(IPrincipal p_objPrincipal, String p_strResterID, out clsPatient_VO p_objPatientVO, out clsT_Opr_Bih_Register_VO p_objResterVO, string p_strHjalririaID)
        {
            // Both outputs start as null, and they stay null on the early returns below.
            p_objPatientVO = null;
            p_objResterVO = null;
            long lngRes = 0;
            // A null or empty register id returns 0 straight away, without any privilege check or
            // query.
            if (String.IsNullOrEmpty(p_strResterID))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                "m_lngGetPatAndRegInfoByResterID");
            // This check also stops on zero, returning the privilege result itself rather than -1,
            // so a caller can see 0 or a negative code here.
            if (lngRes <= 0)
            {
                return lngRes;
            }

            //查询病人基本信息
            lngRes = m_lngGetPatientRegInfoByResterID(p_objPrincipal, p_strResterID, out p_objPatientVO, p_strHjalririaID);

            //查询病人住院信息
            if (lngRes > 0)
            {
                // The register details are loaded only if the patient lookup returned a positive
                // code; otherwise p_objResterVO stays null and the patient lookup's code is
                // returned.
                lngRes = m_lngGetPatientRegisterInfoByResterID(p_objPrincipal, p_strResterID, out p_objResterVO, p_strHjalririaID);
            }

            // The result is the code from the last lookup that ran, so a positive value means both
            // lookups succeeded.
            return lngRes;

        }

        /// <summary>
        /// 根据病人ID取住院ID
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientId"></param>
        /// <param name="m_lstRegister"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetRegisteridByPatientID(IPrincipal p_objPrincipal, string p_strPatientId, out List<string> m_lstRegister, string p_strHjalririaID)
        {
            long lngRes = 0;

            // The list is created before the privilege check, so callers always receive a non-null
            // list, empty on early return.
            m_lstRegister = new List<string>();



            //先检查权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                 "m_lngGetRegisteridByPatientID");
            // A negative privilege result returns -1 with the empty list.
            if (lngRes < 0)
            {
                return -1;
            }

            // The passed value is matched against inpatientid_chr, and no hjalriria condition is
            // applied. Rows come back in descending register-id order, so the list begins with the
            // highest id.
            string strSQL = @"select t.registerid_chr from t_opr_bih_register t
where t.inpatientid_chr = ? "
                  + " order by t.registerid_chr desc";
            try
            {
                //声明参数数组
                System.Data.IDataParameter[] oledbParams = null;
                //--- 检索数据
                DataTable dtbResult = new DataTable();
                //数据库接口服务
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // One parameter for the single placeholder in the query.
                objHRPSvc.CreateDatabaseParameter(1, ref oledbParams);
                oledbParams[0].Value = p_strPatientId;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult,
                 oledbParams);
                // 如果成功，判断是否有记录
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    DataRow objRow = null;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        objRow = dtbResult.Rows[i];
                        m_lstRegister.Add(objRow["REGISTERID_CHR"].ToString().Trim());
                    }
                }
                // The method returns 1 only when more than one register id was found. For example,
                // one match returns -1 even though the list holds that id, and three matches
                // return 1 with all three ids.
                if (m_lstRegister.Count > 1)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }

            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown; any ids added before it stay in the
                // list.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            // Reached only after an exception, returning whatever lngRes held at that point, such
            // as the positive query result.
            return lngRes;
        }
    }
}
