/*
 * Produces read-only lists: newborn home-visit records, children born within the last three years,
 * maternal first-interview records, children missing a given health check, and children due for an
 * age-based check. Each public method checks the caller through the inherited
 * m_lngCheckCallPrivilege and builds one Oracle SQL statement. It runs that statement through a
 * clsHRPTableService it creates and then disposes, and returns a DataTable through an out
 * parameter together with a long status. A privilege result of zero or less is returned at once
 * and no query runs. The methods share no fields, and query exceptions are logged with clsLogText
 * rather than thrown.
 */
using System;
using System.Data;

using jalmeDor;
using System.EnterpriseServices;

namespace jalmeDor
{
    namespace CommunityModule_MCHServer
    {
        /// <summary>
        /// The class runs as a pooled COM+ serviced component that joins a caller's transaction
        /// when one exists. Every public method carries AutoComplete, so the vote is cast when the
        /// method returns normally. Each method catches its own query exceptions, so a failed query
        /// still ends in a normal return.
        /// </summary>
        [Transaction(TransactionOption.Supported), ObjectPooling(Enabled = true)]
        public class clsQueryServ : jalmeDor.Base.MiddleTier.clsMiddleTierBase
        {
            /// <summary>
            /// 获取新生儿随访表
            /// </summary>
            /// <param name="p_objPrincipal"></param>
            /// <param name="p_dtResult"></param>
            /// <returns></returns>
            [AutoComplete()]
            public long m_lngGetNeonateRecord(System.Security.Principal.IPrincipal p_objPrincipal, out DataTable p_dtResult)
            {
                // Joins newborn home-visit rows to inhabitant rows, keeping only pairs where both
                // have status 1. Grouping by every person, address, staff, card and recorder-name
                // column while taking max(recorddate_dat) yields one row per distinct combination.
                // A child visited by two differently named recorders, or holding two matching
                // cards, therefore appears more than once, each row carrying its own latest visit
                // date.
                p_dtResult = null;
                long p_lngRecordCount = 0;
                // The count variable first carries the privilege result. A value of zero or less
                // is returned unchanged and no query runs.
                p_lngRecordCount = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsQueryServ", "m_lngGetNeonateRecord");
                if (p_lngRecordCount <= 0)
                {
                    return p_lngRecordCount;
                }
                try
                {
                    // Patient, card and staff tables are outer-joined, so a visit still appears,
                    // with nulls, when those rows are absent. Patients with status 1 or -1 and
                    // cards with status 1 or 3 are accepted. Oracle treats a null operand of || as
                    // empty, so a missing address part drops out of homeaddress_vchr instead of
                    // nulling the whole address.
                    string strSQL = "select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,p.contactpersonphone_vchr,p.nativeplace_vchr as censusregister,\r\n" +
                                    "      i.membertype_vchr as liveattribute,i.mothername_vchr as contactpersonlastname_vchr,i.inhabitantcode_chr,\r\n" +
                                    "      (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr) as homeaddress_vchr,\r\n" +
                                    "       i.familycode_chr,i.createdate_dat,i.modifydate_dat,e.lastname_vchr as jdr,f.lastname_vchr as xgr,c.patientcardid_chr,n.recorddocname_vchr,max(n.recorddate_dat) as recorddate_dat\r\n" +
                                    "      from t_cs_newbornhomevisitrecord n inner join t_cs_inhabitantrecord_new i on  i.inhabitantcode_chr = n.inhabitantcode_chr and n.status_int = 1 and i.status_int = 1\r\n" +
                                    "      left outer join t_bse_patient p on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1)\r\n" +
                                    "      left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)\r\n" +
                                    "      left outer join t_bse_employee e on i.createdoctorid_chr=e.empid_chr\r\n" +
                                    "      left outer join t_bse_employee f on i.modifyuserid_chr = f.empid_chr\r\n" +
                                    "      group by p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,i.mothername_vchr,p.contactpersonphone_vchr,p.nativeplace_vchr,i.membertype_vchr,i.inhabitantcode_chr,\r\n" +
                                    "                                    (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr)\r\n" +
                                    "                                    ,i.familycode_chr,i.createdate_dat,i.modifydate_dat,e.lastname_vchr,f.lastname_vchr,c.patientcardid_chr,n.recorddocname_vchr";

                  

                    jalmeDor.Base.HRPService.clsHRPTableService objHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                    // From here the returned value is whatever lngGetDataTableWithoutParameters
                    // reports for the query, replacing the privilege result.
                    p_lngRecordCount = objHRPTableService.lngGetDataTableWithoutParameters(strSQL, ref p_dtResult);

                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
                catch (Exception objEx)
                {

                    // If the count is positive when the exception hits, the output table is reset
                    // to null. The method then returns the count as it stood at that moment, which
                    // is the privilege result if the failure came before the query call returned.
                    Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                    objLogText.LogError(objEx);
                    objLogText = null;
                    if (p_lngRecordCount > 0)
                    {
                        p_dtResult = null;
                    }
                }
                return p_lngRecordCount;
            }
            /// <summary>
            /// 获取新生儿档案表
            /// </summary>
            /// <param name="p_objPrincipal"></param>
            /// <param name="p_dtResult"></param>
            /// <returns></returns>
            [AutoComplete()]
            public long m_lngGetAllNeonatus(System.Security.Principal.IPrincipal p_objPrincipal, out DataTable p_dtResult)
            {
                // Lists patients born within the last 36 months who have an active inhabitant
                // record, whether or not any visit is recorded. With no aggregate, the GROUP BY
                // only collapses identical rows.
                p_dtResult = null;
                long p_lngRecordCount = 0;
                // Privilege is checked under the method name m_lngGetNeonateRecord, so access here
                // follows whatever rights are set for that name.
                p_lngRecordCount = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsQueryServ", "m_lngGetNeonateRecord");
                if (p_lngRecordCount <= 0)
                {
                    return p_lngRecordCount;
                }

                try
                {
                    // The patient status test sits in the card join's ON clause, so it only
                    // decides whether a card is attached, not whether the patient row is kept. The
                    // inner join to active inhabitant records is what drops patients without one.
                    // For example, if today is the 15th, children born from the 15th of the same
                    // month three years ago onward qualify.
                    string strSQL = @"select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,p.contactpersonphone_vchr,p.nativeplace_vchr as censusregister,
                                    i.membertype_vchr as liveattribute,i.mothername_vchr as contactpersonlastname_vchr,i.inhabitantcode_chr,
                                    (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr) as homeaddress_vchr,
                                     i.familycode_chr,i.createdate_dat,i.modifydate_dat,e.lastname_vchr as jdr,f.lastname_vchr as xgr,c.patientcardid_chr
                                    from t_bse_patient p left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr  and (p.status_int = 1 or p.status_int = -1) and (c.status_int = 1 or c.status_int = 3)
                                    inner join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr and i.status_int = 1 
                                     left outer join t_bse_employee e on i.createdoctorid_chr=e.empid_chr
                                     left outer join t_bse_employee f on i.modifyuserid_chr = f.empid_chr 
                                    where p.birth_dat >= add_months(sysdate, -36)
                                      group by p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,p.contactpersonphone_vchr,p.nativeplace_vchr,i.membertype_vchr,i.mothername_vchr,i.inhabitantcode_chr,
                                    (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr)
                                    ,i.familycode_chr,i.createdate_dat,i.modifydate_dat,e.lastname_vchr,f.lastname_vchr,c.patientcardid_chr";



                    jalmeDor.Base.HRPService.clsHRPTableService objHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                    p_lngRecordCount = objHRPTableService.lngGetDataTableWithoutParameters(strSQL, ref p_dtResult);

                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
                catch (Exception objEx)
                {

                    Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                    objLogText.LogError(objEx);
                    objLogText = null;
                    if (p_lngRecordCount > 0)
                    {
                        p_dtResult = null;
                    }
                }
                return p_lngRecordCount;
            }
            /// <summary>
            /// 获取产妇随访表的信息
            /// </summary>
            /// <param name="p_objPrincipal"></param>
            /// <param name="p_dtResult"></param>
            /// <returns></returns>
            [AutoComplete()]
            public long m_lngGetMaternalRecord_GB(System.Security.Principal.IPrincipal p_objPrincipal, out DataTable p_dtResult)
            {
                // Follows the newborn query but is driven by t_cs_firstinterviewrecord, linked
                // through inhabitantcode_vchr. The recorder name comes from the interviewing
                // doctor's employee row, and the date is the latest interviewdate_dat per grouped
                // combination. Both are aliased to recorddocname_vchr and recorddate_dat so the
                // columns match m_lngGetNeonateRecord. Unlike that query,
                // contactpersonlastname_vchr is read from the patient row.
                p_dtResult = null;
                long p_lngRecordCount = 0;
                p_lngRecordCount = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsQueryServ", "m_lngGetMaternalRecord_GB");
                if (p_lngRecordCount <= 0)
                {
                    return p_lngRecordCount;
                }

                try
                {
                    string strSQL = "select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,i.inhabitantcode_chr,\r\n" +
                                    "      (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr) as homeaddress_vchr,\r\n" +
                                    "       i.familycode_chr,i.createdate_dat,i.modifydate_dat,e.lastname_vchr as jdr,f.lastname_vchr as xgr,c.patientcardid_chr,h.lastname_vchr as recorddocname_vchr,max(n.interviewdate_dat) as recorddate_dat\r\n" +
                                    "      from t_cs_firstinterviewrecord n inner join t_cs_inhabitantrecord_new i on  i.inhabitantcode_chr = n.inhabitantcode_vchr and n.status_int = 1 and i.status_int = 1\r\n" +
                                    "      left outer join t_bse_patient p on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1)\r\n" +
                                    "      left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)\r\n" +
                                    "      left outer join t_bse_employee e on i.createdoctorid_chr=e.empid_chr\r\n" +
                                    "      left outer join t_bse_employee f on i.modifyuserid_chr = f.empid_chr\r\n" +
                                    "      left outer join t_bse_employee h on n.interviewdoctorid_chr = h.empid_chr\r\n" +
                                    "      group by p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,i.inhabitantcode_chr,\r\n" +
                                    "                                    (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr)\r\n" +
                                    "                                    ,i.familycode_chr,i.createdate_dat,i.modifydate_dat,e.lastname_vchr,f.lastname_vchr,c.patientcardid_chr,h.lastname_vchr";


                    jalmeDor.Base.HRPService.clsHRPTableService objHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                    p_lngRecordCount = objHRPTableService.lngGetDataTableWithoutParameters(strSQL, ref p_dtResult);

                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
                catch (Exception objEx)
                {

                    Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                    objLogText.LogError(objEx);
                    objLogText = null;
                    if (p_lngRecordCount > 0)
                    {
                        p_dtResult = null;
                    }
                }
                return p_lngRecordCount;
            }

            /// <summary>
            /// Lists children born inside a month window who have no active health-check row for
            /// p_strCheckAge. Where a row for p_strLastTimeCheckAge exists, its next check date is
            /// attached. A null or empty p_strCheckAge returns 0 before the privilege check,
            /// leaving p_dtResult null.
            /// </summary>
            [AutoComplete()]
            public long m_lngOrderTestQuery(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCheckAge, int p_intBeginAge, int p_intEndAge, string p_strLastTimeCheckAge, out DataTable p_dtResult)
            {
                p_dtResult = null;
                long lngRes = 0;
                if (string.IsNullOrEmpty(p_strCheckAge))
                {
                    return lngRes;
                }
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsQueryServ", "m_lngOrderTestQuery");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                try
                {
                    // Placeholders are positional '?', so the parameters below must follow their
                    // order in the text: the check age in the NOT EXISTS subquery, the previous
                    // check age in the left join, then the two month offsets. A child with several
                    // active rows for the previous check age appears once per row.
                    string strSQL = " select p.lastname_vchr,p.birth_dat,p.sex_chr,p.contactpersonphone_vchr,i.inhabitantcode_chr,i.mothername_vchr,i.homeaddress_vchr,d.nextcheckedate_dat\r\n" +
                                "                from (select a.inhabitantcode_chr,a.patientid_chr,a.mothername_vchr,(a.addressprovince_vchr||a.addresscity_vchr||a.addresscounty_vchr||a.addressvillage_vchr||a.addresshamlet_vchr||a.addressdoorplate_vchr) as homeaddress_vchr\r\n" +
                                "                   from t_cs_inhabitantrecord_new a where a.status_int = 1 and not exists\r\n" +
                                "                (select 1 from t_cs_childhealthchecked b where b.status_int = 1 and b.inhabitantcode_chr = a.inhabitantcode_chr and b.checkage_vchr = ?)) i\r\n" +
                                "                 inner join t_bse_patient p on i.patientid_chr = p.patientid_chr  \r\n" +
                                "                 left join t_cs_childhealthchecked d on i.inhabitantcode_chr = d.inhabitantcode_chr and d.status_int = 1 and d.checkage_vchr = ?\r\n" +
                                "                 where p.birth_dat >= add_months(sysdate, ?) and p.birth_dat < add_months(sysdate, ?)";

                    jalmeDor.Base.HRPService.clsHRPTableService objHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();

                    IDataParameter[] p_objParameters = null;

                    objHRPTableService.CreateDatabaseParameter(4, ref p_objParameters);
                    p_objParameters[0].Value = p_strCheckAge;
                    p_objParameters[1].Value = p_strLastTimeCheckAge;
                    // The offsets are months added to sysdate, with the begin bound inclusive and
                    // the end bound exclusive, so past birth dates need negative values. For
                    // example, p_intBeginAge = -8 and p_intEndAge = -6 keep children born from
                    // eight months ago up to, but not including, six months ago.
                    p_objParameters[2].Value = p_intBeginAge;
                    p_objParameters[3].Value = p_intEndAge;

                    // The parameterised call sends the caller's strings to the database as values,
                    // not as part of the SQL text.
                    lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref p_dtResult, p_objParameters);

                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                    p_strCheckAge = null;
                    
                }
                catch (Exception objEx)
                {

                    Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                    objLogText.LogError(objEx);
                    objLogText = null;
                    if (lngRes > 0)
                    {
                        p_dtResult = null;
                    }
                }
                return lngRes;

            }

            /// <summary>
            /// 体检提醒--未体检随访表
            /// </summary>
            /// <param name="p_objPrincipal"></param>
            /// <param name="p_dtResult"></param>
            /// <returns></returns>
            [AutoComplete()]
            public long m_lngGetUndetectedDueRecord(System.Security.Principal.IPrincipal p_objPrincipal, out DataTable p_dtResult)
            {
                // Builds a reminder list of children with an active inhabitant record whose age is
                // near one of nine check ages that have no active health-check row with the
                // matching label. The labels run from '满月' paired with one month through '3岁'
                // paired with 36 months.
                p_dtResult = null;
                long lngRes = 0;
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsQueryServ", "m_lngGetUndetectedDueRecord");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                try 
                {
                    // Reads two settings rows for module '0017', ordered so that '1713' comes
                    // before '1714'. The order matters because the rows are read by position
                    // below.
                    string strSQL = @"select s.setid_chr,s.setstatus_int from t_sys_setting s
                                    where s.moduleid_chr='0017' and (s.setid_chr='1713' or s.setid_chr='1714')
                                    order by s.setid_chr asc";

                    jalmeDor.Base.HRPService.clsHRPTableService objHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();

                    DataTable p_dtTime = null;
                    lngRes = objHRPTableService.lngGetDataTableWithoutParameters(strSQL, ref p_dtTime);
                    // A non-positive result from the settings query becomes the method's result,
                    // and the reminder query does not run.
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }
                    int p_intBeforeDue = 0;
                    int p_intAfterDue = 0;
                    // Fewer than two settings rows also ends the method, returning the positive
                    // settings result with p_dtResult still null. Convert.ToInt32 throws on a
                    // DBNull value, which the catch below logs.
                    if (p_dtTime != null && p_dtTime.Rows.Count > 1)
                    {
                        p_intBeforeDue = Convert.ToInt32(p_dtTime.Rows[0]["setstatus_int"]);
                        p_intAfterDue = Convert.ToInt32(p_dtTime.Rows[1]["setstatus_int"]);
                        p_dtTime = null;
                    }
                    else
                    {
                        return lngRes;
                    }

                    // Each of the nine OR branches pairs a NOT EXISTS test on one check-age label
                    // with a window around the date exactly N months ago. The window keeps
                    // birth_dat above trunc(that date minus the first setting) and up to
                    // trunc(that date plus the second setting), and Oracle counts those integers
                    // as days. Because the branches are ORed in one WHERE, a child matching
                    // several of them is returned once.
                    strSQL = @"select p.lastname_vchr,p.birth_dat,p.sex_chr,p.contactpersonphone_vchr,a.inhabitantcode_chr,a.patientid_chr,a.mothername_vchr,
             (a.addressprovince_vchr||a.addresscity_vchr||a.addresscounty_vchr||a.addressvillage_vchr||a.addresshamlet_vchr||a.addressdoorplate_vchr) as homeaddress_vchr
          from t_cs_inhabitantrecord_new a,t_bse_patient p
          where a.status_int = 1 
             and a.patientid_chr = p.patientid_chr
             and
              ((not exists
                (select 1 from t_cs_childhealthchecked b 
                       where b.status_int = 1
                       and b.inhabitantcode_chr = a.inhabitantcode_chr 
                       and b.checkage_vchr = '满月')
             and p.birth_dat > trunc(add_months(sysdate, -1)- ?)
             and p.birth_dat <=  trunc(add_months(sysdate, -1)+ ?))
               or (not exists
                (select 1 from t_cs_childhealthchecked b 
                       where b.status_int = 1
                       and b.inhabitantcode_chr = a.inhabitantcode_chr 
                       and b.checkage_vchr = '3月龄')
             and p.birth_dat > trunc(add_months(sysdate, -3)- ?)
             and p.birth_dat <=  trunc(add_months(sysdate, -3)+ ?)) 
              or (not exists
                (select 1 from t_cs_childhealthchecked b 
                       where b.status_int = 1
                       and b.inhabitantcode_chr = a.inhabitantcode_chr 
                       and b.checkage_vchr = '6月龄')
             and p.birth_dat > trunc(add_months(sysdate, -6)- ?)
             and p.birth_dat <=  trunc(add_months(sysdate, -6)+ ?)) 
               or (not exists
               (select 1 from t_cs_childhealthchecked b 
                       where b.status_int = 1
                       and b.inhabitantcode_chr = a.inhabitantcode_chr 
                       and b.checkage_vchr = '8月龄')
             and p.birth_dat > trunc(add_months(sysdate, -8)- ?)
             and p.birth_dat <=  trunc(add_months(sysdate, -8)+ ?)) 
               or (not exists
               (select 1 from t_cs_childhealthchecked b 
                       where b.status_int = 1
                       and b.inhabitantcode_chr = a.inhabitantcode_chr 
                       and b.checkage_vchr = '12月龄')
             and p.birth_dat > trunc(add_months(sysdate, -12)- ?)
             and p.birth_dat <=  trunc(add_months(sysdate, -12)+ ?)) 
               or (not exists
               (select 1 from t_cs_childhealthchecked b 
                       where b.status_int = 1
                       and b.inhabitantcode_chr = a.inhabitantcode_chr 
                       and b.checkage_vchr = '18月龄')
             and p.birth_dat > trunc(add_months(sysdate, -18)- ?)
             and p.birth_dat <=  trunc(add_months(sysdate, -18)+ ?)) 
               or (not exists
               (select 1 from t_cs_childhealthchecked b 
                       where b.status_int = 1
                       and b.inhabitantcode_chr = a.inhabitantcode_chr 
                       and b.checkage_vchr = '24月龄')
             and p.birth_dat > trunc(add_months(sysdate, -24)- ?)
             and p.birth_dat <=  trunc(add_months(sysdate, -24)+ ?))  
               or (not exists
               (select 1 from t_cs_childhealthchecked b 
                       where b.status_int = 1
                       and b.inhabitantcode_chr = a.inhabitantcode_chr 
                       and b.checkage_vchr = '30月龄')
             and p.birth_dat > trunc(add_months(sysdate, -30)- ?)
             and p.birth_dat <=  trunc(add_months(sysdate, -30)+ ?))   
               or (not exists
               (select 1 from t_cs_childhealthchecked b 
                       where b.status_int = 1
                       and b.inhabitantcode_chr = a.inhabitantcode_chr 
                       and b.checkage_vchr = '3岁')
             and p.birth_dat > trunc(add_months(sysdate, -36)- ?)
             and p.birth_dat <=  trunc(add_months(sysdate, -36)+ ?)))";

                    IDataParameter[] p_objParameters = null;
                    // The eighteen placeholders are filled in pairs that follow the branches in
                    // text order: even indexes take the first setting (days subtracted) and odd
                    // indexes the second (days added). With settings 7 and 14, if one month ago
                    // was the 10th, the one-month branch keeps births after the 3rd and up to the
                    // 24th. That covers children from about a week past one month to two weeks
                    // short of it.
                    objHRPTableService.CreateDatabaseParameter(18, ref p_objParameters);
                    p_objParameters[0].Value = p_intBeforeDue;
                    p_objParameters[1].Value = p_intAfterDue;
                    p_objParameters[2].Value = p_intBeforeDue;
                    p_objParameters[3].Value = p_intAfterDue;
                    p_objParameters[4].Value = p_intBeforeDue;
                    p_objParameters[5].Value = p_intAfterDue;
                    p_objParameters[6].Value = p_intBeforeDue;
                    p_objParameters[7].Value = p_intAfterDue;
                    p_objParameters[8].Value = p_intBeforeDue;
                    p_objParameters[9].Value = p_intAfterDue;
                    p_objParameters[10].Value = p_intBeforeDue;
                    p_objParameters[11].Value = p_intAfterDue;
                    p_objParameters[12].Value = p_intBeforeDue;
                    p_objParameters[13].Value = p_intAfterDue;
                    p_objParameters[14].Value = p_intBeforeDue;
                    p_objParameters[15].Value = p_intAfterDue;
                    p_objParameters[16].Value = p_intBeforeDue;
                    p_objParameters[17].Value = p_intAfterDue;

                    // The reminder query's count replaces the settings result as the value
                    // returned.
                    lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref p_dtResult, p_objParameters);

                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                    strSQL = null;

                }
                catch (Exception objEx)
                {

                    // The returned value is the last one stored, coming from the privilege check,
                    // the settings query or the reminder query depending on where the failure
                    // happened.
                    Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                    objLogText.LogError(objEx);
                    objLogText = null;
                    if (lngRes > 0)
                    {
                        p_dtResult = null;
                    }
                }
                return lngRes;
            }

        }
    }
}
