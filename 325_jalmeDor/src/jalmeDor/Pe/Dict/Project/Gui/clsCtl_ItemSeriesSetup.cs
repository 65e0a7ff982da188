/*
 * Drives the item-series setup form: it loads item groups or check units from the domain object
 * into the form's grids, adds the selected groups or units to the current series, lists and
 * deletes that series' entries, searches the grids and exports the series. Set_GUI_ApperanceEx has
 * to run first, because nearly every method reaches the form through m_objViewer. The form's
 * m_intFlag picks one of two modes: 0 works with dgItemGroup and dgShow by group code, and any
 * other value works with dgvUnit and dgvShowUnitAndSeries by unit code. After a successful delete,
 * or a save run with no early return, m_GetItemseries_entry reloads the list for the current mode.
 * Unit-mode grids get their columns built at run time from the returned DataTable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Project.Gui
{
    /// <summary>
    /// 体检组合明细设置控制类
    /// </summary>
    class clsCtl_ItemSeriesSetup : clsController_Base
    {
        //保存教据集对象
        private DataTable m_dtbResult;
        //自定义类对象
        jalmeDor.Pe.ValueObject.clsItemseries_entry_VO objValues;
        //业务层变量声明
        private clsDcl_Itemseries m_objDomain;

        //体检组合明细设置的窗体对象，方便调用对应控件
        frmItemSeriesSetup m_objViewer;

        /// <summary>
        /// Only the domain object is created here; m_objViewer stays null until Set_GUI_ApperanceEx
        /// is called.
        /// </summary>
        public clsCtl_ItemSeriesSetup()
        {

            m_objDomain = new clsDcl_Itemseries();
        }

        //重写该方法给窗体传递参数
        public override void Set_GUI_ApperanceEx(jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // The cast requires the passed form to be a frmItemSeriesSetup; any other form type
            // throws InvalidCastException here.
            m_objViewer = (frmItemSeriesSetup)frmMDI_Child_Base_in;
        }

        #region 加载基础数据
        /// <summary>
        /// 加载检查单元数据
        /// </summary>
        public void m_GetItemunit()
        {
            DataTable dtItemgroup = null;
            try
            {
                dtItemgroup = new DataTable();
                // The domain call fills the table by ref. The unit grid is rebuilt only when rows
                // come back, so an empty result leaves the grid as it was.
                m_objDomain.m_GetItemunit(ref dtItemgroup);
                if (dtItemgroup != null && dtItemgroup.Rows.Count > 0)
                {
                    m_mthDgvAddRowControlInvoke(m_objViewer.dgvUnit, "Unit", dtItemgroup);
                }
            }
            catch (Exception objEx)
            {
                // An exception is only written to the text log; the caller gets no signal and the
                // grid keeps its previous content.
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(objEx.ToString());
            }
        }

        /// <summary>
        /// 得到体检组合数据
        /// </summary>
        public void m_lngGetItemGroup()
        {
            m_dtbResult = new DataTable();

            // The grid is bound only when the domain call returns a positive value; otherwise it
            // keeps its previous source while m_dtbResult already holds the new table.
            if (m_objDomain.m_lngGetItemGroup(ref m_dtbResult) > 0)
            {
                //关闭自动产生列的选项
                m_objViewer.dgItemGroup.AutoGenerateColumns = false;
                //绑定数据集
                m_objViewer.dgItemGroup.DataSource = m_dtbResult;

                //设置行体检组合列表项的选择模式，这里设置成选取所有的内容
                m_objViewer.dgItemGroup.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                //设置体检组合列表的整行的背景颜色
                for (int i = 0; i < m_objViewer.dgItemGroup.Rows.Count; i++)
                {
                    // Even row indexes (0, 2, 4…) get the shared custom background, giving
                    // alternating row colours; odd rows keep the grid default.
                    if (Convert.ToDouble(i) % 2 == 0)
                    {
                        m_objViewer.dgItemGroup.Rows[i].DefaultCellStyle.BackColor = clsPePublicMethod.CustomDVBackColor;
                    }
                }
            }
        }
        #endregion

        #region 添加组合信息到套餐中
        /// <summary>
        /// 添加体检组合信息到套餐中
        /// </summary>
        public void m_SaveItemseries_entry()
        {
            objValues = new clsItemseries_entry_VO();
            // Display row for dgShow: [0] class label, [1] series code, [2] series name, [3] group
            // code, [4] group name, the same column order that m_GetItemseries_entry writes.
            string[] rowStrings = new string[5];
            //是否调价按钮是否勾选
            if (m_objViewer.m_intFlag == 0)
            {
                // Group mode checks and saves each selected row of dgItemGroup in turn. A
                // duplicate or a failed save stops the run with a message, so rows saved earlier
                // stay saved and the final reload is skipped.
                for (int i = 0; i < m_objViewer.dgItemGroup.SelectedRows.Count; i++)
                {
                    // Cell 0 of the selected row holds the group code; a result of -2 from the
                    // domain check stops the run with the duplicate-combination message.
                    if (m_objDomain.m_lngCheckGroupcode(m_objViewer.m_pe_sercode, m_objViewer.dgItemGroup.SelectedRows[i].Cells[0].Value.ToString(), m_objViewer.m_intFlag) == -2l)
                    {
                        MessageBox.Show(m_objViewer, "所选单元的组合当中存在与当前套餐相同的组合，一个套餐不能拥有两个相同的组合！",
        "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    objValues.m_strClasscode_chr = m_objViewer.m_pe_clscode;
                    string s = objValues.m_strClasscode_chr;
                    // Class codes "1" to "4" are mapped to the label shown in column 0. For any
                    // other code, rowStrings[0] keeps the label from the previous row, or null on
                    // the first row.
                    switch (s)
                    {
                        case "1":
                            objValues.m_strClasscode_chr = "1";
                            rowStrings[0] = "门诊体检";
                            break;
                        case "2":
                            objValues.m_strClasscode_chr = "2";
                            rowStrings[0] = "职业体检";
                            break;
                        case "3":
                            objValues.m_strClasscode_chr = "3";
                            rowStrings[0] = "团体体检";
                            break;
                        case "4":
                            objValues.m_strClasscode_chr = "4";
                            rowStrings[0] = "个人体检";
                            break;
                    }
                    objValues.m_strSercode_chr = m_objViewer.m_pe_sercode;
                    objValues.m_strGroupcode_chr = m_objViewer.dgItemGroup.SelectedRows[i].Cells[0].Value.ToString();
                    rowStrings[1] = objValues.m_strSercode_chr;
                    rowStrings[3] = objValues.m_strGroupcode_chr;
                    rowStrings[4] = m_objViewer.dgItemGroup.SelectedRows[i].Cells[1].Value.ToString();
                    for (int j = 0; j < m_objViewer.dgShow.Rows.Count; j++)
                    {
                        string a = m_objViewer.dgShow.Rows[j].Cells[0].Value.ToString();
                        switch (a)
                        {
                            case "门诊体检":
                                a = "1";
                                break;
                            case "职业体检":
                                a = "2";
                                break;
                            case "团体体检":
                                a = "3";
                                break;
                            case "个人体检":
                                a = "4";
                                break;
                        }
                        rowStrings[2] = m_objViewer.m_pe_sername;
                    }
                    // The form's m_intFlag and m_strAutoSum are passed unchanged to the domain
                    // save; only a positive return counts as success.
                    if (m_objDomain.m_SaveItemseries_entry(objValues, m_objViewer.m_intFlag, m_objViewer.m_strAutoSum) > 0)
                    {
                        MessageBox.Show("添加体检套餐明细成功！", "提示", MessageBoxButtons.OK);
                        // On success the new row is appended to dgShow and made current, so it
                        // shows at once, before the full reload at the end.
                        m_objViewer.dgShow.Rows.Add(rowStrings);
                        m_objViewer.dgShow.CurrentCell = m_objViewer.dgShow.Rows[m_objViewer.dgShow.Rows.Count - 1].Cells[0];
                    }
                    else
                    {
                        MessageBox.Show(m_objViewer, "添加体检套餐明细失败！！",
        "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }
            else
            {
                DataGridViewRow dgvr;
                long lngRes = -1;
                // Unit-grid columns are named "col" + sign + field by m_mthRebuildDGVColumns, so
                // this resolves to "colUnitunitcode_chr".
                string p_strSfix = string.Format("col{0}{1}", "Unit", "unitcode_chr");
                //查询视图和表，如果之前已经保存了该组合，不能再保存
                for (int i = 0; i < m_objViewer.dgvUnit.SelectedRows.Count; i++)
                {
                    dgvr = m_objViewer.dgvUnit.SelectedRows[i];

                    // Same duplicate check as in group mode, keyed here by the unit code and
                    // passed the same flag.
                    lngRes = m_objDomain.m_lngCheckGroupcode(m_objViewer.m_pe_sercode, dgvr.Cells[p_strSfix].Value.ToString(), m_objViewer.m_intFlag);
                    if (lngRes == -2)
                    {
                        MessageBox.Show(m_objViewer, "所选单元的组合当中存在与当前套餐相同的组合，一个套餐不能拥有两个相同的组合！",
        "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // Only class, series and unit code are set. Unlike group mode, no display row
                    // is added, so dgvShowUnitAndSeries changes only through the reload at the
                    // end.
                    objValues.m_strClasscode_chr = m_objViewer.m_pe_clscode;
                    objValues.m_strSercode_chr = m_objViewer.m_pe_sercode;
                    objValues.m_strunitcode_chr = dgvr.Cells[p_strSfix].Value.ToString();
                    if (m_objDomain.m_SaveItemseries_entry(objValues, m_objViewer.m_intFlag, m_objViewer.m_strAutoSum) > 0)
                    {
                        MessageBox.Show("添加体检套餐明细成功！", "提示", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show(m_objViewer, "添加体检套餐明细失败！！",
        "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }

            // Reached only when every selected row saved without a duplicate; it rebuilds the list
            // that matches the current mode.
            m_GetItemseries_entry();
        }
        #endregion 

        #region 获得套餐中组合明细数据
        /// <summary>
        /// 获得套餐中组合明细数据
        /// </summary>
        public void m_GetItemseries_entry()
        {
            m_dtbResult = new DataTable();
            string[] rowStrings = new string[5];
            // dgShow is cleared before the query in both modes, so its rows are gone whatever the
            // domain call returns.
            m_objViewer.dgShow.Rows.Clear();

            string sercode = m_objViewer.m_pe_sercode;
            // Nothing is shown unless the domain call returns a positive value.
            if (m_objDomain.m_GetItemseries_entry(sercode, m_objViewer.m_intFlag, ref m_dtbResult) > 0)
            {
                if (m_objViewer.m_intFlag == 0)
                {
                    // Group mode shows dgShow and hides the unit list; the unit branch below
                    // leaves visibility as it is.
                    m_objViewer.dgvShowUnitAndSeries.Visible = false;
                    m_objViewer.dgShow.Visible = true;

                    for (int i = 0; i < m_dtbResult.Rows.Count; i++)
                    {
                        // On every pass the table is sorted by group code and replaced with the
                        // sorted copy, and index i then reads the i-th row of that copy, so rows
                        // are added in group-code order.
                        m_dtbResult.DefaultView.Sort = "groupcode_chr";
                        m_dtbResult = m_dtbResult.DefaultView.ToTable();
                        DataRow dr = m_dtbResult.Rows[i];
                        string pe_clscode = dr["CLASSCODE_CHR"].ToString();
                        // Same code-to-label mapping as when saving; an unknown code keeps the
                        // previous row's label.
                        switch (pe_clscode)
                        {
                            case "1":
                                rowStrings[0] = "门诊体检";
                                break;
                            case "2":
                                rowStrings[0] = "职业体检";
                                break;
                            case "3":
                                rowStrings[0] = "团体体检";
                                break;
                            case "4":
                                rowStrings[0] = "个人体检";
                                break;
                        }
                        rowStrings[1] = dr["sercode_chr"].ToString();
                        rowStrings[2] = dr["sername_vchr"].ToString();
                        rowStrings[3] = dr["groupcode_chr"].ToString();
                        rowStrings[4] = dr["groupname_vchr"].ToString();
                        m_objViewer.dgShow.Rows.Add(rowStrings);
                        // Row i of dgShow is the row just added, because the grid was cleared
                        // first, so even rows get the alternate background.
                        if (Convert.ToDouble(i) % 2 == 0)
                        {
                            m_objViewer.dgShow.Rows[i].DefaultCellStyle.BackColor = clsPePublicMethod.CustomDVBackColor;
                        }
                    }
                }
                else
                {
                    if (m_dtbResult != null && m_dtbResult.Rows.Count > 0)
                    {
                        DataView tmpDataView = m_dtbResult.DefaultView;
                        tmpDataView.Sort = "unitcode_chr";
                        // The sorted copy replaces the shared table, so the bound grid lists the
                        // units in unit-code order.
                        m_dtbResult = tmpDataView.ToTable();

                        // The label above the series name follows the class code of the first row
                        // only. A null or unknown code falls back to the generic text.
                        string strClsCode = m_dtbResult.Rows[0]["classcode_chr"] == DBNull.Value ? "" : m_dtbResult.Rows[0]["classcode_chr"].ToString();
                        switch (strClsCode)
                        {
                            case "1":
                                m_objViewer.m_lblSerName.Text = "门诊体检套餐名称";
                                break;
                            case "2":
                                m_objViewer.m_lblSerName.Text = "职业体检套餐名称";
                                break;
                            case "3":
                                m_objViewer.m_lblSerName.Text = "团体体检套餐名称";
                                break;
                            case "4":
                                m_objViewer.m_lblSerName.Text = "个人体检套餐名称";
                                break;
                            default:
                                m_objViewer.m_lblSerName.Text = "套餐名称";
                                break;
                        }
                        // Rebuilds the grid's columns with the "Ser" prefix and binds the sorted
                        // table.
                        m_mthDgvAddRowControlInvoke(m_objViewer.dgvShowUnitAndSeries, "Ser", m_dtbResult);
                        // The total comes from the grid's DataSource as it stands when the rebuild
                        // call returns, shown with the decimal's default ToString.
                        m_objViewer.m_lblTotalMny.Text = m_mthCalMny(m_objViewer.dgvShowUnitAndSeries).ToString();
                    }
                }
            }
        }
        #endregion 

        #region 删除体检套餐明细
        /// <summary>
        /// 删除体检套餐明细
        /// </summary>
        public void m_DeleteItemseries_entry()
        {
            // Runs if either grid has a current row; each mode then reads the CurrentRow of its
            // own grid.
            if (m_objViewer.dgShow.CurrentRow != null || m_objViewer.dgvShowUnitAndSeries.CurrentRow != null)
            {
                objValues = new clsItemseries_entry_VO();
                if (m_objViewer.m_intFlag == 0)
                {
                    // Column 0 of dgShow holds the class label, not the code; the label is mapped
                    // back to a code below.
                    objValues.m_strClasscode_chr = m_objViewer.dgShow.CurrentRow.Cells[0].Value.ToString();
                    objValues.m_strSercode_chr = m_objViewer.dgShow.CurrentRow.Cells[1].Value.ToString();
                    objValues.m_strGroupcode_chr = m_objViewer.dgShow.CurrentRow.Cells[3].Value.ToString();
                }
                else
                {
                    DataGridViewRow dgShowUnitAndSeriesSelectedRow = m_objViewer.dgvShowUnitAndSeries.CurrentRow;
                    string p_strPrefix = "Ser";
                    // These are the names m_mthRebuildDGVColumns gave the unit-mode list, e.g.
                    // "colSerclasscode_chr" and "colSerunitcode_chr".
                    string p_strSfixClscode = string.Format("col{0}{1}", p_strPrefix, "classcode_chr");
                    string p_strSfixSercode = string.Format("col{0}{1}", p_strPrefix, "sercode_chr");
                    string p_strSfixUnitCode = string.Format("col{0}{1}", p_strPrefix, "unitcode_chr");
                    objValues.m_strClasscode_chr = m_objViewer.dgvShowUnitAndSeries.CurrentRow.Cells[p_strSfixClscode].Value.ToString();
                    objValues.m_strSercode_chr = m_objViewer.dgvShowUnitAndSeries.CurrentRow.Cells[p_strSfixSercode].Value.ToString();
                    objValues.m_strunitcode_chr = m_objViewer.dgvShowUnitAndSeries.CurrentRow.Cells[p_strSfixUnitCode].Value.ToString();
                }
                //由中文转化成体检类型代码
                if (objValues.m_strClasscode_chr == "门诊体检")
                {
                    // A value that is already a code, such as "1", matches none of these labels
                    // and passes through unchanged.
                    objValues.m_strClasscode_chr = "1";
                }
                else if (objValues.m_strClasscode_chr == "职业体检")
                {
                    objValues.m_strClasscode_chr = "2";
                }
                else if (objValues.m_strClasscode_chr == "团体体检")
                {
                    objValues.m_strClasscode_chr = "3";
                }
                else if (objValues.m_strClasscode_chr == "个人体检")
                {
                    objValues.m_strClasscode_chr = "4";
                }
                //执行删除，删除之后刷新列表
                if (m_objDomain.m_DeleteItemseries_entry(objValues, m_objViewer.m_intFlag, m_objViewer.m_strAutoSum) > 0)
                {
                    // A positive result reloads the list for the current mode; otherwise an error
                    // box is shown and the list is left as it is.
                    MessageBox.Show("删除体检套餐明细成功！", "提示", MessageBoxButtons.OK);
                    m_GetItemseries_entry();
                }
                else
                {
                    MessageBox.Show(m_objViewer, "删除体检套餐明细失败！！",
        "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

        }
        #endregion 

        #region 查询组合
        /// <summary>
        /// 查询组合
        /// </summary>
        /// <param name="itemname">组合内容</param>
        /// <param name="intCurRow">条件从第?行开始</param>
        public long m_lngSearchGroup(string itemname, ref int intCurRow)
        {
            int i = 0;
            i = intCurRow;
            // The scan starts at intCurRow, so repeated calls continue after the previous hit.
            // Matching is a case-sensitive substring test on cell 0 or cell 1.
            for (; i < m_objViewer.dgItemGroup.Rows.Count; i++)
            {
                if (m_objViewer.dgItemGroup.Rows[i].Cells[0].Value.ToString().Contains(itemname) ||
                    m_objViewer.dgItemGroup.Rows[i].Cells[1].Value.ToString().Contains(itemname))
                {
                    // The current cell is looked up by the column name "groupcode_chr", and the
                    // matched row is also selected.
                    m_objViewer.dgItemGroup.CurrentCell = m_objViewer.dgItemGroup.Rows[i].Cells["groupcode_chr"];
                    m_objViewer.dgItemGroup.Rows[i].Selected = true;
                    // The next search resumes one row past the hit; e.g. a match at row 3 sets
                    // intCurRow to 4 and returns 2.
                    intCurRow = i + 1;
                    return 2l;
                }
            }

            // When the scan reaches the end, intCurRow is unchanged. If it is 0, nothing matched
            // from the top and -1 is returned; if it is positive, nothing matched after an earlier
            // hit and 0 is returned.
            if (i == m_objViewer.dgItemGroup.Rows.Count && intCurRow == 0)
            {
                return -1l;
            }
            else if (i == m_objViewer.dgItemGroup.Rows.Count && intCurRow > 0)
            {
                return 0l;
            }
            // Reached when intCurRow starts past the last row, so the loop never runs and i
            // differs from the row count.
            return -2l;
        }
        #endregion 

        #region 查询检查单元
        /// <summary>
        /// 查询检查单元
        /// </summary>
        /// <param name="itemname">检查单元内容</param>
        /// <param name="intCurRow">条件从第?行开始</param>
        public long m_lngSearchUnit(string itemname, ref int intCurRow)
        {
            int i = 0;
            string p_strSfixUnitCode = string.Format("col{0}{1}", "Unit", "unitcode_chr");
            // Column names follow the "col" + "Unit" + field scheme of m_mthRebuildDGVColumns,
            // matching the unit code and unit name columns.
            string p_strSfixUniteName = string.Format("col{0}{1}", "Unit", "unitname_vchr");

            i = intCurRow;
            for (; i < m_objViewer.dgvUnit.Rows.Count; i++)
            {
                if (m_objViewer.dgvUnit.Rows[i].Cells[p_strSfixUnitCode].Value.ToString().Contains(itemname) ||
                    m_objViewer.dgvUnit.Rows[i].Cells[p_strSfixUniteName].Value.ToString().Contains(itemname))
                {
                    // Unlike the group search, only the current cell moves; the row is not
                    // selected explicitly.
                    m_objViewer.dgvUnit.CurrentCell = m_objViewer.dgvUnit.Rows[i].Cells[p_strSfixUnitCode];
                    intCurRow = i + 1;
                    return 2l;
                }
            }

            // Same return codes as the group search: 2 for a hit, -1 for no match from row 0, 0
            // for no further match, -2 when the start lies past the end.
            if (i == m_objViewer.dgvUnit.Rows.Count && intCurRow == 0)
            {
                return -1l;
            }
            else if (i == m_objViewer.dgvUnit.Rows.Count && intCurRow > 0)
            {
                return 0l;
            }
            return -2l;
        }
        #endregion 

        #region 自定义功能

        #region 动态修改DGV列头
        /// <summary>
        /// 动态修改DGV列头
        /// </summary>
        /// <param name="p_objControl">父控件</param>
        /// <param name="p_strSign">列头标识，体检套餐“Ser”、检查单元“Unit”</param>
        /// <param name="dtbResult">数据容器</param>
        public void m_mthDgvAddRowControlInvoke(DataGridView p_objControl, string p_strSign, DataTable dtbResult)
        {
            try
            {
                // A null table or grid is ignored without a log entry.
                if (null == dtbResult || null == p_objControl)
                    return;

                if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                {
                    // On a non-UI thread the same call is queued on the grid's thread with the
                    // same arguments and this call returns at once. If the grid's handle is not
                    // created yet, the work runs on the calling thread.
                    p_objControl.BeginInvoke(new Action<DataGridView, string, DataTable>(this.m_mthDgvAddRowControlInvoke), new object[] { p_objControl, p_strSign, dtbResult });
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(p_strSign))
                    {
                        return;
                    }

                    string p_strSfix = "";
                    // The grid is unbound first and rebound at the end only if it then has
                    // columns. A null column array leaves the old columns in place.
                    p_objControl.DataSource = null;
                    // All generated columns start hidden. The switch below shows only the columns
                    // whose field name is a key in the form's matching dictionary, and uses the
                    // dictionary value as the header.
                    DataGridViewColumn[] col = m_mthRebuildDGVColumns(p_strSign, dtbResult);

                    switch (p_strSign)
                    {
                        case "Ser":
                            if (col != null)
                            {
                                p_objControl.Columns.Clear();
                                p_objControl.Columns.AddRange(col);
                                if (m_objViewer.DicSerData != null)
                                {
                                    foreach (string key in m_objViewer.DicSerData.Keys)
                                    {
                                        p_strSfix = string.Format("col{0}{1}", p_strSign, key);
                                        if (p_objControl.Columns.Contains(p_strSfix))
                                        {
                                            p_objControl.Columns[p_strSfix].HeaderText = m_objViewer.DicSerData[key];
                                            p_objControl.Columns[p_strSfix].Visible = true;
                                            // Price and unit-code columns get a FillWeight of 40
                                            // instead of the default 100. Price also uses format
                                            // N2, so 12.5 shows as 12.50.
                                            if (key == "price" || key == "unitcode_chr")
                                            {
                                                if (key == "price")
                                                {
                                                    p_objControl.Columns[p_strSfix].DefaultCellStyle.Format = "N2";
                                                }
                                                p_objControl.Columns[p_strSfix].FillWeight = 40;
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // Same steps as "Ser", but the headers come from the form's DicUnitData.
                        case "Unit":
                            if (col != null)
                            {
                                p_objControl.Columns.Clear();
                                p_objControl.Columns.AddRange(col);
                                if (m_objViewer.DicUnitData != null)
                                {
                                    foreach (string key in m_objViewer.DicUnitData.Keys)
                                    {
                                        p_strSfix = string.Format("col{0}{1}", p_strSign, key);
                                        if (p_objControl.Columns.Contains(p_strSfix))
                                        {
                                            p_objControl.Columns[p_strSfix].HeaderText = m_objViewer.DicUnitData[key];
                                            p_objControl.Columns[p_strSfix].Visible = true;
                                            if (key == "price" || key == "unitcode_chr")
                                            {
                                                if (key == "price")
                                                {
                                                    p_objControl.Columns[p_strSfix].DefaultCellStyle.Format = "N2";
                                                }
                                                p_objControl.Columns[p_strSfix].FillWeight = 40;
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        default:
                            // Any other sign returns here, leaving the grid unbound with its old
                            // columns.
                            return;
                    }

                    //开启显示明细数据
                    if (p_objControl.Columns != null && p_objControl.Columns.Count > 0)
                    {
                        // The table is bound after the columns are in place; the generated columns
                        // pick up their fields through DataPropertyName.
                        p_objControl.DataSource = dtbResult;
                        for (int i = 0; i < p_objControl.Rows.Count; i++)
                        {
                            // Even rows get the shared custom background.
                            if (Convert.ToDouble(i) % 2 == 0)
                            {
                                p_objControl.Rows[i].DefaultCellStyle.BackColor = clsPePublicMethod.CustomDVBackColor;
                            }
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                // Any exception is only logged; the grid may be left unbound.
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(objEx.ToString());
            }
        }
        #endregion

        #region 动态产生数据网格视图控件 方法
        /// <summary>
        /// 动态产生数据网格视图控件dataGridView的列 方法
        /// </summary>
        private DataGridViewColumn[] m_mthRebuildDGVColumns(string p_strSign, DataTable p_dtbResult)
        {
            try
            {
                // A null table, or one without columns, yields null; the caller then leaves the
                // grid's columns as they are.
                if (p_dtbResult != null && p_dtbResult.Columns.Count > 0)
                {
                    DataGridViewColumn[] _Columns = new DataGridViewColumn[p_dtbResult.Columns.Count];

                    for (int i = 0; i < p_dtbResult.Columns.Count; i++)
                    {
                        // Each DataTable column gets one read-only text column named "col" + sign
                        // + column name, e.g. "colSerprice" for price under "Ser", bound to the
                        // same field. Its header is the raw column name until a dictionary renames
                        // it.
                        _Columns[i] = new DataGridViewTextBoxColumn();
                        //标题
                        _Columns[i].HeaderText = p_dtbResult.Columns[i].ColumnName;
                        //列名
                        _Columns[i].Name = string.Format("col{0}{1}", p_strSign, p_dtbResult.Columns[i].ColumnName);
                        //设置数据源的字段名
                        _Columns[i].DataPropertyName = p_dtbResult.Columns[i].ColumnName;
                        //不可编辑
                        _Columns[i].ReadOnly = true;
                        //是否隐藏（不显示）
                        _Columns[i].Visible = false;
                    }
                    return _Columns;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(objEx.ToString());
            }
            return null;
        }
        #endregion

        #region 计价公式
        /// <summary>
        /// 计算价格
        /// </summary>
        /// <param name="p_objControl"></param>
        /// <returns></returns>
        public decimal m_mthCalMny(DataGridView p_objControl)
        {
            decimal p_decTotalMny = 0M;
            decimal p_decPrice = Decimal.Zero;

            try
            {
                if (p_objControl != null && p_objControl.DataSource != null)
                {
                    // Sums the price field of the bound table's rows, not the visible cells.
                    // DBNull counts as zero, so prices 10, null and 25.5 give 35.5.
                    foreach (DataRow row in ((DataTable)p_objControl.DataSource).Rows)
                    {
                        p_decPrice = row["price"] == DBNull.Value ? Decimal.Zero : clsPePublicMethod.m_decConvertObjToDecimal(row["price"]);
                        p_decTotalMny += p_decPrice;
                    }
                }
            }
            catch (Exception objEx)
            {
                // The cast assumes a DataTable source. Any exception, such as a missing price
                // column, is logged, and the sum reached so far is returned.
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(objEx.ToString());
            }

            return p_decTotalMny;
        }
        #endregion 

        #region 组合项目信息导出
        /// <summary>
        /// 组合项目信息导出到Excel文件中
        /// </summary>
        public void m_mthGroupItemsExport()
        {
            // Passes the form's class code, series code and series name to the shared export
            // routine.
            clsPePublicMethod.m_mthGroupItemsExport(m_objViewer.m_pe_clscode, m_objViewer.m_pe_sercode, m_objViewer.m_pe_sername);
        }
        #endregion 

        #region 快捷键 方法
        /// <summary>
        /// 快捷键 方法
        /// </summary>
        public void m_mthShortcutKey()
        {
        }
        #endregion 

        #endregion
    }
}
