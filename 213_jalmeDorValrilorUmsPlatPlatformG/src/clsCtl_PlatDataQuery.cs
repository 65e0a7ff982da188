/*
 * Drives a query-and-export window for one configured interface. On init it loads the interface
 * definition and its platform record, shows the export or upload controls that match the
 * platform's storage type, and builds grid columns from the interface's column list. A query runs
 * the interface's SQL for the chosen time range on a wait form, then reshapes the returned table
 * on the UI context before binding it to the grid: row-to-column conversion, interface-specific
 * defaults and dictionary decoding. The export paths read the grid back into a table and write
 * CSV, Excel or DBF, while the MySQL path inserts only the checked rows. interfaceInfo_Vo and
 * platInfo are shared by all of these actions, so m_mthInit must have succeeded before any other
 * action runs.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Domain;
using jalmeDor.Pub.Utility;
using jalmeDor.Valrilor.UmsPlatPlatform.Utils;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;
using System.Data;
using System.Linq;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Driver;
namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{
    public class clsCtl_PlatDataQuery : clsController_Base
    {
        /// <summary>
        /// View assigned in Set_GUI_Apperance; every other method reads its controls through this
        /// field, so it must be set before m_mthInit.
        /// </summary>
        frmPlatDataQuery m_objViewer;
        clsDcl_Common m_objSvc;
        /// <summary>
        /// Interface definition (Data, Columns, Sql), loaded by m_mthInit and replaced by
        /// m_mthClearCache; it stays null until a detail load succeeds.
        /// </summary>
        InterfaceInfo_Vo interfaceInfo_Vo;
        /// <summary>
        /// First platform record for the interface's PlatId. Its DbType decides which actions are
        /// visible, and its ConnectText goes to the CSV writer and serves as the MySQL connection
        /// string.
        /// </summary>
        InterfacePlatInfo_Vo platInfo;

        #region ==初始化==
        /// <summary>
        /// Casts the generic child form to the concrete viewer; passing any other form type throws
        /// InvalidCastException.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmPlatDataQuery)frmMDI_Child_Base_in;
        }
        public clsCtl_PlatDataQuery()
        {
            this.m_objSvc = new clsDcl_Common();
        }
        internal void m_mthInit()
        {
            // Formatting today's date with fixed times and parsing it back gives a default range
            // covering the whole current day, from 00:00:00 to 23:59:59.
            m_objViewer.dtpStart.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
            m_objViewer.dtpEnd.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));

            // On failure the method stops before the title is set, so interfaceInfo_Vo is left
            // unassigned.
            ResponseResult<InterfaceInfo_Vo> res0 = m_objSvc.m_lngGetInterfaceInfoDetail(m_objViewer.interfaceId);
            if (res0.code != ResultStatus.Success)
            {
                MessageUtil.ShowWarn(res0.message);
                return;
            }
            this.m_objViewer.Text = res0.data.Data.InterfaceName;
            this.interfaceInfo_Vo = res0.data;
            ResponseResult<List<InterfacePlatInfo_Vo>> res1 = m_objSvc.m_lngGetPlatInfo(interfaceInfo_Vo.Data.PlatId);
            if (res1.code != ResultStatus.Success)
            {
                MessageUtil.ShowWarn(res1.message);
                return;
            }
            // Only the first platform entry is used; any further entries in the list are ignored.
            platInfo = res1.data?[0];
            //csv导出
            if (platInfo.DbType.Equals("CSV", StringComparison.OrdinalIgnoreCase))
            {
                if (res0.data.Data.InterfaceName.Contains("省平台"))
                {
                    m_objViewer.btnExportExcel.Visible = true;
                }
                else
                {
                    m_objViewer.btnExportCSV.Visible = true;
                }
            }
            if (platInfo.DbType.Equals("DBF", StringComparison.OrdinalIgnoreCase))
            {
                m_objViewer.btnExprotDBF.Visible = true;
            }
            //上传mysql
            if (platInfo.DbType.Equals("Mysql", StringComparison.OrdinalIgnoreCase))
            {
                m_objViewer.btnUpload.Visible = true;
                m_objViewer.dgvData.Columns["colCheck"].Visible = true;
                m_objViewer.chkAll.Visible = true;
            }
            // Columns are added after the button setup, so m_mthSetColsShow then applies its
            // display settings to the complete column set.
            m_mthCreateDataGridColum(interfaceInfo_Vo.Columns);
            clsDGVColsHelper.m_mthSetColsShow(m_objViewer.dgvData);
        }
        #endregion

        #region ==清除缓存 ==
        /// <summary>
        /// On the wait form, clears the dictionary cache and reloads the interface definition, so
        /// later queries and exports use fresh columns, SQL and dictionaries. Grid columns that
        /// already exist are not rebuilt. On failure the warning is sent to the UI context and the
        /// previous definition stays.
        /// </summary>
        internal void m_mthClearCache()
        {
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject p) =>
            {
                p.UpdateMessage("正在处理，请稍候");
                DictInfoManager.Instance.m_mthClearDicCache();
                ResponseResult<InterfaceInfo_Vo> res0 = m_objSvc.m_lngGetInterfaceInfoDetail(m_objViewer.interfaceId);
                if (res0.code != ResultStatus.Success)
                {
                    p.Context.Send((object t) => MessageUtil.ShowWarn(res0.message), null);
                    return;
                }
                this.interfaceInfo_Vo = res0.data;
            });
        }
        #endregion

        #region ==构建数据表头==

        /// <summary>
        /// Each column shows its description, or its name when the description is empty, binds to
        /// SqlFieldName and is keyed by ColumnName. A name already in the grid is skipped, so
        /// repeated calls or duplicate names add no second column. A null or empty list adds
        /// nothing.
        /// </summary>
        private void m_mthCreateDataGridColum(List<InterfaceInfoColumn_Vo> columns)
        {
            if (columns?.Count > 0)
            {
                foreach (var item in columns)
                {
                    DataGridViewColumn col = new DataGridViewColumn();
                    col.HeaderText = (item.ColumnDec.IsNullOrEmpty()) ? item.ColumnName : item.ColumnDec;
                    col.DataPropertyName = item.SqlFieldName;
                    col.Name = item.ColumnName;
                    col.FillWeight = 10;
                    DataGridViewCell cell = new DataGridViewTextBoxCell();
                    col.CellTemplate = cell;

                    if (!m_objViewer.dgvData.Columns.Contains(item.ColumnName))
                        m_objViewer.dgvData.Columns.Add(col);
                }
            }
        }

        #endregion

        #region == 导出csv数据 ==

        internal void m_mthExportCSV()
        {
            if (m_objViewer.dgvData.Rows.Count == 0)
            {
                return;
            }
            var critical_data = DataGridViewHelper.ExportToTable(m_objViewer.dgvData, true);
            // A null table ends the export silently, with no message.
            if (critical_data == null)
            {
                return;
            }
            // Optional header row inserted at index 0 that holds each configured column's
            // description under its column name, so the first written line carries the
            // descriptions. Configured columns missing from the table are skipped.
            if (m_objViewer.chkContainZH.Checked)                //包含中文
            {
                DataRow nr = critical_data.NewRow();
                for (var i = 0; i < interfaceInfo_Vo.Columns.Count; i++)
                {
                    if (nr.Table.Columns.Contains(interfaceInfo_Vo.Columns[i].ColumnName))
                    {
                        nr[interfaceInfo_Vo.Columns[i].ColumnName] = interfaceInfo_Vo.Columns[i].ColumnDec;
                    }
                }
                critical_data.Rows.InsertAt(nr, 0);
            }

            // Drops the selection checkbox column so it never reaches the file.
            if (critical_data.Columns.Contains("colCheck"))
            {
                critical_data.Columns.Remove("colCheck");
            }

            // The platform's ConnectText is passed to the CSV writer as its last argument.
            CSVHelper.DataTableToCSV(critical_data, null, true, platInfo.ConnectText);
        }

        #endregion

        #region == 导出Excel ==

        /// <summary>
        /// Prepares the table the same way as m_mthExportCSV but writes it through ExcelHelper; a
        /// success message appears only when that call returns true.
        /// </summary>
        internal void m_mthExportExcel()
        {
            if (m_objViewer.dgvData.Rows.Count == 0)
            {
                return;
            }
            var critical_data = DataGridViewHelper.ExportToTable(m_objViewer.dgvData, true);
            if (critical_data == null)
            {
                return;
            }
            if (m_objViewer.chkContainZH.Checked)                //包含中文
            {
                DataRow nr = critical_data.NewRow();
                for (var i = 0; i < interfaceInfo_Vo.Columns.Count; i++)
                {
                    if (nr.Table.Columns.Contains(interfaceInfo_Vo.Columns[i].ColumnName))
                    {
                        nr[interfaceInfo_Vo.Columns[i].ColumnName] = interfaceInfo_Vo.Columns[i].ColumnDec;
                    }
                }
                critical_data.Rows.InsertAt(nr, 0);
            }

            if (critical_data.Columns.Contains("colCheck"))
            {
                critical_data.Columns.Remove("colCheck");
            }
            if (ExcelHelper.DataTableToExcel(critical_data))
            {
                MessageUtil.ShowOk("导出成功");
            }
        }

        #endregion

        #region == 查询数据 ==

        internal void m_mthQueryData()
        {
            clsLogText objLog = new clsLogText();
            // With no SQL object configured nothing runs; this is checked before the grid is
            // touched.
            if (interfaceInfo_Vo.Sql == null)
            {
                MessageUtil.ShowWarn("请先配置sql脚本");
                return;
            }
            // Clears select-all and unbinds the grid first, so stale rows and selections are not
            // shown while loading.
            this.m_objViewer.chkAll.Checked = false;
            this.m_objViewer.dgvData.DataSource = null;

            // Query parameters are the time range formatted to whole seconds plus the global
            // HjalririaId.
            var query = new QueryParameters();
            query.Add("BeginTime", m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            query.Add("EndTime", m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            query.Add("HjalririaId", AppGlobalData.HjalririaId);

            List<string> errorList = new List<string>();
            // Only the SQL call runs inside the wait form's work delegate. All table shaping and
            // grid binding is posted back through Context.Send, which blocks the worker until the
            // UI thread finishes.
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                objLog.LogError("1.开始获取mm原始数据...");
                var res0 = m_objSvc.m_lngGetDataBySql(interfaceInfo_Vo.Sql.SqlStr, query);
                o.Context.Send((object t) =>
                {
                    if (res0.code != ResultStatus.Success)
                    {
                        MessageUtil.ShowWarn(res0.message);
                        return;
                    }
                    DataTable dt = res0.data;
                    // Row-to-column conversion runs only when rows came back; an empty table skips
                    // it and is still bound below, showing 0 rows.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        objLog.LogError(string.Format("2.开始行转列...RowCount={0}", dt.Rows.Count));
                        dt = DataConvertHelper.ConverDataTable(interfaceInfo_Vo, dt);
                        objLog.LogError(string.Format("2.1.After...RowCount={0}", dt.Rows.Count));
                    }
                    if (dt == null)
                    {
                        m_objViewer.tlsMsg.Text = "0条";
                        return;
                    }
                    // Adds columns that the code below writes to, so their indexers do not throw
                    // on tables that lack them.
                    if (!dt.Columns.Contains("rowno"))
                    {
                        dt.Columns.Add("rowno");
                    }
                    if (!dt.Columns.Contains("B36C"))
                    {
                        dt.Columns.Add("B36C");
                    }
                    if (!dt.Columns.Contains("C09C"))
                    {
                        dt.Columns.Add("C09C");
                    }
                    // For interface names containing HQMS or 省平台病案首页 (compared after ToUpper),
                    // each row has 岁 removed from A14, A16 blanked and C28 to C33 set to "0". When
                    // C09C has a value, C10N and C11 default to "-". These writes assume A16 and
                    // C28 to C33 exist in the table.
                    if (interfaceInfo_Vo.Data.InterfaceName.ToUpper().Contains("HQMS") || interfaceInfo_Vo.Data.InterfaceName.ToUpper().Contains("省平台病案首页"))
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Columns.Contains("A14"))
                                dt.Rows[i]["A14"] = dt.Rows[i]["A14"].ToString().Replace("岁", "");

                            dt.Rows[i]["A16"] = "";
                            dt.Rows[i]["C28"] = "0";
                            dt.Rows[i]["C29"] = "0";
                            dt.Rows[i]["C30"] = "0";
                            dt.Rows[i]["C31"] = "0";
                            dt.Rows[i]["C32"] = "0";
                            dt.Rows[i]["C33"] = "0";

                            if (!string.IsNullOrEmpty(dt.Rows[i]["C09C"].ToString()))
                            {
                                if (dt.Columns.Contains("C10N"))
                                {
                                    dt.Rows[i]["C10N"] = dt.Rows[i]["C10N"].ToString().DefaultForEmpty("-");
                                }
                                if (!dt.Columns.Contains("C11"))
                                {
                                    dt.Columns.Add("C11");
                                }
                                dt.Rows[i]["C11"] = dt.Rows[i]["C11"].ToString().DefaultForEmpty("-");
                            }
                        }
                    }
                    objLog.LogError("3.开始解析列字典值域...");
                    //解析列字典
                    dt = DataConvertHelper.PareseDictValue(interfaceInfo_Vo.Columns, dt);

                    // This block also matches 病案HQMS数据转换. It numbers rowno from 1, defaults B21C
                    // to "-" and stores the logged-in employee name in LOGINNAME.
                    if (interfaceInfo_Vo.Data.InterfaceName.ToUpper().Contains("HQMS") || interfaceInfo_Vo.Data.InterfaceName.ToUpper().Contains("省平台病案首页") || interfaceInfo_Vo.Data.InterfaceName.ToUpper().Contains("病案HQMS数据转换"))
                    {
                        if (!dt.Columns.Contains("LOGINNAME"))
                        {
                            dt.Columns.Add("LOGINNAME");
                        }
                        objLog.LogError("4.开始解析地址信息及其它...");
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            dt.Rows[i]["rowno"] = i + 1;
                            dt.Rows[i]["B21C"] = dt.Rows[i]["B21C"].ToString().DefaultForEmpty("-");
                            // Keeps D19 as the larger of D19 and D19x01, treating empty as 0. For
                            // example, D19=120 and D19x01=300 swap to D19=300 and D19x01=120.
                            // Non-numeric text makes Convert.ToDecimal throw.
                            if (Convert.ToDecimal(dt.Rows[i]["D19"].ToString().DefaultForEmpty("0")) < Convert.ToDecimal(dt.Rows[i]["D19x01"].ToString().DefaultForEmpty("0")))
                            {
                                var loc_temp = dt.Rows[i]["D19x01"].ToString();
                                dt.Rows[i]["D19x01"] = dt.Rows[i]["D19"].ToString();
                                dt.Rows[i]["D19"] = loc_temp;
                            }
                            dt.Rows[i]["LOGINNAME"] = clsGlobalValueTool.m_ObjGlobalLoginInfo?.m_strEmpName;
                            if (interfaceInfo_Vo.Data.InterfaceName.ToUpper().Contains("省平台病案首页"))
                            {
                                // Stores the two-digit 24-hour hour of B12 and B15. A parse
                                // failure adds a message with the 1-based row number, and
                                // processing continues with the next field.
                                try
                                {
                                    dt.Rows[i]["RYSJS"] = Convert.ToDateTime(dt.Rows[i]["B12"].ToString()).ToString("HH");
                                }
                                catch (Exception)
                                {
                                    errorList.Add(string.Format("第{0}条数据入院时间转换失败，请检查病案首页填写是否正确", i + 1));
                                }
                                try
                                {
                                    dt.Rows[i]["CYSJS"] = Convert.ToDateTime(dt.Rows[i]["B15"].ToString()).ToString("HH");
                                }
                                catch (Exception)
                                {
                                    errorList.Add(string.Format("第{0}条数据出院时间转换失败，请检查病案首页填写是否正确", i + 1));
                                }
                                // Fixed values and blanked C42x and QKDJ fields are set only for
                                // 省平台病案首页 interfaces.
                                dt.Rows[i]["BMY"] = "示例编码员";
                                dt.Rows[i]["BMYSFZH"] = "000000190001010000";
                                dt.Rows[i]["C42x01C"] = "";
                                dt.Rows[i]["C42x02C"] = "";
                                dt.Rows[i]["C42x03C"] = "";
                                dt.Rows[i]["C42x04C"] = "";
                                dt.Rows[i]["C42x05C"] = "";
                                dt.Rows[i]["C42x06C"] = "";
                                dt.Rows[i]["C42x07C"] = "";
                                dt.Rows[i]["QKDJ1"] = "";
                                dt.Rows[i]["QKDJ2"] = "";
                                dt.Rows[i]["QKDJ3"] = "";
                                dt.Rows[i]["QKDJ4"] = "";
                                dt.Rows[i]["QKDJ5"] = "";
                                dt.Rows[i]["QKDJ6"] = "";
                                dt.Rows[i]["QKDJ7"] = "";
                            }
                        }
                    }
                    // Binding replaces the grid contents, and the status label shows the row count
                    // after all filtering and conversion.
                    m_objViewer.dgvData.DataSource = dt;
                    m_objViewer.tlsMsg.Text = dt.Rows.Count.ToString() + "条";
                }, null);
            });
            // Conversion messages collected inside the UI callback are shown together once the
            // wait form returns.
            if (errorList.Count > 0)
            {
                MessageUtil.ShowWarn("以下数据错误：" + Environment.NewLine + string.Join(Environment.NewLine, errorList));
            }
        }
        #endregion

        /// <summary>
        /// Writes the grid's bound table to a fixed file name in the chosen folder and shows the
        /// helper's result as text. A data source that is not a DataTable reaches the helper as
        /// null through the as-cast.
        /// </summary>
        internal void m_mthExportDBF()
        {
            // 给出文件保存路径
            FolderBrowserDialog saveFbd = new FolderBrowserDialog();
            // The folder dialog starts at the process's current directory.
            saveFbd.SelectedPath = Environment.CurrentDirectory;
            saveFbd.ShowNewFolderButton = true;
            if (saveFbd.ShowDialog() == DialogResult.OK)
            {
                string strFilePath = Path.Combine(saveFbd.SelectedPath, "N041_jalneto.dbf");
                DBFExportHelper _helper = new DBFExportHelper();
                MessageBox.Show(_helper.ExportDBF(strFilePath, interfaceInfo_Vo.Columns, (m_objViewer.dgvData.DataSource as DataTable)).ToString());
            }
        }
        /// <summary>
        /// Reads a chosen DBF file and only reports the success flag; the table that was read is
        /// discarded.
        /// </summary>
        internal void m_mthReadDBF()
        {
            OpenFileDialog saveFbd = new OpenFileDialog();
            if (saveFbd.ShowDialog() == DialogResult.OK)
            {
                DBFExportHelper _helper = new DBFExportHelper();
                DataTable dt;
                bool result = _helper.ReadDBF(saveFbd.FileName, out dt);
                MessageBox.Show(result.ToString());
            }
        }

        internal void m_mthUploadData()
        {
            // Checks DbType again rather than relying on the button being visible only for MySQL
            // platforms.
            if (platInfo.DbType.Equals("Mysql", StringComparison.OrdinalIgnoreCase))
            {
                UploadDataToMySql();
            }
        }

        private void UploadDataToMySql()
        {
            //查询Mysql连接
            var mysqlClient = SqlClient.Builder(new SqlClientOptions() { DBType = enumDatabase.MySql, ConnectString = platInfo.ConnectText });
            // Collects the DataRows behind checked grid rows. This relies on the grid being bound
            // to a DataTable, so that each DataBoundItem is a DataRowView.
            List<DataRow> dgvrs = m_objViewer.dgvData.Rows.Cast<DataGridViewRow>().Where(p => p.Cells["colCheck"].Value?.ToString() == "T").Select(p => (p.DataBoundItem as DataRowView).Row).ToList();
            if (dgvrs.Count == 0)
            {
                MessageUtil.ShowWarn("请选择需要上传的记录");
                return;
            }
            var failCount = 0;
            // Each row is inserted with its own statement. An affected count below 1 counts as a
            // failure and logs the SQL, and the remaining rows are still sent.
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject p) =>
            {
                for (int i = 0; i < dgvrs.Count; i++)
                {
                    p.UpdateMessage($"正在上传记录 {i + 1} / {dgvrs.Count}，请稍后...");
                    string sql = DataConvertHelper.CreateInsertSql(interfaceInfo_Vo, dgvrs[i]);
                    var count = m_objSvc.m_lngExecuteSql(mysqlClient, sql);
                    if (count < 1)
                    {
                        failCount++;
                        AppGlobalData.logger.Log2FileWarn("--------上传失败---------" + Environment.NewLine + "SQL:" + sql + Environment.NewLine + "-----------------");
                    }
                }
            });
            // Summary message: all failed; partial, with success equal to total minus failures (10
            // checked and 3 failed shows 7 succeeded and 3 failed); or all succeeded.
            if (failCount > 0)
            {
                string str = "";
                if (failCount == dgvrs.Count)
                {
                    str = string.Format("共{0}条记录，全部失败失败，失败原因查看日志记录。", dgvrs.Count);
                }
                else
                {
                    str = string.Format("共{0}条记录，上传成功{1}条，失败{2}条，失败原因查看日志记录。", dgvrs.Count, dgvrs.Count - failCount, failCount);
                }
                MessageUtil.ShowWarn(str);
            }
            else
            {
                MessageUtil.ShowOk($"共{dgvrs.Count}条记录，全部上传成功");
            }
        }

    }
}
