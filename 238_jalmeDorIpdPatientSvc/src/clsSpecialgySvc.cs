/*
 * Serves pooled COM+ queries over inpatient registrations. One method returns a patient list with
 * payment type, current and admitting department, bed and leave details. Two others return each
 * registration's summed charges for items in t_opr_ybspecialchargeitem whose deacode_chr equals
 * the card's baoxtype_chr. Every public method checks the caller's rights, builds a string of "
 * and ..." fragments from a clsPatientQueryCondition and puts it in place of the [strCondition]
 * marker in a fixed SQL text. It then runs the query through clsHRPTableService and hands back the
 * table as an out parameter with a long status. Errors are logged through clsLogText and not
 * thrown; the two private helpers quote text values so they can be spliced into the SQL.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Ipd.Patient.Svc
{
    /// <summary>
    /// Instances are pooled by COM+ and take part in the caller's transaction when one exists,
    /// without starting their own. The class declares no fields, so a pooled object carries nothing
    /// from one call to the next.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public class clsSpecialgySvc:
     jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        #region "Public & Privated Member"
        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal, e.g. a'b
        /// becomes a''b. Null comes back as null, which string concatenation then treats as empty
        /// text.
        /// </summary>
        private static string m_strEscapeSql(string p_strValue)
        {
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }
        /// <summary>
        /// Turns a comma-separated list into quoted SQL literals for an IN (...) clause. Each item
        /// is trimmed, loses one pair of surrounding quotes (with doubled quotes undone), then is
        /// escaped and quoted again, so both 01,02 and '01','02' give '01','02'. A null list throws
        /// at Split; an empty item, as in a,,b, becomes ''.
        /// </summary>
        private static string m_strSqlInList(string p_strValues)
        {
            string[] arrItems = p_strValues.Split(',');
            for (int i = 0; i < arrItems.Length; i++)
            {
                string strItem = arrItems[i].Trim();
                // The length check keeps a lone ' from counting as both the opening and the
                // closing quote; such an item is escaped and wrapped to ''''.
                if (strItem.Length >= 2 && strItem.StartsWith("'") && strItem.EndsWith("'"))
                {
                    // Undoing the doubled quotes here means the escape below does not double them
                    // a second time for input that arrived already quoted.
                    strItem = strItem.Substring(1, strItem.Length - 2).Replace("''", "'");
                }
                arrItems[i] = "'" + m_strEscapeSql(strItem) + "'";
            }
            return string.Join(",", arrItems);
        }
        /// <summary>
        /// Returns registrations with status_int 1 and no relateregisterid_chr, sorted by
        /// department and bed. The result is the query's status, or -1 when rights are refused.
        /// </summary>
        [AutoComplete]
        public long GetPatientInfoByCondition_gy(IPrincipal p_objPrincipal, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Assigned before the rights check so the caller always receives a table, which is
            // empty when the method returns early.
            p_dtbResult = new DataTable();
            long lngRes = 0;
            // Rights are checked against clsHISBeInHjalririaNoTransation_Svc, not this class. A
            // negative result stops before any query and returns -1.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "GetPatientInfoByCondition_gy");
            if (lngRes < 0)
            {
                return -1;
            }
            // The inner joins to the type 1 transfer detail, patient card (status 1 or 3), payment
            // type and admitting department drop any registration lacking one of them. Leave,
            // employee, current department, bed and discharge department are left joins and come
            // back null when absent. A registration with several matching card or type 1 transfer
            // rows appears once per match.
            string strSQL = @"select a.registerid_chr,
                                       a.inpatientid_chr,
                                       a.pstatus_int,
                                       a.inpatient_dat,
                                       b.lastname_vchr as patientname,
                                       b.sex_chr,
                                       b.birth_dat,
                                       c.outhjalriria_dat,
                                       d.paytypename_vchr,
                                       d.paytypeid_chr,
                                       e.deptid_chr,
                                       e.deptname_vchr as currentdept,
                                       f.bed_no,
                                       d2.deptname_vchr as indeptname,                                       
                                        m.deptname_vchr as out_depname
                                  from t_opr_bih_register a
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
                                 inner join t_bse_deptdesc d2 on t.targetdeptid_vchr = d2.deptid_chr                               
                                 left join t_bse_deptdesc m on m.deptid_chr = c.outdeptid_chr
     
                                 where a.relateregisterid_chr is null
                                   and a.status_int = 1
                                   [strCondition]
                                   ";
            try
            {
                clsHRPTableService objHRPService = new clsHRPTableService();
                // Each fragment starts with " and", so it can follow the fixed a.status_int = 1
                // test. An empty string leaves the base query unchanged.
                string Where = "";
                // The accident type is appended as it is, without quotes.
                if (p_QueryCondition.m_blnAccidenttypeFilter)
                {
                    Where = Where + " and a.accidenttype_int=" + p_QueryCondition.intAccidenttype;
                }
                // The trimmed name gets % on both sides, so ab matches any lastname_vchr
                // containing ab.
                if (p_QueryCondition.PatientName != "")
                {
                    Where = Where + " and b.lastname_vchr like '%" + m_strEscapeSql(p_QueryCondition.PatientName.Trim()) + "%'";
                }
                if (p_QueryCondition.InhjalririaNo != "")
                {
                    // Only a leading % is added, so this matches inpatient numbers that end with
                    // the given text: 123 matches A0123 but not 1234.
                    Where = Where + " and a.inpatientid_chr like '%" + m_strEscapeSql(p_QueryCondition.InhjalririaNo.Trim()) + "'";
                }
                // -1 means any condition; every other value must equal state_int exactly.
                if (p_QueryCondition.SickCondition != -1)
                {
                    Where = Where + " and a.state_int = " + p_QueryCondition.SickCondition;
                }
                if (p_QueryCondition.MainDoctor != "")
                {
                    // The doctor id must match casedoctor_chr exactly after trimming; no wildcard
                    // is added.
                    Where = Where + " and a.casedoctor_chr = '" + m_strEscapeSql(p_QueryCondition.MainDoctor.Trim()) + "'";
                }
                if (p_QueryCondition.strProtectType != "")
                {
                    // strProtectType may list several payment type ids separated by commas, quoted
                    // or not; m_strSqlInList normalises them, e.g. 01,02 becomes in ('01','02').
                    Where = Where + " and a.paytypeid_chr in (" + m_strSqlInList(p_QueryCondition.strProtectType.Trim()) + ")";
                }
                if (p_QueryCondition.strCardNo != "")
                {
                    // The card number is an exact match on the joined patient card, which is
                    // already limited to status 1 or 3.
                    Where = Where + " and l.patientcardid_chr = '" + m_strEscapeSql(p_QueryCondition.strCardNo.Trim()) + "'";
                }
                // -1 skips the status filter, 5 takes the else branch below, and any other value
                // must equal pstatus_int, e.g. 2 gives and a.pstatus_int = 2.
                if (p_QueryCondition.InHjalririaContion != -1 && p_QueryCondition.InHjalririaContion != 5)
                {
                    Where = Where + " and a.pstatus_int = " + p_QueryCondition.InHjalririaContion;
                }
                //如果查全部信息的话，把办理退院和转床中的也查出来
                else if (p_QueryCondition.InHjalririaContion == 5)
                {
                    // Registrations with pstatus_int 3, or with any value outside this list, are
                    // left out.
                    Where = Where + " and a.pstatus_int in (0,1,2,4)";
                }
                // An empty AreaID or the wildcard % means all departments; otherwise the current
                // department (alias e) must match exactly.
                if (p_QueryCondition.AreaID != "" && p_QueryCondition.AreaID != "%")
                {
                    Where = Where + " and e.deptid_chr = '" + m_strEscapeSql(p_QueryCondition.AreaID.Trim()) + "'";
                }
                #region 入院时间开始
                // strBeginDate and strEndDate are day strings in the yyyy-mm-dd form the to_date
                // mask expects. Appending 00:00:00 and 23:59:59 makes the range cover both whole
                // days. The same range is applied twice, once as timestamp literals and once
                // through to_date, and strEndDate must be set whenever strBeginDate is.
                if (p_QueryCondition.strBeginDate != "")
                {
                    Where = Where + " and a.inpatient_dat between timestamp'" + m_strEscapeSql(p_QueryCondition.strBeginDate) + " 00:00:00' and "
                             + " timestamp'" + m_strEscapeSql(p_QueryCondition.strEndDate) + " 23:59:59'"
                              + "and a.inpatient_dat between to_date('" + m_strEscapeSql(p_QueryCondition.strBeginDate) + " 00:00:00','yyyy-mm-dd hh24:mi:ss') and "
                              + " to_date('" + m_strEscapeSql(p_QueryCondition.strEndDate) + " 23:59:59','yyyy-mm-dd hh24:mi:ss')";
                }
                #endregion
                #region 出院时间结束
                // c is left-joined, so filtering on outhjalriria_dat drops every stay without an
                // active leave record. strOverDate must be set whenever strStartDate is.
                if (!string.IsNullOrEmpty(p_QueryCondition.strStartDate))
                {
                    Where = Where + " and c.outhjalriria_dat between timestamp '" + m_strEscapeSql(p_QueryCondition.strStartDate) + " 00:00:00' and "
                             + " timestamp '" + m_strEscapeSql(p_QueryCondition.strOverDate) + " 23:59:59'"
                             + "and c.outhjalriria_dat between to_date('" + m_strEscapeSql(p_QueryCondition.strStartDate) + " 00:00:00','yyyy-mm-dd hh24:mi:ss') and "
                             + " to_date('" + m_strEscapeSql(p_QueryCondition.strOverDate) + " 23:59:59','yyyy-mm-dd hh24:mi:ss')";
                }
                //结帐时间时间

                #endregion
                if (!string.IsNullOrEmpty(p_QueryCondition.strStarChargeDate))
                {
                    Where = Where + "and tch.operdate_dat between to_date('" + m_strEscapeSql(p_QueryCondition.strStarChargeDate) + " 00:00:00','yyyy-mm-dd hh24:mi:ss') and "
                     + " to_date('" + m_strEscapeSql(p_QueryCondition.strEndChargeDate) + " 23:59:59','yyyy-mm-dd hh24:mi:ss')";
                }
                // Replace swaps the one [strCondition] marker in the base SQL for the collected
                // fragments.
                strSQL = strSQL.Replace("[strCondition]", Where);
                // lngRes now holds the data service's status in place of the rights-check value
                // and is what the method returns.
                lngRes = objHRPService.lngGetDataTableWithoutParameters(strSQL, ref p_dtbResult);
                objHRPService.Dispose();
                objHRPService = null;
                //排序：
                p_dtbResult.DefaultView.Sort = "deptid_chr,bed_no";
                // ToTable copies the rows in the view's deptid_chr, bed_no order into a new table,
                // which replaces the unsorted one handed to the caller; both columns are in the
                // select list.
                p_dtbResult = p_dtbResult.DefaultView.ToTable();
            }
            catch (Exception objEx)
            {
                objEx.Message.ToString();
                // This method does not test p_QueryCondition for null, so a null condition ends up
                // here. Any exception is logged and the method returns normally with lngRes, which
                // still holds whichever status was set before the failure.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                return lngRes;
            }
            return lngRes;
        }
        /// <summary>
        /// Sums totalmoney_dec per registration for charges with chargeactive_dat set, pstatus_int
        /// 1 or 2 and status_int 1. Only registrations with status_int 1, pstatus_int other than 3
        /// and no related registration count. One row comes back per registration, holding
        /// registerid_chr and totalmny.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientCharge(IPrincipal p_objPrincipal, jalmeDor.Ipd.ValueObject.clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            p_dtbResult = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetPatientCharge");
            if (lngRes < 0)
            {
                return -1;
            }
            // Although b is a left join, the where test b.deacode_chr = l.baoxtype_chr fails for
            // charges with no row in t_opr_ybspecialchargeitem. So only items listed there under
            // the card's baoxtype_chr are summed.
            string strSQL = @"select aa.registerid_chr,
                                               sum(aa.totalmoney_dec) totalmny
                                          from t_opr_bih_patientcharge aa
                                         inner join t_opr_bih_register a on a.registerid_chr =
                                                                            aa.registerid_chr
                                          left join t_opr_ybspecialchargeitem b on aa.chargeitemid_chr = b.itemid_chr
                                          left outer join t_opr_bih_leave c on c.status_int = 1
                                                                           and a.registerid_chr =
                                                                               c.registerid_chr
                                          inner join t_opr_bih_registerdetail d on a.registerid_chr =
                                                                          d.registerid_chr
                                          left outer join t_bse_deptdesc e on a.deptid_chr = e.deptid_chr
                                         inner join t_bse_patientcard l on a.patientid_chr = l.patientid_chr
                                                                       and l.status_int in (1, 3)
                                        
                                         where aa.chargeactive_dat is not null
                                           and b.deacode_chr = l.baoxtype_chr
                                           and aa.pstatus_int in (1, 2)
                                           and aa.status_int = 1
                                           and a.pstatus_int <> 3
                                           and a.relateregisterid_chr is null
                                           and a.status_int = 1
                                           [strCondition]
                                 group by aa.registerid_chr";
            try
            {
                clsHRPTableService objHRPService = new clsHRPTableService();
                string Where = "";
                // Unlike GetPatientInfoByCondition_gy, a null condition is accepted and means no
                // extra filters, so every qualifying registration is summed. This version has no
                // pstatus or charge-date filter. The name filter uses alias d because
                // registerdetail is joined as d here.
                if (p_QueryCondition != null)
                {
                    if (p_QueryCondition.m_blnAccidenttypeFilter)
                    {
                        Where = Where + " and a.accidenttype_int=" + p_QueryCondition.intAccidenttype;
                    }
                    if (p_QueryCondition.PatientName != "")
                    {
                        Where = Where + " and d.lastname_vchr like '%" + m_strEscapeSql(p_QueryCondition.PatientName.Trim()) + "%'";
                    }
                    if (p_QueryCondition.InhjalririaNo != "")
                    {
                        Where = Where + " and a.inpatientid_chr like '%" + m_strEscapeSql(p_QueryCondition.InhjalririaNo.Trim()) + "'";
                    }
                    if (p_QueryCondition.SickCondition != -1)
                    {
                        Where = Where + " and a.state_int = " + p_QueryCondition.SickCondition;
                    }
                    if (p_QueryCondition.MainDoctor != "")
                    {
                        Where = Where + " and a.casedoctor_chr = '" + m_strEscapeSql(p_QueryCondition.MainDoctor.Trim()) + "'";
                    }
                    if (p_QueryCondition.strProtectType != "")
                    {
                        Where = Where + " and a.paytypeid_chr in (" + m_strSqlInList(p_QueryCondition.strProtectType.Trim()) + ")";
                    }
                    if (p_QueryCondition.strCardNo != "")
                    {
                        Where = Where + " and l.patientcardid_chr = '" + m_strEscapeSql(p_QueryCondition.strCardNo.Trim()) + "'";
                    }

                    if (p_QueryCondition.AreaID != "" && p_QueryCondition.AreaID != "%")
                    {
                        Where = Where + " and e.deptid_chr = '" + m_strEscapeSql(p_QueryCondition.AreaID.Trim()) + "'";
                    }
                    #region 入院时间开始
                    // Same whole-day admission range as in the patient list; strEndDate must
                    // accompany strBeginDate.
                    if (p_QueryCondition.strBeginDate != "")
                    {
                        Where = Where + " and a.inpatient_dat between timestamp'" + m_strEscapeSql(p_QueryCondition.strBeginDate) + " 00:00:00' and "
                                 + " timestamp'" + m_strEscapeSql(p_QueryCondition.strEndDate) + " 23:59:59'"
                                  + "and a.inpatient_dat between to_date('" + m_strEscapeSql(p_QueryCondition.strBeginDate) + " 00:00:00','yyyy-mm-dd hh24:mi:ss') and "
                                  + " to_date('" + m_strEscapeSql(p_QueryCondition.strEndDate) + " 23:59:59','yyyy-mm-dd hh24:mi:ss')";
                    }
                    #endregion
                    #region 出院时间结束
                    // Filtering on the left-joined leave table keeps only registrations that have
                    // an active leave record with a discharge time in range; strOverDate must
                    // accompany strStartDate.
                    if (!string.IsNullOrEmpty(p_QueryCondition.strStartDate))
                    {
                        Where = Where + " and c.outhjalriria_dat between timestamp '" + m_strEscapeSql(p_QueryCondition.strStartDate) + " 00:00:00' and "
                                 + " timestamp '" + m_strEscapeSql(p_QueryCondition.strOverDate) + " 23:59:59'"
                                 + "and c.outhjalriria_dat between to_date('" + m_strEscapeSql(p_QueryCondition.strStartDate) + " 00:00:00','yyyy-mm-dd hh24:mi:ss') and "
                                 + " to_date('" + m_strEscapeSql(p_QueryCondition.strOverDate) + " 23:59:59','yyyy-mm-dd hh24:mi:ss')";
                    }
                    #endregion
                }
                // The marker sits before group by, so these filters act on individual charge rows
                // before they are summed.
                strSQL = strSQL.Replace("[strCondition]", Where);
                lngRes = objHRPService.lngGetDataTableWithoutParameters(strSQL, ref p_dtbResult);
                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                objEx.Message.ToString();
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                return lngRes;
            }
            return lngRes;
        }
        /// <summary>
        /// Same query and filters as m_lngGetPatientCharge, plus aa.examinegy_int = 1, so the
        /// totals count only charges that carry that flag.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientCharge_yspfei(IPrincipal p_objPrincipal, jalmeDor.Ipd.ValueObject.clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            p_dtbResult = new DataTable();
            long lngRes = 0;
            // The rights check passes the same class and method name that m_lngGetPatientCharge
            // uses.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetPatientCharge");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSQL = @"select aa.registerid_chr,
                                               sum(aa.totalmoney_dec) totalmny
                                          from t_opr_bih_patientcharge aa
                                         inner join t_opr_bih_register a on a.registerid_chr =
                                                                            aa.registerid_chr
                                          left join t_opr_ybspecialchargeitem b on aa.chargeitemid_chr = b.itemid_chr
                                          left outer join t_opr_bih_leave c on c.status_int = 1
                                                                           and a.registerid_chr =
                                                                               c.registerid_chr
                                          inner join t_opr_bih_registerdetail d on a.registerid_chr =
                                                                          d.registerid_chr
                                          left outer join t_bse_deptdesc e on a.deptid_chr = e.deptid_chr
                                         inner join t_bse_patientcard l on a.patientid_chr = l.patientid_chr
                                                                       and l.status_int in (1, 3)
                                        
                                         where aa.chargeactive_dat is not null
                                           and aa.examinegy_int = 1
                                           and b.deacode_chr = l.baoxtype_chr
                                           and aa.pstatus_int in (1, 2)
                                           and aa.status_int = 1
                                           and a.pstatus_int <> 3
                                           and a.relateregisterid_chr is null
                                           and a.status_int = 1
                                           [strCondition]
                                 group by aa.registerid_chr";
            try
            {
                clsHRPTableService objHRPService = new clsHRPTableService();
                string Where = "";
                // A null condition again means no extra filters, giving totals for every
                // qualifying registration.
                if (p_QueryCondition != null)
                {
                    if (p_QueryCondition.m_blnAccidenttypeFilter)
                    {
                        Where = Where + " and a.accidenttype_int=" + p_QueryCondition.intAccidenttype;
                    }
                    if (p_QueryCondition.PatientName != "")
                    {
                        Where = Where + " and d.lastname_vchr like '%" + m_strEscapeSql(p_QueryCondition.PatientName.Trim()) + "%'";
                    }
                    if (p_QueryCondition.InhjalririaNo != "")
                    {
                        Where = Where + " and a.inpatientid_chr like '%" + m_strEscapeSql(p_QueryCondition.InhjalririaNo.Trim()) + "'";
                    }
                    if (p_QueryCondition.SickCondition != -1)
                    {
                        Where = Where + " and a.state_int = " + p_QueryCondition.SickCondition;
                    }
                    if (p_QueryCondition.MainDoctor != "")
                    {
                        Where = Where + " and a.casedoctor_chr = '" + m_strEscapeSql(p_QueryCondition.MainDoctor.Trim()) + "'";
                    }
                    if (p_QueryCondition.strProtectType != "")
                    {
                        Where = Where + " and a.paytypeid_chr in (" + m_strSqlInList(p_QueryCondition.strProtectType.Trim()) + ")";
                    }
                    if (p_QueryCondition.strCardNo != "")
                    {
                        Where = Where + " and l.patientcardid_chr = '" + m_strEscapeSql(p_QueryCondition.strCardNo.Trim()) + "'";
                    }

                    if (p_QueryCondition.AreaID != "" && p_QueryCondition.AreaID != "%")
                    {
                        Where = Where + " and e.deptid_chr = '" + m_strEscapeSql(p_QueryCondition.AreaID.Trim()) + "'";
                    }
                    #region 入院时间开始
                    // Admission and discharge ranges are built exactly as in
                    // m_lngGetPatientCharge, with the same need for an end day whenever a start
                    // day is given.
                    if (p_QueryCondition.strBeginDate != "")
                    {
                        Where = Where + " and a.inpatient_dat between timestamp'" + m_strEscapeSql(p_QueryCondition.strBeginDate) + " 00:00:00' and "
                                 + " timestamp'" + m_strEscapeSql(p_QueryCondition.strEndDate) + " 23:59:59'"
                                  + "and a.inpatient_dat between to_date('" + m_strEscapeSql(p_QueryCondition.strBeginDate) + " 00:00:00','yyyy-mm-dd hh24:mi:ss') and "
                                  + " to_date('" + m_strEscapeSql(p_QueryCondition.strEndDate) + " 23:59:59','yyyy-mm-dd hh24:mi:ss')";
                    }
                    #endregion
                    #region 出院时间结束
                    if (!string.IsNullOrEmpty(p_QueryCondition.strStartDate))
                    {
                        Where = Where + " and c.outhjalriria_dat between timestamp '" + m_strEscapeSql(p_QueryCondition.strStartDate) + " 00:00:00' and "
                                 + " timestamp '" + m_strEscapeSql(p_QueryCondition.strOverDate) + " 23:59:59'"
                                 + "and c.outhjalriria_dat between to_date('" + m_strEscapeSql(p_QueryCondition.strStartDate) + " 00:00:00','yyyy-mm-dd hh24:mi:ss') and "
                                 + " to_date('" + m_strEscapeSql(p_QueryCondition.strOverDate) + " 23:59:59','yyyy-mm-dd hh24:mi:ss')";
                    }
                    #endregion
                }
                strSQL = strSQL.Replace("[strCondition]", Where);
                lngRes = objHRPService.lngGetDataTableWithoutParameters(strSQL, ref p_dtbResult);
                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                objEx.Message.ToString();
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                // If the query call itself threw, lngRes still holds the rights-check value, and
                // that is what the caller receives after the error is logged.
                return lngRes;
            }
            return lngRes;
        }

        #endregion
    }
}
