using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Pub.TempCharTool.PrintTool
{
    /// <summary>
    /// 选择要打印的页：列出各页（序号 -> 页名），确定后 SelectedPage 为勾选页的序号（升序）
    /// </summary>
    public class frmSelectPage : Form
    {
        private CheckedListBox m_lstPage = new CheckedListBox();
        private List<int> m_lstIndex = new List<int>();

        /// <summary>
        /// 勾选的页序号
        /// </summary>
        public List<int> SelectedPage = new List<int>();

        public frmSelectPage(Dictionary<int, string> p_dicPage)
        {
            Text = "选择打印页";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(260, 320);
            m_lstPage.CheckOnClick = true;
            m_lstPage.Dock = DockStyle.Fill;
            foreach (KeyValuePair<int, string> kv in p_dicPage)
            {
                m_lstIndex.Add(kv.Key);
                m_lstPage.Items.Add(kv.Value ?? ("第" + (kv.Key + 1).ToString() + "页"));
            }
            FlowLayoutPanel bottom = new FlowLayoutPanel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 36;
            bottom.FlowDirection = FlowDirection.RightToLeft;
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.Click += delegate
            {
                SelectedPage = new List<int>();
                foreach (int i in m_lstPage.CheckedIndices) SelectedPage.Add(m_lstIndex[i]);
                SelectedPage.Sort();
                if (SelectedPage.Count == 0)
                {
                    MessageBox.Show("请选择要打印的页!");
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            };
            CheckBox chkAll = new CheckBox();
            chkAll.Text = "全选";
            chkAll.CheckedChanged += delegate { for (int i = 0; i < m_lstPage.Items.Count; i++) m_lstPage.SetItemChecked(i, chkAll.Checked); };
            bottom.Controls.Add(btnCancel);
            bottom.Controls.Add(btnOK);
            bottom.Controls.Add(chkAll);
            Controls.Add(m_lstPage);
            Controls.Add(bottom);
            CancelButton = btnCancel;
        }
    }
}
