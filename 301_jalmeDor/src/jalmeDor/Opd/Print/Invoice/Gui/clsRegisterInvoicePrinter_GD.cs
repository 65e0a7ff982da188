/*
 * Builds the printout for an outpatient registration from the first row of a DataTable and hands
 * it to a DataWindow template through clsOpdPublic.m_mthBillPrint. m_mthPrint is the only public
 * method. It picks one of five private builders by looking at the global hjalriria, a service
 * lookup of the registration pay type, the row's invoicetype column and several system settings.
 * Each builder turns row columns into a list of `control.property = value` strings, some of which
 * depend on hjalriria IDs and on the flag given to the constructor. It then picks a template and
 * reads the printer name from the print XML config. Service calls use a proxy created for each
 * call, and a failed call is logged while printing carries on with empty values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;
using jalmeDor.Pub.Barcode;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;


namespace jalmeDor.Opd.Print.Invoice.Gui
{
    /// <summary>
    /// This class builds the field assignments for the registration receipt from the first row of
    /// the source table. It then prints them through a DataWindow template chosen by hjalriria and
    /// system settings. Every text value is wrapped in single quotes inside a `name.text = '...'`
    /// expression.
    /// </summary>
    class clsRegisterInvoicePrinter_GD
    {
        /// <summary>
        /// This is the standard registration receipt template. Its name is also the key passed to
        /// the dynamic library lookup in the branch where setting 1320 = "1", even though that
        /// branch prints d_op_regbill_prt_zjsy.
        /// </summary>
        private const string INVO_OBJECT_PRINT = "d_op_regbill_prt";
        /// <summary>
        /// This template is used only by hjalriria 0000912. It is loaded from the fixed library
        /// rather than the dynamic lookup.
        /// </summary>
        private const string INVO_OBJECT_PRINTr = "d_op_regbill_tr";
        /// <summary>
        /// This is the electronic-invoice voucher template. It is loaded from the valrilor.efapiao
        /// library.
        /// </summary>
        private const string EFAPIAO_PRINT_NAME = "d_op_reg_efapiao";
        //挂号发票打印模板
        //挂号发票打印模板
        //挂号发票打印模板
        private jalmeDor.Base.Global.Data.enmHjalriria _emnHjalririaFlag = enmHjalriria.JunminLaodongRenmin;
        //使用医院类型

        /// <summary>
        /// 开通医保以后挂号发票打印
        /// </summary>
        /// <param name="p__emnHjalririaFlag"></param>
        public clsRegisterInvoicePrinter_GD(jalmeDor.Base.Global.Data.enmHjalriria p__emnHjalririaFlag)
        {
            // This flag chooses the hjalriria-specific fields in the paper layouts. It can differ
            // from the global hjalriria setting that m_mthPrint checks.
            _emnHjalririaFlag = p__emnHjalririaFlag;

        }

        /// <summary>
        /// 打印挂号单
        /// </summary>
        /// <param name="dtSource"></param>
        public void m_mthPrint(DataTable dtSource)
        {
            // Null or empty input prints nothing. Each private builder repeats the same check, so
            // each one also holds on its own.
            if (dtSource == null || dtSource.Rows.Count == 0)
                return;
            //挂号证明
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.NingboJiaojiRenmin)
            {
                //1.判断哪些类型
                bool certPrintFalg = false;
                // This stays empty when the service call throws or returns no id, and then the
                // certificate path cannot be chosen.
                string strRegPayTypeId = string.Empty;
                // The proxy is created for this lookup only and is not shared with the builders,
                // which create their own.
                global::Opd.Print.Invoice.Gui.Inf_clsSvc_RegisterInvoicePrinter _proxy = null;
                try
                {
                    // The pay type is looked up by the registerid of the first row and the current
                    // hjalriria ID, and it comes back through the out parameter.
                    _proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Opd.Print.Invoice.Gui.Inf_clsSvc_RegisterInvoicePrinter>();
                    //一码通医保：0108
                    _proxy.m_lngGetRegPayTypeId(dtSource.Rows[0]["registerid"].ToString().Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strRegPayTypeId);
                }
                catch (System.Exception exc)
                {
                    // The error is logged and swallowed, so a failed lookup falls through to the
                    // receipt printers instead of stopping the print.
                    clsLogText logText = new clsLogText();
                    logText.LogError("连接中间件clsSvc_RegisterInvoicePrinter)操作异常，" + exc.Message);
                }
                finally
                {
                    if (_proxy != null)
                    {
                        _proxy = null;
                    }
                }
                // The setting list is only checked when the lookup produced an id.
                if (strRegPayTypeId != string.Empty)
                {
                    // m_lstGettoken splits the value of setting 2177 with ';' as the separator.
                    // For example, "A;B" gives the two tokens A and B, so a pay type id of B turns
                    // on certificate printing.
                    List<string> list = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "2177"), ';');
                    // List.Contains needs a whole-token match. A pay type id that is only part of
                    // a token does not match.
                    if (list.Contains(strRegPayTypeId))
                    {
                        certPrintFalg = true;
                    }
                }
                // Order of choice: the certificate comes first, then setting 1295 = "1" picks the
                // alternative layout, and otherwise the standard receipt prints. The electronic
                // invoice and setting 0320 are never looked at for this hjalriria.
                if (certPrintFalg)
                {
                    // This prints the certificate in place of a receipt, using a fixed template
                    // and printer name.
                    m_mthPrintRegCert(dtSource);
                }
                else if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1295", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {//指定打印机打印1
                    // This layout is reached only from here. It spells each digit of the amount
                    // into its own control.
                    m_mthPrintRegInvo_Sollavio(dtSource);
                }
                else
                {
                    m_mthPrintRegInvo(dtSource);
                }
                // Returning here keeps NingboJiaojiRenmin out of the electronic-invoice and
                // setting 0320 choice below.
                return;
            }
            //电子发票打印
            bool electrFp = false;
            // A table without an invoicetype column is always treated as a paper receipt.
            if (dtSource.Columns.Contains("invoicetype"))
            {
                // The values "1" and "2" both pick the electronic voucher. Any other value,
                // including an empty cell, falls through to the paper layouts.
                if (dtSource.Rows[0]["invoicetype"].ToString() == "1" || dtSource.Rows[0]["invoicetype"].ToString() == "2")
                {
                    electrFp = true;
                }

            }
            if (electrFp)
            {
                // The electronic voucher also serves as the printed receipt in this case. It uses
                // its own library and template.
                m_mthPrintRegEFapiao(dtSource);//打印电子发票 ，模板也是此模板
            }
            else
            {
                // Setting 0320 = "4" picks the newer layout with the Chinese-word amount. Any
                // other value keeps the standard receipt.
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0320", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "4")
                {
                    m_mthPrintRegInvo_new(dtSource);
                }
                else
                {
                    m_mthPrintRegInvo(dtSource);
                }
            }
        }

        /// <summary>
        /// 挂号发票打印
        /// </summary>
        /// <param name="dtSource"></param>
        private void m_mthPrintRegInvo(DataTable dtSource)
        {
            //dtSource:"registertype","patienCard","txtNO","patientname","strDiagdept","doctorName"
            //"decimal1","decimal2","date","txtRepeatNo","strEmpt","txtgfylzh","txtgfgzdw",
            //"patsex","location","decimal3","txtAge","registerno","orderno","decimalSum","payType","gfbl"
            //"acctsum_mny"
            if (dtSource == null || dtSource.Rows.Count == 0)
                return;

            // Only the first row is printed. Any further rows in the table are ignored.
            DataRow dr = dtSource.Rows[0];
            // The hjalriria name is printed as a title in several branches of the switch below.
            string strHjalriria = dr["txtHjalriria"].ToString().Trim();

            List<string> list = new List<string>();
            // Each entry is an assignment string for m_mthBillPrint. Values are trimmed and placed
            // between single quotes as they are, and the order of entries matches the order of the
            // checks below.
            list.Add("t_ghlx.text = '" + dr["registertype"].ToString().Trim() + "'");
            list.Add("t_jzkh.text = '" + dr["patienCard"].ToString().Trim() + "'");
            list.Add("t_fph.text = '" + dr["txtNO"].ToString().Trim() + "'");
            list.Add("t_xm.text = '" + dr["patientname"].ToString().Trim() + "'");
            list.Add("t_kb.text = '" + dr["strDiagdept"].ToString().Trim() + "'");
            list.Add("t_ysm.text = '" + dr["doctorName"].ToString().Trim() + "'");
            // Hjalriria 0000912's template has a second copy of the key fields, suffixed with 1.
            // All four amount fields show DecimalSum.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912")
            {
                // These entries are added before the general fee fields, so t_je and t_sfje exist
                // only for this hjalriria.
                list.Add("t_fph1.text = '" + dr["txtNO"].ToString().Trim() + "'");
                list.Add("t_xm1.text = '" + dr["patientname"].ToString().Trim() + "'");
                list.Add("t_jzr1.text = '" + dr["date"].ToString().Trim() + "'");
                list.Add("t_kb1.text = '" + dr["strDiagdept"].ToString().Trim() + "'");
                list.Add("t_je1.text = '" + dr["DecimalSum"].ToString().Trim() + "'");
                list.Add("t_sfje1.text = '" + dr["DecimalSum"].ToString().Trim() + "'");
                list.Add("t_je.text = '" + dr["DecimalSum"].ToString().Trim() + "'");
                list.Add("t_sfje.text = '" + dr["DecimalSum"].ToString().Trim() + "'");
            }
            // Setting 1320 is read once here and checked again for the visit number and the
            // template. The value "1" changes the fee, remark, pay-type name, visit number and
            // template all together.
            string strYearRange = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1320", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strYearRange == "1")
            {
                decimal dec = 0;
                // When acctsum_mny exists, the registration fee printed is decimalSum minus it,
                // for example 30 − 12 prints ￥18. DataRow lookup by name ignores case when there
                // is no exact match, so decimalSum and DecimalSum reach the same column.
                if (dtSource.Columns.Contains("acctsum_mny"))
                    dec = clsOpdPublic.m_decConvertObjToDecimal(dr["decimalSum"].ToString()) - clsOpdPublic.m_decConvertObjToDecimal(dr["acctsum_mny"].ToString());
                else
                    dec = clsOpdPublic.m_decConvertObjToDecimal(dr["decimalSum"].ToString());

                list.Add("t_ghf.text = '￥" + dec.ToString() + "'");
                // The remark shows the time column when the table has one, and otherwise falls
                // back to the date text.
                list.Add("t_remark.text = '" + string.Format("本次挂号仅24小时内就诊或退费有效({0})", dtSource.Columns.Contains("time") ? dr["time"].ToString().Trim() : dr["date"].ToString().Trim()) + "'");
                // The pay-type name comes from payTypeName when present, and otherwise from
                // varchar1.
                list.Add("t_payTypeName.text = '" + (dtSource.Columns.Contains("payTypeName") ? dr["payTypeName"].ToString().Trim() : dr["varchar1"].ToString().Trim()) + "'");
            }
            else
            {
                // Without setting 1320 = "1", the fee is decimal1 printed as stored, with no
                // subtraction or reformatting.
                list.Add("t_ghf.text = '￥" + dr["decimal1"].ToString().Trim() + "'");
            }
            // Hjalriria 0000958 fills the t_zj field from decimal3. Every other hjalriria uses
            // decimal2.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000958")
            {
                list.Add("t_zj.text = '￥" + dr["decimal3"].ToString().Trim() + "'");
            }
            else
            {
                list.Add("t_zj.text = '￥" + dr["decimal2"].ToString().Trim() + "'");
            }
            // The visit date is printed as the text of the date column. The reservation check
            // below also reads this same text.
            list.Add("t_jzr.text = '" + dr["date"].ToString().Trim() + "'");
            list.Add("t_cdfph.text = '" + dr["txtRepeatNo"].ToString().Trim() + "'");
            list.Add("t_ghy.text = '" + dr["strEmpt"].ToString().Trim() + "'");
            list.Add("t_gfylzh.text = '" + dr["txtgfylzh"].ToString().Trim() + "'");
            list.Add("t_gfgzdw.text = '" + dr["txtgfgzdw"].ToString().Trim() + "'");
            // t_patType is only assigned when the column exists, so tables without it still print.
            if (dtSource.Columns.Contains("patType"))
            {
                list.Add("t_patType.text = '" + dr["patType"].ToString().Trim() + "'");
            }

            // For hjalriria 0000958, the total is decimal1 + decimal2 + decimal3. For example, 5 +
            // 10 + 3 prints ￥18.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000958")
            {
                decimal total = clsOpdPublic.m_decConvertObjToDecimal(dr["decimal1"].ToString()) + clsOpdPublic.m_decConvertObjToDecimal(dr["decimal2"].ToString()) + clsOpdPublic.m_decConvertObjToDecimal(dr["decimal3"].ToString());
                list.Add("t_sumfee.text = '￥" + total.ToString() + "'");
            }
            // strOrderNo is filled in by the switch and becomes t_jzh, unless setting 1320 = "1"
            // replaces it with the full registerno.
            string strOrderNo = string.Empty;
            string strRegNoLast4 = string.Empty;//14护理  职业病不需要
            // This branches on the constructor flag, not the global hjalriria setting.
            switch (_emnHjalririaFlag)
            {
                // An empty address prints as empty text. A non-empty one is wrapped as 请到…候诊, for
                // example a room name R becomes 请到R候诊.
                case jalmeDor.Base.Global.Data.enmHjalriria.JunminLaodongRenmin:
                    if (dr["address"].ToString().Trim() == "")
                        list.Add("t_address.text = '" + dr["address"].ToString().Trim() + "'");
                    else
                        list.Add("t_address.text = '请到" + dr["address"].ToString().Trim() + "候诊'");
                    // A date text that contains 预约 marks a reservation and puts that word in front
                    // of the order number, for example orderno 15 becomes 预约15.
                    if (dr["date"].ToString().Trim().Contains("预约"))//预约
                    {
                        strOrderNo += "预约";
                    }
                    strOrderNo += dr["orderno"].ToString().Trim();

                    list.Add("t_hostname.text = '" + strHjalriria + "'");
                    list.Add("t_gfylbl.text = '" + dr["gfbl"].ToString().Trim() + "'");
                    // The 已付款 mark appears only when the newinfo column exists and holds exactly
                    // "1".
                    if (dtSource.Columns.Contains("newinfo") && dr["newinfo"].ToString() == "1")
                    {
                        list.Add("t_newinfo.text = '已付款'");
                    }
                    list.Add("t_age.text = '" + dr["txtAge"].ToString().Trim() + "'");
                    list.Add("t_sex.text = '" + dr["patsex"].ToString().Trim() + "'");
                    list.Add("t_totalfee.text = '￥" + dr["DecimalSum"].ToString().Trim() + "'");
                    list.Add("t_paytype.text = '" + dr["payType"].ToString().Trim() + "'");
                    break;

                case jalmeDor.Base.Global.Data.enmHjalriria.ZhenghaiZhongxieRenmin:
                    list.Add("t_sex.text = '" + dr["patsex"].ToString().Trim() + "'");
                    list.Add("t_location.text = '" + dr["location"].ToString().Trim() + "'");
                    // t_sum is decimal1 + decimal2 with two decimals, for example 5 and 10.5 print
                    // ￥15.50. Values that cannot be converted are handled by
                    // m_decConvertObjToDecimal.
                    list.Add("t_sum.text = '￥" + Convert.ToDecimal(clsOpdPublic.m_decConvertObjToDecimal(dr["decimal1"].ToString()) + clsOpdPublic.m_decConvertObjToDecimal(dr["decimal2"].ToString())).ToString("0.00") + "'");
                    //***********14护理系统隐藏挂号流水号******20120509
                    strRegNoLast4 = dr["registerno"].ToString().Trim();
                    // Only the last four characters of registerno are kept, and shorter numbers
                    // stay whole. For example 20120001234 becomes 1234, and after the order number
                    // is added it reads 1234(15).
                    if (strRegNoLast4.Length > 4)
                    {
                        strRegNoLast4 = strRegNoLast4.Substring(strRegNoLast4.Length - 4);
                    }
                    strRegNoLast4 = strRegNoLast4 + "(" + dr["orderno"].ToString().Trim() + ")";
                    list.Add("t_hjh.text = '" + strRegNoLast4 + "'");
                    list.Add("t_gbf.text = '￥" + dr["decimal3"].ToString().Trim() + "'");
                    list.Add("t_age.text = '" + dr["txtAge"].ToString().Trim() + "'");
                    // The sum field is cleared here, and the total goes to t_sum instead.
                    list.Add("t_sumfee.text = ''");
                    strOrderNo = dr["orderno"].ToString().Trim();
                    break;
                // These three hjalririas share one layout. The service supplies a reservation
                // period and whether the fee was paid through the reservation platform. If it
                // fails, the period stays empty and the payment counts as not through the
                // platform.
                case jalmeDor.Base.Global.Data.enmHjalriria.TuoxinMengda:
                case jalmeDor.Base.Global.Data.enmHjalriria.ZhenghaiRenmin:
                case jalmeDor.Base.Global.Data.enmHjalriria.NingboJiaojiRenmin:
                    string strReservationPeriod = string.Empty;
                    bool isPayByReserve = false;
                    global::Opd.Print.Invoice.Gui.Inf_clsSvc_RegisterInvoicePrinter _proxy = null;
                    try
                    {
                        _proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Opd.Print.Invoice.Gui.Inf_clsSvc_RegisterInvoicePrinter>();
                        string strTemp = dr["registerid"].ToString().Trim();
                        _proxy.m_lngGetRegDatePeriodByRegId(strTemp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strReservationPeriod);
                        isPayByReserve = _proxy.m_blnIsPayByReserve(strTemp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    catch (System.Exception exc)
                    {
                        clsLogText logText = new clsLogText();
                        logText.LogError("连接中间件clsSvc_RegisterInvoicePrinter)操作异常，" + exc.Message);
                    }
                    finally
                    {
                        if (_proxy != null)
                        {
                            _proxy = null;
                        }
                    }
                    // The reservation period text is put in front of the order number. An empty
                    // period leaves the plain order number.
                    strOrderNo = strReservationPeriod + dr["orderno"].ToString().Trim();
                    if (dr["address"].ToString().Trim() == "")
                        list.Add("t_address.text = '" + dr["address"].ToString().Trim() + "'");
                    else
                        list.Add("t_address.text = '请到" + dr["address"].ToString().Trim() + "候诊'");
                    // The fee shown is decimal1 + decimal2 and is printed with default decimal
                    // formatting, so 5 and 10 show as 15.
                    decimal dcSumFee = clsOpdPublic.m_decConvertObjToDecimal(dr["decimal1"].ToString()) + clsOpdPublic.m_decConvertObjToDecimal(dr["decimal2"].ToString());
                    if (dr["date"].ToString().Trim().Contains("预约"))
                    {
                        string tempstr = "";
                        // For reservations, setting 1207 = "1" labels the payment either 预约平台 or
                        // 现金金额. Otherwise, only TuoxinMengda gets its own label, and other
                        // hjalririas print the amount with an empty label.
                        if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1207", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                        {
                            if (isPayByReserve) { tempstr = "预约平台"; } else { tempstr = "现金金额"; }
                        }
                        else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.TuoxinMengda) { tempstr = "康众扣费"; }

                        // When no label is chosen, the field still holds the separator and the
                        // amount, for example "  ￥15".
                        list.Add("t_sumfee.text = '" + tempstr + "  ￥" + dcSumFee.ToString() + "'");
                    }
                    else
                    {
                        // Registrations that are not reservations are always labelled as cash,
                        // whatever setting 1207 holds.
                        list.Add("t_sumfee.text = '现金金额  ￥" + dcSumFee.ToString() + "'");
                    }
                    strRegNoLast4 = dr["registerno"].ToString().Trim();
                    // As in the case above, only the last four characters of registerno are kept,
                    // but no order number is added here.
                    if (strRegNoLast4.Length > 4)
                    {
                        strRegNoLast4 = strRegNoLast4.Substring(strRegNoLast4.Length - 4);
                    }
                    list.Add("t_hjh.text = '" + strRegNoLast4 + "'");
                    // The hjalriria name read at the top of the method is the title here.
                    list.Add("t_hostname.text = '" + strHjalriria + "'");
                    list.Add("t_gfylbl.text = '" + dr["gfbl"].ToString().Trim() + "'");
                    list.Add("t_ghyxm.text = '" + dr["strEmName"].ToString().Trim() + "'");
                    break;
                // Other hjalririas print the plain order number and clear the address and sum
                // fields.
                default:
                    // The plain order number is used, and the address and sum controls are cleared
                    // so the template shows nothing in them.
                    strOrderNo = dr["orderno"].ToString().Trim();
                    list.Add("t_address.text = ''");
                    list.Add("t_sumfee.text = ''");
                    break;
            }
            // With setting 1320 = "1", the full registerno is the visit number and the strOrderNo
            // built in the switch is not used.
            if (strYearRange == "1")
            {
                list.Add("t_jzh.text = '" + dr["registerno"].ToString() + "'");
            }
            else
            {
                list.Add("t_jzh.text = '" + strOrderNo + "'");
            }
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912")
            {
                // The second copy for hjalriria 0000912 always uses strOrderNo, even when t_jzh
                // shows registerno.
                list.Add("t_jzh1.text = '" + strOrderNo + "'");
            }
            //挂号发票打印模板
            string strInvoicePrinterName = clsXmlReader.m_mthNodeKeyValue("Main.register.OpRegBillPrinter", "value", XmlConfig.PrintConfig, true);
            // Hjalriria 0000912 takes precedence over setting 1320 when choosing the template.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912")
            {
                // This template comes from the fixed opd.invoice library, not from the dynamic
                // lookup the other branches use.
                clsOpdPublic.m_mthBillPrint(clsGlobalValueTool.s_strGetDataWindowLibrary("opd.invoice"), INVO_OBJECT_PRINTr, strInvoicePrinterName, list, false, false);
            }
            else if (strYearRange == "1")
            {
                // The library is found by the standard template name, but the template printed is
                // d_op_regbill_prt_zjsy.
                string dw = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", INVO_OBJECT_PRINT);
                clsOpdPublic.m_mthBillPrint(dw, "d_op_regbill_prt_zjsy", strInvoicePrinterName, list, false, false);
            }
            else//其他情况正常打印
            {
                string dw = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", INVO_OBJECT_PRINT);
                // In the default path, the same name is used both to look up the library and as
                // the template.
                clsOpdPublic.m_mthBillPrint(dw, INVO_OBJECT_PRINT, strInvoicePrinterName, list, false, false);
            }
        }
        /// <summary>
        /// Fills the fields of m_mthPrintRegInvo plus several extras: the doctor's name before the
        /// first space, serial and card numbers, collector, self-pay, account amount, item name and
        /// fee, and the total spelled in Chinese words. It prints to d_op_reginvoice_2020 by
        /// default. The visit date goes to t_treatdate instead of t_jzr. The JunminLaodongRenmin
        /// case leaves out t_gfylbl and t_age. Hjalriria 0001150 gets its own staff name and item
        /// name. Template choice follows the same order as in m_mthPrintRegInvo.
        /// </summary>
        private void m_mthPrintRegInvo_new(DataTable dtSource)
        {
            //dtSource:"registertype","patienCard","txtNO","patientname","strDiagdept","doctorName"
            //"decimal1","decimal2","date","txtRepeatNo","strEmpt","txtgfylzh","txtgfgzdw",
            //"patsex","location","decimal3","txtAge","registerno","orderno","decimalSum","payType","gfbl"
            //"acctsum_mny"
            if (dtSource == null || dtSource.Rows.Count == 0)
                return;

            // As in the other builders, only the first row is used.
            DataRow dr = dtSource.Rows[0];
            string strHjalriria = dr["txtHjalriria"].ToString().Trim();

            List<string> list = new List<string>();
            list.Add("t_ghlx.text = '" + dr["registertype"].ToString().Trim() + "'");
            list.Add("t_jzkh.text = '" + dr["patienCard"].ToString().Trim() + "'");
            list.Add("t_fph.text = '" + dr["txtNO"].ToString().Trim() + "'");
            list.Add("t_xm.text = '" + dr["patientname"].ToString().Trim() + "'");
            list.Add("t_kb.text = '" + dr["strDiagdept"].ToString().Trim() + "'");
            // The doctor control gets the text before the first space, for example "A B" gives A.
            // If the name has no space, t_doctor is not assigned at all.
            int pos = dr["doctorName"].ToString().IndexOf(" ");
            if (pos > -1)
                list.Add("t_doctor.text = '" + dr["doctorName"].ToString().Substring(0, pos) + "'");
            list.Add("t_xlh.text='" + dr["registerno"].ToString().Trim() + "'");
            list.Add("t_name.text = '" + dr["patientname"].ToString().Trim() + "'");
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912")
            {
                list.Add("t_fph1.text = '" + dr["txtNO"].ToString().Trim() + "'");
                list.Add("t_xm1.text = '" + dr["patientname"].ToString().Trim() + "'");
                list.Add("t_jzr1.text = '" + dr["date"].ToString().Trim() + "'");
                list.Add("t_kb1.text = '" + dr["strDiagdept"].ToString().Trim() + "'");
                list.Add("t_je1.text = '" + dr["DecimalSum"].ToString().Trim() + "'");
                list.Add("t_sfje1.text = '" + dr["DecimalSum"].ToString().Trim() + "'");
                list.Add("t_je.text = '" + dr["DecimalSum"].ToString().Trim() + "'");
                list.Add("t_sfje.text = '" + dr["DecimalSum"].ToString().Trim() + "'");
            }
            // Setting 1320 has the same effect here as in m_mthPrintRegInvo: it changes the fee,
            // remark, pay-type name, visit number and template.
            string strYearRange = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1320", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strYearRange == "1")
            {
                decimal dec = 0;
                // Registration fee = decimalSum minus acctsum_mny when that column exists, for
                // example 30 − 12 prints ￥18.
                if (dtSource.Columns.Contains("acctsum_mny"))
                    dec = clsOpdPublic.m_decConvertObjToDecimal(dr["decimalSum"].ToString()) - clsOpdPublic.m_decConvertObjToDecimal(dr["acctsum_mny"].ToString());
                else
                    dec = clsOpdPublic.m_decConvertObjToDecimal(dr["decimalSum"].ToString());

                list.Add("t_ghf.text = '￥" + dec.ToString() + "'");
                list.Add("t_remark.text = '" + string.Format("本次挂号仅24小时内就诊或退费有效({0})", dtSource.Columns.Contains("time") ? dr["time"].ToString().Trim() : dr["date"].ToString().Trim()) + "'");
                list.Add("t_payTypeName.text = '" + (dtSource.Columns.Contains("payTypeName") ? dr["payTypeName"].ToString().Trim() : dr["varchar1"].ToString().Trim()) + "'");
            }
            else
            {
                list.Add("t_ghf.text = '￥" + dr["decimal1"].ToString().Trim() + "'");
            }
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000958")
            {
                list.Add("t_zj.text = '￥" + dr["decimal3"].ToString().Trim() + "'");
            }
            else
            {
                list.Add("t_zj.text = '￥" + dr["decimal2"].ToString().Trim() + "'");
            }
            list.Add("t_treatdate.text = '" + dr["date"].ToString().Trim() + "'");
            list.Add("t_cdfph.text = '" + dr["txtRepeatNo"].ToString().Trim() + "'");
            // For hjalriria 0001150, the registrar and collector fields show strEmName instead of
            // strEmpt.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001150")
            {
                list.Add("t_ghy.text = '" + dr["strEmName"].ToString().Trim() + "'");
                list.Add("t_gatheremp.text = '" + dr["strEmName"].ToString().Trim() + "'");
            }
            else
            {
                list.Add("t_ghy.text = '" + dr["strEmpt"].ToString().Trim() + "'");
                list.Add("t_gatheremp.text = '" + dr["strEmpt"].ToString().Trim() + "'");
            }
            // Self-pay is DecimalSum minus acctsum_mny when the column exists, and otherwise the
            // whole sum, for example 30 − 12 prints 18元.
            list.Add("t_selfpay.text = '" + (clsOpdPublic.m_decConvertObjToDecimal(dr["DecimalSum"].ToString().Trim()) - (dtSource.Columns.Contains("acctsum_mny") ? clsOpdPublic.m_decConvertObjToDecimal(dr["acctsum_mny"].ToString()) : 0)).ToString() + "元'");
            // The account amount is printed only when its column exists, with 元 added and no
            // reformatting.
            if (dtSource.Columns.Contains("acctsum_mny")) list.Add("t_acctsum.text = '" + dr["acctsum_mny"].ToString().Trim() + "元'");
            list.Add("t_zlkh.text='" + dr["patienCard"].ToString().Trim() + "'");
            if (dtSource.Columns.Contains("patType"))
            {
                list.Add("t_patType.text = '" + dr["patType"].ToString().Trim() + "'");
            }

            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000958")
            {
                decimal total = clsOpdPublic.m_decConvertObjToDecimal(dr["decimal1"].ToString()) + clsOpdPublic.m_decConvertObjToDecimal(dr["decimal2"].ToString()) + clsOpdPublic.m_decConvertObjToDecimal(dr["decimal3"].ToString());
                list.Add("t_sumfee.text = '￥" + total.ToString() + "'");
            }
            string strOrderNo = string.Empty;
            string strRegNoLast4 = string.Empty;//14护理  职业病不需要
            // The branches follow the constructor flag, not the global hjalriria, just as in
            // m_mthPrintRegInvo.
            switch (_emnHjalririaFlag)
            {
                case jalmeDor.Base.Global.Data.enmHjalriria.JunminLaodongRenmin:
                    if (dr["address"].ToString().Trim() == "")
                        list.Add("t_address.text = '" + dr["address"].ToString().Trim() + "'");
                    else
                        list.Add("t_address.text = '请到" + dr["address"].ToString().Trim() + "候诊'");
                    // A reservation puts 预约 in front of the order number, for example 预约15.
                    if (dr["date"].ToString().Trim().Contains("预约"))//预约
                    {
                        strOrderNo += "预约";
                    }
                    strOrderNo += dr["orderno"].ToString().Trim();

                    list.Add("t_hostname.text = '" + strHjalriria + "'");
                    if (dtSource.Columns.Contains("newinfo") && dr["newinfo"].ToString() == "1")
                    {
                        list.Add("t_newinfo.text = '已付款'");
                    }
                    list.Add("t_sex.text = '" + dr["patsex"].ToString().Trim() + "'");
                    list.Add("t_totalfee.text = '￥" + dr["DecimalSum"].ToString().Trim() + "'");
                    list.Add("t_paytype.text = '" + dr["payType"].ToString().Trim() + "'");
                    break;

                case jalmeDor.Base.Global.Data.enmHjalriria.ZhenghaiZhongxieRenmin:
                    list.Add("t_sex.text = '" + dr["patsex"].ToString().Trim() + "'");
                    list.Add("t_location.text = '" + dr["location"].ToString().Trim() + "'");
                    // Two-decimal sum of decimal1 and decimal2, for example 5 and 10.5 give
                    // ￥15.50.
                    list.Add("t_sum.text = '￥" + Convert.ToDecimal(clsOpdPublic.m_decConvertObjToDecimal(dr["decimal1"].ToString()) + clsOpdPublic.m_decConvertObjToDecimal(dr["decimal2"].ToString())).ToString("0.00") + "'");
                    //***********14护理系统隐藏挂号流水号******20120509
                    strRegNoLast4 = dr["registerno"].ToString().Trim();
                    // The last four characters of registerno plus the order number in brackets,
                    // for example 1234(15).
                    if (strRegNoLast4.Length > 4)
                    {
                        strRegNoLast4 = strRegNoLast4.Substring(strRegNoLast4.Length - 4);
                    }
                    strRegNoLast4 = strRegNoLast4 + "(" + dr["orderno"].ToString().Trim() + ")";
                    list.Add("t_hjh.text = '" + strRegNoLast4 + "'");
                    list.Add("t_gbf.text = '￥" + dr["decimal3"].ToString().Trim() + "'");
                    list.Add("t_age.text = '" + dr["txtAge"].ToString().Trim() + "'");
                    list.Add("t_sumfee.text = ''");
                    strOrderNo = dr["orderno"].ToString().Trim();
                    break;
                case jalmeDor.Base.Global.Data.enmHjalriria.TuoxinMengda:
                case jalmeDor.Base.Global.Data.enmHjalriria.ZhenghaiRenmin:
                // The reservation period and the platform-payment flag come from the service. If
                // it fails, they stay empty and false, and printing goes on.
                case jalmeDor.Base.Global.Data.enmHjalriria.NingboJiaojiRenmin:
                    string strReservationPeriod = string.Empty;
                    bool isPayByReserve = false;
                    global::Opd.Print.Invoice.Gui.Inf_clsSvc_RegisterInvoicePrinter _proxy = null;
                    try
                    {
                        _proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Opd.Print.Invoice.Gui.Inf_clsSvc_RegisterInvoicePrinter>();
                        string strTemp = dr["registerid"].ToString().Trim();
                        _proxy.m_lngGetRegDatePeriodByRegId(strTemp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strReservationPeriod);
                        isPayByReserve = _proxy.m_blnIsPayByReserve(strTemp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    catch (System.Exception exc)
                    {
                        clsLogText logText = new clsLogText();
                        logText.LogError("连接中间件clsSvc_RegisterInvoicePrinter)操作异常，" + exc.Message);
                    }
                    finally
                    {
                        if (_proxy != null)
                        {
                            _proxy = null;
                        }
                    }
                    strOrderNo = strReservationPeriod + dr["orderno"].ToString().Trim();
                    if (dr["address"].ToString().Trim() == "")
                        list.Add("t_address.text = '" + dr["address"].ToString().Trim() + "'");
                    else
                        list.Add("t_address.text = '请到" + dr["address"].ToString().Trim() + "候诊'");
                    // Fee = decimal1 + decimal2 with default formatting, and a label is chosen for
                    // reservations from setting 1207.
                    decimal dcSumFee = clsOpdPublic.m_decConvertObjToDecimal(dr["decimal1"].ToString()) + clsOpdPublic.m_decConvertObjToDecimal(dr["decimal2"].ToString());
                    if (dr["date"].ToString().Trim().Contains("预约"))
                    {
                        string tempstr = "";
                        if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1207", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                        {
                            if (isPayByReserve) { tempstr = "预约平台"; } else { tempstr = "现金金额"; }
                        }
                        else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.TuoxinMengda) { tempstr = "康众扣费"; }

                        list.Add("t_sumfee.text = '" + tempstr + "  ￥" + dcSumFee.ToString() + "'");
                    }
                    else
                    {
                        list.Add("t_sumfee.text = '现金金额  ￥" + dcSumFee.ToString() + "'");
                    }
                    strRegNoLast4 = dr["registerno"].ToString().Trim();
                    if (strRegNoLast4.Length > 4)
                    {
                        strRegNoLast4 = strRegNoLast4.Substring(strRegNoLast4.Length - 4);
                    }
                    list.Add("t_hjh.text = '" + strRegNoLast4 + "'");
                    list.Add("t_hostname.text = '" + strHjalriria + "'");
                    list.Add("t_gfylbl.text = '" + dr["gfbl"].ToString().Trim() + "'");
                    list.Add("t_ghyxm.text = '" + dr["strEmName"].ToString().Trim() + "'");
                    break;
                default:
                    // Other hjalririas get the plain order number and empty address and sum
                    // fields.
                    strOrderNo = dr["orderno"].ToString().Trim();
                    list.Add("t_address.text = ''");
                    list.Add("t_sumfee.text = ''");
                    break;
            }
            // Setting 1320 = "1" replaces the visit number with the full registerno.
            if (strYearRange == "1")
            {
                list.Add("t_jzh.text = '" + dr["registerno"].ToString() + "'");
            }
            else
            {
                list.Add("t_jzh.text = '" + strOrderNo + "'");
            }
            // Hjalriria 0001150 prints a fixed item name. Other hjalririas put the register type in
            // front of 医师诊查费.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001150")
                list.Add("t_itemname0.text = '诊查费'");
            else
                list.Add("t_itemname0.text = '" + dr["registertype"].ToString().Trim() + "医师诊查费'");
            // The item fee is the untrimmed DecimalSum text. The Chinese-word amount below is
            // worked out from the same column.
            list.Add("t_fee0.text = '" + dr["DecimalSum"].ToString() + "'");
            string cnumbertemp = "";
            // The sum passes through float and back to decimal, then is multiplied by 100 and
            // truncated to whole fen, for example 12.50 becomes 1250.
            decimal d = clsOpdPublic.m_decConvertObjToDecimal(dr["DecimalSum"].ToString());
            float f = System.Convert.ToSingle(d);
            Int64 ll = decimal.ToInt64(decimal.Truncate(decimal.Multiply(new decimal(f), new decimal(100))));
            #region  元角分使用英文数据排列
            // Only the lowest eight digits of the fen value are kept, so amounts below one million
            // yuan are spelled in full.
            ll %= 100000000;
            // Each step takes one digit, from the 拾万 place down to 分. The digit is converted by
            // m_decNumberToChineseNumber and its unit is added.
            if (ll / 10000000 != 0)
            {
                cnumbertemp = cnumbertemp + (clsOpdPublic.m_decNumberToChineseNumber((ll / 10000000).ToString())).ToString() + "拾万";
            }
            ll %= 10000000;
            if (ll / 1000000 != 0)
            {
                cnumbertemp = cnumbertemp + (clsOpdPublic.m_decNumberToChineseNumber((ll / 1000000).ToString())).ToString() + "万";
            }
            else
            {
                // Zero digits are skipped while nothing has been written yet. After the first
                // non-zero digit, each zero place writes 零 plus its unit. For 1250 the output is
                // the words for 1 拾, 2 元, 5 角 and then 零分.
                if (!string.IsNullOrEmpty(cnumbertemp))
                {
                    cnumbertemp = cnumbertemp + "零万";
                }

            }
            ll %= 1000000;
            if (ll / 100000 != 0)
            {
                cnumbertemp = cnumbertemp + (clsOpdPublic.m_decNumberToChineseNumber((ll / 100000).ToString())).ToString() + "仟";
            }
            else
            {
                if (!string.IsNullOrEmpty(cnumbertemp))
                {
                    cnumbertemp = cnumbertemp + "零仟";
                }
            }
            ll %= 100000;
            if (ll / 10000 != 0)
            {
                cnumbertemp = cnumbertemp + (clsOpdPublic.m_decNumberToChineseNumber((ll / 10000).ToString())).ToString() + "佰";
            }
            else
            {
                if (!string.IsNullOrEmpty(cnumbertemp))
                {
                    cnumbertemp = cnumbertemp + "零佰";
                }
            }
            ll %= 10000;
            if (ll / 1000 != 0)
            {
                cnumbertemp = cnumbertemp + (clsOpdPublic.m_decNumberToChineseNumber((ll / 1000).ToString())).ToString() + "拾";
            }
            else
            {
                if (!string.IsNullOrEmpty(cnumbertemp))
                {
                    cnumbertemp = cnumbertemp + "零拾";
                }
            }
            ll %= 1000;
            if (ll / 100 != 0)
            {
                cnumbertemp = cnumbertemp + (clsOpdPublic.m_decNumberToChineseNumber((ll / 100).ToString())).ToString() + "元";
            }
            else
            {
                if (!string.IsNullOrEmpty(cnumbertemp))
                {
                    cnumbertemp = cnumbertemp + "零元";
                }
            }
            ll %= 100;
            if (ll / 10 != 0)
            {
                cnumbertemp = cnumbertemp + (clsOpdPublic.m_decNumberToChineseNumber((ll / 10).ToString())).ToString() + "角";
            }
            else
            {
                if (!string.IsNullOrEmpty(cnumbertemp))
                {
                    cnumbertemp = cnumbertemp + "零角";
                }
            }
            ll %= 10;
            if (ll / 1 != 0)
            {
                cnumbertemp = cnumbertemp + (clsOpdPublic.m_decNumberToChineseNumber((ll / 1).ToString())).ToString() + "分";
            }
            else
            {
                if (!string.IsNullOrEmpty(cnumbertemp))
                {
                    cnumbertemp = cnumbertemp + "零分";
                }
            }
            // When the sum is zero, every place is skipped and t_y is set to empty text.
            list.Add("t_y.text = '" + cnumbertemp + "'");
            #endregion
            //挂号发票打印模板
            string strInvoicePrinterName = clsXmlReader.m_mthNodeKeyValue("Main.register.OpRegBillPrinter", "value", XmlConfig.PrintConfig, true);
            // Hjalriria 0000912 comes first, then setting 1320 = "1", and only then the 2020
            // template.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912")
            {
                clsOpdPublic.m_mthBillPrint(clsGlobalValueTool.s_strGetDataWindowLibrary("opd.invoice"), INVO_OBJECT_PRINTr, strInvoicePrinterName, list, false, false);
            }
            else if (strYearRange == "1")
            {
                // As in m_mthPrintRegInvo, the library is found by the standard template name
                // while d_op_regbill_prt_zjsy is printed.
                string dw = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", INVO_OBJECT_PRINT);
                clsOpdPublic.m_mthBillPrint(dw, "d_op_regbill_prt_zjsy", strInvoicePrinterName, list, false, false);
            }
            else//其他情况正常打印
            {
                // This newer layout has its own template, unless hjalriria 0000912 or setting 1320
                // = "1" chooses another one first.
                string dw = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", "d_op_reginvoice_2020");
                clsOpdPublic.m_mthBillPrint(dw, "d_op_reginvoice_2020", strInvoicePrinterName, list, false, false);
            }
        }
        /// <summary>
        /// 一码通医保挂号发票
        /// </summary>
        /// <param name="dtSource"></param>
        private void m_mthPrintRegCert(DataTable dtSource)
        {
            if (dtSource == null || dtSource.Rows.Count == 0)
                return;

            // Only the first row is used. patType is read without a column check, so the source
            // table must have it.
            DataRow dr = dtSource.Rows[0];

            List<string> list = new List<string>();
            list.Add("t_hjalriria.text = '" + dr["txtHjalriria"].ToString().Trim() + "'");
            list.Add("t_regtype.text = '" + dr["registertype"].ToString().Trim() + "'");
            list.Add("t_regcertno.text = '" + dr["txtNO"].ToString().Trim() + "'");
            list.Add("t_patientcard.text = '" + dr["patienCard"].ToString().Trim() + "'");
            list.Add("t_patientname.text = '" + dr["patientname"].ToString().Trim() + "'");
            list.Add("t_patientsex.text = '" + dr["patsex"].ToString().Trim() + "'");
            list.Add("t_patientage.text = '" + dr["txtAge"].ToString().Trim() + "'");
            list.Add("t_regdept.text = '" + dr["strDiagdept"].ToString().Trim() + "'");
            list.Add("t_regemp.text = '" + dr["strEmpt"].ToString().Trim() + "'");
            list.Add("t_regdate.text = '" + dr["date"].ToString().Trim() + "'");
            list.Add("t_regname.text = '" + dr["strEmName"].ToString().Trim() + "'");
            list.Add("t_pattype.text = '" + dr["patType"].ToString().Trim() + "'");
            // The certificate uses a fixed library and template and the literal printer name 挂号凭证,
            // not the configured printer.
            clsOpdPublic.m_mthBillPrint(clsGlobalValueTool.s_strGetDataWindowLibrary("opd.invoice"), "d_op_regcert_prt", "挂号凭证", list, false, false);
        }
        /// <summary>
        /// Called only from m_mthPrint, for NingboJiaojiRenmin when setting 1295 = "1". It totals
        /// decimal1 and decimal2, puts that total in several amount fields and in a cash pay-type
        /// label, and places each digit of the amount in its own control. It prints
        /// d_op_reginvo_prt from the fixed opd.invoice library.
        /// </summary>
        private void m_mthPrintRegInvo_Sollavio(DataTable dtSource)
        {
            if (dtSource == null || dtSource.Rows.Count == 0)
                return;
            DataRow dr = dtSource.Rows[0];
            List<string> list = new List<string>();
            decimal dec_sum = 0, dec_tem = 0;
            // TryParse sets the out value to 0 when it fails, so a blank or non-numeric cell adds
            // nothing. For example, 5 and an empty decimal2 give 5.
            decimal.TryParse(dr["decimal1"].ToString().Trim(), out dec_tem);
            dec_sum += dec_tem;
            decimal.TryParse(dr["decimal2"].ToString().Trim(), out dec_tem);
            dec_sum += dec_tem;
            list.Add("t_zlkh.text='" + dr["patienCard"].ToString().Trim() + "'");
            list.Add("t_xlh.text='" + dr["registerno"].ToString().Trim() + "'");
            list.Add("t_fph.text='" + dr["txtNO"].ToString().Trim() + "'");
            list.Add("t_fb.text='" + dr["patType"].ToString().Trim() + "'");
            list.Add("t_year.text='" + dr["year"].ToString().Trim() + "'");
            list.Add("t_year.text='" + dr["year"].ToString().Trim() + "'");
            list.Add("t_month.text='" + dr["month"].ToString().Trim() + "'");
            list.Add("t_day.text='" + dr["day"].ToString().Trim() + "'");
            list.Add("t_name.text='" + dr["patientname"].ToString().Trim() + "'");
            // All four amount fields show the same total with two decimals, for example 15 gives
            // 15.00 and the pay type reads 现金(15.00).
            list.Add("t_sbsum.text='" + dec_sum.ToString("0.00") + "'");
            list.Add("t_paytype.text='" + "现金(" + dec_sum.ToString("0.00") + ")'");
            list.Add("t_qtf.text='" + dec_sum.ToString("0.00") + "'");
            list.Add("t_total.text='" + dec_sum.ToString("0.00") + "'");
            list.Add("t_hjalriria.text='" + dr["txtHjalriria"].ToString().Trim() + "'");
            list.Add("t_gatheremp.text='" + dr["strEmpt"].ToString().Trim() + "'");
            list.Add("t_hb.text='号  别：" + dr["registertype"].ToString().Trim() + "'");
            list.Add("t_zlkb.text='科  别：" + dr["strDiagdept"].ToString().Trim() + "'");
            list.Add("t_jzh.text='就诊号：" + dr["orderno"].ToString().Trim() + "'");
            list.Add("t_gatherename.text='" + dr["strEmName"].ToString().Trim() + "'");
            #region  元角分使用英文数据排列
            // The same float-and-truncate step as in the newer layout turns the total into fen,
            // for example 15.00 gives 1500.
            float f = System.Convert.ToSingle(dec_sum);
            Int64 ll = decimal.ToInt64(decimal.Truncate(decimal.Multiply(new decimal(f), new decimal(100))));
            ll %= 100000000;
            // Unlike the newer layout, every place is written, leading zeros included. For 1500,
            // t_sw through t_b get the word for 0, t_s gets 1, t_y gets 5, and t_j and t_f get 0.
            list.Add("t_sw.text = '" + (clsOpdPublic.m_decNumberToChineseNumber((ll / 10000000).ToString())).ToString() + "'");
            ll %= 10000000;
            list.Add("t_w.text = '" + (clsOpdPublic.m_decNumberToChineseNumber((ll / 1000000).ToString())).ToString() + "'");
            ll %= 1000000;
            list.Add("t_q.text = '" + (clsOpdPublic.m_decNumberToChineseNumber((ll / 100000).ToString())).ToString() + "'");
            ll %= 100000;
            list.Add("t_b.text = '" + (clsOpdPublic.m_decNumberToChineseNumber((ll / 10000).ToString())).ToString() + "'");
            ll %= 10000;
            list.Add("t_s.text = '" + (clsOpdPublic.m_decNumberToChineseNumber((ll / 1000).ToString())).ToString() + "'");
            ll %= 1000;
            list.Add("t_y.text = '" + (clsOpdPublic.m_decNumberToChineseNumber((ll / 100).ToString())).ToString() + "'");
            ll %= 100;
            list.Add("t_j.text = '" + (clsOpdPublic.m_decNumberToChineseNumber((ll / 10).ToString())).ToString() + "'");
            ll %= 10;
            list.Add("t_f.text = '" + (clsOpdPublic.m_decNumberToChineseNumber((ll / 1).ToString())).ToString() + "'");
            #endregion
            string strInvoicePrinterName = clsXmlReader.m_mthNodeKeyValue("Main.register.OpRegBillPrinter", "value", XmlConfig.PrintConfig, true);
            // The template is found in the fixed opd.invoice library, and the printer name comes
            // from the same XML key as the other receipts.
            clsOpdPublic.m_mthBillPrint(clsGlobalValueTool.s_strGetDataWindowLibrary("opd.invoice"), "d_op_reginvo_prt", strInvoicePrinterName, list, false, false);
        }
        /// <summary>
        /// 电子发票打印
        /// </summary>
        /// <param name="dtSource"></param>
        private void m_mthPrintRegEFapiao(DataTable dtSource)
        {
            // The log entry is written through LogError on every call, even before the empty-input
            // check.
            clsLogText myLog = new clsLogText();
            myLog.LogError("打印挂号电子发票凭据");

            if (dtSource == null || dtSource.Rows.Count == 0)
                return;

            // Only the first row is used. The url_chr, url2_chr, qrcode and createtime columns are
            // checked with IsNull, which throws when a column is missing, so the table must have
            // them.
            DataRow dr = dtSource.Rows[0];

            string strHjalriria = dr["txtHjalriria"].ToString().Trim();

            List<string> list = new List<string>();
            list.Add("t_ghlx.text = '" + dr["registertype"].ToString().Trim() + "'");
            list.Add("t_jzkh.text = '" + dr["patienCard"].ToString().Trim() + "'");
            list.Add("t_fph.text = '" + dr["txtNO"].ToString().Trim() + "'");
            list.Add("t_xm.text = '" + dr["patientname"].ToString().Trim() + "'");
            list.Add("t_kb.text = '" + dr["strDiagdept"].ToString().Trim() + "'");
            list.Add("t_ysm.text = '" + dr["doctorName"].ToString().Trim() + "'");
            list.Add("t_ghf.text = '￥" + dr["decimal1"].ToString().Trim() + "'");
            list.Add("t_zj.text = '￥" + dr["decimal2"].ToString().Trim() + "'");

            //补助金额设置
            //medInsuOut.decimal3 decBfeePOOL_MNY 
            if (!(dr["decimal3"] is DBNull) && Convert.ToDecimal(dr["decimal3"]) > 0) //decBfeePOOL_MNY
            {
                list.Add("t_blf.visible = 1");
                list.Add("t_blf.text = '￥" + dr["decimal3"].ToString() + "'");
            }
            else if (!(dr["decimal4"] is DBNull) && Convert.ToDecimal(dr["decimal4"]) > 0)//decBfeeSVL_MNY
            {
                list.Add("t_blf.visible = 1");
                list.Add("t_blf.text = '￥" + dr["decimal4"].ToString() + "'");
            }

            // Decimal1 and decimal2 go through Convert.ToDecimal, while decimal3 and decimal4 go
            // through the more lenient helper. For example, 5 + 10 + 3 + 0 gives 18.
            decimal decSum = Convert.ToDecimal(dr["decimal1"]) + Convert.ToDecimal(dr["decimal2"]) + clsOpdPublic.m_decConvertObjToDecimal(dr["decimal3"].ToString()) + clsOpdPublic.m_decConvertObjToDecimal(dr["decimal4"].ToString());
            // A zero total falls back to the decimalsum column when it exists.
            if (decSum == 0)
            {
                if (dr.Table.Columns.Contains("decimalsum"))//2018-07-20
                    decSum = Convert.ToDecimal(dr["decimalsum"]);
            }
            decimal decAcc = 0;
            // Without an acctsum_mny column, the account part is zero and self-pay equals the
            // whole sum.
            if (dr.Table.Columns.Contains("acctsum_mny"))
            {
                decAcc = Convert.ToDecimal(dr["acctsum_mny"]);
            }
            // Self-pay is the total minus the account part, for example 18 − 12 gives 6.
            decimal decSb = decSum - decAcc;
            decimal decYh = 0;
            //print message
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001117" && !string.IsNullOrEmpty(dr["yhsum_mny"].ToString()) && Convert.ToDecimal(dr["yhsum_mny"]) > 0)
            {
                decSb = 0;
                decYh = Convert.ToDecimal(dr["yhsum_mny"]);
            }

            // The amounts use default decimal formatting, so the number of decimals follows the
            // stored value.
            list.Add(string.Format("t_sumfee.text = '￥{0}'", decSum));
            list.Add(string.Format("t_accfee.text = '￥{0}'", decAcc));
            list.Add(string.Format("t_sbfee.text = '￥{0}'", decSb));
            list.Add(string.Format("t_yhfee.text = '￥{0}'", decYh));

            // The visit time is the plan date followed by starttime~~endtime, for example
            // 2020-01-02 08:00~~12:00.
            if (dr.Table.Columns.Contains("plantime") && !dr.IsNull("plantime"))//2018-07-20 就诊时间
                list.Add("t_jzr.text = '" + Convert.ToDateTime(dr["plantime"]).ToString("yyyy-MM-dd") + " " + dr["starttime"].ToString() + "~~" + dr["endtime"].ToString() + "'");
            list.Add("t_cdfph.text = '" + dr["txtRepeatNo"].ToString().Trim() + "'");
            list.Add("t_ghy.text = '" + dr["strEmName"].ToString().Trim() + "'");
            list.Add("t_gfylzh.text = '" + dr["txtgfylzh"].ToString().Trim() + "'");
            list.Add("t_gfgzdw.text = '" + dr["txtgfgzdw"].ToString().Trim() + "'");

            //发票信息
            list.Add("t_fapiaocode.text = '" + dr["invoicebatchcode"].ToString().Trim() + "'");
            list.Add("t_random.text = '" + dr["random"].ToString().Trim() + "'");
            // The invoice time is printed to the minute, and only when createtime is not null.
            if (!dr.IsNull("createtime")) list.Add("t_fapiaotime.text = '" + Convert.ToDateTime(dr["createtime"]).ToString("yyyy-MM-dd HH:mm") + "'");

            #region 二维码
            //封面二维码，病人卡号
            try
            {
                // Path.Combine with one element returns that path unchanged. The image is
                // rewritten under jalmeDorTemp in the startup folder on every print, and the
                // template loads it by file name.
                string strBarCodePath = System.IO.Path.Combine(new String[] { System.Windows.Forms.Application.StartupPath + @"\jalmeDorTemp\patient.bmp" });
                // This is a 90×90 QR code of the patient card number. If anything fails, the
                // exception is swallowed and p_patient is not assigned.
                clsQRcode qrcode = new clsQRcode(90, 90, dr["patienCard"].ToString());
                System.Drawing.Bitmap bmp = qrcode.CreatQRcodeBitmap();
                bmp.Save(strBarCodePath, ImageFormat.Bmp);
                bmp.Dispose();
                list.Add("p_patient.filename='" + strBarCodePath + "'");

            }
            catch (Exception)
            {
            }

            //封面其他二维码
            if (!dr.IsNull("url_chr"))
            {
                // The url_chr text is drawn as a 100×100 QR code into fapiao1.bmp. Failures are
                // swallowed, which leaves p_qrurl1 unset.
                try
                {
                    string strBarCodePath = System.IO.Path.Combine(new String[] { System.Windows.Forms.Application.StartupPath + @"\jalmeDorTemp\fapiao1.bmp" });
                    clsQRcode qrcode = new clsQRcode(100, 100, dr["url_chr"].ToString());//url_chr
                    System.Drawing.Bitmap bmp = qrcode.CreatQRcodeBitmap();
                    bmp.Save(strBarCodePath, ImageFormat.Bmp);
                    bmp.Dispose();
                    list.Add("p_qrurl1.filename='" + strBarCodePath + "'");
                }
                catch
                {

                }


            }
            if (!dr.IsNull("url2_chr"))
            {
                // Same as above for url2_chr, using fapiao2.bmp and p_qrurl2.
                try
                {
                    string strBarCodePath = System.IO.Path.Combine(new String[] { System.Windows.Forms.Application.StartupPath + @"\jalmeDorTemp\fapiao2.bmp" });
                    clsQRcode qrcode = new clsQRcode(100, 100, dr["url2_chr"].ToString());//url2_chr
                    System.Drawing.Bitmap bmp = qrcode.CreatQRcodeBitmap();
                    bmp.Save(strBarCodePath, ImageFormat.Bmp);
                    bmp.Dispose();
                    list.Add("p_qrurl2.filename='" + strBarCodePath + "'");
                }
                catch
                {

                }
            }

            //二维码从数据库取 qrcode 2017-08-09
            if (!dr.IsNull("qrcode"))
            {
                // The stored qrcode bytes are decoded into a Bitmap and saved again as BMP. If the
                // cell is not a byte array, the null stream argument throws, the exception is
                // caught, and p_qrcode is skipped.
                try
                {
                    string strBarCodePath = System.IO.Path.Combine(new String[] { System.Windows.Forms.Application.StartupPath + @"\jalmeDorTemp\fapiao.bmp" });
                    byte[] data = dr["qrcode"] as byte[];
                    using (System.IO.MemoryStream stream = new System.IO.MemoryStream(data))
                    {
                        System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(stream);
                        bmp.Save(strBarCodePath, ImageFormat.Bmp);
                        bmp.Dispose();
                    }
                    list.Add("p_qrcode.filename='" + strBarCodePath + "'");
                }
                catch
                {

                }
            }

            #endregion

            if (dtSource.Columns.Contains("patType"))
            {
                list.Add("t_patType.text = '" + dr["patType"].ToString().Trim() + "'");
            }
            if (dtSource.Columns.Contains("paytype"))
            {
                list.Add("t_paytype.text = '" + dr["paytype"].ToString().Trim() + "'");
            }

            string strOrderNo = string.Empty;
            string strRegNoLast4 = string.Empty;
            // The address is printed as is, only when non-empty, without the 请到…候诊 wrapping used
            // on paper receipts.
            if (dr["address"].ToString().Trim().Length > 0)
            {
                list.Add("t_address.text = '" + dr["address"].ToString().Trim() + "'");
            }
            // The taking time is printed only when the recorddate column exists and holds a value.
            if (dtSource.Columns.Contains("recorddate") && !dr.IsNull("recorddate"))
            {
                list.Add("t_qhsj.text = '" + Convert.ToDateTime(dr["recorddate"]).ToString("yyyy-MM-dd HH:mm") + "'");
            }

            strOrderNo += dr["orderno"].ToString().Trim();

            #region 发票打印标签
            // A repeat_int of exactly "1" marks a reprint and adds 重打印 to the title. A missing
            // column or null counts as a first print.
            if (dr.Table.Columns.Contains("repeat_int") && !(dr["repeat_int"] is System.DBNull) && dr["repeat_int"].ToString() == "1")
            {
                list.Add("t_hostname.text = '" + strHjalriria + "挂号凭据(重打印)'");
            }
            else
            {
                list.Add("t_hostname.text = '" + strHjalriria + "挂号凭据'");
            }
            #endregion

            list.Add("t_gfylbl.text = '" + dr["gfbl"].ToString().Trim() + "'");

            if (dtSource.Columns.Contains("newinfo") && dr["newinfo"].ToString() == "1")
            {
                list.Add("t_newinfo.text = '已付款'");
            }

            // The visit number is the plain order number, with no reservation prefix.
            list.Add("t_jzh.text = '" + strOrderNo + "'");

            string strInvoicePrinterName = clsXmlReader.m_mthNodeKeyValue("Main.register.OpRegBillPrinter", "value", XmlConfig.PrintConfig, true);
            // The library and template names are logged before printing, so the log shows which
            // template was used.
            myLog.LogError("_" + clsGlobalValueTool.s_strGetDataWindowLibrary("valrilor.efapiao"));
            myLog.LogError("objname:" + EFAPIAO_PRINT_NAME);
            // The voucher is printed from the fixed valrilor.efapiao library to the configured
            // registration printer.
            clsOpdPublic.m_mthBillPrint(clsGlobalValueTool.s_strGetDataWindowLibrary("valrilor.efapiao"), EFAPIAO_PRINT_NAME, strInvoicePrinterName, list, false, false);

        }
    }
}
