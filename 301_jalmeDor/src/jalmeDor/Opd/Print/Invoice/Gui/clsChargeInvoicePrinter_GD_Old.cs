/*
 * Builds the list of field assignments, such as "t_name.text = 'value'", that fills an outpatient
 * charge invoice print layout. m_lstGetInvoiceContent first loads the fee-category print
 * parameters from the common invoice service. It then loads the invoice, fee and pay-type tables
 * and a patient pay sum from the 3Y_Old service, looking them up by charge number or by invoice
 * number. Only when an invoice row comes back does it turn that row into assignments: dates,
 * payment breakdown, amount digits, category sums (with optional merging and splitting), invoice
 * number and pickup-window hints. The RepeatNo and DefinedInvoDate setters must be called before
 * m_lstGetInvoiceContent to take effect. A RepeatNo of "*" is cleared by the call that uses it.
 */
using System;
using System.Collections.Generic;
using System.Data;

using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;
using Opd.Print.Invoice.Gui;

namespace jalmeDor.Opd.Print.Invoice.Gui
{
    /// <summary>
    /// 原有打印格式，勿删除，“只升不降”兼容需求
    /// </summary>
    internal class clsChargeInvoicePrinter_GD_Old
    {
        /// <summary>
        /// 发票打印格式
        /// </summary>
        public const string INVO_OBJECT_PRINT = "d_op_invoice_prt";
        /// <summary>
        /// 发票预览格式
        /// </summary>
        public const string INVO_OBJECT_PREVIEW = "d_op_invoice";

        #region 属性信息
        /// <summary>
        /// 写入医院发票的重复号
        /// </summary>
        public string RepeatNo
        {
            set
            {
                // m_lstGetInvoiceContent reads this value in two places. A value of "*" switches
                // the invoice-number lookup to its alternate arguments and is then cleared. Any
                // other non-empty value replaces the printed invoice number and adds a REPEAT
                // marker holding the stored number.
                this._strRepeatNo = value;
            }
        }
        /// <summary>
        /// 设置定义的打印发票日期
        /// </summary>
        public string DefinedInvoDate
        {
            set
            {
                // m_lstGetInvoiceContent uses this as the printed date only if Convert.ToDateTime
                // parses it. An empty or unparsable value falls back to the invoice row's
                // invdate_dat.
                this._strDefinedInvoDate = value;
            }
        }

        /// <summary>
        /// 重打标识（1重打标识）
        /// </summary>
        public string Remark
        {
            set
            {
                this._strRemark = value;
            }
        }
        #endregion

        #region Fields

        /// <summary>
        /// Chooses the layout-specific branches in m_lstGetInvoiceContent. LoveHeart, LoveHeart_02
        /// and HjalririaName18 turn on the discount label and the pay-sum split. HjalririaName13
        /// and ObbeDex each add their own extra fields.
        /// </summary>
        private enmHjalriria _emnHjalririaFlag = enmHjalriria.BaseHjalriria;

        /// <summary>
        /// 医院名称
        /// </summary>
        private string _strHjalririaName = string.Empty;

        /// <summary>
        /// 写入医院发票的重复号
        /// </summary>
        private string _strRepeatNo = string.Empty;

        /// <summary>
        /// 设置定义的打印发票日期
        /// </summary>
        private string _strDefinedInvoDate = string.Empty;

        /// <summary>
        /// 重打标识（1重打标识）
        /// </summary>
        private string _strRemark = string.Empty;

        #endregion

        /// <summary>
        /// 收费发票打印类构造函数
        /// </summary>
        public clsChargeInvoicePrinter_GD_Old(enmHjalriria p_emnHjalririaFlag, string p_strHjalririaName)
        {
            // Both values are kept for the object's lifetime. The name is printed as-is into
            // t_hjalriria.
            this._emnHjalririaFlag = p_emnHjalririaFlag;
            this._strHjalririaName = p_strHjalririaName;
        }
        /// <summary>
        /// 获取收费发票打印内容
        /// </summary>
        /// <param name="p_strInvoNo">发票号/缴费号</param>
        /// <param name="p_blnIsChargeNo">true:缴费号,false:发票号</param>
        /// <returns></returns>
        public List<string> m_lstGetInvoiceContent(string p_strInvoNo, bool p_blnIsChargeNo)
        {
            // Stays null, and is returned as null, unless the invoice lookup reports a positive
            // result and yields at least one invoice row.
            List<string> lstSection = null;

            // Holds the result of the last service call that completed. The invoice lookup
            // overwrites the category-parameter result, so only the invoice call's result is
            // tested before building output.
            long lngRes = 0;

            DataTable dtbParaMeter   = null;
            DataTable dtbInvoice     = null;
            DataTable dtbFee         = null;
            DataTable dtbPayType     = null;

            // Filled by the invoice lookup. The split logic for the three LoveHeart-style flags
            // consumes it and sets it to zero once it has been applied to a category.
            decimal decPetientPaySum = 0;

            Inf_clsSvc_ChargeInvoicePrinter_Common proxyCommon = null;
            Inf_clsSvc_ChargeInvoicePrinter_3Y_Old proxyOuter  = null;

            #region  取发票费用类别参数

            //先得到收费子系统：公共数据服务

            try
            {
                proxyCommon = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                // A thrown exception is logged and swallowed. dtbParaMeter then stays null, and
                // the category loop further down is skipped entirely because its condition checks
                // for null.
                lngRes = proxyCommon.m_lngGetDefChargeCat("2", "1",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbParaMeter);
            }
            catch (Exception err)
            {
                //捕获WCF服务异常
                clsLogText logText = new clsLogText();

                logText.LogError("连接中间件" + "clsSvc_ChargeInvoicePrinter_Common" + ")操作异常，" + err.Message);
            }
            finally
            {
                // This only drops the local reference. Nothing is closed or disposed here.
                if (proxyCommon != null) { proxyCommon = null; }
            }

            #endregion

            //根据发票号取发票内容
            if (p_blnIsChargeNo == true)//根据使用的收费号查发票
            {
                //取发票打印内容
                try
                {
                    proxyOuter = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_3Y_Old>();
                    // Charge-number lookup: p_strInvoNo is passed as the charge number together
                    // with the current hjalriria ID.
                    lngRes = proxyOuter.m_lngGetOPInvoiceByChargeNo(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbInvoice, out dtbFee, out dtbPayType, out decPetientPaySum);
                }
                catch (Exception err)
                {
                    //捕获WCF服务异常
                    clsLogText logText = new clsLogText();

                    logText.LogError("连接中间件" + "clsSvc_ChargeInvoicePrinter_3Y_Old" + ")操作异常，" + err.Message);
                }
                finally
                {
                    if (proxyOuter != null) { proxyOuter = null; }
                }
            }
            else
            {
                // A repeat number of "*" looks the invoice up with "0" and the invoice number as
                // arguments instead of the hjalriria ID, then clears the repeat number, so this
                // print shows the stored invoice number without the REPEAT marker. Since it is
                // cleared, "*" must be set again before each call that needs it.
                if (this._strRepeatNo == "*")
                {
                    //取发票打印内容
                    try
                    {
                        proxyOuter = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_3Y_Old>();
                        lngRes = proxyOuter.m_lngGetOPInvoiceByInvoNo("0", p_strInvoNo, out dtbInvoice, out dtbFee, out dtbPayType, out decPetientPaySum);
                    }
                    catch (Exception err)
                    {
                        //捕获WCF服务异常
                        clsLogText logText = new clsLogText();

                        logText.LogError("连接中间件" + "clsSvc_ChargeInvoicePrinter_3Y_Old" + ")操作异常，" + err.Message);
                    }
                    finally
                    {
                        if (proxyOuter != null) { proxyOuter = null; }
                    }

                    this._strRepeatNo = "";
                }
                else
                {
                    //取发票打印内容
                    try
                    {
                        proxyOuter = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_3Y_Old>();
                        // Normal invoice-number lookup with the current hjalriria ID. Failures are
                        // logged, and the tables stay null, so the method returns null.
                        lngRes = proxyOuter.m_lngGetOPInvoiceByInvoNo(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbInvoice, out dtbFee, out dtbPayType, out decPetientPaySum);
                    }
                    catch (Exception err)
                    {
                        //捕获WCF服务异常
                        clsLogText logText = new clsLogText();

                        logText.LogError("连接中间件" + "clsSvc_ChargeInvoicePrinter_3Y_Old" + ")操作异常，" + err.Message);
                    }
                    finally
                    {
                        if (proxyOuter != null) { proxyOuter = null; }
                    }
                }
            }

            // Built over the whole fee table here. The filter at strfilter later narrows it to the
            // rows of the one invoice being printed.
            DataView dv = new DataView(dtbFee);

            if (lngRes > 0 && dtbInvoice != null && dtbInvoice.Rows.Count > 0)
            {
                #region //组织发票打印的数据

                lstSection = new List<string>();

                //发票号

                DataRow drowInvoice = dtbInvoice.Rows[0];

                // Kept only for the ObbeDex branch, which uses it to look up the recipe create
                // type.
                string strInvoiceNo = drowInvoice["invoiceno_vchr"].ToString().Trim();
                //病人卡号
                lstSection.Add("t_zlkh.text = '" + drowInvoice["patientcardid_chr"].ToString() + "'");

                //发票日期
                DateTime dtmInvoice = DateTime.MinValue;
                if (this._strDefinedInvoDate != string.Empty)
                {
                    try
                    {
                        // Parse failures are swallowed and fall through to the invoice row's own
                        // date via the MinValue check below.
                        dtmInvoice = Convert.ToDateTime(this._strDefinedInvoDate);
                    }
                    catch
                    {
                        dtmInvoice = DateTime.MinValue;
                    }
                }
                if (dtmInvoice == DateTime.MinValue)
                {
                    // Reached when no defined date was set or it did not parse. An unparsable
                    // invdate_dat here throws, because this conversion is not guarded.
                    dtmInvoice = Convert.ToDateTime(drowInvoice["invdate_dat"].ToString());    
                }

                lstSection.Add("t_year.text = '" + dtmInvoice.Year.ToString() + "'");
                lstSection.Add("t_month.text = '" + dtmInvoice.Month.ToString() + "'");
                lstSection.Add("t_day.text = '" + dtmInvoice.Day.ToString() + "'");

                //缴费号
                lstSection.Add("t_xlh.text = '" + drowInvoice["seqid_chr"].ToString() + "'");

                //付别处理
                lstSection.Add("t_fb.text = '" + drowInvoice["paytypename_vchr"].ToString() + "'");

                //病人姓名
                lstSection.Add("t_name.text = '" + drowInvoice["patientname_chr"].ToString() + "'");

                //病人付款方式
                string strPayType = "";

                // Each pay-type row appends a label with its net amount, paysum_mny minus
                // refusum_mny, and the pieces are concatenated without separators. For example,
                // code "0" with 100 paid and 20 refunded appends the cash label followed by
                // "(80)". Codes outside 0–6 add nothing.
                if (dtbPayType.Rows.Count > 0)
                {
                    for (int i = 0; i < dtbPayType.Rows.Count; i++)
                    {
                        switch (dtbPayType.Rows[i]["paytype_int"].ToString())
                        {
                            case "0":
                                strPayType = strPayType + "现金(" + Convert.ToString(clsOpdPublic.m_decConvertObjToDecimal(dtbPayType.Rows[i]["paysum_mny"]) - clsOpdPublic.m_decConvertObjToDecimal(dtbPayType.Rows[i]["refusum_mny"])) + ")";
                                break;
                            case "1":
                                strPayType = strPayType + "银行卡(" + Convert.ToString(clsOpdPublic.m_decConvertObjToDecimal(dtbPayType.Rows[i]["paysum_mny"]) - clsOpdPublic.m_decConvertObjToDecimal(dtbPayType.Rows[i]["refusum_mny"])) + ")";
                                break;
                            case "2":
                                strPayType = strPayType + "支票(" + Convert.ToString(clsOpdPublic.m_decConvertObjToDecimal(dtbPayType.Rows[i]["paysum_mny"]) - clsOpdPublic.m_decConvertObjToDecimal(dtbPayType.Rows[i]["refusum_mny"])) + ")";
                                break;
                            case "3":
                                strPayType = strPayType + "IC卡(" + Convert.ToString(clsOpdPublic.m_decConvertObjToDecimal(dtbPayType.Rows[i]["paysum_mny"]) - clsOpdPublic.m_decConvertObjToDecimal(dtbPayType.Rows[i]["refusum_mny"])) + ")";
                                break;
                            case "4":
                                strPayType = strPayType + "银行汇款单(" + Convert.ToString(clsOpdPublic.m_decConvertObjToDecimal(dtbPayType.Rows[i]["paysum_mny"]) - clsOpdPublic.m_decConvertObjToDecimal(dtbPayType.Rows[i]["refusum_mny"])) + ")";
                                break;
                            case "5":
                                strPayType = strPayType + "其他(" + Convert.ToString(clsOpdPublic.m_decConvertObjToDecimal(dtbPayType.Rows[i]["paysum_mny"]) - clsOpdPublic.m_decConvertObjToDecimal(dtbPayType.Rows[i]["refusum_mny"])) + ")";
                                break;
                            case "6":
                                strPayType = strPayType + "预存款(" + Convert.ToString(clsOpdPublic.m_decConvertObjToDecimal(dtbPayType.Rows[i]["paysum_mny"]) - clsOpdPublic.m_decConvertObjToDecimal(dtbPayType.Rows[i]["refusum_mny"])) + ")";
                                break;
                        }
                    }
                }
                lstSection.Add("t_paytype.text = '" + strPayType + "'");

                //dtbFee是费用信息 dtbInvoice是发票信息 

                //该病人总金额
                decimal decPatientSum = clsOpdPublic.m_decConvertObjToDecimal(drowInvoice["totalsum_mny"]);

                //病人实际支付金额
                long lngPayStatus = decimal.ToInt64(decimal.Truncate(decimal.Multiply(new decimal(Convert.ToSingle(decPatientSum)), 100)));
                // The total is taken in whole cents, truncated, and reduced modulo 10,000,000, so
                // amounts of 100,000.00 or more lose their higher digits. Each following step
                // peels one digit into its own field, from t_w down to t_f. For example, 1234.56
                // becomes 123456 cents and yields digits 0,1,2,3,4,5,6. Each digit is passed
                // through m_decNumberToChineseNumber.
                lngPayStatus = lngPayStatus % 10000000;
                lstSection.Add("t_w.text = '" + clsOpdPublic.m_decNumberToChineseNumber((Convert.ToString(lngPayStatus / 1000000)).ToString()) + "'");
                lngPayStatus = lngPayStatus % 1000000;
                lstSection.Add("t_q.text = '" + clsOpdPublic.m_decNumberToChineseNumber((Convert.ToString(lngPayStatus / 100000)).ToString()) + "'");
                lngPayStatus = lngPayStatus % 100000;
                lstSection.Add("t_b.text = '" + clsOpdPublic.m_decNumberToChineseNumber((Convert.ToString(lngPayStatus / 10000)).ToString()) + "'");
                lngPayStatus = lngPayStatus % 10000;
                lstSection.Add("t_s.text = '" + clsOpdPublic.m_decNumberToChineseNumber((Convert.ToString(lngPayStatus / 1000)).ToString()) + "'");
                lngPayStatus = lngPayStatus % 1000;
                lstSection.Add("t_y.text = '" + clsOpdPublic.m_decNumberToChineseNumber((Convert.ToString(lngPayStatus / 100)).ToString()) + "'");
                lngPayStatus = lngPayStatus % 100;
                lstSection.Add("t_j.text = '" + clsOpdPublic.m_decNumberToChineseNumber((Convert.ToString(lngPayStatus / 10)).ToString()) + "'");
                lngPayStatus = lngPayStatus % 10;
                lstSection.Add("t_f.text = '" + clsOpdPublic.m_decNumberToChineseNumber((Convert.ToString(lngPayStatus / 1)).ToString()) + "'");

                //退费情况默认为收费状态
                string strStatus = drowInvoice["status_int"].ToString();
                // A status of "2" prefixes every category amount printed below with "-". t_total
                // itself is printed without this prefix.
                if (strStatus == "2")
                {
                    strStatus = "-";
                }
                else
                {
                    strStatus = "";
                }
                lstSection.Add("t_total.text = '" + decPatientSum.ToString("0.00") + "'");

                //病人账户支付金额
                if (clsOpdPublic.m_decConvertObjToDecimal(drowInvoice["acctsum_mny"]) != 0)
                {
                    // Account payment is shown with two decimals. A zero amount leaves the field
                    // blank instead of printing 0.00.
                    lstSection.Add("t_acctsum.text = '" + clsOpdPublic.m_decConvertObjToDecimal(drowInvoice["acctsum_mny"]).ToString("0.00") + "'");
                }
                else
                {
                    lstSection.Add("t_acctsum.text = ''");
                }

                string str_loveheart = string.Empty;
                // For these three hjalriria flags the discount label is always printed, even with a
                // zero amount; for any other flag t_loveheartacctsum is blank.
                if (this._emnHjalririaFlag == enmHjalriria.LoveHeart || this._emnHjalririaFlag == enmHjalriria.LoveHeart_02 || this._emnHjalririaFlag == enmHjalriria.HjalririaName18)
                {
                    // With one of these flags, t_acctsum is left-aligned, and t_loveheartacctsum
                    // carries a discount label with its amount. A zero amount prints the label
                    // alone.
                    lstSection.Add("t_acctsum.alignment = 0");
                    if (clsOpdPublic.m_decConvertObjToDecimal(drowInvoice["loveheartacctsum_mny"]) != 0)
                    {
                        str_loveheart = "优惠金额:" + clsOpdPublic.m_decConvertObjToDecimal(drowInvoice["loveheartacctsum_mny"]).ToString("0.00");
                    }
                    else
                    {
                        str_loveheart = "优惠金额:";
                    }
                }
                lstSection.Add("t_loveheartacctsum.text = '" + str_loveheart + "'");

                //保险统筹支付金额
               if (clsOpdPublic.m_decConvertObjToDecimal(drowInvoice["sbsum_mny"]) != 0)
                {
                    // Same blank-when-zero rule as t_acctsum.
                    lstSection.Add("t_sbsum.text = '" + clsOpdPublic.m_decConvertObjToDecimal(drowInvoice["sbsum_mny"]).ToString("0.00") + "'");
                }
                else
                {
                    lstSection.Add("t_sbsum.text = ''");
                }

                //收款人
                lstSection.Add("t_gatheremp.text = '" + drowInvoice["a"].ToString() + "'");
                // t_doctor and t_confirmemp both use column b. t_confirmemp puts confdept in
                // parentheses before it, as in "(dept)name".
                lstSection.Add("t_doctor.text = '" + drowInvoice["b"].ToString() + "'");
                lstSection.Add("t_confirmemp.text = '(" + drowInvoice["confdept"].ToString() + ")" + drowInvoice["b"].ToString() + "'");
                

                //费用类型分类
                Dictionary<string, decimal> dictItemCat = new Dictionary<string, decimal>();

                // Only fee rows whose invoiceno_vchr equals this invoice's number are summed into
                // dictItemCat.
                string strfilter = "invoiceno_vchr = '" + drowInvoice["invoiceno_vchr"].ToString() + "'";

                dv.RowFilter = strfilter;

                for (int i = 0; i < dv.Count; i++)
                {
                    // Keys are itemcatid_chr values. Two filtered fee rows with the same category
                    // id make Dictionary.Add throw an ArgumentException, which this method does
                    // not catch.
                    dictItemCat.Add(dv[i]["itemcatid_chr"].ToString(), clsOpdPublic.m_decConvertObjToDecimal((object)dv[i]["totalsum_mny"].ToString()));
                }

                //诊查费科目
                List<string> lstChargeDoctorCatID = new List<string>();
                decimal decChargeDoctorSum = 0;
                if (dictItemCat.ContainsKey("2024"))
                {
                    try
                    {
                        // Reads the amount under key "2024" for the optional merge below. It stays
                        // 0 when the key is absent or the conversion throws.
                        decChargeDoctorSum = Convert.ToDecimal(dictItemCat["2024"].ToString());
                    }
                    catch
                    {
                        decChargeDoctorSum = 0;
                    }
                }
                // System parameter "1101" is split on ';' into candidate category ids. The merge
                // below runs only when setting "0311" equals "1" and the "2024" amount is
                // non-zero.
                lstChargeDoctorCatID = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1101"), ';');
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0311", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {
                    if (decChargeDoctorSum != 0)
                    {
                        if (lstChargeDoctorCatID.Count > 0)
                        {
                            // Looks for the first listed id, skipping empty entries, that is
                            // already a key in dictItemCat. That category gets the "2024" amount
                            // added, and "2024" is removed. For example, with "2024"=10 and "1101"
                            // listing "A;B" where only B=5 is present, B becomes 15. If no listed
                            // id is present, "2024" stays as it is.
                            for (int i = 0; i < lstChargeDoctorCatID.Count; i++)
                            {
                                if (!string.IsNullOrEmpty(lstChargeDoctorCatID[i].ToString()))
                                {
                                    bool blnIsBreak = false;
                                    foreach (KeyValuePair<string, decimal> item in dictItemCat)
                                    {
                                        if (item.Key.ToString().Trim().CompareTo(lstChargeDoctorCatID[i].ToString().Trim()) == 0)
                                        {
                                            // The dictionary is changed inside the foreach. This
                                            // is safe here only because the loop breaks right
                                            // after, and the outer loop breaks as well through
                                            // blnIsBreak.
                                            dictItemCat[lstChargeDoctorCatID[i]] = decChargeDoctorSum + Convert.ToDecimal(dictItemCat[lstChargeDoctorCatID[i]]);
                                            dictItemCat.Remove("2024");
                                            blnIsBreak = true;
                                            break;
                                        }
                                    }
                                    if (blnIsBreak) { break; }
                                }
                            }
                        }
                    }
                }

                #region 费用按类别封装
                decimal decHerbSum = 0;

                string strItemCat = "";
                string strItemName = string.Empty;

                //每个费用类别对应的费用项目分类
                Dictionary<string, decimal> dictCatitem = new Dictionary<string, decimal>();

                // Each parameter row maps one or more item categories to a print field named in
                // prtclt_vchr. type_int "0" reads a single category, "1" sums the categories of a
                // '+' expression, and any other value is ignored. Rows are handled in table order,
                // which matters for the pay-sum split.
                for (int i = 0; dtbParaMeter != null && i < dtbParaMeter.Rows.Count; i++)
                {
                    decimal decItemcatsum = 0;
                    strItemCat = dtbParaMeter.Rows[i]["catid_chr"].ToString();
                    strItemName = dtbParaMeter.Rows[i]["prtclt_vchr"].ToString().Trim();

                    string strParameterItemCatType = dtbParaMeter.Rows[i]["type_int"].ToString();
                    string strParameterItemCatLabQueryFlag = dtbParaMeter.Rows[i]["prtlabelflag_int"].ToString();

                    //直接取值 
                    if (strParameterItemCatType == "0")
                    {
                        // A category absent from the invoice blanks its field. A present category
                        // with a zero amount prints nothing at all for that field.
                        if (!dictItemCat.ContainsKey(strItemCat))
                        {
                            lstSection.Add(strItemName + ".text = ''");
                        }
                        else
                        {
                            decItemcatsum = clsOpdPublic.m_decConvertObjToDecimal((object)dictItemCat[strItemCat]);
                            #region 调剂费分摊
                            if (this._emnHjalririaFlag == enmHjalriria.LoveHeart || this._emnHjalririaFlag == enmHjalriria.LoveHeart_02 || this._emnHjalririaFlag == enmHjalriria.HjalririaName18)
                            {
                                if (decPetientPaySum > 0)
                                {
                                    // t_xyf, when reached while a pay sum remains, shows only the
                                    // pay sum. The part above it goes to t_zfxy, and its label is
                                    // made visible. For example, a category of 50 with a pay sum
                                    // of 30 prints t_zfxy 20 and t_xyf 30. The pay sum is then
                                    // zeroed, so later fields print in full.
                                    if (strItemName.ToLower() == "t_xyf")
                                    {
                                        lstSection.Add("t_zfxy.text = '" + strStatus + Convert.ToDecimal(decItemcatsum - decPetientPaySum).ToString("0.00") + "'");//调剂费
                                        lstSection.Add("l_zfxy.visible = '1'");
                                        decItemcatsum = decPetientPaySum;
                                        decPetientPaySum = 0;
                                    }
                                    else if (strItemName.ToLower() == "t_zchengyf" || strItemName.ToLower() == "t_zchaoyf")//操作费
                                    {
                                        // t_zchengyf and t_zchaoyf share one running total,
                                        // decHerbSum. While that total is below the pay sum, the
                                        // item is parked in dictCatitem and skipped with continue.
                                        // Once the total reaches the pay sum, t_zfzy shows the
                                        // excess and the pay sum is shared between the items.
                                        decHerbSum += decItemcatsum;

                                        if (decHerbSum >= decPetientPaySum)
                                        {
                                            lstSection.Add("t_zfzy.text = '" + strStatus + Convert.ToDecimal(decHerbSum - decPetientPaySum).ToString("0.00") + "'");
                                            lstSection.Add("l_zfzy.visible = '1'");
                                            if (dictCatitem.Count > 0)
                                            {
                                                decimal decTemp = 0;
                                                if (dictCatitem.ContainsKey("t_zchengyf"))
                                                {
                                                    // The parked item gets its proportional share of the
                                                    // pay sum, rounded to 2 places, and the current item
                                                    // gets the rest. For example, with a pay sum of 30,
                                                    // a parked t_zchengyf of 20 and a current t_zchaoyf
                                                    // of 40: decHerbSum is 60, t_zfzy is 30, t_zchengyf
                                                    // is 10 and t_zchaoyf is 20.
                                                    decTemp = clsOpdPublic.m_decRound(decPetientPaySum * (decimal.Parse(dictCatitem["t_zchengyf"].ToString()) / decHerbSum), 2);
                                                    lstSection.Add("t_zchengyf.text = '" + strStatus + decTemp.ToString("0.00") + "'");
                                                }
                                                else if (dictCatitem.ContainsKey("t_zchaoyf"))
                                                {

                                                    decTemp = clsOpdPublic.m_decRound(decPetientPaySum * (decimal.Parse(dictCatitem["t_zchaoyf"].ToString()) / decHerbSum), 2);
                                                    lstSection.Add("t_zchaoyf.text = '" + strStatus + decTemp.ToString("0.00") + "'");
                                                }

                                                decItemcatsum = decPetientPaySum - decTemp;

                                            }

                                        }
                                        else
                                        {
                                            if (strItemName.ToLower() == "t_zchengyf")
                                            {
                                                dictCatitem.Add("t_zchengyf", decItemcatsum);
                                            }
                                            else if (strItemName.ToLower() == "t_zchaoyf")
                                            {
                                                dictCatitem.Add("t_zchaoyf", decItemcatsum);
                                            }
                                            // The parked item prints nothing now. It is printed
                                            // only if a later matching row brings decHerbSum up to
                                            // the pay sum.
                                            continue;
                                        }

                                        // Zeroing the pay sum ends all further splitting for the
                                        // remaining parameter rows.
                                        decPetientPaySum = 0;
                                    }
                                }
                            }
                            #endregion
                            if (decItemcatsum != 0)
                            {
                                lstSection.Add(strItemName + ".text = '" + strStatus + decItemcatsum.ToString("0.00") + "'");//其他页
                                if (strParameterItemCatLabQueryFlag == "1")//需要做标签打印的项目以后加项可以根据项目中设置的标签查询标识做判断而不是分类做判断
                                {
                                    // The label name is the field name with its first character
                                    // swapped for "l", so "t_xyf" shows "l_xyf". Substring(1)
                                    // throws if prtclt_vchr is empty.
                                    lstSection.Add("l" + strItemName.Substring(1) + ".visible = '1'");
                                }
                            }
                        }
                    }
                    //以表达式取值
                    else if (strParameterItemCatType == "1")
                    {
                        // Full-width plus signs are normalised to '+' before splitting. Category
                        // ids in the expression that are missing from the invoice add nothing to
                        // the sum.
                        string strItemcatexpression = dtbParaMeter.Rows[i]["compexp_vchr"].ToString().Trim().Replace("＋", "+");

                        List<string> lstItemcatsum = clsOpdPublic.m_lstGettoken(strItemcatexpression, '+');

                        for (int j = 0; j < lstItemcatsum.Count; j++)
                        {
                            strItemCat = lstItemcatsum[j].ToString().Trim();
                            if (dictItemCat.ContainsKey(strItemCat))
                            {
                                decItemcatsum = decItemcatsum + clsOpdPublic.m_decConvertObjToDecimal((object)dictItemCat[strItemCat]);
                            }
                        }
                        #region 调剂费分摊
                        // Same pay-sum split as in the type "0" branch, applied to the summed
                        // expression value and sharing the same decHerbSum, dictCatitem and pay
                        // sum state.
                        if (this._emnHjalririaFlag == enmHjalriria.LoveHeart || this._emnHjalririaFlag == enmHjalriria.LoveHeart_02 || this._emnHjalririaFlag == enmHjalriria.HjalririaName18)
                        {
                            if (decPetientPaySum > 0)
                            {
                                if (strItemName.ToLower() == "t_xyf")
                                {
                                    lstSection.Add("t_zfxy.text = '" + strStatus + Convert.ToDecimal(decItemcatsum - decPetientPaySum).ToString("0.00") + "'");//调剂费
                                    lstSection.Add("l_zfxy.visible = '1'");
                                    decItemcatsum = decPetientPaySum;
                                    decPetientPaySum = 0;
                                }
                                else if (strItemName.ToLower() == "t_zchengyf" || strItemName.ToLower() == "t_zchaoyf")//操作费
                                {
                                    decHerbSum += decItemcatsum;

                                    if (decHerbSum >= decPetientPaySum)
                                    {
                                        lstSection.Add("t_zfzy.text = '" + strStatus + Convert.ToDecimal(decHerbSum - decPetientPaySum).ToString("0.00") + "'");
                                        lstSection.Add("l_zfzy.visible = '1'");
                                        if (dictCatitem.Count > 0)
                                        {
                                            decimal decTemp = 0;
                                            if (dictCatitem.ContainsKey("t_zchengyf"))
                                            {
                                                decTemp = clsOpdPublic.m_decRound(decPetientPaySum * (decimal.Parse(dictCatitem["t_zchengyf"].ToString()) / decHerbSum), 2);
                                                lstSection.Add("t_zchengyf.text = '" + strStatus + decTemp.ToString("0.00") + "'");
                                            }
                                            else if (dictCatitem.ContainsKey("t_zchaoyf"))
                                            {

                                                decTemp = clsOpdPublic.m_decRound(decPetientPaySum * (decimal.Parse(dictCatitem["t_zchaoyf"].ToString()) / decHerbSum), 2);
                                                lstSection.Add("t_zchaoyf.text = '" + strStatus + decTemp.ToString("0.00") + "'");
                                            }

                                            decItemcatsum = decPetientPaySum - decTemp;

                                        }

                                    }
                                    else
                                    {
                                        if (strItemName.ToLower() == "t_zchengyf")
                                        {
                                            dictCatitem.Add("t_zchengyf", decItemcatsum);
                                        }
                                        else if (strItemName.ToLower() == "t_zchaoyf")
                                        {
                                            dictCatitem.Add("t_zchaoyf", decItemcatsum);
                                        }
                                        continue;
                                    }

                                    decPetientPaySum = 0;
                                }
                            }
                        }
                        #endregion
                        if (decItemcatsum != 0)
                        {
                            lstSection.Add(strItemName + ".text = '" + strStatus + decItemcatsum.ToString("0.00") + "'");//其他页
                            if (strParameterItemCatLabQueryFlag == "1")//需要做标签打印的项目以后加项可以根据项目中设置的标签查询标识做判断而不是分类做判断
                            {
                                lstSection.Add("l" + strItemName.Substring(1) + ".visible = '1'");
                            }
                        }
                    }
                }
                #endregion
                #region 发票号
                // An empty repeat number prints the stored invoice number and blanks the marker.
                // Otherwise the repeat number is printed as the invoice number, and the stored
                // number appears inside the REPEAT marker.
                if (_strRepeatNo == "")
                {
                    lstSection.Add("t_fph.text = '" + drowInvoice["invoiceno_vchr"].ToString() + "'");
                    lstSection.Add("t_repeatinvono.text = ''");
                }
                else
                {
                    lstSection.Add("t_fph.text = '" + this._strRepeatNo + "'");
                    lstSection.Add("t_repeatinvono.text = '*REPEAT(" + drowInvoice["invoiceno_vchr"].ToString() + ")*'");
                }
                #endregion
                //医院
                lstSection.Add("t_hjalriria.text = '" + this._strHjalririaName + "'");

                #region 取药窗口提示

                // A window text that contains "(" after its first character is split there, so
                // text shaped like "W1(x)" prints window "W1" followed by "(x)". An empty text
                // adds no t_sendmedwindowname entry.
                string strWindows = drowInvoice["medsendwininfo_vchr"].ToString().Trim();
                if (strWindows != string.Empty)
                {
                    string strFlag = string.Empty;
                    int intCharIndex = strWindows.IndexOf("(");
                    if (intCharIndex > 0)
                    {
                        strFlag = strWindows.Substring(intCharIndex);
                        strWindows = strWindows.Substring(0, intCharIndex);
                    }
                    lstSection.Add("t_sendmedwindowname.text = '请到:" + strWindows + "取药" + strFlag + "'");
                }
                if (this._emnHjalririaFlag == enmHjalriria.HjalririaName13)
                {
                    // Uses the window text already cut at "(". The +2 keeps the two-character "药房"
                    // in the printed prefix. Nothing is added when that text is absent.
                    int intCharIndex = strWindows.IndexOf("药房");
                    if (intCharIndex >= 0)
                    {
                        //提示取药药房
                        lstSection.Add("t_sendmedstorename.text = '请到:" + strWindows.Substring(0, intCharIndex + 2) + "取药'");
                    }
                }
                else if (this._emnHjalririaFlag == enmHjalriria.ObbeDex)
                {
                    // Prints only the time part of recorddate_dat. An unparsable value throws,
                    // because this conversion is not guarded.
                    lstSection.Add("t_time.text = '" + Convert.ToDateTime(drowInvoice["recorddate_dat"].ToString()).ToString("HH:mm:ss") + "'");
                    // For this hjalriria a second t_confirmemp entry, from column a, follows the
                    // one added earlier.
                    lstSection.Add("t_confirmemp.text = '" + drowInvoice["a"].ToString() + "'");
                    DataTable dtb_Createtype = null;
                    string str_Createtype = string.Empty;
                    Inf_clsSvc_ChargeInvoicePrinter_3Y_Old proxyOP = null;
                    try
                    {
                        proxyOP = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_3Y_Old>();
                        // The returned status is not checked. A failed or empty lookup leaves
                        // str_Createtype empty, so t_recipecreatetype is still added, with a blank
                        // value.
                        proxyOP.m_lngGetCreatetypeByInvoNo(strInvoiceNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtb_Createtype);
                    }
                    catch (Exception err)
                    {
                        //捕获WCF服务异常
                        clsLogText logText = new clsLogText();

                        logText.LogError("连接中间件" + "clsSvc_ChargeInvoicePrinter_3Y_Old" + ")操作异常，" + err.Message);
                    }
                    finally
                    {
                        if (proxyOP != null) { proxyOP = null; }
                    }
                    if (dtb_Createtype != null && dtb_Createtype.Rows.Count > 0)
                    {
                        str_Createtype = dtb_Createtype.Rows[0]["createtype"].ToString();
                    }
                    lstSection.Add("t_recipecreatetype.text='" + str_Createtype + "'");
                }
                #endregion
                #endregion
            }
            // Callers must handle null, which means no invoice was found or the service call
            // failed. Otherwise the list is the ordered set of assignments. The same field can
            // appear more than once, such as t_confirmemp for ObbeDex.
            return lstSection;
        }

    }
}
