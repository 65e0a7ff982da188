/*
 * Prints a registration bill from the first row of a DataTable. Each field becomes a command
 * string of the form "control.text = 'value'", collected in order into a list. That list, a
 * template name and a printer name read from the print configuration are passed to
 * clsOpdPublic.m_mthBillPrint. Three fee amounts are shown with a ￥ sign in the t_ fields and
 * split into tens, ones, jiao and fen digits by m_mthMoneyConvert for the d_ fields. Their total
 * is split the same way, and each of its digits is also passed through
 * clsOpdPublic.m_decNumberToChineseNumber.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Print.Invoice.Gui
{
    class clsRegisterInvoicePrinter_GX
    {
        /// <summary>
        /// Template object name handed to m_mthBillPrint; the field names in every command must
        /// exist in it.
        /// </summary>
        private const string INVO_OBJECT_PRINT = "d_op_regbill_prt"; 
        private enmHjalriria _emnHjalririaFlag = enmHjalriria.None;
        public clsRegisterInvoicePrinter_GX(enmHjalriria p__emnHjalririaFlag)
        {
            _emnHjalririaFlag = p__emnHjalririaFlag;
        }

        /// <summary>
        /// Builds every command first and prints once at the end, so a row lacking a referenced
        /// column throws before anything reaches the printer.
        /// </summary>
        public void m_mthPrint(DataTable dtSource)
        {
            // Null or empty input prints nothing; with several rows, only the first is used.
            if (dtSource == null || dtSource.Rows.Count == 0)
            {
                return;
            }
            DataRow dr = dtSource.Rows[0];

            List<string> lstPrintAreaCommand = new List<string>();

            #region "打印语句"
            // Values are trimmed and concatenated between single quotes exactly as they come from
            // the row.
            lstPrintAreaCommand.Add("t_invoiceno.text = '" + dr["txtNO"].ToString().Trim() + "'");
            lstPrintAreaCommand.Add("t_patname.text = '" + dr["patientname"].ToString().Trim() + "'");
            lstPrintAreaCommand.Add("t_patcardno.text = '" + dr["patienCard"].ToString().Trim() + "'");
            lstPrintAreaCommand.Add("t_diagdeptname.text = '" + dr["strDiagdept"].ToString().Trim() + "'");
            lstPrintAreaCommand.Add("t_orderno.text = '" + dr["orderno"].ToString().Trim() + "'");
            try
            {
                // When the marker text is found in the date, it is removed so Convert.ToDateTime
                // can parse the rest, then put back in front of the formatted date.
                string strPrestr = string.Empty;
                string strSourceDate = dr["date"].ToString();
                if (dr["date"].ToString().Trim().Contains("预约"))
                {
                    strPrestr = "预约";
                    strSourceDate = dr["date"].ToString().Trim().Replace(strPrestr, "");
                }
                // If this conversion throws, the year, month and day lines below it are never
                // reached, which is why the catch block adds them as well.
                lstPrintAreaCommand.Add("t_diagtime.text = '" + strPrestr + Convert.ToDateTime(strSourceDate).ToString("yyyy年MM月dd日") + "'");
                lstPrintAreaCommand.Add("t_year.text = '" + dr["year"].ToString().Trim() + "'");
                lstPrintAreaCommand.Add("t_month.text = '" + dr["month"].ToString().Trim() + "'");
                lstPrintAreaCommand.Add("t_day.text = '" + dr["day"].ToString().Trim() + "'");
            }
            catch
            {
                // Fallback: the raw date string is printed unformatted.
                lstPrintAreaCommand.Add("t_diagtime.text = '" + dr["date"].ToString().Trim() + "'");
                lstPrintAreaCommand.Add("t_year.text = '" + dr["year"].ToString().Trim() + "'");
                lstPrintAreaCommand.Add("t_month.text = '" + dr["month"].ToString().Trim() + "'");
                lstPrintAreaCommand.Add("t_day.text = '" + dr["day"].ToString().Trim() + "'");
            }

            decimal decimal1 = 0;
            decimal decimal2 = 0;
            decimal decimal3 = 0;
            decimal decHJprice = 0;
            // TryParse leaves the value at zero when the text is not a number, so a bad or empty
            // fee prints as ￥0 and adds nothing to the total.
            Decimal.TryParse(dr["decimal1"].ToString().Trim(), out decimal1);
            Decimal.TryParse(dr["decimal2"].ToString().Trim(), out decimal2);
            Decimal.TryParse(dr["decimal3"].ToString().Trim(), out decimal3);
            decHJprice = decimal3 + decimal1 + decimal2;

            lstPrintAreaCommand.Add("t_itemname1.text = '挂号费'");
            lstPrintAreaCommand.Add("t_itemprice1.text = '￥" + decimal1.ToString()+"'");
            lstPrintAreaCommand.Add("t_itemname2.text = '诊  金'");
            lstPrintAreaCommand.Add("t_itemprice2.text = '￥" + decimal2.ToString() + "'");
            lstPrintAreaCommand.Add("t_itemname3.text = '工本费'");
            lstPrintAreaCommand.Add("t_itemprice3.text = '￥" + decimal3.ToString() + "'");
            // The fourth item row in the template is cleared in both sections.
            lstPrintAreaCommand.Add("t_itemname4.text = ''");
            lstPrintAreaCommand.Add("t_itemprice4.text = ''");

            lstPrintAreaCommand.Add("t_regname.text = '" + dr["strEmName"].ToString().Trim() + "'");
            lstPrintAreaCommand.Add("t_regno.text = '" + dr["strEmpt"].ToString().Trim() + "'");
            #endregion

            // These four outputs are reused by every m_mthMoneyConvert call below; each call
            // overwrites all of them.
            string strMoney_s = string.Empty;
            string strMoney_y = string.Empty;
            string strMoney_j = string.Empty;
            string strMoney_f = string.Empty;
            #region "小票"

            lstPrintAreaCommand.Add("d_invoiceno.text = '" + dr["txtNO"].ToString().Trim() + "'"); 
            lstPrintAreaCommand.Add("d_patname.text = '" + dr["patientname"].ToString().Trim() + "'");

            lstPrintAreaCommand.Add("d_itemname1.text = '挂号费'");
            m_mthMoneyConvert(decimal1.ToString(), out strMoney_s, out strMoney_y, out strMoney_j, out strMoney_f);
            lstPrintAreaCommand.Add("d_itemprice1_s.text = '" + strMoney_s + "'");
            lstPrintAreaCommand.Add("d_itemprice1_y.text = '" + strMoney_y + "'");
            lstPrintAreaCommand.Add("d_itemprice1_j.text = '" + strMoney_j + "'");
            lstPrintAreaCommand.Add("d_itemprice1_f.text = '" + strMoney_f + "'");

            lstPrintAreaCommand.Add("d_itemname2.text = '诊  金'");
            m_mthMoneyConvert(decimal2.ToString(), out strMoney_s, out strMoney_y, out strMoney_j, out strMoney_f);
            lstPrintAreaCommand.Add("d_itemprice2_s.text = '" + strMoney_s + "'");
            lstPrintAreaCommand.Add("d_itemprice2_y.text = '" + strMoney_y + "'");
            lstPrintAreaCommand.Add("d_itemprice2_j.text = '" + strMoney_j + "'");
            lstPrintAreaCommand.Add("d_itemprice2_f.text = '" + strMoney_f + "'");

            lstPrintAreaCommand.Add("d_itemname3.text = '工本费'");
            m_mthMoneyConvert(decimal3.ToString(), out strMoney_s, out strMoney_y, out strMoney_j, out strMoney_f);
            lstPrintAreaCommand.Add("d_itemprice3_s.text = '" + strMoney_s + "'");
            lstPrintAreaCommand.Add("d_itemprice3_y.text = '" + strMoney_y + "'");
            lstPrintAreaCommand.Add("d_itemprice3_j.text = '" + strMoney_j + "'");
            lstPrintAreaCommand.Add("d_itemprice3_f.text = '" + strMoney_f + "'");

            lstPrintAreaCommand.Add("d_itemname4.text = ''");
            lstPrintAreaCommand.Add("d_itemprice4_s.text = ''");
            lstPrintAreaCommand.Add("d_itemprice4_y.text = ''");
            lstPrintAreaCommand.Add("d_itemprice4_j.text = ''");
            lstPrintAreaCommand.Add("d_itemprice4_f.text = ''");

            // The total is converted last, so the four variables hold the total's digits for the
            // d_dxprice lines that follow; converting another amount in between would change what
            // those lines print.
            m_mthMoneyConvert(decHJprice.ToString(), out strMoney_s, out strMoney_y, out strMoney_j, out strMoney_f);
            lstPrintAreaCommand.Add("d_hjprice_s.text = '" + strMoney_s + "'");
            lstPrintAreaCommand.Add("d_hjprice_y.text = '" + strMoney_y + "'");
            lstPrintAreaCommand.Add("d_hjprice_j.text = '" + strMoney_j + "'");
            lstPrintAreaCommand.Add("d_hjprice_f.text = '" + strMoney_f + "'"); 

            // Each digit gets its own try, so a failed conversion blanks only that one field. A
            // digit suppressed as a leading zero is an empty string here.
            try
            {
                lstPrintAreaCommand.Add("d_dxprice_s.text = '" + clsOpdPublic.m_decNumberToChineseNumber(strMoney_s) + "'");
            }
            catch
            {
                lstPrintAreaCommand.Add("d_dxprice_s.text = ''");
            }
            try
            {
                lstPrintAreaCommand.Add("d_dxprice_y.text = '" + clsOpdPublic.m_decNumberToChineseNumber(strMoney_y) + "'");
            }
            catch
            {
                lstPrintAreaCommand.Add("d_dxprice_y.text = ''");
            }
            try
            {
                lstPrintAreaCommand.Add("d_dxprice_j.text = '" + clsOpdPublic.m_decNumberToChineseNumber(strMoney_j) + "'");
            }
            catch
            {
                lstPrintAreaCommand.Add("d_dxprice_j.text = ''");
            }
            try
            {
                lstPrintAreaCommand.Add("d_dxprice_f.text = '" + clsOpdPublic.m_decNumberToChineseNumber(strMoney_f) + "'");
            }
            catch
            {
                lstPrintAreaCommand.Add("d_dxprice_f.text = ''");
            }
            
            #endregion
            // The printer name comes from the "Main.register.OpRegBillPrinter" node of the print
            // configuration.
            string m_strPrinterName = clsXmlReader.m_mthNodeKeyValue("Main.register.OpRegBillPrinter", "value", XmlConfig.PrintConfig, true);
            clsOpdPublic.m_mthBillPrint(clsGlobalValueTool.s_strGetDataWindowLibrary("opd.invoice"), INVO_OBJECT_PRINT, m_strPrinterName, lstPrintAreaCommand, false, false);
        }

        private void m_mthMoneyConvert(string p_strMoney, out string p_strMoney_s, out string p_strMoney_y, out string p_strMoney_j, out string p_strMoney_f)
        {
            p_strMoney_s = string.Empty;
            p_strMoney_y = string.Empty;
            p_strMoney_j = string.Empty;
            p_strMoney_f = string.Empty;

            double dLeftMony = 0;
            int intMonyNunber = 0; //费用整数化
            try
            {
                dLeftMony = Convert.ToDouble(p_strMoney);

                // Removes whole hundreds so that only the tens-and-below part remains; 123.45
                // continues as 23.45.
                intMonyNunber = (int)((dLeftMony / 100));
                dLeftMony = dLeftMony - intMonyNunber * 100; //取得10位上的值
                intMonyNunber = (int)((dLeftMony / 10));
                p_strMoney_s = Convert.ToString(intMonyNunber); //10位
                // A zero tens digit is blanked. Each later digit is blanked only if it is zero and
                // the digit before it was already blanked, so zeros after a printed digit stay.
                if (p_strMoney_s == "0")
                {
                    p_strMoney_s = string.Empty;
                }
                dLeftMony = dLeftMony - intMonyNunber * 10;
                intMonyNunber = (int)((dLeftMony / 1)); //1位
                p_strMoney_y = Convert.ToString(intMonyNunber);
                if (p_strMoney_y == "0" && p_strMoney_s == string.Empty)
                {
                    p_strMoney_y = string.Empty;
                }

                dLeftMony = dLeftMony - intMonyNunber; //角
                // Rounding to six places before truncating absorbs binary error. For 0.3, the
                // division 0.3 / 0.1 gives 2.9999999999999996; a plain cast would print 2, but
                // rounding first gives 3.
                intMonyNunber = (int)Math.Round(dLeftMony / 0.1, 6);
                p_strMoney_j = Convert.ToString(intMonyNunber);
                if (p_strMoney_j == "0" && p_strMoney_y == string.Empty)
                {
                    p_strMoney_j = string.Empty;
                }

                dLeftMony = dLeftMony - intMonyNunber * 0.1; //分
                // Same rounding for the fen digit, applied to what is left after the jiao is
                // subtracted.
                intMonyNunber = (int)Math.Round(dLeftMony / 0.01, 6);
                p_strMoney_f = Convert.ToString(intMonyNunber);
                if (p_strMoney_f == "0" && p_strMoney_j == string.Empty)
                {
                    p_strMoney_f = string.Empty;
                }
            }
            catch
            {
                // Any failure while parsing or splitting blanks all four digits, so the stub shows
                // an empty amount rather than a partial one.
                p_strMoney_y = string.Empty;
                p_strMoney_s = string.Empty;
                p_strMoney_j = string.Empty;
                p_strMoney_f = string.Empty;
            }
        }
    }
}
