// Stand-in for Sybase.DataWindow.DataStore of the Sybase DataWindow .NET library (Sybase.DataWindow.dll):
// a DataWindow without a window. Its rows live in an in-memory DataTable whose columns are made
// as the code first writes them (SetItem..., or a DataTable handed to Retrieve), numbered from 1 as
// the DataWindow numbers them. The DataWindow's own SQL engine, its layouts (.pbl libraries) and its
// renderer are not rebuilt: Retrieve without a DataTable reads nothing, Print and CalculateGroups do
// nothing, and Modify/Describe keep the layout attributes as plain strings.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Sybase.DataWindow
{
    public class DataStore : Component, ISupportInitialize
    {
        // The designer brackets its settings with BeginInit/EndInit; nothing is deferred here.
        public void BeginInit() { }

        public void EndInit() { }

        private readonly DataTable m_dtbData = new DataTable("data");
        private DataTable m_dtbFiltered;
        private readonly Dictionary<string, string> m_dicAttributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, DataWindowChild> m_dicChildren = new Dictionary<string, DataWindowChild>(StringComparer.OrdinalIgnoreCase);
        private readonly PrintProperties m_objPrintProperties = new PrintProperties();
        private string m_strDataWindowObject = "";
        private string m_strLibraryList = "";
        private string m_strSqlSelect = "";
        private string m_strSort = "";
        private string m_strFilter = "";
        private Transaction m_objTransaction;
        private int m_intCurrentRow;

        public DataStore()
        {
        }

        public DataStore(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>The rows in DataWindow order (row n is Rows[n - 1]); a DataWindowControl shows this table.</summary>
        internal DataTable Table
        {
            get { return m_dtbData; }
        }

        /// <summary>Raised after DataWindowObject was given a new object name.</summary>
        internal event EventHandler ObjectChanged;

        /// <summary>Raised after Modify, Create or SetFullState changed the attributes.</summary>
        internal event EventHandler AttributesChanged;

        /// <summary>
        /// The name of the DataWindow object. A new object starts with no rows, no columns and no
        /// modified attributes.
        /// </summary>
        public string DataWindowObject
        {
            get { return m_strDataWindowObject; }
            set
            {
                m_strDataWindowObject = value ?? "";
                m_mthClear();
                if (ObjectChanged != null)
                {
                    ObjectChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>The libraries that would hold the object; only kept.</summary>
        public string LibraryList
        {
            get { return m_strLibraryList; }
            set { m_strLibraryList = value ?? ""; }
        }

        public PrintProperties PrintProperties
        {
            get { return m_objPrintProperties; }
        }

        public int RowCount
        {
            get { return m_dtbData.Rows.Count; }
        }

        public int ColumnCount
        {
            get { return m_dtbData.Columns.Count; }
        }

        public int CurrentRow
        {
            get { return m_intCurrentRow; }
        }

        public Data PrimaryData
        {
            get { return new Data(m_dtbData); }
        }

        #region Rows
        /// <summary>
        /// Adds an empty row before row p_intRow, or after the last row when p_intRow is 0, and
        /// returns its number.
        /// </summary>
        public int InsertRow(int p_intRow)
        {
            if (p_intRow < 0 || p_intRow > m_dtbData.Rows.Count)
            {
                throw new InvalidRowNumberException(p_intRow);
            }
            DataRow objRow = m_dtbData.NewRow();
            if (p_intRow == 0)
            {
                m_dtbData.Rows.Add(objRow);
                return m_dtbData.Rows.Count;
            }
            m_dtbData.Rows.InsertAt(objRow, p_intRow - 1);
            return p_intRow;
        }

        public int InsertRow()
        {
            return InsertRow(0);
        }

        /// <summary>Removes row p_intRow, or the current row when p_intRow is 0.</summary>
        public int DeleteRow(int p_intRow)
        {
            int intRow = p_intRow == 0 ? CurrentRow : p_intRow;
            m_dtbData.Rows.Remove(m_objGetRow(intRow));
            return 1;
        }

        public void SetRow(int p_intRow)
        {
            m_intCurrentRow = p_intRow;
        }

        /// <summary>Removes every row (the filtered-out ones too); the columns stay.</summary>
        public void Reset()
        {
            m_dtbData.Rows.Clear();
            m_dtbFiltered = null;
            m_intCurrentRow = 0;
        }

        /// <summary>
        /// A DataTable given as the only argument is loaded as the result set. Any other retrieval
        /// would run the object's SQL in the DataWindow engine, which is not here: the rows stay as
        /// they are. Returns the number of rows.
        /// </summary>
        public int Retrieve(params object[] p_objArgs)
        {
            if (p_objArgs != null && p_objArgs.Length == 1 && p_objArgs[0] is DataTable)
            {
                m_mthLoad((DataTable)p_objArgs[0]);
            }
            return RowCount;
        }

        private void m_mthLoad(DataTable p_dtbSource)
        {
            Reset();
            foreach (DataColumn objColumn in p_dtbSource.Columns)
            {
                if (!m_dtbData.Columns.Contains(objColumn.ColumnName))
                {
                    m_dtbData.Columns.Add(objColumn.ColumnName, objColumn.DataType);
                }
            }
            m_dtbData.BeginLoadData();
            foreach (DataRow objSource in p_dtbSource.Rows)
            {
                if (objSource.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                DataRow objRow = m_dtbData.NewRow();
                foreach (DataColumn objColumn in p_dtbSource.Columns)
                {
                    objRow[objColumn.ColumnName] = objSource[objColumn];
                }
                m_dtbData.Rows.Add(objRow);
            }
            m_dtbData.EndLoadData();
        }

        /// <summary>
        /// Returns the first row from p_intStart to p_intEnd that matches the expression, or 0.
        /// </summary>
        public int FindRow(string p_strExpression, int p_intStart, int p_intEnd)
        {
            if (m_dtbData.Rows.Count == 0)
            {
                return 0;
            }
            HashSet<DataRow> setMatch = new HashSet<DataRow>(m_objSelect(m_dtbData, p_strExpression, ""));
            int intLast = Math.Min(p_intEnd, m_dtbData.Rows.Count);
            for (int intRow = Math.Max(p_intStart, 1); intRow <= intLast; intRow++)
            {
                if (setMatch.Contains(m_dtbData.Rows[intRow - 1]))
                {
                    return intRow;
                }
            }
            return 0;
        }
        #endregion

        #region Items
        public void SetItemString(int p_intRow, string p_strColumn, string p_strValue)
        {
            m_mthSetItem(p_intRow, p_strColumn, typeof(string), p_strValue);
        }

        public void SetItemString(int p_intRow, short p_shtColumn, string p_strValue)
        {
            m_mthSetItem(p_intRow, m_strColumnName(p_shtColumn), typeof(string), p_strValue);
        }

        public void SetItemSqlString(int p_intRow, string p_strColumn, SqlString p_strValue)
        {
            m_mthSetItem(p_intRow, p_strColumn, typeof(string), p_strValue.IsNull ? null : p_strValue.Value);
        }

        public void SetItemDecimal(int p_intRow, string p_strColumn, decimal p_decValue)
        {
            m_mthSetItem(p_intRow, p_strColumn, typeof(decimal), p_decValue);
        }

        public void SetItemSqlDecimal(int p_intRow, string p_strColumn, SqlDecimal p_decValue)
        {
            m_mthSetItem(p_intRow, p_strColumn, typeof(decimal), p_decValue.IsNull ? (object)null : p_decValue.Value);
        }

        public void SetItemDouble(int p_intRow, string p_strColumn, double p_dblValue)
        {
            m_mthSetItem(p_intRow, p_strColumn, typeof(double), p_dblValue);
        }

        public void SetItemDateTime(int p_intRow, string p_strColumn, DateTime p_dtmValue)
        {
            m_mthSetItem(p_intRow, p_strColumn, typeof(DateTime), p_dtmValue);
        }

        public void SetItemDate(int p_intRow, string p_strColumn, DateTime p_dtmValue)
        {
            m_mthSetItem(p_intRow, p_strColumn, typeof(DateTime), p_dtmValue.Date);
        }

        /// <summary>The value as text, or null for an empty (NULL) item.</summary>
        public string GetItemString(int p_intRow, string p_strColumn)
        {
            object objValue = m_objGetItem(p_intRow, p_strColumn);
            if (objValue == null)
            {
                return null;
            }
            if (objValue is DateTime)
            {
                return ((DateTime)objValue).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(objValue, CultureInfo.InvariantCulture);
        }

        public string GetItemString(int p_intRow, short p_shtColumn)
        {
            return GetItemString(p_intRow, m_strColumnName(p_shtColumn));
        }

        /// <summary>Whether the item is empty (NULL).</summary>
        public bool IsItemNull(int p_intRow, string p_strColumn)
        {
            return m_objGetItem(p_intRow, p_strColumn) == null;
        }

        /// <summary>The value as a number; an empty item gives 0.</summary>
        public decimal GetItemDecimal(int p_intRow, string p_strColumn)
        {
            object objValue = m_objGetItem(p_intRow, p_strColumn);
            if (objValue == null || (objValue is string && ((string)objValue).Trim() == ""))
            {
                return 0m;
            }
            return Convert.ToDecimal(objValue, CultureInfo.InvariantCulture);
        }

        /// <summary>The value as a date and time; an empty item gives DateTime.MinValue.</summary>
        public DateTime GetItemDateTime(int p_intRow, string p_strColumn)
        {
            object objValue = m_objGetItem(p_intRow, p_strColumn);
            if (objValue == null || (objValue is string && ((string)objValue).Trim() == ""))
            {
                return DateTime.MinValue;
            }
            return Convert.ToDateTime(objValue, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Writes one item. A column the object does not have yet is added, typed after the value;
        /// an existing column keeps its type and the value is converted to it.
        /// </summary>
        private void m_mthSetItem(int p_intRow, string p_strColumn, Type p_typColumn, object p_objValue)
        {
            DataRow objRow = m_objGetRow(p_intRow);
            DataColumn objColumn = m_dtbData.Columns[p_strColumn];
            if (objColumn == null)
            {
                objColumn = m_dtbData.Columns.Add(p_strColumn, p_typColumn);
                if (m_dtbFiltered != null)
                {
                    m_dtbFiltered.Columns.Add(p_strColumn, p_typColumn);
                }
            }
            if (p_objValue == null)
            {
                objRow[objColumn] = DBNull.Value;
            }
            else if (objColumn.DataType == p_objValue.GetType())
            {
                objRow[objColumn] = p_objValue;
            }
            else
            {
                objRow[objColumn] = Convert.ChangeType(p_objValue, objColumn.DataType, CultureInfo.InvariantCulture);
            }
        }

        private object m_objGetItem(int p_intRow, string p_strColumn)
        {
            DataRow objRow = m_objGetRow(p_intRow);
            DataColumn objColumn = m_dtbData.Columns[p_strColumn];
            if (objColumn == null)
            {
                throw new InvalidColumnException(p_strColumn);
            }
            object objValue = objRow[objColumn];
            return objValue == DBNull.Value ? null : objValue;
        }

        private DataRow m_objGetRow(int p_intRow)
        {
            if (p_intRow < 1 || p_intRow > m_dtbData.Rows.Count)
            {
                throw new InvalidRowNumberException(p_intRow);
            }
            return m_dtbData.Rows[p_intRow - 1];
        }

        private string m_strColumnName(short p_shtColumn)
        {
            if (p_shtColumn < 1 || p_shtColumn > m_dtbData.Columns.Count)
            {
                throw new InvalidColumnException(p_shtColumn.ToString());
            }
            return m_dtbData.Columns[p_shtColumn - 1].ColumnName;
        }
        #endregion

        #region Sort and filter
        /// <summary>Sort criteria such as "col_a A, col_b D", applied by Sort().</summary>
        public void SetSort(string p_strSort)
        {
            m_strSort = p_strSort ?? "";
        }

        /// <summary>Puts the rows in the order SetSort named.</summary>
        public int Sort()
        {
            if (m_dtbData.Rows.Count == 0 || m_strSort.Trim() == "")
            {
                return 1;
            }
            List<string> lstKeys = new List<string>();
            foreach (string strPart in m_strSort.Split(','))
            {
                string[] strsWords = strPart.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (strsWords.Length == 0)
                {
                    continue;
                }
                bool blnDescending = strsWords.Length > 1 && strsWords[1].StartsWith("d", StringComparison.OrdinalIgnoreCase);
                lstKeys.Add("[" + strsWords[0] + "]" + (blnDescending ? " DESC" : " ASC"));
            }
            m_mthReplaceRows(m_objSelect(m_dtbData, "", string.Join(", ", lstKeys.ToArray())));
            return 1;
        }

        /// <summary>A filter expression, applied by Filter(); "" shows every row again.</summary>
        public void SetFilter(string p_strFilter)
        {
            m_strFilter = p_strFilter ?? "";
        }

        /// <summary>Keeps the rows that match the filter; the others wait in the filter buffer.</summary>
        public int Filter()
        {
            List<DataRow> lstAll = new List<DataRow>();
            foreach (DataRow objRow in m_dtbData.Rows)
            {
                lstAll.Add(objRow);
            }
            if (m_dtbFiltered != null)
            {
                foreach (DataRow objFiltered in m_dtbFiltered.Rows)
                {
                    DataRow objRow = m_dtbData.NewRow();
                    foreach (DataColumn objColumn in m_dtbFiltered.Columns)
                    {
                        objRow[objColumn.ColumnName] = objFiltered[objColumn];
                    }
                    lstAll.Add(objRow);
                }
            }
            if (lstAll.Count == 0)
            {
                return 1;
            }
            DataTable dtbAll = m_dtbData.Clone();
            foreach (DataRow objRow in lstAll)
            {
                dtbAll.Rows.Add(objRow.ItemArray);
            }
            DataRow[] objsKept = m_strFilter.Trim() == "" ? m_objSelect(dtbAll, "", "") : m_objSelect(dtbAll, m_strFilter, "");
            HashSet<DataRow> setKept = new HashSet<DataRow>(objsKept);
            m_dtbFiltered = m_dtbData.Clone();
            foreach (DataRow objRow in dtbAll.Rows)
            {
                if (!setKept.Contains(objRow))
                {
                    m_dtbFiltered.Rows.Add(objRow.ItemArray);
                }
            }
            m_mthReplaceRows(objsKept);
            return 1;
        }

        private static DataRow[] m_objSelect(DataTable p_dtbTable, string p_strFilter, string p_strSort)
        {
            try
            {
                return p_dtbTable.Select(p_strFilter, p_strSort);
            }
            catch (Exception objEx)
            {
                throw new InvalidExpressionException(p_strFilter + " " + p_strSort, objEx);
            }
        }

        private void m_mthReplaceRows(DataRow[] p_objsRows)
        {
            List<object[]> lstValues = new List<object[]>();
            foreach (DataRow objRow in p_objsRows)
            {
                lstValues.Add(objRow.ItemArray);
            }
            m_dtbData.BeginLoadData();
            m_dtbData.Rows.Clear();
            foreach (object[] objsValues in lstValues)
            {
                m_dtbData.Rows.Add(objsValues);
            }
            m_dtbData.EndLoadData();
        }
        #endregion

        #region Attributes
        /// <summary>
        /// Takes attribute assignments such as "t_title.text='...'" (several may follow each other)
        /// and keeps them for Describe. Returns "" as the DataWindow does on success.
        /// </summary>
        public string Modify(string p_strModify)
        {
            if (string.IsNullOrEmpty(p_strModify))
            {
                return "";
            }
            foreach (Match objMatch in s_regAssign.Matches(p_strModify))
            {
                m_dicAttributes[objMatch.Groups[1].Value] = m_strUnquote(objMatch.Groups[2].Value);
            }
            if (AttributesChanged != null)
            {
                AttributesChanged(this, EventArgs.Empty);
            }
            return "";
        }

        private static readonly Regex s_regAssign = new Regex(@"([A-Za-z_][\w.]*)\s*=\s*('(?:~.|[^'~])*'|""(?:~.|[^""~])*""|[^\s'""]+)");

        private static string m_strUnquote(string p_strValue)
        {
            if (p_strValue.Length >= 2 && (p_strValue[0] == '\'' || p_strValue[0] == '"'))
            {
                p_strValue = p_strValue.Substring(1, p_strValue.Length - 2);
            }
            return Regex.Replace(p_strValue, "~(.)", "$1");
        }

        /// <summary>
        /// The value an attribute was given by Modify, or "" when it was never given. Geometry
        /// (x, y, width, height) that no Modify set is 0, as nothing lays the object out here;
        /// "datawindow.syntax" gives text for Create; pageabs() is 1, everything being one page.
        /// </summary>
        public string Describe(string p_strProperty)
        {
            string strProperty = (p_strProperty ?? "").Trim();
            string strValue;
            if (strProperty.Equals("datawindow.syntax", StringComparison.OrdinalIgnoreCase))
            {
                return m_strSyntax();
            }
            if (m_dicAttributes.TryGetValue(strProperty, out strValue))
            {
                return strValue;
            }
            if (strProperty.StartsWith("evaluate('pageabs()'", StringComparison.OrdinalIgnoreCase))
            {
                return "1";
            }
            if (Regex.IsMatch(strProperty, @"\.(x|y|width|height|horizontalscrollposition)$", RegexOptions.IgnoreCase))
            {
                return "0";
            }
            return "";
        }

        /// <summary>One attribute of a named object, read as Describe reads it.</summary>
        public DwObject Get_dwObject(string p_strName)
        {
            return new DwObject(this, p_strName);
        }

        private string m_strSyntax()
        {
            StringBuilder sbSyntax = new StringBuilder();
            sbSyntax.Append("datawindow.object='").Append(m_strEscape(m_strDataWindowObject)).Append("'");
            foreach (KeyValuePair<string, string> objPair in m_dicAttributes)
            {
                sbSyntax.Append("\r\n").Append(objPair.Key).Append("='").Append(m_strEscape(objPair.Value)).Append("'");
            }
            return sbSyntax.ToString();
        }

        private static string m_strEscape(string p_strValue)
        {
            return (p_strValue ?? "").Replace("~", "~~").Replace("'", "~'");
        }

        /// <summary>Makes a new, empty object from the text Describe("datawindow.syntax") gave.</summary>
        public int Create(string p_strSyntax)
        {
            m_mthClear();
            foreach (Match objMatch in s_regAssign.Matches(p_strSyntax ?? ""))
            {
                string strName = objMatch.Groups[1].Value;
                string strValue = m_strUnquote(objMatch.Groups[2].Value);
                if (strName.Equals("datawindow.object", StringComparison.OrdinalIgnoreCase))
                {
                    m_strDataWindowObject = strValue;
                }
                else
                {
                    m_dicAttributes[strName] = strValue;
                }
            }
            if (AttributesChanged != null)
            {
                AttributesChanged(this, EventArgs.Empty);
            }
            return 1;
        }

        private void m_mthClear()
        {
            Reset();
            m_dtbData.Columns.Clear();
            m_dicAttributes.Clear();
            m_dicChildren.Clear();
            m_strSort = "";
            m_strFilter = "";
        }

        /// <summary>The child DataWindow of that name; the same one is given each time.</summary>
        public DataWindowChild GetChild(string p_strName)
        {
            DataWindowChild objChild;
            if (!m_dicChildren.TryGetValue(p_strName, out objChild))
            {
                objChild = new DataWindowChild();
                m_dicChildren[p_strName] = objChild;
            }
            return objChild;
        }

        /// <summary>Group totals are drawn by the renderer, which is not here.</summary>
        public void CalculateGroups()
        {
        }
        #endregion

        #region State
        /// <summary>Object name, attributes and rows, for SetFullState of another DataWindow.</summary>
        public byte[] GetFullState()
        {
            DataSet dsState = new DataSet("state");
            dsState.Tables.Add(m_dtbData.Copy());
            DataTable dtbAttributes = dsState.Tables.Add("attributes");
            dtbAttributes.Columns.Add("name", typeof(string));
            dtbAttributes.Columns.Add("value", typeof(string));
            dtbAttributes.Rows.Add("datawindow.object", m_strDataWindowObject);
            foreach (KeyValuePair<string, string> objPair in m_dicAttributes)
            {
                dtbAttributes.Rows.Add(objPair.Key, objPair.Value);
            }
            using (MemoryStream objStream = new MemoryStream())
            {
                dsState.WriteXml(objStream, XmlWriteMode.WriteSchema);
                return objStream.ToArray();
            }
        }

        public int SetFullState(byte[] p_bytState)
        {
            DataSet dsState = new DataSet();
            using (MemoryStream objStream = new MemoryStream(p_bytState))
            {
                dsState.ReadXml(objStream, XmlReadMode.ReadSchema);
            }
            m_mthClear();
            foreach (DataRow objPair in dsState.Tables["attributes"].Rows)
            {
                string strName = (string)objPair["name"];
                string strValue = objPair["value"] as string ?? "";
                if (strName == "datawindow.object")
                {
                    m_strDataWindowObject = strValue;
                }
                else
                {
                    m_dicAttributes[strName] = strValue;
                }
            }
            if (dsState.Tables["data"] != null)
            {
                m_mthLoad(dsState.Tables["data"]);
            }
            if (AttributesChanged != null)
            {
                AttributesChanged(this, EventArgs.Empty);
            }
            return 1;
        }
        #endregion

        #region Database, print and files
        /// <summary>The connection the DataWindow engine would retrieve through; only kept.</summary>
        public int SetTransaction(Transaction p_objTransaction)
        {
            m_objTransaction = p_objTransaction;
            return 1;
        }

        public int SetSqlSelect(string p_strSql)
        {
            m_strSqlSelect = p_strSql ?? "";
            return 1;
        }

        public string GetSqlSelect()
        {
            return m_strSqlSelect;
        }

        /// <summary>Printing goes through the DataWindow renderer, which is not here: nothing is printed.</summary>
        public int Print()
        {
            return 1;
        }

        public int Print(bool p_blnCancelDialog)
        {
            return 1;
        }

        public int Print(bool p_blnCancelDialog, bool p_blnShowPrintDialog)
        {
            return 1;
        }

        /// <summary>Asks for a file name, then saves the rows as tab-separated text.</summary>
        public int SaveAs()
        {
            using (SaveFileDialog dlgSave = new SaveFileDialog())
            {
                dlgSave.Filter = "Excel (*.xls)|*.xls|Text (*.txt)|*.txt";
                if (dlgSave.ShowDialog() != DialogResult.OK)
                {
                    return -1;
                }
                return SaveAs(dlgSave.FileName, FileSaveAsType.Excel, true);
            }
        }

        public int SaveAs(string p_strFileName, FileSaveAsType p_enmType)
        {
            return SaveAs(p_strFileName, p_enmType, true);
        }

        public int SaveAs(string p_strFileName, FileSaveAsType p_enmType, bool p_blnColumnHeadings)
        {
            return SaveAs(p_strFileName, p_enmType, p_blnColumnHeadings, FileSaveAsEncoding.Ansi);
        }

        /// <summary>
        /// Writes the rows to a file: an HTML table for HtmlTable, otherwise tab-separated text
        /// (which Excel opens), with the column names first when p_blnColumnHeadings is set.
        /// </summary>
        public int SaveAs(string p_strFileName, FileSaveAsType p_enmType, bool p_blnColumnHeadings, FileSaveAsEncoding p_enmEncoding)
        {
            Encoding objEncoding;
            switch (p_enmEncoding)
            {
                case FileSaveAsEncoding.UTF8:
                    objEncoding = new UTF8Encoding(true);
                    break;
                case FileSaveAsEncoding.UTF16LittleEndian:
                    objEncoding = Encoding.Unicode;
                    break;
                default:
                    objEncoding = Encoding.Default;
                    break;
            }
            bool blnHtml = p_enmType == FileSaveAsType.HtmlTable;
            using (StreamWriter objWriter = new StreamWriter(p_strFileName, false, objEncoding))
            {
                if (blnHtml)
                {
                    objWriter.WriteLine("<table>");
                }
                if (p_blnColumnHeadings)
                {
                    List<string> lstNames = new List<string>();
                    foreach (DataColumn objColumn in m_dtbData.Columns)
                    {
                        lstNames.Add(objColumn.ColumnName);
                    }
                    m_mthWriteLine(objWriter, lstNames, blnHtml, "th");
                }
                foreach (DataRow objRow in m_dtbData.Rows)
                {
                    List<string> lstValues = new List<string>();
                    foreach (object objValue in objRow.ItemArray)
                    {
                        lstValues.Add(objValue == DBNull.Value ? "" : Convert.ToString(objValue));
                    }
                    m_mthWriteLine(objWriter, lstValues, blnHtml, "td");
                }
                if (blnHtml)
                {
                    objWriter.WriteLine("</table>");
                }
            }
            return 1;
        }

        private static void m_mthWriteLine(StreamWriter p_objWriter, List<string> p_lstCells, bool p_blnHtml, string p_strCellTag)
        {
            if (!p_blnHtml)
            {
                List<string> lstCells = new List<string>();
                foreach (string strCell in p_lstCells)
                {
                    lstCells.Add(strCell.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' '));
                }
                p_objWriter.WriteLine(string.Join("\t", lstCells.ToArray()));
                return;
            }
            StringBuilder sbLine = new StringBuilder("<tr>");
            foreach (string strCell in p_lstCells)
            {
                sbLine.Append('<').Append(p_strCellTag).Append('>').Append(System.Net.WebUtility.HtmlEncode(strCell)).Append("</").Append(p_strCellTag).Append('>');
            }
            p_objWriter.WriteLine(sbLine.Append("</tr>").ToString());
        }
        #endregion
    }
}
