/*
 * Settles an inpatient account inside one COM+ transaction in the method m_lngReckoningBadCP, with
 * branches picked by ChargeType, DayChrgType, PrePayDeal and SaveYbFlag. It inserts the caller's
 * new charge lines, checks line counts for type 2 and may refund an earlier settlement for type 6.
 * It then writes a settlement header keyed by a ChargeNo built from the database clock, and ties
 * category, invoice, payment, item-entry, day-account, prepay, registration, transfer, insurance,
 * bank and arrears rows to that number. The dtSource table is shared state: its pchargeid_chr
 * column decides which lines get stamped and copied.
 */
namespace jalmeDor.Ipd.Charge.Svc
{
    using jalmeDor.Base.HRPService;
    using jalmeDor.Base.MiddleTier;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.EnterpriseServices;
    using System.Security.Principal;
    using System.Text;
    using clsBihInvoiceCat_VO = jalmeDor.Opd.ValueObject.clsBihInvoiceCat_VO;
    using clsBihChargeCat_VO = jalmeDor.Opd.ValueObject.clsBihChargeCat_VO;
    using clsBihPayment_VO = jalmeDor.Opd.ValueObject.clsBihPayment_VO;
    using ValueObject;

    public partial class clsCharge : clsMiddleTierBase
    {
        /// <summary>
        /// 计价（收费）
        /// </summary>
        [AutoComplete(true)]
        public long m_lngReckoningBadCP(IPrincipal p_objPrincipal, List<clsBihPatientCharge_VO> lstPatientChargeVo, DataTable dtSource,
            int DayChrgType, ArrayList DayAccountsArr, clsBihCharge_VO Charge_VO, ArrayList ChargeCatArr,
            clsBihInvoice_VO Invoice_VO, List<clsBihInvoiceCat_VO> InvoCatArr, ArrayList PaymentArr,
            int PrePayDeal, ArrayList PrePayIDArr, int ChargeType, clsBihConfirm_VO Confirm_VO,
            clsBihPrePay_VO PrePay_VO, bool p_blnPrePayFlag, out string ChargeNo, out string p_strPrePayID,
            string p_strHjalririaID
            )
        {
            // lngRes holds the status of the most recent call, and each later call overwrites it.
            // The value returned at the end is therefore the result of the last statement that
            // ran, normally the arrears insert near the bottom, and not a combined result. Most
            // step results are never checked. Only a thrown exception, the sequence check and the
            // type 2 count check make the method return -1 and vote the transaction down.
            long lngRes = 0;
            long lngAffected = 0;
            // Both out parameters have to be assigned before the first possible return.
            // p_strPrePayID keeps this empty value unless the prepay step near the end creates a
            // record through m_lngAddPrePay. ChargeNo is cleared just below, so a call rejected by
            // the privilege check hands back an empty settlement number.
            p_strPrePayID = string.Empty;
            string strSQL = "";
            clsHRPTableService p_objHRPTable = new clsHRPTableService();
            #region 变量声明
            jalmeDor.Ipd.ValueObject.clsBihDayAccounts_VO p_objBihDayAccounts;
            clsPrePay p_objPrePay;
            DataTable p_dtPrePayLimit;
            #endregion
            ChargeNo = "";
            #region 检测对象调用权限
            // The privilege check runs outside the try block. A negative result returns -1 before
            // any database work and without SetAbort, because nothing has been written yet. Any
            // result of zero or more lets the method go on.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                      "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngReckoningBadCP");
            if (lngRes < 0)
                return -1;
            #endregion
            try
            {
                // Every database step below goes through this one table-service object. It is
                // disposed only at the end of the try block, after the arrears insert.
                p_objHRPTable = new clsHRPTableService();
                IDataParameter[] p_objOraParameter = null;

                // New charge lines are written only when the caller passed at least one value
                // object. With an empty list nothing is inserted, no sequence values are fetched,
                // and dtSource is left as it came in, so later steps work only on the rows the
                // caller already put into dtSource.
                if (lstPatientChargeVo.Count > 0)
                {
                    DbType[] oraType;
                    object[][] objSaveData;
                    long[] lngSeqs = null;
                    p_objHRPTable = new clsHRPTableService();
                    int intRow = lstPatientChargeVo.Count;
                    // One sequence value is fetched for each value object in a single call. The
                    // check below requires exactly intRow values back, so every new line gets its
                    // own pchargeid_chr and no line is left without an id.
                    lngRes = p_objHRPTable.m_lngGetSequences("seq_pchargeid", intRow, out lngSeqs);
                    // Any of these conditions rejects the batch: a non-positive status from the
                    // sequence call, no array, an empty array, or a length that differs from the
                    // number of value objects. For example, 3 value objects and only 2 sequence
                    // values fail here.
                    if (lngRes <= 0 || lngSeqs == null || lngSeqs.Length <= 0 || lngSeqs.Length != intRow)
                    {
                        // Returning normally would let AutoComplete vote to commit. SetAbort votes
                        // the COM+ transaction to roll back, and -1 is returned as a failure.
                        ContextUtil.SetAbort();
                        return -1;
                    }
                    // Most columns are literals in the statement text. Examples are
                    // orderexectype_int 9, discount_dec 100, createtype_int 4, status_int and
                    // pstatus_int 1, and newdiscount_dec 100. Only 28 values come from code, so
                    // each new line starts active and not yet settled, which the type 2 count
                    // query below relies on.
                    strSQL = @"insert into t_opr_bih_patientcharge
                                        (pchargeid_chr, patientid_chr, registerid_chr, chargeactive_dat,
                                         orderid_chr, needconfirm_int, orderexectype_int,
                                         orderexecid_chr, calccateid_chr, invcateid_chr,
                                         chargeitemid_chr, chargeitemname_chr, unit_vchr, unitprice_dec,
                                         amount_dec, discount_dec, ismepay_int, createtype_int,
                                         creator_chr, create_dat, status_int, pstatus_int, clacarea_chr,
                                         createarea_chr, isrich_int, activatetype_int, curareaid_chr,
                                         curbedid_chr, insuracedesc_vchr, spec_vchr, doctorid_chr,
                                         doctor_vchr, doctorgroupid_chr, patientnurse_int, active_dat,
                                         activator_chr, totalmoney_dec, newdiscount_dec,
                                         putmedicineflag_int, chargedoctorid_chr, chargedoctor_vchr, chargedoctorgroupid_chr, 
                                         discountflag,itemchargetype_vchr,hjalririaid_chr)
                                 values (?, ?, ?, ?, '', 0, 9,
                                         '', ?, ?,
                                         ?, ?, ?, ?,
                                         ?, 100, 0, 4,
                                         ?, ?, 1, 1, ?,
                                         ?, 0, 1, ?,
                                         ?, '', ?, ?,
                                         ?, ?,0, ?,
                                         ?, ?,100,
                                         0, ?, ?, ?, 0,'',?)";

                    // The 28 types follow the order of the 28 question marks in the statement
                    // above and the 28 column arrays filled below. Adding or moving a column means
                    // changing the statement, this type list and the fill order together, or
                    // values get bound to the wrong columns.
                    oraType = new DbType[28] { DbType.String, DbType.String, DbType.String, DbType.Date,
                                               DbType.String, DbType.String, DbType.String, DbType.String,
                                               DbType.String, DbType.String, DbType.Decimal,DbType.String, DbType.Date, DbType.String, DbType.String, DbType.String,
                                               DbType.String, DbType.String, DbType.String, DbType.String, DbType.String, DbType.Date,
                                               DbType.String,DbType.Decimal,DbType.String,DbType.String,DbType.String,DbType.String};

                    // The batch data is column-major: objSaveData[column][row]. There is one array
                    // per parameter, each intRow long. The batch save binds column k of every row
                    // to the k-th placeholder.
                    objSaveData = new object[28][];
                    for (int i = 0; i < 28; i++)
                    {
                        objSaveData[i] = new object[intRow];
                    }

                    // change sets the sign for each new line. The first value object is stored as
                    // given, and every later one has its Amount and TotalMoney_dec negated.
                    // UnitPrice and the other fields are not negated. For example, three lines
                    // with amounts 5, 2 and 3 are stored as 5, -2 and -3.
                    int change = 1;
                    // count is read before the loop and marks the last row of dtSource. That row
                    // receives the id of the first new line further down. dtSource must hold at
                    // least one row whenever new lines are passed, or the index count - 1 is -1
                    // and throws.
                    int count = dtSource.Rows.Count;
                    // BeginLoadData suspends notifications, index upkeep and constraints while the
                    // single pchargeid_chr cell is written. EndLoadData turns them back on.
                    dtSource.BeginLoadData();
                    for (int i = 0; i < intRow; i++)
                    {
                        if (i == 0)
                        {
                            change = 1;
                        }
                        else
                        {
                            change = -1;
                        }
                        // l starts at -1 and is pre-incremented before each store, so the first
                        // value lands in column 0. The order of the assignments below is the
                        // binding order and has to match the placeholders in the statement.
                        int l = -1;
                        clsBihPatientCharge_VO objPatientCharge = lstPatientChargeVo[i];
                        // The sequence value is left-padded with zeros to 18 characters. For
                        // example, 12345 becomes thirteen zeros followed by 12345. The same padded
                        // text is written into dtSource below, so both places must use the same
                        // padding or the later update would match no row.
                        objSaveData[++l][i] = lngSeqs[i].ToString().PadLeft(18, '0');
                        objSaveData[++l][i] = objPatientCharge.PatientID;
                        objSaveData[++l][i] = objPatientCharge.RegisterID;
                        // ActiveDat is converted twice: once for chargeactive_dat here and once
                        // for active_dat further down. A value that Convert.ToDateTime cannot
                        // parse throws, the catch block aborts, and the method returns -1.
                        objSaveData[++l][i] = Convert.ToDateTime(objPatientCharge.ActiveDat);
                        objSaveData[++l][i] = objPatientCharge.CalcCateID;
                        objSaveData[++l][i] = objPatientCharge.InvCateID;
                        objSaveData[++l][i] = objPatientCharge.ChargeItemID;
                        objSaveData[++l][i] = objPatientCharge.ChargeItemName;
                        objSaveData[++l][i] = objPatientCharge.Unit;
                        objSaveData[++l][i] = objPatientCharge.UnitPrice;
                        // Amount is multiplied by the sign chosen above. A second line with amount
                        // 2 is stored as -2, while the first line keeps its own sign.
                        objSaveData[++l][i] = objPatientCharge.Amount * change;
                        objSaveData[++l][i] = objPatientCharge.Creator;
                        objSaveData[++l][i] = Convert.ToDateTime(objPatientCharge.CreateDat);
                        objSaveData[++l][i] = objPatientCharge.ClacArea;
                        objSaveData[++l][i] = objPatientCharge.CreateArea;

                        objSaveData[++l][i] = objPatientCharge.CurAreaID;
                        objSaveData[++l][i] = objPatientCharge.CurBedID;
                        objSaveData[++l][i] = objPatientCharge.SPEC_VCHR;
                        objSaveData[++l][i] = objPatientCharge.DoctorID;
                        objSaveData[++l][i] = objPatientCharge.Doctor;
                        objSaveData[++l][i] = objPatientCharge.DoctorGroupID;
                        objSaveData[++l][i] = Convert.ToDateTime(objPatientCharge.ActiveDat);
                        objSaveData[++l][i] = objPatientCharge.Activator;
                        // TotalMoney_dec follows the same sign rule as Amount. If a first line
                        // totals 50 and a second totals 20, the rows store 50 and -20.
                        objSaveData[++l][i] = objPatientCharge.TotalMoney_dec * change;
                        objSaveData[++l][i] = objPatientCharge.CHARGEDOCTORID_CHR;
                        objSaveData[++l][i] = objPatientCharge.CHARGEDOCTOR_VCHR;
                        objSaveData[++l][i] = objPatientCharge.CHARGEDOCTORGROUPID_CHR;
                        // The hjalriria id is the last value bound, and it matches the last
                        // question mark, hjalririaid_chr. Every table written by this method is
                        // filtered or keyed by this same id.
                        objSaveData[++l][i] = p_strHjalririaID;
                        if (i == 0)
                        {
                            // Only the first new line's id is copied into dtSource, and it goes
                            // into the last row, not row 0. The update and item-entry steps later
                            // read pchargeid_chr from dtSource, so this is how that line is picked
                            // up and stamped with ChargeNo. The other new lines are not written
                            // back to dtSource.
                            dtSource.Rows[count - 1]["pchargeid_chr"] = lngSeqs[i].ToString().PadLeft(18, '0');
                        }
                    }
                    dtSource.EndLoadData();
                    // AcceptChanges marks the edited cell as unchanged. The table then carries no
                    // pending row state, and it is read again, never saved, by the later steps.
                    dtSource.AcceptChanges();
                    // The batch result goes into lngRes but is not checked. A batch that fails
                    // without throwing does not stop the settlement, and the next assignment to
                    // lngRes hides it.
                    lngRes = p_objHRPTable.m_lngSaveArrayWithParametersWithAffected(strSQL, objSaveData, out lngAffected, oraType);
                }
                #region 记账定额
                // Setting 1148 for this hjalriria switches the type 2 count check on. The default
                // "0" is kept when the query fails or finds no row, so the check runs only when
                // the setting text is exactly "1".
                string p_chargeSean = "0";
                strSQL = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '1148' and a.hjalririaid_chr = ?";
                DataTable dtChargeSeal = new DataTable();
                p_objOraParameter = null;
                p_objHRPTable.CreateDatabaseParameter(1, out p_objOraParameter);
                p_objOraParameter[0].Value = p_strHjalririaID;
                lngRes = p_objHRPTable.lngGetDataTableWithParameters(strSQL, out dtChargeSeal, p_objOraParameter);
                // Only the first row of the settings query is read. With no row, the default above
                // stays in place.
                if (lngRes > 0 && dtChargeSeal.Rows.Count>0)
                {
                    p_chargeSean = dtChargeSeal.Rows[0]["setstatus_int"].ToString();
                }
                // For type 2 the number of rows in dtSource must equal the number of the
                // registration's lines that are active and not yet settled (status 1, pstatus 1).
                // The lines just inserted have those literal values, so they are part of the
                // count. For example, 4 rows in dtSource against 4 matching lines passes.
                if (ChargeType == 2 && p_chargeSean == "1")//医保记账
                {
                    /////记账定额
                    strSQL = @"select t.status_int
  from t_opr_bih_patientcharge t
 where t.pstatus_int = 1
   and t.status_int = 1
   and t.registerid_chr = ?
   and t.hjalririaid_chr = ?";
                    // A new two-element parameter array replaces the old one, and values are set
                    // by position: the registration id first, then the hjalriria id, in the order
                    // of the question marks.
                    p_objHRPTable.CreateDatabaseParameter(2, out p_objOraParameter);
                    p_objOraParameter[0].Value = Charge_VO.RegisterID;
                    p_objOraParameter[1].Value = p_strHjalririaID;
                    DataTable dtchargeno = new DataTable();
                    lngRes = p_objHRPTable.lngGetDataTableWithParameters(strSQL, out dtchargeno, p_objOraParameter);
                    // Setting 1119 decides whether lines of linked registrations also count. Those
                    // are registrations with pstatus_int 2 or 3 whose relateregisterid_chr points
                    // at this registration. The default "0" leaves them out.
                    string p_isMerge = "0";
                    strSQL = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '1119' and a.hjalririaid_chr = ?";
                    DataTable dtIsMerge = new DataTable();
                    p_objOraParameter = null;
                    p_objHRPTable.CreateDatabaseParameter(1, out p_objOraParameter);
                    p_objOraParameter[0].Value = p_strHjalririaID;
                    // The settings query reuses the shared parameter variable and overwrites the
                    // registration parameters built for the count query. Those have already been
                    // used by then.
                    lngRes = p_objHRPTable.lngGetDataTableWithParameters(strSQL, out dtIsMerge, p_objOraParameter);
                    if (lngRes > 0 && dtIsMerge.Rows.Count > 0)
                    {
                        p_isMerge = dtIsMerge.Rows[0]["setstatus_int"].ToString();
                    }
                    if (p_isMerge == "1")//查询婴儿的记账
                    {
                        strSQL = @"select t.status_int
                  from t_opr_bih_patientcharge t, t_opr_bih_register t1
                 where t.pstatus_int = 1
                   and t.status_int = 1
                   and t.registerid_chr = t1.registerid_chr
                   and t1.pstatus_int in (2, 3)
                   and t1.relateregisterid_chr = ? 
                   and t1.hjalririaid_chr = ?";
                        p_objHRPTable.CreateDatabaseParameter(2, out p_objOraParameter);
                        p_objOraParameter[0].Value = Charge_VO.RegisterID;
                        p_objOraParameter[1].Value = p_strHjalririaID;
                        DataTable dtdetailno = new DataTable();
                        // The linked-registration query has the same single status_int column as
                        // the first count query. Its rows can therefore be merged straight into
                        // dtchargeno.
                        lngRes = p_objHRPTable.lngGetDataTableWithParameters(strSQL, out dtdetailno, p_objOraParameter);
                        if (lngRes > 0 && dtdetailno.Rows.Count > 0)
                        {
                            // DataTable.Merge without a primary key appends the rows. For example,
                            // 3 own lines plus 2 linked lines give 5, and dtSource then has to
                            // hold exactly 5 rows to pass the check below.
                            dtchargeno.Merge(dtdetailno);
                        }
                    }
                    // A count mismatch returns -1 before the settlement row, invoice or payments
                    // are written. The new charge lines from above have already been sent by then,
                    // so SetAbort votes the transaction down to roll them back.
                    if (dtSource.Rows.Count != dtchargeno.Rows.Count)
                    {
                        ContextUtil.SetAbort();
                        return -1;
                    }
                }

                // For type 6 the method looks for an earlier settlement of this registration that
                // has no type 2 charge on its invoice yet. The settlement must have status 1,
                // class 3, type 1 and recflag 1, and the invoice is found through chargedefinv.
                if (ChargeType == 6)
                {
                    ////处理返款的产生新的退款单问题
                    strSQL = @"select a.chargeno_chr, c.invoiceno_vchr
                              from t_opr_bih_charge       a,
                                   t_opr_bih_chargedefinv b,
                                   t_opr_bih_invoice2     c,
                                   t_opr_bih_register     d
                             where not exists (select 'X'
                                      from t_opr_bih_charge       e,
                                           t_opr_bih_invoice2     f,
                                           t_opr_bih_chargedefinv g
                                     where e.chargeno_chr = g.chargeno_chr
                                       and g.invoiceno_vchr = f.invoiceno_vchr
                                       and g.invoiceno_vchr = c.invoiceno_vchr
                                       and e.type_int = 2
                                       and e.status_int = 1
                                       and e.hjalririaid_chr = ?
                                       and f.hjalririaid_chr = ?
                                       and g.hjalririaid_chr = ?)
                               and a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.status_int = 1
                               and a.class_int = 3
                               and a.type_int = 1
                               and a.recflag_int = 1
                               and a.registerid_chr = d.registerid_chr
                               and a.registerid_chr = ?
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and d.hjalririaid_chr = ?";
                    // Eight parameters in the order the ? marks appear: three hjalriria ids for the
                    // subquery, then the registration id, then four hjalriria ids for the outer
                    // tables.
                    p_objHRPTable.CreateDatabaseParameter(8, out p_objOraParameter);
                    p_objOraParameter[0].Value = p_strHjalririaID;
                    p_objOraParameter[1].Value = p_strHjalririaID;
                    p_objOraParameter[2].Value = p_strHjalririaID;
                    p_objOraParameter[3].Value = Charge_VO.RegisterID;
                    p_objOraParameter[4].Value = p_strHjalririaID;
                    p_objOraParameter[5].Value = p_strHjalririaID;
                    p_objOraParameter[6].Value = p_strHjalririaID;
                    p_objOraParameter[7].Value = p_strHjalririaID;
                    // p_dtPrePayLimit is reused to hold the found settlement and invoice number
                    // pairs.
                    lngRes = p_objHRPTable.lngGetDataTableWithParameters(strSQL, out p_dtPrePayLimit, p_objOraParameter);
                    // The refund runs only when exactly one settlement and invoice pair is found.
                    // With none, or with several, nothing is refunded and the method goes on. The
                    // status from m_lngRefundment is stored in lngRes but not checked, and the
                    // next step overwrites it.
                    if (lngRes > 0 && p_dtPrePayLimit.Rows.Count == 1)
                    {
                        string strLastChargeNo = p_dtPrePayLimit.Rows[0]["chargeno_chr"].ToString();
                        string strLastInvcNo = p_dtPrePayLimit.Rows[0]["invoiceno_vchr"].ToString();
                        lngRes = m_lngRefundment(p_objPrincipal, strLastChargeNo, strLastInvcNo, Charge_VO.OperEmp, 6, 0, 0,p_strHjalririaID);
                    }
                }
                #endregion

                #region 更新或插入记费表
                // The database clock, not the local clock, supplies both the settlement number and
                // the operdate_dat of the header. The same p_objDate is used again for the
                // railway, tornevel and bursary rows, so those rows share one timestamp.
                DateTime p_objDate = p_objHRPTable.m_mthGetDateCurrentTimeByDataBase();
                // ChargeNo is 20 digits: four for the year, two each for month, day, hour, minute
                // and second, then six fractional digits. It is the out value returned to the
                // caller. It also ties together every row written below, through chargeno_chr,
                // paymoneyid_chr or chargeno_vchr.
                ChargeNo = p_objDate.ToString("yyyyMMddHHmmssffffff");
                string p_strRegisterID = Charge_VO.RegisterID;
                string p_strInvoiceNo = Invoice_VO.InvoiceNo;
                strSQL = @" insert into t_opr_bih_charge
                                       (chargeno_chr,
                                        registerid_chr,
                                        paytypeid_chr,
                                        patienttype_chr,
                                        totalsum_mny,
                                        sbsum_mny,
                                        acctsum_mny,
                                        operemp_chr,
                                        operdate_dat,
                                        recflag_int,
                                        recemp_chr,
                                        recdate_dat,
                                        class_int,
                                        type_int,
                                        status_int,
                                        billno_int,
                                        areaid_chr,
                                        discar_mny,arrearagetype_int,
                                        hjalririaid_chr)
                                     values
                                       (?, ?, ?, ?, ?, ?, ?, ?, ?, 0, null, null, ?, 1, 1, ?, ?, ?,?,?)";
                // There are 15 parameters in question-mark order. Index 9 fills class_int with 3
                // and index 13 fills arrearagetype_int with 1. The text itself fixes recflag_int
                // to 0, recemp_chr and recdate_dat to null, and type_int and status_int to 1.
                p_objHRPTable.CreateDatabaseParameter(15, out p_objOraParameter);
                p_objOraParameter[0].Value = ChargeNo;
                p_objOraParameter[1].Value = Charge_VO.RegisterID;
                p_objOraParameter[2].Value = Charge_VO.PayTypeID;
                p_objOraParameter[3].Value = Charge_VO.PatientType;
                p_objOraParameter[4].Value = Charge_VO.TotalSum;
                p_objOraParameter[5].Value = Charge_VO.SbSum;
                p_objOraParameter[6].Value = Charge_VO.AcctSum;
                p_objOraParameter[7].Value = Charge_VO.OperEmp;
                p_objOraParameter[8].Value = p_objDate;
                p_objOraParameter[9].Value = 3;
                p_objOraParameter[10].Value = Charge_VO.BillNO;
                p_objOraParameter[11].Value = Charge_VO.CurrAreaID;
                p_objOraParameter[12].Value = Charge_VO.DiscarSum;
                p_objOraParameter[13].Value = 1;
                p_objOraParameter[14].Value = p_strHjalririaID;
                lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);

                //去掉金额为0的核算分类
                List<clsBihChargeCat_VO> lstChargeCat = new List<clsBihChargeCat_VO>();
                // Each element is read with an as cast. An element of another type gives null, and
                // reading its TotalSum throws, which sends control to the catch block and returns
                // -1.
                int intCatCount = ChargeCatArr.Count;
                for (int i = 0; i < intCatCount; i++)
                {
                    clsBihChargeCat_VO objCat = ChargeCatArr[i] as clsBihChargeCat_VO;
                    // The test is inequality with zero, so negative category totals are kept and
                    // written like positive ones. Only exact zeros are dropped.
                    if (objCat.TotalSum != 0)
                    {
                        lstChargeCat.Add(objCat);
                    }
                }
                intCatCount = lstChargeCat.Count;
                if (intCatCount > 0)
                {
                    // Six types follow the six columns of the chargecat insert: settlement number,
                    // department, item category, total, account amount and hjalriria id.
                    DbType[] oraTypeCat = new DbType[6] { DbType.String, DbType.String, DbType.String,
                                                          DbType.Decimal, DbType.Decimal, DbType.String };
                    object[][] objSaveCat = new object[6][];
                    for (int i = 0; i < 6; i++)
                    {
                        objSaveCat[i] = new object[intCatCount];
                    }
                    for (int i = 0; i < intCatCount; i++)
                    {
                        clsBihChargeCat_VO objChargeCat = lstChargeCat[i];
                        objSaveCat[0][i] = ChargeNo;
                        objSaveCat[1][i] = objChargeCat.DeptID;
                        objSaveCat[2][i] = objChargeCat.ItemCatID;
                        objSaveCat[3][i] = objChargeCat.TotalSum;
                        objSaveCat[4][i] = objChargeCat.AcctSum;
                        objSaveCat[5][i] = p_strHjalririaID;
                    }
                    strSQL = @"insert into t_opr_bih_chargecat(chargeno_chr, deptid_chr, itemcatid_chr, totalsum_mny, acctsum_mny, hjalririaid_chr) values(  
                                                                            ?, ?, ?, ?, ?, ?)";
                    lngRes = p_objHRPTable.m_lngSaveArrayWithParametersWithAffected(strSQL, objSaveCat, out lngAffected, oraTypeCat);
                }

                // One row links ChargeNo to the invoice number. The same InvoiceNo is written to
                // invoice2 and to each invoice2de row below, so the three tables join on that
                // number. The type 6 lookup above depends on this link.
                strSQL = "insert into t_opr_bih_chargedefinv(chargeno_chr, invoiceno_vchr, hjalririaid_chr) values(?, ?, ?)";
                p_objHRPTable.CreateDatabaseParameter(3, out p_objOraParameter);
                p_objOraParameter[0].Value = ChargeNo;
                p_objOraParameter[1].Value = p_strInvoiceNo;
                p_objOraParameter[2].Value = p_strHjalririaID;
                lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);

                strSQL = @"insert into t_opr_bih_invoice2
                                      (invoiceno_vchr,
                                       invdate_dat,
                                       totalsum_mny,
                                       sbsum_mny,
                                       acctsum_mny,
                                       status_int,
                                       confirmemp_chr,
                                       confirmdate_dat,
                                       split_int,
                                       discar_mny,
                                       hjalririaid_chr)
                                    values
                                      (?, sysdate, ?, ?, ?, ?, null, null, ?, ?, ?)";
                // There are eight parameters. invdate_dat comes from the database sysdate in the
                // statement, and confirmemp_chr and confirmdate_dat start as null.
                p_objHRPTable.CreateDatabaseParameter(8, out p_objOraParameter);
                p_objOraParameter[0].Value = Invoice_VO.InvoiceNo;
                p_objOraParameter[1].Value = Invoice_VO.TotalSum;
                p_objOraParameter[2].Value = Invoice_VO.SbSum;
                p_objOraParameter[3].Value = Invoice_VO.AcctSum;
                p_objOraParameter[4].Value = Invoice_VO.Status;
                p_objOraParameter[5].Value = Invoice_VO.Split;
                p_objOraParameter[6].Value = Invoice_VO.DiscarSum;
                p_objOraParameter[7].Value = p_strHjalririaID;
                lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);

                //去掉金额为0的发票分类
                for (int i = InvoCatArr.Count - 1; i >= 0; i--)
                {
                    clsBihInvoiceCat_VO objInvCat = InvoCatArr[i];
                    if (objInvCat.TotalSum == 0)
                    {
                        InvoCatArr.RemoveAt(i);
                    }
                }
                int intInvCatCount = InvoCatArr.Count;
                if (intInvCatCount > 0)
                {
                    // Five types match the invoice2de columns: invoice number, item category,
                    // total, account amount and hjalriria id.
                    DbType[] oraTypeInv = new DbType[5] { DbType.String, DbType.String, DbType.Decimal, DbType.Decimal, DbType.String };
                    object[][] objSaveInv = new object[5][];
                    for (int i = 0; i < 5; i++)
                    {
                        objSaveInv[i] = new object[intInvCatCount];
                    }
                    for (int i = 0; i < intInvCatCount; i++)
                    {
                        clsBihInvoiceCat_VO objInvCat = InvoCatArr[i];
                        objSaveInv[0][i] = p_strInvoiceNo;
                        objSaveInv[1][i] = objInvCat.ItemCatID;
                        objSaveInv[2][i] = objInvCat.TotalSum;
                        objSaveInv[3][i] = objInvCat.AcctSum;
                        objSaveInv[4][i] = p_strHjalririaID;
                    }
                    strSQL = "insert into t_opr_bih_invoice2de(invoiceno_vchr, itemcatid_chr, totalsum_mny, acctsum_mny, hjalririaid_chr) values(?, ?, ?, ?, ?)";
                    lngRes = p_objHRPTable.m_lngSaveArrayWithParametersWithAffected(strSQL, objSaveInv, out lngAffected, oraTypeInv);
                }

                // Payments are written only when PaymentArr holds items, and each item is read
                // with an as cast. An item of another type gives null and throws at PayType, which
                // aborts the whole settlement.
                int intPayCount = PaymentArr.Count;
                if (intPayCount > 0)
                {
                    DbType[] oraTypePay = new DbType[5] { DbType.String, DbType.Int32, DbType.Decimal, DbType.Decimal, DbType.String };
                    object[][] objSavePay = new object[5][];
                    for (int i = 0; i < 5; i++)
                    {
                        objSavePay[i] = new object[intPayCount];
                    }
                    for (int i = 0; i < intPayCount; i++)
                    {
                        clsBihPayment_VO objPay = PaymentArr[i] as clsBihPayment_VO;
                        objSavePay[0][i] = ChargeNo;
                        objSavePay[1][i] = objPay.PayType;
                        objSavePay[2][i] = objPay.PaySum;
                        objSavePay[3][i] = objPay.RefuSum;
                        objSavePay[4][i] = p_strHjalririaID;
                    }
                    // The two card columns are fixed to null in the statement text. Only type,
                    // paid sum and refund sum come from each payment value object.
                    strSQL = @"insert into t_opr_bih_payment(chargeno_vchr, paytype_int, paycardtype_int, paycardno_vchr, paysum_mny, refusum_mny, hjalririaid_chr) values(  
                                                          ?, ?, null, null, ?, ?, ?)";
                    lngRes = p_objHRPTable.m_lngSaveArrayWithParametersWithAffected(strSQL, objSavePay, out lngAffected, oraTypePay);
                }
                #endregion

                #region 将数据插入门诊计价表
                // strUpdate gathers one clause for each stamped line id. The later steps test only
                // whether it is empty, to decide if any line was collected. Its text is never put
                // into a statement.
                StringBuilder strUpdate = new StringBuilder(50000);
                decimal totalmoney = 0;
                string pchargeid = string.Empty;
                // j is read before the rounding loop. The rounding rows are already part of
                // dtSource, since Select only finds them, so the update batch below sizes its
                // arrays to include them.
                int j = dtSource.Rows.Count;
                DataRow p_drowPatientCharge = null;
                // 将就在现有的数据中找到舍入项并且生成新的patientcharge的记录）
                DataRow[] ArrRows = null;
                // Rounding lines are found by the exact des_vchr text shown. Each one gets a new
                // sequence id and a new patientcharge row, and it is then treated as a normal line
                // of this settlement.
                ArrRows = dtSource.Select("des_vchr ='rounding'");
                foreach (DataRow drow in ArrRows)
                {
                    DataTable dataTable = new DataTable();
                    strSQL = @"select lpad (seq_pchargeid.nextval, 18, '0') from dual";
                    // A fresh id is fetched from the sequence for each rounding row. If the query
                    // does not report success, pchargeid keeps its previous value, which is empty
                    // for the first rounding row, and that value is still used in the insert
                    // below.
                    lngRes = p_objHRPTable.lngGetDataTableWithoutParameters(strSQL, out dataTable);
                    if(lngRes > 0)
                    {
                        pchargeid = dataTable.Rows[0][0].ToString();  //生成patientcharge的id
                        // The new id is written back into dtSource. The update batch further down
                        // then stamps the inserted rounding row by this id, because it reads
                        // pchargeid_chr from every dtSource row.
                        drow["pchargeid_chr"] = pchargeid;
                    }

                    strSQL = @"insert into t_opr_bih_patientcharge (patientid_chr, registerid_chr, active_dat, orderid_chr, orderexectype_int, orderexecid_chr,
                                                             clacarea_chr, createarea_chr, calccateid_chr, invcateid_chr, chargeitemid_chr, chargeitemname_chr, unit_vchr,
                                                             unitprice_dec, amount_dec, discount_dec, ismepay_int, des_vchr, createtype_int, creator_chr, create_dat, operator_chr,
                                                             modify_dat, deactivator_chr, deactivate_dat, status_int, pstatus_int, chearaccount_dat, paymoneyid_chr,
                                                             activator_chr, activatetype_int, isrich_int, isconfirmrefundment, refundmentchecker, refundmentdate, bmstatus_int, curareaid_chr,
                                                             curbedid_chr, doctorid_chr, doctor_vchr, doctorgroupid_chr, needconfirm_int, confirmerid_chr, confirmer_vchr, confirm_dat, 
                                                             chargeactive_dat, TotalMoney_dec, AcctMoney_dec, attachorderid_vchr, attachorderbasenum_dec, spec_vchr, dayaccountid_chr, 
                                                             pchargeid_chr, chargedoctorid_chr, chargedoctor_vchr, chargedoctorgroupid_chr, hjalririaid_chr) values ( 
                                                            ?, ?, null, ?, ?, null, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
                                                            ?, ?, sysdate, ?, sysdate, null, null, 1, ?, null, null, null, ?, ?, null, null, null, null, 
                                                            ?, ?, ?, ?, ?, ?, null, null, null, to_date(?, 'yyyy-mm-dd hh24:mi:ss'), ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    // There are 40 parameters, and the trailing numbers on the lines below are
                    // their 1-based positions. Position 19 fills operator_chr with activator_chr,
                    // and position 20 sets pstatus_int to 3, which the update batch later changes
                    // to 2. active_dat is null, while chargeactive_dat is parsed from the row's
                    // active_dat text with the given to_date format.
                    p_objHRPTable.CreateDatabaseParameter(40, out p_objOraParameter);
                    p_objOraParameter[0].Value = drow["patientid_chr"].ToString();     //1 患者id
                    p_objOraParameter[1].Value = drow["registerid_chr"].ToString();    //2 挂号id
                    // The order id comes from the application server's local clock with 18
                    // characters: date and time plus four fractional digits. Unlike ChargeNo, it
                    // is not taken from the database clock.
                    p_objOraParameter[2].Value = DateTime.Now.ToString("yyyyMMddHHmmssffff");    //3 orderid_chr
                    p_objOraParameter[3].Value = drow["orderexectype_int"].ToString(); //4    
                    p_objOraParameter[4].Value = drow["clacarea_chr"].ToString();      //5
                    p_objOraParameter[5].Value = drow["createarea_chr"].ToString();    //6
                    p_objOraParameter[6].Value = drow["calccateid_chr"].ToString();    //7
                    p_objOraParameter[7].Value = drow["invcateid_chr"].ToString();     //8
                    p_objOraParameter[8].Value = drow["chargeitemid_chr"].ToString();  //9  收费项目id
                    p_objOraParameter[9].Value = drow["chargeitemname_chr"].ToString(); //10 收费项目名称
                    p_objOraParameter[10].Value = drow["unit_vchr"].ToString();        //11
                    p_objOraParameter[11].Value = drow["unitprice_dec"].ToString();    //12
                    p_objOraParameter[12].Value = drow["amount_dec"].ToString();       //13
                    p_objOraParameter[13].Value = drow["discount_dec"].ToString();     //14
                    p_objOraParameter[14].Value = "0";   //15 ismepay_int
                    p_objOraParameter[15].Value = drow["des_vchr"].ToString();         //16 des_vchr
                    p_objOraParameter[16].Value = drow["createtype_int"].ToString();   //17
                    p_objOraParameter[17].Value = drow["creator_chr"].ToString();      //18
                    p_objOraParameter[18].Value = drow["activator_chr"].ToString();    //19
                    p_objOraParameter[19].Value = "3";    //20   
                    p_objOraParameter[20].Value = drow["activatetype_int"].ToString(); //21
                    p_objOraParameter[21].Value = "0";                                 //22 isrich_int  有丰富检查  值为0
                    p_objOraParameter[22].Value = drow["curareaid_chr"].ToString();    //23
                    p_objOraParameter[23].Value = drow["curbedid_chr"].ToString();     //24
                    p_objOraParameter[24].Value = drow["doctorid_chr"].ToString();     //25
                    p_objOraParameter[25].Value = drow["doctor_vchr"].ToString();      //26
                    p_objOraParameter[26].Value = drow["doctorgroupid_chr"].ToString(); //27
                    p_objOraParameter[27].Value = "0";   //28 需要确认标志
                    // chargeactive_dat is built from this text by to_date with the pattern
                    // 'yyyy-mm-dd hh24:mi:ss'. The DataRow value's ToString output must fit that
                    // pattern, or the database rejects the insert and the catch block aborts the
                    // settlement.
                    p_objOraParameter[28].Value = drow["active_dat"].ToString();       //29 记费时间
                    p_objOraParameter[29].Value = drow["totalmoney_dec"].ToString();   //30
                    p_objOraParameter[30].Value = drow["acctmoney_dec"].ToString();    //31
                    p_objOraParameter[31].Value = "";  //32 attachorderid_vchr: null
                    p_objOraParameter[32].Value = "";  //33:null
                    p_objOraParameter[33].Value = drow["spec_vchr"].ToString();   //34 药品规格
                    // The rounding row is linked to the first day-account entry passed in, if
                    // there is one. Otherwise an empty string is bound to dayaccountid_chr.
                    if (DayAccountsArr != null && DayAccountsArr.Count > 0)
                    {
                        p_objOraParameter[34].Value = ((jalmeDor.Ipd.ValueObject.clsBihDayAccounts_VO)DayAccountsArr[0]).AccountsID; //35： 日结Id
                    }
                    else
                    {
                        p_objOraParameter[34].Value = "";
                    }
                    p_objOraParameter[35].Value = pchargeid;
                    p_objOraParameter[36].Value = drow["chargedoctorid_chr"].ToString();
                    p_objOraParameter[37].Value = drow["chargedoctor_vchr"].ToString();
                    p_objOraParameter[38].Value = drow["doctorgroupid_chr"].ToString();
                    p_objOraParameter[39].Value = p_strHjalririaID;
                    // totalmoney keeps the total of the last rounding row processed. For
                    // ChargeType 1, 3, 4 and 5 it is still set when the day-account section runs;
                    // types 4 and 5 skip that section. For types 2 and 6 the day-account step
                    // resets it to 0 first.
                    totalmoney = decimal.Parse(drow["totalmoney_dec"].ToString());
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);

                    // For type 6 a rounding id is not collected here. The general stamping loop
                    // below still collects every dtSource row, rounding rows included, so
                    // strUpdate is not left empty because of this.
                    if (ChargeType != 6)
                    {
                        strUpdate.Append("a.pchargeid_chr = '" + pchargeid + "' or ");
                    }
                }
                #endregion

                #region 更新patientcharge的按钮的状态为--2
                DbType[] oraType1 = null;
                object[][] objSaveData1 = null;
                // Three forms of the same update follow. Type 4 also sets chargeactive_dat. Type 5
                // also sets chargeactive_dat and the confirm fields. Every other type sets only
                // the settlement fields. Each form's type array lists its parameters in
                // question-mark order.
                if (ChargeType == 4)
                {
                    oraType1 = new DbType[6] { DbType.Decimal, DbType.String, 
                                                DbType.Decimal, DbType.Decimal, 
                                                DbType.String, DbType.String };
                    objSaveData1 = new object[6][];
                    for (int i = 0; i < 6; i++)
                    {
                        objSaveData1[i] = new object[j];
                    }
                    strSQL = @"update t_opr_bih_patientcharge
                               set pstatus_int = 2,
                                   chearaccount_dat = sysdate, 
                                   chargeactive_dat = sysdate,  
                                   discount_dec = ?, 
                                   paymoneyid_chr = ?,
                                   totalmoney_dec = ?,
                                   acctmoney_dec = ?    
                             where pchargeid_chr = ?
                               and hjalririaid_chr = ?";
                }
                else if (ChargeType == 5)
                {
                    // The type 5 form has two extra leading parameters, the confirming employee's
                    // id and name. The row fill below must start with them, before the discount.
                    oraType1 = new DbType[8] { DbType.String, DbType.String, DbType.Decimal, 
                                                DbType.String,DbType.Decimal, DbType.Decimal, 
                                                DbType.String, DbType.String };
                    objSaveData1 = new object[8][];
                    for (int i = 0; i < 8; i++)
                    {
                        objSaveData1[i] = new object[j];
                    }
                    strSQL = @"update t_opr_bih_patientcharge
                               set pstatus_int = 2,                                   
                                   chearaccount_dat = sysdate, 
                                   chargeactive_dat = sysdate,
                                   confirm_dat = sysdate,
                                   confirmerid_chr = ?,
                                   confirmer_vchr = ?,    
                                   discount_dec = ?, 
                                   paymoneyid_chr = ?,
                                   totalmoney_dec = ?,
                                   acctmoney_dec = ?  
                             where pchargeid_chr = ?
                               and hjalririaid_chr = ?";
                }
                else
                {
                    oraType1 = new DbType[6] { DbType.Decimal, DbType.String,
                                                DbType.Decimal, DbType.Decimal,
                                                DbType.String, DbType.String };
                    objSaveData1 = new object[6][];
                    for (int i = 0; i < 6; i++)
                    {
                        objSaveData1[i] = new object[j];
                    }
                    strSQL = @"update t_opr_bih_patientcharge
                           set pstatus_int = 2,
                               chearaccount_dat = sysdate,   
                               discount_dec = ?, 
                               paymoneyid_chr = ?,
                               totalmoney_dec = ?,
                               acctmoney_dec = ?   
                         where pchargeid_chr = ?
                           and hjalririaid_chr = ?";
                }

                // Type 5 builds two batches from the same rows. One stamps patientcharge with the
                // confirmer, and the other stamps the linked orderexecute rows. Both use the line
                // id and hjalriria id of each dtSource row.
                if (ChargeType == 5)
                {
                    DbType[] oraTyp = new DbType[4] { DbType.String, DbType.String, DbType.String, DbType.String };
                    object[][] objSaveData = new object[4][];
                    for (int i = 0; i < 4; i++)
                    {
                        objSaveData[i] = new object[j];
                    }

                    // Every dtSource row, including rounding rows and the row that took the first
                    // new line's id, is settled. pstatus_int becomes 2, paymoneyid_chr becomes
                    // ChargeNo, and discount_dec takes precent_dec. A precent_dec or money cell
                    // that is DBNull becomes "" through ToString, and Convert.ToDecimal throws on
                    // it, which aborts.
                    for (int i = 0; i < j; i++)
                    {
                        p_drowPatientCharge = dtSource.Rows[i];
                        string PChargeID = p_drowPatientCharge["pchargeid_chr"].ToString();
                        // The totals bound in the update come from dtSource as it is. The amounts
                        // stored in patientcharge are replaced by whatever the caller's table
                        // holds for each line.
                        decimal decCharge = System.Convert.ToDecimal(p_drowPatientCharge["totalmoney_dec"].ToString());
                        decimal sdecCharge = 0;
                        sdecCharge = System.Convert.ToDecimal(p_drowPatientCharge["acctmoney_dec"].ToString());
                        decimal decPrecent = System.Convert.ToDecimal(p_drowPatientCharge["precent_dec"].ToString());
                        objSaveData1[0][i] = Confirm_VO.EmpId;
                        objSaveData1[1][i] = Confirm_VO.EmpName;
                        objSaveData1[2][i] = decPrecent;
                        objSaveData1[3][i] = ChargeNo;

                        objSaveData1[4][i] = decCharge;
                        objSaveData1[5][i] = sdecCharge;
                        objSaveData1[6][i] = PChargeID;
                        objSaveData1[7][i] = p_strHjalririaID;

                        objSaveData[0][i] = Confirm_VO.EmpId;
                        objSaveData[1][i] = Confirm_VO.EmpName;
                        objSaveData[2][i] = PChargeID;
                        objSaveData[3][i] = p_strHjalririaID;
                        strUpdate.Append("a.pchargeid_chr = '" + PChargeID + "' or ");
                    }
                    // Only executions flagged needconfirm_int = 1 are stamped. The scalar subquery
                    // has to return at most one orderexecid_chr for a pchargeid_chr and hjalriria,
                    // or the database raises an error.
                    string strConfirmSQL = @"update t_opr_bih_orderexecute 
                                    set confirm_dat = sysdate, 
                                        confirmerid_chr = ? ,
                                        confirmer_vchr = ?  
                                  where needconfirm_int = 1 
                                    and orderexecid_chr = ( select orderexecid_chr 
                                                              from t_opr_bih_patientcharge
                                                             where pchargeid_chr = ?
                                                               and hjalririaid_chr = ?)";
                    // The confirmation batch runs before the main patientcharge update. Its
                    // subquery reads orderexecid_chr from patientcharge, a column that the main
                    // update does not change.
                    lngRes = p_objHRPTable.m_lngSaveArrayWithParametersWithAffected(strConfirmSQL, objSaveData, out lngAffected, oraTyp);
                }
                else
                {
                    // Every type except 5 fills the six-column form: discount, ChargeNo, total,
                    // account amount, line id and hjalriria, in the order of the ? marks.
                    for (int i = 0; i < j; i++)
                    {
                        // The loop walks dtSource by position from 0 to j - 1. The parameter
                        // columns in objSaveData1 line up with these row positions.
                        p_drowPatientCharge = dtSource.Rows[i];
                        string pchargeid_all = p_drowPatientCharge["pchargeid_chr"].ToString();
                        decimal decCharge_all = System.Convert.ToDecimal(p_drowPatientCharge["totalmoney_dec"].ToString());
                        decimal decSCharge_all = 0;
                        decSCharge_all = System.Convert.ToDecimal(p_drowPatientCharge["acctmoney_dec"].ToString());
                        decimal decPrecent = System.Convert.ToDecimal(p_drowPatientCharge["precent_dec"].ToString());
                        objSaveData1[0][i] = decPrecent;
                        objSaveData1[1][i] = ChargeNo;
                        objSaveData1[2][i] = decCharge_all;
                        objSaveData1[3][i] = decSCharge_all;
                        objSaveData1[4][i] = pchargeid_all;
                        objSaveData1[5][i] = p_strHjalririaID;


                        strUpdate.Append("a.pchargeid_chr = '" + pchargeid_all + "' or ");
                    }
                }

                // The main update runs with the statement, types and data of the branch chosen
                // above. For a dtSource row whose id matches no patientcharge row, nothing is
                // updated and no error is raised.
                lngRes = p_objHRPTable.m_lngSaveArrayWithParametersWithAffected(strSQL, objSaveData1, out lngAffected, oraType1);
                #endregion

                #region 记账成本项目
                // For a refund, item entries are copied in up to two steps. The first copies the
                // rounding line whole, if one was created. The second copies the other settled
                // lines with the earlier entries subtracted.
                if (ChargeType == 6)//退款
                {
                    bool blnRounding = false;
                    // A non-empty pchargeid means the rounding loop gave at least one rounding row
                    // an id. Only the id of the last such row is used here.
                    if (pchargeid != string.Empty)
                    {
                        // The rounding line is copied as it stands, with ChargeNo taken from its
                        // paymoneyid_chr and the operation time from sysdate. The copy finds it
                        // only if the earlier update stamped it with this ChargeNo.
                        strSQL = @"insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, pchargeid_chr, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, 
                                                                   curbedid_chr, doctorid_chr, doctorgroupid_chr, calccateid_chr, invcateid_chr, chargeitemid_chr, chargeitemname_chr, 
                                                                   unit_vchr, spec_vchr, unitprice_dec, amount_dec, totalmoney_dec, discount_dec, newdiscount_dec, acctmoney_dec, 
                                                                   chargedoctorid_chr, chargedoctorgroupid_chr,hjalririaid_chr)
                                                            select seq_chargeitementry.NEXTVAL,
                                                                   a.paymoneyid_chr as chargeno,
                                                                   sysdate,
                                                                   a.pchargeid_chr,
                                                                   a.registerid_chr,
                                                                   a.createarea_chr,  
                                                                   a.clacarea_chr,
                                                                   a.curareaid_chr,
                                                                   a.curbedid_chr,
                                                                   a.doctorid_chr,
                                                                   a.doctorgroupid_chr,
                                                                   a.calccateid_chr,
                                                                   a.invcateid_chr,
                                                                   a.chargeitemid_chr,
                                                                   a.chargeitemname_chr,
                                                                   a.unit_vchr,
                                                                   a.spec_vchr,
                                                                   a.unitprice_dec,
                                                                   a.amount_dec,
                                                                   a.totalmoney_dec,
                                                                   a.discount_dec,
                                                                   a.newdiscount_dec,
                                                                   a.acctmoney_dec,
                                                                   a.chargedoctorid_chr,
                                                                   a.chargedoctorgroupid_chr,
                                                                   a.hjalririaid_chr
                                                              from t_opr_bih_patientcharge a
                                                             where a.paymoneyid_chr = ?
                                                               and a.pchargeid_chr = ?
                                                               and a.hjalririaid_chr = ?";
                        p_objHRPTable.CreateDatabaseParameter(3, out p_objOraParameter);
                        p_objOraParameter[0].Value = ChargeNo;
                        p_objOraParameter[1].Value = pchargeid;
                        p_objOraParameter[2].Value = p_strHjalririaID;
                        lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                        blnRounding = true;
                    }
                    if (strUpdate.Length > 0)
                    {
                        // Each settled line of this ChargeNo and registration is copied with its
                        // earlier entries taken off through an outer join. A line with no earlier
                        // entry keeps its full amount. For example, total 100, an earlier entry of
                        // 30 and discount_dec 80 give totalmoney 70 and acctmoney round(70 × 20 /
                        // 100, 2) = 14.
                        strSQL = @"insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, pchargeid_chr, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, 
                                                                   curbedid_chr, doctorid_chr, doctorgroupid_chr, calccateid_chr, invcateid_chr, chargeitemid_chr, chargeitemname_chr, 
                                                                   unit_vchr, spec_vchr, unitprice_dec, amount_dec, totalmoney_dec, discount_dec, newdiscount_dec, acctmoney_dec, 
                                                                   chargedoctorid_chr, chargedoctorgroupid_chr, hjalririaid_chr)
                                                            select seq_chargeitementry.NEXTVAL,
                                                                   a.paymoneyid_chr as chargeno,
                                                                   sysdate,
                                                                   a.pchargeid_chr,
                                                                   a.registerid_chr,
                                                                   a.createarea_chr,  
                                                                   a.clacarea_chr,
                                                                   a.curareaid_chr,
                                                                   a.curbedid_chr,
                                                                   a.doctorid_chr,
                                                                   a.doctorgroupid_chr,
                                                                   a.calccateid_chr,
                                                                   a.invcateid_chr,
                                                                   a.chargeitemid_chr,
                                                                   a.chargeitemname_chr,
                                                                   a.unit_vchr,
                                                                   a.spec_vchr,
                                                                   a.unitprice_dec,
                                                                   a.amount_dec,
                                                                   (a.totalmoney_dec - nvl(b.totalmoney_dec, 0)) as totalmoney_dec,
                                                                   a.discount_dec,
                                                                   a.newdiscount_dec,
                                                                   round((a.totalmoney_dec - nvl(b.totalmoney_dec, 0)) * (100 - a.discount_dec) / 100, 2) as acctmoney_dec,
                                                                   a.chargedoctorid_chr,
                                                                   a.chargedoctorgroupid_chr,
                                                                   a.hjalririaid_chr
                                                              from t_opr_bih_patientcharge a,
                                                                   t_opr_bih_chargeitementry b                                                                    
                                                             where a.pchargeid_chr = b.pchargeid_chr(+) 
                                                               and a.status_int = 1 
                                                               and a.pstatus_int = 2
                                                               --and a.chargeactive_dat is not null 
                                                               and a.paymoneyid_chr = ? 
                                                               and a.registerid_chr = ? 
                                                               and a.hjalririaid_chr = ?
                                                               and b.hjalririaid_chr(+) = ?";
                        if (blnRounding)
                        {
                            // When a rounding entry was just copied whole, it is left out here so
                            // it is not copied a second time. The clause is appended at the end of
                            // the text, so its parameter has to be the fifth one, after the two
                            // hjalriria ids.
                            strSQL += " and a.pchargeid_chr <> ?";
                        }
                        // The parameter count follows the appended clause: four without the
                        // rounding exclusion and five with it. Positions 0 to 3 are filled the
                        // same way in both cases.
                        p_objHRPTable.CreateDatabaseParameter(blnRounding ? 5 : 4, out p_objOraParameter);
                        p_objOraParameter[0].Value = ChargeNo;
                        p_objOraParameter[1].Value = p_strRegisterID;
                        p_objOraParameter[2].Value = p_strHjalririaID;
                        p_objOraParameter[3].Value = p_strHjalririaID;
                        if (blnRounding)
                        {
                            p_objOraParameter[4].Value = pchargeid;
                        }
                        lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                    }
                }
                else if (strUpdate.Length > 0)
                {
                    // The last four characters, the trailing " or " added after the final id, are
                    // removed. Nothing later reads the text.
                    strUpdate.Remove(strUpdate.Length - 4, 4);
                    // For ChargeType 2 only lines with status_int 1 and pstatus_int 2 are copied.
                    // Every other type below copies all lines carrying this ChargeNo, whatever
                    // their status.
                    if (ChargeType == 2)
                    {
                        strSQL = @"insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, pchargeid_chr, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, 
                                                                   curbedid_chr, doctorid_chr, doctorgroupid_chr, calccateid_chr, invcateid_chr, chargeitemid_chr, chargeitemname_chr, 
                                                                   unit_vchr, spec_vchr, unitprice_dec, amount_dec, totalmoney_dec, discount_dec, newdiscount_dec, acctmoney_dec, 
                                                                   chargedoctorid_chr, chargedoctorgroupid_chr, hjalririaid_chr)
                                                            select seq_chargeitementry.NEXTVAL,
                                                                   a.paymoneyid_chr as chargeno,
                                                                   sysdate,
                                                                   a.pchargeid_chr,
                                                                   a.registerid_chr,
                                                                   a.createarea_chr,  
                                                                   a.clacarea_chr,
                                                                   a.curareaid_chr,
                                                                   a.curbedid_chr,
                                                                   a.doctorid_chr,
                                                                   a.doctorgroupid_chr,
                                                                   a.calccateid_chr,
                                                                   a.invcateid_chr,
                                                                   a.chargeitemid_chr,
                                                                   a.chargeitemname_chr,
                                                                   a.unit_vchr,
                                                                   a.spec_vchr,
                                                                   a.unitprice_dec,
                                                                   a.amount_dec,
                                                                   a.totalmoney_dec,
                                                                   a.discount_dec,
                                                                   a.newdiscount_dec,
                                                                   a.acctmoney_dec,
                                                                   a.chargedoctorid_chr,
                                                                   a.chargedoctorgroupid_chr,
                                                                   a.hjalririaid_chr
                                                              from t_opr_bih_patientcharge a
                                                             where a.status_int = 1 
                                                               and a.pstatus_int = 2
                                                               --and a.chargeactive_dat is not null 
                                                               and a.paymoneyid_chr = ?
                                                               and a.hjalririaid_chr = ?";
                        // Two parameters: ChargeNo, matched against paymoneyid_chr, then the
                        // hjalriria id.
                        p_objHRPTable.CreateDatabaseParameter(2, out p_objOraParameter);
                        p_objOraParameter[0].Value = ChargeNo;
                        p_objOraParameter[1].Value = p_strHjalririaID;
                        lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                    }
                    else
                    {
                        // All lines stamped with this ChargeNo are copied as they stand, with no
                        // status filter and no subtraction of earlier entries.
                        strSQL = @"insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, pchargeid_chr, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, 
                                                                   curbedid_chr, doctorid_chr, doctorgroupid_chr, calccateid_chr, invcateid_chr, chargeitemid_chr, chargeitemname_chr, 
                                                                   unit_vchr, spec_vchr, unitprice_dec, amount_dec, totalmoney_dec, discount_dec, newdiscount_dec, acctmoney_dec, 
                                                                   chargedoctorid_chr, chargedoctorgroupid_chr, hjalririaid_chr)
                                                            select seq_chargeitementry.NEXTVAL,
                                                                   a.paymoneyid_chr as chargeno,
                                                                   sysdate,
                                                                   a.pchargeid_chr,
                                                                   a.registerid_chr,
                                                                   a.createarea_chr,  
                                                                   a.clacarea_chr,
                                                                   a.curareaid_chr,
                                                                   a.curbedid_chr,
                                                                   a.doctorid_chr,
                                                                   a.doctorgroupid_chr,
                                                                   a.calccateid_chr,
                                                                   a.invcateid_chr,
                                                                   a.chargeitemid_chr,
                                                                   a.chargeitemname_chr,
                                                                   a.unit_vchr,
                                                                   a.spec_vchr,
                                                                   a.unitprice_dec,
                                                                   a.amount_dec,
                                                                   a.totalmoney_dec,
                                                                   a.discount_dec,
                                                                   a.newdiscount_dec,
                                                                   a.acctmoney_dec,
                                                                   a.chargedoctorid_chr,
                                                                   a.chargedoctorgroupid_chr,
                                                                   a.hjalririaid_chr
                                                              from t_opr_bih_patientcharge a
                                                             where a.paymoneyid_chr = ?
                                                               and a.hjalririaid_chr = ?";
                        p_objHRPTable.CreateDatabaseParameter(2, out p_objOraParameter);
                        p_objOraParameter[0].Value = ChargeNo;
                        p_objOraParameter[1].Value = p_strHjalririaID;
                        lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                    }
                }
                #endregion

                #region 成本费用
                //记录日结信息
                if (ChargeType == 2 || ChargeType == 6)//记账  一次性退款
                {
                    // For types 2 and 6 a day-account record is built for the main registration
                    // and then for each linked baby registration. The same value object is reused,
                    // and its fields are overwritten on each pass.
                    p_objBihDayAccounts = new jalmeDor.Ipd.ValueObject.clsBihDayAccounts_VO();

                    p_objBihDayAccounts.RegisterID = Charge_VO.RegisterID;
                    p_objBihDayAccounts.PatientID = Charge_VO.PatientID;
                    p_objBihDayAccounts.AreaID = Charge_VO.CurrAreaID;
                    decimal decTotalSum = 0;
                    decimal decSbSum = 0;
                    decimal decAcctumSum = 0;
                    // The filter keeps dtSource rows that are not in pstatus 0, have no
                    // day-account id yet, and belong to this registration. The registration id is
                    // joined into the filter text inside single quotes.
                    DataView gridView = new DataView(dtSource);
                    gridView.RowFilter = "pstatus_int <> 0 and dayaccountid_chr is null and registerid_chr = '" + Charge_VO.RegisterID + "'";

                    foreach (DataRowView rowv in gridView)
                    {
                        // Each row's charge is its unit price times its amount. For example, 10.5
                        // × 3 = 31.5 with precent_dec 80 adds 31.5 to the total and 25.2 to the
                        // insured sum. A second row of 2 × 4 at 100 brings the sums to 39.5 and
                        // 33.2.
                        decimal decCharge = decimal.Parse(rowv["unitprice_dec"].ToString())
                                            * decimal.Parse(rowv["amount_dec"].ToString());
                        decTotalSum += Round(decCharge, 2);
                        decSbSum += Round(decCharge * decimal.Parse(rowv["precent_dec"].ToString()) / 100, 2);
                    }
                    // A record is built only for a positive total, so a registration whose rows
                    // sum to zero or less gets none. AcctSum is always passed as 0 here, because
                    // decAcctumSum is never added to.
                    if (decTotalSum > 0)
                    {
                        p_objBihDayAccounts.TotalSum = decTotalSum;
                        p_objBihDayAccounts.SbSum = decSbSum;
                        p_objBihDayAccounts.AcctSum = decAcctumSum;

                         lngRes = m_lngBuildDayAccounts(p_objPrincipal, p_objBihDayAccounts,
                            Charge_VO.OperEmp, 2, p_strHjalririaID);
                    }
                    //重新给变量赋值为初始状态
                    totalmoney = 0;

                    // Baby registrations come from the settlement value object, not from dtSource.
                    // Their rows must already be in dtSource under their own registration ids to
                    // be summed.
                    if (Charge_VO.m_objBabyInfoVo != null)
                    {
                        for (int i = 0; i < Charge_VO.m_objBabyInfoVo.Length; i++)
                        {
                            p_objBihDayAccounts.RegisterID = Charge_VO.m_objBabyInfoVo[i].RegisterID;
                            p_objBihDayAccounts.PatientID = Charge_VO.m_objBabyInfoVo[i].PatientID;
                            p_objBihDayAccounts.AreaID = Charge_VO.m_objBabyInfoVo[i].AreaID;
                            decimal decTotalSum1 = 0;
                            decimal decAcctumSum1 = 0;
                            decimal decSbSum1 = 0;
                            DataView gridView1 = new DataView(dtSource);
                            // The same filter is used with each baby's registration id, so each
                            // baby gets its own sums and, when positive, its own day-account
                            // record.
                            gridView1.RowFilter = "pstatus_int <> 0 and dayaccountid_chr is null and registerid_chr = '" + Charge_VO.m_objBabyInfoVo[i].RegisterID + "'";

                            foreach (DataRowView rowv1 in gridView1)
                            {
                                decimal decCharge = decimal.Parse(rowv1["unitprice_dec"].ToString())
                                                    * decimal.Parse(rowv1["amount_dec"].ToString());
                                decTotalSum1 += Round(decCharge, 2);
                                decSbSum1 += Round(decCharge * decimal.Parse(rowv1["precent_dec"].ToString()) / 100, 2);
                            }
                            if (decTotalSum1 > 0)
                            {
                                p_objBihDayAccounts.TotalSum = decTotalSum1;
                                p_objBihDayAccounts.SbSum = decSbSum1;
                                p_objBihDayAccounts.AcctSum = decAcctumSum1;

                                lngRes = m_lngBuildDayAccounts(p_objPrincipal, p_objBihDayAccounts,
                                 Charge_VO.OperEmp, 2, p_strHjalririaID);
                            }
                            //重新给变量赋值为初始状态
                            totalmoney = 0;
                        }
                    }
                }
                #endregion

                #region === 核对日结 ===
                // Types 4 and 5 leave the passed day-account entries alone. For every other type
                // DayAccountsArr must not be null here, because Count is read on it and a null
                // list throws, which aborts.
                if (ChargeType != 4 && ChargeType != 5)
                {
                    for (int i = 0; i < DayAccountsArr.Count; i++)
                    {
                        //取得收费的日结对象
                        p_objBihDayAccounts = DayAccountsArr[i] as jalmeDor.Ipd.ValueObject.clsBihDayAccounts_VO;


                        ////产生记账和销账的互相记账  1:unite  2:标准收费
                        if (DayChrgType == 1)
                        {
                            // DayChrgType 1 writes the charged and cleared amounts as equal values
                            // and stamps both clearing dates with sysdate. This closes the entry
                            // in one step.
                            strSQL = @"update t_opr_bih_dayaccount
                                       set charge_dec = ?,
                                           clearchg_dec = ?, 
                                           chgofmepay_dec = ?, 
                                           clearchgofme_dec = ?, 
                                           chgofhepay_dec = ?, 
                                           clearchgofhe_dec = ?, 
                                           clearmpoptid_chr = ?, 
                                           chearmp_dat = sysdate, 
                                           clearhpoptid_chr = ?,       
                                           clearhp_dat = sysdate 
                                     where dayaccountid_chr = ?
                                       and hjalririaid_chr = ?";
                            p_objHRPTable.CreateDatabaseParameter(10, out p_objOraParameter);
                            // Only the first entry can get the rounding total, because totalmoney
                            // is reset after each update. For example, with a last rounding total
                            // of 0.03 and an entry TotalSum of 100 under ChargeType 1, charge_dec
                            // becomes 100.03 and the later entries get their plain sums.
                            p_objOraParameter[0].Value = p_objBihDayAccounts.TotalSum + totalmoney;
                            p_objOraParameter[1].Value = p_objBihDayAccounts.TotalSum + totalmoney;
                            p_objOraParameter[2].Value = p_objBihDayAccounts.SbSum + totalmoney;
                            p_objOraParameter[3].Value = p_objBihDayAccounts.SbSum + totalmoney;
                            p_objOraParameter[4].Value = p_objBihDayAccounts.AcctSum;
                            p_objOraParameter[5].Value = p_objBihDayAccounts.AcctSum;
                            p_objOraParameter[6].Value = p_objBihDayAccounts.ChargeEmp;
                            p_objOraParameter[7].Value = p_objBihDayAccounts.ChargeEmp;
                            p_objOraParameter[8].Value = p_objBihDayAccounts.AccountsID;
                            p_objOraParameter[9].Value = p_strHjalririaID;
                        }
                        else if (DayChrgType == 2)
                        {
                            // DayChrgType 2 adds to the cleared amounts already stored, with nvl
                            // treating a null as 0, and sets both clearing dates to null. For
                            // example, a stored clearchg_dec of 50 with ClearSbSum 30 and
                            // ClearAcctSum 20 becomes 100.
                            strSQL = @"update t_opr_bih_dayaccount
                                       set charge_dec = ?,
                                           clearchg_dec = nvl(clearchg_dec,0) + ? + ?, 
                                           chgofmepay_dec = ?, 
                                           clearchgofme_dec = nvl(clearchgofme_dec,0) + ?, 
                                           chgofhepay_dec = ?, 
                                           clearchgofhe_dec = nvl(clearchgofhe_dec,0) + ?, 
                                           clearmpoptid_chr = ?, 
                                           chearmp_dat = null, 
                                           clearhpoptid_chr = ?,       
                                           clearhp_dat = null 
                                     where dayaccountid_chr = ?
                                       and hjalririaid_chr = ?";
                            // There are eleven parameters. The cleared sum is split over two
                            // placeholders, ClearSbSum plus the rounding total and then
                            // ClearAcctSum, so positions 1 and 2 must stay in that order.
                            p_objHRPTable.CreateDatabaseParameter(11, out p_objOraParameter);
                            p_objOraParameter[0].Value = p_objBihDayAccounts.TotalSum + totalmoney;
                            p_objOraParameter[1].Value = p_objBihDayAccounts.ClearSbSum + totalmoney;
                            p_objOraParameter[2].Value = p_objBihDayAccounts.ClearAcctSum;
                            p_objOraParameter[3].Value = p_objBihDayAccounts.SbSum + totalmoney;
                            p_objOraParameter[4].Value = p_objBihDayAccounts.ClearSbSum + totalmoney;
                            p_objOraParameter[5].Value = p_objBihDayAccounts.AcctSum;
                            p_objOraParameter[6].Value = p_objBihDayAccounts.ClearAcctSum;
                            p_objOraParameter[7].Value = p_objBihDayAccounts.ChargeEmp;
                            p_objOraParameter[8].Value = p_objBihDayAccounts.ChargeEmp;
                            p_objOraParameter[9].Value = p_objBihDayAccounts.AccountsID;
                            p_objOraParameter[10].Value = p_strHjalririaID;
                           
                        }
                        lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected,p_objOraParameter);
                        // The rounding total is cleared after the first update, so it is added to
                        // one day-account entry at most.
                        totalmoney = 0;
                    }
                }
                #endregion

                #region 处理预交记账
                // PrePayDeal 1 or 2 marks each listed prepay as cleared and links it to this
                // ChargeNo. A null PrePayIDArr skips the step, and each id is taken from its
                // ToString value.
                if (PrePayDeal == 1 || PrePayDeal == 2)//记账、记账+预交
                {
                    if (PrePayIDArr != null)
                    {
                        for (int i = 0; i < PrePayIDArr.Count; i++)
                        {
                            string p_strPrepayID_VCHR = PrePayIDArr[i].ToString();
                            strSQL = "update t_opr_bih_prepay set isclear_int = 1, chargeno_chr = ? where prepayid_chr = ? and hjalririaid_chr = ?";
                            p_objHRPTable.CreateDatabaseParameter(3, out p_objOraParameter);
                            p_objOraParameter[0].Value = ChargeNo;
                            p_objOraParameter[1].Value = p_strPrepayID_VCHR;
                            p_objOraParameter[2].Value = p_strHjalririaID;
                            lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                        }
                    }
                }
                #endregion

                #region 产生预交金单
                // A new prepay record is created only when the flag is set, a prepay value object
                // is given and PrePayDeal is 2. Its id comes back through p_strPrePayID.
                if (p_blnPrePayFlag && PrePay_VO != null && PrePayDeal == 2)
                {
                    p_objPrePay = new clsPrePay();
                    //生成预交单
                    lngRes = p_objPrePay.m_lngAddPrePay(p_objPrincipal, PrePay_VO, out p_strPrePayID,
                        jalmeDor.Base.Global.Data.enmHjalriria.jalmeDor,p_strHjalririaID);

                    //消耗预交单据
                    if (lngRes > 0)
                    {
                        // The prepay invoice number is registered only after the prepay record was
                        // added with a positive status. Otherwise it is left unused.
                        lngRes = m_lngRegOperInvoNO(p_objPrincipal, PrePay_VO.strCreatorID, PrePay_VO.strPrePayInv, 2, p_strHjalririaID);
                    }
                }
                #endregion

                #region 记账返还 还欠费 结清
                /////记账返还 还欠费 结清
                if (ChargeType == 1)
                {
                    //调动记录
                    strSQL = @"insert into t_opr_bih_transferdetail
                                          (transferid_vchr,
                                           registerid_vchr,
                                           type_int,
                                           operator_vchr,
                                           operatedate_dat,
                                           sourcedeptid_vchr,
                                           sourceareaid_vchr,
                                           sourcebedid_vchr,
                                           targetdeptid_vchr,
                                           targetareaid_vchr,
                                           targetbedid_vchr,
                                           assigndate_dat,
                                           des_vchr,
                                           hjalririaid_chr)
                                          select lpad(seq_opr_bih_transfer.nextval, 12, '0'),
                                                 a.registerid_chr,
                                                 12,
                                                 ?,
                                                 sysdate,
                                                 a.sourcedeptid_chr,
                                                 a.sourceareaid_chr,
                                                 a.sourcebedid_chr,
                                                 a.targetdeptid_chr,
                                                 a.targetareaid_chr,
                                                 a.targetbedid_chr,
                                                 null,
                                                 null,
                                                 a.hjalririaid_chr
                                            from t_opr_bih_transfer a
                                           where a.transferid_chr =
                                                 (select max(b.transferid_chr)
                                                    from t_opr_bih_transfer b
                                                   where b.type_int = 7
                                                     and b.registerid_chr = ?
                                                     and b.hjalririaid_chr = ?)
                                             and a.hjalririaid_chr = ?";
                    // Four parameters: the operator, then the registration id and the hjalriria id
                    // for the subquery, then the hjalriria id for the outer table. The row copied
                    // is the type 7 transfer with the highest transferid_chr. If the registration
                    // has none, the insert-select writes no row and raises no error.
                    p_objHRPTable.CreateDatabaseParameter(4, out p_objOraParameter);
                    p_objOraParameter[0].Value = Charge_VO.OperEmp;
                    p_objOraParameter[1].Value = Charge_VO.RegisterID;
                    p_objOraParameter[2].Value = p_strHjalririaID;
                    p_objOraParameter[3].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                    // Only for ChargeType 1, and only when the shortno_chr of the first hjalriria
                    // row equals the literal compared below, is checkstatus_int of the
                    // registration cleared. The query has no filter or order, so the first row is
                    // whichever one the database returns first.
                    DataTable dtHsp1 = null;
                    strSQL = "select a.shortno_chr from  t_aid_hjalririas a";
                    // This query's status is not stored in lngRes. The null and row-count checks
                    // below guard the read.
                    p_objHRPTable.lngGetDataTableWithoutParameters(strSQL, out dtHsp1);
                    if (dtHsp1 != null && dtHsp1.Rows.Count > 0 && dtHsp1.Rows[0][0].ToString() == "123456789")
                    {
                        ////特殊要求，要求交费之后不能直接点聊天室，必须要住院处手动点一下摆动给消掉恢复正常图片显示
                        strSQL = "update t_opr_bih_register set checkstatus_int = null where registerid_chr = ? and hjalririaid_chr = ?";
                        p_objHRPTable.CreateDatabaseParameter(2, out p_objOraParameter);
                        p_objOraParameter[0].Value = Charge_VO.RegisterID;
                        p_objOraParameter[1].Value = p_strHjalririaID;
                        lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                    }
                }

                ////住院收费
                if (ChargeType == 2)//ChargeType == 2 医保记账
                {
                    // For type 2 the registration gets pstatus_int 3 and feestatus_int 3, its open
                    // leave record (status 1) is set to pstatus 1 with the operator, and its bed
                    // is freed.
                    strSQL = @"update t_opr_bih_register set pstatus_int = 3, feestatus_int = 3 where registerid_chr = ? and hjalririaid_chr = ?";
                    p_objHRPTable.CreateDatabaseParameter(2, out p_objOraParameter);
                    p_objOraParameter[0].Value = Charge_VO.RegisterID;
                    p_objOraParameter[1].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                    //状态设置为办理中 operatorid_chr
                    strSQL = " update t_opr_bih_leave set modify_dat = sysdate, pstatus_int = 1, operatorid_chr = ? where status_int = 1 and registerid_chr = ? and hjalririaid_chr = ?";
                    p_objHRPTable.CreateDatabaseParameter(3, out p_objOraParameter);
                    p_objOraParameter[0].Value = Charge_VO.OperEmp;
                    p_objOraParameter[1].Value = Charge_VO.RegisterID;
                    p_objOraParameter[2].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                    //status_in 床位状态  空床
                    strSQL = @"update t_bse_bed set status_int = 1, bihregisterid_chr = '' where bihregisterid_chr = ? and hjalririaid_chr = ?";
                    p_objHRPTable.CreateDatabaseParameter(2, out p_objOraParameter);
                    p_objOraParameter[0].Value = Charge_VO.RegisterID;
                    p_objOraParameter[1].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                    /// 调床记录
                    strSQL = @"insert into t_opr_bih_transfer (transferid_chr, sourcebedid_chr, targetbedid_chr, type_int, des_vchr, operatorid_chr, registerid_chr, 
                                                            modify_dat, sourcedeptid_chr, sourceareaid_chr, targetdeptid_chr, targetareaid_chr, hjalririaid_chr)
                                       select LPAD (seq_opr_bih_transfer.NEXTVAL, 12, '0'),
                                              a.sourcebedid_chr,
                                              a.targetbedid_chr,
                                              6,
                                              '', ?,                                               
                                              a.registerid_chr,
                                              sysdate,
                                              a.sourcedeptid_chr,
                                              a.sourceareaid_chr, 
                                              a.targetdeptid_chr, 
                                              a.targetareaid_chr,
                                              a.hjalririaid_chr 
                                          from t_opr_bih_transfer a 
                                         where a.transferid_chr = (
                                                                    select max(b.transferid_chr) 
                                                                      from t_opr_bih_transfer b 
                                                                     where b.type_int = 7                                
                                                                       and b.registerid_chr = ?
                                                                       and b.hjalririaid_chr = ?)
                                           and a.hjalririaid_chr = ?";
                    // A type 6 transfer row is added by copying the newest type 7 transfer of the
                    // registration. The three transferdetail inserts that follow copy the same
                    // source row with types 13 and 7.
                    p_objHRPTable.CreateDatabaseParameter(4, out p_objOraParameter);
                    p_objOraParameter[0].Value = Charge_VO.OperEmp;
                    p_objOraParameter[1].Value = Charge_VO.RegisterID;
                    p_objOraParameter[2].Value = p_strHjalririaID;
                    p_objOraParameter[3].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                    //病人出科（目前床位,目标病区）
                    //病人出科（目标床位，目标病区）
                    //病人入科（（目标床位，目标病区））
                    strSQL = @"insert into t_opr_bih_transferdetail
                                  (transferid_vchr,
                                   registerid_vchr,
                                   type_int,
                                   operator_vchr,
                                   operatedate_dat,
                                   sourcedeptid_vchr,
                                   sourceareaid_vchr,
                                   sourcebedid_vchr,
                                   targetdeptid_vchr,
                                   targetareaid_vchr,
                                   targetbedid_vchr,
                                   assigndate_dat,
                                   des_vchr,
                                   hjalririaid_chr)
                                  select lpad(seq_opr_bih_transfer.nextval, 12, '0'),
                                         a.registerid_chr,
                                         13,
                                         ?,
                                         sysdate,
                                         a.sourcedeptid_chr,
                                         a.sourceareaid_chr,
                                         a.sourcebedid_chr,
                                         a.targetdeptid_chr,
                                         a.targetareaid_chr,
                                         a.targetbedid_chr,
                                         null,
                                         null,
                                         a.hjalririaid_chr
                                    from t_opr_bih_transfer a
                                   where a.transferid_chr =
                                         (select max(b.transferid_chr)
                                            from t_opr_bih_transfer b
                                           where b.type_int = 7
                                             and b.registerid_chr = ?
                                             and b.hjalririaid_chr = ?)
                                     and a.hjalririaid_chr = ?";
                    // The detail insert of type 13 uses the same four parameters in the same order
                    // as the type 12 insert above: operator, registration, then two hjalriria ids.
                    p_objHRPTable.CreateDatabaseParameter(4, out p_objOraParameter);
                    p_objOraParameter[0].Value = Charge_VO.OperEmp;
                    p_objOraParameter[1].Value = Charge_VO.RegisterID;
                    p_objOraParameter[2].Value = p_strHjalririaID;
                    p_objOraParameter[3].Value = p_strHjalririaID;
                    lngRes=p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                    strSQL = @"insert into t_opr_bih_transferdetail
                                          (transferid_vchr,
                                           registerid_vchr,
                                           type_int,
                                           operator_vchr,
                                           operatedate_dat,
                                           sourcedeptid_vchr,
                                           sourceareaid_vchr,
                                           sourcebedid_vchr,
                                           targetdeptid_vchr,
                                           targetareaid_vchr,
                                           targetbedid_vchr,
                                           assigndate_dat,
                                           des_vchr,
                                           hjalririaid_chr)
                                          select lpad(seq_opr_bih_transfer.nextval, 12, '0'),
                                                 a.registerid_chr,
                                                 7,
                                                 ?,
                                                 sysdate,
                                                 a.sourcedeptid_chr,
                                                 a.sourceareaid_chr,
                                                 a.sourcebedid_chr,
                                                 a.targetdeptid_chr,
                                                 a.targetareaid_chr,
                                                 a.targetbedid_chr,
                                                 null,
                                                 null,
                                                 a.hjalririaid_chr
                                            from t_opr_bih_transfer a
                                           where a.transferid_chr =
                                                 (select max(b.transferid_chr)
                                                    from t_opr_bih_transfer b
                                                   where b.type_int = 7
                                                     and b.registerid_chr = ?
                                                     and b.hjalririaid_chr = ?)
                                             and a.hjalririaid_chr = ?";
                    // The type 7 detail row is inserted last. It reads the newest type 7 row of
                    // t_opr_bih_transfer, as the earlier inserts do, so every copy in this section
                    // comes from the same source row.
                    p_objHRPTable.CreateDatabaseParameter(4, out p_objOraParameter);
                    p_objOraParameter[0].Value = Charge_VO.OperEmp;
                    p_objOraParameter[1].Value = Charge_VO.RegisterID;
                    p_objOraParameter[2].Value = p_strHjalririaID;
                    p_objOraParameter[3].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);

                    // Each baby registration in the settlement value object goes through the same
                    // register, leave, bed, transfer and detail steps under its own registration
                    // id. The operator is still taken from the main settlement.
                    if (Charge_VO.m_objBabyInfoVo != null)
                    {
                        for (int i = 0; i < Charge_VO.m_objBabyInfoVo.Length; i++)
                        {
                            string strRegisterID = Charge_VO.m_objBabyInfoVo[i].RegisterID;
                            strSQL = @"update t_opr_bih_register set pstatus_int = 3, feestatus_int = 3 where registerid_chr = ? and hjalririaid_chr = ?";
                            p_objHRPTable.CreateDatabaseParameter(2, out p_objOraParameter);
                            p_objOraParameter[0].Value = strRegisterID;
                            p_objOraParameter[1].Value = p_strHjalririaID;
                            lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                            strSQL = @"update t_opr_bih_leave set modify_dat = sysdate, pstatus_int = 1, operatorid_chr = ? where status_int = 1 and registerid_chr = ? and hjalririaid_chr = ?";
                            p_objHRPTable.CreateDatabaseParameter(3, out p_objOraParameter);
                            p_objOraParameter[0].Value = Charge_VO.OperEmp;
                            p_objOraParameter[1].Value = strRegisterID;
                            p_objOraParameter[2].Value = p_strHjalririaID;
                            lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                            strSQL = @"update t_bse_bed set status_int = 1, bihregisterid_chr = '' where bihregisterid_chr = ?  and hjalririaid_chr = ?";
                            p_objHRPTable.CreateDatabaseParameter(2, out p_objOraParameter);
                            p_objOraParameter[0].Value = strRegisterID;
                            p_objOraParameter[1].Value = p_strHjalririaID;
                            lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                            strSQL = @"insert into t_opr_bih_transfer (transferid_chr, sourcebedid_chr, targetbedid_chr, type_int, des_vchr, operatorid_chr, registerid_chr, 
                                                            modify_dat, sourcedeptid_chr, sourceareaid_chr, targetdeptid_chr, targetareaid_chr, hjalririaid_chr)
                                       select LPAD (seq_opr_bih_transfer.NEXTVAL, 12, '0'),
                                              a.sourcebedid_chr,
                                              a.targetbedid_chr,
                                              6,
                                              '', ?,                                               
                                              a.registerid_chr,
                                              sysdate,
                                              a.sourcedeptid_chr,
                                              a.sourceareaid_chr, 
                                              a.targetdeptid_chr, 
                                              a.targetareaid_chr,
                                              a.hjalririaid_chr     
                                          from t_opr_bih_transfer a 
                                         where a.transferid_chr = (
                                                                    select max(b.transferid_chr) 
                                                                      from t_opr_bih_transfer b 
                                                                     where b.type_int = 7                                
                                                                       and b.registerid_chr = ?
                                                                       and b.hjalririaid_chr = ?
                                          and a.hjalririaid_chr = ?)";
                            // Four parameters: the operator, the baby's registration id, then the
                            // hjalriria id twice, in the order the question marks appear in this
                            // statement's text.
                            p_objHRPTable.CreateDatabaseParameter(4, out p_objOraParameter);
                            p_objOraParameter[0].Value = Charge_VO.OperEmp;
                            p_objOraParameter[1].Value = strRegisterID;
                            p_objOraParameter[2].Value = p_strHjalririaID;
                            p_objOraParameter[3].Value = p_strHjalririaID;
                            lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                            strSQL = @"insert into t_opr_bih_transferdetail
                                  (transferid_vchr,
                                   registerid_vchr,
                                   type_int,
                                   operator_vchr,
                                   operatedate_dat,
                                   sourcedeptid_vchr,
                                   sourceareaid_vchr,
                                   sourcebedid_vchr,
                                   targetdeptid_vchr,
                                   targetareaid_vchr,
                                   targetbedid_vchr,
                                   assigndate_dat,
                                   des_vchr,
                                   hjalririaid_chr)
                                  select lpad(seq_opr_bih_transfer.nextval, 12, '0'),
                                         a.registerid_chr,
                                         13,
                                         ?,
                                         sysdate,
                                         a.sourcedeptid_chr,
                                         a.sourceareaid_chr,
                                         a.sourcebedid_chr,
                                         a.targetdeptid_chr,
                                         a.targetareaid_chr,
                                         a.targetbedid_chr,
                                         null,
                                         null,
                                         a.hjalririaid_chr
                                    from t_opr_bih_transfer a
                                   where a.transferid_chr =
                                         (select max(b.transferid_chr)
                                            from t_opr_bih_transfer b
                                           where b.type_int = 7
                                             and b.registerid_chr = ?
                                             and b.hjalririaid_chr = ?)
                                     and a.hjalririaid_chr = ?";
                            p_objHRPTable.CreateDatabaseParameter(4, out p_objOraParameter);
                            p_objOraParameter[0].Value = Charge_VO.OperEmp;
                            p_objOraParameter[1].Value = strRegisterID;
                            p_objOraParameter[2].Value = p_strHjalririaID;
                            p_objOraParameter[3].Value = p_strHjalririaID;
                            lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                            strSQL = @"insert into t_opr_bih_transferdetail
                                          (transferid_vchr,
                                           registerid_vchr,
                                           type_int,
                                           operator_vchr,
                                           operatedate_dat,
                                           sourcedeptid_vchr,
                                           sourceareaid_vchr,
                                           sourcebedid_vchr,
                                           targetdeptid_vchr,
                                           targetareaid_vchr,
                                           targetbedid_vchr,
                                           assigndate_dat,
                                           des_vchr,
                                           hjalririaid_chr)
                                          select lpad(seq_opr_bih_transfer.nextval, 12, '0'),
                                                 a.registerid_chr,
                                                 7,
                                                 ?,
                                                 sysdate,
                                                 a.sourcedeptid_chr,
                                                 a.sourceareaid_chr,
                                                 a.sourcebedid_chr,
                                                 a.targetdeptid_chr,
                                                 a.targetareaid_chr,
                                                 a.targetbedid_chr,
                                                 null,
                                                 null,
                                                 a.hjalririaid_chr
                                            from t_opr_bih_transfer a
                                           where a.transferid_chr =
                                                 (select max(b.transferid_chr)
                                                    from t_opr_bih_transfer b
                                                   where b.type_int = 7
                                                     and b.registerid_chr = ?
                                                     and b.hjalririaid_chr = ?)
                                             and a.hjalririaid_chr = ?";
                            p_objHRPTable.CreateDatabaseParameter(4, out p_objOraParameter);
                            p_objOraParameter[0].Value = Charge_VO.OperEmp;
                            p_objOraParameter[1].Value = strRegisterID;
                            p_objOraParameter[2].Value = p_strHjalririaID;
                            p_objOraParameter[3].Value = p_strHjalririaID;
                            lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                        }
                    }
                }
                    ////费用返回
                else if (ChargeType != 3 && ChargeType != 4 && ChargeType != 5)
                {
                    // Type 6 sets pstatus_int 3 and feestatus_int 6. Every other type that reaches
                    // this branch, type 1 included, sets only feestatus_int 4. Types 3, 4 and 5
                    // leave the registration row as it is.
                    if (ChargeType == 6)//退款
                    {
                        strSQL = @"update t_opr_bih_register set pstatus_int = 3, feestatus_int = 6 where registerid_chr = ? and hjalririaid_chr = ?";
                        p_objHRPTable.CreateDatabaseParameter(2, out p_objOraParameter);
                        p_objOraParameter[0].Value = Charge_VO.RegisterID;
                        p_objOraParameter[1].Value = p_strHjalririaID;
                        lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                    }
                    else
                    {
                        //修改上一次是记账的标志
                        strSQL = @"update t_opr_bih_register set feestatus_int = 4 where registerid_chr = ? and hjalririaid_chr = ?";
                        p_objHRPTable.CreateDatabaseParameter(2, out p_objOraParameter);
                        p_objOraParameter[0].Value = Charge_VO.RegisterID;
                        p_objOraParameter[1].Value = p_strHjalririaID;
                        lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                    }
                }
                #endregion

                #region "医保明细表 添加"
                // SaveYbFlag picks which insurance detail table is written. A value other than "1"
                // to "4", or "1" without objYBCharge, writes none.
                if (Charge_VO.SaveYbFlag == "1" && Charge_VO.objYBCharge != null)
                {
                    strSQL = @" update t_opr_bih_insurechargeinfo a
                                            set a.status_int = 0
                                          where a.insuredate_dat = ?
                                            and a.registerid_chr = ?
                                            and a.chargeno_chr = ?
                                            and a.hjalririaid_chr = ?";
                    p_objHRPTable.CreateDatabaseParameter(4, out p_objOraParameter);
                    // JSRQ is parsed with DateTime.Parse under the current culture. Text it cannot
                    // read throws and aborts the settlement.
                    p_objOraParameter[0].Value = DateTime.Parse(Charge_VO.objYBCharge.JSRQ);
                    p_objOraParameter[1].Value = Charge_VO.RegisterID;
                    // The deactivation matches chargeno_chr against the trade number JYDJH. The
                    // insert below writes ChargeNo into chargeno_chr, and the two values are
                    // different fields of the caller's objects.
                    p_objOraParameter[2].Value = Charge_VO.objYBCharge.JYDJH;
                    p_objOraParameter[3].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);

                    strSQL = @"insert into t_opr_bih_insurechargeinfo
                                        (chargeno_chr,
                                         registerid_chr,
                                         totalsum_mny,
                                         acctsum_mny,
                                         accountpay_mny,
                                         partitempay_mny,
                                         startpay_mny,
                                         oneselftpay_mny,
                                         oneselftburden_mny,
                                         overplan_mny,
                                         partake_mny,
                                         operemp_chr,
                                         operdate_dat,
                                         status_int,
                                         oneselftexpenses,
                                         insuretype,
                                         insuredate_dat,
                                         deptid_chr,
                                         hjalririaid_chr)
                                      values
                                        (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, 0, ?, ?, ?)";

                    // There are 17 parameters. status_int 1 and insuretype 0 are literals, and
                    // insuredate_dat takes the same parsed JSRQ as the deactivation above.
                    p_objHRPTable.CreateDatabaseParameter(17, out p_objOraParameter);
                    p_objOraParameter[0].Value = ChargeNo;
                    p_objOraParameter[1].Value = Charge_VO.RegisterID;
                    p_objOraParameter[2].Value = Charge_VO.objYBCharge.ZYZJE; //总医药费
                    p_objOraParameter[3].Value = Charge_VO.objYBCharge.SBZFJE;//社保支付

                    p_objOraParameter[4].Value = Charge_VO.objYBCharge.ZHZFJE; //账户支付总金额
                    p_objOraParameter[5].Value = Charge_VO.objYBCharge.BFXMZFJE;//部份项目自负金额
                    p_objOraParameter[6].Value = Charge_VO.objYBCharge.QFJE;//起付金额 门慢扣除金额

                    p_objOraParameter[7].Value = Charge_VO.objYBCharge.GRZFJE2;//自理金额
                    p_objOraParameter[8].Value = Charge_VO.objYBCharge.GRZFJE3;//自负金额

                    p_objOraParameter[9].Value = Charge_VO.objYBCharge.CXZFJE;//超额自负
                    p_objOraParameter[10].Value = Charge_VO.objYBCharge.YYFDJE;//药店支付

                    p_objOraParameter[11].Value = Charge_VO.OperEmp;
                    // The operation time here is read again from the database clock, so it can
                    // differ slightly from p_objDate, which was used for the settlement header.
                    p_objOraParameter[12].Value = p_objHRPTable.m_mthGetDateCurrentTimeByDataBase();

                    p_objOraParameter[13].Value = Charge_VO.objYBCharge.GRZFJE1; //自费金额

                    p_objOraParameter[14].Value = DateTime.Parse(Charge_VO.objYBCharge.JSRQ);
                    p_objOraParameter[15].Value = Charge_VO.CurrAreaID;
                    p_objOraParameter[16].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                }
                else if (Charge_VO.SaveYbFlag == "2")
                {
                    // Every active, unstamped railway row of this registration whose total equals
                    // the settlement total is stamped with ChargeNo and flagged 1. If no total
                    // matches, nothing changes.
                    strSQL = @"update t_opr_bih_railwaychargeinfo a
                                           set a.chargeno_chr = ?, a.operemp_chr = ?, a.operdate_dat = ?, a.chargeflag_int = 1
                                         where a.status_int = 1
                                           and a.chargeflag_int = 0
                                           and a.totalsum_mny = ?
                                           and a.registerid_chr = ?
                                           and a.hjalririaid_chr = ?";
                    p_objHRPTable.CreateDatabaseParameter(6, out p_objOraParameter);
                    p_objOraParameter[0].Value = ChargeNo;
                    p_objOraParameter[1].Value = Charge_VO.OperEmp;
                    p_objOraParameter[2].Value = p_objDate;
                    p_objOraParameter[3].Value = Charge_VO.TotalSum;
                    p_objOraParameter[4].Value = Charge_VO.RegisterID;
                    p_objOraParameter[5].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                }
                else if (Charge_VO.SaveYbFlag == "3")
                {
                    // SaveYbFlag "3" needs objYBCharge_Tornevel; a null throws and the method returns
                    // -1. The descriptive columns are written as empty strings.
                    strSQL = @"insert into t_opr_bih_ybcharge_tornevel
                                      (registerid_chr,
                                       chargeno_chr,
                                       hosserial_vchr,
                                       insuranceid_vchr,
                                       deptname_vchr,
                                       inhosdate_dat,
                                       outhosdate_dat,
                                       indiagnose_vchr,
                                       outdiagnose_vchr,
                                       acctsum_int,
                                       acctcashsum_int,
                                       subsum_int,
                                       operemp_chr,
                                       status_int,
                                       tradeno_vchr,
                                       chargedate_dat,
                                       hjalririaid_chr)
                                    values
                                      (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, ?, ?)";
                    p_objHRPTable.CreateDatabaseParameter(16, out p_objOraParameter);
                    p_objOraParameter[0].Value = Charge_VO.RegisterID;
                    p_objOraParameter[1].Value = ChargeNo;
                    p_objOraParameter[2].Value = "";
                    p_objOraParameter[3].Value = "";
                    p_objOraParameter[4].Value = "";
                    p_objOraParameter[5].Value = "";
                    p_objOraParameter[6].Value = "";
                    p_objOraParameter[7].Value = "";
                    p_objOraParameter[8].Value = "";
                    // The account amount is the settlement total minus three amounts from the
                    // tornevel value object. For example, 1000 - 200 - 50 - 30 = 720.
                    p_objOraParameter[9].Value = Charge_VO.TotalSum - Charge_VO.objYBCharge_Tornevel.m_decPersonalFirstMoney - Charge_VO.objYBCharge_Tornevel.m_decSelfCoseSureMoney - Charge_VO.objYBCharge_Tornevel.m_decCxeMoney; //金额
                    p_objOraParameter[10].Value = "0"; //现金支付
                    p_objOraParameter[11].Value = Charge_VO.SbSum;//保险支付
                    p_objOraParameter[12].Value = Charge_VO.OperEmp;//操作员
                    p_objOraParameter[13].Value = Charge_VO.BillNO; //记账单编号
                    p_objOraParameter[14].Value = p_objDate; //操作时间
                    p_objOraParameter[15].Value = p_strHjalririaID; //医院id
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                    ////c记账单更新
                    strSQL = @"update t_opr_bih_ybchargebill_tornevel a
                               set a.chargeno_chr = ? ,a.status_int = 1
                             where a.chargeno_chr is null
                               and a.registerid_chr = ?
                               and a.hjalririaid_chr = ?";
                    // The tornevel bill rows and invoice rows of this registration that have no
                    // settlement number yet are stamped with ChargeNo and set to status 1.
                    p_objHRPTable.CreateDatabaseParameter(3, out p_objOraParameter);
                    p_objOraParameter[0].Value = ChargeNo;
                    p_objOraParameter[1].Value = Charge_VO.RegisterID;
                    p_objOraParameter[2].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                    ////d发票更新
                    strSQL = @"update t_opr_bih_ybchargeinvoice_tornevel a
                               set a.chargeno_chr = ? ,a.status_int = 1
                             where a.chargeno_chr is null
                               and a.registerid_chr = ?
                               and a.hjalririaid_chr = ?";
                    p_objHRPTable.CreateDatabaseParameter(3, out p_objOraParameter);
                    p_objOraParameter[0].Value = ChargeNo;
                    p_objOraParameter[1].Value = Charge_VO.RegisterID;
                    p_objOraParameter[2].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                }
                else if(Charge_VO.SaveYbFlag=="4")
                {
                    ////c记账单更新
                    strSQL =  "update t_opr_bih_ybflied_hy a set a.chargeno_chr = ? ,a.chargeflag_int = 1 where a.chargeno_chr is null and a.registerid_chr = ? and a.hjalririaid_chr = ?";
                    // SaveYbFlag 4 stamps both of the registration's unstamped tables with
                    // ChargeNo and sets chargeflag_int to 1.
                    p_objHRPTable.CreateDatabaseParameter(3, out p_objOraParameter);
                    p_objOraParameter[0].Value = ChargeNo;
                    p_objOraParameter[1].Value = Charge_VO.RegisterID;
                    p_objOraParameter[2].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                    strSQL =  @"update t_opr_bih_ybtrial_hy set chargeno_chr = ?, chargeflag_int = 1 
 where registerid_chr = ? and hjalririaid_chr = ? and chargeno_chr is null";
                    p_objHRPTable.CreateDatabaseParameter(3, out p_objOraParameter);
                    p_objOraParameter[0].Value = ChargeNo;
                    p_objOraParameter[1].Value = Charge_VO.RegisterID;
                    p_objOraParameter[2].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                }
                #endregion

                #region 欠费药品出库
                // Types 1, 2 and 6 may also settle the bursary copies of the lines. This runs only
                // when system parameter 3013 for this hjalriria exists and its text contains the
                // settlement's pay type id.
                if (ChargeType == 1 || ChargeType == 2 || ChargeType == 6) //欠费 记账 退款
                {
                    strSQL = @"select parmvalue_vchr
                                 from t_bse_sysparm 
                                where status_int = 1 
                                  and parmcode_chr = 3013
                                  and hjalririaid_chr = ?";
                    DataTable p_dtParam = new DataTable();
                    p_objOraParameter = null;                   
                    p_objHRPTable.CreateDatabaseParameter(1, out p_objOraParameter);
                    p_objOraParameter[0].Value = p_strHjalririaID;
                    // Only the first active row of the parameter query is read. With no row the
                    // bursary step is skipped.
                    lngRes = p_objHRPTable.lngGetDataTableWithParameters(strSQL, out p_dtParam, p_objOraParameter);
                    int count = p_dtParam.Rows.Count;
                    if (count > 0)
                    {
                        string strdata = p_dtParam.Rows[0]["parmvalue_vchr"].ToString(); 
                        // The match is a plain substring test on the parameter text, not a split
                        // into separate ids. Contains throws when PayTypeID is null, which aborts
                        // the settlement.
                        if(strdata.Contains( Charge_VO.PayTypeID))
                        {
                            strSQL = @"update t_opr_bih_bursarypatientcharge a
                                              set a.chargeno_chr = ?, a.pstatus_int = 1, a.status_int = -1
                                            where a.status_int = 1
                                              and a.registerid_chr = ? and a.pchargeid_chr = ? and a.hjalririaid_chr = ?";
                            // count is reused here for the number of dtSource rows. Each row gives
                            // one bursary update keyed by the registration, the line id and the
                            // hjalriria id.
                            count = dtSource.Rows.Count;
                            oraType1 = new DbType[4] { DbType.String, DbType.String, DbType.String, DbType.String };
                            objSaveData1 = new object[4][];
                            for (int i = 0; i < 4; i++)
                            {
                                objSaveData1[i] = new object[count];
                            }
                            for (int i = 0; i < count; i++)
                            {
                                p_drowPatientCharge = dtSource.Rows[i];
                                string pchargeid_chr = p_drowPatientCharge["pchargeid_chr"].ToString();
                                objSaveData1[0][i] = ChargeNo;
                                objSaveData1[1][i] = Charge_VO.RegisterID;
                                objSaveData1[2][i] = pchargeid_chr;
                                objSaveData1[3][i] = p_strHjalririaID;
                            }
                            // Each bursary row that is still active is given ChargeNo, pstatus 1
                            // and status -1. Rows that are already inactive are not touched.
                            lngRes = p_objHRPTable.m_lngSaveArrayWithParametersWithAffected(strSQL, objSaveData1, out lngAffected, oraType1);
                            // A batch result of 0 is replaced by 1 before the next step.
                            if (lngRes == 0)
                            {
                                lngRes = 1;
                            }
                            // The rounding rows are looked up again, and only the first one is
                            // written to the bursary table. The bursary table gets no rounding row
                            // unless one exists.
                            ArrRows = dtSource.Select("des_vchr='rounding'");
                            if (ArrRows.Length > 0)
                            {
                                p_drowPatientCharge = ArrRows[0];
                                strSQL = @"insert into t_opr_bih_bursarypatientcharge
                                                  (recorkid,
                                                   pchargeid_chr,
                                                   patientid_chr,
                                                   registerid_chr,
                                                   calccateid_chr,
                                                   invcateid_chr,
                                                   chargeitemid_chr,
                                                   chargeitemname_chr,
                                                   unit_vchr,
                                                   unitprice_dec,
                                                   amount_dec,
                                                   discount_dec,
                                                   ismepay_int,
                                                   creator_chr,
                                                   create_dat,
                                                   status_int,
                                                   pstatus_int,
                                                   spec_vchr,
                                                   totalmoney_dec,
                                                   acctmoney_dec,
                                                   splitflag_int,
                                                   chargeno_chr,
                                                   hjalririaid_chr)
                                                values
                                                  (seq_bursarypatientCharge.Nextval,
                                                   ?,?,?,?,?,?,?,?,?,?,?,0,?,?, -1,1,?,?,?,0,?,?)";
                                p_objHRPTable.CreateDatabaseParameter(18, out p_objOraParameter);
                                // pchargeid still holds the id given to the last rounding row in
                                // the earlier loop. With a single rounding row, this is the id of
                                // the row whose data is copied here.
                                p_objOraParameter[0].Value = pchargeid;
                                p_objOraParameter[1].Value = p_drowPatientCharge["patientid_chr"].ToString();     //患者id
                                p_objOraParameter[2].Value = p_drowPatientCharge["registerid_chr"].ToString();    //挂号id
                                p_objOraParameter[3].Value = p_drowPatientCharge["calccateid_chr"].ToString();
                                p_objOraParameter[4].Value = p_drowPatientCharge["invcateid_chr"].ToString();
                                p_objOraParameter[5].Value = p_drowPatientCharge["chargeitemid_chr"].ToString();  //收费项目id
                                p_objOraParameter[6].Value = p_drowPatientCharge["chargeitemname_chr"].ToString(); //收费项目名称
                                p_objOraParameter[7].Value = p_drowPatientCharge["unit_vchr"].ToString();
                                p_objOraParameter[8].Value = p_drowPatientCharge["unitprice_dec"].ToString();
                                p_objOraParameter[9].Value = p_drowPatientCharge["amount_dec"].ToString();
                                p_objOraParameter[10].Value = p_drowPatientCharge["discount_dec"].ToString();
                                p_objOraParameter[11].Value = p_drowPatientCharge["creator_chr"].ToString();
                                p_objOraParameter[12].Value = p_objDate;
                                p_objOraParameter[13].Value = p_drowPatientCharge["spec_vchr"].ToString();   //药品规格
                                p_objOraParameter[14].Value = p_drowPatientCharge["totalmoney_dec"].ToString();
                                p_objOraParameter[15].Value = p_drowPatientCharge["acctmoney_dec"].ToString();
                                p_objOraParameter[16].Value = ChargeNo;
                                p_objOraParameter[17].Value = p_strHjalririaID; 
                                lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                            }
                        }
                    }
                }
                #endregion

                #region 处理工行银医通信息表
                // An ICBC row is written only when the settlement carries that value object. The
                // statement text fixes payflag_dec to 2 and status_int to 0.
                if (Charge_VO.m_objYYTVO_ICBC != null)
                {
                    strSQL =
                        @"insert into t_opr_charge_icbc (chargeno_chr, cardno_vchr, dealmoney_dec, jsh_vchr, cardflag_chr,
                                                           cert_vchr, patname_vchr, sex_chr, ybno_vchr, patno_vchr, 
                                                           dealdate_vchr, balance_dec, counterno_vchr, ip_vchr, empid_chr,bankregid_vchr,bankname_vchr,infacebank,payflag_dec,status_int ,hjalririaid_chr)
                                                   values (?, ?, ?, ?, ?,
                                                           ?, ?, ?, ?, ?,
                                                           ?, ?, ?, ?, ?,?,?,?,2,0,?) ";
                    // There are 19 parameters. Position 18 is the hjalriria id, after the eighteen
                    // fields from the value object.
                    p_objHRPTable.CreateDatabaseParameter(19, out p_objOraParameter);
                    p_objOraParameter[0].Value = ChargeNo;
                    p_objOraParameter[1].Value = Charge_VO.m_objYYTVO_ICBC.m_strCardNO;
                    p_objOraParameter[2].Value =Charge_VO.m_objYYTVO_ICBC.m_decMoney ;
                    p_objOraParameter[3].Value = Charge_VO.m_objYYTVO_ICBC.m_strJsh;
                    p_objOraParameter[4].Value = Charge_VO.m_objYYTVO_ICBC.m_strCardFlag;
                    p_objOraParameter[5].Value = Charge_VO.m_objYYTVO_ICBC.m_strCert;
                    p_objOraParameter[6].Value = Charge_VO.m_objYYTVO_ICBC.m_strName;
                    p_objOraParameter[7].Value = Charge_VO.m_objYYTVO_ICBC.m_strSex;
                    p_objOraParameter[8].Value = Charge_VO.m_objYYTVO_ICBC.m_strYBNO;
                    p_objOraParameter[9].Value = Charge_VO.m_objYYTVO_ICBC.m_strPatNO;
                    p_objOraParameter[10].Value = Charge_VO.m_objYYTVO_ICBC.m_strDate;
                    p_objOraParameter[11].Value = Charge_VO.m_objYYTVO_ICBC.m_decBalance;
                    p_objOraParameter[12].Value = Charge_VO.m_objYYTVO_ICBC.m_strCounterNO;
                    p_objOraParameter[13].Value = Charge_VO.m_objYYTVO_ICBC.m_strIP;
                    p_objOraParameter[14].Value = Charge_VO.m_objYYTVO_ICBC.m_strEmpID;
                    p_objOraParameter[15].Value = Charge_VO.m_objYYTVO_ICBC.m_strBankRegID;
                    p_objOraParameter[16].Value = Charge_VO.m_objYYTVO_ICBC.m_strBankName;
                    p_objOraParameter[17].Value = Charge_VO.m_objYYTVO_ICBC.m_strintfaceBank;
                    p_objOraParameter[18].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                }
                #endregion
                #region 处理农行银医通信息表
                // This bank's row takes empid_vchr from the settlement's OperEmp, not from the
                // bank value object, and chargetime_date from sysdate.
                if (Charge_VO.m_objYYTVO != null)
                {
                    strSQL = @"insert into t_opr_charge_teltevan (chargeno_chr, patno_vchr, ybno_vchr, idcardno_vchr, sex_chr,
                                                          patname_vchr, cardno_vchr, availabledate_chr, banktype_chr,
                                                          balance_dec, tac_vchr, ctc_vchr, tid_vchr, ttc_vchr, keyver_vchr,
                                                          keyindex_vchr, shh_vchr, zdh_vchr, jylsh_vchr, jypch_vchr, jypjh_vchr,
                                                          chargemoney_dec, counterno_vchr, empno_vchr, empid_vchr, chargetime_date, hjalririaid_chr)
                                                  values (?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?,
                                                          ?, ?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?, sysdate, ?)";
                    // There are 26 parameters. Positions 1 to 23 come from the bank value object
                    // in column order.
                    p_objHRPTable.CreateDatabaseParameter(26, out p_objOraParameter);
                    p_objOraParameter[0].Value = ChargeNo;
                    p_objOraParameter[1].Value = Charge_VO.m_objYYTVO.m_strRybh;
                    p_objOraParameter[2].Value = Charge_VO.m_objYYTVO.m_strYBNO;
                    p_objOraParameter[3].Value = Charge_VO.m_objYYTVO.m_strIDCard;
                    p_objOraParameter[4].Value = Charge_VO.m_objYYTVO.m_strSex;
                    p_objOraParameter[5].Value = Charge_VO.m_objYYTVO.m_strName;
                    p_objOraParameter[6].Value = Charge_VO.m_objYYTVO.m_strCardNO;
                    p_objOraParameter[7].Value = Charge_VO.m_objYYTVO.m_strAvailableDate;
                    p_objOraParameter[8].Value = Charge_VO.m_objYYTVO.m_strBanker;
                    p_objOraParameter[9].Value = Charge_VO.m_objYYTVO.m_decBalance;
                    p_objOraParameter[10].Value = Charge_VO.m_objYYTVO.m_strTAC;
                    p_objOraParameter[11].Value = Charge_VO.m_objYYTVO.m_strCTC;
                    p_objOraParameter[12].Value = Charge_VO.m_objYYTVO.m_strTID;
                    p_objOraParameter[13].Value = Charge_VO.m_objYYTVO.m_strTTC;
                    p_objOraParameter[14].Value = Charge_VO.m_objYYTVO.m_strKEYVER;
                    p_objOraParameter[15].Value = Charge_VO.m_objYYTVO.m_strKEYINDEX;
                    p_objOraParameter[16].Value = Charge_VO.m_objYYTVO.m_strShh;
                    p_objOraParameter[17].Value = Charge_VO.m_objYYTVO.m_strZdh;
                    p_objOraParameter[18].Value = Charge_VO.m_objYYTVO.m_strJylsh;
                    p_objOraParameter[19].Value = Charge_VO.m_objYYTVO.m_strJypch;
                    p_objOraParameter[20].Value = Charge_VO.m_objYYTVO.m_strJypjh;
                    p_objOraParameter[21].Value = Charge_VO.m_objYYTVO.m_decMoney;
                    p_objOraParameter[22].Value = Charge_VO.m_objYYTVO.m_strCounterNO;
                    p_objOraParameter[23].Value = Charge_VO.m_objYYTVO.m_strEmpNO;
                    p_objOraParameter[24].Value = Charge_VO.OperEmp;
                    p_objOraParameter[25].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                }
                #endregion

                #region 处理建行银医通信息表
                // The CCB row parses its charge time with Convert.ToDateTime. Text it cannot parse
                // throws and aborts the settlement. status_int is fixed to 0.
                if (Charge_VO.m_objYYTVO_CCBUNIONPAY != null)
                {
                    strSQL = @"insert into t_opr_charge_ccbunionpay
                              (chargeno_chr,
                               cardno_vchr,
                               bankcode_vchr,
                               bankname_vchr,
                               shh_vchr,
                               zdh_vchr,
                               jylsh_vchr,
                               jypch_vchr,
                               jysqh_vchr,
                               jyckh_vchr,
                               chargemoney_dec,
                               empno_vchr,
                               empid_vchr,
                               chargetime_date,status_int,hjalririaid_chr)
                            values
                              (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,0, ?)";
                    // There are 15 parameters, in the order of the columns above. The literal
                    // status_int 0 comes before the hjalriria id.
                    p_objHRPTable.CreateDatabaseParameter(15, out p_objOraParameter);
                    p_objOraParameter[0].Value = ChargeNo;
                    p_objOraParameter[1].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strCardNO;
                    p_objOraParameter[2].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strBankNO;
                    p_objOraParameter[3].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strBankName;
                    p_objOraParameter[4].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strShh;
                    p_objOraParameter[5].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strZdh;
                    p_objOraParameter[6].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strLsh;
                    p_objOraParameter[7].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strPch;
                    p_objOraParameter[8].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strSqh;
                    p_objOraParameter[9].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strCkh;
                    p_objOraParameter[10].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_decChargeSum;
                    p_objOraParameter[11].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strEmpNO;
                    p_objOraParameter[12].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strEmpID;
                    p_objOraParameter[13].Value = Convert.ToDateTime(Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strChargeTime);
                    p_objOraParameter[14].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                }
                #endregion
                ////////记录欠费单
                if (Charge_VO != null)
                {
                    // The arrears record stores the settlement total and the operator under
                    // ChargeNo. Since it is the last statement on the normal path, its status is
                    // usually the value the method returns.
                    strSQL = @"insert into t_opr_bih_badcharge
  (registerid_chr,chargeno_vchr, checkoutmny_dec, operdat_dat, checkoutempid_vchr, hjalririaid_chr)
values
  (?,?, ?, sysdate, ?, ?)";
                    p_objHRPTable.CreateDatabaseParameter(5, out p_objOraParameter);
                    p_objOraParameter[0].Value = Charge_VO.RegisterID;
                    p_objOraParameter[1].Value = ChargeNo;
                    p_objOraParameter[2].Value = Charge_VO.TotalSum;
                    p_objOraParameter[3].Value = Charge_VO.OperEmp;
                    p_objOraParameter[4].Value = p_strHjalririaID;
                    lngRes = p_objHRPTable.lngExecuteParameterSQL(strSQL, out lngAffected, p_objOraParameter);
                }
                // The table service is released once every step has run, and the reference is
                // cleared.
                p_objHRPTable.Dispose();
                p_objHRPTable = null;
            }
            catch (System.Exception ex)
            {
                // Any exception thrown inside the try block ends here. The result becomes -1,
                // SetAbort votes the COM+ transaction to roll back every write made so far, and
                // the exception is logged. ChargeNo may already hold the new number even though
                // nothing is committed.
                lngRes = -1;
                ContextUtil.SetAbort();
                jalmeDor.Pub.Utility.clsLogText p_objLog = new jalmeDor.Pub.Utility.clsLogText();
                p_objLog.LogError(ex);
            }
            // On the normal path this is the status of the last statement executed. After a caught
            // exception it is -1.
            return lngRes;
        }

    }
}
