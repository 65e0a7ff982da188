using System;
using System.Windows.Forms;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// 翻页控件: a "previous" (ToLast) and a "next" (ToNext) button around a label that shows strText (the page).
    /// The owner keeps the page number and reloads on each click (349 frmBultrasoundWorkStation_SZ's image pages).
    /// </summary>
    public class clsUcl_PagesChanged : UserControl
    {
        public delegate void ButtonClick(object sender, EventArgs e);
        public event ButtonClick UserControlToLastButtonClick;
        public event ButtonClick UserControlToNextButtonClick;

        private readonly Button m_btnLast = new Button();
        private readonly Button m_btnNext = new Button();
        private readonly Label m_lblPage = new Label();

        public clsUcl_PagesChanged()
        {
            m_btnLast.Text = "<";
            m_btnLast.Dock = DockStyle.Left;
            m_btnLast.Width = 36;
            m_btnNext.Text = ">";
            m_btnNext.Dock = DockStyle.Right;
            m_btnNext.Width = 36;
            m_lblPage.Dock = DockStyle.Fill;
            m_lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Controls.Add(m_lblPage);
            Controls.Add(m_btnLast);
            Controls.Add(m_btnNext);
            m_btnLast.Click += delegate { if (UserControlToLastButtonClick != null) UserControlToLastButtonClick(this, EventArgs.Empty); };
            m_btnNext.Click += delegate { if (UserControlToNextButtonClick != null) UserControlToNextButtonClick(this, EventArgs.Empty); };
        }

        /// <summary>页码文字</summary>
        public string strText
        {
            get { return m_lblPage.Text; }
            set { m_lblPage.Text = value; }
        }
    }
}
