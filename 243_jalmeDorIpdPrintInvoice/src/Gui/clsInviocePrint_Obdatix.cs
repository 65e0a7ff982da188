/*
 * Builds DataWindow modify strings of the form "field.text='value'" for two printed forms and
 * sends them to a printer or a preview control. m_mthPrintPrepayBill reads one prepayment row,
 * spells its amount digit by digit with Chinese place units, and prints a prepayment voucher. For
 * invoices, m_mthGetInvoiceContent_Obdatix loads the invoice, detail, payment-mode, date-range and
 * insurance-split tables and turns them into a single list of modify strings.
 * m_mthPrintInvoiceBill sends that list to the invoice printer. m_mthPreviewInvoiceBill applies
 * the list to a control only after m_mthClearInvoiceBill has blanked it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System;
using jalmeDor.Ipd.Base.Gui;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Print.Invoice.Gui
{
    /// <summary>
    /// Has no fields; every method is static, and the only shared value it touches is
    /// clsBIHPublic.XMLFile, which m_mthPrintInvoiceBill saves and restores.
    /// </summary>
    public class clsInviocePrint_Obdatix
    {
        public static void m_mthPrintPrepayBill(string PrePayID, string RepNo)
        {
            var Send = new clsDcl_InviocePrint();
            DataTable dt;
            // Prints only when the lookup reports success and returns exactly one row; in every
            // other case it returns without printing or reporting anything.
            if (Send.m_lngGetPrepayByPrePayID(PrePayID, out dt) >0 && dt.Rows.Count == 1)
            {
                DataRow dro = dt.Rows[0];

                decimal moneydec;
                moneydec = 0.0M;
                // If money_dec does not parse, TryParse sets moneydec to 0, so the voucher shows a
                // zero amount.
                decimal.TryParse(dro["money_dec"].ToString().Trim(), out moneydec);
                decimal money = Math.Abs(moneydec);

                string invitemstr = "";
                string optstr = "";
                // Works in whole cents, with fractions of a cent dropped; for example 1234.567
                // becomes 123456, which the steps below split into place digits.
                long money2 = decimal.ToInt64(decimal.Truncate(money * 100));
                // Takes the digit for the 拾 place of 万 (units of 10000000 cents) with no modulo,
                // so this position holds every digit above the 万 place.
                optstr = clsCommon.NumberToChineseNumber(Convert.ToString(money2 / 10000000L)).ToString();
                // Leading positions whose text is 零 are skipped until the first non-zero digit;
                // after that each position is written even when it is zero. For 1234.56 the 拾万 and
                // 万 positions are skipped, and the result ends 仟, 佰, 拾, 元, 角, 分.
                if (invitemstr != string.Empty || optstr != "零")
                {
                    invitemstr = invitemstr + optstr + "拾";
                }

                money2 %= 10000000L;
                optstr = clsCommon.NumberToChineseNumber(Convert.ToString(money2 / 1000000L)).ToString();
                if (invitemstr != string.Empty || optstr != "零")
                {
                    invitemstr = invitemstr + optstr + "万";
                }

                money2 %= 1000000L;
                optstr = clsCommon.NumberToChineseNumber(Convert.ToString(money2 / 100000L)).ToString();
                if (invitemstr != string.Empty || optstr != "零")
                {
                    invitemstr = invitemstr + optstr + "仟";
                }

                money2 %= 100000L;
                optstr = clsCommon.NumberToChineseNumber(Convert.ToString(money2 / 10000L)).ToString();
                if (invitemstr != string.Empty || optstr != "零")
                {
                    invitemstr = invitemstr + optstr + "佰";
                }

                money2 %= 10000L;
                optstr = clsCommon.NumberToChineseNumber(Convert.ToString(money2 / 1000L)).ToString();
                if (invitemstr != string.Empty || optstr != "零")
                {
                    invitemstr = invitemstr + optstr + "拾";
                }

                money2 %= 1000L;
                // The 元, 角 and 分 positions are always appended, so an amount of zero still
                // produces three digits.
                invitemstr = invitemstr + clsCommon.NumberToChineseNumber(Convert.ToString(money2 / 100L)).ToString() + "元";

                money2 %= 100L;
                invitemstr = invitemstr + clsCommon.NumberToChineseNumber(Convert.ToString(money2 / 10L)).ToString() + "角";

                money2 %= 10L;
                invitemstr = invitemstr + clsCommon.NumberToChineseNumber(Convert.ToString(money2 / 1L)).ToString() + "分";

                // The spelled amount was built from the absolute value, so the sign is taken from
                // the original parsed value.
                if (moneydec < 0)
                {
                    invitemstr = "负 " + invitemstr;
                }

                ArrayList InputArr = new ArrayList();
                InputArr.Add("t_title.text= '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "住院预交凭证'"); //抬头
                InputArr.Add("t_preno.text= '" + dro["prepayinv_vchr"].ToString() + "'"); //凭证号
                InputArr.Add("t_name.text= '" + dro["patientname_chr"].ToString() + "'"); //病人姓名
                InputArr.Add("t_dept.text= '" + dro["areaname_vchr"].ToString() + "'"); //科室
                InputArr.Add("t_bedno.text= '" + dro["bed_no"].ToString() + "'"); //床位
                InputArr.Add("t_inpatno.text= '" + dro["inpatientid_chr"].ToString() + "'"); //住院号
                InputArr.Add("t_money_big.text= '" + invitemstr + "'"); //大写金额
                // Prints the raw column text, which keeps its own sign, beside the capital amount
                // built above.
                InputArr.Add("t_money.text= '￥" + dro["money_dec"].ToString() + "'"); //小写金额
                InputArr.Add("t_chargeemp.text= '" + dro["oprationname"].ToString() + "'"); //收费员
                InputArr.Add("t_date.text= '" + dro["create_dat"].ToString() + "'"); //开票日期
                // Sends the strings to the printer configured under
                // HISPreCharge/HISPreInvoicePrinter, using the d_bih_prebill template.
                clsInviocePrint.BillPrint(clsBIHPublic.m_strReadXML("HISPreCharge", "HISPreInvoicePrinter", "AnyOne"), "d_bih_prebill", InputArr, false, false);
            }
        }

        public static void m_mthPreviewInvoiceBill(string ChargeNo, string RepNo, DataWindowControl DWC,string HjalririaName)
        {
            ArrayList[] TextValueArr;//定义modify发票参数数组
            // If the invoice is not found, TextValueArr[0] is an empty list, so the preview shows
            // only the blanked control.
            m_mthGetInvoiceContent_Obdatix(ChargeNo, RepNo, HjalririaName,out TextValueArr);
            // Blanks every field left by a previously previewed invoice before the new values are
            // applied.
            m_mthClearInvoiceBill(DWC, 2);
            clsInviocePrint.BillPreview(DWC, TextValueArr[0]);
        }

        /// <summary>
        /// Uses the template named by the second ";"-separated token of parameter 3047. If the
        /// parameter holds fewer than two tokens, d_invoice_prt_obdatix is used.
        /// </summary>
        public static void m_mthPrintInvoiceBill(string ChargeNo, string RepNo,string HjalririaName)
        {
            // Saves the shared static XML file setting so that it can be put back after printing.
            string XMLFile = clsBIHPublic.XMLFile;
            ArrayList[] TextValueArr;//定义modify发票参数数组
            m_mthGetInvoiceContent_Obdatix(ChargeNo, RepNo, HjalririaName,out TextValueArr);
            string strPrinter = clsBIHPublic.m_strReadXML("HISCharge", "HISInvoicePrinter", "AnyOne");//发票机
            // Reads system parameter 3047 for the current Hjalriria ID and splits it on ";".
            List<string> values = clsBIHPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3047", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            if (values.Count < 2)
            {
                clsInviocePrint.BillPrint(strPrinter, "d_invoice_prt_obdatix", TextValueArr[0], false, false);
            }
            else
            {
                clsInviocePrint.BillPrint(strPrinter, values[1].ToString(), TextValueArr[0], false, false);
            }
            // Puts back the XMLFile value saved at the start, so callers see it unchanged after
            // printing.
            clsBIHPublic.XMLFile = XMLFile;
        }
        /// <summary>
        /// Produces a single ArrayList of modify strings in TextValueArr[0]. The list has header
        /// fields, 27 category slots and one memo text that summarises deposit, refund, amount due
        /// and charged-to-account sections.
        /// </summary>
        public static void m_mthGetInvoiceContent_Obdatix(string ChargeNo, string RepNo, string HjalririaName,out ArrayList[] TextValueArr)
        {
            TextValueArr = null;
            DataTable p_dtInvoice = null;
            DataTable p_dtDetail = null;
            DataTable p_dtCollectDetail = null;
            DataTable p_dtMode = null;
            DataTable p_dtMinMaxDate = null;
            DataTable p_dtYBsplit = null; //医保

            var clsChargeComDB = new clsDcl_Charge();
            var clsInviocePrint = new clsDcl_InviocePrint();

            // Always returns a one-element array, so callers can index [0] even when nothing is
            // found.
            TextValueArr = new ArrayList[1];
            TextValueArr[0] = new ArrayList();
            if (clsInviocePrint.m_lngGetInvoiceByChargeNo_Obdatix(ChargeNo, out p_dtInvoice, out p_dtCollectDetail, out p_dtDetail, out p_dtMode, out p_dtMinMaxDate, out p_dtYBsplit) > 0
                && p_dtInvoice != null && p_dtInvoice.Rows.Count > 0)
            {
                // A status_int of 2 marks a refund invoice, labelled 退票 below. The "-" sign is
                // then forced onto the category amounts and the insurance and account lines.
                string strsign = p_dtInvoice.Rows[0]["status_int"].ToString() == "2" ? "-" : "";
                // A non-empty RepNo labels the form as a reprint. Otherwise status 0 gives 作废,
                // status 2 gives 退票, and any other status gives an empty label.
                if (RepNo != "") //补打打印
                {
                    TextValueArr[0].Add("reprint.text = '补打'");
                }
                else　//作废打印
                {
                    string status = p_dtInvoice.Rows[0]["status_int"].ToString() == "0" ? "作废" : p_dtInvoice.Rows[0]["status_int"].ToString() == "2" ? "退票" : "";
                    TextValueArr[0].Add("reprint.text = '" + status + "'");
                }
                TextValueArr[0].Add("invo.text='" + p_dtInvoice.Rows[0]["invoiceno_vchr"].ToString() + "'"); //发票号
                TextValueArr[0].Add("name.text='" + p_dtInvoice.Rows[0]["lastname_vchr"].ToString() + "'"); //病人姓名
                TextValueArr[0].Add("sex.text='" + p_dtInvoice.Rows[0]["sex_chr"].ToString() + "'"); //性别
                //年龄
                TextValueArr[0].Add("age.text='" + clsCalculateAge.m_strCalAge(p_dtInvoice.Rows[0]["birth_dat"].ToString(), Convert.ToDateTime(p_dtInvoice.Rows[0]["inpatient_dat"].ToString()), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) + "'");

                TextValueArr[0].Add("dept.text='" + p_dtInvoice.Rows[0]["deptname_vchr"].ToString() + "'"); //科室
                string inhosdate = p_dtInvoice.Rows[0]["inpatient_dat"].ToString(); //入院日期
                string outhosdate = p_dtInvoice.Rows[0]["outpatient_dat"].ToString(); //出院日期
                string invoicetype = p_dtInvoice.Rows[0]["class_int"].ToString();
                // For class_int values other than 2, 3 and 6, the dates come from the first row of
                // p_dtMinMaxDate instead of the invoice row. That table must then have a row, and
                // both strings must parse as dates, or Convert.ToDateTime throws.
                if (invoicetype != "2" && invoicetype != "3" && invoicetype != "6")
                {
                    inhosdate = p_dtMinMaxDate.Rows[0]["mindate"].ToString();
                    outhosdate = p_dtMinMaxDate.Rows[0]["maxdate"].ToString();
                }
                TextValueArr[0].Add("inhosdate.text='" + Convert.ToDateTime(inhosdate).ToShortDateString() + "'");
                TextValueArr[0].Add("outhosdate.text='" + Convert.ToDateTime(outhosdate).ToShortDateString() + "'");
                TextValueArr[0].Add("bed.text='" + p_dtInvoice.Rows[0]["bed_no"].ToString() + "'"); //床号
                TextValueArr[0].Add("inpatno.text='" + p_dtInvoice.Rows[0]["inpatientid_chr"].ToString() + "'"); //住院号
                TextValueArr[0].Add("chargeemp.text='" + p_dtInvoice.Rows[0]["empno_chr"].ToString() + "'"); //收费员
                TextValueArr[0].Add("printdate.text='" + p_dtInvoice.Rows[0]["invdate_dat"].ToString() + "'"); //打印日期
                TextValueArr[0].Add("t_paytypename.text='" + p_dtInvoice.Rows[0]["paytypename_vchr"].ToString() + "'"); //交款方式
                decimal totalsum_mny = clsCommon.ConvertObjToDecimal(p_dtInvoice.Rows[0]["totalsum_mny"]);
                string totalmoeny_b = "";
                // Converts the total into its capital-letter text for the totalmoney_b field.
                totalmoeny_b = clsCommon.CurrencyToString(totalsum_mny);
                TextValueArr[0].Add("totalmoney_b.text='" + totalmoeny_b + "'"); //合计大写
                TextValueArr[0].Add("totalmoney_l.text='" + totalsum_mny.ToString("0.00") + "'"); //合计金额
                Dictionary<string, decimal> SumDetail = new Dictionary<string, decimal>();

                DataTable CatIDCol = null;
                clsInviocePrint.m_lngGetDefChargeCat("4", "1", out CatIDCol);
                // Builds SumDetail, which maps each category name to its summed detail amount. Add
                // throws if two category rows share a name, and categories whose sum is zero are
                // left out.
                if (CatIDCol != null && CatIDCol.Rows.Count > 0)
                {
                    foreach (DataRow rowC in CatIDCol.Rows)
                    {
                        if (rowC["type_int"].ToString().Trim() == "1") //自定义发票大类
                        {
                            // compexp_vchr lists category ids joined by "+". For example, "01+02"
                            // with detail sums 10.00 and 5.50 gives a total of 15.50.
                            List<string> CIDArr = clsBIHPublic.m_glsGettoken(rowC["compexp_vchr"].ToString().Trim(), "+");
                            decimal totalDefsum = 0.00M;
                            foreach (string itemCIC in CIDArr)
                            {
                                decimal currsum = 0.00M;
                                // When no detail row matches, Compute returns DBNull, whose text
                                // does not parse, so currsum stays 0.
                                decimal.TryParse(p_dtDetail.Compute("sum(totalsum_mny)", "itemcatid_chr='" + itemCIC + "'").ToString(), out currsum);
                                totalDefsum += currsum;
                            }
                            if (totalDefsum != 0)
                            {
                                SumDetail.Add(rowC["catname_vchr"].ToString().Trim(), totalDefsum);
                            }
                        }
                        else　//费用大类
                        {
                            decimal currsum = 0.00M;
                            decimal.TryParse(p_dtDetail.Compute("sum(totalsum_mny)", "itemcatid_chr='" + rowC["catid_chr"].ToString().Trim() + "'").ToString(), out currsum);
                            if (currsum != 0)
                            {
                                SumDetail.Add(rowC["catname_vchr"].ToString().Trim(), currsum);
                            }
                        }
                    }
                }


                // Fills exactly 27 numbered iname/imoney pairs. Categories beyond the 27th are not
                // printed, and slots beyond the category count are set to empty text.
                int m = 27;//println行数

                for (int i = 0; i < m; i++)
                {
                    string[] keys = SumDetail.Keys.ToArray();
                    if (keys != null && i < keys.Length)
                    {
                        string key = keys[i];
                        TextValueArr[0].Add("iname" + Convert.ToString(i + 1) + ".text='" + key + "'");
                        // On a refund invoice the amount is printed as minus its absolute value
                        // whatever its stored sign; otherwise it is printed as stored.
                        TextValueArr[0].Add("imoney" + Convert.ToString(i + 1) + ".text='" + (strsign == "-" ? -Math.Abs(SumDetail[key]) : SumDetail[key]).ToString("0.00") + "'");//项目(主功能)
                    }
                    else
                    {
                        TextValueArr[0].Add("iname" + Convert.ToString(i + 1) + ".text=''");
                        TextValueArr[0].Add("imoney" + Convert.ToString(i + 1) + ".text=''");
                    }
                }

                List<string> summunary = new List<string>();
                decimal cash_payed = 0;//实际付款（收款压金）
                decimal exchange_payed = 0; //余额退款（退压金）
                decimal plan_payed = 0;//应缴纳
                decimal charge_payed = 0;//应退
                decimal invi_debit = 0;//欠费
                decimal invi_book = 0; //记账

                decimal sbp = 0;

                decimal disener = 0;
                string invimedical = "";
                string paytypeid = p_dtInvoice.Rows[0]["paytypeid_chr"].ToString().Trim();
                // Parameters 0038 and 4036 list payment-type IDs separated by ";". An invoice with
                // either type takes the insurance-split branch, one listed in 0036 takes the
                // second branch, and any other type takes the generic branch.
                List<string> ybpaytype = clsBIHPublic.m_glsGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0038", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
                List<string> ybpaytype_4036 = clsBIHPublic.m_glsGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("4036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
                if (ybpaytype.Contains(paytypeid) || ybpaytype_4036.Contains(paytypeid))
                {
                    //发票统收统支的个账额度计入记账里
                    disener += clsCommon.ConvertObjToDecimal(p_dtInvoice.Rows[0]["acctsum_mny"]);
                    //发票新增医保结算拆分表取值
                    if (p_dtYBsplit != null)
                    {
                        decimal ybITC = 0;
                        decimal ybGFY = 0;
                        decimal ybZH = 0;
                        decimal ybDE = 0;
                        decimal ybMZ = 0;
                        decimal ybFMYH = 0;
                        decimal ybSYBX = 0;
                        decimal ybGSBX = 0;

                        // Compute with an empty filter sums each column over every split row; an
                        // empty table yields DBNull, which leaves the value at 0.
                        decimal.TryParse(p_dtYBsplit.Compute("sum(yb_tc)", "").ToString().Trim(), out ybITC);
                        decimal.TryParse(p_dtYBsplit.Compute("sum(yb_gfy)", "").ToString().Trim(), out ybGFY);
                        decimal.TryParse(p_dtYBsplit.Compute("sum(yb_zh)", "").ToString().Trim(), out ybZH);
                        decimal.TryParse(p_dtYBsplit.Compute("sum(yb_de)", "").ToString().Trim(), out ybDE);
                        decimal.TryParse(p_dtYBsplit.Compute("sum(yb_mz)", "").ToString().Trim(), out ybMZ);
                        decimal.TryParse(p_dtYBsplit.Compute("sum(yb_fmyh)", "").ToString().Trim(), out ybFMYH);
                        decimal.TryParse(p_dtYBsplit.Compute("sum(sy_tc)", "").ToString().Trim(), out ybSYBX);
                        decimal.TryParse(p_dtYBsplit.Compute("sum(gs_tc)", "").ToString().Trim(), out ybGSBX);

                        // Each non-zero split adds a "label:amount；" entry to the 记账 breakdown,
                        // showing the absolute amount with the refund sign.
                        if (ybITC != 0)
                        {
                            invimedical += "统筹基金支付:" + strsign + ConvertMnyToString(Math.Abs(ybITC)) + "；";
                        }
                        if (ybGFY != 0)
                        {
                            invimedical += "市级公务员补助:" + strsign + ConvertMnyToString(Math.Abs(ybGFY)) + "；";
                        }
                        if (ybZH != 0)
                        {
                            invimedical += "个人帐户支付:" + strsign + ConvertMnyToString(Math.Abs(ybZH)) + "；";
                        }
                        if (ybDE != 0)
                        {
                            invimedical += "大额保险支付:" + strsign + ConvertMnyToString(Math.Abs(ybDE)) + "；";
                        }
                        if (ybMZ != 0)
                        {
                            invimedical += "民政救助金:" + strsign + ConvertMnyToString(Math.Abs(ybMZ)) + "；";
                        }
                        if (ybSYBX != 0)
                        {
                            invimedical += "生育报销:" + strsign + ConvertMnyToString(Math.Abs(ybSYBX)) + "；";
                        }
                        if (ybGSBX != 0)
                        {
                            invimedical += "工伤报销:" + strsign + ConvertMnyToString(Math.Abs(ybGSBX)) + "；";
                        }
                        // yb_fmyh is not listed here; it is added to sbp and appears later,
                        // combined with discar_mny, under 分娩优惠.
                        sbp += ybFMYH;
                    }
                }
                 else if(clsBIHPublic.m_glsGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0036", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";").Contains(paytypeid))
                {
                    //发票自定义统筹关联交款方式记账合并
                    disener += clsCommon.ConvertObjToDecimal(p_dtInvoice.Rows[0]["acctsum_mny"]);
                    // Works like the first branch, but has no maternity or work-injury entries and
                    // uses a different label for yb_tc.
                    if (p_dtYBsplit != null)
                    {
                        decimal ybITC = 0;
                        decimal ybGFY = 0;
                        decimal ybZH = 0;
                        decimal ybDE = 0;
                        decimal ybMZ = 0;
                        decimal ybFMYH = 0;

                        decimal.TryParse(p_dtYBsplit.Compute("sum(yb_tc)", "").ToString().Trim(), out ybITC);
                        decimal.TryParse(p_dtYBsplit.Compute("sum(yb_gfy)", "").ToString().Trim(), out ybGFY);
                        decimal.TryParse(p_dtYBsplit.Compute("sum(yb_zh)", "").ToString().Trim(), out ybZH);
                        decimal.TryParse(p_dtYBsplit.Compute("sum(yb_de)", "").ToString().Trim(), out ybDE);
                        decimal.TryParse(p_dtYBsplit.Compute("sum(yb_mz)", "").ToString().Trim(), out ybMZ);
                        decimal.TryParse(p_dtYBsplit.Compute("sum(yb_fmyh)", "").ToString().Trim(), out ybFMYH);

                        if (ybITC != 0)
                        {
                            invimedical += "统筹帐户支付:" + strsign + ConvertMnyToString(Math.Abs(ybITC)) + "；";
                        }
                        if (ybGFY != 0)
                        {
                            invimedical += "市级公务员补助:" + strsign + ConvertMnyToString(Math.Abs(ybGFY)) + "；";
                        }
                        if (ybZH != 0)
                        {
                            invimedical += "个人帐户支付:" + strsign + ConvertMnyToString(Math.Abs(ybZH)) + "；";
                        }
                        if (ybDE != 0)
                        {
                            invimedical += "大额保险支付:" + strsign + ConvertMnyToString(Math.Abs(ybDE)) + "；";
                        }
                        if (ybMZ != 0)
                        {
                            invimedical += "民政救助金:" + strsign + ConvertMnyToString(Math.Abs(ybMZ)) + "；";
                        }
                        decimal.TryParse(p_dtYBsplit.Compute("sum(yb_fmyh)", "").ToString().Trim(), out ybFMYH);
                        sbp += ybFMYH;
                    }
                }
                else
                {
                    //发票统一取表中记账的金额
                    disener += clsCommon.ConvertObjToDecimal(p_dtInvoice.Rows[0]["acctsum_mny"]);
                    // Without split data, the whole account amount is listed as a single 公费 entry.
                    decimal GFY_Money = clsCommon.ConvertObjToDecimal(p_dtInvoice.Rows[0]["acctsum_mny"]);
                    if (GFY_Money != 0)
                    {
                        invimedical += "公费：" + strsign + ConvertMnyToString(Math.Abs(GFY_Money)) + "；";
                    }
                }
                //分娩减免
                if (clsCommon.ConvertObjToDecimal(p_dtInvoice.Rows[0]["discar_mny"]) != 0)
                {
                    // sbp combines yb_fmyh with discar_mny. For example, acctsum 300, fmyh 50 and
                    // discar 20 give disener 370, listed as 分娩优惠 70.
                    sbp += clsCommon.ConvertObjToDecimal(p_dtInvoice.Rows[0]["discar_mny"]);
                }
                if (sbp != 0)
                {
                    disener += sbp;
                    invimedical += "分娩优惠：" + strsign + ConvertMnyToString(Math.Abs(sbp)) + "；";
                }
                //交款方式
                int rowCount = p_dtMode.Rows.Count;

                DataRow dtrow = null;

                string paymode = "";  //交款方式

                decimal formper = 0.00M;  //用户合计支付
                string cashmorecur = "";　//多币种金额串

                // Goes through the payment-mode rows. Type 0 is the prepaid deposit; the other
                // types are split into labelled modes below.
                for (int j = 0; j < rowCount; j++)
                {
                    dtrow = p_dtMode.Rows[j];
                    string paytype = dtrow["paytype_int"].ToString();
                    // invi_book nets the paid amount minus the refunded amount over every row,
                    // whatever its type. It is used as the amount due only when there is no
                    // deposit.
                    invi_book = invi_book + Math.Abs(clsCommon.ConvertObjToDecimal(dtrow["paysum_mny"].ToString())) - Math.Abs(clsCommon.ConvertObjToDecimal(dtrow["refusum_mny"].ToString()));
                    if (paytype == "0")
                    {
                        cash_payed = cash_payed + Math.Abs(clsCommon.ConvertObjToDecimal(dtrow["paysum_mny"].ToString()));
                        if (p_dtCollectDetail != null && p_dtCollectDetail.Rows.Count > 0)
                        {
                            // The {0} placeholder is filled with the currency-detail total by the
                            // string.Format below. Each type-0 row rebuilds this text, so the last
                            // one wins.
                            cashmorecur = "预交金：{0}\r\n(其中，";
                            decimal c_money = 0;
                            foreach (DataRow item in p_dtCollectDetail.Rows)
                            {
                                decimal temp = clsCommon.ConvertObjToDecimal(item["money_dec"].ToString().Trim());
                                c_money += temp;
                                if (temp != 0)
                                {
                                    cashmorecur += item["cuycate_int"].ToString().Trim() + ConvertMnyToString(temp) + "；";
                                }
                            }
                            // Removes the final "；" before closing the parenthesis, then puts the
                            // summed currency amounts into the placeholder.
                            cashmorecur = string.Format(cashmorecur.TrimEnd('；') + ")", ConvertMnyToString(c_money));
                        }
                        else
                        {
                            if (cash_payed != 0)
                            {
                                cashmorecur = "预交金：" + strsign + ConvertMnyToString(cash_payed) + "\r\n(其中，现金：" + strsign + ConvertMnyToString(cash_payed) + ")";
                            }
                        }
                    }
                    else
                    {
                        // Net amount of this mode (absolute paid minus absolute refunded), added
                        // into formper whatever its type.
                        decimal fee_pmodek = Math.Abs(clsCommon.ConvertObjToDecimal(dtrow["paysum_mny"].ToString())) - Math.Abs(clsCommon.ConvertObjToDecimal(dtrow["refusum_mny"].ToString()));
                        formper = formper + fee_pmodek;
                        // Only types 1, 2, 3, 5, 6 and 7 get a label and count toward
                        // exchange_payed. Any other type still counts in formper.
                        switch (dtrow["paytype_int"].ToString())
                        {
                            case "1":
                                paymode = paymode + "现金：" + ConvertMnyToString(fee_pmodek) + "；";
                                exchange_payed += fee_pmodek;
                                break;

                            case "2":
                                paymode = paymode + "支票：" + ConvertMnyToString(fee_pmodek) + "；";
                                exchange_payed += fee_pmodek;
                                break;

                            case "3":
                                paymode = paymode + "银行卡：" + ConvertMnyToString(fee_pmodek) + "；";
                                exchange_payed += fee_pmodek;
                                break;

                            case "5":
                                paymode = paymode + "汇款单：" + ConvertMnyToString(fee_pmodek) + "；";
                                exchange_payed += fee_pmodek;
                                break;
                            case "6":
                                paymode = paymode + "支付宝：" + ConvertMnyToString(fee_pmodek) + "；";
                                exchange_payed += fee_pmodek;
                                break;
                            case "7":
                                paymode = paymode + "微信：" + ConvertMnyToString(fee_pmodek) + "；";
                                exchange_payed += fee_pmodek;
                                break;
                        }
                    }
                }

                if (formper > 0)
                {
                    plan_payed = formper;
                }

                // cash_payed is a sum of absolute values, so it is either positive or zero, and
                // exactly one of the two blocks below applies. With a deposit of 1000, disener
                // 370, total 1200 and formper 0, a normal invoice gets charge_payed of 170.
                if (cash_payed > 0)
                {
                    if (p_dtInvoice.Rows[0]["status_int"].ToString() == "2")
                    {
                        plan_payed = cash_payed + disener - totalsum_mny + formper;
                    }
                    else
                    {
                        charge_payed = cash_payed + disener - totalsum_mny + formper;
                    }
                }

                // Without a deposit, the amount due is the net of all payment rows and replaces
                // any formper value set above.
                if (cash_payed == 0)
                {
                    plan_payed = invi_book;
                }

                if (cash_payed != 0)
                {
                    summunary.Add(cashmorecur);
                }

                if (charge_payed != 0)
                {
                    summunary.Add("应退：" + ConvertMnyToString(charge_payed) + "\r\n(其中，现金:" + ConvertMnyToString(charge_payed) + ")");
                }

                if (plan_payed != 0)
                {
                    // With no labelled non-cash mode, the whole plan_payed amount is shown as
                    // cash. Otherwise the line shows exchange_payed with its mode breakdown.
                    if (paymode == "")
                    {
                        summunary.Add("应收：" + ConvertMnyToString(plan_payed) + "\r\n(其中，现金：" + ConvertMnyToString(plan_payed) + ")");
                    }
                    else
                    {
                        summunary.Add("应收：" + ConvertMnyToString(exchange_payed) + "\r\n(其中，" + paymode.TrimEnd('；') + ")");
                    }
                }
                if (invi_debit != 0)
                {
                    summunary.Add("欠费：" + ConvertMnyToString(invi_debit));
                }

                if (disener != 0)
                {
                    // Shows the absolute charged-to-account total with the refund sign, followed
                    // by the insurance and discount entries gathered above.
                    summunary.Add("记账:" + strsign + ConvertMnyToString(Math.Abs(disener)) + "\r\n(其中，" + invimedical.TrimEnd("；".ToCharArray()) + ")");
                }
                string showstor = "";
                for (int j = 0; j < summunary.Count; j++)
                {
                    // Each section is followed by two line breaks, so the memo shows a blank line
                    // between sections.
                    showstor = showstor + summunary[j] + "\r\n\r\n";
                }
                TextValueArr[0].Add("memo.text='" + showstor + "'");
            }
        }


        /// <summary>
        /// Adds two decimals only when the value's text has no "."; otherwise it keeps the
        /// decimal's own scale. For example, 5 becomes "5.00", 5.5 stays "5.5" and 5.500 stays
        /// "5.500".
        /// </summary>
        private static string ConvertMnyToString(decimal p_decMny)
        {
            if (!p_decMny.ToString().Contains("."))
            {
                return p_decMny.ToString("0.00");
            }
            else
            {
                return p_decMny.ToString();
            }
        }
        public static void m_mthClearInvoiceBill(DataWindowControl dwc, int Scope)
        {
            // Only scope 2 is handled; any other value leaves the control unchanged.
            if (Scope == 2)
            {
                dwc.Modify("reprint.text=''"); //补打
                dwc.Modify("invo.text=''"); //发票号
                dwc.Modify("name.text=''"); //病人姓名
                dwc.Modify("sex.text=''"); //性别
                dwc.Modify("age.text=''"); //年龄
                dwc.Modify("dept.text=''"); //科室
                dwc.Modify("inhosdate.text=''"); //入院日期
                dwc.Modify("outhosdate.text=''"); //出院日期
                dwc.Modify("bed.text=''"); //床号
                dwc.Modify("inpatno.text=''"); //住院号
                dwc.Modify("chargeemp.text=''"); //收费员
                dwc.Modify("printdate.text=''"); //打印日期
                dwc.Modify("totalmoney_b.text=''"); //合计大写
                dwc.Modify("totalmoney_l.text=''"); //合计金额
                dwc.Modify("totalmoney_l.text=''");　//合计金额
                dwc.Modify("totalmoney_l.text=''");　//合计金额
                dwc.Modify("totalmoney_l.text=''"); //合计金额

                // Must match the 27 slots filled in m_mthGetInvoiceContent_Obdatix.
                int m = 27;//println行数

                // Blanks the same iname1..iname27 and imoney1..imoney27 fields that the content
                // builder fills.
                for (int i = 0; i < m; i++)
                {
                    dwc.Modify("iname" + Convert.ToString(i + 1) + ".text=''");
                    dwc.Modify("imoney" + Convert.ToString(i + 1) + ".text=''");
                }

                dwc.Modify("memo.text=''");
            }
        } 

    }
}
