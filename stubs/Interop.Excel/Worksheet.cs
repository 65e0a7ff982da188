// Stand-in for Excel.Worksheet of the Excel automation interop (Interop.Excel.dll): the cells of
// one sheet in memory, numbered from 1 as Excel numbers rows and columns.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Excel
{
    public class Worksheet
    {
        internal readonly Dictionary<long, object> m_dicValues = new Dictionary<long, object>();
        internal readonly Dictionary<long, object> m_dicAlignments = new Dictionary<long, object>();
        internal readonly Dictionary<int, object> m_dicRowHeights = new Dictionary<int, object>();
        internal readonly List<int[]> m_lstMerged = new List<int[]>();

        internal Worksheet(string p_strName)
        {
            Name = p_strName;
        }

        public string Name { get; set; }

        internal static long s_lngKey(int p_intRow, int p_intColumn)
        {
            return ((long)p_intRow << 20) | (uint)p_intColumn;
        }

        /// <summary>All rows; Rows.get_Item(n) or Rows[n] is row n.</summary>
        public Range Rows
        {
            get { return new Range(this, 1, 1, Range.s_intMaxRow, Range.s_intMaxColumn, Range.enmView.Rows); }
        }

        /// <summary>All columns.</summary>
        public Range Columns
        {
            get { return new Range(this, 1, 1, Range.s_intMaxRow, Range.s_intMaxColumn, Range.enmView.Columns); }
        }

        /// <summary>All cells; Cells[row, column] is one cell.</summary>
        public Range Cells
        {
            get { return new Range(this, 1, 1, Range.s_intMaxRow, Range.s_intMaxColumn, Range.enmView.Cells); }
        }

        /// <summary>From A1 to the last row and column that hold a value (A1 alone when the sheet is empty).</summary>
        public Range UsedRange
        {
            get
            {
                int intMaxRow = 1;
                int intMaxColumn = 1;
                foreach (long lngKey in m_dicValues.Keys)
                {
                    intMaxRow = Math.Max(intMaxRow, (int)(lngKey >> 20));
                    intMaxColumn = Math.Max(intMaxColumn, (int)(lngKey & 0xFFFFF));
                }
                return new Range(this, 1, 1, intMaxRow, intMaxColumn, Range.enmView.Cells);
            }
        }

        /// <summary>A range from its address ("B2", "A1:C3") or from two corners (addresses or ranges).</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range objFirst = Range.s_objResolve(this, Cell1);
            if (Cell2 == null || Cell2 is System.Reflection.Missing)
            {
                return objFirst;
            }
            Range objSecond = Range.s_objResolve(this, Cell2);
            return new Range(this,
                Math.Min(objFirst.m_intRow1, objSecond.m_intRow1), Math.Min(objFirst.m_intColumn1, objSecond.m_intColumn1),
                Math.Max(objFirst.m_intRow2, objSecond.m_intRow2), Math.Max(objFirst.m_intColumn2, objSecond.m_intColumn2),
                Range.enmView.Cells);
        }

        /// <summary>Moves rows p_intRow and below down by p_intCount rows.</summary>
        internal void m_mthInsertRows(int p_intRow, int p_intCount)
        {
            m_mthShift(m_dicValues, p_intRow, p_intCount);
            m_mthShift(m_dicAlignments, p_intRow, p_intCount);
            Dictionary<int, object> dicHeights = new Dictionary<int, object>();
            foreach (KeyValuePair<int, object> objPair in m_dicRowHeights)
            {
                dicHeights[objPair.Key >= p_intRow ? objPair.Key + p_intCount : objPair.Key] = objPair.Value;
            }
            m_dicRowHeights.Clear();
            foreach (KeyValuePair<int, object> objPair in dicHeights)
            {
                m_dicRowHeights[objPair.Key] = objPair.Value;
            }
            foreach (int[] arrArea in m_lstMerged)
            {
                if (arrArea[0] >= p_intRow)
                {
                    arrArea[0] += p_intCount;
                    arrArea[2] += p_intCount;
                }
            }
        }

        private static void m_mthShift(Dictionary<long, object> p_dicCells, int p_intRow, int p_intCount)
        {
            List<KeyValuePair<long, object>> lstCells = new List<KeyValuePair<long, object>>(p_dicCells);
            p_dicCells.Clear();
            foreach (KeyValuePair<long, object> objPair in lstCells)
            {
                int intRow = (int)(objPair.Key >> 20);
                int intColumn = (int)(objPair.Key & 0xFFFFF);
                p_dicCells[s_lngKey(intRow >= p_intRow ? intRow + p_intCount : intRow, intColumn)] = objPair.Value;
            }
        }

        /// <summary>Reads tab-separated text: one row a line, one cell a field.</summary>
        internal void m_mthLoad(string p_strFileName)
        {
            string[] arrLines = File.ReadAllLines(p_strFileName, Encoding.Default);
            for (int intRow = 0; intRow < arrLines.Length; intRow++)
            {
                string[] arrCells = arrLines[intRow].Split('\t');
                for (int intColumn = 0; intColumn < arrCells.Length; intColumn++)
                {
                    if (arrCells[intColumn].Length > 0)
                    {
                        m_dicValues[s_lngKey(intRow + 1, intColumn + 1)] = arrCells[intColumn];
                    }
                }
            }
        }

        /// <summary>Writes the used range as tab-separated text.</summary>
        internal void m_mthSave(string p_strFileName)
        {
            Range objUsed = UsedRange;
            using (StreamWriter objWriter = new StreamWriter(p_strFileName, false, Encoding.Default))
            {
                for (int intRow = 1; intRow <= objUsed.m_intRow2; intRow++)
                {
                    string[] arrCells = new string[objUsed.m_intColumn2];
                    for (int intColumn = 1; intColumn <= objUsed.m_intColumn2; intColumn++)
                    {
                        object objValue;
                        m_dicValues.TryGetValue(s_lngKey(intRow, intColumn), out objValue);
                        arrCells[intColumn - 1] = objValue == null ? "" : Convert.ToString(objValue).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
                    }
                    objWriter.WriteLine(string.Join("\t", arrCells));
                }
            }
        }
    }
}
