// Stand-in for the Crystal Reports engine and viewer (CrystalDecisions.CrystalReports.Engine,
// CrystalDecisions.Windows.Forms, CrystalDecisions.Shared). A report renderer is not rebuilt: the
// document keeps the data tables handed to it and the viewer shows them in a grid.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CrystalDecisions.Shared
{
    /// <summary>导出格式（此处只为让 CrystalDecisions.Shared 命名空间存在；不导出）</summary>
    public enum ExportFormatType { NoFormat = 0 }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class SummaryInfo
    {
        public string ReportTitle { get; set; }
        public string ReportComments { get; set; }
    }

    public class Table
    {
        private readonly string m_strName;
        internal DataTable m_dtbData;
        internal Table(string name) { m_strName = name; }
        public string Name { get { return m_strName; } }
        public void SetDataSource(DataTable val) { m_dtbData = val; }
        public void SetDataSource(DataSet val) { m_dtbData = val != null && val.Tables.Count > 0 ? val.Tables[0] : null; }
    }

    public class Tables
    {
        private readonly Dictionary<string, Table> m_dicTables = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);
        internal readonly List<Table> m_lstOrder = new List<Table>();
        public Table this[string name]
        {
            get
            {
                Table t;
                if (!m_dicTables.TryGetValue(name, out t))
                {
                    t = new Table(name);
                    m_dicTables[name] = t;
                    m_lstOrder.Add(t);
                }
                return t;
            }
        }
        public int Count { get { return m_lstOrder.Count; } }
    }

    public class Database
    {
        private readonly Tables m_objTables = new Tables();
        public Tables Tables { get { return m_objTables; } }
    }

    public class ReportDocument : IDisposable
    {
        private readonly Database m_objDatabase = new Database();
        private readonly SummaryInfo m_objSummary = new SummaryInfo();
        private string m_strFileName;

        public Database Database { get { return m_objDatabase; } }
        public SummaryInfo SummaryInfo { get { return m_objSummary; } }
        public string FileName { get { return m_strFileName; } }

        /// <summary>记下报表文件名（报表格式不解析）</summary>
        public void Load(string filename)
        {
            if (!File.Exists(filename)) throw new FileNotFoundException("报表文件不存在", filename);
            m_strFileName = filename;
        }

        public event EventHandler Refreshed;
        public void Refresh() { if (Refreshed != null) Refreshed(this, EventArgs.Empty); }

        /// <summary>第一张有数据的表</summary>
        public DataTable m_dtbFirstData
        {
            get
            {
                foreach (Table t in m_objDatabase.Tables.m_lstOrder)
                    if (t.m_dtbData != null) return t.m_dtbData;
                return null;
            }
        }

        public void Close() { }
        public void Dispose() { }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    using CrystalDecisions.CrystalReports.Engine;

    public class CrystalReportViewer : UserControl
    {
        private readonly Label m_lblTitle = new Label();
        private readonly DataGridView m_dgvData = new DataGridView();
        private object m_objSource;

        public CrystalReportViewer()
        {
            m_lblTitle.Dock = DockStyle.Top;
            m_lblTitle.Height = 40;
            m_lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            m_dgvData.Dock = DockStyle.Fill;
            m_dgvData.ReadOnly = true;
            m_dgvData.AllowUserToAddRows = false;
            m_dgvData.RowHeadersVisible = false;
            this.Controls.Add(m_dgvData);
            this.Controls.Add(m_lblTitle);
        }

        public int ActiveViewIndex { get; set; }
        public bool DisplayBackgroundEdge { get; set; }
        public bool DisplayGroupTree { get; set; }
        public bool DisplayToolbar { get; set; }
        public string SelectionFormula { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowTextSearchButton { get; set; }

        public object ReportSource
        {
            get { return m_objSource; }
            set { m_objSource = value; RefreshReport(); }
        }

        public void RefreshReport()
        {
            ReportDocument doc = m_objSource as ReportDocument;
            if (doc == null) { m_dgvData.DataSource = null; m_lblTitle.Text = string.Empty; return; }
            string title = doc.SummaryInfo.ReportTitle ?? string.Empty;
            if (!string.IsNullOrEmpty(doc.SummaryInfo.ReportComments)) title += Environment.NewLine + doc.SummaryInfo.ReportComments;
            m_lblTitle.Text = title;
            m_dgvData.DataSource = doc.m_dtbFirstData;
        }
    }
}
