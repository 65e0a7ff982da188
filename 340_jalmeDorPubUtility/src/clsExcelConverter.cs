/*
 * Moves spreadsheet data between Excel files and DataTables on the Windows desktop.
 * ExcelFileToDataTable reads the sheet named Table1 through the Jet OLE DB provider and turns its
 * first row into column names. DataTableToExcelFile copies a table into all-string columns and
 * hands it to clsExcelExporter, which writes it through the same provider. m_mthExportToExcel asks
 * the user for a path, writes tab-separated text into an .xls-named file and reports success or
 * failure in a message box instead of returning a result. The three static methods share no state
 * and can be called in any order.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace jalmeDor.Pub.Utility
{
    public class clsExcelConverter
    {
        /// <summary>
        /// 从Excel文件得到DataTable集合
        /// </summary>
        /// <param name="p_strXmlPath">Excel路径</param>
        /// <returns>DataTable集合</returns>
        public static DataTable ExcelFileToDataTable(string p_strXmlPath)
        {
            // Only the empty string stops here. A null path goes on, makes the connection fail and
            // ends in the catch below, so either way the caller gets null.
            if (p_strXmlPath == string.Empty)
            {
                return null;
            }

            try
            {
                // HDR=No makes the provider return the header line as ordinary row 0, which the
                // code below turns into column names. IMEX=1 asks the provider to read mixed-type
                // columns as text.
                string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + p_strXmlPath + @";Extended Properties='Excel 8.0;HDR=No;IMEX=1'";
                using (OleDbConnection oledbConnection = new OleDbConnection(connectionString))
                {
                    // The sheet name is fixed, so a workbook without a sheet named Table1 makes
                    // Fill throw and the method returns null.
                    OleDbDataAdapter oledbAdapter = new OleDbDataAdapter("select * from[Table1$]", oledbConnection);

                    DataSet myDataSet = new DataSet();

                    oledbAdapter.Fill(myDataSet);

                    oledbAdapter.Dispose();
                    oledbConnection.Close();

                    oledbAdapter = null;

                    // Returns null when no table came back, and also when the sheet has no rows at
                    // all, because newTable then stays null.
                    if (myDataSet.Tables.Count > 0)
                    {
                        DataTable newTable = null;
                        DataTable oldTable = myDataSet.Tables[0];
                        if (oldTable != null && oldTable.Rows.Count > 0)
                        {
                            newTable = new DataTable();
                            int columnsNumber = oldTable.Columns.Count;
                            DataColumn[] newColumns = new DataColumn[columnsNumber];
                            // Row 0 supplies the trimmed column names. Two headers that trim to
                            // the same text make AddRange throw, and the catch turns that into
                            // null.
                            DataRow columnNames = oldTable.Rows[0];
                            for (int i = 0; i < columnsNumber; i++)
                            {
                                newColumns[i] = new DataColumn(columnNames[i].ToString().Trim(), typeof(string));
                            }
                            newTable.Columns.AddRange(newColumns);

                            // Data starts at row 1. A sheet with only a header row yields a table
                            // with columns and no rows.
                            if (oldTable.Rows.Count > 1)
                            {
                                for (int j = 1; j < oldTable.Rows.Count; j++)
                                {
                                    DataRow oldRow = oldTable.Rows[j];
                                    DataRow newRow = newTable.NewRow();
                                    for (int k = 0; k < columnsNumber; k++)
                                    {
                                        // Every value is stored as trimmed text. A DBNull cell
                                        // becomes an empty string through ToString.
                                        newRow[k] = oldRow[k].ToString().Trim();
                                    }
                                    newRow.EndEdit();
                                    newTable.Rows.Add(newRow);
                                }
                                // AcceptChanges marks the copied rows as unchanged, so the result
                                // does not report them as newly added.
                                newTable.AcceptChanges();
                            }
                        }
                        return newTable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 数据表导出Excel文件
        /// </summary>
        /// <param name="p_dtbSource">数据表</param>
        /// <param name="p_strPath">文件路径</param>
        /// <returns>操作结果</returns> 
        public static bool DataTableToExcelFile(DataTable p_dtbSource, string p_strPath)
        {
            bool isSuccess = false;

            // A table with no rows is still exported; only null is refused.
            if (p_dtbSource == null)
            {
                return isSuccess;
            }

            try
            {
                // Copying into string columns makes clsExcelExporter declare every column as text,
                // whatever the source column types were. Example: an Int32 value 42 becomes the
                // text "42".
                DataTable dtbTemp = new DataTable();
                int columnsNumber = p_dtbSource.Columns.Count;
                DataColumn[] column = new DataColumn[columnsNumber];
                for (int i = 0; i < columnsNumber; i++)
                {
                    column[i] = new DataColumn(p_dtbSource.Columns[i].ColumnName, typeof(string));
                }
                dtbTemp.Columns.AddRange(column);

                foreach (DataRow rowOld in p_dtbSource.Rows)
                {
                    DataRow rowTemp = dtbTemp.NewRow();
                    for (int i = 0; i < columnsNumber; i++)
                    {
                        rowTemp[i] = rowOld[i].ToString().Trim();
                    }
                    rowTemp.EndEdit();
                    dtbTemp.Rows.Add(rowTemp);
                }
                dtbTemp.AcceptChanges();

                DataSet dtsTemp = new DataSet();
                dtsTemp.Tables.Add(dtbTemp);

                // Exceptions thrown while the exporter writes are caught below, so the caller only
                // sees false.
                clsExcelExporter excelExporter = new clsExcelExporter(dtsTemp);
                isSuccess = excelExporter.m_mthExport(p_strPath);

                dtsTemp.Dispose();
            }
            catch (Exception)
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        public static void m_mthExportToExcel(
            bool p_blnContainsColumnsName, string strTitle, string[] p_strAddInfoArr, string p_strFileName,
            DataTable p_dtbSource)
        {
            // Returns silently, without opening the dialog, when there is nothing to write.
            if (p_dtbSource == null || p_dtbSource.Rows.Count == 0)//数据为空
            {
                return;
            }

            Stream stream = null;
            StreamWriter writer = null;

            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Excel files (*.xls)|*.xls";
                if (p_strFileName == null) { p_strFileName = ""; }
                p_strFileName = p_strFileName.Trim();
                // A name that is not blank and lacks the .xls suffix gets it appended, so "report"
                // becomes "report.xls". A blank name leaves the dialog's file box empty.
                if (p_strFileName != "" && !p_strFileName.EndsWith(".xls")) { p_strFileName += ".xls"; }
                saveFileDialog.FileName = p_strFileName;
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.RestoreDirectory = true;
                // CreatePrompt makes the dialog ask before a new file is created.
                saveFileDialog.CreatePrompt = true;
                saveFileDialog.Title = "导出Excel文件到";

                //点的是否是保存按钮,不是返回
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                stream = saveFileDialog.OpenFile();
                // The file holds plain text in code page 0, the system's default ANSI code page,
                // not a binary workbook. Excel opens it as tab-separated text.
                writer = new StreamWriter(stream, System.Text.Encoding.GetEncoding(0));

                System.Text.StringBuilder strbContent = new System.Text.StringBuilder();

                //标题行
                if (strTitle != null && strTitle.Trim() != "")
                {
                    // Three leading tabs put the title in the fourth column of the first line.
                    writer.WriteLine("\t\t\t" + strTitle);
                }

                //增加信息行
                if (p_strAddInfoArr != null && p_strAddInfoArr.Length > 0)
                {
                    strbContent.Clear();
                    for (int i = 0; i < p_strAddInfoArr.Length; i++)
                    {
                        // Extra information items share one line, separated by three tabs each, so
                        // {"A","B"} gives "A", three tabs, then "B". Null items write as empty
                        // text.
                        if (i > 0) { strbContent.Append("\t\t\t"); }
                        strbContent.Append(p_strAddInfoArr[i] == null ? "" : p_strAddInfoArr[i].Trim());
                    }
                    writer.WriteLine(strbContent);
                }

                int columnsNb = p_dtbSource.Columns.Count;
                int rowsNb = p_dtbSource.Rows.Count;

                //写入列头
                if (p_blnContainsColumnsName)
                {
                    strbContent.Clear();
                    for (int i = 0; i < columnsNb; i++)
                    {
                        if (i > 0) { strbContent.Append("\t"); }
                        // Line feeds are removed from column names so each name stays on the
                        // header line.
                        strbContent.Append(p_dtbSource.Columns[i].ColumnName.Replace("\n", ""));
                    }
                    writer.WriteLine(strbContent);
                }

                //写入值
                for (int i = 0; i < rowsNb; i++)
                {
                    System.Data.DataRow rowTemp = p_dtbSource.Rows[i];
                    strbContent.Clear();
                    for (int j = 0; j < columnsNb; j++)
                    {
                        if (j > 0)
                        {
                            strbContent.Append("\t");
                        }
                        // Carriage returns and line feeds are removed and tabs become spaces, so
                        // each record occupies one line and each value stays in its own column.
                        // DBNull values write as empty text.
                        strbContent.Append(rowTemp[j] == null ? "" : rowTemp[j].ToString().Trim().Replace("\r", "").Replace("\n", "").Replace("\t", " "));
                    }
                    writer.WriteLine(strbContent);
                }

                clsMessageBox.Show("导出Excel文件成功。");
            }
            catch (Exception ex)
            {
                clsMessageBox.Show("导出Excel文件失败。" + "\r\n" + ex.Message);
            }
            finally
            { //关闭流
                // Closing the writer first flushes its buffered text to the stream. The stream is
                // then closed as well, which also covers the case where the writer was never
                // created.
                if (writer != null)
                {
                    writer.Close();
                    writer = null;
                }
                if (stream != null)
                {
                    stream.Close();
                    stream = null;
                }
            }
        }

    }
}
