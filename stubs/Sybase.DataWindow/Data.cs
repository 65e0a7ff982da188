// Stand-in for Sybase.DataWindow.Data and Sybase.DataWindow.DataWindowRow of the Sybase DataWindow
// .NET library (Sybase.DataWindow.dll): a copy of a DataWindow's rows (its PrimaryData), row by row.
using System.Data;

namespace Sybase.DataWindow
{
    public class Data
    {
        private readonly DataWindowRow[] m_objsRows;

        internal Data(DataTable p_dtbData)
        {
            m_objsRows = new DataWindowRow[p_dtbData.Rows.Count];
            for (int intIndex = 0; intIndex < m_objsRows.Length; intIndex++)
            {
                m_objsRows[intIndex] = new DataWindowRow(p_dtbData.Rows[intIndex]);
            }
        }

        public DataWindowRow[] Rows
        {
            get { return m_objsRows; }
        }

        /// <summary>Row p_intRow, numbered from 1.</summary>
        public DataWindowRow GetRow(int p_intRow)
        {
            if (p_intRow < 1 || p_intRow > m_objsRows.Length)
            {
                throw new InvalidRowNumberException(p_intRow);
            }
            return m_objsRows[p_intRow - 1];
        }
    }

    public class DataWindowRow
    {
        private readonly DataColumnCollection m_objColumns;
        private readonly object[] m_objsItems;

        internal DataWindowRow(DataRow p_objRow)
        {
            m_objColumns = p_objRow.Table.Columns;
            m_objsItems = p_objRow.ItemArray;
        }

        /// <summary>The row's values in column order.</summary>
        public object[] Items
        {
            get { return m_objsItems; }
        }

        public object this[string p_strColumn]
        {
            get
            {
                DataColumn objColumn = m_objColumns[p_strColumn];
                if (objColumn == null)
                {
                    throw new InvalidColumnException(p_strColumn);
                }
                return m_objsItems[objColumn.Ordinal];
            }
        }
    }
}
