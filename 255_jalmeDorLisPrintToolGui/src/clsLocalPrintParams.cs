namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// 本地打印配置(Lis.Opr.ReportPut.Gui.config 的 LISReportPrinter... 项), 尺寸以 1/100 英寸计
    /// </summary>
    public class clsLocalPrintParams
    {
        /// <summary>
        /// 打印机名称, 为空时使用自定义纸张
        /// </summary>
        public string m_strPrinterName;

        /// <summary>
        /// 纸张宽度
        /// </summary>
        public int m_intPageWidth;

        /// <summary>
        /// 纸张高度
        /// </summary>
        public int m_intPageHigh;

        /// <summary>
        /// 下边距
        /// </summary>
        public int m_intBottomMargin;
    }
}
