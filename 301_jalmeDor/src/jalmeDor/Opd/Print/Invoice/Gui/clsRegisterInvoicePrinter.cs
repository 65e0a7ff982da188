/*
 * Chooses the registration invoice printer that formats and prints a registration table, based on
 * the hjalriria flag read at construction and several site checks, and passes dtSource to that
 * printer's m_mthPrint unchanged.
 */
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Print.Invoice.Gui
{
    /// <summary>
    /// 挂号发票
    /// </summary>
    public class clsRegisterInvoicePrinter
    {
        /// <summary>
        /// 医院标识
        /// </summary>
        private enmHjalriria _emnHjalririaFlag = enmHjalriria.广州市HIS标准;

        /// <summary>
        /// The hjalriria flag is read once here; later changes to the global value do not affect
        /// this instance.
        /// </summary>
        public clsRegisterInvoicePrinter()
        {
            _emnHjalririaFlag = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria;
        }

        /// <summary>
        /// 挂号发票打印
        /// </summary>
        /// <param name="dtSource"></param>
        public void m_mthPrintOPRegBill(DataTable dtSource)
        {
            // The checks run in this order, and only the first that passes prints: the hjalriria
            // flag, then the 成都中医版 derive version, then three static site checks. Later checks are
            // not evaluated once one passes, so reordering them changes which printer a site gets
            // when more than one is true.
            if (_emnHjalririaFlag == enmHjalriria.广州市HIS标准)
            {
                clsRegisterInvoicePrinter_GX objRegisterInvoicePrinter_GX = new clsRegisterInvoicePrinter_GX(_emnHjalririaFlag);
                objRegisterInvoicePrinter_GX.m_mthPrint(dtSource);
                objRegisterInvoicePrinter_GX = null;
                
            }
            else if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.成都中医版))
            {
                // clsRegisterInvoicePrinter_Obdatix repeats the derive-version check when it picks
                // its layout, so on this path only system setting "1298" decides between its old
                // and new format.
                clsRegisterInvoicePrinter_Obdatix objRegisterInvoicePrinter_Obdatix = new clsRegisterInvoicePrinter_Obdatix(_emnHjalririaFlag);
                objRegisterInvoicePrinter_Obdatix.m_mthPrint(dtSource);
                objRegisterInvoicePrinter_Obdatix=null;
            }
            else if (clsChargeInvoicePrinter_GARVIVEX.m_bnlIsWXYLhosptial())
            {
                clsChargeInvoicePrinter_GARVIVEX GARVIVEX = new clsChargeInvoicePrinter_GARVIVEX();
                GARVIVEX.m_mthPrint(dtSource);
                GARVIVEX = null;
            }
            else if (clsRegisterInvoicePrint_DALBERIA.m_bnlIsSHSKhosptial())
            {
                clsRegisterInvoicePrint_DALBERIA DALBERIA = new clsRegisterInvoicePrint_DALBERIA();
                DALBERIA.m_mthPrint(dtSource);
                DALBERIA = null;
            }
            else if (clsRegisterInvoicePrint_WELDALIN.m_bnlIsYLKFhosptial())
            {
                clsRegisterInvoicePrint_WELDALIN WELDALIN = new clsRegisterInvoicePrint_WELDALIN();
                WELDALIN.m_mthPrint(dtSource);
                WELDALIN = null;
            }
            else
            {
                // A setup that matches none of the checks falls back to the GD printer, which also
                // receives the stored flag.
                clsRegisterInvoicePrinter_GD objRegisterInvoicePrinter_GD = new clsRegisterInvoicePrinter_GD(_emnHjalririaFlag);
                objRegisterInvoicePrinter_GD.m_mthPrint(dtSource);
                objRegisterInvoicePrinter_GD = null;
            }
        }
    }
}
