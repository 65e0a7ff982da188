using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    /// <summary>
    /// 医院感染标准的编辑窗口：目录(类型0)录入名称和总纲说明，科室类(类型1)录入名称、临床诊断、病原学诊断和说明。
    /// 确定后 m_StrValues 依次为 名称、临床诊断、病原学诊断、说明。
    /// </summary>
    internal class frmEdit : Form
    {
        private int m_intType = 0;
        private string[] m_strValues = new string[] { "", "", "", "" };

        private Label m_lblParent;
        private TextBox m_txtName;
        private TextBox m_txtClinicDiag;
        private TextBox m_txtPathDiag;
        private TextBox m_txtExplain;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        /// <summary>
        /// 名称、临床诊断、病原学诊断、说明
        /// </summary>
        public string[] m_StrValues
        {
            get { return m_strValues; }
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="p_intType">1：科室类 0 :目录</param>
        /// <param name="p_strParentName">上级节点名称</param>
        public frmEdit(int p_intType, string p_strParentName)
        {
            m_intType = p_intType;
            m_mthInitComponent(p_strParentName);
            this.Text = "新增";
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="p_strShowValue">目录：总纲；科室类：临床诊断、病原学诊断、说明</param>
        /// <param name="p_intType">1：科室类 0 :目录</param>
        /// <param name="p_strParentName">上级节点名称</param>
        /// <param name="p_strName">名称</param>
        public frmEdit(string[] p_strShowValue, int p_intType, string p_strParentName, string p_strName)
            : this(p_intType, p_strParentName)
        {
            this.Text = "修改";
            m_txtName.Text = p_strName;
            if (p_strShowValue != null)
            {
                if (m_intType == 0)
                {
                    if (p_strShowValue.Length > 0) m_txtExplain.Text = p_strShowValue[0];
                }
                else
                {
                    if (p_strShowValue.Length > 0) m_txtClinicDiag.Text = p_strShowValue[0];
                    if (p_strShowValue.Length > 1) m_txtPathDiag.Text = p_strShowValue[1];
                    if (p_strShowValue.Length > 2) m_txtExplain.Text = p_strShowValue[2];
                }
            }
        }

        private void m_mthInitComponent(string p_strParentName)
        {
            bool blnDept = m_intType != 0;
            m_lblParent = new Label();
            m_lblParent.Text = "上级：" + (p_strParentName ?? "");
            m_lblParent.Location = new Point(12, 12);
            m_lblParent.Size = new Size(400, 20);
            this.Controls.Add(m_lblParent);

            int intTop = 40;
            m_txtName = m_txtAdd("名称", ref intTop, false);
            m_txtClinicDiag = m_txtAdd("临床诊断", ref intTop, true);
            m_txtPathDiag = m_txtAdd("病原学诊断", ref intTop, true);
            m_txtExplain = m_txtAdd(blnDept ? "说明" : "总纲", ref intTop, true);
            m_txtClinicDiag.Parent.Visible = blnDept;
            m_txtPathDiag.Parent.Visible = blnDept;
            if (!blnDept)
            {
                m_txtExplain.Parent.Top = m_txtClinicDiag.Parent.Top;
                intTop = m_txtExplain.Parent.Bottom + 8;
            }

            m_cmdOK = new Button();
            m_cmdOK.Text = "确定";
            m_cmdOK.Location = new Point(230, intTop);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel = new Button();
            m_cmdCancel.Text = "取消";
            m_cmdCancel.Location = new Point(320, intTop);
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(m_cmdOK);
            this.Controls.Add(m_cmdCancel);
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;

            this.ClientSize = new Size(420, intTop + 40);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private TextBox m_txtAdd(string p_strCaption, ref int p_intTop, bool p_blnMultiline)
        {
            Panel pnl = new Panel();
            pnl.Location = new Point(12, p_intTop);
            pnl.Size = new Size(400, p_blnMultiline ? 70 : 26);
            Label lbl = new Label();
            lbl.Text = p_strCaption;
            lbl.Location = new Point(0, 4);
            lbl.Size = new Size(80, 20);
            TextBox txt = new TextBox();
            txt.Location = new Point(84, 0);
            txt.Size = new Size(310, pnl.Height);
            txt.Multiline = p_blnMultiline;
            if (p_blnMultiline) txt.ScrollBars = ScrollBars.Vertical;
            pnl.Controls.Add(lbl);
            pnl.Controls.Add(txt);
            this.Controls.Add(pnl);
            p_intTop += pnl.Height + 8;
            return txt;
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "请输入名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_txtName.Focus();
                return;
            }
            m_strValues = new string[] { m_txtName.Text.Trim(),
                                         m_intType == 0 ? "" : m_txtClinicDiag.Text.Trim(),
                                         m_intType == 0 ? "" : m_txtPathDiag.Text.Trim(),
                                         m_txtExplain.Text.Trim() };
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
