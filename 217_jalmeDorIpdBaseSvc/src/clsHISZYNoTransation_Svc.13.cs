/*
 * Loads inpatient charge and order data and a few related lookups for a hospital service, all as
 * DataTables pulled through clsHRPTableService with positional "?" parameters. Each public method
 * first runs base.m_lngCheckCallPrivilege and returns -1 if it fails; every query then filters
 * each table by the caller's hjalriria id. m_lngGetMedOrderCharge is the main flow: it reads
 * charge lines for a register and date range, merges in the rows from
 * m_lngGetFeeItemByNotAcceptRefundMed, gets the employee's departments from m_lngGetDeptCanAccess,
 * and splices that text list into one or two order queries whose results become a distinct order
 * table. The other methods return quoted department lists, refund requests, a charge line's
 * status, whether a bill matches, and unsent charge lines merged into a table the caller passes
 * in. Exceptions are logged with clsLogText and not rethrown, so callers see only the long result
 * code and whatever outputs were filled before the failure.
 */
using System;
using System.Text;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Collections.Generic;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Ipd.Base.Svc
{
    

    public partial class clsHISZYNoTransation_Svc : clsMiddleTierBase
    {


        #region 根据医嘱类型\科室获取医嘱费用信息
        /// <summary>
        /// 根据医嘱类型\科室获取医嘱费用信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="m_strRegisterID"></param>
        /// <param name="p_glsOrderCateID"></param>
        /// <param name="p_glsDeptID"></param>
        /// <param name="p_glstUsageType"></param>
        /// <param name="dtmBegin"></param>
        /// <param name="dtmEnd"></param>
        /// <param name="dtDiag"></param>
        /// <param name="dtCharge"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetMedOrderCharge(IPrincipal p_objPrincipal, string p_strEmpID, string m_strRegisterID, List<string> p_glsOrderCateID, List<string> p_glsDeptID, List<string> p_glstUsageType, DateTime dtmBegin, DateTime dtmEnd, out DataTable dtDiag, out DataTable dtCharge, string p_strHjalririaID)
        {
            // lngRes is overwritten by the privilege check and then by each query, so the value
            // returned comes from the last query that ran: the second order query, or the
            // usage-type query when usage types are given. The department lookup's result is not
            // stored. If an exception is thrown, lngRes keeps the last value it was given before
            // the throw.
            long lngRes = -1;
            dtDiag = null; ;
            dtCharge = null;
            string strSql = "";

            //调用权限验证，并记录日志
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngGetMedOrderCharge");
            // Both out tables are still null when this early return happens.
            if (lngRes < 0)
            {

                return -1;
            }

            // Builds the IN-list placeholder text for the order categories. The loop writes
            // Count-1 "?," pieces and then one closing "?", so 3 category ids give "?,?,?". The
            // same text is used in the charge query and in the second order query.
            StringBuilder sblOrderCateID = new StringBuilder(10 * p_glsOrderCateID.Count);
            int i = 0;
            for (; i < p_glsOrderCateID.Count - 1; i++)
            {

                sblOrderCateID.Append("?,");

            }
            sblOrderCateID.Append("?");
            // intCateCount sizes the parameter arrays for both queries that take the category
            // list, so it must match the number of "?" written above.
            int intCateCount = p_glsOrderCateID.Count;

            // Same placeholder text for department ids. It is used only by the second order query,
            // where it filters b.clacarea_chr.
            StringBuilder sblDeptID = new StringBuilder(10 * p_glsDeptID.Count);
            i = 0;
            for (; i < p_glsDeptID.Count - 1; i++)
            {
                sblDeptID.Append("?,");
            }
            sblDeptID.Append("?");
            int intDeptCount = p_glsDeptID.Count;



            // One service object is created for the charge query and disposed right after it. A
            // second one serves both order queries.
            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objHRPParams = null;

            DataTable dtbDept;
            string strCanDept;

            // Any exception from the queries, merges or sorts below is caught and logged at the
            // end, so outputs may be left null or only partly filled.
            try
            {
                // Charge lines for one register with status_int 1, pstatus_int not 0, and a charge
                // activation date in the range. Each line must have a put-medicine detail row with
                // isput_int 1 and its order's dictionary entry must be in one of the given
                // categories. Joins to the register, the insurance item row c matched on the
                // patient's pay type, and expense type g are inner joins, so lines without those
                // rows are dropped. precent_dec uses newdiscount_dec when discountflag is 1, else
                // discount_dec when pstatus_int is 2, else c.precent_dec. totalmony is amount ×
                // price, so 3 × 2.50 gives 7.50.
                strSql = @"select a.pchargeid_chr,
       a.patientid_chr,
       a.registerid_chr,
       a.active_dat,
       a.orderid_chr,
       a.orderexectype_int,
       a.orderexecid_chr,
       a.clacarea_chr,
       a.createarea_chr,
       a.calccateid_chr,
       a.invcateid_chr,
       a.chargeitemid_chr,
       a.chargeitemname_chr,
       a.unit_vchr,
       a.unitprice_dec,
       a.amount_dec,
       a.discount_dec,
       a.ismepay_int,
       a.des_vchr,
       a.createtype_int,
       a.creator_chr,
       a.create_dat,
       a.operator_chr,
       a.modify_dat,
       a.deactivator_chr,
       a.deactivate_dat,
       a.status_int,
       a.pstatus_int,
       a.chearaccount_dat,
       a.dayaccountid_chr,
       f.dosageunit_chr,
       a.paymoneyid_chr,
       a.activator_chr,
       a.activatetype_int,
       a.isrich_int,
       a.isconfirmrefundment,
       a.refundmentchecker,
       a.refundmentdate,
       a.bmstatus_int,
       a.curareaid_chr,
       a.curbedid_chr,
       a.doctorid_chr,
       a.doctor_vchr,
       a.doctorgroupid_chr,
       a.needconfirm_int,
       a.confirmerid_chr,
       a.confirmer_vchr,
       a.confirm_dat,
       a.chargeactive_dat,
       a.insuracedesc_vchr,
       a.spec_vchr,
       a.totalmoney_dec,
       a.acctmoney_dec,
       a.patientnurse_int,
       a.newdiscount_dec,
       a.attachorderid_vchr,
       a.attachorderbasenum_dec,
       a.putmedicineflag_int,
       a.chargedoctorid_chr,
       a.chargedoctor_vchr,
       a.chargedoctorgroupid_chr,
       a.pchargeidorg_chr,
       a.discountflag,
       a.returnmedbillno2,
       d.deptname_vchr as execarea,
       e.itemcode_vchr,
       e.itemname_vchr,
       e.itemspec_vchr,
       e.insuranceid_chr as ybcode,
       (case
         when a.discountflag = 1 then
          a.newdiscount_dec
         when a.pstatus_int = 2 then
          a.discount_dec
         else
          c.precent_dec
       end) as precent_dec,
       (a.amount_dec * a.unitprice_dec) as totalmony,
       f.partid_vchr,
       f.recipeno2_int as recno,
       e.itemopcode_chr,
       e.itempycode_chr,
       f.executetype_int,
       0 as chargetotalsum,
       g.typename_vchr,
       h.deptname_vchr as createarea
  from t_opr_bih_patientcharge a,
       t_opr_bih_register      b,
       t_aid_inschargeitem     c,
       t_bse_deptdesc          d,
       t_bse_chargeitem        e,
       t_opr_bih_order         f,
       t_bse_chargeitemextype  g,
       t_bse_deptdesc          h
 where a.registerid_chr = ?
   and a.registerid_chr = b.registerid_chr
   and a.chargeitemid_chr = c.itemid_chr
   and b.paytypeid_chr = c.copayid_chr
   and a.clacarea_chr = d.deptid_chr(+)
   and a.chargeitemid_chr = e.itemid_chr(+)
   and a.orderid_chr = f.orderid_chr(+)
   and a.createarea_chr = h.deptid_chr(+)
   and a.invcateid_chr = g.typeid_chr
   and a.status_int =1
   and a.pstatus_int <> 0
   and exists (select 1
          from t_bih_opr_putmeddetail p
         where a.orderid_chr = p.orderid_chr
           and a.orderexecid_chr = p.orderexecid_chr
           and a.chargeitemid_chr = p.chargeitemid_chr
           and a.registerid_chr = p.registerid_chr
           and p.isput_int = 1
           and p.status_int > 0
           and p.hjalririaid_chr = ?)
   and (a.chargeactive_dat between ? and ?)
   and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr(+)=? and e.hjalririaid_chr(+)=? and f.hjalririaid_chr(+)=? 
   and g.hjalririaid_chr=? and h.hjalririaid_chr(+)=?
   and exists (select 1
          from t_bse_bih_orderdic ta
         where f.orderdicid_chr = ta.orderdicid_chr
           and ta.ordercateid_chr in (" + sblOrderCateID.ToString().Trim() + ") and ta.hjalririaid_chr=? )";

                // Placeholders are bound by position only, so this call must use the same count
                // the SQL text holds.
                objHRPSvc = new clsHRPTableService();
                // Placeholders bind by position, so the count and order here must follow the "?"
                // marks in the SQL text: the register id, the put-medicine hjalriria id, the two
                // dates, eight hjalriria ids for tables a to h, one id per order category, then the
                // hjalriria id inside the last exists. With 3 categories that is 13 + 3 = 16
                // parameters: categories at indices 12 to 14 and the last hjalriria id at 15.
                objHRPSvc.CreateDatabaseParameter(13 + intCateCount, out objHRPParams);
                objHRPParams[0].Value = m_strRegisterID;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = dtmBegin;
                // The DbType is set after the value so both range bounds bind as DateTime, not as
                // the type inferred from the value.
                objHRPParams[2].DbType = DbType.DateTime;
                objHRPParams[3].Value = dtmEnd;
                objHRPParams[3].DbType = DbType.DateTime;
                objHRPParams[4].Value = p_strHjalririaID;
                objHRPParams[5].Value = p_strHjalririaID;
                objHRPParams[6].Value = p_strHjalririaID;
                objHRPParams[7].Value = p_strHjalririaID;
                objHRPParams[8].Value = p_strHjalririaID;
                objHRPParams[9].Value = p_strHjalririaID;
                objHRPParams[10].Value = p_strHjalririaID;
                objHRPParams[11].Value = p_strHjalririaID;
                for (int j = 0; j < intCateCount; j++)
                {
                    // Category ids go into the slots that match the "?" list inside the
                    // ordercateid_chr IN clause.
                    objHRPParams[12 + j].Value = (string)p_glsOrderCateID[j];
                }
                // The last slot belongs to the hjalriria filter in the final exists clause of the
                // SQL text.
                objHRPParams[12 + intCateCount].Value = p_strHjalririaID;

                // dtCharge receives the charge lines. The rows from the next call are merged into
                // this table.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtCharge, objHRPParams);
                // This service is disposed here, before the next step runs. The order queries use
                // a new one.
                objHRPSvc.Dispose(); objHRPSvc = null; ;



                //收费明细中未执行的医疗收取的费用
                dtbDept = null;
                // Both empty strings are passed as they stand. The returned rows are appended to
                // dtCharge. DataTable.Merge matches columns by name, and with the default
                // MissingSchemaAction.Add any column found only in dtbDept is added to dtCharge,
                // left empty on the earlier rows.
                lngRes = m_lngGetFeeItemByNotAcceptRefundMed(p_objPrincipal, m_strRegisterID, "", "", out dtbDept, p_strHjalririaID);
                dtCharge.Merge(dtbDept);




                // strCanDept comes back as quoted ids such as 'D01','D02' and is later pasted as
                // text over the [DeptId] and [DeptId2] markers. Because it adds no "?" marks, the
                // parameter counts below do not include it. The call's return value is not
                // checked.
                m_lngGetDeptCanAccess(p_objPrincipal, p_strEmpID, out strCanDept, p_strHjalririaID);

                // Returns one row per charge line b of an order a. The rows are limited to order
                // exec types 1 to 5, the given categories and execution departments, the date
                // range, and orders created in the employee's departments. Subquery d selects
                // status 1 lines with pstatus_int 0 that point back to an original charge through
                // pchargeidorg_chr. Subquery e selects negative-amount lines with pstatus_int 1 or
                // 2 that point back the same way. Their orderid_chr values become flags and
                // refundflags. orderdate is the activation date as eight-digit yyyymmdd text, and
                // orderflag is always '#1'.
                strSql = @"select  to_char(b.chargeactive_dat, 'yyyymmdd') as orderdate,
                                   a.recipeno2_int as recipeno,
                                   a.recipeno_int,
                                   a.createdate_dat,
                                   a.dosage_dec,
                                   a.status_int,
                                   a.creator_chr,
                                   a.dosetypename_chr,
                                   a.execfreqname_chr,
                                   b.orderexectype_int as ordertype,
                                   a.name_vchr as ordername,
                                   b.orderid_chr as orderid,
                                   b.orderexecid_chr as orderexecid,
                                   b.clacarea_chr as execdeptid_chr,
                                   c.ordercateid_chr as ordercateid,
                                   c.pycode_chr as orderpycode,
                                   '#1' as orderflag,
                                   a.partid_vchr,
                                   d.orderid_chr as flags,
                                  e.orderid_chr as refundflags,
                                   a.dosageunit_chr,
                                   b.pchargeid_chr
                              from t_opr_bih_order a,
                                   t_opr_bih_patientcharge b,
                                   t_bse_bih_orderdic c,
                                   (select a.orderid_chr, a.pchargeidorg_chr
                                      from t_opr_bih_patientcharge a
                                     where a.pchargeidorg_chr is not null
                                       and a.status_int = 1
                                       and a.pstatus_int = 0
                                       and a.registerid_chr = ? and a.hjalririaid_chr(+)=? ) d,
                                　　(select a.orderid_chr, a.pchargeidorg_chr
                                      from t_opr_bih_patientcharge a
                                     where a.amount_dec<0
                                       and a.pchargeidorg_chr is not null
                                       and a.status_int = 1
                                       and a.pstatus_int in (1,2)
                                       and a.registerid_chr = ? and a.hjalririaid_chr(+)=?) e
                     where a.orderid_chr = b.orderid_chr
                       and a.orderdicid_chr = c.orderdicid_chr(+)
                          and exists (select 1
                                      from t_bih_opr_putmeddetail p
                                     where b.orderid_chr = p.orderid_chr
                                       and b.orderexecid_chr = p.orderexecid_chr
                                       and b.chargeitemid_chr = p.chargeitemid_chr
                                       and b.registerid_chr = p.registerid_chr
                                       and p.isput_int = 1
                                       and p.status_int > 0
                                       and p.hjalririaid_chr = ?)
                       and b.orderexectype_int in (1, 2, 3, 4, 5)
                       and c.ordercateid_chr in (" + sblOrderCateID.ToString().Trim() + @")
                       and b.clacarea_chr in (" + sblDeptID.ToString().Trim() + @")
                       and b.status_int = 1
                       and b.pstatus_int <> 0
                       and b.registerid_chr = ?
                      
                       and (b.chargeactive_dat between ? and ? )
                       and b.pchargeid_chr = d.pchargeidorg_chr(+)
                      and b.pchargeid_chr = e.pchargeidorg_chr(+)
                      and a.createareaid_chr in ([DeptId])
  and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr(+)=? ";

                // This service instance serves both order queries and is disposed only after the
                // optional usage-type query.
                objHRPSvc = new clsHRPTableService();
                // Placeholder order for this query: register and hjalriria ids for subquery d (0,
                // 1), the same for subquery e (2, 3), the put-medicine hjalriria id (4), the
                // categories, the departments, then the register id, the two dates and three
                // hjalriria ids. With 2 categories and 3 departments that is 11 + 2 + 3 = 16:
                // categories at 5 and 6, departments at 7 to 9, register id at 10, dates at 11 and
                // 12, hjalriria ids at 13 to 15.
                objHRPSvc.CreateDatabaseParameter(11 + intCateCount + intDeptCount, out objHRPParams);
                objHRPParams[0].Value = m_strRegisterID;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = m_strRegisterID;
                objHRPParams[3].Value = p_strHjalririaID;
                objHRPParams[4].Value = p_strHjalririaID;
                int intIdx = 5;
                for (int j = 0; j < intCateCount; j++)
                {
                    // intIdx starts at 5 and is advanced past both lists, so after these loops it
                    // points at the register id slot that follows them in the SQL.
                    objHRPParams[intIdx++].Value = (string)p_glsOrderCateID[j];
                }
                for (int j = 0; j < intDeptCount; j++)
                {
                    objHRPParams[intIdx++].Value = (string)p_glsDeptID[j];
                }
                objHRPParams[intIdx].Value = m_strRegisterID;
                objHRPParams[intIdx + 1].Value = dtmBegin;
                objHRPParams[intIdx + 1].DbType = DbType.DateTime;
                objHRPParams[intIdx + 2].Value = dtmEnd;
                objHRPParams[intIdx + 2].DbType = DbType.DateTime;
                objHRPParams[intIdx + 3].Value = p_strHjalririaID;
                objHRPParams[intIdx + 4].Value = p_strHjalririaID;
                objHRPParams[intIdx + 5].Value = p_strHjalririaID;


                // The marker is replaced before the query runs. It holds no "?", so the parameter
                // positions set above stay valid.
                strSql = strSql.Replace("[DeptId]", strCanDept);

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbDept, objHRPParams);


                // A copy is taken because dtbDept is reused as the out target of the usage-type
                // query, and dtDiag is later merged into and replaced.
                dtDiag = dtbDept.Copy();

                // The usage-type query runs only when the list is non-null and non-empty.
                // Otherwise dtDiag holds only the category and department rows.
                if (p_glstUsageType != null && p_glstUsageType.Count > 0)
                {
                    // Same "?," then "?" pattern as above, one placeholder per usage type, used in
                    // the a.dosetypeid_chr IN clause.
                    StringBuilder sblUsageTypeID = new StringBuilder(p_glstUsageType.Count * 8);
                    int intLog = p_glstUsageType.Count - 1;
                    i = 0;
                    for (; i < intLog; i++)
                    {
                        sblUsageTypeID.Append("?,");
                    }
                    sblUsageTypeID.Append("?");

                    // Here d and e are outer-joined as in the previous query, so flags and
                    // refundflags are null when no such line points back to the charge line.
                    // This query filters by usage type and executetype_int = 2 instead
                    // of category and department, and returns pstatus_int but not dosage_dec.
                    strSql = @"select  to_char(b.chargeactive_dat, 'yyyymmdd') as orderdate,
                                   a.recipeno2_int as recipeno,
                                   a.recipeno_int,
                                   a.createdate_dat,
                                   a.status_int,
                                   a.creator_chr,
                                   a.dosetypename_chr,
                                   a.execfreqname_chr,
                                   b.orderexectype_int as ordertype,
                                   a.name_vchr as ordername,
                                   b.orderid_chr as orderid,
                                   b.orderexecid_chr as orderexecid,
                                    b.clacarea_chr as execdeptid_chr,
                                  b.pstatus_int,
                                   c.ordercateid_chr as ordercateid,
                                   c.pycode_chr as orderpycode,
                                   '#1' as orderflag,
                                   a.partid_vchr,
                                   d.orderid_chr as flags,
                                   e.orderid_chr as refundflags,
                                   a.dosageunit_chr,
                                   b.pchargeid_chr
                              from t_opr_bih_order a,
                                   t_opr_bih_patientcharge b,
                                   t_bse_bih_orderdic c,
                                   (select a.orderid_chr, a.pchargeidorg_chr
                                      from t_opr_bih_patientcharge a
                                     where a.pchargeidorg_chr is not null
                                       and a.pstatus_int = 0
                                       and a.status_int = 1
                                       and a.registerid_chr = ? and a.hjalririaid_chr=? ) d,
                                      (select a.orderid_chr, a.pchargeidorg_chr
                                      from t_opr_bih_patientcharge a
                                     where a.amount_dec<0
                                       and a.pchargeidorg_chr is not null
                                       and a.pstatus_int in (1,2)
                                       and a.status_int = 1
                                       and a.registerid_chr = ? and a.hjalririaid_chr=? ) e
                     where a.orderid_chr = b.orderid_chr
                       and a.orderdicid_chr = c.orderdicid_chr(+)
                       and exists (select 1
                                      from t_bih_opr_putmeddetail p
                                     where b.orderid_chr = p.orderid_chr
                                       and b.orderexecid_chr = p.orderexecid_chr
                                       and b.chargeitemid_chr = p.chargeitemid_chr
                                       and b.registerid_chr = p.registerid_chr
                                       and p.isput_int = 1
                                       and p.status_int > 0
                                       and p.hjalririaid_chr = ?)
                       and b.orderexectype_int in (1, 2, 3, 4, 5)
                       and a.dosetypeid_chr in (" + sblUsageTypeID.ToString().Trim() + @") 
                       and a.executetype_int = 2
                       and b.status_int =1
                      and b.pstatus_int <> 0
                       and b.registerid_chr = ?
                      
                       and (b.chargeactive_dat between ? and ? )
                       and b.pchargeid_chr = d.pchargeidorg_chr(+)
                       and b.pchargeid_chr = e.pchargeidorg_chr(+)
                      and a.createareaid_chr in ([DeptId2])
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr(+)=? ";
                    // Same fixed layout as the previous query, but with one list: 5 leading
                    // values, one id per usage type, then the register id, two dates and three
                    // hjalriria ids. With 2 usage types that is 13 parameters. The service object
                    // from the previous query is reused here, so its Dispose must stay below this
                    // block.
                    objHRPSvc.CreateDatabaseParameter(11 + p_glstUsageType.Count, out objHRPParams);
                    objHRPParams[0].Value = m_strRegisterID;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = m_strRegisterID;
                    objHRPParams[3].Value = p_strHjalririaID;
                    objHRPParams[4].Value = p_strHjalririaID;
                    intIdx = 5;
                    for (int j = 0; j < p_glstUsageType.Count; j++)
                    {
                        // Each usage-type id is trimmed before binding, so " 12 " is matched as
                        // "12".
                        objHRPParams[intIdx++].Value = p_glstUsageType[j].Trim();
                    }
                    objHRPParams[intIdx].Value = m_strRegisterID;
                    objHRPParams[intIdx + 1].Value = dtmBegin;
                    objHRPParams[intIdx + 1].DbType = DbType.DateTime;
                    objHRPParams[intIdx + 2].Value = dtmEnd;
                    objHRPParams[intIdx + 2].DbType = DbType.DateTime;
                    objHRPParams[intIdx + 3].Value = p_strHjalririaID;
                    objHRPParams[intIdx + 4].Value = p_strHjalririaID;
                    objHRPParams[intIdx + 5].Value = p_strHjalririaID;

                    // The same accessible-department text is spliced in, so both order queries are
                    // limited to orders created in the same departments.
                    strSql = strSql.Replace("[DeptId2]", strCanDept);
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbDept, objHRPParams);

                    // dtDiag was set from the copy above, so the Merge branch is the one normally
                    // taken. Merge adds this query's pstatus_int column to dtDiag. Rows from the
                    // earlier query get null there, and rows from this query get null dosage_dec,
                    // which this query does not select.
                    if (dtDiag == null)
                        dtDiag = dtbDept.Copy();
                    else
                        dtDiag.Merge(dtbDept);
                }

                // Sorting the view alone does not reorder rows. ToTable builds a new table whose
                // rows are in execdeptid_chr order.
                dtDiag.DefaultView.Sort = "execdeptid_chr";
                dtDiag = dtDiag.DefaultView.ToTable();


                // Closes the service shared by the two order queries. The usage-type block must
                // stay above this call.
                objHRPSvc.Dispose(); objHRPSvc = null;


                // These are the columns the caller receives, in this order. pstatus_int is not
                // listed, so the column added by the usage-type merge is dropped here.
                string[] strSel ={ "orderdate",
                                         "recipeno",
                                         "recipeno_int",
                                         "createdate_dat",
                                         "ordertype",
                                         "ordername",
                                         "orderid",
                                         "dosage_dec",
                                         "dosageunit_chr",
                                          "status_int",
                                           "creator_chr",
                                           "dosetypename_chr",
                                           "execfreqname_chr",
                                           "orderexecid",
                                           "ordercateid",
                                           "orderpycode",
                                           "orderflag",
                                           "partid_vchr",
                                           "flags","execdeptid_chr",
                                           "refundflags",
                                           "pchargeid_chr"};
                // With distinct set to true, rows that are equal in every listed column become one
                // row in the new table named "Diag". The execdeptid_chr order from the previous
                // sort is kept.
                dtDiag = dtDiag.DefaultView.ToTable("Diag", true, strSel);



            }
            catch (Exception err)
            {
                // The error is only written to the log. The method still returns lngRes, which may
                // be non-negative from an earlier successful query.
                string strRes = err.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(err);
            }

            return lngRes;
        }
        #endregion

        #region 获取员工可访问的护理单元科室
        /// <summary>
        /// 获取员工可访问的护理单元科室
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_strDeptId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetNurseUnitCanAccess(IPrincipal p_objPrincipal, string p_strEmpID, out string p_strDeptId, string p_strHjalririaID)
        {
            // Returns -1 for a failed privilege check or an empty employee id. Otherwise it
            // returns the query service's result.
            long lngRes = -1;
            p_strDeptId = null;
            //调用权限验证，并记录日志
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngGetNurseUnitCanAccess");
            if (lngRes < 0)
            {
                return -1;
            }

            // An empty employee id returns before any query, leaving p_strDeptId null.
            if (string.IsNullOrEmpty(p_strEmpID))
            {
                return -1;
            }

            // Takes the employee's departments from t_bse_deptemp and keeps those linked through
            // the nurse-unit reference t3 to an active inpatient unit in t2 with attributeid
            // '0000003'. t3.deptid_chr is returned, which equals the employee's department in t1.
            string strSql = @"select 
      
       t3.deptid_chr
  from t_bse_deptemp t1, t_bse_deptdesc t2, t_bse_nurseunit_dept_ref t3
 where t1.deptid_chr = t3.deptid_chr
   and t2.deptid_chr = t3.nurseunitid_chr
   and t2.status_int = 1
   and t3.t_status_int = 1
   and t2.inpatientoroutpatient_int = 1
   and t2.attributeid = '0000003'
   and t1.empid_chr = ? and t1.hjalririaid_chr=? and t2.hjalririaid_chr=? and t3.hjalririaid_chr=?";

            System.Data.IDataParameter[] objHRPParams = null;
            DataTable dtbResult = new DataTable();
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            objHRPSvc.CreateDatabaseParameter(4, out objHRPParams);
            objHRPParams[0].Value = p_strEmpID;
            objHRPParams[1].Value = p_strHjalririaID;
            objHRPParams[2].Value = p_strHjalririaID;
            objHRPParams[3].Value = p_strHjalririaID;
            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objHRPParams);
            objHRPSvc.Dispose();
            objHRPSvc = null;

            // The list is built only when the query succeeded and found rows. Otherwise
            // p_strDeptId stays null.
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                // Rows are sorted ascending before the list is built, so ids D02 and D01 give
                // 'D01','D02'. Duplicate ids are kept.
                DataRow[] drRows = dtbResult.Select("", "deptid_chr asc");
                StringBuilder sblDeptId = new StringBuilder();
                foreach (DataRow drRow in drRows)
                {
                    sblDeptId.Append("'");
                    sblDeptId.Append(drRow["deptid_chr"].ToString());
                    sblDeptId.Append("',");
                }
                // Each id ends with "'," while the loop runs, and TrimEnd removes the trailing
                // comma. The result is ready to paste into a SQL IN list.
                p_strDeptId = sblDeptId.ToString().TrimEnd(",".ToCharArray());
            }

            strSql = null;
            objHRPParams = null;
            // The result table and the parameter array are released before returning the query's
            // result code.
            dtbResult.Dispose();
            dtbResult = null;
            return lngRes;
        }
        #endregion

        #region 获取员工可访问的科室
        /// <summary>
        /// 获取员工可访问的科室
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_strDeptId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDeptCanAccess(IPrincipal p_objPrincipal, string p_strEmpID, out string p_strDeptId, string p_strHjalririaID)
        {
            // Same flow as the nurse-unit lookup, but with a simpler query. m_lngGetMedOrderCharge
            // uses its output as the [DeptId] text.
            long lngRes = -1;
            p_strDeptId = null;
            //调用权限验证，并记录日志
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngGetDeptCanAccess");
            if (lngRes < 0)
            {
                return -1;
            }

            // An empty employee id gives -1 with p_strDeptId null. A caller that splices the
            // output into SQL then gets no department list.
            if (string.IsNullOrEmpty(p_strEmpID))
            {
                return -1;
            }

            // Returns every department linked to the employee whose description row is active
            // (status_int 1) and marked inpatient, with no nurse-unit condition.
            string strSql = @"select t1.deptid_chr
  from t_bse_deptemp t1, t_bse_deptdesc t2
 where t2.deptid_chr = t1.deptid_chr
   and t2.status_int = 1
   and t2.inpatientoroutpatient_int = 1
   and t1.empid_chr = ? and t1.hjalririaid_chr=? and t2.hjalririaid_chr=? ";

            System.Data.IDataParameter[] objHRPParams = null;
            DataTable dtbResult = new DataTable();
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            objHRPSvc.CreateDatabaseParameter(3, out objHRPParams);
            objHRPParams[0].Value = p_strEmpID;
            objHRPParams[1].Value = p_strHjalririaID;
            objHRPParams[2].Value = p_strHjalririaID;
            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objHRPParams);
            objHRPSvc.Dispose();
            objHRPSvc = null;

            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                // Ascending sort plus quoting, so ids D03 and D01 become 'D01','D03' after the
                // trailing comma is trimmed.
                DataRow[] drRows = dtbResult.Select("", "deptid_chr asc");
                StringBuilder sblDeptId = new StringBuilder();
                foreach (DataRow drRow in drRows)
                {
                    sblDeptId.Append("'");
                    sblDeptId.Append(drRow["deptid_chr"].ToString());
                    sblDeptId.Append("',");
                }
                p_strDeptId = sblDeptId.ToString().TrimEnd(",".ToCharArray());
            }

            strSql = null;
            objHRPParams = null;
            dtbResult.Dispose();
            dtbResult = null;
            return lngRes;
        }
        #endregion

        #region 退药申请单信息
        /// <summary>
		/// 退药申请单信息
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="p_strRegisterId"></param>
        /// <param name="p_dtbRefundMedDoc"></param>
        /// <param name="p_strHjalririaID"></param>
		/// <returns></returns>
        [AutoComplete]
        public long m_lngGetRefundMedInfo(IPrincipal p_objPrincipal, string p_strRegisterId, out DataTable p_dtbRefundMedDoc, string p_strHjalririaID)
        {
            // Returns -1 only for a failed privilege check. Other outcomes return the privilege or
            // query result.
            long lngRes = -1;
            p_dtbRefundMedDoc = null;
            //调用权限验证，并记录日志
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngGetRefundMedInfo");
            if (lngRes < 0)
            {
                return -1;
            }

            // An empty register id returns the privilege check's non-negative value with the table
            // still null, so a non-negative result does not mean a table was loaded.
            if (string.IsNullOrEmpty(p_strRegisterId))
            {
                return lngRes;
            }

            // The department join is inner, so a request whose drug department has no row for this
            // hjalriria is left out.
            string strSql = @"select t1.dwithdrawalid_chr, t1.creatdate_dat,t1.drugdeptid_chr, t2.deptname_vchr
  from t_opr_bih_drugwithdrawal t1,
   t_bse_deptdesc t2
 where t2.deptid_chr = t1.drugdeptid_chr
   and t1.registerid_chr = ? and t1.hjalririaid_chr=? and t2.hjalririaid_chr=?";

            System.Data.IDataParameter[] objHRPParams = null;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                objHRPSvc.CreateDatabaseParameter(3, out objHRPParams);
                // The register id is bound explicitly as a string. The two hjalriria slots keep
                // the type the service gives them.
                objHRPParams[0].DbType = DbType.String;
                objHRPParams[0].Value = p_strRegisterId;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbRefundMedDoc, objHRPParams);

                // Refund requests come back ordered by creation date, oldest first, because
                // ToTable copies the rows in the view's sort order.
                p_dtbRefundMedDoc.DefaultView.Sort = "creatdate_dat";
                p_dtbRefundMedDoc = p_dtbRefundMedDoc.DefaultView.ToTable();

            }
            catch (Exception err)
            {
                string strRes = err.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(err);
            }
            finally
            {
                // The finally block disposes the service whether the query succeeded or threw.
                objHRPSvc.Dispose();
                objHRPSvc = null;
                strSql = null;
            }
            return lngRes;
          
        }
        #endregion

        #region 获取收费项目的状态
        /// <summary>
        /// 获取收费项目的状态
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPchargeId"></param>
        /// <param name="p_intPstatus"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngNewChargeItemInfo(IPrincipal p_objPrincipal, string p_strPchargeId, out int p_intPstatus, string p_strHjalririaID)
        {
            // Returns -1 for a failed privilege check. Otherwise it returns the query result. A
            // thrown exception leaves the privilege check's value.
            long lngRes = 0;
            p_intPstatus = 0;
            //调用权限验证，并记录日志
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngNewChargeItemInfo");
            if (lngRes < 0)
            {
                return -1;
            }
            


            string strSql = @"select t.pstatus_int
  from t_opr_bih_patientcharge t
 where t.pchargeid_chr = ? and t.hjalririaid_chr=? 
   ";

            clsHRPTableService objHRPSvc = null;
            DataTable dtb = null;
            try
            {

                objHRPSvc = new clsHRPTableService();
                System.Data.IDataParameter[] objHRPParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].DbType = DbType.String;
                objHRPParams[0].Value = p_strPchargeId;
                objHRPParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtb, objHRPParams);

                // Only the first matching row is read. With no row, p_intPstatus stays 0. A null
                // status becomes an empty string here, Convert.ToInt32 then throws, the catch logs
                // it, and the status stays 0.
                if (dtb.Rows.Count > 0)
                {
                    p_intPstatus = Convert.ToInt32(dtb.Rows[0][0].ToString());
                }
            }
            catch (Exception err)
            {
                string strRes = err.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(err);
            }
            finally
            {
                // Runs on both success and failure, releasing the service created in the try
                // block.
                objHRPSvc.Dispose();
                objHRPSvc = null;
                dtb = null;
            }
            return lngRes;
        }
        #endregion

        #region 判断发票状态
        /// <summary>
        /// 判断发票状态
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strChargeNo"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_intResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCheckBillStatus(IPrincipal p_objPrincipal, string p_strChargeNo, string p_strEmpID, out int p_intResult, string p_strHjalririaID)
        {
            // The returned value is the privilege check's result, because the query's own result
            // code is not stored.
            long lngRes = 0;
            p_intResult = 0;
            //调用权限验证，并记录日志
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngCheckBillStatus");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                // Matches charge records with recflag_int 0 for the given operator and charge
                // number, within the hjalriria.
                string strSql = @"select a.chargeno_chr from t_opr_bih_charge a  
                                     where  a.recflag_int=0
                                        and a.operemp_chr=?
                                        and a.chargeno_chr=? and a.hjalririaid_chr=? ";

                clsHRPTableService objHRPSvc = new clsHRPTableService();

                System.Data.IDataParameter[] objHRPParams = null;
                objHRPSvc.CreateDatabaseParameter(3, out objHRPParams);
                // Parameter order follows the SQL: operator first, then charge number, then
                // hjalriria id.
                objHRPParams[0].Value = p_strEmpID;
                objHRPParams[1].Value = p_strChargeNo;
                objHRPParams[2].Value = p_strHjalririaID;
                DataTable dtb = new DataTable();
                objHRPSvc.lngGetDataTableWithParameters(strSql, out dtb, objHRPParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
               
                // p_intResult is 1 when at least one record matches, else 0. For example, two
                // matching rows still give 1.
                if (dtb.Rows.Count > 0)
                {
                    p_intResult = 1;
                }

            }
            catch (Exception err)
            {
                string strRes = err.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(err);
            }
            return lngRes;
        }
        #endregion

        #region 广西医保发送处方明细
        /// <summary>
        /// 广西医保发送处方明细
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegID"></param>
        /// <param name="p_dtbReulst"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetGTYbSendCharge(IPrincipal p_objPrincipal, string p_strRegID, DataTable p_dtbReulst, string p_strHjalririaID)
        {
            

            // lngRes holds the privilege result. The query's return below is not stored, so a
            // completed call returns that value.
            long lngRes = 0;
            //调用权限验证，并记录日志
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "GetDayAccountsInfo");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                // Selects charge lines for the register that have not been sent (sendflag_int 0),
                // with pstatus_int 1, status_int 1 and a non-null activation date. The item's
                // invoice type must map to an expense type with flag_int 4. Both joins are inner,
                // so lines without a matching item or expense type row are left out.
                string strSql = @"select a.pchargeid_chr,
                                           a.registerid_chr,
                                           a.orderid_chr,
                                           a.orderexectype_int,
                                           a.clacarea_chr,
                                           a.createarea_chr,
                                           a.calccateid_chr,
                                           a.invcateid_chr,
                                           a.chargeitemid_chr,
                                           a.chargeitemname_chr,
                                           a.unit_vchr,
                                           a.unitprice_dec,
                                           a.amount_dec,
                                           a.ismepay_int,
                                           a.des_vchr,
                                           a.pstatus_int,
                                           a.activatetype_int,
                                           a.curareaid_chr,
                                           a.curbedid_chr,
                                           a.chargeactive_dat,
                                           a.spec_vchr,
                                           a.totalmoney_dec,
                                           a.acctmoney_dec,
                                           a.putmedicineflag_int,
                                           a.chargedoctorid_chr,
                                           a.pchargeidorg_chr,
                                           a.sendflag_int,
                                           b.itemname_vchr,
                                           b.itemcode_vchr,
                                           b.itemipinvtype_chr,
                                           b.itemopcode_chr,
                                           b.mediitemtype_int,
                                           b.insuranceid_chr as ybcode,
                                           f.typename_vchr as ipinvoname
                                      from t_opr_bih_patientcharge a,
                                           t_bse_chargeitem        b,
                                           t_bse_chargeitemextype  f
                                     where a.chargeitemid_chr = b.itemid_chr
                                       and b.itemipinvtype_chr = f.typeid_chr
                                       and a.pstatus_int = 1
                                       and a.status_int = 1
                                       and f.flag_int = 4
                                       and a.sendflag_int = 0
                                       and a.chargeactive_dat is not null
                                       and a.registerid_chr = ?
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and f.hjalririaid_chr=? ";
               
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                System.Data.IDataParameter[] objHRPParams = null;
                objHRPSvc.CreateDatabaseParameter(4, out objHRPParams);
                objHRPParams[0].Value = p_strRegID;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = p_strHjalririaID;
                objHRPParams[3].Value = p_strHjalririaID;
                DataTable dtbTmp = null;
                objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbTmp, objHRPParams);
                // Rows are appended to the caller's table, which must already exist, and rows
                // already in it are kept. Columns found only in the query result are added to it
                // by Merge's default schema handling.
                p_dtbReulst.Merge(dtbTmp);
                // Dispose runs only when no exception is thrown before it. After an exception the
                // method logs the error and still returns the privilege result.
                objHRPSvc.Dispose();
                objHRPSvc = null;


            }
            catch (Exception err)
            {
                string strRes = err.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(err);
            }
            return lngRes;
        }

        #endregion
    }
}
