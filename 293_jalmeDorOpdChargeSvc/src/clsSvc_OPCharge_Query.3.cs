#region   --类描述--------

/*
 * 门诊收费管理的查询操作类
 */

#endregion

#region --命名空间引用--

using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.EnterpriseServices;
using System.Text;
using System.Collections.Generic;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;

#endregion

namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>
    /// 实现门诊收费管理的查询操作类
    /// </summary>
    public partial class clsSvc_OPCharge_Query : clsMiddleTierBase
    {
        #region --退药操作--
        /// <summary>
        /// 退药处理
        /// </summary>
        [AutoComplete]
        public long m_lngGetReturnInfoByInvoNo(string p_strHjalririaId, string InvoNo,
            out clsInvoice_VO objInvoice_VO, out DataTable dtMain, out DataTable dtMedDet,
            out DataTable dtOrder, out DataTable dtPayment)
        {
            // lngRes carries the result code of whichever query ran last, since each call below
            // overwrites it. If the main query fails or finds no row, the method returns that
            // query's code. Otherwise it returns the payment query's code, whatever the three
            // queries in between reported.
            long lngRes = 0;
            string strSQL = "";
            // All five outputs are created before the try. The caller therefore always receives a
            // non-null invoice object and four non-null tables, even when the receipt is unknown
            // or a query throws. Tables that were never reached stay empty.
            objInvoice_VO = new clsInvoice_VO();
            dtMain = new DataTable();
            dtMedDet = new DataTable();
            dtOrder = new DataTable();
            dtPayment = new DataTable();
            // One service object serves all five queries in turn. It is disposed only once, in the
            // finally block.
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                //查询主单据信息
                IDataParameter[] objParams = null;
                // The query walks from the receipt number on the recipe-invoice table c, through
                // the charge-to-invoice link b, to the charge a. It then adds the patient d, the
                // patient card e and the pay type f. Only charges with status 1 and cards with
                // status 1 or 3 qualify. Doctor and department are outer joins with the hjalriria
                // test inside ON, so a charge with no matching doctor or department still returns,
                // with those columns null. A patient with two qualifying cards yields two rows,
                // because distinct only removes rows that are identical in every column.
                strSQL = @"select distinct a.chargeno_chr,
                                        a.totalsum_mny,
                                        a.sbsum_mny,
                                        a.operdate_dat,
                                        a.type_int,
                                        a.operemp_chr,
                                        a.recflag_int,
                                        a.patientid_chr,
                                        a.paytypeid_chr,
                                        a.flag_int,
                                        d.lastname_vchr,
                                        d.birth_dat,
                                        d.sex_chr,
                                        d.govcard_chr,
                                        d.idcard_chr,
                                        e.patientcardid_chr,
                                        f.paytypename_vchr,
                                        c.split_int,
                                        c.medsendwininfo_vchr,
                                        g.empno_chr           as doctorno,
                                        g.lastname_vchr       as doctorname,
                                        h.code_vchr           as deptno,
                                        h.deptname_vchr       as deptname,
                                        c.outpatrecipeid_chr
                          from t_opr_charge a
                          left join t_bse_employee g
                            on a.doctorid_chr = g.empid_chr
                           and g.hjalririaid_chr = ?
                          left join t_bse_deptdesc h
                            on a.deptid_chr = h.deptid_chr
                           and h.hjalririaid_chr = ?, t_opr_chargedefinv b,
                         t_opr_outpatientrecipeinv c, t_bse_patient d, t_bse_patientcard e,
                         t_bse_patientpaytype f
                         where a.chargeno_chr = b.chargeno_chr
                           and b.invoiceno_vchr = c.invoiceno_vchr
                           and a.patientid_chr = d.patientid_chr
                           and d.patientid_chr = e.patientid_chr
                           and a.paytypeid_chr = f.paytypeid_chr
                           and a.status_int = 1
                           and (e.status_int = 1 or e.status_int = 3)
                           and c.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?
                           and d.hjalririaid_chr = ?
                           and e.hjalririaid_chr = ?
                           and f.hjalririaid_chr = ?
                           and a.hjalririaid_chr = ?
                           and c.invoiceno_vchr = ?";
                // Placeholders bind by position. The first two are the hjalriria filters inside the
                // LEFT JOINs, the next six are the WHERE hjalriria filters, and the receipt number
                // is last. Changing the order of '?' in the SQL means changing this order too.
                objHRPSvc.CreateDatabaseParameter(9, ref objParams);
                objParams[0].Value = p_strHjalririaId;
                objParams[1].Value = p_strHjalririaId;
                objParams[2].Value = p_strHjalririaId;
                objParams[3].Value = p_strHjalririaId;
                objParams[4].Value = p_strHjalririaId;
                objParams[5].Value = p_strHjalririaId;
                objParams[6].Value = p_strHjalririaId;
                objParams[7].Value = p_strHjalririaId;
                objParams[8].Value = InvoNo;

                // The main rows go to dtMain for the caller. The same table also supplies the
                // charge number that every later query in this method depends on.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtMain, objParams);

                // All four follow-up queries sit inside this test. When the receipt matches
                // nothing, dtMedDet, dtOrder and dtPayment stay empty, and objInvoice_VO keeps its
                // default values.
                if (lngRes > 0 && dtMain.Rows.Count > 0)
                {
                    // Only row 0 is read. If the receipt links to several charges, the detail,
                    // order and payment queries cover just this first charge number. The main
                    // query has no ORDER BY, so the database decides which row comes first.
                    string p_strChargeId = dtMain.Rows[0]["chargeno_chr"].ToString();

                    //查询明细信息
                    strSQL = @"select b.outpatrecipeid_chr,
                                   r.itemid_chr,
                                   r.itemname_vchr,
                                   d.itemcode_vchr,
                                   d.itemspec_vchr,
                                   c.unitid_chr,
                                   r.price_dec,
                                   r.orgamout_dec,
                                   r.retamout_dec,
                                   1 as medflag,
                                   c.discount_dec,
                                   c.recipetype_int,
                                   c.execdeptid_chr,
                                   c.billrowno_int, 
                                   c.unittype_int,
                                   c.unitscale_dec,
                                   c.ispatientmed_int,
                                   d.itemopcalctype_chr,
                                   d.itemopinvtype_chr,
                                   t.typename_vchr as invname
                              from t_opr_charge a,
                                   t_opr_reciperelation b,
                                   t_opr_oprecipeitemde c,
                                   t_bse_chargeitem d,
                                   (select distinct t1.outpatrecipeid_chr,
                                           t2.itemid_chr,
                                           t2.itemname_vchr,
                                           t2.price_dec,
                                           t2.billrowno_int,
                                           t2.orgamout_dec,
                                           t2.retamout_dec
                                      from t_opr_returnmed t1, t_opr_returnmed_entry t2
                                     where t1.outpatrecipeid_chr = t2.outpatrecipeid_chr
                                       and t1.status_int = 1
                                       and t1.hjalririaid_chr = ?
                                       and t2.hjalririaid_chr = ?) r,
                                   (select typeid_chr, typename_vchr
                                      from t_bse_chargeitemextype
                                     where flag_int = 2
                                     and HJALRIRIAID_CHR = ?) t
                             where d.deleted_int=0 and  a.chargeno_chr = b.chargeno_chr
                               and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                               and b.outpatrecipeid_chr = r.outpatrecipeid_chr
                               and c.billrowno_int = r.billrowno_int
                               and (c.recipetype_int = '0001' or c.recipetype_int = '0002' or
                                   c.recipetype_int = '0006'    or c.recipetype_int = '0007' or c.recipetype_int = '0008' )
                               and r.itemid_chr = c.itemid_chr
                               and r.itemid_chr = d.itemid_chr
                               and d.itemopinvtype_chr = t.typeid_chr
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and d.hjalririaid_chr = ?
                               and a.chargeno_chr = ?
                            union all
                            select b.outpatrecipeid_chr,
                                   c.itemid_chr,
                                   d.itemname_vchr,
                                   d.itemcode_vchr,
                                   d.itemspec_vchr,
                                   c.unitid_chr,
                                   c.price_mny as price_dec,
                                   c.qty_dec as orgamout_dec,
                                   r.retamout_dec,
                                   r.medflag as medflag,
                                   c.discount_dec,
                                   c.recipetype_int,
                                   c.execdeptid_chr,
                                   c.billrowno_int, 
                                   c.unittype_int,
                                   c.unitscale_dec,
                                   c.ispatientmed_int,
                                   d.itemopcalctype_chr,
                                   d.itemopinvtype_chr,
                                   t.typename_vchr as invname
                              from t_opr_charge a,
                                   t_opr_reciperelation b,
                                   t_opr_oprecipeitemde c,
                                   t_bse_chargeitem d,
                                   (select t.outpatrecipeid_chr, t.itemid_chr, t.retamout_dec,
                                           decode(t4.outpatrecipeid_chr,null,0,1) medflag from 
                                    (select distinct t1.refund_recipeid_vchr outpatrecipeid_chr,
                                           t2.refund_itemid_vchr itemid_chr,
                                           t2.Refund_item_count_num retamout_dec,
                                           0
                                      from t_opr_refundrequest t1, t_opr_refundrequestdetail t2
                                     where t1.refundlid_vchr = t2.refundlid_vchr
                                       and t1.status_int = 0
                                       and t1.hjalririaid_chr = ?
                                       and t2.hjalririaid_chr = ?) t,t_opr_returnmed_entry t4
                                       where t.outpatrecipeid_chr = t4.outpatrecipeid_chr(+)
                                       and t.itemid_chr = t4.itemid_chr(+)) r,
                                   (select typeid_chr, typename_vchr
                                      from t_bse_chargeitemextype
                                     where flag_int = 2
                                     and HJALRIRIAID_CHR = ?) t
                             where  d.deleted_int=0 and a.chargeno_chr = b.chargeno_chr
                               and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                               and c.itemid_chr = d.itemid_chr
                               and d.itemopinvtype_chr = t.typeid_chr 
                               and r.itemid_chr = c.itemid_chr
                               and r.itemid_chr = d.itemid_chr
                               and b.outpatrecipeid_chr = r.outpatrecipeid_chr
                               and (c.recipetype_int = '0001' or c.recipetype_int = '0002' or c.recipetype_int = '0006'   or c.recipetype_int = '0007' or c.recipetype_int = '0008') 
                               and a.chargeno_chr = ?
                               and not exists (select 1
                                      from t_opr_returnmed_entry r
                                     where b.outpatrecipeid_chr = r.outpatrecipeid_chr
                                       and c.itemid_chr = r.itemid_chr
                                       and c.billrowno_int = r.billrowno_int
                                       and r.hjalririaid_chr = ?)
                                       and a.hjalririaid_chr = ?
                                       and b.hjalririaid_chr = ?
                                       and c.hjalririaid_chr = ?
                                       and d.hjalririaid_chr = ?";
                    // Seventeen positional values. Indexes 0-6 and 8-10 are hjalriria filters of
                    // the two union branches, 7 and 11 are the charge number, and 12-16 are the
                    // NOT EXISTS and table filters of the second branch. The first branch returns
                    // lines already recorded in return-med entries with status 1, with medflag
                    // fixed at 1. The second returns lines with a pending refund request (status
                    // 0) and no return-med entry on the same recipe, item and bill row. There
                    // medflag is 1 only if an entry exists for the same recipe and item on another
                    // row. Only recipe types 0001, 0002, 0006, 0007 and 0008 are included.
                    objHRPSvc.CreateDatabaseParameter(17, ref objParams);
                    // The values must follow the order in which the '?' marks appear in the union
                    // text. The refund-request subquery of the second branch comes before that
                    // branch's charge-number test, which is why index 11 sits between hjalriria
                    // values.
                    objParams[0].Value = p_strHjalririaId;
                    objParams[1].Value = p_strHjalririaId;
                    objParams[2].Value = p_strHjalririaId;
                    objParams[3].Value = p_strHjalririaId;
                    objParams[4].Value = p_strHjalririaId;
                    objParams[5].Value = p_strHjalririaId;
                    objParams[6].Value = p_strHjalririaId;
                    objParams[7].Value = p_strChargeId;
                    objParams[8].Value = p_strHjalririaId;
                    objParams[9].Value = p_strHjalririaId;
                    objParams[10].Value = p_strHjalririaId;
                    objParams[11].Value = p_strChargeId;
                    objParams[12].Value = p_strHjalririaId;
                    objParams[13].Value = p_strHjalririaId;
                    objParams[14].Value = p_strHjalririaId;
                    objParams[15].Value = p_strHjalririaId;
                    objParams[16].Value = p_strHjalririaId;

                    // dtMedDet receives one row per medicine line from either branch. orgamout_dec
                    // holds the original quantity and retamout_dec the returned or requested
                    // quantity. In the first branch the price and quantity come from the return
                    // entry; in the second they come from the recipe line itself. The result code
                    // is not checked before the order query runs.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtMedDet, objParams);
                    //项目明细
                    strSQL = @"select a.orderid_int,
                                   a.outpatrecipeid_chr,
                                   a.tableindex_int,
                                   t1.chargeno_chr,
                                   a.orderque_int,
                                   a.orderdicid_chr,
                                   a.orderdicname_vchr,
                                   a.spec_vchr,
                                   a.qty_dec,
                                   a.attachid_vchr,
                                   a.sampleid_vchr,
                                   a.checkpartid_vchr,
                                   a.pricemny_dec,
                                   a.totalmny_dec,
                                   a.attachorderid_vchr,
                                   a.attachorderbasenum_dec,
                                   b.status_int,
                                   d.sample_type_desc_vchr,
                                   f.partname,
                                   b.usercode_chr,
                                   b.engname_vchr,
                                   a.usageid_chr,
                                   a.quickflag_int,
                                   b.lisapplyunitid_chr,
                                   b.applytypeid_chr,
                                   a.sbbasemny_dec,
                                   a.execdeptid_chr,
                                   a.billrowno_int,
                                   a.execdeptname_vchr,
                                   a.billrowno_int          as sortno,
                                   b.opexecdept_chr         as opexecdeptid,
                                   dept.deptname_vchr       as opexecdeptname,
                                   a.billrowno_int,
                                   r.retamout_dec
                              from t_opr_outpatient_orderdic a
                              left join t_aid_lis_sampletype d
                                on a.sampleid_vchr = d.sample_type_id_chr
                               and d.hjalririaid_chr = ?
                              left join ar_apply_partlist f
                                on a.checkpartid_vchr = f.partid
                               and f.hjalririaid_chr = ?, t_bse_bih_orderdic b
                              left join t_bse_deptdesc dept
                                on b.opexecdept_chr = dept.deptid_chr
                               and dept.hjalririaid_chr = ?, t_opr_charge t1,
                             t_opr_reciperelation t2,
                                   (select distinct t1.refund_recipeid_vchr outpatrecipeid_chr,
                                           t2.refund_itemid_vchr itemid_chr,
                                           t2.Refund_item_count_num retamout_dec,
                                           0
                                      from t_opr_refundrequest t1, t_opr_refundrequestdetail t2
                                     where t1.refundlid_vchr = t2.refundlid_vchr
                                       and t1.status_int = 0
                                       and t1.hjalririaid_chr = ?
                                       and t2.hjalririaid_chr = ?) r
                             where a.orderdicid_chr = b.orderdicid_chr
                               and t1.chargeno_chr = t2.chargeno_chr
                               and t2.outpatrecipeid_chr = a.outpatrecipeid_chr
                               and t2.outpatrecipeid_chr = r.outpatrecipeid_chr
                               and a.orderdicid_chr = r.itemid_chr
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and t1.hjalririaid_chr = ?
                               and t2.hjalririaid_chr = ?
                               and t1.chargeno_chr = ?
                             order by sortno";
                    // Ten positional values. Indexes 0-2 are the LEFT JOIN hjalriria filters
                    // (sample type, check part, execute dept), 3-4 the refund request subquery,
                    // 5-8 the table filters, and 9 the charge number. Only orders whose dictionary
                    // id has a pending refund request (status 0) on the same recipe are returned.
                    // retamout_dec is the requested refund count, and rows are sorted by bill row
                    // number.
                    objHRPSvc.CreateDatabaseParameter(10, ref objParams);
                    // Three of the ten values fill the hjalriria tests inside the outer joins.
                    // Putting the hospital test in WHERE instead of ON would drop orders with no
                    // sample type, check part or execute department.
                    objParams[0].Value = p_strHjalririaId;
                    objParams[1].Value = p_strHjalririaId;
                    objParams[2].Value = p_strHjalririaId;
                    objParams[3].Value = p_strHjalririaId;
                    objParams[4].Value = p_strHjalririaId;
                    objParams[5].Value = p_strHjalririaId;
                    objParams[6].Value = p_strHjalririaId;
                    objParams[7].Value = p_strHjalririaId;
                    objParams[8].Value = p_strHjalririaId;
                    objParams[9].Value = p_strChargeId;

                    // dtOrder holds the non-medicine orders of this charge that have a pending
                    // refund request. Its result code is overwritten by the next query and does
                    // not stop it.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtOrder, objParams);

                    //根据需退的单据信息获取当前发票信息
                    strSQL = @"select invoiceno_vchr,
                                   outpatrecipeid_chr,
                                   invdate_dat,
                                   acctsum_mny,
                                   sbsum_mny,
                                   opremp_chr,
                                   recordemp_chr,
                                   recorddate_dat,
                                   status_int,
                                   seqid_chr,
                                   balanceemp_chr,
                                   balance_dat,
                                   balanceflag_int,
                                   totalsum_mny,
                                   paytype_int,
                                   patientid_chr,
                                   patientname_chr,
                                   deptid_chr,
                                   deptname_chr,
                                   doctorid_chr,
                                   doctorname_chr,
                                   confirmemp_chr,
                                   paytypeid_chr,
                                   internalflag_int,
                                   baseseqid_chr,
                                   groupid_chr,
                                   confirmdeptid_chr,
                                   split_int,
                                   regno_chr,
                                   medsendwininfo_vchr
                              from t_opr_outpatientrecipeinv
                             where hjalririaid_chr = ? 
                               and invoiceno_vchr = ?";
                    // This query filters by the receipt number again, not by the charge number. It
                    // reads the receipt's own recipe-invoice rows, and only two values are needed:
                    // hjalriria first, then the receipt.
                    objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                    objParams[0].Value = p_strHjalririaId;
                    objParams[1].Value = InvoNo;
                    // The invoice rows go into a local table and are not returned. The caller only
                    // sees the fields copied into objInvoice_VO below.
                    DataTable dt = new DataTable();
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dt, objParams);
                    // Only row 0 is copied when the receipt has several recipe rows. With no rows,
                    // objInvoice_VO keeps its default values and the payment query still runs.
                    if (dt.Rows.Count > 0)
                    {
                        // If paytype_int is empty in the database, DBNull.ToString() gives an
                        // empty string and int.Parse throws FormatException. The catch block logs
                        // it, the payment query is skipped, and dtPayment stays empty.
                        objInvoice_VO.m_intPAYTYPE_INT = int.Parse(dt.Rows[0]["paytype_int"].ToString());
                        // The string fields use ToString(), so a null column becomes an empty
                        // string rather than an exception.
                        objInvoice_VO.m_strPATIENTID_CHR = dt.Rows[0]["patientid_chr"].ToString();
                        objInvoice_VO.m_strPATIENTNAME_CHR = dt.Rows[0]["patientname_chr"].ToString();
                        objInvoice_VO.m_strDEPTID_CHR = dt.Rows[0]["deptid_chr"].ToString();
                        objInvoice_VO.m_strDEPTNAME_CHR = dt.Rows[0]["deptname_chr"].ToString();
                        objInvoice_VO.m_strDOCTORID_CHR = dt.Rows[0]["doctorid_chr"].ToString();
                        objInvoice_VO.m_strDOCTORNAME_CHR = dt.Rows[0]["doctorname_chr"].ToString();
                        objInvoice_VO.m_strCONFIRMEMP_CHR = dt.Rows[0]["confirmemp_chr"].ToString();
                        objInvoice_VO.m_strCONFIRMDEPT_CHR = dt.Rows[0]["confirmdeptid_chr"].ToString();
                        // Amounts, dates, sequence ids and the other selected columns are not
                        // copied. Any objInvoice_VO fields beyond the ten set here keep their
                        // defaults.
                        objInvoice_VO.m_strPAYTYPEID_CHR = dt.Rows[0]["paytypeid_chr"].ToString();
                    }

                    //查询缴费信息
                    strSQL = @"select t.chargeno_vchr,
                                   t.paytype_int,
                                   t.paycardtype_int,
                                   t.paycardno_vchr,
                                   t.paysum_mny,
                                   t.refusum_mny
                              from t_opr_payment t
                             where t.chargeno_vchr = ?
                               and t.hjalririaid_chr = ?
                             order by t.paytype_int";
                    // The value order here is charge number then hjalriria, which is the reverse of
                    // most queries in this class.
                    objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                    objParams[0].Value = p_strChargeId;
                    objParams[1].Value = p_strHjalririaId;
                    // dtPayment lists one row per payment record of the charge, with the paid and
                    // refunded amounts, sorted by pay type code. This call's code becomes the
                    // method's return value.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtPayment, objParams);
                }
            }
            catch (Exception objEx)
            {
                // Any exception from any query, or from the parsing above, is logged and
                // swallowed. The method then returns the code of the last query that completed, so
                // a positive return does not prove that every output was filled.
                clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(objEx);
            }
            finally
            {
                // Disposal runs on success and after a logged exception alike. The variable is
                // cleared so the object is not used after disposal.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            // A value of 0 or less means the main lookup failed or found nothing. A positive value
            // only reflects the last query that ran.
            return lngRes;
        }

        /// <summary>
        /// 取药品配药单状态
        /// </summary>
        /// <param name="p_strInvoNo">收据号</param>
        ///<param name="p_strHjalririaID">医院id</param>
        /// <param name="p_strStatus">药品配药单状态值：2－已汇总配药；3－已配药</param>
        /// <returns>返回影响行数</returns>
        [AutoComplete]
        public long m_lngGetRecipeSendStatus(string p_strInvoNo, string p_strHjalririaID, ref string p_strStatus)
        {
            // lngRes keeps the query's result code, which the caller gets back unchanged.
            long lngRes = 0;
            // The join goes from the recipe relation (matched by seqid) to the receipt's recipes,
            // then to the dispense-send entries for those recipes, and on to their send headers.
            // It returns each header's pstatus_int.
            string strSQL = @"select d.pstatus_int
                              from t_opr_reciperelation      a,
                                   t_opr_outpatientrecipeinv b,
                                   t_opr_recipesendentry     c,
                                   t_opr_recipesend          d
                             where a.seqid = b.outpatrecipeid_chr
                               and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                               and c.sid_int = d.sid_int
                               and b.invoiceno_vchr = ?
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and d.hjalririaid_chr = ?";

            // The status is reset before the query. A receipt with no send record, or a failed
            // query, leaves it empty rather than keeping the caller's old value.
            p_strStatus = string.Empty;
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                // The table is local, and only one value from it leaves the method.
                DataTable dtTemp = new DataTable();
                IDataParameter[] objParams = null;
                // The receipt number binds first and the four hjalriria filters follow, in the
                // order of the '?' in the SQL.
                objHRPSvc.CreateDatabaseParameter(5, ref objParams);
                objParams[0].Value = p_strInvoNo;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;

                // All five values are strings. The receipt number binds first because its '?'
                // comes first in the WHERE clause.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtTemp, objParams);
                // Both the result code and the row count are checked, so a failed call or an empty
                // result leaves the status empty.
                if (lngRes > 0 && dtTemp.Rows.Count > 0)
                {
                    // Only the first row's status is returned. When a receipt's recipes belong to
                    // several send headers with different states, the rest are ignored, and
                    // without ORDER BY the database picks which row comes first.
                    p_strStatus = dtTemp.Rows[0][0].ToString();
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged and not rethrown. The caller sees lngRes as it stood and may
                // get an empty status.
                clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据发药状态取配药单sid（为了回滚处理）
        /// </summary>
        /// <param name="p_strInvoNo">收据号</param>
        /// <param name="p_intStatus">药品配药单状态；0建立标志 1完成标志 2取消标志 3发药 4 退药 5 作废</param> 
        ///<param name="p_strHjalririaID">医院id</param>
        /// <param name="p_lstSid">药品配药单Sid队列</param>
        /// <returns>返回影响行数</returns>
        [AutoComplete]
        public long m_lngGetRecipeSendSidByStatus(string p_strInvoNo, int p_intStatus, string p_strHjalririaID, out List<string> p_lstSid)
        {
            // The list stays null, not empty, when nothing matches or an error occurs. Callers
            // must test for null before iterating.
            p_lstSid = null;

            // Int64 is the same type as long, so this returns like the other methods.
            Int64 lngRes = 0;
            // This uses the same join as m_lngGetRecipeSendStatus but filters on a given
            // pstatus_int and returns the send header ids in that state. There is no DISTINCT, so
            // a header reached through several send entries appears once per entry.
            string strSQL = @"select d.sid_int
                              from t_opr_reciperelation      a,
                                   t_opr_outpatientrecipeinv b,
                                   t_opr_recipesendentry     c,
                                   t_opr_recipesend          d
                             where a.seqid = b.outpatrecipeid_chr
                               and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                               and c.sid_int = d.sid_int
                               and d.pstatus_int = ?
                               and b.invoiceno_vchr = ?
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and d.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                // The table starts as null and is filled by reference. The null check below covers
                // a call that leaves it unset.
                DataTable objDt = null;
                IDataParameter[] objParams = null;
                // Six values in SQL order: the integer status first, then the receipt number, then
                // hjalriria for each of the four tables.
                objHRPSvc.CreateDatabaseParameter(6, ref objParams);
                objParams[0].Value = p_intStatus;
                objParams[1].Value = p_strInvoNo;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;


                // The result code is returned as is, and it also gates building the list below.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref objDt, objParams);

                //用于数据处理
                if (lngRes > 0 && objDt != null && objDt.Rows.Count > 0)
                {
                    // The list is created only here, after rows are known to exist. An empty
                    // result therefore yields null.
                    p_lstSid = new List<string>();

                    foreach (DataRow row in objDt.Rows)
                    {
                        // Each id is stored as trimmed text in row order, duplicates included. For
                        // example, two send entries under sid 57 give "57" twice.
                        p_lstSid.Add(row["sid_int"].ToString().Trim());
                    }
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged and swallowed. p_lstSid may be null, or, if the failure
                // happens during the loop, may hold only part of the ids.
                clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }
        #endregion --退药操作--

        /// <summary>
        /// 根据发票单据号及operflag 查seqid
        /// </summary>
        /// <param name="p_strInvoiceNo">发票号</param>
        ///<param name="p_strHjalririaID">医院id</param>
        [AutoComplete]
        public long m_mthFindSeqidBYInvoiceno(string p_strInvoiceNo, int flag, string p_strHjalririaID, ref DataTable dtResult)
        {
            // lngRes is not assigned from the query below, so this method returns 0 in every case.
            // Callers learn the outcome from the rows in dtResult.
            long lngRes = 0;
            // Returns the seqid_chr of each recipe-invoice row for the receipt whose status_int
            // equals flag. A receipt with several such rows yields several seqids.
            string strSQL = @"select f.seqid_chr
                                  from t_opr_outpatientrecipeinv f
                                 where f.invoiceno_vchr = ?
                                   and f.status_int = ?
                                   and f.hjalririaid_chr = ?";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Three values in SQL order: receipt number, the integer flag bound to status_int,
                // then hjalriria.
                objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = p_strInvoiceNo;
                objParams[1].Value = flag;
                objParams[2].Value = p_strHjalririaID;
                // dtResult is the caller's table passed by reference. The query's result code is
                // discarded here.
                objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtResult, objParams);
            }
            catch (Exception objEx)
            {
                // A logged exception leaves dtResult in whatever state the call left it, and the
                // method still returns 0.
                clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据单据号查收据号(作废累计发票)
        /// </summary>
        /// <param name="p_strChargeno">单据号</param>
        ///<param name="p_strHjalririaID">医院id</param>
        [AutoComplete]
        public long m_mthFindInvoicenoBYChargeno(string p_strChargeno, string p_strHjalririaID, ref DataTable dtResult)
        {
            // As in m_mthFindSeqidBYInvoiceno, the query code is not kept, so the return is 0 and
            // dtResult carries the answer.
            long lngRes = 0;
            // The join to t_opr_outpatientrecipeinv keeps only receipt numbers that also exist
            // there for the same hospital. GROUP BY returns each receipt number once, even when it
            // has several recipe rows.
            string strSQL = @"select a.invoiceno_vchr
                                  from t_opr_chargedefinv a, t_opr_outpatientrecipeinv b
                                 where a.invoiceno_vchr = b.invoiceno_vchr
                                   and a.chargeno_chr = ?
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?
                                 group by a.invoiceno_vchr";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // The charge number binds first, then hjalriria for the link table and for the
                // recipe-invoice table.
                objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = p_strChargeno;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                // The call's return code is dropped, and the caller reads dtResult directly.
                objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtResult, objParams);
            }
            catch (Exception objEx)
            {
                // A failure is only logged, and the return value stays 0.
                clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 根据收据号获取收费明细
        /// </summary>
        /// <param name="strINVOICENO">收据号</param>
        /// <param name="dt">返回明细</param>
        /// <param name="p_strHjalririaID">医院id</param>
        [AutoComplete]
        public long m_lngGetChargeDe(System.Security.Principal.IPrincipal objPri,
            string strINVOICENO, string strSEQID, string p_strHjalririaID, out DataTable dt)
        {
            // dt is created before the privilege check. A refused caller therefore still gets an
            // empty, non-null table along with the negative code.
            dt = new DataTable();
            // The call is checked against a fixed component name and this method's name. A
            // negative result stops the method before any database access and is returned to the
            // caller unchanged.
            long lngRet = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetChargeDe");
            if (lngRet < 0)
            {
                return lngRet;
            }


            // lngRes holds the query's code, separate from the privilege result in lngRet.
            long lngRes = 0;
            // Each invoice detail line of the receipt and sequence id is paired with the name of
            // its item category. Only categories with flag_int 2 are used, the same flag the
            // medicine detail query uses for invname. A detail line whose category has no flag-2
            // row is left out.
            string strSQL = @"select b.typename_vchr, a.tolfee_mny
                                from t_opr_outpatientrecipeinvde a, t_bse_chargeitemextype b
                               where a.invoiceno_vchr = ?
                                 and a.seqid_chr = ?
                                 and a.itemcatid_chr = b.typeid_chr
                                 and b.flag_int = 2
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Four values in SQL order: receipt number, sequence id, then hjalriria for each
                // table.
                objHRPSvc.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = strINVOICENO;
                objParams[1].Value = strSEQID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                // The rows go straight into the out table, and the query code is what the method
                // returns.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dt, objParams);
            }
            catch (Exception objEx)
            {
                // After a logged error the method returns the code as it stood, which is 0 if the
                // query threw before assigning it.
                clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 校验收据是否已经作废
        /// </summary>
        /// <param name="InvoNo">收据</param>
        /// <param name="Status">发票状态</param>
        [AutoComplete]
        public long m_lngCheckInvoiceStatus(string InvoNo, string p_strHjalririaID, out int Status)
        {
            // lngRes is 0 until the query returns, and a thrown exception leaves it there.
            long lngRes = 0;
            string strSQL = "";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Status is set before the try. It stays 1 when the receipt has no row, when the query
            // fails, or when parsing fails, so an unknown receipt reports the same value as this
            // default.
            Status = 1; // 已使用
            try
            {
                IDataParameter[] objParams = null;
                // The parameters are built before the SQL text, in receipt-then-hjalriria order,
                // which matches the two '?' below.
                objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = InvoNo;
                objParams[1].Value = p_strHjalririaID;

                // Sorting by status_int descending makes row 0 hold the highest status among all
                // rows for the receipt. For example, rows with status 1 and 2 give Status = 2.
                strSQL = @"select a.status_int
                          from t_opr_outpatientrecipeinv a
                         where a.invoiceno_vchr = ?
                           and a.hjalririaid_chr = ?
                         order by a.status_int desc";
                DataTable dataTable = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dataTable, objParams);
                if (lngRes > 0 && dataTable.Rows.Count > 0)
                {
                    // A null status_int becomes an empty string, so int.Parse throws. The catch
                    // block logs it and Status keeps the default of 1.
                    Status = int.Parse(dataTable.Rows[0][0].ToString());
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown, so the caller cannot tell a parse
                // failure from an unknown receipt through Status alone.
                clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据医嘱Id获取标本
        /// </summary>
        /// <param name="p_strOrderIDArr">医嘱ID</param>
        /// <param name="p_strHjalririaID">医院ID（为了取检验组送检位置）</param>
        /// <returns>标本</returns>
        [AutoComplete]
        public long m_lngGetOrderDicSampeCode(string p_strOrderIDArr, string p_strHjalririaID,
            ref Hashtable p_hasOrderSample, ref Hashtable p_hasOrderAppUnit)
        {
            // Int64 is the same as long. The query's code is returned unchanged.
            Int64 lngRes = 0;

            // The comma-separated input may quote its ids. Each piece is trimmed, its single
            // quotes are stripped, and it is trimmed again, and empty pieces are dropped. For
            // example, " 'A01', 'B02',, " gives A01 and B02.
            List<string> lstOrderId = new List<string>();
            if (!string.IsNullOrEmpty(p_strOrderIDArr))
            {
                foreach (string strItem in p_strOrderIDArr.Split(','))
                {
                    string strId = strItem.Trim().Trim('\'').Trim();
                    if (strId.Length > 0)
                    {
                        lstOrderId.Add(strId);
                    }
                }
            }

            // One '?' is written per parsed id, comma-separated. Three ids give "?,?,?", so the
            // ids are always bound as values and never pasted into the SQL.
            StringBuilder sbInList = new StringBuilder();
            for (int i = 0; i < lstOrderId.Count; i++)
            {
                if (i > 0)
                {
                    sbInList.Append(",");
                }
                sbInList.Append("?");
            }
            // With no ids the clause becomes "in (null)". This keeps the SQL valid and matches no
            // row, and only the hjalriria value is then bound.
            if (lstOrderId.Count == 0)
            {
                sbInList.Append("null");
            }

            // Only the placeholder list is concatenated into the text, and deleted order items are
            // excluded. A duplicated id produces two placeholders but still matches its row once.
            string strSQL = @" select t.orderdicid_chr, t.sampleid_vchr, t.lisapplyunitid_chr 
                              from t_bse_bih_orderdic t
                             where  t.deleted_int=0 and t.orderdicid_chr in (" + sbInList.ToString() +
                            ")" +
                            @"
                             and t.hjalririaid_chr = ?";

            // Both tables are replaced with new instances, so whatever the caller passed in is
            // discarded. They are created before the try, so on an error the caller gets empty
            // tables rather than null.
            p_hasOrderSample = new Hashtable();
            p_hasOrderAppUnit = new Hashtable();
            // The service object is created after the SQL text is built and disposed in finally,
            // as in the other methods.
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                // The result table is local, and only the two hashtables leave the method.
                DataTable dtTemp = new DataTable();

                IDataParameter[] objParams = null;
                // There is one parameter per id plus one more. The hjalriria id always sits at
                // index lstOrderId.Count, matching the last '?'.
                objHRPSvc.CreateDatabaseParameter(lstOrderId.Count + 1, ref objParams);
                // Ids take indexes 0 to Count-1 in their parsed order, matching their
                // placeholders.
                for (int i = 0; i < lstOrderId.Count; i++)
                {
                    objParams[i].Value = lstOrderId[i];
                }
                objParams[lstOrderId.Count].Value = p_strHjalririaID;

                // The code from this call is returned. A zero or negative value skips filling the
                // tables.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtTemp, objParams);

                if (lngRes > 0 && dtTemp.Rows.Count > 0)
                {
                    // The three locals are reused on every row and are overwritten before each
                    // use.
                    string strOrderDicId = string.Empty;
                    string strSampleCode = string.Empty;
                    string strAppUnit = string.Empty;

                    // Each row maps one order item id to its sample id and its application unit
                    // id. A null column is stored as an empty string.
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        strOrderDicId = dtTemp.Rows[i]["orderdicid_chr"].ToString();
                        strSampleCode = dtTemp.Rows[i]["sampleid_vchr"].ToString();
                        strAppUnit = dtTemp.Rows[i]["lisapplyunitid_chr"].ToString();

                        // The first row for each id wins, and later rows with the same id are
                        // skipped. Both tables are added to together, so they always hold the same
                        // keys.
                        if (!p_hasOrderSample.ContainsKey(strOrderDicId))
                        {
                            p_hasOrderSample.Add(strOrderDicId, strSampleCode);
                            p_hasOrderAppUnit.Add(strOrderDicId, strAppUnit);
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                // An error is logged and swallowed. The tables may then hold none or only some of
                // the ids.
                clsLogText objLogTest = new clsLogText();
                objLogTest.LogError(objEx);
            }
            finally
            {
                // Disposal runs whether or not the query succeeded, and the variable is then
                // cleared.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }


    }
}
