// Stand-in for Excel.Range and Excel.Borders of the Excel automation interop (Interop.Excel.dll):
// a block of cells of a Worksheet stand-in, seen as cells, rows or columns.
using System;
using System.Text.RegularExpressions;

namespace Excel
{
    public class Range
    {
        internal const int s_intMaxRow = 1048576;
        internal const int s_intMaxColumn = 16384;

        internal enum enmView
        {
            Cells,
            Rows,
            Columns
        }

        private readonly Worksheet m_objSheet;
        internal readonly int m_intRow1;
        internal readonly int m_intColumn1;
        internal readonly int m_intRow2;
        internal readonly int m_intColumn2;
        private readonly enmView m_enmView;

        internal Range(Worksheet p_objSheet, int p_intRow1, int p_intColumn1, int p_intRow2, int p_intColumn2, enmView p_enmView)
        {
            m_objSheet = p_objSheet;
            m_intRow1 = p_intRow1;
            m_intColumn1 = p_intColumn1;
            m_intRow2 = p_intRow2;
            m_intColumn2 = p_intColumn2;
            m_enmView = p_enmView;
        }

        public Worksheet Worksheet
        {
            get { return m_objSheet; }
        }

        public int Row
        {
            get { return m_intRow1; }
        }

        public int Column
        {
            get { return m_intColumn1; }
        }

        /// <summary>The same cells seen as rows.</summary>
        public Range Rows
        {
            get { return new Range(m_objSheet, m_intRow1, m_intColumn1, m_intRow2, m_intColumn2, enmView.Rows); }
        }

        /// <summary>The same cells seen as columns.</summary>
        public Range Columns
        {
            get { return new Range(m_objSheet, m_intRow1, m_intColumn1, m_intRow2, m_intColumn2, enmView.Columns); }
        }

        /// <summary>The number of rows, of columns or of cells, as the range is seen.</summary>
        public int Count
        {
            get
            {
                switch (m_enmView)
                {
                    case enmView.Rows:
                        return m_intRow2 - m_intRow1 + 1;
                    case enmView.Columns:
                        return m_intColumn2 - m_intColumn1 + 1;
                    default:
                        return (m_intRow2 - m_intRow1 + 1) * (m_intColumn2 - m_intColumn1 + 1);
                }
            }
        }

        /// <summary>Row n of a row view, column n of a column view, or the cell at (row, column) counted from the range's corner.</summary>
        public object get_Item(object RowIndex, object ColumnIndex = null)
        {
            return this[RowIndex, ColumnIndex];
        }

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public Range this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                int intFirst = Convert.ToInt32(RowIndex);
                bool blnOneIndex = ColumnIndex == null || ColumnIndex is System.Reflection.Missing;
                if (blnOneIndex && m_enmView == enmView.Rows)
                {
                    int intRow = m_intRow1 + intFirst - 1;
                    return new Range(m_objSheet, intRow, m_intColumn1, intRow, m_intColumn2, enmView.Rows);
                }
                if (blnOneIndex && m_enmView == enmView.Columns)
                {
                    int intColumn = m_intColumn1 + intFirst - 1;
                    return new Range(m_objSheet, m_intRow1, intColumn, m_intRow2, intColumn, enmView.Columns);
                }
                int intCellRow = m_intRow1 + intFirst - 1;
                int intCellColumn = m_intColumn1 + (blnOneIndex ? 1 : Convert.ToInt32(ColumnIndex)) - 1;
                return new Range(m_objSheet, intCellRow, intCellColumn, intCellRow, intCellColumn, enmView.Cells);
            }
            set
            {
                // As in Excel, assigning to a cell sets its value (a text reaches here through the conversion below).
                this[RowIndex, ColumnIndex].Value2 = value.m_objValue;
            }
        }

        /// <summary>The value that an assignment of a text to a cell carries.</summary>
        private object m_objValue;

        public static implicit operator Range(string p_strValue)
        {
            return new Range(null, 0, 0, 0, 0, enmView.Cells) { m_objValue = p_strValue };
        }

        /// <summary>
        /// The value of the corner cell; setting it fills every cell of the range, or the corner
        /// cell alone when the range was merged.
        /// </summary>
        public object Value2
        {
            get
            {
                object objValue;
                m_objSheet.m_dicValues.TryGetValue(Worksheet.s_lngKey(m_intRow1, m_intColumn1), out objValue);
                return objValue;
            }
            set
            {
                if (m_blnIsMerged())
                {
                    m_mthSet(m_intRow1, m_intColumn1, value);
                    return;
                }
                for (int intRow = m_intRow1; intRow <= m_intRow2; intRow++)
                {
                    for (int intColumn = m_intColumn1; intColumn <= m_intColumn2; intColumn++)
                    {
                        m_mthSet(intRow, intColumn, value);
                    }
                }
            }
        }

        public object Value
        {
            get { return Value2; }
            set { Value2 = value; }
        }

        public object Text
        {
            get { return Convert.ToString(Value2); }
        }

        private void m_mthSet(int p_intRow, int p_intColumn, object p_objValue)
        {
            long lngKey = Worksheet.s_lngKey(p_intRow, p_intColumn);
            if (p_objValue == null)
            {
                m_objSheet.m_dicValues.Remove(lngKey);
            }
            else
            {
                m_objSheet.m_dicValues[lngKey] = p_objValue;
            }
        }

        private bool m_blnIsMerged()
        {
            foreach (int[] arrArea in m_objSheet.m_lstMerged)
            {
                if (arrArea[0] == m_intRow1 && arrArea[1] == m_intColumn1 && arrArea[2] == m_intRow2 && arrArea[3] == m_intColumn2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Inserts as many empty rows as the range has, above it (cells move down).</summary>
        public object Insert(object Shift = null, object CopyOrigin = null)
        {
            m_objSheet.m_mthInsertRows(m_intRow1, m_intRow2 - m_intRow1 + 1);
            return true;
        }

        /// <summary>Records the range as one merged cell.</summary>
        public void Merge(object Across = null)
        {
            if (!m_blnIsMerged())
            {
                m_objSheet.m_lstMerged.Add(new int[] { m_intRow1, m_intColumn1, m_intRow2, m_intColumn2 });
            }
        }

        /// <summary>Kept for each cell of the range.</summary>
        public object HorizontalAlignment
        {
            get
            {
                object objValue;
                m_objSheet.m_dicAlignments.TryGetValue(Worksheet.s_lngKey(m_intRow1, m_intColumn1), out objValue);
                return objValue ?? XlHAlign.xlHAlignGeneral;
            }
            set
            {
                int intLastRow = Math.Min(m_intRow2, m_intRow1 + 65535);
                for (int intRow = m_intRow1; intRow <= intLastRow; intRow++)
                {
                    for (int intColumn = m_intColumn1; intColumn <= Math.Min(m_intColumn2, m_intColumn1 + 1023); intColumn++)
                    {
                        m_objSheet.m_dicAlignments[Worksheet.s_lngKey(intRow, intColumn)] = value;
                    }
                }
            }
        }

        /// <summary>Kept for each row of the range.</summary>
        public object RowHeight
        {
            get
            {
                object objValue;
                m_objSheet.m_dicRowHeights.TryGetValue(m_intRow1, out objValue);
                return objValue;
            }
            set
            {
                for (int intRow = m_intRow1; intRow <= Math.Min(m_intRow2, m_intRow1 + 65535); intRow++)
                {
                    m_objSheet.m_dicRowHeights[intRow] = value;
                }
            }
        }

        private readonly Borders m_objBorders = new Borders();

        public Borders Borders
        {
            get { return m_objBorders; }
        }

        /// <summary>A cell or block from an address such as "B2" or "A1:C3", or a Range itself.</summary>
        internal static Range s_objResolve(Worksheet p_objSheet, object p_objCell)
        {
            Range objRange = p_objCell as Range;
            if (objRange != null)
            {
                return objRange;
            }
            string[] arrParts = Convert.ToString(p_objCell).Replace("$", "").Split(':');
            int[] arrFirst = s_arrParse(arrParts[0]);
            int[] arrLast = arrParts.Length > 1 ? s_arrParse(arrParts[1]) : arrFirst;
            return new Range(p_objSheet, Math.Min(arrFirst[0], arrLast[0]), Math.Min(arrFirst[1], arrLast[1]),
                Math.Max(arrFirst[0], arrLast[0]), Math.Max(arrFirst[1], arrLast[1]), enmView.Cells);
        }

        private static int[] s_arrParse(string p_strAddress)
        {
            Match objMatch = Regex.Match(p_strAddress.Trim().ToUpperInvariant(), "^([A-Z]+)([0-9]+)$");
            if (!objMatch.Success)
            {
                throw new ArgumentException("Not a cell address: " + p_strAddress);
            }
            int intColumn = 0;
            foreach (char chrLetter in objMatch.Groups[1].Value)
            {
                intColumn = intColumn * 26 + (chrLetter - 'A' + 1);
            }
            return new int[] { int.Parse(objMatch.Groups[2].Value), intColumn };
        }
    }

    public class Borders
    {
        /// <summary>Kept only.</summary>
        public object LineStyle { get; set; }
    }
}
