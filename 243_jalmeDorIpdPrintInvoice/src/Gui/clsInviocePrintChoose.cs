/*
 * Sends inpatient invoice printing, preview, e-invoice and prepayment bill requests to one of
 * several printer classes, chosen by system setting values looked up with the id in
 * clsGlobalValueTool.m_OblGlobalHjalriria. For invoices, setting "6432" equal to "1" is checked
 * first, then "1600", and only then the numeric setting "1145". Under "1145", 0 uses
 * clsInviocePrint and 1 to 3 use clsInviocePrint_GD. Prepayment bills use setting "1146" instead.
 * Most of these methods store the parsed value in the shared static m_intInviocePrintType.
 */
namespace jalmeDor.Ipd.Print.Invoice.Gui
{
    using System.Collections;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Ipd.Base.Gui;
    using Sybase.DataWindow;

    public class clsInviocePrintChoose
    {
        /// <summary>
        /// Holds the print type parsed by the latest call that reads one, and is shared by all
        /// callers. int.TryParse leaves it 0 when the setting is not a number.
        /// </summary>
        public static int m_intInviocePrintType;

        public static void m_mthInvoicePrintChoose(string ChargeNo, string RepNo, int Scope, string HjalririaName)
        {
            string str;
            string str2;
            // The reset matters when the "6432" or "1600" route returns early, because the field
            // then reads 0 rather than a value left over from an earlier call.
            m_intInviocePrintType = 0;
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("6432", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                str = string.Empty;
                str2 = string.Empty;
                // The bill number and date returned here are discarded on the print path.
                clsInviocePrint_YLK.m_mthPrintInvoiceBill(ChargeNo, RepNo, HjalririaName, out str, out str2);
                return;
            }
            string strbillno = string.Empty;
            string operDate = string.Empty;
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1600", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                strbillno = string.Empty;
                operDate = string.Empty;
                clsInviocePrint_draletix.m_mthPrintInvoiceBill(ChargeNo, RepNo, HjalririaName, out strbillno, out operDate);
                return;
            }
            // A setting such as "2" reaches case 2, while text that is not a number gives 0 and
            // the clsInviocePrint route.
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intInviocePrintType);
            switch (m_intInviocePrintType)
            {
                case 0:
                    clsInviocePrint.m_mthPrintInvoiceBill(ChargeNo, RepNo, Scope, HjalririaName);
                    break;

                case 1:
                case 2:
                case 3:
                    // When the type is 1 to 3 and Scope is anything other than 2, nothing is
                    // printed and no error is raised.
                    if (Scope == 2)
                    {
                        string strbillno2 = string.Empty;
                        string operDate2 = string.Empty;
                        clsInviocePrint_GD.m_mthPrintInvoiceBill(ChargeNo, RepNo, HjalririaName, out strbillno2, out operDate2);
                    }
                    break;

                // Numbers outside 0 to 3, such as 4, print nothing.
                default:
                    break;
            }
        }

        public static void m_mthInvoicePrintEFapiaoChoose(string ChargeNo, string HjalririaName)
        {
            ArrayList[] arrInfo;
            // An empty string is passed as the second argument. Only arrInfo[0] is used below, so
            // the call must return at least one list.
            clsInviocePrint_GD.m_mthGetEFapiaoContent(ChargeNo, string.Empty, HjalririaName, out arrInfo);
            // The printer name comes from the "HISEFapiaoPrinter" entry in the "HISCharge" XML
            // section. The two false flags are passed straight through to BillPrint.
            clsInviocePrint.BillPrint(clsBIHPublic.m_strReadXML("HISCharge", "HISEFapiaoPrinter", "AnyOne"), "d_op_ipd_efapiao", arrInfo[0], false, false);
        }

        public static void m_mthPreviewInvoiceBillChoose(string ChargeNo, string RepNo, DataWindowControl DWC, int Scope, string HjalririaName, out string strbillno, out string mOperDate)
        {
            m_intInviocePrintType = 0;
            // Setting the out values first means callers get empty strings when no branch fills
            // them, as with type 0 or a Scope other than 2.
            strbillno = string.Empty;
            mOperDate = string.Empty;
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("6432", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                // Only the "6432" branch sets the control's library list and DataWindow object in
                // this method, and it does so before the preview call.
                DWC.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("ipd.invoice", "d_invoice_yl");
                DWC.DataWindowObject = "d_invoice_yl";
                clsInviocePrint_YLK.m_mthPreviewInvoiceBill(ChargeNo, RepNo, DWC, HjalririaName, out strbillno, out mOperDate);
            }
            else if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1600", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                clsInviocePrint_draletix.m_mthPreviewInvoiceBill(ChargeNo, RepNo, DWC, HjalririaName, out strbillno, out mOperDate);
            }
            else
            {
                int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intInviocePrintType);
                switch (m_intInviocePrintType)
                {
                    case 0:
                        clsInviocePrint.m_mthPreviewInvoiceBill(ChargeNo, RepNo, DWC, Scope, HjalririaName);
                        break;

                    case 1:
                    case 2:
                    case 3:
                        if (Scope == 2)
                        {
                            clsInviocePrint_GD.m_mthPreviewInvoiceBill(ChargeNo, RepNo, DWC, HjalririaName, out strbillno, out mOperDate);
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        public static void m_mthPrepayEBillPrintChoose(string PrePayID, string RepNo)
        {
            // Prepayment e-bills always go to clsInviocePrint_GD, with no setting lookup.
            clsInviocePrint_GD.m_mthPrintPrepayEBill(PrePayID, RepNo);
        }

        public static void m_mthPrepayPrintChoose(string PrePayID, string RepNo)
        {
            m_intInviocePrintType = 0;
            // Prepayment printing uses setting "1146", not "1145".
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1146", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intInviocePrintType);
            switch (m_intInviocePrintType)
            {
                case 0:
                    clsInviocePrint.m_mthPrintPrepayBill(PrePayID, RepNo);
                    break;

                case 1:
                    clsInviocePrint_GD.m_mthPrintPrepayBill(PrePayID, RepNo);
                    break;

                // Unlike invoice printing, values that are not recognised fall back to
                // clsInviocePrint, so a prepayment bill is still printed.
                default:
                    clsInviocePrint.m_mthPrintPrepayBill(PrePayID, RepNo);
                    break;
            }
        }

        /// <summary>
        /// Returns the "ipd.invoice" DataWindow library path for types 0 to 3 and an empty string
        /// for any other type. It also overwrites the shared print type.
        /// </summary>
        public static string m_mthGetPblFilePath()
        {
            m_intInviocePrintType = 0;
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1145", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intInviocePrintType);
            string fileName = "";
            switch (m_intInviocePrintType)
            {
                case 0:
                    fileName = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.invoice");
                    return fileName;

                case 1:
                case 2:
                case 3:
                    fileName = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.invoice");
                    return fileName;
            }
            return fileName;
        }
    }
}
