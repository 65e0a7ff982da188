/*
 * Settles an inpatient registration. The caller supplies the item rows in dtSource and the
 * category, invoice and payment lists, and m_lngReckoning writes one settlement under a new charge
 * number. It first checks the caller's rights and, for some charge types, that dtSource matches
 * the open items stored for the registration. It then writes the charge header, categories,
 * invoice, payments and rounding items, marks the items settled and copies them into
 * t_opr_bih_chargeitementry. Day accounts, deposits, registration and bed state, insurance,
 * bursary and bank card records follow, each chosen by ChargeType, DayChrgType, PrePayDeal,
 * SaveYbFlag and the hjalriria.
 */
using System;
using System.EnterpriseServices;
using System.Collections;
using System.Data;
using System.Text;
using System.Security.Principal;
using System.Collections.Generic;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.HRPService;
using clsBihInvoiceCat_VO = jalmeDor.Opd.ValueObject.clsBihInvoiceCat_VO;
using clsBihChargeCat_VO = jalmeDor.Opd.ValueObject.clsBihChargeCat_VO;
using clsBihPayment_VO = jalmeDor.Opd.ValueObject.clsBihPayment_VO;

namespace jalmeDor.Ipd.Charge.Svc
{    /// <summary>
    /// 对住院病人收费。
    /// </summary>
    public partial class clsCharge : clsMiddleTierBase
    {
        #region 结算
        /// <summary>
        /// 结算
        ///
        /// 返回 -1:失败
        ///
        /// chargeType:1 退款入账,2 出院正常入账,3 预交金退款入账, 4 商保上传入账, 5 医保上传入账
        ///
        /// </summary>
        [AutoComplete]
        public long m_lngReckoning(System.Security.Principal.IPrincipal p_objPrincipal, DataTable dtSource, int DayChrgType, ArrayList DayAccountsArr, clsBihCharge_VO Charge_VO, ArrayList ChargeCatArr, clsBihInvoice_VO Invoice_VO, List<clsBihInvoiceCat_VO> InvoCatArr, ArrayList PaymentArr, int PrePayDeal, ArrayList PrePayIDArr, int ChargeType, clsBihConfirm_VO Confirm_VO, clsBihPrePay_VO PrePay_VO, Boolean p_blnPrePayFlag, out string ChargeNo, out string p_strPrePayID, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            // lngRes holds the result of the latest call or statement and is what the method
            // returns. Nearly every step below assigns it again, so an earlier result is lost once
            // a later statement runs. The defined failure paths are the early -1 returns and the
            // catch block.
            long lngRes = 0;
            long lngAffectRow = 0;
            // Both out parameters are given values before the privilege check, so an early -1
            // still hands back empty strings. p_strPrePayID stays empty unless m_lngAddPrePay
            // fills it near the end of the method.
            p_strPrePayID = string.Empty;

            string strSql = "";

            // This second service object is used to read the database clock for ChargeNo and for
            // the insurance operdate_dat. Every SQL statement in the method runs through
            // objHRPServ instead.
            clsHRPTableService m_objHRPTableService = new clsHRPTableService();

            ChargeNo = "";


            // A negative result from the privilege check returns -1 before any database work.
            // ChargeNo is still empty at that point, and nothing has been read or written.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngReckoning");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();

                #region 系统已启用 批量结算功能测试,1为启用，0为没启用

                // Every statement below first asks CreateDatabaseParameter for as many parameters
                // as its text has placeholders, then sets them by position. Adding a placeholder
                // to any statement therefore means changing both the count and the indexes that
                // follow it.
                IDataParameter[] objParamA = null;
                IDataParameter[] objParam = null;

                string m_strSetStatusA = "0";
                // Setting 1148 is read with no hjalriria filter, so the first row returned decides
                // for every hjalriria. If the query fails or finds no row, the value stays "0" and
                // both count checks below are skipped.
                strSql = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '1148'";
                DataTable dtTableA = new DataTable();

                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSql, ref dtTableA);
                if (lngRes > 0 && dtTableA.Rows.Count > 0)
                {
                    m_strSetStatusA = dtTableA.Rows[0]["setstatus_int"].ToString();
                }

                #region 检查结算数据数量 ：
                // With setting 1148 on, a ChargeType 2 settlement must cover the registration's
                // open items exactly: rows with pstatus_int 1 and status_int 1. The rows are
                // compared by count only, not by ID. Example: 20 open rows stored and 19 rows in
                // dtSource give -1.
                if ((ChargeType == 2) && (m_strSetStatusA == "1"))
                {
                    //检查结算数据数量 ：

                    //查询本住院流水号未结算数目

                    strSql = @"select t.status_int
  from t_opr_bih_patientcharge t
 where t.pstatus_int = 1
   and t.status_int = 1
   and t.registerid_chr = ? 
   and t.hjalririaid_chr = ?";  //  本次结算病人


                    // Two placeholders, in text order: the registration taken from Charge_VO, then
                    // the hjalriria.
                    objHRPServ.CreateDatabaseParameter(2, ref objParamA);

                    objParamA[0].Value = Charge_VO.RegisterID;
                    objParamA[1].Value = p_strHjalririaID;

                    DataTable dtSourceA = new DataTable();
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtSourceA, objParamA);


                    #region 【021083】本次结算是否包含婴儿
                    // m_strStatusB keeps "0" when the settings query fails or returns no row. In
                    // that case the babies' items stay out of the count.
                    string m_strStatusB = "0";
                    // This is a per-hjalriria setting with default "0". Only "1" adds the babies'
                    // open rows to the count.
                    strSql = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '1119' and a.hjalririaid_chr = ?";
                    DataTable dtTableB = new DataTable();


                    objParamA = null;

                    objHRPServ.CreateDatabaseParameter(1, ref objParamA);

                    objParamA[0].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtTableB, objParamA);


                    if (lngRes > 0 && dtTableB.Rows.Count > 0)
                    {
                        m_strStatusB = dtTableB.Rows[0]["setstatus_int"].ToString();
                    }

                    if (m_strStatusB == "1")
                    {
                        //查询婴儿
                        strSql = @"select t.status_int
                  from t_opr_bih_patientcharge t, t_opr_bih_register t1
                 where t.pstatus_int = 1
                   and t.status_int = 1
                   and t.registerid_chr = t1.registerid_chr
                   and t1.pstatus_int in (2, 3)
                   and t1.relateregisterid_chr = ? 
                   and t.hjalririaid_chr = ?
                   and t1.hjalririaid_chr = ?";  //  婴儿


                        // Baby rows are found through t_opr_bih_register: relateregisterid_chr
                        // points at the mother's registration, and the baby's pstatus_int must be
                        // 2 or 3. Parameters follow the placeholders: the registration first, then
                        // the hjalriria for each table.
                        objHRPServ.CreateDatabaseParameter(3, ref objParamA);
                        objParamA[0].Value = Charge_VO.RegisterID;
                        objParamA[1].Value = p_strHjalririaID;
                        objParamA[2].Value = p_strHjalririaID;

                        DataTable dtSourceB = new DataTable();
                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtSourceB, objParamA);

                        if (lngRes > 0 && dtSourceB.Rows.Count > 0)
                        {
                            // Both tables hold the single status_int column and have no primary
                            // key, so Merge appends the baby rows. Example: 12 mother rows plus 3
                            // baby rows make 15, and dtSource must then hold exactly 15 rows.
                            dtSourceA.Merge(dtSourceB);
                        }

                    }
                    #endregion


                    //判断

                    if (dtSource.Rows.Count != dtSourceA.Rows.Count)
                    {
                        // This return comes before any insert or update, so there is nothing to
                        // undo. ChargeNo is still empty when the caller receives -1.
                        return -1;
                    }

                }
                #endregion

                #region 检查测试后 放开结算
                // This is the same check as for ChargeType 2, applied to ChargeType 6 and only at
                // ObroRio. Keep the two blocks in step.
                if ((ChargeType == 6) && (p_enmHjalriria == enmHjalriria.ObroRio) && (m_strSetStatusA == "1"))
                {
                    //检查结算数据数量 ：

                    //查询本住院流水号未结算数目  
                    strSql = @"select t.status_int
  from t_opr_bih_patientcharge t
 where t.pstatus_int = 1
   and t.status_int = 1
   and t.registerid_chr = ? 
   and t.hjalririaid_chr = ?";  //  本次结算病人


                    objHRPServ.CreateDatabaseParameter(2, ref objParamA);

                    objParamA[0].Value = Charge_VO.RegisterID;
                    objParamA[1].Value = p_strHjalririaID;

                    DataTable dtSourceA = new DataTable();
                    // For ChargeType 6 at ObroRio, the mother's open rows are counted with the
                    // same query used for ChargeType 2. The babies' rows are added below only when
                    // setting 1119 is "1".
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtSourceA, objParamA);


                    #region 【021083】本次结算是否包含婴儿
                    string m_strStatusB = "0";
                    strSql = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '1119' and a.hjalririaid_chr = ?";
                    DataTable dtTableB = new DataTable();


                    objParamA = null;

                    objHRPServ.CreateDatabaseParameter(1, ref objParamA);

                    objParamA[0].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtTableB, objParamA);


                    if (lngRes > 0 && dtTableB.Rows.Count > 0)
                    {
                        m_strStatusB = dtTableB.Rows[0]["setstatus_int"].ToString();
                    }

                    if (m_strStatusB == "1")
                    {
                        //查询婴儿
                        strSql = @"select t.status_int
                  from t_opr_bih_patientcharge t, t_opr_bih_register t1
                 where t.pstatus_int = 1
                   and t.status_int = 1
                   and t.registerid_chr = t1.registerid_chr
                   and t1.pstatus_int in (2, 3)
                   and t1.relateregisterid_chr = ? 
                   and t.hjalririaid_chr = ?
                   and t1.hjalririaid_chr = ?";  //  婴儿


                        objHRPServ.CreateDatabaseParameter(3, ref objParamA);
                        objParamA[0].Value = Charge_VO.RegisterID;
                        objParamA[1].Value = p_strHjalririaID;
                        objParamA[2].Value = p_strHjalririaID;

                        DataTable dtSourceB = new DataTable();
                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtSourceB, objParamA);

                        if (lngRes > 0 && dtSourceB.Rows.Count > 0)
                        {
                            // As in the ChargeType 2 block, the baby rows are appended to the
                            // mother's rows before the single count comparison.
                            dtSourceA.Merge(dtSourceB);
                        }

                    }
                    #endregion


                    //判断

                    if (dtSource.Rows.Count != dtSourceA.Rows.Count)
                    {
                        // This failure is also returned before anything is written, with ChargeNo
                        // still empty.
                        return -1;
                    }

                }
                #endregion

                #endregion

                #region 判断 未完成虚拟预交金作废情况 并强制作废
                // At other hjalririas, a ChargeType 6 settlement looks for an earlier charge on
                // this registration with class_int 3, type_int 1, status_int 1 and recflag_int 1,
                // whose invoice has no active type_int 2 charge against it.
                if ((ChargeType == 6) && (p_enmHjalriria != enmHjalriria.ObroRio))//标记为「放开结算」
                {
                    //查询
                    strSql = @"select a.chargeno_chr, c.invoiceno_vchr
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
                    // Eight parameters in placeholder order: three hjalriria IDs for the not-exists
                    // subquery, then the registration, then four hjalriria IDs for the outer
                    // tables.
                    objHRPServ.CreateDatabaseParameter(8, ref objParam);
                    objParam[0].Value = p_strHjalririaID;
                    objParam[1].Value = p_strHjalririaID;
                    objParam[2].Value = p_strHjalririaID;
                    objParam[3].Value = Charge_VO.RegisterID;
                    objParam[4].Value = p_strHjalririaID;
                    objParam[5].Value = p_strHjalririaID;
                    objParam[6].Value = p_strHjalririaID;
                    objParam[7].Value = p_strHjalririaID;
                    // dtTableA, filled earlier by the settings query, is passed again to receive
                    // this query's rows. The forced void runs only when the query succeeds and
                    // exactly one earlier charge matches. With no match, or with several, any
                    // earlier charge is left as it is.
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtTableA, objParam);
                    if (lngRes > 0 && dtTableA.Rows.Count == 1)
                    {
                        //作废
                        string strOld_ChargeNo = dtTableA.Rows[0]["chargeno_chr"].ToString();
                        // The old charge number and invoice number come from the single matching
                        // row. m_lngRefundment's result replaces lngRes, and the settlement
                        // continues whatever that result is.
                        string strOld_InvoiceNo = dtTableA.Rows[0]["invoiceno_vchr"].ToString();
                        // The refund runs before the new charge number is made, with the same
                        // operator and hjalriria, and with 6 as its type.
                        lngRes = this.m_lngRefundment(p_objPrincipal,
                             strOld_ChargeNo,
                             strOld_InvoiceNo,
                             Charge_VO.OperEmp, 6, 0, 0, p_strHjalririaID);

                    }
                }
                #endregion

                DateTime m_datTemp;
                // ChargeNo links every row written below. It is the time returned by
                // m_mthGetDateCurrentTimeByDataBase, formatted as 20 digits from year to
                // microseconds. The same instant is stored as operdate_dat on the charge row and
                // is reused for the railway, tornevel and bursary records.
                m_datTemp = m_objHRPTableService.m_mthGetDateCurrentTimeByDataBase();
                ChargeNo = m_datTemp.ToString("yyyyMMddHHmmssffffff");

                // RegisterID and InvoiceNo are read once and reused by the later statements.
                // InvoiceNo is the number the caller supplied; this method makes no new invoice
                // number.
                string RegisterID = Charge_VO.RegisterID; //--登记编号
                string InvoiceNo = Invoice_VO.InvoiceNo;  //--发票号

                #region 生成病人收费表
                // The header row stores ChargeType in class_int, fixes type_int 1 and status_int
                // 1, and sets recflag_int 0 with no receiving employee or date. A header written
                // here with ChargeType 3 matches the forced-void search on class_int and type_int,
                // but not on recflag_int, which that search requires to be 1.
                strSql = @" insert into t_opr_bih_charge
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
                                        discar_mny,
                                        hjalririaid_chr)
                                     values
                                       (?, ?, ?, ?, ?, ?, ?, ?, ?, 0, null, null, ?, 1, 1, ?, ?, ?,?)";

                // Fourteen parameters for fourteen placeholders. The constants in the text sit
                // between them, so ChargeType follows operdate_dat and fills class_int, and BillNO
                // fills billno_int.
                objHRPServ.CreateDatabaseParameter(14, ref objParam);
                objParam[0].Value = ChargeNo;
                objParam[1].Value = Charge_VO.RegisterID;
                objParam[2].Value = Charge_VO.PayTypeID;
                objParam[3].Value = Charge_VO.PatientType;
                objParam[4].Value = Charge_VO.TotalSum;
                objParam[5].Value = Charge_VO.SbSum;
                objParam[6].Value = Charge_VO.AcctSum;
                objParam[7].Value = Charge_VO.OperEmp;
                objParam[8].Value = m_datTemp;
                objParam[9].Value = ChargeType;
                objParam[10].Value = Charge_VO.BillNO;
                objParam[11].Value = Charge_VO.CurrAreaID;
                objParam[12].Value = Charge_VO.DiscarSum;
                objParam[13].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                #endregion

                int I, intCount;

                object[][] objComplexParams = null;
                DbType[] enmDbType = null;

                List<clsBihChargeCat_VO> NewChargeCatArr = new List<clsBihChargeCat_VO>();
                // ChargeCatArr itself is not changed. Only categories whose TotalSum is not zero
                // are copied to NewChargeCatArr, and negative totals are kept. Example: totals
                // 120, 0 and -5 keep two categories. Every element must be a clsBihChargeCat_VO,
                // or the as-cast yields null and reading TotalSum throws into the catch.
                intCount = ChargeCatArr.Count;

                for (I = 0; I < intCount; I++)
                {
                    clsBihChargeCat_VO m_objChargeCat_VO1 = ChargeCatArr[I] as clsBihChargeCat_VO;
                    if (m_objChargeCat_VO1.TotalSum != 0)
                    {
                        NewChargeCatArr.Add(m_objChargeCat_VO1);
                    }
                }

                intCount = NewChargeCatArr.Count;

                #region 生成病人费用分类帐
                // When every category total is zero, no category rows are written and the charge
                // header stands without them.
                if (intCount > 0)
                {
                    enmDbType = new DbType[] {
                            DbType.String,
                            DbType.String,
                            DbType.String,
                            DbType.Decimal,
                            DbType.Decimal,
                            DbType.String};

                    // The arrays are laid out by placeholder first, then by row:
                    // objComplexParams[p][r] is placeholder p of row r. enmDbType gives the
                    // database type of each placeholder in the same order. The other batch
                    // statements in the method use the same layout.
                    objComplexParams = new object[6][];

                    for (int i = 0; i < 6; i++)
                    {
                        objComplexParams[i] = new object[intCount];
                    }

                    int K;
                    for (K = 0; K < intCount; K++)
                    {
                        clsBihChargeCat_VO m_objChargeCat_VO = NewChargeCatArr[K];
                        objComplexParams[0][K] = ChargeNo;
                        objComplexParams[1][K] = m_objChargeCat_VO.DeptID;
                        objComplexParams[2][K] = m_objChargeCat_VO.ItemCatID;
                        objComplexParams[3][K] = m_objChargeCat_VO.TotalSum;
                        objComplexParams[4][K] = m_objChargeCat_VO.AcctSum;
                        objComplexParams[5][K] = p_strHjalririaID;
                    }

                    strSql = @"insert into t_opr_bih_chargecat(chargeno_chr, deptid_chr, itemcatid_chr, totalsum_mny, acctsum_mny,hjalririaid_chr) values(  
                                                                            ?, ?, ?, ?, ?,?)";
                    lngRes = objHRPServ.m_lngSaveArrayWithParametersWithAffected(strSql, objComplexParams, ref lngAffectRow, enmDbType);

                }
                #endregion

                #region 发票收费关系
                //生成发票(关系）

                strSql = @"insert into t_opr_bih_chargedefinv(chargeno_chr, invoiceno_vchr,hjalririaid_chr) values(?, ?,?)";
                // This link row is the only tie between ChargeNo and InvoiceNo. The forced-void
                // search above joins charge to invoice through t_opr_bih_chargedefinv in the same
                // way.
                objHRPServ.CreateDatabaseParameter(3, ref objParam);
                objParam[0].Value = ChargeNo;
                objParam[1].Value = InvoiceNo;
                objParam[2].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                #endregion

                //生成发票表
                strSql = @"insert into t_opr_bih_invoice2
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
                                      (?, sysdate, ?, ?, ?, ?, null, null, ?, ?,?)";
                // invdate_dat takes the database sysdate while the charge header uses m_datTemp,
                // so the two times can differ slightly. Status and split flags come from
                // Invoice_VO unchanged.
                objHRPServ.CreateDatabaseParameter(8, ref objParam);
                objParam[0].Value = Invoice_VO.InvoiceNo;
                objParam[1].Value = Invoice_VO.TotalSum;
                objParam[2].Value = Invoice_VO.SbSum;
                objParam[3].Value = Invoice_VO.AcctSum;
                objParam[4].Value = Invoice_VO.Status;
                objParam[5].Value = Invoice_VO.Split;
                objParam[6].Value = Invoice_VO.DiscarSum;
                objParam[7].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);


                // 生成发票分类
                intCount = InvoCatArr.Count;

                // The loop runs backwards so that RemoveAt does not shift entries that have not
                // been visited yet. It edits the caller's InvoCatArr in place: zero-total
                // categories are removed from it even if the method later fails.
                for (I = intCount - 1; I >= 0; I--)
                {
                    clsBihInvoiceCat_VO m_objInvoCat = InvoCatArr[I];
                    if (m_objInvoCat.TotalSum == 0)
                    {
                        InvoCatArr.RemoveAt(I);
                    }
                }

                intCount = InvoCatArr.Count;
                // Every remaining invoice category is written under InvoiceNo, not ChargeNo. The
                // categories are tied to the charge only through the link row written above.
                if (intCount > 0)
                {
                    enmDbType = new DbType[] {
                            DbType.String,
                            DbType.String,
                            DbType.Decimal,
                            DbType.Decimal,
                            DbType.String};

                    objComplexParams = new object[5][];

                    for (int i = 0; i < 5; i++)
                    {
                        objComplexParams[i] = new object[intCount];
                    }

                    int K;
                    for (K = 0; K < intCount; K++)
                    {
                        clsBihInvoiceCat_VO m_objInvoCat = InvoCatArr[K];
                        objComplexParams[0][K] = InvoiceNo;
                        objComplexParams[1][K] = m_objInvoCat.ItemCatID;
                        objComplexParams[2][K] = m_objInvoCat.TotalSum;
                        objComplexParams[3][K] = m_objInvoCat.AcctSum;
                        objComplexParams[4][K] = p_strHjalririaID;
                    }
                    strSql = "insert into t_opr_bih_invoice2de(invoiceno_vchr, itemcatid_chr, totalsum_mny, acctsum_mny,hjalririaid_chr) values(?, ?, ?, ?,?)";
                    lngRes = objHRPServ.m_lngSaveArrayWithParametersWithAffected(strSql, objComplexParams, ref lngAffectRow, enmDbType);
                }

                //生成发票支付项
                intCount = PaymentArr.Count;

                // Each payment row is keyed by ChargeNo in chargeno_vchr, with card type and card
                // number written as null. Every element of PaymentArr must be a clsBihPayment_VO,
                // or reading PayType throws into the catch.
                if (intCount > 0)
                {
                    enmDbType = new DbType[] {
                            DbType.String,
                            DbType.Int32,
                            DbType.Decimal,
                            DbType.Decimal,
                            DbType.String};

                    objComplexParams = new object[5][];

                    for (int i = 0; i < 5; i++)
                    {
                        objComplexParams[i] = new object[intCount];
                    }

                    for (int J = 0; J < intCount; J++)
                    {
                        clsBihPayment_VO m_objPayment_VO = PaymentArr[J] as clsBihPayment_VO;

                        objComplexParams[0][J] = ChargeNo;
                        objComplexParams[1][J] = m_objPayment_VO.PayType;
                        objComplexParams[2][J] = m_objPayment_VO.PaySum;
                        objComplexParams[3][J] = m_objPayment_VO.RefuSum;
                        objComplexParams[4][J] = p_strHjalririaID;
                    }
                    strSql = @"insert into t_opr_bih_payment(chargeno_vchr, paytype_int, paycardtype_int, paycardno_vchr, paysum_mny, refusum_mny,hjalririaid_chr) values(  
                                                          ?, ?, null, null, ?, ?,?)";
                    lngRes = objHRPServ.m_lngSaveArrayWithParametersWithAffected(strSql, objComplexParams, ref lngAffectRow, enmDbType);
                }


                //插入病人收费明细
                StringBuilder strBuildIDs = new StringBuilder(50000);
                // After the rounding loop, decRowTotal holds the total of the last rounding row,
                // or 0 when there is none. ChargeType 2 and 6 reset it before the day-account
                // update. For other types it is added once, to the first entry of DayAccountsArr.
                decimal decRowTotal = 0;

                string strNewPChargeID2 = "";

                // intTempRowCount is taken before the loops and sizes the arrays for the
                // settlement update. No rows are added to dtSource below, so the count stays
                // valid.
                int intTempRowCount = dtSource.Rows.Count;
                DataRow drRow = null;

                DataRow[] drRowArr = null;
                DataTable m_dtTablePChID;

                // Rounding rows are picked by des_vchr equal to 'rounding'. Each one gets a new ID
                // and is inserted here, before the settlement update below marks every dtSource
                // row settled.
                drRowArr = dtSource.Select("des_vchr ='rounding'");

                foreach (DataRow drRow1 in drRowArr)
                {
                    m_dtTablePChID = new DataTable();
                    // Each rounding row takes a new ID from seq_pchargeid, left-padded with zeros
                    // to 18 characters. Example: sequence value 4521 becomes fourteen zeros
                    // followed by 4521. The ID is written back into the DataRow, so the settlement
                    // update and the bursary step use it. If the query fails, the row keeps its
                    // old ID and strNewPChargeID2 keeps its previous value.
                    strSql = "select lpad (seq_pchargeid.nextval, 18, '0') from dual";
                    lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSql, ref m_dtTablePChID);
                    if (lngRes > 0)
                    {
                        strNewPChargeID2 = m_dtTablePChID.Rows[0][0].ToString();
                        drRow1["pchargeid_chr"] = strNewPChargeID2;
                    }

                    strSql = @"insert into t_opr_bih_patientcharge (patientid_chr, registerid_chr, active_dat, orderid_chr, orderexectype_int, orderexecid_chr,
                                                             clacarea_chr, createarea_chr, calccateid_chr, invcateid_chr, chargeitemid_chr, chargeitemname_chr, unit_vchr,
                                                             unitprice_dec, amount_dec, discount_dec, ismepay_int, des_vchr, createtype_int, creator_chr, create_dat, operator_chr,
                                                             modify_dat, deactivator_chr, deactivate_dat, status_int, pstatus_int, chearaccount_dat, paymoneyid_chr,
                                                             activator_chr, activatetype_int, isrich_int, isconfirmrefundment, refundmentchecker, refundmentdate, bmstatus_int, curareaid_chr,
                                                             curbedid_chr, doctorid_chr, doctor_vchr, doctorgroupid_chr, needconfirm_int, confirmerid_chr, confirmer_vchr, confirm_dat, 
                                                             chargeactive_dat, TotalMoney_dec, AcctMoney_dec, attachorderid_vchr, attachorderbasenum_dec, spec_vchr, dayaccountid_chr, 
                                                             pchargeid_chr, chargedoctorid_chr, chargedoctor_vchr, chargedoctorgroupid_chr,hjalririaid_chr) values (                
                                                            ?, ?, null, ?, ?, null, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 
                                                            ?, ?, sysdate, ?, sysdate, null, null, 1, ?, null, null, null, ?, ?, null, null, null, null, 
                                                            ?, ?, ?, ?, ?, ?, null, null, null, to_date(?, 'yyyy-mm-dd hh24:mi:ss'), ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";


                    // Forty parameters fill the placeholders in order, with constants in the text
                    // between them. The row is inserted with status_int 1 and pstatus_int "3". The
                    // settlement update below then moves it to 2 along with the other items,
                    // because its new ID is already in dtSource.
                    objHRPServ.CreateDatabaseParameter(40, ref objParam);
                    objParam[0].Value = drRow1["patientid_chr"].ToString();
                    objParam[1].Value = drRow1["registerid_chr"].ToString();
                    // orderid_chr gets the application server's local time as 18 digits, from year
                    // to ten-thousandths of a second. It is not ChargeNo, which is built from the
                    // database clock.
                    objParam[2].Value = DateTime.Now.ToString("yyyyMMddHHmmssffff");

                    objParam[3].Value = drRow1["orderexectype_int"].ToString();
                    objParam[4].Value = drRow1["clacarea_chr"].ToString();
                    objParam[5].Value = drRow1["createarea_chr"].ToString();

                    objParam[6].Value = drRow1["calccateid_chr"].ToString();
                    objParam[7].Value = drRow1["invcateid_chr"].ToString();

                    objParam[8].Value = drRow1["chargeitemid_chr"].ToString();
                    objParam[9].Value = drRow1["chargeitemname_chr"].ToString();
                    objParam[10].Value = drRow1["unit_vchr"].ToString();
                    objParam[11].Value = drRow1["unitprice_dec"].ToString();
                    objParam[12].Value = drRow1["amount_dec"].ToString();
                    objParam[13].Value = drRow1["discount_dec"].ToString();
                    objParam[14].Value = "0";
                    objParam[15].Value = drRow1["des_vchr"].ToString();
                    objParam[16].Value = drRow1["createtype_int"].ToString();
                    objParam[17].Value = drRow1["creator_chr"].ToString();
                    objParam[18].Value = drRow1["activator_chr"].ToString();
                    objParam[19].Value = "3";
                    objParam[20].Value = drRow1["activatetype_int"].ToString();
                    objParam[21].Value = "0";
                    objParam[22].Value = drRow1["curareaid_chr"].ToString();
                    objParam[23].Value = drRow1["curbedid_chr"].ToString();
                    objParam[24].Value = drRow1["doctorid_chr"].ToString();
                    objParam[25].Value = drRow1["doctor_vchr"].ToString();
                    objParam[26].Value = drRow1["doctorgroupid_chr"].ToString();
                    objParam[27].Value = "0";
                    // The text of the row's active_dat goes through to_date with the 'yyyy-mm-dd
                    // hh24:mi:ss' mask into chargeactive_dat. Its string form must match that
                    // mask, or the insert fails.
                    objParam[28].Value = drRow1["active_dat"].ToString();
                    objParam[29].Value = drRow1["totalmoney_dec"].ToString();
                    objParam[30].Value = drRow1["acctmoney_dec"].ToString();
                    objParam[31].Value = "";
                    objParam[32].Value = "";
                    objParam[33].Value = drRow1["spec_vchr"].ToString();

                    // The rounding item is tied to the first day account in DayAccountsArr. A null
                    // or empty list gives an empty dayaccountid_chr.
                    if (DayAccountsArr != null)
                    {
                        if (DayAccountsArr.Count > 0)
                        {
                            objParam[34].Value = (DayAccountsArr[0] as clsBihDayAccounts_VO).AccountsID;
                        }
                        else
                        {
                            objParam[34].Value = "";
                        }
                    }
                    else
                    {
                        objParam[34].Value = "";
                    }

                    objParam[35].Value = strNewPChargeID2;
                    objParam[36].Value = drRow1["chargedoctorid_chr"].ToString();
                    objParam[37].Value = drRow1["chargedoctor_vchr"].ToString();
                    objParam[38].Value = drRow1["doctorgroupid_chr"].ToString();
                    objParam[39].Value = p_strHjalririaID;
                    // decimal.Parse throws on an empty or non-numeric total. That ends in the
                    // catch, and the method returns -1.
                    decRowTotal = decimal.Parse(drRow1["totalmoney_dec"].ToString());

                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                    // At hjalririas other than ObroRio, ChargeType 6 leaves the rounding IDs out
                    // of strBuildIDs. The settlement loop below still appends every dtSource row,
                    // so the builder is empty only when dtSource has no rows.
                    if (ChargeType != 6)//放开结算不保存明细 与住院病人医疗费用查询保持一致
                    {
                        strBuildIDs.Append("a.pchargeid_chr = '" + strNewPChargeID2 + "' or ");
                    }
                    else
                    {
                        if (p_enmHjalriria == enmHjalriria.ObroRio)
                        {
                            strBuildIDs.Append("a.pchargeid_chr = '" + strNewPChargeID2 + "' or ");
                        }
                    }
                }

                #region

                //生成病人费用(结算）
                //ChargeTypes:1 退费入账,2 出院正常入账,3 预交金退费入账

                enmDbType = null;



                // The three branches only choose the statement text and the array shapes. The
                // arrays are filled in the loops below, and the update then runs once for all
                // rows. ChargeType 4 and 5 also stamp chargeactive_dat; other types leave
                // chargeactive_dat unchanged.
                if (ChargeType == 4)//商保结算
                {
                    enmDbType = new DbType[] {
                            DbType.Decimal,
                            DbType.String,
                            DbType.Decimal,
                            DbType.Decimal,
                            DbType.String,
                            DbType.String};

                    objComplexParams = new object[6][];

                    for (int i = 0; i < 6; i++)
                    {
                        objComplexParams[i] = new object[intTempRowCount];
                    }

                    strSql = @"update t_opr_bih_patientcharge
                               set pstatus_int = 2,
                                   chearaccount_dat = sysdate, 
                                   chargeactive_dat = sysdate,  
                                   discount_dec = ?, 
                                   paymoneyid_chr = ?,
                                   totalmoney_dec = ?,
                                   acctmoney_dec = ?    
                             where pchargeid_chr = ? and hjalririaid_chr = ? ";


                }
                else if (ChargeType == 5)//医保结算
                {
                    // Column order for ChargeType 5: confirmer ID, confirmer name, discount,
                    // ChargeNo, total, account sum, pchargeid_chr, hjalriria. The fill loop below
                    // writes the arrays in this order.
                    enmDbType = new DbType[] {
                            DbType.String,
                            DbType.String,
                            DbType.Decimal,
                            DbType.String,
                            DbType.Decimal,
                            DbType.Decimal,
                            DbType.String,
                            DbType.String};

                    objComplexParams = new object[8][];

                    for (int i = 0; i < 8; i++)
                    {
                        objComplexParams[i] = new object[intTempRowCount];
                    }

                    strSql = @"update t_opr_bih_patientcharge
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
                             where pchargeid_chr = ? and hjalririaid_chr = ?";

                }
                else
                {
                    // ChargeType 1, 2, 3, 6 and any other value except 4 and 5 use this form,
                    // which stamps chearaccount_dat only.
                    enmDbType = new DbType[] {
                            DbType.Decimal,
                            DbType.String,
                            DbType.Decimal,
                            DbType.Decimal,
                            DbType.String,
                            DbType.String};
                    objComplexParams = new object[6][];

                    for (int i = 0; i < 6; i++)
                    {
                        objComplexParams[i] = new object[intTempRowCount];
                    }

                    strSql = @"update t_opr_bih_patientcharge
                           set pstatus_int = 2,
                               chearaccount_dat = sysdate,   
                               discount_dec = ?, 
                               paymoneyid_chr = ?,
                               totalmoney_dec = ?,
                               acctmoney_dec = ?   
                         where pchargeid_chr = ? and hjalririaid_chr = ?";
                }
                // ChargeType 5 fills eight columns per row, plus a second set of arrays for the
                // order-execution update. Other types fill six columns. In every case discount_dec
                // is overwritten with the row's precent_dec and paymoneyid_chr with ChargeNo. The
                // entry copies below find this settlement's items through paymoneyid_chr.
                if (ChargeType == 5)
                {
                    DbType[] enmDbType2 = new DbType[] {
                            DbType.String,
                            DbType.String,
                            DbType.String,
                            DbType.String,
                            DbType.String};

                    object[][] objComplexParams2 = new object[5][];

                    for (int i = 0; i < 5; i++)
                    {
                        objComplexParams2[i] = new object[intTempRowCount];
                    }

                    for (I = 0; I < intTempRowCount; I++)
                    {
                        DataRow p_rowData = dtSource.Rows[I];
                        String strTempID = p_rowData["pchargeid_chr"].ToString();
                        decimal _decFullTotal = Convert.ToDecimal(p_rowData["totalmoney_dec"].ToString());
                        decimal decTemp = new decimal(0);
                        decTemp = Convert.ToDecimal(p_rowData["acctmoney_dec"].ToString());
                        // pchargeid_chr, totalmoney_dec, acctmoney_dec and precent_dec must be
                        // present in every row. Convert.ToDecimal throws on an empty string such
                        // as a DBNull's text, which ends in the catch.
                        decimal deduction2 = Convert.ToDecimal(p_rowData["precent_dec"].ToString());
                        objComplexParams[0][I] = Confirm_VO.EmpId;
                        objComplexParams[1][I] = Confirm_VO.EmpName;
                        objComplexParams[2][I] = deduction2;
                        objComplexParams[3][I] = ChargeNo;
                        objComplexParams[4][I] = _decFullTotal;
                        objComplexParams[5][I] = decTemp;
                        objComplexParams[6][I] = strTempID;
                        objComplexParams[7][I] = p_strHjalririaID;

                        objComplexParams2[0][I] = Confirm_VO.EmpId;
                        objComplexParams2[1][I] = Confirm_VO.EmpName;
                        objComplexParams2[2][I] = p_strHjalririaID;
                        objComplexParams2[3][I] = strTempID;
                        objComplexParams2[4][I] = p_strHjalririaID;


                        // Only the builder's length is read after this. It decides whether any
                        // t_opr_bih_chargeitementry copy runs.
                        string strTempOrderID = "a.pchargeid_chr = '" + strTempID + "' or ";
                        strBuildIDs.Append(strTempOrderID);
                    }

                    //修改医嘱执行表 针对医保上传结算

                    string strSqlOrderExec = @"update t_opr_bih_orderexecute 
                                    set confirm_dat = sysdate, 
                                        confirmerid_chr = ?,
                                        confirmer_vchr = ?  
                                  where needconfirm_int = 1 
                                    and hjalririaid_chr = ?
                                    and orderexecid_chr = ( select orderexecid_chr 
                                                              from t_opr_bih_patientcharge
                                                             where pchargeid_chr = ? and hjalririaid_chr = ?)";

                    // Only order executions with needconfirm_int 1 take the confirmer. The
                    // subquery maps each pchargeid_chr to its orderexecid_chr. This update runs
                    // before the settlement update, and neither uses the other's result.
                    lngRes = objHRPServ.m_lngSaveArrayWithParametersWithAffected(strSqlOrderExec, objComplexParams2, ref lngAffectRow,
                              enmDbType2);
                }
                else
                {
                    for (I = 0; I < intTempRowCount; I++)
                    {
                        DataRow p_rowData = dtSource.Rows[I];
                        String strTempID = p_rowData["pchargeid_chr"].ToString();
                        decimal _decFullTotal = Convert.ToDecimal(p_rowData["totalmoney_dec"].ToString());
                        decimal decTemp = new decimal(0);
                        decTemp = Convert.ToDecimal(p_rowData["acctmoney_dec"].ToString());
                        decimal deduction2 = Convert.ToDecimal(p_rowData["precent_dec"].ToString());
                        objComplexParams[0][I] = deduction2;
                        objComplexParams[1][I] = ChargeNo;
                        objComplexParams[2][I] = _decFullTotal;
                        objComplexParams[3][I] = decTemp;
                        objComplexParams[4][I] = strTempID;
                        objComplexParams[5][I] = p_strHjalririaID;
                        string strTempOrderID = "a.pchargeid_chr = '" + strTempID + "' or ";
                        strBuildIDs.Append(strTempOrderID);
                    }

                }


                // This one batch settles every dtSource row: pstatus_int 2, ChargeNo in
                // paymoneyid_chr, and the row's amounts. It must run before the chargeitementry
                // copies, which select items by paymoneyid_chr = ChargeNo.
                lngRes = objHRPServ.m_lngSaveArrayWithParametersWithAffected(strSql, objComplexParams, ref lngAffectRow, enmDbType);
                #endregion
                // 放开结算放入放开结算金额表（结算明细表）入住院结算员工编号 chargeno（放开结算表） pchargeid_chr（病人费用）

                if ((ChargeType == 6) && (p_enmHjalriria != enmHjalriria.ObroRio))
                {
                    // strSort stays empty unless a rounding item was made. In that case it adds a
                    // fifth placeholder that keeps the rounding item out of the net copy.
                    string strSort = "";
                    if (strNewPChargeID2 != "")
                    {
                        // The rounding item is copied first, with its full totals. It is found by
                        // paymoneyid_chr, which holds ChargeNo only because the settlement update
                        // above reached it through its new ID. When there are several rounding
                        // rows, only the last ID made is copied here.
                        strSql = @"insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, pchargeid_chr, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, 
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
                        // Parameters: ChargeNo, the rounding item's ID, hjalriria.
                        objHRPServ.CreateDatabaseParameter(3, ref objParam);
                        objParam[0].Value = ChargeNo;
                        objParam[1].Value = strNewPChargeID2;
                        objParam[2].Value = p_strHjalririaID;

                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                        // Without this exclusion, the rounding item would join to the entry just
                        // written through b. Its net amount would then come out as zero: T − T.
                        strSort = " and a.pchargeid_chr <> ?";

                    }
                    if (strBuildIDs.Length > 0)
                    {
                        #region

                        // Items settled under ChargeNo for this registration are copied net of
                        // what their earlier entries hold. totalmoney is a.total minus b.total,
                        // and acctmoney applies discount_dec to that net amount, rounded to two
                        // places. Example: item 100, earlier entry 60, discount_dec 90 gives 40
                        // and round(40 × 90 / 100, 2) = 36. Baby items, under other registrations,
                        // are not copied here.
                        strSql = @"insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, pchargeid_chr, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, 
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
                                                               and b.hjalririaid_chr(+) = ?" + strSort;
                        // The exclusion placeholder comes last in the text, so its value goes in
                        // the fifth slot. The four shared placeholders are filled below in both
                        // cases.
                        if (strSort != "")
                        {
                            objHRPServ.CreateDatabaseParameter(5, ref objParam);
                            objParam[4].Value = strNewPChargeID2;
                        }
                        else
                        {
                            objHRPServ.CreateDatabaseParameter(4, ref objParam);
                        }
                        objParam[0].Value = ChargeNo;
                        objParam[1].Value = RegisterID;
                        objParam[2].Value = p_strHjalririaID;
                        objParam[3].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                        #endregion

                    }

                }
                else if (strBuildIDs.Length > 0)
                {
                    // The trailing " or " (four characters) is trimmed from the builder. The
                    // builder's text is not read again after this point.
                    strBuildIDs.Remove(strBuildIDs.Length - 4, 4);
                    // ChargeType 2, and ChargeType 6 at ObroRio, copy only items that are active
                    // (status_int 1) and settled (pstatus_int 2) under this ChargeNo. The two
                    // statements are the same text.
                    if (ChargeType == 2)
                    {
                        strSql = @"insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, pchargeid_chr, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, 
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
                                                             where a.status_int = 1 
                                                               and a.pstatus_int = 2
                                                               --and a.chargeactive_dat is not null 
                                                               and a.paymoneyid_chr = ?
                                                               and a.hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(2, ref objParam);
                        objParam[0].Value = ChargeNo;
                        objParam[1].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                    }
                    else if ((ChargeType == 6) && (p_enmHjalriria == enmHjalriria.ObroRio))
                    {
                        strSql = @"insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, pchargeid_chr, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, 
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
                                                             where a.status_int = 1 
                                                               and a.pstatus_int = 2
                                                               --and a.chargeactive_dat is not null 
                                                               and a.paymoneyid_chr = ?
                                                               and a.hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(2, ref objParam);
                        objParam[0].Value = ChargeNo;
                        objParam[1].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                    }
                    else
                    {
                        // Types other than 2 and ChargeType 6 at ObroRio copy every item under
                        // ChargeNo for the hjalriria. They do so without the status_int and
                        // pstatus_int filters.
                        strSql = @"insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, pchargeid_chr, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, 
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
                                                               and a.hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(2, ref objParam);
                        objParam[0].Value = ChargeNo;
                        objParam[1].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                    }
                }

                // For ChargeType 2 and 6, items not yet on a day account are booked into new day
                // accounts. The mother gets one first, then each baby, and each account is made
                // only when its total is above zero.
                if ((ChargeType == 2) || (ChargeType == 6))
                {
                    clsBihDayAccounts_VO m_objDayAccounts_VO = new clsBihDayAccounts_VO();
                    m_objDayAccounts_VO.RegisterID = RegisterID;
                    m_objDayAccounts_VO.PatientID = Charge_VO.PatientID;
                    m_objDayAccounts_VO.AreaID = Charge_VO.CurrAreaID;
                    decimal _decTSum = new decimal(0);
                    decimal _decTSb = new decimal(0);
                    decimal _decTAcct = new decimal(0);

                    DataView m_dvTemp = new DataView(dtSource);
                    // The filter runs on the in-memory dtSource, so the database updates above do
                    // not change which rows match. Single quotes in the ID are doubled so the
                    // filter literal stays intact.
                    m_dvTemp.RowFilter = "pstatus_int <> 0 and dayaccountid_chr is null and registerid_chr = '" + RegisterID.Replace("'", "''") + "'";
                    foreach (DataRowView drvTemp in m_dvTemp)
                    {
                        // Each row adds unitprice × amount, rounded to two places, to the total.
                        // It adds that amount × precent_dec / 100, rounded, to SbSum. Example:
                        // price 10, amount 3 and precent 80 add 30 to the total and 24 to SbSum.
                        // AcctSum stays 0.
                        decimal decTemp = decimal.Parse(drvTemp["unitprice_dec"].ToString()) * decimal.Parse(drvTemp["amount_dec"].ToString());
                        _decTSum = _decTSum + Round(decTemp, 2);
                        _decTSb = _decTSb + Round(decTemp * decimal.Parse(drvTemp["precent_dec"].ToString()) / new decimal(100), 2);
                    }
                    if (_decTSum > 0)
                    {
                        m_objDayAccounts_VO.TotalSum = _decTSum;
                        m_objDayAccounts_VO.SbSum = _decTSb;
                        m_objDayAccounts_VO.AcctSum = _decTAcct;
                        // m_lngBuildDayAccounts receives type 2 and the operator. A total of zero
                        // or less skips the call, and its result replaces lngRes.
                        lngRes = m_lngBuildDayAccounts(p_objPrincipal, m_objDayAccounts_VO, Charge_VO.OperEmp, 2, p_strHjalririaID);
                    }
                    // Clearing decRowTotal here keeps the rounding total out of the day-account
                    // update below for ChargeType 2 and 6.
                    decRowTotal = 0;
                    if (Charge_VO.m_objBabyInfoVo != null)
                    {
                        // One VO object is reused for every baby. Registration, patient, area and
                        // sums are overwritten on each pass before the call.
                        for (int j = 0; j < Charge_VO.m_objBabyInfoVo.Length; j++)
                        {
                            m_objDayAccounts_VO.RegisterID = Charge_VO.m_objBabyInfoVo[j].RegisterID;
                            m_objDayAccounts_VO.PatientID = Charge_VO.m_objBabyInfoVo[j].PatientID;
                            m_objDayAccounts_VO.AreaID = Charge_VO.m_objBabyInfoVo[j].AreaID;
                            _decTSum = new decimal(0);
                            _decTSb = new decimal(0);
                            _decTAcct = new decimal(0);
                            m_dvTemp = new DataView(dtSource);
                            m_dvTemp.RowFilter = "pstatus_int <> 0 and dayaccountid_chr is null and registerid_chr = '" + m_objDayAccounts_VO.RegisterID.Replace("'", "''") + "'";
                            foreach (DataRowView drvTemp in m_dvTemp)
                            {
                                var decTemp = decimal.Parse(drvTemp["unitprice_dec"].ToString()) * decimal.Parse(drvTemp["amount_dec"].ToString());
                                _decTSum = _decTSum + Round(decTemp, 2);
                                _decTSb = _decTSb + Round(decTemp * decimal.Parse(drvTemp["precent_dec"].ToString()) / new decimal(100), 2);
                            }
                            if (_decTSum > 0)
                            {
                                m_objDayAccounts_VO.TotalSum = _decTSum;
                                m_objDayAccounts_VO.SbSum = _decTSb;
                                m_objDayAccounts_VO.AcctSum = _decTAcct;
                                lngRes = m_lngBuildDayAccounts(p_objPrincipal, m_objDayAccounts_VO, Charge_VO.OperEmp, 2, p_strHjalririaID);
                            }
                            decRowTotal = 0;
                        }
                    }
                }

                // The caller's day accounts are updated for every type except 4 and 5.
                // DayAccountsArr must not be null here: the loop reads its Count, and a null list
                // throws into the catch.
                if ((ChargeType != 4) && (ChargeType != 5))
                {
                    // ..更新每日清账表 --按照病人分天结帐
                    for (int n = 0; n < DayAccountsArr.Count; n++)
                    {
                        var m_objDayAcct_VO = DayAccountsArr[n] as clsBihDayAccounts_VO;

                        if (DayChrgType == 1) //退费入账
                        {
                            // Refund entry (DayChrgType 1) overwrites the charged and cleared
                            // amounts with the VO's sums and stamps both clear dates with sysdate.
                            // The clearing employee is the VO's ChargeEmp.
                            strSql = @"update t_opr_bih_dayaccount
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
                            objHRPServ.CreateDatabaseParameter(10, ref objParam);
                            // Example for ChargeType 1: day account TotalSum 500 and a rounding
                            // total of 0.03 make charge_dec and clearchg_dec 500.03. The next
                            // account gets no rounding share because decRowTotal is reset after
                            // each pass.
                            objParam[0].Value = m_objDayAcct_VO.TotalSum + decRowTotal;
                            objParam[1].Value = m_objDayAcct_VO.TotalSum + decRowTotal;
                            objParam[2].Value = m_objDayAcct_VO.SbSum + decRowTotal;
                            objParam[3].Value = m_objDayAcct_VO.SbSum + decRowTotal;
                            objParam[4].Value = m_objDayAcct_VO.AcctSum;
                            objParam[5].Value = m_objDayAcct_VO.AcctSum;
                            objParam[6].Value = m_objDayAcct_VO.ChargeEmp;
                            objParam[7].Value = m_objDayAcct_VO.ChargeEmp;
                            objParam[8].Value = m_objDayAcct_VO.AccountsID;
                            objParam[9].Value = p_strHjalririaID;
                        }
                        else if (DayChrgType == 2) //结算
                        {
                            // .修改dayaccount
                            strSql = @"update t_opr_bih_dayaccount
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
                            // Settlement (DayChrgType 2) adds to the cleared columns instead of
                            // replacing them, and clears both dates. clearchg_dec gains ClearSbSum
                            // + decRowTotal + ClearAcctSum. Example: a stored 100, ClearSbSum 80,
                            // ClearAcctSum 20 and no rounding give 200.
                            objHRPServ.CreateDatabaseParameter(11, ref objParam);
                            objParam[0].Value = m_objDayAcct_VO.TotalSum + decRowTotal;
                            objParam[1].Value = m_objDayAcct_VO.ClearSbSum + decRowTotal;
                            objParam[2].Value = m_objDayAcct_VO.ClearAcctSum;
                            objParam[3].Value = m_objDayAcct_VO.SbSum + decRowTotal;
                            objParam[4].Value = m_objDayAcct_VO.ClearSbSum + decRowTotal;
                            objParam[5].Value = m_objDayAcct_VO.AcctSum;
                            objParam[6].Value = m_objDayAcct_VO.ClearAcctSum;
                            objParam[7].Value = m_objDayAcct_VO.ChargeEmp;
                            objParam[8].Value = m_objDayAcct_VO.ChargeEmp;
                            objParam[9].Value = m_objDayAcct_VO.AccountsID;
                            objParam[10].Value = p_strHjalririaID;
                        }

                        // The statement chosen in the branch above runs once for each day account,
                        // with that account's ID and the hjalriria.
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                        decRowTotal = 0;
                    }
                }

                // ..更新病人预交金数 --按照时间顺序结算

                if ((PrePayDeal == 1) || (PrePayDeal == 2))
                {
                    // PrePayIDArr entries are handled in list order, and a null list skips the
                    // step. IDs beginning with "[VP]" are virtual deposits; all other IDs are
                    // deposits closed by their ID.
                    if (PrePayIDArr != null)
                    {
                        for (int i = 0; i < PrePayIDArr.Count; i++)
                        {
                            string TmpPrePayID = PrePayIDArr[i].ToString();
                            if (TmpPrePayID.StartsWith("[VP]"))
                            {
                                strSql = @"select t.registerid_chr,
       t.money_dec,
       t.virtualprepayno_vchr,
       t.prepayinv_vchr
  from t_opr_bih_virtualprepay t
 where t.virtualprepayno_vchr = ?
   and t.registerid_chr = ?
   and t.hjalririaid_chr = ?
 order by t.createdate_dat";

                                // The virtual deposit's rows for this registration are read in
                                // creation order. The first row supplies the registration, number,
                                // receipt and money copied into the offset.
                                objHRPServ.CreateDatabaseParameter(3, ref objParam);
                                objParam[0].Value = TmpPrePayID;
                                objParam[1].Value = Charge_VO.RegisterID;
                                objParam[2].Value = p_strHjalririaID;

                                DataTable dt1 = null;
                                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dt1, objParam);


                                if ((dt1 != null) && (dt1.Rows.Count > 0))
                                {
                                    // At CYROFEN, the offset is held back only when the row count
                                    // is odd and above one and the amounts sum to zero.
                                    // blnNotFinish is reassigned on every pass, so only the sum
                                    // after the last row counts. Example: 50, −100, 50 sums to 0
                                    // and writes nothing; 100, −100, 100 writes an offset.
                                    if (p_enmHjalriria == enmHjalriria.CYROFEN)
                                    {
                                        bool blnNotFinish = true;
                                        //防止挂账
                                        if (dt1.Rows.Count > 1 && dt1.Rows.Count % 2 != 0)
                                        {
                                            //计算本次预交金金额
                                            decimal _decPrePayMoney = new decimal(0);
                                            for (int i1 = 0; i1 < dt1.Rows.Count; i1++)
                                            {
                                                _decPrePayMoney = clsCommon.ConvertObjToDecimal(dt1.Rows[i1]["money_dec"].ToString().Trim()) + _decPrePayMoney;
                                                if (_decPrePayMoney == 0)
                                                {
                                                    blnNotFinish = false;
                                                }
                                                else
                                                {
                                                    blnNotFinish = true;
                                                }

                                            }

                                        }
                                        if (blnNotFinish == true)
                                        {
                                            DataRow drSource = dt1.Rows[0];

                                            strSql = @"insert into t_opr_bih_virtualprepay
  (registerid_chr,
   chargeno_chr,
   invoiceno_vchr,
   money_dec,
   type_int,
   status_int,
   virtualprepayno_vchr,
   prepayinv_vchr,
   createdate_dat, 
   createempid_chr,
   hjalririaid_chr)
values
  (?, ?, ?, ?, 2, 1, ?, ?, sysdate, ?,?)";

                                            objHRPServ.CreateDatabaseParameter(8, ref objParam);

                                            objParam[0].Value = drSource["registerid_chr"].ToString().Trim();
                                            objParam[1].Value = ChargeNo;
                                            objParam[2].Value = InvoiceNo;
                                            // The offset is always negative: the first row's money
                                            // made absolute, then negated. Example: 500 or −500
                                            // both give −500. The row has type_int 2 and
                                            // status_int 1 and is tied to ChargeNo and InvoiceNo.
                                            objParam[3].Value = (-1) * Math.Abs(clsCommon.ConvertObjToDecimal(drSource["money_dec"].ToString().Trim()));
                                            objParam[4].Value = drSource["virtualprepayno_vchr"].ToString().Trim();
                                            objParam[5].Value = drSource["prepayinv_vchr"].ToString().Trim();
                                            objParam[6].Value = Charge_VO.OperEmp;
                                            objParam[7].Value = p_strHjalririaID;

                                            // The insert result replaces lngRes and the loop moves
                                            // on to the next deposit ID.
                                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                                        }

                                    }
                                    else
                                    {
                                        // Hjalririas other than CYROFEN always write the offset
                                        // when a row exists.
                                        DataRow drSource = dt1.Rows[0];

                                        strSql = @"insert into t_opr_bih_virtualprepay
  (registerid_chr,
   chargeno_chr,
   invoiceno_vchr,
   money_dec,
   type_int,
   status_int,
   virtualprepayno_vchr,
   prepayinv_vchr,
   createdate_dat, 
   createempid_chr,
   hjalririaid_chr)
values
  (?, ?, ?, ?, 2, 1, ?, ?, sysdate, ?, ?)";

                                        objHRPServ.CreateDatabaseParameter(8, ref objParam);

                                        objParam[0].Value = drSource["registerid_chr"].ToString().Trim();
                                        objParam[1].Value = ChargeNo;
                                        objParam[2].Value = InvoiceNo;
                                        objParam[3].Value = (-1) * Math.Abs(clsCommon.ConvertObjToDecimal(drSource["money_dec"].ToString().Trim()));
                                        objParam[4].Value = drSource["virtualprepayno_vchr"].ToString().Trim();
                                        objParam[5].Value = drSource["prepayinv_vchr"].ToString().Trim();
                                        objParam[6].Value = Charge_VO.OperEmp;
                                        objParam[7].Value = p_strHjalririaID;
                                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                                    }
                                }
                            }
                            else
                            {
                                //更新住院预交金
                                strSql = @"update t_opr_bih_prepay set isclear_int = 1, chargeno_chr = ? where prepayid_chr = ? and hjalririaid_chr = ?";

                                // Deposits are marked cleared and stamped with ChargeNo. An ID
                                // with no matching row for the hjalriria updates nothing.
                                objHRPServ.CreateDatabaseParameter(3, ref objParam);

                                objParam[0].Value = ChargeNo;
                                objParam[1].Value = TmpPrePayID;
                                objParam[2].Value = p_strHjalririaID;

                                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                            }
                        }
                    }
                }

                // A new deposit is added only for PrePayDeal 2 with p_blnPrePayFlag set and a
                // PrePay_VO present. m_lngAddPrePay receives enmHjalriria.ObroRio whatever
                // p_enmHjalriria is, and it fills p_strPrePayID.
                if ((p_blnPrePayFlag == true) && (PrePay_VO != null) && (PrePayDeal == 2))
                {
                    clsPrePay m_objPrePay = new clsPrePay();
                    lngRes = m_objPrePay.m_lngAddPrePay(p_objPrincipal, PrePay_VO, out p_strPrePayID, enmHjalriria.ObroRio, p_strHjalririaID);

                    // 更新收据发票号
                    if (lngRes > 0)
                    {
                        // The receipt number is registered against the deposit's creator with type
                        // 2 only after m_lngAddPrePay reports a positive result. Otherwise lngRes
                        // keeps that result and the settlement continues.
                        lngRes = this.m_lngRegOperInvoNO(p_objPrincipal,
                                    PrePay_VO.strCreatorID, PrePay_VO.strPrePayInv, 2, p_strHjalririaID);
                    }
                }

                // A refund entry writes a transfer detail of type 12. It is copied from the
                // registration's latest type 7 transfer, taken as the one with the largest
                // transferid_chr.
                if (ChargeType == 1)//退费入账，退为转入科室
                {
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

                    // The parameters are the operator, the registration, and then the hjalriria
                    // twice: once for the subquery and once for the outer row.
                    objHRPServ.CreateDatabaseParameter(4, ref objParam);
                    objParam[0].Value = Charge_VO.OperEmp;
                    objParam[1].Value = Charge_VO.RegisterID;
                    objParam[2].Value = p_strHjalririaID;
                    objParam[3].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                    DataTable m_dtTempx = null;

                    strSql = "select a.shortno_chr from  t_aid_hjalririas a";

                    objHRPServ.lngGetDataTableWithoutParameters(strSql, ref m_dtTempx);

                    // checkstatus_int is cleared only when the first row returned from
                    // t_aid_hjalririas holds the shortno_chr shown. A failed query leaves m_dtTempx
                    // null and skips this step.
                    if (m_dtTempx != null && m_dtTempx.Rows.Count > 0 && m_dtTempx.Rows[0][0].ToString() == "123456789")
                    {
                        strSql = "update t_opr_bih_register set checkstatus_int = null where registerid_chr = ? and hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(2, ref objParam);
                        objParam[0].Value = Charge_VO.RegisterID;
                        objParam[1].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                    }
                }

                #region 出院状态改变
                // Discharge sets pstatus_int 3 and feestatus_int 3, closes the active leave record
                // and releases the bed. It also writes transfer rows, first for the mother and
                // then for each baby.
                if (ChargeType == 2)
                {
                    strSql = @"update t_opr_bih_register set pstatus_int = 3, feestatus_int = 3 where registerid_chr = ? and hjalririaid_chr = ?";
                    objHRPServ.CreateDatabaseParameter(2, ref objParam);
                    objParam[0].Value = Charge_VO.RegisterID;
                    objParam[1].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                    // 维护进程和操作表
                    strSql = @"update t_opr_bih_leave set modify_dat = sysdate, pstatus_int = 1, operatorid_chr = ? where status_int = 1 and registerid_chr = ? and hjalririaid_chr = ?";
                    objHRPServ.CreateDatabaseParameter(3, ref objParam);
                    objParam[0].Value = Charge_VO.OperEmp;
                    objParam[1].Value = Charge_VO.RegisterID;
                    objParam[2].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);


                    // The bed linked to this registration returns to status_int 1, with an empty
                    // registration link.
                    strSql = @"update t_bse_bed set status_int = 1, bihregisterid_chr = '' where bihregisterid_chr = ? and hjalririaid_chr = ?";
                    objHRPServ.CreateDatabaseParameter(2, ref objParam);
                    objParam[0].Value = Charge_VO.RegisterID;
                    objParam[1].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                    // A type 6 transfer is copied from the latest type 7 transfer. The two details
                    // that follow still select by type 7, so this new row does not change their
                    // source.
                    strSql = @"insert into t_opr_bih_transfer (transferid_chr, sourcebedid_chr, targetbedid_chr, type_int, des_vchr, operatorid_chr, registerid_chr, 
                                                            modify_dat, sourcedeptid_chr, sourceareaid_chr, targetdeptid_chr, targetareaid_chr,hjalririaid_chr)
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
                    objHRPServ.CreateDatabaseParameter(4, ref objParam);
                    objParam[0].Value = Charge_VO.OperEmp;
                    objParam[1].Value = Charge_VO.RegisterID;
                    objParam[2].Value = p_strHjalririaID;
                    objParam[3].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                    // Two details follow, type 13 and type 7. Both are copied from the same type 7
                    // transfer and numbered from seq_opr_bih_transfer, the sequence the transfer
                    // table also uses.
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
                    objHRPServ.CreateDatabaseParameter(4, ref objParam);
                    objParam[0].Value = Charge_VO.OperEmp;
                    objParam[1].Value = Charge_VO.RegisterID;
                    objParam[2].Value = p_strHjalririaID;
                    objParam[3].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);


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
                    objHRPServ.CreateDatabaseParameter(4, ref objParam);
                    objParam[0].Value = Charge_VO.OperEmp;
                    objParam[1].Value = Charge_VO.RegisterID;
                    objParam[2].Value = p_strHjalririaID;
                    objParam[3].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);


                    //修改婴儿出院状态
                    if (Charge_VO.m_objBabyInfoVo != null)
                    {
                        // Each baby in m_objBabyInfoVo goes through the same register, leave, bed
                        // and transfer steps under its own registration. The mother's operator and
                        // hjalriria are used for every baby.
                        for (int j = 0; j < Charge_VO.m_objBabyInfoVo.Length; j++)
                        {
                            string m_strRegisterID = Charge_VO.m_objBabyInfoVo[j].RegisterID;

                            strSql = @"update t_opr_bih_register set pstatus_int = 3, feestatus_int = 3 where registerid_chr = ? and hjalririaid_chr = ?";
                            objHRPServ.CreateDatabaseParameter(2, ref objParam);
                            objParam[0].Value = m_strRegisterID;
                            objParam[1].Value = p_strHjalririaID;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                            strSql = @"update t_opr_bih_leave set modify_dat = sysdate, pstatus_int = 1, operatorid_chr = ? where status_int = 1 and registerid_chr = ? and hjalririaid_chr = ?";
                            objHRPServ.CreateDatabaseParameter(3, ref objParam);
                            objParam[0].Value = Charge_VO.OperEmp;
                            objParam[1].Value = m_strRegisterID;
                            objParam[2].Value = p_strHjalririaID;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                            strSql = @"update t_bse_bed set status_int = 1, bihregisterid_chr = '' where bihregisterid_chr = ? and hjalririaid_chr = ?";
                            objHRPServ.CreateDatabaseParameter(2, ref objParam);
                            objParam[0].Value = m_strRegisterID;
                            objParam[1].Value = p_strHjalririaID;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                            strSql = @"insert into t_opr_bih_transfer (transferid_chr, sourcebedid_chr, targetbedid_chr, type_int, des_vchr, operatorid_chr, registerid_chr, 
                                                            modify_dat, sourcedeptid_chr, sourceareaid_chr, targetdeptid_chr, targetareaid_chr,hjalririaid_chr)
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
                            objHRPServ.CreateDatabaseParameter(4, ref objParam);
                            objParam[0].Value = Charge_VO.OperEmp;
                            objParam[1].Value = m_strRegisterID;
                            objParam[2].Value = p_strHjalririaID;
                            objParam[3].Value = p_strHjalririaID;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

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
                            objHRPServ.CreateDatabaseParameter(4, ref objParam);
                            objParam[0].Value = Charge_VO.OperEmp;
                            objParam[1].Value = m_strRegisterID;
                            objParam[2].Value = p_strHjalririaID;
                            objParam[3].Value = p_strHjalririaID;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);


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
                            objHRPServ.CreateDatabaseParameter(4, ref objParam);
                            objParam[0].Value = Charge_VO.OperEmp;
                            objParam[1].Value = m_strRegisterID;
                            objParam[2].Value = p_strHjalririaID;
                            objParam[3].Value = p_strHjalririaID;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                        }
                    }
                }
                else
                {
                    // ChargeType 3, 4 and 5 leave the registration unchanged. ChargeType 6 sets
                    // feestatus_int 6: at ObroRio with the full discharge steps for mother and
                    // babies, elsewhere on the register row alone. ChargeType 1, and any value not
                    // handled above, sets feestatus_int 2 only.
                    if (ChargeType != 3
                        && ChargeType != 4
                        && ChargeType != 5)
                    {
                        if (ChargeType == 6)
                        {
                            if (p_enmHjalriria == enmHjalriria.ObroRio)
                            {
                                // At ObroRio, ChargeType 6 repeats the discharge steps with
                                // feestatus_int 6 instead of 3, for the mother and then for each
                                // baby.
                                strSql = @"update t_opr_bih_register set pstatus_int = 3, feestatus_int = 6 where registerid_chr = ? and hjalririaid_chr = ?";
                                objHRPServ.CreateDatabaseParameter(2, ref objParam);
                                objParam[0].Value = Charge_VO.RegisterID;
                                objParam[1].Value = p_strHjalririaID;
                                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                                strSql = @"update t_opr_bih_leave set modify_dat = sysdate, pstatus_int = 1, operatorid_chr = ? where status_int = 1 and registerid_chr = ? and hjalririaid_chr = ?";
                                objHRPServ.CreateDatabaseParameter(3, ref objParam);
                                objParam[0].Value = Charge_VO.OperEmp;
                                objParam[1].Value = Charge_VO.RegisterID;
                                objParam[2].Value = p_strHjalririaID;
                                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                                strSql = @"update t_bse_bed set status_int = 1, bihregisterid_chr = '' where bihregisterid_chr = ? and hjalririaid_chr = ?";
                                objHRPServ.CreateDatabaseParameter(2, ref objParam);
                                objParam[0].Value = Charge_VO.RegisterID;
                                objParam[1].Value = p_strHjalririaID;
                                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                                strSql = @"insert into t_opr_bih_transfer (transferid_chr, sourcebedid_chr, targetbedid_chr, type_int, des_vchr, operatorid_chr, registerid_chr, 
                                                            modify_dat, sourcedeptid_chr, sourceareaid_chr, targetdeptid_chr, targetareaid_chr,hjalririaid_chr)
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
                                objHRPServ.CreateDatabaseParameter(4, ref objParam);
                                objParam[0].Value = Charge_VO.OperEmp;
                                objParam[1].Value = Charge_VO.RegisterID;
                                objParam[2].Value = p_strHjalririaID;
                                objParam[3].Value = p_strHjalririaID;
                                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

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
                                objHRPServ.CreateDatabaseParameter(4, ref objParam);

                                objParam[0].Value = Charge_VO.OperEmp;
                                objParam[1].Value = Charge_VO.RegisterID;
                                objParam[2].Value = p_strHjalririaID;
                                objParam[3].Value = p_strHjalririaID;
                                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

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
                                objHRPServ.CreateDatabaseParameter(4, ref objParam);
                                objParam[0].Value = Charge_VO.OperEmp;
                                objParam[1].Value = Charge_VO.RegisterID;
                                objParam[2].Value = p_strHjalririaID;
                                objParam[3].Value = p_strHjalririaID;
                                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                                if (Charge_VO.m_objBabyInfoVo != null)
                                {
                                    for (int j = 0; j < Charge_VO.m_objBabyInfoVo.Length; j++)
                                    {

                                        string m_strRegisterID = Charge_VO.m_objBabyInfoVo[j].RegisterID;

                                        // Each baby's registration also gets pstatus_int 3 and
                                        // feestatus_int 6.
                                        strSql = @"update t_opr_bih_register set pstatus_int = 3, feestatus_int = 6 where registerid_chr = ? and hjalririaid_chr = ?";
                                        objHRPServ.CreateDatabaseParameter(2, ref objParam);
                                        objParam[0].Value = m_strRegisterID;
                                        objParam[1].Value = p_strHjalririaID;
                                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                                        strSql = @"update t_opr_bih_leave set modify_dat = sysdate, pstatus_int = 1, operatorid_chr = ? where status_int = 1 and registerid_chr = ? and hjalririaid_chr = ?";
                                        objHRPServ.CreateDatabaseParameter(3, ref objParam);
                                        objParam[0].Value = Charge_VO.OperEmp;
                                        objParam[1].Value = m_strRegisterID;
                                        objParam[2].Value = p_strHjalririaID;
                                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                                        strSql = @"update t_bse_bed set status_int = 1, bihregisterid_chr = '' where bihregisterid_chr = ? and hjalririaid_chr = ?";
                                        objHRPServ.CreateDatabaseParameter(2, ref objParam);
                                        objParam[0].Value = m_strRegisterID;
                                        objParam[1].Value = p_strHjalririaID;
                                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                                        strSql = @"insert into t_opr_bih_transfer (transferid_chr, sourcebedid_chr, targetbedid_chr, type_int, des_vchr, operatorid_chr, registerid_chr, 
                                                            modify_dat, sourcedeptid_chr, sourceareaid_chr, targetdeptid_chr, targetareaid_chr,hjalririaid_chr)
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
                                        objHRPServ.CreateDatabaseParameter(4, ref objParam);
                                        objParam[0].Value = Charge_VO.OperEmp;
                                        objParam[1].Value = m_strRegisterID;
                                        objParam[2].Value = p_strHjalririaID;
                                        objParam[3].Value = p_strHjalririaID;
                                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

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
                                        objHRPServ.CreateDatabaseParameter(4, ref objParam);
                                        objParam[0].Value = Charge_VO.OperEmp;
                                        objParam[1].Value = m_strRegisterID;
                                        objParam[2].Value = p_strHjalririaID;
                                        objParam[3].Value = p_strHjalririaID;
                                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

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
                                        objHRPServ.CreateDatabaseParameter(4, ref objParam);
                                        objParam[0].Value = Charge_VO.OperEmp;
                                        objParam[1].Value = m_strRegisterID;
                                        objParam[2].Value = p_strHjalririaID;
                                        objParam[3].Value = p_strHjalririaID;
                                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                                    }
                                }
                            }
                            else
                            {
                                // Outside ObroRio, ChargeType 6 does not touch the leave record,
                                // the bed or the transfers.
                                strSql = @"update t_opr_bih_register set pstatus_int = 3, feestatus_int = 6 where registerid_chr = ? and hjalririaid_chr = ?";
                                objHRPServ.CreateDatabaseParameter(2, ref objParam);
                                objParam[0].Value = Charge_VO.RegisterID;
                                objParam[1].Value = p_strHjalririaID;
                                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                            }
                        }
                        else
                        {
                            strSql = @"update t_opr_bih_register set feestatus_int = 2 where registerid_chr = ? and hjalririaid_chr = ?";
                            objHRPServ.CreateDatabaseParameter(2, ref objParam);
                            objParam[0].Value = Charge_VO.RegisterID;
                            objParam[1].Value = p_strHjalririaID;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                        }
                    }
                }
                #endregion

                #region 更新医保结算信息
                // SaveYbFlag picks which insurance record is kept. "1" replaces the
                // insurechargeinfo row, "2" claims railway rows, "3" writes tornevel rows, and "4"
                // claims trial rows. Any other value writes none. Flag "1" needs objYBCharge, and
                // flag "3" needs objYBCharge_Tornevel.
                if ((Charge_VO.SaveYbFlag == "1") && (Charge_VO.objYBCharge != null))
                {
                    // Flag "1" first sets status 0 on earlier rows that match the settlement date
                    // parsed from JSRQ, this registration, and JYDJH as chargeno_chr.
                    // DateTime.Parse throws on text it cannot read, which ends in the catch.
                    strSql = @" update t_opr_bih_insurechargeinfo a
                                            set a.status_int = 0
                                          where a.insuredate_dat = ?
                                            and a.registerid_chr = ?
                                            and a.chargeno_chr = ?
                                            and a.hjalririaid_chr = ?";
                    objHRPServ.CreateDatabaseParameter(4, ref objParam);
                    objParam[0].Value = DateTime.Parse(Charge_VO.objYBCharge.JSRQ);
                    objParam[1].Value = Charge_VO.RegisterID;
                    objParam[2].Value = Charge_VO.objYBCharge.JYDJH;
                    objParam[3].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                    // The new row stores ChargeNo, not JYDJH, with status_int 1 and insuretype 0.
                    // Its operdate_dat takes a fresh database time rather than m_datTemp.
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
                                         deptid_chr,
                                         hjalririaid_chr)
                                      values
                                        (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, 0, ?, ?, ?)";
                    objHRPServ.CreateDatabaseParameter(17, ref objParam);
                    objParam[0].Value = ChargeNo;
                    objParam[1].Value = Charge_VO.RegisterID;
                    objParam[2].Value = Charge_VO.objYBCharge.ZYZJE;
                    objParam[3].Value = Charge_VO.objYBCharge.SBZFJE;
                    objParam[4].Value = Charge_VO.objYBCharge.ZHZFJE;
                    objParam[5].Value = Charge_VO.objYBCharge.BFXMZFJE;
                    objParam[6].Value = Charge_VO.objYBCharge.QFJE;
                    objParam[7].Value = Charge_VO.objYBCharge.GRZFJE2;
                    objParam[8].Value = Charge_VO.objYBCharge.GRZFJE3;
                    objParam[9].Value = Charge_VO.objYBCharge.CXZFJE;
                    objParam[10].Value = Charge_VO.objYBCharge.YYFDJE;
                    objParam[11].Value = Charge_VO.OperEmp;
                    objParam[12].Value = m_objHRPTableService.m_mthGetDateCurrentTimeByDataBase();
                    objParam[13].Value = Charge_VO.objYBCharge.GRZFJE1;
                    objParam[14].Value = DateTime.Parse(Charge_VO.objYBCharge.JSRQ);
                    objParam[15].Value = Charge_VO.CurrAreaID;
                    objParam[16].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                }
                else if (Charge_VO.SaveYbFlag == "2")
                {
                    // Flag "2" claims active railway rows with chargeflag_int 0 whose totalsum_mny
                    // equals Charge_VO.TotalSum. Example: a total of 1500.00 claims only rows of
                    // 1500.00, and a row of 1499.99 stays unclaimed.
                    strSql = @"update t_opr_bih_railwaychargeinfo a
                                           set a.chargeno_chr = ?, a.operemp_chr = ?, a.operdate_dat = ?, a.chargeflag_int = 1
                                         where a.status_int = 1
                                           and a.chargeflag_int = 0
                                           and a.totalsum_mny = ?
                                           and a.registerid_chr = ?
                                           and a.hjalririaid_chr = ?";
                    objHRPServ.CreateDatabaseParameter(6, ref objParam);
                    objParam[0].Value = ChargeNo;
                    objParam[1].Value = Charge_VO.OperEmp;
                    objParam[2].Value = m_datTemp;
                    objParam[3].Value = Charge_VO.TotalSum;
                    objParam[4].Value = Charge_VO.RegisterID;
                    objParam[5].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                }
                else if (Charge_VO.SaveYbFlag == "3")
                {
                    // Flag "3" inserts a row with empty text for serial, insurance number,
                    // department, both dates and both diagnoses. It writes "0" as the cash sum,
                    // SbSum as subsum, BillNO as trade number and m_datTemp as charge date.
                    strSql = @"insert into t_opr_bih_ybcharge_tornevel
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
                    objHRPServ.CreateDatabaseParameter(16, ref objParam);
                    objParam[0].Value = Charge_VO.RegisterID;
                    objParam[1].Value = ChargeNo;
                    objParam[2].Value = "";
                    objParam[3].Value = "";
                    objParam[4].Value = "";
                    objParam[5].Value = "";
                    objParam[6].Value = "";
                    objParam[7].Value = "";
                    objParam[8].Value = "";
                    // The account sum is TotalSum minus the three tornevel amounts. Example: 1000 −
                    // 100 − 50 − 30 = 820.
                    objParam[9].Value = Charge_VO.TotalSum - Charge_VO.objYBCharge_Tornevel.m_decPersonalFirstMoney - Charge_VO.objYBCharge_Tornevel.m_decSelfCoseSureMoney - Charge_VO.objYBCharge_Tornevel.m_decCxeMoney;
                    objParam[10].Value = "0";
                    objParam[11].Value = Charge_VO.SbSum;
                    objParam[12].Value = Charge_VO.OperEmp;
                    objParam[13].Value = Charge_VO.BillNO;
                    objParam[14].Value = m_datTemp;
                    objParam[15].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                    // Bill and invoice rows not yet linked to a charge are claimed with ChargeNo
                    // and status_int 1. Rows claimed by an earlier settlement keep their charge
                    // number.
                    strSql = @"update t_opr_bih_ybchargebill_tornevel a
                               set a.chargeno_chr = ? ,a.status_int = 1
                             where a.chargeno_chr is null
                               and a.registerid_chr = ?
                               and a.hjalririaid_chr = ?";
                    objHRPServ.CreateDatabaseParameter(3, ref objParam);
                    objParam[0].Value = ChargeNo;
                    objParam[1].Value = Charge_VO.RegisterID;
                    objParam[2].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                    strSql = @"update t_opr_bih_ybchargeinvoice_tornevel a
                               set a.chargeno_chr = ? ,a.status_int = 1
                             where a.chargeno_chr is null
                               and a.registerid_chr = ?
                               and a.hjalririaid_chr = ?";
                    objHRPServ.CreateDatabaseParameter(3, ref objParam);
                    objParam[0].Value = ChargeNo;
                    objParam[1].Value = Charge_VO.RegisterID;
                    objParam[2].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                }
                else if (Charge_VO.SaveYbFlag == "4")
                {
                    // Flag "4" claims unlinked rows in both tables in the same way, setting
                    // chargeflag_int to 1.
                    strSql = @"update t_opr_bih_ybflied_hy a
                               set a.chargeno_chr = ? ,a.chargeflag_int = 1
                             where a.chargeno_chr is null
                               and a.registerid_chr = ?
                               and a.hjalririaid_chr = ?";
                    objHRPServ.CreateDatabaseParameter(3, ref objParam);
                    objParam[0].Value = ChargeNo;
                    objParam[1].Value = Charge_VO.RegisterID;
                    objParam[2].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                    strSql = @"update t_opr_bih_ybtrial_hy
   set chargeno_chr = ?, chargeflag_int = 1
 where registerid_chr = ?
   and chargeno_chr is null
   and hjalririaid_chr = ?";
                    objHRPServ.CreateDatabaseParameter(3, ref objParam);
                    objParam[0].Value = ChargeNo;
                    objParam[1].Value = Charge_VO.RegisterID;
                    objParam[2].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                }
                #endregion

                if (ChargeType == 1 || ChargeType == 2 || ChargeType == 6)
                {
                    // For ChargeType 1, 2 and 6, bursary rows are closed when system parameter
                    // 3013 lists the pay type. Without an active parameter row for the hjalriria,
                    // nothing happens.
                    strSql = @"select parmvalue_vchr
                                 from t_bse_sysparm 
                                where status_int = 1 
                                  and parmcode_chr = '3013'
                                  and hjalririaid_chr = ?";

                    DataTable dt = new DataTable();

                    objParam = null;

                    objHRPServ.CreateDatabaseParameter(1, ref objParam);
                    objParam[0].Value = p_strHjalririaID;

                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dt, objParam);

                    int intRowCount = dt.Rows.Count;

                    if (intRowCount > 0)
                    {
                        string strPayTypeID = dt.Rows[0]["parmvalue_vchr"].ToString();

                        // Only the first active parameter row is read. Contains is a plain
                        // substring test on parmvalue_vchr, so the pay type matches wherever it
                        // appears in the text. Example: parameter "01,05" and pay type "05" match.
                        if (strPayTypeID.Contains(Charge_VO.PayTypeID))
                        {
                            // Each active bursary row for a dtSource item is given ChargeNo,
                            // pstatus_int 1 and status_int −1.
                            strSql = @"update t_opr_bih_bursarypatientcharge a
                                              set a.chargeno_chr = ?, a.pstatus_int = 1, a.status_int = -1
                                            where a.status_int = 1
                                              and a.registerid_chr = ? and a.pchargeid_chr = ? and a.hjalririaid_chr = ?";
                            intRowCount = dtSource.Rows.Count;
                            enmDbType = null;
                            enmDbType = new DbType[] {
                            DbType.String,
                            DbType.String,
                            DbType.String,
                            DbType.String};

                            objComplexParams = new object[4][];

                            for (int i = 0; i < 4; i++)
                            {
                                objComplexParams[i] = new object[intRowCount];
                            }



                            for (int I1 = 0; I1 < intRowCount; I1++)
                            {
                                drRow = dtSource.Rows[I1];
                                string strTempOrderID = drRow["pchargeid_chr"].ToString();

                                objComplexParams[0][I1] = ChargeNo;
                                objComplexParams[1][I1] = Charge_VO.RegisterID;
                                objComplexParams[2][I1] = strTempOrderID;

                                objComplexParams[3][I1] = p_strHjalririaID;
                            }

                            lngRes = objHRPServ.m_lngSaveArrayWithParametersWithAffected(strSql, objComplexParams,
                                ref lngAffectRow,
                                       enmDbType);
                            // A result of 0 from the batch call is changed to 1, so this step is
                            // not reported as 0.
                            if (lngRes == 0)
                            {
                                lngRes = 1;
                            }


                            // The first rounding row, if there is one, is also written to the
                            // bursary table already closed: status_int −1, pstatus_int 1, and
                            // create_dat set to m_datTemp. Its pchargeid is strNewPChargeID2, the
                            // last rounding ID made above; with one rounding row these are the
                            // same row.
                            drRowArr = dtSource.Select("des_vchr='rounding'");
                            if (drRowArr.Length > 0)
                            {
                                drRow = drRowArr[0];

                                strSql = @"insert into t_opr_bih_bursarypatientcharge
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


                                objHRPServ.CreateDatabaseParameter(18, ref objParam);
                                objParam[0].Value = strNewPChargeID2;
                                objParam[1].Value = drRow["patientid_chr"].ToString();
                                objParam[2].Value = drRow["registerid_chr"].ToString();
                                objParam[3].Value = drRow["calccateid_chr"].ToString();
                                objParam[4].Value = drRow["invcateid_chr"].ToString();
                                objParam[5].Value = drRow["chargeitemid_chr"].ToString();
                                objParam[6].Value = drRow["chargeitemname_chr"].ToString();
                                objParam[7].Value = drRow["unit_vchr"].ToString();
                                objParam[8].Value = drRow["unitprice_dec"].ToString();
                                objParam[9].Value = drRow["amount_dec"].ToString();
                                objParam[10].Value = drRow["discount_dec"].ToString();
                                objParam[11].Value = drRow["creator_chr"].ToString();
                                objParam[12].Value = m_datTemp;
                                objParam[13].Value = drRow["spec_vchr"].ToString();
                                objParam[14].Value = drRow["totalmoney_dec"].ToString();
                                objParam[15].Value = drRow["acctmoney_dec"].ToString();
                                objParam[16].Value = ChargeNo;
                                objParam[17].Value = p_strHjalririaID;
                                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                            }
                        }
                    }
                }

                //ICBC银行消费流水信息插入
                if (Charge_VO.m_objYYTVO_ICBC != null)
                {
                    // A bank card record is written for each card object set on Charge_VO, so
                    // several may be written in one settlement. The ICBC record gets payflag_dec 2
                    // and status_int 0.
                    strSql = @"insert into t_opr_charge_icbc (chargeno_chr, cardno_vchr, dealmoney_dec, jsh_vchr, cardflag_chr,
                                                           cert_vchr, patname_vchr, sex_chr, ybno_vchr, patno_vchr, 
                                                           dealdate_vchr, balance_dec, counterno_vchr, ip_vchr, empid_chr,bankregid_vchr,bankname_vchr,infacebank,payflag_dec,status_int,hjalririaid_chr )
                                                   values (?, ?, ?, ?, ?,
                                                           ?, ?, ?, ?, ?,
                                                           ?, ?, ?, ?, ?,?,?,?,2,0,?) ";

                    objHRPServ.CreateDatabaseParameter(19, ref objParam);
                    objParam[0].Value = ChargeNo;
                    objParam[1].Value = Charge_VO.m_objYYTVO_ICBC.m_strCardNO;
                    objParam[2].Value = Charge_VO.m_objYYTVO_ICBC.m_decMoney;
                    objParam[3].Value = Charge_VO.m_objYYTVO_ICBC.m_strJsh;
                    objParam[4].Value = Charge_VO.m_objYYTVO_ICBC.m_strCardFlag;
                    objParam[5].Value = Charge_VO.m_objYYTVO_ICBC.m_strCert;
                    objParam[6].Value = Charge_VO.m_objYYTVO_ICBC.m_strName;
                    objParam[7].Value = Charge_VO.m_objYYTVO_ICBC.m_strSex;
                    objParam[8].Value = Charge_VO.m_objYYTVO_ICBC.m_strYBNO;
                    objParam[9].Value = Charge_VO.m_objYYTVO_ICBC.m_strPatNO;
                    objParam[10].Value = Charge_VO.m_objYYTVO_ICBC.m_strDate;
                    objParam[11].Value = Charge_VO.m_objYYTVO_ICBC.m_decBalance;
                    objParam[12].Value = Charge_VO.m_objYYTVO_ICBC.m_strCounterNO;
                    objParam[13].Value = Charge_VO.m_objYYTVO_ICBC.m_strIP;
                    objParam[14].Value = Charge_VO.m_objYYTVO_ICBC.m_strEmpID;
                    objParam[15].Value = Charge_VO.m_objYYTVO_ICBC.m_strBankRegID;
                    objParam[16].Value = Charge_VO.m_objYYTVO_ICBC.m_strBankName;
                    objParam[17].Value = Charge_VO.m_objYYTVO_ICBC.m_strintfaceBank;
                    objParam[18].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                }


                //建行银行消费流水信息插入
                if (Charge_VO.m_objYYTVO != null)
                {
                    // empid_vchr takes the settlement operator rather than an employee from the
                    // card object, and chargetime_date is the database sysdate.
                    strSql = @"insert into t_opr_charge_teltevan (chargeno_chr, patno_vchr, ybno_vchr, idcardno_vchr, sex_chr,
                                                          patname_vchr, cardno_vchr, availabledate_chr, banktype_chr,
                                                          balance_dec, tac_vchr, ctc_vchr, tid_vchr, ttc_vchr, keyver_vchr,
                                                          keyindex_vchr, shh_vchr, zdh_vchr, jylsh_vchr, jypch_vchr, jypjh_vchr,
                                                          chargemoney_dec, counterno_vchr, empno_vchr, empid_vchr, chargetime_date,hjalririaid_chr)
                                                  values (?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?,
                                                          ?, ?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?, ?, ?,
                                                          ?, ?, ?, ?, sysdate,?)";

                    objHRPServ.CreateDatabaseParameter(26, ref objParam);
                    objParam[0].Value = ChargeNo;
                    objParam[1].Value = Charge_VO.m_objYYTVO.m_strRybh;
                    objParam[2].Value = Charge_VO.m_objYYTVO.m_strYBNO;
                    objParam[3].Value = Charge_VO.m_objYYTVO.m_strIDCard;
                    objParam[4].Value = Charge_VO.m_objYYTVO.m_strSex;
                    objParam[5].Value = Charge_VO.m_objYYTVO.m_strName;
                    objParam[6].Value = Charge_VO.m_objYYTVO.m_strCardNO;
                    objParam[7].Value = Charge_VO.m_objYYTVO.m_strAvailableDate;
                    objParam[8].Value = Charge_VO.m_objYYTVO.m_strBanker;
                    objParam[9].Value = Charge_VO.m_objYYTVO.m_decBalance;
                    objParam[10].Value = Charge_VO.m_objYYTVO.m_strTAC;
                    objParam[11].Value = Charge_VO.m_objYYTVO.m_strCTC;
                    objParam[12].Value = Charge_VO.m_objYYTVO.m_strTID;
                    objParam[13].Value = Charge_VO.m_objYYTVO.m_strTTC;
                    objParam[14].Value = Charge_VO.m_objYYTVO.m_strKEYVER;
                    objParam[15].Value = Charge_VO.m_objYYTVO.m_strKEYINDEX;
                    objParam[16].Value = Charge_VO.m_objYYTVO.m_strShh;
                    objParam[17].Value = Charge_VO.m_objYYTVO.m_strZdh;
                    objParam[18].Value = Charge_VO.m_objYYTVO.m_strJylsh;
                    objParam[19].Value = Charge_VO.m_objYYTVO.m_strJypch;
                    objParam[20].Value = Charge_VO.m_objYYTVO.m_strJypjh;
                    objParam[21].Value = Charge_VO.m_objYYTVO.m_decMoney;
                    objParam[22].Value = Charge_VO.m_objYYTVO.m_strCounterNO;
                    objParam[23].Value = Charge_VO.m_objYYTVO.m_strEmpNO;
                    objParam[24].Value = Charge_VO.OperEmp;
                    objParam[25].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);

                }

                if (Charge_VO.m_objYYTVO_CCBUNIONPAY != null)
                {
                    strSql = @"insert into t_opr_charge_ccbunionpay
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
                               chargetime_date,
                               status_int,
                               hjalririaid_chr)
                            values
                              (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, ?)";


                    objHRPServ.CreateDatabaseParameter(15, ref objParam);
                    objParam[0].Value = ChargeNo;
                    objParam[1].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strCardNO;
                    objParam[2].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strBankNO;
                    objParam[3].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strBankName;
                    objParam[4].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strShh;
                    objParam[5].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strZdh;
                    objParam[6].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strLsh;
                    objParam[7].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strPch;
                    objParam[8].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strSqh;
                    objParam[9].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strCkh;
                    objParam[10].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_decChargeSum;
                    objParam[11].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strEmpNO;
                    objParam[12].Value = Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strEmpID;
                    // Convert.ToDateTime parses the card's charge time text with the server's
                    // current culture. Text it cannot read throws into the catch.
                    objParam[13].Value = Convert.ToDateTime(Charge_VO.m_objYYTVO_CCBUNIONPAY.m_strChargeTime);
                    objParam[14].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffectRow, objParam);
                }

                // The service is disposed only on this success path. lngRes still holds the result
                // of the last statement that ran.
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception Err)
            {
                // The exception is handled here: SetAbort votes the transaction down, so the
                // statements already run are rolled back, and the caller learns of the failure
                // from the -1. ChargeNo may already hold the new number when -1 comes back from
                // this point.
                lngRes = -1;
                ContextUtil.SetAbort();

                string strErr = Err.Message;

                clsLogText log = new clsLogText();
                // The exception goes to the text log through clsLogText. The caller sees only the
                // -1.
                log.LogError(Err);
            }
            // Returns -1 from the privilege check, a count mismatch or the catch. Otherwise it
            // returns the result of the last statement or call that ran.
            return lngRes;
        }
        #endregion
    }


}
