using System.Collections;
using Sybase.DataWindow;

namespace jalmeDor.Med.Control
{
    /// <summary>
    /// 药房药库报表的数据窗打印预览 (268 clsPublic.PrintDialog): 公用打印预览对话框, 可选打印机、调整显示比例、打印
    /// </summary>
    public class frmPrint : jalmeDor.Pub.PrintPreview.frmPrintDialog
    {
        public frmPrint(DataWindowControl p_dwcSource)
            : base(p_dwcSource)
        {
        }

        /// <summary>
        /// 调用者的打印参数(是否选打印机、只预览的控件)不改变预览内容
        /// </summary>
        public frmPrint(DataWindowControl p_dwcSource, bool p_blnChoosePrinter, ArrayList p_arlOnlyPreviewCtl)
            : base(p_dwcSource)
        {
        }

        public frmPrint(DataStore p_dsSource)
            : base(p_dsSource)
        {
        }

        public frmPrint(DataStore p_dsSource, bool p_blnChoosePrinter, ArrayList p_arlOnlyPreviewCtl)
            : base(p_dsSource, p_blnChoosePrinter, p_arlOnlyPreviewCtl)
        {
        }
    }
}
