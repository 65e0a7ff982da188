using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ana.Base.Common.Gui
{
    /// <summary>
    /// 自定义列：勾选要显示的表格列（frmOperationGrid 右键菜单“自定义列”）
    /// </summary>
    public class frmColumnCustomize : Form
    {
        private DataGridViewColumnCollection m_objColumns;
        private CheckedListBox m_lstColumns;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        public frmColumnCustomize()
        {
            InitializeComponent();
        }

        /// <summary>要设置的列；确定时按勾选设置各列的 Visible</summary>
        public DataGridViewColumnCollection Columns
        {
            get { return m_objColumns; }
            set
            {
                m_objColumns = value;
                m_lstColumns.Items.Clear();
                if (value == null) return;
                foreach (DataGridViewColumn col in value)
                {
                    m_lstColumns.Items.Add(new clsColumnItem(col), col.Visible);
                }
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_lstColumns.Items.Count; i++)
            {
                clsColumnItem item = (clsColumnItem)m_lstColumns.Items[i];
                item.m_objColumn.Visible = m_lstColumns.GetItemChecked(i);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private class clsColumnItem
        {
            public readonly DataGridViewColumn m_objColumn;
            public clsColumnItem(DataGridViewColumn p_objColumn) { m_objColumn = p_objColumn; }
            public override string ToString()
            {
                return string.IsNullOrEmpty(m_objColumn.HeaderText) ? m_objColumn.Name : m_objColumn.HeaderText;
            }
        }

        private void InitializeComponent()
        {
            this.m_lstColumns = new CheckedListBox();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            this.SuspendLayout();
            this.m_lstColumns.CheckOnClick = true;
            this.m_lstColumns.Location = new Point(8, 8);
            this.m_lstColumns.Size = new Size(260, 300);
            this.m_lstColumns.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Location = new Point(112, 318);
            this.m_cmdOK.Size = new Size(75, 26);
            this.m_cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.m_cmdCancel.Location = new Point(193, 318);
            this.m_cmdCancel.Size = new Size(75, 26);
            this.m_cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.AcceptButton = this.m_cmdOK;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new Size(276, 352);
            this.Controls.Add(this.m_lstColumns);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "自定义列";
            this.ResumeLayout(false);
        }
    }
}
