using System;
using System.Windows.Forms;
using jalmeDor.Pacs.Control.Gui;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    /// <summary>
    /// 查看检查报告: a dialog around the report list (ctlPacsReportList) of the patient that
    /// m_strParam names (m_intType: 0 病历号 1 门诊号 2 住院号 3 体检号 4 检查ID号 5 流程单号); a quote
    /// click in the list is handed on as QuoteClickHandler1. With the two text boxes, quoting writes
    /// into them (the list's own behaviour).
    /// </summary>
    public class frmPACSResult : Form
    {
        public int m_intType = 0;
        public string m_strParam = string.Empty;
        public ctlPacsReportList m_ctlReport = new ctlPacsReportList();

        public event EventHandler<QuoteReportEventArgs> QuoteClickHandler1;

        private readonly RichTextBox m_txtView;
        private readonly RichTextBox m_txtAdvance;

        public frmPACSResult()
            : this(null, null)
        {
        }

        public frmPACSResult(RichTextBox p_txtView, RichTextBox p_txtAdvance)
        {
            m_txtView = p_txtView;
            m_txtAdvance = p_txtAdvance;
            this.Text = "检查报告";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(900, 600);
            m_ctlReport.Dock = DockStyle.Fill;
            this.Controls.Add(m_ctlReport);
            // 复用 ends the list by disposing it (its texts stay readable): the dialog closes with it.
            m_ctlReport.Disposed += delegate { if (!IsDisposed && !Disposing) Close(); };
            m_ctlReport.ItemClickedHandler += delegate(object sender, QuoteReportEventArgs e)
            {
                if (QuoteClickHandler1 != null)
                {
                    QuoteClickHandler1(this, e);
                }
            };
            this.Load += new EventHandler(frmPACSResult_Load);
        }

        private void frmPACSResult_Load(object sender, EventArgs e)
        {
            if (m_txtView != null || m_txtAdvance != null)
            {
                m_ctlReport.m_mthShow(m_strParam, m_intType, m_txtView, m_txtAdvance);
            }
            else
            {
                m_ctlReport.m_mthShow(m_strParam, m_intType);
            }
        }
    }
}
