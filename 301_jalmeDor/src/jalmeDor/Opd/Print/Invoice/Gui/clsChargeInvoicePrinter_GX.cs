/*
 * Builds, for one outpatient charge invoice, a list of text assignments of the form "control.text
 * = 'value'" for a caller to apply to an invoice print layout; nothing is printed here.
 * m_lstGetInvoiceContent first loads the invoice category definitions. It then loads six tables
 * for one invoice, either by charge number or by invoice number. From row 0 of Table_1 and the
 * other tables it builds totals, up to ten category lines, payment modes, date, operator, card
 * number and dispensing windows. The only state kept between calls is the repeat number set
 * through RepeatNo, which changes the invoice-number and charge-number lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Text;
using System.Windows.Forms;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Barcode;
using jalmeDor.Pub.Utility;
using Opd.Print.Invoice.Gui;

namespace jalmeDor.Opd.Print.Invoice.Gui
{
    class clsChargeInvoicePrinter_GX
    {
        public const string INVO_OBJECT_PRINT = "d_op_invoice_prt_glyxy";
        public const string INVO_OBJECT_PREVIEW = "d_op_invoice_glyxy";
        /// <summary>
        /// 医院标识
        /// </summary>
        private enmHjalriria _emnHjalririaFlag = enmHjalriria.广州市HIS标准;
        private string _strHjalririaName = string.Empty;
        /// <summary>
        /// Empty means no repeat number; at the end of m_lstGetInvoiceContent it decides which
        /// t_fph, t_repeatinvono and t_chargeno lines are added.
        /// </summary>
        private string _strRepeatNo = string.Empty;
        public clsChargeInvoicePrinter_GX(enmHjalriria p_emnHjalririaFlag, string p_strHjalririaName)
        {
            _emnHjalririaFlag = p_emnHjalririaFlag;
            _strHjalririaName = p_strHjalririaName;
        }
        /// <summary>
        /// 重打标志
        /// </summary>
        public string RepeatNo { set { _strRepeatNo = value; } }
        /// <summary>
        /// Returns an empty list when the invoice query returns 0 or less, throws, or yields no
        /// Table_1 row; errors from either service call are only logged. p_blnIsChargeNo picks
        /// whether p_strInvoNo goes to the by-charge-number or the by-invoice-number query, and
        /// both fill the same six tables.
        /// </summary>
        public List<string> m_lstGetInvoiceContent(string p_strInvoNo, bool p_blnIsChargeNo)
        {
            List<string> lstSource = new List<string>();
            DataTable dtbInvoicecatid = null;
            DataTable Table_1 = null;
            DataTable Table_2 = null;
            DataTable Table_3 = null;
            DataTable Table_4 = null;
            DataTable Table_5 = null;
            DataTable Table_6 = null;
            long lngRes = 0;
            Inf_clsSvc_ChargeInvoicePrinter_Common clsSvc_ChargeInvoicePrinter_Common = null;
            try
            {
                // Category definitions are loaded on every call, whatever p_blnIsChargeNo is. If
                // this call fails, dtbInvoicecatid stays null and no category lines are produced,
                // but the rest of the invoice is still built.
                clsSvc_ChargeInvoicePrinter_Common = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                lngRes = clsSvc_ChargeInvoicePrinter_Common.m_lngGetDefChargeCat("2", "1",
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbInvoicecatid);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Common)操作异常，" + ex.Message);

            }
            finally
            {
                if (clsSvc_ChargeInvoicePrinter_Common != null)
                {
                    clsSvc_ChargeInvoicePrinter_Common = null;

                }
            }


            if (p_blnIsChargeNo)
            {
                Inf_clsSvc_ChargeInvoicePrinter_GX clsSvc_ChargeInvoicePrinter_GX = null;
                try
                {
                    clsSvc_ChargeInvoicePrinter_GX = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_GX>();
                    lngRes = clsSvc_ChargeInvoicePrinter_GX.m_lngGetOPInvoiceByChargeNo(p_strInvoNo,
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out Table_1, out Table_2, out Table_3, out Table_4, out Table_5, out Table_6);

                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsSvc_ChargeInvoicePrinter_GX)操作异常，" + ex.Message);

                }
                finally
                {
                    if (clsSvc_ChargeInvoicePrinter_GX != null)
                    {
                        clsSvc_ChargeInvoicePrinter_GX = null;

                    }
                }




            }
            else
            {
                Inf_clsSvc_ChargeInvoicePrinter_GX clsSvc_ChargeInvoicePrinter_GX = null;
                try
                {
                    clsSvc_ChargeInvoicePrinter_GX = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_GX>();
                    lngRes = clsSvc_ChargeInvoicePrinter_GX.m_lngGetOPInvoiceByInvoNo(p_strInvoNo,
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out Table_1, out Table_2, out Table_3, out Table_4, out Table_5, out Table_6);

                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsSvc_ChargeInvoicePrinter_GX)操作异常，" + ex.Message);

                }
                finally
                {
                    if (clsSvc_ChargeInvoicePrinter_GX != null)
                    {
                        clsSvc_ChargeInvoicePrinter_GX = null;

                    }
                }

            }
            // lngRes now holds only the invoice query's result, because that call overwrote the
            // category call's result. Only row 0 of Table_1 is read.
            if (lngRes > 0 && Table_1 != null && Table_1.Rows.Count > 0)
            {
                DataRow dr = Table_1.Rows[0];
                lstSource.Add("t_fph.text = '" + dr["invoiceno_vchr"].ToString().Trim() + "'");
                lstSource.Add("t_patname.text = '" + dr["patientname_chr"].ToString().Trim() + "'");

                decimal decTotalsum_mny = clsOpdPublic.m_decConvertObjToDecimal(dr["totalsum_mny"]);
                // The total goes through double to DoubleConvertToCurrency and the result is
                // wrapped in angle brackets; the numeric total on the next line uses two decimals,
                // so 15.5 becomes 15.50.
                lstSource.Add("t_sum_big.text = '<" + clsOpdPublic.DoubleConvertToCurrency(double.Parse(decTotalsum_mny.ToString())) + ">'");
                lstSource.Add("t_sum.text = '" + decTotalsum_mny.ToString("0.00") + "'");
                lstSource.Add("t_sum_zf.text = '本次自付:" + clsOpdPublic.m_decConvertObjToDecimal(dr["sbsum_mny"]).ToString("0.00") + "'");

                lstSource.Add("t_sum_jz.text = '本次记账:" + clsOpdPublic.m_decConvertObjToDecimal(dr["acctsum_mny"]).ToString("0.00") + "'");
                lstSource.Add("t_sum_yh.text = '本次优惠:" + clsOpdPublic.m_decConvertObjToDecimal(dr["loveheartacctsum_mny"]).ToString("0.00") + "'");
                lstSource.Add("t_paytypename_vchr.text='" + dr["paytypename_vchr"].ToString() + "'");

                DataRow[] arrChargeCat = null;
                if (Table_2 != null)
                {
                    string strInvoiceNo = dr["invoiceno_vchr"].ToString();
                    // Table_2 rows are filtered to row 0's invoice number, so category amounts
                    // belonging to other invoices in the table are ignored.
                    arrChargeCat = Table_2.Select("INVOICENO_VCHR = '" + strInvoiceNo + "'");

                }
                Hashtable hstCharge = new Hashtable();
                if (arrChargeCat != null)
                {
                    for (int j = 0; j < arrChargeCat.Length; j++)
                    {
                        // Keys are itemcatid_chr values with their totals as strings;
                        // Hashtable.Add throws ArgumentException if the same id appears twice
                        // among the selected rows.
                        hstCharge.Add(arrChargeCat[j]["itemcatid_chr"].ToString(), arrChargeCat[j]["totalsum_mny"].ToString());
                    }
                }



                string strCatId = "";
                string strShortType = string.Empty;                                 //项目简称类型
                Hashtable hstTemp = new Hashtable();
                List<string[]> lstTemp = new List<string[]>();                    //名称及金额
                // Each category definition yields at most one line, in dtbInvoicecatid row order.
                // type_int 0 takes the amount stored under its own catid_chr, type_int 1 sums
                // several item categories, and any other type is skipped. Categories whose amount
                // comes to zero are left out.
                for (int i = 0; dtbInvoicecatid != null && i < dtbInvoicecatid.Rows.Count; i++)
                {
                    decimal decCatsum = 0;
                    strCatId = dtbInvoicecatid.Rows[i]["catid_chr"].ToString();
                    strShortType = dtbInvoicecatid.Rows[i]["prtclt_vchr"].ToString().Trim();
                    string strType = dtbInvoicecatid.Rows[i]["type_int"].ToString();
                    string strPrtlabelflag_int = dtbInvoicecatid.Rows[i]["prtlabelflag_int"].ToString();
                    if (strType == "0")
                    {
                        decCatsum = clsOpdPublic.m_decConvertObjToDecimal(hstCharge[strCatId]);
                        if (decCatsum != decimal.Zero)
                            lstTemp.Add(new string[] { dtbInvoicecatid.Rows[i]["catname_vchr"].ToString(), decCatsum.ToString("0.00") });
                    }
                    else if (strType == "1")
                    {
                        // compexp_vchr lists item category ids joined by '+', and full-width plus
                        // is accepted too. Example: 'A＋B' becomes 'A+B' and splits into A and B;
                        // with A = 10.00 and B = 5.50 in hstCharge the line shows 15.50. Empty
                        // parts and ids missing from hstCharge add nothing.
                        string strComp = dtbInvoicecatid.Rows[i]["compexp_vchr"].ToString().Trim().Replace("＋", "+");
                        string[] arrComp = strComp.Split('+');
                        if (arrComp != null)
                        {
                            for (int j = 0; j < arrComp.Length; j++)
                            {
                                if (arrComp[j] != string.Empty && hstCharge.ContainsKey(arrComp[j]))
                                {
                                    decCatsum += clsOpdPublic.m_decConvertObjToDecimal(hstCharge[arrComp[j]]);
                                }
                            }
                        }

                        if (decCatsum != decimal.Zero)
                            lstTemp.Add(new string[] { dtbInvoicecatid.Rows[i]["catname_vchr"].ToString(), decCatsum.ToString("0.00") });
                    }

                }
                if (this._emnHjalririaFlag == enmHjalriria.广州市HIS标准)
                {
                    // The four balance lines are added only for this hjalriria flag, with pay type
                    // id "0004" and at least one Table_6 row. They come after all category lines,
                    // so the ten-line limit below cuts them first.
                    if (Table_1.Rows.Count > 0 && Table_1.Rows[0]["paytypeid_chr"].ToString() == "0004")
                    {
                        if(Table_6.Rows.Count>0){
                        //如果是药保类型
                        lstTemp.Add(new string[] { "特慢起付", Convert.ToDecimal(Table_6.Rows[0]["dedustand"].ToString()).ToString("0.00") });
                        lstTemp.Add(new string[] { "统筹自付", Convert.ToDecimal(Table_6.Rows[0]["accamount"].ToString()).ToString("0.00") });
                        lstTemp.Add(new string[] { "特慢超限额", Convert.ToDecimal(Table_6.Rows[0]["ultralimits"].ToString()).ToString("0.00") });
                        lstTemp.Add(new string[] { "特慢余额", Convert.ToDecimal(Table_6.Rows[0]["yemount"].ToString()).ToString("0.00") });
                        }
                    }
                }


                // Numbering starts at 1, so lstTemp[0] fills t_catname1 and t_catsum1. The break
                // after index 9 stops at t_catname10 and t_catsum10, and later entries are not
                // emitted.
                for (int i = 0; i < lstTemp.Count; i++)
                {
                    lstSource.Add("t_catname" + Convert.ToString(i + 1) + ".text = '" + lstTemp[i][0] + "'");
                    lstSource.Add("t_catsum" + Convert.ToString(i + 1) + ".text = '" + lstTemp[i][1] + "'");
                    if (i == 9)
                    {
                        break;
                    }
                }

                //支付方式
                string strPayMode = string.Empty;
                decimal decTotalAcctFee = Convert.ToDecimal(dr["acctsum_mny"]);

                if (Table_3.Rows.Count > 0)
                {
                    for (int i = 0; i < Table_3.Rows.Count; i++)
                    {
                        // Each payment row adds its paid minus refunded amount under a label
                        // chosen by paytype_int, with no separator between entries. Example: cash
                        // paid 100 and refunded 20, then bank card 50, gives 现金(80.00)银行卡(50.00).
                        // Types outside 0 to 6 add nothing.
                        switch (Table_3.Rows[i]["paytype_int"].ToString())
                        {
                            case "0":
                                strPayMode = strPayMode + "现金(" + (Convert.ToDecimal(Table_3.Rows[i]["paysum_mny"]) - Convert.ToDecimal(Table_3.Rows[i]["refusum_mny"])).ToString("0.00") + ")";
                                break;
                            case "1":
                                strPayMode = strPayMode + "银行卡(" + (Convert.ToDecimal(Table_3.Rows[i]["paysum_mny"]) - Convert.ToDecimal(Table_3.Rows[i]["refusum_mny"])).ToString("0.00") + ")";
                                break;
                            case "2":
                                strPayMode = strPayMode + "支票(" + (Convert.ToDecimal(Table_3.Rows[i]["paysum_mny"]) - Convert.ToDecimal(Table_3.Rows[i]["refusum_mny"])).ToString("0.00") + ")";
                                break;
                            case "3":
                                strPayMode = strPayMode + "IC卡(" + (Convert.ToDecimal(Table_3.Rows[i]["paysum_mny"]) - Convert.ToDecimal(Table_3.Rows[i]["refusum_mny"])).ToString("0.00") + ")";
                                break;
                            case "4":
                                strPayMode = strPayMode + "银行汇款单(" + (Convert.ToDecimal(Table_3.Rows[i]["paysum_mny"]) - Convert.ToDecimal(Table_3.Rows[i]["refusum_mny"])).ToString("0.00") + ")";
                                break;
                            case "5":
                                strPayMode = strPayMode + "其他(" + (Convert.ToDecimal(Table_3.Rows[i]["paysum_mny"]) - Convert.ToDecimal(Table_3.Rows[i]["refusum_mny"])).ToString("0.00") + ")";
                                break;
                            case "6":
                                strPayMode = strPayMode + "预存款(" + (Convert.ToDecimal(Table_3.Rows[i]["paysum_mny"]) - Convert.ToDecimal(Table_3.Rows[i]["refusum_mny"])).ToString("0.00") + ")";
                                break;

                            default:
                                break;
                        }
                    }

                }

                lstSource.Add("t_payModeName.text = '" + strPayMode + "'");
                // invdate_dat is parsed from its string form and written as yyyy-MM-dd.
                lstSource.Add("t_date.text = '" + Convert.ToDateTime(dr["invdate_dat"].ToString()).ToString("yyyy-MM-dd") + "'");
                lstSource.Add("t_oper.text = '" + dr["aname"].ToString().Trim() + "'");

                // Three cases decide the numbers shown. A lookup by invoice number with a repeat
                // number appends a second t_fph line after the first, marks the stored invoice
                // number as *REPEAT(...) and shows the charge number. With no repeat number, the
                // charge number is shown when that column exists. Otherwise p_strInvoNo itself is
                // shown in parentheses, as for a charge-number lookup with a repeat number set.
                if (!p_blnIsChargeNo && _strRepeatNo != string.Empty)
                {
                    lstSource.Add("t_fph.text='" + _strRepeatNo + "'");
                    lstSource.Add("t_repeatinvono.text='*REPEAT(" + dr["invoiceno_vchr"].ToString().Trim() + ")'");
                    lstSource.Add("t_chargeno.text = '(" + dr["chargeno_chr"] + ")'");
                }
                else if (_strRepeatNo == string.Empty && dr.Table.Columns.Contains("chargeno_chr"))
                    lstSource.Add("t_chargeno.text = '(" + dr["chargeno_chr"] + ")'");
                else
                {
                    lstSource.Add("t_chargeno.text = '(" + p_strInvoNo + ")'");
                }

                lstSource.Add("t_cardno.text = '" + dr["patientcardid_chr"].ToString().Trim() + "'");

                StringBuilder sbPrintInfo = new StringBuilder(64);
                // Each distinct sendwindowid_chr yields one entry from the template, pharmacy name
                // followed by window name, with a blank line between entries. Rows with an id
                // already seen are skipped, so the first row for a window supplies its names.
                string strFormat = "{药房}{发药窗口}";
                if (Table_5 != null && Table_5.Rows.Count > 0)
                {
                    List<string> lstMedWindowId = new List<string>();
                    foreach (DataRow dataRow in Table_5.Rows)
                    {
                        string strMedWindowId = dataRow["sendwindowid_chr"].ToString().Trim();
                        if (!lstMedWindowId.Contains(strMedWindowId))
                        {
                            if (sbPrintInfo.Length > 0)
                            {
                                sbPrintInfo.Append("\r\n\r\n");
                            }
                            sbPrintInfo.Append(strFormat.Replace("{药房}", dataRow["medstorename_vchr"].ToString().Trim()).
                                Replace("{发药窗口}", dataRow["windowname_vchr"].ToString().Trim()));
                            lstMedWindowId.Add(strMedWindowId);
                        }
                    }
                }
                // The text is trimmed, and it is empty when Table_5 is null or has no rows.
                lstSource.Add("t_medstorewin.text = '" + sbPrintInfo.ToString().Trim() + "'");

            }
            return lstSource;


        }


    }
}
