/*
 * Lets the user pick one row from a DataTable the caller passes in, narrowing the list by code or
 * name as they type. The constructor stores the table, Load binds it to the grid, and each edit of
 * the filter box rebinds the grid to a filtered copy. Double-click or the confirm button copies
 * the selected row to SelectDataRow and sets DialogResult to OK; cancel just closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
// using jalmeDor.Base.Gui.UI.UI_Util; (no part of the tree holds this namespace)
using System.Data;

namespace jalmeDor.Ins.SDJNYB.Gui.Viewer.Customer.Edit4101A
{
    public partial class frmQueryItemDept : frmMDI_Ixdelio_lorbeTo
    {
        DataTable Data;

        /// <summary>
        /// Stays null unless a row was selected; after filtering it belongs to the filtered copy,
        /// not to the caller's table.
        /// </summary>
        public DataRow SelectDataRow;

        public frmQueryItemDept(System.Data.DataTable dtSource)
        {
            InitializeComponent();
            UtilHelper.DataGridViewStyle(this.dgvData);
            // Keeps only the three designer columns, bound by DataPropertyName to akf001, bka020
            // and nationalcode_chr.
            this.dgvData.AutoGenerateColumns = false;
            this.Data = dtSource;
        }

        /// <summary>
        /// 双击确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dgvData.SelectedRows.Count > 0)
            {
                this.SelectDataRow = (this.dgvData.SelectedRows[0].DataBoundItem as DataRowView).Row;
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucButtonEx1_Click(object sender, EventArgs e)
        {
            if (this.dgvData.SelectedRows.Count > 0)
            {
                this.SelectDataRow = (this.dgvData.SelectedRows[0].DataBoundItem as DataRowView).Row;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void ucButtonEx2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {

            // With a null or empty source the grid is left unchanged.
            if (Data != null && Data.Rows.Count > 0)
            {
                string text = EscapeLikeValue(txtFilter.Text.Trim());
                // The source must have columns akf001 and bka020 or Select throws; empty text
                // gives '%%', matching every non-null value.
                List<DataRow> rows = Data.Select("akf001 like '%" + text + "%' or bka020 like '%" + text + "%'").ToList();

                // Clone copies only the schema and ImportRow copies each match, so the source
                // table is never changed.
                DataTable dataSource = Data.Clone();
                rows.ForEach(p => dataSource.ImportRow(p));

                dgvData.DataSource = dataSource;
            }
        }

        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                // Brackets make wildcards literal and quotes are doubled, so 50% becomes 50[%] and
                // O'Neil becomes O''Neil.
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmQueryItem_Load(object sender, EventArgs e)
        {
            this.dgvData.DataSource = Data;            
        }
    }
}
