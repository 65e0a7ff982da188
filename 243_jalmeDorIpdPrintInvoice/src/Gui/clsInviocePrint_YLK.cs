/*
 * Builds DataWindow modify strings of the form "control.property = 'value'" for inpatient deposit
 * receipts and inpatient invoices, then hands the lists to clsInviocePrint to print or preview.
 * m_mthPrintPrepayBill reads one prepayment row, turns its codes into Chinese labels, splits the
 * amount into per-digit cells and Chinese digits, and prints it on d_bih_prebill or
 * d_bih_prebill_js as chosen by setting 1113. m_mthGetInvoiceContent collects patient data, stay
 * dates, the total in Chinese words, item lines and payment totals for a charge number.
 * m_mthPreviewInvoiceBill and m_mthPrintInvoiceBill both call it and pass on its first list. Under
 * the Obdatix derived version, the deposit print and the content building are handed whole to
 * clsInviocePrint_Obdatix, and both printing paths restore clsBIHPublic.XMLFile after printing.
 */
using System;
using jalmeDor.Pub.Barcode;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.Base.Gui;
using System.Collections;
using System.Data;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Print.Invoice.Gui
{
    /// <summary>
    /// All working members are static, so callers use the class without an instance and the
    /// constructor does nothing.
    /// </summary>
    public class clsInviocePrint_YLK
    {
        public clsInviocePrint_YLK()
        {
        }

        /// <summary>
        /// 打印押金
        /// </summary>
        /// <param name="PrePayID"></param>
        /// <param name="RepNo"></param>
        public static void m_mthPrintPrepayBill(string PrePayID, string RepNo)
        {
            // For the Obdatix derived version the whole deposit print is handed off, and the early
            // return skips everything below.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.enmObdatix))
            {
                clsInviocePrint_Obdatix.m_mthPrintPrepayBill(PrePayID, RepNo);
                return;
            }
            clsDcl_InviocePrint objInvioceData = new clsDcl_InviocePrint();
            DataTable dtPre;
            // Printing happens only when the query result is positive and exactly one row comes
            // back; zero or several rows print nothing and report nothing.
            if (objInvioceData.m_lngGetPrepayByPrePayID(PrePayID, out dtPre) > 0 && dtPre.Rows.Count == 1)
            {
                DataRow dr = dtPre.Rows[0];
                ArrayList arr = new ArrayList();
                // Each entry is a DataWindow Modify expression, and the value goes inside single
                // quotes just as read from the row.
                arr.Add("inpatient_id.text = '" + dr["inpatientid_chr"].ToString() + "'");//住院号
                arr.Add("dept_in.text = '" + dr["areaname_vchr"].ToString() + "'");//病区
                arr.Add("name.text = '" + dr["patientname_chr"].ToString() + "'");
                // For ShuangLuo, t_6 gets a second entry further down.
                arr.Add("t_6.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                // Codes 1 to 7 map to cash, cheque, bank card, remittance, other, Alipay and
                // WeChat; any other value, including an empty one, prints as cash, the same as
                // code 1.
                string strPayWay = dr["cuycate_int"].ToString();
                if (strPayWay == "1")
                {
                    strPayWay = "现金";
                }
                else if (strPayWay == "2")
                {
                    strPayWay = "支票";
                }
                else if (strPayWay == "3")
                {
                    strPayWay = "银行卡";
                }
                else if (strPayWay == "4")
                {
                    strPayWay = "汇款";
                }
                else if (strPayWay == "5")
                {
                    strPayWay = "其他";
                }
                else if (strPayWay == "6")
                {
                    strPayWay = "支付宝";
                }
                else if (strPayWay == "7")
                {
                    strPayWay = "微信";
                }
                else
                {
                    strPayWay = "现金";
                }
                arr.Add("pay_way.text = '" + strPayWay + "'");

                // These hjalririas print the operator's name. All others print the employee number.
                if ((clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.enmHjalriria_ShuangLuo) || 
                    (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912"))
                {
                    arr.Add("operator_no.text = '" + dr["oprationname"].ToString() + "'");                    
                }
                else if ((clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.enmHjalriria_ShuangLuo) ||
                    (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000925"))
                {
                    arr.Add("operator_no.text = '" + dr["oprationname"].ToString() + "'");
                }
                else
                {
                    arr.Add("operator_no.text = '" + dr["empno_chr"].ToString() + "'");
                }
                arr.Add("amount.text = '" + dr["money_dec"].ToString() + "'");//金额·
                // Converts the amount to whole cents, and Truncate drops any fraction of a cent:
                // money_dec 1234.56 gives 123456. Convert.ToDecimal throws if the column is empty
                // or not numeric.
                decimal icou = decimal.Multiply(Convert.ToDecimal(dr["money_dec"].ToString()), new decimal(100));
                long LtemMoney = decimal.ToInt64(decimal.Truncate(icou));
                string n = LtemMoney.ToString();
                int j = n.Length;
                // Digits are written from the lowest place up, so youn_0 holds fen. For 123456 the
                // cells are youn_0 '6', youn_1 '5', up to youn_5 '1'.
                for (int i = 0; i < j; i++)
                {
                    string source = "youn_" + i.ToString() + ".text = '";
                    arr.Add((source + n.Substring((j - i) - 1, 1) + "'"));
                }
                // The ￥ sign goes in the first cell left of the highest digit, which is youn_6 for
                // 123456, so it always sits just before the number.
                string strTemp = "youn_" + j.ToString() + ".text = '";
                arr.Add((strTemp + "￥'"));
                // Each field takes one place by dividing by a power of ten and keeping the
                // remainder for the next field. For 123456 cents: shi 0, wan 0, qian 1, bai 2,
                // shi1 3, yuan 4, jiao 5, fen 6. Zero places are still converted, not left blank,
                // and text_shi gets every cent above ten million, so it can hold more than one
                // digit.
                arr.Add("text_shi.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(LtemMoney / 10000000)).ToString() + "'");
                LtemMoney = LtemMoney % 10000000;
                arr.Add("text_wan.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(LtemMoney / 1000000)).ToString() + "'");
                LtemMoney = LtemMoney % 1000000;
                arr.Add("text_qian.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(LtemMoney / 100000)).ToString() + "'");
                LtemMoney = LtemMoney % 100000;
                arr.Add("text_bai.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(LtemMoney / 10000)).ToString() + "'");
                LtemMoney = LtemMoney % 10000;
                arr.Add("text_shi1.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(LtemMoney / 1000)).ToString() + "'");
                LtemMoney = LtemMoney % 1000;
                arr.Add("text_yuan.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(LtemMoney / 100)).ToString() + "'");
                LtemMoney = LtemMoney % 100;
                arr.Add("text_jiao.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(LtemMoney / 10)).ToString() + "'");
                LtemMoney = LtemMoney % 10;
                arr.Add("text_fen.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(LtemMoney / 1)).ToString() + "'");//小写金额
                arr.Add("charge_type.text = '" + dr["paytypename_vchr"].ToString() + "'");//现金押金
                // n is reused for the transaction code: 1 is a payment, 2 a refund, 3 a restore,
                // and any other value prints as a reversal.
                n = dr["paytype_int"].ToString();
                if (n == "1")
                {
                    arr.Add("transact_type.text = '交款'");
                }
                else if (n == "2")
                {
                    arr.Add("transact_type.text = '退款'");
                }
                else if (n == "3")
                {
                    arr.Add("transact_type.text = '恢复'");
                }
                else
                {
                    arr.Add("transact_type.text = '冲单'");
                }
                // For ShuangLuo a reprint number in RepNo takes the main t_no field, and the
                // stored receipt number is shown in brackets in t_repeatno. Without RepNo, t_no
                // shows the stored number and t_repeatno is hidden.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.enmHjalriria_ShuangLuo)
                {
                    if (!string.IsNullOrEmpty(RepNo))
                    {
                        arr.Add("t_no.text = '" + RepNo + "'");
                        arr.Add("t_repeatno.visible = '1'");
                        arr.Add("t_repeatno.text = '(" + dr["prepayinv_vchr"].ToString() + ")'");
                    }
                    else
                    {
                        arr.Add("t_no.text = '" + dr["prepayinv_vchr"].ToString() + "'");
                        arr.Add("t_repeatno.visible = '0'");
                    }
                    arr.Add("t_payname.text='" + dr["paymentname_chr"].ToString() + "'");
                    // Prints the stored print count inside the "第…次打印" wording.
                    arr.Add("t_printnumber.text='第" + dr["printnumber_int"].ToString() + "次打印'");
                    // This second t_6 entry comes after the hjalriria name set above, so the fixed
                    // text is what ends up shown.
                    arr.Add("t_6.text= '样本诊疗中心'");
                }
                else
                {
                    arr.Add("t_no.text = '" + dr["prepayinv_vchr"].ToString() + "'");
                }
                // Setting 9715 must be exactly "1" for the date to print. DateTime.Parse throws if
                // create_dat cannot be parsed.
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9715", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {//是否插入日期
                    arr.Add("compute_1.expression = '" + DateTime.Parse(dr["create_dat"].ToString()).ToString("yyyy-MM-dd") + "'");
                }

                // The current XMLFile value is kept and written back after printing, so the caller
                // sees the same value afterwards whatever the printer lookup or print call leaves
                // in it.
                string strReportName = clsBIHPublic.XMLFile;
                string strPrinterName = clsBIHPublic.m_strReadXML("HISPreCharge", "HISPreInvoicePrinter", "AnyOne");
                int LngPrintBillModel = 1;
                // TryParse sets the value to 0 when the setting is missing or not a number, so the
                // default of 1 is lost. That does not matter here, because only 2 picks the _js
                // form and BillPrint_JS, and every other value uses d_bih_prebill.
                int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1113", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out LngPrintBillModel);
                if (LngPrintBillModel == 2)
                {
                    clsInviocePrint.BillPrint_JS(strPrinterName, "d_bih_prebill_js", arr, false, false);
                }
                else
                {
                    clsInviocePrint.BillPrint(strPrinterName, "d_bih_prebill", arr, false, false);
                }
                clsBIHPublic.XMLFile = strReportName;
            }
        }

        /// <summary>
        /// PrintInvoiceBill
        /// </summary>
        /// <param name="ChargeNo">Str</param>
        /// <param name="DWC">Sybase.DataWindow.DataWindowControl</param>
        public static void m_mthPreviewInvoiceBill(string ChargeNo, string RepNo, Sybase.DataWindow.DataWindowControl DWC, string HjalririaName, out string strbillno, out string mOperDate)
        {
            // Out values are set first because C# needs them assigned on every path. The
            // non-Obdatix content builder also sets them empty and does not change them again, so
            // callers get empty strings back.
            strbillno = string.Empty;
            mOperDate = string.Empty;
            ArrayList[] InvoiceValueArr = null;
            m_mthGetInvoiceContent(ChargeNo, RepNo, HjalririaName, out InvoiceValueArr, out strbillno, out mOperDate);
            // Only the first list is previewed; the non-Obdatix builder always returns exactly
            // one.
            clsInviocePrint.BillPreview(DWC, InvoiceValueArr[0]);
        }


        /// <summary>
        /// PrintInvoiceBill
        /// </summary>
        /// <param name="ChargeNo">Str</param>        
        public static void m_mthPrintInvoiceBill(string ChargeNo, string RepNo, string HjalririaName, out string strbillno, out string mOperDate)
        {
            strbillno = string.Empty;
            mOperDate = string.Empty;
            // XMLFile is saved before the printer lookup and print call and restored afterwards,
            // as the deposit print does.
            string strOldReportName = clsBIHPublic.XMLFile;           
            ArrayList[] InvoiceValueArr = null;
            m_mthGetInvoiceContent(ChargeNo, RepNo, HjalririaName, out InvoiceValueArr, out strbillno, out mOperDate);
            // The printer name comes from the HISCharge/HISInvoicePrinter entry, with "AnyOne" as
            // the default, and the invoice always uses form d_invoice_yl.
            clsInviocePrint.BillPrint(clsBIHPublic.m_strReadXML("HISCharge", "HISInvoicePrinter", "AnyOne"), "d_invoice_yl", InvoiceValueArr[0], false, false);
            clsBIHPublic.XMLFile = strOldReportName;
        }
        
        private static string curChargeNo = string.Empty;
        private static bool showflag = false;

        /// <summary>
        /// Applies every expression to the DataStore in list order, so a later entry for the same
        /// control property overrides an earlier one.
        /// </summary>
        public static void BillPreview(DataStore DWC, ArrayList TextValueArr)
        {
            for (int i = 0; i < TextValueArr.Count; i++)
            {
                DWC.Modify(TextValueArr[i].ToString());             
            }
        }       
        /// <summary>
        /// 发票取值方法
        /// </summary>
        /// <param name="ChargeNo"></param>
        /// <param name="TextValueArr"></param>
        public static  void m_mthGetInvoiceContent(string ChargeNo,string RepNo, string HjalririaName, out ArrayList[] TextValueArr,out string strbillno, out string mOperDate)
        {
            strbillno = string.Empty;
            mOperDate = string.Empty;
            // Outputs are already empty, so the Obdatix path only has to fill TextValueArr.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.enmObdatix))
            {
                clsInviocePrint_Obdatix.m_mthGetInvoiceContent_Obdatix(ChargeNo, RepNo, HjalririaName, out TextValueArr);
                return;
            }
            TextValueArr = null;
            clsDcl_Charge objCharges = new clsDcl_Charge();
            clsDcl_InviocePrint objInvioceData = new clsDcl_InviocePrint();
            clsPrintChargeBill printChargeBill = new clsPrintChargeBill();
            // The non-Obdatix path always returns one list, even when no invoice data is found.
            TextValueArr = new ArrayList[1];
            TextValueArr[0] = new ArrayList();

            DataTable dtmain, dtItemDetail, dtPayType, dtPayTypeRemark, dtDate;
            // When the lookup is not positive the list gets none of the invoice fields below,
            // though the insurance fields at the end can still be added. A positive result is
            // assumed to mean dtmain has at least one row.
            if (objInvioceData.m_lngGetInvoiceByChargeNo(ChargeNo, out dtmain, out dtItemDetail, out dtPayType, out dtPayTypeRemark, out dtDate) > 0)
            {
                TextValueArr[0].Add("t_zyh.text = '" + dtmain.Rows[0]["inpatientid_chr"].ToString() + "'");
                TextValueArr[0].Add("t_blh.text = '" + dtmain.Rows[0]["inpatientid_chr"].ToString() + "'");
                DateTime dttemp = Convert.ToDateTime(dtmain.Rows[0]["invdate_dat"].ToString());
                TextValueArr[0].Add("t_year.text = '" + dttemp.Year.ToString() + "'");
                TextValueArr[0].Add("t_month.text = '" + dttemp.Month.ToString() + "'");
                TextValueArr[0].Add("t_day.text = '" + dttemp.Day.ToString() + "'");
                TextValueArr[0].Add("t_name.text = '" + dtmain.Rows[0]["lastname_vchr"].ToString() + "'");
                // When the insurance number is empty, the ID card number is printed in the same
                // field.
                if (!string.IsNullOrEmpty(dtmain.Rows[0]["insuranceid_vchr"].ToString()))
                {
                    TextValueArr[0].Add("t_ybno.text = '" + dtmain.Rows[0]["insuranceid_vchr"].ToString() + "'");
                }
                else
                {
                    TextValueArr[0].Add("t_ybno.text = '" + dtmain.Rows[0]["idcard_chr"].ToString() + "'");
                }
                TextValueArr[0].Add("t_sex.text = '" + dtmain.Rows[0]["sex_chr"].ToString() + "'");
                TextValueArr[0].Add("t_xlh.text = '" + dtmain.Rows[0]["chargeno_chr"].ToString() + "'");
                TextValueArr[0].Add("t_area.text = '" + dtmain.Rows[0]["deptname_vchr"].ToString() + "'");
                string tclass = dtmain.Rows[0]["class_int"].ToString();
                string dtbegin = dtmain.Rows[0]["inpatient_dat"].ToString();
                string dtend = string.Empty;

                // For YULIN, classes 2, 3 and 6 use the admission and discharge dates, and every
                // other class uses the earliest and latest dates from dtDate. Other hjalririas
                // always use admission and discharge.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.enmHjalriria_YULIN)
                {
                    if (tclass == "2" || tclass == "3" || tclass == "6")
                    {
                        dtend = dtmain.Rows[0]["outpatient_dat"].ToString();
                    }
                    else
                    {
                        dtbegin = dtDate.Rows[0]["mindate"].ToString();
                        dtend = dtDate.Rows[0]["maxdate"].ToString();
                    }
                }
                else
                {
                    dtend = dtmain.Rows[0]["outpatient_dat"].ToString();
                }

                // The yyyy年MM月dd日 format is fixed width, so characters 0–3 are the year, 5–6 the
                // month and 8–9 the day, with the 年 and 月 marks at positions 4 and 7 skipped.
                dtbegin = Convert.ToDateTime(dtbegin).ToString("yyyy年MM月dd日");
                TextValueArr[0].Add("t_y.text = '" + dtbegin.Substring(0, 4) + "'");
                TextValueArr[0].Add("t_m.text = '" + dtbegin.Substring(5, 2) + "'");
                TextValueArr[0].Add("t_d.text = '" + dtbegin.Substring(8, 2) + "'");
                string sysTempTime = DateTime.Now.ToString("yyyy年MM月dd日");
                // An empty end date is replaced by today's date, so a stay with no discharge date
                // runs up to the print day.
                if (string.IsNullOrEmpty(dtend))
                {
                    dtend = sysTempTime;
                }
                else
                {
                    dtend = Convert.ToDateTime(dtend).ToString("yyyy年MM月dd日");
                }
                TextValueArr[0].Add("t_y1.text = '" + dtend.Substring(0, 4) + "'");
                TextValueArr[0].Add("t_m1.text = '" + dtend.Substring(5, 2) + "'");
                TextValueArr[0].Add("t_d1.text = '" + dtend.Substring(8, 2) + "'");
                string enddate;
                // dtend is never empty at this point, so enddate always takes its value.
                if (!string.IsNullOrEmpty(dtend))
                {
                    enddate = dtend;
                }
                else
                {
                    enddate = sysTempTime;
                }
                // Both dates are reduced to their date part before subtracting, so times of day
                // never give fractional days; a stay that starts and ends on the same day prints 0
                // days.
                TimeSpan tss = Convert.ToDateTime(Convert.ToDateTime(enddate).ToShortDateString()) - Convert.ToDateTime(Convert.ToDateTime(dtbegin).ToShortDateString());
                TextValueArr[0].Add("t_days.text = '" + tss.TotalDays.ToString() + "'");

                TextValueArr[0].Add("t_yb.text = '" + dtmain.Rows[0]["paytypename_vchr"].ToString() + "'");//社保类型名称
                decimal totalsum = clsCommon.ConvertObjToDecimal(dtmain.Rows[0]["totalsum_mny"]);
                // Total in whole cents, e.g. 1234.5 becomes 123450; it passes through double
                // before scaling.
                decimal icou = decimal.Multiply(new decimal(Convert.ToDouble(totalsum)), new decimal(100));
                long LtemMoney = decimal.ToInt64(decimal.Truncate(icou));
                string money = "";
                string strWanYuan = string.Empty;
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.enmHjalriria_ShuangLuo)
                {
                    string[] unit = { "佰", "仟", "亿", "拾", "佰", "仟" };
                    string szj = Convert.ToString(LtemMoney / 100000000);
                    int count = szj.Length;
                    if (szj != "0" && count > 0 && count <= 6)
                    {
                        for (int i = 1; i <= count; i++)
                        {
                            strWanYuan = clsCommon.NumberToChineseNumber(szj.Substring(count - i, 1)).ToString() + unit[i - 1] + strWanYuan;
                        }
                        LtemMoney = LtemMoney % 100000000;
                    }
                }
                LtemMoney = LtemMoney % 100000000;
                // Each place from 拾万 down to 分 is written only when its digit is not zero. A zero
                // place adds 零 plus its unit only once a higher place has been written, so leading
                // zeros disappear while inner and trailing zeros are spelled out. For 100050 cents
                // the result is <1>仟零佰零拾零元<5>角零分, where <d> is the NumberToChineseNumber output. A
                // zero total leaves t_heji empty.
                if (LtemMoney / 10000000 != 0)
                {
                    money = money + clsCommon.NumberToChineseNumber(Convert.ToString(LtemMoney / 10000000)).ToString() + "拾万";
                }
                LtemMoney = LtemMoney % 10000000;
                if (LtemMoney / 1000000 != 0)
                {
                    money = money + clsCommon.NumberToChineseNumber(Convert.ToString(LtemMoney / 1000000)).ToString() + "万";
                }
                else
                {
                    if (!string.IsNullOrEmpty(money))
                    {
                        money += "零万";
                    }
                }

                LtemMoney = LtemMoney % 1000000;
                if (LtemMoney / 100000 != 0)
                {
                    money = money + clsCommon.NumberToChineseNumber(Convert.ToString(LtemMoney / 100000)).ToString() + "仟";
                }
                else
                {
                    if (!string.IsNullOrEmpty(money))
                    {
                        money += "零仟";
                    }
                }
                LtemMoney = LtemMoney % 100000;
                if (LtemMoney / 10000 != 0)
                {
                    money = money + clsCommon.NumberToChineseNumber(Convert.ToString(LtemMoney / 10000)).ToString() + "佰";
                }
                else
                {
                    if (!string.IsNullOrEmpty(money))
                    {
                        money += "零佰";
                    }
                }
                LtemMoney = LtemMoney % 10000;
                if (LtemMoney / 1000 != 0)
                {
                    money = money + clsCommon.NumberToChineseNumber(Convert.ToString(LtemMoney / 1000)).ToString() + "拾";
                }
                else
                {
                    if (!string.IsNullOrEmpty(money))
                    {
                        money += "零拾";
                    }
                }
                LtemMoney = LtemMoney % 1000;
                if (LtemMoney / 100 != 0)
                {
                    money = money + clsCommon.NumberToChineseNumber(Convert.ToString(LtemMoney / 100)).ToString() + "元";
                }
                else
                {
                    if (!string.IsNullOrEmpty(money))
                    {
                        money += "零元";
                    }
                }
                LtemMoney = LtemMoney % 100;
                if (LtemMoney / 10 != 0)
                {
                    money = money + clsCommon.NumberToChineseNumber(Convert.ToString(LtemMoney / 10)).ToString() + "角";
                }
                else
                {
                    if (!string.IsNullOrEmpty(money))
                    {
                        money += "零角";
                    }
                }
                LtemMoney = LtemMoney % 10;
                if (LtemMoney / 1 != 0)
                {
                    money = money + clsCommon.NumberToChineseNumber(Convert.ToString(LtemMoney / 1)).ToString() + "分";
                }
                else
                {
                    if (!string.IsNullOrEmpty(money))
                    {
                        money += "零分";
                    }
                }
                TextValueArr[0].Add("t_heji.text = '" + money + "'");
                TextValueArr[0].Add("t_total.text = '" + totalsum.ToString("0.00") + "'");
                string temp1 = dtmain.Rows[0]["status_int"].ToString();
                // Status 2 puts a minus sign in front of the pooled-fund amount. A zero sbsum
                // leaves that field blank whatever the status.
                if (temp1 == "2") { temp1 = "-"; }
                else { temp1 = ""; }
                if (clsCommon.ConvertObjToDecimal(dtmain.Rows[0]["sbsum_mny"]) != 0)
                {
                    TextValueArr[0].Add("t_subpaysum.text = '" + temp1 + clsCommon.ConvertObjToDecimal(dtmain.Rows[0]["sbsum_mny"]).ToString("0.00") + "'");//统筹
                }
                else
                {
                    TextValueArr[0].Add("t_subpaysum.text = ''");
                }
                TextValueArr[0].Add("t_doctorno.text = '" + dtmain.Rows[0]["empname"].ToString() + "'");
                TextValueArr[0].Add("t_fph.text = '" + dtmain.Rows[0]["invoiceno_vchr"].ToString() + "'");
                // The confirming name comes from the caller's HjalririaName argument, not from the
                // database.
                TextValueArr[0].Add("t_confirmemp.text = '" + HjalririaName + "'");

                Hashtable ht = new Hashtable();
                int count5 = dtItemDetail.Rows.Count;
                DataRow dr = null;
                for (int i = 0; i < count5; i++)
                {
                    dr = dtItemDetail.Rows[i];

                    if (ht.ContainsKey(dr["itemcatid_chr"].ToString()))
                    {
                        ht[dr["itemcatid_chr"].ToString()] = clsCommon.ConvertObjToDecimal(ht[dr["itemcatid_chr"].ToString()]) + clsCommon.ConvertObjToDecimal(dr["totalsum_mny"].ToString());
                        dr["itemcatid_chr"] = clsCommon.ConvertObjToDecimal(ht[dr["itemcatid_chr"].ToString()]) + clsCommon.ConvertObjToDecimal(dr["totalsum_mny"].ToString());//为了便于参与循环
                    }
                    else
                    {
                        ht.Add(dr["itemcatid_chr"].ToString(), dr["totalsum_mny"].ToString());
                    }
                }
                // Each detail row i fills controls suffixed _i, so the form needs t_itemname_i,
                // t_price_i and t_sub_i for every row index that can occur. t_sub shows the total
                // minus acctsum, but shows the total itself when acctsum is larger: total 50 with
                // acctsum 20 gives 30, and with acctsum 60 gives 50.
                for (int i = 0; i < dtItemDetail.Rows.Count; i++)
                {
                    TextValueArr[0].Add("t_itemname_" + i.ToString() + ".visible='1'");
                    TextValueArr[0].Add("t_price_" + i.ToString() + ".visible='1'");
                    TextValueArr[0].Add("t_sub_" + i.ToString() + ".visible='1'");
                    TextValueArr[0].Add("t_itemname_" + i.ToString() + ".text = '" + dtItemDetail.Rows[i]["groupname_chr"].ToString() + "'");
                    TextValueArr[0].Add("t_price_" + i.ToString() + ".text = '" + dtItemDetail.Rows[i]["totalsum_mny"].ToString() + "'");
                    if (clsCommon.ConvertObjToDecimal(dtItemDetail.Rows[i]["acctsum_mny"].ToString()) > clsCommon.ConvertObjToDecimal(dtItemDetail.Rows[i]["totalsum_mny"].ToString()))
                    {
                        TextValueArr[0].Add("t_sub_" + i.ToString() + ".text = '" + dtItemDetail.Rows[i]["totalsum_mny"].ToString() + "'");
                    }
                    else
                    {
                        TextValueArr[0].Add("t_sub_" + i.ToString() + ".text = '" + (clsCommon.ConvertObjToDecimal(dtItemDetail.Rows[i]["totalsum_mny"].ToString()) - clsCommon.ConvertObjToDecimal(dtItemDetail.Rows[i]["acctsum_mny"].ToString())).ToString() + "'");
                    }

                }

                decimal prepaysum = 0, refusum = 0, refundsum = 0, otherrefunc = 0, sumpaysum = 0;
                decimal mallmoney = clsCommon.ConvertObjToDecimal(dtmain.Rows[0]["sbsum_mny"]);
                count5 = dtPayType.Rows.Count;

                dr = null;
                string FilePayCat = "";
                DataTable Tdtpaytype = null;
                // Tdtpaytype is the pay type table, indexed below by the numeric paytype code.
                objInvioceData.m_lngGetPayType(out Tdtpaytype);

                for (int i = 0; i < count5; i++)
                {
                    dr = dtPayType.Rows[i];
                    string temptype = dr["paytype_int"].ToString();
                    // otherrefunc adds the absolute paid amount minus the absolute refunded amount
                    // for every row, prepayment rows included.
                    otherrefunc += System.Math.Abs(clsCommon.ConvertObjToDecimal(dr["paysum_mny"].ToString())) - System.Math.Abs(clsCommon.ConvertObjToDecimal(dr["refusum_mny"].ToString()));
                    if (temptype == "0")//预交款金额
                    {
                        prepaysum += Math.Abs(clsCommon.ConvertObjToDecimal(dr["paysum_mny"].ToString()));
                    }
                    else
                    {
                        // Each non-prepayment row adds its net amount both to refusum and to the
                        // running string total FilePayCat.
                        decimal decCurSum = Math.Abs(clsCommon.ConvertObjToDecimal(dr["paysum_mny"].ToString())) - Math.Abs(clsCommon.ConvertObjToDecimal(dr["refusum_mny"].ToString()));
                        refusum = refusum + decCurSum;
                        // For this hjalriria the non-prepay amounts are kept as a running numeric
                        // total.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000958")
                        {
                            decimal he_shanAddSum = 0;
                            // FilePayCat starts empty, so the first TryParse yields 0 and the
                            // total starts from the first row's amount.
                            decimal.TryParse(FilePayCat, out he_shanAddSum);
                            FilePayCat = (he_shanAddSum + decCurSum).ToString();
                        }
                        else
                        {
                            // Whether the pay type lookup succeeds or throws, the same amount is
                            // added to the running total.
                            try
                            {
                                int type = Convert.ToInt16(dr["paytype_int"].ToString());
                                string[] sArray = Tdtpaytype.Rows[type]["paytype_vchr"].ToString().Split('.');
                                FilePayCat = (clsCommon.ConvertObjToDecimal(FilePayCat) + decCurSum).ToString();//实缴费用
                            }
                            catch
                            {
                                FilePayCat = (clsCommon.ConvertObjToDecimal(FilePayCat) + decCurSum).ToString();
                            }
                        }

                    }
                }
                // sumpaysum takes a positive refusum here, but is replaced by otherrefunc further
                // down when there is no prepayment.
                if (refusum > 0)
                {
                    sumpaysum = refusum;
                }
                if (prepaysum > 0)
                {
                    // Refund is prepayment minus the part of the pooled amount not covered by
                    // other payments: prepay 1000, sbsum 300 and refusum 100 give 1000 - 200 =
                    // 800. The next check sets it to zero whenever otherrefunc is below sbsum.
                    refundsum = prepaysum - (mallmoney - refusum);
                }
                if (otherrefunc < mallmoney)
                {
                    refundsum = 0;
                }
                if (prepaysum == 0)
                {
                    sumpaysum = otherrefunc;
                }
                if (prepaysum != 0)
                {
                    TextValueArr[0].Add("t_prepaysum.text = '" + prepaysum.ToString("0.00") + "'");
                }
                else
                {
                    TextValueArr[0].Add("t_prepaysum.text = ''");
                }
                if (sumpaysum != 0)
                {
                    // The field prints the FilePayCat string as it was built, not sumpaysum, so it
                    // has no two-decimal format. sumpaysum only decides whether the field is
                    // blank.
                    TextValueArr[0].Add("t_rerecsum.text = '" + FilePayCat.ToString() + "'");//实收费
                }
                else
                {
                    TextValueArr[0].Add("t_rerecsum.text = ''");//实收费
                }
                if (refundsum != 0)
                {
                    TextValueArr[0].Add("t_refundsum.text = '" + refundsum.ToString("0.00") + "'");//退
                }
                else
                {
                    TextValueArr[0].Add("t_refundsum.text = ''");//退
                }

            }

            DataTable dY = new DataTable();
            // Runs whatever the main invoice lookup returned, and the three insurance fields are
            // added only when a row comes back.
            objInvioceData.m_lngGetWELDALINCharge(ChargeNo, out dY);
            if (dY.Rows.Count > 0)
            {
                TextValueArr[0].Add("t_ybtc.text = '" + dY.Rows[0]["ake039"].ToString() + "'");//统筹基金支付
                TextValueArr[0].Add("t_grzh.text = '" + dY.Rows[0]["akb066"].ToString() + "'");//个人账户支付
                TextValueArr[0].Add("t_qtyb.text = '" + dY.Rows[0]["bka839"].ToString() + "'");//其他支付
            }
        }
        /// <summary>
        /// 在字符右侧补空格
        /// </summary>
        /// <param name="str">字符串</param>
        /// <param name="totalByteCount">总长度</param>
        /// <param name="c">补空格</param>
        /// <returns>新字符</returns>
        private static string PadRightEx(string str, int totalByteCount, char c)
        {
            // Counts the characters that take two bytes in gb2312, then pads to the byte total
            // minus that count, so the result takes totalByteCount bytes. For example, two Chinese
            // characters plus "ab" with a total of 10 pad to 8 characters, which is 10 bytes. A
            // string already at or over the total comes back unchanged and is never cut.
            System.Text.Encoding coding = System.Text.Encoding.GetEncoding("gb2312");
            int dcount = 0;
            foreach (char ch in str.ToCharArray())
            {
                if (coding.GetByteCount(ch.ToString()) == 2)
                    dcount++;
            }
            string w = string.Empty;

            if (totalByteCount - dcount > 0)
            {
                w = str.PadRight(totalByteCount - dcount, c);
            }
            else
            {
                w = str;
            }
            return w;
        }
    }
}
