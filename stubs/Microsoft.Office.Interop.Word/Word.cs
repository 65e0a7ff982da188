// Stand-in for Microsoft.Office.Interop.Word (the Word primary interop assembly), which no registry
// serves. Word itself is a host program that is not rebuilt and is not installed here: creating an
// Application fails the way COM does when Word is absent (class not registered), so the callers
// take their "Word not available" path. The other types can only be reached through an
// Application; they carry just the members the callers name.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The Word application. Word is not installed: the constructor throws COMException
    /// REGDB_E_CLASSNOTREG, as creating the COM class does on a machine without Word.
    /// </summary>
    public class Application
    {
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        public Application()
        {
            throw new COMException("Retrieving the COM class factory for component with CLSID {000209FF-0000-0000-C000-000000000046} failed: Class not registered (Microsoft Word is not installed).", REGDB_E_CLASSNOTREG);
        }

        public bool Visible { get; set; }

        public Documents Documents { get; private set; }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    public class Documents
    {
        internal Documents()
        {
        }

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return null;
        }
    }

    public class Document
    {
        internal Document()
        {
        }

        public Range Content { get; private set; }

        public Tables Tables { get; private set; }

        public Range Range(ref object Start, ref object End)
        {
            return null;
        }

        public void SaveAs(ref object FileName)
        {
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    public class Range
    {
        internal Range()
        {
        }

        public int End { get; set; }

        public string Text { get; set; }
    }

    public class Tables
    {
        internal Tables()
        {
        }

        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            return null;
        }
    }

    public class Table
    {
        internal Table()
        {
        }

        public Borders Borders { get; private set; }

        public Cell Cell(int Row, int Column)
        {
            return null;
        }
    }

    public class Borders
    {
        internal Borders()
        {
        }

        public int Enable { get; set; }
    }

    public class Cell
    {
        internal Cell()
        {
        }

        public Range Range { get; private set; }
    }
}
