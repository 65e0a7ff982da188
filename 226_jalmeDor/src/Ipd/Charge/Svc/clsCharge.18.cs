/*
 * Posts one registration's automatic daily inpatient charges for intdays consecutive days starting
 * at dt2, then rebuilds its day accounts for the same days. After a privilege check it reads the
 * air-conditioning month window and a continuous-order frequency. It then runs a fixed chain of
 * insert-select statements: bed fee, per-bed extras and package bed, air conditioning when
 * FeeDate's month is inside the window, and three kinds of continuous-order charge. Every
 * statement receives parameter arrays holding one value per day, and every insert skips a day that
 * already has a matching charge, so a rerun adds only what is missing. The day-account steps at
 * the end must run in their given order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Text;


using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    /// 收费信息  [住院收费类]
    /// </summary>
    public partial class clsCharge : clsMiddleTierBase
    {

        /// <summary>
        /// AutoCharge
        /// </summary>
        /// <returns></returns>
        [AutoComplete(true)]
        public long AutoCharge(IPrincipal p_objPrincipal, string ExecDate, string FeeDate, string OperID, int LeaveBedFlag, int LeaveAirFlag ,string RegID, int ExecType, DateTime dt2, int intdays, string p_strHjalririaID)
        {
            
            // strSql is reassigned for each statement and is also what the catch block logs. It
            // keeps its last assignment, so the logged text is the statement most recently built.
            // When the failure happens while values for the next step are being prepared, that is
            // still the text of the step before it.
            string strSql = string.Empty;
            // Parameter arrays are parameter-major: objSql[k][d] is the value for the k-th '?' in
            // the SQL text on day d, where day d is dt2 plus d days. Every inner array has intdays
            // entries, so with intdays 3 objSql[0] holds three charge times, for dt2, dt2 + 1 and
            // dt2 + 2. It starts null so the catch block can tell that no array was built yet.
            object[][] objSql = null;
            // lngRes receives the result of every helper call, but only the privilege check acts
            // on it. Each later call overwrites the previous value. A statement that reports a
            // failure therefore does not stop the next one, and it does not change the value the
            // method returns.
            long lngRes = 0;
            // endDel turns a yyyy-MM-dd string into the last second of that day. Charge times,
            // day-account square_dat values and every "started before the end of the day" bound
            // are built from it. A charge posted for dt2 + 1 therefore carries that day at
            // 23:59:59, and a later lookup by square_dat must use that same second to find its day
            // account.
            string endDel = " 23:59:59";
            // strStartDate gives midnight of a day. It is used once, in the fourth branch of the
            // time-billed continuous orders, where elapsed time is counted from the start of the
            // charged day up to the order's finish time.
            string strStartDate = " 00:00:00";
            // li_flag is the position cursor inside one day's parameter set. Each fill loop resets
            // it to 0 for every day and increments it once per value, so the k-th assignment lands
            // in objSql[k]. The assignments must follow the order of '?' in the SQL text exactly,
            // and one assignment more than objDB.Length throws IndexOutOfRangeException into the
            // catch block.
            int li_flag = 0;
            //1 权限验证

            //2.2
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "AutoCharge");

            // The check is made against the class's full name and the method name, passed as
            // strings. A negative result returns -1 before any database object is created, so a
            // refused caller causes no read and no write. A result of zero or more lets the run
            // continue.
            if (lngRes < 0)
            {
                return -1;
            }
            // One service object carries every read and write of this call, from the two setting
            // reads through the last day-account update. It is created after the privilege check,
            // so it is never built for a refused caller.
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            // dtmMain is shared by the two reads that follow. The month-window read fills it
            // first, and the frequency read is handed the same table by ref. The row-count test
            // after each read decides whether that read's defaults are replaced.
            DataTable dtmMain = new DataTable();

            // Everything from here to the last day-account update runs inside one try block. An
            // exception from any source jumps to the catch block, which logs it and returns 0: a
            // setting, FeeDate or ExecDate that cannot be parsed, an index past a parameter array,
            // or a helper call. This method issues no statement of its own to reverse inserts or
            // updates already sent before the throw.
            try
            {
                //空调费收费月份
                strSql = @" select (select setstatus_int from t_sys_setting where setid_chr = '1001') as BeginMonth,
                                (select setstatus_int from t_sys_setting where setid_chr = '1002') as EndMonth                                  
                           from dual";

                // Defaults 1 and 12 put every month inside the air-conditioning window. They are
                // kept unless the read returns exactly one row. In that case both are replaced by
                // the two stored settings, which the dual query returns as columns BeginMonth and
                // EndMonth.
                int li_BeginMonth = 1;
                int li_EndMonth = 12;

                lngRes = objHRPSvc.DoGetDataTable(strSql, ref dtmMain);
                // Only a single returned row replaces the defaults. The decision rests on the row
                // count alone, not on the lngRes value from the read.
                if (dtmMain.Rows.Count == 1)
                {
                    // Each value is turned into text before conversion. A null setting becomes an
                    // empty string, which Convert.ToInt32 rejects with a FormatException. That
                    // ends the run in the catch block with 0 before any charge is written. Stored
                    // values 6 and 9 give a window of months 6 to 9.
                    li_BeginMonth = Convert.ToInt32(dtmMain.Rows[0]["BeginMonth"].ToString());
                    li_EndMonth = Convert.ToInt32(dtmMain.Rows[0]["EndMonth"].ToString());
                }

                //连续性医嘱频率
                string strConFreqID = "";
                // Reads the frequency that marks an order as continuous. rownum = 1 limits the
                // read to one row for this hjalriria id. The value found is bound as
                // execfreqid_chr in all three continuous-order inserts near the end, including the
                // per-frequency one that reuses the first-day parameters.
                strSql = "select confreqid_chr from t_bse_bih_specordercate where rownum = 1 and hjalririaid_chr = ?";

                IDataParameter[] objParams = null;
                // Creates one database parameter for the single '?' of the frequency read and
                // binds the hjalriria id to it.
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;

                // The same dtmMain is passed again by ref. strConFreqID is set only when exactly
                // one row comes back. In any other case it keeps its initial value, and that value
                // is what the continuous-order inserts bind.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtmMain, objParams);
                if (dtmMain.Rows.Count == 1)
                {
                    // Trim strips surrounding spaces before the value is bound, so the frequency
                    // compared with execfreqid_chr on orders carries no padding.
                    strConFreqID = dtmMain.Rows[0]["confreqid_chr"].ToString().Trim();
                }

                // -999 is treated the same as 1. A caller that passes it therefore has
                // registrations with pstatus_int 4 admitted to the bed-related first passes. The
                // parameter is reassigned only locally, since an int is passed by value.
                if (LeaveBedFlag == -999)
                {
                    LeaveBedFlag = 1;
                }

                // The clause fills the [pstatus] slot of the first pass for bed fee, per-bed
                // extras and package bed. Flag 1 admits registrations with pstatus_int 1 or 4, and
                // any other flag admits only 1. It never admits pstatus_int 2, which the second
                // passes handle by requiring a leave record. The clause adds no '?', so parameter
                // counts stay the same for either flag.
                string strPStatus = LeaveBedFlag == 1 ? " and (t1.pstatus_int = 1 or t1.pstatus_int = 4) " : " and (t1.pstatus_int = 1) ";

                // First bed-fee pass. For each day it writes one '*CWF*' row for registration
                // RegID if its status_int is 1. The bed is the target of the transfer with the
                // latest modify_dat at or before that day's end. That bed's charge item supplies
                // name, unit, price and categories, with amount 1, discount 100 and totalmoney
                // equal to the price. curbedid_chr stores t1.bedid_chr, which can differ from the
                // priced bed. The row is skipped in three cases: admission falls after the day,
                // the registration and bed appear anywhere in the package-bed history (that test
                // has no date), or a '*CWF*' row for that item already exists that day.
                strSql = @"/***生成床位费 - 1 ***/ 
                                       insert into t_opr_bih_patientcharge t5
                                                  (pchargeid_chr,
                                                   patientid_chr,
                                                   registerid_chr,
                                                   chargeactive_dat,
                                                   orderexectype_int,
                                                   clacarea_chr,
                                                   createarea_chr,
                                                   calccateid_chr,
                                                   invcateid_chr,
                                                   chargeitemid_chr,
                                                   chargeitemname_chr,
                                                   unit_vchr,
                                                   unitprice_dec,
                                                   amount_dec,
                                                   discount_dec,
                                                   ismepay_int,
                                                   des_vchr,
                                                   createtype_int,
                                                   creator_chr,
                                                   create_dat,
                                                   status_int,
                                                   pstatus_int,
                                                   activator_chr,
                                                   activatetype_int,
                                                   isrich_int,
                                                   curareaid_chr,
                                                   curbedid_chr,
                                                   doctorid_chr,
                                                   doctor_vchr,
                                                   doctorgroupid_chr,
                                                   totalmoney_dec,
                                                   chargedoctorid_chr,
                                                   chargedoctor_vchr,
                                                   chargedoctorgroupid_chr,
                                                   hjalririaid_chr)
                                                  select lpad(seq_pchargeid.nextval, 18, '0') as pchargeid_chr,
                                                         t1.patientid_chr,
                                                         t1.registerid_chr,
                                                         ? as chargeactive_dat,
                                                         0 as orderexectype_int,
                                                         t1.areaid_chr as clacarea_chr,
                                                         t1.areaid_chr as createarea_chr,
                                                         t3.itemipcalctype_chr,
                                                         t3.itemipinvtype_chr,
                                                         t3.itemid_chr,
                                                         t3.itemname_vchr,
                                                         t3.itemipunit_chr,
                                                         t3.itemprice_mny,
                                                         1 AS amount_dec,
                                                         100 as discount_dec,
                                                         1 as ismepay_int,
                                                         '*CWF*' as des_vchr,
                                                         2 as createtype_int,
                                                         ? as creator_chr,
                                                         sysdate as create_dat,
                                                         1 as status_int,
                                                         1 as pstatus_int,
                                                         ? as activator_chr,
                                                         1 as activatetype_int,
                                                         0 as isrich_int,
                                                         t1.areaid_chr,
                                                         t1.bedid_chr,
                                                         t1.casedoctor_chr,
                                                         tbemp.lastname_vchr,
                                                         tbemp.groupid_chr,
                                                         t3.itemprice_mny,
                                                         t1.casedoctor_chr,
                                                         tbemp.lastname_vchr,
                                                         tbemp.groupid_chr,
                                                         t1.hjalririaid_chr
                                                    from t_opr_bih_register t1,
                                                         t_bse_bed t2,
                                                         t_bse_chargeitem t3,
                                                         (select a.registerid_chr, a.targetbedid_chr as bedid_chr
                                                            from t_opr_bih_transfer a
                                                           where a.modify_dat = (select max(b.modify_dat)
                                                                                   from t_opr_bih_transfer b
                                                                                  where a.registerid_chr = b.registerid_chr
                                                                                    and b.modify_dat <= ?
                                                                                    and b.hjalririaid_chr = ?)
                                                             and a.hjalririaid_chr = ?) tbtrans,
                                                         (select a.empid_chr, a.lastname_vchr, b.groupid_chr
                                                            from t_bse_employee a, t_bse_groupemp b
                                                           where a.empid_chr = b.empid_chr(+)
                                                             and a.status_int = 1
                                                             and b.end_dat is null
                                                             and a.hjalririaid_chr = ?
                                                             and b.hjalririaid_chr(+) = ?) tbemp
                                                   where t1.status_int = 1 
                                                     [pstatus]
                                                     and t1.registerid_chr = tbtrans.registerid_chr
                                                     and t2.bedid_chr = tbtrans.bedid_chr
                                                     and t1.casedoctor_chr = tbemp.empid_chr(+)
                                                     and to_char(t1.inpatient_dat, 'yyyy-mm-dd') <=?
                                                     and t2.chargeitemid_chr = t3.itemid_chr
                                                     and not exists (select 1
                                                            from t_opr_bih_warpbedhistory d
                                                           where (t1.registerid_chr || t2.bedid_chr) =
                                                                 (d.registerid_chr || d.bedid_chr)
                                                             and d.hjalririaid_chr = ?)
                                                     and not exists (select 1
                                                            from t_opr_bih_patientcharge c
                                                           where c.registerid_chr = t1.registerid_chr
                                                             and c.chargeitemid_chr = t2.chargeitemid_chr
                                                             and c.des_vchr = '*CWF*'
                                                             and to_char(c.chargeactive_dat, 'yyyy-mm-dd') = ?
                                                             and c.hjalririaid_chr = ?)
                                                     and t1.registerid_chr = ?
                                                     and t1.hjalririaid_chr = ?
                                                     and t2.hjalririaid_chr = ?
                                                     and t3.hjalririaid_chr = ?
                                                ";

                // The slot must be replaced before the text is sent, because [pstatus] itself is
                // not valid SQL. Trim only drops the clause's outer spaces, since the slot sits on
                // its own line. The inserted clause carries no '?', so the 16 DbType entries below
                // fit both flag values.
                strSql = strSql.Replace("[pstatus]", strPStatus.Trim().ToString());

                // One DbType per '?', in text order. Positions 0 and 3 are DateTime because
                // chargeactive_dat and the transfer's modify_dat are compared as dates. The
                // admission and duplicate-check days are strings compared with to_char(...,
                // 'yyyy-mm-dd'). The C# format yyyy-MM-dd must keep the same shape as that Oracle
                // mask, because those comparisons are textual.
                DbType[] objDB = new DbType[16] { DbType.DateTime, DbType.String, DbType.String, DbType.DateTime, DbType.String, DbType.String, DbType.String
                    , DbType.String,    DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String 
                    , DbType.String,       DbType.String};
                // Sizing objSql from objDB.Length keeps the two arrays the same length. The
                // employee subquery is outer-joined on the case doctor. A registration whose
                // doctor has no active employee row still gets its charge, only without a doctor
                // name or group. Each new pchargeid_chr is the sequence value left-padded with
                // zeros to 18 characters: 4321 becomes fourteen zeros followed by 4321.
                objSql = new object[objDB.Length][];

                // Each parameter gets an array with one slot per day, and index i always stands
                // for dt2 plus i days. With intdays 0 the arrays are empty and the fill loop below
                // does not run. A negative intdays makes the array creation throw
                // OverflowException, which ends the run in the catch block.
                for (int i = 0; i < objSql.Length; i++)
                {
                    objSql[i] = new object[intdays];
                }
                // Fill order for this statement: charge time, creator, activator, transfer bound,
                // transfer hjalriria ids (two), employee hjalriria ids (two), admission-day bound,
                // package-bed hjalriria id, duplicate-check day and its hjalriria id, RegID, then
                // the t1, t2 and t3 hjalriria ids. 16 values for 16 placeholders.
                for (int i = 0; i < intdays; i++)
                {
                    // li_flag starts again at 0 for each day, so day i writes positions 0 to 15 of
                    // column i and no day's values spill into another day's.
                    li_flag = 0;

                    // The charge time is the charged day at 23:59:59. The duplicate test compares
                    // to_char of the stored time with the day string at position 10. A later run
                    // for the same day therefore finds these rows and inserts nothing new for the
                    // same item. With i = 2 the value is dt2 + 2 days at 23:59:59.
                    objSql[li_flag++][i] = DateTime.Parse(dt2.AddDays(i).ToString("yyyy-MM-dd") + endDel);                //chargeactive
                    // creator_chr and activator_chr both receive OperID. create_dat in the SQL is
                    // sysdate, the database time of the insert, not the charged day. When dt2 lies
                    // in the past, create_dat can therefore be days later than chargeactive_dat.
                    objSql[li_flag++][i] = OperID.ToString().ToString();               //creator_chr
                    objSql[li_flag++][i] = OperID.ToString().ToString();               //activator_chr
                    // The transfer bound is the same end-of-day moment, bound as DateTime to match
                    // position 3 of objDB. A transfer recorded late on the charged day therefore
                    // decides that day's bed: a move at 18:00 means the new bed is priced for the
                    // whole day.
                    objSql[li_flag++][i] = DateTime.Parse(dt2.AddDays(i).ToString("yyyy-MM-dd") + endDel);                  //modify_dat 

                    //1
                    objSql[li_flag++][i] = p_strHjalririaID;
                    //2
                    objSql[li_flag++][i] = p_strHjalririaID;
                    //3
                    objSql[li_flag++][i] = p_strHjalririaID;
                    //4
                    objSql[li_flag++][i] = p_strHjalririaID;
                    //modify_dat
                    objSql[li_flag++][i] = dt2.AddDays(i).ToString("yyyy-MM-dd");
                    //5
                    objSql[li_flag++][i] = p_strHjalririaID;
                    //6
                    objSql[li_flag++][i] = dt2.AddDays(i).ToString("yyyy-MM-dd");
                    //7
                    objSql[li_flag++][i] = p_strHjalririaID;
                    //RegID
                    objSql[li_flag++][i] = RegID.ToString();
                    //8
                    objSql[li_flag++][i] = p_strHjalririaID;
                    //9
                    objSql[li_flag++][i] = p_strHjalririaID;
                    //10
                    objSql[li_flag++][i] = p_strHjalririaID;    
                }

                // Runs the first bed-fee insert with the values of all days. The result goes into
                // lngRes and is overwritten by the next call, so the second pass runs whatever
                // this one reports.
                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);

                #region 生成床位费 - 2
                //generate  fee - 2
                strSql = @"/***生成床位费 - 2 ***/ 
                                        insert into t_opr_bih_patientcharge t5
                                                  (pchargeid_chr,
                                                   patientid_chr,
                                                   registerid_chr,
                                                   chargeactive_dat,
                                                   orderexectype_int,
                                                   clacarea_chr,
                                                   createarea_chr,
                                                   calccateid_chr,
                                                   invcateid_chr,
                                                   chargeitemid_chr,
                                                   chargeitemname_chr,
                                                   unit_vchr,
                                                   unitprice_dec,
                                                   amount_dec,
                                                   discount_dec,
                                                   ismepay_int,
                                                   des_vchr,
                                                   createtype_int,
                                                   creator_chr,
                                                   create_dat,
                                                   status_int,
                                                   pstatus_int,
                                                   activator_chr,
                                                   activatetype_int,
                                                   isrich_int,
                                                   curareaid_chr,
                                                   curbedid_chr,
                                                   doctorid_chr,
                                                   doctor_vchr,
                                                   doctorgroupid_chr,
                                                   totalmoney_dec,
                                                   chargedoctorid_chr,
                                                   chargedoctor_vchr,
                                                   chargedoctorgroupid_chr,
                                                   hjalririaid_chr)
                                                  select lpad(seq_pchargeid.nextval, 18, '0') as pchargeid_chr,
                                                         t1.patientid_chr,
                                                         t1.registerid_chr,
                                                         ? as chargeactive_dat,
                                                         0 as orderexectype_int,
                                                         t1.areaid_chr as clacarea_chr,
                                                         t1.areaid_chr as createarea_chr,
                                                         t3.itemipcalctype_chr,
                                                         t3.itemipinvtype_chr,
                                                         t3.itemid_chr,
                                                         t3.itemname_vchr,
                                                         t3.itemipunit_chr,
                                                         t3.itemprice_mny,
                                                         1 AS amount_dec,
                                                         100 as discount_dec,
                                                         1 as ismepay_int,
                                                         '*CWF*' as des_vchr,
                                                         2 as createtype_int,
                                                         ? as creator_chr,
                                                         sysdate as create_dat,
                                                         1 as status_int,
                                                         1 as pstatus_int,
                                                         ? as activator_chr,
                                                         1 as activatetype_int,
                                                         0 as isrich_int,
                                                         t1.areaid_chr,
                                                         t1.bedid_chr,
                                                         t1.casedoctor_chr,
                                                         tbemp.lastname_vchr,
                                                         tbemp.groupid_chr,
                                                         t3.itemprice_mny,
                                                         t1.casedoctor_chr,
                                                         tbemp.lastname_vchr,
                                                         tbemp.groupid_chr,
                                                         t1.hjalririaid_chr
                                                    from t_opr_bih_register t1,
                                                         t_bse_bed t2,
                                                         t_bse_chargeitem t3,
                                                         (select a.registerid_chr, a.targetbedid_chr as bedid_chr
                                                            from t_opr_bih_transfer a
                                                           where a.modify_dat = (select max(b.modify_dat)
                                                                                   from t_opr_bih_transfer b
                                                                                  where a.registerid_chr = b.registerid_chr
                                                                                    and to_char(b.modify_dat, 'yyyy-mm-dd') <= ?
                                                                                    and b.hjalririaid_chr = ?)
                                                             and a.hjalririaid_chr = ?) tbtrans,
                                                         t_opr_bih_leave t4,
                                                         (select a.empid_chr, a.lastname_vchr, b.groupid_chr
                                                            from t_bse_employee a, t_bse_groupemp b
                                                           where a.empid_chr = b.empid_chr(+)
                                                             and a.status_int = 1
                                                             and b.end_dat is null
                                                             and a.hjalririaid_chr = ?
                                                             and b.hjalririaid_chr(+) = ?) tbemp
                                                   where t1.status_int = 1
                                                     and t1.pstatus_int = 2
                                                     and t1.registerid_chr = tbtrans.registerid_chr
                                                     and t2.bedid_chr = tbtrans.bedid_chr
                                                     and t1.casedoctor_chr = tbemp.empid_chr(+)
                                                     and to_char(t1.inpatient_dat, 'yyyy-mm-dd') <= ?
                                                     and t2.chargeitemid_chr = t3.itemid_chr
                                                     and t1.registerid_chr = t4.registerid_chr
                                                     and to_char(t4.outhjalriria_dat, 'yyyy-mm-dd') > ?
                                                     and not exists (select 1
                                                            from t_opr_bih_warpbedhistory d
                                                           where (t1.registerid_chr || t2.bedid_chr) =
                                                                 (d.registerid_chr || d.bedid_chr)
                                                             and d.hjalririaid_chr = ?)
                                                     and not exists (select 1
                                                            from t_opr_bih_patientcharge c
                                                           where c.registerid_chr = t1.registerid_chr
                                                             and c.chargeitemid_chr = t2.chargeitemid_chr
                                                             and c.des_vchr = '*CWF*'
                                                             and to_char(c.chargeactive_dat, 'yyyy-mm-dd') = ?
                                                             and c.hjalririaid_chr = ?)
                                                     and t1.registerid_chr = ?
                                                     and t2.hjalririaid_chr = ?
                                                     and t3.hjalririaid_chr = ?
                                                     and t4.hjalririaid_chr = ?
                                                ";
                // Bed fee for registrations with pstatus_int 2 that have a leave record, for days
                // strictly before the discharge day (outhjalriria day > charged day). The discharge
                // day itself is not charged here. The transfer bound is compared as a yyyy-MM-dd
                // string, so position 4 is String here, not DateTime as in the first pass. This
                // statement has 17 placeholders, one more than the first pass, for the
                // discharge-day bound.
                objDB = new DbType[17] { DbType.DateTime, DbType.String, DbType.String, DbType.String,       DbType.String,       DbType.String,       DbType.String
                    , DbType.String,    DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String 
                    , DbType.String,    DbType.String,       DbType.String};

                // The slot clause of the first pass never admits pstatus_int 2, so for a given
                // state of the registration only one of the two bed-fee passes can match it.
                // Example of the discharge rule: with a leave record on dt2 + 2 and intdays 4,
                // offsets 0 and 1 are charged here, while offsets 2 and 3 are not.
                objSql = new object[objDB.Length][];

                for (int j = 0; j < objSql.Length; j++)
                {
                    objSql[j] = new object[intdays];
                }

                // Fill order: charge time, creator, activator, transfer day, two transfer hjalriria
                // ids, two employee hjalriria ids, admission bound, discharge bound, package-bed
                // hjalriria id, duplicate-check day, its hjalriria id, RegID, then the t2, t3 and t4
                // hjalriria ids.
                for (int j = 0; j < intdays; j++)
                {
                    // j is the day offset. Positions 8 and 9 hold the admission bound and the
                    // discharge bound, in that order. Both receive the same day string, so
                    // swapping them changes nothing. Giving either a different value requires
                    // keeping that order.
                    li_flag = 0;

                    // The charge time has the same end-of-day form as in the first pass. A '*CWF*'
                    // row posted by either pass therefore blocks the other for that item and day.
                    // A registration whose pstatus_int moved from 1 to 2 between two runs is not
                    // charged twice for one day.
                    objSql[li_flag++][j] = DateTime.Parse(dt2.AddDays(j).ToString("yyyy-MM-dd") + endDel);                //chargeactive
                    // createtype_int 2 and activatetype_int 1 are constants in the SQL of every
                    // insert in this method. Only the two operator ids vary between callers.
                    objSql[li_flag++][j] = OperID.ToString().ToString();               //creator_chr
                    objSql[li_flag++][j] = OperID.ToString().ToString();               //activator_chr
                    //1
                    objSql[li_flag++][j] = dt2.AddDays(j).ToString("yyyy-MM-dd");
                    //2
                    objSql[li_flag++][j] = p_strHjalririaID;
                    //3
                    objSql[li_flag++][j] = p_strHjalririaID;
                    //4
                    objSql[li_flag++][j] = p_strHjalririaID;
                    //5
                    objSql[li_flag++][j] = p_strHjalririaID;
                    //modify_dat
                    objSql[li_flag++][j] = dt2.AddDays(j).ToString("yyyy-MM-dd");
                    //6
                    objSql[li_flag++][j] = dt2.AddDays(j).ToString("yyyy-MM-dd");
                    //7
                    objSql[li_flag++][j] = p_strHjalririaID;
                    //8
                    objSql[li_flag++][j] = dt2.AddDays(j).ToString("yyyy-MM-dd");
                    //9
                    objSql[li_flag++][j] = p_strHjalririaID;
                    //regid
                    objSql[li_flag++][j] = RegID.ToString();
                    //10
                    objSql[li_flag++][j] = p_strHjalririaID;
                    //11
                    objSql[li_flag++][j] = p_strHjalririaID;
                    //12
                    objSql[li_flag++][j] = p_strHjalririaID;
                }

                // Second bed-fee insert. The per-bed extras that follow do not depend on the
                // bed-fee rows: they use their own tag and their own duplicate test.
                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);

                #endregion
       
                //生成诊金和附加费
                #region 按床收取诊金和附加费 - 1
                //按床收取诊金和附加费
                strSql = @"/***按床收取诊金和附加费 - 1 ***/ 
                                        insert into t_opr_bih_patientcharge t5
                                                      (pchargeid_chr,
                                                       patientid_chr,
                                                       registerid_chr,
                                                       chargeactive_dat,
                                                       orderexectype_int,
                                                       clacarea_chr,
                                                       createarea_chr,
                                                       calccateid_chr,
                                                       invcateid_chr,
                                                       chargeitemid_chr,
                                                       chargeitemname_chr,
                                                       unit_vchr,
                                                       unitprice_dec,
                                                       amount_dec,
                                                       discount_dec,
                                                       ismepay_int,
                                                       des_vchr,
                                                       createtype_int,
                                                       creator_chr,
                                                       create_dat,
                                                       status_int,
                                                       pstatus_int,
                                                       activator_chr,
                                                       activatetype_int,
                                                       isrich_int,
                                                       curareaid_chr,
                                                       curbedid_chr,
                                                       doctorid_chr,
                                                       doctor_vchr,
                                                       doctorgroupid_chr,
                                                       totalmoney_dec,
                                                       chargedoctorid_chr,
                                                       chargedoctor_vchr,
                                                       chargedoctorgroupid_chr,
                                                       hjalririaid_chr)
                                                      select lpad(seq_pchargeid.nextval, 18, '0') as pchargeid_chr,
                                                             t1.patientid_chr,
                                                             t1.registerid_chr,
                                                             ? as chargeactive_dat,
                                                             0 as orderexectype_int,
                                                             t1.areaid_chr as clacarea_chr,
                                                             t1.areaid_chr as createarea_chr,
                                                             t3.itemipcalctype_chr,
                                                             t3.itemipinvtype_chr,
                                                             t3.itemid_chr,
                                                             t3.itemname_vchr,
                                                             t3.itemipunit_chr,
                                                             t3.itemprice_mny,
                                                             1 AS amount_dec,
                                                             100 as discount_dec,
                                                             1 as ismepay_int,
                                                             '*ZJFJF*' as des_vchr,
                                                             2 as createtype_int,
                                                             ? as creator_chr,
                                                             sysdate as create_dat,
                                                             1 as status_int,
                                                             1 as pstatus_int,
                                                             ? as activator_chr,
                                                             1 as activatetype_int,
                                                             0 as isrich_int,
                                                             t1.areaid_chr,
                                                             t1.bedid_chr,
                                                             t1.casedoctor_chr,
                                                             tbemp.lastname_vchr,
                                                             tbemp.groupid_chr,
                                                             t3.itemprice_mny,
                                                             t1.casedoctor_chr,
                                                             tbemp.lastname_vchr,
                                                             tbemp.groupid_chr,
                                                             t1.hjalririaid_chr
                                                        from t_opr_bih_register t1,
                                                             t_bse_chargeitem t3,
                                                             (select a.registerid_chr, a.targetbedid_chr as bedid_chr
                                                                from t_opr_bih_transfer a
                                                               where a.modify_dat = (select max(b.modify_dat)
                                                                                       from t_opr_bih_transfer b
                                                                                      where a.registerid_chr = b.registerid_chr
                                                                                        and b.modify_dat <= ?
                                                                                        and b.hjalririaid_chr = ?)
                                                                 and a.hjalririaid_chr = ?) tbtrans,
                                                             t_bse_bed_attach t9,
                                                             (select a.empid_chr, a.lastname_vchr, b.groupid_chr
                                                                from t_bse_employee a, t_bse_groupemp b
                                                               where a.empid_chr = b.empid_chr(+)
                                                                 and a.status_int = 1
                                                                 and b.end_dat is null
                                                                 and a.hjalririaid_chr = ?
                                                                 and b.hjalririaid_chr(+) = ?) tbemp
                                                       where t1.status_int = 1
                                                         and t9.ifstop_int = 0
                                                         [pstatus]
                                                         and t1.registerid_chr = tbtrans.registerid_chr
                                                         and t1.casedoctor_chr = tbemp.empid_chr(+)
                                                         and to_char(t1.inpatient_dat, 'yyyy-mm-dd') <= ?
                                                         and (tbtrans.bedid_chr = t9.bedid_chr and
                                                             t3.itemid_chr = t9.itemid_chr)
                                                         and not exists (select 1
                                                                from t_opr_bih_warpbedhistory d
                                                               where (t1.registerid_chr || tbtrans.bedid_chr) =
                                                                     (d.registerid_chr || d.bedid_chr)
                                                                 and d.hjalririaid_chr = ?)
                                                         and not exists (select 1
                                                                from t_opr_bih_patientcharge c
                                                               where c.registerid_chr = t1.registerid_chr
                                                                 and c.des_vchr = '*ZJFJF*'
                                                                 and to_char(c.chargeactive_dat, 'yyyy-mm-dd') = ?
                                                                 and c.hjalririaid_chr = ?)
                                                         and t1.registerid_chr = ?
                                                         and t1.hjalririaid_chr = ?
                                                         and t3.hjalririaid_chr = ?
                                                         and t9.hjalririaid_chr = ?
                                                    ";
                // First per-bed extras pass, tagged '*ZJFJF*'. It writes one row per item attached
                // to the transfer bed in t_bse_bed_attach with ifstop_int 0, priced from that
                // item. The duplicate test has no item condition, so any '*ZJFJF*' row of the
                // registration on that day blocks every attached item. With two items attached and
                // one already posted, neither is posted on a rerun. The package-bed exclusion here
                // is keyed on the transfer bed. [pstatus] takes the LeaveBedFlag clause.
                strSql = strSql.Replace("[pstatus]", strPStatus.Trim().ToString());

                // Positions 0 and 3 are DateTime, as in the first bed-fee pass. This statement
                // compares the transfer's modify_dat directly with the end-of-day value rather
                // than through to_char.
                objDB = new DbType[16] { DbType.DateTime, DbType.String, DbType.String, DbType.DateTime,       DbType.String,       DbType.String,       DbType.String
                    , DbType.String,    DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String 
                    , DbType.String,       DbType.String};
                objSql = new object[objDB.Length][];

                for (int k = 0; k < objSql.Length; k++)
                {
                    objSql[k] = new object[intdays];
                }

                // Fill order: charge time, creator, activator, transfer bound, four hjalriria ids
                // (transfer and employee subqueries), admission bound, package-bed hjalriria id,
                // duplicate-check day, its hjalriria id, RegID, then the t1, t3 and t9 hjalriria
                // ids.
                for (int k = 0; k < intdays; k++)
                {
                    // k is the day offset. The fill has the same shape as in the first bed-fee
                    // pass. Only the meaning of the last three ids changes, to the t1, t3 and t9
                    // hjalriria ids. They all hold the same value, so only their count has to
                    // match.
                    li_flag = 0;

                    objSql[li_flag++][k] = DateTime.Parse(dt2.AddDays(k).ToString("yyyy-MM-dd") + endDel);                //chargeactive
                    // status_int and pstatus_int of every posted row are fixed at 1 in the SQL.
                    // These are the columns the detach step, the day-account sums and the relink
                    // step select on.
                    objSql[li_flag++][k] = OperID.ToString().ToString();               //creator_chr
                    objSql[li_flag++][k] = OperID.ToString().ToString();               //activator_chr
                    //1
                    objSql[li_flag++][k] = DateTime.Parse(dt2.AddDays(k).ToString("yyyy-MM-dd") + endDel);                  //modify_dat 
                    //2
                    objSql[li_flag++][k] = p_strHjalririaID;
                    //3
                    objSql[li_flag++][k] = p_strHjalririaID;
                    //4
                    objSql[li_flag++][k] = p_strHjalririaID;
                    //5
                    objSql[li_flag++][k] = p_strHjalririaID;
                    //modify_dat
                    objSql[li_flag++][k] = dt2.AddDays(k).ToString("yyyy-MM-dd");
                    //6
                    objSql[li_flag++][k] = p_strHjalririaID;
                    //7
                    objSql[li_flag++][k] = dt2.AddDays(k).ToString("yyyy-MM-dd");
                    //8
                    objSql[li_flag++][k] = p_strHjalririaID;
                    //Regid
                    objSql[li_flag++][k] = RegID.ToString();
                    //9
                    objSql[li_flag++][k] = p_strHjalririaID;
                    //10
                    objSql[li_flag++][k] = p_strHjalririaID;
                    //11
                    objSql[li_flag++][k] = p_strHjalririaID;
                }

                // First extras insert. A bed with no active attached item produces no row, and
                // this is not an error.
                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);

                #endregion

                #region 按床收取诊金和附加费 - 2
                //收费附加费
                strSql = @"/***按床收取诊金和附加费 - 2 ***/ 
                                        insert into t_opr_bih_patientcharge t5
                                                      (pchargeid_chr,
                                                       patientid_chr,
                                                       registerid_chr,
                                                       chargeactive_dat,
                                                       orderexectype_int,
                                                       clacarea_chr,
                                                       createarea_chr,
                                                       calccateid_chr,
                                                       invcateid_chr,
                                                       chargeitemid_chr,
                                                       chargeitemname_chr,
                                                       unit_vchr,
                                                       unitprice_dec,
                                                       amount_dec,
                                                       discount_dec,
                                                       ismepay_int,
                                                       des_vchr,
                                                       createtype_int,
                                                       creator_chr,
                                                       create_dat,
                                                       status_int,
                                                       pstatus_int,
                                                       activator_chr,
                                                       activatetype_int,
                                                       isrich_int,
                                                       curareaid_chr,
                                                       curbedid_chr,
                                                       doctorid_chr,
                                                       doctor_vchr,
                                                       doctorgroupid_chr,
                                                       totalmoney_dec,
                                                       chargedoctorid_chr,
                                                       chargedoctor_vchr,
                                                       chargedoctorgroupid_chr,
                                                       hjalririaid_chr)
                                                      select lpad(seq_pchargeid.nextval, 18, '0') as pchargeid_chr,
                                                             t1.patientid_chr,
                                                             t1.registerid_chr,
                                                             ? as chargeactive_dat,
                                                             0 as orderexectype_int,
                                                             t1.areaid_chr as clacarea_chr,
                                                             t1.areaid_chr as createarea_chr,
                                                             t3.itemipcalctype_chr,
                                                             t3.itemipinvtype_chr,
                                                             t3.itemid_chr,
                                                             t3.itemname_vchr,
                                                             t3.itemipunit_chr,
                                                             t3.itemprice_mny,
                                                             1 AS amount_dec,
                                                             100 as discount_dec,
                                                             1 as ismepay_int,
                                                             '*ZJFJF*' as des_vchr,
                                                             2 as createtype_int,
                                                             ? as creator_chr,
                                                             sysdate as create_dat,
                                                             1 as status_int,
                                                             1 as pstatus_int,
                                                             ? as activator_chr,
                                                             1 as activatetype_int,
                                                             0 as isrich_int,
                                                             t1.areaid_chr,
                                                             t1.bedid_chr,
                                                             t1.casedoctor_chr,
                                                             tbemp.lastname_vchr,
                                                             tbemp.groupid_chr,
                                                             t3.itemprice_mny,
                                                             t1.casedoctor_chr,
                                                             tbemp.lastname_vchr,
                                                             tbemp.groupid_chr,
                                                             t1.hjalririaid_chr
                                                        from t_opr_bih_register t1,
                                                             t_bse_chargeitem t3,
                                                             (select a.registerid_chr, a.targetbedid_chr as bedid_chr
                                                                from t_opr_bih_transfer a
                                                               where a.modify_dat = (select max(b.modify_dat)
                                                                                       from t_opr_bih_transfer b
                                                                                      where a.registerid_chr = b.registerid_chr
                                                                                        and to_char(b.modify_dat, 'yyyy-mm-dd') <= ?
                                                                                        and b.hjalririaid_chr = ?)
                                                                 and a.hjalririaid_chr = ?) tbtrans,
                                                             t_opr_bih_leave t4,
                                                             t_bse_bed_attach t9,
                                                             (select a.empid_chr, a.lastname_vchr, b.groupid_chr
                                                                from t_bse_employee a, t_bse_groupemp b
                                                               where a.empid_chr = b.empid_chr(+)
                                                                 and a.status_int = 1
                                                                 and b.end_dat is null
                                                                 and a.hjalririaid_chr = ?
                                                                 and b.hjalririaid_chr(+) = ?) tbemp
                                                       where t1.status_int = 1
                                                         and t1.pstatus_int = 2
                                                         and t9.ifstop_int = 0
                                                         and t1.registerid_chr = t4.registerid_chr
                                                         and t1.casedoctor_chr = tbemp.empid_chr(+)
                                                         and to_char(t4.outhjalriria_dat, 'yyyy-mm-dd') > ?
                                                         and t1.registerid_chr = tbtrans.registerid_chr
                                                         and to_char(t1.inpatient_dat, 'yyyy-mm-dd') <= ?
                                                         and (tbtrans.bedid_chr = t9.bedid_chr and
                                                             t3.itemid_chr = t9.itemid_chr)
                                                         and not exists (select 1
                                                                from t_opr_bih_warpbedhistory d
                                                               where (t1.registerid_chr || tbtrans.bedid_chr) =
                                                                     (d.registerid_chr || d.bedid_chr)
                                                                 and d.hjalririaid_chr = ?)
                                                         and not exists (select 1
                                                                from t_opr_bih_patientcharge c
                                                               where c.registerid_chr = t1.registerid_chr
                                                                 and c.des_vchr = '*ZJFJF*'
                                                                 and to_char(c.chargeactive_dat, 'yyyy-mm-dd') = ?
                                                                 and c.hjalririaid_chr = ?)
                                                         and t1.registerid_chr = ?
                                                         and t1.hjalririaid_chr = ?
                                                         and t3.hjalririaid_chr = ?
                                                         and t4.hjalririaid_chr = ?
                                                         and t9.hjalririaid_chr = ?
                                                    ";

                // Second per-bed extras pass, for pstatus_int 2 with a leave record, covering days
                // strictly before the discharge day. The transfer bound at position 3 is a day
                // string compared through to_char, so it is String here rather than DateTime. With
                // the discharge bound and the t4 hjalriria id, the statement has 18 placeholders,
                // two more than the first pass.
                objDB = new DbType[18] { DbType.DateTime, DbType.String, DbType.String, DbType.String,       DbType.String,       DbType.String,       DbType.String
                    , DbType.String,    DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String 
                    , DbType.String,    DbType.String,       DbType.String,       DbType.String};
                objSql = new object[objDB.Length][];

                for (int h = 0; h < objSql.Length; h++)
                {
                    objSql[h] = new object[intdays];
                }

                // Fill order: charge time, creator, activator, transfer day, four hjalriria ids,
                // discharge bound, admission bound, package-bed hjalriria id, duplicate-check day,
                // its hjalriria id, RegID, then the t1, t3, t4 and t9 hjalriria ids.
                for (int h = 0; h < intdays; h++)
                {
                    // h is the day offset. In this statement the discharge bound comes before the
                    // admission bound, at positions 8 and 9. Both hold the same day string, and
                    // the package-bed hjalriria id follows at 10.
                    li_flag = 0;

                    // The '*ZJFJF*' duplicate test reads this time back by its day. A registration
                    // whose pstatus_int changed between two runs is therefore not given the extras
                    // twice for the same day.
                    objSql[li_flag++][h] = DateTime.Parse(dt2.AddDays(h).ToString("yyyy-MM-dd") + endDel);                //chargeactive
                    // isrich_int 0, ismepay_int 1 and orderexectype_int 0 are constants in the
                    // select list of every insert in this method. They are not bound from C#.
                    objSql[li_flag++][h] = OperID.ToString().ToString();               //creator_chr
                    objSql[li_flag++][h] = OperID.ToString().ToString();               //activator_chr
                    //1
                    objSql[li_flag++][h] = dt2.AddDays(h).ToString("yyyy-MM-dd");
                    //2
                    objSql[li_flag++][h] = p_strHjalririaID;
                    //3
                    objSql[li_flag++][h] = p_strHjalririaID;
                    //4
                    objSql[li_flag++][h] = p_strHjalririaID;
                    //5
                    objSql[li_flag++][h] = p_strHjalririaID;
                    //modify_dat
                    objSql[li_flag++][h] = dt2.AddDays(h).ToString("yyyy-MM-dd");
                    //6
                    objSql[li_flag++][h] = dt2.AddDays(h).ToString("yyyy-MM-dd");
                    //7
                    objSql[li_flag++][h] = p_strHjalririaID;
                    //8
                    objSql[li_flag++][h] = dt2.AddDays(h).ToString("yyyy-MM-dd");
                    //9
                    objSql[li_flag++][h] = p_strHjalririaID;
                    //RegID
                    objSql[li_flag++][h] = RegID.ToString();
                    //10
                    objSql[li_flag++][h] = p_strHjalririaID;
                    //11
                    objSql[li_flag++][h] = p_strHjalririaID;
                    //12
                    objSql[li_flag++][h] = p_strHjalririaID;
                    //13
                    objSql[li_flag++][h] = p_strHjalririaID;
                }

                // Per-bed extras end here. The package-bed charges that follow still use the
                // LeaveBedFlag clause held in strPStatus.
                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);

                #endregion
          
                #region 包床记费 - 1
                //包床记费
                strSql = @"/***生成包床费 -1 ***/ 
                                      insert into t_opr_bih_patientcharge t5
                                                   (pchargeid_chr,
                                                    patientid_chr,
                                                    registerid_chr,
                                                    chargeactive_dat,
                                                    orderexectype_int,
                                                    clacarea_chr,
                                                    createarea_chr,
                                                    calccateid_chr,
                                                    invcateid_chr,
                                                    chargeitemid_chr,
                                                    chargeitemname_chr,
                                                    unit_vchr,
                                                    unitprice_dec,
                                                    amount_dec,
                                                    discount_dec,
                                                    ismepay_int,
                                                    des_vchr,
                                                    createtype_int,
                                                    creator_chr,
                                                    create_dat,
                                                    status_int,
                                                    pstatus_int,
                                                    activator_chr,
                                                    activatetype_int,
                                                    isrich_int,
                                                    curareaid_chr,
                                                    curbedid_chr,
                                                    doctorid_chr,
                                                    doctor_vchr,
                                                    doctorgroupid_chr,
                                                    totalmoney_dec,
                                                    chargedoctorid_chr,
                                                    chargedoctor_vchr,
                                                    chargedoctorgroupid_chr,
                                                    hjalririaid_chr)
                                                   select lpad(seq_pchargeid.nextval, 18, '0') as pchargeid_chr,
                                                          t1.patientid_chr,
                                                          t1.registerid_chr,
                                                          ? as chargeactive_dat,
                                                          0 as orderexectype_int,
                                                          t1.areaid_chr as clacarea_chr,
                                                          t1.areaid_chr as createarea_chr,
                                                          t3.itemipcalctype_chr,
                                                          t3.itemipinvtype_chr,
                                                          t3.itemid_chr,
                                                          t3.itemname_vchr,
                                                          t3.itemipunit_chr,
                                                          t3.itemprice_mny,
                                                          1 AS amount_dec,
                                                          100 as discount_dec,
                                                          1 as ismepay_int,
                                                          '*BCF*' as des_vchr,
                                                          2 as createtype_int,
                                                          ? as creator_chr,
                                                          sysdate as create_dat,
                                                          1 as status_int,
                                                          1 as pstatus_int,
                                                          ? as activator_chr,
                                                          1 as activatetype_int,
                                                          0 as isrich_int,
                                                          t1.areaid_chr,
                                                          t1.bedid_chr,
                                                          t1.casedoctor_chr,
                                                          tbemp.lastname_vchr,
                                                          tbemp.groupid_chr,
                                                          t3.itemprice_mny,
                                                          t1.casedoctor_chr,
                                                          tbemp.lastname_vchr,
                                                          tbemp.groupid_chr,
                                                          t1.hjalririaid_chr
                                                     from t_opr_bih_register t1,
                                                          t_bse_bed t2,
                                                          t_bse_chargeitem t3,
                                                          t_opr_bih_warpbedhistory t4,
                                                          (select a.empid_chr, a.lastname_vchr, b.groupid_chr
                                                             from t_bse_employee a, t_bse_groupemp b
                                                            where a.empid_chr = b.empid_chr(+)
                                                              and a.status_int = 1
                                                              and b.end_dat is null
                                                              and a.hjalririaid_chr = ?
                                                              and b.hjalririaid_chr(+) = ?) tbemp
                                                    where t4.registerid_chr = t1.registerid_chr
                                                      and t1.status_int = 1
                                                      [pstatus]
                                                      and t4.bedid_chr = t2.bedid_chr
                                                      and t1.casedoctor_chr = tbemp.empid_chr(+)
                                                      and (to_char(t4.start_dat, 'yyyy-mm-dd') <= ? and
                                                          ? <= to_char((case nvl(t4.end_dat, sysdate) when sysdate then
                                                                         sysdate else t4.end_dat end),
                                                                        'yyyy-mm-dd'))
                                                      and to_char(t1.inpatient_dat, 'yyyy-mm-dd') <= ?
                                                      and t2.chargeitemid_chr = t3.itemid_chr
                                                      and not exists (select 1
                                                             from t_opr_bih_patientcharge c
                                                            where c.registerid_chr = t1.registerid_chr
                                                              and c.chargeitemid_chr = t2.chargeitemid_chr
                                                              and c.des_vchr = '*BCF*'
                                                              and to_char(c.chargeactive_dat, 'yyyy-mm-dd') = ?
                                                              and c.hjalririaid_chr = ?)
                                                      and t1.registerid_chr = ?
                                                      and t1.hjalririaid_chr = ?
                                                      and t2.hjalririaid_chr = ?
                                                      and t3.hjalririaid_chr = ?
                                                      and t4.hjalririaid_chr = ?
                                                ";

                // Package-bed fee, tagged '*BCF*', charged for every bed in the package-bed
                // history whose period covers the charged day. A null end_dat is read as today, so
                // an open package is charged from its start day up to and including the current
                // date but not for later days. A closed one is charged through its end day
                // inclusive. Without a transfer subquery, this statement's placeholders begin with
                // the two employee hjalriria ids right after the operator ids.
                strSql = strSql.Replace("[pstatus]", strPStatus.Trim().ToString());

                // The package-bed first pass has no transfer subquery, so every position after the
                // charge time is String. Position 3 opens the two employee hjalriria ids. The 15
                // placeholders cover the operator ids, period start and end, admission and
                // duplicate-check days, ids and RegID.
                objDB = new DbType[15] { DbType.DateTime, DbType.String, DbType.String, DbType.String,       DbType.String,       DbType.String,       DbType.String
                    , DbType.String,    DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String 
                    , DbType.String};
                objSql = new object[objDB.Length][];

                for (int l = 0; l < objSql.Length; l++)
                {
                    objSql[l] = new object[intdays];
                }

                // Fill order: charge time, creator, activator, two employee hjalriria ids, period
                // start bound, period end bound, admission bound, duplicate-check day, its
                // hjalriria id, RegID, then the t1, t2, t3 and t4 hjalriria ids.
                for (int l = 0; l < intdays; l++)
                {
                    // l is the day offset. The same day string is tested against both ends of the
                    // package period: to_char(start_dat) <= day and day <= end day or today.
                    // Example: a package starting on dt2 + 1 with no end date is charged for
                    // offset 1 onward up to the current date, and not for offset 0.
                    li_flag = 0;

                    // The '*BCF*' duplicate test matches on item as well as tag. A package bed
                    // whose item already has a '*BCF*' row that day is skipped, while another
                    // package bed with a different item is still charged.
                    objSql[li_flag++][l] = DateTime.Parse(dt2.AddDays(l).ToString("yyyy-MM-dd") + endDel);                //chargeactive
                    // amount_dec is fixed at 1 and discount_dec at 100 in the bed, extras, package
                    // and air-conditioning inserts. Only the continuous-order inserts take their
                    // amount from the order's charge line.
                    objSql[li_flag++][l] = OperID.ToString().ToString();               //creator_chr
                    objSql[li_flag++][l] = OperID.ToString().ToString();               //activator_chr
                    //1
                    objSql[li_flag++][l] = p_strHjalririaID;
                    //6
                    objSql[li_flag++][l] = p_strHjalririaID;
                    //2
                    objSql[li_flag++][l] = dt2.AddDays(l).ToString("yyyy-MM-dd");
                    //3
                    objSql[li_flag++][l] = dt2.AddDays(l).ToString("yyyy-MM-dd");
                    //4
                    objSql[li_flag++][l] = dt2.AddDays(l).ToString("yyyy-MM-dd");//14
                    //5
                    objSql[li_flag++][l] = dt2.AddDays(l).ToString("yyyy-MM-dd");//15
                    //7
                    objSql[li_flag++][l] = p_strHjalririaID;
                    //Regid
                    objSql[li_flag++][l] = RegID.ToString();
                    //9
                    objSql[li_flag++][l] = p_strHjalririaID;
                    //10
                    objSql[li_flag++][l] = p_strHjalririaID;
                    //11
                    objSql[li_flag++][l] = p_strHjalririaID;
                    //12
                    objSql[li_flag++][l] = p_strHjalririaID;

                }

                // First package-bed insert. A registration with no package-bed history covering
                // the day produces no row here.
                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);

                #endregion
                //包床记费
                #region  包床记费 - 2
                //包床收费
                strSql = @"/***生成包床费 - 2 ***/ 
                                      insert into t_opr_bih_patientcharge t5
                                                  (pchargeid_chr,
                                                   patientid_chr,
                                                   registerid_chr,
                                                   chargeactive_dat,
                                                   orderexectype_int,
                                                   clacarea_chr,
                                                   createarea_chr,
                                                   calccateid_chr,
                                                   invcateid_chr,
                                                   chargeitemid_chr,
                                                   chargeitemname_chr,
                                                   unit_vchr,
                                                   unitprice_dec,
                                                   amount_dec,
                                                   discount_dec,
                                                   ismepay_int,
                                                   des_vchr,
                                                   createtype_int,
                                                   creator_chr,
                                                   create_dat,
                                                   status_int,
                                                   pstatus_int,
                                                   activator_chr,
                                                   activatetype_int,
                                                   isrich_int,
                                                   curareaid_chr,
                                                   curbedid_chr,
                                                   doctorid_chr,
                                                   doctor_vchr,
                                                   doctorgroupid_chr,
                                                   totalmoney_dec,
                                                   chargedoctorid_chr,
                                                   chargedoctor_vchr,
                                                   chargedoctorgroupid_chr,
                                                   hjalririaid_chr)
                                                  select lpad(seq_pchargeid.nextval, 18, '0') as pchargeid_chr,
                                                         t1.patientid_chr,
                                                         t1.registerid_chr,
                                                         ? as chargeactive_dat,
                                                         0 as orderexectype_int,
                                                         t1.areaid_chr as clacarea_chr,
                                                         t1.areaid_chr as createarea_chr,
                                                         t3.itemipcalctype_chr,
                                                         t3.itemipinvtype_chr,
                                                         t3.itemid_chr,
                                                         t3.itemname_vchr,
                                                         t3.itemipunit_chr,
                                                         t3.itemprice_mny,
                                                         1 AS amount_dec,
                                                         100 as discount_dec,
                                                         1 as ismepay_int,
                                                         '*BCF*' as des_vchr,
                                                         2 as createtype_int,
                                                         ? as creator_chr,
                                                         sysdate as create_dat,
                                                         1 as status_int,
                                                         1 as pstatus_int,
                                                         ? as activator_chr,
                                                         1 as activatetype_int,
                                                         0 as isrich_int,
                                                         t1.areaid_chr,
                                                         t1.bedid_chr,
                                                         t1.casedoctor_chr,
                                                         tbemp.lastname_vchr,
                                                         tbemp.groupid_chr,
                                                         t3.itemprice_mny,
                                                         t1.casedoctor_chr,
                                                         tbemp.lastname_vchr,
                                                         tbemp.groupid_chr,
                                                         t1.hjalririaid_chr
                                                    from t_opr_bih_register t1,
                                                         t_bse_bed t2,
                                                         t_bse_chargeitem t3,
                                                         t_opr_bih_warpbedhistory t4,
                                                         t_opr_bih_leave t5,
                                                         (select a.empid_chr, a.lastname_vchr, b.groupid_chr
                                                            from t_bse_employee a, t_bse_groupemp b
                                                           where a.empid_chr = b.empid_chr(+)
                                                             and a.status_int = 1
                                                             and b.end_dat is null
                                                             and a.hjalririaid_chr = ?
                                                             and b.hjalririaid_chr(+) = ?) tbemp
                                                   where t4.registerid_chr = t1.registerid_chr
                                                     and t1.status_int = 1
                                                     and t1.pstatus_int = 2
                                                     and t4.bedid_chr = t2.bedid_chr
                                                     and t1.casedoctor_chr = tbemp.empid_chr(+)
                                                     and (to_char(t4.start_dat, 'yyyy-mm-dd') <= ? and
                                                         ? <= to_char((case nvl(t4.end_dat, sysdate) when sysdate then
                                                                        sysdate else t4.end_dat end),
                                                                       'yyyy-mm-dd'))
                                                     and to_char(t1.inpatient_dat, 'yyyy-mm-dd') <= ?
                                                     and t1.registerid_chr = t5.registerid_chr
                                                     and to_char(t5.outhjalriria_dat, 'yyyy-mm-dd') > ?
                                                     and t2.chargeitemid_chr = t3.itemid_chr
                                                     and not exists (select 1
                                                            from t_opr_bih_patientcharge c
                                                           where c.registerid_chr = t1.registerid_chr
                                                             and c.chargeitemid_chr = t2.chargeitemid_chr
                                                             and c.des_vchr = '*BCF*'
                                                             and to_char(c.chargeactive_dat, 'yyyy-mm-dd') = ?
                                                             and c.hjalririaid_chr = ?)
                                                     and t1.registerid_chr = ?
                                                     and t1.hjalririaid_chr = ?
                                                     and t2.hjalririaid_chr = ?
                                                     and t3.hjalririaid_chr = ?
                                                     and t4.hjalririaid_chr = ?
                                                     and t5.hjalririaid_chr = ?
                                                ";

                // Second package-bed pass, for pstatus_int 2 with a leave record aliased t5 inside
                // the select, charging days before the discharge day. It has 17 placeholders: the
                // first pass's 15 plus the discharge bound and the t5 hjalriria id. Only the
                // charge time is DateTime.
                objDB = new DbType[17] { DbType.DateTime, DbType.String, DbType.String, DbType.String,       DbType.String,       DbType.String,       DbType.String
                    , DbType.String,    DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String 
                    , DbType.String,    DbType.String,       DbType.String};
                objSql = new object[objDB.Length][];

                for (int m = 0; m < objSql.Length; m++)
                {
                    objSql[m] = new object[intdays];
                }

                // Fill order: charge time, creator, activator, two employee hjalriria ids, five day
                // strings (period start, period end, admission, discharge, duplicate check), one
                // hjalriria id, RegID, then the t1, t2, t3, t4 and t5 hjalriria ids.
                for (int m = 0; m < intdays; m++)
                {
                    // m is the day offset. Five equal day strings fill positions 5 to 9: period
                    // start, period end, admission, discharge and duplicate check. With a leave on
                    // dt2 + 3 and a package covering the whole run, offsets 0 to 2 are charged and
                    // offset 3 is not.
                    li_flag = 0;

                    objSql[li_flag++][m] = DateTime.Parse(dt2.AddDays(m).ToString("yyyy-MM-dd") + endDel);                //chargeactive
                    // totalmoney_dec equals the item price because the amount is 1. The
                    // day-account sum built later multiplies amount_dec by unitprice_dec and does
                    // not read totalmoney_dec.
                    objSql[li_flag++][m] = OperID.ToString().ToString();               //creator_chr
                    objSql[li_flag++][m] = OperID.ToString().ToString();               //activator_chr
                    //1
                    objSql[li_flag++][m] = p_strHjalririaID;
                    //6
                    objSql[li_flag++][m] = p_strHjalririaID;
                    //2
                    objSql[li_flag++][m] = dt2.AddDays(m).ToString("yyyy-MM-dd");
                    //3
                    objSql[li_flag++][m] = dt2.AddDays(m).ToString("yyyy-MM-dd");
                    //4
                    objSql[li_flag++][m] = dt2.AddDays(m).ToString("yyyy-MM-dd");//14
                    //5
                    objSql[li_flag++][m] = dt2.AddDays(m).ToString("yyyy-MM-dd");//15
                    //6
                    objSql[li_flag++][m] = dt2.AddDays(m).ToString("yyyy-MM-dd");//16
                    //7
                    objSql[li_flag++][m] = p_strHjalririaID;
                    //RegID
                    objSql[li_flag++][m] = RegID.ToString();
                    //9
                    objSql[li_flag++][m] = p_strHjalririaID;
                    //10
                    objSql[li_flag++][m] = p_strHjalririaID;
                    //11
                    objSql[li_flag++][m] = p_strHjalririaID;
                    //12
                    objSql[li_flag++][m] = p_strHjalririaID;
                    //13
                    objSql[li_flag++][m] = p_strHjalririaID;
                }

                // Second package-bed insert. The bed-related charges end here. Everything below is
                // either conditional on the air-conditioning window or order-based.
                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);

                #endregion

                // -999 again means 1, now for the air-conditioning flag. strPStatus is rebuilt
                // from this flag, so the air-conditioning first passes can admit pstatus_int 4
                // even when the bed passes did not, and the reverse.
                if (LeaveAirFlag == -999)
                {
                    LeaveAirFlag = 1;
                }

                //generate  ac fee - 1
                strPStatus = LeaveAirFlag == 1 ? " and (t1.pstatus_int = 1 or t1.pstatus_int = 4) " : " and (t1.pstatus_int = 1) ";

                // blnSummer decides whether the four air-conditioning passes run at all. It is
                // computed once from FeeDate, not per charged day. Every day of the run therefore
                // follows FeeDate's month, even when the days from dt2 cross into a month outside
                // the window.
                bool blnSummer = false;

                // Characters 5 and 6 of FeeDate are read as the month, which assumes a yyyy-MM
                // layout at the start of the string. A FeeDate shorter than 7 characters throws
                // ArgumentOutOfRangeException, and non-digits throw FormatException. Either
                // reaches the catch block after all bed and package-bed inserts have been sent.
                int month = Convert.ToInt32(FeeDate.Substring(5, 2));
                // Both bounds are inclusive. With a window of 6 to 9, month 9 qualifies and month
                // 10 does not. A window whose start is larger than its end, such as 11 to 2,
                // matches no month, because both tests must hold.
                if (li_BeginMonth <= month && month <= li_EndMonth)
                {
                    blnSummer = true;
                }

                // Outside the window none of the air-conditioning inserts runs, and control goes
                // straight to the continuous-order charges. No later step reads blnSummer.
                if (blnSummer)
                {

                    #region  生成床位空调费 - 1

                    // First air-conditioning pass. It writes one row for the registration when the
                    // transfer bed has airchargeflg_int 1, priced from the bed's
                    // airchargeitemid_chr item. Unlike the other passes, its des_vchr is none of
                    // the tags used elsewhere, and its duplicate test ignores des_vchr. Any charge
                    // of that item on that day therefore blocks it, whichever step posted it. The
                    // transfer bound is a day string, and the package-bed exclusion works as for
                    // the bed fee.
                    strSql = @"/***生成床位空调费 - 1 ***/
                                     insert into t_opr_bih_patientcharge t5
                                                      (pchargeid_chr,
                                                       patientid_chr,
                                                       registerid_chr,
                                                       chargeactive_dat,
                                                       orderexectype_int,
                                                       clacarea_chr,
                                                       createarea_chr,
                                                       calccateid_chr,
                                                       invcateid_chr,
                                                       chargeitemid_chr,
                                                       chargeitemname_chr,
                                                       unit_vchr,
                                                       unitprice_dec,
                                                       amount_dec,
                                                       discount_dec,
                                                       ismepay_int,
                                                       des_vchr,
                                                       createtype_int,
                                                       creator_chr,
                                                       create_dat,
                                                       status_int,
                                                       pstatus_int,
                                                       activator_chr,
                                                       activatetype_int,
                                                       isrich_int,
                                                       curareaid_chr,
                                                       curbedid_chr,
                                                       doctorid_chr,
                                                       doctor_vchr,
                                                       doctorgroupid_chr,
                                                       totalmoney_dec,
                                                       chargedoctorid_chr,
                                                       chargedoctor_vchr,
                                                       chargedoctorgroupid_chr,
                                                       hjalririaid_chr)
                                                      select lpad(seq_pchargeid.nextval, 18, '0') as pchargeid_chr,
                                                             t1.patientid_chr,
                                                             t1.registerid_chr,
                                                             ? as chargeactive_dat,
                                                             0 as orderexectype_int,
                                                             t1.areaid_chr as clacarea_chr,
                                                             t1.areaid_chr as createarea_chr,
                                                             t3.itemipcalctype_chr,
                                                             t3.itemipinvtype_chr,
                                                             t3.itemid_chr,
                                                             t3.itemname_vchr,
                                                             t3.itemipunit_chr,
                                                             t3.itemprice_mny,
                                                             1 AS amount_dec,
                                                             100 as discount_dec,
                                                             1 as ismepay_int,
                                                             '' as des_vchr,
                                                             2 as createtype_int,
                                                             ? as creator_chr,
                                                             sysdate as create_dat,
                                                             1 as status_int,
                                                             1 as pstatus_int,
                                                             ? as activator_chr,
                                                             1 as activatetype_int,
                                                             0 as isrich_int,
                                                             t1.areaid_chr,
                                                             t1.bedid_chr,
                                                             t1.casedoctor_chr,
                                                             tbemp.lastname_vchr,
                                                             tbemp.groupid_chr,
                                                             t3.itemprice_mny,
                                                             t1.casedoctor_chr,
                                                             tbemp.lastname_vchr,
                                                             tbemp.groupid_chr,
                                                             t1.hjalririaid_chr
                                     from t_opr_bih_register t1, 
                                          t_bse_bed t2, 
                                          t_bse_chargeitem t3,
                                          (
                                             select a.registerid_chr, a.targetbedid_chr as bedid_chr  
                                               from t_opr_bih_transfer a
                                              where a.modify_dat = (select max(b.modify_dat) 
                                                                      from t_opr_bih_transfer b 
                                                                     where a.registerid_chr = b.registerid_chr 
                                                                       and to_char(b.modify_dat, 'yyyy-mm-dd') <= ?
                                                                       and b.hjalririaid_chr = ?)
                                                and a.hjalririaid_chr = ?
                                           ) tbtrans,                                                                
                                           (select a.empid_chr, a.lastname_vchr, b.groupid_chr
                                              from t_bse_employee a, t_bse_groupemp b
                                             where a.empid_chr = b.empid_chr(+) 
                                               and a.status_int = 1 
                                               and b.end_dat is null 
                                               and a.hjalririaid_chr = ?
                                               and b.hjalririaid_chr(+) = ?) tbemp 
                                    where t1.status_int = 1
                                      [pstatus]
                                      and t1.registerid_chr = tbtrans.registerid_chr 
                                      and t2.bedid_chr = tbtrans.bedid_chr 
                                      and t1.casedoctor_chr = tbemp.empid_chr(+)   
                                      and t2.airchargeflg_int = 1 
                                      and to_char(t1.inpatient_dat, 'yyyy-mm-dd') <= ?
                                      and t2.airchargeitemid_chr = t3.itemid_chr 
                                      and not exists (
                                                select 1 
                                                  from t_opr_bih_warpbedhistory d 
                                                 where (t1.registerid_chr || t2.bedid_chr) = (d.registerid_chr || d.bedid_chr) 
                                                   and d.hjalririaid_chr = ?
                                                     )
                                      and not exists (
                                             select 1
                                               from t_opr_bih_patientcharge c
                                              where c.registerid_chr = t1.registerid_chr
                                                and c.chargeitemid_chr = t2.airchargeitemid_chr
                                                and to_char(c.chargeactive_dat, 'yyyy-mm-dd') = ?
                                                and c.hjalririaid_chr = ?)
                                     and t1.registerid_chr = ?
                                     and t1.hjalririaid_chr = ?
                                     and t2.hjalririaid_chr = ?
                                     and t3.hjalririaid_chr = ?
                                     ";

                    // In this block [pstatus] takes the clause built from LeaveAirFlag, not the
                    // bed flag.
                    strSql = strSql.Replace("[pstatus]", strPStatus.Trim().ToString());

                    // Position 3 is String because this statement compares the transfer bound as
                    // text. The count is 16, the same as the first bed-fee pass, but the type at
                    // position 3 differs, so the two arrays are not interchangeable.
                    objDB = new DbType[16] { DbType.DateTime, DbType.String, DbType.String, DbType.String,       DbType.String,       DbType.String,       DbType.String
                    , DbType.String,    DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String 
                    , DbType.String,       DbType.String};

                    objSql = new object[objDB.Length][];

                    for (int p = 0; p < objSql.Length; p++)
                    {
                        objSql[p] = new object[intdays];
                    }

                    // Fill order: charge time, creator, activator, transfer day, four hjalriria
                    // ids, admission bound, package-bed hjalriria id, duplicate-check day, its
                    // hjalriria id, RegID, then the t1, t2 and t3 hjalriria ids.
                    for (int p = 0; p < intdays; p++)
                    {
                        // p is the day offset. The fill mirrors the first bed-fee pass, except
                        // that position 3 is the day string rather than an end-of-day DateTime.
                        li_flag = 0;

                        objSql[li_flag++][p] = DateTime.Parse(dt2.AddDays(p).ToString("yyyy-MM-dd") + endDel);                //chargeactive
                        // The charged item comes from the bed's airchargeitemid_chr, not its
                        // chargeitemid_chr. A bed therefore carries its air-conditioning price
                        // separately from its bed price, and only beds flagged with
                        // airchargeflg_int 1 take part.
                        objSql[li_flag++][p] = OperID.ToString().ToString();               //creator_chr
                        objSql[li_flag++][p] = OperID.ToString().ToString();               //activator_chr
                        //modify_dat
                        objSql[li_flag++][p] = dt2.AddDays(p).ToString("yyyy-MM-dd");
                        //1
                        objSql[li_flag++][p] = p_strHjalririaID;
                        //2
                        objSql[li_flag++][p] = p_strHjalririaID;
                        //3
                        objSql[li_flag++][p] = p_strHjalririaID;
                        //4
                        objSql[li_flag++][p] = p_strHjalririaID;
                        //5
                        objSql[li_flag++][p] = dt2.AddDays(p).ToString("yyyy-MM-dd");
                        //6
                        objSql[li_flag++][p] = p_strHjalririaID;
                        //7
                        objSql[li_flag++][p] = dt2.AddDays(p).ToString("yyyy-MM-dd");
                        //8
                        objSql[li_flag++][p] = p_strHjalririaID;
                        //Regid
                        objSql[li_flag++][p] = RegID.ToString();
                        //9
                        objSql[li_flag++][p] = p_strHjalririaID;
                        //10
                        objSql[li_flag++][p] = p_strHjalririaID;
                        //11
                        objSql[li_flag++][p] = p_strHjalririaID;
                    }

                    // First air-conditioning insert. Beds without the air flag, and beds in the
                    // package-bed history of the registration, give no row here.
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);

                    #endregion

                    #region  生成床位空调费 - 2

                    //generate ac fee 2

                    strSql = @"/***生成床位空调费 - 2***/
                              insert into t_opr_bih_patientcharge t5
                                              (pchargeid_chr,
                                               patientid_chr,
                                               registerid_chr,
                                               chargeactive_dat,
                                               orderexectype_int,
                                               clacarea_chr,
                                               createarea_chr,
                                               calccateid_chr,
                                               invcateid_chr,
                                               chargeitemid_chr,
                                               chargeitemname_chr,
                                               unit_vchr,
                                               unitprice_dec,
                                               amount_dec,
                                               discount_dec,
                                               ismepay_int,
                                               des_vchr,
                                               createtype_int,
                                               creator_chr,
                                               create_dat,
                                               status_int,
                                               pstatus_int,
                                               activator_chr,
                                               activatetype_int,
                                               isrich_int,
                                               curareaid_chr,
                                               curbedid_chr,
                                               doctorid_chr,
                                               doctor_vchr,
                                               doctorgroupid_chr,
                                               totalmoney_dec,
                                               chargedoctorid_chr,
                                               chargedoctor_vchr,
                                               chargedoctorgroupid_chr,
                                               hjalririaid_chr)
                                              select lpad(seq_pchargeid.nextval, 18, '0') as pchargeid_chr,
                                                     t1.patientid_chr,
                                                     t1.registerid_chr,
                                                     ? as chargeactive_dat,
                                                     0 as orderexectype_int,
                                                     t1.areaid_chr as clacarea_chr,
                                                     t1.areaid_chr as createarea_chr,
                                                     t3.itemipcalctype_chr,
                                                     t3.itemipinvtype_chr,
                                                     t3.itemid_chr,
                                                     t3.itemname_vchr,
                                                     t3.itemipunit_chr,
                                                     t3.itemprice_mny,
                                                     1 AS amount_dec,
                                                     100 as discount_dec,
                                                     1 as ismepay_int,
                                                     '' as des_vchr,
                                                     2 as createtype_int,
                                                     ? as creator_chr,
                                                     sysdate as create_dat,
                                                     1 as status_int,
                                                     1 as pstatus_int,
                                                     ? as activator_chr,
                                                     1 as activatetype_int,
                                                     0 as isrich_int,
                                                     t1.areaid_chr,
                                                     t1.bedid_chr,
                                                     t1.casedoctor_chr,
                                                     tbemp.lastname_vchr,
                                                     tbemp.groupid_chr,
                                                     t3.itemprice_mny,
                                                     t1.casedoctor_chr,
                                                     tbemp.lastname_vchr,
                                                     tbemp.groupid_chr,
                                                     t1.hjalririaid_chr                           
                              from t_opr_bih_register t1, 
                                  t_bse_bed t2, 
                                  t_bse_chargeitem t3,
                                  (
                                     select a.registerid_chr, a.targetbedid_chr as bedid_chr  
                                       from t_opr_bih_transfer a
                                      where a.modify_dat = (select max(b.modify_dat) 
                                                              from t_opr_bih_transfer b 
                                                             where a.registerid_chr = b.registerid_chr 
                                                               and to_char(b.modify_dat, 'yyyy-mm-dd') <= ?
                                                               and b.hjalririaid_chr = ?) 
                                        and a.hjalririaid_chr = ?
                                   ) tbtrans,
                                  t_opr_bih_leave t4,                                                                
                                  ( select a.empid_chr, a.lastname_vchr, b.groupid_chr
                                      from t_bse_employee a, t_bse_groupemp b
                                     where a.empid_chr = b.empid_chr(+) 
                                       and a.status_int = 1 
                                       and b.end_dat is null 
                                       and a.hjalririaid_chr = ?
                                       and b.hjalririaid_chr(+) = ?) tbemp     
                            where t1.status_int = 1 
                              and t1.pstatus_int = 2     
                              and t1.registerid_chr = tbtrans.registerid_chr 
                              and t2.bedid_chr = tbtrans.bedid_chr 
                              and t1.casedoctor_chr = tbemp.empid_chr(+) 
                              and t2.airchargeflg_int = 1 
                              and to_char(t1.inpatient_dat, 'yyyy-mm-dd') <= ?
                              and t2.airchargeitemid_chr = t3.itemid_chr 
                              and t1.registerid_chr = t4.registerid_chr 
                              and to_char(t4.outhjalriria_dat, 'yyyy-mm-dd') > ?
                              and not exists (
                                        select 1 
                                          from t_opr_bih_warpbedhistory d 
                                         where (t1.registerid_chr || t2.bedid_chr) = (d.registerid_chr || d.bedid_chr) 
                                           and d.hjalririaid_chr = ?
                                             )
                              and not exists (
                                     select 1
                                       from t_opr_bih_patientcharge c
                                      where c.registerid_chr = t1.registerid_chr
                                        and c.chargeitemid_chr = t2.airchargeitemid_chr
                                        and to_char(c.chargeactive_dat, 'yyyy-mm-dd') = ?
                                        and c.hjalririaid_chr = ?)
                            and t1.registerid_chr = ?
                            and t1.hjalririaid_chr = ?
                            and t2.hjalririaid_chr = ?
                            and t3.hjalririaid_chr = ?
                            and t4.hjalririaid_chr = ?";

                    // Air-conditioning for registrations with a leave record, for days before the
                    // discharge day, with the same item and duplicate rule as the first pass. 18
                    // placeholders: the first-pass set plus the discharge bound and the t4
                    // hjalriria id.
                    objDB = new DbType[18] { DbType.DateTime, DbType.String, DbType.String, DbType.String,       DbType.String,       DbType.String,       DbType.String
                    , DbType.String,    DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String 
                    , DbType.String,    DbType.String,       DbType.String,       DbType.String};

                    // The outer array follows the 18 DbType entries. Only position 0 is DateTime,
                    // and every bound, including the transfer day, is a yyyy-MM-dd string here.
                    objSql = new object[objDB.Length][];

                    for (int q = 0; q < objSql.Length; q++)
                    {
                        objSql[q] = new object[intdays];
                    }

                    // Fill order: charge time, creator, activator, transfer day, four hjalriria
                    // ids, admission bound, discharge bound, package-bed hjalriria id,
                    // duplicate-check day, its hjalriria id, RegID, then the t1, t2, t3 and t4
                    // hjalriria ids.
                    for (int q = 0; q < intdays; q++)
                    {
                        // q is the day offset. In this statement the admission bound comes before
                        // the discharge bound, at positions 8 and 9, the reverse of the second
                        // extras pass. Both hold the same day string, and the package-bed
                        // hjalriria id follows at 10.
                        li_flag = 0;

                        objSql[li_flag++][q] = DateTime.Parse(dt2.AddDays(q).ToString("yyyy-MM-dd") + endDel);                //chargeactive
                        objSql[li_flag++][q] = OperID.ToString().ToString();               //creator_chr
                        objSql[li_flag++][q] = OperID.ToString().ToString();               //activator_chr
                        //1
                        objSql[li_flag++][q] = dt2.AddDays(q).ToString("yyyy-MM-dd");
                        //2
                        objSql[li_flag++][q] = p_strHjalririaID;
                        //3
                        objSql[li_flag++][q] = p_strHjalririaID;
                        //4
                        objSql[li_flag++][q] = p_strHjalririaID;
                        //5
                        objSql[li_flag++][q] = p_strHjalririaID;
                        //modify_dat
                        objSql[li_flag++][q] = dt2.AddDays(q).ToString("yyyy-MM-dd");
                        //6
                        objSql[li_flag++][q] = dt2.AddDays(q).ToString("yyyy-MM-dd");
                        //7
                        objSql[li_flag++][q] = p_strHjalririaID;
                        //8
                        objSql[li_flag++][q] = dt2.AddDays(q).ToString("yyyy-MM-dd");
                        //9
                        objSql[li_flag++][q] = p_strHjalririaID;
                        //RegID
                        objSql[li_flag++][q] = RegID.ToString();
                        //10
                        objSql[li_flag++][q] = p_strHjalririaID;
                        //11
                        objSql[li_flag++][q] = p_strHjalririaID;
                        //12
                        objSql[li_flag++][q] = p_strHjalririaID;
                        //13
                        objSql[li_flag++][q] = p_strHjalririaID;
                    }

                    // Second air-conditioning insert. The package-bed air charges follow, and they
                    // run only inside the window.
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);

                    #endregion

                    #region  生成包床空调费 - 1

                    //generate ac fee - 3
                    strSql = @"/***生成包床空调费 - 1 ***/
                            insert into t_opr_bih_patientcharge t5
                                  (pchargeid_chr,
                                   patientid_chr,
                                   registerid_chr,
                                   chargeactive_dat,
                                   orderexectype_int,
                                   clacarea_chr,
                                   createarea_chr,
                                   calccateid_chr,
                                   invcateid_chr,
                                   chargeitemid_chr,
                                   chargeitemname_chr,
                                   unit_vchr,
                                   unitprice_dec,
                                   amount_dec,
                                   discount_dec,
                                   ismepay_int,
                                   des_vchr,
                                   createtype_int,
                                   creator_chr,
                                   create_dat,
                                   status_int,
                                   pstatus_int,
                                   activator_chr,
                                   activatetype_int,
                                   isrich_int,
                                   curareaid_chr,
                                   curbedid_chr,
                                   doctorid_chr,
                                   doctor_vchr,
                                   doctorgroupid_chr,
                                   totalmoney_dec,
                                   chargedoctorid_chr,
                                   chargedoctor_vchr,
                                   chargedoctorgroupid_chr,
                                   hjalririaid_chr)
                                  select lpad(seq_pchargeid.nextval, 18, '0') as pchargeid_chr,
                                         t1.patientid_chr,
                                         t1.registerid_chr,
                                         ? as chargeactive_dat,
                                         0 as orderexectype_int,
                                         t1.areaid_chr as clacarea_chr,
                                         t1.areaid_chr as createarea_chr,
                                         t3.itemipcalctype_chr,
                                         t3.itemipinvtype_chr,
                                         t3.itemid_chr,
                                         t3.itemname_vchr,
                                         t3.itemipunit_chr,
                                         t3.itemprice_mny,
                                         1 AS amount_dec,
                                         100 as discount_dec,
                                         1 as ismepay_int,
                                         '*BCKTF*' as des_vchr,
                                         2 as createtype_int,
                                         ? as creator_chr,
                                         sysdate as create_dat,
                                         1 as status_int,
                                         1 as pstatus_int,
                                         ? as activator_chr,
                                         1 as activatetype_int,
                                         0 as isrich_int,
                                         t1.areaid_chr,
                                         t1.bedid_chr,
                                         t1.casedoctor_chr,
                                         tbemp.lastname_vchr,
                                         tbemp.groupid_chr,
                                         t3.itemprice_mny,
                                         t1.casedoctor_chr,
                                         tbemp.lastname_vchr,
                                         tbemp.groupid_chr,
                                         t1.hjalririaid_chr
                                    from t_opr_bih_register t1,
                                         t_bse_bed t2,
                                         t_bse_chargeitem t3,
                                         t_opr_bih_warpbedhistory t4,
                                         (select a.empid_chr, a.lastname_vchr, b.groupid_chr
                                            from t_bse_employee a, t_bse_groupemp b
                                           where a.empid_chr = b.empid_chr(+)
                                             and a.status_int = 1
                                             and b.end_dat is null
                                             and a.hjalririaid_chr = ?
                                             and b.hjalririaid_chr(+) = ?) tbemp
                                   where t4.registerid_chr = t1.registerid_chr
                                     and t1.status_int = 1
                                     [pstatus]
                                     and t4.bedid_chr = t2.bedid_chr
                                     and t1.casedoctor_chr = tbemp.empid_chr(+)
                                     and (to_char(t4.start_dat, 'yyyy-mm-dd') <=? and
                                         ? <= to_char((case nvl(t4.end_dat, sysdate) when sysdate then
                                                        sysdate else t4.end_dat end),
                                                       'yyyy-mm-dd'))
                                     and t2.airchargeflg_int = 1
                                     and to_char(t1.inpatient_dat, 'yyyy-mm-dd') <= ?
                                     and t2.airchargeitemid_chr = t3.itemid_chr
                                     and not exists
                                   (select 1
                                            from t_opr_bih_patientcharge c
                                           where c.registerid_chr = t1.registerid_chr
                                             and c.chargeitemid_chr = t2.airchargeitemid_chr
                                             and c.des_vchr = '*BCKTF*'
                                             and to_char(c.chargeactive_dat, 'yyyy-mm-dd') = ?
                                             and c.hjalririaid_chr = ?)
                                     and t1.registerid_chr = ?
                                     and t1.hjalririaid_chr = ?
                                     and t2.hjalririaid_chr = ?
                                     and t3.hjalririaid_chr = ?
                                     and t4.hjalririaid_chr = ?
                                ";

                    // Package-bed air-conditioning first pass, tagged '*BCKTF*'. It writes one row
                    // per package-bed history entry covering the day whose bed has
                    // airchargeflg_int 1, priced from the bed's air item. Its duplicate test needs
                    // both tag and item. An untagged air charge of the same item does not block
                    // it, but a later untagged air pass is blocked by it, since that pass ignores
                    // des_vchr.
                    strSql = strSql.Replace("[pstatus]", strPStatus.Trim().ToString());

                    // 15 placeholders, with only the charge time as DateTime. This is the same
                    // shape as the package-bed first pass.
                    objDB = new DbType[15] { DbType.DateTime, DbType.String, DbType.String, DbType.String,       DbType.String,       DbType.String,       DbType.String
                    , DbType.String,    DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String 
                    , DbType.String};

                    objSql = new object[objDB.Length][];

                    for (int r = 0; r < objSql.Length; r++)
                    {
                        objSql[r] = new object[intdays];
                    }

                    // r is the day offset, and each day writes the same 15 positions.
                    for (int r = 0; r < intdays; r++)
                    {
                        li_flag = 0;

                        // Fill order: charge time, creator, activator, two employee hjalriria ids,
                        // period start, period end, admission bound, duplicate-check day, one
                        // hjalriria id, RegID, then the t1, t2, t3 and t4 hjalriria ids.
                        objSql[li_flag++][r] = DateTime.Parse(dt2.AddDays(r).ToString("yyyy-MM-dd") + endDel);                //chargeactive
                        objSql[li_flag++][r] = OperID.ToString().ToString();               //creator_chr
                        objSql[li_flag++][r] = OperID.ToString().ToString();               //activator_chr
                        // Positions 3 and 4 are the hjalriria ids for the two tables of the
                        // employee subquery.
                        objSql[li_flag++][r] = p_strHjalririaID;
                        objSql[li_flag++][r] = p_strHjalririaID;
                        // Positions 5 to 8 are four copies of the day string: period start bound,
                        // period end bound, admission bound and duplicate-check day, in the order
                        // their '?' appear.
                        objSql[li_flag++][r] = dt2.AddDays(r).ToString("yyyy-MM-dd");//10
                        objSql[li_flag++][r] = dt2.AddDays(r).ToString("yyyy-MM-dd");//11
                        objSql[li_flag++][r] = dt2.AddDays(r).ToString("yyyy-MM-dd");//12
                        objSql[li_flag++][r] = dt2.AddDays(r).ToString("yyyy-MM-dd");//13
                        // Position 9 is the hjalriria id of the duplicate-check subquery, and
                        // RegID follows at 10.
                        objSql[li_flag++][r] = p_strHjalririaID;
                        objSql[li_flag++][r] = RegID.ToString();
                        // Positions 11 to 14 hold the t1, t2, t3 and t4 hjalriria ids, the last
                        // four '?' of the statement.
                        objSql[li_flag++][r] = p_strHjalririaID;
                        objSql[li_flag++][r] = p_strHjalririaID;
                        objSql[li_flag++][r] = p_strHjalririaID;
                        objSql[li_flag++][r] = p_strHjalririaID;
                    }

                    // First package-bed air insert. An open package period counts up to the
                    // current date, as with '*BCF*'.
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);


                    #endregion

                    #region  生成包床空调费 -2
                    //generate ac fee - 4
                    strSql = @"/***生成包床空调费 - 2***/
                            insert into t_opr_bih_patientcharge t5(pchargeid_chr, patientid_chr, registerid_chr, chargeactive_dat,
                                                                   orderexectype_int, clacarea_chr, createarea_chr, calccateid_chr,
                                                                   invcateid_chr, chargeitemid_chr, chargeitemname_chr, unit_vchr,
                                                                   unitprice_dec, amount_dec, discount_dec, ismepay_int, des_vchr,
                                                                   createtype_int, creator_chr, create_dat, status_int, pstatus_int,
                                                                   activator_chr, activatetype_int, isrich_int, curareaid_chr, curbedid_chr, 
                                                                   doctorid_chr, doctor_vchr, doctorgroupid_chr, totalmoney_dec, chargedoctorid_chr, 
                                                                   chargedoctor_vchr, chargedoctorgroupid_chr, hjalririaid_chr)
                                                            select lpad (seq_pchargeid.nextval, 18, '0') as pchargeid_chr,
                                                                   t1.patientid_chr, t1.registerid_chr,
                                                                   ? as chargeactive_dat,
                                                                   0 as orderexectype_int, t1.areaid_chr as clacarea_chr,
                                                                   t1.areaid_chr as createarea_chr, t3.itemipcalctype_chr,
                                                                   t3.itemipinvtype_chr, t3.itemid_chr, t3.itemname_vchr,
                                                                   t3.itemipunit_chr, t3.itemprice_mny, 1 AS amount_dec,
                                                                   100 as discount_dec, 1 as ismepay_int, '*BCKTF*' as des_vchr,
                                                                   2 as createtype_int, ? as creator_chr, sysdate as create_dat,
                                                                   1 as status_int, 1 as pstatus_int, ? as activator_chr,
                                                                   1 as activatetype_int, 0 as isrich_int, t1.areaid_chr, t1.bedid_chr,
                                                                   t1.casedoctor_chr, tbemp.lastname_vchr, tbemp.groupid_chr, t3.itemprice_mny, t1.casedoctor_chr, 
                                                                   tbemp.lastname_vchr, tbemp.groupid_chr,t1.hjalririaid_chr      
                                                             from t_opr_bih_register t1,
                                                                  t_bse_bed t2,
                                                                  t_bse_chargeitem t3,
                                                                  t_opr_bih_warpbedhistory t4,
                                                                  t_opr_bih_leave t5,                                                                
                                                                  ( select a.empid_chr, a.lastname_vchr, b.groupid_chr
                                                                      from t_bse_employee a, t_bse_groupemp b
                                                                     where a.empid_chr = b.empid_chr(+) 
                                                                       and a.status_int = 1 
                                                                       and b.end_dat is null
                                                                       and a.hjalririaid_chr = ?
                                                                       and b.hjalririaid_chr(+) = ?) tbemp    
                                                            where t4.registerid_chr = t1.registerid_chr         
                                                              and t1.status_int = 1 
                                                              and t1.pstatus_int = 2  
                                                              and t4.bedid_chr = t2.bedid_chr 
                                                              and t1.casedoctor_chr = tbemp.empid_chr(+)  
                                                              and (to_char(t4.start_dat, 'yyyy-mm-dd') <= ? and ? <= to_char((case nvl(t4.end_dat, sysdate) when sysdate then sysdate else t4.end_dat end), 'yyyy-mm-dd')) 
                                                              and t2.airchargeflg_int = 1 
                                                              and to_char(t1.inpatient_dat, 'yyyy-mm-dd') <= ?
                                                              and t2.airchargeitemid_chr = t3.itemid_chr 
                                                              and t1.registerid_chr = t5.registerid_chr 
                                                              and to_char(t5.outhjalriria_dat, 'yyyy-mm-dd') > ?
                                                              and not exists (
                                                                     select 1
                                                                       from t_opr_bih_patientcharge c
                                                                      where c.registerid_chr = t1.registerid_chr
                                                                        and c.chargeitemid_chr = t2.airchargeitemid_chr 
                                                                        and c.des_vchr = '*BCKTF*'
                                                                        and to_char(c.chargeactive_dat, 'yyyy-mm-dd') = ?
                                                                        and c.hjalririaid_chr = ?) 
                                                              and t1.registerid_chr = ?
                                                              and t1.hjalririaid_chr = ?
                                                              and t2.hjalririaid_chr = ?
                                                              and t3.hjalririaid_chr = ?
                                                              and t4.hjalririaid_chr = ?
                                                              and t5.hjalririaid_chr = ?
                                                                ";

                    // Second package-bed air pass, for pstatus_int 2 with a leave record aliased
                    // t5, charging only days before the discharge day. Its 17 placeholders are the
                    // first pass's 15 plus the discharge bound and the t5 hjalriria id.
                    objDB = new DbType[17] { DbType.DateTime, DbType.String, DbType.String, DbType.String,       DbType.String,       DbType.String,       DbType.String
                    , DbType.String,    DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String 
                    , DbType.String,    DbType.String,       DbType.String};

                    objSql = new object[objDB.Length][];

                    for (int s = 0; s < objSql.Length; s++)
                    {
                        objSql[s] = new object[intdays];
                    }

                    // s is the day offset. Example: with a leave record on dt2 + 1, only offset 0
                    // can give a '*BCKTF*' row here, and only if the package period covers that
                    // day.
                    for (int s = 0; s < intdays; s++)
                    {
                        li_flag = 0;

                        // Fill order: charge time, creator, activator, two employee hjalriria ids,
                        // five day strings (period start, period end, admission, discharge,
                        // duplicate check), one hjalriria id, RegID, then the t1, t2, t3, t4 and t5
                        // hjalriria ids.
                        objSql[li_flag++][s] = DateTime.Parse(dt2.AddDays(s).ToString("yyyy-MM-dd") + endDel);                //chargeactive
                        objSql[li_flag++][s] = OperID.ToString().ToString();               //creator_chr
                        objSql[li_flag++][s] = OperID.ToString().ToString();               //activator_chr
                        // Positions 3 and 4 are the hjalriria ids of the employee subquery, as in
                        // the first package-bed air pass.
                        objSql[li_flag++][s] = p_strHjalririaID;
                        objSql[li_flag++][s] = p_strHjalririaID;

                        //11
                        objSql[li_flag++][s] = dt2.AddDays(s).ToString("yyyy-MM-dd");//11
                        //12
                        objSql[li_flag++][s] = dt2.AddDays(s).ToString("yyyy-MM-dd");//12
                        //13
                        objSql[li_flag++][s] = dt2.AddDays(s).ToString("yyyy-MM-dd");//12
                        //14
                        objSql[li_flag++][s] = dt2.AddDays(s).ToString("yyyy-MM-dd");//12
                        //15
                        objSql[li_flag++][s] = dt2.AddDays(s).ToString("yyyy-MM-dd");//13
                        // Position 10 binds the duplicate-check subquery's hjalriria id, and RegID
                        // follows at 11.
                        objSql[li_flag++][s] = p_strHjalririaID;//6
                        //RegID
                        objSql[li_flag++][s] = RegID.ToString();
                        // Positions 12 to 16 hold the t1, t2, t3, t4 and t5 hjalriria ids, the
                        // final five '?'.
                        objSql[li_flag++][s] = p_strHjalririaID;//9
                        objSql[li_flag++][s] = p_strHjalririaID;//10
                        objSql[li_flag++][s] = p_strHjalririaID;//11
                        objSql[li_flag++][s] = p_strHjalririaID;//12
                        objSql[li_flag++][s] = p_strHjalririaID;
                    }

                    // Last air-conditioning insert. The continuous-order charges below run whether
                    // or not the window applied.
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);

                    #endregion
                }

                #region 生成连续性费用(按小时/分钟计费)
                //generate allfee - 1
                strSql = @"/***生成连续性费用(按小时/分钟计费)***/
                       insert into t_opr_bih_patientcharge t5(pchargeid_chr, patientid_chr, registerid_chr, chargeactive_dat,
                                                               orderexectype_int, clacarea_chr, createarea_chr, calccateid_chr,
                                                               invcateid_chr, chargeitemid_chr, chargeitemname_chr, unit_vchr,
                                                               unitprice_dec, amount_dec, discount_dec, ismepay_int, des_vchr,
                                                               createtype_int, creator_chr, create_dat, status_int, pstatus_int,
                                                               activator_chr, activatetype_int, isrich_int, orderid_chr, curareaid_chr, curbedid_chr, 
                                                               doctorid_chr, doctor_vchr, doctorgroupid_chr, totalmoney_dec, chargedoctorid_chr, 
                                                               chargedoctor_vchr, chargedoctorgroupid_chr,hjalririaid_chr)
                                                        select lpad (seq_pchargeid.nextval, 18, '0') as pchargeid_chr,
                                                               t1.patientid_chr, t1.registerid_chr,
                                                               ? as chargeactive_dat,
                                                               0 as orderexectype_int, t1.areaid_chr as clacarea_chr,
                                                               t1.areaid_chr as createarea_chr, t3.itemipcalctype_chr,
                                                               t3.itemipinvtype_chr, t3.itemid_chr, t3.itemname_vchr,
                                                               t2.unit_vchr, t2.unitprice_dec, ceil(case t3.keepuse_int when 0 then t2.timespan/60 when 1 then t2.timespan/3600 end) * t2.amount_dec as amount_dec,
                                                               100 as discount_dec, 1 as ismepay_int, '*LXF0*' as des_vchr,
                                                               2 as createtype_int, ? as creator_chr, sysdate as create_dat,
                                                               1 as status_int, 1 as pstatus_int, ? as activator_chr,
                                                               1 as activatetype_int, 0 as isrich_int, t2.orderid_chr, t1.areaid_chr, t1.bedid_chr,
                                                               t1.casedoctor_chr, tbemp.lastname_vchr, tbemp.groupid_chr, t2.unitprice_dec * ceil(case t3.keepuse_int when 0 then t2.timespan/60 when 1 then t2.timespan/3600 end) * t2.amount_dec as totalmoney, 
                                                               t2.creatorid_chr, t2.creator_chr, t2.chargedoctorgroupid_chr,t1.hjalririaid_chr        
                                                         from t_opr_bih_register t1,
                                                              (select a.orderid_chr, a.registerid_chr, b.chargeitemid_chr, b.unit_vchr, b.unitprice_dec, b.amount_dec,  
                                                                       (a.finishdate_dat - a.startdate_dat) * 24 * 60 * 60 AS timespan, a.creatorid_chr, a.creator_chr, a.chargedoctorgroupid_chr 
                                                                  from t_opr_bih_order a,
                                                                       t_opr_bih_orderchargedept b
                                                                 where a.orderid_chr = b.orderid_chr 
                                                                   and a.execfreqid_chr = ?    
                                                                   and a.startdate_dat is not null 
                                                                   and (a.status_int <> -2 and a.status_int <> -1 and a.status_int <> 7) 
                                                                   and a.executetype_int = 1  
                                                                   and b.continueusetype_int = 0 
                                                                   and b.continuefreqid_chr is null                                                       
                                                                   and a.startdate_dat < ?
                                                                   and to_char (a.startdate_dat, 'yyyy-mm-dd') =
                                                                                                      to_char (a.finishdate_dat, 'yyyy-mm-dd')
                                                                   and to_char (a.startdate_dat, 'yyyy-mm-dd') = ?
                                                                   and a.hjalririaid_chr = ?
                                                                   and b.hjalririaid_chr = ?
                                                                union all
                                                                select a.orderid_chr, a.registerid_chr, b.chargeitemid_chr, b.unit_vchr, b.unitprice_dec, b.amount_dec,   
                                                                         (  to_date (?,
                                                                                     'yyyy-mm-dd hh24:mi:ss'
                                                                                    )
                                                                          - a.startdate_dat
                                                                         )
                                                                       * 24
                                                                       * 60
                                                                       * 60 AS timespan, a.creatorid_chr, a.creator_chr, a.chargedoctorgroupid_chr 
                                                                  from t_opr_bih_order a,
                                                                       t_opr_bih_orderchargedept b
                                                                 where a.orderid_chr = b.orderid_chr 
                                                                   and a.execfreqid_chr = ?
                                                                   and a.startdate_dat is not null 
                                                                   and (a.status_int <> -2 and a.status_int <> -1 and a.status_int <> 7) 
                                                                   and a.executetype_int = 1  
                                                                   and b.continueusetype_int = 0 
                                                                   and b.continuefreqid_chr is null 
                                                                   and a.startdate_dat < ?
                                                                   and to_char (a.startdate_dat, 'yyyy-mm-dd') = ?
                                                                   and (a.finishdate_dat is null or to_char (a.finishdate_dat, 'yyyy-mm-dd') > ?)
                                                                   and a.hjalririaid_chr = ?
                                                                   and b.hjalririaid_chr = ?
                                                                union all
                                                                select a.orderid_chr, a.registerid_chr, b.chargeitemid_chr, b.unit_vchr, b.unitprice_dec, b.amount_dec,    
                                                                       1 * 24 * 60 * 60 AS timespan, a.creatorid_chr, a.creator_chr, a.chargedoctorgroupid_chr 
                                                                  from t_opr_bih_order a,
                                                                       t_opr_bih_orderchargedept b
                                                                 where a.orderid_chr = b.orderid_chr 
                                                                   and a.execfreqid_chr = ?
                                                                   and a.startdate_dat is not null 
                                                                   and (a.status_int <> -2 and a.status_int <> -1 and a.status_int <> 7)  
                                                                   and a.executetype_int = 1  
                                                                   and b.continueusetype_int = 0 
                                                                   and b.continuefreqid_chr is null  
                                                                   and a.startdate_dat < ?
                                                                   and to_char (a.startdate_dat, 'yyyy-mm-dd') < ?
                                                                   and (a.finishdate_dat is null or to_char (a.finishdate_dat, 'yyyy-mm-dd') > ?) 
                                                                   and a.hjalririaid_chr = ?
                                                                   and b.hjalririaid_chr = ?
                                                                union all
                                                                select a.orderid_chr, a.registerid_chr, b.chargeitemid_chr, b.unit_vchr, b.unitprice_dec, b.amount_dec,    
                                                                         (  a.finishdate_dat
                                                                          - ?
                                                                         )
                                                                       * 24
                                                                       * 60
                                                                       * 60 AS timespan, a.creatorid_chr, a.creator_chr, a.chargedoctorgroupid_chr 
                                                                  from t_opr_bih_order a,
                                                                       t_opr_bih_orderchargedept b
                                                                 where a.orderid_chr = b.orderid_chr 
                                                                   and a.execfreqid_chr =?
                                                                   and a.startdate_dat is not null 
                                                                   and (a.status_int <> -2 and a.status_int <> -1 and a.status_int <> 7) 
                                                                   and a.executetype_int = 1           
                                                                   and b.continueusetype_int = 0 
                                                                   and b.continuefreqid_chr is null   
                                                                   and a.startdate_dat< ?
                                                                   and to_char (a.startdate_dat, 'yyyy-mm-dd') < ?
                                                                   and to_char (a.finishdate_dat, 'yyyy-mm-dd') =?
                                                                   and a.hjalririaid_chr = ?
                                                                   and b.hjalririaid_chr = ?) t2,
                                                              t_bse_chargeitem t3,                                                                
                                                              ( select a.empid_chr, a.lastname_vchr, b.groupid_chr
                                                                  from t_bse_employee a, t_bse_groupemp b
                                                                 where a.empid_chr = b.empid_chr(+) 
                                                                   and a.status_int = 1 
                                                                   and b.end_dat is null
                                                                   and a.hjalririaid_chr = ?
                                                                   and b.hjalririaid_chr(+) = ?) tbemp  
                                                        where t1.status_int = 1         
                                                          and t1.registerid_chr = t2.registerid_chr 
                                                          and t3.itemid_chr = t2.chargeitemid_chr 
                                                          and t1.casedoctor_chr = tbemp.empid_chr(+)                                          
                                                          and to_char(t1.inpatient_dat, 'yyyy-mm-dd') <= ?                                                          
                                                          and not exists (
                                                                 select 1
                                                                   from t_opr_bih_patientcharge c
                                                                  where c.registerid_chr = t1.registerid_chr                                                                    
                                                                    and c.des_vchr = '*LXF0*'
                                                                    and to_char(c.chargeactive_dat, 'yyyy-mm-dd') = ?
                                                                    and c.hjalririaid_chr = ?) 
                                                          and t1.registerid_chr = ?
                                                          and t1.hjalririaid_chr = ?
                                                          and t3.hjalririaid_chr = ?";

                
                // Continuous orders billed by elapsed time, tagged '*LXF0*'. The t2 subquery
                // unions four cases for an order on the charged day. Started and finished that
                // day: finish minus start. Started that day and still running: end of day minus
                // start. Started earlier and still running: a full 86,400 seconds. Started earlier
                // and finished that day: finish minus midnight. The amount is the ceiling of
                // minutes when keepuse_int is 0, or of hours when it is 1, times the line's
                // amount_dec. Unit and unit price come from the order's charge line.
                objDB = new DbType[36] { DbType.DateTime, DbType.String, DbType.String, DbType.String,       DbType.DateTime,     DbType.String,       DbType.String
                    , DbType.String,    DbType.DateTime,     DbType.String,       DbType.DateTime,     DbType.String,       DbType.String,       DbType.String 
                    , DbType.String,    DbType.String,       DbType.DateTime,     DbType.String,       DbType.String,       DbType.String,       DbType.String 
                    , DbType.DateTime,  DbType.String,       DbType.DateTime,     DbType.String,       DbType.String,       DbType.String,       DbType.String 
                    , DbType.String,    DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String 
                    , DbType.String};
                // Example: an order started at 08:10 on the charged day and still running falls in
                // the second case, 23:59:59 minus 08:10:00 = 56,999 seconds. With keepuse_int 1
                // that is about 15.83 hours, ceiled to 16. With keepuse_int 0 it is about 949.98
                // minutes, ceiled to 950. totalmoney_dec multiplies the result again by the line's
                // unit price. A keepuse_int other than 0 or 1 makes the case expression null.
                objSql = new object[objDB.Length][];

                // Every branch applies the same filters. The order must match strConFreqID and
                // have a start date, a status_int other than -2, -1 or 7, and executetype_int 1.
                // Its charge line must have continueusetype_int 0 and no continuefreqid_chr. Each
                // branch also requires the start to lie before the end of the charged day.
                for (int t = 0; t < objSql.Length; t++)
                {
                    objSql[t] = new object[intdays];
                }

                // Fill order, one value per '?'. Charge time, creator, activator. Branch 1:
                // frequency, end-of-day bound, day string, two hjalriria ids. Branch 2: end of day
                // for the to_date, frequency, end-of-day bound, start day, finish-after day, two
                // hjalriria ids. Branch 3: frequency, end-of-day bound, start-before day,
                // finish-after day, two hjalriria ids. Branch 4: start of day, frequency,
                // end-of-day bound, start-before day, finish day, two hjalriria ids. Then two
                // employee hjalriria ids, the admission bound, the duplicate-check day and its
                // hjalriria id, RegID, and the t1 and t3 hjalriria ids. 36 in all, matching objDB.
                for (int t = 0; t < intdays; t++)
                {
                    // t is the day offset. The '*LXF0*' duplicate test has no order or item
                    // condition, so one such row for the registration on that day blocks every
                    // time-billed order. An order entered after a day was charged is therefore not
                    // picked up by a rerun of that day.
                    li_flag = 0;

                    objSql[li_flag++][t] = DateTime.Parse(dt2.AddDays(t).ToString("yyyy-MM-dd") + endDel);                //chargeactive
                    // In the continuous-order inserts, orderid_chr comes from the order. The three
                    // charge-doctor columns come from the order's creator and group rather than
                    // from the case doctor, while doctorid_chr still holds the case doctor.
                    objSql[li_flag++][t] = OperID.ToString().ToString();               //creator_chr
                    objSql[li_flag++][t] = OperID.ToString().ToString();               //activator_chr
                    // Branch 1 starts here. It binds the frequency, the end-of-day bound for the
                    // start time, and the day string that both start and finish must equal.
                    objSql[li_flag++][t] = strConFreqID.ToString();//orderex
                    objSql[li_flag++][t] = DateTime.Parse(dt2.AddDays(t).ToString("yyyy-MM-dd") + endDel);                //recKdate
                    objSql[li_flag++][t] = dt2.AddDays(t).ToString("yyyy-MM-dd");            //Sysdate
                    objSql[li_flag++][t] = p_strHjalririaID;//current hjalriria
                    objSql[li_flag++][t] = p_strHjalririaID;
                    // Branch 2 starts here. The end-of-day DateTime at position 8 is passed to
                    // to_date and the start is subtracted from it. Position 10 is the start bound,
                    // and positions 11 and 12 are the start day and the "finish after" day.
                    objSql[li_flag++][t] = DateTime.Parse(dt2.AddDays(t).ToString("yyyy-MM-dd") + endDel);                //recKdate
                    objSql[li_flag++][t] = strConFreqID.ToString();//orderex freqid
                    objSql[li_flag++][t] = DateTime.Parse(dt2.AddDays(t).ToString("yyyy-MM-dd") + endDel);                //sysdate
                    objSql[li_flag++][t] = dt2.AddDays(t).ToString("yyyy-MM-dd");            //Sysdate
                    objSql[li_flag++][t] = dt2.AddDays(t).ToString("yyyy-MM-dd");            //Sysdate
                    objSql[li_flag++][t] = p_strHjalririaID;
                    objSql[li_flag++][t] = p_strHjalririaID;
                    // Branch 3 binds no time value, since its span is a constant full day. Its
                    // positions are the frequency, start bound, "started before" day and "finish
                    // after" day.
                    objSql[li_flag++][t] = strConFreqID.ToString();
                    objSql[li_flag++][t] = DateTime.Parse(dt2.AddDays(t).ToString("yyyy-MM-dd") + endDel);                //recKdate
                    objSql[li_flag++][t] = dt2.AddDays(t).ToString("yyyy-MM-dd");            //Sysdate
                    objSql[li_flag++][t] = dt2.AddDays(t).ToString("yyyy-MM-dd");            //Sysdate
                    objSql[li_flag++][t] = p_strHjalririaID;
                    objSql[li_flag++][t] = p_strHjalririaID;
                    // Branch 4 opens with midnight of the charged day, which is subtracted from
                    // the finish time. An order that started earlier and finished at 10:30 is
                    // billed 37,800 seconds: 630 minutes, or 10.5 hours ceiled to 11.
                    objSql[li_flag++][t] = DateTime.Parse(dt2.AddDays(t).ToString("yyyy-MM-dd") + strStartDate);                //recKdate
                    objSql[li_flag++][t] = strConFreqID.ToString();
                    objSql[li_flag++][t] = DateTime.Parse(dt2.AddDays(t).ToString("yyyy-MM-dd") + endDel);                  //sysdate 
                    objSql[li_flag++][t] = dt2.AddDays(t).ToString("yyyy-MM-dd");            //Sysdate
                    objSql[li_flag++][t] = dt2.AddDays(t).ToString("yyyy-MM-dd");            //Sysdate
                    // Positions 26 and 27 are branch 4's order and charge-line hjalriria ids.
                    // Positions 28 and 29 are the employee subquery's two.
                    objSql[li_flag++][t] = p_strHjalririaID;
                    objSql[li_flag++][t] = p_strHjalririaID;
                    objSql[li_flag++][t] = p_strHjalririaID;
                    objSql[li_flag++][t] = p_strHjalririaID;
                    // Positions 30 and 31 are the admission bound and the duplicate-check day,
                    // both the plain day string.
                    objSql[li_flag++][t] = dt2.AddDays(t).ToString("yyyy-MM-dd");            //Sysdate
                    objSql[li_flag++][t] = dt2.AddDays(t).ToString("yyyy-MM-dd");            //Sysdate
                    objSql[li_flag++][t] = p_strHjalririaID;
                    //RegID
                    objSql[li_flag++][t] = RegID.ToString();
                    objSql[li_flag++][t] = p_strHjalririaID;
                    objSql[li_flag++][t] = p_strHjalririaID;

                }

                // Time-billed insert. An order that matches no branch on a day, such as one that
                // finished before it, gives no row for that day.
                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);

                #endregion
                #region  生成连续性费用 - 首日记费
                //generate allfee - 2
                strSql = @"/***生成连续性费用 - 首日记费***/
                         insert into t_opr_bih_patientcharge t5(pchargeid_chr, patientid_chr, registerid_chr, chargeactive_dat,
                                                               orderexectype_int, clacarea_chr, createarea_chr, calccateid_chr,
                                                               invcateid_chr, chargeitemid_chr, chargeitemname_chr, unit_vchr,
                                                               unitprice_dec, amount_dec, discount_dec, ismepay_int, des_vchr,
                                                               createtype_int, creator_chr, create_dat, status_int, pstatus_int,
                                                               activator_chr, activatetype_int, isrich_int, orderid_chr, curareaid_chr, curbedid_chr, 
                                                               doctorid_chr, doctor_vchr, doctorgroupid_chr, totalmoney_dec, chargedoctorid_chr, 
                                                               chargedoctor_vchr, chargedoctorgroupid_chr, hjalririaid_chr)
                                                        select lpad (seq_pchargeid.nextval, 18, '0') as pchargeid_chr,
                                                               t1.patientid_chr, t1.registerid_chr,
                                                               ? as chargeactive_dat,
                                                               0 as orderexectype_int, t1.areaid_chr as clacarea_chr,
                                                               t1.areaid_chr as createarea_chr, t3.itemipcalctype_chr,
                                                               t3.itemipinvtype_chr, t3.itemid_chr, t3.itemname_vchr,
                                                               t4.unit_vchr, t4.unitprice_dec, t4.amount_dec as amount_dec,
                                                               100 as discount_dec, 1 as ismepay_int, '*LXF1*' as des_vchr,
                                                               2 as createtype_int, ? as creator_chr, sysdate as create_dat,
                                                               1 as status_int, 1 as pstatus_int, ? as activator_chr,
                                                               1 as activatetype_int, 0 as isrich_int, t2.orderid_chr, t1.areaid_chr, t1.bedid_chr,
                                                               t1.casedoctor_chr, tbemp.lastname_vchr, tbemp.groupid_chr, t4.unitprice_dec * t4.amount_dec as totalmoney, 
                                                               t2.creatorid_chr, t2.creator_chr, t2.chargedoctorgroupid_chr,t1.hjalririaid_chr          
                                                         from t_opr_bih_register t1,
                                                              t_opr_bih_order t2,                                                                                                                            
                                                              t_bse_chargeitem t3,
                                                              t_opr_bih_orderchargedept t4,                                                                
                                                              ( select a.empid_chr, a.lastname_vchr, b.groupid_chr,a.hjalririaid_chr
                                                                  from t_bse_employee a, t_bse_groupemp b
                                                                 where a.empid_chr = b.empid_chr(+) 
                                                                   and a.status_int = 1 
                                                                   and b.end_dat is null
                                                                   and a.hjalririaid_chr = ?
                                                                   and b.hjalririaid_chr(+) = ?) tbemp   
                                                        where t1.status_int = 1         
                                                          and t1.registerid_chr = t2.registerid_chr   
                                                          and t2.execfreqid_chr = ?
                                                          and t2.orderid_chr = t4.orderid_chr  
                                                          and t3.itemid_chr = t4.chargeitemid_chr 
                                                          and t1.casedoctor_chr = tbemp.empid_chr(+) 
                                                          and t2.executetype_int = 1   
                                                          and t2.startdate_dat is not null 
                                                          and (t2.status_int <> -2 and t2.status_int <> -1 and t2.status_int <> 7)   
                                                          and (t2.startdate_dat < ? and 
                                                               to_char (t2.startdate_dat, 'yyyy-mm-dd') = ? )          
                                                          and t4.continueusetype_int = 1 
                                                          and t4.continuefreqid_chr is null                                                
                                                          and to_char(t1.inpatient_dat, 'yyyy-mm-dd') <= ?                                                          
                                                          and not exists (
                                                                 select 1
                                                                   from t_opr_bih_patientcharge c
                                                                  where c.registerid_chr = t1.registerid_chr                                                                    
                                                                    and c.des_vchr = '*LXF1*'
                                                                    and to_char(c.chargeactive_dat, 'yyyy-mm-dd') = ?
                                                                    and c.hjalririaid_chr = ?) 
                                                          and t1.registerid_chr = ?
                                                          and t1.hjalririaid_chr = ?
                                                          and t2.hjalririaid_chr = ?
                                                          and t3.hjalririaid_chr = ?
                                                          and t4.hjalririaid_chr = ?
                                                          and tbemp.hjalririaid_chr(+) = ?";

                    // First-day charges for continuous orders, tagged '*LXF1*'. Orders pass the
                    // same frequency and status filters, but their charge line has
                    // continueusetype_int 1 and no continuefreqid_chr. They are posted only on the
                    // day the order starts, at the line's own amount and unit price with no time
                    // factor. An order started on dt2 + 1 is charged at offset 1 and never again
                    // by this statement. Position 6 is the only DateTime besides the charge time.
                    objDB = new DbType[17] { DbType.DateTime, DbType.String, DbType.String, DbType.String,       DbType.String,       DbType.String,       DbType.DateTime
                    , DbType.String,    DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String,       DbType.String 
                    , DbType.String,    DbType.String,       DbType.String};

                    objSql = new object[objDB.Length][];

                    for (int u = 0; u < objSql.Length; u++)
                    {
                        objSql[u] = new object[intdays];
                    }

                    // Fill order: charge time, creator, activator, two employee hjalriria ids,
                    // frequency id, end-of-day start bound (DateTime), start-day string, admission
                    // bound, duplicate-check day, its hjalriria id, RegID, then the t1, t2, t3, t4
                    // and employee hjalriria ids.
                    for (int u = 0; u < intdays; u++)
                    {
                        // u is the day offset. As with '*LXF0*', the duplicate test is per
                        // registration and day only, so one posted '*LXF1*' row blocks every
                        // first-day charge of that day.
                        li_flag = 0;

                        objSql[li_flag++][u] = DateTime.Parse(dt2.AddDays(u).ToString("yyyy-MM-dd") + endDel);                //chargeactive
                        objSql[li_flag++][u] = OperID.ToString().ToString();               //creator_chr
                        objSql[li_flag++][u] = OperID.ToString().ToString();               //activator_chr
                        objSql[li_flag++][u] = p_strHjalririaID;//current hjalriria
                        objSql[li_flag++][u] = p_strHjalririaID;
                        // Position 5 is the continuous frequency read at the start. Positions 6
                        // and 7 require the order to start before the end of the day and on that
                        // day.
                        objSql[li_flag++][u] = strConFreqID.ToString();//orderex
                        objSql[li_flag++][u] = DateTime.Parse(dt2.AddDays(u).ToString("yyyy-MM-dd") + endDel);                //recKdate
                        objSql[li_flag++][u] = dt2.AddDays(u).ToString("yyyy-MM-dd");            //Sysdate
                        // Positions 8 and 9 are the admission bound and the duplicate-check day.
                        // Position 10 is the duplicate check's hjalriria id.
                        objSql[li_flag++][u] = dt2.AddDays(u).ToString("yyyy-MM-dd");            //Sysdate
                        objSql[li_flag++][u] = dt2.AddDays(u).ToString("yyyy-MM-dd");            //Sysdate
                        objSql[li_flag++][u] = p_strHjalririaID;
                        //RegID
                        objSql[li_flag++][u] = RegID.ToString();
                        // Positions 12 to 16 hold the t1, t2, t3 and t4 ids and the employee
                        // subquery's outer hjalriria id, the last '?' of the statement.
                        objSql[li_flag++][u] = p_strHjalririaID;
                        objSql[li_flag++][u] = p_strHjalririaID;
                        objSql[li_flag++][u] = p_strHjalririaID;
                        objSql[li_flag++][u] = p_strHjalririaID;
                        objSql[li_flag++][u] = p_strHjalririaID;
                    }

                    // objDB and objSql are not rebuilt after this call. The next statement binds
                    // them as they stand, so their layout here also serves that statement.
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);
                #endregion
                                
                #region  生成连续性费用 - 每日按频率次数记费
                //generate allfee - 3
                strSql = @"/***生成连续性费用 - 每日按频率次数记费***/
                        insert into t_opr_bih_patientcharge t5(pchargeid_chr, patientid_chr, registerid_chr, chargeactive_dat,
                                                               orderexectype_int, clacarea_chr, createarea_chr, calccateid_chr,
                                                               invcateid_chr, chargeitemid_chr, chargeitemname_chr, unit_vchr,
                                                               unitprice_dec, amount_dec, discount_dec, ismepay_int, des_vchr,
                                                               createtype_int, creator_chr, create_dat, status_int, pstatus_int,
                                                               activator_chr, activatetype_int, isrich_int, orderid_chr, curareaid_chr, curbedid_chr, 
                                                               doctorid_chr, doctor_vchr, doctorgroupid_chr, totalmoney_dec, chargedoctorid_chr, 
                                                               chargedoctor_vchr, chargedoctorgroupid_chr, hjalririaid_chr)
                                                        select lpad (seq_pchargeid.nextval, 18, '0') as pchargeid_chr,
                                                               t1.patientid_chr, t1.registerid_chr,
                                                               ? as chargeactive_dat,
                                                               0 as orderexectype_int, t1.areaid_chr as clacarea_chr,
                                                               t1.areaid_chr as createarea_chr, t3.itemipcalctype_chr,
                                                               t3.itemipinvtype_chr, t3.itemid_chr, t3.itemname_vchr,
                                                               t4.unit_vchr, t4.unitprice_dec, ceil(t6.times_int/t6.days_int) * t4.amount_dec as amount_dec,
                                                               100 as discount_dec, 1 as ismepay_int, '*LXF2*' as des_vchr,
                                                               2 as createtype_int, ? as creator_chr, sysdate as create_dat,
                                                               1 as status_int, 1 as pstatus_int, ? as activator_chr,
                                                               1 as activatetype_int, 0 as isrich_int, t2.orderid_chr, t1.areaid_chr, t1.bedid_chr,
                                                               t1.casedoctor_chr, tbemp.lastname_vchr, tbemp.groupid_chr, t4.unitprice_dec * ceil(t6.times_int/t6.days_int) * t4.amount_dec as totalmoney, 
                                                               t2.creatorid_chr, t2.creator_chr, t2.chargedoctorgroupid_chr, t1.hjalririaid_chr          
                                                         from t_opr_bih_register t1,
                                                              t_opr_bih_order t2,                                                                                                                            
                                                              t_bse_chargeitem t3,
                                                              t_opr_bih_orderchargedept t4,                                                                
                                                              t_aid_recipefreq t6,                                                                
                                                              ( select a.empid_chr, a.lastname_vchr, b.groupid_chr
                                                                  from t_bse_employee a, t_bse_groupemp b
                                                                 where a.empid_chr = b.empid_chr(+) 
                                                                   and a.status_int = 1 
                                                                   and b.end_dat is null
                                                                   and a.hjalririaid_chr = ?
                                                                   and b.hjalririaid_chr(+) = ?) tbemp   
                                                        where t1.status_int = 1         
                                                          and t1.registerid_chr = t2.registerid_chr                                                           
                                                          and t2.execfreqid_chr = ? 
                                                          and t2.orderid_chr = t4.orderid_chr 
                                                          and t2.executetype_int = 1    
                                                          and t3.itemid_chr = t4.chargeitemid_chr 
                                                          and t1.casedoctor_chr = tbemp.empid_chr(+)   
                                                          and (t2.status_int <> -2 and t2.status_int <> -1 and t2.status_int <> 7)     
                                                          and (t2.startdate_dat is not null and t2.startdate_dat < ?)
                                                          and (t2.finishdate_dat is null or 
                                                               to_char (t2.finishdate_dat, 'yyyy-mm-dd') >= ? )          
                                                          and t4.continuefreqid_chr = t6.freqid_chr                           
                                                          and to_char(t1.inpatient_dat, 'yyyy-mm-dd') <= ?                                                          
                                                          and not exists (
                                                                 select 1
                                                                   from t_opr_bih_patientcharge c
                                                                  where c.registerid_chr = t1.registerid_chr                                                                    
                                                                    and c.des_vchr = '*LXF2*'
                                                                    and to_char(c.chargeactive_dat, 'yyyy-mm-dd') = ?
                                                                    and c.hjalririaid_chr = ?) 
                                                          and t1.registerid_chr = ?
                                                          and t1.hjalririaid_chr = ?
                                                          and t2.hjalririaid_chr = ?
                                                          and t3.hjalririaid_chr = ?
                                                          and t4.hjalririaid_chr = ?
                                                          and t6.hjalririaid_chr = ?";

                    // Per-frequency daily charges, tagged '*LXF2*', bound with the first-day
                    // arrays because the 17 '?' line up in type and meaning. Position 7 becomes
                    // the "finish on or after" day, 8 admission, 9 duplicate check, and the last
                    // five the t1, t2, t3, t4 and t6 ids. Every day from start through finish day
                    // is charged ceil(times_int / days_int) × amount_dec: times 3 over days 2
                    // gives 2. Changing the '?' of either statement requires separate arrays here.
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);

                #endregion

                //6.7 update t_opr_bih_patientcharge t1
                strSql = @"update t_opr_bih_patientcharge t1
                            set t1.dayaccountid_chr = null  
                          where t1.status_int = 1 
                            and t1.pstatus_int <> 0                                                       
                            and exists (
                                        select 1
                                          from t_opr_bih_dayaccount b
                                         where t1.dayaccountid_chr = b.dayaccountid_chr 
                                           and b.square_dat= ?
                                           and b.hjalririaid_chr = ?) 
                            and t1.registerid_chr = ?
                            and t1.hjalririaid_chr = ?";

                // Placeholders: square_dat as DateTime (end of the day), hjalriria id of the day
                // account, RegID, hjalriria id of the charges. This update detaches every active
                // charge of the registration that is linked to a day account settled at that day's
                // 23:59:59. The detached charges are then summed again with the ones just posted,
                // so they must be unlinked before the day-account insert reads dayaccountid_chr is
                // null. Charges with pstatus_int 0 are never detached.
                objDB = new DbType[4] { DbType.DateTime, DbType.String, DbType.String, DbType.String};

                objSql = new object[objDB.Length][];

                for (int v = 0; v < objSql.Length; v++)
                {
                    objSql[v] = new object[intdays];
                }

                // v is the day offset. square_dat is bound as the exact end-of-day DateTime, so
                // only day accounts stored with that same second are matched. That is the second
                // the insert below writes.
                for (int v = 0; v < intdays; v++)
                {
                    li_flag = 0;

                    objSql[li_flag++][v] = DateTime.Parse(dt2.AddDays(v).ToString("yyyy-MM-dd") + endDel);                //square_dat
                    // Position 1 limits the day-account lookup to this hjalriria id. Position 3
                    // limits which charges are detached.
                    objSql[li_flag++][v] = p_strHjalririaID;
                    //RegID
                    objSql[li_flag++][v] = RegID.ToString();
                    objSql[li_flag++][v] = p_strHjalririaID;
                }

                // The detach runs for every day before the delete. A charge still pointing at a
                // day account would be left out of the new sums, because those sums read only
                // charges whose dayaccountid_chr is null.
                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);

                // Parameters for the delete at the end of this block are built here, before its
                // SQL text is assigned: square_dat (DateTime), RegID, hjalriria id. They must stay
                // in that order to match the three '?' of the delete.
                objDB = new DbType[3] { DbType.DateTime, DbType.String, DbType.String};

                objSql = new object[objDB.Length][];

                for (int w = 0; w < objSql.Length; w++)
                {
                    objSql[w] = new object[intdays];
                }

                // w is the day offset. Each day's three values follow the '?' order of the delete:
                // the end-of-day square_dat, RegID, then the hjalriria id.
                for (int w = 0; w < intdays; w++)
                {
                    li_flag = 0;

                    objSql[li_flag++][w] = DateTime.Parse(dt2.AddDays(w).ToString("yyyy-MM-dd") + endDel);                //square_dat
                    //RegID
                    objSql[li_flag++][w] = RegID.ToString();
                    objSql[li_flag++][w] = p_strHjalririaID;
                }

                #region 6.9 generate day account - no area


                //6.10 去除错误数据
                strSql = @"delete from t_opr_bih_dayaccount t1 where t1.square_dat=? and t1.registerid_chr = ? and t1.hjalririaid_chr = ?";

                // Removes that day's day-account rows of the registration, whatever their area,
                // whose charges were detached above. Rows inserted below come after this delete,
                // so it never removes them.
                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);

                //6.9.2 generate day account - orderno
                strSql = @"/***生成病人期帐***/ 
                      insert into t_opr_bih_dayaccount (dayaccountid_chr, patientid_chr, registerid_chr, orderno_int,
                                                        square_dat, charge_dec, clearchg_dec, chgofmepay_dec,
                                                        clearchgofme_dec, chgofhepay_dec, clearchgofhe_dec, areaid_chr, create_dat, hjalririaid_chr)
                                                select  lpad(seq_dayaccountid.NEXTVAL, 18, '0') as dayaccountid_chr,
                                                        t1.patientid_chr, t1.registerid_chr,
                                                        (select (case when max(t3.orderno_int) is null then 1 else max(t3.orderno_int) + 1 end) orderno_int
                                                           from t_opr_bih_dayaccount t3
                                                          where t3.registerid_chr = t1.registerid_chr) as orderno_int,
                                                        ? as square_dat,
                                                        t1.totalmny as charge_dec, t1.clearmny as clearchg_dec,
                                                        0 as chgofmepay_dec, 0 as clearchgofme_dec,
                                                        0 as chgofhepay_dec, 0 as clearchgofhe_dec, 'inhosp' as areaid_chr,? as create_dat ,hjalririaid_chr
                                                  from  (
                                                          select t0.registerid_chr, t0.patientid_chr, t0.totalmny, t0.hjalririaid_chr, t2.clearmny 
                                                            from 
                                                              (select ta.registerid_chr,
                                                                     max(ta.patientid_chr) as patientid_chr,                                                                     
                                                                     sum(ta.amount_dec * ta.unitprice_dec) as totalmny,
                                                                     ta.hjalririaid_chr
                                                                from t_opr_bih_patientcharge ta 
                                                               where ta.status_int = 1 
                                                                 and ta.pstatus_int <> 0 
                                                                 and ta.dayaccountid_chr is null 
                                                                 and to_char(ta.chargeactive_dat, 'yyyy-mm-dd') = ?
                                                                group by ta.registerid_chr,ta.hjalririaid_chr) t0,
                                                               (select ta.registerid_chr,
                                                                     max(ta.patientid_chr) as patientid_chr,                                                                     
                                                                     sum(ta.amount_dec * ta.unitprice_dec) as clearmny,
                                                                     ta.hjalririaid_chr
                                                                from t_opr_bih_patientcharge ta 
                                                               where ta.status_int = 1 
                                                                 and ta.pstatus_int = 2
                                                                 and ta.dayaccountid_chr is null 
                                                                 and to_char(ta.chargeactive_dat, 'yyyy-mm-dd') = ?
                                                                group by ta.registerid_chr,ta.hjalririaid_chr) t2
                                                          where t0.registerid_chr = t2.registerid_chr(+)
                                                         ) t1
                                                    where t1.registerid_chr = ?
                                                      and t1.hjalririaid_chr = ?";

                // Placeholders in order: square_dat (DateTime, end of day), create_dat (parsed
                // from ExecDate), day string for the total sum, day string for the settled sum,
                // RegID, hjalriria id. The new row's charge_dec is the sum of amount * unitprice
                // over active charges of that day with pstatus_int <> 0 and no day account.
                // clearchg_dec sums only the pstatus_int = 2 part of them. It comes from an outer
                // join, so it is null when the day has no such charge. Example: 1 × 50 and 2 × 10
                // at pstatus 1 plus 1 × 30 at pstatus 2 gives charge_dec 100 and clearchg_dec 30.
                // discount_dec and totalmoney_dec are not used in either sum. orderno_int is the
                // registration's highest existing orderno_int plus 1, or 1 when it has none, so
                // existing 1..3 gives 4. A day with no unlinked charge produces no row in t0, and
                // no day account is inserted for it.
                objDB = new DbType[6] { DbType.DateTime,
                                        DbType.DateTime,
                                        DbType.String,
                                        DbType.String,
                                        DbType.String,
                                        DbType.String
                                       };

                // The delete runs first, so orderno_int is taken from the rows that remain.
                // Rerunning the latest day: rows 1 to 3 exist and 3 is that day's, it is deleted,
                // and the new row gets 3 again. Rerunning an older day: rows 1 to 5 exist and 2 is
                // that day's, it is deleted, and the new row gets 6.
                objSql = new object[objDB.Length][];

                for (int x = 0; x < objSql.Length; x++)
                {
                    objSql[x] = new object[intdays];
                }

                // x is the day offset. Every day receives the same create_dat, parsed from
                // ExecDate, while square_dat follows the day.
                for (int x = 0; x < intdays; x++)
                {
                    li_flag = 0;

                    objSql[li_flag++][x] = DateTime.Parse(dt2.AddDays(x).ToString("yyyy-MM-dd") + endDel);                //square_dat
                    // DateTime.Parse runs for each day on the same ExecDate text. An unparsable
                    // ExecDate throws FormatException on the first day and ends the run in the
                    // catch block. By then the detach and delete have already been sent for every
                    // day.
                    objSql[li_flag++][x] = DateTime.Parse(ExecDate.ToString());
                    // Positions 2 and 3 are the same day string. The first feeds the total-sum
                    // subquery and the second the settled-sum subquery.
                    objSql[li_flag++][x] = dt2.AddDays(x).ToString("yyyy-MM-dd");
                    objSql[li_flag++][x] = dt2.AddDays(x).ToString("yyyy-MM-dd");
                    //RegID
                    objSql[li_flag++][x] = RegID.ToString();
                    objSql[li_flag++][x] = p_strHjalririaID;
                }

                // Inserts at most one day account per day for the registration, with areaid_chr
                // 'inhosp'. Every charge posted by this method carries pstatus_int 1, so it adds
                // to charge_dec but never to clearchg_dec.
                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);

                //6.11 修改结算状态
                strSql = @"update t_opr_bih_register t1
                            set t1.feestatus_int = 1 
                         where t1.feestatus_int = 0 
                           and exists ( select 1
                                          from t_opr_bih_patientcharge t2 
                                         where t2.status_int = 1 
                                           and t2.pstatus_int <> 0
                                           and t2.dayaccountid_chr is null 
                                           and to_char(t2.chargeactive_dat, 'yyyy-mm-dd') = ? 
                                           and t1.registerid_chr = t2.registerid_chr
                                           and t2.hjalririaid_chr = ?
                                      ) and t1.registerid_chr = ? and t1.hjalririaid_chr = ?";

                // Placeholders: charged day as yyyy-MM-dd, hjalriria id for the charges, RegID,
                // hjalriria id for the registration. All four are strings, so the day is passed as
                // text and compared with to_char(chargeactive_dat).
                objDB = new DbType[4] {DbType.String, DbType.String, DbType.String, DbType.String};

                objSql = new object[objDB.Length][];

                for (int y = 0; y < objSql.Length; y++)
                {
                    objSql[y] = new object[intdays];
                }

                // y is the day offset. feestatus_int moves from 0 to 1 when any day of the run has
                // an active, non-zero pstatus charge without a day account. It never moves back,
                // and a registration at any value other than 0 is not touched.
                for (int y = 0; y < intdays; y++)
                {
                    li_flag = 0;

                    objSql[li_flag++][y] = dt2.AddDays(y).ToString("yyyy-MM-dd");
                    objSql[li_flag++][y] = p_strHjalririaID;
                    //RegID
                    objSql[li_flag++][y] = RegID.ToString();
                    objSql[li_flag++][y] = p_strHjalririaID;
                }

                // This update must run before the relink below. Once the relink has run, the day's
                // charges carry a dayaccountid_chr, and the exists test here would no longer find
                // them.
                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);

                /***重置dayChargeItemID 这个是为了重新结算***/
                //6.12 reset day accountid

                strSql = @"update t_opr_bih_patientcharge t1
                            set (t1.modify_dat, t1.operator_chr, t1.dayaccountid_chr) = 
                                (select distinct sysdate, ?, t2.dayaccountid_chr 
                                   from t_opr_bih_dayaccount t2 
                                  where t1.registerid_chr = t2.registerid_chr 
                                    and rownum = 1                                      
                                    and t2.square_dat = ?
                                    and t2.hjalririaid_chr = ?)   
                          where t1.status_int = 1 
                            and t1.pstatus_int <> 0                           
                            and t1.dayaccountid_chr is null 
                            and to_char(t1.chargeactive_dat, 'yyyy-mm-dd') =?  
                            and t1.registerid_chr = ?
                            and t1.hjalririaid_chr = ?";

                // Placeholders: operator id, square_dat (DateTime), the day account's hjalriria id,
                // charged day as yyyy-MM-dd, RegID, the charge's hjalriria id.
                objDB = new DbType[6] { DbType.String, 
                                        DbType.DateTime,
                                        DbType.String,
                                        DbType.String,
                                        DbType.String,
                                        DbType.String
                };
                // The subquery picks the registration's day account whose square_dat is that day's
                // end, and rownum = 1 limits it to one row. The same update stamps modify_dat with
                // sysdate and operator_chr with OperID on every charge it links.
                objSql = new object[objDB.Length][];

                for (int z = 0; z < objSql.Length; z++)
                {
                    objSql[z] = new object[intdays];
                }

                // z is the day offset. Only charges of that day that are still unlinked are
                // touched, so rows already linked to another day's account keep their link.
                for (int z = 0; z < intdays; z++)
                {
                    li_flag = 0;

                    // Position 0 is the operator written to operator_chr. Position 1, square_dat,
                    // must be the same end-of-day DateTime the insert used, or the subquery does
                    // not find the new row.
                    objSql[li_flag++][z] = OperID.ToString();
                    //2
                    objSql[li_flag++][z] = DateTime.Parse(dt2.AddDays(z).ToString("yyyy-MM-dd") + endDel);                //square_dat
                    //3
                    objSql[li_flag++][z] = p_strHjalririaID;
                    objSql[li_flag++][z] = dt2.AddDays(z).ToString("yyyy-MM-dd");
                    //RegID
                    objSql[li_flag++][z] = RegID.ToString();
                    objSql[li_flag++][z] = p_strHjalririaID;
                }

                // Last statement of the run. It links each day's unlinked charges to the day
                // account found for that day.
                lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objSql, objDB);

                #endregion
            }
            catch (Exception exc)
            {
                // objValues collects the bound values of whatever objSql holds, for the log entry.
                StringBuilder objValues = new StringBuilder();
                // The inner try swallows any error while the values are listed, for instance a
                // null inner array left by a failed allocation, so a failure here does not stop
                // the log entry.
                try
                {
                    // objSql is still null when the failure happened before the first bed-fee
                    // arrays were built, for instance in one of the two setting reads.
                    if (objSql != null)
                    {
                        // Values are listed day by day: all positions of day 0, then all of day 1.
                        // With 2 days and 4 parameters the log shows 8 values, each followed by a
                        // comma, with day 0's four first.
                        for (int iLongLoop = 0; iLongLoop < intdays; iLongLoop++)
                        {
                            for (int iLoop = 0; iLoop < objSql.Length; iLoop++)
                            {
                                // A null value appends only its comma, since C# string
                                // concatenation treats null as empty.
                                objValues.Append(objSql[iLoop][iLongLoop] + ",");
                            }
                        }
                    }
                }
                catch
                { }
                // The entry holds the last assigned SQL text, the values listed above and the full
                // exception text, each on its own line.
                string str = "SQL:" + strSql + Environment.NewLine + "Values:" + objValues.ToString() + Environment.NewLine + exc.ToString();

                clsLogText objLogger = new clsLogText();
                // The entry goes to LogError, and the exception is not rethrown.
                objLogger.LogError(str);

                // 0 tells the caller that the run stopped on an exception. Statements executed
                // before the failure are not reversed by this method. Since nothing is rethrown,
                // the AutoComplete attribute sees a normal return.
                return 0;

            }

            // 1 is returned whenever the try block finished, whatever the per-statement results
            // left in lngRes. The only other outcomes are -1 from the privilege check and 0 from
            // the catch block.
            return 1;
        }
                
      
    }
}
