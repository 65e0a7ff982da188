/*
 * Prints a registration invoice from the first row of a registration table in one of two layouts,
 * chosen by IsUseNewFormat on each m_mthPrint call. Both layouts read the same three fee columns
 * and add them to a total, which they spell as Chinese digit words with units. Both also look up
 * the account amount for the row's registerid through a service and build a cash and account memo.
 * Each then sends its assignment strings to clsOpdPublic.m_mthBillPrint with the printer named in
 * the print config. The old layout fills fixed fee fields; the new one also fills eight numbered
 * item slots.
 */
using System;
using System.Collections.Generic;
using System.Data;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using Opd.Print.Invoice.Gui;

namespace jalmeDor.Opd.Print.Invoice.Gui
{
    /// <summary>
    /// 发票打印Cqsz
    /// </summary>
    class clsRegisterInvoicePrinter_Obdatix
    {
        /// <summary>
        /// The old format prints with d_op_regbill_prt and the new one with d_op_invoice_prt_obdatix.
        /// </summary>
        private const string INVO_OBJECT_PRINT = "d_op_regbill_prt";
        public const string INVO_OBJECT_PRINT_NEW = "d_op_invoice_prt_obdatix";
        private enmHjalriria _emnHjalririaFlag = enmHjalriria.广州市HIS标准;

        /// <summary>
        /// 使用新发票打印格式
        /// </summary>
        private static bool IsUseNewFormat
        {
            // True only under the 成都中医版 derive version when system setting "1298" for this
            // hjalriria is exactly "1". Any other value keeps the old format.
            get
            {
                bool result = false;
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.成都中医版))
                {
                    result = clsGlobalParameterSettingTool.s_strGetSysSettingValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1298") == "1";
                }
                return result;
            }
        }
        public clsRegisterInvoicePrinter_Obdatix(enmHjalriria p__emnHjalririaFlag)
        {
            _emnHjalririaFlag = p__emnHjalririaFlag;
            string objStrTemp = string.Empty;
        }


        /// <summary>
        /// IsUseNewFormat is checked before dtSource, so the new layout runs its own empty check;
        /// on the old path a null or empty table prints nothing.
        /// </summary>
        public void m_mthPrint(DataTable dtSource)
        {
            if (IsUseNewFormat)
            {
                m_mthPrint_New(dtSource);
                return;
            }
            if (dtSource == null || dtSource.Rows.Count == 0)
            {
                return;
            }
            DataRow dr = dtSource.Rows[0];
            List<string> lstPrinterValue = new List<string>();
            lstPrinterValue.Add("t_fph.text = '" + dr["txtNO"].ToString().Trim() + "'");
            //HIS号
            lstPrinterValue.Add("t_patientcard.text='" + dr["patienCard"].ToString().Trim() + "'");

            //挂号编号
            lstPrinterValue.Add("t_jzh.text = '" + dr["registerno"].ToString().Trim() + "'");
            lstPrinterValue.Add("t_xm.text = '" + dr["patientname"].ToString().Trim() + "'");
            lstPrinterValue.Add("t_sex.text = '" + dr["patsex"].ToString().Trim() + "'");
            lstPrinterValue.Add("t_kb.text = '" + dr["strDiagdept"].ToString().Trim() + "'");
            // patType is optional; without that column the field is set to empty text.
            if (dtSource.Columns.Contains("patType"))
            {
                lstPrinterValue.Add("t_pattype.text = '" + dr["patType"].ToString().Trim() + "'");
            }
            else
            {
                lstPrinterValue.Add("t_pattype.text = ''");
            }
            lstPrinterValue.Add("t_ysm.text = '" + dr["doctorName"].ToString().Trim() + "'");
            lstPrinterValue.Add("t_ghlx.text = '" + dr["registertype"].ToString().Trim() + "'");
            lstPrinterValue.Add("t_date.text = '" + dr["date"].ToString().Trim() + "'");
            lstPrinterValue.Add("t_regemp.text = '" + dr["strEmpt"].ToString().Trim() + "'");
            //挂号附加费
            decimal decGhf = 0, decZcf = 0, decQtf = 0;
            decimal decHj = 0;
            // TryParse leaves a fee at 0 when its column text is not a number, so a blank fee
            // counts as zero in the total.
            decimal.TryParse(dr["decimal1"].ToString().Trim(), out decGhf);
            decimal.TryParse(dr["decimal2"].ToString().Trim(), out decZcf);
            decimal.TryParse(dr["decimal3"].ToString().Trim(), out decQtf);
            decHj = decQtf + decGhf + decZcf;
            lstPrinterValue.Add("t_ghf.text = '" + decGhf.ToString() + "'");
            lstPrinterValue.Add("t_zcf.text = '" + decZcf.ToString() + "'");
            lstPrinterValue.Add("t_qtf.text = '" + decQtf.ToString() + "'");
            //合计大小写
            string strChineseNumber = "";
            // The total passes through float, is multiplied by 100 and truncated to whole fen, and
            // % 10000 keeps its last four digits for the four units that follow. Example: 12.50
            // gives 1250 fen, spelled as digit 1 拾, 2 元, 5 角, 0 分.
            float fltPriceSum = Convert.ToSingle(decHj);
            Int64 int64_Price = decimal.ToInt64(decimal.Truncate(decimal.Multiply(new decimal(fltPriceSum), new decimal(100))));
            int64_Price %= 10000;

            // Each step takes the leading digit by integer division and then drops it with %,
            // moving from 拾 down to 分; every position is written, zeros included.
            strChineseNumber = strChineseNumber + clsCommon.NumberToChineseNumber(Convert.ToString(int64_Price / 1000)).ToString() + "拾";
            int64_Price %= 1000;
            strChineseNumber = strChineseNumber + clsCommon.NumberToChineseNumber(Convert.ToString(int64_Price / 100)).ToString() + "元";
            int64_Price %= 100;
            strChineseNumber = strChineseNumber + clsCommon.NumberToChineseNumber(Convert.ToString(int64_Price / 10)).ToString() + "角";
            int64_Price %= 10;
            strChineseNumber = strChineseNumber + clsCommon.NumberToChineseNumber(Convert.ToString(int64_Price / 1)).ToString() + "分";
            lstPrinterValue.Add("t_hj_l.text = '" + decHj.ToString() + "'");
            lstPrinterValue.Add("t_hj_b.text = '" + strChineseNumber + "'");

            decimal decCashAmt = 0;
            decimal decAcctAmt = 0;
            Inf_clsSvc_RegisterInvoicePrinter clsSvc_RegisterInvoicePrinter = null;
            try
            {
                clsSvc_RegisterInvoicePrinter = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterInvoicePrinter>();
                // Failures are only logged and printing continues with whatever account amount
                // decAcctAmt then holds, which is 0 if the proxy could not be created.
                clsSvc_RegisterInvoicePrinter.m_lngGetRegYbAcct(dtSource.Rows[0]["registerid"].ToString().Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out decAcctAmt);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsSvc_RegisterInvoicePrinter)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc_RegisterInvoicePrinter != null)
                {
                    clsSvc_RegisterInvoicePrinter = null;
                }
            }
            // Cash is the total less the account amount, and each part is listed only when it is
            // non-zero. Example: a total of 15 with an account amount of 10 gives a cash part of 5
            // and an account part of 10, each followed by two spaces; when both are zero the memo
            // is empty.
            decCashAmt = decHj - decAcctAmt;
            string strMemo = "";
            if (decCashAmt != 0)
            {
                strMemo = strMemo + "现金：" + decCashAmt.ToString() + "  ";
            }
            if (decAcctAmt != 0)
            {
                strMemo = strMemo + "记账：" + decAcctAmt.ToString() + "  ";
            }
            lstPrinterValue.Add("t_memo.text = '" + strMemo + "'");
            // The printer name comes from node Main.register.OpRegBillPrinter in the print config,
            // and the layout object is looked up in the opd.invoice data window library.
            string strPrinter = clsXmlReader.m_mthNodeKeyValue(
                "Main.register.OpRegBillPrinter", "value", XmlConfig.PrintConfig, true);
            clsOpdPublic.m_mthBillPrint(clsGlobalValueTool.s_strGetDataWindowLibrary("opd.invoice"),
                INVO_OBJECT_PRINT, strPrinter, lstPrinterValue, false, false);

        }

        /// <summary>
        /// Unlike the old layout, labels such as 挂号编号:, 科室: and 医生: are part of the field text, and
        /// the total is written with two decimals.
        /// </summary>
        public void m_mthPrint_New(DataTable dtSource)
        {
            if (dtSource == null || dtSource.Rows.Count == 0)
            {
                return;
            }
            DataRow dr = dtSource.Rows[0];
            List<string> lstPrinterValue = new List<string>();
            // termFlag starts empty, so the check below leaves it empty and the item amounts carry
            // no sign prefix.
            string termFlag = "";
            if (termFlag == "2")
            {
                termFlag = "-";
            }
            else
            {
                termFlag = "";
            }


            lstPrinterValue.Add("name.text = '" + dr["patientname"].ToString().Trim() + "'");
            lstPrinterValue.Add("date.text = '" + dr["date"].ToString().Trim() + "'");
            lstPrinterValue.Add("invo.text = '" + dr["txtNO"].ToString().Trim() + "'");
            lstPrinterValue.Add("patientcard.text = '" + dr["patienCard"].ToString().Trim() + "'");
            lstPrinterValue.Add("chargeemp.text = '" + dr["strEmpt"].ToString().Trim() + "'");
            lstPrinterValue.Add("t_jzh.text = '挂号编号:" + dr["registerno"].ToString().Trim() + "'");
            lstPrinterValue.Add("t_kb.text = '科室:" + dr["strDiagdept"].ToString().Trim() + "'");
            if (dtSource.Columns.Contains("patType"))
            {
                lstPrinterValue.Add("t_pattype.text = '" + dr["patType"].ToString().Trim() + "'");
            }
            else
            {
                lstPrinterValue.Add("t_pattype.text = ''");
            }
            lstPrinterValue.Add("t_ysm.text = '医生:" + dr["doctorName"].ToString().Trim() + "'");
            lstPrinterValue.Add("t_ghlx.text = '" + dr["registertype"].ToString().Trim() + "'");
            //挂号附加费
            Dictionary<string, decimal> dicCharges = new Dictionary<string, decimal>();
            decimal decGhf = 0, decZcf = 0, decQtf = 0;
            decimal decHj = 0;
            decimal.TryParse(dr["decimal1"].ToString().Trim(), out decGhf);
            decimal.TryParse(dr["decimal2"].ToString().Trim(), out decZcf);
            decimal.TryParse(dr["decimal3"].ToString().Trim(), out decQtf);
            // The three fees are stored under fixed names. The same dictionary then supplies both
            // the total and the item slots, so a fee added here appears in both.
            dicCharges.Add("挂号费", decGhf);
            dicCharges.Add("诊查费", decZcf);
            dicCharges.Add("其他费", decQtf);
            foreach (var varCharge in dicCharges.Keys)
            {
                decHj += dicCharges[varCharge];
            }
            //合计大小写
            string strChineseNumber = "";
            string strTemp = "";
            // This is the same float-and-truncate step as the old layout, but without % 10000, so
            // eight positions are available, from the 10^7-fen 拾 down to 分.
            float fltPriceSum = Convert.ToSingle(decHj);
            Int64 int64_Price = decimal.ToInt64(decimal.Truncate(decimal.Multiply(new decimal(fltPriceSum), new decimal(100))));
            strTemp = clsCommon.NumberToChineseNumber(Convert.ToString(int64_Price / 10000000)).ToString();
            // Leading positions are skipped while nothing has been written and the digit word is
            // 零; once one is written, every later position is written, zeros included. Example:
            // 12.50 gives 1250 fen, so the first four positions are skipped and the text reads as
            // digit 1 拾, 2 元, 5 角, 0 分.
            if (strChineseNumber != string.Empty || strTemp != "零")
            {
                strChineseNumber = strChineseNumber + strTemp + "拾";
            }
            int64_Price %= 10000000;

            strTemp = clsCommon.NumberToChineseNumber(Convert.ToString(int64_Price / 1000000)).ToString();
            if (strChineseNumber != string.Empty || strTemp != "零")
            {
                strChineseNumber = strChineseNumber + strTemp + "万";
            }
            int64_Price %= 1000000;

            strTemp = clsCommon.NumberToChineseNumber(Convert.ToString(int64_Price / 100000)).ToString();
            if (strChineseNumber != string.Empty || strTemp != "零")
            {
                strChineseNumber = strChineseNumber + strTemp + "仟";
            }
            int64_Price %= 100000;

            strTemp = clsCommon.NumberToChineseNumber(Convert.ToString(int64_Price / 10000)).ToString();
            if (strChineseNumber != string.Empty || strTemp != "零")
            {
                strChineseNumber = strChineseNumber + strTemp + "佰";
            }
            int64_Price %= 10000;

            strTemp = clsCommon.NumberToChineseNumber(Convert.ToString(int64_Price / 1000)).ToString();
            if (strChineseNumber != string.Empty || strTemp != "零")
            {
                strChineseNumber = strChineseNumber + strTemp + "拾";
            }
            int64_Price %= 1000;
            // 元, 角 and 分 are always written, so a zero total still yields three digit words.
            strChineseNumber = strChineseNumber + clsCommon.NumberToChineseNumber(Convert.ToString(int64_Price / 100)).ToString() + "元";
            int64_Price %= 100;
            strChineseNumber = strChineseNumber + clsCommon.NumberToChineseNumber(Convert.ToString(int64_Price / 10)).ToString() + "角";
            int64_Price %= 10;
            strChineseNumber = strChineseNumber + clsCommon.NumberToChineseNumber(Convert.ToString(int64_Price / 1)).ToString() + "分";
            lstPrinterValue.Add("money_l.text = '" + decHj.ToString("0.00") + "'");
            lstPrinterValue.Add("money_b.text = '" + strChineseNumber + "'");

            decimal decCashAmt = 0;
            decimal decAcctAmt = 0;
            Inf_clsSvc_RegisterInvoicePrinter clsSvc_RegisterInvoicePrinter = null;
            try
            {
                clsSvc_RegisterInvoicePrinter = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterInvoicePrinter>();
                clsSvc_RegisterInvoicePrinter.m_lngGetRegYbAcct(dtSource.Rows[0]["registerid"].ToString().Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out decAcctAmt);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsSvc_RegisterInvoicePrinter)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc_RegisterInvoicePrinter != null)
                {
                    clsSvc_RegisterInvoicePrinter = null;
                }
            }
            decCashAmt = decHj - decAcctAmt;
            string strMemo = "";
            if (decCashAmt != 0)
            {
                strMemo = strMemo + "现金：" + decCashAmt.ToString() + "  ";
            }
            if (decAcctAmt != 0)
            {
                strMemo = strMemo + "记账：" + decAcctAmt.ToString() + "  ";
            }
            lstPrinterValue.Add("memo.text = '" + strMemo + "'");
            // In this layout t_ybmemo is always set to empty text.
            lstPrinterValue.Add("t_ybmemo.text = ''");
            // Slots iname1 to iname8 and imoney1 to imoney8 are always assigned. The first slots
            // take the charge names and amounts from dicCharges, with zero amounts written as
            // 0.00, and the remaining slots are set to empty text.
            int i = 8;
            for (int j = 0; j < i; j++)
            {
                string[] objISource = new List<string>(dicCharges.Keys).ToArray();
                if (objISource != null && j < objISource.Length)
                {
                    string strRecipeName = objISource[j];
                    lstPrinterValue.Add("iname" + Convert.ToString(j + 1) + ".text='"
                        + strRecipeName + "'");
                    lstPrinterValue.Add("imoney" + Convert.ToString(j + 1) + ".text='"
                        + termFlag + dicCharges[strRecipeName].ToString("0.00") + "'");
                }
                else
                {
                    lstPrinterValue.Add("iname" + Convert.ToString(j + 1) + ".text=''");
                    lstPrinterValue.Add("imoney" + Convert.ToString(j + 1) + ".text=''");
                }
            }
            // This uses the same printer setting as the old layout, but with the
            // INVO_OBJECT_PRINT_NEW layout object.
            string strPrinter = clsXmlReader.m_mthNodeKeyValue(
                "Main.register.OpRegBillPrinter", "value", XmlConfig.PrintConfig, true);
            clsOpdPublic.m_mthBillPrint(clsGlobalValueTool.s_strGetDataWindowLibrary("opd.invoice"),
                INVO_OBJECT_PRINT_NEW, strPrinter, lstPrinterValue, false, false);



        }
    }
}
