/*
 * Writes DataSets to Excel files in two ways. clsExcelExporter opens a new workbook through the
 * Jet OLE DB provider, creates one sheet per DataTable with a CREATE TABLE statement and fills it
 * with one parameterized INSERT per row. clsExcelExporterNPOI builds the workbook in memory with
 * NPOI, as .xls (HSSF) or .xlsx (XSSF) depending on the file extension, sizes the columns to their
 * longest text and converts values by each column's type before writing the bytes to disk. Both
 * classes take their DataSet from the constructor or the DataSource setter, delete any existing
 * file at the target path before writing, and report a DataSet without tables in a message box.
 * NpoiMemoryStream keeps the NPOI buffer open while a workbook is written into it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// Each instance holds one DataSet, and the file name is supplied per call, so one exporter can
    /// write the same data to several files.
    /// </summary>
    public class clsExcelExporter
    {
        /// <summary>
        /// 数据源
        /// </summary>
        private DataSet dsSource = null;

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        private string provider = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=Excel 8.0;";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ds">数据源</param>
        public clsExcelExporter(DataSet ds)
        {
            // The DataSet is held by reference, so the tables are exported as they stand when
            // Export runs, not as they were at construction.
            this.dsSource = ds;
        }

        /// <summary>
        /// Leaves the source null until DataSource is set. Until then Export returns false without
        /// writing.
        /// </summary>
        public clsExcelExporter()
        {
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public DataSet DataSource
        {
            set
            { this.dsSource = value; }
        }

        /// <summary>
        /// 导出Excel到指定文件名
        /// </summary>
        public bool m_mthExport(string fileName)
        {
            // Export appends .xls when it is missing, so "out" is written as "out.xls".
            return this.Export(fileName);
        }

        /// <summary>
        /// 导出Excel首先SaveFileDialog保存文件名
        /// </summary>
        public bool m_mthExport()
        {
            bool result = false;
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel files (*.xls)|*.xls";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;
            // Cancelling the dialog returns false and writes nothing.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                result = this.Export(sfd.FileName);
            }

            return result;
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>操作结果</returns>
        private bool Export(string fileName)
        {
            // The checks run in this order: a blank name, then a null source, then a DataSet
            // without tables. Only the last one shows a message.
            if (fileName == null || fileName == "") return false;

            if (!fileName.EndsWith(".xls")) fileName += ".xls";
            if (this.dsSource == null) return false;

            if (this.dsSource.Tables.Count < 1)
            {
                MessageBox.Show("数据源没有任何表!");
                return false;
            }

            // The old file is removed first so that the provider creates a fresh workbook. If the
            // file cannot be deleted, the export ends with a message and false.
            if (File.Exists(fileName))
            {
                try
                {
                    File.Delete(fileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("文件无法写入!" + "\n\n" + ex.ToString());
                    return false;
                }
            }

            // Opening the connection on a path that no longer exists lets the provider create the
            // workbook. Exceptions from here on are not caught and reach the caller, and the
            // finally block closes the connection.
            OleDbConnection conn = new OleDbConnection(string.Format(provider, fileName));
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;

            try
            {
                conn.Open();
                //创建表
                string strCreate = "Create Table {0} ({1})";
                string strInsert = "Insert Into {0} ({1}) values({2})";
                string strField = null;
                string strVal1 = null;
                string strVal2 = null;
                // Each DataTable becomes one sheet named after the table.
                foreach (DataTable dtbSource in this.dsSource.Tables)
                {
                    strVal2 = strField = strVal1 = "";
                    //得到创建表的sql语句
                    foreach (DataColumn dc in dtbSource.Columns)
                    {
                        // String columns map to text, DateTime columns to datetime, and every
                        // other type, Boolean included, to number. Example: Name (string) and Age
                        // (int) give "[Name] text,[Age] number".
                        if (dc.DataType == System.Type.GetType("System.String"))
                        {
                            strVal1 = strVal1 + QuoteName(dc.ColumnName) + " text,";
                        }
                        else if (dc.DataType == System.Type.GetType("System.DateTime"))
                        {
                            strVal1 = strVal1 + QuoteName(dc.ColumnName) + " datetime,";
                        }
                        else
                        {
                            strVal1 = strVal1 + QuoteName(dc.ColumnName) + " number,";
                        }
                        // strVal2 collects the quoted column list and strField one ? placeholder
                        // per column, both in the same order as the column definitions.
                        strVal2 = strVal2 + QuoteName(dc.ColumnName) + ",";
                        strField = strField + "?,";
                    }
                    // Trailing commas are trimmed only when at least one column was seen. A table
                    // without columns leaves all three strings empty.
                    if (strVal1.EndsWith(","))
                    {
                        strVal1 = strVal1.TrimEnd(',');
                        strVal2 = strVal2.Trim(',');
                        strField = strField.TrimEnd(',');
                    }

                    cmd.CommandText = string.Format(strCreate, QuoteName(dtbSource.TableName), strVal1);
                    cmd.ExecuteNonQuery();

                    //得到插入数据表的sql语句
                    cmd.CommandText = string.Format(strInsert, QuoteName(dtbSource.TableName), strVal2, strField);
                    // The INSERT text is built once per table and reused for every row; only the
                    // parameters change. Example: "Insert Into [People] ([Name],[Age])
                    // values(?,?)".
                    for (int i = 0; i < dtbSource.Rows.Count; i++)
                    {
                        cmd.Parameters.Clear();
                        foreach (DataColumn dc in dtbSource.Columns)
                        {
                            // The OLE DB provider binds ? placeholders by position, not by name,
                            // so the values must be added in column order, which this loop
                            // follows. The "@" names serve only as labels.
                            cmd.Parameters.AddWithValue("@" + dc.ColumnName, dtbSource.Rows[i][dc]);
                        }
                        cmd.ExecuteNonQuery();
                    }

                }
            }
            finally
            {
                // The connection is closed even when a statement fails, so the file is released.
                conn.Close();
            }

            // true is reached only when every table and every row went through without an
            // exception.
            return true;
        }

        /// <summary>
        /// 表名、列名加方括号
        /// </summary>
        private static string QuoteName(string name)
        {
            if (name == null) name = "";
            // Brackets inside a name are removed rather than escaped, so "a[1]" becomes "[a1]" and
            // null becomes "[]".
            return "[" + name.Replace("[", "").Replace("]", "") + "]";
        }
    }

    /// <summary>
    /// 导出excel
    /// </summary>
    public class clsExcelExporterNPOI
    {
        /// <summary>
        /// 数据源
        /// </summary>
        private DataSet dsSource = null;

        /// <summary>
        /// When true, the column names go on row 0 in a bold 10-point font and data starts on row
        /// 1.
        /// </summary>
        public Boolean blPrintDataTableColumns = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ds">数据源</param>
        public clsExcelExporterNPOI(DataSet ds)
        {
            this.dsSource = ds;
        }

        public clsExcelExporterNPOI()
        {
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public DataSet DataSource
        {
            set
            { this.dsSource = value; }
        }

        /// <summary>
        /// 导出Excel到指定文件名
        /// </summary>
        public bool m_mthExport(string fileName)
        {
            return this.Export(fileName);
        }

        /// <summary>
        /// 导出Excel首先SaveFileDialog保存文件名
        /// </summary>
        public bool m_mthExport()
        {
            bool result = false;
            // This dialog from Microsoft.Win32 returns a nullable bool from ShowDialog, and only
            // an explicit true counts as confirmation. Its filter offers only .xls, so paths
            // chosen here usually lead to the HSSF format in Export.
            Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog { CheckPathExists = true, Filter = "Excel files (*.xls)|*.xls", RestoreDirectory = true };
            bool? boo = sfd.ShowDialog();
            if (boo == true)
            {
                result = this.Export(sfd.FileName);
            }

            return result;
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>操作结果</returns>
        private bool Export(string fileName)
        {
            if (fileName == null || fileName == "") return false;

            // Names without an Excel suffix become .xlsx, so "out" is written as "out.xlsx" in the
            // 2007 format, while "out.xls" keeps the older binary format.
            if (!fileName.EndsWith(".xls") && !fileName.EndsWith(".xlsx")) fileName += ".xlsx";
            if (this.dsSource == null) return false;

            if (this.dsSource.Tables.Count < 1)
            {
                MessageBox.Show("数据源没有任何表!");
                return false;
            }

            if (File.Exists(fileName))
            {
                try
                {
                    File.Delete(fileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("文件无法写入!" + "\n\n" + ex.ToString());
                    return false;
                }
            }
            // The suffix settled above decides the format: .xls builds an HSSF workbook and .xlsx
            // an XSSF one. In both cases the whole workbook is built in memory and then copied to
            // the file in a single write.
            if (fileName.EndsWith(".xls"))
            {
                using (MemoryStream ms = this.ExportDT(dsSource))
                {
                    using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        // ToArray copies the whole buffer regardless of the stream's Position.
                        byte[] data = ms.ToArray();

                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                }
            }
            else
            {
                using (MemoryStream ms = this.ExportDT2007(dsSource))
                {
                    using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        byte[] data = ms.ToArray();

                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// DataTable 导出为Excel
        /// </summary>
        /// <param name="dsSource">数据源</param>
        private MemoryStream ExportDT(DataSet dsSource)
        {
            //文件
            NPOI.HSSF.UserModel.HSSFWorkbook hssfworkbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
            //循环表

            int k = 0;
            // Sheets are named by position, "Sheet1", "Sheet2" and so on, not by table name.
            foreach (DataTable dtSource in dsSource.Tables)
            {
                k++;
                NPOI.HSSF.UserModel.HSSFSheet sheet = hssfworkbook.CreateSheet("Sheet" + k.ToString()) as NPOI.HSSF.UserModel.HSSFSheet;
                NPOI.HSSF.UserModel.HSSFCellStyle dateStyle = hssfworkbook.CreateCellStyle() as NPOI.HSSF.UserModel.HSSFCellStyle;
                NPOI.HSSF.UserModel.HSSFDataFormat format = hssfworkbook.CreateDataFormat() as NPOI.HSSF.UserModel.HSSFDataFormat;
                // Each table gets its own date style, so its DateTime cells show as
                // year-month-day.
                dateStyle.DataFormat = format.GetFormat("yyyy-mm-dd");
                int[] arrColWidth = new int[dtSource.Columns.Count];
                foreach (DataColumn item in dtSource.Columns)
                {
                    // A column's width starts from the byte length of its name under code page 936
                    // and then grows to the longest cell text. Example: a 4-byte name and a
                    // longest value of 10 bytes give 10.
                    arrColWidth[item.Ordinal] = System.Text.Encoding.GetEncoding(936).GetBytes(item.ColumnName.ToString()).Length;
                }
                for (int i = 0; i < dtSource.Rows.Count; i++)
                {
                    for (int j = 0; j < dtSource.Columns.Count; j++)
                    {
                        int intTemp = System.Text.Encoding.GetEncoding(936).GetBytes(dtSource.Rows[i][j].ToString()).Length;
                        if (intTemp > arrColWidth[j])
                        {
                            arrColWidth[j] = intTemp;
                        }
                    }
                }
                int rowIndex = 0;

                if (this.blPrintDataTableColumns)
                {
                    // rowIndex is always 0 at this point, so the header goes on row 0 of the sheet
                    // just created.
                    if (rowIndex == 65535 || rowIndex == 0)
                    {
                        if (rowIndex != 0)
                        {
                            sheet = hssfworkbook.CreateSheet() as NPOI.HSSF.UserModel.HSSFSheet;
                        }
                        NPOI.HSSF.UserModel.HSSFRow headerRow = sheet.CreateRow(0) as NPOI.HSSF.UserModel.HSSFRow;
                        NPOI.HSSF.UserModel.HSSFCellStyle HeaderStyle = hssfworkbook.CreateCellStyle() as NPOI.HSSF.UserModel.HSSFCellStyle;
                        HeaderStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                        NPOI.HSSF.UserModel.HSSFFont headerFont = hssfworkbook.CreateFont() as NPOI.HSSF.UserModel.HSSFFont;
                        headerFont.FontHeightInPoints = 10;
                        headerFont.Boldweight = 700;
                        HeaderStyle.SetFont(headerFont);
                        // 取得列宽
                        foreach (DataColumn item in dtSource.Columns)
                        {
                            headerRow.CreateCell(item.Ordinal).SetCellValue(item.ColumnName);
                            headerRow.GetCell(item.Ordinal).CellStyle = HeaderStyle;

                            //设置列宽
                            if (arrColWidth[item.Ordinal] >= 255)
                            {
                                arrColWidth[item.Ordinal] = 254;
                            }
                            else
                            {
                                sheet.SetColumnWidth(item.Ordinal, (arrColWidth[item.Ordinal] + 1) * 256);
                            }
                        }
                        rowIndex = 1;
                    }
                }
                else
                {
                    NPOI.HSSF.UserModel.HSSFRow headerRow = sheet.CreateRow(0) as NPOI.HSSF.UserModel.HSSFRow;
                    NPOI.HSSF.UserModel.HSSFCellStyle HeaderStyle = hssfworkbook.CreateCellStyle() as NPOI.HSSF.UserModel.HSSFCellStyle;
                    HeaderStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                    foreach (DataColumn item in dtSource.Columns)
                    {
                        headerRow.CreateCell(item.Ordinal).SetCellValue(item.ColumnName);
                        headerRow.GetCell(item.Ordinal).CellStyle = HeaderStyle;

                        //设置列宽

                        if (arrColWidth[item.Ordinal] >= 255)
                        {
                            arrColWidth[item.Ordinal] = 254;
                        }
                        else
                        {
                            sheet.SetColumnWidth(item.Ordinal, (arrColWidth[item.Ordinal] + 1) * 256);
                        }
                    }
                }

                //填充内容
                foreach (DataRow row in dtSource.Rows)
                {
                    // An .xls sheet holds at most 65536 rows (0 to 65535). When a sheet is full,
                    // data continues on a new sheet named from the table number and the new sheet
                    // count, with no header row. Example: 70000 rows under a header fill rows 1 to
                    // 65535 of "Sheet1" and put the remaining 4465 rows on "Sheet1-2".
                    if (rowIndex == 65536)
                    {
                        sheet = hssfworkbook.CreateSheet("Sheet" + k.ToString() + "-" + (hssfworkbook.NumberOfSheets + 1).ToString()) as NPOI.HSSF.UserModel.HSSFSheet;
                        rowIndex = 0;
                    }
                    NPOI.HSSF.UserModel.HSSFRow dataRow = sheet.CreateRow(rowIndex) as NPOI.HSSF.UserModel.HSSFRow;
                    foreach (DataColumn column in dtSource.Columns)
                    {
                        NPOI.HSSF.UserModel.HSSFCell newCell = dataRow.CreateCell(column.Ordinal) as NPOI.HSSF.UserModel.HSSFCell;

                        // Every value is first turned into text and then parsed back by column
                        // type. DBNull becomes "", and a failed parse leaves the type's default:
                        // 0, false or DateTime.MinValue.
                        string drValue = row[column].ToString();

                        switch (column.DataType.ToString())
                        {
                            case "System.String"://字符串类型
                                if (drValue.Length > 32767)
                                {
                                    // Text is cut to 32767 characters, the most an Excel cell
                                    // holds.
                                    drValue = drValue.Substring(0, 32767);
                                }
                                newCell.SetCellValue(drValue);
                                break;
                            case "System.DateTime"://日期类型
                                DateTime dateV;
                                DateTime.TryParse(drValue, out dateV);
                                newCell.SetCellValue(dateV);

                                newCell.CellStyle = dateStyle;//格式化显示
                                break;
                            case "System.Boolean"://布尔型
                                bool boolV = false;
                                bool.TryParse(drValue, out boolV);
                                newCell.SetCellValue(boolV);
                                break;
                            case "System.Int16"://整型
                            // All integer types are written as long and Decimal as double, because
                            // NPOI cells store numbers as double.
                            case "System.Int32":
                            case "System.Int64":
                            case "System.Byte":
                                long intV = 0;
                                long.TryParse(drValue, out intV);
                                newCell.SetCellValue(intV);
                                break;
                            case "System.Decimal"://浮点型
                            case "System.Double":
                                double doubV = 0;
                                double.TryParse(drValue, out doubV);
                                newCell.SetCellValue(doubV);
                                break;
                            case "System.DBNull": //空值处理
                                newCell.SetCellValue("");
                                break;
                            // Any other column type, such as Guid or Single, is written as empty
                            // cell text.
                            default:
                                newCell.SetCellValue("");
                                break;
                        }

                    }
                    rowIndex++;
                }

            }

            // AllowClose stays false while the workbook writes, so a Close call made during Write
            // does not discard the buffer. It is turned back on before returning so that the
            // caller's using block can dispose the stream.
            NpoiMemoryStream ms = new NpoiMemoryStream();
            ms.AllowClose = false;

            hssfworkbook.Write(ms);

            ms.Flush();
            // Rewinds the stream for callers that read from it.
            ms.Position = 0;
            ms.AllowClose = true;
            return ms;
        }

        /// <summary>
        /// Uses the same layout, width and conversion rules as ExportDT, but for the .xlsx format.
        /// No sheet split happens here, so every row of a table goes onto that table's single
        /// sheet.
        /// </summary>
        private MemoryStream ExportDT2007(DataSet dsSource)
        {
            //文件
            NPOI.XSSF.UserModel.XSSFWorkbook hssfworkbook = new NPOI.XSSF.UserModel.XSSFWorkbook();
            //循环表

            int k = 0;
            foreach (DataTable dtSource in dsSource.Tables)
            {
                k++;
                NPOI.XSSF.UserModel.XSSFSheet sheet = hssfworkbook.CreateSheet("Sheet" + k.ToString()) as NPOI.XSSF.UserModel.XSSFSheet;
                NPOI.XSSF.UserModel.XSSFCellStyle dateStyle = hssfworkbook.CreateCellStyle() as NPOI.XSSF.UserModel.XSSFCellStyle;
                NPOI.XSSF.UserModel.XSSFDataFormat format = hssfworkbook.CreateDataFormat() as NPOI.XSSF.UserModel.XSSFDataFormat;
                dateStyle.DataFormat = format.GetFormat("yyyy-mm-dd");
                int[] arrColWidth = new int[dtSource.Columns.Count];
                foreach (DataColumn item in dtSource.Columns)
                {
                    arrColWidth[item.Ordinal] = System.Text.Encoding.GetEncoding(936).GetBytes(item.ColumnName.ToString()).Length;
                }
                for (int i = 0; i < dtSource.Rows.Count; i++)
                {
                    for (int j = 0; j < dtSource.Columns.Count; j++)
                    {
                        int intTemp = System.Text.Encoding.GetEncoding(936).GetBytes(dtSource.Rows[i][j].ToString()).Length;
                        if (intTemp > arrColWidth[j])
                        {
                            arrColWidth[j] = intTemp;
                        }
                    }
                }
                int rowIndex = 0;

                if (this.blPrintDataTableColumns)
                {
                    if (rowIndex == 65535 || rowIndex == 0)
                    {
                        if (rowIndex != 0)
                        {
                            sheet = hssfworkbook.CreateSheet() as NPOI.XSSF.UserModel.XSSFSheet;
                        }
                        NPOI.XSSF.UserModel.XSSFRow headerRow = sheet.CreateRow(0) as NPOI.XSSF.UserModel.XSSFRow;
                        NPOI.XSSF.UserModel.XSSFCellStyle HeaderStyle = hssfworkbook.CreateCellStyle() as NPOI.XSSF.UserModel.XSSFCellStyle;
                        HeaderStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                        NPOI.XSSF.UserModel.XSSFFont headerFont = hssfworkbook.CreateFont() as NPOI.XSSF.UserModel.XSSFFont;
                        headerFont.FontHeightInPoints = 10;
                        headerFont.Boldweight = 700;
                        HeaderStyle.SetFont(headerFont);
                        // 取得列宽
                        foreach (DataColumn item in dtSource.Columns)
                        {
                            headerRow.CreateCell(item.Ordinal).SetCellValue(item.ColumnName);
                            headerRow.GetCell(item.Ordinal).CellStyle = HeaderStyle;

                            //设置列宽
                            if (arrColWidth[item.Ordinal] >= 255)
                            {
                                arrColWidth[item.Ordinal] = 254;
                            }
                            else
                            {
                                sheet.SetColumnWidth(item.Ordinal, (arrColWidth[item.Ordinal] + 1) * 256);
                            }
                        }
                        rowIndex = 1;
                    }
                }
                else
                {
                    NPOI.XSSF.UserModel.XSSFRow headerRow = sheet.CreateRow(0) as NPOI.XSSF.UserModel.XSSFRow;
                    NPOI.XSSF.UserModel.XSSFCellStyle HeaderStyle = hssfworkbook.CreateCellStyle() as NPOI.XSSF.UserModel.XSSFCellStyle;
                    HeaderStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                    foreach (DataColumn item in dtSource.Columns)
                    {
                        headerRow.CreateCell(item.Ordinal).SetCellValue(item.ColumnName);
                        headerRow.GetCell(item.Ordinal).CellStyle = HeaderStyle;

                        //设置列宽

                        if (arrColWidth[item.Ordinal] >= 255)
                        {
                            arrColWidth[item.Ordinal] = 254;
                        }
                        else
                        {
                            sheet.SetColumnWidth(item.Ordinal, (arrColWidth[item.Ordinal] + 1) * 256);
                        }
                    }
                }

                //填充内容
                foreach (DataRow row in dtSource.Rows)
                {
                    NPOI.XSSF.UserModel.XSSFRow dataRow = sheet.CreateRow(rowIndex) as NPOI.XSSF.UserModel.XSSFRow;
                    foreach (DataColumn column in dtSource.Columns)
                    {
                        NPOI.XSSF.UserModel.XSSFCell newCell = dataRow.CreateCell(column.Ordinal) as NPOI.XSSF.UserModel.XSSFCell;

                        string drValue = row[column].ToString();

                        switch (column.DataType.ToString())
                        {
                            case "System.String"://字符串类型
                                if (drValue.Length > 32767)
                                {
                                    drValue = drValue.Substring(0, 32767);
                                }
                                newCell.SetCellValue(drValue);
                                break;
                            case "System.DateTime"://日期类型
                                DateTime dateV;
                                DateTime.TryParse(drValue, out dateV);
                                newCell.SetCellValue(dateV);

                                newCell.CellStyle = dateStyle;//格式化显示
                                break;
                            case "System.Boolean"://布尔型
                                bool boolV = false;
                                bool.TryParse(drValue, out boolV);
                                newCell.SetCellValue(boolV);
                                break;
                            case "System.Int16"://整型
                            case "System.Int32":
                            case "System.Int64":
                            case "System.Byte":
                                long intV = 0;
                                long.TryParse(drValue, out intV);
                                newCell.SetCellValue(intV);
                                break;
                            case "System.Decimal"://浮点型
                            case "System.Double":
                                double doubV = 0;
                                double.TryParse(drValue, out doubV);
                                newCell.SetCellValue(doubV);
                                break;
                            case "System.DBNull": //空值处理
                                newCell.SetCellValue("");
                                break;
                            default:
                                newCell.SetCellValue("");
                                break;
                        }

                    }
                    rowIndex++;
                }

            }

            NpoiMemoryStream ms = new NpoiMemoryStream();
            ms.AllowClose = false;

            // Write fills the stream with the complete .xlsx package while Close is held off.
            hssfworkbook.Write(ms);

            ms.Flush();
            ms.Position = 0;
            ms.AllowClose = true;
            return ms;
        }

        /// <summary>
        /// 判断一个字符串是否为合法数字(指示小数点符号)
        /// </summary>
        public static bool isNumeric(string message, out double result)
        {
            // The pattern accepts an optional minus sign, digits, an optional dot and more digits.
            // "-12.5" and "12." match, while ".5", "+3" and "1e5" do not, and for these result is
            // -1 and false is returned.
            System.Text.RegularExpressions.Regex rex = new System.Text.RegularExpressions.Regex(@"^[-]?\d+[.]?\d*$");
            result = -1;
            if (rex.IsMatch(message))
            {
                result = Double.Parse(message);
                return true;
            }
            else
                return false;
        }
    }
    /// <summary>
    /// A MemoryStream whose Close does nothing while AllowClose is false, so its bytes stay
    /// readable after code that closes the stream it writes to. Because Stream.Dispose goes through
    /// Close, a using block also leaves the stream open while AllowClose is false.
    /// </summary>
    public class NpoiMemoryStream : MemoryStream
    {
        public NpoiMemoryStream()
        {
            // New instances close normally until a caller switches AllowClose off.
            AllowClose = true;
        }
        public bool AllowClose { get; set; }
        public override void Close()
        {
            if (AllowClose)
                base.Close();
        }
    }
}
