/*
 * Fills charge invoice layouts from service data and either previews them in a DataWindowControl
 * or prints them. Each entry point reads one invoice by charge number or invoice number, plus the
 * charge-category print map, through service proxies whose exceptions are only logged, and fills
 * nothing unless all five tables have rows. The overloads without dtdReInfo also call
 * m_lngGetJYYLYBCharge and pick one of three paths: two fill the d_op_invoice_new_jyyl layout
 * directly, and the third builds Modify strings that it hands to clsOpdPublic. The field
 * m_str_OBJECT_PRINT carries the last chosen layout name into later calls on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
//using jalmeDor.Base.Login.Info;
using Opd.Print.Invoice.Gui;
using Sybase.DataWindow;

namespace jalmeDor.Opd.Print.Invoice.Gui
{
    /// <summary>
    /// Apart from the constructor, m_str_OBJECT_PRINT is the only field any method writes. One
    /// instance used for several invoices therefore carries the layout name chosen by one call into
    /// the next call.
    /// </summary>
    class clsChargeInvoicePrinter_DALBERIA
    {

        /// <summary>
        /// Layout name the default path renders. It starts as d_invoice_prt. The settlement paths
        /// overwrite it with d_op_invoice_new_jyyl, and the dtdReInfo overloads overwrite it with
        /// d_invoice_prt_tj when that table has rows. Nothing resets it, so a later default-path
        /// call on the same instance uses whatever name was stored last.
        /// </summary>
        public string m_str_OBJECT_PRINT = "d_invoice_prt";

        /// <summary>
        /// Field initializers run when the instance is built, so this is a snapshot of the global
        /// hjalriria ID at that moment. The methods below read
        /// clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR directly each time instead.
        /// </summary>
        private string m_strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        /// <summary>
        /// Same construction-time snapshot for the name. The receiving unit printed on every layout
        /// comes from _strHjalririaName, not from this field.
        /// </summary>
        private string m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
  
        /// <summary>
        /// Starts as a fixed enum member, and the constructor then replaces it with the caller's
        /// value, so every constructed instance holds what was passed in.
        /// </summary>
        enmHjalriria _emnHjalririaFlag = enmHjalriria.合肥市第一人民医院;
        /// <summary>
        /// Written into t_shoukuandanwei by every fill path. A null argument concatenates as empty
        /// text, so that layout field simply prints blank.
        /// </summary>
        string _strHjalririaName = "";
        /// <summary>
        /// The hjalriria name given here is printed as the receiving unit (t_shoukuandanwei) on
        /// every layout.
        /// </summary>
        public clsChargeInvoicePrinter_DALBERIA(enmHjalriria p_emnHjalririaFlag, string p_strHjalririaName)
        {
            // Both arguments are stored exactly as given, with no null or empty check.
            _emnHjalririaFlag = p_emnHjalririaFlag;
            _strHjalririaName = p_strHjalririaName;
        }

        /// <summary>
        /// 该方法用于调试打印
        /// </summary>
        private void m_mthPrintDataTable(DataTable dtb1, string tableName)
        {
            // Debug helper that writes a whole DataTable into the error log. The text is the table
            // name and a colon, then each column name, then each row's values. Every name and
            // value is followed by a tab, and every data row ends with a newline.
            string InforSend = tableName + ":";
            // A null table, or one with no rows, logs nothing at all, not even the table name
            // built just above.
            if (dtb1 == null || dtb1.Rows.Count == 0)
                return;
            clsLogText ObjLogText = new clsLogText();
            for (int i = 0; i < dtb1.Columns.Count; i++)
            {
                // Column names are appended in column order, so the values written below can be
                // matched to their names by position.
                InforSend = InforSend + dtb1.Columns[i].ColumnName + "\t"; // 字段名称 
            }
            for (int i = 0; i < dtb1.Rows.Count; i++)
            {
                for (int j = 0; j < dtb1.Columns.Count; j++)
                {
                    // Each cell goes through ToString, so a DBNull cell comes out as empty text
                    // between two tabs.
                    InforSend = InforSend + dtb1.Rows[i][j].ToString() + "\t"; // 字段数值
                }

                InforSend = InforSend + Environment.NewLine;
            }
            // The whole dump is one LogError entry, so a large table gives a single very long log
            // message.
            ObjLogText.LogError(InforSend);
        }

        /// <summary>
        /// Previews one invoice in p_objDwc. p_strInvoNo is read as a charge number when
        /// p_blnIsChargeNo is true and as an invoice number otherwise. After the three fetches, a
        /// non-empty dtbJYYLYB together with a non-null control selects the first settlement fill.
        /// Otherwise a non-empty dtbJYYLYBItem selects the second, which uses the same layout with
        /// dashes. Anything else falls to the default layout, built as a Modify list.
        /// </summary>
        public void m_mthBillPreview(string p_strInvoNo, bool p_blnIsChargeNo, string p_strPrinterName, DataWindowControl p_objDwc)
        {
            // Collects DataWindow Modify strings of the form name.text = 'value'. Only the default
            // branch adds to it, and the whole list goes to clsOpdPublic.m_mthBillPreview at the
            // very end.
            List<string> lstOutParam = new List<string>();
            Inf_clsSvc_ChargeInvoicePrinter_3Y ObjSvc_clsSvc_ChargeInvoicePrinter_3Y = null;

            // These four are filled as out parameters by the invoice lookup. They stay null if the
            // proxy cannot be created or the call throws first, and the five-table check below
            // then turns that into no preview at all.
            DataTable dtbInvoice = null;
            DataTable dtbItemCat = null;
            DataTable dtbPayment = null;
            DataTable dtbItem = null;
			
			// Charge-category print map. In the default branch each of its rows ties a category
			// id, or a '+' expression of ids, to a layout text field named in prtclt_vchr.
			DataTable dtbDefChargeCat = null;
			
            // Holds each service return code in turn; every later call overwrites the one before.
            long lngRes = 0;
			try
			{
				// A fresh proxy is created for each lookup and dropped in the finally block, so no
				// proxy outlives this method.
				ObjSvc_clsSvc_ChargeInvoicePrinter_3Y = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_3Y>();
                // The flag only picks which lookup runs; both return the same four tables in the
                // same order.
                if (p_blnIsChargeNo)
                {
                    lngRes = ObjSvc_clsSvc_ChargeInvoicePrinter_3Y.m_lngGetOPInvoiceByChargeNo(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbInvoice, out dtbItemCat, out dtbPayment, out dtbItem);
                }
                else
                {
                    lngRes = ObjSvc_clsSvc_ChargeInvoicePrinter_3Y.m_lngGetOPInvoiceByInvoNo(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbInvoice, out dtbItemCat, out dtbPayment, out dtbItem);
                }
            }
            catch(Exception exp)
            {
				// The failure is logged with the exception message and swallowed, and the method
				// goes on with whatever out tables had been assigned.
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件(clsSvc_ChargeInvoicePrinter_CP)操作异常，" + exp.Message);
            }
			finally
			{
				if (ObjSvc_clsSvc_ChargeInvoicePrinter_3Y != null)
				{
					ObjSvc_clsSvc_ChargeInvoicePrinter_3Y = null;//帮助垃圾回收,释放内存
				}
			}
            
            // This second proxy is independent of the first. Its failure still lets the invoice
            // tables load, but the missing category map then fails the five-table check.
            Inf_clsSvc_ChargeInvoicePrinter_Common ObjSvc_clsSvc_ChargeInvoicePrinter_Common = null;

			try
			{
				ObjSvc_clsSvc_ChargeInvoicePrinter_Common = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
				lngRes = ObjSvc_clsSvc_ChargeInvoicePrinter_Common.m_lngGetDefChargeCat("8", "1", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbDefChargeCat);
			}
			catch(Exception exp)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Common)操作异常，" + exp.Message);
			}
			finally
			{
				if (ObjSvc_clsSvc_ChargeInvoicePrinter_Common != null)
				{
					ObjSvc_clsSvc_ChargeInvoicePrinter_Common = null;//帮助垃圾回收,释放内存
				}
			}

            // Created empty up front. If the proxy cannot be created, or the call throws before
            // assigning them, the Rows.Count tests below then see zero rows instead of a null
            // table.
            DataTable dtbJYYLYB = new DataTable();
            DataTable dtbJYYLYBItem = new DataTable();
            Inf_clsSvc_ChargeInvoicePrinter_3Y objSvc_clsSvc_ChargeInvoicePrinter_3Y = null;
            try
            {
				 objSvc_clsSvc_ChargeInvoicePrinter_3Y = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_3Y>();

                // Turns the charge-number flag into the integer this lookup takes: 1 for a charge
                // number and 0 for an invoice number.
                int temp = 0;
                if (p_blnIsChargeNo) temp = 1;
                lngRes = objSvc_clsSvc_ChargeInvoicePrinter_3Y.m_lngGetJYYLYBCharge(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, temp, out dtbJYYLYB, out dtbJYYLYBItem);
                
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Common)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSvc_clsSvc_ChargeInvoicePrinter_3Y != null)
                {
                    objSvc_clsSvc_ChargeInvoicePrinter_3Y = null;//帮助垃圾回收,释放内存
                }
            }

            // Library path for the chosen layout. clsGlobalValueTool resolves it from the
            // 'opd.invoice' group and the layout name.
            String LibraryList="";

            // Order matters here. dtbJYYLYB wins even when dtbJYYLYBItem also has rows, and this
            // branch also needs a non-null control. With a null control, the choice moves on to
            // the dtbJYYLYBItem test.
            if (dtbJYYLYB.Rows.Count > 0 && p_objDwc != null)
            {

                // Switches the shared layout name, which stays switched after this call returns.
                m_str_OBJECT_PRINT = "d_op_invoice_new_jyyl";
                // LibraryList is set before DataWindowObject so the control can find the named
                // layout in that library when the object is assigned.
                LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", m_str_OBJECT_PRINT);
                p_objDwc.LibraryList = LibraryList;
                p_objDwc.DataWindowObject = m_str_OBJECT_PRINT;

                // All five fetched tables must be non-null and non-empty. Otherwise the layout is
                // loaded into the control but nothing is filled or printed.
                if (
                 dtbInvoice != null && dtbInvoice.Rows.Count > 0 &&
                 dtbItemCat != null && dtbItemCat.Rows.Count > 0 &&
                 dtbPayment != null && dtbPayment.Rows.Count > 0 &&
                 dtbItem != null && dtbItem.Rows.Count > 0 &&
                 dtbDefChargeCat != null && dtbDefChargeCat.Rows.Count > 0
                    )
                {

                    // Only the first header row is used; any further rows in dtbInvoice are
                    // ignored.
                    DataRow dr_undocharge = dtbInvoice.Rows[0];

                    // A status of 2 becomes a minus sign and any other status becomes empty text.
                    String status_int = dr_undocharge["status_int"].ToString();

                    if (status_int == "2")
                    {
                        status_int = "-";
                    }
                    else
                    {
                        status_int = "";
                    }

                    //横线框修改票据
                    p_objDwc.Modify("t_fph.text = '" + dtbInvoice.Rows[0]["INVOICENO_VCHR"].ToString() + "'");
                    // The stored date text must be parseable by DateTime.Parse, or the call throws
                    // and ends the preview. It is shown in the Chinese year-month-day form.
                    p_objDwc.Modify("t_kprq.text = '" + DateTime.Parse(dtbInvoice.Rows[0]["INVDATE_DAT"].ToString()).ToString("yyyy年MM月dd日") + "'");
                    p_objDwc.Modify("t_xm.text = '" + dtbInvoice.Rows[0]["PATIENTNAME_CHR"].ToString() + "'");
                    p_objDwc.Modify("t_xb.text = '" + dtbInvoice.Rows[0]["sex_chr"].ToString() + "'");

                    // The header fields from here down to the feetotal slices come from the first
                    // dtbJYYLYB row only.
                    p_objDwc.Modify("t_lsh.text = '" + dtbJYYLYB.Rows[0]["jslsh"].ToString() + "'");
                    p_objDwc.Modify("t_mzh.text = '" + dtbJYYLYB.Rows[0]["register"].ToString() + "'");
                    p_objDwc.Modify("t_jzlx.text = '" + dtbJYYLYB.Rows[0]["ybdictname_chr"].ToString() + "'");
                    // The setlday value is printed as yyyy-MM-dd, unlike the invoice date above.
                    p_objDwc.Modify("t_jzrq.text = '" + DateTime.Parse(dtbJYYLYB.Rows[0]["setlday"].ToString()).ToString("yyyy-MM-dd") + "'");
                    // Always blanked; no column feeds this field in this branch.
                    p_objDwc.Modify("t_yljglx.text = ''");
                    p_objDwc.Modify("t_yblx.text = '" + dtbJYYLYB.Rows[0]["yblx"].ToString() + "'");
                    // Only the first nine characters of cardinfo are printed. A value shorter than
                    // nine characters makes Substring throw.
                    p_objDwc.Modify("t_ybbh.text = '" + dtbJYYLYB.Rows[0]["cardinfo"].ToString().Substring(0, 9) + "'");

                    // feepay is a fixed-width text record, read as ten-character slices that start
                    // at multiples of 10 from 10 to 150. The last slice ends at character 160, so
                    // the record must be at least that long.
                    string feepay = dtbJYYLYB.Rows[0]["feepay"].ToString();
                    // Each slice goes through clsOpdPublic.m_decConvertObjToDecimal and is then
                    // formatted with exactly two decimals. For example, a slice that converts to
                    // 12.5 prints as 12.50.
                    p_objDwc.Modify("t_ybtc.text = '" + clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(70, 10)).ToString("0.00") + "'");
                    p_objDwc.Modify("t_qtzf.text = '" + clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(140, 10)).ToString("0.00") + "'");
                    p_objDwc.Modify("t_dbbx.text = '" + clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(110, 10)).ToString("0.00") + "'");
                    // The text ' )' is appended after the amount here, and again on t_gjzh below.
                    p_objDwc.Modify("t_ylbz.text = '" + clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(150, 10)).ToString("0.00") + " )'");

                    // These three slices are printed one by one and also summed into t_grzh, so
                    // they are kept as formatted strings.
                    string t_dnzh = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(90, 10)).ToString("0.00");
                    string t_lnzh = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(100, 10)).ToString("0.00");
                    string t_gjzh = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(130, 10)).ToString("0.00");

                    // These four slices are not printed on their own; only their sum reaches the
                    // layout, in t_grxj.
                    string t_dnxj = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(30, 10)).ToString("0.00");
                    string t_lnxj = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(40, 10)).ToString("0.00");
                    string t_gjxj = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(50, 10)).ToString("0.00");
                    string t_bstzj = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(60, 10)).ToString("0.00");

                    // The slice at offset 20 is printed twice, once in t_grzfu and once in t_yl.
                    string t_grzf = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(10, 10)).ToString("0.00");
                    string t_grzfu = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(20, 10)).ToString("0.00");


                    // The formatted strings are converted back and added. For example, 12.50 +
                    // 3.00 + 0.00 gives 15.50. Each part was already cut to two places, so the
                    // total is a sum of two-place values.
                    p_objDwc.Modify("t_grzh.text = '" + (clsOpdPublic.m_decConvertObjToDecimal(t_dnzh) + clsOpdPublic.m_decConvertObjToDecimal(t_lnzh) + clsOpdPublic.m_decConvertObjToDecimal(t_gjzh)).ToString("0.00") + "'");
                    p_objDwc.Modify("t_dnzh.text = '" + t_dnzh + "'");
                    p_objDwc.Modify("t_lnzh.text = '" + t_lnzh + "'");
                    p_objDwc.Modify("t_gjzh.text = '" + t_gjzh + " )'");
                    // Same round-trip sum over the slices at offsets 30, 40, 50 and 60.
                    p_objDwc.Modify("t_grxj.text = '" + (clsOpdPublic.m_decConvertObjToDecimal(t_dnxj) + clsOpdPublic.m_decConvertObjToDecimal(t_lnxj) + clsOpdPublic.m_decConvertObjToDecimal(t_gjxj) + clsOpdPublic.m_decConvertObjToDecimal(t_bstzj)).ToString("0.00") + "'");

                    p_objDwc.Modify("t_grzf.text = '" + t_grzf + "'");
                    p_objDwc.Modify("t_grzfu.text = '" + t_grzfu + "'");
                    p_objDwc.Modify("t_yl.text = '" + t_grzfu + "'");

                    // zfyf and cdyf are whole columns, not slices of feepay.
                    p_objDwc.Modify("t_qf.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYB.Rows[0]["zfyf"].ToString()).ToString("0.00") + "'");
                    p_objDwc.Modify("t_cd.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYB.Rows[0]["cdyf"].ToString()).ToString("0.00") + "'");

                    // feetotal is a second fixed-width record: nine characters at offsets 9 and
                    // 27, and ten at 78 and 218. It must be at least 228 characters long or
                    // Substring throws.
                    p_objDwc.Modify("t_dnye.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYB.Rows[0]["feetotal"].ToString().Substring(9, 9)).ToString("0.00") + "'");
                    p_objDwc.Modify("t_lnye.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYB.Rows[0]["feetotal"].ToString().Substring(27, 9)).ToString("0.00") + "'");
                    p_objDwc.Modify("t_ndfl.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYB.Rows[0]["feetotal"].ToString().Substring(78, 10)).ToString("0.00") + "'");
                    p_objDwc.Modify("t_gjye.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYB.Rows[0]["feetotal"].ToString().Substring(218, 10)).ToString("0.00") + "'");

                    #region Mstation.publicpart.en ☆
                    // dtbItemCat already passed the non-null check above, so inside this branch
                    // the view is always set.
                    DataView DV_Item_Undocharge = null;
                    if (dtbItemCat != null)
                    {
                        DV_Item_Undocharge = dtbItemCat.DefaultView;
                    }

                    Hashtable HT_Item_Undocharge = new Hashtable();

                    if (DV_Item_Undocharge != null)
                    {
                        // Filtering the table's DefaultView keeps only rows for this invoice
                        // number, so category totals of other invoices in the same result are left
                        // out. The filter stays on dtbItemCat.DefaultView after this block.
                        DV_Item_Undocharge.RowFilter = "invoiceno_vchr = '" + dr_undocharge["invoiceno_vchr"].ToString() + "'";

                        for (int i = 0; i < DV_Item_Undocharge.Count; i++)
                        {
                            // Maps each category id to its total, stored as text. Hashtable.Add
                            // throws on a repeated key, so each itemcatid_chr may appear only once
                            // for the invoice.
                            HT_Item_Undocharge.Add(DV_Item_Undocharge[i]["itemcatid_chr"].ToString(), DV_Item_Undocharge[i]["totalsum_mny"].ToString());
                        }

                    }

                    // When system setting 0311 equals "1", the amount under key 2024 is added into
                    // one configured category. Any other setting value leaves the map as built.
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0311", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {

                        decimal t_dec = 0;
                        // A missing 2024 entry leaves t_dec at 0, so the addition below changes no
                        // amount.
                        if (HT_Item_Undocharge.ContainsKey("2024"))
                        {
                            try
                            {
                                // A value that Convert.ToDecimal rejects is logged and counted as
                                // zero, instead of stopping the invoice.
                                t_dec = Convert.ToDecimal(HT_Item_Undocharge["2024"].ToString());
                            }
                            catch (Exception exp)
                            {
                                t_dec = 0;
                                clsLogText objLog = new clsLogText();
                                objLog.LogError("凑整费出现空值或异常,logged by dev.user" + exp.Message);
                            }
                        }

                        // Parameter 1101 holds candidate category ids separated by ';', in
                        // priority order.
                        string[] array_defcatid = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1101"), ';').ToArray();

                        if (array_defcatid != null && array_defcatid.Length > 0)
                        {
                            for (int l = 0; l < array_defcatid.Length; l++)
                            {
                                // Empty tokens are skipped, so they never match a key.
                                if (array_defcatid[l] != String.Empty)
                                {
                                    if (HT_Item_Undocharge.ContainsKey(array_defcatid[l]))
                                    {
                                        // Adds the amount to the first listed id present in this
                                        // invoice and then stops. With tokens A and B and only B
                                        // present, B becomes B + t_dec. The target's text must
                                        // parse as a decimal. The replaced entry is now a decimal
                                        // rather than text, and the 2024 entry itself stays in the
                                        // map.
                                        HT_Item_Undocharge[array_defcatid[l]] = t_dec + Convert.ToDecimal(HT_Item_Undocharge[array_defcatid[l]]);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    string t_1 = "", t_1_1 = "";
                    StringBuilder strbInfo = new StringBuilder();
                    int intCountPageFont = 0;

                    Hashtable HT = new Hashtable();
                    // The invoice total that is written out below in words and in figures.
                    decimal t_totalsum = clsOpdPublic.m_decConvertObjToDecimal(dr_undocharge["totalsum_mny"]);

                    float f = Convert.ToSingle(t_totalsum);

                    // The total goes to float and back, is multiplied by 100 and truncated to
                    // whole cents. For example, 1203.50 gives ii = 120350.
                    long ii = decimal.ToInt64(decimal.Truncate((decimal)f * 100));
                    // The star always opens the printed words, even when no words follow it.
                    string t_heji = "☆";

                    string t_hejii = "";

                    // Keeps only the lowest eight cent digits, so the words cover at most
                    // 999999.99. The figure after ￥ below is read from the column again and is not
                    // cut this way.
                    ii %= 100000000;
                    // Each step peels one digit off the top of the cent value. This first step
                    // takes the hundred-thousands of yuan, written with 拾万. A zero digit before
                    // any written digit adds nothing.
                    if (ii / 10000000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10000000)).ToString() + "拾万";
                    }
                    ii %= 10000000; 
                    if (ii / 1000000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1000000)).ToString() + "万";
                    }
                    else
                    {
                        // A zero digit adds 零 and its unit only once some higher digit has been
                        // written. Leading zeros therefore vanish, while inner and trailing zeros
                        // each show. For example, 1203.50 gives d1仟d2佰零拾d3元d5角零分, where dN is what
                        // m_decNumberToChineseNumber returns for N.
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零万";
                        }
                    }
                    ii %= 1000000; 
                    if (ii / 100000 != 0)
                    {
                        // Thousands of yuan take 仟; in the 1203.50 trace this is the first digit
                        // actually written.
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 100000)).ToString() + "仟";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零仟";
                        }
                    }
                    ii %= 100000; 
                    if (ii / 10000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10000)).ToString() + "佰";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零佰";
                        }
                    }
                    ii %= 10000; 
                    if (ii / 1000 != 0)
                    {
                        // Tens of yuan take 拾. In the 1203.50 trace this digit is zero after 仟 and
                        // 佰 were written, so it becomes 零拾.
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1000)).ToString() + "拾";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零拾";
                        }
                    }
                    ii %= 1000; 
                    if (ii / 100 != 0)
                    {
                        // Units of yuan take 元, then tenths take 角 and hundredths take 分 below,
                        // each reducing ii by one more decimal place.
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 100)).ToString() + "元";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零元";
                        }
                    }
                    ii %= 100; 
                    if (ii / 10 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10)).ToString() + "角";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零角";
                        }
                    }
                    ii %= 10; 
                    if (ii / 1 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1)).ToString() + "分";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零分";
                        }
                    }

                    // Joins the star, the words, a run of spaces, the ￥ sign and the total with
                    // two decimals. A total of zero leaves the words empty, so only the star and
                    // ￥0.00 print.
                    p_objDwc.Modify("t_heji.text = '" + t_heji + t_hejii + "             ￥" + Convert.ToDecimal(dr_undocharge["totalsum_mny"]).ToString("0.00") + "'");
                    p_objDwc.Modify("t_sfr.text = '" + dr_undocharge["CHARGENAME"].ToString() + "'");
                    // The receiving unit is the name passed to the constructor, not the global
                    // hjalriria name.
                    p_objDwc.Modify("t_shoukuandanwei.text = '" + _strHjalririaName + "'");

                    int intPicZCount = 17;

                    // Items are placed two per DataWindow row because the loop body may consume a
                    // second item. Five items give rows (1,2), (3,4) and (5), and the last row's
                    // right-hand columns stay unset.
                    for (int i = 0; i < dtbItem.Rows.Count; i++)
                    {
                        // InsertRow returns the number of the new row, and every SetItemString
                        // below writes into that row.
                        int count = p_objDwc.InsertRow();
                        DataRow dr = dtbItem.Rows[i];
                        p_objDwc.SetItemString(count, "itemname", dr["itemname"].ToString());
                        p_objDwc.SetItemString(count, "itemprice", dr["itemprice"].ToString());
                        p_objDwc.SetItemString(count, "amount", dr["amount"].ToString());
                        p_objDwc.SetItemString(count, "no", "");
                        // The pre-increment inside the index reads the next item, and the loop's
                        // own i++ then moves past it.
                        if (i + 1 < dtbItem.Rows.Count)
                        {
                            dr = dtbItem.Rows[++i];
                            p_objDwc.SetItemString(count, "itemname1", dr["itemname"].ToString());
                            p_objDwc.SetItemString(count, "itemprice1", dr["itemprice"].ToString());
                            p_objDwc.SetItemString(count, "amount1", dr["amount"].ToString());
                            p_objDwc.SetItemString(count, "no1", "");
                        }
                    }

                    //打开打印机预设对话框，并完成打印操作
                    p_objDwc.PrintDialog(true);
                    #endregion
                }
          

            }
            else if (dtbJYYLYBItem.Rows.Count > 0)
            {
                // Same layout as the first branch, chosen when dtbJYYLYB gave nothing usable but
                // dtbJYYLYBItem has rows. Fields that the first branch takes from feepay and
                // feetotal print as '-' here.
                m_str_OBJECT_PRINT = "d_op_invoice_new_jyyl";
                LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", m_str_OBJECT_PRINT);
                p_objDwc.LibraryList = LibraryList;
                p_objDwc.DataWindowObject = m_str_OBJECT_PRINT;

                if (
                 dtbInvoice != null && dtbInvoice.Rows.Count > 0 &&
                 dtbItemCat != null && dtbItemCat.Rows.Count > 0 &&
                 dtbPayment != null && dtbPayment.Rows.Count > 0 &&
                 dtbItem != null && dtbItem.Rows.Count > 0 &&
                 dtbDefChargeCat != null && dtbDefChargeCat.Rows.Count > 0
                    )
                {

                    DataRow dr_undocharge = dtbInvoice.Rows[0];

                    String status_int = dr_undocharge["status_int"].ToString();

                    if (status_int == "2")
                    {
                        status_int = "-";
                    }
                    else
                    {
                        status_int = "";
                    }


                    //横线框修改票据
                    p_objDwc.Modify("t_fph.text = '" + dtbInvoice.Rows[0]["INVOICENO_VCHR"].ToString() + "'");
                    p_objDwc.Modify("t_kprq.text = '" + DateTime.Parse(dtbInvoice.Rows[0]["INVDATE_DAT"].ToString()).ToString("yyyy年MM月dd日") + "'");
                    p_objDwc.Modify("t_xm.text = '" + dtbInvoice.Rows[0]["PATIENTNAME_CHR"].ToString() + "'");
                    p_objDwc.Modify("t_xb.text = '" + dtbInvoice.Rows[0]["sex_chr"].ToString() + "'");
                    // Only register, oprdate, cardinfo, tczj, ZFA and ZFD are read from the first
                    // dtbJYYLYBItem row. Every other field is blank, a dash or fixed text.
                    p_objDwc.Modify("t_lsh.text = ''");
                    p_objDwc.Modify("t_mzh.text = '" + dtbJYYLYBItem.Rows[0]["register"].ToString() + "'");
                    p_objDwc.Modify("t_jzlx.text = ''");
                    // oprdate fills the date field that the first branch fills from setlday, with
                    // the same yyyy-MM-dd form.
                    p_objDwc.Modify("t_jzrq.text = '" + DateTime.Parse(dtbJYYLYBItem.Rows[0]["oprdate"].ToString()).ToString("yyyy-MM-dd") + "'");
                    p_objDwc.Modify("t_yljglx.text = ''");
                    // Here t_yblx gets the fixed text 应急记账. The matching print branch instead
                    // appends that text to the patient name and leaves t_yblx empty.
                    p_objDwc.Modify("t_yblx.text = '应急记账'");
                    // cardinfo must still be at least nine characters long for this Substring.
                    p_objDwc.Modify("t_ybbh.text = '" + dtbJYYLYBItem.Rows[0]["cardinfo"].ToString().Substring(0, 9) + "'");
                    // tczj is a whole column, converted and shown with two decimals.
                    p_objDwc.Modify("t_ybtc.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYBItem.Rows[0]["tczj"].ToString()).ToString("0.00") + "'");
                    p_objDwc.Modify("t_qtzf.text = '-'");
                    p_objDwc.Modify("t_dbbx.text = '-'");
                    // The dash keeps the ' )' suffix that t_ylbz has in the first branch, and
                    // t_gjzh gets ')' on its own.
                    p_objDwc.Modify("t_ylbz.text = '- )'");
                    

                   
                    p_objDwc.Modify("t_grzh.text = '-'");
                    p_objDwc.Modify("t_dnzh.text = '-'");
                    p_objDwc.Modify("t_lnzh.text = '-'");
                    p_objDwc.Modify("t_gjzh.text = ')'");
                    p_objDwc.Modify("t_grxj.text = '-'");
                    // ZFA fills t_grzf here and ZFD fills t_cd below; every other amount in this
                    // block is a dash.
                    p_objDwc.Modify("t_grzf.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYBItem.Rows[0]["ZFA"].ToString()).ToString("0.00") + "'");
                    p_objDwc.Modify("t_grzfu.text = '-'");
                    p_objDwc.Modify("t_yl.text = '-'");

                    p_objDwc.Modify("t_qf.text = '-'");
                    p_objDwc.Modify("t_cd.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYBItem.Rows[0]["ZFD"].ToString()).ToString("0.00") + "'");

                    p_objDwc.Modify("t_dnye.text = '-'");
                    p_objDwc.Modify("t_lnye.text = '-'");
                    p_objDwc.Modify("t_ndfl.text = '-'");
                    p_objDwc.Modify("t_gjye.text = '-'");


                    #region Mstation.publicpart.en ☆
                    DataView DV_Item_Undocharge = null;
                    if (dtbItemCat != null)
                    {
                        DV_Item_Undocharge = dtbItemCat.DefaultView;
                    }

                    Hashtable HT_Item_Undocharge = new Hashtable();

                    if (DV_Item_Undocharge != null)
                    {
                        // Same per-invoice view filter as the first branch, with the same rule of
                        // one entry per category id.
                        DV_Item_Undocharge.RowFilter = "invoiceno_vchr = '" + dr_undocharge["invoiceno_vchr"].ToString() + "'";

                        for (int i = 0; i < DV_Item_Undocharge.Count; i++)
                        {
                            HT_Item_Undocharge.Add(DV_Item_Undocharge[i]["itemcatid_chr"].ToString(), DV_Item_Undocharge[i]["totalsum_mny"].ToString());
                        }

                    }

                    // Same conditional addition of the 2024 amount into the first present id from
                    // parameter 1101, with the same parse rules.
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0311", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {

                        decimal t_dec = 0;
                        if (HT_Item_Undocharge.ContainsKey("2024"))
                        {
                            try
                            {
                                t_dec = Convert.ToDecimal(HT_Item_Undocharge["2024"].ToString());
                            }
                            catch (Exception exp)
                            {
                                t_dec = 0;
                                clsLogText objLog = new clsLogText();
                                objLog.LogError("凑整费出现空值或异常,logged by dev.user" + exp.Message);
                            }
                        }

                        string[] array_defcatid = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1101"), ';').ToArray();

                        if (array_defcatid != null && array_defcatid.Length > 0)
                        {
                            for (int l = 0; l < array_defcatid.Length; l++)
                            {
                                if (array_defcatid[l] != String.Empty)
                                {
                                    if (HT_Item_Undocharge.ContainsKey(array_defcatid[l]))
                                    {
                                        HT_Item_Undocharge[array_defcatid[l]] = t_dec + Convert.ToDecimal(HT_Item_Undocharge[array_defcatid[l]]);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    string t_1 = "", t_1_1 = "";
                    StringBuilder strbInfo = new StringBuilder();
                    int intCountPageFont = 0;

                    Hashtable HT = new Hashtable();
                    // Holds the invoice total, which is turned into words by the same digit steps.
                    // For example, 56.07 gives ii = 5607 and the words d5拾d6元零角d7分.
                    decimal t_dnzh = clsOpdPublic.m_decConvertObjToDecimal(dr_undocharge["totalsum_mny"]);

                    float f = Convert.ToSingle(t_dnzh);

                    long ii = decimal.ToInt64(decimal.Truncate((decimal)f * 100));
                    string t_heji = "☆";

                    string t_hejii = "";

                    // The same eight-digit cap as in the first branch applies to the words here.
                    ii %= 100000000;
                    if (ii / 10000000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10000000)).ToString() + "拾万";
                    }
                    ii %= 10000000; 
                    if (ii / 1000000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1000000)).ToString() + "万";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零万";
                        }
                    }
                    ii %= 1000000; 
                    if (ii / 100000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 100000)).ToString() + "仟";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零仟";
                        }
                    }
                    ii %= 100000; 
                    if (ii / 10000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10000)).ToString() + "佰";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零佰";
                        }
                    }
                    ii %= 10000; 
                    if (ii / 1000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1000)).ToString() + "拾";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零拾";
                        }
                    }
                    ii %= 1000; 
                    if (ii / 100 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 100)).ToString() + "元";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零元";
                        }
                    }
                    ii %= 100; 
                    if (ii / 10 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10)).ToString() + "角";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零角";
                        }
                    }
                    ii %= 10; 
                    if (ii / 1 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1)).ToString() + "分";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零分";
                        }
                    }

                    // Words, spaces, ￥ and the two-decimal total, laid out the same way as in the
                    // first branch.
                    p_objDwc.Modify("t_heji.text = '" + t_heji + t_hejii + "             ￥" + Convert.ToDecimal(dr_undocharge["totalsum_mny"]).ToString("0.00") + "'");
                    p_objDwc.Modify("t_sfr.text = '" + dr_undocharge["CHARGENAME"].ToString() + "'");
                    // Receiving unit from the constructor argument, as on every layout.
                    p_objDwc.Modify("t_shoukuandanwei.text = '" + _strHjalririaName + "'");
      

                    int intPicZCount = 17;

                    // Same two-items-per-row fill; four items give two full rows.
                    for (int i = 0; i < dtbItem.Rows.Count; i++)
                    {
                        int count = p_objDwc.InsertRow();
                        DataRow dr = dtbItem.Rows[i];
                        p_objDwc.SetItemString(count, "itemname", dr["itemname"].ToString());
                        p_objDwc.SetItemString(count, "itemprice", dr["itemprice"].ToString());
                        p_objDwc.SetItemString(count, "amount", dr["amount"].ToString());
                        p_objDwc.SetItemString(count, "no", "");
                        if (i + 1 < dtbItem.Rows.Count)
                        {
                            dr = dtbItem.Rows[++i];
                            p_objDwc.SetItemString(count, "itemname1", dr["itemname"].ToString());
                            p_objDwc.SetItemString(count, "itemprice1", dr["itemprice"].ToString());
                            p_objDwc.SetItemString(count, "amount1", dr["amount"].ToString());
                            p_objDwc.SetItemString(count, "no1", "");
                        }
                    }
                    //打开打印机预设对话框，并完成打印操作
                    p_objDwc.PrintDialog(true);
                    #endregion
                }
                

            }
            else
            {
                #region Mstation.publicpart.en ☆
                // Default path. Nothing touches the control until the end: Modify strings are
                // collected and then passed, with the library and m_str_OBJECT_PRINT, to
                // clsOpdPublic.m_mthBillPreview. This branch does not set the layout name, so it
                // uses whatever value the instance holds.
                if (
                dtbInvoice != null && dtbInvoice.Rows.Count > 0 &&
                dtbItemCat != null && dtbItemCat.Rows.Count > 0 &&
                dtbPayment != null && dtbPayment.Rows.Count > 0 &&
                dtbItem != null && dtbItem.Rows.Count > 0 &&
                dtbDefChargeCat != null && dtbDefChargeCat.Rows.Count > 0
                   )
                {

                    // Here the sign matters. A status of 2 puts '-' in front of every category
                    // amount written by the loop below, and any other status leaves them unsigned.
                    DataRow dr_undocharge = dtbInvoice.Rows[0];

                    String status_int = dr_undocharge["status_int"].ToString();

                    if (status_int == "2")
                    {
                        status_int = "-";
                    }
                    else
                    {
                        status_int = "";
                    }

                    //新页面------------------------------------------------------------------
                    lstOutParam.Add("t_jbylbx.text = ''");

                    //横线框修改票据
                    lstOutParam.Add("t_fph.text = '" + dtbInvoice.Rows[0]["INVOICENO_VCHR"].ToString() + "'");
                    // The date text must parse with DateTime.Parse; it is shown in the Chinese
                    // year-month-day form.
                    lstOutParam.Add("t_kprq.text = '" + DateTime.Parse(dtbInvoice.Rows[0]["INVDATE_DAT"].ToString()).ToString("yyyy年MM月dd日") + "'");
                    lstOutParam.Add("t_xm.text = '" + dtbInvoice.Rows[0]["PATIENTNAME_CHR"].ToString() + "'");
                    // This layout also shows the card id and the pay-type name, which the
                    // settlement layout does not.
                    lstOutParam.Add("t_zlkh.text = '" + dtbInvoice.Rows[0]["PATIENTCARDID_CHR"].ToString() + "'");
                    lstOutParam.Add("t_renyuanleib.text = '" + dtbInvoice.Rows[0]["PAYTYPENAME_VCHR"].ToString() + "'");

                    #region Mstation.publicpart.en ☆
                    DataView DV_Item_Undocharge = null;
                    if (dtbItemCat != null)
                    {
                        DV_Item_Undocharge = dtbItemCat.DefaultView;
                    }

                    Hashtable HT_Item_Undocharge = new Hashtable();

                    if (DV_Item_Undocharge != null)
                    {
                        // Ties category totals to this invoice number, as in the settlement
                        // branches. Each id may appear only once because of Hashtable.Add.
                        DV_Item_Undocharge.RowFilter = "invoiceno_vchr = '" + dr_undocharge["invoiceno_vchr"].ToString() + "'";

                        for (int i = 0; i < DV_Item_Undocharge.Count; i++)
                        {
                            HT_Item_Undocharge.Add(DV_Item_Undocharge[i]["itemcatid_chr"].ToString(), DV_Item_Undocharge[i]["totalsum_mny"].ToString());
                        }

                    }

                    

                        // The optional 2024 addition must run before the category loop so that the
                        // adjusted total is the one printed into its field.
                        if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0311", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                        {

                            decimal t_dec = 0;
                            if (HT_Item_Undocharge.ContainsKey("2024"))
                            {
                                try
                                {
                                    t_dec = Convert.ToDecimal(HT_Item_Undocharge["2024"].ToString());
                                }
                                catch (Exception exp)
                                {
                                    t_dec = 0;
                                    clsLogText objLog = new clsLogText();
                                    objLog.LogError("凑整费出现空值或异常,logged by dev.user" + exp.Message);
                                }
                            }

                            // Candidate ids come from parameter 1101, split on ';'. Only the first
                            // id present in the map receives the amount.
                            string[] array_defcatid = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1101"), ';').ToArray();

                            if (array_defcatid != null && array_defcatid.Length > 0)
                            {
                                for (int l = 0; l < array_defcatid.Length; l++)
                                {
                                    if (array_defcatid[l] != String.Empty)
                                    {
                                        if (HT_Item_Undocharge.ContainsKey(array_defcatid[l]))
                                        {
                                            // The receiving entry becomes a decimal, and the later
                                            // conversions accept either form.
                                            HT_Item_Undocharge[array_defcatid[l]] = t_dec + Convert.ToDecimal(HT_Item_Undocharge[array_defcatid[l]]);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    

                    string t_1 = "", t_1_1 = "";
                    StringBuilder strbInfo = new StringBuilder();
                    int intCountPageFont = 0;

                    Hashtable HT = new Hashtable();

                    //打印票据上方信息
                    for (int intRow = 0; intRow < dtbDefChargeCat.Rows.Count; intRow++)
                    {
                        // t_dec starts at zero for every map row, so no amount carries over from
                        // one category field to the next.
                        decimal t_dec = 0;
                        // catid_chr is the key into the category map, and the trimmed prtclt_vchr
                        // names the layout text field that receives the amount.
                        t_1 = dtbDefChargeCat.Rows[intRow]["catid_chr"].ToString();
                        t_1_1 = dtbDefChargeCat.Rows[intRow]["prtclt_vchr"].ToString().Trim();
                        string t_type = dtbDefChargeCat.Rows[intRow]["type_int"].ToString();
                        string t_prtlabelflag = dtbDefChargeCat.Rows[intRow]["prtlabelflag_int"].ToString();
                        // Type 0 sends one category id straight to its field. A missing id blanks
                        // the field. A present id with a zero total writes nothing, leaving the
                        // field as the layout has it.
                        if (t_type == "0")
                        {
                            if (!HT_Item_Undocharge.ContainsKey(t_1))
                            {
                                lstOutParam.Add(t_1_1 + ".text = ''");
                            }
                            else
                            {
                                // For example, a total of 35.5 with status 2 writes -35.50 into
                                // the field.
                                t_dec = clsOpdPublic.m_decConvertObjToDecimal(HT_Item_Undocharge[t_1]);
                                if (t_dec != 0)
                                {
                                    lstOutParam.Add(t_1_1 + ".text = '" + status_int + t_dec.ToString("0.00") + "'");
                                    if (t_prtlabelflag == "1")
                                    {
                                        // Shows a companion object whose name is the field name
                                        // with its first character replaced by 'l', so t_xy gives
                                        // l_xy. prtclt_vchr must be at least one character long.
                                        lstOutParam.Add("l" + t_1_1.Substring(1) + ".visible = '1'");
                                    }
                                }
                            }
                        }
                        else if (t_type == "1")
                        {
                            // Type 1 sums several categories. Full-width ＋ is normalised to '+',
                            // the expression is split on '+', and each non-empty id found in the
                            // map adds its total. For example, A＋B＋ with A = 10 and B = 2.5 gives
                            // 12.50. Ids not in the map add nothing.
                            string t_compexp = dtbDefChargeCat.Rows[intRow]["compexp_vchr"].ToString().Trim().Replace("＋", "+");
                            string[] array_compexp = t_compexp.Split(new char[] { '+' }, StringSplitOptions.None);
                            if (array_compexp != null)
                            {
                                for (int i_comp = 0; i_comp < array_compexp.Length; i_comp++)
                                {
                                    if (array_compexp[i_comp] != String.Empty && HT_Item_Undocharge.ContainsKey(array_compexp[i_comp]))
                                    {
                                        t_dec += clsOpdPublic.m_decConvertObjToDecimal(HT_Item_Undocharge[array_compexp[i_comp]]);
                                    }
                                }
                            }
                            // A zero sum writes nothing for this field, whereas type 0 blanks the
                            // field for a missing id.
                            if (t_dec != 0)
                            {
                                // Appends the category name padded to 7 characters and the amount
                                // padded to 5 into strbInfo, starting a new line after every third
                                // entry.
                                strbInfo.Append(dtbDefChargeCat.Rows[intRow]["catname_vchr"].ToString().PadRight(7, ' ') + t_dec.ToString("0.00").PadLeft(5, ' ') + "    ");
                                intCountPageFont++;
                                if (intCountPageFont == 3)
                                {
                                    strbInfo.AppendLine();
                                    intCountPageFont = 0;
                                }
                                // The same status sign prefix applies to composite amounts as to
                                // single ones.
                                lstOutParam.Add(t_1_1 + ".text = '" + status_int + t_dec.ToString("0.00") + "'");
                                if (t_prtlabelflag == "1")
                                {
                                    lstOutParam.Add("l" + t_1_1.Substring(1) + ".visible = '1'");
                                }
                            }
                        }
                    }

                    // Words for the invoice total, built by the same digit steps as the settlement
                    // branches.
                    decimal t_dnzh = clsOpdPublic.m_decConvertObjToDecimal(dr_undocharge["totalsum_mny"]);

                    float f = Convert.ToSingle(t_dnzh);

                    long ii = decimal.ToInt64(decimal.Truncate((decimal)f * 100));
                    string t_heji = "☆";

                    string t_hejii = "";

                    // Worked case for inner zeros: 100000.00 gives ii = 10000000, the top digit
                    // gives d1拾万, and each later zero adds 零 with its unit, ending 零万零仟零佰零拾零元零角零分.
                    ii %= 100000000;
                    if (ii / 10000000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10000000)).ToString() + "拾万";
                    }
                    ii %= 10000000; 
                    if (ii / 1000000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1000000)).ToString() + "万";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零万";
                        }
                    }
                    ii %= 1000000; 
                    if (ii / 100000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 100000)).ToString() + "仟";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零仟";
                        }
                    }
                    ii %= 100000; 
                    if (ii / 10000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10000)).ToString() + "佰";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零佰";
                        }
                    }
                    ii %= 10000; 
                    if (ii / 1000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1000)).ToString() + "拾";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零拾";
                        }
                    }
                    ii %= 1000; 
                    if (ii / 100 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 100)).ToString() + "元";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零元";
                        }
                    }
                    ii %= 100; 
                    if (ii / 10 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10)).ToString() + "角";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零角";
                        }
                    }
                    ii %= 10; 
                    if (ii / 1 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1)).ToString() + "分";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零分";
                        }
                    }

                    // Unlike the settlement layouts, the figure here has no ￥ sign and a shorter
                    // gap before it.
                    lstOutParam.Add("t_heji.text = '" + t_heji + t_hejii + "        " + Convert.ToDecimal(dr_undocharge["totalsum_mny"]).ToString("0.00") + "'");

                    // Pay-type names come from a separate service. The loops below read
                    // dtbPayType.Rows directly, so this lookup must have filled the table.
                    DataTable dtbPayType = null;
                    Inf_clsSvc_RegisterInvoicePrinter objSvc_RegisterInvoicePrinter = null;
                    try
                    {
                        objSvc_RegisterInvoicePrinter = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterInvoicePrinter>();
                        lngRes = objSvc_RegisterInvoicePrinter.m_lngGetPayType(out dtbPayType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    catch (Exception exp)
                    {
                        clsLogText objLog = new clsLogText();
                        objLog.LogError("连接中间件(Inf_clsSvc_RegisterInvoicePrinter.m_lngGetPayType)操作异常，" + exp.ToString());
                    }
                    finally
                    {
                        if (objSvc_RegisterInvoicePrinter != null)
                        {
                            objSvc_RegisterInvoicePrinter = null;//帮助垃圾回收,释放内存
                        }
                    }

                    decimal decWeChatRefund = 0;
                    string strPayTypeName = "";
                    decimal decCashPay = 0;
                    // For each payment row, the name of every matching pay type is appended. Two
                    // payments of the same type therefore repeat the name, for example XX支付： for
                    // two rows of type X.
                    foreach (DataRow drPayment in dtbPayment.Rows)
                    {
                        foreach (DataRow drPayType in dtbPayType.Rows)
                        {
                            if (drPayment["paytype_int"].ToString() == drPayType["paytypeid_vchr"].ToString())
                            {
                                // A name containing 微信 also records that payment's refund in
                                // decWeChatRefund when the refund is positive. A later match on
                                // any other type sets decWeChatRefund back to zero.
                                if (drPayType["paytype_vchr"].ToString().Contains("微信"))
                                {
                                    strPayTypeName += drPayType["paytype_vchr"].ToString();
                                    if (clsOpdPublic.m_decConvertObjToDecimal(drPayment["refusum_mny"]) > 0)
                                    {
                                        decWeChatRefund = clsOpdPublic.m_decConvertObjToDecimal(drPayment["refusum_mny"]);
                                    }
                                }
                                else
                                {
                                    strPayTypeName += drPayType["paytype_vchr"].ToString();
                                    decWeChatRefund = 0;
                                }
                            }
                        }
                        // Every payment row counts its paid amount minus its refund, whatever its
                        // type. For example, paid 100 with 20 refunded plus paid 30 gives 110.00.
                        decCashPay += clsOpdPublic.m_decConvertObjToDecimal(clsOpdPublic.m_decConvertObjToDecimal(drPayment["paysum_mny"]) - clsOpdPublic.m_decConvertObjToDecimal(drPayment["refusum_mny"]));
                    }
                    // The suffix is added even when no pay type matched, which leaves just 支付： in
                    // t_8.
                    strPayTypeName += "支付：";
                    lstOutParam.Add("t_8.text = '" + strPayTypeName + "'");
                    lstOutParam.Add("t_xjzf.text = '" + decCashPay.ToString("0.00") + "'");

                    lstOutParam.Add("t_sfr.text = '" + dr_undocharge["CHARGENAME"].ToString() + "'");
                    // Doctor and collector names are printed as stored; DBNull prints as empty
                    // text.
                    lstOutParam.Add("t_yisheng.text = '" + dr_undocharge["DOCTORNAME_CHR"].ToString() + "'");
                    lstOutParam.Add("t_shoukuandanwei.text = '" + _strHjalririaName + "'");

                    lstOutParam.Add("t_ybh.text = '" + dr_undocharge["INSURANCEID_VCHR"].ToString() + "'");

                    // The default layout has 17 fixed item slots: t_xmmc, t_sl and t_je numbered 1
                    // to 17. Fewer items blank the rest, so five items leave slots 6 to 17 empty.
                    int intPicZCount = 17;
                    for (int i = 0; i < intPicZCount; i++)
                    {
                        if (i < dtbItem.Rows.Count)
                        {
                            lstOutParam.Add("t_xmmc" + (i + 1) + ".text = '" + dtbItem.Rows[i]["ITEMNAME"].ToString() + "'");
                            lstOutParam.Add("t_sl" + (i + 1) + ".text = '" + dtbItem.Rows[i]["AMOUNT"].ToString() + "'");
                            lstOutParam.Add("t_je" + (i + 1) + ".text = '" + dtbItem.Rows[i]["ITEMTOTAL"].ToString() + "'");
                            // With more than 17 items, slot 17 first receives item 17's values and
                            // then '...' entries, which are added to the list after them.
                            if (i == intPicZCount - 1)
                            {
                                if (dtbItem.Rows.Count > intPicZCount)
                                {
                                    lstOutParam.Add("t_xmmc" + (i + 1) + ".text = '...'");
                                    lstOutParam.Add("t_sl" + (i + 1) + ".text = '...'");
                                    lstOutParam.Add("t_je" + (i + 1) + ".text = '...'");
                                }
                            }
                        }
                        else
                        {
                            lstOutParam.Add("t_xmmc" + (i + 1) + ".text = '" + "" + "'");
                            lstOutParam.Add("t_sl" + (i + 1) + ".text = '" + "" + "'");
                            lstOutParam.Add("t_je" + (i + 1) + ".text = '" + "" + "'");
                        }
                    }
                    #endregion
                }
                #endregion
                // The library is resolved only after the list is complete, using the layout name
                // the instance currently holds.
                LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", m_str_OBJECT_PRINT);
                // A null control skips the preview, and the built list is dropped with the method.
                if (p_objDwc != null)
                {
                    clsOpdPublic.m_mthBillPreview(LibraryList, m_str_OBJECT_PRINT, p_objDwc, lstOutParam);
                }
            }


        }

        /// <summary>
        /// Preview variant that prints sbsum_mny instead of totalsum_mny. That value feeds the
        /// words, t_heji and t_tjf. There is no m_lngGetJYYLYBCharge lookup and no category loop.
        /// When dtdReInfo has rows, the d_invoice_prt_tj layout shows a single line built from its
        /// first row instead of the item slots.
        /// </summary>
        public void m_mthBillPreview(string p_strInvoNo, bool p_blnIsChargeNo, string p_strPrinterName, DataWindowControl p_objDwc, DataTable dtdReInfo)
        {

            List<string> lstOutParam = new List<string>();

            Inf_clsSvc_ChargeInvoicePrinter_3Y ObjSvc_clsSvc_ChargeInvoicePrinter_3Y = null;

            DataTable dtbInvoice = null;
            DataTable dtbItemCat = null;
            DataTable dtbPayment = null;
            DataTable dtbItem = null;
            
			DataTable dtbDefChargeCat = null;
			
            long lngRes = 0;
            try
			{
				ObjSvc_clsSvc_ChargeInvoicePrinter_3Y = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_3Y>();
                if (p_blnIsChargeNo)
                {
                    lngRes = ObjSvc_clsSvc_ChargeInvoicePrinter_3Y.m_lngGetOPInvoiceByChargeNo(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbInvoice, out dtbItemCat, out dtbPayment, out dtbItem);
                }
                else
                {
                    lngRes = ObjSvc_clsSvc_ChargeInvoicePrinter_3Y.m_lngGetOPInvoiceByInvoNo(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbInvoice, out dtbItemCat, out dtbPayment, out dtbItem);
                }
            }
            catch(Exception exp)
            {
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件(clsSvc_ChargeInvoicePrinter_CP)操作异常，" + exp.Message);
            }
			finally
			{
				if (ObjSvc_clsSvc_ChargeInvoicePrinter_3Y != null)
				{
					ObjSvc_clsSvc_ChargeInvoicePrinter_3Y = null;//帮助垃圾回收,释放内存
				}
			}
            
            Inf_clsSvc_ChargeInvoicePrinter_Common ObjSvc_clsSvc_ChargeInvoicePrinter_Common = null;

			try
			{
				ObjSvc_clsSvc_ChargeInvoicePrinter_Common = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
				lngRes = ObjSvc_clsSvc_ChargeInvoicePrinter_Common.m_lngGetDefChargeCat("8", "1", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbDefChargeCat);
			}
			catch(Exception exp)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Common)操作异常，" + exp.Message);
			}
			finally
			{
				if (ObjSvc_clsSvc_ChargeInvoicePrinter_Common != null)
				{
					ObjSvc_clsSvc_ChargeInvoicePrinter_Common = null;//帮助垃圾回收,释放内存
				}
			}

            #region Mstation.publicpart.en ☆
            // The check still needs all five tables non-empty, dtbItemCat and dtbDefChargeCat
            // included.
            if (
            dtbInvoice != null && dtbInvoice.Rows.Count > 0 &&
            dtbItemCat != null && dtbItemCat.Rows.Count > 0 &&
            dtbPayment != null && dtbPayment.Rows.Count > 0 &&
            dtbItem != null && dtbItem.Rows.Count > 0 &&
            dtbDefChargeCat != null && dtbDefChargeCat.Rows.Count > 0
               )
            {

                DataRow dr_undocharge = dtbInvoice.Rows[0];

                String status_int = dr_undocharge["status_int"].ToString();

                if (status_int == "2")
                {
                    status_int = "-";
                }
                else
                {
                    status_int = "";
                }

                //新页面------------------------------------------------------------------
                lstOutParam.Add("t_jbylbx.text = ''");

                //横线框修改票据
                lstOutParam.Add("t_fph.text = '" + dtbInvoice.Rows[0]["INVOICENO_VCHR"].ToString() + "'");
                lstOutParam.Add("t_kprq.text = '" + DateTime.Parse(dtbInvoice.Rows[0]["INVDATE_DAT"].ToString()).ToString("yyyy年MM月dd日") + "'");
                lstOutParam.Add("t_xm.text = '" + dtbInvoice.Rows[0]["PATIENTNAME_CHR"].ToString() + "'");
                lstOutParam.Add("t_zlkh.text = '" + dtbInvoice.Rows[0]["PATIENTCARDID_CHR"].ToString() + "'");
                lstOutParam.Add("t_renyuanleib.text = '" + dtbInvoice.Rows[0]["PAYTYPENAME_VCHR"].ToString() + "'");
                
                // sbsum_mny is the amount turned into words here. For example, 80.00 gives ii =
                // 8000 and the words d8拾零元零角零分.
                decimal t_dnzh = clsOpdPublic.m_decConvertObjToDecimal(dr_undocharge["sbsum_mny"]);

                float f = Convert.ToSingle(t_dnzh);

                long ii = decimal.ToInt64(decimal.Truncate((decimal)f * 100));
                string t_heji = "☆";
                string t_hejii = "";
                // Same eight-digit cap on the words as in the first preview.
                ii %= 100000000;
                if (ii / 10000000 != 0)
                {
                    t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10000000)).ToString() + "拾万";
                }
                ii %= 10000000; 
                if (ii / 1000000 != 0)
                {
                    t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1000000)).ToString() + "万";
                }
                else
                {
                    if (!string.IsNullOrEmpty(t_hejii))
                    {
                        t_hejii += "零万";
                    }
                }
                ii %= 1000000; 
                if (ii / 100000 != 0)
                {
                    t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 100000)).ToString() + "仟";
                }
                else
                {
                    if (!string.IsNullOrEmpty(t_hejii))
                    {
                        t_hejii += "零仟";
                    }
                }
                ii %= 100000; 
                if (ii / 10000 != 0)
                {
                    t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10000)).ToString() + "佰";
                }
                else
                {
                    if (!string.IsNullOrEmpty(t_hejii))
                    {
                        t_hejii += "零佰";
                    }
                }
                ii %= 10000; 
                if (ii / 1000 != 0)
                {
                    t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1000)).ToString() + "拾";
                }
                else
                {
                    if (!string.IsNullOrEmpty(t_hejii))
                    {
                        t_hejii += "零拾";
                    }
                }
                ii %= 1000; 
                if (ii / 100 != 0)
                {
                    t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 100)).ToString() + "元";
                }
                else
                {
                    if (!string.IsNullOrEmpty(t_hejii))
                    {
                        t_hejii += "零元";
                    }
                }
                ii %= 100; 
                if (ii / 10 != 0)
                {
                    t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10)).ToString() + "角";
                }
                else
                {
                    if (!string.IsNullOrEmpty(t_hejii))
                    {
                        t_hejii += "零角";
                    }
                }
                ii %= 10; 
                if (ii / 1 != 0)
                {
                    t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1)).ToString() + "分";
                }
                else
                {
                    if (!string.IsNullOrEmpty(t_hejii))
                    {
                        t_hejii += "零分";
                    }
                }

                // The figure after the words is sbsum_mny with two decimals; Convert.ToDecimal
                // needs a non-DBNull value here.
                lstOutParam.Add("t_heji.text = '" + t_heji + t_hejii + "        " + Convert.ToDecimal(dr_undocharge["sbsum_mny"]).ToString("0.00") + "'");
                // t_tjf shows the same amount again, as its own field.
                lstOutParam.Add("t_tjf.text = '" + Convert.ToDecimal(dr_undocharge["sbsum_mny"]).ToString("0.00") + "'");

                // The pay-type lookup and the payment loop below behave as in the first preview's
                // default branch, and dtbPayType must be filled.
                DataTable dtbPayType = null;
                Inf_clsSvc_RegisterInvoicePrinter objSvc_RegisterInvoicePrinter = null;
                try
                {
                    objSvc_RegisterInvoicePrinter = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterInvoicePrinter>();
                    lngRes = objSvc_RegisterInvoicePrinter.m_lngGetPayType(out dtbPayType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception exp)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件(Inf_clsSvc_RegisterInvoicePrinter.m_lngGetPayType)操作异常，" + exp.ToString());
                }
                finally
                {
                    if (objSvc_RegisterInvoicePrinter != null)
                    {
                        objSvc_RegisterInvoicePrinter = null;//帮助垃圾回收,释放内存
                    }
                }

                decimal decWeChatRefund = 0;
                string strPayTypeName = "";
                decimal decCashPay = 0;
                foreach (DataRow drPayment in dtbPayment.Rows)
                {
                    foreach (DataRow drPayType in dtbPayType.Rows)
                    {
                        if (drPayment["paytype_int"].ToString() == drPayType["paytypeid_vchr"].ToString())
                        {
                            if (drPayType["paytype_vchr"].ToString().Contains("微信"))
                            {
                                strPayTypeName += drPayType["paytype_vchr"].ToString();
                                if (clsOpdPublic.m_decConvertObjToDecimal(drPayment["refusum_mny"]) > 0)
                                {
                                    decWeChatRefund = clsOpdPublic.m_decConvertObjToDecimal(drPayment["refusum_mny"]);
                                }
                            }
                            else
                            {
                                strPayTypeName += drPayType["paytype_vchr"].ToString();
                                decWeChatRefund = 0;
                            }
                        }
                    }
                    // Net of every payment row, whatever its type, summed into the amount shown in
                    // t_xjzf.
                    decCashPay += clsOpdPublic.m_decConvertObjToDecimal(clsOpdPublic.m_decConvertObjToDecimal(drPayment["paysum_mny"]) - clsOpdPublic.m_decConvertObjToDecimal(drPayment["refusum_mny"]));
                }
                strPayTypeName += "支付：";
                lstOutParam.Add("t_8.text = '" + strPayTypeName + "'");
                lstOutParam.Add("t_xjzf.text = '" + decCashPay.ToString("0.00") + "'");

                lstOutParam.Add("t_sfr.text = '" + dr_undocharge["CHARGENAME"].ToString() + "'");
                lstOutParam.Add("t_yisheng.text = '" + dr_undocharge["DOCTORNAME_CHR"].ToString() + "'");
                lstOutParam.Add("t_shoukuandanwei.text = '" + _strHjalririaName + "'");
               
                lstOutParam.Add("t_ybh.text = '" + dr_undocharge["INSURANCEID_VCHR"].ToString() + "'");

                string LibraryList;

                // Rows in dtdReInfo select the d_invoice_prt_tj layout with one item line: the
                // first row's sername_vchr, quantity 1/项, and the sbsum_mny amount. Any further
                // rows are ignored.
                if (dtdReInfo != null&&dtdReInfo.Rows.Count>0)
                {
                    DataRow dr_redInfo = dtdReInfo.Rows[0];
                    // The space before the name is part of the printed text.
                    lstOutParam.Add(string.Format("t_xmmc1.text = ' {0}'", dr_redInfo["sername_vchr"].ToString()));
                    lstOutParam.Add(string.Format("t_sl1.text = '{0}'", "1/项"));
                    lstOutParam.Add(string.Format("t_je1.text = '{0}'", Convert.ToDecimal(dr_undocharge["sbsum_mny"]).ToString("0.00")));
                    // This also changes the shared layout name, which later calls on the instance
                    // then inherit.
                    m_str_OBJECT_PRINT = "d_invoice_prt_tj";
                    LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", m_str_OBJECT_PRINT);
                }
                else
                {
                    // Without dtdReInfo rows, the 17 item slots are filled as in the other default
                    // branch, and the current layout name is kept.
                    int intPicZCount = 17;
                    for (int i = 0; i < intPicZCount; i++)
                    {
                        if (i < dtbItem.Rows.Count)
                        {
                            lstOutParam.Add(string.Format("t_xmmc{0}.text = '{1}'", i + 1, dtbItem.Rows[i]["ITEMNAME"].ToString()));
                            lstOutParam.Add(string.Format("t_sl{0}.text = '{1}'", i + 1, dtbItem.Rows[i]["AMOUNT"].ToString()));
                            lstOutParam.Add(string.Format("t_je{0}.text = '{1}'", i + 1, dtbItem.Rows[i]["ITEMTOTAL"].ToString()));
                            if (i == intPicZCount - 1)
                            {
                                if (dtbItem.Rows.Count > intPicZCount)
                                {
                                    lstOutParam.Add(string.Format("t_xmmc{0}.text = '{1}'", i + 1, "..."));
                                    lstOutParam.Add(string.Format("t_sl{0}.text = '{1}'", i + 1, "..."));
                                    lstOutParam.Add(string.Format("t_je{0}.text = '{1}'", i + 1,"..."));
                                }
                            }
                        }
                        else
                        {
                            lstOutParam.Add(string.Format("t_xmmc{0}.text = '{1}'", i + 1, ""));
                            lstOutParam.Add(string.Format("t_sl{0}.text = '{1}'",i+1,""));
                            lstOutParam.Add(string.Format("t_je{0}.text = '{1}'",i+1,""));
                        }
                    }
                    LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", m_str_OBJECT_PRINT);
                }
                // A null control skips the preview entirely.
                if (p_objDwc != null)
                {
                    clsOpdPublic.m_mthBillPreview(LibraryList, m_str_OBJECT_PRINT, p_objDwc, lstOutParam);
                }
            }
            #endregion
        }
		
        /// <summary>
        /// Printing counterpart of the first preview, with the same fetches and the same three-way
        /// choice. The settlement branches fill a new DataStore and call Print on it. The default
        /// branch prints through clsOpdPublic.m_mthBillPrint, using the printer named in the print
        /// configuration. Here the settlement test depends on the fetched tables only.
        /// </summary>
        public void m_mthBillPrint(string p_strInvoNo, bool p_blnIsChargeNo, string p_strPrinterName, bool p_blnIsShowPrintDialog, bool p_blnIsShowCancelDialog)
        {
            List<string> lstOutParam = new List<string>();

            Inf_clsSvc_ChargeInvoicePrinter_3Y ObjSvc_clsSvc_ChargeInvoicePrinter_3Y = null;

            DataTable dtbInvoice = null;
            DataTable dtbItemCat = null;
            DataTable dtbPayment = null;
            DataTable dtbItem = null;
            
			DataTable dtbDefChargeCat = null;
			
            long lngRes = 0;
			
			try
			{
				ObjSvc_clsSvc_ChargeInvoicePrinter_3Y = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_3Y>();
                if (p_blnIsChargeNo)
                {
                    lngRes = ObjSvc_clsSvc_ChargeInvoicePrinter_3Y.m_lngGetOPInvoiceByChargeNo(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbInvoice, out dtbItemCat, out dtbPayment, out dtbItem);
                }
                else
                {
                    lngRes = ObjSvc_clsSvc_ChargeInvoicePrinter_3Y.m_lngGetOPInvoiceByInvoNo(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbInvoice, out dtbItemCat, out dtbPayment, out dtbItem);
                }
            }
            catch(Exception exp)
            {
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件(clsSvc_ChargeInvoicePrinter_CP)操作异常，" + exp.Message);
            }
			finally
			{
				if (ObjSvc_clsSvc_ChargeInvoicePrinter_3Y != null)
				{
					ObjSvc_clsSvc_ChargeInvoicePrinter_3Y = null;//帮助垃圾回收,释放内存
				}
			}
            
            Inf_clsSvc_ChargeInvoicePrinter_Common ObjSvc_clsSvc_ChargeInvoicePrinter_Common = null;

			try
			{
				ObjSvc_clsSvc_ChargeInvoicePrinter_Common = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
				lngRes = ObjSvc_clsSvc_ChargeInvoicePrinter_Common.m_lngGetDefChargeCat("8", "1", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbDefChargeCat);
			}
			catch(Exception exp)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Common)操作异常，" + exp.Message);
			}
			finally
			{
				if (ObjSvc_clsSvc_ChargeInvoicePrinter_Common != null)
				{
					ObjSvc_clsSvc_ChargeInvoicePrinter_Common = null;//帮助垃圾回收,释放内存
				}
			}
            
            // Pre-created empty tables keep the Rows.Count tests valid when the proxy cannot be
            // created.
            DataTable dtbJYYLYB = new DataTable();
            DataTable dtbJYYLYBItem = new DataTable();
            Inf_clsSvc_ChargeInvoicePrinter_3Y objSvc_clsSvc_ChargeInvoicePrinter_3Y = null;
            try
            {
                objSvc_clsSvc_ChargeInvoicePrinter_3Y = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_3Y>();
                int temp = 0;
                // 1 for a charge number and 0 for an invoice number, as in the preview.
                if (p_blnIsChargeNo) temp = 1;
                lngRes = objSvc_clsSvc_ChargeInvoicePrinter_3Y.m_lngGetJYYLYBCharge(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, temp, out dtbJYYLYB, out dtbJYYLYBItem);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Common)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSvc_clsSvc_ChargeInvoicePrinter_3Y != null)
                {
                    objSvc_clsSvc_ChargeInvoicePrinter_3Y = null;//帮助垃圾回收,释放内存
                }
            }

            String LibraryList = "";

            // Unlike the preview, this test needs no control; only dtbJYYLYB rows decide.
            if (dtbJYYLYB.Rows.Count > 0)
            {

                m_str_OBJECT_PRINT = "d_op_invoice_new_jyyl";
                LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", m_str_OBJECT_PRINT);
                // A new DataStore is created for each call. LibraryList is set before
                // DataWindowObject so the layout can be found.
                DataStore ds_Print = new DataStore();
                ds_Print.LibraryList = LibraryList;
                // The literal matches the name just stored in m_str_OBJECT_PRINT.
                ds_Print.DataWindowObject = "d_op_invoice_new_jyyl";
                if (
                 dtbInvoice != null && dtbInvoice.Rows.Count > 0 &&
                 dtbItemCat != null && dtbItemCat.Rows.Count > 0 &&
                 dtbPayment != null && dtbPayment.Rows.Count > 0 &&
                 dtbItem != null && dtbItem.Rows.Count > 0 &&
                 dtbDefChargeCat != null && dtbDefChargeCat.Rows.Count > 0
                    )
                {

                    DataRow dr_undocharge = dtbInvoice.Rows[0];

                    String status_int = dr_undocharge["status_int"].ToString();

                    if (status_int == "2")
                    {
                        status_int = "-";
                    }
                    else
                    {
                        status_int = "";
                    }


                    //横线框修改票据
                    ds_Print.Modify("t_fph.text = '" + dtbInvoice.Rows[0]["INVOICENO_VCHR"].ToString() + "'");
                    ds_Print.Modify("t_kprq.text = '" + DateTime.Parse(dtbInvoice.Rows[0]["INVDATE_DAT"].ToString()).ToString("yyyy年MM月dd日") + "'");
                    // On this printout the patient name carries the fixed suffix (普通门诊), which the
                    // preview does not add.
                    ds_Print.Modify("t_xm.text = '" + dtbInvoice.Rows[0]["PATIENTNAME_CHR"].ToString() + "(普通门诊)'");
                    ds_Print.Modify("t_xb.text = '" + dtbInvoice.Rows[0]["sex_chr"].ToString() + "'");

                    ds_Print.Modify("t_lsh.text = '" + dtbJYYLYB.Rows[0]["jslsh"].ToString() + "'");
                    ds_Print.Modify("t_mzh.text = '" + dtbJYYLYB.Rows[0]["register"].ToString() + "'");
                    ds_Print.Modify("t_jzlx.text = '" + dtbJYYLYB.Rows[0]["ybdictname_chr"].ToString() + "'");
                    ds_Print.Modify("t_jzrq.text = '" + DateTime.Parse(dtbJYYLYB.Rows[0]["setlday"].ToString()).ToString("yyyy-MM-dd") + "'");
                    ds_Print.Modify("t_yljglx.text = ''");
                    ds_Print.Modify("t_yblx.text = '" + dtbJYYLYB.Rows[0]["yblx"].ToString() + "'");
                    // cardinfo must be at least nine characters long.
                    ds_Print.Modify("t_ybbh.text = '" + dtbJYYLYB.Rows[0]["cardinfo"].ToString().Substring(0, 9) + "'");

                    // Same fixed-width slicing as the preview: feepay needs at least 160
                    // characters and feetotal at least 228.
                    string feepay = dtbJYYLYB.Rows[0]["feepay"].ToString();
                    ds_Print.Modify("t_ybtc.text = '" + clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(70, 10)).ToString("0.00") + "'");
                    ds_Print.Modify("t_qtzf.text = '" + clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(140, 10)).ToString("0.00") + "'");
                    ds_Print.Modify("t_dbbx.text = '" + clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(110, 10)).ToString("0.00") + "'");
                    ds_Print.Modify("t_ylbz.text = '" + clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(150, 10)).ToString("0.00") + " )'");

                    string t_dnzh = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(90, 10)).ToString("0.00");
                    string t_lnzh = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(100, 10)).ToString("0.00");
                    string t_gjzh = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(130, 10)).ToString("0.00");

                    string t_dnxj = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(30, 10)).ToString("0.00");
                    string t_lnxj = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(40, 10)).ToString("0.00");
                    string t_gjxj = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(50, 10)).ToString("0.00");
                    string t_bstzj = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(60, 10)).ToString("0.00");

                    string t_grzf = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(10, 10)).ToString("0.00");
                    string t_grzfu = clsOpdPublic.m_decConvertObjToDecimal(feepay.Substring(20, 10)).ToString("0.00");


                    // Sum of the three already-formatted slices, as in the preview.
                    ds_Print.Modify("t_grzh.text = '" + (clsOpdPublic.m_decConvertObjToDecimal(t_dnzh) + clsOpdPublic.m_decConvertObjToDecimal(t_lnzh) + clsOpdPublic.m_decConvertObjToDecimal(t_gjzh)).ToString("0.00") + "'");
                    ds_Print.Modify("t_dnzh.text = '" + t_dnzh + "'");
                    ds_Print.Modify("t_lnzh.text = '" + t_lnzh + "'");
                    ds_Print.Modify("t_gjzh.text = '" + t_gjzh + " )'");
                    ds_Print.Modify("t_grxj.text = '" + (clsOpdPublic.m_decConvertObjToDecimal(t_dnxj) + clsOpdPublic.m_decConvertObjToDecimal(t_lnxj) + clsOpdPublic.m_decConvertObjToDecimal(t_gjxj) + clsOpdPublic.m_decConvertObjToDecimal(t_bstzj)).ToString("0.00") + "'");

                    ds_Print.Modify("t_grzf.text = '" + t_grzf + "'");
                    ds_Print.Modify("t_grzfu.text = '" + t_grzfu + "'");
                    ds_Print.Modify("t_yl.text = '" + t_grzfu + "'");

                    ds_Print.Modify("t_qf.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYB.Rows[0]["zfyf"].ToString()).ToString("0.00") + "'");
                    ds_Print.Modify("t_cd.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYB.Rows[0]["cdyf"].ToString()).ToString("0.00") + "'");

                    ds_Print.Modify("t_dnye.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYB.Rows[0]["feetotal"].ToString().Substring(9, 9)).ToString("0.00") + "'");
                    ds_Print.Modify("t_lnye.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYB.Rows[0]["feetotal"].ToString().Substring(27, 9)).ToString("0.00") + "'");
                    ds_Print.Modify("t_ndfl.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYB.Rows[0]["feetotal"].ToString().Substring(78, 10)).ToString("0.00") + "'");
                    ds_Print.Modify("t_gjye.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYB.Rows[0]["feetotal"].ToString().Substring(218, 10)).ToString("0.00") + "'");

                    #region Mstation.publicpart.en ☆
                    DataView DV_Item_Undocharge = null;
                    if (dtbItemCat != null)
                    {
                        DV_Item_Undocharge = dtbItemCat.DefaultView;
                    }

                    Hashtable HT_Item_Undocharge = new Hashtable();

                    if (DV_Item_Undocharge != null)
                    {
                        // Same per-invoice filter; a repeated itemcatid_chr makes Hashtable.Add
                        // throw.
                        DV_Item_Undocharge.RowFilter = "invoiceno_vchr = '" + dr_undocharge["invoiceno_vchr"].ToString() + "'";

                        for (int i = 0; i < DV_Item_Undocharge.Count; i++)
                        {
                            HT_Item_Undocharge.Add(DV_Item_Undocharge[i]["itemcatid_chr"].ToString(), DV_Item_Undocharge[i]["totalsum_mny"].ToString());
                        }

                    }

                    // Same setting 0311 check and addition of the 2024 amount as in the preview.
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0311", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {

                        decimal t_dec = 0;
                        if (HT_Item_Undocharge.ContainsKey("2024"))
                        {
                            try
                            {
                                t_dec = Convert.ToDecimal(HT_Item_Undocharge["2024"].ToString());
                            }
                            catch (Exception exp)
                            {
                                t_dec = 0;
                                clsLogText objLog = new clsLogText();
                                objLog.LogError("凑整费出现空值或异常,logged by dev.user" + exp.Message);
                            }
                        }

                        string[] array_defcatid = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1101"), ';').ToArray();

                        if (array_defcatid != null && array_defcatid.Length > 0)
                        {
                            for (int l = 0; l < array_defcatid.Length; l++)
                            {
                                if (array_defcatid[l] != String.Empty)
                                {
                                    if (HT_Item_Undocharge.ContainsKey(array_defcatid[l]))
                                    {
                                        HT_Item_Undocharge[array_defcatid[l]] = t_dec + Convert.ToDecimal(HT_Item_Undocharge[array_defcatid[l]]);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    string t_1 = "", t_1_1 = "";
                    StringBuilder strbInfo = new StringBuilder();
                    int intCountPageFont = 0;

                    Hashtable HT = new Hashtable();
                    decimal t_totalsum = clsOpdPublic.m_decConvertObjToDecimal(dr_undocharge["totalsum_mny"]);

                    float f = Convert.ToSingle(t_totalsum);

                    // Same cent conversion. For example, 0.05 gives ii = 5, and since every higher
                    // digit is a leading zero the words are just d5分.
                    long ii = decimal.ToInt64(decimal.Truncate((decimal)f * 100));
                    string t_heji = "☆";

                    string t_hejii = "";

                    ii %= 100000000;

                    if (ii / 10000000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10000000)).ToString() + "拾万";
                    }


                    ii %= 10000000;

                    if (ii / 1000000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1000000)).ToString() + "万";

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零万";
                        }
                    }

                    ii %= 1000000;

                    if (ii / 100000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 100000)).ToString() + "仟";

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零仟";
                        }
                    }

                    ii %= 100000;

                    if (ii / 10000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10000)).ToString() + "佰";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零佰";
                        }
                    }

                    ii %= 10000;

                    if (ii / 1000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1000)).ToString() + "拾";

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零拾";
                        }
                    }

                    ii %= 1000;

                    if (ii / 100 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 100)).ToString() + "元";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零元";
                        }
                    }
                    ii %= 100;

                    if (ii / 10 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10)).ToString() + "角";

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零角";
                        }
                    }

                    ii %= 10;

                    if (ii / 1 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1)).ToString() + "分";

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零分";
                        }
                    }

                    // The gap before ￥ is slightly narrower than in the preview.
                    ds_Print.Modify("t_heji.text = '" + t_heji + t_hejii + "           ￥" + Convert.ToDecimal(dr_undocharge["totalsum_mny"]).ToString("0.00") + "'");
                    ds_Print.Modify("t_sfr.text = '" + dr_undocharge["CHARGENAME"].ToString() + "'");
                    ds_Print.Modify("t_shoukuandanwei.text = '" + _strHjalririaName + "'");

                    int intPicZCount = 17;

                    for (int i = 0; i < dtbItem.Rows.Count; i++)
                    {
                        // InsertRow(0) appends a row and returns its number, which the calls below
                        // fill. Two items share each row, as in the preview.
                        int count = ds_Print.InsertRow(0);
                        DataRow dr = dtbItem.Rows[i];
                        ds_Print.SetItemString(count, "itemname", dr["itemname"].ToString());
                        ds_Print.SetItemString(count, "itemprice", dr["itemprice"].ToString());
                        ds_Print.SetItemString(count, "amount", dr["amount"].ToString());
                        ds_Print.SetItemString(count, "no","");
                        if (i + 1 < dtbItem.Rows.Count)
                        {
                            dr = dtbItem.Rows[++i];
                            ds_Print.SetItemString(count, "itemname1", dr["itemname"].ToString());
                            ds_Print.SetItemString(count, "itemprice1", dr["itemprice"].ToString());
                            ds_Print.SetItemString(count, "amount1", dr["amount"].ToString());
                            ds_Print.SetItemString(count, "no1", "");
                        }
                    }
                    // Prints the filled DataStore directly, with no print dialog.
                    ds_Print.Print();

                    #endregion
                }
            }
            else if (dtbJYYLYBItem.Rows.Count > 0)
            {
                // Same fallback as the preview's second branch, on a new DataStore.
                m_str_OBJECT_PRINT = "d_op_invoice_new_jyyl";
                LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", m_str_OBJECT_PRINT);
                DataStore ds_Print = new DataStore();
                ds_Print.LibraryList = LibraryList;
                ds_Print.DataWindowObject = "d_op_invoice_new_jyyl";
                if (
                 dtbInvoice != null && dtbInvoice.Rows.Count > 0 &&
                 dtbItemCat != null && dtbItemCat.Rows.Count > 0 &&
                 dtbPayment != null && dtbPayment.Rows.Count > 0 &&
                 dtbItem != null && dtbItem.Rows.Count > 0 &&
                 dtbDefChargeCat != null && dtbDefChargeCat.Rows.Count > 0
                    )
                {

                    DataRow dr_undocharge = dtbInvoice.Rows[0];

                    String status_int = dr_undocharge["status_int"].ToString();

                    if (status_int == "2")
                    {
                        status_int = "-";
                    }
                    else
                    {
                        status_int = "";
                    }


                    //横线框修改票据
                    ds_Print.Modify("t_fph.text = '" + dtbInvoice.Rows[0]["INVOICENO_VCHR"].ToString() + "'");
                    ds_Print.Modify("t_kprq.text = '" + DateTime.Parse(dtbInvoice.Rows[0]["INVDATE_DAT"].ToString()).ToString("yyyy年MM月dd日") + "'");
                    // Here (应急记账) is appended to the patient name, and t_yblx is left empty below.
                    ds_Print.Modify("t_xm.text = '" + dtbInvoice.Rows[0]["PATIENTNAME_CHR"].ToString() + "(应急记账)'");
                    ds_Print.Modify("t_xb.text = '" + dtbInvoice.Rows[0]["sex_chr"].ToString() + "'");
                    ds_Print.Modify("t_lsh.text = ''");
                    ds_Print.Modify("t_mzh.text = '" + dtbJYYLYBItem.Rows[0]["register"].ToString() + "'");
                    ds_Print.Modify("t_jzlx.text = ''");
                    ds_Print.Modify("t_jzrq.text = '" + DateTime.Parse(dtbJYYLYBItem.Rows[0]["oprdate"].ToString()).ToString("yyyy-MM-dd") + "'");
                    ds_Print.Modify("t_yljglx.text = ''");
                    ds_Print.Modify("t_yblx.text = ''");
                    // cardinfo must be at least nine characters long.
                    ds_Print.Modify("t_ybbh.text = '" + dtbJYYLYBItem.Rows[0]["cardinfo"].ToString().Substring(0, 9) + "'");
                    // tczj, ZFA and ZFD are whole columns of the first dtbJYYLYBItem row.
                    ds_Print.Modify("t_ybtc.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYBItem.Rows[0]["tczj"].ToString()).ToString("0.00") + "'");
                    ds_Print.Modify("t_qtzf.text = '-'");
                    ds_Print.Modify("t_dbbx.text = '-'");
                    ds_Print.Modify("t_ylbz.text = '- )'");
                    

                   
                    ds_Print.Modify("t_grzh.text = '-'");
                    ds_Print.Modify("t_dnzh.text = '-'");
                    ds_Print.Modify("t_lnzh.text = '-'");
                    ds_Print.Modify("t_gjzh.text = ')'");
                    ds_Print.Modify("t_grxj.text = '-'");
                    ds_Print.Modify("t_grzf.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYBItem.Rows[0]["ZFA"].ToString()).ToString("0.00") + "'");
                    ds_Print.Modify("t_grzfu.text = '-'");
                    ds_Print.Modify("t_yl.text = '-'");

                    ds_Print.Modify("t_qf.text = '-'");
                    ds_Print.Modify("t_cd.text = '" + clsOpdPublic.m_decConvertObjToDecimal(dtbJYYLYBItem.Rows[0]["ZFD"].ToString()).ToString("0.00") + "'");

                    ds_Print.Modify("t_dnye.text = '-'");
                    ds_Print.Modify("t_lnye.text = '-'");
                    ds_Print.Modify("t_ndfl.text = '-'");
                    ds_Print.Modify("t_gjye.text = '-'");


                    #region Mstation.publicpart.en ☆
                    DataView DV_Item_Undocharge = null;
                    if (dtbItemCat != null)
                    {
                        DV_Item_Undocharge = dtbItemCat.DefaultView;
                    }

                    Hashtable HT_Item_Undocharge = new Hashtable();

                    if (DV_Item_Undocharge != null)
                    {
                        // Same filter and one-entry-per-id rule on the category view.
                        DV_Item_Undocharge.RowFilter = "invoiceno_vchr = '" + dr_undocharge["invoiceno_vchr"].ToString() + "'";

                        for (int i = 0; i < DV_Item_Undocharge.Count; i++)
                        {
                            HT_Item_Undocharge.Add(DV_Item_Undocharge[i]["itemcatid_chr"].ToString(), DV_Item_Undocharge[i]["totalsum_mny"].ToString());
                        }

                    }

                    // Same optional 2024 addition as the other branches.
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0311", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {

                        decimal t_dec = 0;
                        if (HT_Item_Undocharge.ContainsKey("2024"))
                        {
                            try
                            {
                                t_dec = Convert.ToDecimal(HT_Item_Undocharge["2024"].ToString());
                            }
                            catch (Exception exp)
                            {
                                t_dec = 0;
                                clsLogText objLog = new clsLogText();
                                objLog.LogError("凑整费出现空值或异常,logged by dev.user" + exp.Message);
                            }
                        }

                        string[] array_defcatid = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1101"), ';').ToArray();

                        if (array_defcatid != null && array_defcatid.Length > 0)
                        {
                            for (int l = 0; l < array_defcatid.Length; l++)
                            {
                                if (array_defcatid[l] != String.Empty)
                                {
                                    if (HT_Item_Undocharge.ContainsKey(array_defcatid[l]))
                                    {
                                        HT_Item_Undocharge[array_defcatid[l]] = t_dec + Convert.ToDecimal(HT_Item_Undocharge[array_defcatid[l]]);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    string t_1 = "", t_1_1 = "";
                    StringBuilder strbInfo = new StringBuilder();
                    int intCountPageFont = 0;

                    Hashtable HT = new Hashtable();
                    decimal t_dnzh = clsOpdPublic.m_decConvertObjToDecimal(dr_undocharge["totalsum_mny"]);

                    float f = Convert.ToSingle(t_dnzh);

                    // Same word building. For example, 250.00 gives ii = 25000 and the words
                    // d2佰d5拾零元零角零分.
                    long ii = decimal.ToInt64(decimal.Truncate((decimal)f * 100));
                    string t_heji = "☆";

                    string t_hejii = "";

                    ii %= 100000000;

                    if (ii / 10000000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10000000)).ToString() + "拾万";
                    }

                    ii %= 10000000;

                    if (ii / 1000000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1000000)).ToString() + "万";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零万";
                        }
                    }

                    ii %= 1000000;

                    if (ii / 100000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 100000)).ToString() + "仟";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零仟";
                        }
                    }

                    ii %= 100000;

                    if (ii / 10000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10000)).ToString() + "佰";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零佰";
                        }
                    }

                    ii %= 10000;

                    if (ii / 1000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1000)).ToString() + "拾";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零拾";
                        }
                    }

                    ii %= 1000;

                    if (ii / 100 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 100)).ToString() + "元";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零元";
                        }
                    }

                    ii %= 100;

                    if (ii / 10 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10)).ToString() + "角";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零角";
                        }
                    }

                    ii %= 10;

                    if (ii / 1 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1)).ToString() + "分";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零分";
                        }
                    }

                    ds_Print.Modify("t_heji.text = '" + t_heji + t_hejii + "           ￥" + Convert.ToDecimal(dr_undocharge["totalsum_mny"]).ToString("0.00") + "'");
                    ds_Print.Modify("t_sfr.text = '" + dr_undocharge["CHARGENAME"].ToString() + "'");
                    ds_Print.Modify("t_shoukuandanwei.text = '" + _strHjalririaName + "'");


                    int intPicZCount = 17;

                    for (int i = 0; i < dtbItem.Rows.Count; i++)
                    {
                        // Two items per DataStore row, as in the other settlement fills.
                        int count = ds_Print.InsertRow(0);
                        DataRow dr = dtbItem.Rows[i];
                        ds_Print.SetItemString(count, "itemname", dr["itemname"].ToString());
                        ds_Print.SetItemString(count, "itemprice", dr["itemprice"].ToString());
                        ds_Print.SetItemString(count, "amount", dr["amount"].ToString());
                        ds_Print.SetItemString(count, "no", "");
                        if (i + 1 < dtbItem.Rows.Count)
                        {
                            dr = dtbItem.Rows[++i];
                            ds_Print.SetItemString(count, "itemname1", dr["itemname"].ToString());
                            ds_Print.SetItemString(count, "itemprice1", dr["itemprice"].ToString());
                            ds_Print.SetItemString(count, "amount1", dr["amount"].ToString());
                            ds_Print.SetItemString(count, "no1", "");
                        }
                    }
                    // Prints directly, with no dialog.
                    ds_Print.Print();

                    #endregion
                }
            }
            else
            {
                #region Mstation.publicpart.en ☆
                // Default print path. Modify strings are collected as in the preview's default
                // branch, and clsOpdPublic.m_mthBillPrint then sends them to the configured
                // printer.
                if (
                dtbInvoice != null && dtbInvoice.Rows.Count > 0 &&
                dtbItemCat != null && dtbItemCat.Rows.Count > 0 &&
                dtbPayment != null && dtbPayment.Rows.Count > 0 &&
                dtbItem != null && dtbItem.Rows.Count > 0 &&
                dtbDefChargeCat != null && dtbDefChargeCat.Rows.Count > 0
                   )
                {

                    DataRow dr_undocharge = dtbInvoice.Rows[0];

                    String status_int = dr_undocharge["status_int"].ToString();

                    if (status_int == "2")
                    {
                        status_int = "-";
                    }
                    else
                    {
                        status_int = "";
                    }

                    //新页面------------------------------------------------------------------
                    lstOutParam.Add("t_jbylbx.text = ''");

                    //横线框修改票据
                    lstOutParam.Add("t_fph.text = '" + dtbInvoice.Rows[0]["INVOICENO_VCHR"].ToString() + "'");
                    lstOutParam.Add("t_kprq.text = '" + DateTime.Parse(dtbInvoice.Rows[0]["INVDATE_DAT"].ToString()).ToString("yyyy年MM月dd日") + "'");
                    lstOutParam.Add("t_xm.text = '" + dtbInvoice.Rows[0]["PATIENTNAME_CHR"].ToString() + "'");
                    lstOutParam.Add("t_zlkh.text = '" + dtbInvoice.Rows[0]["PATIENTCARDID_CHR"].ToString() + "'");
                    lstOutParam.Add("t_renyuanleib.text = '" + dtbInvoice.Rows[0]["PAYTYPENAME_VCHR"].ToString() + "'");

                    #region Mstation.publicpart.en ☆
                    DataView DV_Item_Undocharge = null;
                    if (dtbItemCat != null)
                    {
                        DV_Item_Undocharge = dtbItemCat.DefaultView;
                    }

                    Hashtable HT_Item_Undocharge = new Hashtable();

                    if (DV_Item_Undocharge != null)
                    {
                        // Filters category totals to this invoice; each id must be unique for
                        // Hashtable.Add.
                        DV_Item_Undocharge.RowFilter = "invoiceno_vchr = '" + dr_undocharge["invoiceno_vchr"].ToString() + "'";

                        for (int i = 0; i < DV_Item_Undocharge.Count; i++)
                        {
                            HT_Item_Undocharge.Add(DV_Item_Undocharge[i]["itemcatid_chr"].ToString(), DV_Item_Undocharge[i]["totalsum_mny"].ToString());
                        }

                    }



                    // Must run before the category loop so that any adjusted total is the one
                    // printed.
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0311", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {

                        decimal t_dec = 0;
                        if (HT_Item_Undocharge.ContainsKey("2024"))
                        {
                            try
                            {
                                t_dec = Convert.ToDecimal(HT_Item_Undocharge["2024"].ToString());
                            }
                            catch (Exception exp)
                            {
                                t_dec = 0;
                                clsLogText objLog = new clsLogText();
                                objLog.LogError("凑整费出现空值或异常,logged by dev.user" + exp.Message);
                            }
                        }

                        string[] array_defcatid = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1101"), ';').ToArray();

                        if (array_defcatid != null && array_defcatid.Length > 0)
                        {
                            for (int l = 0; l < array_defcatid.Length; l++)
                            {
                                if (array_defcatid[l] != String.Empty)
                                {
                                    if (HT_Item_Undocharge.ContainsKey(array_defcatid[l]))
                                    {
                                        HT_Item_Undocharge[array_defcatid[l]] = t_dec + Convert.ToDecimal(HT_Item_Undocharge[array_defcatid[l]]);
                                        break;
                                    }
                                }
                            }
                        }
                    }



                    string t_1 = "", t_1_1 = "";
                    StringBuilder strbInfo = new StringBuilder();
                    int intCountPageFont = 0;

                    Hashtable HT = new Hashtable();

                    //打印票据上方信息
                    for (int intRow = 0; intRow < dtbDefChargeCat.Rows.Count; intRow++)
                    {
                        // Starts each category at zero.
                        decimal t_dec = 0;
                        t_1 = dtbDefChargeCat.Rows[intRow]["catid_chr"].ToString();
                        t_1_1 = dtbDefChargeCat.Rows[intRow]["prtclt_vchr"].ToString().Trim();
                        string t_type = dtbDefChargeCat.Rows[intRow]["type_int"].ToString();
                        string t_prtlabelflag = dtbDefChargeCat.Rows[intRow]["prtlabelflag_int"].ToString();
                        // Type 0 is a single id. A missing id blanks the field, and a zero total
                        // writes nothing.
                        if (t_type == "0")
                        {
                            if (!HT_Item_Undocharge.ContainsKey(t_1))
                            {
                                lstOutParam.Add(t_1_1 + ".text = ''");
                            }
                            else
                            {
                                t_dec = clsOpdPublic.m_decConvertObjToDecimal(HT_Item_Undocharge[t_1]);
                                if (t_dec != 0)
                                {
                                    lstOutParam.Add(t_1_1 + ".text = '" + status_int + t_dec.ToString("0.00") + "'");
                                    if (t_prtlabelflag == "1")
                                    {
                                        // The companion object name is the field name with an 'l'
                                        // in place of its first character.
                                        lstOutParam.Add("l" + t_1_1.Substring(1) + ".visible = '1'");
                                    }
                                }
                            }
                        }
                        else if (t_type == "1")
                        {
                            // Type 1 sums the ids of a '+' expression after turning full-width ＋
                            // into '+'.
                            string t_compexp = dtbDefChargeCat.Rows[intRow]["compexp_vchr"].ToString().Trim().Replace("＋", "+");
                            string[] array_compexp = t_compexp.Split(new char[] { '+' }, StringSplitOptions.None);
                            if (array_compexp != null)
                            {
                                for (int i_comp = 0; i_comp < array_compexp.Length; i_comp++)
                                {
                                    if (array_compexp[i_comp] != String.Empty && HT_Item_Undocharge.ContainsKey(array_compexp[i_comp]))
                                    {
                                        t_dec += clsOpdPublic.m_decConvertObjToDecimal(HT_Item_Undocharge[array_compexp[i_comp]]);
                                    }
                                }
                            }
                            if (t_dec != 0)
                            {
                                // Name padded to 7 and amount to 5, with a line break after every
                                // third entry in strbInfo.
                                strbInfo.Append(dtbDefChargeCat.Rows[intRow]["catname_vchr"].ToString().PadRight(7, ' ') + t_dec.ToString("0.00").PadLeft(5, ' ') + "    ");
                                intCountPageFont++;
                                if (intCountPageFont == 3)
                                {
                                    strbInfo.AppendLine();
                                    intCountPageFont = 0;
                                }
                                lstOutParam.Add(t_1_1 + ".text = '" + status_int + t_dec.ToString("0.00") + "'");
                                if (t_prtlabelflag == "1")
                                {
                                    lstOutParam.Add("l" + t_1_1.Substring(1) + ".visible = '1'");
                                }
                            }
                        }
                    }

                    decimal t_dnzh = clsOpdPublic.m_decConvertObjToDecimal(dr_undocharge["totalsum_mny"]);

                    float f = Convert.ToSingle(t_dnzh);

                    // Cents from the total, truncated after the float round trip, as on the other
                    // paths.
                    long ii = decimal.ToInt64(decimal.Truncate((decimal)f * 100));
                    string t_heji = "☆";

                    string t_hejii = "";

                    ii %= 100000000;

                    if (ii / 10000000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10000000)).ToString() + "拾万";
                    }
                    ii %= 10000000;

                    if (ii / 1000000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1000000)).ToString() + "万";

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零万";
                        }
                    }
                    ii %= 1000000;

                    if (ii / 100000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 100000)).ToString() + "仟";

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零仟";
                        }
                    }

                    ii %= 100000;

                    if (ii / 10000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10000)).ToString() + "佰";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零佰";
                        }
                    }

                    ii %= 10000;

                    if (ii / 1000 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1000)).ToString() + "拾";

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零拾";
                        }
                    }

                    ii %= 1000;

                    if (ii / 100 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 100)).ToString() + "元";
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零元";
                        }
                    }
                    ii %= 100;

                    if (ii / 10 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10)).ToString() + "角";

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零角";
                        }
                    }

                    ii %= 10;

                    if (ii / 1 != 0)
                    {
                        t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1)).ToString() + "分";

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(t_hejii))
                        {
                            t_hejii += "零分";
                        }
                    }

                    // The figure is the raw totalsum_mny text, without the two-decimal formatting
                    // used by the preview. A DBNull value prints as empty text.
                    lstOutParam.Add("t_heji.text = '" + t_heji + t_hejii + "        " + dr_undocharge["totalsum_mny"]?.ToString() + "'");
                    lstOutParam.Add("t_sfr.text = '" + dr_undocharge["CHARGENAME"].ToString() + "'");
                    lstOutParam.Add("t_yisheng.text = '" + dr_undocharge["DOCTORNAME_CHR"].ToString() + "'");
                    lstOutParam.Add("t_shoukuandanwei.text = '" + _strHjalririaName + "'");

                    lstOutParam.Add("t_ybh.text = '" + dr_undocharge["INSURANCEID_VCHR"].ToString() + "'");

                    // The same 17 fixed item slots as the preview default branch, with '...'
                    // entries added for slot 17 when there are more items.
                    int intPicZCount = 17;
                    for (int i = 0; i < intPicZCount; i++)
                    {
                        if (i < dtbItem.Rows.Count)
                        {
                            lstOutParam.Add("t_xmmc" + (i + 1) + ".text = '" + dtbItem.Rows[i]["ITEMNAME"].ToString() + "'");
                            lstOutParam.Add("t_sl" + (i + 1) + ".text = '" + dtbItem.Rows[i]["AMOUNT"].ToString() + "'");
                            lstOutParam.Add("t_je" + (i + 1) + ".text = '" + dtbItem.Rows[i]["ITEMTOTAL"].ToString() + "'");
                            if (i == intPicZCount - 1)
                            {
                                if (dtbItem.Rows.Count > intPicZCount)
                                {
                                    lstOutParam.Add("t_xmmc" + (i + 1) + ".text = '...'");
                                    lstOutParam.Add("t_sl" + (i + 1) + ".text = '...'");
                                    lstOutParam.Add("t_je" + (i + 1) + ".text = '...'");
                                }
                            }
                        }
                        else
                        {
                            lstOutParam.Add("t_xmmc" + (i + 1) + ".text = '" + "" + "'");
                            lstOutParam.Add("t_sl" + (i + 1) + ".text = '" + "" + "'");
                            lstOutParam.Add("t_je" + (i + 1) + ".text = '" + "" + "'");
                        }
                    }
                    #endregion

                    // Uses the layout name the instance currently holds, which an earlier call may
                    // have changed.
                    LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", m_str_OBJECT_PRINT);
                    // The printer name is read from the Main.register.OpRegBillPrinter node of the
                    // print configuration.
                    String Value = clsXmlReader.m_mthNodeKeyValue("Main.register.OpRegBillPrinter", "value", XmlConfig.PrintConfig, true);

                    // Both dialog flags are passed on as false.
                    clsOpdPublic.m_mthBillPrint(LibraryList, m_str_OBJECT_PRINT, Value, lstOutParam, false, false);
                }
                #endregion
            }


        }

        /// <summary>
        /// Print counterpart of the dtdReInfo preview. It prints sbsum_mny in words and figures and
        /// skips the m_lngGetJYYLYBCharge lookup and the category loop. It picks d_invoice_prt_tj
        /// when dtdReInfo has rows, then prints through clsOpdPublic.m_mthBillPrint to the
        /// configured printer.
        /// </summary>
        public void m_mthBillPrint(string p_strInvoNo, bool p_blnIsChargeNo, string p_strPrinterName, bool p_blnIsShowPrintDialog, bool p_blnIsShowCancelDialog, DataTable dtdReInfo)
        {
            List<string> lstOutParam = new List<string>();
            Inf_clsSvc_ChargeInvoicePrinter_3Y ObjSvc_clsSvc_ChargeInvoicePrinter_3Y = null;

            DataTable dtbInvoice = null;
            DataTable dtbItemCat = null;
            DataTable dtbPayment = null;
            DataTable dtbItem = null;

            DataTable dtbDefChargeCat = null;

            long lngRes = 0;
            try
            {
                ObjSvc_clsSvc_ChargeInvoicePrinter_3Y = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_3Y>();
                if (p_blnIsChargeNo)
                {
                    lngRes = ObjSvc_clsSvc_ChargeInvoicePrinter_3Y.m_lngGetOPInvoiceByChargeNo(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbInvoice, out dtbItemCat, out dtbPayment, out dtbItem);
                }
                else
                {
                    lngRes = ObjSvc_clsSvc_ChargeInvoicePrinter_3Y.m_lngGetOPInvoiceByInvoNo(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbInvoice, out dtbItemCat, out dtbPayment, out dtbItem);
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsSvc_ChargeInvoicePrinter_CP)操作异常，" + exp.Message);
            }
            finally
            {
                if (ObjSvc_clsSvc_ChargeInvoicePrinter_3Y != null)
                {
                    ObjSvc_clsSvc_ChargeInvoicePrinter_3Y = null;//帮助垃圾回收,释放内存
                }
            }

            Inf_clsSvc_ChargeInvoicePrinter_Common ObjSvc_clsSvc_ChargeInvoicePrinter_Common = null;

            try
            {
                ObjSvc_clsSvc_ChargeInvoicePrinter_Common = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                lngRes = ObjSvc_clsSvc_ChargeInvoicePrinter_Common.m_lngGetDefChargeCat("8", "1", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbDefChargeCat);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Common)操作异常，" + exp.Message);
            }
            finally
            {
                if (ObjSvc_clsSvc_ChargeInvoicePrinter_Common != null)
                {
                    ObjSvc_clsSvc_ChargeInvoicePrinter_Common = null;//帮助垃圾回收,释放内存
                }
            }

            #region Mstation.publicpart.en ☆
            // All five tables must be non-empty before anything is built.
            if (
            dtbInvoice != null && dtbInvoice.Rows.Count > 0 &&
            dtbItemCat != null && dtbItemCat.Rows.Count > 0 &&
            dtbPayment != null && dtbPayment.Rows.Count > 0 &&
            dtbItem != null && dtbItem.Rows.Count > 0 &&
            dtbDefChargeCat != null && dtbDefChargeCat.Rows.Count > 0
               )
            {

                DataRow dr_undocharge = dtbInvoice.Rows[0];

                String status_int = dr_undocharge["status_int"].ToString();

                if (status_int == "2")
                {
                    status_int = "-";
                }
                else
                {
                    status_int = "";
                }

                //新页面------------------------------------------------------------------
                lstOutParam.Add("t_jbylbx.text = ''");

                //横线框修改票据
                lstOutParam.Add("t_fph.text = '" + dtbInvoice.Rows[0]["INVOICENO_VCHR"].ToString() + "'");
                lstOutParam.Add("t_kprq.text = '" + DateTime.Parse(dtbInvoice.Rows[0]["INVDATE_DAT"].ToString()).ToString("yyyy年MM月dd日") + "'");
                lstOutParam.Add("t_xm.text = '" + dtbInvoice.Rows[0]["PATIENTNAME_CHR"].ToString() + "'");
                lstOutParam.Add("t_zlkh.text = '" + dtbInvoice.Rows[0]["PATIENTCARDID_CHR"].ToString() + "'");
                lstOutParam.Add("t_renyuanleib.text = '" + dtbInvoice.Rows[0]["PAYTYPENAME_VCHR"].ToString() + "'");

                // sbsum_mny drives the words on this printout; 80.00 gives the words d8拾零元零角零分.
                decimal t_dnzh = clsOpdPublic.m_decConvertObjToDecimal(dr_undocharge["sbsum_mny"]);

                float f = Convert.ToSingle(t_dnzh);

                long ii = decimal.ToInt64(decimal.Truncate((decimal)f * 100));
                string t_heji = "☆";
                string t_hejii = "";
                ii %= 100000000;
                if (ii / 10000000 != 0)
                {
                    t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10000000)).ToString() + "拾万";
                }
                ii %= 10000000;
                if (ii / 1000000 != 0)
                {
                    t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1000000)).ToString() + "万";
                }
                else
                {
                    if (!string.IsNullOrEmpty(t_hejii))
                    {
                        t_hejii += "零万";
                    }
                }
                ii %= 1000000;
                if (ii / 100000 != 0)
                {
                    t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 100000)).ToString() + "仟";
                }
                else
                {
                    if (!string.IsNullOrEmpty(t_hejii))
                    {
                        t_hejii += "零仟";
                    }
                }
                ii %= 100000;
                if (ii / 10000 != 0)
                {
                    t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10000)).ToString() + "佰";
                }
                else
                {
                    if (!string.IsNullOrEmpty(t_hejii))
                    {
                        t_hejii += "零佰";
                    }
                }
                ii %= 10000;
                if (ii / 1000 != 0)
                {
                    t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1000)).ToString() + "拾";
                }
                else
                {
                    if (!string.IsNullOrEmpty(t_hejii))
                    {
                        t_hejii += "零拾";
                    }
                }
                ii %= 1000;
                if (ii / 100 != 0)
                {
                    t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 100)).ToString() + "元";
                }
                else
                {
                    if (!string.IsNullOrEmpty(t_hejii))
                    {
                        t_hejii += "零元";
                    }
                }
                ii %= 100;
                if (ii / 10 != 0)
                {
                    t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 10)).ToString() + "角";
                }
                else
                {
                    if (!string.IsNullOrEmpty(t_hejii))
                    {
                        t_hejii += "零角";
                    }
                }
                ii %= 10;
                if (ii / 1 != 0)
                {
                    t_hejii += clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(ii / 1)).ToString() + "分";
                }
                else
                {
                    if (!string.IsNullOrEmpty(t_hejii))
                    {
                        t_hejii += "零分";
                    }
                }

                // The figure after the words is the raw sbsum_mny text, while t_tjf below shows it
                // with two decimals.
                lstOutParam.Add("t_heji.text = '" + t_heji + t_hejii + "        " + dr_undocharge["sbsum_mny"]?.ToString() + "'");
                lstOutParam.Add("t_tjf.text = '" + Convert.ToDecimal(dr_undocharge["sbsum_mny"]).ToString("0.00") + "'");
                lstOutParam.Add("t_sfr.text = '" + dr_undocharge["CHARGENAME"].ToString() + "'");
                lstOutParam.Add("t_yisheng.text = '" + dr_undocharge["DOCTORNAME_CHR"].ToString() + "'");
                lstOutParam.Add("t_shoukuandanwei.text = '" + _strHjalririaName + "'");

                lstOutParam.Add("t_ybh.text = '" + dr_undocharge["INSURANCEID_VCHR"].ToString() + "'");
                string LibraryList = string.Empty;
                // Rows in dtdReInfo give a single item line from the first row and switch the
                // shared layout name to d_invoice_prt_tj.
                if (dtdReInfo != null && dtdReInfo.Rows.Count > 0)
                {
                    DataRow dr_redInfo = dtdReInfo.Rows[0];
                    // The space before the name is part of the printed text.
                    lstOutParam.Add(string.Format("t_xmmc1.text = ' {0}'", dr_redInfo["sername_vchr"].ToString()));
                    lstOutParam.Add(string.Format("t_sl1.text = '{0}'", "1/项"));
                    lstOutParam.Add(string.Format("t_je1.text = '{0}'", Convert.ToDecimal(dr_undocharge["sbsum_mny"]).ToString("0.00")));
                    m_str_OBJECT_PRINT = "d_invoice_prt_tj";
                    LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", m_str_OBJECT_PRINT);
                }
                else
                {
                    // Without dtdReInfo rows, the 17 item slots are filled and the layout name the
                    // instance holds is kept.
                    int intPicZCount = 17;
                    for (int i = 0; i < intPicZCount; i++)
                    {
                        if (i < dtbItem.Rows.Count)
                        {
                            lstOutParam.Add("t_xmmc" + (i + 1) + ".text = '" + dtbItem.Rows[i]["ITEMNAME"].ToString() + "'");
                            lstOutParam.Add("t_sl" + (i + 1) + ".text = '" + dtbItem.Rows[i]["AMOUNT"].ToString() + "'");
                            lstOutParam.Add("t_je" + (i + 1) + ".text = '" + dtbItem.Rows[i]["ITEMTOTAL"].ToString() + "'");
                            if (i == intPicZCount - 1)
                            {
                                if (dtbItem.Rows.Count > intPicZCount)
                                {
                                    lstOutParam.Add("t_xmmc" + (i + 1) + ".text = '...'");
                                    lstOutParam.Add("t_sl" + (i + 1) + ".text = '...'");
                                    lstOutParam.Add("t_je" + (i + 1) + ".text = '...'");
                                }
                            }
                        }
                        else
                        {
                            lstOutParam.Add("t_xmmc" + (i + 1) + ".text = '" + "" + "'");
                            lstOutParam.Add("t_sl" + (i + 1) + ".text = '" + "" + "'");
                            lstOutParam.Add("t_je" + (i + 1) + ".text = '" + "" + "'");
                        }
                    }
                    LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", m_str_OBJECT_PRINT);
                }

                // The printer name comes from the same print-configuration node as the other
                // default print path.
                String Value = clsXmlReader.m_mthNodeKeyValue("Main.register.OpRegBillPrinter", "value", XmlConfig.PrintConfig, true);
                // Both dialog flags are passed on as false.
                clsOpdPublic.m_mthBillPrint(LibraryList, m_str_OBJECT_PRINT, Value, lstOutParam, false, false);

            }
            #endregion


        }
        //查询是否为指定医院
        public static bool m_bnlIsSHSKhosptial()
        {
            // An exact string compare against one fixed hjalriria code. Any other ID, including the
            // same code with extra spaces, returns false.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001069")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }

}
