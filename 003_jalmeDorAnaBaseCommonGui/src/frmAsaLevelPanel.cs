using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ana.Base.Common.Gui
{
    /// <summary>
    /// 文本事件参数（选中的文本）
    /// </summary>
    public class TextEventArgs : EventArgs
    {
        private readonly string m_strText;

        public TextEventArgs(string p_strText)
        {
            m_strText = p_strText;
        }

        /// <summary>选中的文本</summary>
        public string Text
        {
            get { return m_strText; }
        }
    }

    /// <summary>
    /// ASA分级选择面板：列出ASA分级（Ⅰ～Ⅵ），确定时返回选中的分级（m_strResult，并触发 OKClickedEventHandler）
    /// </summary>
    public class frmAsaLevelPanel : System.Windows.Forms.Form
    {
        #region Fields
        private static readonly string[] s_strAsaLevelArr = new string[] { "Ⅰ", "Ⅱ", "Ⅲ", "Ⅳ", "Ⅴ", "Ⅵ" };
        private Form m_objParentForm;
        private System.Windows.Forms.Control m_ctlInput;
        /// <summary>
        /// 选中的ASA分级
        /// </summary>
        public string m_strResult = string.Empty;
        /// <summary>
        /// 确定时触发，参数为选中的ASA分级
        /// </summary>
        public event EventHandler<TextEventArgs> OKClickedEventHandler;
        private ListBox m_lstAsaLevel;
        private Button m_cmdOK;
        private Button m_cmdCancel;
        #endregion

        public frmAsaLevelPanel()
        {
            InitializeComponent();
            m_lstAsaLevel.Items.AddRange(s_strAsaLevelArr);
        }

        /// <summary>
        /// 初始化：父窗体及录入ASA分级的控件（按其当前内容预选）
        /// </summary>
        public void m_mthSetParentForm(Form p_objParentForm, System.Windows.Forms.Control p_ctlInput)
        {
            this.m_objParentForm = p_objParentForm;
            this.m_ctlInput = p_ctlInput;
        }

        private void frmAsaLevelPanel_Load(object sender, EventArgs e)
        {
            if (m_ctlInput != null)
            {
                string strCurrent = m_ctlInput.Text.Trim();
                for (int i = 0; i < s_strAsaLevelArr.Length; i++)
                {
                    if (strCurrent.StartsWith(s_strAsaLevelArr[i]))
                    {
                        m_lstAsaLevel.SelectedIndex = i;
                    }
                }
            }
            if (m_objParentForm != null)
            {
                this.Owner = m_objParentForm;
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_lstAsaLevel.SelectedItem == null)
            {
                return;
            }
            m_strResult = m_lstAsaLevel.SelectedItem.ToString();
            if (OKClickedEventHandler != null)
            {
                OKClickedEventHandler(this, new TextEventArgs(m_strResult));
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.m_lstAsaLevel = new ListBox();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            this.SuspendLayout();
            // m_lstAsaLevel
            this.m_lstAsaLevel.Font = new Font("SimSun", 12F);
            this.m_lstAsaLevel.ItemHeight = 16;
            this.m_lstAsaLevel.Location = new Point(12, 12);
            this.m_lstAsaLevel.Name = "m_lstAsaLevel";
            this.m_lstAsaLevel.Size = new Size(170, 116);
            this.m_lstAsaLevel.DoubleClick += new EventHandler(this.m_cmdOK_Click);
            // m_cmdOK
            this.m_cmdOK.Location = new Point(12, 138);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new Size(80, 26);
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Click += new EventHandler(this.m_cmdOK_Click);
            // m_cmdCancel
            this.m_cmdCancel.Location = new Point(102, 138);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new Size(80, 26);
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.Click += new EventHandler(this.m_cmdCancel_Click);
            // frmAsaLevelPanel
            this.AcceptButton = this.m_cmdOK;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new Size(194, 176);
            this.Controls.Add(this.m_lstAsaLevel);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAsaLevelPanel";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ASA分级";
            this.Load += new EventHandler(this.frmAsaLevelPanel_Load);
            this.ResumeLayout(false);
        }
    }
}
