/*
 * Settles inpatient discharge bills, updates outpatient category sums and runs an insurance-card
 * settlement, all as COM+ components. Each public method first passes the caller to
 * m_lngCheckCallPrivilege and returns -1 on a negative answer. The two database methods then run
 * positional-parameter SQL through clsHRPTableService, and every statement is scoped by the
 * p_strHjalririaID code. The discharge path is a fixed chain of inserts and updates across charge,
 * invoice, payment, item-entry, prepay, register, bed and transfer tables, most rows tied by a
 * charge number built from the time read at its start. On an exception both database methods log
 * it and call ContextUtil.SetAbort. The card settlement instead hands its work to ZYSS_CONN and
 * turns the flag and message it gets back into amounts and a 1 or 0 result.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.Collections;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Svc;
using clsBihInvoiceCat_VO = jalmeDor.Opd.ValueObject.clsBihInvoiceCat_VO;
using clsBihChargeCat_VO = jalmeDor.Opd.ValueObject.clsBihChargeCat_VO;
using clsBihPayment_VO = jalmeDor.Opd.ValueObject.clsBihPayment_VO;

namespace jalmeDor.Ipd.Charge.Svc
{
    public partial class clsCharge : clsMiddleTierBase
    {
        /// <summary>
        /// Settles one discharge bill in a single call. The charge, the invoice and insurance rows
        /// take their data from Charge_VO[0]; only the status, bed and transfer steps run for every
        /// entry. Returns -1 without privilege or on an error, otherwise the result code of the
        /// last statement run.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngBadCharge(IPrincipal p_objPrincipal, clsBihCharge_VO[] Charge_VO, ArrayList ChargeCatArr, clsBihInvoice_VO Invoice_VO, ArrayList InvoCatArr, ArrayList PaymentArr,
            decimal FactTotalMoney, decimal FactPreMoney,string DiffValDeptID,string DiffValCatID,bool IsHavePrepayMoney, out string ChargeNo, string p_strHjalririaID)
        {
            // lngRes is reused for the privilege check and then for each statement, so the
            // returned value is the code of whichever statement ran last. With neither insurance
            // branch taken, that is the type-7 transfer-detail insert for the last Charge_VO
            // entry.
            long lngRes = 0;
            long lngAffectRows = 0;
            string strSql = "";

            //允许本笔费用发生在此时间后切换区域时发生，e应当取服务器时间
            clsHRPTableService objHRPSvc= new clsHRPTableService();
            // One timestamp is read before the privilege check and reused for ChargeNo,
            // recdate_dat and the operdate_dat written to the insurance and railway tables. The
            // other date columns (charge operdate_dat, invoice invdate_dat, item entries, leave,
            // transfers) take Oracle sysdate when each statement runs.
            DateTime dtNow = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
            // ChargeNo is set before the privilege check because an out parameter must hold a
            // value on every return path, including the early -1. The pattern yields 20 digits:
            // four for the year, two each for month, day, 24-hour hour, minute and second, then
            // six fractional-second digits. That value ties together the charge, category, invoice
            // link, payment, item-entry, prepay and insurance rows written below.
            ChargeNo = dtNow.ToString("yyyyMMddHHmmssffffff");

            // A negative privilege result returns -1 before any statement runs, and the caller
            // still receives the ChargeNo built above.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngBadCharge");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                // All statements below go through this one service object; objHRPSvc served only
                // to read the time.
                clsHRPTableService myDataClass = new clsHRPTableService();
                // Each CreateDatabaseParameter call replaces this array. The size passed must
                // equal the count of ? placeholders in the statement that follows, because values
                // bind by position, not by name.
                IDataParameter[] objDataParameter = null;

                // The register ID of entry 0 scopes the item-entry, residue and prepay statements.
                // Inside the status loop further down it is overwritten with each entry's own ID.
                string strRegisterID = Charge_VO[0].RegisterID;

                //执行收费操作
                strSql = "insert into t_opr_bih_charge(chargeno_chr, registerid_chr, paytypeid_chr, patienttype_chr, totalsum_mny, sbsum_mny, acctsum_mny, operemp_chr, \r\n                                                     operdate_dat, recflag_int, recemp_chr, recdate_dat, class_int, type_int, status_int, billno_int, areaid_chr,arrearagetype_int,hjalririaid_chr) values (  \r\n                                                     ?, ?, ?, ?, ?, ?, ?, ?, sysdate, 1, ?, ?, ?, 1, 1, ?, ?, ?, ?)";
                // There are 15 slots for 19 columns. operdate_dat is sysdate and recflag_int,
                // type_int and status_int are literal 1s, so slot 8 is recemp_chr, slot 9
                // recdate_dat and slot 10 class_int.
                myDataClass.CreateDatabaseParameter(15, out objDataParameter);
                objDataParameter[0].Value = ChargeNo;
                objDataParameter[1].Value = Charge_VO[0].RegisterID;
                objDataParameter[2].Value = Charge_VO[0].PayTypeID;

                objDataParameter[3].Value = Charge_VO[0].PatientType;
                objDataParameter[4].Value = Charge_VO[0].TotalSum;
                objDataParameter[5].Value = Charge_VO[0].SbSum;
                objDataParameter[6].Value = Charge_VO[0].AcctSum;

                objDataParameter[7].Value = Charge_VO[0].OperEmp;
                // The same operator fills both operemp_chr and recemp_chr.
                objDataParameter[8].Value = Charge_VO[0].OperEmp;
                objDataParameter[9].Value = dtNow;
                // class_int is always 3 for charge rows written by this method.
                objDataParameter[10].Value = 3;

                objDataParameter[11].Value = Charge_VO[0].BillNO;
                // CurrAreaID is stored in areaid_chr.
                objDataParameter[12].Value = Charge_VO[0].CurrAreaID;
                objDataParameter[13].Value = Charge_VO[0].ArrearageType;//欠费类型：0全部付清，1欠住院费，2欠药剂费，3药剂和住院费
                objDataParameter[14].Value = p_strHjalririaID;
                lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);
                // This is the only statement whose negative result is turned into an exception.
                // For the statements after it, the result code only replaces lngRes and the
                // sequence carries on.
                if (lngRes < 0)
                {
                    // The throw lands in the catch at the end, which logs the error, sets -1 and
                    // sets the context to abort.
                    throw new Exception("Insert into t_opr_bih_charge failed.");
                }

                ///分类费用汇总
       
                for (int i = 0; i < ChargeCatArr.Count; i++)
                {
                    // Entries must be the Opd clsBihChargeCat_VO aliased at the top. Any other
                    // type throws InvalidCastException and aborts the whole settlement. Each row
                    // is keyed by ChargeNo plus department and item category.
                    clsBihChargeCat_VO objChargeCatVO = (clsBihChargeCat_VO)ChargeCatArr[i];
                    // Only a TotalSum of exactly 0 is skipped; negative category totals are still
                    // written.
                    if (objChargeCatVO.TotalSum == 0)
                        continue;
                    strSql = "insert into t_opr_bih_chargecat(chargeno_chr, deptid_chr, itemcatid_chr, totalsum_mny, acctsum_mny, hjalririaid_chr) values(  \r\n                                                            ?, ?, ?, ?, ?, ?)";
                    myDataClass.CreateDatabaseParameter(6, out objDataParameter);
                    objDataParameter[0].Value = ChargeNo;
                    objDataParameter[1].Value = objChargeCatVO.DeptID;
                    objDataParameter[2].Value = objChargeCatVO.ItemCatID;
                    objDataParameter[3].Value = objChargeCatVO.TotalSum;
                    objDataParameter[4].Value = objChargeCatVO.AcctSum;
                    objDataParameter[5].Value = p_strHjalririaID;
                    // Each category insert's result code replaces lngRes without being checked.
                    lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);
                }
                //收费和临时单据关联表
                string strInvoiceNo = Invoice_VO.InvoiceNo;
                // This row links ChargeNo to the invoice number, so the invoice and its category
                // rows can be reached from the charge. A null Invoice_VO already throws on the
                // line above, which aborts the settlement.
                strSql = "insert into t_opr_bih_chargedefinv(chargeno_chr, invoiceno_vchr, hjalririaid_chr) values(?, ?, ?)";
                myDataClass.CreateDatabaseParameter(3, out objDataParameter);
                objDataParameter[0].Value = ChargeNo;
                objDataParameter[1].Value = strInvoiceNo;
                objDataParameter[2].Value = p_strHjalririaID;
                lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);

                //发票信息
                strSql = "insert into t_opr_bih_invoice2(invoiceno_vchr, invdate_dat, totalsum_mny, sbsum_mny, acctsum_mny, status_int, confirmemp_chr, confirmdate_dat, split_int, hjalririaid_chr) values(  \r\n                                                       ?, sysdate, ?, ?, ?, ?, null, null, ?, ?)";
                // There are 7 slots for 10 columns: invdate_dat is sysdate, and confirmemp_chr and
                // confirmdate_dat are written as null.
                myDataClass.CreateDatabaseParameter(7, out objDataParameter);
                objDataParameter[0].Value = Invoice_VO.InvoiceNo;
                objDataParameter[1].Value = Invoice_VO.TotalSum;
                objDataParameter[2].Value = Invoice_VO.SbSum;
                objDataParameter[3].Value = Invoice_VO.AcctSum;
                // Status and Split are taken from the caller as given.
                objDataParameter[4].Value = Invoice_VO.Status;
                objDataParameter[5].Value = Invoice_VO.Split;
                objDataParameter[6].Value = p_strHjalririaID;
                lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);

                //发票分类费用汇总
                for (int i = 0; i < InvoCatArr.Count; i++)
                {
                    // Invoice category rows are keyed by the invoice number read before the link
                    // insert, not by ChargeNo. Entries must be the Opd clsBihInvoiceCat_VO.
                    clsBihInvoiceCat_VO objInvoiceCatVO = (clsBihInvoiceCat_VO)InvoCatArr[i];
                    // As with charge categories, zero totals are skipped and negative ones kept.
                    if (objInvoiceCatVO.TotalSum == 0)
                        continue;
                    strSql = "insert into t_opr_bih_invoice2de(invoiceno_vchr, itemcatid_chr, totalsum_mny, acctsum_mny, hjalririaid_chr) values(?, ?, ?, ?, ?)";
                    myDataClass.CreateDatabaseParameter(5, out objDataParameter);
                    objDataParameter[0].Value = strInvoiceNo;
                    objDataParameter[1].Value = objInvoiceCatVO.ItemCatID;
                    objDataParameter[2].Value = objInvoiceCatVO.TotalSum;
                    objDataParameter[3].Value = objInvoiceCatVO.AcctSum;
                    objDataParameter[4].Value = p_strHjalririaID;
                    lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);
                }

                // Every payment entry is written, zero amounts included, as one row per entry.
                for (int i = 0; i < PaymentArr.Count; i++)
                {
                    clsBihPayment_VO objPaymentVO = (clsBihPayment_VO)PaymentArr[i];
                    strSql = "insert into t_opr_bih_payment(chargeno_vchr, paytype_int, paycardtype_int, paycardno_vchr, paysum_mny, refusum_mny, hjalririaid_chr) values(  \r\n                                                          ?, ?, null, null, ?, ?, ?)";
                    // The five slots map to ChargeNo, PayType, PaySum, RefuSum and the hjalriria
                    // code; the two card columns are inline nulls.
                    myDataClass.CreateDatabaseParameter(5, out objDataParameter);
                    objDataParameter[0].Value = ChargeNo;
                    objDataParameter[1].Value = objPaymentVO.PayType;
                    objDataParameter[2].Value = objPaymentVO.PaySum;
                    objDataParameter[3].Value = objPaymentVO.RefuSum;
                    objDataParameter[4].Value = p_strHjalririaID;
                    lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);
                }

                // A per-hjalriria setting row decides how the register's pending patient charges
                // are copied into t_opr_bih_chargeitementry.
                strSql = "select a.setstatus_int from t_sys_setting a where a.setid_chr='1099' and hjalririaid_chr = ?"; //his切换区域收费总账启用与否(30系统1099)
                objDataParameter = null;
                myDataClass.CreateDatabaseParameter(1, out objDataParameter);
                objDataParameter[0].Value = p_strHjalririaID;

                DataTable dtResult = new DataTable();
                lngRes = myDataClass.lngGetDataTableWithParameters(strSql, out dtResult, objDataParameter);
                // The setting defaults to an empty string. If the query fails, returns no row, or
                // holds NULL (DBNull converts to an empty string), neither copy branch runs. Any
                // value other than "0" or "1" likewise writes no item entries.
                string p_strOutsideDatabaseEnalbe = "";
                if (lngRes > 0)
                {
                    if (dtResult.Rows.Count > 0)
                    {
                        p_strOutsideDatabaseEnalbe = dtResult.Rows[0]["setstatus_int"].ToString();
                    }
                }
           
                // Mode "0" prorates every copied entry and may then move the rounding residue onto
                // one row; mode "1" further down copies amounts unchanged.
                if (p_strOutsideDatabaseEnalbe == "0")
                {
                    //24小时费用入费用表
                    strSql = "insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, pchargeid_chr, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, \r\n                                                                   curbedid_chr, doctorid_chr, doctorgroupid_chr, calccateid_chr, invcateid_chr, chargeitemid_chr, chargeitemname_chr, \r\n                                                                   unit_vchr, spec_vchr, unitprice_dec, amount_dec, totalmoney_dec, discount_dec, newdiscount_dec, acctmoney_dec, \r\n                                                                   chargedoctorid_chr, chargedoctorgroupid_chr, hjalririaid_chr)\r\n                                                            select seq_chargeitementry.NEXTVAL,\r\n                                                                   ?,\r\n                                                                   sysdate,\r\n                                                                   pchargeid_chr,\r\n                                                                   registerid_chr,\r\n                                                                   createarea_chr,  \r\n                                                                   clacarea_chr,\r\n                                                                   curareaid_chr,\r\n                                                                   curbedid_chr,\r\n                                                                   doctorid_chr,\r\n                                                                   doctorgroupid_chr,\r\n                                                                   calccateid_chr,\r\n                                                                   invcateid_chr,\r\n                                                                   chargeitemid_chr,\r\n                                                                   chargeitemname_chr,\r\n                                                                   unit_vchr,\r\n                                                                   spec_vchr,\r\n                                                                   unitprice_dec,\r\n                                                                   amount_dec,\r\n                                                                   round(unitprice_dec * amount_dec * ? / ?, 2),\r\n                                                                   0,\r\n                                                                   0,\r\n                                                                   0,\r\n                                                                   chargedoctorid_chr,\r\n                                                                   chargedoctorgroupid_chr,\r\n                                                                   hjalririaid_chr \r\n                                                              from t_opr_bih_patientcharge \r\n                                                             where status_int = 1\r\n                                                               and pstatus_int = 1\r\n                                                               and chargeactive_dat is not null\r\n                                                               and registerid_chr = ? \r\n                                                               and hjalririaid_chr = ?";
                    // Positional parameters follow the placeholder order: ChargeNo, the numerator
                    // FactPreMoney, the denominator FactTotalMoney, then the register and hjalriria
                    // filters. Each entry becomes round(unitprice × amount × FactPreMoney /
                    // FactTotalMoney, 2), with discount and account columns written as 0. Example:
                    // 12.50 × 4 = 50.00; with 800 / 1000 the entry is 40.00. A FactTotalMoney of 0
                    // makes Oracle raise a divide-by-zero error, which ends in the catch below.
                    myDataClass.CreateDatabaseParameter(5, out objDataParameter);
                    objDataParameter[0].Value = ChargeNo;
                    objDataParameter[1].Value = FactPreMoney;
                    objDataParameter[2].Value = FactTotalMoney;
                    objDataParameter[3].Value = strRegisterID;
                    objDataParameter[4].Value = p_strHjalririaID;
                    // Only t_opr_bih_patientcharge rows for this register with status_int 1,
                    // pstatus_int 1 and a non-null chargeactive_dat are copied. If none match, no
                    // entries are inserted and no error is raised.
                    lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);

                    // The residue step runs only when DiffValCatID is not the empty string. An
                    // empty value leaves the rounded totals as they are, so their sum can differ
                    // from FactPreMoney by a few cents.
                    if (DiffValCatID != "")
                    {
                        // The sum covers only rows carrying this call's ChargeNo, that is, the
                        // entries just inserted, not entries from earlier settlements of the same
                        // register.
                        strSql = "select sum(totalmoney_dec) from t_opr_bih_chargeitementry where chargeno_chr = ? and registerid_chr = ? and hjalririaid_chr = ?\r\n";
                        myDataClass.CreateDatabaseParameter(3, out objDataParameter);
                        objDataParameter[0].Value = ChargeNo;
                        objDataParameter[1].Value = strRegisterID;
                        objDataParameter[2].Value = p_strHjalririaID;
                        DataTable dtResult1 = new DataTable();
                        lngRes = myDataClass.lngGetDataTableWithParameters(strSql, out dtResult1, objDataParameter);
                        // A sum() query yields one row even when no rows match, so this test turns
                        // on lngRes being positive.
                        if (lngRes > 0 && dtResult1.Rows.Count == 1)
                        {
                            // Rounding each row to cents leaves the entry total a few cents off
                            // FactPreMoney, and this residue is pushed onto one row. Example:
                            // three rows of 10.00 with 20 / 30 each become 6.67, summing 20.01, so
                            // diffValAmount is -0.01. If no entries were written, the sum is
                            // DBNull, which is taken as zero.
                            decimal diffValAmount = FactPreMoney - (dtResult1.Rows[0][0] == DBNull.Value ? 0m : Convert.ToDecimal(dtResult1.Rows[0][0].ToString()));
                            // The residue is added to a single row matching this charge, register,
                            // clacarea_chr and calccateid_chr. rownum = 1 with no ORDER BY leaves
                            // unspecified which matching row gets it. If no row matches, nothing
                            // is updated and the total stays off by the residue.
                            strSql = "update t_opr_bih_chargeitementry \r\n                                   set totalmoney_dec = ? + totalmoney_dec\r\n                                 where chargeno_chr = ? \r\n                                   and registerid_chr = ? \r\n                                   and clacarea_chr = ?  \r\n                                   and calccateid_chr = ? \r\n                                   and hjalririaid_chr = ?\r\n                                   and rownum = 1 ";
                            myDataClass.CreateDatabaseParameter(6, out objDataParameter);
                            // diffValAmount can be negative. With the -0.01 from the example
                            // above, one 6.67 row becomes 6.66 and the three rows then total
                            // 20.00.
                            objDataParameter[0].Value = diffValAmount;
                            objDataParameter[1].Value = ChargeNo;
                            objDataParameter[2].Value = strRegisterID;
                            // DiffValDeptID is compared with clacarea_chr.
                            objDataParameter[3].Value = DiffValDeptID;
                            objDataParameter[4].Value = DiffValCatID;
                            objDataParameter[5].Value = p_strHjalririaID;
                            lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);
                        }
                    }
                }
                // Mode "1" copies totalmoney_dec and the discount and account columns of each
                // pending charge unchanged. FactPreMoney and FactTotalMoney play no part here, and
                // no residue step follows.
                if (p_strOutsideDatabaseEnalbe == "1")
                {
                    //24小时费用入费用表
                    strSql = "insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, pchargeid_chr, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, \r\n                                                                   curbedid_chr, doctorid_chr, doctorgroupid_chr, calccateid_chr, invcateid_chr, chargeitemid_chr, chargeitemname_chr, \r\n                                                                   unit_vchr, spec_vchr, unitprice_dec, amount_dec, totalmoney_dec, discount_dec, newdiscount_dec, acctmoney_dec, \r\n                                                                   chargedoctorid_chr, chargedoctorgroupid_chr, hjalririaid_chr)\r\n                                                            select seq_chargeitementry.NEXTVAL,\r\n                                                                   ?,\r\n                                                                   sysdate,\r\n                                                                   pchargeid_chr,\r\n                                                                   registerid_chr,\r\n                                                                   createarea_chr,  \r\n                                                                   clacarea_chr,\r\n                                                                   curareaid_chr,\r\n                                                                   curbedid_chr,\r\n                                                                   doctorid_chr,\r\n                                                                   doctorgroupid_chr,\r\n                                                                   calccateid_chr,\r\n                                                                   invcateid_chr,\r\n                                                                   chargeitemid_chr,\r\n                                                                   chargeitemname_chr,\r\n                                                                   unit_vchr,\r\n                                                                   spec_vchr,\r\n                                                                   unitprice_dec,\r\n                                                                   amount_dec,\r\n                                                                   totalmoney_dec,\r\n                                                                   discount_dec,\r\n                                                                   newdiscount_dec,\r\n                                                                   acctmoney_dec,\r\n                                                                   chargedoctorid_chr,\r\n                                                                   chargedoctorgroupid_chr,\r\n                                                                   hjalririaid_chr \r\n                                                              from t_opr_bih_patientcharge \r\n                                                             where status_int = 1\r\n                                                               and pstatus_int = 1 \r\n                                                               and chargeactive_dat is not null\r\n                                                               and registerid_chr = ?\r\n                                                               and hjalririaid_chr = ?";
                    // Three slots: ChargeNo, then the register and hjalriria filters.
                    myDataClass.CreateDatabaseParameter(3, out objDataParameter);
                    objDataParameter[0].Value = ChargeNo;
                    objDataParameter[1].Value = strRegisterID;
                    objDataParameter[2].Value = p_strHjalririaID;
                    lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);
                }
              
                // Every prepayment of the register not yet attached to a charge is marked
                // isclear_int 2 and given this ChargeNo. Rows that already carry a charge number
                // are left alone. With none pending, zero rows change and no error is raised.
                strSql = "update t_opr_bih_prepay set isclear_int = 2, chargeno_chr = ? where chargeno_chr is null and registerid_chr = ? and hjalririaid_chr = ?";
                myDataClass.CreateDatabaseParameter(3, out objDataParameter);
                objDataParameter[0].Value = ChargeNo;
                objDataParameter[1].Value = strRegisterID;
                objDataParameter[2].Value = p_strHjalririaID;
                lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);

                //更新病人状态信息
                for (int i = 0; i < Charge_VO.Length; i++)
                {
                    // From here every Charge_VO entry is processed with its own register ID and
                    // operator, whereas the charge, invoice, item-entry and prepay rows above came
                    // from entry 0 alone.
                    strRegisterID = Charge_VO[i].RegisterID;
                    // The register row receives pstatus_int 3 and feestatus_int 4, with the
                    // entry's operator recorded.
                    strSql = "update t_opr_bih_register set pstatus_int = 3, feestatus_int = 4, operatorid_chr = ? where registerid_chr = ? and hjalririaid_chr = ?";
                    myDataClass.CreateDatabaseParameter(3, out objDataParameter);
                    objDataParameter[0].Value = Charge_VO[i].OperEmp;
                    objDataParameter[1].Value = strRegisterID;
                    objDataParameter[2].Value = p_strHjalririaID;
                    lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);

                    //病人离区申请应改为已收费
                    strSql = "update t_opr_bih_leave set modify_dat = sysdate, pstatus_int = 1, operatorid_chr = ? where status_int = 1 and registerid_chr = ? and hjalririaid_chr = ?";
                    // Only leave rows with status_int 1 are changed; they get pstatus_int 1, a
                    // sysdate modify_dat and the operator.
                    myDataClass.CreateDatabaseParameter(3, out objDataParameter);
                    objDataParameter[0].Value = Charge_VO[i].OperEmp;
                    objDataParameter[1].Value = strRegisterID;
                    objDataParameter[2].Value = p_strHjalririaID;
                    lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);

                    // Releases every bed bound to this register: status_int becomes 1 and the
                    // register link is cleared, since Oracle stores the '' literal as NULL.
                    strSql = "update t_bse_bed set status_int = 1, bihregisterid_chr = '' where bihregisterid_chr = ? and hjalririaid_chr = ?";
                    myDataClass.CreateDatabaseParameter(2, out objDataParameter);
                    objDataParameter[0].Value = strRegisterID;
                    objDataParameter[1].Value = p_strHjalririaID;
                    lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);

                    // Copies the register's latest type-7 transfer as a new type-6 transfer.
                    // "Latest" is max(transferid_chr), a string maximum that matches numeric order
                    // because IDs are zero-padded to 12 characters; for example "000000000100"
                    // sorts after "000000000099". With no type-7 transfer the subquery gives NULL,
                    // so nothing is inserted and no error is raised.
                    strSql = "insert into t_opr_bih_transfer (transferid_chr, sourcebedid_chr, targetbedid_chr, type_int, des_vchr, operatorid_chr, registerid_chr, \r\n                                                                            modify_dat, sourcedeptid_chr, sourceareaid_chr, targetdeptid_chr, targetareaid_chr, hjalririaid_chr)\r\n                                                       select LPAD (seq_opr_bih_transfer.NEXTVAL, 12, '0'),\r\n                                                              a.sourcebedid_chr,\r\n                                                              a.targetbedid_chr,\r\n                                                              6,\r\n                                                              '', ?,                                               \r\n                                                              a.registerid_chr,\r\n                                                              sysdate,\r\n                                                              a.sourcedeptid_chr,\r\n                                                              a.sourceareaid_chr, \r\n                                                              a.targetdeptid_chr, \r\n                                                              a.targetareaid_chr,\r\n                                                              a.hjalririaid_chr     \r\n                                                          from t_opr_bih_transfer a \r\n                                                         where a.transferid_chr = (\r\n                                                                                    select max(b.transferid_chr) \r\n                                                                                      from t_opr_bih_transfer b \r\n                                                                                     where b.type_int = 7                                \r\n                                                                                       and b.registerid_chr = ?\r\n                                                                                       and b.hjalririaid_chr = ?)\r\n                                                           and a.hjalririaid_chr = ?";
                    // Four slots: the operator, the register and hjalriria filters of the
                    // subquery, and the hjalriria filter of the outer query.
                    myDataClass.CreateDatabaseParameter(4, out objDataParameter);
                    objDataParameter[0].Value = Charge_VO[i].OperEmp;
                    objDataParameter[1].Value = strRegisterID;
                    objDataParameter[2].Value = p_strHjalririaID;
                    objDataParameter[3].Value = p_strHjalririaID;
                    // The new row is type 6, not 7, so both detail inserts below still find the
                    // same type-7 source row.
                    lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);
                    // Writes a type-15 detail row from that same source transfer. Its ID comes
                    // from the same seq_opr_bih_transfer sequence as the transfer above, so the
                    // two IDs differ.
                    strSql = "insert into t_opr_bih_transferdetail\r\n                                  (transferid_vchr,\r\n                                   registerid_vchr,\r\n                                   type_int,\r\n                                   operator_vchr,\r\n                                   operatedate_dat,\r\n                                   sourcedeptid_vchr,\r\n                                   sourceareaid_vchr,\r\n                                   sourcebedid_vchr,\r\n                                   targetdeptid_vchr,\r\n                                   targetareaid_vchr,\r\n                                   targetbedid_vchr,\r\n                                   assigndate_dat,\r\n                                   des_vchr,\r\n                                   hjalririaid_chr)\r\n                                  select lpad(seq_opr_bih_transfer.nextval, 12, '0'),\r\n                                         a.registerid_chr,\r\n                                         15,\r\n                                         ?,\r\n                                         sysdate,\r\n                                         a.sourcedeptid_chr,\r\n                                         a.sourceareaid_chr,\r\n                                         a.sourcebedid_chr,\r\n                                         a.targetdeptid_chr,\r\n                                         a.targetareaid_chr,\r\n                                         a.targetbedid_chr,\r\n                                         null,\r\n                                         null,\r\n                                         a.hjalririaid_chr\r\n                                    from t_opr_bih_transfer a\r\n                                   where a.transferid_chr =\r\n                                         (select max(b.transferid_chr)\r\n                                            from t_opr_bih_transfer b\r\n                                           where b.type_int = 7\r\n                                             and b.registerid_chr = ?\r\n                                             and b.hjalririaid_chr = ?)\r\n                                     and a.hjalririaid_chr = ?";
                    myDataClass.CreateDatabaseParameter(4, out objDataParameter);
                    objDataParameter[0].Value = Charge_VO[i].OperEmp;
                    objDataParameter[1].Value = strRegisterID;
                    objDataParameter[2].Value = p_strHjalririaID;
                    objDataParameter[3].Value = p_strHjalririaID;
                    lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);
                    // A second detail row, this time type 7, is copied from the same source with a
                    // fresh sequence value. Both detail rows leave assigndate_dat and des_vchr
                    // null.
                    strSql = "insert into t_opr_bih_transferdetail\r\n                                          (transferid_vchr,\r\n                                           registerid_vchr,\r\n                                           type_int,\r\n                                           operator_vchr,\r\n                                           operatedate_dat,\r\n                                           sourcedeptid_vchr,\r\n                                           sourceareaid_vchr,\r\n                                           sourcebedid_vchr,\r\n                                           targetdeptid_vchr,\r\n                                           targetareaid_vchr,\r\n                                           targetbedid_vchr,\r\n                                           assigndate_dat,\r\n                                           des_vchr,\r\n                                           hjalririaid_chr)\r\n                                          select lpad(seq_opr_bih_transfer.nextval, 12, '0'),\r\n                                                 a.registerid_chr,\r\n                                                 7,\r\n                                                 ?,\r\n                                                 sysdate,\r\n                                                 a.sourcedeptid_chr,\r\n                                                 a.sourceareaid_chr,\r\n                                                 a.sourcebedid_chr,\r\n                                                 a.targetdeptid_chr,\r\n                                                 a.targetareaid_chr,\r\n                                                 a.targetbedid_chr,\r\n                                                 null,\r\n                                                 null,\r\n                                                 a.hjalririaid_chr\r\n                                            from t_opr_bih_transfer a\r\n                                           where a.transferid_chr =\r\n                                                 (select max(b.transferid_chr)\r\n                                                    from t_opr_bih_transfer b\r\n                                                   where b.type_int = 7\r\n                                                     and b.registerid_chr = ?\r\n                                                     and b.hjalririaid_chr = ?)\r\n                                             and a.hjalririaid_chr = ?";
                    myDataClass.CreateDatabaseParameter(4, out objDataParameter);
                    objDataParameter[0].Value = Charge_VO[i].OperEmp;
                    objDataParameter[1].Value = strRegisterID;
                    objDataParameter[2].Value = p_strHjalririaID;
                    objDataParameter[3].Value = p_strHjalririaID;
                    lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);
                }

                ///保存医保收费信息

                if (Charge_VO[0].SaveYbFlag == "1" && Charge_VO[0].objYBCharge != null)//普通医保
                {
                    // Runs only when SaveYbFlag is "1" and objYBCharge is present, and all amounts
                    // come from entry 0. There are 16 slots for 18 columns because status_int is a
                    // literal 1 and insuretype a literal 0. As a result, slot 13 (GRZFJE1) lands
                    // in oneselftexpenses and slot 14 in insuredate_dat.
                    strSql = "insert into t_opr_bih_insurechargeinfo\r\n                                        (chargeno_chr,\r\n                                         registerid_chr,\r\n                                         totalsum_mny,\r\n                                         acctsum_mny,\r\n                                         accountpay_mny,\r\n                                         partitempay_mny,\r\n                                         startpay_mny,\r\n                                         oneselftpay_mny,\r\n                                         oneselftburden_mny,\r\n                                         overplan_mny,\r\n                                         partake_mny,\r\n                                         operemp_chr,\r\n                                         operdate_dat,\r\n                                         status_int,\r\n                                         oneselftexpenses,\r\n                                         insuretype,\r\n                                         insuredate_dat,\r\n                                         hjalririaid_chr)\r\n                                      values\r\n                                        (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, 0, ?, ?)";
                    myDataClass.CreateDatabaseParameter(16, out objDataParameter);
                    objDataParameter[0].Value = ChargeNo;
                    objDataParameter[1].Value = Charge_VO[0].RegisterID;
                    objDataParameter[2].Value = Charge_VO[0].objYBCharge.ZYZJE;
                    objDataParameter[3].Value = Charge_VO[0].objYBCharge.SBZFJE;

                    objDataParameter[4].Value = Charge_VO[0].objYBCharge.ZHZFJE;
                    objDataParameter[5].Value = Charge_VO[0].objYBCharge.BFXMZFJE;
                    objDataParameter[6].Value = Charge_VO[0].objYBCharge.QFJE;
                    objDataParameter[7].Value = Charge_VO[0].objYBCharge.GRZFJE2;

                    objDataParameter[8].Value = Charge_VO[0].objYBCharge.GRZFJE3;
                    objDataParameter[9].Value = Charge_VO[0].objYBCharge.CXZFJE;
                    objDataParameter[10].Value = Charge_VO[0].objYBCharge.YYFDJE;
                    objDataParameter[11].Value = Charge_VO[0].OperEmp;

                    // operdate_dat gets the dtNow read at the start rather than sysdate.
                    objDataParameter[12].Value = dtNow;
                    objDataParameter[13].Value = Charge_VO[0].objYBCharge.GRZFJE1;
                    // JSRQ is parsed with the current culture. A null or unparsable value throws,
                    // so the whole settlement fails through the catch.
                    objDataParameter[14].Value = System.DateTime.Parse(Charge_VO[0].objYBCharge.JSRQ);
                    objDataParameter[15].Value = p_strHjalririaID;

                    // When this branch runs, its result code is the last one and becomes the
                    // return value.
                    lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);
                }
                else if (Charge_VO[0].SaveYbFlag == "2")//铁路机车司乘医保
                {
                    // Flag "2" inserts nothing. It claims pending rows (status_int 1,
                    // chargeflag_int 0) of this register whose totalsum_mny equals
                    // Charge_VO[0].TotalSum exactly, sets chargeflag_int to 1 and stamps ChargeNo,
                    // operator and dtNow. If no amount matches, zero rows change without error. A
                    // flag of "1" without objYBCharge also reaches this test and, not being "2",
                    // writes no insurance data.
                    strSql = "update t_opr_bih_railwaychargeinfo a\r\n                                           set a.chargeno_chr = ?, a.operemp_chr = ?, a.operdate_dat = ?, a.chargeflag_int = 1\r\n                                         where a.status_int = 1\r\n                                           and a.chargeflag_int = 0\r\n                                           and a.totalsum_mny = ?\r\n                                           and a.registerid_chr = ?\r\n                                           and a.hjalririaid_chr = ?";
                    myDataClass.CreateDatabaseParameter(6, out objDataParameter);
                    objDataParameter[0].Value = ChargeNo;
                    objDataParameter[1].Value = Charge_VO[0].OperEmp;
                    objDataParameter[2].Value = dtNow;
                    objDataParameter[3].Value = Charge_VO[0].TotalSum;
                    objDataParameter[4].Value = Charge_VO[0].RegisterID;
                    objDataParameter[5].Value = p_strHjalririaID;
                    lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);
                }
            }
            catch (Exception e)
            {
                string strTmp = e.Message;
                clsLogText objLogText = new clsLogText();
                // The exception detail goes only to the log; the caller sees just -1.
                objLogText.LogError(e);
                lngRes = -1;
                // SetAbort sets the COM+ context's consistent and done bits to false, so a
                // surrounding transaction aborts instead of committing part of the settlement.
                ContextUtil.SetAbort();
            }

            // After an exception, this is -1 and the transaction is aborted.
            return lngRes;
        }

        /// <summary>
        /// Overwrites sbsum_mny for each category of one outpatient sum record. CatIDArr and
        /// CatSumArr are parallel, so entry i of each belongs together. CatSumArr must have at
        /// least as many entries as CatIDArr, or the index throws and -1 is returned.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngMzUpdateChargeCat(IPrincipal p_objPrincipal, string SeqID, ArrayList CatIDArr, ArrayList CatSumArr,string PStatus,string p_strHjalririaID)
        {
            // With an empty CatIDArr no update runs, and the method returns the non-negative
            // privilege result still held in lngRes.
            long lngRes = 0;
            long lngAffectRows = 0;
            string strSql = "";

            // A negative privilege result returns -1 before any update.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngMzUpdateChargeCat");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService myDataClass = new clsHRPTableService();
                IDataParameter[] objDataParameter = null;

                // Runs one update per category. Each result code replaces lngRes unchecked, so the
                // return value is the last update's code.
                for (int i = 0; i < CatIDArr.Count; i++)
                {
                    // A row is matched on item category ID and department ID joined with no
                    // separator, so CatIDArr[i] must hold both as one string: itemcatid "A1" with
                    // deptid "D9" matches only "A1D9". Only sbsum_mny is overwritten.
                    strSql = "update t_opr_outpatientrecipesumde a\r\n                               set a.sbsum_mny = ?\r\n                             where a.seqid_chr = ? and (a.itemcatid_chr || a.deptid_chr) = ? and a.hjalririaid_chr = ?";
                    myDataClass.CreateDatabaseParameter(4, out objDataParameter);
                    // The sum is parsed from its string form under the current culture. PStatus
                    // "2" negates it, so 150.00 is written as -150.00, and any other PStatus keeps
                    // the sign. A non-numeric entry throws, and the method returns -1.
                    objDataParameter[0].Value = Convert.ToDecimal(CatSumArr[i].ToString()) * (PStatus == "2" ? -1:1);
                    objDataParameter[1].Value = SeqID;
                    objDataParameter[2].Value = CatIDArr[i].ToString();
                    objDataParameter[3].Value = p_strHjalririaID;
                    lngRes = myDataClass.lngExecuteParameterSQL(strSql, out lngAffectRows, objDataParameter);
                }
                myDataClass.Dispose();
            }
            catch (Exception e)
            {
                string strTmp = e.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
                lngRes = -1;
                // As in the settlement method, the failure is logged and the context set to abort,
                // so updates already run in the loop are not committed with a surrounding
                // transaction.
                ContextUtil.SetAbort();
            }
            return lngRes;
        }

        /// <summary>
        /// Runs the inpatient insurance-card settlement through ZYSS_CONN for one hjalriria code,
        /// admission number and admission count. Returns 1 on success, 0 on failure with OutErrMsg
        /// set, and -1 without privilege.
        /// </summary>
        [AutoComplete]
        public long m_lngZYSS(IPrincipal p_objPrincipal, string HospCode, string Zyh, int Zycs,
            out decimal TotalMoney, out decimal InsuredMoney, out string OutErrMsg)
        {
            // strFLAG and strMSG receive the two text outputs of ZYSS_CONN, which feed OutErrMsg
            // and the amount parsing below.
            string strFLAG = "";
            string strMSG = "";
            // The out values are preset to 0 and empty so every early return, the -1 and the
            // failure paths included, hands back defined values.
            TotalMoney = 0;
            InsuredMoney = 0;
            OutErrMsg = "";
            long lngRes = 0;
            //确定用户是否可调用此函数。
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngZYSS");
            // A negative privilege result returns -1 before ZYSS_CONN is called.
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                //调用一卡通
                string ConnOracle = "Provider=OraOLEDB.Oracle.1;";
                ConnOracle += clsHRPTableService.strbytOracleJalmeDor;

                // HospCode, Zyh and Zycs are passed through unchanged, and the literal true sits
                // in the blnIsInsertDetail position named in the comment below.
                bool result = ZYSS_CONN(HospCode, Zyh, Zycs, ref strFLAG, ref strMSG, true, ConnOracle);

                //接口中关于连接串的定义
                //函数名 ZYSS_CONN(vyydm in varchar2, vzyhm in varchar2, vzych in number,
                //   verdm out varchar2, verms out varchar2, blnIsInsertDetail in boolean, m_strConn in string)
                if (!result)
                {
                    // A false return gives 0, with the flag and message joined by three spaces.
                    OutErrMsg = strFLAG + "   " + strMSG;
                    return 0;
                }
                else
                {
                    // Success is a substring test, not equality: any flag containing "000", such
                    // as "000" or "1000", counts.
                    if (strFLAG.Contains("000"))
                    {
                        OutErrMsg = strFLAG + "   " + strMSG;
                        // The message is split on the full-width colon '：' and must give exactly
                        // four pieces. Otherwise the amounts stay 0, yet the method still returns
                        // 1.
                        string[] strMsgResult = strMSG.Split('：');
                        if (strMsgResult.Length == 4)
                        {
                            // Pieces 1 and 2 are trimmed and have a fixed label text removed
                            // before conversion. With pieces "p0", " 150.00L1", "30.00L2" and
                            // "p3", where L1 and L2 are those labels, TotalMoney becomes 150.00
                            // and InsuredMoney 30.00. Leftover text that is not a number makes
                            // Convert.ToDecimal throw, and the catch then reports 0 although
                            // ZYSS_CONN returned true.
                            TotalMoney = Convert.ToDecimal(strMsgResult[1].Trim().Replace("医保支付金额", string.Empty));
                            InsuredMoney = Convert.ToDecimal(strMsgResult[2].Trim().Replace("个人支付", string.Empty));
                        }
                    }
                    else
                    {
                        // A flag without "000" is a failure, returned as 0 with the flag and
                        // message.
                        OutErrMsg = strFLAG + "   " + strMSG;
                        return 0;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions, conversion errors included, become 0, and only the exception message
                // is left in OutErrMsg, replacing any flag text set earlier.
                OutErrMsg = e.Message;
                return 0;
            }
            // 1 means the flag contained "000"; it does not mean the amounts were parsed.
            return 1;
        }
    }
}
