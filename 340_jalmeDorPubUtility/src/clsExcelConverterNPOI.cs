/*
 * Reads the first worksheet of an .xls or .xlsx file into a DataTable with NPOI. ImportExceltoDt
 * opens the file, lets WorkbookFactory detect the format from the content, and passes sheet 0 with
 * a zero-based header index to ImportDt. ImportDt builds the columns from the header row and
 * copies every following row cell by cell. The columns are created without a type, so they hold
 * strings and each cell value is stored as text. A failure while reading the file or the sheet
 * shows a message box with the exception text and returns null rather than throwing.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;

namespace jalmeDor.Pub.Utility
{
    public class clsExcelConverterNPOI
    {
        /// <summary>
        /// 把2007以上版本的excel转化为dataTable
        /// </summary>
        /// <param name="strFileName">excel文件路径</param>
        /// <param name="p_intheadIndex">列头行号1开始</param>
        public static DataTable ImportExceltoDt(string strFileName, int p_intheadIndex = 1)
        {
            // The check is on the file name only and is case-sensitive, so "A.XLSX" returns null
            // without the file being opened.
            if (strFileName.EndsWith(".xls") || strFileName.EndsWith(".xlsx"))
            {
                DataTable dt = new DataTable();
                NPOI.SS.UserModel.IWorkbook wk;
                NPOI.SS.UserModel.ISheet sheet;
                try
                {
                    // The stream is closed right after the workbook is built, so Create must load
                    // the whole workbook into memory.
                    using (FileStream filess = new FileStream(strFileName, FileMode.Open, FileAccess.Read))
                    {
                        wk = NPOI.SS.UserModel.WorkbookFactory.Create(filess);
                    }
                }
                catch (Exception e1)
                {
                    MessageBox.Show("文件无法读取!" + "\n\n" + e1.ToString());
                    return null;
                }

                sheet = wk.GetSheetAt(0);

                // This caller always passes true for needHeader, so only the header index decides
                // which branch ImportDt takes.
                dt = ImportDt(sheet, p_intheadIndex - 1, true);

                return dt;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null after a message box on any exception. This includes a missing header row,
        /// which leaves headerRow null so that reading LastCellNum throws.
        /// </summary>
        private static DataTable ImportDt(NPOI.SS.UserModel.ISheet sheet, int HeaderRowIndex, bool needHeader)
        {
            DataTable dt = new DataTable();

            try
            {
                NPOI.SS.UserModel.IRow headerRow;
                int cellCount;
                int rowCount;
                int j;
                if (HeaderRowIndex < 0 || !needHeader)
                {
                    headerRow = sheet.GetRow(0);
                    // LastCellNum is one past the last cell index, and the loop runs up to and
                    // including it. A header with cells A to C (LastCellNum 3) therefore produces
                    // four columns, named "0" to "3".
                    cellCount = headerRow.LastCellNum;

                    for (j = 0; j <= cellCount; j++)
                    {
                        DataColumn column = new DataColumn(Convert.ToString(j));
                        dt.Columns.Add(column);
                    }
                }
                else
                {
                    headerRow = sheet.GetRow(HeaderRowIndex);
                    cellCount = headerRow.LastCellNum;

                    for (j = 0; j <= cellCount; j++)
                    {
                        if (headerRow.GetCell(j) == null)
                        {
                            // A blank header cell takes its column number as name. If an earlier
                            // header cell already used that number as its text, the duplicate
                            // prefix plus the number is used instead.
                            if (dt.Columns.IndexOf(Convert.ToString(j)) >= 0)
                            {
                                DataColumn column = new DataColumn(Convert.ToString("重复列名" + j.ToString()));
                                dt.Columns.Add(column);
                            }
                            else
                            {
                                DataColumn column = new DataColumn(Convert.ToString(j));
                                dt.Columns.Add(column);
                            }

                        }
                        else if ((dt.Columns.IndexOf((headerRow.GetCell(j)).ToString()) >= 0))
                        {
                            DataColumn column = new DataColumn(Convert.ToString("重复列名" + j.ToString()));
                            dt.Columns.Add(column);
                        }
                        else
                        {
                            DataColumn column = new DataColumn((headerRow.GetCell(j)).ToString());
                            dt.Columns.Add(column);
                        }
                    }
                }
                rowCount = sheet.LastRowNum;

                // Data starts on the row after the header. With index -1 this is row 0, the same
                // row that supplied the column count.
                for (int i = (HeaderRowIndex + 1); i <= sheet.LastRowNum; i++)
                {
                    try
                    {
                        NPOI.SS.UserModel.IRow row;
                        if (sheet.GetRow(i) == null)
                        {
                            // A missing row is created in the in-memory sheet only so that the
                            // checks below can treat it like any other row. It has no cells.
                            row = sheet.CreateRow(i);
                        }
                        else
                        {
                            row = sheet.GetRow(i);
                        }

                        // An empty row reports a negative FirstCellNum and is skipped, so blank
                        // rows do not produce empty DataRows.
                        if (row.FirstCellNum >= 0)
                        {
                            DataRow dataRow = dt.NewRow();

                            // Cells run up to cellCount inclusive, the last column built above, so
                            // a data cell beyond that width is not read. Cells before FirstCellNum
                            // stay DBNull.
                            for (int j2 = row.FirstCellNum; j2 <= cellCount; j2++)
                            {
                                try
                                {
                                    if (row.GetCell(j2) != null)
                                    {
                                        switch (row.GetCell(j2).CellType)
                                        {
                                            case NPOI.SS.UserModel.CellType.String:
                                                string str = row.GetCell(j2).StringCellValue;

                                                // An empty string is stored as null, which the
                                                // DataRow keeps as DBNull.
                                                if (str != null && str.Length > 0)
                                                {
                                                    dataRow[j2] = str.ToString();
                                                }
                                                else
                                                {
                                                    dataRow[j2] = null;
                                                }
                                                break;
                                            case NPOI.SS.UserModel.CellType.Numeric:
                                                // Date-formatted numbers are serial day values and
                                                // are converted with FromOADate. Because the column
                                                // holds strings, the DateTime is kept in its text
                                                // form.
                                                if (NPOI.SS.UserModel.DateUtil.IsCellDateFormatted(row.GetCell(j2)))
                                                {
                                                    dataRow[j2] = DateTime.FromOADate(row.GetCell(j2).NumericCellValue);
                                                }
                                                else
                                                {
                                                    // Plain numbers are stored as the text of their
                                                    // double value, so 3 becomes "3" and 2.5 becomes
                                                    // "2.5".
                                                    dataRow[j2] = Convert.ToDouble(row.GetCell(j2).NumericCellValue);
                                                }
                                                break;
                                            case NPOI.SS.UserModel.CellType.Boolean:
                                                dataRow[j2] = Convert.ToString(row.GetCell(j2).BooleanCellValue);
                                                break;
                                            case NPOI.SS.UserModel.CellType.Error:
                                                // Error cells hold their error text, such as
                                                // #DIV/0!.
                                                dataRow[j2] = NPOI.SS.Formula.Eval.ErrorEval.GetText(row.GetCell(j2).ErrorCellValue);
                                                break;
                                            case NPOI.SS.UserModel.CellType.Formula:
                                                // Formula cells use the result cached in the file,
                                                // and nothing is recalculated here. A numeric result
                                                // is not checked for date formatting, so a date
                                                // formula comes out as its serial number.
                                                switch (row.GetCell(j2).CachedFormulaResultType)
                                                {
                                                    case NPOI.SS.UserModel.CellType.String:
                                                        string text = row.GetCell(j2).StringCellValue;
                                                        if (text != null && text.Length > 0)
                                                        {
                                                            dataRow[j2] = text.ToString();
                                                        }
                                                        else
                                                        {
                                                            dataRow[j2] = null;
                                                        }
                                                        break;
                                                    case NPOI.SS.UserModel.CellType.Numeric:
                                                        dataRow[j2] = Convert.ToString(row.GetCell(j2).NumericCellValue);
                                                        break;
                                                    case NPOI.SS.UserModel.CellType.Boolean:
                                                        dataRow[j2] = Convert.ToString(row.GetCell(j2).BooleanCellValue);
                                                        break;
                                                    case NPOI.SS.UserModel.CellType.Error:
                                                        dataRow[j2] = NPOI.SS.Formula.Eval.ErrorEval.GetText(row.GetCell(j2).ErrorCellValue);
                                                        break;
                                                    default:
                                                        dataRow[j2] = "";
                                                        break;
                                                }
                                                break;
                                            default:
                                                // Blank cells and other cell types write an empty
                                                // string, unlike empty string cells, which write
                                                // DBNull.
                                                dataRow[j2] = "";
                                                break;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // One unreadable cell aborts the whole import rather than
                                    // skipping that cell.
                                    MessageBox.Show("文件无法读取!" + "\n\n" + ex.ToString());
                                    return null;
                                }
                            }
                            dt.Rows.Add(dataRow);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("文件无法读取!" + "\n\n" + ex.ToString());
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("文件无法读取!" + "\n\n" + ex.ToString());
                return null;
            }

            return dt;
        }
    }
}
