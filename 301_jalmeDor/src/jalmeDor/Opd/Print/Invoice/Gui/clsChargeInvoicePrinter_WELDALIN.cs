/*
 * Fills an outpatient charge invoice in a Sybase DataWindow object and either previews or prints
 * it. m_mthBillPrint first fetches the invoice header, category totals, medical, category-total
 * and detail tables through one service proxy, then the charge category label layout through a
 * second proxy. It goes on only when five of those tables came back non-empty. It then spells the
 * total as a Chinese capital amount and writes header fields and up to ten detail lines into
 * either the caller's DataWindowControl (preview) or a new DataStore that is printed. Only the
 * print path also maps category totals onto the labelled cells. m_mthPrintDataTable is a helper
 * that dumps a DataTable to the error log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using Sybase.DataWindow;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Print.Invoice.Gui
{
    /// <summary>
    /// Instances carry the name written into t_confirmemp, which only the constructor argument
    /// sets; it starts as an empty string.
    /// </summary>
    class clsChargeInvoicePrinter_WELDALIN
    {
        /// <summary>
        /// Name of the DataWindow object, used both to look up the library list and as the
        /// DataWindowObject of the preview control or print DataStore, so both lookups depend on
        /// this one name.
        /// </summary>
        public const string m_str_OBJECT_PRINT = "d_op_invoice_new_yl";



        /// <summary>
        /// Copied from the global hjalriria info each time an instance is created; m_mthBillPrint
        /// reads the global object directly instead of these fields.
        /// </summary>
        string m_strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        string m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
      enmHjalriria _emnHjalririaFlag = enmHjalriria.sldhyy;
      string _strHjalririaName = "";
      /// <summary>
      /// The hjalriria name given here is the text written into t_confirmemp on the receipt.
      /// </summary>
      public clsChargeInvoicePrinter_WELDALIN(enmHjalriria p_emnHjalririaFlag, string p_strHjalririaName)
      {
          _emnHjalririaFlag = p_emnHjalririaFlag;
          _strHjalririaName = p_strHjalririaName;
        
      }
      /// <summary>
      /// Writes a table to the error log as one text block: the given name and a colon, the column
      /// names separated by tabs, then each row's cell values separated by tabs with a line break
      /// after each row. A null or empty table logs nothing.
      /// </summary>
      private void m_mthPrintDataTable(DataTable dtb1, string tableName)
      {
          string strContent = tableName + ":";
          if (dtb1 == null || dtb1.Rows.Count == 0)
              return;
          clsLogText YYText = new clsLogText();
          for (int i = 0; i < dtb1.Columns.Count; i++)
          {
              strContent = strContent + dtb1.Columns[i].ColumnName + "\t";
          }
          for (int i = 0; i < dtb1.Rows.Count; i++)
          {
              for (int j = 0; j < dtb1.Columns.Count; j++)
              {
                  strContent = strContent + dtb1.Rows[i][j].ToString() + "\t";
              }
              strContent += Environment.NewLine;
          }
          // The whole dump goes out as a single LogError entry, however many rows the table has.
          YYText.LogError(strContent);
      }
      /// <summary>
      /// 发票打印统一方法
      /// </summary>
      /// <param name="p_strInvoNo">发票号</param>
      /// <param name="p_blnIsChargeNo">是否根据缴费单号,true-根据缴费单号;false-根据发票号</param>
      /// <param name="p_strPrinterName">打印机名称</param>
      /// <param name="p_objDwc">预览的dwc</param>
      /// <param name="p_blnIsPreview">是否预览,true-预览,false-打印</param>
      public void m_mthBillPrint(string p_strInvoNo,
                                 bool p_blnIsChargeNo,
                                 string p_strPrinterName,
                                 DataWindowControl p_objDwc, bool p_blnIsPreview)
      {
          // Collects DataWindow Modify expressions for the category cells in the print path; they
          // are applied together only after every label row has been processed.
          List<string> lstStr = new List<string>();

          global::Opd.Print.Invoice.Gui.Inf_clsSvc_ChargeInvoicePrinter_3Y proxy = null;

          // All result tables start null, so a failed service call leaves them null and the
          // non-empty check further down skips printing.
          DataTable dtbPrtHor = null;
          DataTable dtbPrtVer = null;
          DataTable dtbOpMedical = null;
          DataTable dtbPrtVerTotal = null;
          DataTable dtbLabel = null;
          DataTable dtbDetail = null;

          long lngRes = 0;

          try
          {
              // The proxy is created inside the try so that failing to reach the service is logged
              // the same way as a failed call.
              proxy = clsServiceProxyFactory.Create<global::Opd.Print.Invoice.Gui.Inf_clsSvc_ChargeInvoicePrinter_3Y>();

              

              // p_strInvoNo is read as a charge number or an invoice number depending on the flag;
              // the same value goes to m_lngGetOrderdic with mode 1 for a charge number and mode 2
              // for an invoice number, which fills dtbDetail with the detail lines.
              if (p_blnIsChargeNo)
              {
                  lngRes = proxy.m_lngGetOPInvoiceByChargeNo(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                             out dtbPrtHor, out dtbPrtVer,
                                                             out dtbOpMedical, out dtbPrtVerTotal);
                  lngRes = proxy.m_lngGetOrderdic(p_strInvoNo,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,1, out dtbDetail);
              }
              else
              {
                  lngRes = proxy.m_lngGetOPInvoiceByInvoNo(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                           out dtbPrtHor, out dtbPrtVer,
                                                           out dtbOpMedical, out dtbPrtVerTotal);
                  lngRes = proxy.m_lngGetOrderdic(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,2, out dtbDetail);
              }
          }
          catch (Exception ex)
          {
              // Any exception from creating or calling the proxy is only logged; execution
              // continues with whatever tables were filled before the failure.
              clsLogText objLogText = new clsLogText();
              objLogText.LogError("连接中间件(Inf_clsSvc_ChargeInvoicePrinter_3Y)操作异常，" + ex.Message);
          }
          finally
          {
              if (proxy != null)
              {
                  proxy = null;
              }
          }

     
          global::Opd.Print.Invoice.Gui.Inf_clsSvc_ChargeInvoicePrinter_Common commonProxy = null;

          try
          {
                commonProxy = clsServiceProxyFactory.Create<global::Opd.Print.Invoice.Gui.Inf_clsSvc_ChargeInvoicePrinter_Common>();

                // Fetches the label layout rows (catid_chr, prtclt_vchr, type_int,
                // prtlabelflag_int, compexp_vchr, catname_vchr) that the print path maps category
                // totals onto; "8" and "1" are passed to the service unchanged.
                lngRes = commonProxy.m_lngGetDefChargeCat("8", "1", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbLabel);
         
          }
          catch (Exception ex)
          {
              clsLogText objLogText = new clsLogText();
              // A failure here leaves dtbLabel null, which alone is enough to skip both preview
              // and print.
              objLogText.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Common)操作异常，" + ex.Message);
          }
          finally
          {
              if (commonProxy != null)
              {
                  commonProxy = null;
              }
          }

          // Nothing is shown or printed unless the header, category, medical, category-total and
          // label tables all have rows; otherwise the method returns silently, and any logged
          // errors are the only trace.
          if (dtbPrtHor != null && dtbPrtHor.Rows.Count > 0 &&
              dtbPrtVer != null && dtbPrtVer.Rows.Count > 0 &&
              dtbOpMedical != null && dtbOpMedical.Rows.Count > 0 &&
              dtbPrtVerTotal != null && dtbPrtVerTotal.Rows.Count > 0 &&
              dtbLabel != null && dtbLabel.Rows.Count > 0   )
          {
              //设置发票打印数据
              DataRow drwRec = dtbPrtHor.Rows[0];
              // A status_int of "2" marks the row as a refund; the resulting "-" is prefixed to
              // every category amount written in the print path, while the header totals are
              // written exactly as stored.
              string strFlag = drwRec["status_int"].ToString();
              if (strFlag == "2")//2-退费
              {
                  strFlag = "-";
              }
              else
              {
                  strFlag = "";
              }

              //调用收费的配置文件
              string strConfigPath = clsXmlReader.m_mthNodeKeyValue("Main.register.OpRegBillPrinter", "value"
                                                                       , XmlConfig.PrintConfig, true);

              // Resolves the library list that holds m_str_OBJECT_PRINT for the "opd.invoice"
              // module; both paths assign it before the object name.
              string strLibrary = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", m_str_OBJECT_PRINT);

             
              // The total passes through float and back to decimal and is then scaled to whole
              // hundredths by truncation, so 123.45 becomes 12345; converting a float to decimal
              // keeps about seven significant digits.
              decimal decCost = clsOpdPublic.m_decConvertObjToDecimal(drwRec["totalsum_mny"]);
              //造数字字符串 
              float strCost = System.Convert.ToSingle(decCost);
              string strKey = "☆";
              long resu = decimal.ToInt64(decimal.Truncate(
                  decimal.Multiply(new decimal(strCost), new decimal(100))));
              string resurn = "";
              // Only the lowest eight digits of the hundredths count are kept, so the spelled
              // amount covers at most 999,999.99 and any higher digits are dropped rather than
              // spelled.
              resu = resu % 100000000;

              // Each block below takes one decimal digit from the highest place down, passes it to
              // clsOpdPublic.m_decNumberToChineseNumber and appends that result with the place
              // unit (拾万, 万, 仟, 佰, 拾, 元, 角, 分). Leading zero places add nothing while resurn is
              // still empty; once something is written, a zero place adds 零 plus its unit.
              // Example: 12345 gives digit 1 with 佰, 2 with 拾, 3 with 元, 4 with 角 and 5 with 分;
              // 10005 gives 1 with 佰, then 零拾, 零元, 零角, and 5 with 分.
              if (resu / 10000000 != 0)
              {
                  resurn = resurn + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(resu / 10000000)).ToString() + "拾万";


              }
              resu = resu % 10000000;
              if (resu / 1000000 != 0)
              {
                  resurn = resurn + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(resu / 1000000)).ToString() + "万";
              }
              else
              {
                  if (!string.IsNullOrEmpty(resurn))
                  {
                      resurn = resurn + "零万";
                  }
              }
              resu = resu % 1000000;
              if (resu / 100000 != 0)
              {
                  resurn = resurn + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(resu / 100000)).ToString() + "仟";
              }
              else
              {
                  if (!string.IsNullOrEmpty(resurn))
                  {
                      resurn = resurn + "零仟";
                  }
              }
              resu = resu % 100000;
              if (resu / 10000 != 0)
              {
                  resurn = resurn + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(resu / 10000)).ToString() + "佰";
              }
              else
              {
                  if (!string.IsNullOrEmpty(resurn))
                  {
                      resurn = resurn + "零佰";
                  }
              }
              resu = resu % 10000;
              if (resu / 1000 != 0)
              {
                  resurn = resurn + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(resu / 1000)).ToString() + "拾";
              }
              else
              {
                  if (!string.IsNullOrEmpty(resurn))
                  {
                      resurn = resurn + "零拾";
                  }
              }
              resu = resu % 1000;
              if (resu / 100 != 0)
              {
                  resurn = resurn + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(resu / 100)).ToString() + "元";
              }
              else
              {
                  if (!string.IsNullOrEmpty(resurn))
                  {
                      resurn = resurn + "零元";
                  }
              }
              resu = resu % 100;
              if (resu / 10 != 0)
              {
                  resurn = resurn + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(resu / 10)).ToString() + "角";
              }
              else
              {
                  if (!string.IsNullOrEmpty(resurn))
                  {
                      resurn = resurn + "零角";
                  }
              }
              resu = resu % 10;
              // Once anything precedes it, the last place is written as a digit with 分 or as 零分; a
              // total of zero leaves resurn empty, so t_heji gets an empty text.
              if (resu / 1 != 0)
              {

                  resurn = resurn + clsOpdPublic.m_decNumberToChineseNumber(Convert.ToString(resu / 1)).ToString() + "分";
              }
              else
              {
                  if (!string.IsNullOrEmpty(resurn))
                  {
                      resurn = resurn + "零分";
                  }
              }




              #region  报表展示开始

              global::Opd.Print.Invoice.Gui.Inf_clsSvc_RegisterInvoicePrinter proxyInvoice =
    clsServiceProxyFactory.Create<global::Opd.Print.Invoice.Gui.Inf_clsSvc_RegisterInvoicePrinter>();

              DataTable dtblInvoice = null;
              proxyInvoice.m_lngGetRecipeOrderdicByChargeNO(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtblInvoice);

              //预览大票
              if (p_blnIsPreview)
              {
                  #region　预览

                  // Preview writes into the caller's control, and a null control means nothing is
                  // done; unlike the print path, it writes no category cells from dtbLabel.
                  if (p_objDwc != null)
                  {
                      p_objDwc.LibraryList = strLibrary;
                      p_objDwc.DataWindowObject = m_str_OBJECT_PRINT;
                 
                      // Each Modify sets the text of one named DataWindow text object, with the
                      // value placed between single quotes as plain text.
                      p_objDwc.Modify("t_lsh.text = '" + dtbPrtHor.Rows[0]["PATIENTCARDID_CHR"].ToString() + "'");
                      p_objDwc.Modify("t_fph.text = '" + dtbPrtHor.Rows[0]["INVOICENO_VCHR"].ToString() + "'");
                      // The invoice date is reformatted as yyyy年MM月dd日, which puts the year at
                      // characters 0–3, the month at 5–6 and the day at 8–9 for the Substring
                      // calls below; a value DateTime.Parse cannot read throws here and is not
                      // caught in this method.
                      string str_date = DateTime.Parse(dtbPrtHor.Rows[0]["INVDATE_DAT"].ToString()).ToString("yyyy年MM月dd日");
                    
                        // 日期处理
                      p_objDwc.Modify("t_year.text = '" + str_date.Substring(0, 4) + "'");
                      p_objDwc.Modify("t_month.text = '" + str_date.Substring(5, 2) + "'");
                      p_objDwc.Modify("t_day.text = '" + str_date.Substring(8, 2) + "'");

                      p_objDwc.Modify("t_name.text = '" + dtbPrtHor.Rows[0]["PATIENTNAME_CHR"].ToString() + "'");
                      p_objDwc.Modify("t_sex.text = '" + dtbPrtHor.Rows[0]["SEX_CHR"].ToString() + "'");
                      p_objDwc.Modify("t_yb.text = '" + dtbPrtHor.Rows[0]["PAYTYPENAME_VCHR"].ToString() + "'");
                      p_objDwc.Modify("t_area.text = '" + dtbPrtHor.Rows[0]["deptname_chr"].ToString() + "'");

                      // t_ybno is written only when idcard_chr has a value; otherwise the object
                      // keeps the text defined in the DataWindow object.
                      if (!string.IsNullOrEmpty(dtbPrtHor.Rows[0]["idcard_chr"].ToString())) p_objDwc.Modify("t_ybno.text = '" + dtbPrtHor.Rows[0]["idcard_chr"].ToString() + "'");

                      // t_heji gets the spelled amount, and t_total gets the stored numeric total.
                      p_objDwc.Modify("t_heji.text = '" + resurn + "'");
                      p_objDwc.Modify("t_total.text = '" + drwRec["totalsum_mny"].ToString() + "'");
                      p_objDwc.Modify("t_doctorno.text = '" + drwRec["CHARGENAME"].ToString() + "'");
                      p_objDwc.Modify("t_confirmemp.text = '" + _strHjalririaName + "'");
                      p_objDwc.Modify("t_subpaysum.text = '" + dtbPrtHor.Rows[0]["SBSUM_MNY"].ToString() + "'");
                      p_objDwc.Modify("t_ybtc.text = '" + dtbPrtHor.Rows[0]["acctsum_mny"].ToString() + "'");

                      // Herbal rows are not listed one by one: rows whose itemcatid_chr is "B" are
                      // summed into two totals, granules (mediitemtype_int "4") and the other
                      // herbal items, and each total is later shown as one summary line.
                      string strchina = "中草药";
                      decimal chinaPrice = 0, chinaDiscount = 0;
                      string strchinaFine = "中药颗粒";
                      decimal chinaFinePrice = 0, chinaFineDiscount = 0;
                      int l_print_count = 0;
                      // Non-herbal detail rows fill the ten slots t_*_0 to t_*_9 in row order.
                      // Each used slot has its name, unit, quantity, price and discount objects
                      // made visible and filled.
                      for (int i = 0; i < dtbDetail.Rows.Count; i++)
                      {
                          if (dtbDetail.Rows[i]["itemcatid_chr"].ToString() == "B")
                          {
                              if (dtbDetail.Rows[i]["mediitemtype_int"].ToString() == "4")
                              {
                                  chinaFinePrice += clsOpdPublic.m_decConvertObjToDecimal(dtbDetail.Rows[i]["tolprice"].ToString());
                                  chinaFineDiscount += clsOpdPublic.m_decConvertObjToDecimal(dtbDetail.Rows[i]["discount"].ToString());
                              }
                              else
                              {
                                  chinaPrice += clsOpdPublic.m_decConvertObjToDecimal(dtbDetail.Rows[i]["tolprice"].ToString());
                                  chinaDiscount += clsOpdPublic.m_decConvertObjToDecimal(dtbDetail.Rows[i]["discount"].ToString());
                              }

                          }
                          else
                          {


                              // Rows arriving after all ten slots are taken are skipped without
                              // notice; t_detail further down is the only sign that the list is
                              // full.
                              if (l_print_count < 10)
                              {



                                  p_objDwc.Modify("t_itemname_" + l_print_count.ToString() + ".visible=true");
                                  p_objDwc.Modify("t_itemspce_" + l_print_count.ToString() + ".visible=true");
                                  p_objDwc.Modify("t_amount_" + l_print_count.ToString() + ".visible=true");
                                  p_objDwc.Modify("t_price_" + l_print_count.ToString() + ".visible=true");
                                  p_objDwc.Modify("t_sub_" + l_print_count.ToString() + ".visible=true");
                                  p_objDwc.Modify("t_itemname_" + l_print_count.ToString() + ".text='" + dtbDetail.Rows[i]["itemname"].ToString() + "'");
                                  p_objDwc.Modify("t_itemspce_" + l_print_count.ToString() + ".text='" + dtbDetail.Rows[i]["unit"].ToString() + "'");
                                  p_objDwc.Modify("t_amount_" + l_print_count.ToString() + ".text='" + dtbDetail.Rows[i]["qty"].ToString() + "'");
                                  p_objDwc.Modify("t_price_" + l_print_count.ToString() + ".text='" + dtbDetail.Rows[i]["tolprice"].ToString() + "'");
                                  // The discount is parsed through m_decConvertObjToDecimal before
                                  // it is written, while unit, quantity and price are written as
                                  // their raw strings.
                                  decimal dec_discomt = clsOpdPublic.m_decConvertObjToDecimal(dtbDetail.Rows[i]["discount"].ToString());

                                  p_objDwc.Modify("t_sub_" + l_print_count.ToString() + ".text='" + dec_discomt.ToString() + "'");
                                  l_print_count++;
                              }



                          }

                      }
                      // The herbal summary line takes the next free slot only if one is left, and
                      // it shows name, price and discount but no unit or quantity.
                      if (chinaPrice > 0)
                      {
                          if (l_print_count < 10)
                          {
                              p_objDwc.Modify("t_itemname_" + l_print_count.ToString() + ".visible=true");
                              p_objDwc.Modify("t_price_" + l_print_count.ToString() + ".visible=true");
                              p_objDwc.Modify("t_sub_" + l_print_count.ToString() + ".visible=true");
                              p_objDwc.Modify("t_itemname_" + l_print_count.ToString() + ".text='" + strchina + "'");
                              p_objDwc.Modify("t_price_" + l_print_count.ToString() + ".text='" + chinaPrice.ToString() + "'");
                              p_objDwc.Modify("t_sub_" + l_print_count.ToString() + ".text='" + chinaDiscount.ToString() + "'");
                              l_print_count++;
                          }
                      }
                      // The granule line follows the herbal line and does not advance
                      // l_print_count, so the t_detail check below counts only the detail rows and
                      // the herbal line.
                      if (chinaFinePrice > 0)
                      {
                          if (l_print_count < 10)
                          {
                              p_objDwc.Modify("t_itemname_" + l_print_count.ToString() + ".visible=true");
                              p_objDwc.Modify("t_price_" + l_print_count.ToString() + ".visible=true");
                              p_objDwc.Modify("t_sub_" + l_print_count.ToString() + ".visible=true");
                              p_objDwc.Modify("t_itemname_" + l_print_count.ToString() + ".text='" + strchinaFine + "'");
                              p_objDwc.Modify("t_price_" + l_print_count.ToString() + ".text='" + chinaFinePrice.ToString() + "'");
                              p_objDwc.Modify("t_sub_" + l_print_count.ToString() + ".text='" + chinaFineDiscount.ToString() + "'");
                          }
                      }

                      // l_print_count never exceeds ten, so t_detail becomes visible exactly when
                      // all ten slots are counted as used.
                      if (l_print_count >= 10)
                      {

                          p_objDwc.Modify("t_detail.visible='1'");
                      }


                  }

                  #endregion
              }
              //直接打印大票
              else
              {
                  #region 直接打印
                  // Direct printing builds an off-screen DataStore with the same object, fills it
                  // with the same header fields plus the category cells, and prints it at the end.
                  DataStore dwPrint;

                  dwPrint = new DataStore();
                  // LibraryList is assigned before DataWindowObject, as in the preview path, so
                  // the object name is resolved against that list.
                  dwPrint.LibraryList = strLibrary;
                  dwPrint.DataWindowObject = m_str_OBJECT_PRINT;


                  dwPrint.Modify("t_lsh.text = '" + dtbPrtHor.Rows[0]["PATIENTCARDID_CHR"].ToString() + "'");
                  dwPrint.Modify("t_fph.text = '" + dtbPrtHor.Rows[0]["INVOICENO_VCHR"].ToString() + "'");
                  string str_date = DateTime.Parse(dtbPrtHor.Rows[0]["INVDATE_DAT"].ToString()).ToString("yyyy年MM月dd日");
                  // 日期格式
                  dwPrint.Modify("t_year.text = '" + str_date.Substring(0, 4) + "'");
                  dwPrint.Modify("t_month.text = '" + str_date.Substring(5, 2) + "'");
                  dwPrint.Modify("t_day.text = '" + str_date.Substring(8, 2) + "'");


                  dwPrint.Modify("t_name.text = '" + dtbPrtHor.Rows[0]["PATIENTNAME_CHR"].ToString() + "'");
                  dwPrint.Modify("t_sex.text = '" + dtbPrtHor.Rows[0]["SEX_CHR"].ToString() + "'");
                  dwPrint.Modify("t_yb.text = '" + dtbPrtHor.Rows[0]["PAYTYPENAME_VCHR"].ToString() + "'");
                  dwPrint.Modify("t_area.text = '" + dtbPrtHor.Rows[0]["deptname_chr"].ToString() + "'");

                  if (!string.IsNullOrEmpty(dtbPrtHor.Rows[0]["idcard_chr"].ToString())) dwPrint.Modify("t_ybno.text = '" + dtbPrtHor.Rows[0]["idcard_chr"].ToString() + "'");

                  dwPrint.Modify("t_heji.text = '" + resurn + "'");
                  dwPrint.Modify("t_total.text = '" + drwRec["totalsum_mny"].ToString() + "'");
                  dwPrint.Modify("t_subpaysum.text = '" + dtbPrtHor.Rows[0]["SBSUM_MNY"].ToString() + "'");
                  dwPrint.Modify("t_ybtc.text = '" + dtbPrtHor.Rows[0]["acctsum_mny"].ToString() + "'");



                  DataView dvItem = null;

                  if (dtbPrtVer != null)
                  {
                      dvItem = dtbPrtVer.DefaultView;
                  }

                  // Maps itemcatid_chr to that category's total for this invoice; the values start
                  // as strings, and the setting "0311" step below may replace one of them with a
                  // decimal.
                  Hashtable htbItem = new Hashtable();

                  if (dvItem != null)
                  {

                      // Only category rows belonging to the header row's invoice number are kept;
                      // single quotes are doubled because the value is embedded in a DataView
                      // filter string.
                      dvItem.RowFilter = "invoiceno_vchr = '" + drwRec["invoiceno_vchr"].ToString().Replace("'", "''") + "'";
                      for (int i = 0; i < dvItem.Count; i++)
                      {
                          // Hashtable.Add throws if the same itemcatid_chr appears twice among the
                          // filtered rows.
                          htbItem.Add(dvItem[i]["itemcatid_chr"].ToString(), dvItem[i]["totalsum_mny"].ToString());
                      }
                  }
                 

                  //门诊诊查费   挂号费显示
                  if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0311", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                  {
                      // When system setting "0311" is "1", the amount stored under category key
                      // "2024" is added to one other category: the first id from the ';'-separated
                      // parameter "1101" that has a total. Example: with "1101" listing "A;C", no
                      // A total, C at 10.00 and "2024" at 0.50, C becomes 10.50; the "2024" entry
                      // itself is kept.
                      decimal decTempNum = 0;
                      if (htbItem.ContainsKey("2024"))
                      {
                          try
                          {
                              // A value Convert.ToDecimal cannot parse is logged and treated as
                              // zero, so the target category is left unchanged.
                              decTempNum =  Convert.ToDecimal(htbItem["2024"].ToString());
                          }
                          catch (Exception ex)
                          {
                              decTempNum = 0;
                              clsLogText YYText = new clsLogText();
                              YYText.LogError("凑整费出现空值或异常,logged by wei.chen" + ex.Message);
                          }
                      }
                      //门诊诊查费显示在诊查费一栏
                  string[] stritemcatid;
                  stritemcatid = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1101"), ';').ToArray();
                  if (stritemcatid != null && stritemcatid.Length > 0)
                  {
                      for (int i = 0; i < stritemcatid.Length; i++)
                      {
                          // Empty tokens are skipped, so they can never match a category.
                          if (stritemcatid[i] != String.Empty)
                          {
                              if (htbItem.ContainsKey(stritemcatid[i]))
                              {
                                  htbItem[stritemcatid[i]] = decTempNum + Convert.ToDecimal(htbItem[stritemcatid[i]]);
                                  // break ensures the amount is added to only one category.
                                  break;

                              }
                          }
                      }
                  }
              }


                  string str_Label_Std = "", str_Label_Clt_Vchr = string.Empty;
                  decimal dec_sum = 0;


                  StringBuilder sb = new StringBuilder();
                  int l_sum_cate = 0;

                  Hashtable htbCollect = new Hashtable();

                  // Each label row decides how one printed cell is filled: type_int "0" shows a
                  // single category total, "1" shows a sum of several categories, and any other
                  // value writes nothing.
                  for (int j = 0; j < dtbLabel.Rows.Count; j++)
                  {
                      dec_sum = 0;
                      str_Label_Std = dtbLabel.Rows[j]["catid_chr"].ToString();
                      str_Label_Clt_Vchr = dtbLabel.Rows[j]["prtclt_vchr"].ToString().Trim();
                      string str_type = dtbLabel.Rows[j]["type_int"].ToString();
                      string str_prtlabelflag_int = dtbLabel.Rows[j]["prtlabelflag_int"].ToString();

                      //单项打印
                      if (str_type == "0")
                      {
                          // A label whose category has no total has its cell text cleared. A
                          // category that is present with a zero total queues nothing, so its cell
                          // keeps the text from the DataWindow object.
                          if (!htbItem.ContainsKey(str_Label_Std))
                          {
                              lstStr.Add(str_Label_Clt_Vchr + ".text = ''");
                              continue;
                          }
                          // m_decConvertObjToDecimal reads the stored value, which is either the
                          // original string or, after the setting "0311" step, a decimal.
                          dec_sum = clsOpdPublic.m_decConvertObjToDecimal(htbItem[str_Label_Std]);
                          if (dec_sum != 0)
                          {
                              // Amounts are written with two decimals after the refund sign; for
                              // example, a refund of 12.5 shows as -12.50.
                              lstStr.Add(str_Label_Clt_Vchr + ".text = '" + strFlag + (dec_sum.ToString("0.00")) + "'");
                              if (str_prtlabelflag_int == "1")
                              {
                                  // The companion object is named by replacing the first character
                                  // of the cell name with "l", so a cell named t_xy makes l_xy
                                  // visible; this happens only when prtlabelflag_int is "1".
                                  lstStr.Add("l" + str_Label_Clt_Vchr.Substring(1) + ".visible = '1'");
                              }
                              continue;
                          }
                      }
                      else if (str_type == "1")
                      {
                          // compexp_vchr lists category ids joined by '+', with any full-width
                          // plus changed to '+' first. Ids with no total are ignored, so "A+B"
                          // with A at 3 and B at 4.5 sums to 7.50.
                          string str_Compexp = dtbLabel.Rows[j]["compexp_vchr"].ToString().Trim().Replace("＋", "+");
                          string[] str_CatArr = str_Compexp.Split('+');
                          if (str_CatArr != null)
                          {
                              for (int i = 0; i < str_CatArr.Length; i++)
                              {
                                  if (str_CatArr[i] != string.Empty && htbItem.ContainsKey(str_CatArr[i]))
                                  {
                                      dec_sum = dec_sum + clsOpdPublic.m_decConvertObjToDecimal(htbItem[str_CatArr[i]]);
                                  }
                              }
                          }

                          if (dec_sum != 0)
                          {
                              sb.Append(dtbLabel.Rows[j]["catname_vchr"].ToString().PadRight(7, ' ') + (dec_sum.ToString("0.00")).PadLeft(5, ' ') + "    ");
                              l_sum_cate++;
                              if (l_sum_cate == 3)
                              {
                                  sb.AppendLine();
                                  l_sum_cate = 0;
                              }

                              // A nonzero composite sum is queued the same way as a single
                              // category total; a zero sum queues nothing.
                              lstStr.Add(str_Label_Clt_Vchr + ".text = '" + strFlag + (dec_sum.ToString("0.00")) + "'");
                              if (str_prtlabelflag_int == "1")
                              {
                                  lstStr.Add("l" + str_Label_Clt_Vchr.Substring(1) + ".visible = '1'");
                              }
                              continue;
                          }
                      }
                  }

                  // Queued expressions are applied in label order, so if two label rows name the
                  // same cell, the later one wins.
                  foreach (string strExp in lstStr)
                  {
                      dwPrint.Modify(strExp);
                  }

                  // t_doctorno and t_confirmemp are set after the category cells, so a label row
                  // whose prtclt_vchr names either of them is overwritten here.
                  dwPrint.Modify("t_doctorno.text = '" + drwRec["CHARGENAME"].ToString()+ "'");
                  dwPrint.Modify("t_confirmemp.text = '" + _strHjalririaName + "'");

                  // This uses the same herbal grouping and ten-slot detail layout as the preview
                  // path, except that detail slots are made visible with '1' instead of true.
                  string strchina = "中草药";
                  decimal chinaPrice = 0, chinaDiscount = 0;
                  string strchinaFine = "中药颗粒";
                  decimal chinaFinePrice = 0, chinaFineDiscount = 0;
                  int l_print_count = 0;
                  for (int i = 0; i < dtbDetail.Rows.Count; i++)
                  {
                      if (dtbDetail.Rows[i]["itemcatid_chr"].ToString() == "B")
                      {
                          if (dtbDetail.Rows[i]["mediitemtype_int"].ToString() == "4")
                          {
                              chinaFinePrice += clsOpdPublic.m_decConvertObjToDecimal(dtbDetail.Rows[i]["tolprice"].ToString());
                              chinaFineDiscount += clsOpdPublic.m_decConvertObjToDecimal(dtbDetail.Rows[i]["discount"].ToString());
                          }
                          else
                          {
                              chinaPrice += clsOpdPublic.m_decConvertObjToDecimal(dtbDetail.Rows[i]["tolprice"].ToString());
                              chinaDiscount += clsOpdPublic.m_decConvertObjToDecimal(dtbDetail.Rows[i]["discount"].ToString());
                          }

                      }
                      else
                      {


                          if (l_print_count < 10)
                          {



                              dwPrint.Modify("t_itemname_" + l_print_count.ToString() + ".visible='1'");
                              dwPrint.Modify("t_itemspce_" + l_print_count.ToString() + ".visible='1'");
                              dwPrint.Modify("t_amount_" + l_print_count.ToString() + ".visible='1'");
                              dwPrint.Modify("t_price_" + l_print_count.ToString() + ".visible='1'");
                              dwPrint.Modify("t_sub_" + l_print_count.ToString() + ".visible='1'");
                              dwPrint.Modify("t_itemname_" + l_print_count.ToString() + ".text='" + dtbDetail.Rows[i]["itemname"].ToString() + "'");
                              dwPrint.Modify("t_itemspce_" + l_print_count.ToString() + ".text='" + dtbDetail.Rows[i]["unit"].ToString() + "'");
                              dwPrint.Modify("t_amount_" + l_print_count.ToString() + ".text='" + dtbDetail.Rows[i]["qty"].ToString() + "'");
                              dwPrint.Modify("t_price_" + l_print_count.ToString() + ".text='" + dtbDetail.Rows[i]["tolprice"].ToString() + "'");
                              decimal dec_discomt = clsOpdPublic.m_decConvertObjToDecimal(dtbDetail.Rows[i]["discount"].ToString());

                              dwPrint.Modify("t_sub_" + l_print_count.ToString() + ".text='" + dec_discomt.ToString() + "'");
                              l_print_count++;
                          }


                      }

                  }
                  if (chinaPrice > 0)
                  {
                      if (l_print_count < 10)
                      {
                          dwPrint.Modify("t_itemname_" + l_print_count.ToString() + ".visible=true");
                          dwPrint.Modify("t_price_" + l_print_count.ToString() + ".visible=true");
                          dwPrint.Modify("t_sub_" + l_print_count.ToString() + ".visible=true");
                          dwPrint.Modify("t_itemname_" + l_print_count.ToString() + ".text='" + strchina + "'");
                          dwPrint.Modify("t_price_" + l_print_count.ToString() + ".text='" + chinaPrice.ToString() + "'");
                          dwPrint.Modify("t_sub_" + l_print_count.ToString() + ".text='" + chinaDiscount.ToString() + "'");
                          l_print_count++;
                      }
                  }
                  if (chinaFinePrice > 0)
                  {
                      if (l_print_count < 10)
                      {
                          dwPrint.Modify("t_itemname_" + l_print_count.ToString() + ".visible=true");
                          dwPrint.Modify("t_price_" + l_print_count.ToString() + ".visible=true");
                          dwPrint.Modify("t_sub_" + l_print_count.ToString() + ".visible=true");
                          dwPrint.Modify("t_itemname_" + l_print_count.ToString() + ".text='" + strchinaFine + "'");
                          dwPrint.Modify("t_price_" + l_print_count.ToString() + ".text='" + chinaFinePrice.ToString() + "'");
                          dwPrint.Modify("t_sub_" + l_print_count.ToString() + ".text='" + chinaFineDiscount.ToString() + "'");
                      }
                  }

                  // As in preview, t_detail appears only when all ten slots are counted as used.
                  if (l_print_count >= 10)
                  {

                      dwPrint.Modify("t_detail.visible='1'");
                  }




              
                  // Sends the filled DataStore to the printer.
                  dwPrint.Print();

                  #endregion
              }
              #endregion
              
          }
      }

      /// <summary>
      /// True when system setting "6432" is "1" for the current hjalriria.
      /// </summary>
      public static bool m_bnlIsYLKFhosptial()
      {
          // The setting text is compared exactly, so any value other than "1" yields false.
          return clsGlobalParameterSettingTool.s_strGetSysSettingValue("6432", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)=="1";
      }
    }
}
