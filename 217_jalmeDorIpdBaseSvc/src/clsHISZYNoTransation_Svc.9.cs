/*
 * Looks up inpatient fee data for a registration, and for baby registrations linked to it, and
 * returns the results as DataTables built from positional-parameter SQL run through
 * clsHRPTableService. Each public method first passes the caller's principal to
 * m_lngCheckCallPrivilege and returns -1 if that check fails. Otherwise it normally returns
 * lngRes, the code from the last query it ran, and it logs exceptions through clsLogText instead
 * of rethrowing them. Where the number of values varies, a bracketed marker in the SQL text is
 * replaced with one "?" per value, and m_objBuildParameters then binds the values in the same
 * order. The category summary prefers settled charge entries reached through the newest charge
 * record, falls back to live patient charges, and appends the babies' rows after a labelled
 * separator row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Base.Svc
{
    public partial class clsHISZYNoTransation_Svc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {

        #region XG
        /// <summary>
        /// Sums fees by department and charge category for RegID, then for each baby whose
        /// registration points back to it. DeptClass picks the department column: 1 groups by
        /// clacarea_chr, 2 by createarea_chr and 3 by curareaid_chr. With Status 1 the method reads
        /// settled entries first, and with Status 0 it goes straight to live patient charges. dt
        /// gets the columns deptid, deptname_vchr, calccateid_chr, typename_vchr and catsum, with
        /// the mother's rows first, then a label row, then the baby rows.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetFeeCatByDeptClassForMortherBaby(IPrincipal p_objPrincipal, string RegID, int DeptClass, int Status, out DataTable dt, string p_strHjalririaID)
        {
            long lngRes = 0;
            // strChargeNo holds the mother's latest charge number, and strSQLGetChargeNO is reused
            // later for the baby lookups.
            string strSQLGetChargeNO = "";
            string strChargeNo = "";
            string strSQLByDeptClass = "";

            // dt is created before the privilege check, so the out parameter holds an empty table
            // even when the method returns -1.
            dt = new DataTable();
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetFeeCatByDeptClassForMortherBaby");
            if (lngRes < 0)
            {
                return -1;
            }

            // Any exception inside this block is logged and swallowed, so the caller sees lngRes
            // as it stood when the failure happened.
            try
            {
                // One service object runs every query in this method and is disposed at the end of
                // the try block.
                clsHRPTableService objSQLService = new clsHRPTableService();
                IDataParameter[] p_objSqlParameters = null;
                //1通过日结查找。
                if (Status == 1)//如果已经汇总，则调用日结表中的数据
                {
                    strSQLGetChargeNO = @"select a.chargeno_chr
                                  from t_opr_bih_charge a
                                 where a.class_int = 3
                                   and a.registerid_chr = ? and a.hjalririaid_chr=? 
                                order by a.operdate_dat desc";
                    // Two positional values: the register ID, then the hjalriria ID.
                    objSQLService.CreateDatabaseParameter(2, out p_objSqlParameters);
                    p_objSqlParameters[0].Value = RegID;
                    p_objSqlParameters[1].Value = p_strHjalririaID;
                    DataTable dtTemp = new DataTable();
                    // The code returned by this lookup is not tested; only the row count decides
                    // whether settled data is used.
                    lngRes = objSQLService.lngGetDataTableWithParameters(strSQLGetChargeNO, out dtTemp, p_objSqlParameters);
                    // If there is no charge record, or the newest charge number is blank, Status
                    // becomes 0 and the live query block below runs instead.
                    if (dtTemp.Rows.Count > 0)
                    {
                        strChargeNo = dtTemp.Rows[0][0].ToString();
                        if (strChargeNo.Trim() == "")
                        {
                            Status = 0;
                        }
                        else
                        {
                            // The three DeptClass branches differ only in which department column
                            // of t_opr_bih_chargeitementry is grouped and joined. Any other
                            // DeptClass runs no settled query here, and dt stays the empty table
                            // from above.
                            if (DeptClass == 1)//执行科室
                            {
                                // The (+) marks outer joins to the category subquery b and the
                                // department table c, so entries with an unknown category or
                                // department are still summed, with a null name. The hjalriria
                                // filters on b and c carry (+) as well, so they narrow the join
                                // instead of dropping those entries.
                                strSQLByDeptClass = @"select  a.clacarea_chr as deptid, c.deptname_vchr, a.calccateid_chr, b.typename_vchr,
                                                sum(a.totalmoney_dec) as catsum
                                          from  t_opr_bih_chargeitementry a, 
                                                (select typeid_chr, typename_vchr from t_bse_chargeitemextype where flag_int = 3 and hjalririaid_chr(+)=? ) b,
                                                t_bse_deptdesc c
                                          where a.calccateid_chr = b.typeid_chr(+)
                                            and a.clacarea_chr = c.deptid_chr(+)
                                            and a.chargeno_chr = ?                  
                                            and a.registerid_chr = ? and a.hjalririaid_chr=? and c.hjalririaid_chr(+)=? 
                                       group by a.clacarea_chr, c.deptname_vchr, a.calccateid_chr, b.typename_vchr
                                       order by a.clacarea_chr, a.calccateid_chr";
                                // Five positional values in placeholder order: hjalriria ID for
                                // subquery b, charge number, register ID, hjalriria ID for a,
                                // hjalriria ID for c.
                                objSQLService.CreateDatabaseParameter(5, out p_objSqlParameters);
                                p_objSqlParameters[0].Value = p_strHjalririaID;
                                p_objSqlParameters[1].Value = strChargeNo;
                                p_objSqlParameters[2].Value = RegID;
                                p_objSqlParameters[3].Value = p_strHjalririaID;
                                p_objSqlParameters[4].Value = p_strHjalririaID;
                                // Settled totals are summed without rounding, while the live
                                // queries below round each entry to two places first. Two entries
                                // of 1.004 give 2.008 here but 2.00 from the live path.
                                lngRes = objSQLService.lngGetDataTableWithParameters(strSQLByDeptClass, out dt, p_objSqlParameters);
                            }
                            else if (DeptClass == 2)//开单科室
                            {
                                // Same query as the DeptClass 1 branch, grouped and joined on
                                // createarea_chr instead.
                                strSQLByDeptClass = @"select   a.createarea_chr as deptid, c.deptname_vchr, a.calccateid_chr, b.typename_vchr,
                                                 sum(a.totalmoney_dec) as catsum
                                            from t_opr_bih_chargeitementry a, 
                                                 (select typeid_chr, typename_vchr from t_bse_chargeitemextype where flag_int = 3 and hjalririaid_chr(+)=?) b,
                                                 t_bse_deptdesc c
                                           where a.calccateid_chr = b.typeid_chr(+)
                                             and a.createarea_chr = c.deptid_chr(+)
                                             and a.chargeno_chr = ?
                                             and a.registerid_chr = ? and a.hjalririaid_chr=? and c.hjalririaid_chr(+)=?
                                        group by a.createarea_chr, c.deptname_vchr, a.calccateid_chr, b.typename_vchr
                                        order by a.createarea_chr, a.calccateid_chr";
                                // Same five values in the same order as the DeptClass 1 branch.
                                objSQLService.CreateDatabaseParameter(5, out p_objSqlParameters);
                                p_objSqlParameters[0].Value = p_strHjalririaID;
                                p_objSqlParameters[1].Value = strChargeNo;
                                p_objSqlParameters[2].Value = RegID;
                                p_objSqlParameters[3].Value = p_strHjalririaID;
                                p_objSqlParameters[4].Value = p_strHjalririaID;
                                lngRes = objSQLService.lngGetDataTableWithParameters(strSQLByDeptClass, out dt, p_objSqlParameters);
                            }
                            else if (DeptClass == 3)//记账科室
                            {
                                // Same settled query again, keyed on curareaid_chr.
                                strSQLByDeptClass = @"select   a.curareaid_chr as deptid, c.deptname_vchr, a.calccateid_chr, b.typename_vchr,
                                                 sum(a.totalmoney_dec) as catsum
                                            from t_opr_bih_chargeitementry a, 
                                                 (select typeid_chr, typename_vchr from t_bse_chargeitemextype where flag_int = 3 and hjalririaid_chr(+)=?) b,
                                                 t_bse_deptdesc c
                                           where a.calccateid_chr = b.typeid_chr(+)
                                             and a.curareaid_chr = c.deptid_chr(+)
                                             and a.chargeno_chr = ?                           
                                             and a.registerid_chr = ? and a.hjalririaid_chr=? and c.hjalririaid_chr(+)=?
                                        group by a.curareaid_chr, c.deptname_vchr, a.calccateid_chr, b.typename_vchr
                                        order by a.curareaid_chr, a.calccateid_chr";
                                // Same five values, same order.
                                objSQLService.CreateDatabaseParameter(5, out p_objSqlParameters);
                                p_objSqlParameters[0].Value = p_strHjalririaID;
                                p_objSqlParameters[1].Value = strChargeNo;
                                p_objSqlParameters[2].Value = RegID;
                                p_objSqlParameters[3].Value = p_strHjalririaID;
                                p_objSqlParameters[4].Value = p_strHjalririaID;
                                lngRes = objSQLService.lngGetDataTableWithParameters(strSQLByDeptClass, out dt, p_objSqlParameters);
                            }
                        }
                    }
                    else
                    {
                        Status = 0;
                    }
                }
                //2通过实时查找。
                if (Status == 0)
                {
                    // This block runs when Status was 0 on entry or was reset above. Live rows
                    // come from t_opr_bih_patientcharge, limited to status_int 1, pstatus_int 1
                    // and a non-null chargeactive_dat, and each amount is rounded to two places
                    // before summing.
                    if (DeptClass == 1)//执行科室
                    {
                        strSQLByDeptClass = @"select   a.clacarea_chr as deptid, c.deptname_vchr, a.calccateid_chr, b.typename_vchr,
                                         sum (round (a.totalmoney_dec, 2)) as catsum
                                    from t_opr_bih_patientcharge a, 
                                         (select typeid_chr, typename_vchr from t_bse_chargeitemextype where flag_int = 3 and hjalririaid_chr(+)=?) b,
                                         t_bse_deptdesc c
                                   where a.calccateid_chr = b.typeid_chr(+)
                                     and a.clacarea_chr = c.deptid_chr(+)
                                     and a.status_int = 1
                                     and a.pstatus_int = 1
                                     and a.chargeactive_dat is not null                            
                                     and a.registerid_chr = ? and a.hjalririaid_chr=? and c.hjalririaid_chr(+)=?
                                group by a.clacarea_chr, c.deptname_vchr, a.calccateid_chr, b.typename_vchr
                                order by a.clacarea_chr, a.calccateid_chr";
                    }
                    else if (DeptClass == 2)//开单科室
                    {
                        // Live query keyed on createarea_chr.
                        strSQLByDeptClass = @"select   a.createarea_chr as deptid, c.deptname_vchr, a.calccateid_chr, b.typename_vchr,
                                         sum (round (a.totalmoney_dec, 2)) as catsum
                                    from t_opr_bih_patientcharge a, 
                                         (select typeid_chr, typename_vchr from t_bse_chargeitemextype where flag_int = 3 and hjalririaid_chr(+)=?) b,
                                         t_bse_deptdesc c
                                   where a.calccateid_chr = b.typeid_chr(+)
                                     and a.createarea_chr = c.deptid_chr(+)
                                     and a.status_int = 1
                                     and a.pstatus_int = 1
                                     and a.chargeactive_dat is not null
                                     and a.registerid_chr = ? and a.hjalririaid_chr=? and c.hjalririaid_chr(+)=?
                                group by a.createarea_chr, c.deptname_vchr, a.calccateid_chr, b.typename_vchr
                                order by a.createarea_chr, a.calccateid_chr";
                    }
                    else if (DeptClass == 3)//记账科室
                    {
                        // Live query keyed on curareaid_chr. It has the same four placeholders as
                        // the other two branches, which the shared binding below relies on.
                        strSQLByDeptClass = @"select a.curareaid_chr as deptid,
                                       c.deptname_vchr,
                                       a.calccateid_chr,
                                       b.typename_vchr,
                                       sum(round(a.totalmoney_dec, 2)) as catsum
                                  from t_opr_bih_patientcharge a,
                                       (select typeid_chr, typename_vchr
                                          from t_bse_chargeitemextype
                                         where flag_int = 3 and hjalririaid_chr(+)=? ) b,
                                       t_bse_deptdesc c
                                 where a.calccateid_chr = b.typeid_chr(+)
                                   and a.curareaid_chr = c.deptid_chr(+)
                                   and a.status_int = 1
                                   and a.pstatus_int = 1
                                   and a.chargeactive_dat is not null
                                   and a.registerid_chr = ? and a.hjalririaid_chr=? and c.hjalririaid_chr(+)=?
                                 group by a.curareaid_chr,
                                          c.deptname_vchr,
                                          a.calccateid_chr,
                                          b.typename_vchr
                                 order by a.curareaid_chr, a.calccateid_chr";
                    }
                    // Four positional values for whichever live query was chosen: hjalriria ID for
                    // b, register ID, then hjalriria IDs for a and c.
                    objSQLService.CreateDatabaseParameter(4, out p_objSqlParameters);
                    p_objSqlParameters[0].Value = p_strHjalririaID;
                    p_objSqlParameters[1].Value = RegID;
                    p_objSqlParameters[2].Value = p_strHjalririaID;
                    p_objSqlParameters[3].Value = p_strHjalririaID;
                    // When Status is 0 or 1, only one of the two mother queries fills dt: a charge
                    // number that is found leaves Status at 1, so this block is skipped.
                    lngRes = objSQLService.lngGetDataTableWithParameters(strSQLByDeptClass, out dt, p_objSqlParameters);
                }
                //通过母亲RegID查询婴儿
                strSQLGetChargeNO = @"select t.registerid_chr
  from t_opr_bih_register t
 where t.pstatus_int in (2,3) 
 and t.relateregisterid_chr = ? and t.hjalririaid_chr=?";
                // Baby registrations are t_opr_bih_register rows whose relateregisterid_chr is the
                // mother's RegID and whose pstatus_int is 2 or 3.
                objSQLService.CreateDatabaseParameter(2, out p_objSqlParameters);
                p_objSqlParameters[0].Value = RegID;
                p_objSqlParameters[1].Value = p_strHjalririaID;
                DataTable dtmp = new DataTable();
                // lngRes now holds this lookup's code. The baby section runs only when that code
                // is positive and at least one baby was found; otherwise the method returns this
                // code, and dt holds the mother's rows alone.
                lngRes = objSQLService.lngGetDataTableWithParameters(strSQLGetChargeNO, out dtmp, p_objSqlParameters);
                int loop = dtmp.Rows.Count;
                // bregid keeps the baby IDs in row order for the per-baby settlement lookups
                // below.
                string[] bregid = new string[loop];
                if (lngRes > 0 && loop > 0)
                {
                    string babyregid = null;
                    string nochargebaby = null;
                    string bcharge = null;
                    // lstBabyRegID and lstChargeNo are filled in step for babies with a settlement
                    // record; lstNoChargeBaby holds the IDs still read from live charges.
                    List<object> lstBabyRegID = new List<object>();
                    List<object> lstChargeNo = new List<object>();
                    List<object> lstNoChargeBaby = new List<object>();
                    // This loop starts by treating every baby as unsettled: nochargebaby gets one
                    // "?" per baby, and lstNoChargeBaby gets each ID in the same order. Two babies
                    // give "?,?" once the trailing comma is cut. These values are used unchanged
                    // when Status is already 0.
                    for (int i = 0; i < loop; i++)
                    {
                        bregid[i] = dtmp.Rows[i]["registerid_chr"].ToString();
                        nochargebaby += "?,";
                        lstNoChargeBaby.Add(bregid[i]);
                    }
                    nochargebaby = nochargebaby.Remove(nochargebaby.Length - 1);
                    //查找婴儿的收费
                    DataTable dtBabyCharg = new DataTable(); //婴儿费用
                    // Status here is whatever the mother's step left. If the mother had no settled
                    // charge number, the babies also skip the settlement lookups and use live
                    // charges only.
                    if (Status == 1)//已汇总
                    {
                        //收费日结
                        DataTable dtFinalCharge = new DataTable();
                        // Both unsettled lists are rebuilt so that, on this path, they hold only
                        // babies without a settlement record.
                        nochargebaby = null;
                        lstNoChargeBaby.Clear();
                        for (int i = 0; i < bregid.Length; i++)
                        {
                            // Same newest-first charge lookup as for the mother, run once per
                            // baby; row 0 is that baby's latest charge number.
                            strSQLGetChargeNO = @"select a.chargeno_chr
                                  from t_opr_bih_charge a
                                 where a.class_int = 3
                                   and a.registerid_chr =? and a.hjalririaid_chr=? 
                                order by a.operdate_dat desc";
                            objSQLService.CreateDatabaseParameter(2, out p_objSqlParameters);
                            p_objSqlParameters[0].Value = bregid[i];
                            p_objSqlParameters[1].Value = p_strHjalririaID;
                            lngRes = objSQLService.lngGetDataTableWithParameters(strSQLGetChargeNO, out dtFinalCharge, p_objSqlParameters);
                            // A baby with a charge record adds one placeholder each to babyregid
                            // and bcharge and one value each to the matching lists, so
                            // placeholders and values stay in step. Any other baby goes to the
                            // unsettled lists.
                            if (lngRes > 0 && dtFinalCharge.Rows.Count > 0)
                            {
                                babyregid += "?,";
                                lstBabyRegID.Add(bregid[i]);
                                bcharge += "?,";
                                lstChargeNo.Add(dtFinalCharge.Rows[0][0].ToString());
                            }
                            else
                            {
                                nochargebaby += "?,";//没结转的婴儿
                                lstNoChargeBaby.Add(bregid[i]);
                            }
                        }
                        // babyregid and bcharge grow together, so checking one of them is enough
                        // before cutting the trailing comma from both.
                        if (babyregid != null)
                        {
                            babyregid = babyregid.Remove(babyregid.Length - 1);
                            bcharge = bcharge.Remove(bcharge.Length - 1);
                        }
                        if (nochargebaby != null)
                        {
                            nochargebaby = nochargebaby.Remove(nochargebaby.Length - 1);
                        }
                        // bcharge stays null when no baby had a settlement record. The else branch
                        // then sets Status to 0, and the live block reads every baby, because all
                        // of them went to the unsettled lists.
                        if (!string.IsNullOrEmpty(bcharge))
                        {
                            if (bcharge.Trim() == "")
                            {
                                Status = 0;
                            }
                            else
                            {
                                // These queries mirror the mother's settled queries but test IN
                                // lists of charge numbers and baby register IDs. The bracketed
                                // markers are swapped for placeholder text once the value list is
                                // built.
                                if (DeptClass == 1)//执行科室
                                {
                                    strSQLByDeptClass = @"select  a.clacarea_chr as deptid, c.deptname_vchr, a.calccateid_chr, b.typename_vchr,
                                                sum(a.totalmoney_dec) as catsum
                                          from  t_opr_bih_chargeitementry a, 
                                                (select typeid_chr, typename_vchr from t_bse_chargeitemextype where flag_int = 3 and hjalririaid_chr(+)=? ) b,
                                                t_bse_deptdesc c
                                          where a.calccateid_chr = b.typeid_chr(+)
                                            and a.clacarea_chr = c.deptid_chr(+)
                                            and a.chargeno_chr in ([strChargeNo])                 
                                            and a.registerid_chr in ([babyRegisterId])
  and a.hjalririaid_chr=? and c.hjalririaid_chr(+)=?
                                       group by a.clacarea_chr, c.deptname_vchr, a.calccateid_chr, b.typename_vchr
                                       order by a.clacarea_chr, a.calccateid_chr";
                                }
                                else if (DeptClass == 2)//开单科室
                                {
                                    // Settled baby query keyed on createarea_chr.
                                    strSQLByDeptClass = @"select   a.createarea_chr as deptid, c.deptname_vchr, a.calccateid_chr, b.typename_vchr,
                                                 sum(a.totalmoney_dec) as catsum
                                            from t_opr_bih_chargeitementry a, 
                                                 (select typeid_chr, typename_vchr from t_bse_chargeitemextype where flag_int = 3 and hjalririaid_chr(+)=? ) b,
                                                 t_bse_deptdesc c
                                           where a.calccateid_chr = b.typeid_chr(+)
                                             and a.createarea_chr = c.deptid_chr(+)
                                             and a.chargeno_chr in ([strChargeNo])
                                             and a.registerid_chr in ([babyRegisterId]) 
  and a.hjalririaid_chr=? and c.hjalririaid_chr(+)=?
                                        group by a.createarea_chr, c.deptname_vchr, a.calccateid_chr, b.typename_vchr
                                        order by a.createarea_chr, a.calccateid_chr";
                                }
                                else if (DeptClass == 3)//记账科室
                                {
                                    // Settled baby query keyed on curareaid_chr.
                                    strSQLByDeptClass = @"select   a.curareaid_chr as deptid, c.deptname_vchr, a.calccateid_chr, b.typename_vchr,
                                                 sum(a.totalmoney_dec) as catsum
                                            from t_opr_bih_chargeitementry a, 
                                                 (select typeid_chr, typename_vchr from t_bse_chargeitemextype where flag_int = 3 and hjalririaid_chr(+)=? ) b,
                                                 t_bse_deptdesc c
                                           where a.calccateid_chr = b.typeid_chr(+)
                                             and a.curareaid_chr = c.deptid_chr(+)
                                             and a.chargeno_chr in ([strChargeNo])                           
                                             and a.registerid_chr in ([babyRegisterId])
    and a.hjalririaid_chr=? and c.hjalririaid_chr(+)=?
                                        group by a.curareaid_chr, c.deptname_vchr, a.calccateid_chr, b.typename_vchr
                                        order by a.curareaid_chr, a.calccateid_chr";
                                }
                                // Values bind to "?" by position only, so this list must follow
                                // the placeholder order in the text: the hjalriria ID inside
                                // subquery b, then every charge number, then every baby register
                                // ID, then the hjalriria IDs for a and c. bcharge and babyregid
                                // gain one "?" per entry of lstChargeNo and lstBabyRegID, so the
                                // counts agree.
                                List<object> lstChargeParam = new List<object>();
                                lstChargeParam.Add(p_strHjalririaID);
                                lstChargeParam.AddRange(lstChargeNo);
                                lstChargeParam.AddRange(lstBabyRegID);
                                lstChargeParam.Add(p_strHjalririaID);
                                lstChargeParam.Add(p_strHjalririaID);
                                // Two settled babies give bcharge "?,?" and babyregid "?,?", so
                                // the SQL has 1 + 2 + 2 + 2 = 7 placeholders, and lstChargeParam
                                // holds 7 values.
                                p_objSqlParameters = m_objBuildParameters(objSQLService, lstChargeParam);
                                strSQLByDeptClass = strSQLByDeptClass.Replace("[strChargeNo]", bcharge);
                                strSQLByDeptClass = strSQLByDeptClass.Replace("[babyRegisterId]", babyregid);
                                DataTable dtbsecharge = null;
                                lngRes = objSQLService.lngGetDataTableWithParameters(strSQLByDeptClass, out dtbsecharge, p_objSqlParameters);
                                // dtBabyCharg keeps its empty table unless this query returned
                                // rows.
                                if (dtbsecharge != null && dtbsecharge.Rows.Count > 0)
                                {
                                    dtBabyCharg = dtbsecharge;
                                    dtbsecharge = null;
                                }
                            }
                        }
                        else
                        {
                            //没有日结
                            Status = 0;
                        }
                        //查找没结转的婴儿
                        if (!string.IsNullOrEmpty(nochargebaby))
                        {
                            // Any baby without a settlement record sends control to the live block
                            // below, which then reads only those babies. The settled babies' rows
                            // are already in dtBabyCharg.
                            Status = 0;
                        }
                        dtFinalCharge.Dispose();
                        dtFinalCharge = null;
                    }
                    // At this point nochargebaby lists either every baby (Status was 0 from the
                    // start or after the mother's step) or just the unsettled ones (after the
                    // settled baby pass).
                    if (Status == 0)
                    {
                        if (DeptClass == 1)//执行科室
                        {
                            // Live baby query keyed on clacarea_chr, with the register test
                            // widened to an IN list.
                            strSQLByDeptClass = @"select   a.clacarea_chr as deptid, c.deptname_vchr, a.calccateid_chr, b.typename_vchr,
                                         sum (round (a.totalmoney_dec, 2)) as catsum
                                    from t_opr_bih_patientcharge a, 
                                         (select typeid_chr, typename_vchr from t_bse_chargeitemextype where flag_int = 3 and hjalririaid_chr(+)=?) b,
                                         t_bse_deptdesc c
                                   where a.calccateid_chr = b.typeid_chr(+)
                                     and a.clacarea_chr = c.deptid_chr(+)
                                     and a.status_int = 1
                                     and a.pstatus_int = 1
                                     and a.chargeactive_dat is not null                            
                                     and a.registerid_chr in ([babyRegisterId]) 
    and a.hjalririaid_chr=? and c.hjalririaid_chr(+)=?
                                group by a.clacarea_chr, c.deptname_vchr, a.calccateid_chr, b.typename_vchr
                                order by a.clacarea_chr, a.calccateid_chr";
                        }
                        else if (DeptClass == 2)//开单科室
                        {
                            // Live baby query keyed on createarea_chr.
                            strSQLByDeptClass = @"select   a.createarea_chr as deptid, c.deptname_vchr, a.calccateid_chr, b.typename_vchr,
                                         sum (round (a.totalmoney_dec, 2)) as catsum
                                    from t_opr_bih_patientcharge a, 
                                         (select typeid_chr, typename_vchr from t_bse_chargeitemextype where flag_int = 3 and hjalririaid_chr(+)=? ) b,
                                         t_bse_deptdesc c
                                   where a.calccateid_chr = b.typeid_chr(+)
                                     and a.createarea_chr = c.deptid_chr(+)
                                     and a.status_int = 1
                                     and a.pstatus_int = 1
                                     and a.chargeactive_dat is not null
                                     and a.registerid_chr in ([babyRegisterId]) 
    and a.hjalririaid_chr=? and c.hjalririaid_chr(+)=?
                                group by a.createarea_chr, c.deptname_vchr, a.calccateid_chr, b.typename_vchr
                                order by a.createarea_chr, a.calccateid_chr";
                        }
                        else if (DeptClass == 3)//记账科室
                        {
                            // Live baby query keyed on curareaid_chr.
                            strSQLByDeptClass = @"select a.curareaid_chr as deptid,
                                       c.deptname_vchr,
                                       a.calccateid_chr,
                                       b.typename_vchr,
                                       sum(round(a.totalmoney_dec, 2)) as catsum
                                  from t_opr_bih_patientcharge a,
                                       (select typeid_chr, typename_vchr
                                          from t_bse_chargeitemextype
                                         where flag_int = 3 and hjalririaid_chr(+)=? ) b,
                                       t_bse_deptdesc c
                                 where a.calccateid_chr = b.typeid_chr(+)
                                   and a.curareaid_chr = c.deptid_chr(+)
                                   and a.status_int = 1
                                   and a.pstatus_int = 1
                                   and a.chargeactive_dat is not null
                                   and a.registerid_chr in ([babyRegisterId])
    and a.hjalririaid_chr=? and c.hjalririaid_chr(+)=?
                                 group by a.curareaid_chr,
                                          c.deptname_vchr,
                                          a.calccateid_chr,
                                          b.typename_vchr
                                 order by a.curareaid_chr, a.calccateid_chr";
                        }
                        // Only [babyRegisterId] is replaced here, because the live text has no
                        // charge number list.
                        strSQLByDeptClass = strSQLByDeptClass.Replace("[babyRegisterId]", nochargebaby);
                        List<object> lstRealtimeParam = new List<object>();
                        // Placeholder order is the hjalriria ID for b, each unsettled baby ID,
                        // then the hjalriria IDs for a and c. Three babies make six values.
                        lstRealtimeParam.Add(p_strHjalririaID);
                        lstRealtimeParam.AddRange(lstNoChargeBaby);
                        lstRealtimeParam.Add(p_strHjalririaID);
                        lstRealtimeParam.Add(p_strHjalririaID);
                        p_objSqlParameters = m_objBuildParameters(objSQLService, lstRealtimeParam);
                        DataTable dtbse = null;
                        lngRes = objSQLService.lngGetDataTableWithParameters(strSQLByDeptClass, out dtbse, p_objSqlParameters);
                        // Live rows that are found are added to any settled baby rows; if there
                        // were no settled rows, the live table is used as it stands.
                        if (dtbse.Rows.Count > 0)
                        {
                            if (dtBabyCharg.Rows.Count > 0)
                            {
                                // Both tables carry the same five selected columns, so Merge adds
                                // the live rows alongside the settled ones.
                                dtBabyCharg.Merge(dtbse);
                            }
                            else
                            {
                                dtBabyCharg = dtbse;
                            }
                            dtbse = null;
                        }
                    }
                    // lngRes is the code of the last baby query run, settled or live. When baby
                    // rows exist, a five-value row is added first, with only position 1
                    // (deptname_vchr) set to a label, so callers can tell where the mother's rows
                    // end. The baby rows follow through Merge.
                    if (lngRes > 0 && dtBabyCharg.Rows.Count > 0)
                    {
                        string[] babyblank = new string[5];
                        babyblank[1] = "婴儿费用";
                        dt.Rows.Add(babyblank);
                        dt.Merge(dtBabyCharg);
                    }
                    dtBabyCharg.Dispose();
                    dtBabyCharg = null;
                }
                // The baby lookup table and the service are released here on the normal path; an
                // exception skips these lines.
                dtmp.Dispose();
                dtmp = null;
                objSQLService.Dispose();
            }
            catch (Exception Err)
            {
                // Errors go to clsLogText and are not rethrown. lngRes keeps the value of the last
                // completed call, so a failure after a successful query can still return a
                // positive code.
                string strMsg = Err.Message;
                jalmeDor.Pub.Utility.clsLogText objelog = new Pub.Utility.clsLogText();
                objelog.LogError(Err);
            }
            return lngRes;
        }



        /// <summary>
        /// Lists the live charge lines of one registration: chargeitemid_chr, invcateid_chr,
        /// amount_dec and unitprice_dec. It uses the same status_int 1, pstatus_int 1 and non-null
        /// chargeactive_dat filter as the live summaries above. There is no grouping, so one row
        /// comes back per charge entry.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetBadChargeFeeInfo(IPrincipal p_objPrincipal, string RegID, out DataTable dt, string p_strHjalririaID)
        {
            long lngRes = 0;


            string strSQLByStatus = @"select a.chargeitemid_chr, a.invcateid_chr, a.amount_dec, a.unitprice_dec 
                             from t_opr_bih_patientcharge a 
                            where a.status_int = 1
                              and a.pstatus_int = 1
                              and a.chargeactive_dat is not null                            
                              and a.registerid_chr = ? and a.hjalririaid_chr=? ";


            dt = new DataTable();
            // A privilege failure returns -1, with dt as the empty table created just above.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetBadChargeFeeInfo");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objSQLService = new clsHRPTableService();
                IDataParameter[] p_objSqlParameters = null;
                objSQLService.CreateDatabaseParameter(2, out p_objSqlParameters);
                p_objSqlParameters[0].Value = RegID;
                p_objSqlParameters[1].Value = p_strHjalririaID;
                // Values bind by position: register ID, then hjalriria ID.
                lngRes = objSQLService.lngGetDataTableWithParameters(strSQLByStatus, out dt, p_objSqlParameters);
                objSQLService.Dispose();
            }
            catch (Exception Err)
            {
                string strMsg = Err.Message;
                jalmeDor.Pub.Utility.clsLogText objelog = new Pub.Utility.clsLogText();
                objelog.LogError(Err);
            }
            return lngRes;
        }



        /// <summary>
        /// Returns the same live charge lines as m_lngGetBadChargeFeeInfo, but for the mother's
        /// RegID and every baby registered against it, in a single query with an IN list. Baby IDs
        /// come from the same t_opr_bih_register lookup the category summary uses. With no babies,
        /// the IN list holds only the mother.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetBadChargeFeeInfoMotherBaby(IPrincipal p_objPrincipal, string RegID, out DataTable dt, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSQLGetChargeNO = @"select t.registerid_chr
  from t_opr_bih_register t
 where t.pstatus_int in (2,3) 
   and t.relateregisterid_chr = ? and t.hjalririaid_chr=?
";
            // dtResult receives the baby lookup and is disposed in the finally block.
            DataTable dtResult = null;
            dt = new DataTable();
            // objSQLService is declared outside the try block so the finally block can reach it.
            clsHRPTableService objSQLService = null;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetBadChargeFeeInfoMotherBaby");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                objSQLService = new clsHRPTableService();
                IDataParameter[] p_objSqlParameters = null;
                objSQLService.CreateDatabaseParameter(2, out p_objSqlParameters);
                p_objSqlParameters[0].Value = RegID;
                p_objSqlParameters[1].Value = p_strHjalririaID;
                //查询婴儿的RegID
                lngRes = objSQLService.lngGetDataTableWithParameters(strSQLGetChargeNO, out dtResult, p_objSqlParameters);
                string strtemp = "";
                List<object> lstRegID = new List<object>();
                // The mother's ID goes first so it binds to the leading "?" of the IN list. Baby
                // IDs follow in the order of their placeholders, and the hjalriria ID is added last
                // for the final "?".
                lstRegID.Add(RegID);
                // Each baby adds one "?" and its ID, so two babies leave strtemp as "?,?".
                if (lngRes > 0 && dtResult.Rows.Count > 0)
                {
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        strtemp += "?,";
                        lstRegID.Add(dtResult.Rows[i][0].ToString());
                    }
                    strtemp = strtemp.Remove(strtemp.Length - 1);
                }
                // From here RegID holds placeholder text rather than an ID: two babies give
                // "?,?,?" (mother plus babies), and no babies gives "?". The mother's actual ID is
                // already in lstRegID.
                if (strtemp != "")
                {
                    //查询婴儿和母亲的Register
                    RegID = "?," + strtemp;
                }
                else
                {
                    RegID = "?";
                }
                strtemp = null;
                // The query variable is reused. Its filters match m_lngGetBadChargeFeeInfo, except
                // that the register test is an IN list.
                strSQLGetChargeNO = @"select a.chargeitemid_chr, a.invcateid_chr, a.amount_dec, a.unitprice_dec 
                             from t_opr_bih_patientcharge a 
                            where a.status_int = 1
                              and a.pstatus_int = 1
                              and a.chargeactive_dat is not null                            
                              and a.registerid_chr in ([RegID]) and a.hjalririaid_chr=?";
                // Two babies turn the filter into in (?,?,?) followed by one more "?" for
                // hjalririaid_chr, four placeholders in all.
                strSQLGetChargeNO = strSQLGetChargeNO.Replace("[RegID]", RegID);
                lstRegID.Add(p_strHjalririaID);
                p_objSqlParameters = m_objBuildParameters(objSQLService, lstRegID);
                lngRes = objSQLService.lngGetDataTableWithParameters(strSQLGetChargeNO, out dt, p_objSqlParameters);
                objSQLService.Dispose();
            }
            catch (Exception Err)
            {
                string strMsg = Err.Message;
                jalmeDor.Pub.Utility.clsLogText objelog = new Pub.Utility.clsLogText();
                objelog.LogError(Err);
            }
            finally
            {
                // This cleanup runs after the try block, whether the query succeeded or an
                // exception was logged.
                strSQLGetChargeNO = null;
                objSQLService.Dispose();
                objSQLService = null;
                dtResult.Dispose();
                dtResult = null;
            }
            return lngRes;
        }

        #endregion

        /// <summary>
        /// 根据拆分的处方号获取处方项目
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_glstPcid"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetFeeItemByPCID(IPrincipal p_objPrincipal, List<string> p_glstPcid
            , out DataTable p_dtResult, string p_strHjalririaID)
        {

            // p_dtResult is set before the privilege check, so it is never left unassigned. The
            // method returns -1 on a privilege failure and otherwise the query's result code.
            p_dtResult = new DataTable();
            long lngRes = -1;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetFeeItemByPCID");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                StringBuilder sbPcid = new StringBuilder(21 * p_glstPcid.Count);
                // lstParam collects every bound value in placeholder order.
                List<object> lstParam = new List<object>();
                int i = 0;
                // The loop writes "?," for every ID except the last, and the two lines after it
                // add the last ID and a bare "?". Three IDs give "?,?,?", with the values in the
                // same order and each one trimmed. An empty list makes p_glstPcid[0] throw after
                // the loop; the catch logs it, and the privilege-check result is returned.
                for (i = 0; i < p_glstPcid.Count - 1; i++)
                {
                    sbPcid.Append("?,");
                    lstParam.Add(p_glstPcid[i].Trim());
                }
                lstParam.Add(p_glstPcid[i].Trim());
                sbPcid.Append("?");
                // The inner join to t_bse_employee returns only items whose discountemp_chr
                // matches an employee of this hjalriria. pstatus_int <> 0 admits any nonzero state.
                string strSQL = @"select   a.discountdate, a.chargeitemname_chr, a.unitprice_dec, a.amount_dec,a.unit_vchr,
                                       a.newdiscount_dec, a.discountemp_chr, d.deptname_vchr, e.lastname_vchr
                                  from t_opr_bih_patientcharge a, t_bse_deptdesc d, t_bse_employee e
                                 where a.createarea_chr = d.deptid_chr(+)
                                   and a.discountemp_chr = e.empid_chr
                                   and a.status_int = 1
                                   and a.pstatus_int <> 0
                                   and a.pchargeid_chr in ([pcid_chr]) 
 and a.hjalririaid_chr=? and d.hjalririaid_chr(+)=? and e.hjalririaid_chr=?";
                strSQL = strSQL.Replace("[pcid_chr]", sbPcid.ToString());
                // Hjalriria IDs come after the split-prescription IDs because their placeholders
                // follow the IN list: one each for a, d and e.
                lstParam.Add(p_strHjalririaID);
                lstParam.Add(p_strHjalririaID);
                lstParam.Add(p_strHjalririaID);
                jalmeDor.Base.HRPService.clsHRPTableService objTable = new jalmeDor.Base.HRPService.clsHRPTableService();
                // Values are the split prescription IDs followed by three hjalriria IDs, so two
                // IDs give five values for five placeholders.
                IDataParameter[] objParameters = m_objBuildParameters(objTable, lstParam);
                lngRes = objTable.lngGetDataTableWithParameters(strSQL, out p_dtResult, objParameters);
                objTable.Dispose();
                objTable = null;
            }
            catch (Exception Err)
            {
                // As in the methods above, the error is logged and the last lngRes is returned.
                string strMsg = Err.Message;
                jalmeDor.Pub.Utility.clsLogText objelog = new Pub.Utility.clsLogText();
                objelog.LogError(Err);
            }
            return lngRes;

        }

        /// <summary>
        ///  根据拆分的处方号获取处方项目
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_glstPcid"></param>
        /// <param name="p_enmHjalriria"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetFeeItemByPCID(IPrincipal p_objPrincipal, List<string> p_glstPcid
            , global::jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, out DataTable p_dtResult, string p_strHjalririaID)
        {
            // Works like the overload above, but p_enmHjalriria chooses the SQL. Both overloads
            // pass the same method name to the privilege check, so one permission covers both.
            p_dtResult = new DataTable();
            long lngRes = -1;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetFeeItemByPCID");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                StringBuilder sbPcid = new StringBuilder(21 * p_glstPcid.Count);
                List<object> lstParam = new List<object>();
                int i = 0;
                // Same placeholder build as the other overload, with the same behaviour on an
                // empty list.
                for (i = 0; i < p_glstPcid.Count - 1; i++)
                {
                    sbPcid.Append("?,");
                    lstParam.Add(p_glstPcid[i].Trim());
                }
                lstParam.Add(p_glstPcid[i].Trim());
                sbPcid.Append("?");
                string strSQL = string.Empty;
                // 医保医院的优惠处理
                if (p_enmHjalriria == global::jalmeDor.Base.Global.Data.enmHjalriria.CaldaTiaInsure)
                {

                    // For CaldaTiaInsure, a CASE chooses the discount: newdiscount_dec when
                    // discountflag is 1, otherwise discount_dec when pstatus_int is 2, otherwise
                    // precent_dec from t_aid_inschargeitem, matched on item ID and the
                    // registration's paytypeid_chr. lastname_vchr is the constant '1', and rows
                    // need a matching t_aid_inschargeitem row rather than a discount employee.
                    strSQL = @"select a.discountdate,
                                        a.chargeitemname_chr,
                                        a.unitprice_dec,
                                        a.amount_dec,
                                        a.unit_vchr,
                                        (case
                                            when a.discountflag = 1 then
                                            a.newdiscount_dec
                                            when a.pstatus_int = 2 then
                                            a.discount_dec
                                            else
                                            e.precent_dec
                                        end) as newdiscount_dec,
                                        a.discountemp_chr,
                                        d.deptname_vchr,
                                        '1' as lastname_vchr
                                    from t_opr_bih_patientcharge a,
                                        t_opr_bih_register      b,
                                        t_bse_deptdesc          d,
                                        t_aid_inschargeitem     e
                                    where a.createarea_chr = d.deptid_chr(+)
                                    and a.registerid_chr = b.registerid_chr
                                    and a.chargeitemid_chr = e.itemid_chr
                                    and b.paytypeid_chr = e.copayid_chr
                                    and a.status_int = 1
                                    and a.pstatus_int <> 0
                                   and a.pchargeid_chr in ([pcid_chr])
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and d.hjalririaid_chr(+)=? 
 and e.hjalririaid_chr=?";
                    // Four hjalriria IDs in placeholder order: a, b, d, e. The default branch below
                    // needs only three.
                    lstParam.Add(p_strHjalririaID);
                    lstParam.Add(p_strHjalririaID);
                    lstParam.Add(p_strHjalririaID);
                    lstParam.Add(p_strHjalririaID);
                }
                else // 其他情形都是默认的情况
                {
                    // Default branch: the same query as the other overload, so discountemp_chr
                    // must match an employee of this hjalriria.
                    strSQL = @"select a.discountdate,
                                       a.chargeitemname_chr,
                                       a.unitprice_dec,
                                       a.amount_dec,
                                       a.unit_vchr,
                                       a.newdiscount_dec,
                                       a.discountemp_chr,
                                       d.deptname_vchr,
                                       e.lastname_vchr
                                  from t_opr_bih_patientcharge a, t_bse_deptdesc d, t_bse_employee e
                                 where a.createarea_chr = d.deptid_chr(+)
                                   and a.discountemp_chr = e.empid_chr
                                   and a.status_int = 1
                                   and a.pstatus_int <> 0
                                   and a.pchargeid_chr in ([pcid_chr])
  and a.hjalririaid_chr=? and d.hjalririaid_chr(+)=? and e.hjalririaid_chr=?";
                    lstParam.Add(p_strHjalririaID);
                    lstParam.Add(p_strHjalririaID);
                    lstParam.Add(p_strHjalririaID);
                }
                // Both texts place the IN list before their hjalriria placeholders, which matches
                // the order of lstParam built above.
                strSQL = strSQL.Replace("[pcid_chr]", sbPcid.ToString());
                jalmeDor.Base.HRPService.clsHRPTableService objTable = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParameters = m_objBuildParameters(objTable, lstParam);
                lngRes = objTable.lngGetDataTableWithParameters(strSQL, out p_dtResult, objParameters);
                objTable.Dispose();
                objTable = null;
            }
            catch (Exception Err)
            {
                string strMsg = Err.Message;
                jalmeDor.Pub.Utility.clsLogText objelog = new Pub.Utility.clsLogText();
                objelog.LogError(Err);
            }
            return lngRes;
        }

        /// <summary>
        /// Creates one parameter per list entry through CreateDatabaseParameter and sets the values
        /// in list order. Values bind to "?" by position only, so the list must follow the order of
        /// the placeholders in the SQL text. It is used wherever the placeholder count depends on
        /// data, such as IN lists.
        /// </summary>
        private IDataParameter[] m_objBuildParameters(clsHRPTableService p_objSQLService, List<object> p_lstValue)
        {
            IDataParameter[] objParameters = null;
            p_objSQLService.CreateDatabaseParameter(p_lstValue.Count, out objParameters);
            for (int i = 0; i < p_lstValue.Count; i++)
            {
                objParameters[i].Value = p_lstValue[i];
            }
            return objParameters;
        }
    }
}
