/*
 * Shows a grid of child records and lets the user narrow, export or pick one. One constructor
 * titles the form by check age and passes the age-band query to the controller. The other binds a
 * ready table and shows its row count. Both paths use m_objController, which is assigned only in
 * CreateController. Later searches filter the controller's m_dtResult in memory through its
 * DefaultView. Double-clicking a row stores its resident code and ends the form with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunityModule
{
    public partial class frmChildInfo : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Holds m_dtResult, the table the grid shows and the search filters.
        /// </summary>
        private clsCtl_ChildInfo m_objController = null;

        /// <summary>
        /// Filled from the selected row's inhabitantcode_chr, trimmed, just before DialogResult is
        /// set to OK, so a caller reads it only after an OK result.
        /// </summary>
        public string m_strInhabitantCode_vchr;

        /// <summary>
        /// AutoGenerateColumns is turned off so only the designer's columns appear, each bound by
        /// its DataPropertyName rather than one column per table field.
        /// </summary>
        public frmChildInfo(string p_strCheckAge, int p_intBeginAge, int p_intEndAge, string p_strLastTimeCheckAge)
        {
            this.InitializeComponent();
            this.m_dgvQuery.AutoGenerateColumns = false;
            this.m_mthInit(p_strCheckAge);
            this.m_mthOrderTestQuery(p_strCheckAge, p_intBeginAge, p_intEndAge, p_strLastTimeCheckAge);
        }
        /// <summary>
        /// Used when the result table is already built; no query runs here.
        /// </summary>
        public frmChildInfo(DataTable p_dtResult)
        {
            this.InitializeComponent();
            this.m_dgvQuery.AutoGenerateColumns = false;
            this.m_mthInitUndetectedDue(p_dtResult);
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_ChildInfo();
            m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        private void frmChildInfo_Load(object sender, EventArgs e)
        {
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new clsToolStripColorControl());
        }
        /// <summary>
        /// Storing the table in the controller lets the later search filter it. The header count is
        /// the table's full row count, and the next-follow-up-date column is dropped from the grid.
        /// </summary>
        private void m_mthInitUndetectedDue(DataTable p_dtResult)
        {
            this.Text = "儿童到期未检提示列表";
            this.m_objController.m_dtResult = p_dtResult;
            this.m_dgvQuery.DataSource = this.m_objController.m_dtResult;
            this.gpbQueryResult.Text = "查询结果：共 " + this.m_objController.m_dtResult.Rows.Count.ToString() + " 条记录";
            this.m_dgvQuery.Columns.Remove(this.colNextcheckedate_dat);
        }
        private void m_mthInit(string p_strCheckAge)
        {
            // Any text containing 满月 matches first; the other ages must match exactly, and an
            // unmatched value leaves the designer's title unchanged.
            if (p_strCheckAge.Contains("满月"))
                this.Text = "满月儿童预约体检表";
            else if (p_strCheckAge == "3月龄")
                this.Text = "3月龄儿童预约体检表";
            else if (p_strCheckAge == "6月龄")
                this.Text = "6月龄儿童预约体检表";
            else if (p_strCheckAge == "8月龄")
                this.Text = "8月龄儿童预约体检表";
            else if (p_strCheckAge == "12月龄")
                this.Text = "12月龄儿童预约体检表";
            else if (p_strCheckAge == "18月龄")
                this.Text = "18月龄儿童预约体检表";
            else if (p_strCheckAge == "24月龄")
                this.Text = "24月龄儿童预约体检表";
            else if (p_strCheckAge == "30月龄")
                this.Text = "30月龄儿童预约体检表";
            else if (p_strCheckAge == "3岁")
                this.Text = "3岁儿童预约体检表";
        }
        private void tlsQuery_Click(object sender, EventArgs e)
        {
            this.m_mthQueryRecords();
        }
        private void m_mthQueryRecords()
        {
            // An empty or null table stops the search before the inputs are validated.
            if (this.m_objController.m_dtResult == null || this.m_objController.m_dtResult.Rows.Count < 1)
            {
                MessageBox.Show("没有找到相关记录！", "提示",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!this.m_blnValidate()) return;
            // Slot 0 holds the birth-date clause and slot 1 the name clause; unchecked options
            // leave their slot empty.
            string[] m_strWhere = new string[] { "", "" };
            DateTime m_datTime = new DateTime();
            if (this.m_chkCSDate.Checked)
            {
                // The start gets 00:00:00 and the end 23:59:59, so records born on the end day
                // itself still match.
                clsCtl_Public.m_mthConvert(this.m_dtpCSStartDate.Text + " 00:00:00", ref m_datTime);
                m_strWhere[0] += "birth_dat >= '" + m_datTime.ToString() + "'";
                clsCtl_Public.m_mthConvert(this.m_dtpCSEndDate.Text + " 23:59:59", ref m_datTime);
                m_strWhere[0] += " and birth_dat <= '" + m_datTime.ToString() + "'";
            }
            if (this.m_chkName.Checked)
            {
                m_strWhere[1] += "lastname_vchr like '%" + this.m_strEscapeLikeValue(this.m_txtName.Text.Trim()) + "%'";
            }
            // Empty slots are skipped. Name only gives "lastname_vchr like '%x%'", both give the
            // date clause "and" the name clause, and neither gives "", which clears the filter and
            // shows every row.
            string m_strWhereTotal = this.m_strConcat(" and ", m_strWhere);
            this.m_objController.m_dtResult.DefaultView.RowFilter = m_strWhereTotal;

            // DefaultView.Count is the number of rows left after the filter, not the table total.
            this.gpbQueryResult.Text = "查询结果：共 " + this.m_objController.m_dtResult.DefaultView.Count.ToString() + " 条记录";
        }
        /// <summary>
        /// Escapes text for a quoted LIKE literal in a DataColumn expression. * % [ ] are bracketed
        /// so they match literally, and a quote is doubled, so "a%b'" becomes "a[%]b''".
        /// </summary>
        private string m_strEscapeLikeValue(string p_strValue)
        {
            StringBuilder m_sbValue = new StringBuilder();
            foreach (char m_chValue in p_strValue)
            {
                if (m_chValue == '*' || m_chValue == '%' || m_chValue == '[' || m_chValue == ']')
                    m_sbValue.Append('[').Append(m_chValue).Append(']');
                else if (m_chValue == '\'')
                    m_sbValue.Append("''");
                else
                    m_sbValue.Append(m_chValue);
            }
            return m_sbValue.ToString();
        }
        /// <summary>
        /// Shows a message for the first failed check only and returns false. The name must be
        /// non-blank when its box is checked, and both dates must be filled, parse, and have start
        /// not after end; equal dates pass.
        /// </summary>
        private bool m_blnValidate()
        {

            if (this.m_chkName.Checked)
            {
                if (string.IsNullOrEmpty(this.m_txtName.Text.Trim()))
                {
                    this.m_mthShowMessage("请输入姓名！");
                    this.m_txtName.Focus();
                    return false;
                }
            }
            if (this.m_chkCSDate.Checked)
            {
                // This is the masked text when no digits have been entered. It is caught here
                // before the dates are parsed, which cannot handle it.
                if (this.m_dtpCSStartDate.Text == "    年  月  日")
                {
                    this.m_mthShowMessage("请选择出生开始时间！");
                    return false;
                }
                if (this.m_dtpCSEndDate.Text == "    年  月  日")
                {
                    this.m_mthShowMessage("请选择出生结束时间！");
                    return false;
                }
                DateTime m_datStart, m_datEnd;
                if (!DateTime.TryParse(this.m_dtpCSStartDate.Text, out m_datStart) || !DateTime.TryParse(this.m_dtpCSEndDate.Text, out m_datEnd) || m_datStart > m_datEnd)
                {
                    this.m_mthShowMessage("请输入正确的时间！");
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Joins the non-empty values with the separator placed only between kept values. A null
        /// separator acts as "", so {"", "x"} gives "x" and {"a", "b"} with " and " gives "a and
        /// b".
        /// </summary>
        private string m_strConcat(string strSplit, params string[] p_strValues)
        {
            string m_strReturn = "";
            if (p_strValues == null || p_strValues.Length == 0)
                return m_strReturn;
            if (strSplit == null) strSplit = "";
            StringBuilder m_sbReturn = new StringBuilder("");
            int m_intLength = p_strValues.Length;
            for (int m_intIndex = 0; m_intIndex < m_intLength; m_intIndex++)
            {
                if (!string.IsNullOrEmpty(p_strValues[m_intIndex]))
                {
                    if (m_sbReturn.Length > 0)//一个条件就不要m_Split了
                        m_sbReturn.Append(strSplit);
                    m_sbReturn.Append(p_strValues[m_intIndex]);
                }
            }
            m_strReturn = m_sbReturn.ToString();
            return m_strReturn;
        }
        private void m_mthShowMessage(string p_strMessage)
        {
            MessageBox.Show(p_strMessage, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void tlsExport_Click(object sender, EventArgs e)
        {
            // Nothing is written unless the user confirms a file name; the grid itself, not the
            // table, is handed to the export helper.
            SaveFileDialog m_sfDialog = new SaveFileDialog();
            m_sfDialog.DefaultExt = "xls";
            m_sfDialog.Filter = "Excel文件(*.xls)|*.xls";
            if (m_sfDialog.ShowDialog() == DialogResult.OK)
            {
                clsCtl_Public m_objPublic = new clsCtl_Public();
                m_objPublic.m_mthDGViewExport(this.m_dgvQuery, m_sfDialog.FileName);
            }
        }
        private void tlsClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_dgvQuery_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.tlsDgvDouble_Click(sender, e);
        }
        /// <summary>
        /// Guards an empty grid and a missing current row before reading the row. The cast to
        /// DataRowView relies on the grid being bound to a DataTable or DataView.
        /// </summary>
        private void tlsDgvDouble_Click(object sender, EventArgs e)
        {
            if (this.m_dgvQuery.Rows.Count < 1)
            {
                MessageBox.Show("没有记录可以查看！", "提示",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (this.m_dgvQuery.CurrentRow == null)
            {
                MessageBox.Show("请选择要查看的记录！", "提示",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            System.Data.DataRow m_drv = ((System.Data.DataRowView)this.m_dgvQuery.CurrentRow.DataBoundItem).Row;
            this.m_strInhabitantCode_vchr = m_drv["inhabitantcode_chr"].ToString().Trim();

            // Setting DialogResult closes the form when it was shown with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only passes the age parameters through to the controller's query.
        /// </summary>
        private void m_mthOrderTestQuery(string p_strCheckAge, int p_intBeginAge, int p_intEndAge, string p_strLastTimeCheckAge)
        {
            this.m_objController.m_mthOrderTestQuery(p_strCheckAge, p_intBeginAge, p_intEndAge, p_strLastTimeCheckAge);
        }

        /// <summary>
        /// Unchecking clears and disables both dates, so checking again starts from empty fields
        /// that m_blnValidate rejects until they are filled.
        /// </summary>
        private void m_chkCSDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_chkCSDate.Checked)
            {
                this.m_dtpCSStartDate.Enabled = true;
                this.m_dtpCSEndDate.Enabled = true;
                this.m_dtpCSStartDate.Focus();
            }
            else
            {
                this.m_dtpCSStartDate.Text = "";
                this.m_dtpCSEndDate.Text = "";
                this.m_dtpCSStartDate.Enabled = false;
                this.m_dtpCSEndDate.Enabled = false;
            }
        }

        /// <summary>
        /// Unchecking empties the name, so no stale text is kept for a later search.
        /// </summary>
        private void m_chkName_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_chkName.Checked)
            {
                this.m_txtName.Enabled = true;
                this.m_txtName.Focus();
            }
            else
            {
                this.m_txtName.Text = "";
                this.m_txtName.Enabled = false;
            }
        }
    }
}
