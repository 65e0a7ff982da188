/*
 * Loads records for a grid from a data access class and pivots them so each record becomes one
 * row. It then rewrites selected codes into the forms the upload expects and sends checked rows
 * one at a time as XML through clsYBPublic_cs, or passes the same XML to a second call on the
 * cancel path. Set_GUI_Apperance must run first to bind the viewer, and m_mthInit must run before
 * the loading method, because that method walks dtBASY to decide which pivoted columns to convert
 * and show. Each loaded grid row keeps its converted pivot DataRow in Tag, and the upload and
 * cancel methods read those Tags back, so the converted values are what gets sent. Form controls
 * are reached through InvokeToForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;

namespace jalmeDor.Ins.VELVOLIX
{
    public class clsMedicalRecordFrontSheet : clsController_Base
    {
        /// <summary>
        /// Form bound in Set_GUI_Apperance; every method below reads its grid and controls, so none
        /// of them works before that call.
        /// </summary>
        frmMedicalRecordFrontSheet m_objViewer;
        /// <summary>
        /// Code list filled by m_mthInit from the viewer's p_strCaseId and p_strCaseType; each
        /// row's code_vchr names a pivoted column that the loading method converts and copies into
        /// the grid cell of the same name.
        /// </summary>
        internal DataTable dtBASY;

        //构造方法
        public clsMedicalRecordFrontSheet()
        {
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            //设置界面标题、风格等
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws if the child form passed in is not a frmMedicalRecordFrontSheet.
            m_objViewer = (frmMedicalRecordFrontSheet)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 获取 病案首页上传内容（6.14.2）
        /// </summary>
        public void m_mthInit()
        {
            clsDcl_YB objDB = new clsDcl_YB();
            dtBASY = new DataTable();
            // The out parameter replaces the table created above with whatever this query hands
            // back.
            objDB.m_lngGetMedicalRecordAllBASYdic(m_objViewer.p_strCaseId, m_objViewer.p_strCaseType, out dtBASY);
        }

        /// <summary>
        /// 获取病案首页信息
        /// </summary>
        public void m_mthGetMedicalRecordFrontSheetInfo()
        {
            // The grid is emptied and the select-all label reset before filters are read, so a
            // reload never appends to old rows.
            m_objViewer.InvokeToForm(new Action(() =>
                {
                    m_objViewer.dgvData.Rows.Clear();
                    m_objViewer.lblAll.Text = "全选";
                }));

            clsDcl_YB objDb = new clsDcl_YB();
            DataTable dt = new DataTable();

            // An empty string stands for an unused filter; strOrderOption starts at "3", the same
            // value the all-rows radio button picks.
            string strBgsjStart = "", strBgsjEnd = "", strInPatnumber = "", strOrderOption = "3";
            // Filter controls are read inside InvokeToForm, and the captured locals carry their
            // values out to the query below.
            m_objViewer.InvokeToForm(new Action(() =>
            {
            if (m_objViewer.checkBox1.Checked)
            {
                // With the date filter on, the range runs from the start of the start day to
                // 23:59:59 of the end day, so the whole end day is included.
                strBgsjStart = m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
                strBgsjEnd = m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            }
            if (m_objViewer.checkBox2.Checked)
            {
                strInPatnumber = m_objViewer.txtInpatientId.Text.Trim();
            }
            // rdoAll gives "3", rdoSend gives "2", and any other choice gives "1".
            if (m_objViewer.rdoAll.Checked)
                strOrderOption = "3";
            else if (m_objViewer.rdoSend.Checked)
                strOrderOption = "2";
            else
                strOrderOption = "1";
            }));

            // The first two arguments are passed empty; only the date range, inpatient number and
            // order option come from the form.
            dt = objDb.m_lngMedicalRecordInfo("", "", strBgsjStart, strBgsjEnd, strInPatnumber, strOrderOption);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Each source row carries one code in code_vchr and its value in VALUE_VCHR;
                // pivoting on the five key columns gives one row per key combination, with a
                // column for each distinct code and an empty string wherever a record has no value
                // for that code.
                DataTable dtNew = transRowToCol(dt, "REGISTERID_CHR,YYBH,JZJLH,SDYWH,ZKBH", "code_vchr", "VALUE_VCHR", "");

                m_objViewer.InvokeToForm(new Action(() =>
                    {
                        foreach (DataRow dr in dtNew.Rows)
                        {
                            int i = m_objViewer.dgvData.Rows.Add();
                            // Each code is handled in its own try, so a column missing from the
                            // pivot table or the grid, or a failing conversion, is logged and only
                            // that cell is skipped.
                            foreach (DataRow var in dtBASY.Rows)
                            {
                                try
                                {
                                    if (var["code_vchr"].ToString() == "XB")
                                    {
                                        // Conversions write back into dr, so the Tag set below and
                                        // the XML built later carry the converted value; "男"
                                        // becomes "1", and any other value, empty included,
                                        // becomes "2".
                                        dr[var["code_vchr"].ToString()] = dr[var["code_vchr"].ToString()].ToString() == "男" ? "1" : "2";
                                    }
                                    string[] strCodeCYZDRYQK = { "CYZDRYQK", "CYZDRYQK1", "CYZDRYQK2", "CYZDRYQK3", "CYZDRYQK4", "CYZDRYQK5", "CYZDRYQK6", "CYZDRYQK7", "CYZDRYQK8", "CYZDRYQK9", "CYZDRYQK10" };
                                    // The list is checked against the upper-cased code, while the
                                    // cell is read and written under the code as stored; the value
                                    // is translated through HelperTools.toConvertDic with the
                                    // dictionary name "RYQK".
                                    if (strCodeCYZDRYQK.Contains(var["code_vchr"].ToString().ToUpper()))
                                    {
                                        dr[var["code_vchr"].ToString()] = HelperTools.toConvertDic(dr[var["code_vchr"].ToString()].ToString(), "RYQK");
                                    }
                                    string[] strCodeCYZDCYQK = { "CYZDCYQK", "CYZDCYQK1", "CYZDCYQK2", "CYZDCYQK3", "CYZDCYQK4", "CYZDCYQK5", "CYZDCYQK6", "CYZDCYQK7", "CYZDCYQK8", "CYZDCYQK9", "CYZDCYQK10" };
                                    if (strCodeCYZDCYQK.Contains(var["code_vchr"].ToString()))
                                    {
                                        dr[var["code_vchr"].ToString()] = HelperTools.toConvertDic(dr[var["code_vchr"].ToString()].ToString(), "CYQK");
                                    }
                                    if (var["code_vchr"].ToString().ToUpper() == "MZ")
                                    {
                                        // "汉族" becomes "1" and every other value becomes "99".
                                        dr[var["code_vchr"].ToString()] = dr[var["code_vchr"].ToString()].ToString() == "汉族" ? "1" : "99";
                                    }
                                    string[] strCodeSFBZ = { "SFZZY", "SFSZ", "SJBL", "SFYC", "MZYSZA", "MZHXBFZ", "MZSW", "MZDYX", "MZQT", "SFWZ", "HZQK", "SFYNBL", "SFTYZD", "CFSSS", "SFYQZSS", "PCI", "CABG", "HXJGR", "SFRGQDTC", "SFCFJHS", "SFICUSW", "SFKJYW", "SFLHYY", "SFKJYW1", "SFLHYY1", "SFSJ", "QJSSQ", "KGJZHSQ", "XGJZHSQ", "ZGJLQCSQ", "SWHZSJ", "SFBYDYL", "SFSXFY", "SFSY", "SFSSLCLJ", "SFWCLCLJ", "SFBY", "SFDBZ", "SFNRZK", "SFXYGR", "SFMNGR", "SFSTYS", "SFZZY", "SFSZ", "SJBL" };
                                    if (strCodeSFBZ.Contains(var["code_vchr"].ToString().ToUpper()))
                                    {
                                        dr[var["code_vchr"].ToString()] = HelperTools.toConvertDic(dr[var["code_vchr"].ToString()].ToString(), "SFBZ");
                                    }
                                    // Department codes are mapped through the viewer's htYBDept;
                                    // if the lookup yields null or throws, the inner catch sets
                                    // the cell to "3" instead of letting the outer catch skip it.
                                    if (var["code_vchr"].ToString() == "RYKB" || var["code_vchr"].ToString() == "CYKB" || var["code_vchr"].ToString() == "ZKKB")
                                    {
                                        try
                                        {
                                            dr[var["code_vchr"].ToString()] = m_objViewer.htYBDept[dr[var["code_vchr"].ToString()].ToString()].ToString();
                                        }
                                        catch
                                        {
                                            dr[var["code_vchr"].ToString()] = "3";
                                        }
                                    }
                                    if (var["code_vchr"].ToString() == "YLFFFS")
                                    {
                                        // Whatever the query returned, this code is always sent as
                                        // "1".
                                        dr[var["code_vchr"].ToString()] = "1";
                                    }
                                    if (var["code_vchr"].ToString() == "HYZK")
                                    {
                                        dr[var["code_vchr"].ToString()] = HelperTools.toConvertDic(dr[var["code_vchr"].ToString()].ToString(), "HYZK");
                                    }
                                    if (var["code_vchr"].ToString() == "RYTJ")
                                    {
                                        dr[var["code_vchr"].ToString()] = HelperTools.toConvertDic(dr[var["code_vchr"].ToString()].ToString(), "RYTJ");
                                    }
                                    string[] strCodeDateTime = { "CSRQ", "RYRQ", "CYRQ", "RYQZRQ", "ZKRQ", "JICUSJ1", "CICUSJ1", "JICUSJ2", "CICUSJ2", "JICUSJ3", "CICUSJ3", "JICUSJ4", "CICUSJ4", "JICUSJ5", "CICUSJ5", "SZQX", "CSSJ1", "CSSJ2", "CSSJ3", "CSSJ4", "CSSJ5" };
                                    if (strCodeDateTime.Contains(var["code_vchr"].ToString()))
                                    {
                                        // Date codes are reformatted with the pattern yyyyMMdd;
                                        // the operation dates below use yyyyMMddHHmmss instead.
                                        dr[var["code_vchr"].ToString()] = HelperTools.toNDate(dr[var["code_vchr"].ToString()].ToString(), "yyyyMMdd");
                                    }
                                    string[] strCodeOperDateTime = { "SSCZRQ1", "SSCZRQ2", "SSCZRQ3", "SSCZRQ4", "SSCZRQ5", "SSCZRQ6", "SSCZRQ7", "SSCZRQ8", "SSCZRQ9", "SSCZRQ10" };
                                    if (strCodeOperDateTime.Contains(var["code_vchr"].ToString()))
                                    {
                                        dr[var["code_vchr"].ToString()] = HelperTools.toNDate(dr[var["code_vchr"].ToString()].ToString(), "yyyyMMddHHmmss");
                                    }
                                    // The grid is expected to have a column named after each code;
                                    // a missing one throws and is logged by the catch below.
                                    m_objViewer.dgvData.Rows[i].Cells[var["code_vchr"].ToString()].Value = dr[var["code_vchr"].ToString()].ToString();
                                }
                                catch (Exception err)
                                {
                                    new clsLogText().LogError(err);
                                }
                            }
                            // The key columns are copied after the code loop, so they are filled
                            // even when dtBASY does not list them.
                            m_objViewer.dgvData.Rows[i].Cells["YYBH"].Value = dr["YYBH"].ToString();
                            m_objViewer.dgvData.Rows[i].Cells["JZJLH"].Value = dr["JZJLH"].ToString();
                            m_objViewer.dgvData.Rows[i].Cells["SDYWH"].Value = dr["SDYWH"].ToString();
                            m_objViewer.dgvData.Rows[i].Cells["ZKBH"].Value = dr["ZKBH"].ToString();
                            // Tag keeps the converted pivot row; m_mthUpload and m_mthCancelUpload
                            // read it back from here.
                            m_objViewer.dgvData.Rows[i].Tag = dr;
                        }
                    }));
            }
            else
            {
                // Shown both when the query returns null and when it returns no rows.
                m_objViewer.InvokeToForm(new Action(() => { MessageTip.Show(m_objViewer, "没有数据"); }));
            }

        }
        /// <summary>
        /// 数据行转列 (函数解释：DataTableSource：待转换的源数据            
        /// groupbyDataMeber：转换后的DataTable主键列名,多个列用','号隔开           
        /// needTransDataMenber：待转换的所有列的列名           
        /// data：单元格对应的值           
        /// defaultvalue：没有单元格时显示的默认值)
        /// </summary>
        /// <param name="DataTableSource"></param>
        /// <param name="groupbyDataMeber"></param>
        /// <param name="needTransDataMenber"></param>
        /// <param name="data"></param>
        /// <param name="defaultvalue"></param>
        /// <returns></returns>
        public DataTable transRowToCol(DataTable DataTableSource, string groupbyDataMeber, string needTransDataMenber, string data, string defaultvalue)
        {

            DataTable CopyOfDataTableSource = new DataTable();
            // Works on a copy because rows are removed from it as they are merged; the caller's
            // table is left as it was.
            CopyOfDataTableSource = DataTableSource.Copy(); //拷贝数据源，后续做操作

            //定义新的空的数据表
            DataTable NewDataTable = new DataTable();
            // True when the later row under comparison has the same key values as the row last
            // added to the result.
            bool cols = true;

            //根据groupbyDataMeber创建新表的列
            string[] strGroupby = groupbyDataMeber.Split(',');
            // The first colCount columns of the result are the key columns, and every column after
            // them is a pivoted code.
            int colCount = strGroupby.Length;
            for (int i = 0; i < strGroupby.Length; i++)
            {
                DataColumn newDataColumn = new DataColumn();
                newDataColumn.ColumnName = strGroupby[i].ToString();
                NewDataTable.Columns.Add(newDataColumn);
            }

            //根据needTransDataMenber创建新表的列
            for (int i = 0; i < CopyOfDataTableSource.Rows.Count; i++)
            {
                string colName = CopyOfDataTableSource.Rows[i][needTransDataMenber].ToString();
                // Scans existing columns from last to first and adds the code as a new column only
                // on reaching index 0 without a match, so each distinct code gets one column in
                // first-seen order, and a code equal to a key column name is not added again.
                for (int j = NewDataTable.Columns.Count - 1; j >= 0; j--)
                {
                    if (colName == NewDataTable.Columns[j].ColumnName)
                        break;
                    if (j == 0)
                    {
                        DataColumn newDataColumn = new DataColumn();
                        newDataColumn.ColumnName = colName;
                        NewDataTable.Columns.Add(newDataColumn);
                    }
                }
            }

            //根据DataTableSource里各行的值写入到新创建的数据表里
            for (int i = 0; i < CopyOfDataTableSource.Rows.Count; i++)
            {
                // Each surviving source row starts a new result row; rows merged into an earlier
                // one have already been removed from the copy and never reach here.
                DataRow NewDataTableRow = NewDataTable.NewRow();
                //以下把按groupbyDataMeber分组的列的值写入到新表
                for (int j = 0; j < colCount; j++)
                {
                    NewDataTableRow[strGroupby[j]] = CopyOfDataTableSource.Rows[i][strGroupby[j]].ToString();
                }
                //把DataTableSource的当前行needTransDataMenber列的值在新表的列名里找到相同列名的话就把该列的值写入到新创建的数据表对应列里
                for (int j = colCount; j < NewDataTable.Columns.Count; j++)
                {
                    // Only the pivot column matching this row's code gets its data value; every
                    // other pivot column gets defaultvalue.
                    if (CopyOfDataTableSource.Rows[i][needTransDataMenber].ToString() == NewDataTable.Columns[j].ColumnName)
                        NewDataTableRow[NewDataTable.Columns[j].ColumnName] = CopyOfDataTableSource.Rows[i][data].ToString();
                    else
                        NewDataTableRow[NewDataTable.Columns[j].ColumnName] = defaultvalue;
                }
                NewDataTable.Rows.Add(NewDataTableRow);
                //把没有列的值写入原来行后，搜索后面行是否有相同的按groupbyDataMeber分组的列值，有的话就写到新创建的数据表对应里
                for (int j = i + 1; j < CopyOfDataTableSource.Rows.Count; j++)
                {
                    for (int k = 0; k < colCount; k++)
                    {
                        // The comparison is against the last result row, which is the row this
                        // outer pass just added.
                        if (CopyOfDataTableSource.Rows[j][strGroupby[k]].ToString() != NewDataTable.Rows[NewDataTable.Rows.Count - 1][strGroupby[k]].ToString())
                        {
                            cols = false;
                            break;
                        }
                        cols = true;
                    }
                    if (cols)
                    {
                        for (int a = colCount; a < NewDataTable.Columns.Count; a++)
                        {
                            if (CopyOfDataTableSource.Rows[j][needTransDataMenber].ToString() == NewDataTable.Columns[a].ColumnName)
                            {
                                // A later row with the same keys and the same code overwrites the
                                // value written earlier.
                                NewDataTable.Rows[NewDataTable.Rows.Count - 1][a] = CopyOfDataTableSource.Rows[j][data].ToString();
                                CopyOfDataTableSource.Rows.RemoveAt(j);
                                j--;
                                break;
                            }
                        }

                    }
                }
            }
            return NewDataTable;
        }

        /// <summary>
        /// 上传
        /// </summary>
        public void m_mthUpload()
        {
            // Checks for any grid rows first and then for checked ones, with a separate message
            // for each empty case.
            if (m_objViewer.dgvData.Rows.Count > 0)
            {
                List<DataRow> lDataRows = new List<DataRow>();
                for (int i = 0; i < m_objViewer.dgvData.Rows.Count; i++)
                {
                    // A row counts as checked when its first cell's value prints as "True" in any
                    // letter case; cells never set are null and skipped.
                    if (m_objViewer.dgvData.Rows[i].Cells[0].Value != null && m_objViewer.dgvData.Rows[i].Cells[0].Value.ToString().ToUpper() == "TRUE")
                    {
                        // The as cast yields null for a row whose Tag is not a DataRow.
                        lDataRows.Add(m_objViewer.dgvData.Rows[i].Tag as DataRow);
                    }
                }
                if (lDataRows.Count > 0)
                {
                    // The upload runs only when the login call returns a positive value; otherwise
                    // nothing is sent and no message is shown here.
                    long lngRes1 = clsYBPublic_cs.m_lngUserLoin();
                    if (lngRes1 > 0)
                        uploadToYb(lDataRows, true);
                }
                else
                    MessageBoxEx.Show("请选择需要上传的数据!        ", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBoxEx.Show("没有数据，无法上传!        ", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// isUpdate picks m_lngFun185002 or m_lngFun185003 for each row and is also passed on to
        /// m_lngModifyFirstPageUpdate.
        /// </summary>
        private void uploadToYb(List<DataRow> lstDrr, bool isUpdate)
        {
            // The loop runs inside the wait dialog, whose text o.UpdateMessage updates with the
            // row count and the current position.
            WaittingUI.WaittingForWork(new System.Action<WaittingUI.WaittingForWorkObject>(o =>
            {
                for (int i = 0; i < lstDrr.Count; i++)
                {
                    if (isUpdate)
                    {
                        o.UpdateMessage("共" + lstDrr.Count + "条数据，正在上传第" + (i + 1) + "条");
                        string strUploadData = combinedData(lstDrr[i]);
                        m_objViewer.InvokeToForm(new Action(() =>
                            {
                                // The full XML of each row is written through the error logger
                                // before it is sent.
                                new clsLogText().LogError("病案首页报文：\r\n" + strUploadData);
                            }));
                        long lngRes = clsYBPublic_cs.m_lngFun185002(lstDrr[i]["JZJLH"].ToString(), strUploadData);
                        // A non-positive result ends the whole loop, so later rows are neither
                        // sent nor marked and the grid is not reloaded for them.
                        if (lngRes <= 0)
                            return;
                        clsDcl_YB obj = new clsDcl_YB();
                        // The record is marked by REGISTERID_CHR and JZJLH only after the remote
                        // call has returned a positive value.
                        obj.m_lngModifyFirstPageUpdate(lstDrr[i]["REGISTERID_CHR"].ToString(), lstDrr[i]["JZJLH"].ToString(), isUpdate);

                        // The grid is reloaded after each row; lstDrr still holds the DataRows
                        // from the earlier load, so the loop goes on with them even though the
                        // grid rows were rebuilt.
                        m_mthGetMedicalRecordFrontSheetInfo();
                    }
                    else
                    {
                        o.UpdateMessage("共" + lstDrr.Count + "条数据，正在撤销第" + (i + 1) + "条");
                        string strUpdata = combinedData(lstDrr[i]);
                        long lngRes = clsYBPublic_cs.m_lngFun185003(lstDrr[i]["JZJLH"].ToString(), strUpdata);
                        if (lngRes <= 0)
                            return;
                        clsDcl_YB obj = new clsDcl_YB();
                        obj.m_lngModifyFirstPageUpdate(lstDrr[i]["REGISTERID_CHR"].ToString(), lstDrr[i]["JZJLH"].ToString(), isUpdate);
                        m_mthGetMedicalRecordFrontSheetInfo();
                    }
                }
            }), null, "请稍候", "系统处理中，请稍候...");
        }
        /// <summary>
        /// Builds one XML document from every column of the row's table except REGISTERID_CHR, in
        /// column order, so the other four key columns come first and then each pivoted code,
        /// including codes dtBASY does not list, which keep their queried value. Each element is
        /// the upper-cased column name with the value in CDATA: a column jzjlh holding 12 becomes
        /// &lt;JZJLH&gt;&lt;![CDATA[12]]&gt;&lt;/JZJLH&gt;.
        /// </summary>
        private string combinedData(DataRow dr)
        {
            string strRes = string.Empty;
            DataTable dt = dr.Table;
            strRes = "<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\"?><hninput>";
            foreach (DataColumn item in dt.Columns)
            {
                if (item.ColumnName.ToUpper() == "REGISTERID_CHR")
                    continue;
                strRes += "<" + item.ColumnName.ToUpper() + "><![CDATA[" + dr[item.ColumnName].ToString() + "]]></" + item.ColumnName.ToUpper() + ">";
            }
            strRes += "</hninput>";
            return strRes;
        }
        /// <summary>
        /// 取消上传
        /// </summary>
        public void m_mthCancelUpload()
        {
            // Same selection and login steps as m_mthUpload, but passes false so that uploadToYb
            // takes the cancel path; the prompts reuse the upload wording.
            if (m_objViewer.dgvData.Rows.Count > 0)
            {
                List<DataRow> lDataRows = new List<DataRow>();
                for (int i = 0; i < m_objViewer.dgvData.Rows.Count; i++)
                {
                    if (m_objViewer.dgvData.Rows[i].Cells[0].Value != null && m_objViewer.dgvData.Rows[i].Cells[0].Value.ToString().ToUpper() == "TRUE")
                    {
                        lDataRows.Add(m_objViewer.dgvData.Rows[i].Tag as DataRow);
                    }
                }
                if (lDataRows.Count > 0)
                {
                    long lngRes1 = clsYBPublic_cs.m_lngUserLoin();
                    if (lngRes1 > 0)
                        uploadToYb(lDataRows, false);
                }
                else
                    MessageBoxEx.Show("请选择需要上传的数据!        ", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBoxEx.Show("没有数据，无法上传!        ", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="blAll"></param>
        public void m_mthSelectAll(bool blAll)
        {
            if (m_objViewer.dgvData.Rows.Count > 0)
            {
                for (int i = 0; i < m_objViewer.dgvData.Rows.Count; i++)
                {
                    // Column 0 must be a checkbox column or the cast throws; the bool set here is
                    // what m_mthUpload later reads back as "True" or "False".
                    DataGridViewCheckBoxCell dgcbCell = (DataGridViewCheckBoxCell)m_objViewer.dgvData.Rows[i].Cells[0];
                    dgcbCell.Value = blAll;
                }
            }
            else
                MessageTip.Show(m_objViewer, "没有数据!");
        }
    }
}
