using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.GDSBA.Gui
{
    /// <summary>
    /// 病案系统查询窗(病案信息上传里按 F12 打开): 在病案系统库(clsIns_sqlSend 的连接)上执行一条查询语句, 结果显示在表格里.
    /// </summary>
    public class frmInsSQL : Form
    {
        private TextBox txtSQL;
        private Button btnRun;
        private DataGridView dgvResult;

        public frmInsSQL()
        {
            this.Text = "病案系统查询";
            this.ClientSize = new Size(760, 480);
            this.StartPosition = FormStartPosition.CenterParent;

            txtSQL = new TextBox();
            txtSQL.Multiline = true;
            txtSQL.ScrollBars = ScrollBars.Vertical;
            txtSQL.Dock = DockStyle.Top;
            txtSQL.Height = 110;

            btnRun = new Button();
            btnRun.Text = "执行(F5)";
            btnRun.Dock = DockStyle.Top;
            btnRun.Height = 28;
            btnRun.Click += new EventHandler(btnRun_Click);

            dgvResult = new DataGridView();
            dgvResult.Dock = DockStyle.Fill;
            dgvResult.ReadOnly = true;
            dgvResult.AllowUserToAddRows = false;

            this.Controls.Add(dgvResult);
            this.Controls.Add(btnRun);
            this.Controls.Add(txtSQL);
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(frmInsSQL_KeyDown);
        }

        private void frmInsSQL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5) btnRun_Click(sender, e);
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            string strSQL = txtSQL.Text.Trim();
            if (strSQL.Length == 0) return;
            clsBIHSqlConnection objConn = new clsBIHSqlConnection(new clsIns_sqlSend().m_strConnectionString);
            bool blnOpened = false;
            try
            {
                objConn.m_mthOpen();
                blnOpened = true;
                DataTable dt = new DataTable();
                objConn.m_lngGetDataTable(strSQL, ref dt);
                dgvResult.DataSource = dt;
            }
            catch (Exception ex)
            {
                UtilTools.ShowWarn(ex.Message);
            }
            finally
            {
                if (blnOpened) objConn.Close();
            }
        }
    }
}
