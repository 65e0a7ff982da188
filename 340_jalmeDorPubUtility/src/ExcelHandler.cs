/*
 * Writes DataTable contents into an Excel workbook through Excel automation. The constructor
 * starts a hidden or visible Excel instance. OpenOrCreate opens the file or adds a blank workbook,
 * and GetWorksheet picks a sheet. Either import method then fills that sheet cell by cell, and
 * Save writes the workbook back to the same path. The workbook field stays null until OpenOrCreate
 * runs, so it must come before GetWorksheet and Save. Dispose closes without saving and quits
 * Excel, so any change not written by Save is lost.
 */
using System;
using System.Data;
using System.IO;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// Excel文件处理：打开或新建一个Excel文件，把DataTable(可带标题、附加信息和列头)写入工作表后保存。
    /// 经Excel自动化接口(Interop.Excel)完成。
    /// </summary>
    public sealed class ExcelHandler : IDisposable
    {
        private readonly string m_strFileName;
        private Excel.Application m_objApplication;
        private Excel.Workbook m_objWorkbook;

        /// <param name="p_strFileName">Excel文件名</param>
        /// <param name="p_blnHideExcel">是否隐藏Excel窗口</param>
        public ExcelHandler(string p_strFileName, bool p_blnHideExcel)
        {
            m_strFileName = p_strFileName;
            m_objApplication = new Excel.Application();
            m_objApplication.Visible = !p_blnHideExcel;
            // Alerts are turned off so Excel raises no prompts, including the overwrite question
            // when SaveAs targets a file that already exists.
            m_objApplication.DisplayAlerts = false;
        }

        /// <summary>
        /// 文件存在则打开，否则新建工作簿
        /// </summary>
        public void OpenOrCreate()
        {
            // The constructor's path decides the mode; a newly added workbook has no file behind
            // it until Save runs.
            if (File.Exists(m_strFileName))
            {
                m_objWorkbook = m_objApplication.Workbooks.Open(m_strFileName);
            }
            else
            {
                m_objWorkbook = m_objApplication.Workbooks.Add();
            }
        }

        /// <summary>
        /// 按名称取工作表
        /// </summary>
        public Excel.Worksheet GetWorksheet(string p_strSheetName)
        {
            return (Excel.Worksheet)m_objWorkbook.Worksheets[p_strSheetName];
        }

        /// <summary>
        /// 写入报表：第一行标题(合并整行)，其后每条附加信息一行(合并整行)，再列头一行，再数据行
        /// </summary>
        public void ImportDataTable(Excel.Worksheet p_objSheet, string p_strTitle, string[] p_strTitleAddInfoArr, string[] p_strHeaders, DataTable p_dtbData)
        {
            if (p_objSheet == null)
            {
                throw new ArgumentNullException("p_objSheet");
            }
            if (p_dtbData == null)
            {
                throw new ArgumentNullException("p_dtbData");
            }
            // At least one column is used so a title still gets a one-cell range when the table
            // has no columns; with 5 columns the title merges A1:E1.
            int intColumns = Math.Max(1, p_dtbData.Columns.Count);
            // Rows count from 1 and advance only for parts that are present: a title, two info
            // lines and headers put the headers in row 4 and data from row 5; with none of them,
            // data starts in row 1.
            int intRow = 1;
            if (!string.IsNullOrEmpty(p_strTitle))
            {
                m_mthWriteMergedRow(p_objSheet, intRow++, intColumns, p_strTitle, Excel.XlHAlign.xlHAlignCenter);
            }
            if (p_strTitleAddInfoArr != null)
            {
                foreach (string strInfo in p_strTitleAddInfoArr)
                {
                    m_mthWriteMergedRow(p_objSheet, intRow++, intColumns, strInfo, Excel.XlHAlign.xlHAlignLeft);
                }
            }
            if (p_strHeaders != null)
            {
                for (int intColumn = 0; intColumn < p_strHeaders.Length; intColumn++)
                {
                    // The header count comes from the array, not from the table, so the header row
                    // may be wider or narrower than the data.
                    p_objSheet.Cells[intRow, intColumn + 1].Value2 = p_strHeaders[intColumn];
                }
                intRow++;
            }
            m_mthWriteRows(p_objSheet, intRow, p_dtbData);
        }

        /// <summary>
        /// 写入DataTable：列名一行，再数据行
        /// </summary>
        public void ImportDataTablexc(Excel.Worksheet p_objSheet, DataTable p_dtbData)
        {
            if (p_objSheet == null)
            {
                throw new ArgumentNullException("p_objSheet");
            }
            if (p_dtbData == null)
            {
                throw new ArgumentNullException("p_dtbData");
            }
            for (int intColumn = 0; intColumn < p_dtbData.Columns.Count; intColumn++)
            {
                p_objSheet.Cells[1, intColumn + 1].Value2 = p_dtbData.Columns[intColumn].ColumnName;
            }
            m_mthWriteRows(p_objSheet, 2, p_dtbData);
        }

        private static void m_mthWriteMergedRow(Excel.Worksheet p_objSheet, int p_intRow, int p_intColumns, string p_strText, Excel.XlHAlign p_enmAlign)
        {
            // The range runs from column 1 to the given column, so every merged line spans the
            // same width as the data.
            Excel.Range objRange = p_objSheet.get_Range(p_objSheet.Cells[p_intRow, 1], p_objSheet.Cells[p_intRow, p_intColumns]);
            objRange.Merge();
            objRange.Value2 = p_strText;
            objRange.HorizontalAlignment = p_enmAlign;
        }

        private static void m_mthWriteRows(Excel.Worksheet p_objSheet, int p_intFirstRow, DataTable p_dtbData)
        {
            for (int intRow = 0; intRow < p_dtbData.Rows.Count; intRow++)
            {
                DataRow objRow = p_dtbData.Rows[intRow];
                // Deleted rows are skipped because reading their values throws. The sheet row
                // still comes from the table index, so that row stays empty instead of later rows
                // moving up.
                if (objRow.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                for (int intColumn = 0; intColumn < p_dtbData.Columns.Count; intColumn++)
                {
                    object objValue = objRow[intColumn];
                    // DBNull becomes null so the cell is left blank rather than holding the DBNull
                    // object.
                    p_objSheet.Cells[p_intFirstRow + intRow, intColumn + 1].Value2 = objValue == DBNull.Value ? null : objValue;
                }
            }
        }

        /// <summary>
        /// 保存到构造时给的文件名
        /// </summary>
        public void Save()
        {
            // SaveAs always targets the constructor's path.
            m_objWorkbook.SaveAs(m_strFileName);
        }

        /// <summary>
        /// 关闭工作簿(不保存)并退出Excel
        /// </summary>
        public void Dispose()
        {
            // Each handle is nulled after release, so a second Dispose does nothing.
            if (m_objWorkbook != null)
            {
                m_objWorkbook.Close(false);
                m_objWorkbook = null;
            }
            if (m_objApplication != null)
            {
                m_objApplication.Quit();
                m_objApplication = null;
            }
        }
    }
}
