/*
 * Queries upload history records and resends the checked ones to the platform, either as a fresh
 * upload or as a platform delete. btnFind_Click loads m_dtResult and numbers its rows with a recno
 * column. btnUpload_Click maps the checked grid rows back to those DataRows by recno and calls
 * UploadData for each one behind a waiting dialog. UploadData rebuilds the stored task's SQL for
 * that record's ID, rewrites values marked "Alias," or "Dict,", posts one camelCase JSON object
 * per result row, and writes one history entry per outcome. A query must run before uploading,
 * because the upload reads its rows from m_dtResult.
 */
using jalmeDor.Ehr.GZInfectionDiseases.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Ins.GDSBA.Gui;
using jalmeDor.Ins.GZYBProjectApi.Gui;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    public partial class frmUploadHis : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Used to build the provider and passed to every service call and to the task's SQL
        /// builder.
        /// </summary>
        private string m_strHjalririaID = string.Empty;
        /// <summary>
        /// Built in initForm; supplies the organ code and name used in SQL building, and sends
        /// every request in UploadData.
        /// </summary>
        private InfectionApiProvider m_objInfProvider;
        private string m_strORG_CODE = string.Empty;
        private string m_strORG_NAME = string.Empty;
        
        private clsDcl_InfectionAutoUpload m_objSvc;
        private jalmeDor.Pub.Utility.clsLogText m_objLog;

        /// <summary>
        /// Holds the last query result plus the added recno column. The grid is bound to it, so
        /// status values that btnUpload_Click writes into its rows show up in the grid.
        /// </summary>
        private DataTable m_dtResult;
        /// <summary>
        /// Caches dictionary mapping tables by tag for the life of the form. Only non-empty tables
        /// are stored, so a tag whose lookup returned nothing is queried again each time it
        /// appears.
        /// </summary>
        private Dictionary<string, DataTable> dicInfTypeMap = new Dictionary<string, DataTable>();

        public frmUploadHis()
        {
            InitializeComponent();
            // With no ID argument, the form takes the ID from the global setting.
            this.m_strHjalririaID = Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            this.initForm();
        }
        public frmUploadHis(string strHjalririaID)
        {
            InitializeComponent();
            this.m_strHjalririaID = strHjalririaID;
            this.initForm();
        }


        /// <summary>
        /// Must run after InitializeComponent, because it reads dgvData's columns and sets the
        /// pickers and combo box that the designer creates.
        /// </summary>
        private void initForm()
        {
            this.m_objInfProvider = new InfectionApiProvider(m_strHjalririaID);
            this.m_strORG_CODE = m_objInfProvider.OrganCode;
            this.m_strORG_NAME = m_objInfProvider.OrganName;
            this.m_objSvc = new clsDcl_InfectionAutoUpload();
            this.m_objLog = new clsLogText();

            UtilHelper.DataGridViewStyle(this.dgvData);
            //不自动生成列
            this.dgvData.AutoGenerateColumns = false;
            //设置颜色交织行
            this.dgvData.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 240, 240);
            //设置表头全选事件
            ctlDatagridviewCheckboxHeaderCell headerCell = new ctlDatagridviewCheckboxHeaderCell();
            //绑定表头CHECKBOX单击事件
            headerCell.OnCheckBoxClicked += this.dgvData_OnCheckBoxClicked;
            // Columns[0] is colCheck because it is first in the designer's AddRange; replacing its
            // header cell gives the header a select-all checkbox.
            DataGridViewCheckBoxColumn globalViewCheckboxColumn = this.dgvData.Columns[0] as DataGridViewCheckBoxColumn;
            globalViewCheckboxColumn.HeaderCell = headerCell;
            globalViewCheckboxColumn.HeaderCell.Value = string.Empty;

            // The default search window covers the current day, from 00:00:00 to 23:59:59.
            this.dateTimePicker1.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
            this.dateTimePicker2.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));

            // The index is passed unchanged as the state filter. Indexes 0, 1 and 2 line up with
            // the codes 0 (failure), 1 (uploaded) and 2 (platform deleted) that UploadData writes.
            this.cbUploadState.SelectedIndex = 0;
        }

        /// <summary>
        /// 表头CHECKBOX单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvData_OnCheckBoxClicked(object sender, DatagridviewCheckboxHeaderEventArgs e)
        {
            // Commits any pending checkbox edit first, so the edit in progress does not override
            // the values set below. The 1 and 0 written here match colCheck's TrueValue and
            // FalseValue, and btnUpload_Click tests for "1".
            this.dgvData.EndEdit();
            if (e.CheckedState)
            {
                for (int i = 0; i < this.dgvData.Rows.Count; i++)
                {
                    this.dgvData.Rows[i].Cells["colCheck"].Value = 1;
                }
            }
            else
            {
                for (int i = 0; i < this.dgvData.Rows.Count; i++)
                {
                    this.dgvData.Rows[i].Cells["colCheck"].Value = 0;
                }
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // Clears the grid and m_dtResult before querying, so a failed or empty query leaves
            // nothing from the previous search to upload; Refresh repaints before the wait starts.
            labMsg.Text = "记录数：0";
            this.dgvData.DataSource = null;
            this.m_dtResult = null;
            this.Refresh();

            string dat1 = this.dateTimePicker1.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string dat2 = this.dateTimePicker2.Value.ToString("yyyy-MM-dd HH:mm:ss");
            int state = this.cbUploadState.SelectedIndex;
            string infname = this.txtInfName.Text.Trim();
            string idvalue = this.txtIDValue.Text.Trim();

            // The code below reads m_dtResult as soon as this call returns, so it expects the
            // query to have finished by then.
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                o.UpdateMessage("正在查询，请稍候...");
                m_objSvc.m_lngGetUploadHis(dat1, dat2, state, infname, idvalue, out this.m_dtResult, this.m_strHjalririaID);
            });

            if (this.m_dtResult == null || this.m_dtResult.Rows.Count == 0)
            {
                MessageBox.Show("无查询结果。", "提示");
                return;
            }

            // Numbers the rows 1..n in table order. This hidden recno, shown in colRecno, is the
            // key btnUpload_Click uses to find the DataRow behind a checked grid row, whatever
            // order the grid shows.
            this.m_dtResult.Columns.Add("recno", typeof(int));
            int i = 1;
            foreach (DataRow dr in this.m_dtResult.Rows)
            {
                dr["recno"] = i++;
            }
            this.dgvData.DataSource = this.m_dtResult;
            this.labMsg.Text = $"记录数：{this.m_dtResult.Rows.Count}";
        }

        /// <summary>
        /// 传空=成功 传非空=错误原因
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public string UploadData(DataRow dr,string type)
        {
            // Returns an empty string when every result row was accepted; otherwise it returns the
            // last failure message or an error text.
            try
            {
                // The task definition saved with the history record is turned back into a task
                // object, so the data query can be rebuilt exactly.
                clsTaskVO objTaskVO = JsonHelper.DeserializeObject<clsTaskVO>(dr["TASKVOJSON_VCHR"].ToString());

                // MinValue acts as a "not parsed" marker. If either bound stays at MinValue, the
                // method returns before running any SQL or writing any history.
                DateTime dtInputTimeRangeStart = DateTime.MinValue;
                DateTime dtInputTimeRangeEnd = DateTime.MinValue;
                objTaskVO.m_mthAnaDataRangTime(ref dtInputTimeRangeStart, ref dtInputTimeRangeEnd);
                if (dtInputTimeRangeStart == DateTime.MinValue || dtInputTimeRangeEnd == DateTime.MinValue)
                {
                    return "解析数据取值时间范围失败。";
                }

                // Wraps the task's SQL for the stored time range in a subquery filtered to this
                // record's ID field. Single quotes are doubled, so an ID of O'Brien becomes
                // 'O''Brien' in the SQL text.
                string strSQL = objTaskVO.m_mthAnaSQL(dtInputTimeRangeStart, dtInputTimeRangeEnd, this.m_strHjalririaID, this.m_strORG_CODE, this.m_strORG_NAME);
                string strIDValueSql = dr["ID_VCHR"].ToString().Replace("'", "''");
                strSQL = $@"select * from (
{strSQL}
) where {objTaskVO.strIDFieldName}='{strIDValueSql}'";

                DataTable dtGetData = null;
                m_objLog.Log2File(m_objLog.m_strGetFilePath + @"\log.txt", "Function Called in 接口 " + objTaskVO.strTitle + $" 取值SQL\r\n" + strSQL);
                // A result of 0 or a null table counts as a SQL failure below.
                long lngRes = m_objSvc.m_lngGetDataBySQL(strSQL, out dtGetData);

                string strMsg = string.Empty;
                if (lngRes == 0 || dtGetData == null)
                {
                    strMsg = "内部执行SQL失败。";
                }
                else if (dtGetData.Rows.Count == 0)
                {
                    strMsg = "未查出上传的记录。";
                }
                // When the SQL failed or returned no rows, a failure entry (state 0) is written
                // under the original record's ID, and the same message is returned.
                if (!string.IsNullOrEmpty(strMsg))
                {
                    this.m_objSvc.m_lngAddUploadHis(dr["ID_VCHR"].ToString(), 0, strMsg, this.m_strHjalririaID, objTaskVO, dtInputTimeRangeStart, dtInputTimeRangeEnd);
                    return strMsg;
                }

                #region 处理名称别名
                // A value of the form "Alias,newName,rest" renames its column to newName and keeps
                // only the text after the second comma. For "Alias,patName,A,B", the substring
                // starts at 5+1+7+1 = 14, giving "A,B", so later commas survive. This runs before
                // the dictionary pass, so dictionary values are handled under the new column
                // names.
                for (int j = 0; j < dtGetData.Columns.Count; j++)
                {
                    DataColumn c = dtGetData.Columns[j];

                    foreach (DataRow dr2 in dtGetData.Rows)
                    {
                        object o = dr2[c.ColumnName];
                        if (o == DBNull.Value)
                        {
                            continue;
                        }
                        string col_val = o.ToString();
                        if (!col_val.StartsWith("Alias,"))
                        {
                            continue;
                        }

                        string[] ss = col_val.Split(',');
                        if (ss.Length < 2)
                        {
                            continue;
                        }

                        string col_name = ss[1];
                        dr2[c.ColumnName] = col_val.Substring(ss[0].Length + 1 + ss[1].Length + 1);
                        c.ColumnName = col_name;
                    }
                }
                #endregion

                #region 处理字典类型转换
                // A value "Dict,tag,field,code" must split into exactly four parts. The tag's
                // mapping table is fetched once and cached; the row whose compcode_chr equals code
                // supplies INFCOMPNAME_CHR when field is "name" (any case), else INFCOMPCODE_CHR.
                // For "Dict,abc,code,7", the cell becomes INFCOMPCODE_CHR from the row with
                // compcode_chr "7".
                foreach (DataRow dr2 in dtGetData.Rows)
                {
                    foreach (DataColumn col in dtGetData.Columns)
                    {
                        object o = dr2[col.ColumnName];
                        if (o == DBNull.Value)
                        {
                            continue;
                        }
                        string col_val = o.ToString();
                        if (!col_val.StartsWith("Dict,"))
                        {
                            continue;
                        }

                        string[] dic_cols = col_val.Split(',');
                        if (dic_cols.Length != 4)
                        {
                            continue;
                        }

                        string dicTag = dic_cols[1];
                        DataTable dtDictMap = null;
                        if (!dicInfTypeMap.ContainsKey(dicTag))
                        {
                            m_objSvc.m_lngGetInfTypeMap(dicTag,this.m_strHjalririaID, out dtDictMap);
                            if (dtDictMap != null && dtDictMap.Rows.Count > 0)
                            {
                                this.dicInfTypeMap.Add(dicTag, dtDictMap);
                            }
                        }

                        // If no mapping table exists for the tag, the cell keeps its full
                        // "Dict,..." text.
                        if (!this.dicInfTypeMap.ContainsKey(dicTag))
                        {
                            continue;
                        }

                        dtDictMap = this.dicInfTypeMap[dicTag];
                        bool isFind = false;
                        foreach (DataRow dr3 in dtDictMap.Rows)
                        {
                            if (dr3["compcode_chr"].ToString() == dic_cols[3])
                            {
                                dr2[col.ColumnName] = dr3[dic_cols[2].ToLower() == "name" ? "INFCOMPNAME_CHR" : "INFCOMPCODE_CHR"].ToString();
                                isFind = true;
                                break;
                            }
                        }

                        // If the table has no matching code, the cell falls back to the bare code,
                        // such as "7".
                        if (!isFind)
                        {
                            dr2[col.ColumnName] = dic_cols[3];
                        }
                    }
                }
                #endregion

                int iSuccessCount = 0;
                int iFailedCount = 0;
                string strLastFailedMsg = string.Empty;
                foreach (DataRow dr2 in dtGetData.Rows)
                {
                    // The ID for the history entry is taken from the result row itself, read after
                    // aliasing and dictionary rewriting.
                    string strIDValue = dr2[objTaskVO.strIDFieldName].ToString();

                    // Each result row becomes its own request, keyed by camelCase column names.
                    // DateTime values are formatted as yyyy-MM-dd HH:mm:ss, and DBNull becomes an
                    // empty string through ToString.
                    JObject objReqData = new JObject();
                    foreach (DataColumn col in dtGetData.Columns)
                    {
                        //取首字母小写命名的驼峰
                        string strColName = UtilHelper.ToCamelCase(col.ColumnName);
                        //判断date类型，保存为yyyy-MM-dd HH:mm:ss
                        object value = dr2[col];
                        if (value is DateTime dt)
                        {
                            objReqData[strColName] = dt.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            objReqData[strColName] = dr2[col]?.ToString() ?? string.Empty;
                        }
                    }

                    // The operation type ("POST" or "DELETE") is passed through unchanged, and the
                    // interface name is converted to camelCase like the field keys.
                    ResponseInfectionApiData objResp = m_objInfProvider.Excute(UtilHelper.ToCamelCase(objTaskVO.strInfName), objReqData.ToString(), type);

                    string strNewMsg = string.Empty;
                    // Codes written to history are 1 for uploaded, 2 for platform deleted and 0
                    // for any failure. The -1 start value is always replaced, because both
                    // branches set it.
                    int isuccess = -1;
                    if (objResp.result)
                    {
                        if(type.ToUpper() == "DELETE")
                        {
                            strNewMsg = $"平台删除成功！";
                            isuccess = 2;
                        }
                        else
                        {
                            strNewMsg = $"成功！";
                            isuccess = 1;
                        }
                        strNewMsg += $"{JsonHelper.SerializeObject(objResp)}";
                        iSuccessCount++;
                    }
                    else
                    {
                        // strMsg is reused here for the response's error details; its earlier
                        // value was empty, since the method only gets this far when strMsg is
                        // empty.
                        strMsg = $"errorCode={objResp.errorCode};errorName={objResp.errorName};desc={objResp.desc}";
                        if(type.ToUpper()=="DELETE")
                        {
                            strNewMsg = $"平台删除失败！{strMsg}";
                            isuccess = 0;
                        }
                        else
                        {
                            strNewMsg = $"{strMsg}";
                            isuccess = 0;
                        }
                        
                        iFailedCount++;
                        strLastFailedMsg = strNewMsg;
                    }
                    this.m_objSvc.m_lngAddUploadHis(strIDValue, isuccess, strNewMsg, this.m_strHjalririaID, objTaskVO, dtInputTimeRangeStart, dtInputTimeRangeEnd);
                }
                // Only the last failure text is returned. When several rows fail, the earlier
                // messages appear only in the history entries written above.
                return strLastFailedMsg;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and returned as text. No history entry is written on this
                // path.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(ex);

                return $"异常：{ex.Message}";
            }

        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // Both buttons share this handler, and the operation depends on the sender's Name. The
            // cast expects UCButtonEx to be a Button.
            string strOPType = ((Button)sender).Name == "btnDelete" ? "DELETE" : "POST";
            string strOPName = strOPType == "DELETE" ? "平台删除" : "上传";

            // Collects the recno of each checked row. A cell that was never checked holds null and
            // is skipped.
            List<int> lstRecno = new List<int>();
            for(int i=0; i<this.dgvData.Rows.Count; i++)
            {
                object o= this.dgvData.Rows[i].Cells["colCheck"].Value;
                if (o != null && o.ToString() == "1")
                {
                    lstRecno.Add(int.Parse(this.dgvData.Rows[i].Cells["colRecno"].Value.ToString()));
                }
            }
            if(lstRecno.Count == 0)
            {
                UtilHelper.ShowWarn("未选中任何记录！","提示");
                return;
            }

            // Finds the selected DataRows in the last query result by recno, so the status written
            // below lands on the rows the grid is bound to.
            List<DataRow> lstRows = this.m_dtResult.AsEnumerable().Where(m => lstRecno.Contains(m.Field<int>("recno"))).ToList();
            if (MessageBox.Show($"已选中{lstRows.Count}条记录。\r\n是否立即进行[{strOPName}]操作?","提示",MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            int successCount=0;
            int failCount =0;
            // successCount and failCount are captured by the lambda and read in the summary after
            // the wait returns.
            WaittingUI.WaittingForWork((WaittingUI.WaittingForWorkObject o) =>
            {
                o.UpdateMessage("正在进行[" + strOPName + "]操作，请稍候...");
                for (int i = 0; i < lstRows.Count; i++)
                {
                    o.UpdateMessage($"正在进行[{strOPName}]操作：{i+1}/{lstRows.Count}，成功：{successCount} 失败：{failCount}");

                    DataRow dr = lstRows[i];
                    string strUploadResult = this.UploadData(dr, strOPType);
                    if (string.IsNullOrEmpty(strUploadResult))
                    {
                        successCount++;
                        // These status values only update the displayed table. History was already
                        // persisted inside UploadData, which is why the summary asks for a new
                        // query. Failures show the same status label for both operations.
                        dr["UPLOADMSG_VCHR"] = $"{strOPName}成功！";
                        dr["ISSUCCESS_NAME"] = strOPType == "DELETE" ? "平台删除" : "已上传";
                    }
                    else
                    {
                        failCount++;
                        dr["UPLOADMSG_VCHR"] = strUploadResult;
                        dr["ISSUCCESS_NAME"] = $"上传失败";
                    }
                }
            });
            MessageBox.Show($"上传结束，共：{lstRows.Count} 条。成功：{successCount} 失败：{failCount}\r\n\r\n请重新查询界面数据。", "提示");
        }

        private void frmUploadHis_Load(object sender, EventArgs e)
        {
            // Adds copy entries for the listed columns to the grid's context menu.
            UtilHelper.GenCMenuCopyItem(this.dgvData, this.contextMenuStrip1, new string[] { "UPLOADMSG_VCHR", "INFNAME_VCHR", "ID_VCHR", "TASKVOJSON_VCHR", "TIMERANGE_START_VCHR", "TIMERANGE_END_VCHR" });
        }

        private void dgvData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)//如果鼠标右键按下
            {

                // Row index -1 is the column header row, which gets no menu.
                if (e.RowIndex < 0)
                {
                    return;
                }
                //当前行改为选中行
                dgvData.Rows[e.RowIndex].Selected = true;
                //the following column change to CurrentCell
                dgvData.CurrentCell = dgvData.Rows[e.RowIndex].Cells[e.ColumnIndex];

                //显示快捷菜单，其中MouseEventArgs类提供鼠标指针的坐标。
                contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }
    }
}
