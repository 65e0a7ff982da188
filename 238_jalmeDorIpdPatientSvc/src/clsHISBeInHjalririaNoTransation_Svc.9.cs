/*
 * Provides two read-only lookups for the inpatient service: active employees with prescription
 * rights, and registered inpatients joined with their details, transfers, cards, staff,
 * departments and case records. Each public method checks the caller's privilege first and returns
 * -1 if that fails. Otherwise it builds Oracle SQL text, splicing in user values after the private
 * helpers double their single quotes or rebuild them into an IN list. It runs the query through
 * clsHRPTableService and disposes the service. Exceptions are logged rather than rethrown, so
 * callers only see the long status and whatever the out parameter holds.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using Microsoft.VisualBasic;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;

using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Ipd.Patient.Svc
{
    /// <summary>
    /// 住院患者Svc层业务逻辑类
    /// 创建时间：2005-05-23
    /// </summary>
    public partial class clsHISBeInHjalririaNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 功能：获取主治医师级别以上的医师
        /// 参数：
        ///       p_objPrincipal 身份证
        ///       p_strFilter 过滤条件
        ///       p_objResultArr 医师信息
        /// 返回：状态值
        /// </summary>
        /// <returns>status</returns>
        [AutoComplete]
        public long m_lngGetMainDoctor(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFilter, out clsEmployee_VO[] p_objResultArr, string p_strHjalririaID)
        {
            // The out array starts empty, so the caller gets a zero-length array rather than null
            // when the privilege check fails, the query finds nothing or an error is logged.
            p_objResultArr = new clsEmployee_VO[0];
            long lngRes = 0;       //执行返回状态值

            //基本权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetMainDoctor");
            // A negative privilege status is reported as -1 and no query is run.
            if (lngRes < 0)
            {
                return -1;
            }
            
            //******************为医师查询SQL语句进行赋值******************//
            string sql = @"select empid_chr,
                                   begindate_dat,
                                   firstname_vchr,
                                   lastname_vchr,
                                   empidcard_chr,
                                   pycode_chr,
                                   sex_chr,
                                   educationallevel_chr,
                                   maritalstatus_chr,
                                   technicalrank_chr,
                                   languageability_vchr,
                                   birthdate_dat,
                                   officephone_vchr,
                                   homephone_vchr,
                                   mobile_vchr,
                                   officeaddress_vchr,
                                   officezip_chr,
                                   homeaddress_vchr,
                                   homezip_chr,
                                   email_vchr,
                                   contactname_vchr,
                                   contactphone_vchr,
                                   remark_vchr,
                                   status_int,
                                   deactivate_dat,
                                   shortname_chr,
                                   operatorid_chr,
                                   hasprescriptionright_chr,
                                   haspsychosisprescriptionright_,
                                   hasopiateprescriptionright_chr,
                                   isexpert_chr,
                                   expertfee_mny,
                                   isexternalexpert_chr,
                                   ancestoraddr_vchar,
                                   experience_vchr,
                                   psw_chr,
                                   deptcode_chr,
                                   technicallevel_chr,
                                   digitalsign_dta,
                                   extendid_vchr,
                                   isemployee_int,
                                   empno_chr,
                                   employeeidentity_int,
                                   empduty_int
                              from t_bse_employee
                             where status_int = 1
                               and hasprescriptionright_chr = '1'";

            // The filter is a prefix match on surname, pinyin code or employee number, OR-ed
            // together and added to the active-prescriber conditions; for example "zh" adds like
            // 'zh%' on each of the three columns.
            if (p_strFilter != "")
            {
                // Only single quotes are doubled, so % and _ typed into the filter still act as
                // LIKE wildcards.
                string strFilter = m_strEscapeSqlText(p_strFilter);
                sql = sql + " and (lastname_vchr like '" + strFilter + "%' or pycode_chr like '" + strFilter + "%' or empno_chr like '" + strFilter + "%')";
            }
            try
            {
                DataTable dbtResult = new DataTable();
                clsHRPTableService objService = new clsHRPTableService();
                // Rows are read only when the service reports a positive status; a zero or
                // negative status leaves the empty array and is returned as is.
                lngRes = objService.lngGetDataTableWithoutParameters(sql, ref dbtResult);
                objService.Dispose();
                if (lngRes > 0)
                {
                    if (dbtResult.Rows.Count > 0)
                    {
                        // One value object is built per row, in the order the database returns
                        // them, since the query has no ORDER BY.
                        p_objResultArr = new clsEmployee_VO[dbtResult.Rows.Count];
                        for (int intCount = 0; intCount < p_objResultArr.Length; intCount++)
                        {
                            p_objResultArr[intCount] = new clsEmployee_VO();
                            // Text columns go through ToString and Trim, so a database null
                            // becomes an empty string and padding of fixed-width columns is
                            // removed.
                            p_objResultArr[intCount].m_strEMPID_CHR = dbtResult.Rows[intCount]["EMPID_CHR"].ToString().Trim();
                            // Dates are formatted only when not null, with a fixed pattern such as
                            // 1970-01-01 00:00:00; for a null date the field is not assigned here.
                            if (!(dbtResult.Rows[intCount]["BEGINDATE_DAT"] == System.DBNull.Value))
                                p_objResultArr[intCount].m_strBEGINDATE_DAT = Convert.ToDateTime(dbtResult.Rows[intCount]["BEGINDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                            p_objResultArr[intCount].m_strFIRSTNAME_VCHR = dbtResult.Rows[intCount]["FIRSTNAME_VCHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strLASTNAME_VCHR = dbtResult.Rows[intCount]["LASTNAME_VCHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strEMPIDCARD_CHR = dbtResult.Rows[intCount]["EMPIDCARD_CHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strPYCODE_CHR = dbtResult.Rows[intCount]["PYCODE_CHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strSEX_CHR = dbtResult.Rows[intCount]["SEX_CHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strEDUCATIONALLEVEL_CHR = dbtResult.Rows[intCount]["EDUCATIONALLEVEL_CHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strMARITALSTATUS_CHR = dbtResult.Rows[intCount]["MARITALSTATUS_CHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strTECHNICALRANK_CHR = dbtResult.Rows[intCount]["TECHNICALRANK_CHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strLANGUAGEABILITY_VCHR = dbtResult.Rows[intCount]["LANGUAGEABILITY_VCHR"].ToString().Trim();
                            if (!(dbtResult.Rows[intCount]["BIRTHDATE_DAT"] == System.DBNull.Value))
                                p_objResultArr[intCount].m_strBIRTHDATE_DAT = Convert.ToDateTime(dbtResult.Rows[intCount]["BIRTHDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                            p_objResultArr[intCount].m_strOFFICEPHONE_VCHR = dbtResult.Rows[intCount]["OFFICEPHONE_VCHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strHOMEPHONE_VCHR = dbtResult.Rows[intCount]["HOMEPHONE_VCHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strMOBILE_VCHR = dbtResult.Rows[intCount]["MOBILE_VCHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strOFFICEADDRESS_VCHR = dbtResult.Rows[intCount]["OFFICEADDRESS_VCHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strOFFICEZIP_CHR = dbtResult.Rows[intCount]["OFFICEZIP_CHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strHOMEADDRESS_VCHR = dbtResult.Rows[intCount]["HOMEADDRESS_VCHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strHOMEZIP_CHR = dbtResult.Rows[intCount]["HOMEZIP_CHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strEMAIL_VCHR = dbtResult.Rows[intCount]["EMAIL_VCHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strCONTACTNAME_VCHR = dbtResult.Rows[intCount]["CONTACTNAME_VCHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strCONTACTPHONE_VCHR = dbtResult.Rows[intCount]["CONTACTPHONE_VCHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strREMARK_VCHR = dbtResult.Rows[intCount]["REMARK_VCHR"].ToString().Trim();
                            // Status and expert fee are parsed from the trimmed text of the value,
                            // and only when it is not null; otherwise the field is left
                            // unassigned.
                            if (!(dbtResult.Rows[intCount]["STATUS_INT"] == System.DBNull.Value))
                                p_objResultArr[intCount].m_intSTATUS_INT = Convert.ToInt32(dbtResult.Rows[intCount]["STATUS_INT"].ToString().Trim());
                            // DEACTIVATE_DAT is copied as plain ToString text, not through the
                            // fixed date pattern used for the two dates above.
                            p_objResultArr[intCount].m_strDEACTIVATE_DAT = dbtResult.Rows[intCount]["DEACTIVATE_DAT"].ToString().Trim();
                            p_objResultArr[intCount].m_strSHORTNAME_CHR = dbtResult.Rows[intCount]["SHORTNAME_CHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strOPERATORID_CHR = dbtResult.Rows[intCount]["OPERATORID_CHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strHASPRESCRIPTIONRIGHT_CHR = dbtResult.Rows[intCount]["HASPRESCRIPTIONRIGHT_CHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strHASPSYCHOSISPRESCRIPTIONRIGHT_ = dbtResult.Rows[intCount]["HASPSYCHOSISPRESCRIPTIONRIGHT_"].ToString().Trim();
                            p_objResultArr[intCount].m_strHASOPIATEPRESCRIPTIONRIGHT_CHR = dbtResult.Rows[intCount]["HASOPIATEPRESCRIPTIONRIGHT_CHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strISEXPERT_CHR = dbtResult.Rows[intCount]["ISEXPERT_CHR"].ToString().Trim();
                            if (!(dbtResult.Rows[intCount]["EXPERTFEE_MNY"] == System.DBNull.Value))
                                p_objResultArr[intCount].m_fltEXPERTFEE_MNY = Convert.ToSingle(dbtResult.Rows[intCount]["EXPERTFEE_MNY"].ToString().Trim());
                            p_objResultArr[intCount].m_strISEXTERNALEXPERT_CHR = dbtResult.Rows[intCount]["ISEXTERNALEXPERT_CHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strANCESTORADDR_VCHAR = dbtResult.Rows[intCount]["ANCESTORADDR_VCHAR"].ToString().Trim();
                            p_objResultArr[intCount].m_strEXPERIENCE_VCHR = dbtResult.Rows[intCount]["EXPERIENCE_VCHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strEMPNO_CHR = dbtResult.Rows[intCount]["EMPNO_CHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strPSW_CHR = dbtResult.Rows[intCount]["PSW_CHR"].ToString().Trim();
                            p_objResultArr[intCount].m_strDEPTCODE_CHR = dbtResult.Rows[intCount]["DEPTCODE_CHR"].ToString().Trim();
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                // The exception is only logged and lngRes keeps its last value, so a conversion
                // failure in the loop returns the query's positive status with the array partly
                // filled and its later slots null.
                string strExc = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);

            }

            // Negative or zero means failure or no data; the array is filled only on a positive
            // status with rows.
            return lngRes;
        }

        /// <summary>getPatientInfoByCondition
        /// 获取在院病人信息
        /// 更新时间：20050713
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_hospFlag">  1 为Hjalriria1   2 为Hjalriria2类型的查询条件    </param> 
        /// <param name="p_QueryCondition"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long GetPatientInfoByCondition(System.Security.Principal.IPrincipal p_objPrincipal, int p_hospFlag, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // The out table is created before the privilege check, so the caller always gets a
            // non-null table, empty and without columns when -1 is returned.
            p_dtbResult = new DataTable();
            //基本权限校验
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "GetPatientInfoByCondition");
            // As in the doctor lookup, a negative privilege status is reported as -1 without
            // querying.
            if (lngRes < 0)
            {
                return -1;
            }
            // These defaults apply to any flag other than 1 or 2: a constant 0 as prepayment, no
            // extra join, and empty literals for both ICD-10 columns.
            string strFeeSql = " 0 ";
            string strfeejoin = " ";
            string strICD10 = "''";
            string strICD10Name = "''";
            if (p_hospFlag == 1)
            {
                // Flag 1 adds the prepayment sum per registration; for example uncleared active
                // prepayments of 1000 and 500 plus an active virtual prepayment of 200 give 1700,
                // and union all keeps equal sums from both tables. The join is a left join, so a
                // registration without any prepayment gets null.
                strFeeSql = " pre.prepaymoney ";
                strfeejoin = @" left join (select t_pre.registerid_chr, sum(t_pre.prepaymoney) as prepaymoney
  from (select pre1.registerid_chr, sum(pre1.money_dec) as prepaymoney
          from t_opr_bih_prepay pre1
         where pre1.status_int = 1
           and pre1.isclear_int = 0
         group by pre1.registerid_chr
        union all
        select pre2.registerid_chr, sum(pre2.money_dec) as prepaymoney
          from t_opr_bih_virtualprepay pre2
         where pre2.status_int = 1
         group by pre2.registerid_chr) t_pre
 group by t_pre.registerid_chr) pre on pre.registerid_chr = a.registerid_chr ";
            }
            else if (p_hospFlag == 2)
            {
                // Flag 2 only switches the output columns to the ICD-10 code and name from d3; the
                // d4 and d3 joins (status 1, same open date) are in the query for every flag.
                strICD10 = "d3.icd_10ofmainbmy";
                strICD10Name = "d3.maindiagnosisbmy";
            }

            // The hjalriria id is repeated as a literal in every join, so it is escaped once here
            // and reused.
            string strHjalririaID = m_strEscapeSqlText(p_strHjalririaID);
            // Age is the number of days since birth divided by 365 and rounded, so 18,400 days
            // gives 50.41, reported as 50. Stay length runs to the discharge date, or to the
            // current time while the patient is still in. A stay that rounds to 0 days is reported
            // as 1, and 2.6 days is reported as 3. The parent name is filled only when the
            // relation matches one of the listed parent/child values, and is empty otherwise.
            // Operation codes and names are aggregated per registration, so that join adds at most
            // one row. Inner joins drop any registration lacking a detail row, a type-1 transfer,
            // a card in status 1 or 3, a pay type, an admitting operator, an outpatient doctor or
            // a target department. Every joined table is restricted to the same hjalriria id.
            string strSql = @"select a.registerid_chr ,
                                       a.inpatientid_chr ,
                                        a.state_int, 
                                       a. pstatus_int,
                                       a.mzdiagnose_vchr as diagnose_vchr ,
                                       a.inpatient_dat ,
                                       b.lastname_vchr as patientname ,
                                       b.sex_chr ,
                                       round((sysdate-b.birth_dat)/365,0) ,
                                       decode(round(decode(c.outhjalriria_dat,null,sysdate,c.outhjalriria_dat)-a.inpatient_dat),0,1,round(decode(c.outhjalriria_dat,null,sysdate,c.outhjalriria_dat)-a.inpatient_dat)) ,
                                       b.homeaddress_vchr ,
                                       b.contactpersonfirstname_vchr ,
                                       b.homephone_vchr ,
                                       b.contactpersonphone_vchr ,
                                       b.govcard_chr ,
                                       c.outhjalriria_dat ,
                                       d.paytypename_vchr ,
                                       e.deptname_vchr as currentdept ,
                                       f.code_chr as  bedcode ,
                                       cc.lastname_vchr as outoperator ,
                                       h.lastname_vchr   as inoperator,
                                       z.lastname_vchr as casedoctorname ,
                                       l.patientcardid_chr,
                                       '' as 护理,
                                       '' as 饮食,
                                       d2.deptname_vchr  as indeptname,
                                       [strICD10] ICD10 ,
                                       [strICD10Name]  icd10name,
                                       decode(m.patientrelation_vchr,
                                              '父子',
                                              m.contactpersonfirstname_vchr,
                                              '母子',
                                              m.contactpersonfirstname_vchr,
                                              '父女',
                                              m.contactpersonfirstname_vchr,
                                              '母女',
                                              m.contactpersonfirstname_vchr,
                                              '父亲',
                                              m.contactpersonfirstname_vchr,
                                              '母亲',
                                              m.contactpersonfirstname_vchr,
                                              '') parentname ,
                                       n.sscode,
                                       n.ssname ,
                                       b.idcard_chr ,
                                      b.birth_dat,
                                       {0} as prepaymoney,
                                       a.deptid_chr,
                                       f.code_chr as bed_no
                                      from t_opr_bih_register a
                                     inner join t_opr_bih_registerdetail b
                                        on a.registerid_chr = b.registerid_chr
                                       and b.hjalririaid_chr = '" + strHjalririaID + @"'
                                      left outer join t_opr_bih_leave c
                                        on c.status_int = 1
                                       and a.registerid_chr = c.registerid_chr
                                       and c.hjalririaid_chr =  '" + strHjalririaID + @"'
                                      left outer join t_bse_employee cc
                                        on c.operatorid_chr = cc.empid_chr
                                       and cc.hjalririaid_chr = '" + strHjalririaID + @"'
                                     inner join t_opr_bih_transferdetail t
                                        on t.type_int = 1
                                       and a.registerid_chr = t.registerid_vchr
                                       and t.hjalririaid_chr = '" + strHjalririaID + @"'
                                     inner join t_bse_patientcard l
                                        on a.patientid_chr = l.patientid_chr
                                       and l.status_int in (1, 3)
                                       and l.hjalririaid_chr =  '" + strHjalririaID + @"'
                                     inner join t_bse_patientpaytype d
                                        on a.paytypeid_chr = d.paytypeid_chr
                                       and d.hjalririaid_chr = '" + strHjalririaID + @"'
                                      left outer join t_bse_deptdesc e
                                        on a.deptid_chr = e.deptid_chr
                                       and e.hjalririaid_chr = '" + strHjalririaID + @"'
                                      left outer join t_bse_bed f
                                        on a.bedid_chr = f.bedid_chr
                                       and f.hjalririaid_chr =  '" + strHjalririaID + @"'
                                      left join t_opr_bih_registerdetail m
                                        on m.registerid_chr = a.registerid_chr
                                       and m.hjalririaid_chr =  '" + strHjalririaID + @"'
                                      left join (select registerid_chr,
                                                        wm_concat(operationidbmy) as sscode,
                                                        wm_concat(operationnamebmy) as ssname
                                                   from inhjalririamainrecord_operation
                                                  group by registerid_chr) n
                                        on a.registerid_chr = n.registerid_chr
                                     inner join t_bse_employee h
                                        on a.operatorid_chr = h.empid_chr
                                       and h.hjalririaid_chr =  '" + strHjalririaID + @"'
                                     inner join t_bse_employee k
                                        on a.mzdoctor_chr = k.empid_chr
                                       and k.hjalririaid_chr = '" + strHjalririaID + @"'
                                      left join t_bse_employee z
                                        on z.empid_chr = a.casedoctor_chr
                                       and z.hjalririaid_chr = '" + strHjalririaID + @"'
                                     inner join t_bse_deptdesc d2
                                        on t.targetdeptid_vchr = d2.deptid_chr
                                       and d2.hjalririaid_chr = '" + strHjalririaID + @"'
                                      left join inhjalririamainrecord d4
                                        on a.registerid_chr = d4.registerid_chr
                                       and d4.status = 1
                                       and d4.hjalririaid_chr = '" + strHjalririaID + @"'
                                      left join inhjalririamainrecord_content d3
                                        on d3.registerid_chr = d4.registerid_chr
                                       and d3.status = 1
                                       and d3.opendate = d4.opendate
                                       and d3.hjalririaid_chr = '" + strHjalririaID + @"'
                                      {1}
                                     where a.relateregisterid_chr is null
                                       and b.hjalririaid_chr = '" + strHjalririaID + @"'
                                       and a.status_int = 1
                                       [strCondition]";
            // Format runs after the hjalriria id has been concatenated in, so the id must contain
            // no brace, or a FormatException is thrown here, outside the try, and reaches the
            // caller. The search conditions are substituted through [strCondition] only after
            // this, so braces in search text never reach Format.
            strSql = string.Format(strSql, strFeeSql, strfeejoin);
            strSql = strSql.Replace("[strICD10]", strICD10);
            strSql = strSql.Replace("[strICD10Name]", strICD10Name);
            try
            {
                DataTable dtbResult = new DataTable();
                clsHRPTableService objService = new clsHRPTableService();
                // Every condition starts with " and " so it can be appended to the fixed WHERE
                // clause; a null query condition means no extra filters.
                string strCondition = "";
                if (p_QueryCondition != null)
                {
                    // Accident type is compared only when its flag is set, so 0 can still be a
                    // real filter value.
                    if (p_QueryCondition.m_blnAccidenttypeFilter)
                    {
                        strCondition += " and a.accidenttype_int=" + p_QueryCondition.intAccidenttype;
                    }
                    // The name has % on both sides, so it matches anywhere in the patient's
                    // surname.
                    if (p_QueryCondition.PatientName != "")
                    {
                        strCondition += " and b.lastname_vchr like '%" + m_strEscapeSqlText(p_QueryCondition.PatientName.Trim()) + "%'";
                    }
                    if (p_QueryCondition.InhjalririaNo != "")
                    {
                        // Only a leading % is added, so this matches inpatient numbers that end
                        // with the text: "123" matches "ZY00123" but not "1234".
                        strCondition += @"  and a.inpatientid_chr like '%" + m_strEscapeSqlText(p_QueryCondition.InhjalririaNo.Trim()) + "'";
                    }
                    // -1 means no filter on the sickness state.
                    if (p_QueryCondition.SickCondition != -1)
                    {
                        strCondition += " and a.state_int = " + p_QueryCondition.SickCondition;
                    }
                    if (p_QueryCondition.MainDoctor != "")
                    {
                        strCondition += " and a.casedoctor_chr = '" + m_strEscapeSqlText(p_QueryCondition.MainDoctor.Trim()) + "'";
                    }
                    if (p_QueryCondition.strProtectType != "")
                    {
                        // The comma list is rebuilt into an IN list; for example 1, 'a''b', x
                        // becomes 1,'a''b','x'.
                        strCondition += " and a.paytypeid_chr in (" + m_strBuildSqlInList(p_QueryCondition.strProtectType.Trim()) + ")";
                    }
                    if (p_QueryCondition.strCardNo != "")
                    {
                        strCondition += @" and l.patientcardid_chr = '" + m_strEscapeSqlText(p_QueryCondition.strCardNo.Trim()) + "'";
                    }
                    // -1 means no filter, 5 selects the set 0, 1, 2 and 4, and any other value
                    // must match exactly.
                    if (p_QueryCondition.InHjalririaContion != -1 && p_QueryCondition.InHjalririaContion != 5)
                    {
                        strCondition += " and a.pstatus_int = " + p_QueryCondition.InHjalririaContion;
                    }
                    else if (p_QueryCondition.InHjalririaContion == 5)
                    {
                        strCondition += " and a.pstatus_int in (0,1,2,4)";
                    }
                    // Only 7 and 2 add a filter: 7 matches exactly and 2 widens to statuses 0
                    // through 6; any other value, such as -1, leaves check status unfiltered.
                    if (p_QueryCondition.intCheckStatus == 7)
                    {
                        strCondition += " and a.checkstatus_int = " + p_QueryCondition.intCheckStatus;
                    }
                    else if (p_QueryCondition.intCheckStatus == 2)
                    {
                        strCondition += " and a.checkstatus_int in (0,1,2,3,4,5,6)";
                    }
                    // An empty id or "%" means all areas. The filter is on e, the current
                    // department, and although e is left-joined, the equality drops rows without a
                    // department match.
                    if (p_QueryCondition.AreaID != "" && p_QueryCondition.AreaID != "%")
                    {
                        strCondition += " and e.deptid_chr = '" + m_strEscapeSqlText(p_QueryCondition.AreaID.Trim()) + "'";
                    }

                    // The admission range is inclusive, from the start of the begin day to the
                    // last second of the end day, and is written both as timestamp literals and as
                    // to_date, so both forms must hold; dates are expected as yyyy-mm-dd. This
                    // check compares with "" only, while the discharge range below uses
                    // IsNullOrEmpty.
                    if (p_QueryCondition.strBeginDate != "")
                    {
                        string strBeginDate = m_strEscapeSqlText(p_QueryCondition.strBeginDate);
                        string strEndDate = m_strEscapeSqlText(p_QueryCondition.strEndDate);
                        strCondition += @" and a.inpatient_dat between timestamp'" + strBeginDate + " 00:00:00' and  timestamp'" + strEndDate + @" 23:59:59'"
                        + @"and a.inpatient_dat between to_date('" + strBeginDate + @" 00:00:00','yyyy-mm-dd hh24:mi:ss') and  to_date('" + strEndDate + @" 23:59:59','yyyy-mm-dd hh24:mi:ss')";
                    }
                    // This filters on c, the left-joined active leave record, so it keeps only
                    // patients who have one and drops those with no discharge.
                    if (!string.IsNullOrEmpty(p_QueryCondition.strStartDate))
                    {
                        string strStartDate = m_strEscapeSqlText(p_QueryCondition.strStartDate);
                        string strOverDate = m_strEscapeSqlText(p_QueryCondition.strOverDate);
                        strCondition += @" and c.outhjalriria_dat between timestamp '" + strStartDate + " 00:00:00' and  timestamp '" + strOverDate + @" 23:59:59'"
                        + @"and c.outhjalriria_dat between to_date('" + strStartDate + @" 00:00:00','yyyy-mm-dd hh24:mi:ss') and  to_date('" + strOverDate + @" 23:59:59','yyyy-mm-dd hh24:mi:ss')";

                    }
                }
                // The conditions are substituted last, after Format and the ICD-10 replacements.
                strSql = strSql.Replace("[strCondition]", strCondition);
                // The query fills the out table directly, so on failure it holds whatever the
                // service left in it.
                lngRes = objService.lngGetDataTableWithoutParameters(strSql, ref p_dtbResult);
                objService.Dispose();
                objService = null;
                // The SQL has no ORDER BY, so sorting by department id and then bed code happens
                // here; bed_no is an alias of f.code_chr for this sort. ToTable builds a new table
                // in view order and replaces the out table.
                p_dtbResult.DefaultView.Sort = @"deptid_chr,bed_no";
                p_dtbResult = p_dtbResult.DefaultView.ToTable();

            }
            catch (Exception objEx)
            {
                // The exception is only logged and lngRes keeps its last value. A failure before
                // the query, such as Trim on a null PatientName, returns the privilege status with
                // an empty table.
                string strExc = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);

            }
            return lngRes;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="p_strValue"></param>
        /// <returns></returns>
        private static string m_strEscapeSqlText(string p_strValue)
        {
            // Null returns null; when it is concatenated into SQL, C# treats the null as empty
            // text.
            if (p_strValue == null)
            {
                return null;
            }
            // Doubling quotes keeps the value inside its literal: a'b becomes a''b.
            return p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// 将逗号分隔的值列表重新组装为SQL IN列表
        /// </summary>
        /// <param name="p_strList"></param>
        /// <returns></returns>
        private static string m_strBuildSqlInList(string p_strList)
        {
            // The split does not look at quotes, so a comma inside a quoted item splits that item
            // in two.
            string[] arrItems = p_strList.Split(',');
            for (int i = 0; i < arrItems.Length; i++)
            {
                string strItem = arrItems[i].Trim();
                // An item counts as numeric only if it is non-empty and all ASCII digits 0-9; "-5"
                // or "1.5" is quoted.
                bool blnNumeric = strItem.Length > 0;
                foreach (char c in strItem)
                {
                    if (c < '0' || c > '9')
                    {
                        blnNumeric = false;
                        break;
                    }
                }
                if (blnNumeric)
                {
                    arrItems[i] = strItem;
                    continue;
                }
                // An item already in quotes is unwrapped and its doubled quotes restored first, so
                // re-escaping does not double them again: 'a''b' becomes a'b and then 'a''b'.
                if (strItem.Length >= 2 && strItem.StartsWith("'") && strItem.EndsWith("'"))
                {
                    strItem = strItem.Substring(1, strItem.Length - 2).Replace("''", "'");
                }
                // An empty item becomes an empty literal, so "1,,2" becomes 1,'',2.
                arrItems[i] = "'" + m_strEscapeSqlText(strItem) + "'";
            }
            // Items are joined with plain commas, with no spaces added.
            return string.Join(",", arrItems);
        }
    }
}
