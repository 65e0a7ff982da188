// Stand-in for Excel.Application of the Excel automation interop (Interop.Excel.dll): Excel itself
// is a host program that is not installed here, so creating the application fails as COM does
// without Excel ("class not registered"). The other types only carry the members the code calls.
using System.Collections.Generic;

namespace Excel
{
    public abstract class _Application
    {
        public Application Application
        {
            get { return (Application)this; }
        }

        public abstract void Quit();
    }

    public class Application : _Application
    {
        private readonly Workbooks m_objWorkbooks;

        public Application()
        {
            throw new System.Runtime.InteropServices.COMException("Class not registered (Excel is not installed)", unchecked((int)0x80040154));
        }

        public Workbooks Workbooks
        {
            get { return m_objWorkbooks; }
        }

        /// <summary>The workbook opened or added last, or null.</summary>
        public Workbook ActiveWorkbook
        {
            get { return m_objWorkbooks.Last; }
        }

        public bool Visible { get; set; }

        public bool DisplayAlerts { get; set; }

        /// <summary>Closes every workbook without saving.</summary>
        public override void Quit()
        {
            m_objWorkbooks.m_mthCloseAll();
        }
    }

    /// <summary>The creatable class of the application, which the code also names.</summary>
    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly Application m_objApplication;
        private readonly List<Workbook> m_lstBooks = new List<Workbook>();

        internal Workbooks(Application p_objApplication)
        {
            m_objApplication = p_objApplication;
        }

        public Application Application
        {
            get { return m_objApplication; }
        }

        public int Count
        {
            get { return m_lstBooks.Count; }
        }

        internal Workbook Last
        {
            get { return m_lstBooks.Count == 0 ? null : m_lstBooks[m_lstBooks.Count - 1]; }
        }

        /// <summary>A new workbook with one empty sheet, "Sheet1".</summary>
        public Workbook Add(object Template = null)
        {
            Workbook objBook = new Workbook(this, null);
            objBook.Worksheets.Add();
            m_lstBooks.Add(objBook);
            return objBook;
        }

        /// <summary>Reads a tab-separated text file into a workbook of one sheet.</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
            object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
            object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            Workbook objBook = new Workbook(this, Filename);
            Worksheet objSheet = objBook.Worksheets.Add();
            objSheet.m_mthLoad(Filename);
            m_lstBooks.Add(objBook);
            return objBook;
        }

        /// <summary>Closes every workbook without saving.</summary>
        public void Close()
        {
            m_mthCloseAll();
        }

        internal void m_mthRemove(Workbook p_objBook)
        {
            m_lstBooks.Remove(p_objBook);
        }

        internal void m_mthCloseAll()
        {
            m_lstBooks.Clear();
        }
    }
}
