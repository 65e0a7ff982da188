// Stand-in for SourceGrid.dll (not served): positions, ranges, regions, the cell context and the enums the code uses.
// Own code written from the callers; only the members the code calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace SourceGrid
{
    /// <summary>A cell position (row, column).</summary>
    [Serializable]
    public struct Position
    {
        public static readonly Position Empty = new Position(EmptyIndex, EmptyIndex);
        public const int EmptyIndex = -1;
        private int m_intRow, m_intColumn;
        public Position(int row, int column) { m_intRow = row; m_intColumn = column; }
        public int Row { get { return m_intRow; } }
        public int Column { get { return m_intColumn; } }
        public bool IsEmpty() { return m_intRow == EmptyIndex || m_intColumn == EmptyIndex; }
        public static bool operator ==(Position a, Position b) { return a.m_intRow == b.m_intRow && a.m_intColumn == b.m_intColumn; }
        public static bool operator !=(Position a, Position b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Position && (Position)obj == this; }
        public override int GetHashCode() { return m_intRow * 7919 ^ m_intColumn; }
        public override string ToString() { return m_intRow + ";" + m_intColumn; }
    }

    /// <summary>A list of positions.</summary>
    public class PositionCollection : List<Position>
    {
        public PositionCollection() { }
        public PositionCollection(IEnumerable<Position> items) : base(items) { }
    }

    /// <summary>A rectangular range of cells; Start is the top-left and End the bottom-right position.</summary>
    [Serializable]
    public struct Range
    {
        public static readonly Range Empty = new Range(Position.Empty, Position.Empty, false);
        private Position m_posStart, m_posEnd;

        public Range(int startRow, int startCol, int endRow, int endCol)
        {
            m_posStart = new Position(Math.Min(startRow, endRow), Math.Min(startCol, endCol));
            m_posEnd = new Position(Math.Max(startRow, endRow), Math.Max(startCol, endCol));
        }
        public Range(Position start, Position end) : this(start.Row, start.Column, end.Row, end.Column) { }
        public Range(Position pos) : this(pos, pos) { }
        private Range(Position start, Position end, bool normalize) { m_posStart = start; m_posEnd = end; }

        public Position Start { get { return m_posStart; } set { this = new Range(value, m_posEnd); } }
        public Position End { get { return m_posEnd; } set { this = new Range(m_posStart, value); } }
        public bool IsEmpty() { return m_posStart.IsEmpty() || m_posEnd.IsEmpty(); }
        public int RowsCount { get { return IsEmpty() ? 0 : m_posEnd.Row - m_posStart.Row + 1; } }
        public int ColumnsCount { get { return IsEmpty() ? 0 : m_posEnd.Column - m_posStart.Column + 1; } }
        public int Count { get { return RowsCount * ColumnsCount; } }

        public bool Contains(Position p)
        {
            return !IsEmpty() && p.Row >= m_posStart.Row && p.Row <= m_posEnd.Row && p.Column >= m_posStart.Column && p.Column <= m_posEnd.Column;
        }
        public bool Contains(Range r) { return !r.IsEmpty() && Contains(r.Start) && Contains(r.End); }
        public bool IntersectsWith(Range r)
        {
            return !IsEmpty() && !r.IsEmpty() && r.m_posStart.Row <= m_posEnd.Row && r.m_posEnd.Row >= m_posStart.Row
                && r.m_posStart.Column <= m_posEnd.Column && r.m_posEnd.Column >= m_posStart.Column;
        }
        public static Range Union(Range a, Range b)
        {
            if (a.IsEmpty()) return b;
            if (b.IsEmpty()) return a;
            return new Range(Math.Min(a.Start.Row, b.Start.Row), Math.Min(a.Start.Column, b.Start.Column), Math.Max(a.End.Row, b.End.Row), Math.Max(a.End.Column, b.End.Column));
        }
        /// <summary>Every position of the range, row by row.</summary>
        public PositionCollection GetCellsPositions()
        {
            PositionCollection list = new PositionCollection();
            if (IsEmpty()) return list;
            for (int r = m_posStart.Row; r <= m_posEnd.Row; r++)
                for (int c = m_posStart.Column; c <= m_posEnd.Column; c++)
                    list.Add(new Position(r, c));
            return list;
        }
        public static bool operator ==(Range a, Range b) { return a.m_posStart == b.m_posStart && a.m_posEnd == b.m_posEnd; }
        public static bool operator !=(Range a, Range b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Range && (Range)obj == this; }
        public override int GetHashCode() { return m_posStart.GetHashCode() ^ (m_posEnd.GetHashCode() << 3); }
        public override string ToString() { return m_posStart + " - " + m_posEnd; }
    }

    /// <summary>A set of ranges (the selection).</summary>
    public class RangeRegion : IEnumerable<Range>
    {
        private List<Range> m_lstRanges = new List<Range>();
        public RangeRegion() { }
        public RangeRegion(Range range) { Add(range); }
        public RangeRegion(Position pos) { Add(new Range(pos)); }

        public void Add(Range range) { if (!range.IsEmpty() && !m_lstRanges.Contains(range)) m_lstRanges.Add(range); }
        public void Add(RangeRegion region) { foreach (Range r in region.m_lstRanges) Add(r); }
        public void Remove(Range range) { m_lstRanges.Remove(range); }
        public void Clear() { m_lstRanges.Clear(); }
        public bool IsEmpty() { return m_lstRanges.Count == 0; }
        public int Count { get { return m_lstRanges.Count; } }
        public Range this[int index] { get { return m_lstRanges[index]; } }
        public bool Contains(Position p) { foreach (Range r in m_lstRanges) if (r.Contains(p)) return true; return false; }
        public bool Contains(Range range) { foreach (Position p in range.GetCellsPositions()) if (!Contains(p)) return false; return !range.IsEmpty(); }
        public bool IntersectsWith(Range range) { foreach (Range r in m_lstRanges) if (r.IntersectsWith(range)) return true; return false; }
        public RangeCollection GetRanges() { return new RangeCollection(m_lstRanges); }
        /// <summary>Every selected position once, in the order the ranges were added.</summary>
        public PositionCollection GetCellsPositions()
        {
            PositionCollection list = new PositionCollection();
            HashSet<Position> seen = new HashSet<Position>();
            foreach (Range r in m_lstRanges)
                foreach (Position p in r.GetCellsPositions())
                    if (seen.Add(p)) list.Add(p);
            return list;
        }
        /// <summary>The distinct rows of the region, ascending.</summary>
        public int[] GetRowsIndex()
        {
            SortedSet<int> rows = new SortedSet<int>();
            foreach (Range r in m_lstRanges) for (int i = r.Start.Row; i <= r.End.Row; i++) rows.Add(i);
            return new List<int>(rows).ToArray();
        }
        /// <summary>The distinct columns of the region, ascending.</summary>
        public int[] GetColumnsIndex()
        {
            SortedSet<int> cols = new SortedSet<int>();
            foreach (Range r in m_lstRanges) for (int i = r.Start.Column; i <= r.End.Column; i++) cols.Add(i);
            return new List<int>(cols).ToArray();
        }
        /// <summary>The smallest range holding every range of the region.</summary>
        public Range GetBoundsRange()
        {
            Range b = Range.Empty;
            foreach (Range r in m_lstRanges) b = Range.Union(b, r);
            return b;
        }
        public IEnumerator<Range> GetEnumerator() { return m_lstRanges.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_lstRanges.GetEnumerator(); }
    }

    public class RangeCollection : List<Range>
    {
        public RangeCollection() { }
        public RangeCollection(IEnumerable<Range> items) : base(items) { }
    }

    public class RangeRegionChangedEventArgs : EventArgs
    {
        public RangeRegionChangedEventArgs(RangeRegion added, RangeRegion removed) { AddedRange = added; RemovedRange = removed; }
        public RangeRegion AddedRange;
        public RangeRegion RemovedRange;
    }
    public delegate void RangeRegionChangedEventHandler(object sender, RangeRegionChangedEventArgs e);

    /// <summary>How an editor starts editing.</summary>
    [Flags]
    public enum EditableMode
    {
        None = 0,
        Focus = 1,
        DoubleClick = 2,
        SingleClick = 4,
        AnyKey = 8,
        F2Key = 16,
        Default = DoubleClick | AnyKey | F2Key
    }

    public enum GridSelectionMode { Cell = 0, Row = 1, Column = 2 }

    public enum CellOptimizeMode { Default = 0, ForRows = 1, ForColumns = 2 }

    [Flags]
    public enum ClipboardMode { None = 0, Copy = 1, Cut = 2, Paste = 4, Delete = 8, All = Copy | Cut | Paste | Delete }

    /// <summary>Cell kinds of the temperature chart (DrawCell.Type): 18 is a fixed cell whose text is built from
    /// FirstDisplayS segments and patient fields, as the chart code builds it.</summary>
    public enum clsCellType
    {
        FixationCell = 18
    }

    /// <summary>Patient fields a fixed cell of the temperature chart shows (codes as the chart code reads them; 999 = none).</summary>
    public enum clsFixationInfo
    {
        Bed = 1,
        Area = 2,
        Sex = 3,
        Age = 4,
        InpatientID = 5,
        Dept = 6,
        Name = 7,
        InHostipitalTime = 8,
        Diagnose = 9,
        InHostipitalShortTime = 10
    }
}

