/*
 * Helpers for the pharmacy report screens: a lookup of one medicine store from a service result,
 * exports of DataWindow controls, DataGridViews and DataTables to Excel files, printing of
 * DataWindows and DataStores over a chosen page range, an export-permission check and a server
 * time lookup. The public export methods other than m_mthExport first ask for a path with a
 * Windows Forms save dialog. They then write in one of three ways: the DataWindow's own SaveAs,
 * Excel automation, or a Jet OLE DB connection that treats the workbook as a database.
 * m_mthExportToExcel builds a DataSet from a grid and hands it to m_mthExport. The permission
 * check keeps the permitted-employee table in a static field after its first load. The store
 * lookup and the permission setting both read the global hjalriria id.
 */
using System;
using System.Data;
using Sybase.DataWindow;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    public class clsPublic
    {      
        /// <summary>
        /// Reads all stores of the current hjalriria and returns a value object only when exactly
        /// one row matches. It returns null if the call fails, returns no rows, or matches none or
        /// several.
        /// </summary>
        public static ValueObject.clsMedStore_VO m_mthGetMedStoreNameByid(string m_strMedStoreid)
        {
            long lngRes = 0;
            ValueObject.clsMedStore_VO m_medstore_vo = new ValueObject.clsMedStore_VO();
            DataTable m_dtblMedstore = new DataTable();
            // A new service proxy is made on each call. The whole store list of the hjalriria is
            // fetched and then filtered locally, so every lookup costs one full-list round trip.
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC m_svcMedStoreSup = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
            lngRes = m_svcMedStoreSup.m_lngGetMedStoreInfo(null, out  m_dtblMedstore,
                 Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // Both a non-positive service result and an empty table fall through to null.
            if (lngRes > 0 && m_dtblMedstore.Rows.Count>0)
            {
                // Single quotes in the id are doubled so the id stays one literal in the DataTable
                // filter expression; for example, O'1 becomes 'O''1'. A null id throws here.
                string strFilter = "medstoreid_chr='" + m_strMedStoreid.Replace("'", "''") + "'";
                        DataRow[] drs = m_dtblMedstore.Select(strFilter);
                        // Two or more rows with the same id are treated like no match and give
                        // null.
                        if (drs != null && drs.Length == 1)
                        {
                            // The caller's id is stored, not the value read from the row.
                            m_medstore_vo.m_strMedStoreID = m_strMedStoreid;
                            m_medstore_vo.m_strMedStoreName = drs[0]["medstorename_vchr"].ToString();
                            // DBNull department columns become empty strings. The store name has
                            // no such check, but DBNull.ToString also yields an empty string.
                            m_medstore_vo.m_strDeptid = drs[0]["deptid_chr"] == System.DBNull.Value ? string.Empty
                                           : drs[0]["deptid_chr"].ToString();
                            m_medstore_vo.m_strDeptName = drs[0]["deptname_vchr"] == System.DBNull.Value ? string.Empty
                                            : drs[0]["deptname_vchr"].ToString();
                            return m_medstore_vo;
                        }
                        else return null;
             }
             else return null;
        }

        /// <summary>
        /// Writes the DataWindow's content to the chosen path with the Xlsx save type. Cancelling
        /// the dialog returns before anything is written.
        /// </summary>
        public static void ExportToExcel(Sybase.DataWindow.DataWindowControl m_dwcGrid)
        {
            System.Windows.Forms.SaveFileDialog openFileDialog = new System.Windows.Forms.SaveFileDialog();
            openFileDialog.Filter = ("Excel files (*.xls)|*.xls");
            openFileDialog.FilterIndex = 0;
            openFileDialog.RestoreDirectory = true;
            // CreatePrompt makes the dialog ask before it names a file that does not exist yet.
            openFileDialog.CreatePrompt = true;
            openFileDialog.Title = ("导出Excel文件到");
            if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            m_dwcGrid.SaveAs(openFileDialog.FileName, Sybase.DataWindow.FileSaveAsType.Xlsx);
        }

        /// <summary>
        /// Saves the DataWindow as an Excel file. When volExcel is given, it then reopens that file
        /// through Excel automation and inserts one title row per entry above the data, merging and
        /// filling ranges in it. Entries run from last to first and each one inserts at row 1, so
        /// volExcel[0] ends up on top. For example, with two entries, entry 1 is inserted first and
        /// entry 0 then pushes it down to row 2.
        /// </summary>
        public static void ExportDataWindow(Sybase.DataWindow.DataWindowControl DW, ValueObject.clsVolDatawindowToExcel [] volExcel)
        {
            System.Windows.Forms.SaveFileDialog openFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            openFileDialog1.Filter = "Excel 文档|*.xls";
            openFileDialog1.Title = "导出";
            // The dialog result is not checked. A cancelled dialog leaves FileName empty, which
            // the test below treats as nothing to export.
            openFileDialog1.ShowDialog();
            string strPath = openFileDialog1.FileName.Trim();
            if (strPath != "")
            {
                // The DataWindow writes the file first; the automation step below opens and edits
                // that same file.
                DW.SaveAs(strPath, FileSaveAsType.Excel);
                if (volExcel != null)
                {
                    Excel.Application m_xlApp;
                    object oMissiong = System.Reflection.Missing.Value;

                    m_xlApp = new Excel.ApplicationClass();
                    Excel.Workbook m_xlWorkbook = m_xlApp.Workbooks.Open(strPath, oMissiong, oMissiong, oMissiong,
                        oMissiong, oMissiong, oMissiong, oMissiong, oMissiong, oMissiong, oMissiong, oMissiong,
                        oMissiong, oMissiong, oMissiong);
                    // Only the first worksheet receives title rows and borders.
                    Excel.Worksheet m_xlSheet = (Excel.Worksheet)m_xlWorkbook.Worksheets[1];
                    for (int j = volExcel.Length - 1; j >= 0; j--)
                    {
                        Excel.Range r = null;
                        r = (Excel.Range)m_xlSheet.Rows[1, System.Reflection.Missing.Value];
                        r.Rows.Insert(Excel.XlInsertShiftDirection.xlShiftDown, System.Reflection.Missing.Value);//这两行代码相当于在第一行前面插入了一空行
                        // m_title_text, m_firstcommn, m_endcommn, m_HorizontalAlignment and
                        // m_rowheight are read at the same index, so each must be at least as long
                        // as m_title_text. Range addresses are applied right after their entry's
                        // row is inserted, so they refer to the sheet as it is at that moment.
                        for (int i = 0; i < volExcel[j].m_title_text.Length; i++)
                        {
                            // An end address of "ALL" stretches the range to the row-1 cell whose
                            // column number equals the used range's column count. For example,
                            // with eight used columns starting at A, a start of A1 gives A1:H1.
                            if (volExcel[j].m_endcommn[i]== "ALL")
                            {
                                r = m_xlSheet.get_Range(volExcel[j].m_firstcommn[i], m_xlSheet.Cells[1, m_xlSheet.UsedRange.Columns.Count]);
                            }
                            else
                            {
                                r = m_xlSheet.get_Range(volExcel[j].m_firstcommn[i], volExcel[j].m_endcommn[i]);
                            }
                            r.Merge(oMissiong);
                            r.Value2 = volExcel[j].m_title_text[i];
                            // The alignment code "0" centres and "L" aligns left. Any other value,
                            // null included, aligns right.
                            if (volExcel[j].m_HorizontalAlignment[i] =="0")
                                r.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                            else if (volExcel[j].m_HorizontalAlignment [i]=="L")
                                r.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                            else
                                r.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                            // The height is set through the merged range, so it applies to every
                            // row that range spans.
                            r.RowHeight = volExcel[j].m_rowheight[i];
                        }
                    }
                    // LineStyle 1 (xlContinuous) draws borders on every cell of the used range,
                    // the title rows included.
                    m_xlSheet.UsedRange.Rows.Borders.LineStyle = 1;
                    m_xlSheet = null;
                    // Closing the active workbook with true saves it back to strPath. The
                    // Workbooks collection is then closed and Excel quits.
                    m_xlApp.ActiveWorkbook.Close(true, strPath, null); m_xlApp.Workbooks.Close(); m_xlApp.Quit();
                    m_xlApp = null;
                }
            }
        }

        /// <summary>
        /// Same export as the overload above without title rows. The dialog result is again
        /// ignored, and an empty file name skips the save.
        /// </summary>
        public static void ExportDataWindow(Sybase.DataWindow.DataWindowControl DW)
        {
            System.Windows.Forms.SaveFileDialog openFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            openFileDialog1.Filter = "Excel 文档|*.xls";
            openFileDialog1.Title = "导出";
            openFileDialog1.ShowDialog();
            string strPath = openFileDialog1.FileName.Trim();
            if (strPath != "")
            {
                DW.SaveAs(strPath, FileSaveAsType.Excel);
            }
        }

        /// <summary>
        /// Copies the visible columns and the rows that are not new of a DataGridView into a
        /// DataTable, writes it through m_mthExport to a chosen path, and reports the outcome.
        /// Cancelling the dialog leaves bl false, so the failure message is shown.
        /// </summary>
        public static void m_mthExportToExcel(System.Windows.Forms.DataGridView dgv)
        {
            System.Data.DataTable dt = new System.Data.DataTable("dtExoprt");
            string colcaption = "";
            int colsameCounter = 1;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (!dgv.Columns[i].Visible)
                { continue; }
                // The cleaned header becomes the column name that m_mthExport puts into its Create
                // Table and Insert text. For example, "Qty (box)." becomes "Qty box", and "No" is
                // renamed to 序号.
                colcaption = dgv.Columns[i].HeaderText.Replace("(", "").Replace(")", "").Replace(".", "").Trim();
                if (colcaption == "No") colcaption = "序号";
                // One counter is shared by all repeated captions, so headers A, A, B, B become A,
                // A1, B, B2.
                if (dt.Columns.Contains(colcaption))
                {
                    colcaption += colsameCounter.ToString();
                    colsameCounter += 1;
                }
                // Only decimal or numeric value types keep a numeric column. Columns with no
                // ValueType, and every other type including dates and integers, are stored as
                // strings.
                if (dgv.Columns[i].ValueType == null)
                {
                    dt.Columns.Add(colcaption, typeof(System.String));
                }
                else if (dgv.Columns[i].ValueType.FullName.ToLower() == "system.numeric" || dgv.Columns[i].ValueType.FullName.ToLower() == "system.decimal")
                {
                    dt.Columns.Add(colcaption, typeof(System.Decimal));
                }
                else
                {
                    dt.Columns.Add(colcaption, typeof(System.String));
                }
            }

            DataRow newRow;
            // colnum advances only on visible columns, so the values line up with the columns
            // added above.
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (dgv.Rows[i].IsNewRow)
                { continue; }
                newRow = dt.NewRow();
                int colnum = 0;
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    if (!dgv.Columns[j].Visible)
                    { continue; }
                    // Null cell values are stored as DBNull, which the DataRow accepts in any
                    // column.
                    newRow[colnum] = dgv.Rows[i].Cells[j].Value ?? System.DBNull.Value;
                    colnum += 1;
                }
                dt.Rows.Add(newRow);
            }
            System.Data.DataSet dsExport = new System.Data.DataSet();
            dsExport.Tables.Add(dt);

            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = "Excel files (*.xls)|*.xls";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            bool bl = false;
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bl = m_mthExport(dsExport, saveFileDialog.FileName);
            }
            if (bl)
            {
                System.Windows.Forms.MessageBox.Show("导出Excel成功！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("导出Excel失败。", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            dt.Dispose();
            dsExport.Tables.Clear();
            dsExport.Dispose();
        }

        /// <summary>
        /// Writes every table of the DataSet into an .xls workbook through the Jet 4.0 OLE DB
        /// provider. Each DataTable is created as a table named after it, and its rows are inserted
        /// one at a time with parameters. Returns false for an empty name, a null DataSet, a
        /// DataSet with no tables, or an existing file that cannot be deleted; otherwise it returns
        /// true after all inserts.
        /// </summary>
        public static bool m_mthExport(System.Data.DataSet dsSource, string fileName)
        {
            if (fileName== null || fileName == "")
            {
                return false;
            }

            // The test is case-sensitive: "report" becomes "report.xls", while "report.XLS"
            // becomes "report.XLS.xls".
            if (!fileName.EndsWith(".xls"))
            {
                fileName = fileName + ".xls";
            }
            if (dsSource == null)
            {
                return false;
            }
            if (dsSource.Tables.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("数据源没有任何表!");
                return false;
            }

            // An existing file is removed first so the tables are created in a new workbook. A
            // failed delete is shown with the exception text and ends the export.
            if (System.IO.File.Exists(fileName))
            {
                try
                {
                    System.IO.File.Delete(fileName);
                }
                catch (Exception Exp)
                {
                    System.Windows.Forms.MessageBox.Show("文件无法写入!\n\n" + Exp.ToString());
                    return false;
                }
            }

            // {0} receives the file name, and Excel 8.0 selects the .xls workbook format for the
            // Jet provider.
            string strConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=Excel 8.0;";
            System.Data.OleDb.OleDbConnection cnExcelWorkBook = new System.Data.OleDb.OleDbConnection(string.Format(strConnection, fileName));
            System.Data.OleDb.OleDbCommand memCommand = new System.Data.OleDb.OleDbCommand();
            memCommand.Connection = cnExcelWorkBook;
            cnExcelWorkBook.Open();

            string strCreateTableClause = "Create Table {0} ({1})";
            string strInstertClause = "Insert Into {0} ({1}) values({2})";

            foreach (DataTable dt in dsSource.Tables)
            {
                string strColumns = "";
                string strColumnNames = "";
                string strValues = "";
                foreach (DataColumn dc in dt.Columns)
                {
                    // String columns map to varchar and DateTime to datetime. Every other type,
                    // booleans included, maps to number.
                    if (dc.DataType == Type.GetType("System.String"))
                    {
                        strColumns += (dc.ColumnName + " varchar,");
                    }
                    else if (dc.DataType == Type.GetType("System.DateTime"))
                    {
                        strColumns += (dc.ColumnName + " datetime,");
                    }
                    else
                    {
                        strColumns += (dc.ColumnName + " number,");
                    }
                    strColumnNames += (dc.ColumnName + ",");
                    strValues += "@" + dc.ColumnName + ",";
                }
                if (strColumns.EndsWith(","))
                {
                    strColumns = strColumns.TrimEnd(new char[] { ',' });
                    // Trim strips commas at both ends of the name list; the loop only ever leaves
                    // one at the end.
                    strColumnNames = strColumnNames.Trim(new char[] { ',' });
                    strValues = strValues.TrimEnd(new char[] { ',' });
                }
                memCommand.CommandText = string.Format(strCreateTableClause, dt.TableName, strColumns);
                memCommand.ExecuteNonQuery();
                // One Insert text with @name placeholders is reused for every row. OleDb binds
                // parameters by position, so they are added below in the same column order as the
                // placeholders.
                memCommand.CommandText = string.Format(strInstertClause, dt.TableName, strColumnNames, strValues);
                for (int intRowNum = 0; intRowNum < dt.Rows.Count; intRowNum++)
                {
                    // Clearing the parameters per row keeps each execute bound to exactly that
                    // row's values.
                    memCommand.Parameters.Clear();
                    foreach (DataColumn dc in dt.Columns)
                    {
                        memCommand.Parameters.AddWithValue("@" + dc.ColumnName, dt.Rows[intRowNum][dc]);
                    }
                    memCommand.ExecuteNonQuery();
                }
            }
            cnExcelWorkBook.Close();

            return true;
        }

        /// <summary>
        /// Every read makes a new clsGetCurrentTime and returns its m_dtmDateTimeNow result, so
        /// each access repeats that call.
        /// </summary>
        public static DateTime SysDateTimeNow
        {
            get
            {
                DateTime dtSysDateTimeNow = System.DateTime.Now;
                Base.Global.Info.clsGetCurrentTime objCurrentTime = new Base.Global.Info.clsGetCurrentTime();
                dtSysDateTimeNow = objCurrentTime.m_dtmDateTimeNow();
                return dtSysDateTimeNow;
            }
        }

        /// <summary>
        /// Performs the same lookup as SysDateTimeNow.
        /// </summary>
        public static DateTime CurrentDateTimeNow
        {
            get
            {
                DateTime dtSysDateTimeNow = System.DateTime.Now;
                Base.Global.Info.clsGetCurrentTime objCurrentTime = new Base.Global.Info.clsGetCurrentTime();
                dtSysDateTimeNow = objCurrentTime.m_dtmDateTimeNow();
                return dtSysDateTimeNow;
            }
        }
        /// <summary>
        /// Being a static field, any assignment to it is seen by every later reader in the process.
        /// </summary>
        public static System.Drawing.Color CustomBackColor = System.Drawing.Color.FromArgb(235, 240, 235);

        #region 打印方法 指定打印页
        /// <summary>
        /// Shows a print dialog with page selection and current page enabled. It copies the chosen
        /// printer, page range, copies and collation into the DataWindow's print properties and
        /// prints. Cancelling prints nothing, and ShowPrintDialog is passed straight to DW.Print.
        /// </summary>
        public static void ChoosePrintDialog(Sybase.DataWindow.DataWindowControl DW, bool ShowPrintDialog)
        {
            System.Windows.Forms.PrintDialog dlg = new System.Windows.Forms.PrintDialog();
            dlg.UseEXDialog = true;
            dlg.AllowSomePages = true;
            dlg.AllowCurrentPage = true;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                {
                    DW.PrintProperties.PrinterName = dlg.PrinterSettings.PrinterName;
                    // A page selection becomes "from-to"; for example, pages 2 to 5 give "2-5".
                    if (dlg.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages)
                    {
                        DW.PrintProperties.PageRange = dlg.PrinterSettings.FromPage.ToString() + "-"
                            + dlg.PrinterSettings.ToPage.ToString();
                    }
                    else if (dlg.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.CurrentPage)
                    {
                        // The current page is found by evaluating pageabs() for the first row
                        // shown on screen. The text Describe returns is used as the range as it
                        // is.
                        int rownum = DW.FirstRowOnPage;
                        string currpage = DW.Describe("evaluate('pageabs()'," + rownum.ToString() + ")");
                        DW.PrintProperties.PageRange = currpage;
                        //把所指定的pageabs()赋值给pagerange.
                    }
                    else if (dlg.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.AllPages)
                    {
                        // All pages builds the range from the dialog's minimum and maximum page
                        // values; for example, 1 and 12 give "1-12".
                        DW.PrintProperties.PageRange = dlg.PrinterSettings.MinimumPage.ToString() + "-"
                            + dlg.PrinterSettings.MaximumPage.ToString();
                    }

                    // PrinterSettings holds Copies as a short, hence the cast to the DataWindow's
                    // int property.
                    DW.PrintProperties.Copies = (int)dlg.PrinterSettings.Copies;
                    DW.PrintProperties.Collate = dlg.PrinterSettings.Collate;
                    DW.Print(ShowPrintDialog);
                }
            }
            dlg = null;
        }

        /// <summary>
        /// Follows the same steps as ChoosePrintDialog for a DataStore, except that the current
        /// page is taken from the DataStore's CurrentRow instead of FirstRowOnPage.
        /// </summary>
        public static void ChoosePrintDialog_DataStore(Sybase.DataWindow.DataStore datasto, bool ShowPrintDialog)
        {
            System.Windows.Forms.PrintDialog dlg = new System.Windows.Forms.PrintDialog();
            dlg.UseEXDialog = true;
            dlg.AllowSomePages = true;
            dlg.AllowCurrentPage = true;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                {
                    datasto.PrintProperties.PrinterName = dlg.PrinterSettings.PrinterName;
                    if (dlg.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages)
                    {
                        datasto.PrintProperties.PageRange = dlg.PrinterSettings.FromPage.ToString() + "-"
                            + dlg.PrinterSettings.ToPage.ToString();
                    }
                    else if (dlg.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.CurrentPage)
                    {
                        int rownum = datasto.CurrentRow;
                        string currpage = datasto.Describe("evaluate('pageabs()'," + rownum.ToString() + ")");
                        datasto.PrintProperties.PageRange = currpage;
                        //把所指定的pageabs()赋值给pagerange.
                    }
                    else if (dlg.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.AllPages)
                    {
                        datasto.PrintProperties.PageRange = dlg.PrinterSettings.MinimumPage.ToString() + "-"
                            + dlg.PrinterSettings.MaximumPage.ToString();
                    }

                    datasto.PrintProperties.Copies = (int)dlg.PrinterSettings.Copies;
                    datasto.PrintProperties.Collate = dlg.PrinterSettings.Collate;
                    datasto.Print(ShowPrintDialog);
                }
            }
            dlg = null;
        }
        #endregion

        

        #region 取药库名
        /// <summary>
        /// 取药库名
        /// </summary>
        /// <param name="p_blnForDrugStore">药房或是药库</param>
        /// <param name="p_strStorageID">药房或药库的ID</param>
        /// <param name="p_strStroageName">输出：药房或药库名称</param>
        /// <returns>0－未读到；1－读取成功；-1－读取失败</returns>
        public static long m_lngGetStorageName(bool p_blnForDrugStore, string p_strStorageID, out string p_strStroageName)
        {
            // The flag picks the drug-store or the store name lookup; its return code and output
            // name are passed straight back.
            clsDcl_Public objPublic = new clsDcl_Public();
            if (p_blnForDrugStore)
                return objPublic.m_lngGetDrugStoreName(p_strStorageID, out p_strStroageName);
            else
                return objPublic.m_lngGetStoreName(p_strStorageID, out p_strStroageName);
        }
        #endregion

        #region "取药库信息(排除脱密药库)"
        /// <summary>
        /// "取药库信息(排除脱密药库)"
        /// </summary>
        /// <param name="p_objMedStoreArr">药库信息列表</param>
        /// <returns>0：未取到药库信息,1：取药库信息成功,-1：操作失败</returns>
        public static long m_lngGetMedStore(out Med.ValueObject.clsMS_MedStore[] p_objMedStoreArr)
        {
            // Disposes the clsDcl_Public instance before handing back its result code.
            clsDcl_Public objPublic = new clsDcl_Public();
            long lngRes = objPublic.m_lngGetMedStore(out p_objMedStoreArr);
            objPublic.Dispose();
            objPublic = null;
            return lngRes;
        }
        #endregion

        #region ""导出数据
        /// <summary>
        /// Writes a DataTable to a new workbook through Excel automation: column names go in row 1
        /// and each value's ToString text from row 2, filled cell by cell and column by column. COM
        /// references are released and Excel is quit before the completion message. Any exception
        /// along the way shows an error box instead.
        /// </summary>
        public static void m_mthExportDataTable(System.Data.DataTable dtExport)
        {
            string path = null;

            System.Windows.Forms.SaveFileDialog saveDialog = new System.Windows.Forms.SaveFileDialog();
            saveDialog.RestoreDirectory = true;
            saveDialog.Title = "请选择将导出的EXCEL文件存放路径";
            saveDialog.Filter = "excel文档(*.xls)|*.xls";
            saveDialog.ShowDialog();
            try
            {
                // A cancelled dialog leaves FileName empty, so nothing is written and no message
                // appears.
                if (!saveDialog.FileName.Equals(""))
                {
                    // The suffix is added only when ".xls" does not occur after position 0, so a
                    // name like "a.xls.bak" is kept unchanged.
                    if (!(saveDialog.FileName.LastIndexOf(".xls") > 0))
                    {
                        saveDialog.FileName += ".xls";
                    }

                    path = saveDialog.FileName;
                    // An existing file is deleted first. If the delete fails, the exception goes
                    // to the error box below.
                    if (System.IO.File.Exists(path))
                        System.IO.File.Delete(path);
                    Excel.ApplicationClass excel = new Excel.ApplicationClass();
                    if (excel == null)
                    {
                        System.Windows.Forms.MessageBox.Show("无法创建Excel对象，可能您的机器未安装Excel！", "示例系统温馨提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                    Excel.Workbooks workbooks = excel.Workbooks;
                    Excel.Workbook workbook = workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
                    Excel.Worksheet worksheet = workbook.Worksheets[1] as Excel.Worksheet;
                    //写入列名部分  
                    for (int colIndex = 0; colIndex < dtExport.Columns.Count; colIndex++)
                    {
                        // Excel cells are 1-based and row 1 holds the header. Data row r of column
                        // c goes to sheet row r+2, column c+1; for example, the first row's third
                        // value lands in row 2, column 3.
                        worksheet.Cells[1, colIndex + 1] = dtExport.Columns[colIndex].ColumnName;
                        for (int rowIndex = 0; rowIndex < dtExport.Rows.Count; rowIndex++)
                        {
                            // Values are written as text, so a DBNull becomes an empty string.
                            worksheet.Cells[rowIndex + 2, colIndex + 1] = dtExport.Rows[rowIndex][colIndex].ToString();
                        }
                    }
                    // Marking the workbook as saved before SaveCopyAs means the copy is written to
                    // path while the open workbook itself is never saved, so Quit does not ask to
                    // save it.
                    workbook.Saved = true;
                    workbook.SaveCopyAs(path);
                    // Each COM reference is released and set to null, then Excel quits and a
                    // collection runs before the message is shown.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(worksheet);
                    worksheet = null;
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(workbooks);
                    workbooks = null;
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(workbook);
                    workbook = null;
                    excel.Quit();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                    excel = null;
                    GC.Collect();
                    System.Windows.Forms.MessageBox.Show("导出完成", "示例系统温馨提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("导出过程出现错误\n" + ex.Message, "示例系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 报表excel导出权限设置参数

        /// <summary>
        /// Reads system setting "9103" for the current hjalriria on every access; no value is
        /// cached here.
        /// </summary>
        private static string s_strExport
        {
            get
            {
                string strExport = null;
                strExport = Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("9103",
                        Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return strExport;
            }
        }

        /// <summary>
        /// Holds the table of employees allowed to export. It is filled on the first check while
        /// the setting is "1" and kept for the rest of the process. If it is still null after a
        /// load, the next call tries again.
        /// </summary>
        private static System.Data.DataTable dtResult = null;

        /// <summary>
        /// 判断某个人是否有excel导出权限
        /// </summary>
        /// <param name="p_strEmpId"></param>
        /// <returns></returns>
        public static bool s_mthExcelPopedom(string p_strEmpId)
        {
            // Any setting value other than "1", null included, lets every employee export without
            // a table lookup.
            if (s_strExport == "1")
            {
                bool blnResult = false;
                if (dtResult == null)
                {
                    clsCtl_Public.s_mthExcelpopedom("药房药库报表导出", out dtResult);
                }
                System.Data.DataRow[] drs = null;
                if (dtResult != null)
                {
                    // One or more matching rows grant the right. If the table could not be loaded,
                    // the result stays false.
                    drs = dtResult.Select("empid_chr='" + p_strEmpId + "'");
                    if (drs.Length > 0)
                    {
                        blnResult = true;
                    }
                }
                return blnResult;
            }
            else
            {
                return true;
            }
        }

        #endregion

        #region 打印方法
        /// <summary>
        /// Each overload passes the DataWindow or DataStore to frmPrint and shows that form
        /// modally.
        /// </summary>
        public static void PrintDialog(Sybase.DataWindow.DataWindowControl DW)
        {
            Med.Control.frmPrint frm = new Med.Control.frmPrint(DW);
            frm.ShowDialog();
        }

        /// <summary>
        /// This overload also passes the printer-choice flag and the list of controls that only
        /// preview.
        /// </summary>
        public static void PrintDialog(Sybase.DataWindow.DataWindowControl DW, bool BlnChoosePrinter, System.Collections.ArrayList OnlyPriviewCtlArr)
        {
            Med.Control.frmPrint frm = new Med.Control.frmPrint(DW, BlnChoosePrinter, OnlyPriviewCtlArr);
            frm.ShowDialog();
        }

        public static void PrintDialog(Sybase.DataWindow.DataStore DS)
        {
            Med.Control.frmPrint frm = new Med.Control.frmPrint(DS);
            frm.ShowDialog();
        }

        public static void PrintDialog(Sybase.DataWindow.DataStore DS, bool BlnChoosePrinter, System.Collections.ArrayList OnlyPriviewCtlArr)
        {
            Med.Control.frmPrint frm = new Med.Control.frmPrint(DS, BlnChoosePrinter, OnlyPriviewCtlArr);
            frm.ShowDialog();
        }        
        #endregion
                
        #region ""获取借方科室类型
        /// <summary>
        /// ""获取借方科室类型
        /// </summary>
        /// <param name="m_dtDept"></param>
        /// <returns></returns>
        public static long m_mthBorrowDeptInfo(out System.Data.DataTable m_dtDept)
        {
            // Hands the call to clsDcl_Public; its result code and department table come straight
            // back.
            long lngRes = 0;
            clsDcl_Public clsDcl_Public_obj = new clsDcl_Public();
            lngRes = clsDcl_Public_obj.m_mthBorrowDeptInfo(out m_dtDept);
            return lngRes;
        }
        #endregion

        /// <summary>
        /// 调试SQL语句写入TXT日志
        /// </summary>
        /// <param name="LogTitle">导出检索SQL</param>
        /// <param name="SQLExpression">SQL语句内容</param>
        public static void WriteSQLLog(string LogTitle, string SQLExpression)
        {
            Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
            objLogText.Log2File(@"d:\code\log.txt", "/******" + LogTitle + "******/ \r\n " + SQLExpression);
            objLogText = null;
        }
        /// <summary>
        /// Set once when the class is first initialized, from the "med.pharmacy" data window
        /// library setting. Later changes to that setting are not seen.
        /// </summary>
        public static string PBLPath = Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("med.pharmacy");
    }

}
