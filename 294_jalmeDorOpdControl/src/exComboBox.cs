/*
 * A combo box whose items live in a two-column string DataTable ("value", "text") created in the
 * constructor and bound as its data source. m_mthAdd appends rows to that table, m_mthClear
 * empties it, and m_mthFindKey selects an item by its value. These three methods act on the table
 * only while DataSource is still a DataTable. The two properties give the current selection as
 * trimmed strings, or empty strings when nothing is selected.
 */
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Opd.Control
{
    public class exComboBox : UCComboBoxEx
    {
        public exComboBox()
        {
            DataTable l_dt = new DataTable();
            l_dt.Columns.Add("value", typeof(System.String));
            l_dt.Columns.Add("text", typeof(System.String));

            this.ValueMember = "value";
            this.DisplayMember = "text";
            // The table starts empty, so the box has no items until m_mthAdd is called.
            this.DataSource = l_dt;
        }

        public string SelectedItemValue
        {
            get
            {
                string l_strReturn = string.Empty;
                if (this.SelectedValue != null)
                {
                    l_strReturn = this.SelectedValue.ToString().Trim();
                }

                return l_strReturn;
            }
        }

        public string SelectedItemText
        {
            get
            {
                string l_strReturn = string.Empty;
                // Typed text with no matching item gives an empty string here, because only a
                // selected value counts.
                if (this.SelectedValue != null)
                {
                    l_strReturn = this.Text.Trim();
                }

                return l_strReturn;
            }
        }

        public void m_mthAdd(string p_strText, string p_strValue)
        {
            if (this.DataSource != null && this.DataSource is DataTable)
            {
                DataTable l_dt = this.DataSource as DataTable;
                DataRow l_row = l_dt.NewRow();
                l_row["value"] = p_strValue;
                l_row["text"] = p_strText;
                l_row.EndEdit();
                l_dt.Rows.Add(l_row);
                l_dt.AcceptChanges();
                this.DataSource = l_dt;
                this.DisplayMember = "text";
                this.ValueMember = "value";
            }
        }

        public void m_mthClear()
        {
            if (this.DataSource != null && this.DataSource is DataTable)
            {
                DataTable l_dt = this.DataSource as DataTable;
                // Binding is detached first, because WinForms refuses to modify Items while
                // DataSource is set.
                this.DataSource = null;
                this.Items.Clear();
                l_dt.Rows.Clear();
                l_dt.AcceptChanges();
                this.DataSource = l_dt;
                this.DisplayMember = "text";
                this.ValueMember = "value";
            }
            // Runs even when no table is bound, so selection and text are always cleared.
            this.SelectedIndex = -1;
            this.Text = string.Empty;
        }

        public void m_mthResetSelected()
        {
            this.SelectedIndex = -1;
            this.Text = string.Empty;
        }

        public void m_mthFindKey(string p_strKey)
        {
            // Cleared first, so an empty or unmatched key leaves nothing selected.
            this.SelectedIndex = -1;
            if (string.IsNullOrEmpty(p_strKey))
            {
                return;
            }

            if (this.DataSource != null && this.DataSource is DataTable)
            {
                DataTable l_dt = this.DataSource as DataTable;
                foreach (DataRow l_row in l_dt.Rows)
                {
                    // Only the stored value is trimmed, so key " A" does not match a row valued
                    // "A".
                    if (l_row["value"].ToString().Trim() == p_strKey)
                    {
                        this.SelectedValue = p_strKey;
                    }
                }
            }
        }
    }
}
