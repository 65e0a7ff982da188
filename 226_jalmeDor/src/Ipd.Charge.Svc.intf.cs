/*
 * Reads and writes inpatient charge records for one hjalriria ID. It exports a collector's
 * reconciliation data, links a new patient charge row to an earlier one with enough quantity left,
 * replaces a registration's railway charge record, and records a lent bed. Each method first
 * passes the caller through the base class privilege check and returns -1 at once if that check
 * gives a negative value. It then runs SQL with positional '?' placeholders through a
 * clsHRPTableService, filling each parameter array in strict placeholder order. Exceptions are
 * caught and logged, and every method returns the long status held in lngRes.
 */
#pragma warning disable 1591
#pragma warning restore 1591

namespace jalmeDor {
    namespace Ipd {
        namespace Charge {
            namespace Svc {
                
                /// <summary>
                /// 住院计费计算类
                /// </summary>
                public partial class clsCharge : jalmeDor.Base.MiddleTier.clsMiddleTierBase {
                    
                    /// <summary>
                    /// 导出对账数据
                    /// </summary>
                    /// <remarks>
                    ///		收费处对账功能：返回对账数据（收费、发票、支付方式、住院预交金及对账备注）
                    /// </remarks>
                    [System.EnterpriseServices.AutoComplete]
                    public long m_lngRptReckoningEmp(System.Security.Principal.IPrincipal p_objPrincipal, string EmpID, bool IsRec, string RecTime, out System.Data.DataTable dtCharge, out System.Data.DataTable dtInvoice, out System.Data.DataTable dtPayment, out System.Data.DataTable dtPrepayChargeNo, out string RemarkInfo, string p_strHjalririaID) {
                        // lngRes holds the status of the most recent database call and is the
                        // return value, so on the reconciled path the result is that of the remark
                        // query, and on the other path it is that of the deposit receipt query.
                        long lngRes = 0;
                        long lngAffected = 0;
                        string strSQL = "";
                        // The four out tables are created before the privilege check, so a caller
                        // that gets -1 still receives empty, non-null tables and an empty
                        // RemarkInfo.
                        dtCharge = new System.Data.DataTable();
                        dtInvoice = new System.Data.DataTable();
                        dtPayment = new System.Data.DataTable();
                        dtPrepayChargeNo = new System.Data.DataTable();
                        RemarkInfo = "";

                        // A negative result from the base class check ends the method with -1
                        // before any SQL runs, so the clearing update below cannot happen for a
                        // refused caller.
                        lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngRptReckoningEmp");
                        if (lngRes < 0) {
                            return -1;
                        }

                        // Any exception, including a FormatException from
                        // Convert.ToDateTime(RecTime), jumps to the catch below. Tables already
                        // filled keep their rows, later ones stay empty, and lngRes keeps the last
                        // status assigned before the failure.
                        try {
                            // One service instance serves every statement here. objParamArr is
                            // rebuilt by each CreateDatabaseParameter call with the count for the
                            // next statement, so no values carry over between queries.
                            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                            System.Data.IDataParameter[] objParamArr = null;

                            // This update runs before any read and in both modes. It only touches
                            // cleared deposit rows (isclear_int = 1) that have a non-null
                            // origchargeno_chr and whose current chargeno_chr belongs to one of
                            // this employee's unreconciled charges (recflag_int = 0, status_int =
                            // 1) in this hjalriria. For those rows it sets chargeno_chr back to
                            // origchargeno_chr. The deposit queries below join t_opr_bih_prepay on
                            // chargeno_chr, so they see the restored numbers; moving this step
                            // after the selects would change which receipts they count.
                            strSQL = @"update t_opr_bih_prepay a
                                          set a.chargeno_chr = a.origchargeno_chr
                                        where a.isclear_int = 1
                                          and a.origchargeno_chr is not null
                                          and exists (
                                                 select 1
                                                   from t_opr_bih_charge b
                                                  where a.chargeno_chr = b.chargeno_chr
                                                    and b.status_int = 1
                                                    and b.recflag_int = 0
                                                    and b.operemp_chr = ?
                                                    and b.hjalririaid_chr = ?)
                                          and a.hjalririaid_chr = ?";
                            // The update takes three values: EmpID and the hjalriria for the
                            // exists subquery on t_opr_bih_charge, then the hjalriria again for
                            // the outer t_opr_bih_prepay filter.
                            objHRPSvc.CreateDatabaseParameter(3, ref objParamArr);
                            objParamArr[0].Value = EmpID;
                            objParamArr[1].Value = p_strHjalririaID;
                            objParamArr[2].Value = p_strHjalririaID;
                            // The update's status is overwritten by the next query and lngAffected
                            // is not read afterwards, so how many deposit rows were restored is
                            // not visible to the caller.
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngAffected, objParamArr);

                            // IsRec picks one of two query sets with matching column shapes. If
                            // true, it reads charges already reconciled (recflag_int = 1) whose
                            // recdate_dat equals RecTime. If false, it reads this employee's
                            // unreconciled charges (recflag_int = 0) with no date filter, and
                            // reprints whose recdate_dat is null. Only the true branch parses
                            // RecTime or reads a remark.
                            if (IsRec) {
                                // Charges reach invoices through t_opr_bih_chargedefinv, so a
                                // charge linked to two invoice numbers yields two rows, each
                                // carrying the charge's amounts. Reprint rows get a blank
                                // chargeno_chr, type_int 9, status_int 4 and zero amounts, so
                                // summing the money columns over dtCharge is unchanged by them,
                                // and invotime holds the print date.
                                strSQL = @"select a.chargeno_chr,
                                                  a.type_int,
                                                  a.operdate_dat as invotime,
                                                  a.totalsum_mny,
                                                  a.sbsum_mny,
                                                  a.acctsum_mny,
                                                  c.status_int
                                             from t_opr_bih_charge a, t_opr_bih_chargedefinv b, t_opr_bih_invoice2 c
                                            where a.chargeno_chr = b.chargeno_chr
                                              and b.invoiceno_vchr = c.invoiceno_vchr
                                              and a.recflag_int = 1
                                              and a.status_int = 1
                                              and a.recdate_dat = ?
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and b.hjalririaid_chr = ?
                                              and c.hjalririaid_chr = ?
                                          union all

                                           select '' as chargeno_chr,
                                                  9 as type_int,
                                                  a.printdate_dat as invotime,
                                                  0 as totalsum_mny,
                                                  0 as sbsum_mny,
                                                  0 as acctsum_mny,
                                                  4 as status_int
                                             from t_opr_bih_billrepeatprint a
                                            where a.billtype_chr = 2
                                              and a.recdate_dat = ?
                                              and a.printemp_chr = ?
                                              and a.hjalririaid_chr = ?";
                                // There are 8 parameters in placeholder order: RecTime, EmpID and
                                // hjalriria three times for the charge half, then RecTime, EmpID
                                // and hjalriria for the reprint half.
                                objHRPSvc.CreateDatabaseParameter(8, ref objParamArr);
                                // recdate_dat is compared by equality, so RecTime must parse to
                                // exactly the stored value, time part included. A null RecTime
                                // becomes DateTime.MinValue under Convert.ToDateTime, while an
                                // unparseable one throws.
                                objParamArr[0].Value = System.Convert.ToDateTime(RecTime);
                                objParamArr[1].Value = EmpID;
                                objParamArr[2].Value = p_strHjalririaID;
                                objParamArr[3].Value = p_strHjalririaID;
                                objParamArr[4].Value = p_strHjalririaID;
                                objParamArr[5].Value = System.Convert.ToDateTime(RecTime);
                                objParamArr[6].Value = EmpID;
                                objParamArr[7].Value = p_strHjalririaID;
                                // dtCharge gets the reconciled charges with their invoice status
                                // plus this employee's reprints reconciled on the same date.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtCharge, objParamArr);

                                // The flag column splits invoice numbers: 0 for type_int 2 charges
                                // whose invoice status_int is 0, 1 for type_int 1 charges whatever
                                // the invoice status, 2 for type_int 2 charges with invoice
                                // status_int 2, and 999 for reprinted bill numbers. A type_int 2
                                // charge whose invoice has any other status appears in no block.
                                // For 999 rows, empid comes from printemp_chr rather than
                                // operemp_chr.
                                strSQL = @"select 0 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                                             from t_opr_bih_charge a, t_opr_bih_chargedefinv b, t_opr_bih_invoice2 c
                                            where a.chargeno_chr = b.chargeno_chr
                                              and b.invoiceno_vchr = c.invoiceno_vchr
                                              and a.recflag_int = 1
                                              and a.status_int = 1
                                              and a.type_int = 2
                                              and c.status_int = 0
                                              and a.recdate_dat = ?
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and b.hjalririaid_chr = ?
                                              and c.hjalririaid_chr = ?
                                           union all

                                           select 1 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                                             from t_opr_bih_charge a,
                                                  t_opr_bih_chargedefinv b,
                                                  t_opr_bih_invoice2 c
                                            where a.chargeno_chr = b.chargeno_chr
                                              and b.invoiceno_vchr = c.invoiceno_vchr
                                              and a.recflag_int = 1
                                              and a.status_int = 1
                                              and a.type_int = 1
                                              and a.recdate_dat = ?
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and b.hjalririaid_chr = ?
                                              and c.hjalririaid_chr = ?
                                           union all

                                           select 2 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                                             from t_opr_bih_charge a,
                                                  t_opr_bih_chargedefinv b,
                                                  t_opr_bih_invoice2 c
                                            where a.chargeno_chr = b.chargeno_chr
                                              and b.invoiceno_vchr = c.invoiceno_vchr
                                              and a.recflag_int = 1
                                              and a.status_int = 1
                                              and a.type_int = 2
                                              and c.status_int = 2
                                              and a.recdate_dat = ?
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and b.hjalririaid_chr = ?
                                              and c.hjalririaid_chr = ?
                                           union all
                                           select 999 as flag,
                                                  a.repprnbillno_vchr as invono,
                                                  a.printemp_chr as empid
                                             from t_opr_bih_billrepeatprint a
                                            where a.billtype_chr = 2
                                              and a.recdate_dat = ?
                                              and a.printemp_chr = ?
                                              and a.hjalririaid_chr = ?";
                                // There are 18 parameters: three blocks of five (RecTime, EmpID,
                                // hjalriria three times), then RecTime, EmpID and hjalriria for the
                                // reprint block. Adding a condition to any block means renumbering
                                // everything after it.
                                objHRPSvc.CreateDatabaseParameter(18, ref objParamArr);
                                objParamArr[0].Value = System.Convert.ToDateTime(RecTime);
                                objParamArr[1].Value = EmpID;
                                objParamArr[2].Value = p_strHjalririaID;
                                objParamArr[3].Value = p_strHjalririaID;
                                objParamArr[4].Value = p_strHjalririaID;
                                objParamArr[5].Value = System.Convert.ToDateTime(RecTime);
                                objParamArr[6].Value = EmpID;
                                objParamArr[7].Value = p_strHjalririaID;
                                objParamArr[8].Value = p_strHjalririaID;
                                objParamArr[9].Value = p_strHjalririaID;
                                objParamArr[10].Value = System.Convert.ToDateTime(RecTime);
                                objParamArr[11].Value = EmpID;
                                objParamArr[12].Value = p_strHjalririaID;
                                objParamArr[13].Value = p_strHjalririaID;
                                objParamArr[14].Value = p_strHjalririaID;
                                objParamArr[15].Value = System.Convert.ToDateTime(RecTime);
                                objParamArr[16].Value = EmpID;
                                objParamArr[17].Value = p_strHjalririaID;
                                // dtInvoice receives the rows of all four blocks in one table,
                                // told apart only by the flag column.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtInvoice, objParamArr);

                                // The paytype key tells the three blocks apart: '#' plus
                                // paytype_int for net payments (paysum_mny minus refusum_mny), '&'
                                // plus internalflag_int for account sums and discounts per patient
                                // pay type, and '999' for deposit money. The (+) marks make
                                // t_bse_patientpaytype an outer join. A charge with no matching
                                // pay type still counts, grouped under a null internalflag, and in
                                // Oracle '&' || null gives just '&'. The hjalriria filter on b must
                                // keep its (+), or the outer join turns into an inner one.
                                strSQL = @"select '#' || b.paytype_int as paytype, sum(b.paysum_mny - b.refusum_mny) as paysum, 0 as discar, ' ' as paytypeid_chr
                                             from t_opr_bih_charge a,
                                                  t_opr_bih_payment b
                                            where a.chargeno_chr = b.chargeno_vchr
                                              and a.recflag_int = 1
                                              and a.status_int = 1
                                              and a.recdate_dat = ?
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and b.hjalririaid_chr = ?
                                         group by b.paytype_int

                                         union all

                                           select '&' || b.internalflag_int as paytype, sum(a.acctsum_mny) as paysum, sum(a.discar_mny) as discar, b.paytypeid_chr
                                             from t_opr_bih_charge a,
                                                  t_bse_patientpaytype b
                                            where a.paytypeid_chr = b.paytypeid_chr(+)
                                              and a.status_int = 1
                                              and a.recdate_dat = ?
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and b.hjalririaid_chr(+) = ?
                                         group by b.internalflag_int, b.paytypeid_chr

                                         union all

                                           select '999' as paytype, sum(c.money_dec) as paysum, 0 as discar, ' ' as paytypeid_chr
                                             from t_opr_bih_charge a,
                                                  t_opr_bih_prepay c
                                            where a.chargeno_chr = c.chargeno_chr
                                              and a.recflag_int = 1
                                              and a.status_int = 1
                                              and a.recdate_dat = ?
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and c.hjalririaid_chr = ?";
                                // There are 12 parameters: four per block, namely RecTime, EmpID
                                // and the hjalriria twice.
                                objHRPSvc.CreateDatabaseParameter(12, ref objParamArr);
                                // These values follow the three blocks in order: the '#' payment
                                // block, the '&' pay type block and the '999' deposit block, each
                                // taking RecTime, EmpID and then the hjalriria for the two joined
                                // tables.
                                objParamArr[0].Value = System.Convert.ToDateTime(RecTime);
                                objParamArr[1].Value = EmpID;
                                objParamArr[2].Value = p_strHjalririaID;
                                objParamArr[3].Value = p_strHjalririaID;
                                objParamArr[4].Value = System.Convert.ToDateTime(RecTime);
                                objParamArr[5].Value = EmpID;
                                objParamArr[6].Value = p_strHjalririaID;
                                objParamArr[7].Value = p_strHjalririaID;
                                objParamArr[8].Value = System.Convert.ToDateTime(RecTime);
                                objParamArr[9].Value = EmpID;
                                objParamArr[10].Value = p_strHjalririaID;
                                objParamArr[11].Value = p_strHjalririaID;
                                // For example, a '#' group with payments of 100 and 50 and refunds
                                // of 30 gives paysum 120. The '#' and '&' blocks use group by and
                                // yield no rows when nothing matches. The '999' block is an
                                // aggregate without group by, so it always yields exactly one row,
                                // with a null paysum when no deposit rows match.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtPayment, objParamArr);

                                // The second half ignores recflag_int and the reconciliation date.
                                // It lists every class_int 3 charge this employee has in the
                                // hjalriria, so those receipts appear in every reconciliation. A
                                // row that matches both halves is listed twice, because union all
                                // keeps duplicates.
                                strSQL = @"select b.prepayinv_vchr, a.operdate_dat as operdate_dat, a.class_int
                                             from t_opr_bih_charge a,
                                                  t_opr_bih_prepay b
                                            where a.chargeno_chr = b.chargeno_chr
                                              and a.recflag_int = 1
                                              and a.status_int = 1
                                              and a.recdate_dat = ?
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and b.hjalririaid_chr = ?
                                           union all

                                           select b.prepayinv_vchr, a.operdate_dat as operdate_dat, a.class_int
                                             from t_opr_bih_charge a,
                                                  t_opr_bih_prepay b
                                            where a.chargeno_chr = b.chargeno_chr
                                              and a.status_int = 1
                                              and a.class_int = 3
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and b.hjalririaid_chr = ?";
                                // There are 7 parameters. The first four (RecTime, EmpID, hjalriria
                                // twice) belong to the dated half; the last three (EmpID, hjalriria
                                // twice) belong to the class_int 3 half, which has no date.
                                objHRPSvc.CreateDatabaseParameter(7, ref objParamArr);
                                objParamArr[0].Value = System.Convert.ToDateTime(RecTime);
                                objParamArr[1].Value = EmpID;
                                objParamArr[2].Value = p_strHjalririaID;
                                objParamArr[3].Value = p_strHjalririaID;
                                objParamArr[4].Value = EmpID;
                                objParamArr[5].Value = p_strHjalririaID;
                                objParamArr[6].Value = p_strHjalririaID;
                                // dtPrepayChargeNo lists deposit receipt numbers with the charge's
                                // operation date and class_int, one row per matching deposit row.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtPrepayChargeNo, objParamArr);

                                // dtRemark is local; only its first cell leaves the method,
                                // through RemarkInfo.
                                System.Data.DataTable dtRemark = new System.Data.DataTable();
                                strSQL = @"select a.remark_vchr
                                             from t_opr_bih_ReckoningRemark a
                                            where a.recdate_dat = ?
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?";
                                objHRPSvc.CreateDatabaseParameter(3, ref objParamArr);
                                objParamArr[0].Value = System.Convert.ToDateTime(RecTime);
                                objParamArr[1].Value = EmpID;
                                objParamArr[2].Value = p_strHjalririaID;
                                // The remark is looked up by the same date, employee and hjalriria
                                // as the reconciled charges, so it belongs to that reconciliation
                                // run.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtRemark, objParamArr);
                                // RemarkInfo stays empty when the query status is not positive or
                                // no remark row exists. When several rows match only the first is
                                // used, and a null remark_vchr turns into an empty string through
                                // DBNull's ToString.
                                if (lngRes > 0 && dtRemark.Rows.Count > 0) {
                                    RemarkInfo = dtRemark.Rows[0][0].ToString().Trim();
                                }
                            } else {
                                // No date parameter appears on this path, so RecTime is never
                                // parsed here and its value has no effect. Reprints are taken only
                                // while their recdate_dat is still null, which pairs them with the
                                // unreconciled charges of the same employee.
                                strSQL = @"select a.chargeno_chr,
                                                  a.type_int,
                                                  a.operdate_dat as invotime,
                                                  a.totalsum_mny,
                                                  a.sbsum_mny,
                                                  a.acctsum_mny,
                                                  c.status_int
                                             from t_opr_bih_charge a, t_opr_bih_chargedefinv b, t_opr_bih_invoice2 c
                                            where a.chargeno_chr = b.chargeno_chr
                                              and b.invoiceno_vchr = c.invoiceno_vchr
                                              and a.recflag_int = 0
                                              and a.status_int = 1
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and b.hjalririaid_chr = ?
                                              and c.hjalririaid_chr = ?
                                           union all

                                           select '' as chargeno_chr,
                                                  9 as type_int,
                                                  a.printdate_dat as invotime,
                                                  0 as totalsum_mny,
                                                  0 as sbsum_mny,
                                                  0 as acctsum_mny,
                                                  4 as status_int
                                             from t_opr_bih_billrepeatprint a
                                            where a.billtype_chr = 2
                                              and a.printemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and a.recdate_dat is null";
                                // There are 6 parameters: EmpID and hjalriria three times for the
                                // charge half, then EmpID and hjalriria for the reprints.
                                objHRPSvc.CreateDatabaseParameter(6, ref objParamArr);
                                // There is no date value here, so every slot is either EmpID or
                                // the hjalriria, in the order the placeholders appear.
                                objParamArr[0].Value = EmpID;
                                objParamArr[1].Value = p_strHjalririaID;
                                objParamArr[2].Value = p_strHjalririaID;
                                objParamArr[3].Value = p_strHjalririaID;
                                objParamArr[4].Value = EmpID;
                                objParamArr[5].Value = p_strHjalririaID;
                                // dtCharge has the same columns as on the reconciled path, so
                                // callers read it the same way in both modes.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtCharge, objParamArr);

                                // The flag values keep the same meaning as on the reconciled path.
                                // The only changes are recflag_int = 0 and no recdate_dat
                                // condition on the charge blocks, and a null recdate_dat on the
                                // reprint block.
                                strSQL = @"select 0 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                                             from t_opr_bih_charge a, t_opr_bih_chargedefinv b, t_opr_bih_invoice2 c
                                            where a.chargeno_chr = b.chargeno_chr
                                              and b.invoiceno_vchr = c.invoiceno_vchr
                                              and a.recflag_int = 0
                                              and a.status_int = 1
                                              and a.type_int = 2
                                              and c.status_int = 0
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and b.hjalririaid_chr = ?
                                              and c.hjalririaid_chr = ?
                                           union all

                                           select 1 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                                             from t_opr_bih_charge a,
                                                  t_opr_bih_chargedefinv b,
                                                  t_opr_bih_invoice2 c
                                            where a.chargeno_chr = b.chargeno_chr
                                              and b.invoiceno_vchr = c.invoiceno_vchr
                                              and a.recflag_int = 0
                                              and a.status_int = 1
                                              and a.type_int = 1
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and b.hjalririaid_chr = ?
                                              and c.hjalririaid_chr = ?
                                           union all

                                           select 2 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid
                                             from t_opr_bih_charge a,
                                                  t_opr_bih_chargedefinv b,
                                                  t_opr_bih_invoice2 c
                                            where a.chargeno_chr = b.chargeno_chr
                                              and b.invoiceno_vchr = c.invoiceno_vchr
                                              and a.recflag_int = 0
                                              and a.status_int = 1
                                              and a.type_int = 2
                                              and c.status_int = 2
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and b.hjalririaid_chr = ?
                                              and c.hjalririaid_chr = ?
                                           union all

                                           select 999 as flag,
                                                  a.repprnbillno_vchr as invono,
                                                  a.printemp_chr as empid
                                             from t_opr_bih_billrepeatprint a
                                            where a.billtype_chr = 2
                                              and a.recdate_dat is null
                                              and a.printemp_chr = ?
                                              and a.hjalririaid_chr = ?";
                                // There are 14 parameters: three blocks of four (EmpID, hjalriria
                                // three times), then EmpID and hjalriria for the reprint block.
                                objHRPSvc.CreateDatabaseParameter(14, ref objParamArr);
                                objParamArr[0].Value = EmpID;
                                objParamArr[1].Value = p_strHjalririaID;
                                objParamArr[2].Value = p_strHjalririaID;
                                objParamArr[3].Value = p_strHjalririaID;
                                objParamArr[4].Value = EmpID;
                                objParamArr[5].Value = p_strHjalririaID;
                                objParamArr[6].Value = p_strHjalririaID;
                                objParamArr[7].Value = p_strHjalririaID;
                                objParamArr[8].Value = EmpID;
                                objParamArr[9].Value = p_strHjalririaID;
                                objParamArr[10].Value = p_strHjalririaID;
                                objParamArr[11].Value = p_strHjalririaID;
                                objParamArr[12].Value = EmpID;
                                objParamArr[13].Value = p_strHjalririaID;
                                // dtInvoice receives the unreconciled invoice numbers and the
                                // reprints not yet given a reconciliation date.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtInvoice, objParamArr);

                                // The three blocks and their paytype keys match the reconciled
                                // query: '#' for net payments per paytype_int, '&' for account
                                // sums and discounts per patient pay type, and '999' for deposit
                                // money, here restricted to unreconciled charges.
                                strSQL = @"select '#' || b.paytype_int as paytype, sum(b.paysum_mny - b.refusum_mny) as paysum, 0 as discar, ' ' as paytypeid_chr
                                             from t_opr_bih_charge a,
                                                  t_opr_bih_payment b
                                            where a.chargeno_chr = b.chargeno_vchr
                                              and a.recflag_int = 0
                                              and a.status_int = 1
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and b.hjalririaid_chr = ?
                                         group by b.paytype_int

                                         union all

                                           select '&' || b.internalflag_int as paytype, sum(a.acctsum_mny) as paysum, sum(a.discar_mny) as discar, b.paytypeid_chr
                                             from t_opr_bih_charge a,
                                                  t_bse_patientpaytype b
                                            where a.paytypeid_chr = b.paytypeid_chr(+)
                                              and a.recflag_int = 0
                                              and a.status_int = 1
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and b.hjalririaid_chr(+) = ?
                                         group by b.internalflag_int, b.paytypeid_chr

                                         union all

                                           select '999' as paytype, sum(c.money_dec) as paysum, 0 as discar, ' ' as paytypeid_chr
                                             from t_opr_bih_charge a,
                                                  t_opr_bih_prepay c
                                            where a.chargeno_chr = c.chargeno_chr
                                              and a.recflag_int = 0
                                              and a.status_int = 1
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and c.hjalririaid_chr = ?";
                                // There are 9 parameters: three per block, namely EmpID and the
                                // hjalriria twice.
                                objHRPSvc.CreateDatabaseParameter(9, ref objParamArr);
                                objParamArr[0].Value = EmpID;
                                objParamArr[1].Value = p_strHjalririaID;
                                objParamArr[2].Value = p_strHjalririaID;
                                objParamArr[3].Value = EmpID;
                                objParamArr[4].Value = p_strHjalririaID;
                                objParamArr[5].Value = p_strHjalririaID;
                                objParamArr[6].Value = EmpID;
                                objParamArr[7].Value = p_strHjalririaID;
                                objParamArr[8].Value = p_strHjalririaID;
                                // As on the other path, the '999' block always returns one row
                                // even when its sum is null, while the grouped blocks may return
                                // none.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtPayment, objParamArr);

                                // The class_int 3 half is the same as on the reconciled path, so
                                // an unreconciled class_int 3 charge of this employee meets both
                                // halves and its receipt is listed twice.
                                strSQL = @"select b.prepayinv_vchr, a.operdate_dat as operdate_dat, a.class_int
                                             from t_opr_bih_charge a,
                                                  t_opr_bih_prepay b
                                            where a.chargeno_chr = b.chargeno_chr
                                              and a.recflag_int = 0
                                              and a.status_int = 1
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and b.hjalririaid_chr = ?
                                           union all

                                           select b.prepayinv_vchr, a.operdate_dat as operdate_dat, a.class_int
                                             from t_opr_bih_charge a,
                                                  t_opr_bih_prepay b
                                            where a.chargeno_chr = b.chargeno_chr
                                              and a.status_int = 1
                                              and a.class_int = 3
                                              and a.operemp_chr = ?
                                              and a.hjalririaid_chr = ?
                                              and b.hjalririaid_chr = ?";
                                // There are 6 parameters: EmpID and the hjalriria twice for each
                                // half.
                                objHRPSvc.CreateDatabaseParameter(6, ref objParamArr);
                                objParamArr[0].Value = EmpID;
                                objParamArr[1].Value = p_strHjalririaID;
                                objParamArr[2].Value = p_strHjalririaID;
                                objParamArr[3].Value = EmpID;
                                objParamArr[4].Value = p_strHjalririaID;
                                objParamArr[5].Value = p_strHjalririaID;
                                // This path reads no remark, so RemarkInfo stays the empty string
                                // set at the start.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtPrepayChargeNo, objParamArr);
                            }
                        } catch (System.Exception objEx) {
                            // The exception is only logged. The caller learns of the failure only
                            // through a status value that may be that of an earlier successful
                            // call, or through empty out tables.
                            jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                            objLogger.LogError(objEx);
                        }
                        // A caller cannot tell a refused privilege check (-1) from a database
                        // status unless the service returns other negative values on failure.
                        return lngRes;
                    }
                    /// <summary>
                    /// 获取住院计费子项ID
                    /// </summary>
                    [System.EnterpriseServices.AutoComplete()]
                    public long m_lngGetChargeItemID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strPchargeid, string p_strItemID, string p_strRegisterID, decimal p_dmlQnt, out string p_strPchargeidorg, string p_strHjalririaID) {
                        // lngRes keeps the privilege check's value unless the linking update runs,
                        // because the candidate query's status is never assigned to it.
                        long lngRes = 0;
                        long lngAffected = 0;
                        // p_strPchargeidorg stays empty when no candidate row is found or when an
                        // exception is raised before it is set.
                        p_strPchargeidorg = "";

                        lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngGetChargeItemID");
                        if (lngRes < 0) {
                            return -1;
                        }

                        try {
                            // The first half takes original rows (pchargeidorg_chr null) whose own
                            // amount_dec is at least p_dmlQnt and that have no active rows linked
                            // to them. The second half takes rows that already have linked rows
                            // and compares the original amount plus the sum of the linked amounts
                            // with p_dmlQnt. For example, an original amount of 5 with linked rows
                            // summing to -2 gives 3, which qualifies for a p_dmlQnt of up to 3. In
                            // both halves the item, registration and hjalriria filters must stay in
                            // step with the parameter order below.
                            string strSQL = @"select a.pchargeid_chr, a.amount_dec
                                                from t_opr_bih_patientcharge a
                                               where not exists (select 'X'
                                                        from t_opr_bih_patientcharge b
                                                       where b.pchargeidorg_chr = a.pchargeid_chr
                                                         and b.chargeitemid_chr = a.chargeitemid_chr
                                                         and b.status_int = 1
                                                         and b.pstatus_int = 1
                                                         and b.chargeitemid_chr = ?
                                                         and b.registerid_chr = ?
                                                         and b.hjalririaid_chr = ?)
                                                 and a.amount_dec >= ?
                                                 and a.pchargeidorg_chr is null
                                                 and a.status_int = 1
                                                 and a.pstatus_int = 1
                                                 and a.chargeitemid_chr = ?
                                                 and a.registerid_chr = ?
                                                 and a.hjalririaid_chr = ?
                                              union all

                                              select a.pchargeid_chr, (a.amount_dec + b.amount_dec) as amount_dec
                                                from t_opr_bih_patientcharge a,
                                                     (select b.pchargeid_chr, sum(c.amount_dec) as amount_dec
                                                        from t_opr_bih_patientcharge b, t_opr_bih_patientcharge c
                                                       where b.pchargeid_chr = c.pchargeidorg_chr
                                                         and b.status_int = 1
                                                         and b.pstatus_int = 1
                                                         and c.status_int = 1
                                                         and c.pstatus_int = 1
                                                         and b.chargeitemid_chr = ?
                                                         and b.registerid_chr = ?
                                                         and b.hjalririaid_chr = ?
                                                         and c.hjalririaid_chr = ?
                                                       group by b.pchargeid_chr) b
                                               where a.status_int = 1
                                                 and a.pstatus_int = 1
                                                 and (a.amount_dec + b.amount_dec) >= ?
                                                 and a.hjalririaid_chr = ?
                                                 and a.pchargeid_chr = b.pchargeid_chr";
                            // The service is created only after the SQL text is built. It is
                            // disposed at the end of the try block, so an exception skips the
                            // Dispose call.
                            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                            System.Data.IDataParameter[] objParamArr = null;
                            // There are 13 parameters in placeholder order: item, registration and
                            // hjalriria for the not-exists subquery, then the quantity, then item,
                            // registration and hjalriria for the outer filter. After that come
                            // item, registration, hjalriria and hjalriria for the grouped subquery,
                            // then the quantity and hjalriria for the second half.
                            objHRPSvc.CreateDatabaseParameter(13, ref objParamArr);
                            objParamArr[0].Value = p_strItemID;
                            objParamArr[1].Value = p_strRegisterID;
                            objParamArr[2].Value = p_strHjalririaID;
                            objParamArr[3].Value = p_dmlQnt;
                            objParamArr[4].Value = p_strItemID;
                            objParamArr[5].Value = p_strRegisterID;
                            objParamArr[6].Value = p_strHjalririaID;
                            objParamArr[7].Value = p_strItemID;
                            objParamArr[8].Value = p_strRegisterID;
                            objParamArr[9].Value = p_strHjalririaID;
                            objParamArr[10].Value = p_strHjalririaID;
                            objParamArr[11].Value = p_dmlQnt;
                            objParamArr[12].Value = p_strHjalririaID;

                            System.Data.DataTable dtResult = new System.Data.DataTable();
                            // The select's status is discarded. A failed query leaves dtResult
                            // empty, which takes the same path as finding no candidate.
                            objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtResult, objParamArr);
                            // Both halves of the union land in dtResult, so the candidates can be
                            // original rows with no links or original rows whose linked amounts
                            // are added in.
                            int intRowCount = dtResult.Rows.Count;
                            // The query has no order by, so when several rows qualify, which one
                            // is first, and therefore linked, is up to the database.
                            if (intRowCount > 0) {
                                // The chosen row's pchargeid_chr is returned to the caller and
                                // then written into p_strPchargeid's pchargeidorg_chr, making the
                                // new row point at the original.
                                p_strPchargeidorg = dtResult.Rows[0]["pchargeid_chr"].ToString();
                                // Once linked, and provided the new row has status_int 1,
                                // pstatus_int 1 and the same item, the original drops out of the
                                // first half on later calls and its linked amounts are summed in
                                // the second. For example, an original of 5 with a new linked row
                                // of -3 then offers 2, so a later request for 3 no longer picks
                                // it.
                                strSQL = "update t_opr_bih_patientcharge a set a.pchargeidorg_chr=? where a.pchargeid_chr=? and a.hjalririaid_chr = ?";
                                objHRPSvc.CreateDatabaseParameter(3, ref objParamArr);
                                objParamArr[0].Value = p_strPchargeidorg;
                                objParamArr[1].Value = p_strPchargeid;
                                objParamArr[2].Value = p_strHjalririaID;
                                // Only this update's status becomes the method's result, so a
                                // successful link returns what lngExecuteParameterSQL gives for
                                // the update.
                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngAffected, objParamArr);
                            }
                            objHRPSvc.Dispose();
                            objHRPSvc = null;
                        } catch (System.Exception objEx) {
                            // The exception is logged and lngRes is returned as last set, so a
                            // failure can come back with the privilege check's non-negative value.
                            jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                            objLogger.LogError(objEx);
                        }
                        return lngRes;
                    }
                    /// <summary>
                    /// 保存铁路计费信息
                    /// </summary>
                    [System.EnterpriseServices.AutoComplete()]
                    public long m_lngSaveGTChargeInfo(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.Ins.ValueObject.clsGTCharge_VO p_objChargeVo, string p_strHjalririaID) {
                        // lngRes ends as the insert's status on success, or -1 when an exception
                        // is caught.
                        long lngRes = 0;
                        long lngAffected = 0;
                        // objTimeSvc is created before the privilege check and is used only to
                        // fetch the creation time for the inserted row. It is never disposed here.
                        jalmeDor.Base.HRPService.clsHRPTableService objTimeSvc = new jalmeDor.Base.HRPService.clsHRPTableService();

                        lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngSaveGTChargeInfo");
                        if (lngRes < 0) {
                            return -1;
                        }

                        try {
                            // Saving replaces rather than appends. The registration's existing
                            // rows with chargeflag_int 0 and status_int 1 in this hjalriria are
                            // deleted first, then one new row is inserted. Rows with any other
                            // chargeflag_int are kept.
                            string strSQL = @"delete from t_opr_bih_railwaychargeinfo a
                                               where a.chargeflag_int = 0
                                                 and a.status_int = 1
                                                 and a.registerid_chr = ?
                                                 and a.hjalririaid_chr = ?";
                            // objParamArr is created once and rebuilt for the insert with its own
                            // count of twelve.
                            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                            System.Data.IDataParameter[] objParamArr = null;
                            objHRPSvc.CreateDatabaseParameter(2, ref objParamArr);
                            objParamArr[0].Value = p_objChargeVo.m_strRegisterId;
                            objParamArr[1].Value = p_strHjalririaID;
                            // The delete's status is overwritten by the insert. Deleting zero
                            // rows, for a registration with no earlier record, is not treated as a
                            // failure.
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngAffected, objParamArr);

                            // recorkid is filled inside the statement from
                            // seq_railwaychargeinfo.nextval, so thirteen columns take only twelve
                            // placeholders, and the new key is not returned to the caller.
                            strSQL = @"insert into t_opr_bih_railwaychargeinfo
                                         (recorkid,
                                          registerid_chr,
                                          totalsum_mny,
                                          acctsum_mny,
                                          accountpay_mny,
                                          cashpay_mny,
                                          balance_mny,
                                          createemp_chr,
                                          createdate_dat,
                                          status_int,
                                          chargeflag_int,
                                          serialno_vchr,
                                          hjalririaid_chr)
                                       values
                                         (seq_railwaychargeinfo.nextval, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                            objHRPSvc.CreateDatabaseParameter(12, ref objParamArr);
                            // Values follow the column list after recorkid: registration, five
                            // money amounts, creator, creation time, status, charge flag, serial
                            // number and hjalriria.
                            objParamArr[0].Value = p_objChargeVo.m_strRegisterId;
                            objParamArr[1].Value = p_objChargeVo.m_dmlTotalSum;
                            objParamArr[2].Value = p_objChargeVo.m_dmlAcctSum;
                            objParamArr[3].Value = p_objChargeVo.m_dmlAccountPay;
                            objParamArr[4].Value = p_objChargeVo.m_dmlCashPay;
                            objParamArr[5].Value = p_objChargeVo.m_dmlBalance;
                            objParamArr[6].Value = p_objChargeVo.m_strCreateemp;
                            // The creation time comes from m_mthGetDateCurrentTimeByDataBase on
                            // the separate service instance, not from the application clock.
                            objParamArr[7].Value = objTimeSvc.m_mthGetDateCurrentTimeByDataBase();
                            // status_int 1 and chargeflag_int 0 are exactly the values the delete
                            // matches, so a later save for the same registration and hjalriria
                            // removes this row before inserting its replacement.
                            objParamArr[8].Value = 1;
                            objParamArr[9].Value = 0;
                            objParamArr[10].Value = p_objChargeVo.m_strSerialNo;
                            objParamArr[11].Value = p_strHjalririaID;
                            // The method returns the insert's status when no exception is raised.
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngAffected, objParamArr);
                            objHRPSvc.Dispose();
                            objHRPSvc = null;
                        } catch (System.Exception objEx) {
                            jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                            // Unlike the other methods, this catch forces -1, so any exception in
                            // the delete or insert is reported as a failure.
                            lngRes = -1;
                            // Because the exception is caught, AutoComplete would otherwise see a
                            // normal return and complete the context. SetAbort marks it as failed
                            // instead, so a transaction the call runs in is rolled back rather
                            // than keeping the delete without the insert.
                            System.EnterpriseServices.ContextUtil.SetAbort();
                            objLogger.LogError(objEx);
                        }
                        return lngRes;
                    }

                    /// <summary>
                    /// 保存借床信息
                    /// </summary>
                    [System.EnterpriseServices.AutoComplete()]
                    public long m_lngSaveLendBedInfo(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.Ipd.ValueObject.clsLendBedRecord_VO p_objLendBedInfo, out string p_strIndex, string p_strHjalririaID) {
                        long lngRes = 0;
                        // lngAffected is passed to the insert but never read, so its starting
                        // value of -1 has no effect on the result.
                        long lngAffected = -1;
                        p_strIndex = "";

                        lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngSaveLendBedInfo");
                        if (lngRes < 0) {
                            return -1;
                        }

                        try {
                            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                            System.Data.IDataParameter[] objParamArr = null;
                            // The sequence value is fetched in its own query, before the insert,
                            // so the method knows the new key and can hand it back through
                            // p_strIndex.
                            string strSQL = "select seq_lendbedinfo.nextval from dual";
                            System.Data.DataTable dtSeq = new System.Data.DataTable();
                            // The status of this fetch is kept only until the insert overwrites
                            // it.
                            lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, ref dtSeq);
                            // The key is kept as a string and stored in recordindex_chr. An empty
                            // result table would throw here, before any insert, leaving p_strIndex
                            // empty.
                            string strRecordIndex = dtSeq.Rows[0][0].ToString();

                            strSQL = @"insert into t_opr_bih_lendbed
                                         (recordindex_chr, registerid_chr, startdate_dat, enddate_dat, srcdeptid_chr, hjalririaid_chr)
                                       values
                                         (?, ?, ?, ?, ?, ?)";
                            objHRPSvc.CreateDatabaseParameter(6, ref objParamArr);
                            objParamArr[0].Value = strRecordIndex;
                            objParamArr[1].Value = p_objLendBedInfo.m_strRegisterID;
                            // Start and end dates arrive as strings and are parsed with
                            // Convert.ToDateTime. An unparseable value throws before the insert,
                            // so nothing is written and p_strIndex stays empty, while the sequence
                            // value already drawn is not reused.
                            objParamArr[2].Value = System.Convert.ToDateTime(p_objLendBedInfo.m_strStartDate);
                            objParamArr[3].Value = System.Convert.ToDateTime(p_objLendBedInfo.m_strEndDate);
                            objParamArr[4].Value = p_objLendBedInfo.m_strSrcDeptID;
                            objParamArr[5].Value = p_strHjalririaID;
                            // lngRes becomes the insert's status, which is what the method returns
                            // on success.
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngAffected, objParamArr);
                            // p_strIndex is set once the insert call returns without an exception,
                            // whatever status that call reported.
                            p_strIndex = strRecordIndex;
                            objHRPSvc.Dispose();
                            objHRPSvc = null;
                        } catch (System.Exception objEx) {
                            // Only logging happens here, and lngRes is not changed, so the caller
                            // sees the status of the last call that finished before the failure.
                            jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                            objLogger.LogError(objEx);
                        }
                        return lngRes;
                    }
                }
            }
        }
    }
}
