/*
 * Builds DataWindow Modify expressions of the form name.text = 'value' from database rows and
 * applies them to PowerBuilder report templates, to print or preview prepayment slips, inpatient
 * settlement invoices and registration slips. Each public entry point gets its data through
 * clsDcl_InviocePrint or a DataTable from the caller and collects the expressions in an ArrayList.
 * It then passes that list to one of the BillPrint variants, which load the template into a
 * DataStore with one or three blank rows, apply the expressions in order and print. Preview takes
 * another route: m_mthClearInvoiceBill first blanks the invoice control, then BillPreview fills it
 * from the list that m_mthGetInvoiceContent builds. The prepayment and settlement print methods
 * save clsBIHPublic.XMLFile before they read printer names and restore it afterwards. Expressions
 * are applied in list order, so a later expression for the same field overwrites an earlier one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Pub.Utility;
using Sybase.DataWindow;

namespace jalmeDor.Ipd.Print.Invoice.Gui
{
    /// <summary>
    /// Every method is static and the class has no fields, so calls share nothing but the global
    /// settings they read and the clsBIHPublic.XMLFile value that some of them save and restore.
    /// </summary>
    public class clsInviocePrint
    {
        public clsInviocePrint()
        { }

        /// <summary>
        /// PowerBuilder报表打印信息
        /// </summary>
        /// <param name="BillFileName">报表文件名</param>
        /// <param name="TextValueArr">字段名与字段值</param>
        /// <param name="ShowPrintDialog">是否打印调授对话框</param>
        public static void BillPrint(string BillFileName, ArrayList TextValueArr, bool ShowPrintDialog, bool ShowCancelDialog)
        {
            try
            {
                // A new DataStore is created on each call to hold the template, and it is disposed
                // after printing.
                DataStore dsPrint = new DataStore();
                // The library list is looked up by the fixed key "ipd.invoice" together with the
                // template name. It is set before DataWindowObject, which is resolved from that
                // list.
                dsPrint.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("ipd.invoice", BillFileName);
                // After the template is assigned, one blank row is inserted so the report has a
                // row to render. The text objects are then set through Modify rather than through
                // column data.
                dsPrint.DataWindowObject = BillFileName;
                //根据需要可以加入插入数据量
                dsPrint.InsertRow(0);

                //加入单据数据
                for (int i = 0; i < TextValueArr.Count; i++)
                {
                    // Each entry is a Modify expression such as t_name.text = 'x'. An exception
                    // from any one of them jumps to the catch below, and nothing is printed.
                    dsPrint.Modify(TextValueArr[i].ToString());
                }

                //单据设置
                if (ShowPrintDialog == true)
                {
                    //显示打印对话框
                    clsBIHPublic.ChoosePrintDialog(dsPrint, ShowCancelDialog);
                }
                else
                {
                    // This overload takes no printer name, so without the dialog the job goes to
                    // whatever printer the DataStore already has. ShowCancelDialog is passed
                    // straight to Print.
                    dsPrint.Print(ShowCancelDialog);
                }
                dsPrint.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure, from the library lookup to printing, ends in this warning and the
                // method returns normally, so callers cannot tell that nothing was printed.
                MessageBox.Show("生成单据失败！\r\n\r\n  " + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// PowerBuilder报表打印信息 - 打印机指定
        /// </summary>
        /// <param name="BillFileName">报表文件名</param>
        /// <param name="TextValueArr">字段名与字段值</param>
        /// <param name="ShowPrintDialog">是否打印调授对话框</param>
        public static void BillPrint(string BillPrinterName, string BillFileName, ArrayList TextValueArr, bool ShowPrintDialog, bool ShowCancelDialog)
        {
            // valueNow holds the expression being applied so the catch can record which one
            // failed. ErrorStr collects every failed expression, one per line.
            string valueNow = string.Empty;
            string ErrorStr = string.Empty;
            try
            {
                DataStore dsPrint = new DataStore();
                dsPrint.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("ipd.invoice", BillFileName);
                // The two e-invoice template names, compared without regard to case, replace the
                // library list with one looked up under the "valrilor.efapiao" key. Every other
                // name keeps the "ipd.invoice" list.
                if (BillFileName.Equals("d_op_ipd_efapiao", StringComparison.OrdinalIgnoreCase) || BillFileName.Equals("d_op_pre_efapiao", StringComparison.OrdinalIgnoreCase))
                {
                    dsPrint.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("valrilor.efapiao", BillFileName);
                }

                dsPrint.DataWindowObject = BillFileName;
                //根据需要可以加入插入数据量
                dsPrint.InsertRow(0);

                //加入单据数据
                for (int i = 0; i < TextValueArr.Count; i++)
                {
                    // Unlike the first overload, a failing expression does not stop the loop. It
                    // is recorded, and the remaining expressions are still applied through
                    // ModifyExt.
                    try
                    {
                        valueNow = TextValueArr[i].ToString();
                        dsPrint.ModifyExt(TextValueArr[i].ToString());
                    }
                    catch
                    {
                        ErrorStr = ErrorStr + valueNow + "\r\n";
                    }
                }

                // If any expression failed, the operator sees the list and is asked whether to
                // print anyway. The default button is No, so pressing Enter disposes the DataStore
                // and returns without printing.
                if (!string.IsNullOrEmpty(ErrorStr))
                {
                    ErrorStr = "生成单据失败！错误信息：\r\n" + ErrorStr + "\r\n报表不存在以上字段，是否继续打印？";
                    if (MessageBox.Show(ErrorStr, "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        dsPrint.Dispose();
                        return;
                    }
                }

                //单据设置
                if (ShowPrintDialog == true)
                {
                    //显示打印对话框
                    clsBIHPublic.ChoosePrintDialog(dsPrint, ShowCancelDialog);
                }
                else
                {
                    // The printer name is applied only on this path. When the dialog is shown,
                    // clsBIHPublic.ChoosePrintDialog decides the printer.
                    dsPrint.PrintProperties.PrinterName = BillPrinterName;
                    dsPrint.Print(ShowCancelDialog);
                }
                dsPrint.Dispose();
            }
            catch (Exception ex)
            {
                // Errors outside the per-expression loop, such as an unknown template or a print
                // failure, still end in this warning.
                MessageBox.Show("生成单据失败！\r\n\r\n  " + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// js药房发票打印方法
        /// </summary>
        /// <param name="BillPrinterName"></param>
        /// <param name="BillFileName"></param>
        /// <param name="TextValueArr"></param>
        /// <param name="ShowPrintDialog"></param>
        /// <param name="ShowCancelDialog"></param>
        public static void BillPrint_JS(string BillPrinterName, string BillFileName, ArrayList TextValueArr, bool ShowPrintDialog, bool ShowCancelDialog)
        {
            string valueNow = string.Empty;
            string ErrorStr = string.Empty;
            try
            {
                DataStore dsPrint = new DataStore();
                // This variant looks up the library by the "ipd.invoice" key alone, without the
                // template name, and applies expressions with Modify instead of ModifyExt.
                // Otherwise it follows the printer-name overload above.
                dsPrint.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.invoice");
                dsPrint.DataWindowObject = BillFileName;
                //根据需要可以加入插入数据量
                for (int i = 0; i < 3; i++)
                {
                    // Three blank rows are inserted instead of one, so the template has three rows
                    // to render.
                    dsPrint.InsertRow(0);
                }

                //加入单据数据
                for (int i = 0; i < TextValueArr.Count; i++)
                {
                    try
                    {
                        valueNow = TextValueArr[i].ToString();
                        dsPrint.Modify(TextValueArr[i].ToString());
                    }
                    catch
                    {
                        ErrorStr = ErrorStr + valueNow + "\r\n";
                    }
                }

                // Same confirm-or-abort step as the overload above, with No as the default button.
                if (!string.IsNullOrEmpty(ErrorStr))
                {
                    ErrorStr = "生成单据失败！错误信息：\r\n" + ErrorStr + "\r\n报表不存在以上字段，是否继续打印？";
                    if (MessageBox.Show(ErrorStr, "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        dsPrint.Dispose();
                        return;
                    }
                }


                //单据设置
                if (ShowPrintDialog == true)
                {
                    //显示打印对话框
                    clsBIHPublic.ChoosePrintDialog(dsPrint, ShowCancelDialog);
                }
                else
                {
                    dsPrint.PrintProperties.PrinterName = BillPrinterName;
                    dsPrint.Print(ShowCancelDialog);
                }
                dsPrint.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("生成单据失败！\r\n\r\n  " + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// PowerBuilder报表预览信息
        /// </summary>
        /// <param name="DWC">报表</param>
        /// <param name="TextValueArr">字段名和字段值</param>
        public static void BillPreview(DataWindowControl DWC, ArrayList TextValueArr)
        {
            // Applies the expressions directly to an on-screen control. No rows are inserted and
            // nothing is printed. An expression that throws is skipped without a message, and the
            // rest of the list is still applied.
            for (int iCount = 0; iCount < TextValueArr.Count; iCount++)
            {
                try
                {
                    DWC.Modify(TextValueArr[iCount].ToString());
                }
                catch
                { }
            }
        }
        /// <summary>
        /// 打印预交款单
        /// </summary>
        /// <param name="PrePayID"></param>
        /// <param name="RepNo"></param>
        public static void m_mthPrintPrepayBill(string PrePayID, string RepNo)
        {
            DataTable dbt = null;
            long lngRes = 0;

            // The query is made for the global hjalriria kind. objInv is disposed as soon as the
            // table is returned, because the rest of the method only reads dbt.
            clsDcl_InviocePrint objInv = new clsDcl_InviocePrint();
            lngRes = objInv.m_lngDclGetPrepayByPrePayID(PrePayID, out dbt, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);

            objInv.Dispose();
            // Printing goes ahead only when the query reports success and exactly one row came
            // back. Zero rows, several rows or a non-positive result end the method without any
            // message.
            if (lngRes > 0 && dbt.Rows.Count == 1)
            {
                DataRow dr = dbt.Rows[0];
                ArrayList al = new ArrayList();

                // Values are inserted with ToString(), so a DBNull column prints as an empty text.
                al.Add("inpatient_id.text = '" + dr["inpatientid_chr"].ToString() + "'");
                al.Add("dept_in.text = '" + dr["areaname_vchr"].ToString() + "'");
                al.Add("name.text = '" + dr["patientname_chr"].ToString() + "'");
                // cuycate_int codes 1 to 7 select the payment-way labels in the branches below.
                // Any other value, including an empty one, falls back to the code-1 label, cash.
                string type = dr["cuycate_int"].ToString();
                if (type == "1")
                {
                    type = "现金";
                }
                else if (type == "2")
                {
                    type = "支票";
                }
                else if (type == "3")
                {
                    type = "银行卡";
                }
                else if (type == "4")
                {
                    type = "汇款";
                }
                else if (type == "5")
                {
                    type = "其他";
                }
                else if (type == "6")
                {
                    type = "支付宝";
                }
                else if (type == "7")
                {
                    type = "微信";
                }
                else
                {
                    type = "现金";
                }
                al.Add("pay_way.text = '" + type + "'");
                al.Add("operator_no.text = '" + dr["empno_chr"].ToString() + "'");
                // The amount field shows money_dec as the database returns it, while the youn_ and
                // upper-case fields below use the truncated fen value.
                al.Add("amount.text = '" + dr["money_dec"].ToString() + "'");

                // Amount in whole fen, truncated, not rounded. Example: 12.5 becomes 1250. The
                // value is parsed directly as decimal.
                long YouAmount = decimal.ToInt64(decimal.Truncate(Convert.ToDecimal(dr["money_dec"].ToString()) * 100));
                // YouVal's digits are written into youn_ fields from the right: youn_0 gets the
                // last (fen) digit, youn_1 the next, and so on. Example: 1234.56 gives 123456, so
                // youn_0 = '6' through youn_5 = '1'.
                string YouVal = YouAmount.ToString();
                int YouAmountLength = YouVal.Length;
                for (int i = 0; i < YouAmountLength; i++)
                {
                    string billitemyou = "youn_" + i.ToString() + ".text = '";
                    al.Add(billitemyou + YouVal.Substring(YouAmountLength - i - 1, 1) + "'");
                }

                // The currency sign goes in the slot just above the highest digit; for 123456 that
                // is youn_6. For a negative amount, the minus sign lands in the top digit slot,
                // just below the currency sign.
                string billitemyou1 = "youn_" + YouAmountLength.ToString() + ".text = '";
                al.Add(billitemyou1 + "￥'");

                #region 大写金额
                // Each upper-case field takes one place of the fen amount, starting at 10,000,000
                // fen. Dividing gives that place's digit, and the remainder is carried down.
                // Example: 123456 fen gives 0, 0, 1, 2, 3, 4, 5, 6 for text_shi through text_fen.
                // text_shi receives the whole quotient, which has more than one digit from
                // 1,000,000 yuan upward.
                al.Add("text_shi.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString((YouAmount / 10000000))).ToString() + "'");
                YouAmount = YouAmount % 10000000;
                al.Add("text_wan.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(YouAmount / 1000000)).ToString() + "'");
                YouAmount = YouAmount % 1000000;
                al.Add("text_qian.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(YouAmount / 100000)).ToString() + "'");
                YouAmount = YouAmount % 100000;
                al.Add("text_bai.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(YouAmount / 10000)).ToString() + "'");
                YouAmount = YouAmount % 10000;
                al.Add("text_shi1.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(YouAmount / 1000)).ToString() + "'");
                YouAmount = YouAmount % 1000;
                al.Add("text_yuan.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(YouAmount / 100)).ToString() + "'");
                YouAmount = YouAmount % 100;
                al.Add("text_jiao.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(YouAmount / 10)).ToString() + "'");
                YouAmount = YouAmount % 10;
                al.Add("text_fen.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(YouAmount / 1)).ToString() + "'");
                #endregion

                // transact_type follows paytype_int. Codes 1, 2 and 3 have their own labels
                // (payment, refund, restore), and every other value prints the fourth label.
                al.Add("charge_type.text = '" + dr["paytypename_vchr"].ToString() + "'");
                string strTypeID = dr["paytype_int"].ToString();
                if (strTypeID == "1") { al.Add("transact_type.text = '交款'"); }
                else if (strTypeID == "2") { al.Add("transact_type.text = '退款'"); }
                else if (strTypeID == "3") { al.Add("transact_type.text = '恢复'"); }
                else { al.Add("transact_type.text = '冲单'"); }
                al.Add("t_no.text = '" + dr["prepayinv_vchr"].ToString() + "'");

                // ZenriFen adds the cashier line and the short creation date, and hides compute_1.
                // DateTime.Parse throws on an empty or unparsable create_dat, and this method has
                // no handler of its own.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZenriFen)
                {
                    al.Add("t_oprationname.text='收费员:" + dr["oprationname"].ToString() + "'");
                    string str03 = DateTime.Parse(dr["create_dat"].ToString()).ToShortDateString();
                    al.Add("t_creatdate.text='" + str03 + "'");
                    al.Add("compute_1.Visible='0'");
                }

                // Bridatec_First prints the print count, for example '第3次打印' when printnumber_int
                // is 3.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Bridatec_First)
                {
                    al.Add("t_printnumber.text='第" + dr["printnumber_int"].ToString() + "次打印'");
                }


                // clsBIHPublic.XMLFile is saved here and put back after printing, so whatever the
                // printer lookup and print calls leave in this shared setting does not carry over
                // to later callers.
                string XMLFileBK = clsBIHPublic.XMLFile;
                string PrinterName = string.Empty;
                // The printer name comes from the HISPreInvoicePrinter entry of the HISPreCharge
                // section, with "AnyOne" passed as the third argument.
                PrinterName = clsBIHPublic.m_strReadXML("HISPreCharge", "HISPreInvoicePrinter", "AnyOne");
                int InvoiceStyleInt = 1;
                // TryParse sets InvoiceStyleInt to 0 when setting 1113 is not a number, so the
                // starting value 1 never survives a failed parse. Only exactly 2 selects the _js
                // template and its three-row print path; every other value selects the single-row
                // d_bih_prebill.
                int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1113", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out InvoiceStyleInt);
                if (InvoiceStyleInt == 2)
                {
                    clsInviocePrint.BillPrint_JS(PrinterName, "d_bih_prebill_js", al, false, false);
                }
                else
                {
                    clsInviocePrint.BillPrint(PrinterName, "d_bih_prebill", al, false, false);
                }
                clsBIHPublic.XMLFile = XMLFileBK;
            }
        }
        /// <summary>
        /// 打印结帐发票单
        /// </summary>
        /// <param name="ChargeNo">结帐流水号</param>
        /// <param name="RepNo">补发票号，如无则为空</param>
        /// <param name="DWC">接收结帐发票数据的报表单据</param>
        /// <param name="Scope">打印模式,2为住院发票，3为门诊发票，4为专属药房发票</param>
        public static void m_mthPreviewInvoiceBill(string ChargeNo, string RepNo, DataWindowControl DWC, int Scope, string HjalririaName)
        {
            ArrayList[] alAl;
            // m_mthGetInvoiceContent builds only alAl[0], and only for Scope 2.
            clsInviocePrint.m_mthGetInvoiceContent(ChargeNo, RepNo, Scope, HjalririaName, out alAl);   //内容ArrayList[0],添加前缀ArrayList[1]
            // The control is blanked before the new list is applied, so fields in the clear list
            // do not keep the previous invoice's text when the new content leaves them out.
            clsInviocePrint.m_mthClearInvoiceBill(DWC, Scope);
            clsInviocePrint.BillPreview(DWC, alAl[0]);
        }

        /// <summary>
        /// 打印结帐发票单
        /// </summary>
        /// <param name="ChargeNo">结帐流水号</param>
        /// <param name="RepNo">补发票号，如无则为空</param>
        /// <param name="Scope">打印模式,2为住院发票，3为门诊发票，4为专属药房发票</param>
        public static void m_mthPrintInvoiceBill(string ChargeNo, string RepNo, int Scope, string HjalririaName)
        {
            // XMLFile is restored at the end whatever Scope is, although only Scope 2 prints.
            string XMLFileBK = clsBIHPublic.XMLFile;
            ArrayList[] alAl;
            m_mthGetInvoiceContent(ChargeNo, RepNo, Scope, HjalririaName, out alAl);   //内容ArrayList[0],添加前缀ArrayList[1]
            if (Scope == 2)
            {
                // Scope 2 reads its printer from the HISInvoicePrinter entry of the HISCharge
                // section and prints through the printer-name overload, with no dialogs.
                string PrinterName = clsBIHPublic.m_strReadXML("HISCharge", "HISInvoicePrinter", "AnyOne");
                // Parameter 3047 is split on ';'. A setting of fewer than two tokens uses
                // d_invoice_prt; otherwise the second token names the template.
                List<string> lstInvName = clsBIHPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3047", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
                if (lstInvName.Count < 2)
                {
                    BillPrint(PrinterName, "d_invoice_prt", alAl[0], false, false);
                }
                else
                    BillPrint(PrinterName, lstInvName[1].ToString(), alAl[0], false, false);
            }

            clsBIHPublic.XMLFile = XMLFileBK;
        }

        /// <summary>
        /// 获得收费发票的内容（同时将收费发票与补发的收费发票区分开来）
        /// </summary>
        /// <param name="ChargeNo">收费流水号</param>
        /// <param name="RepNo">补发票号</param>
        /// <param name="Scope">打印模式,2为住院发票，3为门诊发票，4为专属药房发票</param>
        /// <param name="TextValueArr">回传的内容</param>
        public static void m_mthGetInvoiceContent(string ChargeNo, string RepNo, int Scope, string HjalririaName, out ArrayList[] TextValueArr)
        {
            // TextValueArr stays null for any Scope other than 2.
            TextValueArr = null;
            clsDcl_InviocePrint objInv = new clsDcl_InviocePrint();
            if (Scope == 2)
            {
                TextValueArr = new ArrayList[1];
                DataTable infodbt;
                DataTable feedbt;
                DataTable majoritydbt;
                DataTable sourcedbt;
                DataTable indatedbt;

                // The list is created before the query, so a failed query returns an empty list
                // rather than null. Callers then print or preview with no expressions applied.
                TextValueArr[0] = new ArrayList();
                // Only the first row of infodbt and of indatedbt is read. The query result must be
                // positive, and both tables must hold at least one row.
                if (objInv.m_lngGetInvoiceByChargeNo(ChargeNo, out infodbt, out feedbt, out majoritydbt, out sourcedbt, out indatedbt) > 0)
                {
                    // t_zyh combines the inpatient id and the admission count; for example, id
                    // 1001 with count 2 prints '1001(2)'.
                    TextValueArr[0].Add("t_zyh.text = '" + infodbt.Rows[0]["inpatientid_chr"].ToString() + "(" + infodbt.Rows[0]["inpatientcount_int"].ToString() + ")'");
                    TextValueArr[0].Add("t_area.text = '" + infodbt.Rows[0]["deptname_vchr"].ToString() + "'");
                    TextValueArr[0].Add("t_jzjlh.text = '" + infodbt.Rows[0]["jzjlh_vchr"].ToString() + "'");
                    // Convert.ToDateTime parses the string form using the current culture. Year,
                    // month and day go to three separate fields without zero padding, so March
                    // prints as '3'.
                    DateTime dat = Convert.ToDateTime(infodbt.Rows[0]["invdate_dat"].ToString());
                    TextValueArr[0].Add("t_year.text = '" + dat.Year.ToString() + "'");
                    TextValueArr[0].Add("t_month.text = '" + dat.Month.ToString() + "'");
                    TextValueArr[0].Add("t_day.text = '" + dat.Day.ToString() + "'");
                    TextValueArr[0].Add("t_name.text = '" + infodbt.Rows[0]["lastname_vchr"].ToString() + "'");
                    // class_int 1, 4 or 5 prints the mid-way settlement label, 2 or 6 the
                    // discharge label, and 3 the bad-debt label. Any other value adds no
                    // t_chargetype expression, so the template's own text stays.
                    string classInt = infodbt.Rows[0]["class_int"].ToString();
                    if (classInt == "1" || classInt == "4" || classInt == "5")
                    {
                        TextValueArr[0].Add("t_chargetype.text='中途结算'");
                    }
                    else if (classInt == "2" || classInt == "6")
                    {
                        TextValueArr[0].Add("t_chargetype.text='出院结算'");
                    }
                    else if (classInt == "3")
                    {
                        TextValueArr[0].Add("t_chargetype.text='呆账结算'");
                    }
                    string inpatient_dat = infodbt.Rows[0]["inpatient_dat"].ToString();
                    string outpatient_dat = infodbt.Rows[0]["outpatient_dat"].ToString();
                    string indatestring = "";
                    string outdatestring = "";
                    // The stay period printed comes from indatedbt's mindate and maxdate, joined
                    // by '至'.
                    indatestring = indatedbt.Rows[0]["mindate"].ToString();
                    outdatestring = indatedbt.Rows[0]["maxdate"].ToString();

                    TextValueArr[0].Add("t_indate.text = '" + indatestring + "至" + outdatestring + "'");

                    TextValueArr[0].Add("t_paytype.text = '" + infodbt.Rows[0]["paytypename_vchr"].ToString() + "'");

                    // Uses the same fen conversion as the prepayment slip: truncated toward zero,
                    // then split into eight place fields from t_sw down to t_f. t_total prints the
                    // original value formatted to two decimals.
                    decimal totalsum_mny = clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["totalsum_mny"]);
                    long Amount = decimal.ToInt64(decimal.Truncate(totalsum_mny * 100));
                    TextValueArr[0].Add("t_sw.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString((Amount / 10000000))).ToString() + "'");
                    Amount = Amount % 10000000;
                    TextValueArr[0].Add("t_w.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(Amount / 1000000)).ToString() + "'");
                    Amount = Amount % 1000000;
                    TextValueArr[0].Add("t_q.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(Amount / 100000)).ToString() + "'");
                    Amount = Amount % 100000;
                    TextValueArr[0].Add("t_b.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(Amount / 10000)).ToString() + "'");
                    Amount = Amount % 10000;
                    TextValueArr[0].Add("t_s.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(Amount / 1000)).ToString() + "'");
                    Amount = Amount % 1000;
                    TextValueArr[0].Add("t_y.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(Amount / 100)).ToString() + "'");
                    Amount = Amount % 100;
                    TextValueArr[0].Add("t_j.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(Amount / 10)).ToString() + "'");
                    Amount = Amount % 10;
                    TextValueArr[0].Add("t_f.text = '" + clsCommon.NumberToChineseNumber(Convert.ToString(Amount / 1)).ToString() + "'");
                    TextValueArr[0].Add("t_total.text = '" + totalsum_mny.ToString("0.00") + "'");
                    // status_int 2 sets a '-' prefix for the itemised amounts below. t_total and
                    // the upper-case place fields never carry it.
                    string NegativeStr = infodbt.Rows[0]["status_int"].ToString();
                    if (NegativeStr == "2")
                    {
                        NegativeStr = "-";
                    }
                    else
                    {
                        NegativeStr = "";
                    }

                    // t_acctsum takes four forms. With status 2, an account amount of 100 and a
                    // special-approval amount of 20 give '-100.00+20.00(特批)'. Only the account
                    // amount gives '100.00' with the prefix. Only the special-approval amount
                    // gives '20.00(特批)' without the prefix. Neither gives an empty text.
                    if (clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["acctsum_mny"]) != 0)
                    {
                        if (clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["discar_mny"]) != 0)
                        {
                            TextValueArr[0].Add("t_acctsum.text = '" + NegativeStr + clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["acctsum_mny"]).ToString("0.00") + "+" + clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["discar_mny"]).ToString("0.00") + "(特批)'");
                        }
                        else
                        {
                            TextValueArr[0].Add("t_acctsum.text = '" + NegativeStr + clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["acctsum_mny"]).ToString("0.00") + "'");
                        }
                    }
                    else if (clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["discar_mny"]) != 0)
                    {
                        TextValueArr[0].Add("t_acctsum.text = '" + clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["discar_mny"]).ToString("0.00") + "(特批)'");
                    }
                    else
                    {
                        TextValueArr[0].Add("t_acctsum.text = ''");
                    }

                    string paytypeid = "";
                    // The paytypeid from this lookup decides both the (单位挂账) suffix below and
                    // whether the detail queries for lists 3013 and 0008 run.
                    objInv.m_lngGetPayTypeByChargeNo(ChargeNo, out paytypeid);
                    List<string> lstPay = null;
                    // A non-zero sbsum_mny fills t_sbsum, t_sbsum2 and the upper-case t_dx_sbsum.
                    // t_sbsum gets the (单位挂账) suffix only if paytypeid is one of the ';'-separated
                    // codes in parameter 3065. When the amount is zero, only t_sbsum is cleared,
                    // and t_sbsum2 and t_dx_sbsum get no expression.
                    if (clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["sbsum_mny"]) != 0)
                    {
                        lstPay = clsBIHPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3065", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
                        if (lstPay.Contains(paytypeid))
                        {
                            TextValueArr[0].Add("t_sbsum.text = '" + NegativeStr + clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["sbsum_mny"]).ToString("0.00") + "(单位挂账)'");
                        }
                        else
                        {
                            TextValueArr[0].Add("t_sbsum.text = '" + NegativeStr + clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["sbsum_mny"]).ToString("0.00") + "'");
                        }
                        TextValueArr[0].Add("t_sbsum2.text = '" + NegativeStr + clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["sbsum_mny"]).ToString("0.00") + "'");
                        TextValueArr[0].Add("t_dx_sbsum.text = '" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(infodbt.Rows[0]["sbsum_mny"])) + "'");
                    }
                    else
                    {
                        TextValueArr[0].Add("t_sbsum.text = ''");
                    }

                    TextValueArr[0].Add("t_gatheremp.text = '" + infodbt.Rows[0]["empno_chr"].ToString() + "'");
                    TextValueArr[0].Add("t_empname.text = '" + infodbt.Rows[0]["empname"].ToString() + "'");





                    // agentdbt stays an empty table unless the pay type is in list 3013 (or, for
                    // hjalriria "008", list 0008). Empty means k is 0 and the fee table is left as
                    // loaded.
                    lstPay = clsBIHPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3013", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
                    DataTable agentdbt = new DataTable();
                    if (lstPay.Count > 0 && lstPay.Contains(paytypeid))
                    {
                        objInv.m_lngGetInvoiceByChargeNo(ChargeNo, out agentdbt);
                    }

                    // Parameter 1000 picks hjalriria-specific branches by plain string compare
                    // ("005", "008", "015"), separately from m_enmHjalriria.
                    string hosid = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (hosid == "008")
                    {
                        lstPay = clsBIHPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0008", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
                        if (lstPay.Count > 0 && lstPay.Contains(paytypeid))
                        {
                            objInv.m_lngGetInvoiceByChargeNo_tornevel(ChargeNo, out agentdbt);
                        }
                    }
                    int k = agentdbt.Rows.Count;
                    DataRow dr1 = null;
                    decimal ttotalmny = 0;
                    // For "005", every detail row adds to ttotalmny, and rows with ismepay_int 1
                    // are skipped after being counted. Rows whose category is in list 3014 print
                    // t_zfxyf when the category is 4011 and t_zfzyf otherwise. Rows in list 3015
                    // print t_zfcw. Matched rows are renamed to category "****", so their money no
                    // longer groups under any charge category below.
                    if (k > 0 && hosid == "005")
                    {
                        List<string> lstCatYB = clsBIHPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3014", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
                        List<string> lstCatJZH = clsBIHPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3015", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
                        List<string> lstFactItem = new List<string>();
                        lstFactItem.Add("4012");
                        lstFactItem.Add("4024");
                        List<string> lstNotFactItem = new List<string>();
                        lstNotFactItem.Add("4011");
                        for (int i = 0; i < k; i++)
                        {
                            dr1 = agentdbt.Rows[i];
                            ttotalmny = ttotalmny + clsCommon.ConvertObjToDecimal(dr1["totalsum_mny"].ToString());
                            if (dr1["ismepay_int"].ToString() == "1") continue; //药品不参加自付算计
                            // If several rows match the same field, each adds an expression, and
                            // the last one applied wins because a later Modify overwrites the
                            // earlier text.
                            if (lstCatYB.Contains(dr1["itemcatid_chr"].ToString()))
                            {
                                if (lstNotFactItem.Contains(dr1["itemcatid_chr"].ToString()))
                                {
                                    dr1["itemcatid_chr"] = "****";
                                    TextValueArr[0].Add("t_zfxyf.text = '" + NegativeStr + dr1["totalsum_mny"].ToString() + "'");
                                }
                                else
                                {
                                    dr1["itemcatid_chr"] = "****";
                                    TextValueArr[0].Add("t_zfzyf.text = '" + NegativeStr + dr1["totalsum_mny"].ToString() + "'");
                                }

                            }
                            // This test sees the category after any 3014 rewrite, so a row already
                            // renamed to "****" matches here only if "****" is itself in list
                            // 3015.
                            if (lstCatJZH.Contains(dr1["itemcatid_chr"].ToString()))
                            {
                                dr1["itemcatid_chr"] = "****";
                                TextValueArr[0].Add("t_zfcw.text = '" + NegativeStr + dr1["totalsum_mny"].ToString() + "'");
                            }
                        }
                        // The detail table replaces the fee table only when its row totals add up
                        // exactly to the invoice total. Otherwise the original fee rows are
                        // grouped below, and the "****" renames, made only in agentdbt, do not
                        // affect them.
                        if (ttotalmny == clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["totalsum_mny"].ToString()))
                        {
                            feedbt = agentdbt;
                        }
                    }
                    else if (k > 0 && hosid == "008")
                    {
                        // For "008" the detail rows from the _tornevel query always replace the fee
                        // table, with no total check.
                        feedbt = agentdbt;
                        DataTable dtFloor = new DataTable();
                        // Floor-level amounts are printed only when the query succeeds and returns
                        // a row. Unparsable values print as 0.00, because TryParse leaves them at
                        // 0.
                        if (objInv.m_lngGetYBFloorLevel_tornevel(ChargeNo, out dtFloor) > 0 && dtFloor.Rows.Count > 0)
                        {
                            decimal floormny = 0;
                            decimal floorsubmny = 0;
                            decimal.TryParse(dtFloor.Rows[0]["floorlevelmny_int"].ToString(), out floormny);
                            decimal.TryParse(dtFloor.Rows[0]["submny"].ToString(), out floorsubmny);
                            TextValueArr[0].Add("t_floormny.text = '" + floormny.ToString("0.00") + "'");
                            TextValueArr[0].Add("t_ybsubmny.text = '" + floorsubmny.ToString("0.00") + "'");
                        }
                    }
                    //打印门诊报销病例费，药剂费，检查费，化验费，治疗费，手术费（补丁需求）
                    Hashtable hasht = new Hashtable();
                    // hasht sums totalsum_mny per itemcatid_chr. The first row of a category
                    // stores its text as is, and later rows convert and add; for example, rows of
                    // 10.00 and 5.50 under one category give 15.50.
                    k = feedbt.Rows.Count;
                    for (int i = 0; i < k; i++)
                    {
                        dr1 = feedbt.Rows[i];
                        if (hasht.ContainsKey(dr1["itemcatid_chr"].ToString()))
                        {
                            hasht[dr1["itemcatid_chr"].ToString()] = clsCommon.ConvertObjToDecimal(hasht[dr1["itemcatid_chr"].ToString()]) + clsCommon.ConvertObjToDecimal(dr1["totalsum_mny"].ToString());
                        }
                        else
                        {
                            hasht.Add(dr1["itemcatid_chr"].ToString(), dr1["totalsum_mny"].ToString());
                        }
                    }

                    string strCatID = "";//项目类型

                    string Major = string.Empty;
                    // The majoritydbt from the invoice query is replaced here by the
                    // charge-category definition list. Each row's prtclt_vchr names the template
                    // field, and type_int says how its amount is found.
                    objInv.m_lngGetDefChargeCat("4", "1", out majoritydbt);
                    k = majoritydbt.Rows.Count;
                    for (int i = 0; i < k; i++)
                    {
                        dr1 = majoritydbt.Rows[i];
                        strCatID = dr1["catid_chr"].ToString();
                        Major = dr1["prtclt_vchr"].ToString().Trim();
                        string type_int = dr1["type_int"].ToString();
                        // type_int 0 maps one category to one field. The field gets the summed
                        // amount with the sign prefix, or an empty text when the fee table had no
                        // such category; zero or negative totals are still printed.
                        if (type_int == "0")
                        {
                            if (!hasht.ContainsKey(strCatID))
                            {
                                TextValueArr[0].Add(Major + ".text = ''");
                            }
                            else
                            {
                                TextValueArr[0].Add(Major + ".text = '" + NegativeStr + clsCommon.ConvertObjToDecimal(hasht[strCatID]).ToString("0.00") + "'");

                                //同时打印报销费用名称
                                if (hosid == "015")
                                {
                                    // For hosid "015", the category name also goes into the field
                                    // whose name is Major with "1" appended; a field t_a gets its
                                    // name in t_a1.
                                    TextValueArr[0].Add(Major + 1.ToString() + ".text='" + dr1["CATNAME_VCHR"].ToString() + "'");
                                }
                            }
                        }
                        //换行方式的费用项目
                        else if (type_int == "1")
                        {
                            // type_int 1 sums several categories listed in compexp_vchr, joined by
                            // '+'; a full-width plus is first turned into an ASCII one. Example:
                            // "0001+0002" with sums 12.00 and 3.00 prints 15.00. Listed categories
                            // missing from the fee table add nothing, a total of zero or below
                            // prints empty, and other type_int values add no expression.
                            string compexp_vchr = dr1["compexp_vchr"].ToString().Trim().Replace("＋", "+");
                            decimal majoritymny = 0;
                            ArrayList arrMajority = clsBIHPublic.m_ArrGettoken(compexp_vchr, "+");
                            for (int j = 0; j < arrMajority.Count; j++)
                            {
                                strCatID = arrMajority[j].ToString().Trim();
                                if (hasht.ContainsKey(strCatID))
                                {
                                    majoritymny = majoritymny + clsCommon.ConvertObjToDecimal(hasht[strCatID]);
                                }
                            }
                            if (majoritymny > 0)
                            {
                                TextValueArr[0].Add(Major + ".text = '" + NegativeStr + majoritymny.ToString("0.00") + "'");
                            }
                            else
                            {
                                TextValueArr[0].Add(Major + ".text = ''");
                            }
                        }
                    }

                    //其他支付方式打印（补丁需求）
                    decimal prepaysum = 0;
                    decimal refundsum = 0;
                    decimal rerecsum = 0;
                    decimal paysum = 0;
                    decimal acct = 0;
                    decimal acctsum = 0;
                    decimal lackSum = 0;
                    // acct is the sbsum_mny amount. The settlement below compares it with the sum
                    // of the payment rows.
                    acct = clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["sbsum_mny"]);

                    // Each payment row adds |paysum_mny| minus |refusum_mny| to acctsum. Rows with
                    // paytype_int 0 add only their paid amount to prepaysum. Every other row adds
                    // its net amount to paysum and appends that amount to paywayzf.
                    k = sourcedbt.Rows.Count;
                    dr1 = null;
                    string paywayzf = "";
                    DataTable dt = null;
                    objInv.m_lngGetPayType(out dt);
                    for (int i = 0; i < k; i++)
                    {
                        dr1 = sourcedbt.Rows[i];
                        string paytypeint = dr1["paytype_int"].ToString();
                        acctsum += (Math.Abs(clsCommon.ConvertObjToDecimal(dr1["paysum_mny"].ToString())) - Math.Abs(clsCommon.ConvertObjToDecimal(dr1["refusum_mny"].ToString())));
                        if (paytypeint == "0")
                        {
                            prepaysum += Math.Abs(clsCommon.ConvertObjToDecimal(dr1["paysum_mny"].ToString()));
                        }
                        else
                        {
                            decimal pay = Math.Abs(clsCommon.ConvertObjToDecimal(dr1["paysum_mny"].ToString())) - Math.Abs(clsCommon.ConvertObjToDecimal(dr1["refusum_mny"].ToString()));

                            paysum = paysum + pay;
                            try
                            {
                                // The label uses the pay-type table row at position paytype_int,
                                // taken as a row index rather than matched by id. It splits
                                // paytype_vchr on '.' and appends the first character of the
                                // second part in parentheses, so a net 50 and a name of the form
                                // 'code.name' give '50(n)'. Any failure, such as an index out of
                                // range or a name without '.', appends the bare number. Entries
                                // are joined with no separator.
                                Int16 index = Convert.ToInt16(dr1["paytype_int"].ToString());
                                string[] arr = dt.Rows[index]["paytype_vchr"].ToString().Split(new char[] { '.' });
                                paywayzf += pay.ToString() + "(" + arr[1].Substring(0, 1) + ")";
                            }
                            catch
                            {
                                paywayzf += pay.ToString();
                            }
                        }
                    }
                    // Worked example: acct is 1000, with a prepayment row paying 800 and a cash
                    // row paying 300. acctsum is 1100, prepaysum 800 and paysum 300, so refundsum
                    // is 300. rerecsum is 800 - (1000 - 300) = 100, printed in t_refundsum under
                    // the signature label.
                    if (paysum > 0)
                    {
                        refundsum = paysum;
                    }
                    if (prepaysum > 0)//预交款支付
                    {
                        rerecsum = prepaysum - (acct - paysum);
                    }

                    // When the rows add up to less than acct, the shortfall prints as a negative
                    // t_lacksum and no refund is shown. Example: acct 1000 and one prepayment of
                    // 600 give lackSum -400 and rerecsum 0.
                    if (acctsum < acct) //账户欠款
                    {
                        lackSum = acctsum - acct;
                        rerecsum = 0;
                    }
                    // Without a prepayment, refundsum is the whole net sum, so any non-zero net
                    // sum shows the paywayzf text.
                    if (prepaysum == 0)//无预交款支付
                    {
                        refundsum = acctsum;
                    }
                    if (prepaysum != 0)
                    {
                        TextValueArr[0].Add("t_prepaysum.text = '" + prepaysum.ToString("0.00") + "'");
                    }
                    else
                    {
                        TextValueArr[0].Add("t_prepaysum.text = ''");
                    }

                    if (refundsum != 0)
                    {
                        // t_rerecsum prints the paywayzf text, not the rerecsum number; rerecsum
                        // is printed in t_refundsum below.
                        TextValueArr[0].Add("t_rerecsum.text = '" + paywayzf.ToString() + "'");
                    }
                    else
                    {
                        TextValueArr[0].Add("t_rerecsum.text = ''");
                    }

                    if (rerecsum != 0)
                    {
                        TextValueArr[0].Add("t_refundmentdiograph.text = '退款签收'");
                        TextValueArr[0].Add("t_refundsum.text = '" + rerecsum.ToString("0.00") + "'");
                    }
                    else
                    {
                        // With no refund, the label is both blanked and hidden.
                        TextValueArr[0].Add("t_refundmentdiograph.text = ''");
                        TextValueArr[0].Add("t_refundmentdiograph.Visible = '0'");
                        TextValueArr[0].Add("t_refundsum.text = ''");
                    }

                    if (lackSum != 0)
                    {
                        TextValueArr[0].Add("t_lacksum.text = '" + lackSum.ToString("0.00") + "'");
                    }
                    else
                    {
                        TextValueArr[0].Add("t_lacksum.text = ''");
                    }

                    //发票专有信息
                    if (RepNo == "")
                    {
                        // An empty RepNo prints the stored invoice number. Any other value,
                        // including null (which does not equal ""), prints RepNo as the invoice
                        // number and marks the stored one as *REPEAT(...)*.
                        TextValueArr[0].Add("t_fph.text = '" + infodbt.Rows[0]["invoiceno_vchr"].ToString() + "'");
                        TextValueArr[0].Add("t_repeatinvono.text = ''");
                    }
                    else
                    {
                        TextValueArr[0].Add("t_fph.text = '" + RepNo + "'");
                        TextValueArr[0].Add("t_repeatinvono.text = '*REPEAT(" + infodbt.Rows[0]["invoiceno_vchr"].ToString() + ")*'");
                    }

                    // Bridatec_First adds four supplementary payment lines, each with its label
                    // and the sign prefix; a column that converts to zero prints 0.00.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Bridatec_First)
                    {
                        TextValueArr[0].Add("t_bcyltczf1.text = '补充1支付：" + NegativeStr + clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["bcyltczf1"]).ToString("0.00") + "'");
                        TextValueArr[0].Add("t_bcyltczf2.text = '补充2支付：" + NegativeStr + clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["bcyltczf2"]).ToString("0.00") + "'");
                        TextValueArr[0].Add("t_bcyltczf3.text = '补充3支付：" + NegativeStr + clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["bcyltczf3"]).ToString("0.00") + "'");
                        TextValueArr[0].Add("t_qtzhifu.text = '其他支付：" + NegativeStr + clsCommon.ConvertObjToDecimal(infodbt.Rows[0]["qtzhifu"]).ToString("0.00") + "'");
                    }

                }
            }
        }
        /// <summary>
        /// 清空报表中发票数据内容
        /// </summary>
        /// <param name="dwc">发票单据</param>
        /// <param name="Scope">打印位置</param>
        public static void m_mthClearInvoiceBill(DataWindowControl dwc, int Scope)
        {
            // Only Scope 2 is cleared; for other scopes the control is left unchanged.
            if (Scope == 2)
            {
                // These fixed fields use Modify without a handler, so an exception from any of
                // them propagates to the caller. Fields that the content builder sets but this
                // list omits, such as t_jzjlh, t_chargetype or t_empname, change only when new
                // content sets them again.
                dwc.Modify("t_zyh.text = ''");
                dwc.Modify("t_area.text = ''");
                dwc.Modify("t_year.text = ''");
                dwc.Modify("t_month.text = ''");
                dwc.Modify("t_day.text = ''");
                dwc.Modify("t_name.text = ''");
                dwc.Modify("t_indate.text = ''");
                dwc.Modify("t_outdate.text = ''");
                dwc.Modify("t_paytype.text = ''");
                dwc.Modify("t_sw.text = ''");
                dwc.Modify("t_w.text = ''");
                dwc.Modify("t_q.text = ''");
                dwc.Modify("t_b.text = ''");
                dwc.Modify("t_s.text = ''");
                dwc.Modify("t_y.text = ''");
                dwc.Modify("t_j.text = ''");
                dwc.Modify("t_f.text = ''");
                dwc.Modify("t_total.text = ''");
                dwc.Modify("t_acctsum.text = ''");
                dwc.Modify("t_sbsum.text = ''");
                dwc.Modify("t_gatheremp.text = ''");
                clsDcl_InviocePrint cls = new clsDcl_InviocePrint();
                DataTable dt;
                // The category field names come from m_lngGetDefChargeCat with "5" as the first
                // argument, while the content builder passes "4", so the two lists can name
                // different fields. A failure to blank any one field is ignored.
                cls.m_lngGetDefChargeCat("5", "1", out dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        dwc.Modify(dt.Rows[i]["prtclt_vchr"].ToString().Trim() + ".text = ''");
                    }
                    catch
                    { }
                }


                dwc.Modify("t_prepaysum.text = ''");
                dwc.Modify("t_rerecsum.text = ''");
                dwc.Modify("t_refundsum.text = ''");
                dwc.Modify("t_lacksum.text= ''");
                dwc.Modify("t_fph.text = ''");
                dwc.Modify("t_repeatinvono.text = ''");
            }
        }

        //挂号单打印
        public static void m_mthPrintOPRegBill(DataTable dtSource)
        {
            // Only the first row of dtSource is used. Each value is read by column name and
            // trimmed before it is placed in its field.
            DataRow dr = dtSource.Rows[0];
            ArrayList al = new ArrayList();
            al.Add("t_ghlx.text = '" + dr["registertype"].ToString().Trim() + "'");
            al.Add("t_jzkh.text = '" + dr["patienCard"].ToString().Trim() + "'");
            al.Add("t_fph.text = '" + dr["txtNO"].ToString().Trim() + "'");
            al.Add("t_xm.text = '" + dr["patientname"].ToString().Trim() + "'");
            al.Add("t_jzh.text = '" + dr["orderno"].ToString().Trim() + "'");
            al.Add("t_kb.text = '" + dr["strDiagdept"].ToString().Trim() + "'");
            al.Add("t_ysm.text = '" + dr["doctorName"].ToString().Trim() + "'");
            // The fee and total fields get a '￥' prefix inside the quotes; the stored text follows
            // it unchanged.
            al.Add("t_ghf.text = '￥" + dr["decimal1"].ToString().Trim() + "'");
            al.Add("t_zj.text = '￥" + dr["decimal2"].ToString().Trim() + "'");
            al.Add("t_jzr.text = '" + dr["date"].ToString().Trim() + "'");
            al.Add("t_cdfph.text = '" + dr["txtRepeatNo"].ToString().Trim() + "'");
            al.Add("t_ghy.text = '" + dr["strEmpt"].ToString().Trim() + "'");
            al.Add("t_gfylzh.text = '" + dr["txtgfylzh"].ToString().Trim() + "'");
            al.Add("t_gfgzdw.text = '" + dr["txtgfgzdw"].ToString().Trim() + "'");
            al.Add("t_hostname.text = '" + dr["txtHjalriria"].ToString().Trim() + "'");
            // Prints d_op_regbill_prt with neither dialog, on the printer named by the
            // OpRegBillPrinter entry of the register section. Unlike the invoice methods, this one
            // does not save or restore XMLFile.
            clsInviocePrint.BillPrint(clsBIHPublic.m_strReadXML("register", "OpRegBillPrinter", "AnyOne"), "d_op_regbill_prt", al, false, false);
        }
    }
}
