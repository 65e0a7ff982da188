using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace jalmeDor.Pub.PrintPreview
{
    /// <summary>
    /// 报表打印预览(按页数预览打印文档)；带保存参数时不显示，而把每页保存为图片
    /// </summary>
    public class frmPrintPreviewDialogPF : PrintPreviewDialog
    {
        private readonly int m_intPageCount;

        /// <summary>
        /// 续打: 从第 m_intContinuePage 页之后接着打印(医嘱单等), 此前的页只打内容不打表格
        /// </summary>
        public bool m_blnContinuePrint;
        /// <summary>
        /// 续打的起始页(已打到的页)
        /// </summary>
        public int m_intContinuePage;

        /// <summary>
        /// 无打印文档的预览(只用其续打设置)
        /// </summary>
        public frmPrintPreviewDialogPF()
        {
            this.WindowState = FormWindowState.Maximized;
            // 无打印文档时由本窗体的打印文档打印, 各页经 m_evt* 事件交给调用者绘制
            PrintDocument objDocument = new PrintDocument();
            objDocument.BeginPrint += new PrintEventHandler(m_mthDocument_BeginPrint);
            objDocument.EndPrint += new PrintEventHandler(m_mthDocument_EndPrint);
            objDocument.PrintPage += new PrintPageEventHandler(m_mthDocument_PrintPage);
            this.Document = objDocument;
        }

        /// <summary>
        /// 开始打印(预览或打印)
        /// </summary>
        public event PrintEventHandler m_evtBeginPrint;
        /// <summary>
        /// 结束打印
        /// </summary>
        public event PrintEventHandler m_evtEndPrint;
        /// <summary>
        /// 打印一页的内容(在 m_evtPrintFrame 之后)
        /// </summary>
        public event PrintPageEventHandler m_evtPrintContent;
        /// <summary>
        /// 打印一页的表格/页头
        /// </summary>
        public event PrintPageEventHandler m_evtPrintFrame;

        /// <summary>
        /// 打印方式: 1 为普通打印(逐页), 其他为单双页打印
        /// </summary>
        public int M_intPrintType
        {
            get { return m_intPrintType; }
            set { m_intPrintType = value; }
        }
        private int m_intPrintType = 1;

        /// <summary>
        /// 页码(Maximum 为上次打印的总页数)
        /// </summary>
        public NumericUpDown m_nudView = new NumericUpDown();

        private int m_intPrintedPages;

        private void m_mthDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            m_intPrintedPages = 0;
            if (m_evtBeginPrint != null)
            {
                m_evtBeginPrint(this, e);
            }
        }

        private void m_mthDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            m_intPrintedPages++;
            if (m_evtPrintFrame != null)
            {
                m_evtPrintFrame(this, e);
            }
            if (m_evtPrintContent != null)
            {
                m_evtPrintContent(this, e);
            }
        }

        private void m_mthDocument_EndPrint(object sender, PrintEventArgs e)
        {
            if (m_intPrintedPages > 0)
            {
                m_nudView.Minimum = 1;
                m_nudView.Maximum = m_intPrintedPages;
            }
            if (m_evtEndPrint != null)
            {
                m_evtEndPrint(this, e);
            }
        }

        /// <param name="p_intPageCount">总页数</param>
        /// <param name="p_objDocument">打印文档</param>
        public frmPrintPreviewDialogPF(int p_intPageCount, PrintDocument p_objDocument)
        {
            m_intPageCount = p_intPageCount;
            this.Document = p_objDocument;
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// 把每页保存为图片：p_strPath 加页号和扩展名 p_strType 为文件名(如 ...\报告_1.png)
        /// </summary>
        /// <param name="p_intDateType">图片保存的日期类型(由配置 CustomReport.xml 给出)</param>
        /// <param name="p_intDay">保存天数(由配置给出)</param>
        public frmPrintPreviewDialogPF(int p_intPageCount, PrintDocument p_objDocument, int p_intDateType, int p_intDay, string p_strPath, string p_strType)
            : this(p_intPageCount, p_objDocument)
        {
            PreviewPrintController objController = new PreviewPrintController();
            PrintController objOld = p_objDocument.PrintController;
            p_objDocument.PrintController = objController;
            p_objDocument.Print();
            p_objDocument.PrintController = objOld;

            string strType = string.IsNullOrEmpty(p_strType) ? "png" : p_strType.TrimStart('.');
            string strDir = Path.GetDirectoryName(p_strPath);
            if (!string.IsNullOrEmpty(strDir))
            {
                Directory.CreateDirectory(strDir);
            }
            PreviewPageInfo[] arrPages = objController.GetPreviewPageInfo();
            for (int i = 0; i < arrPages.Length && i < m_intPageCount; i++)
            {
                arrPages[i].Image.Save(p_strPath + "_" + (i + 1) + "." + strType, ImageFormat.Png);
            }
        }
    }
}
