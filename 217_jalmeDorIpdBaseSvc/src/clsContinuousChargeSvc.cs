/*
 * Writes one inpatient registration's charges for today's continuous orders inside a COM+
 * transaction. After a privilege check, it reads the database clock and the hjalriria's frequency
 * code. Four Oracle selects then build charge rows ready for insert, and each select skips orders
 * that already carry a charge with the same tag today. The first result is copied into one
 * DataTable and the other three are merged into it by column name. The caller's employee id is
 * stamped on every row, and the rows become column arrays for one batched insert into
 * t_opr_bih_patientcharge. One table service instance serves all the reads and a second serves the
 * insert; any exception is logged and the transaction is aborted.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// TransactionOption.Required runs each call in a COM+ transaction and joins the caller's
    /// transaction when there is one, so the batch insert commits or rolls back with it.
    /// ObjectPooling lets COM+ reuse instances between calls; the charge method keeps its working
    /// state in local variables.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsContinuousChargeSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        #region Constructor

        /// <summary>
        /// The body is empty, so construction does only what the base class does. Each call of the
        /// charge method creates its own service objects and tables.
        /// </summary>
        public clsContinuousChargeSvc()
        {
        }
        #endregion
        /// <summary>
        /// 对连续性医嘱滚费
        /// </summary>
        [AutoComplete]
        public long m_lngChargeContinueItem(IPrincipal p_objPrincipal, string p_strEmpID, string p_strRegID,out bool blnSuss, out string p_strMessage, string p_strHjalririaID)
        {
            // Charges one registration for today's continuous orders in four groups: timed items
            // without a cap (*LXF0*), timed items with a cap (also *LXF0*), per-use items (*LXF1*)
            // and day-based material fees (*LXF2*). p_strEmpID becomes creator and activator of
            // every new row, and p_strHjalririaID scopes every table read. blnSuss turns false only
            // when nothing is left to charge or on an error. Returns -1 when the privilege check
            // fails or on an error, otherwise the result code of the last database call.
            long lngRes = -1;
            // Holds each statement in turn: the clock query, the frequency lookup, the four charge
            // selects and the insert. Each assignment replaces the previous text before that
            // statement's parameters are built.
            string strSql = "";
            // Receives the affected-row count reported by the batch save.
            long lngRow = -1;
            // Both out parameters are set before the privilege check because C# requires every out
            // parameter to be assigned before any return. As a result, a failed check returns -1
            // while blnSuss is still true, so callers must test the return value as well.
            blnSuss = true;
            // Stays empty when the privilege check fails, because that early return sets no
            // message.
            p_strMessage = "";
            // Filled from t_bse_bih_specordercate and then bound into every charge select, but not
            // into the insert.
            string strFreqCode = "";

            // The class and method names passed here identify this call to the privilege check. A
            // negative result stops the method before any database work, so nothing is read or
            // written.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsContinuousChargeSvc", "m_lngChargeContinueItem");
            if (lngRes < 0) return -1;

            #region 处理逻辑
            // Everything from the first read to the batch insert runs in this one try. A failure
            // at any step therefore stops all remaining steps and goes to the logging catch.
            try
            {
                // 获取服务器时间
                jalmeDor.Base.HRPService.clsHRPTableService objHRPTableServ = null;
                // CreateDatabaseParameter reassigns this with a new array of the requested size
                // for each statement. Every query fills its own array from index 0, and no array
                // is reused across statements.
                IDataParameter[] objParam = null;
                DataTable dtb = null, dtbAll = null;

                // The day boundaries come from the database clock so they agree with the sysdate
                // and trunc(sysdate) used inside the charge selects. dtmDayBegin and dtmDayEnd are
                // built from this value and become the 00:00:00 and 23:59:59 bounds of every
                // already-charged check.
                strSql = "select sysdate from dual";
                // This instance serves the clock query, the frequency lookup and all four charge
                // selects, and it is disposed after the last of them.
                objHRPTableServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                lngRes = objHRPTableServ.lngGetDataTableWithoutParameters(strSql, out dtb);

                // 获取当前系统时间
                DateTime dtmSysTime = Convert.ToDateTime(dtb.Rows[0][0]);
                // 获取今日日期
                string strDateTmp = dtmSysTime.ToString("yyyy-MM-dd");
                // 设置今日开始时间
                DateTime dtmDayBegin = Convert.ToDateTime(strDateTmp + " 00:00:00");
                // 设置今日结束时间
                DateTime dtmDayEnd = Convert.ToDateTime(strDateTmp + " 23:59:59");

                // 获取医嘱频率代码
                strSql = "select confreqid_chr from t_bse_bih_specordercate where rownum = 1 and hjalririaid_chr=?";
                // Every query below selects orders by this one frequency code. With rownum = 1,
                // only the first row Oracle returns is used, in no defined order when a hjalriria
                // has several. When the hjalriria has no row, Rows[0] throws and the catch logs it
                // before any charge is written.
                objHRPTableServ.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strHjalririaID;
                // The result replaces the clock row in dtb. The single marker is the hjalriria id.
                lngRes = objHRPTableServ.lngGetDataTableWithParameters(strSql, out dtb, objParam);
                strFreqCode = dtb.Rows[0][0].ToString();

                // Builds *LXF0* rows for timed items without a cap. For each order charge row, the
                // inner union returns the seconds of the order that fall inside today. Start and
                // finish both today gives finish minus start; start before today and finish after
                // today gives 86400; start before today and finish today gives finish minus
                // midnight; start today and finish after dtmDayEnd gives 23:59:59 minus start.
                // Every branch needs a start before now, a status outside -2, -1 and 7,
                // executetype 1, continueusetype 0 and no continuefreqid.
                strSql = "select  lpad(seq_pchargeid.nextval, 18, '0') as pchargeid_chr,\r\n" +
                                   "t1.patientid_chr, t1.registerid_chr, sysdate as chargeactive_dat,\r\n" +
                                   "0 as orderexectype_int, t2.clacarea_chr as clacarea_chr,\r\n" +
                                   "t2.createarea_chr as createarea_chr, t3.itemipcalctype_chr,\r\n" +
                                   "t3.itemipinvtype_chr, t3.itemid_chr, t3.itemname_vchr, t2.unit_vchr,\r\n" +
                                   "trim(t2.unitprice_dec) as unitprice_dec,\r\n" +
                                   "trim(ceil(case t3.keepuse_int\r\n" +
                                                "when 0 then\r\n" +
                                                 "t2.timespan / 60\r\n" +
                                                "when 1 then\r\n" +
                                                 "t2.timespan / 3600\r\n" +
                                              "end) * t2.amount_dec) as amount_dec, 100 as discount_dec,\r\n" +
                                   "1 as ismepay_int, '*LXF0*' as des_vchr, 2 as createtype_int,\r\n" +
                                   "'' as creator_chr, sysdate as create_dat, 1 as status_int,\r\n" +
                                   "1 as pstatus_int, '' as activator_chr, 1 as activatetype_int,\r\n" +
                                   "0 as isrich_int, t2.orderid_chr, t2.curareaid_chr, t1.bedid_chr,\r\n" +
                                   "t1.casedoctor_chr, tbemp.lastname_vchr, tbemp.groupid_chr,\r\n" +
                                   "trim(t2.unitprice_dec * ceil(case t3.keepuse_int\r\n" +
                                                                   "when 0 then\r\n" +
                                                                    "t2.timespan / 60\r\n" +
                                                                   "when 1 then\r\n" +
                                                                    "t2.timespan / 3600\r\n" +
                                                                 "end) * t2.amount_dec) as totalmoney,\r\n" +
                                   "t2.creatorid_chr, t2.creator_chr, t2.chargedoctorgroupid_chr,\r\n" +
                                    "0 as discountflag,0 as newdiscount_dec,\r\n" +
                                    "'' as discountdate,'' as discountemp_chr,t1.hjalririaid_chr\r\n" +
                              "from t_opr_bih_register t1,\r\n" +

                              "(select a.orderid_chr, a.registerid_chr, b.chargeitemid_chr,\r\n" +
                                            "b.unit_vchr, b.unitprice_dec, b.amount_dec,\r\n" +
                                            "(a.finishdate_dat - a.startdate_dat) * 24 * 60 * 60 as timespan,\r\n" +
                                            "a.creatorid_chr, a.creator_chr, a.chargedoctorgroupid_chr,\r\n" +
                                            "b.clacarea_chr, b.createarea_chr, a.curareaid_chr\r\n" +
                                       "from t_opr_bih_order a, t_opr_bih_orderchargedept b\r\n" +
                                      "where a.orderid_chr = b.orderid_chr\r\n" +
                                        "and a.execfreqid_chr = ?\r\n" +
                                        "and a.startdate_dat is not null\r\n" +
                                        "and a.status_int not in (-2, -1, 7)\r\n" +
                                        "and a.executetype_int = 1\r\n" +
                                        "and b.continueusetype_int = 0\r\n" +
                                        "and b.continuefreqid_chr is null\r\n" +
                                        "and a.startdate_dat < sysdate\r\n" +
                                        "and to_char(a.startdate_dat, 'yyyy-mm-dd') =\r\n" +
                                            "to_char(a.finishdate_dat, 'yyyy-mm-dd')\r\n" +
                                        "and to_char(a.startdate_dat, 'yyyy-mm-dd') =\r\n" +
                                            "to_char(sysdate, 'yyyy-mm-dd')\r\n" +

             "and a.hjalririaid_chr=? and b.hjalririaid_chr=? \r\n" +
                                          "and not exists\r\n" +
                                        "(select 1\r\n" +
                                                 "from t_bse_contiouslimitcharge tbc\r\n" +
"where tbc.orderdicid_vchr = a.orderdicid_chr and tbc.hjalririaid_chr=? )\r\n" +

                                     "union all\r\n" +
                                     "select a.orderid_chr, a.registerid_chr, b.chargeitemid_chr,\r\n" +
                                            "b.unit_vchr, b.unitprice_dec, b.amount_dec,\r\n" +
                                            "1 * 24 * 60 * 60 as timespan, a.creatorid_chr, a.creator_chr,\r\n" +
                                            "a.chargedoctorgroupid_chr, b.clacarea_chr, b.createarea_chr,\r\n" +
                                            "a.curareaid_chr\r\n" +
                                       "from t_opr_bih_order a, t_opr_bih_orderchargedept b\r\n" +
                                      "where a.orderid_chr = b.orderid_chr\r\n" +
                                        "and a.execfreqid_chr = ?\r\n" +
                                        "and a.startdate_dat is not null\r\n" +
                                        "and a.status_int not in (-2, -1, 7)\r\n" +
                                        "and a.executetype_int = 1\r\n" +
                                        "and b.continueusetype_int = 0\r\n" +
                                        "and b.continuefreqid_chr is null\r\n" +
                                        "and a.startdate_dat < sysdate\r\n" +
                                        "and a.startdate_dat < trunc(sysdate)\r\n" +
                                        "and to_char(a.finishdate_dat, 'yyyy-mm-dd') >\r\n" +
                                            "to_char(sysdate, 'yyyy-mm-dd')\r\n" +

             "and a.hjalririaid_chr=? and b.hjalririaid_chr=? \r\n" +
                                          "and not exists\r\n" +
                                        "(select 1\r\n" +
                                                 "from t_bse_contiouslimitcharge tbc\r\n" +
"where tbc.orderdicid_vchr = a.orderdicid_chr and tbc.hjalririaid_chr=? )\r\n" +
                                     "union all\r\n" +

                                     "select a.orderid_chr, a.registerid_chr, b.chargeitemid_chr,\r\n" +
                                            "b.unit_vchr, b.unitprice_dec, b.amount_dec,\r\n" +
                                            "(a.finishdate_dat -\r\n" +
                                             "to_date(to_char(sysdate, 'yyyy-mm-dd') || '00:00:00',\r\n" +
                                                      "'yyyy-mm-dd hh24:mi:ss')) * 24 * 60 * 60 as timespan,\r\n" +
                                            "a.creatorid_chr, a.creator_chr, a.chargedoctorgroupid_chr,\r\n" +
                                            "b.clacarea_chr, b.createarea_chr, a.curareaid_chr\r\n" +
                                       "from t_opr_bih_order a, t_opr_bih_orderchargedept b\r\n" +
                                      "where a.orderid_chr = b.orderid_chr\r\n" +
                                        "and a.execfreqid_chr = ?\r\n" +
                                        "and a.startdate_dat is not null\r\n" +
                                        "and a.status_int not in (-2, -1, 7)\r\n" +
                                        "and a.executetype_int = 1\r\n" +
                                        "and b.continueusetype_int = 0\r\n" +
                                        "and b.continuefreqid_chr is null\r\n" +
                                        "and a.startdate_dat < sysdate\r\n" +
                                        "and a.startdate_dat < trunc(sysdate)\r\n" +
                                        "and to_char(a.finishdate_dat, 'yyyy-mm-dd') =\r\n" +
                                            "to_char(sysdate, 'yyyy-mm-dd')\r\n" +

             "and a.hjalririaid_chr=? and b.hjalririaid_chr=? \r\n" +
                                          "and not exists\r\n" +
                                        "(select 1\r\n" +
                                                 "from t_bse_contiouslimitcharge tbc\r\n" +
"where tbc.orderdicid_vchr = a.orderdicid_chr and tbc.hjalririaid_chr=? )\r\n" +
                                     "union all\r\n" +

                                     "select a.orderid_chr, a.registerid_chr, b.chargeitemid_chr,\r\n" +
                                            "b.unit_vchr, b.unitprice_dec, b.amount_dec,\r\n" +
                                            "(to_date(to_char(sysdate, 'yyyy-mm-dd') || '23:59:59',\r\n" +
                                                      "'yyyy-mm-dd hh24:mi:ss') - a.startdate_dat) * 24 * 60 * 60 as timespan,\r\n" +
                                            "a.creatorid_chr, a.creator_chr, a.chargedoctorgroupid_chr,\r\n" +
                                            "b.clacarea_chr, b.createarea_chr, a.curareaid_chr\r\n" +
                                       "from t_opr_bih_order a, t_opr_bih_orderchargedept b\r\n" +
                                      "where a.orderid_chr = b.orderid_chr\r\n" +
                                        "and a.execfreqid_chr = ?\r\n" +
                                        "and a.startdate_dat is not null\r\n" +
                                        "and a.status_int not in (-2, -1, 7)\r\n" +
                                        "and a.executetype_int = 1\r\n" +
                                        "and b.continueusetype_int = 0\r\n" +
                                        "and b.continuefreqid_chr is null\r\n" +
                                        "and a.startdate_dat < sysdate\r\n" +
                                        "and to_char(a.startdate_dat, 'yyyy-mm-dd') =\r\n" +
                                            "to_char(sysdate, 'yyyy-mm-dd')\r\n" +
                                        "and (a.finishdate_dat is not null and a.finishdate_dat > ?)\r\n" +

             "and a.hjalririaid_chr=? and b.hjalririaid_chr=? \r\n" +
                                         "and not exists\r\n" +
                                                "(select 1\r\n" +
                                                         "from t_bse_contiouslimitcharge tbc\r\n" +
"where tbc.orderdicid_vchr = a.orderdicid_chr and tbc.hjalririaid_chr=? )\r\n" +
"  ) t2,\r\n" +
                                   "t_bse_chargeitem t3,\r\n" +
                                   "(select a.empid_chr, a.lastname_vchr, b.groupid_chr\r\n" +
                                       "from t_bse_employee a, t_bse_groupemp b\r\n" +
                                      "where a.empid_chr = b.empid_chr(+)\r\n" +
                                        "and a.status_int = 1\r\n" +
             "and b.end_dat is null and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=? ) tbemp\r\n" +
                             "where t1.status_int = 1\r\n" +
                               "and t1.pstatus_int in (1, 2)\r\n" +
                               "and t1.registerid_chr = t2.registerid_chr\r\n" +
                               "and t3.itemid_chr = t2.chargeitemid_chr\r\n" +
                               "and t1.casedoctor_chr = tbemp.empid_chr(+)\r\n" +
                               "and t1.inpatient_dat <= sysdate\r\n" +
                               "and t1.registerid_chr = ?\r\n" +
             "and t1.hjalririaid_chr=?  and t3.hjalririaid_chr=? \r\n" +
                               "and not exists (select 1\r\n" +
                                      "from t_opr_bih_patientcharge c\r\n" +
                                     "where c.registerid_chr = t1.registerid_chr\r\n" +
                                       "and t2.orderid_chr = c.orderid_chr\r\n" +
                                       "and c.des_vchr = '*LXF0*'\r\n" +
                                       "and c.orderexectype_int = 0\r\n" +
                                       "and (c.chargeactive_dat between ? and ?) and c.hjalririaid_chr=?)";

                // The 25 values fill the ? markers strictly by position. Indices 0-3, 4-7 and 8-11
                // are the frequency code and three hjalriria ids of the first three branches. Index
                // 12 is the frequency code and 13 is dtmDayEnd of the fourth branch, and 14-16 are
                // its hjalriria ids. Indices 17-18 scope the employee subquery, 19 is the
                // registration, 20-21 cover the register and charge item tables, and 22-24 feed
                // the already-charged check. Adding or moving a marker in the SQL means
                // renumbering everything after it.
                objHRPTableServ.CreateDatabaseParameter(25, out objParam);
                // Beyond the order filters, only registrations with status 1, pstatus 1 or 2 and
                // an admission time no later than now produce rows. The registration id bound at
                // index 19 limits the result to the one patient stay passed in.
                objParam[0].Value = strFreqCode;
                objParam[1].Value = p_strHjalririaID;
                objParam[2].Value = p_strHjalririaID;
                objParam[3].Value = p_strHjalririaID;
                objParam[4].Value = strFreqCode;
                objParam[5].Value = p_strHjalririaID;
                objParam[6].Value = p_strHjalririaID;
                objParam[7].Value = p_strHjalririaID;
                // The windows reach to the finish time or to the end of the day, not to the
                // present moment. So the first run of a day charges the whole of today's planned
                // span for an order, for example the full 86400 seconds of the second branch, even
                // when it runs in the morning.
                objParam[8].Value = strFreqCode;
                objParam[9].Value = p_strHjalririaID;
                objParam[10].Value = p_strHjalririaID;
                objParam[11].Value = p_strHjalririaID;
                objParam[12].Value = strFreqCode;
                // Only the date markers get an explicit DbType. This day-end value therefore
                // compares with finishdate_dat as a date in the fourth branch.
                objParam[13].DbType = DbType.DateTime;
                objParam[13].Value = dtmDayEnd;
                objParam[14].Value = p_strHjalririaID;
                objParam[15].Value = p_strHjalririaID;
                objParam[16].Value = p_strHjalririaID;
                objParam[17].Value = p_strHjalririaID;
                objParam[18].Value = p_strHjalririaID;
                objParam[19].Value = p_strRegID;
                objParam[20].Value = p_strHjalririaID;
                objParam[21].Value = p_strHjalririaID;
                // These two bounds frame the already-charged check. An order that already has a
                // *LXF0* charge with chargeactive_dat anywhere from 00:00:00 to 23:59:59 today is
                // skipped. New rows take sysdate as chargeactive_dat, so a 09:00 run blocks a
                // 15:00 run for the same order, while a run just after midnight charges again for
                // the new day.
                objParam[22].DbType = DbType.DateTime;
                objParam[22].Value = dtmDayBegin;
                objParam[23].DbType = DbType.DateTime;
                // The check matches on order and tag, not on charge item. One existing *LXF0*
                // charge for an order therefore suppresses every *LXF0* item of that order for the
                // rest of the day.
                objParam[23].Value = dtmDayEnd;
                objParam[24].Value = p_strHjalririaID;

                // Each row's amount is ceil(seconds / 60) when keepuse_int is 0, or ceil(seconds /
                // 3600) when it is 1, times amount_dec. The total is the unit price times that
                // amount. Example: 08:00 to 10:30 today with keepuse_int 1 is 9000 s, or 2.5
                // hours, which ceils to 3; with amount_dec 1 and price 5 the row has amount 3 and
                // total 15. For any other keepuse_int the CASE yields null, so amount and total
                // come back null. trim returns these numbers as text.
                lngRes = objHRPTableServ.lngGetDataTableWithParameters(strSql, out dtb, objParam);
                // Copy gives dtbAll its own columns and rows. The column order of this first
                // result is the order the insert relies on, because the copy loop further down
                // sends column i to insert marker i. Later results are merged by column name, so
                // they land in these same positions while their aliases match; a new alias would
                // be added as an extra column at the end.
                dtbAll = dtb.Copy();

                // 取有滚费上限的数据
                strSql = "select lpad(seq_pchargeid.nextval, 18, '0') as pchargeid_chr,\r\n" +
                                   "patientid_chr,\r\n" +
                                   "registerid_chr,\r\n" +
                                   "chargeactive_dat,\r\n" +
                                   "orderexectype_int,\r\n" +
                                   "clacarea_chr,\r\n" +
                                   "createarea_chr,\r\n" +
                                   "itemipcalctype_chr,\r\n" +
                                   "itemipinvtype_chr,\r\n" +
                                   "itemid_chr,\r\n" +
                                   "itemname_vchr,\r\n" +
                                   "unit_vchr,\r\n" +
                                   "case\r\n" +
                                     "when totalmoney > limitcharge_int then\r\n" +
                                      "trim(round(limitcharge_int / amount_dec,4)) \r\n" +
                                     "else\r\n" +
                                      "trim(unitprice_dec)\r\n" +
                                   "end as unitprice_dec,\r\n" +
                                   "amount_dec,\r\n" +
                                   "discount_dec,\r\n" +
                                   "ismepay_int,\r\n" +
                                   "des_vchr,\r\n" +
                                   "createtype_int,\r\n" +
                                   "'' as creator_chr,\r\n" +
                                   "create_dat,\r\n" +
                                   "status_int,\r\n" +
                                   "pstatus_int,\r\n" +
                                   "activator_chr,\r\n" +
                                   "activatetype_int,\r\n" +
                                   "isrich_int,\r\n" +
                                   "orderid_chr,\r\n" +
                                   "curareaid_chr,\r\n" +
                                   "bedid_chr,\r\n" +
                                   "casedoctor_chr,\r\n" +
                                   "lastname_vchr,\r\n" +
                                   "groupid_chr,\r\n" +
                                   "case\r\n" +
                                     "when totalmoney > limitcharge_int then\r\n" +
                                      "trim(limitcharge_int)\r\n" +
                                     "else\r\n" +
                                      "trim(totalmoney)\r\n" +
                                   "end as totalmoney,\r\n" +
                                   "creatorid_chr,\r\n" +
                                   "creator_chr,\r\n" +
                                   "chargedoctorgroupid_chr,\r\n" +
                                   "0 as discountflag,\r\n" +
                                   "0 as newdiscount_dec,\r\n" +
                                   "''as discountdate,\r\n" +
                                   "'' as discountemp_chr,hjalririaid_chr\r\n" +
                              "from (select  t1.patientid_chr, t1.registerid_chr, sysdate as chargeactive_dat,\r\n" +
                                   "0 as orderexectype_int, t2.clacarea_chr as clacarea_chr,\r\n" +
                                   "t2.createarea_chr as createarea_chr, t3.itemipcalctype_chr,\r\n" +
                                   "t3.itemipinvtype_chr, t3.itemid_chr, t3.itemname_vchr, t2.unit_vchr, t2.unitprice_dec,\r\n" +
                                   "trim(ceil(case t3.keepuse_int\r\n" +
                                                "when 0 then\r\n" +
                                                 "t2.timespan / 60\r\n" +
                                                "when 1 then\r\n" +
                                                 "t2.timespan / 3600\r\n" +
                                              "end) * t2.amount_dec) as amount_dec, 100 as discount_dec,\r\n" +
                                   "1 as ismepay_int, '*LXF0*' as des_vchr, 2 as createtype_int,\r\n" +
                                   "sysdate as create_dat, 1 as status_int,\r\n" +
                                   "1 as pstatus_int, '' as activator_chr, 1 as activatetype_int,\r\n" +
                                   "0 as isrich_int, t2.orderid_chr, t2.curareaid_chr, t1.bedid_chr,\r\n" +
                                   "t1.casedoctor_chr, tbemp.lastname_vchr, tbemp.groupid_chr,\r\n" +
                                   "(t2.unitprice_dec * ceil(case t3.keepuse_int\r\n" +
                                                                   "when 0 then\r\n" +
                                                                    "t2.timespan / 60\r\n" +
                                                                   "when 1 then\r\n" +
                                                                    "t2.timespan / 3600\r\n" +
                                                                 "end) * t2.amount_dec) as totalmoney,\r\n" +
                                   "t2.creatorid_chr, t2.creator_chr, t2.chargedoctorgroupid_chr,tbc.limitcharge_int,t1.hjalririaid_chr\r\n" +
                              "from t_opr_bih_register t1,\r\n" +

                              "(select a.orderid_chr, a.registerid_chr, b.chargeitemid_chr,\r\n" +
                                            "b.unit_vchr, b.unitprice_dec, b.amount_dec,\r\n" +
                                            "(a.finishdate_dat - a.startdate_dat) * 24 * 60 * 60 as timespan,\r\n" +
                                            "a.creatorid_chr, a.creator_chr, a.chargedoctorgroupid_chr,\r\n" +
                                            "b.clacarea_chr, b.createarea_chr, a.curareaid_chr,a.orderdicid_chr\r\n" +
                                       "from t_opr_bih_order a, t_opr_bih_orderchargedept b\r\n" +
                                      "where a.orderid_chr = b.orderid_chr\r\n" +
                                        "and a.execfreqid_chr = ?\r\n" +
                                        "and a.startdate_dat is not null\r\n" +
                                        "and a.status_int not in (-2, -1, 7)\r\n" +
                                        "and a.executetype_int = 1\r\n" +
                                        "and b.continueusetype_int = 0\r\n" +
                                        "and b.continuefreqid_chr is null\r\n" +
                                        "and a.startdate_dat < sysdate\r\n" +
                                        "and to_char(a.startdate_dat, 'yyyy-mm-dd') =\r\n" +
                                            "to_char(a.finishdate_dat, 'yyyy-mm-dd')\r\n" +
                                        "and to_char(a.startdate_dat, 'yyyy-mm-dd') =\r\n" +
                                            "to_char(sysdate, 'yyyy-mm-dd')\r\n" +

             "and a.hjalririaid_chr=?  and b.hjalririaid_chr=? \r\n" +
                                          "and  exists\r\n" +
                                        "(select 1\r\n" +
                                                 "from t_bse_contiouslimitcharge tbc\r\n" +
"where tbc.orderdicid_vchr = a.orderdicid_chr and tbc.hjalririaid_chr=? )\r\n" +
                                     "union all\r\n" +
                                     "select a.orderid_chr, a.registerid_chr, b.chargeitemid_chr,\r\n" +
                                            "b.unit_vchr, b.unitprice_dec, b.amount_dec,\r\n" +
                                            "1 * 24 * 60 * 60 as timespan, a.creatorid_chr, a.creator_chr,\r\n" +
                                            "a.chargedoctorgroupid_chr, b.clacarea_chr, b.createarea_chr,\r\n" +
                                            "a.curareaid_chr,a.orderdicid_chr\r\n" +
                                       "from t_opr_bih_order a, t_opr_bih_orderchargedept b\r\n" +
                                      "where a.orderid_chr = b.orderid_chr\r\n" +
                                        "and a.execfreqid_chr = ?\r\n" +
                                        "and a.startdate_dat is not null\r\n" +
                                        "and a.status_int not in (-2, -1, 7)\r\n" +
                                        "and a.executetype_int = 1\r\n" +
                                        "and b.continueusetype_int = 0\r\n" +
                                        "and b.continuefreqid_chr is null\r\n" +
                                        "and a.startdate_dat < sysdate\r\n" +
                                        "and a.startdate_dat < trunc(sysdate)\r\n" +
                                        "and to_char(a.finishdate_dat, 'yyyy-mm-dd') >\r\n" +
                                            "to_char(sysdate, 'yyyy-mm-dd')\r\n" +

             "and a.hjalririaid_chr=?  and b.hjalririaid_chr=? \r\n" +
                                          "and  exists\r\n" +
                                        "(select 1\r\n" +
                                                 "from t_bse_contiouslimitcharge tbc\r\n" +
"where tbc.orderdicid_vchr = a.orderdicid_chr and tbc.hjalririaid_chr=? )\r\n" +
                                     "union all\r\n" +
                                     "select a.orderid_chr, a.registerid_chr, b.chargeitemid_chr,\r\n" +
                                            "b.unit_vchr, b.unitprice_dec, b.amount_dec,\r\n" +
                                            "(a.finishdate_dat -\r\n" +
                                             "to_date(to_char(sysdate, 'yyyy-mm-dd') || '00:00:00',\r\n" +
                                                      "'yyyy-mm-dd hh24:mi:ss')) * 24 * 60 * 60 as timespan,\r\n" +
                                            "a.creatorid_chr, a.creator_chr, a.chargedoctorgroupid_chr,\r\n" +
                                            "b.clacarea_chr, b.createarea_chr, a.curareaid_chr,a.orderdicid_chr\r\n" +
                                       "from t_opr_bih_order a, t_opr_bih_orderchargedept b\r\n" +
                                      "where a.orderid_chr = b.orderid_chr\r\n" +
                                        "and a.execfreqid_chr = ?\r\n" +
                                        "and a.startdate_dat is not null\r\n" +
                                        "and a.status_int not in (-2, -1, 7)\r\n" +
                                        "and a.executetype_int = 1\r\n" +
                                        "and b.continueusetype_int = 0\r\n" +
                                        "and b.continuefreqid_chr is null\r\n" +
                                        "and a.startdate_dat < sysdate\r\n" +
                                        "and a.startdate_dat < trunc(sysdate)\r\n" +
                                        "and to_char(a.finishdate_dat, 'yyyy-mm-dd') =\r\n" +
                                            "to_char(sysdate, 'yyyy-mm-dd')\r\n" +

             "and a.hjalririaid_chr=?  and b.hjalririaid_chr=? \r\n" +
                                          "and  exists\r\n" +
                                        "(select 1\r\n" +
                                                 "from t_bse_contiouslimitcharge tbc\r\n" +
"where tbc.orderdicid_vchr = a.orderdicid_chr and tbc.hjalririaid_chr=? )\r\n" +
                                     "union all\r\n" +
                                     "select a.orderid_chr, a.registerid_chr, b.chargeitemid_chr,\r\n" +
                                            "b.unit_vchr, b.unitprice_dec, b.amount_dec,\r\n" +
                                            "(to_date(to_char(sysdate, 'yyyy-mm-dd') || '23:59:59',\r\n" +
                                                      "'yyyy-mm-dd hh24:mi:ss') - a.startdate_dat) * 24 * 60 * 60 as timespan,\r\n" +
                                            "a.creatorid_chr, a.creator_chr, a.chargedoctorgroupid_chr,\r\n" +
                                            "b.clacarea_chr, b.createarea_chr, a.curareaid_chr,a.orderdicid_chr\r\n" +
                                       "from t_opr_bih_order a, t_opr_bih_orderchargedept b\r\n" +
                                      "where a.orderid_chr = b.orderid_chr\r\n" +
                                        "and a.execfreqid_chr = ?\r\n" +
                                        "and a.startdate_dat is not null\r\n" +
                                        "and a.status_int not in (-2, -1, 7)\r\n" +
                                        "and a.executetype_int = 1\r\n" +
                                        "and b.continueusetype_int = 0\r\n" +
                                        "and b.continuefreqid_chr is null\r\n" +
                                        "and a.startdate_dat < sysdate\r\n" +
                                        "and to_char(a.startdate_dat, 'yyyy-mm-dd') =\r\n" +
                                            "to_char(sysdate, 'yyyy-mm-dd')\r\n" +
                                        "and (a.finishdate_dat is not null and a.finishdate_dat > ?)\r\n" +

             "and a.hjalririaid_chr=?  and b.hjalririaid_chr=? \r\n" +
                                         "and  exists\r\n" +
                                                "(select 1\r\n" +
                                                         "from t_bse_contiouslimitcharge tbc\r\n" +
"where tbc.orderdicid_vchr = a.orderdicid_chr and tbc.hjalririaid_chr=? )\r\n" +
"  ) t2,\r\n" +
                                   "t_bse_chargeitem t3,\r\n" +
                                   "(select a.empid_chr, a.lastname_vchr, b.groupid_chr\r\n" +
                                       "from t_bse_employee a, t_bse_groupemp b\r\n" +
                                      "where a.empid_chr = b.empid_chr(+)\r\n" +
                                        "and a.status_int = 1\r\n" +
             "and b.end_dat is null and a.hjalririaid_chr=?  and b.hjalririaid_chr=?  ) tbemp,\r\n" +
                                   "t_bse_contiouslimitcharge tbc\r\n" +
                             "where t1.status_int = 1\r\n" +
                               "and t1.pstatus_int in (1, 2)\r\n" +
                               "and t1.registerid_chr = t2.registerid_chr\r\n" +
                               "and t3.itemid_chr = t2.chargeitemid_chr\r\n" +
                               "and t1.casedoctor_chr = tbemp.empid_chr(+)\r\n" +
                               "and t1.inpatient_dat <= sysdate\r\n" +
                               "and t2.orderdicid_chr = tbc.orderdicid_vchr\r\n" +
                               "and t1.registerid_chr = ?\r\n" +
             "and t1.hjalririaid_chr=?  and t3.hjalririaid_chr=? and tbc.hjalririaid_chr=? \r\n" +
                               "and not exists (select 1\r\n" +
                                      "from t_opr_bih_patientcharge c\r\n" +
                                     "where c.registerid_chr = t1.registerid_chr\r\n" +
                                       "and t2.orderid_chr = c.orderid_chr\r\n" +
                                       "and c.des_vchr = '*LXF0*'\r\n" +
                                       "and c.orderexectype_int = 0\r\n" +
                                       "and (c.chargeactive_dat between ? and ?) and c.hjalririaid_chr=?  ))";

                // Timed items with a cap use the same time windows and amount rule as above,
                // limited to order dictionary entries listed in t_bse_contiouslimitcharge. When
                // the computed total exceeds limitcharge_int, the total becomes the limit and the
                // unit price is recomputed as limit / amount, rounded to 4 places. Example: 10
                // started hours at price 3 total 30; with a limit of 20 the row is saved with
                // total 20 and unit price 2. These rows carry the *LXF0* tag too, so one
                // already-charged check covers both timed groups. Parameters follow the first
                // query, except that the tbc hjalriria id adds index 22, which moves the date
                // bounds to 23-24 and the last hjalriria id to 25.
                objHRPTableServ.CreateDatabaseParameter(26, out objParam);
                objParam[0].Value = strFreqCode;
                objParam[1].Value = p_strHjalririaID;
                objParam[2].Value = p_strHjalririaID;
                objParam[3].Value = p_strHjalririaID;
                objParam[4].Value = strFreqCode;
                objParam[5].Value = p_strHjalririaID;
                objParam[6].Value = p_strHjalririaID;
                objParam[7].Value = p_strHjalririaID;
                objParam[8].Value = strFreqCode;
                objParam[9].Value = p_strHjalririaID;
                objParam[10].Value = p_strHjalririaID;
                objParam[11].Value = p_strHjalririaID;
                objParam[12].Value = strFreqCode;
                objParam[13].DbType = DbType.DateTime;
                objParam[13].Value = dtmDayEnd;
                objParam[14].Value = p_strHjalririaID;
                objParam[15].Value = p_strHjalririaID;
                objParam[16].Value = p_strHjalririaID;
                objParam[17].Value = p_strHjalririaID;
                objParam[18].Value = p_strHjalririaID;
                objParam[19].Value = p_strRegID;
                objParam[20].Value = p_strHjalririaID;
                objParam[21].Value = p_strHjalririaID;
                objParam[22].Value = p_strHjalririaID;
                objParam[23].DbType = DbType.DateTime;
                objParam[23].Value = dtmDayBegin;
                objParam[24].DbType = DbType.DateTime;
                objParam[24].Value = dtmDayEnd;
                objParam[25].Value = p_strHjalririaID;
                // The sequence call sits in the outer select because Oracle does not allow a
                // sequence number inside a subquery. The inner totalmoney has no trim, so its
                // comparison with limitcharge_int stays numeric. Rounding can leave unit price
                // times amount just short of the capped total: a limit of 100 over an amount of 3
                // gives a unit price of 33.3333, which times 3 is 99.9999, while totalmoney is
                // saved as 100.
                lngRes = objHRPTableServ.lngGetDataTableWithParameters(strSql, out dtb, objParam);

                // tbc is joined in the outer query as well as tested by exists. An order
                // dictionary entry with more than one tbc row for this hjalriria therefore yields
                // one capped row per match. This query's employee subquery filters
                // b.hjalririaid_chr without (+), so a case doctor with no group row drops out of
                // tbemp, and the charge row keeps a null doctor name and group through the outer
                // join.
                dtbAll.Merge(dtb);

                // 需要单独收取的连续性费用
                strSql = "select  lpad(seq_pchargeid.nextval, 18, '0') as pchargeid_chr,\r\n" +
                                   "t1.patientid_chr, t1.registerid_chr, sysdate as chargeactive_dat,\r\n" +
                                   "0 as orderexectype_int, t4.clacarea_chr as clacarea_chr,\r\n" +
                                   "t4.createarea_chr as createarea_chr, t3.itemipcalctype_chr,\r\n" +
                                   "t3.itemipinvtype_chr, t3.itemid_chr, t3.itemname_vchr, t4.unit_vchr,\r\n" +
                                   "trim(t4.unitprice_dec) as unitprice_dec, trim(t4.amount_dec) as amount_dec,\r\n" +
                                   "100 as discount_dec, 1 as ismepay_int, '*LXF1*' as des_vchr,\r\n" +
                                   "2 as createtype_int, '' as creator_chr, sysdate as create_dat,\r\n" +
                                   "1 as status_int, 1 as pstatus_int, '' as activator_chr,\r\n" +
                                   "1 as activatetype_int, 0 as isrich_int, t2.orderid_chr,\r\n" +
                                   "t2.curareaid_chr, t1.bedid_chr, t1.casedoctor_chr,\r\n" +
                                   "tbemp.lastname_vchr, tbemp.groupid_chr,\r\n" +
                                   "trim(t4.unitprice_dec * t4.amount_dec) as totalmoney,\r\n" +
                                   "t2.creatorid_chr, t2.creator_chr, t2.chargedoctorgroupid_chr,0 as discountflag,0 as newdiscount_dec,\r\n" +
                                    "'' as discountdate,'' as discountemp_chr,t1.hjalririaid_chr\r\n" +
                               "from  t_opr_bih_register t1, t_opr_bih_order t2, t_bse_chargeitem t3,\r\n" +
                                   "t_opr_bih_orderchargedept t4,\r\n" +
                                   "(select a.empid_chr, a.lastname_vchr, b.groupid_chr\r\n" +
                                       "from t_bse_employee a, t_bse_groupemp b\r\n" +
                                      "where a.empid_chr = b.empid_chr(+)\r\n" +
                                        "and a.status_int = 1\r\n" +
             "and b.end_dat is null and a.hjalririaid_chr=?  and b.hjalririaid_chr(+)=? ) tbemp\r\n" +
                             "where t1.status_int = 1\r\n" +
                               "and t1.registerid_chr = t2.registerid_chr\r\n" +
                               "and t2.execfreqid_chr = ?\r\n" +
                               "and t2.orderid_chr = t4.orderid_chr\r\n" +
                               "and t3.itemid_chr = t4.chargeitemid_chr\r\n" +
                               "and t1.casedoctor_chr = tbemp.empid_chr(+)\r\n" +
                               "and t2.executetype_int = 1\r\n" +
                               "and t2.startdate_dat is not null\r\n" +
                               "and t2.status_int not in (-2, -1, 7)\r\n" +
                               "and t2.finishdate_dat is not null\r\n" +
                               "and (t2.startdate_dat < sysdate and\r\n" +
                                   "to_char(t2.startdate_dat, 'yyyy-mm-dd') =\r\n" +
                                   "to_char(sysdate, 'yyyy-mm-dd'))\r\n" +
                               "and t4.continueusetype_int = 1\r\n" +
                               "and t4.continuefreqid_chr is null\r\n" +
                               "and t1.inpatient_dat <= sysdate\r\n" +
                               "and t1.registerid_chr = ?\r\n" +
             "and t1.hjalririaid_chr=? and t2.hjalririaid_chr=? and t3.hjalririaid_chr=? and t4.hjalririaid_chr=? \r\n" +
                               "and not exists (select 1\r\n" +
                                      "from t_opr_bih_patientcharge c\r\n" +
                                     "where c.registerid_chr = t1.registerid_chr\r\n" +
                                       "and t2.orderid_chr = c.orderid_chr\r\n" +
                                       "and c.des_vchr = '*LXF1*'\r\n" +
                                       "and c.orderexectype_int = 0\r\n" +
                                       "and c.chargeactive_dat between ? and ? and c.hjalririaid_chr=?)";


                // Builds *LXF1* rows for per-use items, meaning continueusetype 1 with no
                // continuefreqid. Amount and unit price are taken as stored, and the total is
                // their product with no time factor. Only orders that have a finish date and whose
                // start date is today and earlier than now qualify, so such an order is charged on
                // its start day only. Here the register filter checks status 1 without pstatus.
                // Markers: 0-1 employee subquery, 2 frequency code, 3 registration, 4-7 the
                // hjalriria ids of t1 to t4, 8-9 the day bounds, 10 the charged-row hjalriria id.
                objHRPTableServ.CreateDatabaseParameter(11, out objParam);
                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = p_strHjalririaID;
                objParam[2].Value = strFreqCode;
                objParam[3].Value = p_strRegID;
                objParam[4].Value = p_strHjalririaID;
                objParam[5].Value = p_strHjalririaID;
                objParam[6].Value = p_strHjalririaID;
                objParam[7].Value = p_strHjalririaID;
                objParam[8].DbType = DbType.DateTime;
                objParam[8].Value = dtmDayBegin;
                objParam[9].DbType = DbType.DateTime;
                objParam[9].Value = dtmDayEnd;
                objParam[10].Value = p_strHjalririaID;


                // An employee with several open group rows in t_bse_groupemp matches tbemp more
                // than once, and each match repeats the charge row. The same employee join appears
                // in all four selects.
                lngRes = objHRPTableServ.lngGetDataTableWithParameters(strSql, out dtb, objParam);

                // Merged by column name like the capped rows. Its aliases match the first query's,
                // so all 40 positions stay aligned.
                dtbAll.Merge(dtb);

                // 材料费按天数统计
                strSql = "select  lpad(seq_pchargeid.nextval, 18, '0') as pchargeid_chr,\r\n" +
                                   "t1.patientid_chr, t1.registerid_chr, sysdate as chargeactive_dat,\r\n" +
                                   "0 as orderexectype_int, t4.clacarea_chr as clacarea_chr,\r\n" +
                                   "t4.createarea_chr as createarea_chr, t3.itemipcalctype_chr,\r\n" +
                                   "t3.itemipinvtype_chr, t3.itemid_chr, t3.itemname_vchr, t4.unit_vchr,\r\n" +
                                   "trim(t4.unitprice_dec) as unitprice_dec,\r\n" +
                                  "trim(ceil(t6.times_int / t6.days_int) * t4.amount_dec) as amount_dec,\r\n" +
                                   "100 as discount_dec, 1 as ismepay_int, '*LXF2*' as des_vchr,\r\n" +
                                   "2 as createtype_int, '' as creator_chr, sysdate as create_dat,\r\n" +
                                   "1 as status_int, 1 as pstatus_int, '' as activator_chr,\r\n" +
                                   "1 as activatetype_int, 0 as isrich_int, t2.orderid_chr,\r\n" +
                                   "t2.curareaid_chr, t1.bedid_chr, t1.casedoctor_chr,\r\n" +
                                   "tbemp.lastname_vchr, tbemp.groupid_chr,\r\n" +
                                   "trim(t4.unitprice_dec * ceil(t6.times_int / t6.days_int) *\r\n" +
                                         "t4.amount_dec) as totalmoney, t2.creatorid_chr, t2.creator_chr,\r\n" +
                                   "t2.chargedoctorgroupid_chr,\r\n" +
                                    "0 as discountflag,0 as newdiscount_dec,\r\n" +
                                    "'' as discountdate,'' as discountemp_chr,t1.hjalririaid_chr\r\n" +
                              "from t_opr_bih_register t1, t_opr_bih_order t2, t_bse_chargeitem t3,\r\n" +
                                   "t_opr_bih_orderchargedept t4, t_aid_recipefreq t6,\r\n" +
                                   "(select a.empid_chr, a.lastname_vchr, b.groupid_chr\r\n" +
                                       "from t_bse_employee a, t_bse_groupemp b\r\n" +
                                      "where a.empid_chr = b.empid_chr(+)\r\n" +
                                        "and a.status_int = 1\r\n" +
             "and b.end_dat is null and a.hjalririaid_chr=?  and b.hjalririaid_chr(+)=? ) tbemp\r\n" +
                             "where t1.status_int = 1\r\n" +
                               "and t1.registerid_chr = t2.registerid_chr\r\n" +
                               "and t2.execfreqid_chr = ?\r\n" +
                               "and t2.orderid_chr = t4.orderid_chr\r\n" +
                               "and t2.executetype_int = 1\r\n" +
                               "and t3.itemid_chr = t4.chargeitemid_chr\r\n" +
                               "and t1.casedoctor_chr = tbemp.empid_chr(+)\r\n" +
                               "and (t2.status_int not in (-2, -1, 7))\r\n" +
                               "and t2.finishdate_dat is not null\r\n" +
                               "and (t2.startdate_dat is not null and t2.startdate_dat < sysdate)\r\n" +
                               "and (t2.finishdate_dat is null or t2.finishdate_dat >= trunc(sysdate))\r\n" +
                               "and t4.continuefreqid_chr = t6.freqid_chr\r\n" +
                               "and t1.inpatient_dat <= sysdate\r\n" +
                               "and t1.registerid_chr = ?\r\n" +
             "and t1.hjalririaid_chr=? and t2.hjalririaid_chr=? and t3.hjalririaid_chr=? and t4.hjalririaid_chr=? and t6.hjalririaid_chr=? \r\n" +
                               "and not exists (select 1\r\n" +
                                      "from t_opr_bih_patientcharge c\r\n" +
                                     "where c.registerid_chr = t1.registerid_chr\r\n" +
                                       "and t2.orderid_chr = c.orderid_chr\r\n" +
                                       "and c.des_vchr = '*LXF2*'\r\n" +
                                       "and c.orderexectype_int = 0\r\n" +
                                       "and c.chargeactive_dat between ? and ? and c.hjalririaid_chr=? )";


                // Builds *LXF2* rows for material fees tied to a continuous frequency.
                // t4.continuefreqid_chr picks a t_aid_recipefreq row, and the daily amount is
                // ceil(times_int / days_int) times amount_dec. Example: 3 times over 2 days is
                // 1.5, which ceils to 2; with amount_dec 1 and price 4 the row has amount 2 and
                // total 8. A days_int of 0 makes Oracle raise a division error, which lands in the
                // catch. continueusetype is not checked in this select.
                objHRPTableServ.CreateDatabaseParameter(12, out objParam);
                // Markers: 0-1 employee subquery, 2 frequency code, 3 registration, 4-8 the
                // hjalriria ids of t1, t2, t3, t4 and t6, 9-10 the day bounds, 11 the charged-row
                // hjalriria id. Qualifying orders started before now and finish today or later, so
                // unlike *LXF1* they are charged on every day up to their finish date.
                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = p_strHjalririaID;
                objParam[2].Value = strFreqCode;
                objParam[3].Value = p_strRegID;
                objParam[4].Value = p_strHjalririaID;
                objParam[5].Value = p_strHjalririaID;
                objParam[6].Value = p_strHjalririaID;
                objParam[7].Value = p_strHjalririaID;
                objParam[8].Value = p_strHjalririaID;
                objParam[9].DbType = DbType.DateTime;
                objParam[9].Value = dtmDayBegin;
                objParam[10].DbType = DbType.DateTime;
                objParam[10].Value = dtmDayEnd;
                objParam[11].Value = p_strHjalririaID;

                lngRes = objHRPTableServ.lngGetDataTableWithParameters(strSql, out dtb, objParam);
                // The reading service is released after its last select, and the insert further
                // down creates a new instance.
                objHRPTableServ.Dispose();
                objHRPTableServ = null;

                dtbAll.Merge(dtb);
                // The last per-query table is released once merged, so dtbAll alone now holds
                // every pending row.
                dtb.Dispose();
                dtb = null;

                // Reached when all four selects returned nothing for this registration today, for
                // instance because every order was already charged. Nothing is written, and the
                // return value is the result code of the last select.
                if (dtbAll.Rows.Count < 1)
                {
                    // Here blnSuss false marks a run with nothing to charge, not an exception. The
                    // catch also sets it false, but it returns -1.
                    blnSuss = false;
                    // The message tells the caller that no continuous fee was found to collect.
                    p_strMessage = "没有检测出需要收取的连续性费用！";
                    return lngRes;
                }

                // Running sum of every row's totalmoney, reported in the success message.
                decimal decTotalMoney = 0;

                int iRowCount = 0;
                iRowCount = dtbAll.Rows.Count;
                DataRow dr = null;
                // Every row left the selects with empty creator_chr and activator_chr
                // placeholders. The caller's employee id fills both before the rows are copied
                // into arrays.
                for (int i = 0; i < iRowCount; i++)
                {
                    dr = dtbAll.Rows[i];
                    dr["creator_chr"] = p_strEmpID;
                    dr["activator_chr"] = p_strEmpID;
                }
                // AcceptChanges keeps the stamped values as the rows' current values and marks the
                // rows unchanged. The copy below reads those values by position.
                dtbAll.AcceptChanges();


                //开始滚费
                strSql = "insert into t_opr_bih_patientcharge\r\n" +
                                    "(pchargeid_chr, patientid_chr, registerid_chr, chargeactive_dat,\r\n" +
                                     "orderexectype_int, clacarea_chr, createarea_chr, calccateid_chr,\r\n" +
                                     "invcateid_chr, chargeitemid_chr, chargeitemname_chr, unit_vchr,\r\n" +
                                     "unitprice_dec, amount_dec, discount_dec, ismepay_int, des_vchr,\r\n" +
                                     "createtype_int, creator_chr, create_dat, status_int,\r\n" +
                                     "pstatus_int, activator_chr, activatetype_int, isrich_int,\r\n" +
                                     "orderid_chr, curareaid_chr, curbedid_chr, doctorid_chr,\r\n" +
                                     "doctor_vchr, doctorgroupid_chr, totalmoney_dec,\r\n" +
                                     "chargedoctorid_chr, chargedoctor_vchr, chargedoctorgroupid_chr,\r\n" +
                                     "discountflag, newdiscount_dec, discountdate,discountemp_chr,hjalririaid_chr)\r\n" +
                             "values (?, ?, ?, ?,\r\n" +
                                     "?, ?, ?, ?,\r\n" +
                                     "?, ?, ?, ?,\r\n" +
                                     "?, ?, ?, ?, ?,\r\n" +
                                     "?, ?, ?, ?,\r\n" +
                                     "?, ?, ?, ?,\r\n" +
                                     "?, ?, ?, ?,\r\n" +
                                     "?, ?, ?,\r\n" +
                                     "?, ?, ?,\r\n" +
                                     "?, ?, ?, ?,?)";


                // Holds one DbType per insert marker, in insert column order: 40 entries for 40
                // markers. Entry i types column i of dtbAll, so this list, the insert column list
                // and the first query's select list must change together. The text values produced
                // by trim in the selects are sent under the Decimal entries for price, amount,
                // discount, ismepay and total.
                System.Data.DbType[] arrParmType = new DbType[] {DbType.String, DbType.String,
                                    DbType.String, DbType.DateTime, DbType.Int16, DbType.String,
                                    DbType.String, DbType.String, DbType.String, DbType.String,
                                    DbType.String, DbType.String, DbType.Decimal, DbType.Decimal,
                                    DbType.Decimal, DbType.Decimal, DbType.String, DbType.Int16,
                                    DbType.String, DbType.DateTime, DbType.Int16, DbType.Int16,
                                    DbType.String, DbType.Int16, DbType.Int16, DbType.String,
                                    DbType.String, DbType.String, DbType.String, DbType.String,
                                    DbType.String, DbType.Decimal, DbType.String, DbType.String,
                                    DbType.String, DbType.Int16, DbType.Int16, DbType.DateTime,              
                                    DbType.String, DbType.String};

                // Column-major layout: objValue[column][row], with one array per insert marker.
                // The save call can then receive each column as a single array.
                object[][] objValue = new object[arrParmType.Length][];
                for (int i = 0; i < objValue.Length; i++)
                {
                    // Each column array has one slot per row; the empty check above ensures there
                    // is at least one row.
                    objValue[i] = new object[iRowCount];
                }

                // The loop copies every dtbAll column. If the merge ever produced more than 40
                // columns, objValue[iCol] would go past the array and throw, so the merged selects
                // must keep the same aliases.
                int iColCount = dtbAll.Columns.Count;
                for (int iRow = 0; iRow < iRowCount; iRow++)
                {
                    dr = dtbAll.Rows[iRow];
                    // Convert.ToDecimal parses the trimmed text. A null total, as from a
                    // keepuse_int other than 0 or 1, arrives as DBNull and makes the conversion
                    // throw, which ends the whole run in the catch.
                    decTotalMoney = decTotalMoney + Convert.ToDecimal(dr["totalmoney"]);
                    for (int iCol = 0; iCol < iColCount; iCol++)
                    {
                        // Copies by position, so column i of the merged table becomes insert
                        // marker i for this row.
                        objValue[iCol][iRow] = dr[iCol];
                    }
                }
                objHRPTableServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                // Passes the insert text, the column arrays and their types in one call that
                // covers every row. lngRow receives the affected-row count, and lngRes receives
                // the result code that the method returns.
                lngRes = objHRPTableServ.m_lngSaveArrayWithParametersWithAffected(strSql, objValue, out lngRow, arrParmType);
                objHRPTableServ.Dispose();
                objHRPTableServ = null;

                objValue = null;
                arrParmType = null;
                // The merged table and the arrays are released before the message is built;
                // decTotalMoney already holds the sum.
                dtbAll.Dispose();
                dtbAll = null;
                // decTotalMoney is formatted with two decimals, so totals of 15 and 8 report
                // 23.00. The message is set without looking at lngRes from the save, so the caller
                // needs the return value for the save's outcome.
                p_strMessage = "滚费成功，一共收取" + decTotalMoney.ToString("0.00") + "费用";
            }
            catch (Exception objEx)
            {
                objEx.Message.ToString();
                // Errors are logged and not rethrown; the method then votes to abort the
                // transaction and returns -1 with blnSuss false.
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(objEx);
                lngRes = -1;
                blnSuss = false;
                // Because the exception is caught and not rethrown, this explicit abort is what
                // marks the transaction for rollback, together with TransactionOption.Required.
                ContextUtil.SetAbort();
            }

            #endregion
            // Returns the save's result code after rows were inserted, the last select's code when
            // nothing was found, or -1 from the catch.
            return lngRes;

        }


    }
}
