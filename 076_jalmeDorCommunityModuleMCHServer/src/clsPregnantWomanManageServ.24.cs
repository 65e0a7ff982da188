/*
 * Builds three due-date reminder lists of residents from community health interview records, using
 * the caller's principal only for a privilege check. The three Oracle queries run in a fixed order
 * through one table service, and each one fills one out table. The first list covers
 * first-interview records that have no follow-up yet, together with the latest follow-up of each
 * series. The second list covers follow-ups with a stage value of 5 that have no postpartum
 * record. The third list covers postpartum records whose 42-day follow-up date is blank. A failed
 * step stops the run, and any later tables stay null.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsPregnantWomanManageServ : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// AutoComplete lets COM+ vote to commit when the method returns normally. Because every
        /// exception is caught below, the method always returns normally.
        /// </summary>
        [AutoComplete]
        public long m_lngPreWomFolUpPrompt(IPrincipal p_objPrincipal, out System.Data.DataTable p_2To5PreFolUp, out System.Data.DataTable p_PosFolUp, out System.Data.DataTable p_dtPos42FolUp)
        {
            // Holds the status of the latest step, where a value of zero or less means failure. If
            // an exception is raised, the method returns whatever value this held at that moment.
            long lngRes = 0;
            // The out tables are set to null first so that every early return leaves them
            // assigned. A caller can therefore tell which queries never ran.
            p_2To5PreFolUp = null;
            p_PosFolUp = null;
            p_dtPos42FolUp = null;
            clsHRPTableService objHRPSvc = null;
            try
            {
                // The privilege check uses this class and method name. A result of zero or less is
                // passed straight back, and all three tables stay null.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngPreWomFolUpPrompt");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                string strSQL = "";
                // The UNION ALL joins two sources that share one column layout. The first part
                // takes each active first-interview record with no active follow-up for the same
                // inhabitant and yc_int. The second part keeps only the latest follow-up of each
                // inhabitant and yc_int. Example: follow-ups dated Mar 1 and Apr 1 exist; Mar 1
                // drops out because Apr 1 is later. Two follow-ups with the same date both
                // survive. Rows are kept only when xcsfrq_dat is on or before sysdate. The
                // patient, card, community and employee joins are outer joins, so their columns
                // can be null.
                strSQL = "select  p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,p.homephone_vchr as selfphone_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,i.inhabitantcode_chr,\r\n                      (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr,\r\n                      i.homephone_vchr,f.interviewdate_dat as recorddate_dat,f.xcsfrq_dat as nextrecordate_dat,t.communityname_vchr,c.patientcardid_chr,e.lastname_vchr as recorddocname_vchr \r\n                      from t_cs_firstinterviewrecord f\r\n                     inner join t_cs_inhabitantrecord_new i on i.inhabitantcode_chr = f.inhabitantcode_vchr\r\n                                 and i.status_int = 1 and f.status_int = 1\r\n                      left outer join t_bse_patient p on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1) \r\n                      left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)\r\n                      left outer join t_cs_community t on i.communitycode_chr = t.communitycode_chr and t.status_int = 1\r\n                      left outer join t_bse_employee e on f.interviewdoctorid_chr = e.empid_chr\r\n                    where not exists\r\n                    (\r\n                      select 1 from t_cs_againinterviewrecord a\r\n                      where a.status_int = 1 and f.inhabitantcode_vchr = a.inhabitantcode_vchr\r\n                      and f.yc_int = a.yc_int\r\n                    )\r\n                    and f.xcsfrq_dat <= sysdate\r\n                    union all\r\n                    select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,p.homephone_vchr as selfphone_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,i.inhabitantcode_chr,\r\n                                      (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr,\r\n                                      i.homephone_vchr,g.interviewdate_dat as recorddate_dat,g.xcsfrq_dat as nextrecordate_dat,t.communityname_vchr,c.patientcardid_chr,e.lastname_vchr as recorddocname_vchr  \r\n                     from t_cs_againinterviewrecord g\r\n                     inner join t_cs_inhabitantrecord_new i on i.inhabitantcode_chr = g.inhabitantcode_vchr\r\n                                 and i.status_int = 1 and g.status_int = 1 \r\n                      left outer join t_bse_patient p on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1) \r\n                      left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)\r\n                      left outer join t_cs_community t on i.communitycode_chr = t.communitycode_chr and t.status_int = 1\r\n                      left outer join t_bse_employee e on g.interviewdoctorid_chr = e.empid_chr\r\n                    where not exists\r\n                    (\r\n                       select 1 from t_cs_againinterviewrecord h\r\n                       where h.status_int = 1 and g.inhabitantcode_vchr = h.inhabitantcode_vchr\r\n                       and g.yc_int = h.yc_int\r\n                       and h.interviewdate_dat > g.interviewdate_dat\r\n                    )\r\n                    and g.followuptime_int <> 5\r\n                    and g.xcsfrq_dat  <= sysdate";

                // A single service instance is reused for all three queries.
                objHRPSvc = new clsHRPTableService();

                // On failure the method returns at once. In that case p_PosFolUp and
                // p_dtPos42FolUp stay null.
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, ref p_2To5PreFolUp);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Takes active follow-ups whose followuptime_int is exactly 5 and whose xcsfrq_dat
                // has passed. A row counts only when no active postpartum record exists for the
                // same inhabitant and yc_int. This list does not pick the latest record per
                // series, so each qualifying row appears.
                strSQL = "select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,p.homephone_vchr as selfphone_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,i.inhabitantcode_chr,\r\n                      (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr,\r\n                      i.homephone_vchr,a.interviewdate_dat as recorddate_dat,a.xcsfrq_dat as nextrecordate_dat,t.communityname_vchr,c.patientcardid_chr,e.lastname_vchr as recorddocname_vchr \r\n                         from t_cs_againinterviewrecord a \r\n                        inner join t_cs_inhabitantrecord_new i on i.inhabitantcode_chr = a.inhabitantcode_vchr\r\n                                   and i.status_int = 1 and a.status_int = 1\r\n                        left outer join t_bse_patient p on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1) \r\n                        left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)\r\n                        left outer join t_cs_community t on i.communitycode_chr = t.communitycode_chr and t.status_int = 1\r\n                        left outer join t_bse_employee e on a.interviewdoctorid_chr = e.empid_chr\r\n                        where not exists\r\n                        (\r\n                          select 1 from t_cs_postpartuminterviewgb b \r\n                          where b.status_int = 1 and a.inhabitantcode_vchr = b.inhabitantcode_vchr\r\n                                and a.yc_int = b.yc_int\r\n                        ) \r\n                        and a.followuptime_int = 5 and a.xcsfrq_dat <= sysdate";

                // A failure here leaves p_dtPos42FolUp null, but p_2To5PreFolUp keeps its rows.
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, ref p_PosFolUp);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Selects postpartum records whose nextinterviewdate_dat has passed. The 42-day
                // follow-up date must be null or equal to 0001-01-01, and both values count as not
                // yet done. Unlike the other lists, the record's status filter sits inside the
                // join condition, and there is no series-level exclusion.
                strSQL = "select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,p.homephone_vchr as selfphone_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,i.inhabitantcode_chr,\r\n                      (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr,\r\n                      i.homephone_vchr,d.interviewdate_dat as recorddate_dat,d.nextinterviewdate_dat as nextrecordate_dat,t.communityname_vchr,c.patientcardid_chr,e.lastname_vchr as recorddocname_vchr\r\n                from t_cs_postpartuminterviewgb d\r\n                inner join t_cs_inhabitantrecord_new i on i.inhabitantcode_chr = d.inhabitantcode_vchr and d.status_int = 1 and i.status_int = 1\r\n                left outer join t_bse_patient p on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1) \r\n                left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)\r\n                left outer join t_cs_community t on i.communitycode_chr = t.communitycode_chr and t.status_int = 1\r\n                left outer join t_bse_employee e on d.interviewerid_chr = e.empid_chr \r\n                where  d.nextinterviewdate_dat <= sysdate \r\n                and (d.pp42dayfollowupdate_dat is  null or d.pp42dayfollowupdate_dat = to_date('0001-01-01','yyyy-MM-dd'))";

                // This result is not checked here. It becomes the method's return value.
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, ref p_dtPos42FolUp);
                
                // The service is disposed only when all steps run in full.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown. The caller gets the last lngRes, which
                // can be positive from an earlier step, while some tables are already filled and
                // others are still null.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                // This only clears the method's own copy of the parameter. The caller's reference
                // is unaffected.
                p_objPrincipal = null;
            }

            return lngRes;
        }

    }
}
