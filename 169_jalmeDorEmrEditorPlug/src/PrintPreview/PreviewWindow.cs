using System.Windows;
using System.Windows.Documents;
using jalmeDor.EmrEditor.Elements;
using jalmeDor.EmrEditor.Plug.Preview;

namespace jalmeDor.EmrEditor.Plug.PrintPreview
{
    /// <summary>打印预览窗口：装一个 PreviewControl，文档与分页结果交给它显示。</summary>
    public class PreviewWindow : Window
    {
        private PreviewControl m_ctlPreview;

        public PreviewWindow()
        {
            this.Title = "打印预览";
            this.Width = 900;
            this.Height = 700;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            m_ctlPreview = new PreviewControl();
            this.Content = m_ctlPreview;
        }

        public FlowDocument Document
        {
            get { return m_ctlPreview.Document; }
            set { m_ctlPreview.Document = value; }
        }

        public string StrXaml
        {
            get { return m_ctlPreview.StrXaml; }
            set { m_ctlPreview.StrXaml = value; }
        }

        public PageInfo PageInfoNotClean
        {
            get { return m_ctlPreview.PageInfoNotClean; }
            set { m_ctlPreview.PageInfoNotClean = value; }
        }
    }
}
