/*
 * Queries the inpatient registration tables for discharge follow-up screens, reads a single system
 * parameter, and tests whether an employee holds a role. Each public method first calls
 * m_lngCheckCallPrivilege and returns early on a negative (or, for the role check, non-positive)
 * result; only then does it open a clsHRPTableService, run one query and dispose the service. The
 * two patient queries share the same shape: a fixed SQL template whose prepayment column,
 * prepayment join and ICD-10 column are chosen by p_hospFlag, then a WHERE fragment built from
 * clsPatientQueryCondition, then a client-side sort by department and bed. The two lookup methods
 * pass their inputs as bound parameters instead of building them into the SQL. Exceptions are
 * logged and swallowed, so callers learn of failure only through the returned long and whatever
 * was left in the out values.
 */
using System;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.MiddleTier;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsHISBeInHjalririaNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        ///2018-12-25归药出入库管理
        /// </summary>
        [AutoComplete]
        public long GetPatientInfoByCondition_gy(IPrincipal p_objPrincipal, int p_hospFlag, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // The out table is created before the privilege check so that the caller gets an
            // empty, non-null DataTable even when the method returns -1 early. The rows that come
            // back carry registration, patient, bed and department data, joined with the disease
            // and disease-reply tables and the latest charge date.
            p_dtbResult = new DataTable();
            long lngRes = 0;

            // A negative result from the privilege check returns -1 straight away, so no SQL is
            // built and p_dtbResult stays the empty table created above.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                           "GetPatientInfoByCondition_gy");
            if (lngRes < 0)
            {
                return -1;
            }

            // These are the defaults used when p_hospFlag is neither 1 nor 2: prepaymoney is the
            // literal 0, no prepayment join is added, and icd10 is an empty SQL string literal.
            string strPrepaymone = " 0 ";
            string ls_hz_prepay = " ";
            string ls_icd10 = "''";

            // With flag 1, prepayment is summed from two sources per registration. Active,
            // uncleared rows come from t_opr_bih_prepay and active rows from
            // t_opr_bih_virtualprepay; the two inner sums are combined with UNION ALL and summed
            // again. For example, prepay rows of 300 and 200 plus a virtual row of 100 give 500
            // and 100 inner rows, then 600. Registrations with no qualifying rows get a null
            // prepaymoney, because the join is a left join.
            if (p_hospFlag == 1)
            {
                strPrepaymone = " pre.prepaymoney ";
                ls_hz_prepay = @" left join (select t_pre.registerid_chr, sum(t_pre.prepaymoney) as prepaymoney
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
                // Flag 2 takes the ICD-10 value from the main-record content row (alias d3), which
                // is joined only where both it and its header d4 have status 1 and share the same
                // opendate.
                ls_icd10 = "d3.icd_10ofmainbmy";
            }

            // The template has three holes: {0} and {1} are filled by string.Format, while
            // [strICD10] and [strCondition] are filled by Replace. Because t_opr_bih_disease and
            // t_opr_bih_disease_repaly are both left-joined on registerid_chr, a registration with
            // several disease or reply rows appears once per combination. The tch subquery keeps a
            // class 2, type 1, status 1 charge only when its operdate equals the latest operdate
            // among all of that registration's charges, whatever their class.
            string strSQL = @"select a.registerid_chr,
                                       a.inpatientid_chr,
                                       a.paytypeid_chr,
                                       a.state_int,
                                       a.pstatus_int,
                                       a.casedoctor_chr,
                                       a.mzdiagnose_vchr as diagnose_vchr,
                                       a.inpatient_dat,
                                       b.lastname_vchr as patientname,
                                       b.sex_chr,
                                       b.birth_dat,
                                       b.homeaddress_vchr,
                                       b.contactpersonfirstname_vchr,
                                       b.homephone_vchr,
                                       b.contactpersonphone_vchr,
                                       b.govcard_chr,
                                       c.outhjalriria_dat,
                                       d.paytypename_vchr,
                                       d.paytypeid_chr,
                                       e.deptid_chr,
                                       e.code_vchr,
                                       e.deptname_vchr as currentdept,
                                       f.code_chr as bedcode,
                                       f.bed_no,
                                       cc.lastname_vchr as outoperator,
                                       h.lastname_vchr as inoperator,
                                       k.lastname_vchr as doctor_name,
                                       z.lastname_vchr as casedoctorname,
                                       l.patientcardid_chr,
                                       -- '' as nursing_class,
                                       -- '' as eat_class,
                                       d2.deptname_vchr as indeptname, [strICD10] icd10, {0} as prepaymoney,
                                        
                                        i.diseaseid_chr,
                                       i.diseaseename_vchr,
                                       i.diseaseename_vchr  as DsIdAndName,
                                       i.typeid_chr,
                                       i.type_mode,
                                       i.recorddat_dat,
                                       j.diseaseid_chr,
                                        j.diseaseename_vchr as DiseaseReplay,
                                        j.diseaseename_vchr as  DRIdandName,
                                        j.recorddat_dat as recorddat,
                                        j.repalyid,
                                        j.typeid_chr as typeid_chr_repaly,
                                        j.type_mode as type_mode_repaly,
                                        j.backmsg_chr,
                                        a.outdiagnose_vchr,
                                        c.outdeptid_chr,
                                        m.deptname_vchr as out_depname,
                                        jp.lastname_vchr as replayMan,                                        
                                       dsf.limitmoneytype_int,
                                       dsf.limitmoney_chr,
                                       tch.operdate_dat
                                  from t_opr_bih_register a
                                    left join t_opr_bih_disease i on i.registerid_chr = a.registerid_chr 
                                    left join t_opr_bih_disease_repaly j on j.registerid_chr = a.registerid_chr 
                                 inner join t_opr_bih_registerdetail b on a.registerid_chr =
                                                                          b.registerid_chr
                                  left outer join t_opr_bih_leave c on c.status_int = 1
                                                                   and a.registerid_chr = c.registerid_chr
                                  left outer join t_bse_employee cc on c.operatorid_chr = cc.empid_chr
                                 inner join t_opr_bih_transferdetail t on t.type_int = 1
                                                                      and a.registerid_chr =
                                                                          t.registerid_vchr
                                 inner join t_bse_patientcard l on a.patientid_chr = l.patientid_chr
                                                               and l.status_int in (1, 3)
                                 inner join t_bse_patientpaytype d on a.paytypeid_chr = d.paytypeid_chr
                                  left outer join t_bse_deptdesc e on a.deptid_chr = e.deptid_chr
                                  left outer join t_bse_bed f on a.bedid_chr = f.bedid_chr
                                 inner join t_bse_employee h on a.operatorid_chr = h.empid_chr
                                 inner join t_bse_employee k on a.mzdoctor_chr = k.empid_chr
                                 left join t_bse_employee z on z.empid_chr = a.casedoctor_chr
                                 inner join t_bse_deptdesc d2 on t.targetdeptid_vchr = d2.deptid_chr
 left join inhjalririamainrecord d4 on a.registerid_chr = d4.registerid_chr and d4.status =1
    left join inhjalririamainrecord_content d3 on d3.registerid_chr = d4.registerid_chr and d3.status =1 and d3.opendate = d4.opendate                                  
                                 left join t_bse_deptdesc m on m.deptid_chr = c.outdeptid_chr
                                 left join t_bse_employee jp on jp.empid_chr = j.repalyid
                                 left join t_bse_diseasedef dsf on dsf.diseaseid_chr = j.diseaseid_chr and dsf.typeid_chr = j.typeid_chr  and dsf.type_mode = j.type_mode
                                 
                                 left join (
                                 select  x.registerid_chr,x.operdate_dat 
                                 from t_opr_bih_charge x 
                                 where x.class_int = 2 and x.type_int = 1 and x.status_int = 1 
                                 and x.operdate_dat =( select max(x2.operdate_dat) from t_opr_bih_charge x2 where x.registerid_chr=x2.registerid_chr ) 
                                 ) tch on tch.registerid_chr =a.registerid_chr

        {1}
                                 where a.relateregisterid_chr is null
                                   and a.status_int = 1
                                   [strCondition]";
            // Format runs before the condition is inserted. Braces typed into the search text
            // therefore never reach string.Format, where they would be read as format items.
            strSQL = string.Format(strSQL, strPrepaymone, ls_hz_prepay);
            strSQL = strSQL.Replace("[strICD10]", ls_icd10);
            clsHRPTableService objHRPSVC;
            string ls_cond;
            try
            {
                DataTable dt1 = new DataTable();
                objHRPSVC = new clsHRPTableService();

                // An empty condition leaves only the fixed filters: active registrations
                // (status_int = 1) that have no related registration.
                ls_cond = "";

                // A null query condition is allowed and returns every active registration the
                // joins let through.
                if (p_QueryCondition != null)
                {
                    // InXLH picks the write-back state. Value 1 keeps registrations absent from
                    // t_opr_bih_replyyb_gy, and 2, 3 and 4 match opercontent_int 2, 5 and 4
                    // respectively. Any other value adds no filter.
                    switch (p_QueryCondition.InXLH)
                    {
                        case 1://未回写！
                            ls_cond += " and a.registerid_chr not in (select registerid_chr from t_opr_bih_replyyb_gy  )";
                            break;
                        case 2://医保修正
                            ls_cond += " and gyxlh.opercontent_int = 2";
                            break;
                        case 3:
                            ls_cond += " and gyxlh.opercontent_int = 5";
                            break;
                        case 4:
                            ls_cond += " and gyxlh.opercontent_int = 4";
                            break;
                        default:
                            break;
                    }

                    // InDiseaseSelect 1 keeps registrations that have a row in
                    // t_opr_bih_disease_repaly, and 2 keeps those without one. Other values add no
                    // filter.
                    switch (p_QueryCondition.InDiseaseSelect)
                    {
                        case 1:
                            ls_cond += "and a.registerid_chr in (select registerid_chr from t_opr_bih_disease_repaly  )";
                            break;
                        case 2:
                            ls_cond += " and a.registerid_chr not in (select registerid_chr from t_opr_bih_disease_repaly  )";
                            break;
                        default:
                            break;
                    }


                    if (p_QueryCondition.m_blnAccidenttypeFilter)
                    {
                        // The accident type is an integer concatenated directly into the SQL, and
                        // it is applied only when m_blnAccidenttypeFilter is set.
                        ls_cond += " and a.accidenttype_int=" + p_QueryCondition.intAccidenttype;
                    }
                    // Text filters are skipped only when the value equals the empty string. The
                    // name matches anywhere in lastname_vchr because the pattern is wrapped in %
                    // on both sides.
                    if (p_QueryCondition.PatientName != "")
                    {
                        ls_cond += " and b.lastname_vchr like '%" + m_strEscapeSqlText(p_QueryCondition.PatientName.Trim()) + "%'";
                    }
                    if (p_QueryCondition.InhjalririaNo != "")
                    {
                        // The inpatient number pattern has a wildcard only on the left. Typing 123
                        // therefore matches numbers that end in 123, not numbers that merely
                        // contain it.
                        ls_cond += " and a.inpatientid_chr like '%" + m_strEscapeSqlText(p_QueryCondition.InhjalririaNo.Trim()) + "'";
                    }
                    // SickCondition -1 means no filter on state_int; any other value must match
                    // exactly.
                    if (p_QueryCondition.SickCondition != -1)
                    {
                        ls_cond += " and a.state_int = " + p_QueryCondition.SickCondition;
                    }
                    if (p_QueryCondition.MainDoctor != "")
                    {
                        ls_cond += " and a.casedoctor_chr = '" + m_strEscapeSqlText(p_QueryCondition.MainDoctor.Trim()) + "'";
                    }
                    // strProtectType is turned into an IN list by m_strBuildSqlInList, so several
                    // pay types can be passed in one string.
                    if (p_QueryCondition.strProtectType != "")
                    {
                        ls_cond +=
                            " and a.paytypeid_chr in (" + m_strBuildSqlInList(p_QueryCondition.strProtectType.Trim()) + ")";
                    }
                    if (p_QueryCondition.strCardNo != "")
                    {
                        ls_cond += " and l.patientcardid_chr = '" + m_strEscapeSqlText(p_QueryCondition.strCardNo.Trim()) + "'";
                    }
                    // InHjalririaContion -1 means no filter and 5 means pstatus_int in (0,1,2,4).
                    // Any other value, for example 3, becomes pstatus_int = 3.
                    if (p_QueryCondition.InHjalririaContion != -1 &&
                        p_QueryCondition.InHjalririaContion != 5)
                    {
                        ls_cond += " and a.pstatus_int = " + p_QueryCondition.InHjalririaContion;
                    }
                    else if (p_QueryCondition.InHjalririaContion == 5)
                    {
                        ls_cond += " and a.pstatus_int in (0,1,2,4)";
                    }
                    // An AreaID of "%" is treated like an empty one, so no department filter is
                    // added. Otherwise the current department must match exactly.
                    if (p_QueryCondition.AreaID != "" && p_QueryCondition.AreaID != "%")
                    {
                        ls_cond += " and e.deptid_chr = '" + m_strEscapeSqlText(p_QueryCondition.AreaID.Trim()) + "'";
                    }
                    // The admission range runs from 00:00:00 on strBeginDate to 23:59:59 on
                    // strEndDate, so a one-day search uses the same yyyy-mm-dd text for both. The
                    // range is written twice, once as timestamp literals and once with to_date,
                    // and a row must satisfy both. strEndDate is used without its own emptiness
                    // check.
                    if (p_QueryCondition.strBeginDate != "")
                    {
                        ls_cond += " and a.inpatient_dat between timestamp'" +
                                   m_strEscapeSqlText(p_QueryCondition.strBeginDate) +
                                   " 00:00:00' and  timestamp'" +
                                   m_strEscapeSqlText(p_QueryCondition.strEndDate) +
                                   " 23:59:59'" +
                                   "and a.inpatient_dat between to_date('" +
                                   m_strEscapeSqlText(p_QueryCondition.strBeginDate) +
                                   " 00:00:00','yyyy-mm-dd hh24:mi:ss') and  to_date('" +
                                   m_strEscapeSqlText(p_QueryCondition.strEndDate) +
                                   " 23:59:59','yyyy-mm-dd hh24:mi:ss')";
                    }

                    // The discharge-date filter uses the leave record (alias c). Because c is
                    // left-joined, registrations without an active leave row have a null date and
                    // drop out once this filter is set.
                    if (!string.IsNullOrEmpty(p_QueryCondition.strStartDate))
                    {
                        ls_cond += " and c.outhjalriria_dat between timestamp '" +
                                   m_strEscapeSqlText(p_QueryCondition.strStartDate) +
                                   " 00:00:00' and  timestamp '" +
                                   m_strEscapeSqlText(p_QueryCondition.strOverDate) +
                                   " 23:59:59'" +
                                   "and c.outhjalriria_dat between to_date('" +
                                   m_strEscapeSqlText(p_QueryCondition.strStartDate) +
                                   " 00:00:00','yyyy-mm-dd hh24:mi:ss') and  to_date('" +
                                   m_strEscapeSqlText(p_QueryCondition.strOverDate) +
                                   " 23:59:59','yyyy-mm-dd hh24:mi:ss')";
                    }

                    // The charge-date filter applies to tch.operdate_dat. Registrations for which
                    // the tch subquery found no qualifying latest charge have a null date and are
                    // excluded whenever this filter is present.
                    if (!string.IsNullOrEmpty(p_QueryCondition.strStarChargeDate))
                    {
                        ls_cond += "and tch.operdate_dat between to_date('" +
                                   m_strEscapeSqlText(p_QueryCondition.strStarChargeDate) +
                                   " 00:00:00','yyyy-mm-dd hh24:mi:ss') and  to_date('" +
                                   m_strEscapeSqlText(p_QueryCondition.strEndChargeDate) +
                                   " 23:59:59','yyyy-mm-dd hh24:mi:ss')";
                    }
                }

                // The condition is inserted last, after the ICD-10 replacement, and every fragment
                // begins with " and", so it appends to the fixed WHERE clause.
                strSQL = strSQL.Replace("[strCondition]", ls_cond);
                // The method's return value becomes the data service's result from here on. If an
                // exception is thrown later in the block, that result is still what gets returned.
                lngRes = objHRPSVC.lngGetDataTableWithoutParameters(strSQL, ref p_dtbResult);
                objHRPSVC.Dispose();
                objHRPSVC = null;
                // Sorting happens in memory on the returned columns. ToTable then copies the rows
                // into a new table in that order, and this new table replaces the reference held
                // in p_dtbResult.
                p_dtbResult.DefaultView.Sort = "deptid_chr,bed_no";
                p_dtbResult = p_dtbResult.DefaultView.ToTable();
                // The two empty string columns are added after the copy, so callers see
                // nursing_class and eat_class in this method's output just as the second query
                // supplies them directly in SQL.
                p_dtbResult.Columns.Add("nursing_class", typeof(string), "");
                p_dtbResult.Columns.Add("eat_class", typeof(string), "");
            }

            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLogText = new clsLogText();
                // The error is logged and swallowed. Because the method returns normally,
                // AutoComplete votes the context complete. The caller gets whatever lngRes held
                // before the failure, and p_dtbResult may still be the empty table or an unsorted
                // result.
                objLogText.LogError(objEx);
            }
            // On success this is the data service's result; after an early privilege failure the
            // method has already returned -1.
            return lngRes;
        }

        /// <summary>
        /// //2018-12-25归药续流化检
        /// </summary>
        [AutoComplete]
        public long GetPatientInfoByCondition_gyxlh(IPrincipal p_objPrincipal, int p_hospFlag, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Follows the same flow as GetPatientInfoByCondition_gy, but joins the write-back
            // table t_opr_bih_replyyb_gy (alias gyxlh) instead of the disease, reply and charge
            // tables. It returns the write-back code as xlh_gy, its message, its operator_dat as
            // recorddat, and the write-back operator's name as replayMan.
            p_dtbResult = new DataTable();
            long lngRes = 0;

            // The privilege is checked under the name GetPatientInfoByCondition_gy, so both
            // patient queries are governed by the same privilege entry.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                           "GetPatientInfoByCondition_gy");
            if (lngRes < 0)
            {
                return -1;
            }

            string strPrepaymone = " 0 ";
            string ls_hz_prepay = " ";
            string ls_icd10 = "''";

            // The prepayment and ICD-10 choices work exactly as in the first method. The two
            // methods must be edited together if either expression changes.
            if (p_hospFlag == 1)
            {
                strPrepaymone = " pre.prepaymoney ";
                ls_hz_prepay = @" left join (select t_pre.registerid_chr, sum(t_pre.prepaymoney) as prepaymoney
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
                ls_icd10 = "d3.icd_10ofmainbmy";
            }

            // nursing_class and eat_class are produced here as empty SQL literals, so no columns
            // are added after the sort. The gyxlh left join returns one row per write-back record,
            // and a registration with none keeps a single row with null write-back fields.
            string strSQL = @"select a.registerid_chr,
                                       a.inpatientid_chr,
                                       a.paytypeid_chr,
                                       a.state_int,
                                       a.pstatus_int,
                                       a.casedoctor_chr,
                                       a.mzdiagnose_vchr as diagnose_vchr,
                                       a.inpatient_dat,
                                       b.lastname_vchr as patientname,
                                       b.sex_chr,
                                       b.birth_dat,
                                       b.homeaddress_vchr,
                                       b.contactpersonfirstname_vchr,
                                       b.homephone_vchr,
                                       b.contactpersonphone_vchr,
                                       b.govcard_chr,
                                       c.outhjalriria_dat,
                                       d.paytypename_vchr,
                                       d.paytypeid_chr,
                                       e.deptid_chr,
                                       e.code_vchr,
                                       e.deptname_vchr as currentdept,
                                       f.code_chr as bedcode,
                                       f.bed_no,
                                       cc.lastname_vchr as outoperator,
                                       h.lastname_vchr as inoperator,
                                       k.lastname_vchr as doctor_name,
                                       z.lastname_vchr as casedoctorname,
                                       l.patientcardid_chr,
                                       '' as nursing_class,
                                       '' as eat_class,
                                       d2.deptname_vchr as indeptname, [strICD10] icd10, {0} as prepaymoney,
                                        gyxlh.opercontent_int as xlh_gy,
                                        gyxlh.backmessage_chr,
                                        gyxlh.operator_dat as recorddat,                  
                                        a.outdiagnose_vchr,
                                        c.outdeptid_chr,
                                        m.deptname_vchr as out_depname,
                                        jp.lastname_vchr as replayMan
                                  from t_opr_bih_register a
                                 inner join t_opr_bih_registerdetail b on a.registerid_chr = b.registerid_chr
                                  left outer join t_opr_bih_leave c on c.status_int = 1
                                                                   and a.registerid_chr = c.registerid_chr
                                  left outer join t_bse_employee cc on c.operatorid_chr = cc.empid_chr
                                 inner join t_opr_bih_transferdetail t on t.type_int = 1
                                                                      and a.registerid_chr = t.registerid_vchr
                                 inner join t_bse_patientcard l on a.patientid_chr = l.patientid_chr
                                                               and l.status_int in (1, 3)
                                 inner join t_bse_patientpaytype d on a.paytypeid_chr = d.paytypeid_chr
                                  left outer join t_bse_deptdesc e on a.deptid_chr = e.deptid_chr
                                  left outer join t_bse_bed f on a.bedid_chr = f.bedid_chr
                                 inner join t_bse_employee h on a.operatorid_chr = h.empid_chr
                                 inner join t_bse_employee k on a.mzdoctor_chr = k.empid_chr
                                 left join t_bse_employee z on z.empid_chr = a.casedoctor_chr
                                 inner join t_bse_deptdesc d2 on t.targetdeptid_vchr = d2.deptid_chr
 left join inhjalririamainrecord d4 on a.registerid_chr = d4.registerid_chr and d4.status =1
    left join inhjalririamainrecord_content d3 on d3.registerid_chr = d4.registerid_chr and d3.status =1 and d3.opendate = d4.opendate
left join t_opr_bih_replyyb_gy gyxlh  on a.registerid_chr = gyxlh.registerid_chr
                                  
                                 left join t_bse_deptdesc m on m.deptid_chr = c.outdeptid_chr

                                 left join t_bse_employee jp on jp.empid_chr = gyxlh.operatorid_chr

        {1}
                                 where a.relateregisterid_chr is null
                                   and a.status_int = 1
                                   [strCondition]";
            // As before, Format fills the prepayment column and join before the user condition is
            // inserted.
            strSQL = string.Format(strSQL, strPrepaymone, ls_hz_prepay);
            strSQL = strSQL.Replace("[strICD10]", ls_icd10);
            clsHRPTableService objHRPSVC;
            string ls_cond;
            try
            {
                DataTable dt1 = new DataTable();
                objHRPSVC = new clsHRPTableService();

                ls_cond = "";
                if (p_QueryCondition != null)
                {
                    // Here the gyxlh alias is part of the FROM clause, so values 2 to 4 filter on
                    // the joined write-back row. Value 1 keeps registrations that have no
                    // write-back record at all.
                    switch (p_QueryCondition.InXLH)
                    {
                        case 1://未回写！
                            ls_cond += " and a.registerid_chr not in (select registerid_chr from t_opr_bih_replyyb_gy  )";
                            break;
                        case 2://医保修正
                            ls_cond += " and gyxlh.opercontent_int = 2";
                            break;
                        case 3:
                            ls_cond += " and gyxlh.opercontent_int = 5";
                            break;
                        case 4:
                            ls_cond += " and gyxlh.opercontent_int = 4";
                            break;
                        default:
                            break;
                    }

                    // The reply filter uses a subquery against t_opr_bih_disease_repaly, because
                    // that table is not joined in this query.
                    switch (p_QueryCondition.InDiseaseSelect)
                    {
                        case 1:
                            ls_cond += "and a.registerid_chr in (select registerid_chr from t_opr_bih_disease_repaly  )";
                            break;
                        case 2:
                            ls_cond += " and a.registerid_chr not in (select registerid_chr from t_opr_bih_disease_repaly  )";
                            break;
                        default:
                            break;
                    }


                    if (p_QueryCondition.m_blnAccidenttypeFilter)
                    {
                        ls_cond += " and a.accidenttype_int=" + p_QueryCondition.intAccidenttype;
                    }
                    if (p_QueryCondition.PatientName != "")
                    {
                        ls_cond += " and b.lastname_vchr like '%" + m_strEscapeSqlText(p_QueryCondition.PatientName.Trim()) + "%'";
                    }
                    if (p_QueryCondition.InhjalririaNo != "")
                    {
                        ls_cond += " and a.inpatientid_chr like '%" + m_strEscapeSqlText(p_QueryCondition.InhjalririaNo.Trim()) + "'";
                    }
                    if (p_QueryCondition.SickCondition != -1)
                    {
                        ls_cond += " and a.state_int = " + p_QueryCondition.SickCondition;
                    }
                    if (p_QueryCondition.MainDoctor != "")
                    {
                        ls_cond += " and a.casedoctor_chr = '" + m_strEscapeSqlText(p_QueryCondition.MainDoctor.Trim()) + "'";
                    }
                    if (p_QueryCondition.strProtectType != "")
                    {
                        ls_cond +=
                            " and a.paytypeid_chr in (" + m_strBuildSqlInList(p_QueryCondition.strProtectType.Trim()) + ")";
                    }
                    if (p_QueryCondition.strCardNo != "")
                    {
                        ls_cond += " and l.patientcardid_chr = '" + m_strEscapeSqlText(p_QueryCondition.strCardNo.Trim()) + "'";
                    }
                    if (p_QueryCondition.InHjalririaContion != -1 &&
                        p_QueryCondition.InHjalririaContion != 5)
                    {
                        ls_cond += " and a.pstatus_int = " + p_QueryCondition.InHjalririaContion;
                    }
                    else if (p_QueryCondition.InHjalririaContion == 5)
                    {
                        ls_cond += " and a.pstatus_int in (0,1,2,4)";
                    }
                    if (p_QueryCondition.AreaID != "" && p_QueryCondition.AreaID != "%")
                    {
                        ls_cond += " and e.deptid_chr = '" + m_strEscapeSqlText(p_QueryCondition.AreaID.Trim()) + "'";
                    }
                    // The admission and discharge ranges follow the first method's rules. This
                    // method has no charge-date filter, so strStarChargeDate is ignored.
                    if (p_QueryCondition.strBeginDate != "")
                    {
                        ls_cond += " and a.inpatient_dat between timestamp'" +
                                   m_strEscapeSqlText(p_QueryCondition.strBeginDate) +
                                   " 00:00:00' and  timestamp'" +
                                   m_strEscapeSqlText(p_QueryCondition.strEndDate) +
                                   " 23:59:59'" +
                                   "and a.inpatient_dat between to_date('" +
                                   m_strEscapeSqlText(p_QueryCondition.strBeginDate) +
                                   " 00:00:00','yyyy-mm-dd hh24:mi:ss') and  to_date('" +
                                   m_strEscapeSqlText(p_QueryCondition.strEndDate) +
                                   " 23:59:59','yyyy-mm-dd hh24:mi:ss')";
                    }

                    if (!string.IsNullOrEmpty(p_QueryCondition.strStartDate))
                    {
                        ls_cond += " and c.outhjalriria_dat between timestamp '" +
                                   m_strEscapeSqlText(p_QueryCondition.strStartDate) +
                                   " 00:00:00' and  timestamp '" +
                                   m_strEscapeSqlText(p_QueryCondition.strOverDate) +
                                   " 23:59:59'" +
                                   "and c.outhjalriria_dat between to_date('" +
                                   m_strEscapeSqlText(p_QueryCondition.strStartDate) +
                                   " 00:00:00','yyyy-mm-dd hh24:mi:ss') and  to_date('" +
                                   m_strEscapeSqlText(p_QueryCondition.strOverDate) +
                                   " 23:59:59','yyyy-mm-dd hh24:mi:ss')";
                    }
                }

                // Only the condition remains to be inserted at this point, and the query then runs
                // with no bound parameters.
                strSQL = strSQL.Replace("[strCondition]", ls_cond);
                lngRes = objHRPSVC.lngGetDataTableWithoutParameters(strSQL, ref p_dtbResult);
                objHRPSVC.Dispose();
                objHRPSVC = null;
                // Sorting by department and bed number, then copying with ToTable, replaces
                // p_dtbResult with a new table in that order.
                p_dtbResult.DefaultView.Sort = "deptid_chr,bed_no";
                p_dtbResult = p_dtbResult.DefaultView.ToTable();
            }

            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            // Returns the query result, or the last value held in lngRes if an exception was
            // logged.
            return lngRes;
        }

        /// <summary>
        /// Reads the value column of the t_bse_sysparm row whose parmcode_chr equals numstr and
        /// returns it, trimmed, through roleId. The privilege is checked under the name
        /// m_lngGetWarpBedByRegID, not under this method's own name.
        /// </summary>
        [AutoComplete]
        public long GetSysparmInfo_gy(IPrincipal p_objPrincipal, string numstr, out string roleId, string p_strHjalririaID)
        {
            // The code is passed as a bound parameter (the ? placeholder), so it is not built into
            // the SQL text.
            string strSql = " select parmvalue_vchr  from t_bse_sysparm t where t.parmcode_chr = ? ";
            roleId = "";
            // roleId is set to the empty string before anything can fail, so every exit path
            // leaves it assigned.
            long lngRes = -1;

            //检查权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                           "m_lngGetWarpBedByRegID");
            if (lngRes < 0)
            {
                return -1;
            }
            DataTable dt = new DataTable();
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                System.Data.IDataParameter[] objIDParam = null;
                // One parameter is created to match the single placeholder, and its value is set
                // before the query runs.
                objHRPSvc.CreateDatabaseParameter(1, ref objIDParam);
                objIDParam[0].Value = numstr;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objIDParam);

                // Only the first column of the first row is read, and only when the service
                // reports a positive result. Otherwise roleId stays empty.
                if (lngRes > 0 && dt != null)
                {
                    roleId = dt.Rows[0][0].ToString().Trim();
                }
                objHRPSvc.Dispose();
            }

            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            // Returns -1 for a failed privilege check; otherwise returns the data service's
            // result.
            return lngRes;
        }

        /// <summary>
        /// 判断用户是否有此角色
        /// </summary>
        [AutoComplete]
        public long GetEmprolemapInfo_gy(IPrincipal p_objPrincipal, string strEmpID, string strRoleId, out bool blnhasid, string p_strHjalririaID)
        {

            // blnhasid starts false, so any early return or exception reports that the role is
            // absent.
            long lngRes = -1;
            blnhasid = false;

            // Unlike the other methods, any non-positive privilege result is returned as it
            // stands, including 0, instead of being mapped to -1.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc",
                            "GetEmprolemapInfo_gy");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // count(1) always returns one row. The employee and role IDs are bound in order to
                // the two ? placeholders.
                string strSQL = " select count(1) from t_sys_emprolemap where empid_chr = ? and roleid_chr = ?";
                IDataParameter[] objIDParam = null;

                clsHRPTableService objext = new clsHRPTableService();
                objext.CreateDatabaseParameter(2, ref objIDParam);
                objIDParam[0].Value = strEmpID;
                objIDParam[1].Value = strRoleId;
                DataTable objdt = new DataTable();

                lngRes = objext.lngGetDataTableWithParameters(strSQL, ref objdt, objIDParam);
                objext.Dispose();
                objext = null;

                if (lngRes > 0)
                {

                    // Any count other than "0" counts as having the role. Duplicate mapping rows,
                    // for example a count of 2, still yield true.
                    if (objdt.Rows[0][0].ToString() != "0")
                    {
                        blnhasid = true;
                    }
                    else
                    {
                        blnhasid = false;
                    }
                }
            }

            catch (Exception objEx)
            {
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                // The exception is logged through LogDetailError and swallowed, so blnhasid keeps
                // its last value and lngRes keeps whatever was assigned before the failure.
                objLog.LogDetailError(objEx, true);
            }

            // A positive value with blnhasid false means the query ran and found no mapping. A
            // non-positive value means the privilege check or the query did not succeed.
            return lngRes;
        }
    }
}
