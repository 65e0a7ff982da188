/*
 * Writes one inpatient settlement to the database in a single transactional call. Everything it
 * writes is keyed by a settlement number built from the database clock and returned through
 * ChargeNo. The settlement, invoice and payment rows come straight from the caller's value
 * objects. The fee item rows are copied from t_opr_bih_patientcharge by INSERT ... SELECT, so the
 * caller never passes them in. One parameter array, one SQL string and one result variable are
 * reused for every statement. Because the method is marked AutoComplete inside Enterprise
 * Services, any thrown exception rolls back all of these writes together.
 */
using System;
using System.Collections;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using clsBihInvoiceCat_VO = jalmeDor.Opd.ValueObject.clsBihInvoiceCat_VO;
using clsBihChargeCat_VO = jalmeDor.Opd.ValueObject.clsBihChargeCat_VO;
using clsBihPayment_VO = jalmeDor.Opd.ValueObject.clsBihPayment_VO;

namespace jalmeDor.Ipd.Charge.Svc
{
	public partial class clsCharge : clsMiddleTierBase
	{
		///<summary>
        /// 住院报费
        /// </summary>
		[AutoComplete(true)]
        public long m_lngBadCharge(IPrincipal p_objPrincipal,
            clsBihCharge_VO Charge_VO, ArrayList ChargeCatArr, clsBihInvoice_VO Invoice_VO,
            ArrayList InvoCatArr, ArrayList PaymentArr, decimal FactTotalMoney, decimal FactPreMoney,
            string DiffValDeptID, string DiffValCatID, bool IsHavePrepayMoney, out string ChargeNo, string p_strHjalririaID)
        {
            // Settles one inpatient in order. It writes the settlement, its category totals, the
            // invoice link, the invoice and its categories, and the payments. Next come the fee
            // items and then prepayment clearing. The patient and each baby are then marked
            // settled, their beds are freed and transfers are logged. Insurance data comes last.
            // Every statement is filtered by p_strHjalririaID. lngRes keeps only the result of the
            // most recent statement, so earlier results are overwritten.
            long lngRes = 0;
            // Passed by reference to every execute call, so each statement overwrites whatever the
            // previous one left here.
            long intResultCode = 0;
            // Reused for every statement. Each block assigns its own SQL before it builds that
            // statement's parameters.
            string strSql = "";

            // The instance created here is used only to read the current time. Every statement is
            // run on the instance created again inside the try block.
            clsHRPTableService objHRPServ = new clsHRPTableService();
            // This time is stamped into ChargeNo, recdate_dat of the settlement row, operdate_dat
            // of the insurance row and operdate_dat of the railway row. Every other date column is
            // filled with sysdate inside its own SQL.
            DateTime dtmSystemTime = objHRPServ.m_mthGetDateCurrentTimeByDataBase();

            // The pattern gives exactly 20 digits: four for the year, two each for month, day,
            // hour, minute and second, then six fractional-second digits. The same string is the
            // key that joins the settlement, its categories, the invoice link, the payments, the
            // item rows, the prepayments and the insurance rows. It is assigned before the
            // privilege check because an out parameter has to be set on every return path, and
            // that includes the early -1.
            ChargeNo = dtmSystemTime.ToString("yyyyMMddHHmmssffffff");;
            
            //检查调用权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngBadCharge");
            // A negative result from the privilege check stops the method before any statement
            // runs. The caller still receives the ChargeNo that was generated above.
            if (lngRes < 0)
            {
                // Nothing has been written at this point, so this path neither logs nor calls
                // SetAbort.
                return -1;
            }
            try
            {
                // Every insert and update below runs through this instance.
                objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParas = null;

                // The patient's own register ID is kept here for the patient-level statements. A
                // few statements read Charge_VO.RegisterID directly, which holds the same value.
                string RegisterID = Charge_VO.RegisterID;

                //生成该结算记录
                strSql = @"insert into t_opr_bih_charge(chargeno_chr, registerid_chr, paytypeid_chr, patienttype_chr, totalsum_mny, sbsum_mny, acctsum_mny, operemp_chr, 
                                                     operdate_dat, recflag_int, recemp_chr, recdate_dat, class_int, type_int, status_int, billno_int, areaid_chr,arrearagetype_int, hjalririaid_chr) values (  
                                                     ?, ?, ?, ?, ?, ?, ?, ?, sysdate, 1, ?, ?, ?, 1, 1, ?, ?, ?, ?)";
                // The count passed here has to equal the number of ? placeholders in the statement
                // above, which is 15 here. Literals such as sysdate, 1 and 1 sit between the
                // placeholders and take no slot, so slot 10 is the first ? after those literals.
                objHRPServ.CreateDatabaseParameter(15, ref objParas);
                objParas[0].Value = ChargeNo;
                objParas[1].Value = Charge_VO.RegisterID;
                objParas[2].Value = Charge_VO.PayTypeID;
                objParas[3].Value = Charge_VO.PatientType;
                objParas[4].Value = Charge_VO.TotalSum;
                objParas[5].Value = Charge_VO.SbSum;
                objParas[6].Value = Charge_VO.AcctSum;
                // OperEmp fills two slots: operemp_chr, and then recemp_chr in the next slot.
                objParas[7].Value = Charge_VO.OperEmp;
                objParas[8].Value = Charge_VO.OperEmp;
                // recdate_dat receives the database time read at the start, while operdate_dat is
                // set by sysdate in the SQL itself.
                objParas[9].Value = dtmSystemTime;
                // Bound to class_int. Every settlement written by this method gets 3 here, and the
                // SQL fixes type_int and status_int at 1.
                objParas[10].Value = 3;
                objParas[11].Value = Charge_VO.BillNO;
                objParas[12].Value = Charge_VO.CurrAreaID;
                objParas[13].Value = Charge_VO.ArrearageType;
                objParas[14].Value = p_strHjalririaID;
                // This is the only statement whose result is checked. A negative value is turned
                // into an exception, which reaches the catch block and aborts the transaction
                // before anything else is written.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                if (lngRes < 0)
                {
                    throw new Exception("Insert into t_opr_bih_charge failed.");
                }

                //生成该结算科室分类合计
                for (int i = 0; i < ChargeCatArr.Count; i++)
                {
                    // The "as" cast yields null for an element of another type. Reading TotalSum
                    // on that null throws, the catch block handles it, and the whole settlement is
                    // rolled back.
                    clsBihChargeCat_VO cluChargeCat = ChargeCatArr[i] as clsBihChargeCat_VO;
                    // Categories whose TotalSum is exactly zero get no row. A negative total is
                    // still written.
                    if (cluChargeCat.TotalSum != 0)
                    {
                        strSql = @"insert into t_opr_bih_chargecat(chargeno_chr, deptid_chr, itemcatid_chr, totalsum_mny, acctsum_mny,hjalririaid_chr) values(  
                                                            ?, ?, ?, ?, ?, ?)";
                        objHRPServ.CreateDatabaseParameter(6, ref objParas);
                        objParas[0].Value = ChargeNo;
                        objParas[1].Value = cluChargeCat.DeptID;
                        objParas[2].Value = cluChargeCat.ItemCatID;
                        objParas[3].Value = cluChargeCat.TotalSum;
                        objParas[4].Value = cluChargeCat.AcctSum;
                        objParas[5].Value = p_strHjalririaID;
                        // The result is stored in lngRes but not tested, so a failed category
                        // insert does not stop the remaining steps.
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                    }
                }

                //插入结算单与发票之间的关系
                //$1001$一一对应关系
                string InvoiceNo = Invoice_VO.InvoiceNo;
                // Each settlement gets one row here that links ChargeNo to the caller's invoice
                // number. The invoice rows written next reuse that same number.
                strSql = @"insert into t_opr_bih_chargedefinv(chargeno_chr, invoiceno_vchr, hjalririaid_chr) values(?, ?, ?)";
                objHRPServ.CreateDatabaseParameter(3, ref objParas);
                objParas[0].Value = ChargeNo;
                objParas[1].Value = InvoiceNo;
                objParas[2].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);

                //生成发票主记录
                strSql = @"insert into t_opr_bih_invoice2(invoiceno_vchr, invdate_dat, totalsum_mny, sbsum_mny, acctsum_mny, status_int, confirmemp_chr, confirmdate_dat, split_int, hjalririaid_chr) values(  
                                                       ?, sysdate, ?, ?, ?, ?, null, null, ?, ?)";
                // Seven parameters fill seven placeholders. invdate_dat comes from sysdate, and
                // confirmemp_chr and confirmdate_dat are written as null, so the invoice is stored
                // without any confirmation data.
                objHRPServ.CreateDatabaseParameter(7, ref objParas);
                objParas[0].Value = Invoice_VO.InvoiceNo;
                objParas[1].Value = Invoice_VO.TotalSum;
                objParas[2].Value = Invoice_VO.SbSum;
                objParas[3].Value = Invoice_VO.AcctSum;
                // Status and Split are stored exactly as the caller set them on Invoice_VO.
                objParas[4].Value = Invoice_VO.Status;
                objParas[5].Value = Invoice_VO.Split;
                objParas[6].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);

                //生成发票大类分类合计
                for (int i = 0; i < InvoCatArr.Count; i++)
                {
                    clsBihInvoiceCat_VO cluInvoCat = InvoCatArr[i] as clsBihInvoiceCat_VO;
                    // Invoice categories follow the same rule as settlement categories: zero
                    // totals are skipped and all other totals are written.
                    if (cluInvoCat.TotalSum != 0)
                    {
                        strSql = @"insert into t_opr_bih_invoice2de(invoiceno_vchr, itemcatid_chr, totalsum_mny, acctsum_mny, hjalririaid_chr) values(?, ?, ?, ?, ?)";
                        objHRPServ.CreateDatabaseParameter(5, ref objParas);
                        objParas[0].Value = InvoiceNo;
                        objParas[1].Value = cluInvoCat.ItemCatID;
                        objParas[2].Value = cluInvoCat.TotalSum;
                        objParas[3].Value = cluInvoCat.AcctSum;
                        objParas[4].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                    }
                }

                //生成付款方式分类合计
                for (int i = 0; i < PaymentArr.Count; i++)
                {
                    // Every payment object gets a row, zero amounts included. Only PayType, PaySum
                    // and RefuSum come from the object, and both card columns are written as null.
                    clsBihPayment_VO cluPayment = PaymentArr[i] as clsBihPayment_VO;
                    strSql = @"insert into t_opr_bih_payment(chargeno_vchr, paytype_int, paycardtype_int, paycardno_vchr, paysum_mny, refusum_mny, hjalririaid_chr) values(  
                                                          ?, ?, null, null, ?, ?, ?)";
                    // Five parameters fill the five ? placeholders. The two literal nulls take no
                    // slot.
                    objHRPServ.CreateDatabaseParameter(5, ref objParas);
                    objParas[0].Value = ChargeNo;
                    objParas[1].Value = cluPayment.PayType;
                    objParas[2].Value = cluPayment.PaySum;
                    objParas[3].Value = cluPayment.RefuSum;
                    objParas[4].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                }

                #region 报费：插入结算子表、插入预交金、更新预约记录、插入转科转床表、生成结算状态表
                // Receives the setting row. It is used only to read the switch value below.
                DataTable dtbTable = new DataTable();
                string isSetValue = ""; //是否由设置表值可控制，账费保持绝对一致（0为否，1为是） 

                // Setting 1099, read per hjalriria, chooses how item rows are copied. "0" prorates
                // them to the fact amounts. "1" copies the stored totals and discounts unchanged.
                strSql = @"select a.setstatus_int from t_sys_setting a where a.setid_chr='1099' and hjalririaid_chr = ?";
                objParas = null;
                objHRPServ.CreateDatabaseParameter(1, ref objParas);
                objParas[0].Value = p_strHjalririaID;
                // lngGetDataTableWithParameters fills dtbTable. The value is read only when this
                // call returns a positive result.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbTable, objParas);

                if (lngRes > 0)
                {
                    if (dtbTable.Rows.Count > 0)    // 1099 设置值，免费病人收取少量费用（用以验证病种），由设置表值可控制，账费保持绝对一致
                    {
                        // Only the first row is read. The value is converted with ToString, so the
                        // comparisons below match the text "0" or "1".
                        isSetValue = dtbTable.Rows[0]["setstatus_int"].ToString();
                    }
                }

                // Only the exact values "0" and "1" write item rows. If setting 1099 has no row
                // for this hjalriria, or the read fails, isSetValue stays empty. In that case no
                // t_opr_bih_chargeitementry rows are written for the patient or the babies, yet
                // every later step still runs.
                if (isSetValue == "0")  //病人账费不表值一致情况
                {
                    #region 报费：插入结算子表计算区域的总金额
                    // Only charges with status_int 1, pstatus_int 1 and a non-null
                    // chargeactive_dat are copied. Each copied row's amount becomes unit price
                    // times quantity, scaled and rounded to two places; for example, a price of 10
                    // and a quantity of 3 with FactPreMoney 80 and FactTotalMoney 100 gives
                    // round(30 × 80 / 100, 2) = 24.00. discount_dec, newdiscount_dec and
                    // acctmoney_dec are written as 0. Each row takes a new sid_int from
                    // seq_chargeitementry.
                    strSql = @"insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, pchargeid_chr, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, 
                                                                   curbedid_chr, doctorid_chr, doctorgroupid_chr, calccateid_chr, invcateid_chr, chargeitemid_chr, chargeitemname_chr, 
                                                                   unit_vchr, spec_vchr, unitprice_dec, amount_dec, totalmoney_dec, discount_dec, newdiscount_dec, acctmoney_dec, 
                                                                   chargedoctorid_chr, chargedoctorgroupid_chr,hjalririaid_chr)
                                                            select seq_chargeitementry.NEXTVAL,
                                                                   ?,
                                                                   sysdate,
                                                                   pchargeid_chr,
                                                                   registerid_chr,
                                                                   createarea_chr,  
                                                                   clacarea_chr,
                                                                   curareaid_chr,
                                                                   curbedid_chr,
                                                                   doctorid_chr,
                                                                   doctorgroupid_chr,
                                                                   calccateid_chr,
                                                                   invcateid_chr,
                                                                   chargeitemid_chr,
                                                                   chargeitemname_chr,
                                                                   unit_vchr,
                                                                   spec_vchr,
                                                                   unitprice_dec,
                                                                   amount_dec,
                                                                   round(unitprice_dec * amount_dec * ?/?, 2),
                                                                   0,
                                                                   0,
                                                                   0,
                                                                   chargedoctorid_chr,
                                                                   chargedoctorgroupid_chr,
                                                                   hjalririaid_chr
                                                              from t_opr_bih_patientcharge 
                                                             where status_int = 1
                                                               and pstatus_int = 1
                                                               and chargeactive_dat is not null
                                                               and registerid_chr = ? 
                                                               and hjalririaid_chr = ?";
                    // Parameters bind by position. The order is ChargeNo, then the numerator and
                    // denominator of the ratio, then register and hjalriria. Swapping FactPreMoney
                    // and FactTotalMoney inverts the ratio.
                    objHRPServ.CreateDatabaseParameter(5, ref objParas);
                    objParas[0].Value = ChargeNo;
                    objParas[1].Value = FactPreMoney;
                    objParas[2].Value = FactTotalMoney;
                    objParas[3].Value = RegisterID;
                    objParas[4].Value = p_strHjalririaID;
                    // The rows are stamped with ChargeNo. The sum query below uses that stamp to
                    // find exactly the rows just copied.
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                    #endregion

                    #region 报费：在减免的区域中加上差额
                    // The rounding adjustment runs only when a target category is given. A null
                    // DiffValCatID also passes this test, because null is not equal to the empty
                    // string.
                    if (DiffValCatID != "")
                    {
                        // Sums only the rows of this settlement and this register. Rows from
                        // earlier settlements of the same patient are not counted.
                        strSql = @"select sum(totalmoney_dec) from t_opr_bih_chargeitementry where chargeno_chr = ? and registerid_chr = ? and hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(3, ref objParas);
                        objParas[0].Value = ChargeNo;
                        objParas[1].Value = RegisterID;
                        objParas[2].Value = p_strHjalririaID;
                        DataTable DiffTable = new DataTable();
                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref DiffTable, objParas);
                        if (lngRes > 0)
                        {
                            // An aggregate without GROUP BY always returns one row, so this branch
                            // is taken whenever the query succeeds.
                            if (DiffTable.Rows.Count == 1)
                            {
                                // DiffVal is the rounding remainder left by the proration above.
                                // Example: three items of 50.00 each, FactPreMoney 100 and
                                // FactTotalMoney 150, give 33.33 apiece. Their sum is 99.99, so
                                // DiffVal is 0.01, and adding it to one row makes this register's
                                // rows total exactly FactPreMoney. If no rows were copied, SUM
                                // still returns one row, holding NULL, which is taken as zero.
                                decimal DiffVal = FactPreMoney - (DiffTable.Rows[0][0] == DBNull.Value ? 0m : Convert.ToDecimal(DiffTable.Rows[0][0].ToString()));
                                // The remainder is added to at most one row, chosen by rownum = 1
                                // among the rows whose clacarea_chr matches DiffValDeptID and
                                // whose calccateid_chr matches DiffValCatID. If no copied row has
                                // that area and category, the update changes nothing and the
                                // remainder is not applied.
                                strSql = @"update t_opr_bih_chargeitementry 
                                   set totalmoney_dec = ? + totalmoney_dec
                                 where chargeno_chr = ? 
                                   and registerid_chr = ? 
                                   and clacarea_chr = ?  
                                   and calccateid_chr = ? 
                                   and hjalririaid_chr = ?
                                   and rownum = 1  ";
                                objHRPServ.CreateDatabaseParameter(6, ref objParas);
                                // DiffVal can be negative. For example, when rounding up leaves
                                // the sum at 100.01 against a FactPreMoney of 100, it is -0.01 and
                                // the chosen row is reduced by that much.
                                objParas[0].Value = DiffVal;
                                objParas[1].Value = ChargeNo;
                                objParas[2].Value = RegisterID;
                                objParas[3].Value = DiffValDeptID;
                                objParas[4].Value = DiffValCatID;
                                objParas[5].Value = p_strHjalririaID;
                                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                            }
                        }
                    }
                    #endregion

                    #region 报费：插入婴幼儿结算子表计算区域的总金额
                    // Babies are settled under the same ChargeNo. A null array skips every baby
                    // step, and an empty array makes the loop run zero times.
                    if (Charge_VO.m_objBabyInfoVo != null)
                    {
                        int len = Charge_VO.m_objBabyInfoVo.Length;
                        string strBabyReagisterID = "";
                        //循环插入婴幼儿
                        for (int i = 0; i < len; i++)
                        {
                            // Each baby's own register ID replaces the patient's in the item copy
                            // and in the remainder step that follows.
                            strBabyReagisterID = Charge_VO.m_objBabyInfoVo[i].RegisterID;
                            strSql = @"insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, pchargeid_chr, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, 
                                                                   curbedid_chr, doctorid_chr, doctorgroupid_chr, calccateid_chr, invcateid_chr, chargeitemid_chr, chargeitemname_chr, 
                                                                   unit_vchr, spec_vchr, unitprice_dec, amount_dec, totalmoney_dec, discount_dec, newdiscount_dec, acctmoney_dec, 
                                                                   chargedoctorid_chr, chargedoctorgroupid_chr,hjalririaid_chr)
                                                            select seq_chargeitementry.NEXTVAL,
                                                                   ?,
                                                                   sysdate,
                                                                   pchargeid_chr,
                                                                   registerid_chr,
                                                                   createarea_chr,  
                                                                   clacarea_chr,
                                                                   curareaid_chr,
                                                                   curbedid_chr,
                                                                   doctorid_chr,
                                                                   doctorgroupid_chr,
                                                                   calccateid_chr,
                                                                   invcateid_chr,
                                                                   chargeitemid_chr,
                                                                   chargeitemname_chr,
                                                                   unit_vchr,
                                                                   spec_vchr,
                                                                   unitprice_dec,
                                                                   amount_dec,
                                                                   round(unitprice_dec * amount_dec * ?/?, 2),
                                                                   0,
                                                                   0,
                                                                   0,
                                                                   chargedoctorid_chr,
                                                                   chargedoctorgroupid_chr,
                                                                   hjalririaid_chr 
                                                              from t_opr_bih_patientcharge 
                                                             where status_int = 1
                                                               and pstatus_int = 1
                                                               and chargeactive_dat is not null
                                                               and registerid_chr = ?
                                                               and hjalririaid_chr = ?";
                            // Same binding as the patient copy. The ratio uses the same
                            // FactPreMoney and FactTotalMoney, so a baby's charges are scaled by
                            // the patient's factor.
                            objHRPServ.CreateDatabaseParameter(5, ref objParas);
                            objParas[0].Value = ChargeNo;
                            objParas[1].Value = FactPreMoney;
                            objParas[2].Value = FactTotalMoney;
                            objParas[3].Value = strBabyReagisterID;
                            objParas[4].Value = p_strHjalririaID;
                            // The baby's rows share ChargeNo with the patient's rows. They are
                            // told apart only by registerid_chr.
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);

                            #region 报费：在减免的区域中加上差额
                            if (DiffValCatID != "")
                            {
                                // The sum is limited to this baby's register, so the patient's
                                // rows and the other babies' rows do not enter this baby's
                                // remainder.
                                strSql = @"select sum(totalmoney_dec) from t_opr_bih_chargeitementry where chargeno_chr = ? and registerid_chr = ? and hjalririaid_chr = ?";
                                objHRPServ.CreateDatabaseParameter(3, ref objParas);
                                objParas[0].Value = ChargeNo;
                                objParas[1].Value = strBabyReagisterID;
                                objParas[2].Value = p_strHjalririaID;
                                DataTable DiffTable = new DataTable();
                                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref DiffTable, objParas);
                                if (lngRes > 0)
                                {
                                    if (DiffTable.Rows.Count == 1)
                                    {
                                        // This DiffVal is FactPreMoney minus the sum of this
                                        // baby's rows only. It is then added to one of the baby's
                                        // rows in the area and category the caller named.
                                        decimal DiffVal = FactPreMoney - (DiffTable.Rows[0][0] == DBNull.Value ? 0m : Convert.ToDecimal(DiffTable.Rows[0][0].ToString()));
                                        strSql = @"update t_opr_bih_chargeitementry 
                                   set totalmoney_dec = ? + totalmoney_dec
                                 where chargeno_chr = ? 
                                   and registerid_chr = ? 
                                   and clacarea_chr = ?  
                                   and calccateid_chr = ? 
                                   and hjalririaid_chr = ?
                                   and rownum = 1 ";
                                        objHRPServ.CreateDatabaseParameter(6, ref objParas);
                                        objParas[0].Value = DiffVal;
                                        objParas[1].Value = ChargeNo;
                                        objParas[2].Value = strBabyReagisterID;
                                        objParas[3].Value = DiffValDeptID;
                                        objParas[4].Value = DiffValCatID;
                                        objParas[5].Value = p_strHjalririaID;
                                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    #endregion
                }

                // This test is separate from the "0" branch. Since isSetValue holds one value, at
                // most one of the two branches copies item rows.
                if (isSetValue == "1")  //病人账费表值一致情况
                {
                    #region 报费：插入结算子表计算区域的总金额

                    // Copies each active charge row unchanged, including totalmoney_dec,
                    // discount_dec, newdiscount_dec and acctmoney_dec. FactPreMoney,
                    // FactTotalMoney and the remainder arguments play no part on this path.
                    strSql = @"insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, pchargeid_chr, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, 
                                                                   curbedid_chr, doctorid_chr, doctorgroupid_chr, calccateid_chr, invcateid_chr, chargeitemid_chr, chargeitemname_chr, 
                                                                   unit_vchr, spec_vchr, unitprice_dec, amount_dec, totalmoney_dec, discount_dec, newdiscount_dec, acctmoney_dec, 
                                                                   chargedoctorid_chr, chargedoctorgroupid_chr,hjalririaid_chr)
                                                            select seq_chargeitementry.NEXTVAL,
                                                                   ?,
                                                                   sysdate,
                                                                   pchargeid_chr,
                                                                   registerid_chr,
                                                                   createarea_chr,  
                                                                   clacarea_chr,
                                                                   curareaid_chr,
                                                                   curbedid_chr,
                                                                   doctorid_chr,
                                                                   doctorgroupid_chr,
                                                                   calccateid_chr,
                                                                   invcateid_chr,
                                                                   chargeitemid_chr,
                                                                   chargeitemname_chr,
                                                                   unit_vchr,
                                                                   spec_vchr,
                                                                   unitprice_dec,
                                                                   amount_dec,
                                                                   totalmoney_dec,
                                                                   discount_dec,
                                                                   newdiscount_dec,
                                                                   acctmoney_dec,
                                                                   chargedoctorid_chr,
                                                                   chargedoctorgroupid_chr,
                                                                   hjalririaid_chr
                                                              from t_opr_bih_patientcharge 
                                                             where status_int = 1
                                                               and pstatus_int = 1 
                                                               and chargeactive_dat is not null
                                                               and registerid_chr = ?
                                                               and hjalririaid_chr = ?";
                    // Only three parameters are needed because this statement has no ratio
                    // placeholders.
                    objHRPServ.CreateDatabaseParameter(3, ref objParas);
                    objParas[0].Value = ChargeNo;
                    objParas[1].Value = RegisterID;
                    objParas[2].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                    #endregion

                    #region 报费：插入婴幼儿结算子表计算区域的总金额
                    // Each baby's active charges are copied unchanged in the same way, one
                    // statement per baby register ID, and no remainder is added.
                    if (Charge_VO.m_objBabyInfoVo != null)
                    {
                        int len = Charge_VO.m_objBabyInfoVo.Length;
                        string strBabyReagisterID = "";
                        //循环插入婴幼儿
                        for (int i = 0; i < len; i++)
                        {
                            strBabyReagisterID = Charge_VO.m_objBabyInfoVo[i].RegisterID;
                            strSql = @"insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, pchargeid_chr, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, 
                                                                   curbedid_chr, doctorid_chr, doctorgroupid_chr, calccateid_chr, invcateid_chr, chargeitemid_chr, chargeitemname_chr, 
                                                                   unit_vchr, spec_vchr, unitprice_dec, amount_dec, totalmoney_dec, discount_dec, newdiscount_dec, acctmoney_dec, 
                                                                   chargedoctorid_chr, chargedoctorgroupid_chr,hjalririaid_chr)
                                                            select seq_chargeitementry.NEXTVAL,
                                                                   ?,
                                                                   sysdate,
                                                                   pchargeid_chr,
                                                                   registerid_chr,
                                                                   createarea_chr,  
                                                                   clacarea_chr,
                                                                   curareaid_chr,
                                                                   curbedid_chr,
                                                                   doctorid_chr,
                                                                   doctorgroupid_chr,
                                                                   calccateid_chr,
                                                                   invcateid_chr,
                                                                   chargeitemid_chr,
                                                                   chargeitemname_chr,
                                                                   unit_vchr,
                                                                   spec_vchr,
                                                                   unitprice_dec,
                                                                   amount_dec,
                                                                   totalmoney_dec,
                                                                   discount_dec,
                                                                   newdiscount_dec,
                                                                   acctmoney_dec,
                                                                   chargedoctorid_chr,
                                                                   chargedoctorgroupid_chr,
                                                                   hjalririaid_chr 
                                                              from t_opr_bih_patientcharge 
                                                             where status_int = 1
                                                               and pstatus_int = 1 
                                                               and chargeactive_dat is not null
                                                               and registerid_chr = ?
                                                               and hjalririaid_chr = ?";
                            objHRPServ.CreateDatabaseParameter(3, ref objParas);
                            objParas[0].Value = ChargeNo;
                            objParas[1].Value = strBabyReagisterID;
                            objParas[2].Value = p_strHjalririaID;
                            // Each baby's result overwrites lngRes, so only the last baby's copy
                            // result remains.
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                        }
                    }
                    #endregion
                }

                //update! 收取的预交金清为2
                strSql = @"update t_opr_bih_prepay set isclear_int = 2, chargeno_chr = ? where chargeno_chr is null and registerid_chr = ? and hjalririaid_chr = ?";
                objHRPServ.CreateDatabaseParameter(3, ref objParas);
                objParas[0].Value = ChargeNo;
                objParas[1].Value = RegisterID;
                objParas[2].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                //更新登录记录病人状态为结算
                strSql = @"update t_opr_bih_register set pstatus_int = 3, feestatus_int = 4, operatorid_chr = ? where registerid_chr = ? and hjalririaid_chr = ?";
                objHRPServ.CreateDatabaseParameter(3, ref objParas);
                objParas[0].Value = Charge_VO.OperEmp;
                objParas[1].Value = RegisterID;
                objParas[2].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                //update! 待转科表
                strSql = @"update t_opr_bih_leave set modify_dat = sysdate, pstatus_int = 1, operatorid_chr = ? where status_int = 1 and registerid_chr = ? and hjalririaid_chr = ?";
                objHRPServ.CreateDatabaseParameter(3, ref objParas);
                objParas[0].Value = Charge_VO.OperEmp;
                objParas[1].Value = RegisterID;
                objParas[2].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                //释放病床
                strSql = @"update t_bse_bed set status_int = 1, bihregisterid_chr = '' where bihregisterid_chr = ? and hjalririaid_chr = ?";
                objHRPServ.CreateDatabaseParameter(2, ref objParas);
                objParas[0].Value = RegisterID;
                objParas[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                //转科转床表
                strSql = @"insert into t_opr_bih_transfer (transferid_chr, sourcebedid_chr, targetbedid_chr, type_int, des_vchr, operatorid_chr, registerid_chr, 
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
                // The hjalriria ID is bound twice, once inside the subquery and once on the outer
                // row, so this call needs four parameters.
                objHRPServ.CreateDatabaseParameter(4, ref objParas);
                objParas[0].Value = Charge_VO.OperEmp;
                objParas[1].Value = RegisterID;
                objParas[2].Value = p_strHjalririaID;
                objParas[3].Value = p_strHjalririaID;
                // The inserted row stores OperEmp as operatorid_chr and an empty description.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);

                // Writes a type 15 detail row that copies the same newest type 7 transfer. The
                // type 6 row inserted just above is never the source, because the subquery looks
                // only at type_int 7.
                strSql = @"insert into t_opr_bih_transferdetail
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
                                         15,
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
                // Same four-slot binding as the transfer insert, with the hjalriria ID in both the
                // subquery slot and the outer slot.
                objHRPServ.CreateDatabaseParameter(4, ref objParas);
                objParas[0].Value = Charge_VO.OperEmp;
                objParas[1].Value = Charge_VO.RegisterID;
                objParas[2].Value = p_strHjalririaID;
                objParas[3].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);


                // Writes a second detail row from the same source transfer, this time with
                // type_int 7. The transfer insert and both detail inserts draw their IDs from
                // seq_opr_bih_transfer, so each gets a different number.
                strSql = @"insert into t_opr_bih_transferdetail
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
                // Bound the same way as the type 15 detail. Changing the order of the slots would
                // match the wrong register or hjalriria.
                objHRPServ.CreateDatabaseParameter(4, ref objParas);
                objParas[0].Value = Charge_VO.OperEmp;
                objParas[1].Value = Charge_VO.RegisterID;
                objParas[2].Value = p_strHjalririaID;
                objParas[3].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);


                ////插入婴幼出院登记及转科表病人状态
                if (Charge_VO.m_objBabyInfoVo != null)
                {
                    for (int i = 0; i < Charge_VO.m_objBabyInfoVo.Length; i++)
                    {
                        string strBabyReagisterID = Charge_VO.m_objBabyInfoVo[i].RegisterID;

                        //update! 登记表饭费状态已经结算完成
                        strSql = @"update t_opr_bih_register set pstatus_int = 3, feestatus_int = 4, operatorid_chr = ? where registerid_chr = ? and hjalririaid_chr = ?";
                        // The baby's register row is set to the same pstatus_int 3 and
                        // feestatus_int 4 as the mother's, and OperEmp is recorded as the
                        // operator.
                        objHRPServ.CreateDatabaseParameter(3, ref objParas);
                        objParas[0].Value = Charge_VO.OperEmp;
                        objParas[1].Value = strBabyReagisterID;
                        objParas[2].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                        //update! 待转科表
                        strSql = @"update t_opr_bih_leave set modify_dat = sysdate, pstatus_int = 1, operatorid_chr = ? where status_int = 1 and registerid_chr = ? and hjalririaid_chr = ?";
                        // Updates only leave rows of the baby's register that still have
                        // status_int 1.
                        objHRPServ.CreateDatabaseParameter(3, ref objParas);
                        objParas[0].Value = Charge_VO.OperEmp;
                        objParas[1].Value = strBabyReagisterID;
                        objParas[2].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                        //释放病床
                        strSql = @"update t_bse_bed set status_int = 1, bihregisterid_chr = '' where bihregisterid_chr = ? and hjalririaid_chr = ?";
                        // Releases any bed held under the baby's own register ID. A baby without a
                        // bed of its own changes no row.
                        objHRPServ.CreateDatabaseParameter(2, ref objParas);
                        objParas[0].Value = strBabyReagisterID;
                        objParas[1].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                        //转科转床表
                        strSql = @"insert into t_opr_bih_transfer (transferid_chr, sourcebedid_chr, targetbedid_chr, type_int, des_vchr, operatorid_chr, registerid_chr, 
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
                        // Four parameters. The baby's register ID goes to the subquery, and the
                        // hjalriria ID is bound to both the subquery and the outer row.
                        objHRPServ.CreateDatabaseParameter(4, ref objParas);
                        objParas[0].Value = Charge_VO.OperEmp;
                        objParas[1].Value = strBabyReagisterID;
                        objParas[2].Value = p_strHjalririaID;
                        objParas[3].Value = p_strHjalririaID;
                        // If the baby has no type 7 transfer, no type 6 row is written, and the
                        // two detail inserts below also write nothing.
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);

                        // Type 15 detail for the baby. It copies the baby's newest type 7 transfer
                        // row under a new sequence ID.
                        strSql = @"insert into t_opr_bih_transferdetail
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
                                         15,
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
                        // The baby's register ID replaces the patient's in the subquery slot. The
                        // other three slots are bound the same way as for the patient.
                        objHRPServ.CreateDatabaseParameter(4, ref objParas);
                        objParas[0].Value = Charge_VO.OperEmp;
                        objParas[1].Value = strBabyReagisterID;
                        objParas[2].Value = p_strHjalririaID;
                        objParas[3].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);


                        // Type 7 detail for the baby, copied from the same source row as the type
                        // 15 detail just written.
                        strSql = @"insert into t_opr_bih_transferdetail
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
                        objHRPServ.CreateDatabaseParameter(4, ref objParas);
                        objParas[0].Value = Charge_VO.OperEmp;
                        objParas[1].Value = strBabyReagisterID;
                        objParas[2].Value = p_strHjalririaID;
                        objParas[3].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);

                    }
                }

                #endregion

                #region 大理医保 插入医保结算信息表

                // Insurance settlement data is written only when SaveYbFlag is "1" and objYBCharge
                // is present. With any other flag value this block is skipped.
                if (Charge_VO.SaveYbFlag == "1" && Charge_VO.objYBCharge != null)
                {
                    strSql = @"insert into t_opr_bih_insurechargeinfo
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
                                         hjalririaid_chr)
                                      values
                                        (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, 0, ?, ?)";
                    // Sixteen parameters: thirteen placeholders come before the literal status 1,
                    // then oneselftexpenses, then insuretype as a literal 0, then the insurance
                    // date and the hjalriria ID.
                    objHRPServ.CreateDatabaseParameter(16, ref objParas);
                    objParas[0].Value = ChargeNo;
                    objParas[1].Value = Charge_VO.RegisterID;
                    // Each odd-named amount on objYBCharge is bound in the same order as the
                    // column list above. Reordering either one without the other stores the
                    // amounts in the wrong columns.
                    objParas[2].Value = Charge_VO.objYBCharge.ZYZJE;
                    objParas[3].Value = Charge_VO.objYBCharge.SBZFJE;
                    objParas[4].Value = Charge_VO.objYBCharge.ZHZFJE;
                    objParas[5].Value = Charge_VO.objYBCharge.BFXMZFJE;
                    objParas[6].Value = Charge_VO.objYBCharge.QFJE;
                    objParas[7].Value = Charge_VO.objYBCharge.GRZFJE2;
                    objParas[8].Value = Charge_VO.objYBCharge.GRZFJE3;
                    objParas[9].Value = Charge_VO.objYBCharge.CXZFJE;
                    objParas[10].Value = Charge_VO.objYBCharge.YYFDJE;
                    objParas[11].Value = Charge_VO.OperEmp;
                    objParas[12].Value = dtmSystemTime;
                    objParas[13].Value = Charge_VO.objYBCharge.GRZFJE1;
                    // DateTime.Parse throws if JSRQ is null or not a recognizable date. That
                    // exception reaches the catch block and rolls back the entire settlement.
                    objParas[14].Value = DateTime.Parse(Charge_VO.objYBCharge.JSRQ);
                    objParas[15].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                }
                
                #endregion

                #region 集团铁路 修改铁路医保结算表

                // Flag "2" updates railway rows that already exist and does not insert any. It
                // does not need objYBCharge.
                if (Charge_VO.SaveYbFlag == "2")
                {
                    // Claims only railway rows that have status_int 1 and chargeflag_int 0 and
                    // whose totalsum_mny exactly equals this settlement's total. Setting
                    // chargeflag_int to 1 keeps the same rows from being claimed by a later
                    // settlement. If no total matches, no row changes.
                    strSql = @"update t_opr_bih_railwaychargeinfo a
                                           set a.chargeno_chr = ?, a.operemp_chr = ?, a.operdate_dat = ?, a.chargeflag_int = 1
                                         where a.status_int = 1
                                           and a.chargeflag_int = 0
                                           and a.totalsum_mny = ?
                                           and a.registerid_chr = ?
                                           and a.hjalririaid_chr = ?";
                    objHRPServ.CreateDatabaseParameter(6, ref objParas);
                    objParas[0].Value = ChargeNo;
                    objParas[1].Value = Charge_VO.OperEmp;
                    objParas[2].Value = dtmSystemTime;
                    // Matching on TotalSum means a railway row whose amount differs from
                    // Charge_VO.TotalSum by even 0.01 is not linked to ChargeNo.
                    objParas[3].Value = Charge_VO.TotalSum;
                    objParas[4].Value = Charge_VO.RegisterID;
                    objParas[5].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref intResultCode, objParas);
                }
                #endregion
            }
            catch (Exception objEx)
            {
                // The exception is logged, the transaction is aborted and -1 is returned.
                clsLogText objLogText = new clsLogText();
                // LogError records the exception. Nothing about it is returned to the caller
                // beyond -1.
                objLogText.LogError(objEx);
                lngRes = -1;
                // The exception is caught here, so AutoComplete would otherwise see a normal
                // return. SetAbort makes the enclosing transaction discard every insert and update
                // made above, including the settlement row itself.
                ContextUtil.SetAbort();
            }
            // Without an exception, this is the result of the last statement, not a summary of all
            // the steps.
            return lngRes;

        }

	}
}
