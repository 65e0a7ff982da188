/*
 * Exports a DataTable to an .xlsx file the user chooses. DataTableToExcel shows a save dialog, and
 * Export deletes any existing file, builds the workbook in memory and writes its bytes out.
 * ExportDT2007 uses NPOI to create one sheet per table. Each sheet gets a bold, centered header
 * row, column widths taken from the longest text, and cell values typed by each column's DataType.
 * NpoiMemoryStream ignores Close while AllowClose is false, so the stream is still readable after
 * workbook.Write.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;


namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common
{
    public class ExcelHelper
    {
        /// <summary>
        /// 数据源到Excel
        /// </summary>
        public static bool DataTableToExcel(DataTable dtSource)
        {

            bool flag = false;
            SaveFileDialog sfd = new SaveFileDialog()
            {
                CheckPathExists = true,
                Filter = "Excel files (*.xlsx)|*.xlsx",
                RestoreDirectory = true,
            };
            // Returns false when the dialog is cancelled; otherwise it returns Export's result.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                flag = Export(sfd.FileName, dtSource);
            }
            return flag;
        }

        private static bool Export(string fileName, DataTable dtSource)
        {
            if (fileName == null || fileName == "")
                return false;
            // An empty name fails. A name without .xls or .xlsx gets .xlsx appended; the content
            // is always an xlsx workbook.
            if (!fileName.EndsWith(".xls") && !fileName.EndsWith(".xlsx"))
                fileName = fileName + ".xlsx";

            //检测是否存在文件  
            if (File.Exists(fileName))
            {
                // The old file is deleted first; if that fails, the error is shown and nothing is
                // written.
                try
                {
                    File.Delete(fileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("文件无法写入!\n\n" + ex.ToString());
                    return false;
                }
            }
            var dsSource = new DataSet();
            // A copy is added because a DataTable can belong to only one DataSet. Adding dtSource
            // itself would throw if it already had one.
            dsSource.Tables.Add(dtSource.Copy());
            using (MemoryStream ms = ExportDT2007(dsSource))
            {
                // FileMode.Create creates or truncates the file, and the in-memory workbook bytes
                // are written in one call.
                using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    byte[] data = ms.ToArray();
                    fs.Write(data, 0, data.Length);
                    fs.Flush();
                }
            }
            return true;
        }
        private static MemoryStream ExportDT2007(DataSet dsSource)
        {
            XSSFWorkbook workbook = new XSSFWorkbook();

            int sheetCount = 0;
            foreach (DataTable dtSource in dsSource.Tables)
            {
                sheetCount++;
                // Sheets are named Sheet1, Sheet2 and so on, in table order.
                XSSFSheet sheet = workbook.CreateSheet("Sheet" + sheetCount.ToString()) as XSSFSheet;
                XSSFCellStyle dateStyle = workbook.CreateCellStyle() as XSSFCellStyle;
                XSSFDataFormat format = workbook.CreateDataFormat() as XSSFDataFormat;
                dateStyle.DataFormat = format.GetFormat("yyyy-mm-dd");
                // Width is the byte length, in code page 936, of the header and of every cell's
                // text, and the largest wins. For a header "Name" (4 bytes) and a longest value
                // "Alexander" (9 bytes), the result is 9.
                int[] arrColWidth = new int[dtSource.Columns.Count];
                foreach (DataColumn item in dtSource.Columns)
                    arrColWidth[item.Ordinal] = Encoding.GetEncoding(936).GetBytes(item.ColumnName.ToString()).Length; //默认序数列宽度最大值为字段名称的长度
                for (int i = 0; i < dtSource.Rows.Count; i++)
                {
                    for (int j = 0; j < dtSource.Columns.Count; j++)
                    {
                        int intTemp = Encoding.GetEncoding(936).GetBytes(dtSource.Rows[i][j].ToString()).Length;
                        if (intTemp > arrColWidth[j])
                        {
                            arrColWidth[j] = intTemp;
                        }
                    }
                }
                int rowIndex = 0; bool hasColumnTitle = true;
                //对于大于ExcelMaxRow的条数，使得表格分页显示
                if (rowIndex == 65535 || rowIndex == 0)
                {
                    if (rowIndex != 0) { sheet = (XSSFSheet)workbook.CreateSheet(); }
                    // The header goes in row 0 with a bold 10-point centered style, and rowIndex
                    // moves to 1 so data starts below it.
                    XSSFRow headerRow = (XSSFRow)sheet.CreateRow(0);
                    if (hasColumnTitle)
                    {
                        XSSFCellStyle headStyle = (XSSFCellStyle)workbook.CreateCellStyle();
                        headStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                        XSSFFont font = (XSSFFont)workbook.CreateFont();
                        font.FontHeightInPoints = 10; font.Boldweight = 700;
                        headStyle.SetFont(font);
                        foreach (DataColumn column in dtSource.Columns)
                        {
                            headerRow.CreateCell(column.Ordinal).SetCellValue(column.ColumnName);
                            headerRow.GetCell(column.Ordinal).CellStyle = headStyle;
                            //设置列宽  
                            if (arrColWidth[column.Ordinal] > 255)
                            {
                                arrColWidth[column.Ordinal] = 254;
                            }
                            else
                            {
                                // NPOI widths are in 1/256 of a character, so a maximum of 9 gives
                                // (9 + 1) * 256 = 2560.
                                sheet.SetColumnWidth(column.Ordinal, (arrColWidth[column.Ordinal] + 1) * 256);
                            }
                        }
                        rowIndex = 1;
                    }
                }
                //具体写数据
                foreach (DataRow row in dtSource.Rows)
                {
                    XSSFRow dataRow = (XSSFRow)sheet.CreateRow(rowIndex);
                    foreach (DataColumn column in dtSource.Columns)
                    {
                        XSSFCell newCell = (XSSFCell)dataRow.CreateCell(column.Ordinal);
                        string drValue = row[column].ToString();
                        // The cell type is chosen by the column type's name. A failed parse leaves
                        // the default: DateTime.MinValue, false or 0.
                        switch (column.DataType.ToString())
                        {
                            case "System.String"://字符串类型  
                                //处理过长字符串（超过单元格最大容量，单元格文本最大长度为 32767 个字符）
                                if (drValue.Length > 32767)
                                {
                                    // Text is cut to 32767 characters, the most one cell can hold.
                                    drValue = drValue.Substring(0, 32767);
                                }
                                newCell.SetCellValue(drValue);
                                break;
                            case "System.DateTime"://日期类型  
                                DateTime dateV;
                                DateTime.TryParse(drValue, out dateV);
                                newCell.SetCellValue(dateV);

                                // The shared dateStyle displays the value as yyyy-mm-dd.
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
                            // Decimal and double values are both stored as double.
                            case "System.Decimal"://浮点型  
                            case "System.Double":
                                double doubV = 0;
                                double.TryParse(drValue, out doubV);
                                newCell.SetCellValue(doubV);
                                break;
                            case "System.DBNull"://空值处理  
                                newCell.SetCellValue("");
                                break;
                            default:
                                newCell.SetCellValue(drValue);
                                break;
                        }
                    }
                    rowIndex++;
                }
            }

            var stream = new NpoiMemoryStream();
            // Close is ignored during Write. The stream is then rewound, and AllowClose is
            // restored so the caller's using block disposes it normally.
            stream.AllowClose = false;
            workbook.Write(stream);
            stream.Flush();
            stream.Position = 0;
            stream.AllowClose = true;
            return stream;
        }

        /// <summary>
        /// A MemoryStream whose Close does nothing while AllowClose is false; Dispose reaches this
        /// Close too.
        /// </summary>
        public class NpoiMemoryStream : MemoryStream
        {
            public NpoiMemoryStream()
            {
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
}
