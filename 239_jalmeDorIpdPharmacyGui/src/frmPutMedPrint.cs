using System;
using Sybase.DataWindow;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 摆药单打印预览: the preview window that the put-medicine bills open when preview is set
    /// for their printer ("打印机名;选择打印机;预览").
    /// </summary>
    public class frmPutMedPrint : frmPrintDialog
    {
        /// <summary>打印时是否弹出打印机选择</summary>
        private bool m_blnShowSelect = false;
        private DataStore m_dsPrint = null;

        /// <param name="p_dsPrint">要打印的数据</param>
        /// <param name="p_blnShowSelect">打印时是否选择打印机</param>
        /// <param name="p_strPrinterName">打印机</param>
        public frmPutMedPrint(DataStore p_dsPrint, bool p_blnShowSelect, string p_strPrinterName)
            : base(p_dsPrint)
        {
            m_dsPrint = p_dsPrint;
            m_blnShowSelect = p_blnShowSelect;
            if (!string.IsNullOrEmpty(p_strPrinterName))
            {
                p_dsPrint.PrintProperties.PrinterName = p_strPrinterName;
            }
            this.Text = "摆药单打印预览";
        }

        protected override void m_mthPrint()
        {
            m_dsPrint.Print(false, m_blnShowSelect);
        }
    }
}
