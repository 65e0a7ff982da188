using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// 窗宽窗位设置: edits the window presets (m_mthInitData's table: column 0 the part, column 1
    /// "width,center"; rows added, changed or deleted here keep their RowState for the caller to
    /// save) and returns the chosen width and center (DeltaWidth, DeltaCenter) with OK.
    /// </summary>
    public class frmWinWidthSetting : Form
    {
        private DataTable m_dtWinWidth;
        private readonly DataGridView m_dgvWinWidth = new DataGridView();
        private readonly TextBox m_txtWidth = new TextBox();
        private readonly TextBox m_txtCenter = new TextBox();
        private readonly Button m_btnOK = new Button();
        private readonly Button m_btnCancel = new Button();

        private int m_intDeltaWidth = 0;
        private int m_intDeltaCenter = 0;

        /// <summary>
        /// 窗宽
        /// </summary>
        public int DeltaWidth
        {
            get { return m_intDeltaWidth; }
        }

        /// <summary>
        /// 窗位
        /// </summary>
        public int DeltaCenter
        {
            get { return m_intDeltaCenter; }
        }

        public frmWinWidthSetting()
        {
            this.Text = "窗宽窗位设置";
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(360, 320);

            m_dgvWinWidth.SetBounds(8, 8, 344, 220);
            m_dgvWinWidth.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvWinWidth.MultiSelect = false;
            m_dgvWinWidth.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Label lblWidth = new Label();
            lblWidth.Text = "窗宽";
            lblWidth.SetBounds(8, 240, 40, 20);
            m_txtWidth.SetBounds(50, 237, 80, 22);
            Label lblCenter = new Label();
            lblCenter.Text = "窗位";
            lblCenter.SetBounds(150, 240, 40, 20);
            m_txtCenter.SetBounds(192, 237, 80, 22);
            m_btnOK.Text = "确定";
            m_btnOK.SetBounds(190, 280, 75, 28);
            m_btnCancel.Text = "取消";
            m_btnCancel.SetBounds(275, 280, 75, 28);
            m_btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = m_btnOK;
            this.CancelButton = m_btnCancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_dgvWinWidth, lblWidth, m_txtWidth, lblCenter, m_txtCenter, m_btnOK, m_btnCancel });

            m_dgvWinWidth.SelectionChanged += new EventHandler(m_dgvWinWidth_SelectionChanged);
            m_btnOK.Click += new EventHandler(m_btnOK_Click);
        }

        /// <summary>
        /// 初始化窗宽窗位数据
        /// </summary>
        public void m_mthInitData(DataTable p_dtWinWidth)
        {
            m_dtWinWidth = p_dtWinWidth;
            m_dgvWinWidth.DataSource = p_dtWinWidth;
        }

        private void m_dgvWinWidth_SelectionChanged(object sender, EventArgs e)
        {
            if (m_dgvWinWidth.CurrentRow == null || m_dgvWinWidth.CurrentRow.IsNewRow || m_dtWinWidth == null || m_dtWinWidth.Columns.Count < 2)
            {
                return;
            }
            string[] arrValue = Convert.ToString(m_dgvWinWidth.CurrentRow.Cells[1].Value).Split(',');
            if (arrValue.Length > 1)
            {
                m_txtWidth.Text = arrValue[0].Trim();
                m_txtCenter.Text = arrValue[1].Trim();
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            int intWidth, intCenter;
            if (!int.TryParse(m_txtWidth.Text.Trim(), out intWidth) || !int.TryParse(m_txtCenter.Text.Trim(), out intCenter))
            {
                MessageBox.Show("请输入整数的窗宽和窗位！", "窗宽窗位", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_dgvWinWidth.EndEdit();
            m_intDeltaWidth = intWidth;
            m_intDeltaCenter = intCenter;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
