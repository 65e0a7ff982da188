/*
 * Runs read-only parameterized queries over charge, invoice, order and register tables for callers
 * of this service class. Each method first passes the caller's principal and its own key to
 * m_lngCheckCallPrivilege and returns early on a negative result. It then builds SQL with ?
 * placeholders, fills an IDataParameter array from a new clsHRPTableService in exactly the order
 * those placeholders appear, and runs it through lngGetDataTableWithParameters. Results come back
 * through out parameters as strings, lists or DataTables, and each query filters every table it
 * reads on the passed hjalriria id. Exceptions are caught and logged through clsLogText and never
 * rethrown, so callers get whatever the out values and status held when the failure happened.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using jalmeDor.Base.MiddleTier;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using System.Security.Principal;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Base.Svc
{
    public partial class clsHISZYNoTransation_Svc : clsMiddleTierBase
    {

        /// <summary>
        /// Looks up the execution area for a charge item as seen from an applying area. The
        /// applying area's default for the item's order category wins, and the category's listed
        /// area is the fallback. Returns that area id and puts the matching department name in
        /// ExecAreaName. The result is an empty string when the privilege check fails, the query
        /// fails, no row comes back or both area ids are empty. [AutoComplete] lets COM+ vote to
        /// commit the context transaction on a normal return, and because every exception is caught
        /// inside, even a failed query returns normally.
        /// </summary>
        [AutoComplete]
        public string m_strGetChargeItemDefaultExecAreaID(IPrincipal p_objPrincipal,
            string ItemID,
            string ApplyAreaID,
            out string ExecAreaName, string p_strHjalririaID)
        {

            long lngch;
            // Stays empty unless a non-empty area id is found, so an empty string is what callers
            // see for every kind of miss.
            string strRetExecDeptID = "";
            // Set before the privilege check so the out parameter is already assigned on the early
            // return, as C# requires.
            ExecAreaName = "";

            // The (+) outer joins keep the charge item row even when it has no default or listed
            // area. Each hjalriria filter on an outer-joined table carries (+) so that it does not
            // turn the join into an inner one. rownum = 1 keeps a single row, so with several
            // matches any one of them may be returned.
            string sqlStr = @"select nvl(b.clacarea_chr, '') as areaid1, d1.deptname_vchr as areaname1,
                                  nvl(c.clacarea_chr, '') as areaid2, d2.deptname_vchr as areaname2 
                             from t_bse_chargeitem a,
                                  (select ordercateid_chr, clacarea_chr from t_aid_bih_ocdeptdefault where createarea_chr = ? and hjalririaid_chr(+)=? ) b,
                                  t_aid_bih_ocdeptlist c,
                                  t_bse_deptdesc d1,
                                  t_bse_deptdesc d2      
                            where a.ordercateid_chr = b.ordercateid_chr(+)                                                 
                              and a.ordercateid_chr = c.ordercateid_chr(+)
                              and b.clacarea_chr = d1.deptid_chr(+)
                              and c.clacarea_chr = d2.deptid_chr(+)    
                              and rownum = 1                       
                              and a.itemid_chr = ? and a.hjalririaid_chr=? and c.hjalririaid_chr(+)=? and d1.hjalririaid_chr(+)=? and d2.hjalririaid_chr(+)=? ";
            DataTable dt = new DataTable();

            // A negative result makes the method return an empty id without opening a table
            // service or touching the database.
            lngch = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_strGetChargeItemDefaultExecAreaID");
            if (lngch < 0)
                return "";

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objParamArr = null;
                // Parameters are positional in the order the placeholders appear. The two inside
                // the subquery b, apply area and hjalriria, come before the item id.
                objHRPSvc.CreateDatabaseParameter(7, ref objParamArr);

                // ApplyAreaID is matched against createarea_chr inside subquery b, so the default
                // area is chosen per applying area, not per executing area.
                objParamArr[0].Value = ApplyAreaID;
                objParamArr[1].Value = p_strHjalririaID;
                objParamArr[2].Value = ItemID;
                objParamArr[3].Value = p_strHjalririaID;
                objParamArr[4].Value = p_strHjalririaID;
                objParamArr[5].Value = p_strHjalririaID;
                objParamArr[6].Value = p_strHjalririaID;

                // Only a positive status is treated as success; any other value skips reading the
                // table and leaves the empty defaults.
                lngch = objHRPSvc.lngGetDataTableWithParameters(sqlStr, ref dt, objParamArr);
                if (lngch > 0)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // In Oracle an empty string is null, so nvl(x, '') still yields null when
                        // no area exists, and DBNull converts to "" through ToString. A missing
                        // area therefore reads as an empty string here.
                        string a = dt.Rows[0]["areaid1"].ToString();
                        string b = dt.Rows[0]["areaid2"].ToString();

                        string c = string.Format("aa{0},bb{1}", "1", "2");

                        // For example, areaid1 "" and areaid2 "0203" gives "0203" with areaname2;
                        // areaid1 "0101" gives "0101" with areaname1 whatever areaid2 holds; both
                        // empty leaves id and name empty.
                        if (a == "")
                        {
                            if (b != "")
                            {
                                strRetExecDeptID = b;
                                ExecAreaName = dt.Rows[0]["areaname2"].ToString();
                            }
                        }
                        else
                        {
                            strRetExecDeptID = a;
                            ExecAreaName = dt.Rows[0]["areaname1"].ToString();

                        }

                    }
                }

            }
            catch (Exception objEx)
            {
                // The error is logged and swallowed, and the method still returns strRetExecDeptID
                // as it stood at that point.
                string s = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return strRetExecDeptID;
        }

        /// <summary>
        /// 获取出院带药 费用最后开立时间
        /// </summary>
        /// <param name="p_objPrincipal">用户认证对象</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetFinallyDiagFeeDateByRegID(IPrincipal p_objPrincipal,
            string RegID, out string FinallyDate, string p_strHjalririaID)
        {
            // Finds the latest creation time of active charges for one register id whose item
            // either matches autochargeitemtype in t_bse_bih_specordercate or is the charge item
            // of the source bed of the register's latest type 7 transfer. The long result is the
            // query status, or -1 when the privilege check fails.
            long lngch;
            FinallyDate = "";

            // The latest transfer is the one with the highest transferid_chr, so the choice
            // depends on how those ids sort. The time is formatted as text in yyyy-mm-dd
            // hh24:mi:ss before max is taken, and that fixed-width format sorts as text in the
            // same order as the dates.
            string sqlStr = @"select nvl(max(to_char(a.create_dat, 'yyyy-mm-dd hh24:mi:ss')), '') as finallydate 
                             from t_opr_bih_patientcharge a,
                                  t_bse_bih_specordercate b,
                                  ( select a.chargeitemid_chr
                                      from t_bse_bed a,
                                        (select a.sourcebedid_chr as bedid_chr
                                          from t_opr_bih_transfer a 
                                         where a.transferid_chr = (
                                                                    select max(b.transferid_chr) 
                                                                      from t_opr_bih_transfer b 
                                                                     where b.type_int = 7                                
                                                                       and b.registerid_chr = ? and b.hjalririaid_chr=?  
                                                                   ) and a.hjalririaid_chr=? ) b  
                                     where a.bedid_chr = b.bedid_chr and a.hjalririaid_chr=? ) c
                            where a.status_int = 1                               
                              and (a.chargeitemid_chr = b.autochargeitemtype or a.chargeitemid_chr = c.chargeitemid_chr) 
                              and a.registerid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=? ";

            // On refusal FinallyDate is already "", and -1 tells the caller that no query ran.
            lngch = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetFinallyDiagFeeDateByRegID");
            if (lngch < 0)
                return -1;

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objParamArr = null;
                objHRPSvc.CreateDatabaseParameter(7, ref objParamArr);

                // The parameters follow the placeholder order: the register id and three hjalriria
                // ids for the nested subqueries, then the register id and two hjalriria ids for the
                // outer filters.
                objParamArr[0].Value = RegID;
                objParamArr[1].Value = p_strHjalririaID;
                objParamArr[2].Value = p_strHjalririaID;
                objParamArr[3].Value = p_strHjalririaID;
                objParamArr[4].Value = RegID;
                objParamArr[5].Value = p_strHjalririaID;
                objParamArr[6].Value = p_strHjalririaID;;

                // The table is created inside the try and lives only for this call; only the
                // single formatted value leaves the method.
                DataTable dt = new DataTable();
                lngch = objHRPSvc.lngGetDataTableWithParameters(sqlStr, ref dt, objParamArr);
                if (lngch > 0)
                {
                    // Reading Rows[0] without a count check relies on an aggregate query without
                    // group by always returning exactly one row. When nothing matches, max gives
                    // null, which ToString turns into an empty FinallyDate.
                    FinallyDate = dt.Rows[0]["finallydate"].ToString();
                }

            }
            catch (Exception objEx)
            {
                string s = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            // After an exception, lngch holds either the privilege result or the last query
            // status, whichever was assigned last.
            return lngch;
        }

        /// <summary>
        /// 获取出院时间
        /// </summary>
        /// <param name="p_objPrincipal">用户认证对象</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPrepLHDateByRegID(IPrincipal p_objPrincipal,
            string RegID, out string PrepDate, string p_strHjalririaID)
        {
            // Reads the outhjalriria_dat time of the register's t_opr_bih_leave row with
            // status_int 1 and pstatus_int 0, formatted as yyyy-mm-dd hh24:mi:ss. The long result
            // is the query status, or -1 when the privilege check fails.
            long lngch;
            PrepDate = "";

            // No order by is given, so if several rows match, which one lands in Rows[0] is not
            // fixed.
            string sqlStr = @"select to_char(a.outhjalriria_dat, 'yyyy-mm-dd hh24:mi:ss') as cysj from t_opr_bih_leave a where a.status_int = 1 and a.pstatus_int = 0 and a.registerid_chr = ? and a.hjalririaid_chr=? ";

            lngch = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetPrepLHDateByRegID");
            if (lngch < 0)
                return -1;

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objParamArr = null;
                objHRPSvc.CreateDatabaseParameter(2, ref objParamArr);
                objParamArr[0].Value = RegID;
                objParamArr[1].Value = p_strHjalririaID;

                DataTable dt = new DataTable();
                lngch = objHRPSvc.lngGetDataTableWithParameters(sqlStr, ref dt, objParamArr);
                if (lngch > 0)
                {
                    // Only the first row is read; any other matching rows are ignored.
                    PrepDate = dt.Rows[0]["cysj"].ToString();
                }

            }
            catch (Exception objEx)
            {
                string s = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return lngch;
        }

        /// <summary>
        /// 医保管理工作量统计查询天信息
        /// </summary>
        /// <param name="p_objPrincipal">用户认证对象</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDayReckoningTime(IPrincipal p_objPrincipal,
            string EmpID, string BeginDate, string EndDate, int p_intType, out DataTable dt, string p_strHjalririaID)
        {
            // Lists the dates on which an employee recorded charges or prepay balances between
            // BeginDate and EndDate. p_intType chooses the source: 0 reads both tables, 1 reads
            // only t_opr_bih_charge rows with status_int 1, recflag_int 1 and class_int other than
            // 3, and any other value reads only t_opr_bih_prepaybalance.
            long lngch;
            string sqlStr = "";
            // Assigned before the privilege check so callers always get a table, empty when the
            // call is refused or fails.
            dt = new DataTable();

            lngch = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetDayReckoningTime");
            if (lngch < 0)
                return -1;

            try
            {
                if (p_intType == 0)
                {
                    // union all keeps every row from both sources, and the outer distinct then
                    // removes repeats, so a timestamp found in both tables, or twice in one,
                    // appears once. between is inclusive at both ends.
                    sqlStr = @"select distinct recdate
                              from (select a.recdate_dat as recdate
                                      from t_opr_bih_charge a
                                     where a.status_int = 1
                                       and a.recflag_int = 1
                                       and a.class_int <> 3
                                       and a.recemp_chr = ?
                                       and (a.recdate_dat between ? and ? ) and a.hjalririaid_chr=? 
                                    
                                    union all
                                    
                                    select a.balance_dat as recdate
                                      from t_opr_bih_prepaybalance a
                                     where a.balanceemp_chr = ?
                                       and (a.balance_dat between ? and ? ) and a.hjalririaid_chr=?)
                             order by recdate";
                }
                else if (p_intType == 1)
                {
                    sqlStr = @"select distinct recdate
                              from (select a.recdate_dat as recdate
                                      from t_opr_bih_charge a
                                     where a.status_int = 1
                                       and a.recflag_int = 1
                                       and a.class_int <> 3
                                       and a.recemp_chr = ?
                                       and (a.recdate_dat between ? and ? ) and a.hjalririaid_chr=?)
                               order by recdate";
                }
                else
                {
                    // This branch has no distinct, so repeated balance times come back once per
                    // row, unlike types 0 and 1.
                    sqlStr = @"select a.balance_dat as recdate
                                      from t_opr_bih_prepaybalance a
                                     where a.balanceemp_chr = ?
                                       and (a.balance_dat between ? and ? ) and a.hjalririaid_chr=?
                             order by recdate";
                }

                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objParamArr = null;
                if (p_intType == 0)
                {
                    // Type 0 runs the union, which repeats its four filters, so it needs 8
                    // parameters in the order employee, begin, end, hjalriria, twice. Types 1 and 2
                    // use a single block of 4.
                    objHRPSvc.CreateDatabaseParameter(8, ref objParamArr);
                    objParamArr[0].Value = EmpID;
                    // Convert.ToDateTime parses with the current culture. A string it cannot parse
                    // throws a FormatException, which is caught, so dt stays empty and the
                    // returned value is still the privilege result.
                    objParamArr[1].Value = Convert.ToDateTime(BeginDate);
                    objParamArr[2].Value = Convert.ToDateTime(EndDate);
                    objParamArr[3].Value = p_strHjalririaID;
                    objParamArr[4].Value = EmpID;
                    objParamArr[5].Value = Convert.ToDateTime(BeginDate);
                    objParamArr[6].Value = Convert.ToDateTime(EndDate);
                    objParamArr[7].Value = p_strHjalririaID;
                }
                else
                {
                    objHRPSvc.CreateDatabaseParameter(4, ref objParamArr);
                    objParamArr[0].Value = EmpID;
                    objParamArr[1].Value = Convert.ToDateTime(BeginDate);
                    objParamArr[2].Value = Convert.ToDateTime(EndDate);
                    objParamArr[3].Value = p_strHjalririaID;
                }

                lngch = objHRPSvc.lngGetDataTableWithParameters(sqlStr, ref dt, objParamArr); 
                // The service is disposed only on the success path, right after the single query
                // it was created for.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                string s = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return lngch;
        }

        /// <summary>
        /// 获取手术发票号
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetOperInvoNO(IPrincipal p_objPrincipal,
            string OperID, int Type, out string InvoNo, string p_strHjalririaID)
        {
            // Fetches the invoice number recorded for an operation id and type. For Type 1 it
            // turns that number into the next one in sequence. The long result is the query
            // status, or -1 when the privilege check fails.
            long lngch;
            InvoNo = "";

            string sqlStr = @"select a.invono_vchr from t_opr_bih_operinvonorecord a where a.operid_chr = ? and a.type_int = ? and a.hjalririaid_chr=?";

            lngch = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetOperInvoNO");
            if (lngch < 0)
                return -1;

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objParamArr = null;
                objHRPSvc.CreateDatabaseParameter(3, ref objParamArr);
                objParamArr[0].Value = OperID;
                // Type is passed as an int and is also reused below to decide whether the number
                // is advanced.
                objParamArr[1].Value = Type;
                objParamArr[2].Value = p_strHjalririaID;

                DataTable dt = new DataTable();
                lngch = objHRPSvc.lngGetDataTableWithParameters(sqlStr, ref dt, objParamArr);
                if (lngch > 0)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // Trimmed before the empty test, so a value of only spaces counts as no
                        // invoice and is returned as "".
                        InvoNo = dt.Rows[0]["invono_vchr"].ToString().Trim();

                        if (InvoNo != "" && Type == 1)
                        {
                            // The first two characters are kept as a prefix, and the rest is
                            // parsed as a decimal, incremented and left-padded with zeros to 8
                            // digits. For example, "AB00001234" becomes "AB" plus "00001235".
                            // PadLeft never truncates, so "AB99999999" becomes "AB100000000".
                            InvoNo = InvoNo.Substring(0, 2) + Convert.ToString(Convert.ToDecimal(InvoNo.Substring(2)) + 1).PadLeft(8,'0');
                        }
                    }
                    
                }
            }
            catch (Exception objEx)
            {
                string s = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return lngch;
        }

        /// <summary>
        /// 根据支付方式获取在院病人费用明细
        /// </summary>
        /// <param name="RegID">住院ID</param> 
        /// <param name="PayTypeID">支付方式</param>
        /// <param name="dt">DataTable</param> 
        /// <param name="p_objPrincipal">用户认证对象</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPatientFeeDetByPayType(IPrincipal p_objPrincipal, string RegID, string PayTypeID, out DataTable dt, string p_strHjalririaID)
        {
            // Returns the register's active charge lines, those with pstatus_int 1 to 4 and a set
            // chargeactive_dat, whose item has a t_aid_inschargeitem entry for the given pay type.
            // Each line also carries the current area name, item code, spec and insurance code.
            // The long result is the query status, or -1 when the privilege check fails.
            long lngch;

            // precent_dec takes newdiscount_dec when discountflag is 1, otherwise discount_dec
            // when pstatus_int is 2, otherwise the pay type's precent_dec. totalmony rounds amount
            // times price to 2 places, so 3 × 1.255 = 3.765 gives 3.77. The (+) joins keep lines
            // that lack an area or item row.
            string sqlStr = @"select  a.pchargeid_chr, a.patientid_chr, a.registerid_chr, a.active_dat,
                                   a.orderid_chr, a.orderexectype_int, a.orderexecid_chr, a.clacarea_chr,
                                   a.createarea_chr, a.calccateid_chr, a.invcateid_chr,
                                   a.chargeitemid_chr, a.chargeitemname_chr, a.unit_vchr, a.unitprice_dec,
                                   a.amount_dec, a.discount_dec, a.ismepay_int, a.des_vchr,
                                   a.createtype_int, a.creator_chr, a.create_dat, a.operator_chr,
                                   a.modify_dat, a.deactivator_chr, a.deactivate_dat, a.status_int,
                                   a.pstatus_int, a.chearaccount_dat, a.dayaccountid_chr,
                                   a.paymoneyid_chr, a.activator_chr, a.activatetype_int, a.isrich_int,
                                   a.isconfirmrefundment, a.refundmentchecker, a.refundmentdate,
                                   a.bmstatus_int, a.curareaid_chr, a.curbedid_chr, a.doctorid_chr,
                                   a.doctor_vchr, a.doctorgroupid_chr, a.needconfirm_int,
                                   a.confirmerid_chr, a.confirmer_vchr, a.confirm_dat, a.chargeactive_dat,
                                   a.insuracedesc_vchr, a.spec_vchr, a.totalmoney_dec, a.acctmoney_dec,
                                   a.patientnurse_int, a.newdiscount_dec, a.attachorderid_vchr,
                                   a.attachorderbasenum_dec, a.putmedicineflag_int, a.chargedoctorid_chr,
                                   a.chargedoctor_vchr, a.pchargeidorg_chr,
                                   a.insuracedesc_vchr as colyblx, d.deptname_vchr as curarea,
                                   e.itemcode_vchr, e.itemspec_vchr, e.insuranceid_chr as ybcode,
                                   (case
                                       when a.discountflag = 1
                                          then a.newdiscount_dec
                                       when a.pstatus_int = 2
                                          then a.discount_dec
                                       else c.precent_dec
                                    end
                                   ) as precent_dec,
                                   round (a.amount_dec * a.unitprice_dec, 2) as totalmony
                              from t_opr_bih_patientcharge a,
                                   t_opr_bih_register b,
                                   t_aid_inschargeitem c,
                                   t_bse_deptdesc d,
                                   t_bse_chargeitem e
                             where a.registerid_chr = b.registerid_chr
                               and a.chargeitemid_chr = c.itemid_chr
                               and a.curareaid_chr = d.deptid_chr(+)
                               and a.chargeitemid_chr = e.itemid_chr(+)
                               and a.status_int = 1
                               and a.pstatus_int in (1, 2, 3, 4)
                               and a.chargeactive_dat is not null
                               and a.registerid_chr = ?
                               and c.copayid_chr = ? 
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr(+)=? and e.hjalririaid_chr(+)=? ";


            // Created before the privilege check so the out table is never null, even when -1 is
            // returned.
            dt = new DataTable();
            lngch = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetPatientFeeDetByPayType");
            if (lngch < 0)
                return -1;

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objParamArr = null;
                objHRPSvc.CreateDatabaseParameter(7, ref objParamArr);
                objParamArr[0].Value = RegID;
                // PayTypeID is matched against copayid_chr, so a charge item with no entry for
                // that pay type drops out of the result entirely.
                objParamArr[1].Value = PayTypeID;
                objParamArr[2].Value = p_strHjalririaID;
                objParamArr[3].Value = p_strHjalririaID;
                objParamArr[4].Value = p_strHjalririaID;
                objParamArr[5].Value = p_strHjalririaID;
                objParamArr[6].Value = p_strHjalririaID;

                lngch = objHRPSvc.lngGetDataTableWithParameters(sqlStr, ref dt, objParamArr); 

                // Sort applies only to views that read dt.DefaultView; the rows of dt itself stay
                // in query order.
                dt.DefaultView.Sort = "chargeitemname_chr";

                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string s = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return lngch;
        }

        /// <summary>
        /// 门诊医保管理统计查询保险收款号
        /// </summary>
        /// <param name="p_objPrincipal">用户认证对象</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngMzGetAcctRecipeID(IPrincipal p_objPrincipal,
            string BeginDate, string EndDate, out DataTable dt, string p_strHjalririaID)
        {
            // Lists outpatient recipe ids with their sbsum_mny and the count of linked
            // t_opr_reciperelation rows. Only rows with split_int 0, acctsum_mny above 0,
            // status_int other than 0 and recorddate_dat in the range are counted. The long result
            // is the query status, or -1 when the privilege check fails.
            long lngch;

            // The recipe id is joined to b.seqid, so nums counts relation rows per recipe.
            // Grouping by recipe id and sbsum_mny means a recipe with two different sbsum_mny
            // values yields two rows.
            string sqlStr = @"select distinct a.outpatrecipeid_chr, a.sbsum_mny,
                                     count (b.outpatrecipeid_chr) as nums
                                from t_opr_outpatientrecipeinv a, t_opr_reciperelation b
                               where a.outpatrecipeid_chr = b.seqid
                                 and a.split_int = 0
                                 and a.acctsum_mny > 0
                                 and a.status_int <> 0
                                 and a.recorddate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                          and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
    and a.hjalririaid_chr=? and b.hjalririaid_chr=? 
                            group by a.outpatrecipeid_chr, a.sbsum_mny
                            order by a.outpatrecipeid_chr";

            dt = new DataTable();
            lngch = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngMzGetAcctRecipeID");
            if (lngch < 0)
                return -1;

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objParamArr = null;
                objHRPSvc.CreateDatabaseParameter(4, ref objParamArr);
                // The dates go in as strings and to_date parses them in Oracle, so they must be in
                // yyyy-mm-dd hh24:mi:ss form. m_lngGetDayReckoningTime converts its dates in C#
                // instead.
                objParamArr[0].Value = BeginDate;
                objParamArr[1].Value = EndDate;
                objParamArr[2].Value = p_strHjalririaID;
                objParamArr[3].Value = p_strHjalririaID;

                lngch = objHRPSvc.lngGetDataTableWithParameters(sqlStr, ref dt, objParamArr); 
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string s = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return lngch;
        }

        /// <summary>
        /// 门诊医保管理统计查询处方项目分类金额
        /// </summary>
        /// <param name="p_objPrincipal">用户认证对象</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngMzGetRecipeCat(IPrincipal p_objPrincipal,
            string RecipeID, out DataTable dt,string p_strHjalririaID)
        {
            // Totals one recipe's items per key made of itemopcalctype_chr joined with
            // execdeptid_chr, with a missing department written as '*'. catsum adds each item's
            // price times discount, rounded to 2 places per item, while totalsum adds the
            // undiscounted prices. For example, 10 at 0.9 and 5.555 at 1 give catsum 9 + 5.56 =
            // 14.56 and totalsum 15.555.
            long lngch;

            // The item table is outer-joined, so an item absent from t_bse_chargeitem gives a null
            // calc type. Oracle treats null as empty in ||, so its key is just the department id
            // or '*'.
            string sqlStr = @"select (b.itemopcalctype_chr || nvl(a.execdeptid_chr, '*')) as itemopcalctype_chr,
                                 sum (round (a.tolprice_mny * a.discount_dec, 2)) as catsum,
                                 sum (a.tolprice_mny) as totalsum
                            from t_opr_oprecipeitemde a, t_bse_chargeitem b
                           where a.itemid_chr = b.itemid_chr(+) and a.outpatrecipeid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=? 
                        group by b.itemopcalctype_chr || nvl(a.execdeptid_chr, '*')";

            dt = new DataTable();
            lngch = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngMzGetRecipeCat");
            if (lngch < 0)
                return -1;

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objParamArr = null;
                objHRPSvc.CreateDatabaseParameter(3, ref objParamArr);
                objParamArr[0].Value = RecipeID;
                objParamArr[1].Value = p_strHjalririaID;
                objParamArr[2].Value = p_strHjalririaID;

                lngch = objHRPSvc.lngGetDataTableWithParameters(sqlStr, ref dt, objParamArr); 
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string s = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return lngch;
        }

        /// <summary>
        /// 门诊医保管理统计查询发票流水号
        /// </summary>
        /// <param name="p_objPrincipal">用户认证对象</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngMzGetSeqIDList(IPrincipal p_objPrincipal,
            string RecipeID, out DataTable dt, string p_strHjalririaID)
        {
            // Returns the seqid_chr and status_int rows of one outpatient recipe. Every row shares
            // that recipe id, so the order by sorts them by status_int. The long result is the
            // query status, or -1 when the privilege check fails.
            long lngch;

            string sqlStr = @" select a.seqid_chr, a.status_int, a.outpatrecipeid_chr
                              from t_opr_outpatientrecipeinv a
                             where a.outpatrecipeid_chr = ? and a.hjalririaid_chr=? 
                             order by a.outpatrecipeid_chr, a.status_int";

            dt = new DataTable();
            lngch = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngMzGetSeqIDList");
            if (lngch < 0)
                return -1;

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                IDataParameter[] objParamArr = null;
                objHRPSvc.CreateDatabaseParameter(2, ref objParamArr);
                objParamArr[0].Value = RecipeID;
                objParamArr[1].Value = p_strHjalririaID;

                lngch = objHRPSvc.lngGetDataTableWithParameters(sqlStr, ref dt, objParamArr); 
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string s = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return lngch;
        }

        /// <summary>
        /// 门诊医保管理统计查询收费分类明细
        /// </summary>
        /// <param name="p_objPrincipal">用户认证对象</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngMzGetChargeCat(IPrincipal p_objPrincipal,
            string SeqID, out DataTable dt, string p_strHjalririaID)
        {
            // Returns the summary rows for one seqid_chr, with a key made of item category id
            // joined with department id, plus the total fee, sbsum_mny and department. A null
            // deptid_chr leaves just the category id in the key, whereas m_lngMzGetRecipeCat
            // appends '*' in that case. The long result is the query status, or -1 when the
            // privilege check fails.
            long lngch;

            string sqlStr = @"select (a.itemcatid_chr || a.deptid_chr) as itemcatid_chr, a.tolfee_mny, a.sbsum_mny, a.deptid_chr 
                              from t_opr_outpatientrecipesumde a
                             where a.seqid_chr = ? and a.hjalririaid_chr=?";

            dt = new DataTable();
            lngch = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngMzGetChargeCat");
            if (lngch < 0)
                return -1;

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPSvc.CreateDatabaseParameter(2, ref objParamArr);
                objParamArr[0].Value = SeqID;
                objParamArr[1].Value = p_strHjalririaID;

                lngch = objHRPSvc.lngGetDataTableWithParameters(sqlStr, ref dt, objParamArr);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string s = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return lngch;
        }

        /// <summary>
        /// 住院缺费调价
        /// </summary>
        /// <param name="p_objPrincipal">用户认证对象</param>
        /// <param name="p_glstPcID">主键集合</param>
        /// <param name="dtResult">取数结果集</param>
        /// <param name="p_enmHjalriria">院区</param> 
        /// <returns></returns>
        [AutoComplete]
        public long m_lngEditPreferential(IPrincipal p_objPrincipal,
                                          List<string>  p_glstPcID, out DataTable dtResult, enmHjalriria p_enmHjalriria,string p_strHjalririaID)
        {
            // Loads the charge rows named by p_glstPcID with item code and effective discount
            // ratio. Each row is matched to the t_aid_inschargeitem entry for its register's pay
            // type. dtResult stays null when the privilege check fails or an exception occurs
            // before a SQL text is chosen.
            long rtn = -1;
            dtResult = null;

            rtn = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngEditPreferential");
            if (rtn < 0)
                return -1;
            try
            {
                // Builds one placeholder per id. For three ids the loop appends "?," twice and the
                // final Append adds "?", giving "?,?,?", which is spliced into the IN list below.
                StringBuilder sbChargeID = new StringBuilder(2 * p_glstPcID.Count);
                int i = 0;
                for (i = 0; i < p_glstPcID.Count - 1; i++)
                {
                    sbChargeID.Append("?,");
                }
                sbChargeID.Append("?");
                string sqlStr = string.Empty;

                DataTable dtPri = new DataTable();
                string strPri = string.Empty;
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                // Reads system parameter 1006 for this hjalriria into strPri through a one-slot
                // parameter array.
                sqlStr = @"select a.parmvalue_vchr from t_bse_sysparm a where a.parmcode_chr = '1006' and a.hjalririaid_chr=?";
                objHRPSvc.CreateDatabaseParameter(1, ref objParamArr);
                objParamArr[0].Value = p_strHjalririaID;
                rtn = objHRPSvc.lngGetDataTableWithParameters(sqlStr, ref dtPri, objParamArr);
                // With no row, or a failed query, strPri simply stays empty and the method carries
                // on to the charge query.
                if (rtn > 0 && dtPri.Rows.Count > 0)
                {
                    strPri = dtPri.Rows[0][0].ToString();
                }


                // Both branches must keep the same placeholder layout, four hjalriria ids and then
                // the IN list, because the parameters are filled once below for whichever text is
                // chosen. The first branch only adds the columns chargebyitem, shenpi,
                // teshucailiao, jialeishenpi and limit_chr.
                if (p_enmHjalriria == enmHjalriria.Chengdudongbu)
                {
                    // The case expression picks the discount in the same order as
                    // m_lngGetPatientFeeDetByPayType: newdiscount_dec when discountflag is 1, then
                    // discount_dec for pstatus_int 2, else the pay type's precent_dec. Charges
                    // whose item has no t_aid_inschargeitem entry for the register's pay type are
                    // left out.
                    sqlStr = @"select a.pchargeid_chr,
                                           a.chargeitemid_chr,
                                           a.chargeitemname_chr,
                                           a.dayaccountid_chr,
                                           a.unitprice_dec,
                                           a.pstatus_int,
                                           a.amount_dec,
                                           a.discount_dec,
                                           b.itemcode_vchr,
                                           newdiscount_dec,
                                           discountflag,
                                            (case
                                             when a.discountflag = 1 then
                                              a.newdiscount_dec
                                             when a.pstatus_int in (2) then
                                              a.discount_dec
                                             else
                                              c.precent_dec
                                           end) as precent_dec,a.chargebyitem,a.shenpi,a.teshucailiao,a.jialeishenpi,a.limit_chr
                                      from t_opr_bih_patientcharge a, t_bse_chargeitem b,t_aid_inschargeitem c ,t_opr_bih_register d
                                     where a.registerid_chr=d.registerid_chr
                                     and a.chargeitemid_chr = b.itemid_chr(+)
                                      and a.chargeitemid_chr=c.itemid_chr
                                      and d.paytypeid_chr=c.copayid_chr  
 and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=? and c.hjalririaid_chr=?
 and d.hjalririaid_chr=?
                                    and a.pchargeid_chr in (" + sbChargeID.ToString().Trim() + ")";
                    // A fresh table is created in each branch, right before the query fills it.
                    dtResult = new DataTable();
                }
                else
                {
                    sqlStr = @"select a.pchargeid_chr,
                                           a.chargeitemid_chr,
                                           a.chargeitemname_chr,
                                           a.dayaccountid_chr,
                                           a.unitprice_dec,
                                           a.pstatus_int,
                                           a.amount_dec,
                                           a.discount_dec,
                                           b.itemcode_vchr,
                                           newdiscount_dec,
                                           discountflag,
                                            (case
                                             when a.discountflag = 1 then
                                              a.newdiscount_dec
                                             when a.pstatus_int in (2) then
                                              a.discount_dec
                                             else
                                              c.precent_dec
                                           end) as precent_dec
                                      from t_opr_bih_patientcharge a, t_bse_chargeitem b,t_aid_inschargeitem c ,t_opr_bih_register d
                                     where a.registerid_chr=d.registerid_chr
                                     and a.chargeitemid_chr = b.itemid_chr(+)
                                      and a.chargeitemid_chr=c.itemid_chr
                                      and d.paytypeid_chr=c.copayid_chr 
  and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=? and c.hjalririaid_chr=?
  and d.hjalririaid_chr=?
                                    and a.pchargeid_chr in (" + sbChargeID.ToString().Trim() + ")";
                    dtResult = new DataTable();
                }
                // This replaces the one-slot array used for the parameter query. The four hjalriria
                // ids take slots 0 to 3 because their placeholders come before the IN list in both
                // SQL texts. The charge ids follow from slot 4.
                objHRPSvc.CreateDatabaseParameter(4 + p_glstPcID.Count, ref objParamArr);
                objParamArr[0].Value = p_strHjalririaID;
                objParamArr[1].Value = p_strHjalririaID;
                objParamArr[2].Value = p_strHjalririaID;
                objParamArr[3].Value = p_strHjalririaID;
                for (i = 0; i < p_glstPcID.Count; i++)
                {
                    // Slot 4 + i holds the i-th id, so the order of p_glstPcID matches the
                    // placeholder order; rows still come back in whatever order the database
                    // returns them.
                    objParamArr[4 + i].Value = p_glstPcID[i].ToString();
                }
                // rtn now holds this query's status, replacing the status of the parameter lookup.
                rtn = objHRPSvc.lngGetDataTableWithParameters(sqlStr, ref dtResult, objParamArr);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                string s = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return rtn;
        }

        //在修改医嘱状态之前检查是否有会诊申请单或者手术申请单申请了该医嘱，是则医嘱不能修改为申请状态
        [AutoComplete]
        public long m_lngCheckOrderStatus_Obdatix(IPrincipal p_objPrincipal,
                                         List<string> p_glsOrderID, out List<string> p_strApplyArr, out List<string> p_strAttarelaArr, out List<string> p_strOrderID, string p_strHjalririaID)
        {
            // Finds apply records with status_int 2 in ar_common_apply that are attached through
            // t_opr_attachrelation to any of the given order ids. It returns three parallel lists,
            // with index i of each list taken from the same result row. The lists stay null if the
            // call is refused or the query throws.
            long rtn = -1;
            p_strApplyArr = null;
            p_strAttarelaArr = null;
            p_strOrderID = null;

            // Built before the try, so a null p_glsOrderID throws straight to the caller instead
            // of being logged.
            System.Text.StringBuilder sbOrderID = new System.Text.StringBuilder(2 * p_glsOrderID.Count);

            int i = 0;

            // Same placeholder pattern as m_lngEditPreferential: n ids give n-1 "?," plus a final
            // "?".
            for (i = 0; i < p_glsOrderID.Count - 1; i++)
            {
                sbOrderID.Append("?,");
            }

            sbOrderID.Append("?");


            string sqlstr = @"select   a.applyid, a.status_int, b.sourceitemid_vchr, b.attarelaid_chr
                                  from ar_common_apply a, t_opr_attachrelation b
                                 where a.applyid = b.attachid_vchr
                                   and a.status_int = 2
                                   and b.sourceitemid_vchr in ("+sbOrderID.ToString().Trim()+") \r\n             and a.hjalririaid_chr=? and b.hjalririaid_chr=?";
            

	        sbOrderID = null;

            // A negative result returns -1 with all three lists still null, so callers must check
            // for null as well as for an empty list.
            rtn = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngCheckOrderStatus");
            if (rtn < 0)
                return -1;

            try
            {
               clsHRPTableService objHRPSvc = new clsHRPTableService();
               IDataParameter[] objParamArr = null;
               // The order ids fill the first slots and the two hjalriria ids come last, because
               // here the IN list appears before the hjalriria filters in the SQL text.
               objHRPSvc.CreateDatabaseParameter(p_glsOrderID.Count + 2, ref objParamArr);
               for (i = 0; i < p_glsOrderID.Count; i++)
               {
                   // Ids are trimmed before binding, so padded ids still match stored values that
                   // have no padding.
                   objParamArr[i].Value = p_glsOrderID[i].Trim();
               }
               objParamArr[p_glsOrderID.Count].Value = p_strHjalririaID;
               objParamArr[p_glsOrderID.Count + 1].Value = p_strHjalririaID;
               DataTable dtTmp = new DataTable(); 
                rtn = objHRPSvc.lngGetDataTableWithParameters(sqlstr, ref dtTmp, objParamArr);
               objHRPSvc.Dispose();
               objHRPSvc = null;

               sqlstr = string.Empty;

               // The lists are created only after the query ran, so they are non-null from here on
               // even when no row matched.
               p_strOrderID = new List<string>();
               p_strApplyArr = new List<string>();
               p_strAttarelaArr = new List<string>();

               // One entry per row, so an order id linked to several apply records appears once
               // for each record, always at the same index as its apply id and relation id.
               foreach (DataRow dr in dtTmp.Rows)
               {
                   p_strApplyArr.Add(dr["applyid"].ToString().Trim());
                   p_strAttarelaArr.Add(dr["attarelaid_chr"].ToString().Trim());
                   p_strOrderID.Add(dr["sourceitemid_vchr"].ToString().Trim());
               }

               // The temporary table is released once its values have been copied into the lists.
               dtTmp.Dispose();
               dtTmp = null;
            }
            catch (Exception objEx)
            {
                string s = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return rtn;
        }
    }
}
