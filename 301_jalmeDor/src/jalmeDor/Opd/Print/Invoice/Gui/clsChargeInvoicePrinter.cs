/*
 * Builds outpatient charge invoices as DataWindow Modify strings and either previews them in a
 * supplied control or prints them to the printer named in the print configuration. The private
 * preview/print method picks one printer class by derive version, two site checks, system setting
 * 1600, the hjalriria flag, the invoice type returned by the charge service and system setting
 * 0320. It hands that class the values set through the write-only properties. On the generic path
 * a text list comes back and is applied to a layout object from the "opd.invoice" library. For
 * health-check invoice types the list is built here from several service lookups, with getStrRN
 * wrapping long names and GetChinaMoney spelling the total in Chinese capitals. The defined
 * invoice date is static, so every instance shares it, and the first GD or old printer that
 * receives it clears it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using System.Drawing;
using jalmeDor.Base.ObjectGenerator;
using Opd.Print.Invoice.Gui;

namespace jalmeDor.Opd.Print.Invoice.Gui
{
    /// <summary>
    /// 门诊收费发票打印
    /// </summary>
    public class clsChargeInvoicePrinter
    {
        /// <summary>
        /// The constructor overwrites this default. The value steers the GYFY switch on the generic
        /// path and goes, with the name below, into every sub-printer constructor.
        /// </summary>
        private enmHjalriria _emnHjalririaFlag = enmHjalriria.BDPH;
        /// <summary>
        /// Set only through Emergency_3y. It is copied to the GD printers used for arrearage
        /// printing and for setting-0320 cases "1" to "4", and to no other printer.
        /// </summary>
        private string _Emergency_3y = string.Empty;
        /// <summary>
        /// Site name read once in the constructor and passed unchanged to each sub-printer. The
        /// health-check text reads the global name at print time instead of this copy.
        /// </summary>
        private string _strHjalririaName = string.Empty;
        /// <summary>
        /// 性病门诊使用，代表某次门诊挂号收费。
        /// </summary>
        private string _strF2DayNo = string.Empty;

        /// <summary>
        /// 分次计价，当天挂号的收费次数（由此Form指定）。
        /// </summary>
        private string _strRepeatNo = string.Empty;

        /// <summary>
        /// Key of the system setting that the generic path reads with the current hjalriria id to
        /// choose among the GD layouts and the old printer.
        /// </summary>
        private const string INVO_NEW_SETCODE = "0320";
        

        /// <summary>
        /// 性病门诊使用，代表某次门诊挂号收费。
        /// </summary>
        public string F2DayNo
        {
            // Stored only. It is copied onto the GD printers for arrearage printing and
            // setting-0320 cases "1" to "4". The Obdatix, GX, old and other site printers never
            // receive it.
            set { _strF2DayNo = value; }
        }

        /// <summary>
        /// 分次计价，当天挂号的收费次数（由此Form指定）。
        /// </summary>
        public string RepeatNo
        {
            // Write-only. It is passed to the Obdatix, GX, GD and old printers.
            set { _strRepeatNo = value; }
        }

        //门诊发票、清单主界面传递过来的挂号登记日期作为发票打印日期，若为null，则还是使用收费时间
        private static String _strDefinedInvoDate = string.Empty;
        /// <summary>
        /// 门诊发票、清单主界面传递过来的挂号登记日期作为发票打印日期，若为null，则还是使用收费时间
        /// </summary>
        public static DateTime DefinedInvoDate
        {
            // The backing field is static, so a date set here reaches the next invoice printed by
            // any instance in the process, not only by the form that set it.
            set
            {
                // A DateTime cannot be null, so DateTime.MinValue serves as the "no date" value.
                // Passing it clears a date that was set earlier and not yet used.
                if (value != DateTime.MinValue)
                {
                    // Kept as text because the GD and old printers take the date as a string. An
                    // empty string means no defined date, and every reader here tests for exactly
                    // that.
                    _strDefinedInvoDate = value.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    _strDefinedInvoDate = string.Empty;
                }
            }
        }

        /// <summary>
        /// Write-only. This class never reads the value itself and only forwards it to the GD
        /// printers.
        /// </summary>
        public string Emergency_3y
        {
            set { _Emergency_3y = value; }
        }

        /// <summary>
        /// Precondition: the global hjalriria object must already be loaded, because both
        /// assignments read clsGlobalValueTool.m_OblGlobalHjalriria without a null check.
        /// </summary>
        public clsChargeInvoicePrinter()
        {
            // The hjalriria flag and name are read once, here. Later changes to the global hjalriria
            // do not reach an existing instance, and the BDPH default above is always overwritten.
            _emnHjalririaFlag = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria;
            _strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        /// <summary>
        /// 打印发票,链接打印机
        /// </summary>
        /// <param name="p_strInvoNo">发票/单据号</param>
        /// <param name="p_blnIsChargeNo">是指收费单据号</param>
        public void m_mthPrint(
            string p_strInvoNo,
            Boolean p_blnIsChargeNo)
        {
            // Uses the same path as preview, with no control, and prints as a normal invoice.
            IsRefund = false;
            m_mthPrintPreview(p_strInvoNo, p_blnIsChargeNo, false, null);
        }
        /// <summary>
        /// Defaults to false. m_mthPreview never touches it, so a preview on the same instance
        /// after a refund print still hands true to the GD printer.
        /// </summary>
        private bool IsRefund = false;
        public void m_mthPrint(
                   string p_strInvoNo,
                   Boolean p_blnIsChargeNo, bool p_blnIsRefund)
        {
            // IsRefund stays on the instance. The two-argument overload resets it to false. Only
            // setting-0320 cases "1" to "4" pass the flag on.
            IsRefund = p_blnIsRefund;
            m_mthPrintPreview(p_strInvoNo, p_blnIsChargeNo, false, null);
        }

        /// <summary>
        /// 欠费清单打印
        /// </summary>
        /// <param name="p_strInvoNo"></param>
        /// <param name="dtArrearage"></param>
        /// <param name="sbsum"></param>
        /// <param name="p_objPreviewDwc"></param>
        public void m_mthArrearagePrint(string p_strInvoNo, DataRow dtArrearage, decimal sbsum, DataWindowControl p_objPreviewDwc)
        {
            // Stays null if the GD printer returns null, and then nothing is printed and no
            // message is shown.
            List<string> lstTextValueArr = null;
            // The library is resolved for the fixed "d_op_invoice_new" object. Arrearage lists
            // always use this layout, whatever setting 0320 or the site checks would pick for a
            // normal invoice.
            string _libName = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", "d_op_invoice_new");

            string _strDataWinObject = string.Empty;
            _strDataWinObject = "d_op_invoice_new";

            // A GD printer is always used here. The Obdatix, DALBERIA, WELDALIN and setting-1600
            // checks that steer normal invoices are not consulted.
            clsChargeInvoicePrinter_GD _gdPrinter = new clsChargeInvoicePrinter_GD(_emnHjalririaFlag, _strHjalririaName);
            _gdPrinter.RepeatNo = _strRepeatNo;
            _gdPrinter.F2DayNo = _strF2DayNo;
            _gdPrinter.Emergency_3y = _Emergency_3y;
            // The defined date is used once: it goes to this printer and is then cleared. The
            // Obdatix, DALBERIA, WELDALIN, setting-1600 and GYFY paths and health-check types 6 and 7 never
            // read it, so after one of those it is still set for a later call.
            if (_strDefinedInvoDate != string.Empty)
            {
                _gdPrinter.DefinedInvoDate = _strDefinedInvoDate;
                _strDefinedInvoDate = string.Empty;
            }
            // The GD printer builds the Modify strings from the arrearage row and the sbsum
            // amount. The preview control is handed to it, but the list below is always printed,
            // never previewed.
            lstTextValueArr = _gdPrinter.m_lstGetInvoiceArrearage(p_strInvoNo, dtArrearage, sbsum, _strDataWinObject, p_objPreviewDwc);

            if (lstTextValueArr != null)
            {
                // The printer name comes from the "Main.OPCharge.OpInvoicePrinter" node of the
                // print configuration, the same key that every print path in this class reads.
                string _strPrinterName = clsXmlReader.m_mthNodeKeyValue("Main.OPCharge.OpInvoicePrinter", "value", XmlConfig.PrintConfig, true);
                clsOpdPublic.m_mthBillPrint(_libName, _strDataWinObject, _strPrinterName, lstTextValueArr, false, false);
            }
        }


        /// <summary>
        /// 体检发票打印
        /// </summary>
        /// <param name="lstTextValueArr"></param>
        public void m_mthPePrint(List<string> lstTextValueArr)
        {
            // Health-check invoices use the "d_pe_invoice" layout. Its Modify strings are built by
            // the invoice type "6" and "7" branches of the preview/print method, or by any other
            // caller that passes a list.
            string _strDataWinObject = "d_pe_invoice";
            string _libName = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", _strDataWinObject);

            // A null list prints nothing and shows no message, so the caller gets no sign that
            // nothing was sent.
            if (lstTextValueArr != null)
            {
                string _strPrinterName = clsXmlReader.m_mthNodeKeyValue("Main.OPCharge.OpInvoicePrinter", "value", XmlConfig.PrintConfig, true);
                clsOpdPublic.m_mthBillPrint(_libName, _strDataWinObject, _strPrinterName, lstTextValueArr, false, false);
            }
        }

        /// <summary>
        /// Unlike m_mthPePrint, this has no null check. A null list or control throws inside the
        /// try and ends in the warning box instead of reaching the caller.
        /// </summary>
        public void m_mthPePreview(List<string> lstTextValueArr,DataWindowControl p_objDwc)
        {
            string _strDataWinObject = "d_pe_invoice";
            string _libName = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", _strDataWinObject);

            // Holds the Modify string being applied, so the warning shows which string failed. It
            // stays empty when the failure comes before the loop, for example while setting the
            // library or object.
            string strtext = string.Empty;
            try
            {
                // The library list is set before DataWindowObject so that the object name can be
                // found in that library when it is assigned.
                p_objDwc.LibraryList = _libName;
                p_objDwc.DataWindowObject = _strDataWinObject;
                // One row is inserted, then each string is applied in list order through Modify.
                // If two strings target the same text object, the later one is applied last.
                p_objDwc.InsertRow(0);
                for (int i = 0; i < lstTextValueArr.Count; i++)
                {
                    strtext = lstTextValueArr[i].ToString();
                    p_objDwc.Modify(lstTextValueArr[i].ToString());
                }
            }
            catch (Exception ex)
            {

                // The failure is only shown, not rethrown, so callers cannot tell whether the
                // preview was built.
                MessageBox.Show("生成单据失败！" + "\r\n" + "\r\n" + "  " + ex.Message + "\r\n"+ "\r\n" + strtext, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 预览发票
        /// </summary>
        /// <param name="p_strInvoNo"></param>
        /// <param name="p_blnIsChargeNo"></param>
        /// <param name="p_objPreviewDwc"></param>
        public void m_mthPreview(
            string p_strInvoNo,
            Boolean p_blnIsChargeNo,
            DataWindowControl p_objPreviewDwc)
        {
            // Preview shares the print logic, passing true and the control. IsRefund keeps
            // whatever the last print call on this instance set.
            m_mthPrintPreview(p_strInvoNo, p_blnIsChargeNo, true, p_objPreviewDwc);
        }

        /// <summary>
        /// Returns nothing. Service errors in the DALBERIA and health-check paths are logged, and
        /// the path carries on with whatever data arrived. Exceptions from the Obdatix, WELDALIN,
        /// setting-1600, GX, GD and old printers are not caught here and reach the caller.
        /// </summary>
        private void m_mthPrintPreview(
            string p_strInvoNo,
            Boolean p_blnIsChargeNo,
            Boolean p_blnIsPreview,
            DataWindowControl p_objPreviewDwc)
        {
            #region 切割版本

            // The first branch that matches picks the printer. The Obdatix derived version comes
            // first, then the DALBERIA hjalriria check, then WELDALIN, then system setting 1600 equal to
            // "1". Only when none of these applies is the layout chosen by hjalriria flag, invoice
            // type and setting 0320, so reordering them changes which printer a site gets.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ObdatixVersion))
            {
                // The Obdatix printer receives only the flag, the name and RepeatNo. F2DayNo,
                // Emergency_3y, IsRefund and the defined date are not passed.
                clsChargeInvoicePrinter_Obdatix _obdatixPrinter
                    = new clsChargeInvoicePrinter_Obdatix(_emnHjalririaFlag, _strHjalririaName);
                _obdatixPrinter.RepeatNo = _strRepeatNo;

                string _strPrinterName = clsXmlReader.m_mthNodeKeyValue("Main.OPCharge.OpInvoicePrinter", "value", XmlConfig.PrintConfig, true);
                if (p_blnIsPreview)
                {
                    // This printer has separate preview and print methods. The WELDALIN and
                    // setting-1600 printers take one method with a preview flag instead.
                    _obdatixPrinter.m_mthBillPreview(p_strInvoNo, p_blnIsChargeNo, _strPrinterName, p_objPreviewDwc);
                }
                else
                {
                    _obdatixPrinter.m_mthBillPrint(p_strInvoNo, p_blnIsChargeNo, _strPrinterName, false, false);
                }
            } 

            else if (clsChargeInvoicePrinter_DALBERIA.m_bnlIsSHSKhosptial())
            {
              
                // Both out values start empty. If the type call throws they stay empty, and the
                // recipe lookup below falls back to p_strInvoNo.
                System.String _sysTypeName = string.Empty;
                System.String _sysRecipeid = string.Empty;
                Inf_clsSvc_ChargeInvoicePrinter_Common _svcGetInvoTypeInfo_Client = null;
                System.Int64 _FindGetInvoTypeInfo;
                try
                {
                    _svcGetInvoTypeInfo_Client = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                    // Only the recipe id from this call is used on this path. The returned type
                    // name and the result code are not read.
                    _FindGetInvoTypeInfo = _svcGetInvoTypeInfo_Client.m_lngGetTypeByChargeNo(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out _sysTypeName, out _sysRecipeid);
                 }
                catch (Exception ex)
                {
                    // The error is logged and swallowed, so the user sees nothing and the lookups
                    // below run with empty values.
                    clsLogText _subLog = new clsLogText();
                    _subLog.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Common)操作异常，" + ex.Message);
                }

                if (_svcGetInvoTypeInfo_Client != null)
                {
                    // Only the local reference is cleared here. Each later call creates its own
                    // proxy through the factory.
                    _svcGetInvoTypeInfo_Client = null;
                }

                DataTable _svcRecipeDataTable = null;
                Inf_clsSvc_ChargeInvoicePrinter_Common _svcGetRecipeInfoClient = null;
                try
                {
                    _svcGetRecipeInfoClient = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                    // The recipe lookup uses the recipe id returned by the type call. If that id
                    // is blank, or the type call failed, it uses the invoice number instead. The
                    // DALBERIA printer below still receives the original p_strInvoNo.
                    _FindGetInvoTypeInfo = _svcGetRecipeInfoClient.m_lngGetRegnoOutpatrecipe(string.IsNullOrWhiteSpace(_sysRecipeid) ? p_strInvoNo : _sysRecipeid, out _svcRecipeDataTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    clsLogText _subLog = new clsLogText();
                    _subLog.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Common)操作异常，" + ex.Message);
                }


                // If there are no recipe rows, because the lookup failed or found nothing, the
                // DALBERIA printer still runs, just without registration data.
                if (_svcRecipeDataTable != null && _svcRecipeDataTable.Rows.Count > 0)
                {
                    try
                    {
                        // Only the first recipe row's registration number is used, even when the
                        // lookup returned several rows.
                        String _sysChargeRegNo = _svcRecipeDataTable.Rows[0]["regno_chr"].ToString();

                        DataTable _svcRegDataTable = null;
                        Inf_clsSvc_ChargeInvoicePrinter_Common _svcGetRegInfoClient = null;
                        try
                        {
                            _svcGetRegInfoClient = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                            // If this call throws, _svcRegDataTable stays null and the DALBERIA
                            // overload with the registration table still runs, receiving null.
                            _FindGetInvoTypeInfo = _svcGetRegInfoClient.m_lngGetRegInfo(_sysChargeRegNo, out _svcRegDataTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                         }
                        catch (Exception ex)
                        {
                            clsLogText _subLog = new clsLogText();
                            _subLog.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                        }

                        if (_svcGetRegInfoClient != null)
                        {
                            _svcGetRegInfoClient = null;
                        }

                        clsChargeInvoicePrinter_DALBERIA _dalberiaPrinter
                            = new clsChargeInvoicePrinter_DALBERIA(_emnHjalririaFlag, _strHjalririaName);

                        string _strPrinterName = clsXmlReader.m_mthNodeKeyValue("Main.OPCharge.OpInvoicePrinter", "value", XmlConfig.PrintConfig, true);
                        if (p_blnIsPreview)
                        {
                            // The registration table is the extra last argument. The no-recipe
                            // branch below calls the overloads without it.
                            _dalberiaPrinter.m_mthBillPreview(p_strInvoNo, p_blnIsChargeNo, _strPrinterName, p_objPreviewDwc, _svcRegDataTable);
                        }
                        else
                        {
                            _dalberiaPrinter.m_mthBillPrint(p_strInvoNo, p_blnIsChargeNo, _strPrinterName, false, false, _svcRegDataTable);
                        }
                    }
                    catch (System.Exception _subException)
                    {
                        // Exceptions from reading regno_chr and from the DALBERIA printer end
                        // here. The registration service error was already logged and swallowed
                        // inside.
                        System.Windows.Forms.MessageBox.Show("打印发票、清单失败。" + _subException.Message,
                            "系统提示", System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                else
                {
                    clsChargeInvoicePrinter_DALBERIA _dalberiaPrinter
                            = new clsChargeInvoicePrinter_DALBERIA(_emnHjalririaFlag, _strHjalririaName);

                    string _strPrinterName = clsXmlReader.m_mthNodeKeyValue("Main.OPCharge.OpInvoicePrinter", "value", XmlConfig.PrintConfig, true);
                    if (p_blnIsPreview)
                    {
                        _dalberiaPrinter.m_mthBillPreview(p_strInvoNo, p_blnIsChargeNo, _strPrinterName, p_objPreviewDwc);
                    }
                    else
                    {
                        // Without recipe rows there is no registration lookup at all, and the
                        // printer gets only the invoice number, the flag, the printer name and,
                        // for preview, the control.
                        _dalberiaPrinter.m_mthBillPrint(p_strInvoNo, p_blnIsChargeNo, _strPrinterName, false, false);
                    }
                }
            }
            else if (clsChargeInvoicePrinter_WELDALIN.m_bnlIsYLKFhosptial())
            {
                // The WELDALIN printer receives only the flag and the name. RepeatNo, F2DayNo,
                // Emergency_3y, IsRefund and the defined date are not passed.
                clsChargeInvoicePrinter_WELDALIN _weldalinPrinter
                         = new clsChargeInvoicePrinter_WELDALIN(_emnHjalririaFlag, _strHjalririaName);

                string _strPrinterName = clsXmlReader.m_mthNodeKeyValue("Main.OPCharge.OpInvoicePrinter", "value", XmlConfig.PrintConfig, true);

                // The WELDALIN printer handles both preview and print in one method, selected by
                // p_blnIsPreview.
                _weldalinPrinter.m_mthBillPrint(p_strInvoNo, p_blnIsChargeNo, _strPrinterName, p_objPreviewDwc, p_blnIsPreview);
            }
            else if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1600", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                // Setting 1600 is compared with the exact string "1", so any other value,
                // including an unset one, falls through to the generic path. This printer also
                // receives only the flag and the name.
                clsChargeInvoicePrinter_draletix _zsPrinter
                         = new clsChargeInvoicePrinter_draletix(_emnHjalririaFlag, _strHjalririaName);

                string _strPrinterName = clsXmlReader.m_mthNodeKeyValue("Main.OPCharge.OpInvoicePrinter", "value", XmlConfig.PrintConfig, true);

                _zsPrinter.m_mthBillPrint(p_strInvoNo, p_blnIsChargeNo, _strPrinterName, p_objPreviewDwc, p_blnIsPreview);
            }
            else
            {
                // Stays null on the health-check paths, so the shared preview/print block at the
                // end does nothing for them. Their output has already been sent by a separate
                // instance.
                List<string> lstTextValueArr = null;
                // Resolved for "d_op_invoice_new" and reused for whichever layout is picked below.
                // The one exception is setting 0320 case "4" outside hjalriria 0001117, which
                // resolves it again for the 2020 layout.
                string _libName = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", "d_op_invoice_new");

                string _strDataWinObject = string.Empty;

                // Only GYFY gets a fixed layout. Every other hjalriria flag goes through the
                // invoice type and setting 0320.
                switch (_emnHjalririaFlag)
                {

                    // GYFY picks a preview or print layout and gets its text from the GX printer.
                    // That printer receives only RepeatNo, so a defined date stays set for a later
                    // call.
                    case enmHjalriria.GYFY:
                        if (p_blnIsPreview)
                        {
                            _strDataWinObject = "d_op_invoice_glyxy";
                        }
                        else
                        {
                            _strDataWinObject = "d_op_invoice_prt_glyxy";
                        }
                        clsChargeInvoicePrinter_GX _gxPrinter
                           = new clsChargeInvoicePrinter_GX(_emnHjalririaFlag, _strHjalririaName);
                        _gxPrinter.RepeatNo = _strRepeatNo;
                        // The GX list goes to the shared block at the end, together with the
                        // library resolved above and the layout chosen here.
                        lstTextValueArr = _gxPrinter.m_lstGetInvoiceContent(p_strInvoNo, p_blnIsChargeNo);
                        break;

                    default:
                        // Both start empty. If the type call fails, the type matches neither "6"
                        // nor "7", and the invoice goes to the setting-0320 switch.
                        String _sysRecipeid = "";
                        String _sysInvoiceType = "";
                        Inf_clsSvc_ChargeInvoicePrinter_Common _svcGetTypeClient = null;
                        try
                        {
                            _svcGetTypeClient = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                            // The result code is not read. Only the out values decide the branch
                            // below.
                            long _FindTypeInfo = _svcGetTypeClient.m_lngGetTypeByChargeNo(p_strInvoNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out _sysInvoiceType, out _sysRecipeid);
                        }
                        catch (Exception ex)
                        {
                            clsLogText _subLog = new clsLogText();
                            _subLog.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Common)操作异常，" + ex.Message);
                        }
                        finally
                        {
                            if (_svcGetTypeClient != null)
                            {
                                _svcGetTypeClient = null;
                            }
                        }
                        // Type "6" builds the health-check text here instead of in a sub-printer.
                        // When a recipe id is returned it replaces p_strInvoNo for every later
                        // call in this branch, including the invoice-info lookup.
                        if (_sysInvoiceType == "6")
                        {
                            if (!string.IsNullOrEmpty(_sysRecipeid))
                            {
                                // Only the local parameter changes. The caller's string is
                                // unaffected.
                                p_strInvoNo = _sysRecipeid;
                            }
                            System.Data.DataTable _recTable = null;
                            Inf_clsSvc_ChargeInvoicePrinter_Common _svcRecipeClient = null;
                            Int64 _FindPeinfoid = 0;
                            try
                            {
                                _svcRecipeClient = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                                // The result code is not read. A failed or empty lookup is caught
                                // by the table check that follows.
                                _FindPeinfoid = _svcRecipeClient.m_lngGetRegnoOutpatrecipe(p_strInvoNo, out _recTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                            }
                            catch (Exception ex)
                            {
                                clsLogText _subLog = new clsLogText();
                                _subLog.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Common)操作异常，" + ex.Message);
                            }
                            finally
                            {
                                if (_svcRecipeClient != null)
                                {
                                    _svcRecipeClient = null;
                                }
                            }
                            // A missing or empty recipe table stops the branch with a message box.
                            // A failed service call ends here too, because the table stays null.
                            if (_recTable == null || _recTable.Rows.Count < 1)
                            {
                                MessageBox.Show("体检打印发票失败，获取体检信息失败。");
                                return;
                            }
                            try
                            {
                                // The first recipe row's regno_chr drives the registration lookup,
                                // and the same row supplies the printed recipe id further down.
                                String _sysChargeRegNo = _recTable.Rows[0]["regno_chr"].ToString();
                                System.Data.DataTable _svcRegDataTable = null;
                                System.Data.DataTable _svcChargetpyeDataTable = null;
                                System.Data.DataTable _svcChargeDataTable = null;
                                Inf_clsSvc_ChargeInvoicePrinter_Common _svcRegInfoClient = null;
                                Inf_clsSvc_ChargeInvoicePrinter_Common _svcChargetpyeClient = null;
                                Inf_clsSvc_ChargeInvoicePrinter_Common _svcChargeClient = null;
                                Inf_clsSvc_ChargeInvoicePrinter_Common _svcTimeClient = null;


                                try
                                {
                                    _svcRegInfoClient = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                                    // If this throws, _svcRegDataTable stays null and the whole
                                    // header section of the text list is skipped, while the charge
                                    // and total sections can still be filled.
                                    _FindPeinfoid = _svcRegInfoClient.m_lngGetRegInfo(_sysChargeRegNo, out _svcRegDataTable,  clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                                }
                                catch (Exception ex)
                                {
                                    clsLogText _subLog = new clsLogText();
                                    _subLog.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                                }
                                finally
                                {
                                    if (_svcRegInfoClient != null)
                                    {
                                        _svcRegInfoClient = null;
                                    }
                                }

                                try
                                {
                                    // The outpatrecipeid_chr of every recipe row goes into the
                                    // charge-type lookup. Type "7" sends only the first row's id.
                                    List<string> _svcSharge = new List<string>();
                                    foreach (System.Data.DataRow _dr in _recTable.Rows)
                                    {
                                        _svcSharge.Add(_dr["outpatrecipeid_chr"].ToString());
                                    }
                                    _svcChargetpyeClient = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                                    _FindPeinfoid = _svcChargetpyeClient.m_lngGetPeChargeTypeInfo(_svcSharge, out _svcChargetpyeDataTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                                }
                                catch (Exception ex)
                                {
                                    clsLogText _subLog = new clsLogText();
                                    _subLog.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                                }
                                finally
                                {
                                    if (_svcChargetpyeClient != null)
                                    {
                                        _svcChargetpyeClient = null;
                                    }
                                }
                                System.Data.DataTable _dt1 = null;
                                try
                                {
                                    _svcChargeClient = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                                    // Two tables come back. The first, _dt1, is read only in its
                                    // first row, for sbsum_mny, invoiceno_vchr and
                                    // loveheartacctsum_mny. The second supplies the payName and
                                    // paysum_mny payment lines.
                                    _FindPeinfoid = _svcChargeClient.m_lngGetInvoInfo(p_strInvoNo, out _dt1, out _svcChargeDataTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                                }
                                catch (Exception ex)
                                {
                                    clsLogText _subLog = new clsLogText();
                                    _subLog.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                                }
                                finally
                                {
                                    if (_svcChargeClient != null)
                                    {
                                        _svcChargeClient = null;
                                    }
                                }
                                string _svcSystemTime = string.Empty;
                                try
                                {
                                    _svcTimeClient = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                                    // The server time fills both the visit time and print time
                                    // fields. If the call fails it stays empty and both fields are
                                    // written as empty text.
                                    _svcSystemTime = _svcTimeClient.m_strGetSysTime();

                                }
                                catch (Exception ex)
                                {
                                    clsLogText _subLog = new clsLogText();
                                    _subLog.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                                }
                                finally
                                {
                                    if (_svcTimeClient != null)
                                    {
                                        _svcTimeClient = null;
                                    }
                                }
                                // Each entry is a DataWindow Modify string of the form
                                // name.text='value'. A section whose table is null or empty adds
                                // no entries for its fields.
                                List<string> _lstTextValueArr = new List<string>();
                                if (_svcRegDataTable != null && _svcRegDataTable.Rows.Count > 0)
                                {
                                    // The service name is wrapped at 75 pixels and the patient
                                    // name at 58, both measured by GetStringLength. Longer text
                                    // gets "~r~n" breaks inserted by getStrRN.
                                    _lstTextValueArr.Add("t_RegSeries.text='" + getStrRN(_svcRegDataTable.Rows[0]["sername_vchr"].ToString(), 75) + "'");

                                    // The site name is read from the global at print time, not
                                    // from the copy held in _strHjalririaName.
                                    _lstTextValueArr.Add("t_Name.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                                    _lstTextValueArr.Add("t_docotrNo.text='" + _svcRegDataTable.Rows[0]["empno_chr"].ToString() + "'");
                                    _lstTextValueArr.Add("t_PatName.text='" + getStrRN(_svcRegDataTable.Rows[0]["lastname_vchr"].ToString(), 58) + "'");
                                    _lstTextValueArr.Add("t_PatCardID.text='" + _svcRegDataTable.Rows[0]["patientcardid_chr"].ToString() + "'");
                                    _lstTextValueArr.Add("t_RecipeID.text='" + _recTable.Rows[0]["outpatrecipeid_chr"].ToString() + "'");
                                    // The cashier name is taken from the logged-in employee
                                    // global, not from the charge record.
                                    _lstTextValueArr.Add("t_sfy.text='" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR + "'");
                                    _lstTextValueArr.Add("t_jzsi.text='" + _svcSystemTime + "'");
                                    _lstTextValueArr.Add("t_printtime.text='" + _svcSystemTime + "'");
                                }
                                if (_svcChargetpyeDataTable != null && _svcChargetpyeDataTable.Rows.Count > 0)
                                {
                                    // Row i fills t_sf_i and t_vf_i. For example, the third
                                    // charge-type row writes t_sf_2 and t_vf_2. Every row is sent,
                                    // however many numbered fields the layout has.
                                    for (int i = 0; i < _svcChargetpyeDataTable.Rows.Count; i++)
                                    {
                                        _lstTextValueArr.Add("t_sf_" + i.ToString() + ".text='" + _svcChargetpyeDataTable.Rows[i]["typename_vchr"].ToString() + "'");
                                        _lstTextValueArr.Add("t_vf_" + i.ToString() + ".text='" + _svcChargetpyeDataTable.Rows[i]["typevalue"].ToString() + "'");
                                    }
                                }
                                if (_svcChargeDataTable != null && _svcChargeDataTable.Rows.Count > 0)
                                {
                                    for (int i = 0; i < _svcChargeDataTable.Rows.Count; i++)
                                    {
                                        // Payment lines use the same numbering with t_ff_i and
                                        // t_vv_i. For example, two payment rows write t_ff_0,
                                        // t_vv_0, t_ff_1 and t_vv_1.
                                        _lstTextValueArr.Add("t_ff_" + i.ToString() + ".text='" + _svcChargeDataTable.Rows[i]["payName"].ToString() + "'");
                                        _lstTextValueArr.Add("t_vv_" + i.ToString() + ".text='" + _svcChargeDataTable.Rows[i]["paysum_mny"].ToString() + "'");
                                    }
                                }
                                if (_dt1 != null && _dt1.Rows.Count > 0)
                                {

                                    // decimal.Parse throws on an empty or non-numeric total,
                                    // including a database null, which turns into an empty string.
                                    // The outer catch then shows the failure and nothing is
                                    // printed.
                                    decimal MonSum = decimal.Parse(_dt1.Rows[0]["sbsum_mny"].ToString());
                                    // Example: a total of 123.45 gives 壹佰贰拾叁元肆角伍分 in t_dxmny. The
                                    // same figure fills the fee line and t_fyzj, while the
                                    // discount column is printed as the service returned it.
                                    _lstTextValueArr.Add("t_dxmny.text='" + GetChinaMoney(MonSum) + "'");
                                    _lstTextValueArr.Add("t_Invono.text='" + _dt1.Rows[0]["invoiceno_vchr"].ToString() + "'");
                                    _lstTextValueArr.Add("t_del_0.text='体检费   " + MonSum.ToString() + "'");
                                    _lstTextValueArr.Add("t_yhje.text='优惠金额   " + _dt1.Rows[0]["loveheartacctsum_mny"].ToString() + "'");
                                    _lstTextValueArr.Add("t_fyzj.text='" + MonSum.ToString() + "'");
                                }
                                // A fresh instance handles the d_pe_invoice preview or print.
                                // Those two methods read no instance fields, so the new instance's
                                // copied flag and name play no part.
                                clsChargeInvoicePrinter _subprinter = new clsChargeInvoicePrinter();
                                if (p_blnIsPreview)
                                {
                                    _subprinter.m_mthPePreview(_lstTextValueArr, p_objPreviewDwc);
                                }
                                else
                                {
                                    _subprinter.m_mthPePrint(_lstTextValueArr);
                                }
                                _subprinter = null;
                            }
                            catch (System.Exception _subException)
                            {
                                // The return ends the method. Since lstTextValueArr is still null,
                                // the shared block would have done nothing anyway.
                                System.Windows.Forms.MessageBox.Show("打印发票、清单失败。" + _subException.Message,
                                    "系统提示", System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        else if (_sysInvoiceType == "7")
                        {
                            // Type "7" follows type "6". The differences are the id lookup through
                            // m_lngGetTJids, only the first row's recipe id sent for charge types,
                            // and entname_vchr instead of lastname_vchr as the patient name.
                            if (!string.IsNullOrEmpty(_sysRecipeid))
                            {
                                p_strInvoNo = _sysRecipeid;
                            }
                            System.Data.DataTable _peDataTable = null;
                            Inf_clsSvc_ChargeInvoicePrinter_Common _svcPetbillidClient = null;
                            Int64 _Findpeinfoid = 0;
                            try
                            {
                                _svcPetbillidClient = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                                // The result code is not read. A null or empty table is stopped by
                                // the check below with the same message as type "6".
                                _Findpeinfoid = _svcPetbillidClient.m_lngGetTJids(p_strInvoNo, out _peDataTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            }
                            catch (Exception ex)
                            {
                                clsLogText _subLog = new clsLogText();
                                _subLog.LogError("连接中间件clsSvc_ChargeInvoicePrinter_Common)操作异常，" + ex.Message);
                            }
                            finally
                            {
                                if (_svcPetbillidClient != null)
                                {
                                    _svcPetbillidClient = null;
                                }
                            }
                            if (_peDataTable == null || _peDataTable.Rows.Count < 1)
                            {
                                MessageBox.Show("体检打印发票失败，获取体检信息失败。");
                                return;
                            }
                            try
                            {
                                String _sysChargeRegNo = _peDataTable.Rows[0]["regno_chr"].ToString();
                                System.Data.DataTable _svcRegDataTable = null;
                                System.Data.DataTable _chargeTypeDataTable = null;
                                System.Data.DataTable _svcChargeInfoDataTable = null;
                                Inf_clsSvc_ChargeInvoicePrinter_Common _svcRegInfoClient = null;
                                Inf_clsSvc_ChargeInvoicePrinter_Common _svcChargeClient = null;
                                Inf_clsSvc_ChargeInvoicePrinter_Common _svcChargeInfoClient = null;
                                Inf_clsSvc_ChargeInvoicePrinter_Common _svcInvoiceClient = null;

                                try
                                {
                                    _svcRegInfoClient = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                                    _Findpeinfoid = _svcRegInfoClient.m_lngGetRegInfo(_sysChargeRegNo, out _svcRegDataTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                }
                                catch (Exception ex)
                                {
                                    clsLogText _subLog = new clsLogText();
                                    _subLog.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                                }
                                finally
                                {
                                    if (_svcRegInfoClient != null)
                                    {
                                        _svcRegInfoClient = null;
                                    }
                                }

                                try
                                {
                                    List<string> _svcSharge = new List<string>();
                                    // Only the first row's recipe id is sent, even when
                                    // m_lngGetTJids returned several rows.
                                    _svcSharge.Add(_peDataTable.Rows[0]["outpatrecipeid_chr"].ToString());
                                    _svcChargeClient = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                                    _Findpeinfoid = _svcChargeClient.m_lngGetPeChargeTypeInfo(_svcSharge, out _chargeTypeDataTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                }
                                catch (Exception ex)
                                {
                                    clsLogText _subLog = new clsLogText();
                                    _subLog.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                                }
                                finally
                                {
                                    if (_svcChargeClient != null)
                                    {
                                        _svcChargeClient = null;
                                    }
                                }
                                System.Data.DataTable _chargeIfoDataTable = null;
                                try
                                {
                                    _svcChargeInfoClient = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                                    // The same two-table split as type "6": totals and invoice
                                    // number from the first table's first row, payment lines from
                                    // the second.
                                    _Findpeinfoid = _svcChargeInfoClient.m_lngGetInvoInfo(p_strInvoNo, out _chargeIfoDataTable, out _svcChargeInfoDataTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                }
                                catch (Exception ex)
                                {
                                    clsLogText _subLog = new clsLogText();
                                    _subLog.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                                }
                                finally
                                {
                                    if (_svcChargeInfoClient != null)
                                    {
                                        _svcChargeInfoClient = null;
                                    }
                                }
                                String _sysTime = string.Empty;
                                try
                                {
                                    _svcInvoiceClient = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeInvoicePrinter_Common>();
                                    _sysTime = _svcInvoiceClient.m_strGetSysTime();
                                }
                                catch (Exception ex)
                                {
                                    clsLogText _subLog = new clsLogText();
                                    _subLog.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                                }
                                finally
                                {
                                    if (_svcInvoiceClient != null)
                                    {
                                        _svcInvoiceClient = null;
                                    }
                                }
                                List<string> _lstTextValueArr = new List<string>();
                                if (_svcRegDataTable != null && _svcRegDataTable.Rows.Count > 0)
                                {
                                    _lstTextValueArr.Add("t_RegSeries.text='" + getStrRN(_svcRegDataTable.Rows[0]["sername_vchr"].ToString(), 75) + "'");
                                    _lstTextValueArr.Add("t_Name.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                                    _lstTextValueArr.Add("t_docotrNo.text='" + _svcRegDataTable.Rows[0]["empno_chr"].ToString() + "'");
                                    // Here the patient name field takes entname_vchr, still
                                    // wrapped at 58 pixels.
                                    _lstTextValueArr.Add("t_PatName.text='" + getStrRN(_svcRegDataTable.Rows[0]["entname_vchr"].ToString(), 58) + "'");
                                    _lstTextValueArr.Add("t_PatCardID.text='" + _svcRegDataTable.Rows[0]["patientcardid_chr"].ToString() + "'");
                                    _lstTextValueArr.Add("t_RecipeID.text='" + _peDataTable.Rows[0]["outpatrecipeid_chr"].ToString() + "'");
                                    _lstTextValueArr.Add("t_sfy.text='" + clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR + "'");
                                    _lstTextValueArr.Add("t_jzsi.text='" + _sysTime + "'");
                                    _lstTextValueArr.Add("t_printtime.text='" + _sysTime + "'");
                                }
                                if (_chargeTypeDataTable != null && _chargeTypeDataTable.Rows.Count > 0)
                                {
                                    for (int i = 0; i < _chargeTypeDataTable.Rows.Count; i++)
                                    {
                                        _lstTextValueArr.Add("t_sf_" + i.ToString() + ".text='" + _chargeTypeDataTable.Rows[i]["typename_vchr"].ToString() + "'");
                                        _lstTextValueArr.Add("t_vf_" + i.ToString() + ".text='" + _chargeTypeDataTable.Rows[i]["typevalue"].ToString() + "'");
                                    }
                                }
                                if (_svcChargeInfoDataTable != null && _svcChargeInfoDataTable.Rows.Count > 0)
                                {
                                    for (int i = 0; i < _svcChargeInfoDataTable.Rows.Count; i++)
                                    {
                                        _lstTextValueArr.Add("t_ff_" + i.ToString() + ".text='" + _svcChargeInfoDataTable.Rows[i]["payName"].ToString() + "'");
                                        _lstTextValueArr.Add("t_vv_" + i.ToString() + ".text='" + _svcChargeInfoDataTable.Rows[i]["paysum_mny"].ToString() + "'");
                                    }
                                }
                                if (_chargeIfoDataTable != null && _chargeIfoDataTable.Rows.Count > 0)
                                {

                                    // The same parse rule applies: a total that does not parse
                                    // ends in the outer catch, and nothing is printed.
                                    decimal MonSum = decimal.Parse(_chargeIfoDataTable.Rows[0]["sbsum_mny"].ToString());
                                    _lstTextValueArr.Add("t_dxmny.text='" + GetChinaMoney(MonSum) + "'");
                                    _lstTextValueArr.Add("t_Invono.text='" + _chargeIfoDataTable.Rows[0]["invoiceno_vchr"].ToString() + "'");
                                    _lstTextValueArr.Add("t_del_0.text='体检费   " + MonSum.ToString() + "'");
                                    _lstTextValueArr.Add("t_yhje.text='优惠金额   " + _chargeIfoDataTable.Rows[0]["loveheartacctsum_mny"].ToString() + "'");
                                    _lstTextValueArr.Add("t_fyzj.text='" + MonSum.ToString() + "'");
                                }
                                // As in type "6", a separate instance sends the list to the
                                // d_pe_invoice layout, and the shared block at the end is skipped.
                                clsChargeInvoicePrinter _subPrinter = new clsChargeInvoicePrinter();
                                if (p_blnIsPreview)
                                {
                                    _subPrinter.m_mthPePreview(_lstTextValueArr, p_objPreviewDwc);
                                }
                                else
                                {
                                    _subPrinter.m_mthPePrint(_lstTextValueArr);
                                }
                                _subPrinter = null;
                            }
                            catch (System.Exception _subException)
                            {
                                System.Windows.Forms.MessageBox.Show("打印发票、清单失败。" + _subException.Message,
                                    "系统提示", System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                                return;
                            }

                        }
                        else
                        {

                            #region 参数控制的一些特殊情况
                            // Setting 0320 picks the layout family. "1" uses the new layout. "2"
                            // and "3" make the same CT and Donghua/0000912 choices. "4" makes
                            // those choices for hjalriria 0001117 and uses the 2020 layout for
                            // everyone else. Any other value, including an unset one, goes to the
                            // old printer.
                            switch (clsGlobalParameterSettingTool.s_strGetSysSettingValue(INVO_NEW_SETCODE, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR))
                            {
                                case "1":
                                    // Case "1" has no site-specific layouts. The object depends
                                    // only on preview versus print.
                                    if (p_blnIsPreview)
                                    {
                                        _strDataWinObject = "d_op_invoice_prt_new";
                                    }
                                    else
                                    {
                                        _strDataWinObject = "d_op_invoice_new";
                                    }
                                    // Each GD case copies the same four instance values. It then
                                    // hands over the defined date and clears the static field, so
                                    // the next invoice from any instance has no defined date.
                                    clsChargeInvoicePrinter_GD _gdPrinter = new clsChargeInvoicePrinter_GD(_emnHjalririaFlag, _strHjalririaName);
                                    _gdPrinter.RepeatNo = _strRepeatNo;
                                    _gdPrinter.F2DayNo = _strF2DayNo;
                                    _gdPrinter.Emergency_3y = _Emergency_3y;
                                    _gdPrinter.IsRefund = IsRefund;

                                    if (_strDefinedInvoDate != string.Empty)
                                    {
                                        _gdPrinter.DefinedInvoDate = _strDefinedInvoDate;
                                        _strDefinedInvoDate = string.Empty;
                                    }

                                    // The GD printer receives the library, the layout object, the
                                    // control and the preview flag, and returns the Modify strings
                                    // used by the shared block at the end.
                                    lstTextValueArr = _gdPrinter.m_lstGetInvoiceContent(p_strInvoNo, p_blnIsChargeNo, _libName, _strDataWinObject, p_objPreviewDwc, p_blnIsPreview);
                                    break;
                                case "2":
                                    if (p_blnIsPreview)
                                    {
                                        //CT预约处的小发票
                                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000873")
                                        {
                                            _strDataWinObject = "d_invoice_prt_ct_new";
                                        }
                                        else
                                        {
                                            _strDataWinObject = "d_op_invoice_prt_new";
                                        }
                                    }
                                    else
                                    {
                                        // In print mode, site 0000873 uses "d_invoice_prt_ct" and
                                        // every other site uses "d_op_invoice_new".
                                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000873")
                                        {
                                            _strDataWinObject = "d_invoice_prt_ct";
                                        }
                                        else
                                        {
                                            _strDataWinObject = "d_op_invoice_new";
                                        }


                                    }

                                    // The Donghua version, or hjalriria 0000912, overrides the
                                    // layout picked above for both preview and print, including
                                    // the 0000873 CT layout.
                                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DonghuaVersion) ||
                                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912")
                                    {
                                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912")
                                        {
                                            // Example: site 0000912 always ends with
                                            // d_bih_wyhyy_tr. Any other site under the
                                            // DonghuaVersion derive version ends with d_bih_wyhyy,
                                            // for preview and print alike.
                                            _strDataWinObject = "d_bih_wyhyy_tr";
                                        }
                                        else
                                        {
                                            _strDataWinObject = "d_bih_wyhyy";
                                        }
                                    }


                                    // The printer setup matches case "1", including the IsRefund
                                    // flag and the one-time hand-over of the defined date.
                                    clsChargeInvoicePrinter_GD _gdPrinter1 = new clsChargeInvoicePrinter_GD(_emnHjalririaFlag, _strHjalririaName);
                                    _gdPrinter1.RepeatNo = _strRepeatNo;
                                    _gdPrinter1.F2DayNo = _strF2DayNo;
                                    _gdPrinter1.Emergency_3y = _Emergency_3y;
                                    _gdPrinter1.IsRefund = IsRefund;
                                    if (_strDefinedInvoDate != string.Empty)
                                    {
                                        _gdPrinter1.DefinedInvoDate = _strDefinedInvoDate;
                                        _strDefinedInvoDate = string.Empty;
                                    }

                                    lstTextValueArr = _gdPrinter1.m_lstGetInvoiceContent(p_strInvoNo, p_blnIsChargeNo, _libName, _strDataWinObject, p_objPreviewDwc, p_blnIsPreview);
                                    break;
                                // Case "3" makes exactly the same layout choices and printer setup
                                // as case "2".
                                case "3":
                                    if (p_blnIsPreview)
                                    {
                                        //CT预约处的小发票
                                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000873")
                                        {
                                            _strDataWinObject = "d_invoice_prt_ct_new";
                                        }
                                        else
                                        {
                                            _strDataWinObject = "d_op_invoice_prt_new";
                                        }
                                    }
                                    else
                                    {
                                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000873")
                                        {
                                            _strDataWinObject = "d_invoice_prt_ct";
                                        }
                                        else
                                        {
                                            _strDataWinObject = "d_op_invoice_new";
                                        }
                                    }
                                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DonghuaVersion) ||
                                 clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912")
                                    {
                                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912")
                                        {
                                            _strDataWinObject = "d_bih_wyhyy_tr";
                                        }
                                        else
                                        {
                                            _strDataWinObject = "d_bih_wyhyy";
                                        }
                                    }
                                                                clsChargeInvoicePrinter_GD _gdPrinter3 = new clsChargeInvoicePrinter_GD(_emnHjalririaFlag, _strHjalririaName);
                                    _gdPrinter3.RepeatNo = _strRepeatNo;
                                    _gdPrinter3.F2DayNo = _strF2DayNo;
                                    _gdPrinter3.Emergency_3y = _Emergency_3y;
                                    _gdPrinter3.IsRefund = IsRefund;
                                    if (_strDefinedInvoDate != string.Empty)
                                    {
                                        _gdPrinter3.DefinedInvoDate = _strDefinedInvoDate;
                                        _strDefinedInvoDate = string.Empty;
                                    }

                                    lstTextValueArr = _gdPrinter3.m_lstGetInvoiceContent(p_strInvoNo, p_blnIsChargeNo, _libName, _strDataWinObject, p_objPreviewDwc, p_blnIsPreview);
                                    break;
                                case "4":
                                    // Only hjalriria 0001117 gets the case "2" choices here. Under
                                    // DonghuaVersion it still ends with d_bih_wyhyy.
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001117")
                                    {
                                        if (p_blnIsPreview)
                                        {
                                            //CT预约处的小发票
                                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000873")
                                            {
                                                _strDataWinObject = "d_invoice_prt_ct_new";
                                            }
                                            else
                                            {
                                                _strDataWinObject = "d_op_invoice_prt_new";
                                            }
                                        }
                                        else
                                        {
                                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000873")
                                            {
                                                _strDataWinObject = "d_invoice_prt_ct";
                                            }
                                            else
                                            {
                                                _strDataWinObject = "d_op_invoice_new";
                                            }
                                        }
                                        if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DonghuaVersion) ||
                                     clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912")
                                        {
                                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000912")
                                            {
                                                _strDataWinObject = "d_bih_wyhyy_tr";
                                            }
                                            else
                                            {
                                                _strDataWinObject = "d_bih_wyhyy";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (p_blnIsPreview)
                                        {
                                            // Preview and print use the same 2020 object.
                                            _strDataWinObject = "d_op_invoice_preview_2020";
                                        }
                                        else
                                        {
                                            _strDataWinObject = "d_op_invoice_preview_2020";
                                        }
                                        // The library is resolved again by this object's name, and
                                        // this _libName reaches both the GD printer and the shared
                                        // block at the end.
                                        _libName = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.invoice", _strDataWinObject); //加载数据窗口库
                                    }
                                    clsChargeInvoicePrinter_GD gd_Printer4 = new clsChargeInvoicePrinter_GD(_emnHjalririaFlag, _strHjalririaName);
                                    gd_Printer4.RepeatNo = _strRepeatNo;
                                    gd_Printer4.F2DayNo = _strF2DayNo;
                                    gd_Printer4.Emergency_3y = _Emergency_3y;
                                    gd_Printer4.IsRefund = IsRefund;
                                    if (_strDefinedInvoDate != string.Empty)
                                    {
                                        gd_Printer4.DefinedInvoDate = _strDefinedInvoDate;
                                        _strDefinedInvoDate = string.Empty;
                                    }
                                    lstTextValueArr = gd_Printer4.m_lstGetInvoiceContent(p_strInvoNo, p_blnIsChargeNo, _libName, _strDataWinObject, p_objPreviewDwc, p_blnIsPreview);
                                    break;
                                default:
                                    if (p_blnIsPreview)
                                    {
                                        // The old printer uses "d_op_invoice" for preview and
                                        // "d_op_invoice_prt" for print.
                                        _strDataWinObject = "d_op_invoice";
                                    }
                                    else
                                    {
                                        _strDataWinObject = "d_op_invoice_prt";
                                    }
                                    // The old printer receives RepeatNo and the defined date only.
                                    // Its content call takes just the invoice number and the
                                    // charge-number flag, not the library, layout or control.
                                    clsChargeInvoicePrinter_GD_Old _gdPrinterOld = new clsChargeInvoicePrinter_GD_Old(_emnHjalririaFlag, _strHjalririaName);
                                    _gdPrinterOld.RepeatNo = _strRepeatNo;
                                    if (_strDefinedInvoDate != string.Empty)
                                    {
                                        _gdPrinterOld.DefinedInvoDate = _strDefinedInvoDate;
                                        _strDefinedInvoDate = string.Empty;
                                    }
                                    lstTextValueArr = _gdPrinterOld.m_lstGetInvoiceContent(p_strInvoNo, p_blnIsChargeNo);
                                    break;
                            }
                            #endregion
                        }
                        break;
                }

                // Shared output for the GYFY and setting-0320 paths. A null list ends with no
                // output and no message.
                if (lstTextValueArr != null)
                {
                    // The printer name is read even for a preview, where it is not used.
                    string _strPrinterName = clsXmlReader.m_mthNodeKeyValue("Main.OPCharge.OpInvoicePrinter", "value", XmlConfig.PrintConfig, true);
                    if (p_blnIsPreview)
                    {
                        // A preview with a null control shows nothing and raises no message.
                        if (p_objPreviewDwc != null)
                        {
                            // The preview uses the same library and object the sub-printer was
                            // given, so a layout switch above must stay matched with its library.
                            clsOpdPublic.m_mthBillPreview(_libName, _strDataWinObject, p_objPreviewDwc, lstTextValueArr);
                        }
                    }
                    else
                    {
                        clsOpdPublic.m_mthBillPrint(_libName, _strDataWinObject, _strPrinterName, lstTextValueArr, false, false);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 控制每一行 字符数、加换行符
        /// </summary>
        /// <param name="p_str"></param>
        /// <param name="witdh"></param>
        /// <returns></returns>
        public String getStrRN(String p_str, int witdh)
        {
            // A null or empty string returns an empty string, never null.
            if (String.IsNullOrEmpty(p_str))
                return string.Empty;

            // Widths are pixels of the measuring font, not character counts. Text narrower than
            // witdh comes back unchanged.
            if (GetStringLength(p_str, 0) < witdh)
            {
                return p_str;
            }
            char[] _chars = p_str.ToCharArray();
            string _str = string.Empty;
            string _contstr = string.Empty; //代表最终结果
            // The wrap is greedy. Characters are added while the line stays within witdh, and the
            // first one that would push past it starts a new line after "~r~n", the DataWindow
            // escape for a line break. Example: with witdh 75 and characters 10 pixels wide, seven
            // fit at 70, and the eighth would make 80, so it begins line two.
            for (int i = 0; i < _chars.Length; i++)
            {
                if (GetStringLength(_str + _chars[i].ToString(), 0) > witdh)
                {
                    _contstr = _contstr + _str + "~r~n";
                    _str = _chars[i].ToString();
                }
                else
                {
                    _str = _str + _chars[i].ToString();
                }
            }

            // The last partial line is appended with no trailing break. A string measuring exactly
            // witdh passes the loop without any break.
            _contstr = _contstr + _str;
            return _contstr;
        }
        public static int GetStringLength(string str, int AddLength = 0)
        {
            // Measures with a 10-pixel 宋体 font. If that font is not installed, Windows substitutes
            // another, and the widths change with it.
            Font fo = new Font("宋体", 10, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
            // A zero proposed size sets no wrapping bound. NoPadding leaves out the side padding
            // TextRenderer normally adds, so the width covers the text alone.
            Size sz = TextRenderer.MeasureText(str, fo, new Size(0, 0), TextFormatFlags.NoPadding);
            // AddLength is added to the measured width. The callers in this class pass 0.
            return (sz.Width + AddLength);
        }
        /// <summary>
        /// 控制发票打印字符长度、行数
        /// </summary>
        /// <param name="p_dwc"></param>
        /// <param name="p_strInvo"></param>
        public void m_mthModifyInvo(DataWindowControl p_dwc, string p_strInvo)
        {
            // Acts only in the Obdatix derived version. Otherwise the control is left unchanged.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ObdatixVersion))
            {
                // Delegates to the static Obdatix method with the same control and invoice text.
                clsChargeInvoicePrinter_Obdatix.m_mthModifyInvo(p_dwc, p_strInvo);
            }
        }
        /// <summary>
        /// 将金额改为中文大写
        /// </summary>
        /// <param name="money">要转换的金额</param>
        /// <returns>转换后的金额字符串</returns>
        public string GetChinaMoney(decimal money)
        {
            #region 转换
            string m_jestr = "";
            string ch_jestr = "";
            // Formatting rounds to two decimals and fixes the positions. The last two characters
            // are the jiao and fen digits, and each case skips the separator at length minus
            // three.
            string tmp = money.ToString("0.00");
            // Lengths 4 to 12 cover one to nine integer digits, up to 999999999.99. Any other
            // length leaves m_jestr empty, and the method returns an empty string.
            switch (tmp.Trim().Length)
            {
                case 4:
                    // Each digit is followed by its unit letter. Example: 5.6 becomes "5.60",
                    // length 4, giving "5y6j0f" and then 伍元陆角零分.
                    m_jestr = tmp[0] + "y" + tmp[2] + "j" + tmp[3] + "f";
                    break;
                case 5:
                    m_jestr = tmp[0] + "s" + tmp[1] + "y" + tmp[3] + "j" + tmp[4] + "f";
                    break;
                case 6:
                    // Example: 123.45 has length 6 and gives "1b2s3y4j5f", which the loop below
                    // turns into 壹佰贰拾叁元肆角伍分.
                    m_jestr = tmp[0] + "b" + tmp[1] + "s" + tmp[2] + "y" + tmp[4] + "j" + tmp[5] + "f";
                    break;
                case 7:
                    m_jestr = tmp[0] + "q" + tmp[1] + "b" + tmp[2] + "s" + tmp[3] + "y" + tmp[5] + "j" + tmp[6] + "f";
                    break;
                case 8:
                    m_jestr = tmp[0] + "w" + tmp[1] + "q" + tmp[2] + "b" + tmp[3] + "s" + tmp[4] + "y" + tmp[6] + "j" + tmp[7] + "f";
                    break;
                case 9:
                    // With six integer digits the s letter appears twice, once for the
                    // ten-thousands place before w and once for the tens place. For example,
                    // 120000.00 gives "1s2w0q0b0s0y0j0f".
                    m_jestr = tmp[0] + "s" + tmp[1] + "w" + tmp[2] + "q" + tmp[3] + "b" + tmp[4] + "s" + tmp[5] + "y" + tmp[7] + "j" + tmp[8] + "f";
                    break;
                case 10:
                    m_jestr = tmp[0] + "b" + tmp[1] + "s" + tmp[2] + "w" + tmp[3] + "q" + tmp[4] + "b" + tmp[5] + "s" + tmp[6] + "y" + tmp[8] + "j" + tmp[9] + "f";
                    break;
                case 11:
                    m_jestr = tmp[0] + "q" + tmp[1] + "b" + tmp[2] + "s" + tmp[3] + "w" + tmp[4] + "q" + tmp[5] + "b" + tmp[6] + "s" + tmp[7] + "y" + tmp[9] + "j" + tmp[10] + "f";
                    break;
                case 12:
                    // With nine integer digits the first digit takes m, and the q, b, s letters
                    // repeat for the ten-thousands group and again for the units group.
                    m_jestr = tmp[0] + "m" + tmp[1] + "q" + tmp[2] + "b" + tmp[3] + "s" + tmp[4] + "w" + tmp[5] + "q" + tmp[6] + "b" + tmp[7] + "s" + tmp[8] + "y" + tmp[10] + "j" + tmp[11] + "f";
                    break;
            }
            // Digits become capital numerals and letters become unit characters. Zeros are written
            // out, not merged: 100.00 gives 壹佰零拾零元零角零分. Characters outside the table add nothing.
            for (int i = 0; i < m_jestr.Trim().Length; i++)
            {
                switch (m_jestr[i])
                {
                    case '0':
                        ch_jestr = ch_jestr + "零";
                        break;
                    case '1':
                        ch_jestr = ch_jestr + "壹";
                        break;
                    case '2':
                        ch_jestr = ch_jestr + "贰";
                        break;
                    case '3':
                        ch_jestr = ch_jestr + "叁";
                        break;
                    case '4':
                        ch_jestr = ch_jestr + "肆";
                        break;
                    case '5':
                        ch_jestr = ch_jestr + "伍";
                        break;
                    case '6':
                        ch_jestr = ch_jestr + "陆";
                        break;
                    case '7':
                        ch_jestr = ch_jestr + "柒";
                        break;
                    case '8':
                        ch_jestr = ch_jestr + "捌";
                        break;
                    case '9':
                        ch_jestr = ch_jestr + "玖";
                        break;
                    case 'b':
                        ch_jestr = ch_jestr + "佰";
                        break;
                    case 'f':
                        ch_jestr = ch_jestr + "分";
                        break;
                    case 'j':
                        ch_jestr = ch_jestr + "角";
                        break;
                    case 'm':
                        ch_jestr = ch_jestr + "亿";
                        break;
                    case 'q':
                        ch_jestr = ch_jestr + "仟";
                        break;
                    case 's':
                        ch_jestr = ch_jestr + "拾";
                        break;
                    case 'w':
                        ch_jestr = ch_jestr + "万";
                        break;
                    case 'y':
                        ch_jestr = ch_jestr + "元";
                        break;
                }
            }
            #endregion

            // The result carries no leading or trailing text such as an "整" suffix, only the digit
            // and unit characters built above.
            return ch_jestr;
        }
    }
}
