// Stand-in for Excel.Workbook / Excel._Workbook / Excel.Sheets of the Excel automation interop
// (Interop.Excel.dll): an in-memory workbook, saved as tab-separated text (its first sheet).
using System;
using System.Collections.Generic;

namespace Excel
{
    public interface _Workbook
    {
        void SaveCopyAs(object Filename);

        void Close(object SaveChanges, object Filename, object RouteWorkbook);
    }

    public class Workbook : _Workbook
    {
        private readonly Workbooks m_objOwner;
        private readonly Sheets m_objSheets = new Sheets();

        internal Workbook(Workbooks p_objOwner, string p_strFullName)
        {
            m_objOwner = p_objOwner;
            FullName = p_strFullName;
        }

        public string FullName { get; private set; }

        /// <summary>Whether the workbook counts as saved; closing never asks here.</summary>
        public bool Saved { get; set; }

        public Sheets Worksheets
        {
            get { return m_objSheets; }
        }

        public Sheets Sheets
        {
            get { return m_objSheets; }
        }

        /// <summary>Writes the first sheet to the file; the workbook keeps its own name.</summary>
        public void SaveCopyAs(object Filename)
        {
            m_objSheets.First.m_mthSave(Convert.ToString(Filename));
        }

        /// <summary>Writes the first sheet to the file, which becomes the workbook's name.</summary>
        public void SaveAs(object Filename)
        {
            FullName = Convert.ToString(Filename);
            m_objSheets.First.m_mthSave(FullName);
        }

        /// <summary>Writes the workbook to the file it was opened from or saved as.</summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(FullName))
            {
                throw new InvalidOperationException("The workbook has no file name; use SaveAs.");
            }
            m_objSheets.First.m_mthSave(FullName);
        }

        /// <summary>Closes the workbook; with SaveChanges true and a file name it is saved first.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                string strFile = Filename is string ? (string)Filename : FullName;
                if (!string.IsNullOrEmpty(strFile))
                {
                    SaveAs(strFile);
                }
            }
            m_objOwner.m_mthRemove(this);
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> m_lstSheets = new List<Worksheet>();

        public int Count
        {
            get { return m_lstSheets.Count; }
        }

        internal Worksheet First
        {
            get { return m_lstSheets[0]; }
        }

        /// <summary>A sheet by its number (from 1) or its name.</summary>
        public object this[object Index]
        {
            get
            {
                if (Index is string)
                {
                    foreach (Worksheet objSheet in m_lstSheets)
                    {
                        if (string.Equals(objSheet.Name, (string)Index, StringComparison.OrdinalIgnoreCase))
                        {
                            return objSheet;
                        }
                    }
                    throw new ArgumentException("No sheet named " + Index);
                }
                return m_lstSheets[Convert.ToInt32(Index) - 1];
            }
        }

        /// <summary>Adds an empty sheet named "SheetN".</summary>
        public Worksheet Add()
        {
            Worksheet objSheet = new Worksheet("Sheet" + (m_lstSheets.Count + 1));
            m_lstSheets.Add(objSheet);
            return objSheet;
        }
    }
}
