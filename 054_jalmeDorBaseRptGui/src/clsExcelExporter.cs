/*
 * Exports DataWindow, DataStore and DataTable contents to spreadsheet files. Each entry point asks
 * for a path in a save dialog and reports the outcome in a message box or a returned string. For
 * formatted reports, the builders pack title, extra-info and column-heading texts with their cell
 * ranges into clsVolDatawindowToExcel groups. The export methods then save the DataWindow to a
 * _Temp.xls file, and m_blnModifyExcel opens it through Excel automation, inserts one top row per
 * group and saves a copy under the chosen name. Other methods save directly, go through
 * ExcelHandler with a utility fallback, or write separated text themselves.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Sybase.DataWindow;
using Excel;
using jalmeDor.Pub.Utility;
using System.Text;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Base.Rpt.Gui
{
    /// <summary>
    /// Holds only static methods and keeps nothing between calls, so each export is independent of
    /// the others.
    /// </summary>
    public class clsExcelExporter
    {
        /// <summary>        
        /// 按给定模板生成Excel。这里指的是在给定的Excel顶部增加输出行，再将此Excel另存为新的文件名        
        /// </summary>        
        private static bool m_blnModifyExcel(string p_strFileNameTemp, string p_strFileName, clsVolDatawindowToExcel[] volExcel)
        {
            // The result starts true, so a null group list counts as success. It turns false only
            // in the catch below, and callers use it to decide whether to delete the temp file and
            // announce success.
            bool blnHaveModified = true;

            // With no groups, neither file is touched and true is returned at once.
            if (volExcel == null)
            {
                return blnHaveModified;
            }

            // Missing.Value fills every optional COM argument that is not given, so Excel applies
            // its own default for it.
            object missing = System.Reflection.Missing.Value;

            // A new Excel instance is started for each call and shut down in the finally block,
            // whether the edit succeeds or not.
            Excel.Application exlApp = new Excel.Application();

            try
            {
                #region 打开模板文件                
                // Only the first worksheet is edited. The opened workbook stays the application's
                // active workbook, which the save and close steps below rely on.
                Excel.Worksheet workSheet = (Excel.Worksheet)exlApp.Workbooks.Open(p_strFileNameTemp, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing).Worksheets[1];
                #endregion

                #region 新增头部
                // Groups are processed from last to first, and each one inserts a new row 1 that
                // pushes earlier insertions down. With a title, an info group and a heading group,
                // the headings go in first, then the info row pushes them to row 2, then the title
                // pushes both down. The result is title, info and headings in rows 1 to 3.
                for (int i = volExcel.Length - 1; i >= 0; i--)
                {
                    Excel.Range range = null;

                    // Takes the whole first row of the sheet. The insert shifts all existing
                    // content down by one, including rows added in earlier iterations.
                    range = (Excel.Range)workSheet.Rows.get_Item(1, Type.Missing);

                    range.Rows.Insert(Excel.XlDirection.xlDown, Type.Missing);

                    // Each entry of a group becomes one merged cell block. Its addresses are
                    // applied right after the insert, so ranges on row 1 fall in the newly
                    // inserted row.
                    for (int j = 0; j < volExcel[i].m_title_text.Length; j++)
                    {
                        // An end address of ALL stretches the block from its first address to the
                        // row-1 cell whose column number equals the used range's column count. For
                        // example, 6 used columns gives F1.
                        if (volExcel[i].m_endcommn[j] == "ALL")
                            range = workSheet.get_Range(volExcel[i].m_firstcommn[j], workSheet.Cells[1, workSheet.UsedRange.Columns.Count]);
                        else
                            range = workSheet.get_Range(volExcel[i].m_firstcommn[j], volExcel[i].m_endcommn[j]);

                        // Merging before assigning Value2 puts the text into the merged block as a
                        // single cell.
                        range.Merge(missing);
                        range.Value2 = volExcel[i].m_title_text[j];
                        // Alignment codes: 0 centres, L aligns left, and any other value,
                        // including null, aligns right.
                        if (volExcel[i].m_HorizontalAlignment[j] == "0")
                        {
                            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        }
                        else if (volExcel[i].m_HorizontalAlignment[j] == "L")
                        {
                            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        }
                        else
                        {
                            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                        }
                        //行高                       
                        range.RowHeight = volExcel[i].m_rowheight[j];
                    }
                }
                #endregion

                //全表边框
                workSheet.UsedRange.Rows.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;

                // Only the local reference is cleared. The workbook is still reached through
                // ActiveWorkbook for the save below.
                workSheet = null;

                //将修改过的模板另存为新的文件名                
                ((Excel._Workbook)exlApp.ActiveWorkbook).SaveCopyAs(p_strFileName);
            }
            catch (Exception ex)
            {
                // Any failure while opening, editing or saving leaves the result false and shows
                // the exception text. The caller then keeps the temp file and shows no success
                // message.
                blnHaveModified = false;

                clsMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                #region 释放ExceL资源                
                // Cleanup runs on every path. The active workbook is closed without saving, so the
                // temp file stays as the DataWindow wrote it and only the SaveCopyAs output
                // carries the inserted rows.
                if (exlApp != null)
                {
                    //关闭工作薄不保存更改              
                    if (exlApp.ActiveWorkbook != null)
                        ((Excel._Workbook)exlApp.ActiveWorkbook).Close(false, missing, missing);

                    (exlApp.Workbooks.Application as Excel._Application).Quit();

                    (exlApp.Application as Excel._Application).Quit();

                    // The same application object is told to Quit through the
                    // Workbooks.Application reference, the Application property and the variable
                    // itself before the variable is cleared.
                    exlApp.Quit();

                    exlApp = null;
                }

                #endregion
            }

            return blnHaveModified;
        }


        /// <summary>        
        /// 导出Excel        
        /// </summary>        
        public static void m_mthExportToExcel(DataWindowControl p_dwcView, clsVolDatawindowToExcel[] volExcel)
        {
            // Nothing is exported, and no dialog is shown, for a null control or one without rows.
            if (p_dwcView == null || p_dwcView.RowCount < 1)
            {
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "Excel 文档|*.xls";

            saveFileDialog.Title = "导出Excel 文档";

            // Cancelling the dialog skips the export and only disposes the dialog.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)                
            {
                //准备Excel名                
                string strFileName = saveFileDialog.FileName.Trim();

                // The extension check ignores case. report.XLS keeps its name, while report gets
                // .xls appended.
                if (!strFileName.ToLower().EndsWith(".xls"))
                {
                    strFileName += ".xls";
                }

                // An existing file at the target path is removed up front, so a later failure
                // leaves no file under that name. This overload has no try block, so exceptions
                // from the deletes or SaveAs go to the caller.
                if (File.Exists(strFileName))
                {
                    File.Delete(strFileName);
                }

                //准备临时Excel名
                string strFileNameTemp = strFileName.Replace(".xls", "") + "_Temp.xls";

                // The temp name removes .xls from the path and appends _Temp.xls, so sales.xls
                // gives sales_Temp.xls. A leftover temp file from an earlier run is deleted before
                // the DataWindow writes a new one.
                if (File.Exists(strFileNameTemp))
                {
                    File.Delete(strFileNameTemp);
                }

                //导出数据到临时Excel                
                p_dwcView.SaveAs(strFileNameTemp, FileSaveAsType.Excel, true, FileSaveAsEncoding.UseEncode);

                //修改Excel并另存为新文件名，如果成功则删除临时Excel                
                if (m_blnModifyExcel(strFileNameTemp, strFileName, volExcel))
                {
                    // The temp file is removed only after a successful edit. On failure it stays
                    // next to the chosen file.
                    if (File.Exists(strFileNameTemp))
                    {
                        File.Delete(strFileNameTemp);
                    }

                    clsMessageBox.Show("导出Excel文件成功。");
                }
            }

            saveFileDialog.Dispose();

            saveFileDialog = null;
        }

        /// <summary>        
        /// 导出Excel        
        /// </summary>        
        public static void m_mthExportToExcel(DataWindowChild p_dwcView, clsVolDatawindowToExcel[] volExcel)
        {
            // Follows the same sequence as the DataWindowControl overload, but for a
            // DataWindowChild. The try block here turns a failed delete or SaveAs into an error
            // message instead of an exception for the caller.
            if (p_dwcView == null || p_dwcView.RowCount < 1)
            {
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "Excel 文档|*.xls";

            saveFileDialog.Title = "导出Excel 文档";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    //准备Excel名                    
                    string strFileName = saveFileDialog.FileName.Trim();

                    if (!strFileName.ToLower().EndsWith(".xls"))
                    {
                        strFileName += ".xls";
                    }

                    if (File.Exists(strFileName))
                    {
                        File.Delete(strFileName);
                    }

                    //准备临时Excel名                    
                    string strFileNameTemp = strFileName.Replace(".xls", "") + "_Temp.xls";

                    if (File.Exists(strFileNameTemp))
                    {
                        File.Delete(strFileNameTemp);
                    }

                    //导出数据到临时Excel                    
                    p_dwcView.SaveAs(strFileNameTemp, FileSaveAsType.Excel, true, FileSaveAsEncoding.UseEncode);

                    //修改Excel并另存为新文件名，如果成功则删除临时Excel                    
                    if (m_blnModifyExcel(strFileNameTemp, strFileName, volExcel))
                    {
                        if (File.Exists(strFileNameTemp))
                        {
                            File.Delete(strFileNameTemp);
                        }

                        clsMessageBox.Show("导出Excel文件成功。");
                    }
                }
                catch (Exception ex)
                {
                    // Errors inside m_blnModifyExcel are already caught and shown there. This
                    // message covers name preparation, deletion and the DataWindow save.
                    clsMessageBox.Show("导出Excel文件失败。\r\n\r\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            saveFileDialog.Dispose();

            saveFileDialog = null;
        }

        /// <summary>        
        /// 导出报表Excel        
        /// </summary>        
        public static void m_mthExportRptDwToExcel(DataWindowControl p_dwcView,
            string p_strTitle, string p_strTitleRange, int p_intTitleHeight, string p_strTitleAlignment,
            string[] p_strAddInfoArr, string[] p_strAddInfoRangeArr, int p_intAddInfoHeight, string[] p_strAddInfoAlignmentArr,
            string[] p_strColumnNameArr, string[] p_strColumnRangeArr, int p_intColumnHeight, string p_strColumnAlignment)
        {
            // Returns without a dialog when the control is null or empty, the same test the export
            // step makes.
            if (p_dwcView == null || p_dwcView.RowCount < 1)
            {
                return;
            }

            // Counts the header groups: one each for a non-empty title, a non-null extra-info
            // array and a non-null column-name array, giving 0 to 3. An empty but non-null array
            // still counts as a group.
            int i_length = 0;
            if (!string.IsNullOrEmpty(p_strTitle))
            {
                i_length++;
            }
            if (p_strAddInfoArr != null)
            {
                i_length++;
            }
            if (p_strColumnNameArr != null)
            {
                i_length++;
            }

            clsVolDatawindowToExcel[] volExcel = null;

            try
            {
                // With no groups, volExcel stays null, which the edit step treats as nothing to
                // add.
                if (i_length > 0)
                {
                    volExcel = new clsVolDatawindowToExcel[i_length];

                    string[] strRanges = null;

                    // Range strings are comma pairs of cell addresses such as A1,F1. Empty pieces
                    // are dropped and each part is trimmed, so A1, F1 and A1,,F1 both give A1 and
                    // F1. A string with fewer than two parts throws IndexOutOfRangeException,
                    // which the catch below reports.
                    char[] separator = { ',' };

                    #region 报表标题

                    // i_index is the next free slot and advances only when a group is filled. The
                    // groups therefore pack in title, info, headings order without gaps, matching
                    // the count above.
                    int i_index = 0;

                    if (!string.IsNullOrEmpty(p_strTitle))
                    {
                        strRanges = p_strTitleRange.Split(separator, StringSplitOptions.RemoveEmptyEntries);

                        // The title is a single-entry group, built with count 1 and filled at
                        // index 0. The second part of its range may be ALL to span the used
                        // columns.
                        volExcel[i_index] = new clsVolDatawindowToExcel(1);

                        volExcel[i_index].m_title_text[0] = p_strTitle;

                        volExcel[i_index].m_firstcommn[0] = strRanges[0].Trim();

                        volExcel[i_index].m_endcommn[0] = strRanges[1].Trim();

                        volExcel[i_index].m_rowheight[0] = p_intTitleHeight;

                        volExcel[i_index].m_HorizontalAlignment[0] = p_strTitleAlignment;

                        i_index++;
                    }

                    #endregion

                    #region 附属信息

                    int i_AddLength = 0;

                    if (p_strAddInfoArr != null)
                    {
                        i_AddLength = p_strAddInfoArr.Length;

                        volExcel[i_index] = new clsVolDatawindowToExcel(i_AddLength);

                        // Each extra-info text takes the range and alignment at the same index, so
                        // p_strAddInfoRangeArr and p_strAddInfoAlignmentArr must be at least as
                        // long as p_strAddInfoArr. All entries share one row height.
                        for (int j = 0; j < i_AddLength; j++)
                        {
                            strRanges = p_strAddInfoRangeArr[j].Split(separator, StringSplitOptions.RemoveEmptyEntries);

                            volExcel[i_index].m_title_text[j] = p_strAddInfoArr[j];

                            volExcel[i_index].m_firstcommn[j] = strRanges[0].Trim();

                            volExcel[i_index].m_endcommn[j] = strRanges[1].Trim();

                            volExcel[i_index].m_rowheight[j] = p_intAddInfoHeight;

                            volExcel[i_index].m_HorizontalAlignment[j] = p_strAddInfoAlignmentArr[j];
                        }

                        i_index++;
                    }

                    #endregion

                    #region 报表列头

                    // Column headings take a range per entry, but a single height and alignment
                    // code for the whole row.
                    if (p_strColumnNameArr != null)
                    {
                        i_AddLength = p_strColumnNameArr.Length;

                        volExcel[i_index] = new clsVolDatawindowToExcel(i_AddLength);

                        for (int k = 0; k < i_AddLength; k++)
                        {
                            strRanges = p_strColumnRangeArr[k].Split(separator, StringSplitOptions.RemoveEmptyEntries);

                            volExcel[i_index].m_title_text[k] = p_strColumnNameArr[k];

                            volExcel[i_index].m_firstcommn[k] = strRanges[0].Trim();

                            volExcel[i_index].m_endcommn[k] = strRanges[1].Trim();

                            volExcel[i_index].m_rowheight[k] = p_intColumnHeight;

                            volExcel[i_index].m_HorizontalAlignment[k] = p_strColumnAlignment;

                        }
                    }

                    #endregion
                }

                // Passes the groups to the DataWindowControl export, which asks for the file and
                // applies them. That overload does not catch its own exceptions, so they end up in
                // the catch below.
                m_mthExportToExcel(p_dwcView, volExcel);

            }
            catch (Exception ex)
            {
                // Reports malformed range strings, range or alignment arrays shorter than the text
                // arrays, and failures passed up from the export.
                clsMessageBox.Show("导出Excel文件失败。\r\n\r\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                volExcel = null;
            }
        }


        /// <summary>        
        /// 导出报表Excel        
        /// </summary>        
        public static void m_mthExportRptDwChildToExcel(DataWindowChild p_dwcView,
            string p_strTitle, string p_strTitleRange, int p_intTitleHeight, string p_strTitleAlignment,
            string[] p_strAddInfoArr, string[] p_strAddInfoRangeArr, int p_intAddInfoHeight, string[] p_strAddInfoAlignmentArr,
            string[] p_strColumnNameArr, string[] p_strColumnRangeArr, int p_intColumnHeight, string p_strColumnAlignment)
        {
            // Builds the same header groups as m_mthExportRptDwToExcel from the same parameters,
            // for a DataWindowChild.
            if (p_dwcView == null || p_dwcView.RowCount < 1)
            {
                return;
            }

            int i_length = 0;
            if (!string.IsNullOrEmpty(p_strTitle))
            {
                i_length++;
            }
            if (p_strAddInfoArr != null)
            {
                i_length++;
            }
            if (p_strColumnNameArr != null)
            {
                i_length++;
            }

            clsVolDatawindowToExcel[] volExcel = null;

            try
            {
                if (i_length > 0)
                {
                    volExcel = new clsVolDatawindowToExcel[i_length];

                    string[] strRanges = null;

                    char[] separator = { ',' };

                    #region 报表标题

                    int i_index = 0;

                    if (!string.IsNullOrEmpty(p_strTitle))
                    {
                        strRanges = p_strTitleRange.Split(separator, StringSplitOptions.RemoveEmptyEntries);

                        volExcel[i_index] = new clsVolDatawindowToExcel(1);

                        volExcel[i_index].m_title_text[0] = p_strTitle;

                        volExcel[i_index].m_firstcommn[0] = strRanges[0].Trim();

                        volExcel[i_index].m_endcommn[0] = strRanges[1].Trim();

                        volExcel[i_index].m_rowheight[0] = p_intTitleHeight;

                        volExcel[i_index].m_HorizontalAlignment[0] = p_strTitleAlignment;

                        i_index++;
                    }

                    #endregion

                    #region 附属信息

                    int i_AddLength = 0;

                    if (p_strAddInfoArr != null)
                    {
                        i_AddLength = p_strAddInfoArr.Length;

                        volExcel[i_index] = new clsVolDatawindowToExcel(i_AddLength);

                        for (int j = 0; j < i_AddLength; j++)
                        {
                            strRanges = p_strAddInfoRangeArr[j].Split(separator, StringSplitOptions.RemoveEmptyEntries);

                            volExcel[i_index].m_title_text[j] = p_strAddInfoArr[j];

                            volExcel[i_index].m_firstcommn[j] = strRanges[0].Trim();

                            volExcel[i_index].m_endcommn[j] = strRanges[1].Trim();

                            volExcel[i_index].m_rowheight[j] = p_intAddInfoHeight;

                            volExcel[i_index].m_HorizontalAlignment[j] = p_strAddInfoAlignmentArr[j];
                        }

                        i_index++;
                    }

                    #endregion

                    #region 报表列头

                    if (p_strColumnNameArr != null)
                    {
                        i_AddLength = p_strColumnNameArr.Length;

                        volExcel[i_index] = new clsVolDatawindowToExcel(i_AddLength);

                        for (int k = 0; k < i_AddLength; k++)
                        {
                            strRanges = p_strColumnRangeArr[k].Split(separator, StringSplitOptions.RemoveEmptyEntries);

                            volExcel[i_index].m_title_text[k] = p_strColumnNameArr[k];

                            volExcel[i_index].m_firstcommn[k] = strRanges[0].Trim();

                            volExcel[i_index].m_endcommn[k] = strRanges[1].Trim();

                            volExcel[i_index].m_rowheight[k] = p_intColumnHeight;

                            volExcel[i_index].m_HorizontalAlignment[k] = p_strColumnAlignment;

                        }
                    }

                    #endregion
                }

                // The DataWindowChild overload catches its own file and save errors, so the catch
                // below mostly sees group-building errors.
                m_mthExportToExcel(p_dwcView, volExcel);

            }
            catch (Exception ex)
            {
                clsMessageBox.Show("导出Excel文件失败。\r\n\r\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                volExcel = null;
            }

        }

        /// <summary>        
        /// 导出无格式的Datawindow到Excel        
        /// </summary>        
        public static void m_mthExportPtDwToExcel(DataWindowControl p_dwcView)
        {
            // Saves the DataWindow straight to the chosen file, with no header rows and no Excel
            // automation. Failures are shown, but success is not announced.
            if (p_dwcView == null || p_dwcView.RowCount < 1)
            {
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "Excel 文档|*.xls";

            saveFileDialog.Title = "导出Excel 文档";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // 准备Excel名                    
                    string strFileName = saveFileDialog.FileName.Trim();

                    if (!strFileName.ToLower().EndsWith(".xls"))
                    {
                        strFileName += ".xls";
                    }

                    if (File.Exists(strFileName))
                    {
                        File.Delete(strFileName);
                    }

                    p_dwcView.SaveAs(strFileName, FileSaveAsType.Excel, true, FileSaveAsEncoding.UseEncode);
                }
                catch (Exception ex)
                {
                    clsMessageBox.Show("导出Excel文件失败。\r\n\r\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            saveFileDialog.Dispose();

            saveFileDialog = null;

        }

        /// <summary>        
        /// 导出无格式的DataStore到Excel        
        /// </summary>        
        public static void m_mthExportPtDwToExcel(DataStore p_dwStore)
        {
            // Performs the same direct save for a DataStore.
            if (p_dwStore == null || p_dwStore.RowCount < 1)
            {
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "Excel 文档|*.xls";

            saveFileDialog.Title = "导出Excel 文档";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // 准备Excel名                    
                    string strFileName = saveFileDialog.FileName.Trim();

                    if (!strFileName.ToLower().EndsWith(".xls"))
                    {
                        strFileName += ".xls";
                    }

                    if (File.Exists(strFileName))
                    {
                        File.Delete(strFileName);
                    }

                    p_dwStore.SaveAs(strFileName, FileSaveAsType.Excel, true, FileSaveAsEncoding.UseEncode);
                }
                catch (Exception ex)
                {
                    clsMessageBox.Show("导出Excel文件失败。\r\n\r\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            saveFileDialog.Dispose();

            saveFileDialog = null;

        }

        /// <summary>        
        /// 导出报表到Excel        
        /// </summary>        
        public static void m_mthExportDataWindow(DataWindowControl p_dwcView)
        {
            // Performs a direct save like m_mthExportPtDwToExcel, but with the Excel8 save type.
            if (p_dwcView == null || p_dwcView.RowCount < 1)
            {
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "Excel 文档|*.xls";

            saveFileDialog.Title = "导出Excel 文档";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // 准备Excel名                    
                    string strFileName = saveFileDialog.FileName.Trim();

                    if (!strFileName.ToLower().EndsWith(".xls"))
                    {
                        strFileName += ".xls";
                    }

                    if (File.Exists(strFileName))
                    {
                        File.Delete(strFileName);
                    }

                    p_dwcView.SaveAs(strFileName, FileSaveAsType.Excel8, true, FileSaveAsEncoding.UseEncode);
                }
                catch (Exception ex)
                {
                    clsMessageBox.Show("导出Excel文件失败。\r\n\r\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            saveFileDialog.Dispose();

            saveFileDialog = null;

        }

        /// <summary>        
        /// 导出DataStore到Excel        
        /// </summary>        
        public static void m_mthExportDataStore(DataStore DS)
        {
            // Unlike the other exports, this method has no null or row-count check and no try
            // block. The chosen name is used without adding .xls.
            SaveFileDialog SaveFileDialog = new SaveFileDialog();

            SaveFileDialog.Filter = "Excel 文档|*.xls";

            SaveFileDialog.Title = "导出";

            SaveFileDialog.ShowDialog();

            // The dialog result is not tested. A new dialog starts with an empty FileName, so
            // cancelling leaves it blank and skips the save.
            if (SaveFileDialog.FileName.Trim() != "")
            {
                DS.SaveAs(SaveFileDialog.FileName.Trim(), FileSaveAsType.Excel8, true, FileSaveAsEncoding.UseEncode);
            }
        }

        /// <summary>
        /// 导出DataTable信息到EXCEL
        /// </summary>
        public static void m_mthExportDataTableToExcel(string strDefaultExcelName, string p_strRptTitle, string[] p_strTitleAddInfoArr, DataTable p_dtbTable, bool p_blnIsExportColumnName)
        {
            // Returns without a dialog for a null table or one with no columns or no rows.
            if (p_dtbTable == null || p_dtbTable.Columns.Count == 0 || p_dtbTable.Rows.Count == 0)
            {
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // A non-blank default name is trimmed, given .xlsx unless it already ends with it
            // (case-sensitive), and prefilled in the dialog.
            if (strDefaultExcelName != null && strDefaultExcelName.Trim() != "")
            {
                strDefaultExcelName = strDefaultExcelName.Trim();

                if (!strDefaultExcelName.EndsWith(".xlsx"))
                {
                    strDefaultExcelName += ".xlsx";
                }

                saveFileDialog.FileName = strDefaultExcelName;
            }

            saveFileDialog.Filter = "Excel 文档|*.xlsx";

            saveFileDialog.Title = "导出Excel 文档";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The progress window stays up for the whole export and is closed in the finally
                // block, before any success message appears.
                frmQueryProgressBar objWin = new frmQueryProgressBar();

                objWin.m_mthShowWindow("", "正在导出数据，请稍候...");

                bool blnIsSuccess = false;

                try
                {
                    // 准备Excel名                    
                    string strFileName = saveFileDialog.FileName.Trim();

                    // Both .xls and .xlsx are accepted in any case. Any other name gets .xls, so
                    // report.csv becomes report.csv.xls.
                    if (!strFileName.ToLower().EndsWith(".xls") && !strFileName.ToLower().EndsWith(".xlsx"))
                    {
                        strFileName += ".xls";
                    }

                    if (File.Exists(strFileName))
                    {
                        File.Delete(strFileName);
                    }

                    // The using block disposes ExcelHandler even when the import or save throws.
                    using (ExcelHandler excelHandler = new ExcelHandler(strFileName, true))
                    {
                        excelHandler.OpenOrCreate();

                        Excel.Worksheet workSheet = excelHandler.GetWorksheet("Sheet1");

                        string[] objHeaders = null;

                        // Without column names, the header array stays null and is passed on as
                        // null.
                        if (p_blnIsExportColumnName)
                        {
                            objHeaders = new string[p_dtbTable.Columns.Count];

                            for (int i = 0; i < p_dtbTable.Columns.Count; i++)
                            {
                                objHeaders[i] = p_dtbTable.Columns[i].ColumnName;
                            }
                        }

                        excelHandler.ImportDataTable(workSheet, p_strRptTitle, p_strTitleAddInfoArr, objHeaders, p_dtbTable);

                        excelHandler.Save();

                        // Set only after Save returns, so the success message below appears only
                        // when the whole ExcelHandler path finished.
                        blnIsSuccess = true;
                    }
                }
                catch (ArgumentNullException)
                {
                    #region 导出失败,则使用通用方法导出.

                    // The fallback copies the table into a new DataSet, because a DataTable can
                    // belong to only one DataSet and the caller's table may already have one.
                    DataSet objDs = new DataSet
                    {
                        Tables = { p_dtbTable.Copy() }
                    };

                    // Fully qualified to select the utility library's class of the same name
                    // instead of this one.
                    jalmeDor.Pub.Utility.clsExcelExporter objExcel = new jalmeDor.Pub.Utility.clsExcelExporter(objDs);

                    // The fallback uses the dialog's file name as entered, without the .xls added
                    // above, and reports its own success. blnIsSuccess stays false, so the message
                    // is not shown twice.
                    if (objExcel.m_mthExport(saveFileDialog.FileName.Trim()))
                    {
                        clsMessageBox.Show("导出成功。");
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Catch blocks are siblings, so an exception thrown inside the fallback
                    // bypasses this handler and propagates after the finally block.
                    clsMessageBox.Show("导出失败。\r\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    objWin.Close();

                    objWin = null;
                }

                // Checked after the finally block, so the progress window is already closed when
                // the message shows.
                if (blnIsSuccess)
                {
                    clsMessageBox.Show("导出成功。");
                }
            }

            saveFileDialog.Dispose();

            saveFileDialog = null;

        }

        /// <summary>
        /// 导出DataTable信息到EXCEL
        /// </summary>
        public static void m_mthExportDataTableIToExcel(string strDefaultExcelName, string p_strRptTitle, string[] p_strTitleAddInfoArr, DataTable p_dtbTable, bool p_blnIsExportColumnName)
        {
            // Follows the same flow as m_mthExportDataTableToExcel, but the default name, filter
            // and extension rule all use .xls only.
            if (p_dtbTable == null || p_dtbTable.Columns.Count == 0 || p_dtbTable.Rows.Count == 0)
            {
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            if (strDefaultExcelName != null && strDefaultExcelName.Trim() != "")
            {
                strDefaultExcelName = strDefaultExcelName.Trim();

                if (!strDefaultExcelName.EndsWith(".xls"))
                {
                    strDefaultExcelName += ".xls";
                }

                saveFileDialog.FileName = strDefaultExcelName;
            }

            saveFileDialog.Filter = "Excel 文档|*.xls";

            saveFileDialog.Title = "导出Excel 文档";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                frmQueryProgressBar objWin = new frmQueryProgressBar();

                objWin.m_mthShowWindow("", "正在导出数据，请稍候...");

                bool blnIsSuccess = false;

                try
                {
                    // 准备Excel名                    
                    string strFileName = saveFileDialog.FileName.Trim();

                    if (!strFileName.ToLower().EndsWith(".xls"))
                    {
                        strFileName += ".xls";
                    }

                    if (File.Exists(strFileName))
                    {
                        File.Delete(strFileName);
                    }

                    using (ExcelHandler excelHandler = new ExcelHandler(strFileName, true))
                    {
                        excelHandler.OpenOrCreate();

                        Excel.Worksheet workSheet = excelHandler.GetWorksheet("Sheet1");

                        string[] objHeaders = null;

                        if (p_blnIsExportColumnName)
                        {
                            objHeaders = new string[p_dtbTable.Columns.Count];

                            for (int i = 0; i < p_dtbTable.Columns.Count; i++)
                            {
                                objHeaders[i] = p_dtbTable.Columns[i].ColumnName;
                            }
                        }

                        excelHandler.ImportDataTablexc(workSheet, p_dtbTable);

                        excelHandler.Save();

                        blnIsSuccess = true;
                    }
                }
                catch (ArgumentNullException)
                {
                    #region 导出失败,则使用通用方法导出.

                    // Uses the same fallback as above: the utility exporter with the dialog's raw
                    // file name.
                    DataSet objDs = new DataSet
                    {
                        Tables = { p_dtbTable.Copy() }
                    };

                    jalmeDor.Pub.Utility.clsExcelExporter objExcel = new jalmeDor.Pub.Utility.clsExcelExporter(objDs);

                    if (objExcel.m_mthExport(saveFileDialog.FileName.Trim()))
                    {
                        clsMessageBox.Show("导出成功。");
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    clsMessageBox.Show("导出失败。\r\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    objWin.Close();

                    objWin = null;
                }

                if (blnIsSuccess)
                {
                    clsMessageBox.Show("导出成功。");
                }
            }

            saveFileDialog.Dispose();

            saveFileDialog = null;

        }

        /// <summary>
        /// 平台专用直接CSV方式导出数据
        /// </summary>
        /// <param name="dt">数据表</param> 
        public static String DataTableToCSV(DataTable dt) 
        {
            // Accumulates the header line only. Each data row uses its own buffer.
            string strResult = "";

            // The returned status is empty when the table is null or has no columns or rows, or
            // when the dialog is cancelled. Otherwise it is a success text or a hint to close the
            // target file.
            string strSource = string.Empty;
            if (dt == null || dt.Columns.Count == 0 || dt.Rows.Count == 0)
            {
                return strSource;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel 文档|*.csv";

            saveFileDialog.Title = "导出Excel 文档";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                frmQueryProgressBar objWin = new frmQueryProgressBar();
                objWin.m_mthShowWindow("", "正在导出数据，请稍候...");
                try
                {
                    //创建流对象 
                    FileStream objFileStream = new FileStream(saveFileDialog.FileName, FileMode.Create);
                    // FileMode.Create overwrites an existing file. Text goes through a buffered
                    // stream in Encoding.Default.
                    StreamWriter objStreamWriter = new StreamWriter(new BufferedStream(objFileStream), Encoding.Default);
                    //写列名称 
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // Column names are written without quoting.
                        strResult += dt.Columns[i].ColumnName + ",";
                    }
                    // Removing the last character drops the trailing comma; Columns.Count is at
                    // least 1 here, so the string is never empty. Columns Id and Name give Id,Name
                    // followed by \n.
                    strResult = strResult.Substring(0, strResult.Length - 1) + "\n";
                    objStreamWriter.Write(strResult);
                    //写内容 
                    foreach (DataRow dr in dt.Rows)
                    {
                        string tempStr = "";
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            // Each value is written as its ToString text, quoted by m_strCsvField
                            // when needed. A DBNull value gives an empty field.
                            tempStr += m_strCsvField(dr[j].ToString()) + ",";
                        }
                        tempStr = tempStr.Substring(0, tempStr.Length - 1) + "\n";
                        objStreamWriter.Write(tempStr);
                    }
                    //关闭流 
                    objStreamWriter.Close();
                    // Closing the writer already closes the buffered and file streams beneath it,
                    // so this call has no further effect.
                    objFileStream.Close();
                    strSource = "导出Excel文件成功";
                }
                catch (Exception)
                {
                    // Every exception, including a locked or open target file, is reported as the
                    // same close-the-file hint.
                    strSource = "请保存或关闭可能已打开的Excel文件";
                }
                finally
                {
                    objWin.Close();
                    objWin = null;
                    // The caller's table is disposed once the dialog was confirmed, whether
                    // writing succeeded or not. After a cancel it is left alone.
                    dt.Dispose();
                }

            }
            return strSource;
        }

        /// <summary>
        /// 平台专用直接导出excel方式（区别转换为Csv）
        /// </summary>
        /// <param name="dt">数据表</param>        
        public static String ExportToExcel(DataTable dt)
        {
            // Every running process named EXCEL is closed or killed first, even when the table
            // turns out empty or the dialog is cancelled.
            KillSpecialExcel();
            string strResult = string.Empty;
            if (dt == null || dt.Columns.Count == 0 || dt.Rows.Count == 0)
            {
                return strResult;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel 文档|*.xls";

            saveFileDialog.Title = "导出Excel 文档";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                frmQueryProgressBar objWin = new frmQueryProgressBar();
                objWin.m_mthShowWindow("", "正在导出数据，请稍候...");
                try
                {
                    // 准备Excel名                    
                    StreamWriter excelSource = new StreamWriter(saveFileDialog.FileName, false, Encoding.GetEncoding("gb2312"));
                    // The whole file is built in memory and written once in GB2312. The content is
                    // tab-separated text, not a binary workbook, despite the .xls filter.
                    StringBuilder fileContent = new StringBuilder();
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // Every name and value is followed by a tab, including the last in each
                        // line. Columns A and B yield A, tab, B, tab, then a newline.
                        fileContent.Append(dt.Columns[i].ColumnName.ToString() + "\t");
                    }

                    fileContent.Append(Environment.NewLine);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            // Values are written as their ToString text, with no escaping.
                            fileContent.Append(dr[j].ToString() + "\t");
                        }
                        fileContent.Append(Environment.NewLine);
                    }
                    excelSource.Write(fileContent.ToString());
                    excelSource.Flush();
                    excelSource.Close();
                    excelSource.Dispose();
                    strResult = "导出Excel文件成功";
                }
                catch (Exception)
                {
                    // Returns the hint text if creating the file fails, as when it is open in
                    // another program, or if any later step fails.
                    strResult = "请保存或关闭可能已打开的Excel文件";
                }
                finally
                {
                    objWin.Close();
                    objWin = null;
                    // As in the CSV export, the caller's table is disposed after a confirmed
                    // dialog.
                    dt.Dispose();
                }
            }
            return strResult;
        }
        /// <summary>
        /// Quotes a field only when it contains a comma, double quote, CR or LF, and doubles the
        /// quotes inside it. The value a,"b" becomes "a,""b""", while plain text comes back
        /// unchanged.
        /// </summary>
        private static string m_strCsvField(string p_strValue)
        {
            if (p_strValue.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + p_strValue.Replace("\"", "\"\"") + "\"";
            }
            return p_strValue;
        }
        /// <summary>
        /// Asks every running EXCEL process that has not exited to close its main window. If that
        /// request cannot be sent, as when there is no main window, the process is killed.
        /// </summary>
        private static void KillSpecialExcel()
        {
            foreach (System.Diagnostics.Process p in System.Diagnostics.Process.GetProcessesByName("EXCEL"))
                if (!p.HasExited)
                {
                    // A true result from CloseMainWindow only means the close message was sent, so
                    // the process may still be running. Close then frees the Process object's
                    // handle, not the process.
                    if (!p.CloseMainWindow()) p.Kill();
                    p.Close();
                }
        }
    }
}
