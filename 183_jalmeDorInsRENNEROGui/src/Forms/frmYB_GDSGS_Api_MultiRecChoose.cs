using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 多条记录选择: 表格列出调用方给的记录, 双击或确定选中一行(m_drwSelectRow), m_eumResultType 为 OK.
    /// m_mthSetInfo 的第三个参数为不显示的列名(可为 null).
    /// </summary>
    public class frmYB_GDSGS_Api_MultiRecChoose : Form
    {
        public enum eumFormResultType
        {
            OK,
            Cancel
        }

        public eumFormResultType m_eumResultType = eumFormResultType.Cancel;
        public DataRow m_drwSelectRow;
        protected DataGridView dgvData;
        protected Button btnOK;

        public frmYB_GDSGS_Api_MultiRecChoose()
        {
            dgvData = new DataGridView();
            clsFormLayout.Grid(dgvData);
            dgvData.CellDoubleClick += new DataGridViewCellEventHandler(dgvData_CellDoubleClick);
            FlowLayoutPanel pnl = clsFormLayout.Panel(DockStyle.Bottom, 36);
            btnOK = clsFormLayout.Button("确定", new EventHandler(btnOK_Click));
            pnl.Controls.Add(btnOK);
            pnl.Controls.Add(clsFormLayout.Button("取消", new EventHandler(btnCancel_Click)));
            this.Controls.Add(dgvData);
            this.Controls.Add(pnl);
            this.ClientSize = new System.Drawing.Size(700, 360);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
        }

        public void m_mthSetInfo(string p_strTitle, DataTable p_dtbData, string[] p_strHideColumns)
        {
            this.Text = p_strTitle;
            dgvData.DataSource = p_dtbData;
            if (p_strHideColumns != null)
            {
                foreach (string strCol in p_strHideColumns)
                {
                    if (dgvData.Columns.Contains(strCol)) dgvData.Columns[strCol].Visible = false;
                }
            }
        }

        private void m_mthChoose()
        {
            if (dgvData.CurrentRow == null || !(dgvData.CurrentRow.DataBoundItem is DataRowView))
                return;
            m_drwSelectRow = ((DataRowView)dgvData.CurrentRow.DataBoundItem).Row;
            m_eumResultType = eumFormResultType.OK;
            this.Close();
        }

        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) m_mthChoose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_mthChoose();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_eumResultType = eumFormResultType.Cancel;
            this.Close();
        }
    }

    /// <summary>
    /// 记录预览/选择: 同多条记录选择; 第四个参数为真时只作预览确认(确定即选当前行).
    /// </summary>
    public class frmYBMultiRecChoose : frmYB_GDSGS_Api_MultiRecChoose
    {
        public void m_mthSetInfo(string p_strTitle, DataTable p_dtbData, string[] p_strHideColumns, bool p_blnPreview)
        {
            m_mthSetInfo(p_strTitle, p_dtbData, p_strHideColumns);
            if (p_blnPreview) btnOK.Text = "确认";
        }
    }
}
