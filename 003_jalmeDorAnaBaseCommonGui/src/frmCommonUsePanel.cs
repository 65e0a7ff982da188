using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ana.Base.Common.Gui
{
    /// <summary>
    /// 常用语面板: 编辑麻醉记录单上某一文本项(麻醉效果/麻醉方案/麻醉观察...), 确定后写回该控件.
    /// m_mthSetCommonUserType 给出常用语类别.
    /// </summary>
    public class frmCommonUsePanel : Form
    {
        protected TextBox m_txtContent;
        protected Button m_cmdOK;
        protected Button m_cmdCancel;
        protected Form m_objParentForm;
        protected System.Windows.Forms.Control m_objSelectedControl;
        private int m_intCommonUseType = 0;

        public frmCommonUsePanel()
        {
            m_txtContent = new TextBox();
            m_cmdOK = new Button();
            m_cmdCancel = new Button();
            m_txtContent.Multiline = true;
            m_txtContent.ScrollBars = ScrollBars.Vertical;
            m_txtContent.Location = new Point(8, 8);
            m_txtContent.Size = new Size(420, 200);
            m_txtContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_cmdOK.Text = "确定";
            m_cmdOK.Location = new Point(272, 216);
            m_cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel.Text = "取消";
            m_cmdCancel.Location = new Point(353, 216);
            m_cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(m_txtContent);
            this.Controls.Add(m_cmdOK);
            this.Controls.Add(m_cmdCancel);
            this.AcceptButton = null;
            this.CancelButton = m_cmdCancel;
            this.ClientSize = new Size(436, 248);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "常用语";
            this.Load += new EventHandler(frmCommonUsePanel_Load);
        }

        /// <summary>
        /// 常用语类别
        /// </summary>
        public void m_mthSetCommonUserType(int p_intType)
        {
            m_intCommonUseType = p_intType;
        }

        /// <summary>
        /// 常用语类别
        /// </summary>
        public int m_IntCommonUseType
        {
            get { return m_intCommonUseType; }
        }

        /// <summary>
        /// 设置父窗体及要写回的控件
        /// </summary>
        public void m_mthSetParentForm(Form p_objParentForm, System.Windows.Forms.Control p_objSelectedControl)
        {
            m_objParentForm = p_objParentForm;
            m_objSelectedControl = p_objSelectedControl;
        }

        private void frmCommonUsePanel_Load(object sender, EventArgs e)
        {
            if (m_objSelectedControl != null) m_txtContent.Text = m_objSelectedControl.Text;
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_objSelectedControl != null) m_objSelectedControl.Text = m_txtContent.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    /// <summary>
    /// 诱导情况面板: 编辑诱导时的情况并写回记录单
    /// </summary>
    public class frmInducement : frmCommonUsePanel
    {
        public frmInducement()
        {
            this.Text = "诱导时的情况";
        }
    }
}
