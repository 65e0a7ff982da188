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

    public class Workbooks
    {
        public Workbook Add(object Template)
        {
            return new Workbook();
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
    }
}
