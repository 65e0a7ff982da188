/*
 * Reads patient charge rows from t_opr_bih_patientcharge and returns them as DataTables, joined as
 * needed with charge item, department, register, insurance item, order, category, insurance type
 * and employee tables. The lookups are a list of charge IDs together with their negative-amount
 * rows, a registration filtered by activation type or date range, supplementary charges, rows
 * linked to an original charge that still have pstatus_int 0, and charges for one order ID. Every
 * public method follows the same steps. It sets its out table empty, runs m_lngCheckCallPrivilege
 * and returns -1 on a negative result. Inside a try it then creates a clsHRPTableService, fills an
 * IDataParameter array in marker order and calls lngGetDataTableWithParameters. Every table in
 * each FROM list is also filtered on the hjalriria ID, so each query needs its own filter values
 * plus one hjalriria slot per table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using jalmeDor.Base.MiddleTier;
using System.Security;
using System.Security.Principal;
using System.Data.Common;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ValueObject;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using System.Data.SqlClient;
using System.Data.OleDb;


namespace jalmeDor.Ipd.Base.Svc
{
    public partial class clsHISZYNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 获取病人费用及对应的退费记录
        /// </summary>
        /// <param name="p_objPrincipal">用户权限基类实例对象</param>
        /// <param name="DiagArr">诊断病人费用主键ID</param>
        /// <param name="dtNormal">病人费用</param>
        /// <param name="dtRefundment">退费记录</param>
        /// <param name="p_strHjalririaID">医院代码</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetFeeItemByActiveType(IPrincipal p_objPrincipal, ArrayList DiagArr, out DataTable dtNormal, out DataTable dtRefundment, string p_strHjalririaID)
        {
            // lngRes holds the result of the last step that ran, and that value is what the caller
            // gets back unless the privilege check fails first.
            long lngRes = 0;
            string strSql = "";
            // pchargeid becomes IN-list text made only of ? markers. The charge IDs themselves
            // reach the database as bound values, not as SQL text.
            string pchargeid = "";
            List<object> lstChargeID = new List<object>();
            // Every DiagArr item must be a clsParmDiagItem_VO or the cast throws. This loop runs
            // before the try, so that exception goes straight to the caller. For two items,
            // pchargeid grows to "?,?," and lstChargeID holds both PchargeID values in list order.
            for (int j = 0; j < DiagArr.Count; j++)
            {
                pchargeid = pchargeid + "?,";
                lstChargeID.Add(((clsParmDiagItem_VO)DiagArr[j]).PchargeID);
            }
            // Drops the trailing comma, so "?,?," becomes "?,?". DiagArr must hold at least one
            // item. With none, pchargeid is empty, Substring is asked for length -1 and throws,
            // again outside the try.
            pchargeid = pchargeid.Substring(0, pchargeid.Length - 1);

            // Both out tables are assigned before the privilege check, so a caller that gets -1
            // still receives two empty tables.
            dtNormal = new DataTable();
            dtRefundment = new DataTable();
            // This check runs under this method's name, and the other overload checks under the
            // same name. A negative result ends the call with -1 before either query here runs.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetFeeItemByActiveType");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                // One service object is used for both queries and is disposed after the second
                // one.
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                // The (+) outer joins keep charges with no item or department row. The hjalriria
                // filters on b and c are marked (+) as well, so they restrict the join instead of
                // dropping those charges. Bound values are the charge IDs for the IN list, then
                // the hjalriria ID for a, b and c.
                strSql = @"select a.pchargeid_chr,
                               a.chargeitemid_chr,
                               a.chargeitemname_chr,
                               a.amount_dec,
                               a.pchargeidorg_chr,
                               b.itemcode_vchr,
                               a.unitprice_dec,
                               a.putmedicineflag_int,
                               a.clacarea_chr executedeptid,
                               c.deptname_vchr executedeptname
                          from t_opr_bih_patientcharge a, t_bse_chargeitem b, t_bse_deptdesc c
                         where a.chargeitemid_chr = b.itemid_chr(+)
                           and a.clacarea_chr = c.deptid_chr(+)
                           and a.pchargeid_chr in (" + pchargeid + @") and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=?
 and c.hjalririaid_chr(+)=?";

                // First query: the charges whose own pchargeid_chr is in the list. Because b and c
                // are outer joins, a charge with no matching item or department still appears,
                // with itemcode_vchr or executedeptname empty.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtNormal, m_objGetChargeParameters(objHRPSvc, lstChargeID, p_strHjalririaID));

                // The second query reuses the same IN list but matches it against pchargeidorg_chr
                // and keeps only rows with amount_dec below zero. It therefore returns the
                // negative rows that point back at any of the given charges. Its markers are laid
                // out exactly like the first query's, so the same builder fits.
                strSql = @"select a.pchargeid_chr,
                               a.chargeitemid_chr,
                               a.chargeitemname_chr,
                               a.amount_dec,
                               a.pchargeidorg_chr,
                               b.itemcode_vchr,
                               a.unitprice_dec,
                               a.putmedicineflag_int,
                               a.clacarea_chr executedeptid,
                               c.deptname_vchr executedeptname
                          from t_opr_bih_patientcharge a, t_bse_chargeitem b, t_bse_deptdesc c
                         where a.chargeitemid_chr = b.itemid_chr(+)
                           and a.clacarea_chr = c.deptid_chr(+)
                           and a.pchargeidorg_chr in (" + pchargeid + ") and a.amount_dec < 0 and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=? and c.hjalririaid_chr(+)=?";

                // m_objGetChargeParameters is called again, giving this query its own array. This
                // call's result replaces lngRes, so the returned value comes from the refund
                // query.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtRefundment, m_objGetChargeParameters(objHRPSvc, lstChargeID, p_strHjalririaID));
                objHRPSvc.Dispose();
            }
            catch (System.Exception objEx)
            {
                // On any exception inside the try, the error is logged and the method returns
                // lngRes as it stood when the failure happened.
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// Builds positional values for both queries above: the charge IDs in list order, then
        /// three copies of the hjalriria ID for a, b and c. For example, two IDs give five slots:
        /// id0, id1, then the hjalriria ID three times.
        /// </summary>
        private IDataParameter[] m_objGetChargeParameters(clsHRPTableService objHRPSvc, List<object> lstChargeID, string p_strHjalririaID)
        {
            IDataParameter[] objParam = null;
            objHRPSvc.CreateDatabaseParameter(lstChargeID.Count + 3, out objParam);
            // Slot k takes lstChargeID[k], so the bound IDs follow the order in which DiagArr was
            // read.
            for (int k = 0; k < lstChargeID.Count; k++)
            {
                objParam[k].Value = lstChargeID[k];
            }
            // Starting at Count fills every remaining slot, so the tail always covers exactly the
            // three hjalriria markers, whatever the list length.
            for (int k = lstChargeID.Count; k < objParam.Length; k++)
            {
                objParam[k].Value = p_strHjalririaID;
            }
            return objParam;
        }

        /// <summary>
        /// Returns status_int 1 charges for one registration, narrowed by ActiveType. 888 filters
        /// on Pstatus and a null dayaccountid_chr. 999 filters by a chargeactive_dat window and
        /// optionally by ward and executing area. Any other value is matched against
        /// activatetype_int. precent_dec takes newdiscount_dec when discountflag is 1, else
        /// discount_dec when pstatus_int is 2, else the insurance item's precent_dec. totalmony is
        /// amount_dec times unitprice_dec.
        /// </summary>
        [AutoComplete]
        public long m_lngGetFeeItemByActiveType(IPrincipal p_objPrincipal, string RegID, int ActiveType, string Pstatus, string AreaID,string p_strExecAreaID, string BeginDate, string EndDate, out DataTable dt, string p_strHjalririaID)
        {
            long lngRes = 0;
            // b, c, g and emp are plain joins, so a charge is dropped if it lacks a register row,
            // an insurance item for the patient's pay type, a category or a creator employee. d,
            // e, f, h and i are (+) outer joins. The text ends without a trailing clause, so each
            // branch below appends its own "and ..." filters. The registration marker comes first.
            string strSql = @"select  a.pchargeid_chr, a.patientid_chr, a.registerid_chr, a.active_dat,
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
                                   a.chargedoctor_vchr, a.chargedoctorgroupid_chr, a.pchargeidorg_chr,
                                   a.discountflag,a.totaldiffcostmoney_dec, d.deptname_vchr as execarea, e.itemcode_vchr,
                                   e.itemspec_vchr, e.insuranceid_chr as ybcode,
                                   (case
                                       when a.discountflag = 1
                                          then a.newdiscount_dec
                                       when a.pstatus_int = 2
                                          then a.discount_dec
                                       else c.precent_dec
                                    end
                                   ) as precent_dec,
                                   (a.amount_dec * a.unitprice_dec) as totalmony, f.partid_vchr,
                                   f.recipeno2_int as recno, e.itemopcode_chr, e.itempycode_chr,
                                   f.executetype_int, 0 as chargetotalsum, g.typename_vchr,
                                   g.sortcode_int, h.deptname_vchr as createarea,
                                   i.typename_vchr as ybname, emp.lastname_vchr as creatorname
                              from t_opr_bih_patientcharge a,
                                   t_opr_bih_register b,
                                   t_aid_inschargeitem c,
                                   t_bse_deptdesc d,
                                   t_bse_chargeitem e,
                                   t_opr_bih_order f,
                                   t_bse_chargeitemextype g,
                                   t_bse_deptdesc h,
                                   t_aid_zalranextype i,
                                   t_bse_employee emp
                             where a.registerid_chr = ?
                               and a.registerid_chr = b.registerid_chr
                               and a.chargeitemid_chr = c.itemid_chr
                               and b.paytypeid_chr = c.copayid_chr
                               and a.clacarea_chr = d.deptid_chr(+)
                               and a.chargeitemid_chr = e.itemid_chr(+)
                               and a.orderid_chr = f.orderid_chr(+)
                               and a.createarea_chr = h.deptid_chr(+)
                               and a.invcateid_chr = g.typeid_chr
                               and e.inpinsurancetype_vchr = i.typeid_chr(+)
                               and a.creator_chr = emp.empid_chr
                               and a.status_int = 1
 ";


            // dt is assigned before the privilege check, so a -1 return still hands back an empty
            // table.
            dt = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetFeeItemByActiveType");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // The 888 branch binds RegID and then Pstatus, as the string it arrives as,
                // followed by ten hjalriria slots: 2 + 10 = 12. Rows that already carry a
                // dayaccountid_chr are excluded.
                if (ActiveType == 888)
                {
                    strSql += "and a.pstatus_int = ? and a.dayaccountid_chr is null";
                    objHRPSvc.CreateDatabaseParameter(12, out objParam);
                    objParam[0].Value = RegID;
                    objParam[1].Value = Pstatus;
                }
                else if (ActiveType == 999)
                {
                    // The 999 branch ignores Pstatus and keeps pstatus_int 1 or 2. An AreaID of
                    // "00" skips the curareaid_chr filter, and a p_strExecAreaID of "00" likewise
                    // skips the clacarea_chr filter.
                    if (AreaID == "00")
                    {
                        strSql += " and a.pstatus_int in(1,2) and (a.chargeactive_dat between ? and ?)";
                        if (p_strExecAreaID == "00")
                        {
                            objHRPSvc.CreateDatabaseParameter(13, out objParam);
                            objParam[0].Value = RegID;
                            // The window covers whole days, from 00:00:00 on BeginDate to 23:59:59
                            // on EndDate, so equal dates give a one-day window. Convert.ToDateTime
                            // throws on a string it cannot read, and the catch then logs it.
                            objParam[1].Value = Convert.ToDateTime(BeginDate + " 00:00:00");
                            objParam[2].Value = Convert.ToDateTime(EndDate + " 23:59:59");
                        }
                        else
                        {
                            // The executing-area marker comes after the two date markers in the
                            // text, so p_strExecAreaID takes slot 3 here: 4 + 10 = 14.
                            strSql += " and a.clacarea_chr = ? ";
                            objHRPSvc.CreateDatabaseParameter(14, out objParam);
                            objParam[0].Value = RegID;
                            objParam[1].Value = Convert.ToDateTime(BeginDate + " 00:00:00");
                            objParam[2].Value = Convert.ToDateTime(EndDate + " 23:59:59");
                            objParam[3].Value = p_strExecAreaID;
                        }
                    }
                    else
                    {
                        // With a ward given, the curareaid_chr marker comes before the dates.
                        // AreaID therefore takes slot 1 and the dates shift to slots 2 and 3.
                        strSql += " and a.pstatus_int in (1,2) and a.curareaid_chr = ? and (a.chargeactive_dat between ? and ?)";
                        if (p_strExecAreaID == "00")
                        {
                            objHRPSvc.CreateDatabaseParameter(14, out objParam);
                            objParam[0].Value = RegID;
                            objParam[1].Value = AreaID;
                            objParam[2].Value = Convert.ToDateTime(BeginDate + " 00:00:00");
                            objParam[3].Value = Convert.ToDateTime(EndDate + " 23:59:59");
                        }
                        else
                        {
                            // Appended after the ward and date markers, so p_strExecAreaID is the
                            // fifth value, in slot 4.
                            strSql += " and a.clacarea_chr = ? ";
                            objHRPSvc.CreateDatabaseParameter(15, out objParam);
                            objParam[0].Value = RegID;
                            objParam[1].Value = AreaID;
                            objParam[2].Value = Convert.ToDateTime(BeginDate + " 00:00:00");
                            objParam[3].Value = Convert.ToDateTime(EndDate + " 23:59:59");
                            objParam[4].Value = p_strExecAreaID;
                        }
                    }
                }
                else
                {
                    // Any other ActiveType is bound to activatetype_int. A null Pstatus leaves
                    // pstatus_int unfiltered: two values plus ten, 12 slots.
                    if (Pstatus==null)
                    {
                        strSql += "and a.activatetype_int = ?";
                        objHRPSvc.CreateDatabaseParameter(12, out objParam);
                        objParam[0].Value = RegID;
                        objParam[1].Value = ActiveType;                      
                    }
                    else
                    {
                        // Pstatus must parse as an integer here. int.Parse throws on anything
                        // else, and the catch logs it. The parsed value is bound with DbType
                        // Int16.
                        strSql += "and a.activatetype_int = ? and a.pstatus_int = ? ";
                        objHRPSvc.CreateDatabaseParameter(13, out objParam);
                        objParam[0].Value = RegID;
                        objParam[1].Value = ActiveType;
                        objParam[2].Value = int.Parse(Pstatus);
                        objParam[2].DbType = DbType.Int16;
                    }
                }
                // Tables joined with (+) also carry (+) on their hjalriria filter, so the filter
                // limits the join instead of removing charges that lack such a row. The
                // inner-joined tables are filtered plainly.
                strSql += @" and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? 
 and d.hjalririaid_chr(+)=? and e.hjalririaid_chr(+)=? and f.hjalririaid_chr(+)=? 
 and g.hjalririaid_chr=? and h.hjalririaid_chr(+)=? 
 and i.hjalririaid_chr(+)=? and emp.hjalririaid_chr=?";
                // The ten hjalriria markers appended above are always the last ten in the text, so
                // the last ten slots take the hjalriria ID. Each branch must size the array as its
                // own filter markers plus ten. For example, 999 with both a ward and an executing
                // area binds RegID, AreaID, two dates and the area: 5 + 10 = 15.
                for (int k = objParam.Length - 10; k < objParam.Length; k++)
                {
                    objParam[k].Value = p_strHjalririaID;
                }
                // dt is the table the service fills for this query, and its result code becomes
                // the method's return value.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, objParam);
                objHRPSvc.Dispose();
            }
            catch (System.Exception objEx)
            {
                // A failure here, including a date or Pstatus that does not parse, is logged.
                // lngRes is then returned as it stood, which is the privilege-check value if the
                // query never ran.
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取补录的费用（主要是婴儿就诊之前产生的费用，补录）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegID"></param>
        /// <param name="p_dtbReulst"></param>
        /// <param name="p_strHjalririaID">医院代码</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetFeeItemOfSupplement(IPrincipal p_objPrincipal, string p_strRegID, out DataTable p_dtbReulst, string p_strHjalririaID)
        {
            // In this query, f is t_opr_bih_orderdic rather than the order table, and no
            // partid_vchr or recno columns are drawn. r links through f.orderdicid_chr and must
            // also match the charge item on itemid_chr. The markers that follow the registration
            // are eleven, one per table from a to r.
            long lngRes = 0;
            // Reads only charges with status_int 1 and activatetype_int 2. The first marker in the
            // text is the registration, followed by twelve hjalriria markers (a through emp, then
            // r). executetype_int is selected as an empty string, and usescope_int comes from r.
            string strSql = @"select a.pchargeid_chr,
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
                                   a.totaldiffcostmoney_dec,
                                   d.deptname_vchr as execarea,
                                   e.itemcode_vchr,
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
                                   e.itemopcode_chr,
                                   e.itempycode_chr,
                                   0 as chargetotalsum,
                                   '' as executetype_int,
                                   g.typename_vchr,
                                   g.sortcode_int,
                                   h.deptname_vchr as createarea,
                                   i.typename_vchr as ybname,
                                   emp.lastname_vchr as creatorname,
                                   r.usescope_int
                              from t_opr_bih_patientcharge   a,
                                   t_opr_bih_register        b,
                                   t_aid_inschargeitem       c,
                                   t_bse_deptdesc            d,
                                   t_bse_chargeitem          e,
                                   t_opr_bih_orderdic        f,
                                   t_bse_chargeitemextype    g,
                                   t_bse_deptdesc            h,
                                   t_aid_zalranextype        i,
                                   t_bse_employee            emp,
                                   t_aid_bih_orderdic_charge r
                             where a.registerid_chr = b.registerid_chr
                               and a.chargeitemid_chr = c.itemid_chr
                               and b.paytypeid_chr = c.copayid_chr
                               and a.clacarea_chr = d.deptid_chr(+)
                               and a.chargeitemid_chr = e.itemid_chr(+)
                               and a.orderid_chr = f.orderid_chr(+)
                               and a.createarea_chr = h.deptid_chr(+)
                               and a.invcateid_chr = g.typeid_chr
                               and e.inpinsurancetype_vchr = i.typeid_chr(+)
                               and f.orderdicid_chr = r.orderdicid_chr(+)
                               and a.chargeitemid_chr = r.itemid_chr
                               and a.creator_chr = emp.empid_chr
                               and a.status_int = 1
                               and a.activatetype_int = 2
                               and a.registerid_chr = ?
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr(+)=? and e.hjalririaid_chr(+)=? and f.hjalririaid_chr(+)=? and g.hjalririaid_chr=?
 and h.hjalririaid_chr(+)=? and i.hjalririaid_chr(+)=? and emp.hjalririaid_chr=? and r.hjalririaid_chr(+)=? ";

            // The out table is set empty before the privilege check, so a -1 return still yields a
            // table.
            p_dtbReulst = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetFeeItemOfSupplement");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // Slot 0 takes the registration and the rest take the hjalriria ID, in the order
                // the markers appear.
                objHRPSvc.CreateDatabaseParameter(12, out objParam);
                // Twelve slots: the registration, then eleven hjalriria values for a, b, c, d, e,
                // f, g, h, i, emp and r, in the order they appear in the text.
                objParam[0].Value = p_strRegID;
                objParam[1].Value = p_strHjalririaID;
                objParam[2].Value = p_strHjalririaID;
                objParam[3].Value = p_strHjalririaID;
                objParam[4].Value = p_strHjalririaID;
                objParam[5].Value = p_strHjalririaID;
                objParam[6].Value = p_strHjalririaID;
                objParam[7].Value = p_strHjalririaID;
                objParam[8].Value = p_strHjalririaID;
                objParam[9].Value = p_strHjalririaID;
                objParam[10].Value = p_strHjalririaID;
                objParam[11].Value = p_strHjalririaID;
                // The query fills this intermediate table. The table handed back is built from it
                // by SelectDistinct below.
                DataTable dtbMidResult = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbMidResult, objParam);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                clsDataSetHelper objDBSetHepler = new clsDataSetHelper();  
                // aryColumns names every column of the select list by its output name, in select
                // order, ending with usescope_int. Keep this list in step with the select list
                // whenever a column is added or renamed.
                string[] aryColumns = new string[] { "pchargeid_chr", "patientid_chr", "registerid_chr", "active_dat", 
                    "orderid_chr", "orderexectype_int", "orderexecid_chr", "clacarea_chr", "createarea_chr", "calccateid_chr",
                    "invcateid_chr", "chargeitemid_chr", "chargeitemname_chr", "unit_vchr", "unitprice_dec", "amount_dec", 
                    "discount_dec", "ismepay_int", "des_vchr", "createtype_int", "creator_chr", "create_dat", "operator_chr", 
                    "modify_dat", "deactivator_chr", "deactivate_dat", "status_int", "pstatus_int", "chearaccount_dat", 
                    "dayaccountid_chr", "paymoneyid_chr", "activator_chr", "activatetype_int", "isrich_int", "isconfirmrefundment",
                    "refundmentchecker", "refundmentdate", "bmstatus_int", "curareaid_chr", "curbedid_chr", "doctorid_chr", 
                    "doctor_vchr", "doctorgroupid_chr", "needconfirm_int", "confirmerid_chr", "confirmer_vchr", "confirm_dat",
                    "chargeactive_dat", "insuracedesc_vchr", "spec_vchr", "totalmoney_dec", "acctmoney_dec", "patientnurse_int", 
                    "newdiscount_dec", "attachorderid_vchr", "attachorderbasenum_dec", "putmedicineflag_int", "chargedoctorid_chr",
                    "chargedoctor_vchr", "chargedoctorgroupid_chr", "pchargeidorg_chr", "discountflag", "totaldiffcostmoney_dec",
                    "execarea", "itemcode_vchr", "itemspec_vchr", "ybcode", "precent_dec", "totalmony", "itemopcode_chr", 
                    "itempycode_chr", "chargetotalsum", "executetype_int", "typename_vchr", "sortcode_int", "createarea", 
                    "ybname", "creatorname","usescope_int"};
                // The returned table, named dtbReulst, is built from dtbMidResult over these
                // columns with an empty third argument. If this step throws, the catch logs it and
                // p_dtbReulst stays the empty table assigned earlier.
                p_dtbReulst = objDBSetHepler.SelectDistinct("dtbReulst", dtbMidResult, "", aryColumns);
            }
            catch (System.Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// Adds an optional creation-date window: when both BeginDate and EndDate are given,
        /// create_dat must fall within those whole days. The output adds returnmedbillno2 and
        /// itemname_vchr. It has no totaldiffcostmoney_dec, sort code, insurance type or creator
        /// columns, and it does not join the employee table.
        /// </summary>
        [AutoComplete]
        public long m_lngGetFeeItemByNotAcceptRefundMed(IPrincipal p_objPrincipal, string RegID, string BeginDate, string EndDate, out DataTable dt, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Reads charges with pstatus_int 0 and status_int 0 or 1 that carry a
            // pchargeidorg_chr, so only rows linked to an original charge. chargeactive_dat falls
            // back to create_dat when it is null. Hjalriria markers follow the registration in the
            // order a, b, c, d, e, f, h, g.
            string strSql = @"select  a.pchargeid_chr, a.patientid_chr, a.registerid_chr, a.active_dat,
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
                                   a.confirmerid_chr, a.confirmer_vchr, a.confirm_dat, nvl(a.chargeactive_dat,a.create_dat) as chargeactive_dat,
                                   a.insuracedesc_vchr, a.spec_vchr, a.totalmoney_dec, a.acctmoney_dec,
                                   a.patientnurse_int, a.newdiscount_dec, a.attachorderid_vchr,
                                   a.attachorderbasenum_dec, a.putmedicineflag_int, a.chargedoctorid_chr,
                                   a.chargedoctor_vchr, a.chargedoctorgroupid_chr, a.pchargeidorg_chr,a.returnmedbillno2,
                                   a.discountflag, d.deptname_vchr as execarea, e.itemcode_vchr,
                                   e.itemspec_vchr, e.insuranceid_chr as ybcode,e.itemname_vchr,
                                   (case
                                       when a.discountflag = 1
                                          then a.newdiscount_dec
                                       when a.pstatus_int = 2
                                          then a.discount_dec
                                       else c.precent_dec
                                    end
                                   ) as precent_dec,
                                   (a.amount_dec * a.unitprice_dec) as totalmony, f.partid_vchr,
                                   f.recipeno2_int as recno, e.itemopcode_chr, e.itempycode_chr,
                                   f.executetype_int, 0 as chargetotalsum, g.typename_vchr,
                                   h.deptname_vchr as createarea
                              from t_opr_bih_patientcharge a,
                                   t_opr_bih_register b,
                                   t_aid_inschargeitem c,
                                   t_bse_deptdesc d,
                                   t_bse_chargeitem e,
                                   t_opr_bih_order f,
                                   t_bse_chargeitemextype g,
                                   t_bse_deptdesc h
                             where a.registerid_chr = ?
                               and a.registerid_chr = b.registerid_chr
                               and a.chargeitemid_chr = c.itemid_chr
                               and b.paytypeid_chr = c.copayid_chr
                               and a.clacarea_chr = d.deptid_chr(+)
                               and a.chargeitemid_chr = e.itemid_chr(+)
                               and a.orderid_chr = f.orderid_chr(+)
                               and a.createarea_chr = h.deptid_chr(+)
                               and a.invcateid_chr = g.typeid_chr
                               and a.status_int in (0,1)
                               and a.pstatus_int = 0
                               and a.pchargeidorg_chr is not null 
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr(+)=? and e.hjalririaid_chr(+)=? and f.hjalririaid_chr(+)=?
 and h.hjalririaid_chr(+)=? and g.hjalririaid_chr=?";

            // dt is set empty before the privilege check, as in the other methods.
            dt = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetFeeItemByNotAcceptRefundMed");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // If either date is null or empty, no date filter is added: nine slots, the
                // registration followed by eight hjalriria IDs.
                if (string.IsNullOrEmpty(BeginDate) || string.IsNullOrEmpty(EndDate))
                {
                    // Nine slots: the registration followed by eight hjalriria values matching the
                    // a, b, c, d, e, f, h, g marker order.
                    objHRPSvc.CreateDatabaseParameter(9, out objParam);
                    objParam[0].Value = RegID;
                    objParam[1].Value = p_strHjalririaID;
                    objParam[2].Value = p_strHjalririaID;
                    objParam[3].Value = p_strHjalririaID;
                    objParam[4].Value = p_strHjalririaID;
                    objParam[5].Value = p_strHjalririaID;
                    objParam[6].Value = p_strHjalririaID;
                    objParam[7].Value = p_strHjalririaID;
                    objParam[8].Value = p_strHjalririaID;
                }
                else
                {
                    // The two date markers are appended after the eight hjalriria markers, so they
                    // take the last slots, 9 and 10. Slots 1 to 8 still take the hjalriria ID: 1 +
                    // 8 + 2 = 11.
                    strSql += " and (a.create_dat between ? and ?)";
                    objHRPSvc.CreateDatabaseParameter(11, out objParam);
                    objParam[0].Value = RegID;
                    // DateTime.Parse throws on a string it cannot read. The catch then logs it,
                    // and the method returns the privilege-check value. Both bounds are typed as
                    // DbType.DateTime.
                    objParam[9].Value = DateTime.Parse(BeginDate + " 00:00:00");
                    objParam[10].Value = DateTime.Parse(EndDate + " 23:59:59");
                    objParam[9].DbType = DbType.DateTime;
                    objParam[10].DbType = DbType.DateTime;
                    objParam[3].Value = p_strHjalririaID;
                    objParam[4].Value = p_strHjalririaID;
                    objParam[5].Value = p_strHjalririaID;
                    objParam[6].Value = p_strHjalririaID;
                    objParam[7].Value = p_strHjalririaID;
                    objParam[8].Value = p_strHjalririaID;
                    // Slots 1 and 2 are filled last, but by the time the query runs each of slots
                    // 1 to 8 holds the hjalriria ID.
                    objParam[1].Value = p_strHjalririaID;
                    objParam[2].Value = p_strHjalririaID;
                }                
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, objParam);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (System.Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            return lngRes;
        }
        /// <summary>
        /// Returns charges whose orderid_chr equals ID, limited to status_int 1 and
        /// activatetype_int 5. The query reads t_opr_bih_patientcharge alone with no joins, so it
        /// returns no department names, item codes, discount columns or computed totals.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientChargeByID(IPrincipal p_objPrincipal, string ID, out DataTable dt, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = @"select a.pchargeid_chr, a.patientid_chr, a.registerid_chr, a.active_dat,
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
                                   a.chargedoctor_vchr, a.pchargeidorg_chr
                              from t_opr_bih_patientcharge a
                             where a.status_int = 1 
                               and a.activatetype_int = 5 
                               and a.orderid_chr = ? and a.hjalririaid_chr=? ";

            // dt is set empty before the privilege check, so a -1 return still gives the caller a
            // table.
            dt = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetPatientChargeByID");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // Two positional values: the order ID, then the hjalriria ID.
                objHRPSvc.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = ID;
                objParam[1].Value = p_strHjalririaID;
                // The result code of this single query is what the method returns, unless an
                // exception is caught and logged first.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, objParam);
                objHRPSvc.Dispose();
            }
            catch (System.Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            return lngRes;
        }

    }
}
