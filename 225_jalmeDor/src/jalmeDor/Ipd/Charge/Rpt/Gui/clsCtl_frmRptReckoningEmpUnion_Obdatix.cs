/*
 * Builds an employee's daily reckoning report on a DataWindow and passes the reckoning, remark,
 * employee and last-reckoning-time requests on to domain objects. The constructor reads the global
 * hjalriria record and several system parameters. From them it sets the id lists and the number
 * length that the report code later uses to classify payment rows and to compare prepay numbers.
 * m_mthRptReckoningEmpUnion_Obdatix fetches the report tables from clsDcl_frmRptReckoningEmpUnion,
 * sums them in several passes by row type and payment code, and reconciles three insurance
 * breakdowns against those sums. It then writes every figure into text objects through Modify and
 * tells the caller whether reckoning may proceed. m_strGetPrnInvoNo and m_strGetPrnPreNo turn
 * invoice and prepay numbers into compact range lists for two of those text objects.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using Sybase.DataWindow;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;
using jalmeDor.Ipd.Charge.Rpt.Dcl;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Controller for frmRptReckoningEmpUnion_Obdatix. It holds the report logic and sends the
    /// remaining calls to the clsDcl_frmRptReckoningEmpUnion created in the constructor, or to a
    /// fresh clsDcl_ReckoningEmp for the employee lookup.
    /// </summary>
    class clsCtl_frmRptReckoningEmpUnion_Obdatix : jalmeDor.Base.Gui.clsController_Base
    {
        #region member variable
        /// <summary>
        /// Applied by m_decYhksxf as a plain multiplier, so a card total of 20000.00 gives a fee of
        /// 10.00.
        /// </summary>
        private decimal m_decYhksxfScale = 0.0005M;	// 银行卡手续费比例
        private frmRptReckoningEmpUnion_Obdatix m_objViewer;
        private clsDcl_frmRptReckoningEmpUnion m_objDomain;
        /// <summary>
        /// Payment type ids from system parameter 0038, split on ';'. A detail row with paytype
        /// &amp;2 whose paytypeid_chr is in this list goes to dcmJZDzzz, and this list is tried
        /// before the other two.
        /// </summary>
        System.Collections.ArrayList arrPaytypeGZYB = null;
        /// <summary>
        /// Ids from system parameter 0036, tried second for &amp;2 rows. Their sum dcmJZSKDJZ is
        /// the figure the XNH breakdown is reconciled against.
        /// </summary>
        System.Collections.ArrayList arrPaytypeGZGT = null;
        /// <summary>
        /// Ids from system parameter 4036, tried third for &amp;2 rows. Their sum dcmJZZzDaiJinJz
        /// is the figure the GFHYB breakdown is reconciled against.
        /// </summary>
        private List<string> m_lstCwdPayTypeId = null; //财务代收款id
        /// <summary>
        /// Number of trailing characters of a prepay number that m_strGetPrnPreNo parses as an int
        /// to decide whether two numbers are consecutive.
        /// </summary>
        private int intNumLenght = 0;
        /// <summary>
        /// Taken from the global hjalriria record at construction; the HjalririaName setter can
        /// replace it afterwards.
        /// </summary>
        private string hospname = "";

        public string HjalririaName
        {
            get
            {
                return hospname;
            }
            set
            {
                hospname = value;
            }
        }
        #endregion

        #region constructor
        public clsCtl_frmRptReckoningEmpUnion_Obdatix()
        {
            // One domain instance serves the report, reckoning, remark and reckoning-time calls of
            // this controller.
            this.m_objDomain = new clsDcl_frmRptReckoningEmpUnion();
            this.hospname = Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // Default used when setting 1085 is missing or not a number; for example, a value of 6
            // would compare only the last six characters of each prepay number.
            this.intNumLenght = 8;
            int intLength;
            // Setting 1085 for the current hjalriria replaces the default only when it parses as an
            // int.
            if (int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1085", Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intLength))
            {
                this.intNumLenght = intLength;
            }
            // The parameter strings are read and split only here, so a parameter change takes
            // effect only for a controller created after it.
            this.arrPaytypeGZYB = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("0038"), ";");
            this.arrPaytypeGZGT = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("0036"), ";");
            this.m_lstCwdPayTypeId = clsPublic.m_lstGettoken(clsPublic.m_strGetSysparm("4036"), ";");
        }
        #endregion

        #region	StartController
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException if any other form type is passed in.
            m_objViewer = (frmRptReckoningEmpUnion_Obdatix)frmMDI_Child_Base_in;
        }
        #endregion

        #region 日结报表
        /// <summary>
        /// 日结
        /// </summary>
        /// <param name="EmpID"></param>
        /// <param name="EmpName"></param>
        /// <param name="m_strchargetime">记账时间</param>
        /// <param name="IsRec"></param>
        /// <param name="RecTime"></param>
        /// <param name="dwRep"></param>
        /// <param name="p_strRptID"></param>
        /// <param name="p_blnAllowReck"></param>
        public void m_mthRptReckoningEmpUnion_Obdatix(string EmpID, string EmpName, string m_strchargetime, bool IsRec, string RecTime, DataWindowControl dwRep, string p_strRptID, out bool p_blnAllowReck)
        {
            // Set first so that every path, including the failure path where nothing is drawn,
            // leaves the caller with false. It turns true only at the very end, once the report is
            // filled and data exists.
            p_blnAllowReck = false;

            DataTable dtbRec;
            DataTable dtbReckoning;
            DataTable dtbReckoningDetail;
            DataTable dtbYB;
            DataTable dtbXNH;
            DataTable dtbGFHYB;

            // One domain call fills the charge records, invoice rows, payment detail rows and
            // three insurance breakdown tables; IsRec, m_strchargetime and RecTime are passed
            // through unchanged.
            long lngRes = m_objDomain.m_lngRptReckoningEmp_Obdatix(EmpID, IsRec, m_strchargetime, RecTime, out dtbRec, out dtbReckoning, out dtbReckoningDetail, out dtbYB, out dtbXNH, out dtbGFHYB);

            DataTable dtbRecPre;
            // Prepay rows come from a second call. When either call returns zero or less, the
            // whole report is skipped and the DataWindow keeps its previous content.
            long lngResPre = m_objDomain.m_lngRptReckoningEmpPre_Obdatix(EmpID, IsRec, m_strchargetime, RecTime, out dtbRecPre);
            if (lngRes > 0 && lngResPre > 0)
            {
                // Redraw stays off during the many Modify calls below and is switched back on just
                // before the refresh. Reset first clears any rows left from a previous run.
                dwRep.SetRedrawOff();
                dwRep.Reset();
                //时间
                if (IsRec)//已经作过日结
                {
                    // t_date shows the reckoning time only for data that was already reckoned;
                    // open data gets a blank date.
                    dwRep.Modify("t_date.text = '" + (RecTime == string.Empty ? RecTime : RecTime) + "'");
                }
                else
                {
                    dwRep.Modify("t_date.text = ''");
                }
                //结账票据
                DataView reckoningInvoDv = new DataView(dtbReckoning);
                // Only this employee's rows flagged 1 or 999 are listed. m_strGetPrnInvoNo still
                // removes duplicates and sorts again on its own.
                reckoningInvoDv.Sort = "invono asc";
                reckoningInvoDv.RowFilter = "empid = '" + EmpID + "' and (flag = 1 or flag = 999)";
                string strreckoningInvo = m_strGetPrnInvoNo(reckoningInvoDv);
                if (strreckoningInvo != "")
                {
                    dwRep.Modify("t_fp.text = '收费票据：" + strreckoningInvo + "'");
                }
                else
                {
                    dwRep.Modify("t_fp.text = ''");
                }
                //预交款票据
                List<string> list = new List<string>();
                DataView prepayInvoDv = new DataView(dtbRecPre);
                //冲预交金预交款作废，不可能存在一张单据断号的情况，如果存在，说明也有其他单据存在，这些其他单据已经在上面取得，所以这里判断冲预金预交款作废，只需要筛选终止状态的作废单据
                foreach (System.Data.DataRowView dw in prepayInvoDv)
                {
                    // A row with chargeno_chr 999 is listed whatever its paytype_int; any other
                    // row only when paytype_int is 1, so paytype 2 and 5 rows are left out of the
                    // printed list.
                    string strPreInvoNo = dw["prepayinv_vchr"].ToString();
                    if (dw["chargeno_chr"].ToString() == "999")//"冲预金"
                    {
                        list.Add(strPreInvoNo);
                    }
                    else
                    { 
                        if (dw["paytype_int"].ToString() == "1")//预交款
                        {
                            list.Add(strPreInvoNo);
                        }
                    }
                }
                // This list may hold the same number twice, because neither this loop nor
                // m_strGetPrnPreNo removes duplicates.
                string strprepayInvo = m_strGetPrnPreNo(list);
                if (strprepayInvo != "")
                {
                    dwRep.Modify("t_yjd.text = '预交款单据：" + strprepayInvo + "'");
                }
                else
                {
                    dwRep.Modify("t_yjd.text = ''");
                }
                //收费
                decimal dcmBackAccountMny = 0;
                decimal dcmBackAccountTypeCount = 0;
                decimal dcmBackAccountMnyCompareAccount = 0;
                decimal dcmChargeCount = 0;
                decimal dcmChargeMny = 0;
                decimal dcmChargeBackCount = 0;
                decimal dcmChargeBackMny = 0;
                decimal dcmDebitCount = 0;
                decimal dcmDebitMny = 0;
                decimal dcmScrappingCount = 0;
                decimal dcmScrappingMny = 0;
                // Each dtbReckoning row falls in at most one bucket. type_int 1 goes to the charge
                // counters, 2 with status 2 to the ChargeBack counters, 2 with status 0 to the
                // Debit counters and 9 to the Scrapping counters. Any other combination is
                // ignored.
                DataView reckoningDV = new DataView(dtbReckoning);
                foreach (System.Data.DataRowView dRow in reckoningDV)
                {
                    if (dRow["type_int"].ToString() == "1")
                    {
                        dcmChargeCount++;
                        dcmChargeMny += clsPublic.ConvertObjToDecimal(dRow["totalsum_mny"]);
                        // The back-account amount is taken as an absolute value, so its stored
                        // sign does not matter. Charge rows add it here, type 2 status 2 rows
                        // subtract it below, and dcmBackAccountTypeCount moves the same way.
                        decimal dcmTmpBacka = Math.Abs(clsPublic.ConvertObjToDecimal(dRow["backaccount_mny"]));
                        dcmBackAccountMny += dcmTmpBacka;
                        if (dcmTmpBacka != 0)
                        {
                            // Only rows with a non-zero back amount change the count and the
                            // difference. The difference uses the #0 paysum of detail rows with
                            // the same trimmed chargeno_chr; for example, 300.00 cash against a
                            // back amount of 120.00 adds 180.00.
                            dcmBackAccountTypeCount++;
                            //退账差额：同一结账单号的现金支付金额减去退账金额
                            dcmBackAccountMnyCompareAccount += clsCommon.ConvertObjToDecimal(dtbReckoningDetail.Compute("sum(paysum)", "paytype='#0' and chargeno_chr='" + dRow["chargeno_chr"].ToString().Trim() + "'")) - dcmTmpBacka;
                        }
                    }
                    else if (dRow["type_int"].ToString() == "2" && dRow["status_int"].ToString() == "2")
                    {
                        dcmChargeBackCount++;
                        dcmChargeBackMny += clsPublic.ConvertObjToDecimal(dRow["totalsum_mny"]);
                        decimal dcmTmpBacka = Math.Abs(clsPublic.ConvertObjToDecimal(dRow["backaccount_mny"]));
                        dcmBackAccountMny -= dcmTmpBacka;
                        if (dcmTmpBacka != 0)
                        {
                            // On these rows the back amount is added instead of subtracted, so
                            // 50.00 cash with a back amount of 20.00 adds 70.00 to the difference.
                            dcmBackAccountTypeCount--;
                            //同以上反方向
                            dcmBackAccountMnyCompareAccount += clsCommon.ConvertObjToDecimal(dtbReckoningDetail.Compute("sum(paysum)", "paytype='#0' and chargeno_chr='" + dRow["chargeno_chr"].ToString().Trim() + "'")) + dcmTmpBacka;
                        }
                    }
                    else if (dRow["type_int"].ToString() == "2" && dRow["status_int"].ToString() == "0")
                    {
                        dcmDebitCount++;
                        dcmDebitMny += clsPublic.ConvertObjToDecimal(dRow["totalsum_mny"]);
                    }
                    else if (dRow["type_int"].ToString() == "9")
                    {
                        dcmScrappingCount++;
                        dcmScrappingMny += clsPublic.ConvertObjToDecimal(dRow["totalsum_mny"]);
                    }
                }
                // Amounts are added as stored, while counts subtract the ChargeBack and Debit
                // rows. Five charges of 100.00 plus one ChargeBack stored as -100.00 give 400.00
                // and 4 items.
                decimal dcm1 = dcmChargeMny + dcmChargeBackMny + dcmDebitMny;
                decimal int1 = dcmChargeCount - dcmChargeBackCount - dcmDebitCount;
                dwRep.Modify("t_sf_je.text = '" + dcm1.ToString("0.00") + "'");
                dwRep.Modify("t_sf_fj.text = '" + int1 + "'");
                //预交款
                //现金
                decimal dcmPFJCash = 0;
                decimal intPFJCash = 0;
                //支票
                decimal dcmPFJCheque = 0;
                decimal intPFJCheque = 0;
                //银行卡
                decimal dcmPFJCard = 0;
                //汇款单
                decimal dcmPFJRemit = 0;
                decimal intPFJRemit = 0;
                decimal intPFJBankCardTypeCount = 0;
                //退费
                decimal dcmPFJBackCash = 0;
                decimal dcmPFJBackCheque = 0;
                decimal dcmPFJBackCard = 0;
                decimal dcmPFJBackRemit = 0;
                decimal intPFJBack = 0;

                // Second pass over the prepay rows: paytype_int 1 fills the prepay buckets, and 2
                // or 5 fill the refund buckets. Each is split by cuycate_int 1 to 4, and rows with
                // any other cuycate_int add nothing.
                DataView PFJDv = new DataView(dtbRecPre);
                foreach (DataRowView d in PFJDv)
                {
                    if (d["paytype_int"].ToString().Trim() == "1")//预交款
                    {
                        //指定医院及版本下直接跳过冲预金单据
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Base.Global.Data.enmHjalriria.CaldaTia && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(Base.Global.Data.enmDeriveVersion.None))
                        {
                            // Only for the CaldaTia hjalriria with derive version None are 999
                            // rows left out of these totals. Elsewhere they are summed like any
                            // other row, and they are always in the printed prepay number list.
                            if (d["chargeno_chr"].ToString() == "999")
                            {
                                continue;
                            }
                        }
                        if (d["cuycate_int"].ToString() == "1")//现金
                        {
                            dcmPFJCash += clsPublic.ConvertObjToDecimal(d["money_dec"]);
                            intPFJCash++;
                        }
                        else if (d["cuycate_int"].ToString() == "2")//支票
                        {
                            dcmPFJCheque += clsPublic.ConvertObjToDecimal(d["money_dec"]);
                            intPFJCheque++;
                        }
                        else if (d["cuycate_int"].ToString() == "3")//银行卡
                        {
                            dcmPFJCard += clsPublic.ConvertObjToDecimal(d["money_dec"]);
                            // intPFJBankCardTypeCount is the item count of the card line and also
                            // part of the prepay total count.
                            intPFJBankCardTypeCount++;
                        }
                        else if (d["cuycate_int"].ToString() == "4")//汇款单
                        {
                            dcmPFJRemit += clsPublic.ConvertObjToDecimal(d["money_dec"]);
                            intPFJRemit++;
                        }
                    }
                    else if (d["paytype_int"].ToString().Trim() == "2"||d["paytype_int"].ToString().Trim() == "5")//退费
                    {
                        //指定医院及版本下直接跳过冲预金单据
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == Base.Global.Data.enmHjalriria.CaldaTia && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(Base.Global.Data.enmDeriveVersion.None))
                        {
                            if (d["chargeno_chr"].ToString() == "999")
                            {
                                continue;
                            }
                        }
                        if (d["cuycate_int"].ToString() == "1")//现金
                        {
                            dcmPFJBackCash += clsPublic.ConvertObjToDecimal(d["money_dec"]);
                            // Every refund kind adds to intPFJBack, so t_yjk_tf_fj is one combined
                            // count.
                            intPFJBack++;
                        }
                        else if (d["cuycate_int"].ToString() == "2")//支票
                        {
                            dcmPFJBackCheque += clsPublic.ConvertObjToDecimal(d["money_dec"]);
                            intPFJBack++;
                        }
                        else if (d["cuycate_int"].ToString() == "3")//银行卡
                        {
                            dcmPFJBackCard += clsPublic.ConvertObjToDecimal(d["money_dec"]);
                            intPFJBack++;
                        }
                        else if (d["cuycate_int"].ToString() == "4")//汇款单
                        {
                            dcmPFJBackRemit += clsPublic.ConvertObjToDecimal(d["money_dec"]);
                            intPFJBack++;
                        }
                    }
                }
                // The prepay total keeps the gross card sum; the card fee is taken off only in the
                // card line below.
                decimal dcmPFJTotal = dcmPFJCash + dcmPFJCheque + dcmPFJCard + dcmPFJRemit;
                dwRep.Modify("t_yjk_je.text = '" + dcmPFJTotal.ToString("0.00") + "'");
                dwRep.Modify("t_yjk_fj.text = '" + (intPFJCash + intPFJCheque + intPFJBankCardTypeCount + intPFJRemit).ToString() + "'");
                dwRep.Modify("t_yjk_xj_je.text = '" + dcmPFJCash.ToString("0.00") + "'");
                dwRep.Modify("t_yjk_xj_fj.text = '" + intPFJCash.ToString() + "'");
                dwRep.Modify("t_yjk_zp_je.text = '" + dcmPFJCheque.ToString("0.00") + "'");
                dwRep.Modify("t_yjk_zp_fj.text = '" + intPFJCheque.ToString() + "'");
                dwRep.Modify("t_yjk_hkd_je.text = '" + dcmPFJRemit.ToString("0.00") + "'");
                dwRep.Modify("t_yjk_hkd_fj.text = '" + intPFJRemit.ToString() + "'");

                //计算银行转账手续费
                decimal m_decYHSXF = 0;
                // Fee and net come from the same card sum, so the two card text objects always add
                // up to it. For example, 12345.67 gives a fee of 6.17 and a net of 12339.50.
                m_decYHSXF = m_decYhksxf(dcmPFJCard);
                dwRep.Modify("t_yjk_yhk_je.text = '" + (dcmPFJCard - m_decYHSXF).ToString("0.00") + "'");
                dwRep.Modify("t_yjk_yhk_fj.text = '" + intPFJBankCardTypeCount.ToString() + "'");
                dwRep.Modify("t_yjk_yhksxf_je.text = '" + m_decYHSXF.ToString("0.00") + "'");

                // Refund sums are added with no sign change, so they lower t_hj2 only if money_dec
                // is stored negative.
                decimal dcmPFJBackTotal = dcmPFJBackCash + dcmPFJBackCheque + dcmPFJBackCard + dcmPFJBackRemit;
                dwRep.Modify("t_yjk_tf_je.text = '" + dcmPFJBackTotal.ToString("0.00") + "'");
                dwRep.Modify("t_yjk_tf_fj.text = '" + intPFJBack.ToString() + "'");

                //预交款合计
                dwRep.Modify("t_hj2.text = '" + (dcm1 + dcmPFJTotal + dcmPFJBackTotal).ToString("0.00") + "'");

                //记账
                decimal dcmJZ = 0;
                decimal dcmJZXJ = 0;
                decimal dcmJZYL = 0;
                decimal dcmJZZP = 0;
                decimal dcmJZXYK = 0;
                decimal dcmJZHKD = 0;
                decimal dcmJZJZ = 0;
                decimal dcmJzYouHui = 0;
                decimal dcmJZZeA = 0;
                decimal dcmJZDzzz = 0;
                decimal dcmJZSKDJZ = 0;
                decimal dcmJZZzDaiJinJz = 0;
                decimal dcmJZQt = 0;
                decimal dcmJzcqk = 0;
                decimal dcmJzTuiTZ = 0;
                decimal dcmJzTuiCqk = 0;
                // Each detail row goes to one bucket by its paytype code, and discar is summed
                // from every row whatever its code. The three &2 lists are tried in field order,
                // so an id in more than one list counts only for the first.
                foreach (DataRow dr in dtbReckoningDetail.Rows)
                {
                    if (dr["paytype"].ToString() == "999")//出院结余：指出院前，患者支付的款项
                    {
                        dcmJZ += clsPublic.ConvertObjToDecimal(dr["paysum"]);
                        if (dr["type_int"].ToString().Trim() == "1")
                        {
                            // This count moves by one for each type 1 or type 2 row, even when
                            // paysum is zero, unlike the &1 and &2 counts below.
                            dcmJzcqk++;
                        }
                        else if (dr["type_int"].ToString().Trim() == "2")
                        {
                            dcmJzcqk--;
                        }
                    }
                    else if (dr["paytype"].ToString() == "#0")//现金
                    {
                        dcmJZXJ += clsPublic.ConvertObjToDecimal(dr["paysum"]);
                    }
                    else if (dr["paytype"].ToString() == "#1")//银联卡
                    {
                        dcmJZYL += clsPublic.ConvertObjToDecimal(dr["paysum"]);
                    }
                    else if (dr["paytype"].ToString() == "#2")//支票
                    {
                        dcmJZZP += clsPublic.ConvertObjToDecimal(dr["paysum"]);
                    }
                    else if (dr["paytype"].ToString() == "#3")//信用卡
                    {
                        dcmJZXYK += clsPublic.ConvertObjToDecimal(dr["paysum"]);
                    }
                    else if (dr["paytype"].ToString() == "#5")//汇款单
                    {
                        dcmJZHKD += clsPublic.ConvertObjToDecimal(dr["paysum"]);
                    }
                    else if (dr["paytype"].ToString() == "&1")//记账
                    {
                        decimal dcmtation = clsPublic.ConvertObjToDecimal(dr["paysum"]);
                        dcmJZJZ += dcmtation;
                        // A row counts only when its amount is non-zero and status_int is not 2:
                        // type 1 adds one and type 2 removes one.
                        if (dr["type_int"].ToString().Trim() == "1" && dr["status_int"].ToString().Trim() != "2" && dcmtation != 0)
                        {
                            dcmJzTuiCqk++;
                        }
                        else if (dr["type_int"].ToString().Trim() == "2" && dr["status_int"].ToString().Trim() != "2" && dcmtation != 0)
                        {
                            dcmJzTuiCqk--;
                        }
                    }
                    else if (dr["paytype"].ToString() == "&2" && this.arrPaytypeGZYB.Contains(dr["paytypeid_chr"].ToString()))//医保
                    {
                        decimal dcmtation = clsPublic.ConvertObjToDecimal(dr["paysum"]);
                        dcmJZDzzz += dcmtation;
                        if (dr["type_int"].ToString().Trim() == "1" && dr["status_int"].ToString().Trim() != "2" && dcmtation != 0)
                        {
                            // dcmJzTuiTZ is shared by all three &2 groups, so t_tc_fj is their
                            // combined net item count.
                            dcmJzTuiTZ++;
                        }
                        else if (dr["type_int"].ToString().Trim() == "2" && dr["status_int"].ToString().Trim() != "2" && dcmtation != 0)
                        {
                            dcmJzTuiTZ--;
                        }
                    }
                    else if (dr["paytype"].ToString() == "&2" && this.arrPaytypeGZGT.Contains(dr["paytypeid_chr"].ToString()))//本科统筹
                    {
                        decimal dcmtation = clsPublic.ConvertObjToDecimal(dr["paysum"]);
                        dcmJZSKDJZ += dcmtation;
                        if (dr["type_int"].ToString().Trim() == "1" && dr["status_int"].ToString().Trim() != "2" && dcmtation != 0)
                        {
                            dcmJzTuiTZ++;
                        }
                        else if (dr["type_int"].ToString().Trim() == "2" && dr["status_int"].ToString().Trim() != "2" && dcmtation != 0)
                        {
                            dcmJzTuiTZ--;
                        }
                    }
                    else if (dr["paytype"].ToString() == "&2" && this.m_lstCwdPayTypeId.Contains(dr["paytypeid_chr"].ToString()))//财务代缴款
                    {
                        decimal dcmtation = clsPublic.ConvertObjToDecimal(dr["paysum"]);
                        dcmJZZzDaiJinJz += dcmtation;
                        if (dr["type_int"].ToString().Trim() == "1" && dr["status_int"].ToString().Trim() != "2" && dcmtation != 0)
                        {
                            dcmJzTuiTZ++;
                        }
                        else if (dr["type_int"].ToString().Trim() == "2" && dr["status_int"].ToString().Trim() != "2" && dcmtation != 0)
                        {
                            dcmJzTuiTZ--;
                        }
                    }
                    else
                        dcmJZQt += clsPublic.ConvertObjToDecimal(dr["paysum"]);
                    //2014-04-24 所有优惠都要做处理
                    dcmJzYouHui += clsPublic.ConvertObjToDecimal(dr["discar"]);
                    if (this.arrPaytypeGZGT.Contains(dr["paytypeid_chr"].ToString()) || this.arrPaytypeGZYB.Contains(dr["paytypeid_chr"].ToString()) || this.m_lstCwdPayTypeId.Contains(dr["paytypeid_chr"].ToString()))
                    {
                        dcmJZZeA += 0.00M;
                    }
                }

                // The net back-account amount and count from the charge pass are folded into the
                // 999 line, so t_cyj shows both together. For example, 999 detail rows of 800.00
                // plus back amounts of 120.00 show 920.00.
                dcmJZ += dcmBackAccountMny;
                dcmJzcqk += dcmBackAccountTypeCount;
                // dcmJZYL is lowered by the 999 total less the cash total. This adjusted value,
                // not dcmJZXJ, feeds the settlement cash figure, while the #3 sum feeds the
                // settlement card figure. With a 999 total of 920.00, cash of 300.00 and a #1 sum
                // of 50.00, it becomes -570.00.
                dcmJZYL -= (dcmJZ - dcmJZXJ);
                //添加应该保证结账作废后做相应处理 2009-7-24
                dwRep.Modify("t_cyj_je.text = '" + dcmJZ.ToString("0.00") + "'");
                dwRep.Modify("t_cyj_fj.text = '" + dcmJzcqk.ToString() + "'");
                //统筹合计==医保+统筹+财务代缴+优惠
                decimal m_decJieZhang1 = dcmJZDzzz + dcmJZSKDJZ + dcmJZZzDaiJinJz + dcmJzYouHui;
                // The item count beside this total covers only the three &2 groups; the discounts
                // add amount but no items.
                dwRep.Modify("t_tc_je.text = '" + m_decJieZhang1.ToString("0.00") + "'");
                dwRep.Modify("t_tc_fj.text = '" + dcmJzTuiTZ.ToString() + "'");
                dwRep.Modify("t_jz_je.text = '" + dcmJZJZ.ToString("0.00") + "'");
                dwRep.Modify("t_jz_fj.text = '" + dcmJzTuiCqk.ToString() + "'");

                //结账
                decimal dcmJSXJ = dcmJZYL + dcmPFJCash + dcmPFJBackCash - dcmJZZeA;
                // Each settlement kind adds the detail payments of that kind to the prepay and
                // refund sums of the same kind. Cheque comes from #2, remit from #5 and card from
                // #3.
                decimal dcmJSYL = dcmJZXYK + dcmPFJCard + dcmPFJBackCard;
                decimal dcmJSZP = dcmJZZP + dcmPFJCheque + dcmPFJBackCheque;
                decimal dcmJSHKD = dcmJZHKD + dcmPFJRemit + dcmPFJBackRemit;
                // The settlement total uses the gross card sum; the fee is split out only in the
                // two card text objects.
                decimal dcmJSCount = dcmJSXJ + dcmJSZP + dcmJSYL + dcmJSHKD;
                dwRep.Modify("t_jk_je.text = '" + dcmJSCount.ToString("0.00") + "'");
                dwRep.Modify("t_jk_xj_je.text = '" + dcmJSXJ.ToString("0.00") + "'");
                dwRep.Modify("t_jk_zp_je.text = '" + dcmJSZP.ToString("0.00") + "'");
                dwRep.Modify("t_jk_hkd_je.text = '" + dcmJSHKD.ToString("0.00") + "'");
                //计算银行转账手续费
                decimal m_decYHSXF2 = 0;
                // Same fee rule as for prepay cards, applied here to the combined card figure.
                m_decYHSXF2 = m_decYhksxf(dcmJSYL);
                dwRep.Modify("t_jk_yhk_je.text = '" + (dcmJSYL - m_decYHSXF2).ToString("0.00") + "'");
                dwRep.Modify("t_jk_yhksxf_je.text = '" + m_decYHSXF2.ToString("0.00") + "'");

                //记账合计
                dwRep.Modify("t_hj1.text = '" + (dcmJZ + m_decJieZhang1 + dcmJZJZ + dcmJSCount).ToString("0.00") + "'");

                //yb
                decimal dcmYB_TC = 0.00M;
                decimal dcmYB_GFY = 0.00M;
                decimal dcmYB_ZH = 0.00M;
                decimal dcmYB_DE = 0.00M;

                decimal dcmXNH_TC = 0.00M;
                decimal dcmXNH_MZ = 0.00M;
                decimal dcmXNH_PH = 0.00M;

                decimal dcmGFYB_TC = 0.00M;
                decimal dcmGFYB_GFY = 0.00M;
                decimal dcmGFYB_ZH = 0.00M;
                decimal dcmGFYB_DE = 0.00M;
                decimal dcmGFYB_MZ = 0.00M;

                // Each insurance table is summed only when it has rows; otherwise its parts stay 0
                // and nothing is reconciled. A sum over only null values comes back as DBNull,
                // whose text fails TryParse and leaves that part at 0.
                if (dtbYB != null && dtbYB.Rows.Count > 0)
                {
                    #region yb tc///统筹
                    decimal.TryParse(dtbYB.Compute("sum(yb_tc)", "").ToString().Trim(), out dcmYB_TC);
                    decimal.TryParse(dtbYB.Compute("sum(yb_gfy)", "").ToString().Trim(), out dcmYB_GFY);
                    decimal.TryParse(dtbYB.Compute("sum(yb_zh)", "").ToString().Trim(), out dcmYB_ZH);
                    decimal.TryParse(dtbYB.Compute("sum(yb_de)", "").ToString().Trim(), out dcmYB_DE);
                    // cy is how far the breakdown is from dcmJZDzzz. The whole difference comes
                    // off the first part larger than cy, or off TC, so the parts always add up to
                    // dcmJZDzzz afterwards. For example, TC 800, GFY 100, ZH 50 and DE 0 against
                    // 945 give cy 5 and TC 795.
                    decimal cy = dcmYB_TC + dcmYB_GFY + dcmYB_ZH + dcmYB_DE - dcmJZDzzz;
                    if (cy != 0)
                    {
                        // A negative cy lands on TC whenever TC is above it, so TC 0 with cy -3
                        // becomes 3.
                        if (dcmYB_TC > cy)
                        {
                            dcmYB_TC -= cy;
                        }
                        else if (dcmYB_GFY > cy)
                        {
                            dcmYB_GFY -= cy;
                        }
                        else if (dcmYB_ZH > cy)
                        {
                            dcmYB_ZH -= cy;
                        }
                        else if (dcmYB_DE > cy)
                        {
                            dcmYB_DE -= cy;
                        }
                        else
                        {
                            dcmYB_TC -= cy;
                        }
                    }
                    #endregion
                }
                if (dtbXNH != null && dtbXNH.Rows.Count > 0)
                {
                    #region xnh tc///统筹
                    decimal.TryParse(dtbXNH.Compute("sum(xnh_tc)", "").ToString().Trim(), out dcmXNH_TC);
                    decimal.TryParse(dtbXNH.Compute("sum(xnh_mz)", "").ToString().Trim(), out dcmXNH_MZ);
                    decimal.TryParse(dtbXNH.Compute("sum(fmyh)", "").ToString().Trim(), out dcmXNH_PH);

                    // Same reconciliation over three parts, this time against dcmJZSKDJZ from the
                    // second &2 group.
                    decimal cy = dcmXNH_TC + dcmXNH_MZ + dcmXNH_PH - dcmJZSKDJZ;
                    if (cy != 0)
                    {
                        if (dcmXNH_TC > cy)
                        {
                            dcmXNH_TC -= cy;
                        }
                        else if (dcmXNH_MZ > cy)
                        {
                            dcmXNH_MZ -= cy;
                        }
                        else if (dcmXNH_PH > cy)
                        {
                            dcmXNH_PH -= cy;
                        }
                        else
                        {
                            dcmXNH_TC -= cy;
                        }
                    }
                    #endregion
                }
                if (dtbGFHYB != null && dtbGFHYB.Rows.Count > 0)
                {
                    #region gfh tc///统筹
                    decimal.TryParse(dtbGFHYB.Compute("sum(yb_tc)", "").ToString().Trim(), out dcmGFYB_TC);
                    decimal.TryParse(dtbGFHYB.Compute("sum(yb_gfy)", "").ToString().Trim(), out dcmGFYB_GFY);
                    decimal.TryParse(dtbGFHYB.Compute("sum(yb_zh)", "").ToString().Trim(), out dcmGFYB_ZH);
                    decimal.TryParse(dtbGFHYB.Compute("sum(yb_de)", "").ToString().Trim(), out dcmGFYB_DE);
                    decimal.TryParse(dtbGFHYB.Compute("sum(yb_mz)", "").ToString().Trim(), out dcmGFYB_MZ);
                    // Same reconciliation over five parts including MZ, this time against
                    // dcmJZZzDaiJinJz from the third &2 group.
                    decimal cy = dcmGFYB_TC + dcmGFYB_GFY + dcmGFYB_ZH + dcmGFYB_DE + dcmGFYB_MZ - dcmJZZzDaiJinJz;
                    if (cy != 0)
                    {
                        if (dcmGFYB_TC > cy)
                        {
                            dcmGFYB_TC -= cy;
                        }
                        else if (dcmGFYB_GFY > cy)
                        {
                            dcmGFYB_GFY -= cy;
                        }
                        else if (dcmGFYB_ZH > cy)
                        {
                            dcmGFYB_ZH -= cy;
                        }
                        else if (dcmGFYB_DE > cy)
                        {
                            dcmGFYB_DE -= cy;
                        }
                        else if (dcmGFYB_MZ > cy)
                        {
                            dcmGFYB_MZ -= cy;
                        }
                        else
                        {
                            dcmGFYB_TC -= cy;
                        }
                    }
                    #endregion
                }
                // YB and GFHYB parts are printed as one sum per field. When both tables had rows,
                // t_yb_tc through t_yb_de plus t_yb_mz therefore equal the first and third &2
                // groups together.
                dwRep.Modify("t_yb_tc.text = '" + (dcmYB_TC + dcmGFYB_TC).ToString("0.00") + "'");
                dwRep.Modify("t_yb_gfy.text = '" + (dcmYB_GFY + dcmGFYB_GFY).ToString("0.00") + "'");
                dwRep.Modify("t_yb_zh.text = '" + (dcmYB_ZH + dcmGFYB_ZH).ToString("0.00") + "'");
                dwRep.Modify("t_yb_de.text = '" + (dcmYB_DE + dcmGFYB_DE).ToString("0.00") + "'");
                dwRep.Modify("t_yb_mz.text = '" + dcmGFYB_MZ.ToString("0.00") + "'");
                dwRep.Modify("t_xnh_tc.text = '" + dcmXNH_TC.ToString("0.00") + "'");
                dwRep.Modify("t_xnh_mz.text = '" + dcmXNH_MZ.ToString("0.00") + "'");
                // The discount total of all detail rows is added to the fmyh part after the XNH
                // reconciliation, so it changes only the displayed value.
                dcmXNH_PH += dcmJzYouHui;
                dwRep.Modify("t_fmyh.text = '" + dcmXNH_PH.ToString("0.00") + "'");
                //使用预交金转销预交金作废
                if (dcmBackAccountMnyCompareAccount != 0)
                {
                    // Shows the back-account difference gathered in the charge pass, formatted to
                    // two decimals.
                    dwRep.Modify("t_backaccount.text = '" + dcmBackAccountMnyCompareAccount.ToString("0.00") + "'"); 
                }
                else
                {
                    dwRep.Modify("t_backaccount.text = '0.00'"); 
                }

                dwRep.Modify("t_opemp.text = '" + EmpName + "'");
                // Print time is the local clock at the moment the report is built.
                dwRep.Modify("t_printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                dwRep.SetRedrawOn();
                ((Control)dwRep).Refresh();
                //是否允许进行日结操作
                if ((dtbRec != null && dtbRec.Rows.Count > 0) || (dtbReckoning != null && dtbReckoning.Rows.Count > 0) || (dtbReckoningDetail != null && dtbReckoningDetail.Rows.Count > 0) || (dtbRecPre != null && dtbRecPre.Rows.Count > 0))
                {
                    // Reckoning is allowed once any of the four main tables has rows; the
                    // insurance tables do not count. A report with no rows at all is still drawn
                    // with zero totals but returns false.
                    p_blnAllowReck = true;
                }
            }
        }

        /// <summary>
        /// 计算银行卡手续费
        /// </summary>
        /// <param name="p_decYhk">银行卡金额</param>
        /// <returns></returns>
        private decimal m_decYhksxf(decimal p_decYhk)
        {
            // The product is rounded by formatting it to two decimals and parsing it back, with
            // both steps using the current culture. For example, 20000.00 gives 10.0000, which
            // becomes 10.00.
            return Convert.ToDecimal((p_decYhk * m_decYhksxfScale).ToString("0.00"));
        }
        #endregion

        #region 日结单预交款票据、结账票据
        /// <summary>
        /// Description: 获得预交款票据
        /// Datetime:    2013-6-20
        /// </summary>
        /// <param name="objArr"></param>
        /// <returns></returns>          
        public string m_strGetPrnPreNo(List<string> objArr)
        {
            string str = "";
            // A null or empty list yields an empty string, which the report turns into a blank
            // t_yjd.
            if (objArr == null || objArr.Count == 0)
            {
                return "";
            }
            else
            {
                List<string> rslt = new List<string>();
                List<jalmeDor.Ipd.ValueObject.clsBihReckoningPreNo_VO> numList = new List<jalmeDor.Ipd.ValueObject.clsBihReckoningPreNo_VO>();
                for (int i = 0; i < objArr.Count; i++)
                {
                    jalmeDor.Ipd.ValueObject.clsBihReckoningPreNo_VO obj = new jalmeDor.Ipd.ValueObject.clsBihReckoningPreNo_VO();
                    obj.PreNo = objArr[i].ToString();
                    numList.Add(obj);
                }
                // The order comes from clsBihReckoningPreNo_VO's own comparison, and run detection
                // below joins only numbers that are adjacent after this sort.
                numList.Sort();
                if (numList.Count == 1)
                {
                    jalmeDor.Ipd.ValueObject.clsBihReckoningPreNo_VO obj = numList[0] as jalmeDor.Ipd.ValueObject.clsBihReckoningPreNo_VO;
                    rslt.Add(obj.PreNo);
                }
                else
                {
                    // strPreNo is the first number of the open run and m counts its consecutive
                    // steps. A break emits a single number when m is 0, or a first-last range
                    // otherwise, and then starts a new run at tmp2.
                    int m = 0;
                    jalmeDor.Ipd.ValueObject.clsBihReckoningPreNo_VO obj1 = numList[0] as jalmeDor.Ipd.ValueObject.clsBihReckoningPreNo_VO;
                    string strPreNo = obj1.PreNo;
                    for (int i = 1; i < numList.Count; i++)
                    {
                        jalmeDor.Ipd.ValueObject.clsBihReckoningPreNo_VO tmp1 = numList[i - 1] as jalmeDor.Ipd.ValueObject.clsBihReckoningPreNo_VO;
                        jalmeDor.Ipd.ValueObject.clsBihReckoningPreNo_VO tmp2 = numList[i] as jalmeDor.Ipd.ValueObject.clsBihReckoningPreNo_VO;
                        // The last pair also emits the run still open. With intNumLenght 8 and
                        // sorted Y00000101, Y00000102, Y00000103, Y00000110, the first two steps
                        // give m 2, and the last pair breaks the run, giving Y00000101-Y00000103
                        // and Y00000110.
                        if (i == numList.Count - 1)
                        {
                            try
                            {
                                // Substring throws when a number is shorter than intNumLenght, and
                                // int.Parse throws when that tail is not digits. The empty catch
                                // then leaves both the open run and the last number out of the
                                // result.
                                if (int.Parse(tmp1.PreNo.Substring(tmp1.PreNo.Length - this.intNumLenght)) + 1 == int.Parse(tmp2.PreNo.Substring(tmp2.PreNo.Length - this.intNumLenght)))
                                {
                                    if (m > 0)
                                    {
                                        rslt.Add(strPreNo + "-" + tmp2.PreNo);
                                    }
                                    else
                                    {
                                        rslt.Add(tmp1.PreNo + "-" + tmp2.PreNo);
                                    }
                                }
                                else
                                {
                                    if (m > 0)
                                    {
                                        rslt.Add(strPreNo + "-" + tmp1.PreNo);
                                    }
                                    else
                                    {
                                        rslt.Add(strPreNo);
                                    }
                                    rslt.Add(tmp2.PreNo);
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            try
                            {
                                // On a parse failure the pair is skipped with m and strPreNo
                                // unchanged, so the open run carries on to the next pair.
                                if (int.Parse(tmp1.PreNo.Substring(tmp1.PreNo.Length - this.intNumLenght)) + 1 == int.Parse(tmp2.PreNo.Substring(tmp2.PreNo.Length - this.intNumLenght)))
                                {
                                    // A repeated number is not consecutive with itself, so a
                                    // duplicate ends the run and appears again in the output.
                                    m += 1;
                                }
                                else
                                {
                                    if (m > 0)
                                    {
                                        rslt.Add(strPreNo + "-" + tmp1.PreNo);
                                    }
                                    else
                                    {
                                        rslt.Add(tmp1.PreNo);
                                    }
                                    m = 0;
                                    strPreNo = tmp2.PreNo;
                                }
                            }
                            catch
                            {
                                continue;
                            }
                        }
                    }
                }
                // Entries are joined with '、' and the trailing separator is cut off.
                string strVal = "";
                for (int i = 0; i < rslt.Count; i++)
                {
                    strVal += rslt[i] + "、";
                }
                if (strVal != "")
                {
                    strVal = strVal.Substring(0, strVal.Length - 1);
                }
                // The joined text and 44 go to clsPublic.m_mthConvertNewLineStrLbl, which writes
                // the label text returned here into str; the invoice list passes 50 instead.
                clsPublic.m_mthConvertNewLineStrLbl(strVal, 44, ref str);
                return str;
            }
        }

        /// <summary>
        /// Builds the t_fp text from the filtered view by removing duplicate numbers, sorting them
        /// and merging consecutive ones into first-last ranges separated by '、'. An empty view
        /// gives an empty string.
        /// </summary>
        public string m_strGetPrnInvoNo(DataView dv)
        {
            string str = "";
            if (dv.Count == 0)
            {
                return "";
            }
            else
            {
                Hashtable hashtable = new Hashtable();
                foreach (System.Data.DataRowView dw in dv)
                {
                    string invo = dw["invono"].ToString().Trim();
                    // Only the first row seen for each trimmed number is kept, together with that
                    // row's flag.
                    if (!hashtable.ContainsKey(invo))
                    {
                        jalmeDor.Ipd.ValueObject.clsBihReckoningInvoNo_VO drInvo = new jalmeDor.Ipd.ValueObject.clsBihReckoningInvoNo_VO();
                        drInvo.Flag = dw["flag"].ToString();
                        drInvo.InvoNo = invo;
                        hashtable.Add(invo, drInvo);
                    }
                }

                ArrayList rslt = new ArrayList();
                ArrayList numList = new ArrayList();
                numList.AddRange(hashtable.Values);
                // Hashtable values come out in no defined order, so they are sorted again.
                // Sort(null) uses the default comparer, which needs clsBihReckoningInvoNo_VO to
                // implement IComparable.
                numList.Sort(null);

                if (numList.Count == 1)
                {
                    jalmeDor.Ipd.ValueObject.clsBihReckoningInvoNo_VO obj = numList[0] as jalmeDor.Ipd.ValueObject.clsBihReckoningInvoNo_VO;
                    rslt.Add(obj.InvoNo);
                }
                else
                {
                    // Builds runs the same way as m_strGetPrnPreNo, but
                    // clsPublic.m_blnIsNextInvoNo decides consecutiveness, and any exception it
                    // raises reaches the caller.
                    int m = 0;
                    jalmeDor.Ipd.ValueObject.clsBihReckoningInvoNo_VO obj1 = numList[0] as jalmeDor.Ipd.ValueObject.clsBihReckoningInvoNo_VO;
                    string strPreNo = obj1.InvoNo;
                    for (int i = 1; i < numList.Count; i++)
                    {
                        jalmeDor.Ipd.ValueObject.clsBihReckoningInvoNo_VO tmp1 = numList[i - 1] as jalmeDor.Ipd.ValueObject.clsBihReckoningInvoNo_VO;
                        jalmeDor.Ipd.ValueObject.clsBihReckoningInvoNo_VO tmp2 = numList[i] as jalmeDor.Ipd.ValueObject.clsBihReckoningInvoNo_VO;

                        if (i == numList.Count - 1)
                        {
                            // Numbers are compared from the third character on, or by their
                            // trailing digits when that part is not a number, whatever
                            // intNumLenght is. Example:
                            // FP000123, FP000124, FP000130 give "FP000123-FP000124、FP000130".
                            if (clsPublic.m_blnIsNextInvoNo(tmp1.InvoNo, tmp2.InvoNo))
                            {
                                if (m > 0)
                                {
                                    rslt.Add((strPreNo + "-" + tmp2.InvoNo));
                                }
                                else
                                {
                                    rslt.Add((tmp1.InvoNo + "-" + tmp2.InvoNo));
                                }
                            }
                            else
                            {
                                if (m > 0)
                                {
                                    rslt.Add((strPreNo + "-" + tmp1.InvoNo));
                                }
                                else
                                {
                                    rslt.Add(strPreNo);
                                }
                                rslt.Add((tmp2.InvoNo));
                            }
                        }
                        else
                        {
                            // Duplicates were removed above, so two equal numbers never meet in
                            // this comparison.
                            if (clsPublic.m_blnIsNextInvoNo(tmp1.InvoNo, tmp2.InvoNo))
                            {
                                m += 1;
                            }
                            else
                            {
                                if (m > 0)
                                {
                                    rslt.Add((strPreNo + "-" + tmp1.InvoNo));
                                }
                                else
                                {
                                    rslt.Add((tmp1.InvoNo));
                                }
                                m = 0;
                                strPreNo = tmp2.InvoNo;
                            }
                        }
                    }
                }

                string strVal = "";
                for (int i = 0; i < rslt.Count; i++)
                {
                    strVal += rslt[i]?.ToString() + "、";
                }
                if (strVal != "")
                {
                    strVal = strVal.Substring(0, strVal.Length - 1);
                }

                // Same final step as for the prepay list, with 50 in place of 44.
                clsPublic.m_mthConvertNewLineStrLbl(strVal, 50, ref str);
                return str;
            }
        }

        #endregion

        #region 刷新备注信息
        /// <summary>
        /// Description: 更新备注信息
        /// Datetime:    2011-11-20 11:58
        /// </summary>
        /// <param name="EmpID"></param>
        /// <param name="RecDate">日结日期</param>
        /// <param name="RemarkInfo">备注信息</param>
        /// <returns></returns>
        public long m_lngUpdateDayRecRemark(string EmpID, string RecDate, string RemarkInfo)
        {
            // The remark goes straight to the domain object, and its result code is returned
            // unchanged.
            return m_objDomain.m_lngUpdateDayRecRemark(EmpID, RecDate, RemarkInfo);
        }
        #endregion

        #region 日结
        /// <summary>
        /// 日结
        /// </summary>
        /// <param name="EmpID"></param>
        /// <param name="RecDate"></param>
        /// <param name="RemarkInfo"></param>
        /// <param name="RecType"></param>
        /// <param name="m_strchargetime"></param>
        /// <returns></returns>
        public long m_lngDayReckoningUnion(string EmpID, string RecDate, string RemarkInfo, int RecType, string m_strchargetime)
        {
            // The current hjalriria kind is passed along with the reckoning request.
            return m_objDomain.m_lngDayReckoningUnion(EmpID, RecDate, RemarkInfo, RecType, m_strchargetime,Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
        }
        #endregion

        #region 根据收费员代码取得医生ID
        /// <summary>
        /// 根据收费员代码取得医生ID
        /// </summary>
        /// <param name="EmpCode"></param>
        /// <param name="EmpID"></param>
        /// <param name="EmpName"></param>
        /// <returns></returns>
        public long m_lngGetEmployee(string EmpCode, out string EmpID, out string EmpName)
        {
            // The outs are cleared before the lookup because a C# out parameter must be assigned;
            // the domain call then writes its own values into them.
            EmpID = "";
            EmpName = "";
            // A new clsDcl_ReckoningEmp is created for each lookup instead of reusing m_objDomain.
            clsDcl_ReckoningEmp domai_Employee = new clsDcl_ReckoningEmp();
            return domai_Employee.m_lngGetEmployee(EmpCode, out EmpID, out EmpName);
        }
        #endregion

        #region 取得最近一次日结时间
        /// <summary>
        /// 取得最近一次日结时间
        /// </summary>
        /// <param name="EmpID">日结医生</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="p_intType">业务类型</param>
        /// <param name="dt">日结时间dt[0]["RECDATE"].ToString()</param>
        /// <returns></returns>
        public long m_lngGetDayReckoningTime_Obdatix(string EmpID, string BeginDate, string EndDate, int p_intType, out DataTable dt)
        {
            // Like the reckoning call, this passes the current hjalriria kind along. dt is the
            // table the domain fills, and the result code is returned unchanged.
            return m_objDomain.m_lngGetDayReckoningTime_Obdatix(EmpID, BeginDate, EndDate, p_intType, out dt, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
        }
        #endregion
    }
}
