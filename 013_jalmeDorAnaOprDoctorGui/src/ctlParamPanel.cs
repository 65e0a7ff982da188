/*
 * Shows a DataTable turned on its side: the DataSource setter makes each source column other than
 * column 0 into a grid row, headed by the values of column 0, and binds the result to the grid.
 */
using System.Windows.Forms;
using jalmeDor;
using System.Data;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public partial class ctlParamPanel : UserControl
    {
        public ctlParamPanel()
        {
            this.components = null;
            this.InitializeComponent();
        }

        public DataTable DataSource
        {
            set
            {
                // A null table leaves the grid bound to whatever it showed before.
                if (value == null)
                {
                    return;
                }
                m_ctlData.DataSource = ColumnToRow(value, 0);
            }
        }

        public void m_mthSetParams()
        { }

        /// <summary>
        /// For source columns Name, HR and BP with rows A and B, and a pivot of 0, the result has
        /// columns Name, A and B, and rows HR and BP.
        /// </summary>
        public static DataTable ColumnToRow(DataTable src_dt, int columnIndex)
        {
            DataTable ret_dt = new DataTable();
            ret_dt.Columns.Add(src_dt.Columns[columnIndex].ColumnName);
            // Each pivot value becomes a column name, so a repeated value, or one equal to the
            // pivot column's name, makes Columns.Add throw.
            foreach (DataRow row in src_dt.Rows)
                ret_dt.Columns.Add(row[columnIndex].ToString());

            int srcColumnCount = src_dt.Columns.Count;
            for (int i = 0; i < srcColumnCount; i++)
            {
                if (i == columnIndex) continue;
                DataRow newRow = ret_dt.NewRow();
                string columnName = src_dt.Columns[i].ColumnName;
                newRow[0] = columnName;
                foreach (DataRow row in src_dt.Rows)
                {
                    string key = row[columnIndex].ToString();
                    // The cell is found by the pivot value's text, which matches the column names
                    // added above.
                    newRow[key] = row[columnName];
                }
                ret_dt.Rows.Add(newRow);
            }
            return ret_dt;
        }

    }
}
