/*
 * Builds the print content for an outpatient charge invoice and renders it through a DataWindow,
 * either straight to a printer or into a preview control. m_lstGetInvoiceContent reads the default
 * charge-category expressions from one service, then reads the invoice main, detail, payment-mode
 * and insurance tables from a second service, and hands them to m_mthInvoiceHandle_Common. That
 * method turns them into a list of DataWindow Modify statements of the form "control.text =
 * 'value'". m_mthBillPrint and m_mthBillPreview apply the list either to one object or to each of
 * three child DataWindows, depending on IsUseNewFormat. A reprint number set through RepeatNo
 * replaces the invoice number in the output.
 */
#region NameSpace

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using jalmeDor;
using Sybase.DataWindow;

#endregion

#region opd_print_invoice_gui.Gui

namespace jalmeDor.Opd.Print.Invoice.Gui
{
    /// <summary>
    /// Summary for clsChargeInvoicePrinter_Obdatix
    /// </summary>
    internal class clsChargeInvoicePrinter_Obdatix
    {
        #region Object Variables
        /// <summary>
        /// Layout names in the "opd.invoice" library. The two _NEW names are single-object layouts
        /// used when IsUseNewFormat is true. The other two contain child DataWindows dw_1, dw_2 and
        /// dw_3, which each receive the same expressions.
        /// </summary>
        public const string INVO_OBJECT_PRINT = "d_op_invoice_prt_new";
        public const string INVO_OBJECT_PREVIEW = "d_op_invoice_new";
        public const string INVO_OBJECT_PRINT_NEW = "d_op_invoice_prt_obdatix";
        public const string INVO_OBJECT_PREVIEW_NEW = "d_op_invoice_obdatix";
        /// <summary>
        /// 是否使用新票据格式。
        /// 1.0 采用新发票格式
        /// 0.0 保持原发票格式
        /// </summary>
        static bool IsUseNewFormat
        {
            // This is evaluated on every access. The new format is used only when the
            // derived-version check passes and setting 1298 for the current hjalriria equals "1".
            // Any other result keeps the old format.
            get
            {
                bool blnIsUseNewFormat = false;
                //使用特定版本
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OP浙江胸科医院发票))
                {
                    //先读取新的参数设置
                    blnIsUseNewFormat = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue
                        ("1298", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
                }
                return blnIsUseNewFormat;
            }
        }
        /// <summary>
        /// 重打序号
        /// </summary>
        public string RepeatNo
        {
            // Write-only. It has to be set before m_mthBillPrint or m_mthBillPreview builds the
            // content. A non-empty value prints as the invoice number with the "重打 " prefix, while
            // null or empty prints the real invoice number.
            set
            {
                this._strRepeatNo = value;
            }
        }
        #endregion

        #region Pass Variable

        private jalmeDor.Base.Global.Data.enmHjalriria _emnHjalririaFlag;
        //医院名称
        private string _strHjalririaName = string.Empty;
        private string _strRepeatNo = string.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// Only stores the two values; no service is contacted until a print or preview method
        /// runs.
        /// </summary>
        public clsChargeInvoicePrinter_Obdatix(jalmeDor.Base.Global.Data.enmHjalriria p_emnHjalririaFlag, string p_strHjalririaName)
        {
            this._emnHjalririaFlag = p_emnHjalririaFlag;
            this._strHjalririaName = p_strHjalririaName;
        }

        #endregion

        #region m_lstGetInvoiceContent

        /// <summary>
        /// 根据发票号获取单据打印表达式信息
        /// </summary>
        /// <param name="p_strInvoNo">发票号(或收费号)</param>
        /// <param name="p_blnIsChargeNo">[ture:发票号; false:收费号]</param>
        /// <returns>List[0]:单据打印表达式信息</returns>
        private List<string> m_lstGetInvoiceContent(string p_strInvoNo, bool p_blnIsChargeNo)
        {
           
            // Stays null when a service call fails or no invoice row is found, and both callers
            // treat null and an empty list as "nothing to print".
            List<string> lstPbExpress = null;

            DataTable dtbDefChargeCat = null;
            DataTable dtbInvoice_Main = null;
            DataTable dtbInvoice_De = null;
            DataTable dtbInvoice_PayMode = null;
            DataTable dtbYb = null;

            // Shared by both service calls. If the second call throws, it keeps the first call's
            // non-negative result, so the null check on dtbInvoice_Main is what stops processing
            // in that case.
            long lngRes = 0;
            global::Opd.Print.Invoice.Gui.Inf_clsSvc_ChargeInvoicePrinter_Common objService = null;

            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Opd.Print.Invoice.Gui.Inf_clsSvc_ChargeInvoicePrinter_Common>();
                //取默认的收费分类表达式： m_lngGetDefChargeCat（p_IntRegisterCatID = 2 收门诊）（p_intState =1 有效的）
                lngRes = objService.m_lngGetDefChargeCat("2", "1", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbDefChargeCat);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Common)操作异常，" + ex.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
           
            // A negative code, or an exception that left the table null, ends the lookup here
            // before the invoice service is created.
            if (lngRes < 0 || dtbDefChargeCat == null)
            {
                return lstPbExpress;
            }


            global::Opd.Print.Invoice.Gui.Inf_clsSvc_ChargeInvoicePrinter_Obdatix objSvcNew = null;

            //根据收费号查询单据
            if (p_blnIsChargeNo)
            {
                try
                {
                    // When p_blnIsChargeNo is true, p_strInvoNo is passed as a charge number. When
                    // it is false, it is passed as an invoice number.
                    objSvcNew = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Opd.Print.Invoice.Gui.Inf_clsSvc_ChargeInvoicePrinter_Obdatix>();
                    //根据收费号查询发票信息
                    lngRes = objSvcNew.m_lngGetOPInvoiceByChargeNo
                        (p_strInvoNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                        , out dtbInvoice_Main, out dtbInvoice_De, out dtbInvoice_PayMode, out dtbYb);
                }
                catch (Exception ex)
                {
                    Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                    objLogText.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Obdatix)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objSvcNew != null)
                    {
                        objSvcNew = null;
                    }
                }
            }
            else
            {
                
                try
                {
                    objSvcNew = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Opd.Print.Invoice.Gui.Inf_clsSvc_ChargeInvoicePrinter_Obdatix>();
                    //根据发票号查询发票信息
                    lngRes = objSvcNew.m_lngGetOPInvoiceByInvoNo
                        (p_strInvoNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                        , out dtbInvoice_Main, out dtbInvoice_De, out dtbInvoice_PayMode, out dtbYb);
                }
                catch (Exception ex)
                {
                    Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                    objLogText.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Obdatix)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objSvcNew != null)
                    {
                        objSvcNew = null;
                    }
                }
                
            }

            // An empty main table also yields null rather than an empty list.
            if (lngRes >= 0 && dtbInvoice_Main != null && dtbInvoice_Main.Rows.Count != 0)
            {
                // This call is outside any try block. Exceptions raised while building the
                // expressions propagate to m_mthBillPrint or m_mthBillPreview, and from there to
                // their callers.
                m_mthInvoiceHandle_Common(dtbDefChargeCat, dtbInvoice_Main, dtbInvoice_De, dtbInvoice_PayMode, dtbYb, ref lstPbExpress);
            }

            return lstPbExpress;
        }

        /// <summary>
        /// 发票数据处理公共方法
        /// </summary>
        /// <param name="p_dtbDefChargeCat">默认的收费分类表达式</param>
        /// <param name="dtbInvoice_Main">发票主记录</param>
        /// <param name="dtbInvoice_De">发票明细记录</param>
        /// <param name="dtbInvoice_PayMode">交费方式</param>
        /// <param name="p_dtbYb">医保支付方式</param>
        /// <param name="p_lstPbExpress">[REF]报表打印语句</param>
        private void m_mthInvoiceHandle_Common(DataTable dtbDefChargeCat
            , DataTable dtbInvoice_Main, DataTable dtbInvoice_De, DataTable dtbInvoice_PayMode, DataTable p_dtbYb
            , ref List<string> p_lstPbExpress)
        {
            // Creates the list on first use and otherwise appends to what the caller passed in.
            if (p_lstPbExpress == null)
            {
                p_lstPbExpress = new List<string>();
            }

            // Only the first main row is read; additional main rows are ignored.
            DataRow dr = dtbInvoice_Main.Rows[0];
            string strMoneyFlag = dr["status_int"].ToString();
            // A status_int of "2" marks a refund. The resulting "-" prefix is added to the
            // insurance amounts and the category amounts, but not to money_l, which prints
            // totalsum_mny as stored.
            if (strMoneyFlag == "2")//退费票据负数显示
            {
                strMoneyFlag = "-";
            }
            else
            {
                strMoneyFlag = "";
            }

            // Each entry names a text control in the layout. An entry whose control is missing
            // makes Modify throw, and the print path then lists that entry for the user.
            p_lstPbExpress.Add("name.text = '" + dr["patientname_chr"].ToString() + "'");
            p_lstPbExpress.Add("date.text = '" + dr["invdate_dat"].ToString() + "'");

            if (!string.IsNullOrEmpty(this._strRepeatNo))//重打时，发票号=重打+" "+序号
            {
                p_lstPbExpress.Add("invo.text = '重打 " + this._strRepeatNo + "'");
            }
            else//非重打，发票号=发票号
            {
                p_lstPbExpress.Add("invo.text = '" + dr["invoiceno_vchr"].ToString() + "'");
            }

            p_lstPbExpress.Add("patientcard.text = '" + dr["patientcardid_chr"].ToString() + "'");
            p_lstPbExpress.Add("chargeemp.text = '" + dr["chargeempno"].ToString() + "'");

            decimal totalsum;
            string totalsum_upper;
            // For example, a totalsum_mny of 123.4 prints as "123.45"-style two-decimal text
            // "123.40" in money_l. The amount-in-words text comes from CurrencyToString applied to
            // a float cast of the same value.
            totalsum = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(dr["totalsum_mny"]);
            totalsum_upper = "";
            totalsum_upper = Pub.Utility.clsCommon.CurrencyToString((float)totalsum);
            p_lstPbExpress.Add("money_l.text = '" + totalsum.ToString("0.00") + "'");
            p_lstPbExpress.Add("money_b.text = '" + totalsum_upper + "'");
         
            List<string> memo = new List<string>();//备注
            if (dtbInvoice_PayMode != null)
            {
                decimal paymodesum;

                foreach (DataRow r in dtbInvoice_PayMode.Rows)
                {
                    // The net amount is paid minus refunded. For example, paysum 100 and refusum
                    // 30 with paytype 0 gives "现金:70.00;". Rows that net to zero add nothing.
                    paymodesum = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(r["paysum_mny"])
                        - jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(r["refusum_mny"]);
                    if (paymodesum != Decimal.Zero)
                    {
                        string strPayName = "";
                        switch (r["paytype_int"].ToString())
                        {
                            case "0":
                                strPayName = strPayName + "现金:" + paymodesum.ToString("0.00") + ";";
                                break;
                            case "1":
                                strPayName = strPayName + "银行卡:" + paymodesum.ToString("0.00") + ";";
                                break;
                            case "2":
                                strPayName = strPayName + "支票:" + paymodesum.ToString("0.00") + ";";
                                break;
                            case "3":
                                strPayName = strPayName + "IC卡:" + paymodesum.ToString("0.00") + ";";
                                break;
                            case "4":
                                strPayName = strPayName + "银行汇款单:" + paymodesum.ToString("0.00") + ";";
                                break;
                            case "5":
                                strPayName = strPayName + "其他:" + paymodesum.ToString("0.00") + ";";
                                break;
                            case "8":
                                strPayName = strPayName + "VIP预交金:" + paymodesum.ToString("0.00") + ";";
                                break;
                        }
                        // A paytype_int outside 0–5 and 8 adds an empty string, so it contributes
                        // nothing to the memo text.
                        memo.Add(strPayName);
                    }
                }
            }

            string ybmemo = "";     //医保卡内容
            string acctSum_text = "记账:";
            // The trimmed pay type id is matched against ';'-separated lists from system
            // parameters. Lists "0038" or "4036" select the first branch, and list "0036" selects
            // the second. Any other id keeps the "记账:" label and produces no insurance breakdown.
            string strPayTypeID = dr["paytypeid_chr"].ToString().Trim();
            //医保卡类型
            if (jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0038"), ';').Contains(strPayTypeID)
                   || jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "4036"), ';').Contains(strPayTypeID))
            {
                acctSum_text = "医保报销:";
                if (p_dtbYb != null)
                {
                    decimal ybtcSum = 0;
                    decimal ybgfySum = 0;
                    decimal ybzhSum = 0;
                    decimal ybdeSum = 0;
                    decimal ybmzSum = 0;
                    decimal ybfmyhSum = 0;

                    // An empty filter sums every row. With no rows or only nulls, Compute returns
                    // DBNull, whose text does not parse, so TryParse leaves the value at 0.
                    decimal.TryParse(p_dtbYb.Compute("sum(yb_tc)", "").ToString().Trim(), out ybtcSum);
                    decimal.TryParse(p_dtbYb.Compute("sum(yb_gfy)", "").ToString().Trim(), out ybgfySum);
                    decimal.TryParse(p_dtbYb.Compute("sum(yb_zh)", "").ToString().Trim(), out ybzhSum);
                    decimal.TryParse(p_dtbYb.Compute("sum(yb_de)", "").ToString().Trim(), out ybdeSum);
                    decimal.TryParse(p_dtbYb.Compute("sum(yb_mz)", "").ToString().Trim(), out ybmzSum);
                    decimal.TryParse(p_dtbYb.Compute("sum(yb_fmyh)", "").ToString().Trim(), out ybfmyhSum);

                    // Every insurance column except yb_zh is pooled into the 统筹支付 figure, and
                    // yb_zh is reported separately. For example, yb_tc 50 and yb_gfy 10 with yb_zh
                    // 20 gives "统筹支付:60；个人帐户:20；". Math.Abs means the sign comes only from
                    // strMoneyFlag.
                    ybtcSum += ybgfySum + ybdeSum + ybmzSum + ybfmyhSum;

                    if (ybtcSum != 0)
                    {
                        // The amount is formatted with plain decimal ToString, so it keeps the
                        // scale the data carries instead of the fixed "0.00" used elsewhere.
                        ybmemo = ybmemo + "统筹支付:" + strMoneyFlag + jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(Math.Abs(ybtcSum)).ToString() + "；";
                    }
                    if (ybzhSum != 0)
                    {
                        ybmemo = ybmemo + "个人帐户:" + strMoneyFlag + jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(Math.Abs(ybzhSum)).ToString() + "；";
                    }
                }
            }
            else if (jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0036"), ';').Contains(strPayTypeID))
            {
                //合医卡类型
                acctSum_text = "合医报销:";
                // Same pooling and formatting as the first branch; only the label set just above
                // differs.
                if (p_dtbYb != null)
                {
                    decimal ybtcSum = 0;
                    decimal ybgfySum = 0;
                    decimal ybzhSum = 0;
                    decimal ybdeSum = 0;
                    decimal ybmzSum = 0;
                    decimal ybfmyhSum = 0;

                    decimal.TryParse(p_dtbYb.Compute("sum(yb_tc)", "").ToString().Trim(), out ybtcSum);
                    decimal.TryParse(p_dtbYb.Compute("sum(yb_gfy)", "").ToString().Trim(), out ybgfySum);
                    decimal.TryParse(p_dtbYb.Compute("sum(yb_zh)", "").ToString().Trim(), out ybzhSum);
                    decimal.TryParse(p_dtbYb.Compute("sum(yb_de)", "").ToString().Trim(), out ybdeSum);
                    decimal.TryParse(p_dtbYb.Compute("sum(yb_mz)", "").ToString().Trim(), out ybmzSum);
                    decimal.TryParse(p_dtbYb.Compute("sum(yb_fmyh)", "").ToString().Trim(), out ybfmyhSum);

                    ybtcSum += ybgfySum + ybdeSum + ybmzSum + ybfmyhSum;

                    if (ybtcSum != 0)
                    {
                        ybmemo = ybmemo + "统筹支付:" + strMoneyFlag + jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(Math.Abs(ybtcSum)).ToString() + "；";
                    }
                    if (ybzhSum != 0)
                    {
                        ybmemo = ybmemo + "个人帐户:" + strMoneyFlag + jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(Math.Abs(ybzhSum)).ToString() + "；";
                    }
                }
            }
            else
            {
                // Pay types not found in any of the three lists are labelled "记账:".
                acctSum_text = "记账:";
            }

            // The account amount uses whichever label the branch above chose and is appended after
            // the payment-mode entries, followed by two spaces.
            if (jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(dr["acctsum_mny"]) != Decimal.Zero)
            {
                memo.Add(acctSum_text + jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(dr["acctsum_mny"]).ToString("0.00") + "  ");
            }

            // The entries are joined in insertion order without separators beyond their own
            // trailing ";". memo.text is always written, and it is empty when nothing qualifies.
            if (memo.Count > 0)
            {
                string txtmemo = "";
                foreach (string s in memo)
                {
                    txtmemo += s;
                }
                p_lstPbExpress.Add("memo.text = '" + txtmemo.ToString() + "'");
            }
            else
            {
                p_lstPbExpress.Add("memo.text = ''");
            }

            if (ybmemo != "")
            {
                // Written only when at least one pooled or personal-account amount is non-zero;
                // otherwise the control is cleared.
                p_lstPbExpress.Add("t_ybmemo.text = '(其中," + ybmemo.ToString() + ")'");
            }
            else
            {
                p_lstPbExpress.Add("t_ybmemo.text = ''");
            }

            //此处只进行打印
            Dictionary<string, decimal> charfeItem = new Dictionary<string, decimal>();
            // Rows with type_int "1" sum several categories listed in compexp_vchr, separated by
            // '+'. Other rows sum the single catid_chr. For example, compexp "A+B" with detail
            // sums 30 and 20 stores 50 under catname_vchr. Zero sums are omitted.
            if (dtbDefChargeCat != null && dtbDefChargeCat.Rows.Count > 0)
            {
                List<string> catIdArr = null;
                foreach (DataRow row in dtbDefChargeCat.Rows)
                {
                    if (row["type_int"].ToString().Trim() == "1")
                    {
                        catIdArr = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(row["compexp_vchr"].ToString().Trim(), '+');
                        decimal sum = 0;
                        foreach (string strid in catIdArr)
                        {
                            decimal currValue = 0;
                            decimal.TryParse(dtbInvoice_De.Compute("sum(totalsum_mny)", "itemcatid_chr='" + strid + "'").ToString(), out currValue);
                            sum += currValue;
                        }
                        if (sum != 0)
                        {
                            // Dictionary.Add throws ArgumentException when two category rows share
                            // the same trimmed name and both have non-zero sums.
                            charfeItem.Add(row["catname_vchr"].ToString().Trim(), sum);

                        }
                    }
                    else
                    {
                        decimal sum = 0;
                        decimal.TryParse(dtbInvoice_De.Compute("sum(totalsum_mny)", "itemcatid_chr='" + row["catid_chr"].ToString().Trim() + "'").ToString(), out sum);
                        if (sum != 0)
                        {
                            charfeItem.Add(row["catname_vchr"].ToString().Trim(), sum);
                        }
                    }
                }
            }
            #region 此处是统一设置收费项目
            // There are eight fixed slots, iname1–8 and imoney1–8, filled in dictionary key order.
            // A ninth category or beyond is not printed, and unused slots are set to empty text.
            int totalPrintChargeItemNum = 8;

            for (int i = 0; i < totalPrintChargeItemNum; i++)
            {
                string[] itemArr = charfeItem.Keys.ToArray();
                if (itemArr != null && i < itemArr.Length)
                {
                    string strKey = itemArr[i];
                    p_lstPbExpress.Add("iname" + Convert.ToString(i + 1) + ".text='" + strKey + "'");
                    p_lstPbExpress.Add("imoney" + Convert.ToString(i + 1) + ".text='" + strMoneyFlag + charfeItem[strKey].ToString("0.00") + "'");
                }
                else
                {
                    p_lstPbExpress.Add("iname" + Convert.ToString(i + 1) + ".text=''");
                    p_lstPbExpress.Add("imoney" + Convert.ToString(i + 1) + ".text=''");
                }
            }
            #endregion
        }

        #endregion

        #region 打印
        /// <summary>
        /// 直接打印
        /// </summary>
        /// <param name="p_strInvoNo">发票号</param>
        public void m_mthBillPrint(string p_strInvoNo, bool p_blnIsChargeNo,
            string p_strPrinterName, bool p_blnIsShowPrintDialog, bool p_blnIsShowCancelDialog)
        {
            // Exceptions from building the content are not caught here; only failures while
            // filling and printing the DataStore are.
            List<String> lstPbExpress = m_lstGetInvoiceContent(p_strInvoNo, p_blnIsChargeNo);

            // Returns silently when there is nothing to print.
            if (lstPbExpress == null || lstPbExpress.Count == 0)
            {
                return;
            }

            //记录数据行
            string strPbRow = string.Empty;
            //记录错误的字段对应的值
            string strMessage = string.Empty;

            try
            {
                // A non-visual DataStore holds the layout, so nothing is shown unless the preview
                // dialog is requested.
                DataStore dwDS = new DataStore();
                dwDS.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.invoice");
                // The setting is read again on every call, so a changed parameter applies to the
                // next print.
                if (IsUseNewFormat)
                {
                    dwDS.DataWindowObject = INVO_OBJECT_PRINT_NEW;
                    List<string> lstWrong = new List<string>();
                    dwDS.InsertRow(0);
                    foreach (String strExpress in lstPbExpress)
                    {
                        try
                        {
                            strPbRow = strExpress;
                            dwDS.Modify(strPbRow);
                        }
                        catch (Exception ex)
                        {
                            // In the old layout each expression is tried on three children.
                            // lstWrong keeps a failing expression from being listed more than once
                            // in the message.
                            if (!lstWrong.Contains(strPbRow))
                            {
                                strMessage = strMessage + strPbRow + "\r\n";
                                lstWrong.Add(strPbRow);
                            }
                        }
                    }
                }
                else
                {
                    dwDS.DataWindowObject = INVO_OBJECT_PRINT;
                    List<DataWindowChild> arrNewsDWC = new List<DataWindowChild>();
                    // The old layout receives the full expression list once in each child, with a
                    // new row inserted in each child first.
                    arrNewsDWC.Add(dwDS.GetChild("dw_1"));
                    arrNewsDWC.Add(dwDS.GetChild("dw_2"));
                    arrNewsDWC.Add(dwDS.GetChild("dw_3"));

                    List<string> lstWrong = new List<string>();

                    foreach (DataWindowChild dwc in arrNewsDWC)
                    {
                        dwc.InsertRow(0);

                        foreach (String strExpress in lstPbExpress)
                        {
                            try
                            {
                                strPbRow = strExpress;
                                dwc.Modify(strPbRow);
                            }
                            catch (Exception ex)
                            {
                                if (!lstWrong.Contains(strPbRow))
                                {
                                    strMessage = strMessage + strPbRow + "\r\n";
                                    lstWrong.Add(strPbRow);
                                }
                            }
                        }
                    }
                }

                if (!string.IsNullOrEmpty(strMessage))
                {
                    strMessage = "生成单据失败！错误信息：\r\n" + strMessage + "\r\n报表不存在以上字段，是否继续打印？";
                    // The default button is No. Choosing it disposes the DataStore and returns
                    // without printing.
                    if (System.Windows.Forms.MessageBox.Show(strMessage, "系统提示",
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                        System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        dwDS.Dispose();
                        return;
                    }
                }

                //直接打印
                if (p_blnIsShowPrintDialog)
                {
                    // When a dialog is requested, the preview dialog is shown instead of printing
                    // directly, and p_strPrinterName and p_blnIsShowCancelDialog are not used.
                    jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthShowPreviewDialog(dwDS);
                }
                else
                {
                    //设置打印机
                    if (p_strPrinterName != "")
                    {
                        // An empty name keeps the DataStore's default printer.
                        dwDS.PrintProperties.PrinterName = p_strPrinterName;
                    }
              
                    //设置是否显示取消打印框
                    dwDS.Print(p_blnIsShowCancelDialog);
                }

                dwDS.Dispose();
            }
            catch (Exception ex)
            {
                // Errors are reported to the user and not rethrown, so callers cannot tell whether
                // printing happened.
                System.Windows.Forms.MessageBox.Show("生成单据失败！\r\n\r\n  " + ex.Message, "系统提示",
                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 票据预览
        /// </summary>
        /// <param name="p_strInvoNo"></param>
        /// <param name="p_blnIsChargeNo"></param>
        /// <param name="p_strPrinterName"></param>
        /// <param name="p_objDwc"></param>
        public void m_mthBillPreview(string p_strInvoNo, bool p_blnIsChargeNo, string p_strPrinterName, DataWindowControl p_objDwc)
        {
            // A null control returns before any service is called.
            if (p_objDwc == null) return;

            List<String> lstPbExpress = m_lstGetInvoiceContent(p_strInvoNo, p_blnIsChargeNo);

            if (lstPbExpress == null || lstPbExpress.Count == 0)
            {
                return;
            }

            //记录数据行
            string strPbRow = string.Empty;

            try
            {
                p_objDwc.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.invoice");
                if (IsUseNewFormat)
                {
                    p_objDwc.DataWindowObject = INVO_OBJECT_PREVIEW_NEW;
                    p_objDwc.InsertRow(0);
                    foreach (String strExpress in lstPbExpress)
                    {
                        try
                        {
                            // Failed expressions are skipped without a message, unlike the print
                            // path, so a missing control simply stays unchanged.
                            p_objDwc.Modify(strExpress);
                        }
                        catch
                        {

                        }
                    }
                }
                else
                {
                    p_objDwc.DataWindowObject = INVO_OBJECT_PREVIEW;
                    List<DataWindowChild> arrNewsDWC = new List<DataWindowChild>();
                    arrNewsDWC.Add(p_objDwc.GetChild("dw_1"));
                    arrNewsDWC.Add(p_objDwc.GetChild("dw_2"));
                    arrNewsDWC.Add(p_objDwc.GetChild("dw_3"));

                    List<string> lstWrong = new List<string>();

                    foreach (DataWindowChild dwc in arrNewsDWC)
                    {
                        dwc.InsertRow(0);

                        foreach (String strExpress in lstPbExpress)
                        {
                            try
                            {
                                dwc.Modify(strExpress);
                            }
                            catch
                            {

                            }
                        }
                    }
                }

                //add打印机设置，解决打印超出，窄纸
                p_objDwc.PrintProperties.PrinterName = p_strPrinterName;
                // The printer name is assigned unconditionally, even when empty. Refresh then
                // redraws the control with the modified texts.
                p_objDwc.ScrollBars = DataWindowScrollBars.VerticalScrollBar;
                p_objDwc.Refresh();

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("生成单据失败！\r\n\r\n  " + ex.Message + "\r\n\r\n" + strPbRow, "系统提示",
                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

            }
        }

        #endregion

        /// <summary>
        /// 修改发票号 
        /// </summary>
        /// <param name="p_dwc"></param>
        /// <param name="p_strInvo"></param>
        public static void m_mthModifyInvo(Sybase.DataWindow.DataWindowControl p_dwc, string p_strInvo)
        {
            // Intended for a control already filled by m_mthBillPreview. It repeats the same
            // format check, so a layout loaded under the other setting would not have matching
            // children or controls.
            if (IsUseNewFormat)
            {
                p_dwc.Modify("invo.text = '" + p_strInvo + "'");
            }
            else
            {
                DataWindowChild dwc_1 = p_dwc.GetChild("dw_1");
                dwc_1.Modify("invo.text = '" + p_strInvo + "'");

                DataWindowChild dwc_2 = p_dwc.GetChild("dw_2");
                dwc_2.Modify("invo.text = '" + p_strInvo + "'");

                DataWindowChild dwc_3 = p_dwc.GetChild("dw_3");
                dwc_3.Modify("invo.text = '" + p_strInvo + "'");
            }
        }
    }
}

#endregion
