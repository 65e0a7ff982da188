// Stand-in for Microsoft.Office.Interop.Excel (the Excel primary interop assembly), which no
// registry serves. Excel itself is a host program that is not rebuilt and is not installed here:
// creating an Application fails the way COM does when Excel is absent (class not registered), so
// the callers take their "Excel not available" path. The other types only carry the members the
// callers name, so that their code compiles.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }

    public enum XlDVType
    {
        xlValidateList = 3
    }

    public enum XlDVAlertStyle
    {
        xlValidAlertStop = 1
    }

    public enum XlBorderWeight
    {
        xlHairline = 1,
        xlThin = 2,
        xlMedium = -4138,
        xlThick = 4
    }

    public enum XlBordersIndex
    {
        xlDiagonalDown = 5,
        xlDiagonalUp = 6,
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlEdgeRight = 10,
        xlInsideVertical = 11,
        xlInsideHorizontal = 12
    }

    public enum XlColorIndex
    {
        xlColorIndexAutomatic = -4105,
        xlColorIndexNone = -4142
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152
    }

    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlLineStyleNone = -4142
    }

    /// <summary>
    /// The Excel application. Excel is not installed: the constructor throws COMException
    /// REGDB_E_CLASSNOTREG, as creating the COM class does on a machine without Excel.
    /// </summary>
    public class Application
    {
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        public Application()
        {
            throw new COMException("Retrieving the COM class factory for component with CLSID {00024500-0000-0000-C000-000000000046} failed: Class not registered (Microsoft Excel is not installed).", REGDB_E_CLASSNOTREG);
        }

        public Workbooks Workbooks { get; private set; }

        public void Quit()
        {
        }
    }

    /// <summary>
    /// The creatable Excel application class; like Application, it throws because Excel is not installed.
    /// </summary>
    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        public Workbook Add(object Template)
        {
            return new Workbook();
        }

        public void Close()
        {
        }
    }

    public class Workbook
    {
        private readonly Sheets m_objSheets = new Sheets();

        public Sheets Worksheets
        {
            get { return m_objSheets; }
        }

        public bool Saved { get; set; }

        public void SaveCopyAs(object Filename)
        {
        }
    }

    /// <summary>
    /// The sheets of a workbook, numbered from 1.
    /// </summary>
    public class Sheets
    {
        private readonly List<Worksheet> m_lstSheets = new List<Worksheet> { new Worksheet() };

        public object this[object Index]
        {
            get { return m_lstSheets[Convert.ToInt32(Index) - 1]; }
        }
    }

    public class Worksheet
    {
        private readonly Range m_objCells = new Range();

        public Range Cells
        {
            get { return m_objCells; }
        }

        /// <summary>
        /// Range[Cell1, Cell2]
        /// </summary>
        public Range Range
        {
            get { return m_objCells; }
        }

        public Range Columns
        {
            get { return m_objCells; }
        }
    }

    public class Range
    {
        private readonly Dictionary<string, object> m_dicValues = new Dictionary<string, object>();

        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                object objValue;
                return m_dicValues.TryGetValue(RowIndex + "," + ColumnIndex, out objValue) ? objValue : null;
            }
            set { m_dicValues[RowIndex + "," + ColumnIndex] = value; }
        }

        public Range EntireColumn
        {
            get { return this; }
        }

        public object AutoFit()
        {
            return null;
        }

        private readonly Font m_objFont = new Font();
        private readonly Borders m_objBorders = new Borders();

        public object HorizontalAlignment { get; set; }

        public Font Font
        {
            get { return m_objFont; }
        }

        public Borders Borders
        {
            get { return m_objBorders; }
        }

        /// <summary>
        /// Sets the four edge borders of the range.
        /// </summary>
        public object BorderAround(object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, object Color)
        {
            foreach (XlBordersIndex enmEdge in new XlBordersIndex[] { XlBordersIndex.xlEdgeLeft, XlBordersIndex.xlEdgeTop, XlBordersIndex.xlEdgeBottom, XlBordersIndex.xlEdgeRight })
            {
                m_objBorders[enmEdge].LineStyle = LineStyle;
                m_objBorders[enmEdge].Weight = Weight;
                m_objBorders[enmEdge].ColorIndex = ColorIndex;
                m_objBorders[enmEdge].Color = Color;
            }
            return true;
        }
    }

    public class Font
    {
        public object Bold { get; set; }

        public object Size { get; set; }
    }

    /// <summary>
    /// The borders of a range, one per XlBordersIndex.
    /// </summary>
    public class Borders
    {
        private readonly Dictionary<XlBordersIndex, Border> m_dicBorders = new Dictionary<XlBordersIndex, Border>();

        public Border this[XlBordersIndex Index]
        {
            get
            {
                Border objBorder;
                if (!m_dicBorders.TryGetValue(Index, out objBorder))
                {
                    objBorder = new Border();
                    m_dicBorders[Index] = objBorder;
                }
                return objBorder;
            }
        }
    }

    public class Border
    {
        public object LineStyle { get; set; }

        public object Weight { get; set; }

        public object ColorIndex { get; set; }

        public object Color { get; set; }
    }
}
