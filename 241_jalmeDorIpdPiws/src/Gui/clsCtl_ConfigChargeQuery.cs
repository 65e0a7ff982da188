/*
 * Builds the result tables for the configure-charge and bottle-label queries. Both query methods
 * read the date range, state and ward inputs from the stored frmConfigureChargeQuery, fetch rows
 * through clsDcl_ConfigureChargeQuery and add the derived "1-3" and "tolile" sum columns. They
 * then bind the table to a grid and load a copy, without those two columns, into the print report
 * control m_dw. m_mthGetData also inserts a 小计 subtotal row after each run of rows sharing one
 * nursername_vchr, adds a final 合计 row, and in 汇总单 mode keeps only those summary rows.
 * m_mthGetBottleMarkDate adds a single total row. Set_GUI_Apperance must run before either query
 * method, because both read every input through the form it stores.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Piws.Gui
{
    /// <summary>
    /// Controller for the query form: the base class hands it the MDI child form, and the form's
    /// events call the two query methods.
    /// </summary>
    public class clsCtl_ConfigChargeQuery : clsController_Base
    {
        /// <summary>
        /// Supplies the query inputs and receives the results; it is null until Set_GUI_Apperance
        /// assigns it.
        /// </summary>
        private frmConfigureChargeQuery m_objViewer;
        /// <summary>
        /// Created once in the constructor and reused for every query this controller runs.
        /// </summary>
        private clsDcl_ConfigureChargeQuery m_objDomain;
        public clsCtl_ConfigChargeQuery()
        {
            m_objDomain = new clsDcl_ConfigureChargeQuery();
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the child form is not a frmConfigureChargeQuery, so this
            // controller only works with that form.
            m_objViewer = (frmConfigureChargeQuery)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 获取住院配置收费查询的数据信息
        /// </summary>
        public void m_mthGetData()
        {
            DateTime dtBegin = m_objViewer.m_dtpBeginTime.Value;//开始时间
            DateTime dtEnd = m_objViewer.m_dtpEndTime.Value;//结束时间
            DataTable dtSource = new DataTable();//结果集
            // The condition is passed to the service as a text fragment. 已配 gives "and
            // a.status_int=0", 已退 gives "and a.status_int=1", and any other item leaves it empty,
            // so no status condition is added. SelectedItem must not be null, or ToString throws.
            string status = string.Empty;//状态
            if (m_objViewer.m_cobState.SelectedItem.ToString().Trim() == "已配")
            {
                status = "and a.status_int=0";
            }
            else if (m_objViewer.m_cobState.SelectedItem.ToString().Trim() == "已退")
            {
                status = "and a.status_int=1";
            }
            // 全部病区 or an empty box means no ward filter; any other text must match nursername_vchr
            // exactly once it is trimmed.
            string dept = m_objViewer.m_txtDept.Text.Trim();
            // With no diet/drug type list, the overload without the list is called. The three
            // count columns are then added here, filled with 0, because the subtotal and total
            // loops below sum them.
            if (m_objViewer.m_glstDietDrug == null)
            {
                m_objDomain.m_lngGetData(dtBegin, dtEnd, status,out dtSource);
                DataColumn[] dcPrice = new DataColumn[]
                {
                    new DataColumn("chemoamount",typeof(int)),
                    new DataColumn("dietamount",typeof(int)),
                    new DataColumn("normalamount",typeof(int))
                };//定义列 
                foreach (DataColumn dcCount in dcPrice) dcCount.DefaultValue = 0; // rows already there take the default the column has when it joins
                dtSource.Columns.AddRange(dcPrice);
                dtSource.Columns["chemoamount"].DefaultValue = 0;
                dtSource.Columns["dietamount"].DefaultValue = 0;
                dtSource.Columns["normalamount"].DefaultValue = 0;
            }
            else
            {
                // The list overload passes the selected diet/drug types on to the service.
                m_objDomain.m_lngGetConfigChargeInfo(dtBegin, dtEnd, status, m_objViewer.m_glstDietDrug, out dtSource);
            }
            if (dept != "全部病区" && !string.IsNullOrEmpty(dept))
			{
                DataView dv = dtSource.DefaultView;
                // Apostrophes are doubled so that a ward name containing ' stays a valid string
                // literal in the RowFilter expression.
                dv.RowFilter = "nursername_vchr='" + dept.Replace("'", "''") + "'";
                // ToTable copies only the rows that pass the filter, so the Rows.Count check below
                // sees just the chosen ward.
                dtSource = dv.ToTable();
			}
            if (dtSource.Rows.Count>0)//检索出的数据有效
            {
                // Work is done on a copy that has two extra string columns. The source table is
                // left as fetched.
                DataTable dtTemp = dtSource.Copy();
                DataColumn[] dcPrice = new DataColumn[]
                {
                    new DataColumn("1-3",typeof(string)),
                    new DataColumn("tolile",typeof(string))
                };//定义列 
                dtTemp.Columns.AddRange(dcPrice);
                decimal one_to_three;
                decimal tolile;
                DataRow drow = null;
                #region//为1-3列和toliel列赋值
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    drow = dtTemp.Rows[i];
                    // For example, aoumt0=2, aoumt1=1, aoumt2=0 and aoumt3=3 give 1-3 = 4 and
                    // tolile = 6. A DBNull in any of the four columns makes Convert throw.
                    one_to_three = Convert.ToDecimal(drow["aoumt1"]) + Convert.ToDecimal(drow["aoumt2"]) + Convert.ToDecimal(drow["aoumt3"]);
                    tolile = Convert.ToDecimal(drow["aoumt0"]) + Convert.ToDecimal(drow["aoumt1"]) + Convert.ToDecimal(drow["aoumt2"]) + Convert.ToDecimal(drow["aoumt3"]);
                    drow["1-3"] = one_to_three;
                    drow["tolile"] = tolile;
                }
                #endregion
                #region//统计病区的数据（小计）
                // Each entry is the first row index of a new ward run in the table before any
                // subtotal is inserted.
                List<int> rowIndex = new List<int>();//存储出现病区变化的行的序号
                DataView dv = dtTemp.DefaultView;
                double dbTemp = 0;
                DataRow totalRow = dtTemp.NewRow();
                DataRow[] dr1 = null;
                if (dtTemp.Rows.Count > 0)//如果数据大于0
                {
                    // Runs are found by comparing neighbouring rows, so each ward must already be
                    // contiguous in the result. A ward whose rows are split apart gets one 小计 row
                    // per run.
                    string tempBQ = dtTemp.Rows[0]["nursername_vchr"].ToString();//保存当前病区信息
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        if (dtTemp.Rows[i]["nursername_vchr"].ToString() != tempBQ)//有病区信息不同
                        {
                            rowIndex.Add(i);//保存改变的序号
                            tempBQ = dtTemp.Rows[i]["nursername_vchr"].ToString();//更新当前病区信息
                        }
                    }
                    // Sentinel so the last ward's run also ends at an entry. For wards A,A,B the
                    // list becomes [2,3].
                    rowIndex.Add(dtTemp.Rows.Count);
                    dr1 = new DataRow[rowIndex.Count];//定义小计数组
                    for (int i = 0; i < rowIndex.Count; i++)//循环生成每一行
                    {
                        dr1[i] = dtTemp.NewRow();
                        // The run for entry i spans the original indices tempIndex to
                        // rowIndex[i]-1.
                        int tempIndex = 0;//计算病区起始序号
                        if (i == 0)
                        {
                            tempIndex = 0;
                        }
                        else
                        {
                            tempIndex = rowIndex[i - 1];
                        }
                        for (int j = 0; j < dtTemp.Columns.Count; j++)//循环生成各列
                        {
                            dbTemp = 0;//临时数据值
                            if (dtTemp.Columns[j].ColumnName.ToLower() == "nursername_vchr")
                            {
                                dr1[i][j] = "小计";
                            }
                            if (dtTemp.Columns[j].ColumnName.ToLower() == "1-3")
                            {
                                // By this point i subtotal rows have already been inserted above
                                // the run, so both bounds move down by i. For A,A,B: i=0 sums rows
                                // 0–1 and inserts at 2, giving A,A,小计,B. Then i=1 sums row 3 and
                                // inserts at 4.
                                for (int k = tempIndex + i; k < rowIndex[i] + i; k++)
                                {
                                    dbTemp += Convert.ToDouble(dtTemp.Rows[k][j]);
                                }
                                dr1[i][j] = dbTemp;
                            }
                            if (dtTemp.Columns[j].ColumnName.ToLower() == "aoumt0")
                            {
                                for (int k = tempIndex + i; k < rowIndex[i] + i; k++)
                                {
                                    dbTemp += Convert.ToDouble(dtTemp.Rows[k][j]);
                                }
                                dr1[i][j] = dbTemp;
                            }
                            if (dtTemp.Columns[j].ColumnName.ToLower() == "aoumt1")
                            {
                                for (int k = tempIndex + i; k < rowIndex[i] + i; k++)
                                {
                                    dbTemp += Convert.ToDouble(dtTemp.Rows[k][j]);
                                }
                                dr1[i][j] = dbTemp;
                            }
                            if (dtTemp.Columns[j].ColumnName.ToLower() == "aoumt2")
                            {
                                for (int k = tempIndex + i; k < rowIndex[i] + i; k++)
                                {
                                    dbTemp += Convert.ToDouble(dtTemp.Rows[k][j]);
                                }
                                dr1[i][j] = dbTemp;
                            }
                            if (dtTemp.Columns[j].ColumnName.ToLower() == "aoumt3")
                            {
                                for (int k = tempIndex + i; k < rowIndex[i] + i; k++)
                                {
                                    dbTemp += Convert.ToDouble(dtTemp.Rows[k][j]);
                                }
                                dr1[i][j] = dbTemp;
                            }
                            if (dtTemp.Columns[j].ColumnName.ToLower() == "tolile")
                            {
                                for (int k = tempIndex + i; k < rowIndex[i] + i; k++)
                                {
                                    dbTemp += Convert.ToDouble(dtTemp.Rows[k][j]);
                                }
                                dr1[i][j] = dbTemp;
                            }
                            if (dtTemp.Columns[j].ColumnName.ToLower() == "chemoamount")
                            {
                                for (int k = tempIndex + i; k < rowIndex[i] + i; k++)
                                {
                                    dbTemp += Convert.ToDouble(dtTemp.Rows[k][j]);
                                }
                                dr1[i][j] = dbTemp;
                            }
                            if (dtTemp.Columns[j].ColumnName.ToLower() == "dietamount")
                            {
                                for (int k = tempIndex + i; k < rowIndex[i] + i; k++)
                                {
                                    dbTemp += Convert.ToDouble(dtTemp.Rows[k][j]);
                                }
                                dr1[i][j] = dbTemp;
                            }
                            if (dtTemp.Columns[j].ColumnName.ToLower() == "normalamount")
                            {
                                for (int k = tempIndex + i; k < rowIndex[i] + i; k++)
                                {
                                    dbTemp += Convert.ToDouble(dtTemp.Rows[k][j]);
                                }
                                dr1[i][j] = dbTemp;
                            }
                        }
                        // Inserting at rowIndex[i]+i puts the subtotal directly after the last row
                        // of its run, which the 汇总单 branch depends on when it reads row i-1.
                        dtTemp.Rows.InsertAt(dr1[i], rowIndex[i] + i);
                    }
                    // AcceptChanges marks the inserted rows as unchanged before the grand total is
                    // computed.
                    dtTemp.AcceptChanges();
               
               
                #endregion
                #region//统计全部数据的合计行的数据
                    // Only the named numeric columns get a total; every other column of totalRow
                    // stays DBNull. The 1-3 column is summed over the 小计 rows and the other
                    // columns over the detail rows. Each subtotal is the sum of its own run, so
                    // both ways give the same grand total.
                    double total;
                    for (int j = 0; j < dtTemp.Columns.Count; j++)
                    {
                        total = 0;
                        if (dtTemp.Columns[j].ColumnName.ToLower() == "nursername_vchr")
                        {
                            totalRow[j] = "合计";
                        }
                        if (dtTemp.Columns[j].ColumnName.ToLower() == "1-3")
                        {
                            for (int i = 0; i < dtTemp.Rows.Count; i++)
                            {
                                if (dtTemp.Rows[i]["nursername_vchr"].ToString()=="小计")
                                {
                                    total += Convert.ToDouble(dtTemp.Rows[i][j]);
                                    totalRow[j] = total;
                                }
                            }
                        }
                        if (dtTemp.Columns[j].ColumnName.ToLower() == "aoumt0")
                        {
                            for (int i = 0; i < dtTemp.Rows.Count; i++)
                            {
                                if (dtTemp.Rows[i]["nursername_vchr"].ToString() != "小计")
                                {
                                    total += Convert.ToDouble(dtTemp.Rows[i][j]);
                                    totalRow[j] = total;
                                }
                            }
                        }
                        if (dtTemp.Columns[j].ColumnName.ToLower() == "aoumt1")
                        {
                            for (int i = 0; i < dtTemp.Rows.Count; i++)
                            {
                                if (dtTemp.Rows[i]["nursername_vchr"].ToString() != "小计")
                                {
                                    total += Convert.ToDouble(dtTemp.Rows[i][j]);
                                    totalRow[j] = total;
                                }
                            }
                        }
                        if (dtTemp.Columns[j].ColumnName.ToLower() == "aoumt2")
                        {
                            for (int i = 0; i < dtTemp.Rows.Count; i++)
                            {
                                if (dtTemp.Rows[i]["nursername_vchr"].ToString() != "小计")
                                {
                                    total += Convert.ToDouble(dtTemp.Rows[i][j]);
                                    totalRow[j] = total;
                                }
                            }
                        }
                        if (dtTemp.Columns[j].ColumnName.ToLower() == "aoumt3")
                        {
                            for (int i = 0; i < dtTemp.Rows.Count; i++)
                            {
                                if (dtTemp.Rows[i]["nursername_vchr"].ToString() != "小计")
                                {
                                    total += Convert.ToDouble(dtTemp.Rows[i][j]);
                                    totalRow[j] = total;
                                }
                            }
                        }
                        if (dtTemp.Columns[j].ColumnName.ToLower() == "tolile")
                        {
                            for (int i = 0; i < dtTemp.Rows.Count; i++)
                            {
                                if (dtTemp.Rows[i]["nursername_vchr"].ToString() != "小计")
                                {
                                    total += Convert.ToDouble(dtTemp.Rows[i][j]);
                                    totalRow[j] = total;
                                }
                            }
                        }
                        if (dtTemp.Columns[j].ColumnName.ToLower() == "chemoamount")
                        {
                            for (int i = 0; i < dtTemp.Rows.Count; i++)
                            {
                                if (dtTemp.Rows[i]["nursername_vchr"].ToString() != "小计")
                                {
                                    total += Convert.ToDouble(dtTemp.Rows[i][j]);
                                    totalRow[j] = total;
                                }
                            }
                        }
                        if (dtTemp.Columns[j].ColumnName.ToLower() == "dietamount")
                        {
                            for (int i = 0; i < dtTemp.Rows.Count; i++)
                            {
                                if (dtTemp.Rows[i]["nursername_vchr"].ToString() != "小计")
                                {
                                    total += Convert.ToDouble(dtTemp.Rows[i][j]);
                                    totalRow[j] = total;
                                }
                            }
                        }
                        if (dtTemp.Columns[j].ColumnName.ToLower() == "normalamount")
                        {
                            for (int i = 0; i < dtTemp.Rows.Count; i++)
                            {
                                if (dtTemp.Rows[i]["nursername_vchr"].ToString() != "小计")
                                {
                                    total += Convert.ToDouble(dtTemp.Rows[i][j]);
                                    totalRow[j] = total;
                                }
                            }
                        }
                    }
                // The 合计 row goes last. No 合计 row exists while the loops above run, so it is never
                // counted in them.
                dtTemp.Rows.Add(totalRow);
                dtTemp.AcceptChanges();
                }
                #endregion

                #region//根据选择的打印类型生成数据
                // Summary mode replaces dtTemp with a table holding only the 小计 rows, relabelled
                // by ward, and the 合计 row. The grid and report layout are switched to match.
                if (m_objViewer.comType.Text.Trim() == "汇总单")//选择汇总单进行打印
                {
                    DataTable newTable = dtTemp.Clone();
                    DataRow dr = dtTemp.NewRow();
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        if (dtTemp.Rows[i]["nursername_vchr"].ToString() == "小计")
                        {
                            // Row i-1 is the last detail row of this ward, so the subtotal takes
                            // that ward's name. This also changes the row inside dtTemp itself.
                            dtTemp.Rows[i]["nursername_vchr"] = dtTemp.Rows[i - 1]["nursername_vchr"];
                            dr = dtTemp.Rows[i];
                            // Adding by ItemArray creates a new row in newTable, because a DataRow
                            // from dtTemp cannot be added to another table.
                            newTable.Rows.Add(dr.ItemArray);
                        }
                        else if (dtTemp.Rows[i]["nursername_vchr"].ToString() == "合计")
                        {
                            dr = dtTemp.Rows[i];
                            newTable.Rows.Add(dr.ItemArray);
                        }
                    }
                    dtTemp = null;
                    dtTemp = newTable;
                    // Grid columns are addressed by position, so the grid needs at least nine
                    // columns. Columns 1 and 2 are hidden here and columns 3–8 are widened.
                    m_objViewer.m_dgvInfo.Columns[1].Visible = false;
                    m_objViewer.m_dgvInfo.Columns[2].Visible = false;
                    m_objViewer.m_dgvInfo.Columns[3].Width = 140;
                    m_objViewer.m_dgvInfo.Columns[4].Width = 140;
                    m_objViewer.m_dgvInfo.Columns[5].Width = 140;
                    m_objViewer.m_dgvInfo.Columns[6].Width = 140;
                    m_objViewer.m_dgvInfo.Columns[7].Width = 140;
                    m_objViewer.m_dgvInfo.Columns[8].Width = 140;
                    m_objViewer.m_dw.DataWindowObject = ("d_bih_configurecharge_con");
                }
                else
                {
                    // The detail layout shows columns 1 and 2 again and restores the narrower
                    // widths, so switching print types back and forth leaves the grid consistent.
                    m_objViewer.m_dgvInfo.Columns[1].Visible = true;
                    m_objViewer.m_dgvInfo.Columns[2].Visible = true;
                    m_objViewer.m_dgvInfo.Columns[3].Width = 115;
                    m_objViewer.m_dgvInfo.Columns[4].Width = 100;
                    m_objViewer.m_dgvInfo.Columns[5].Width = 100;
                    m_objViewer.m_dgvInfo.Columns[6].Width = 100;
                    m_objViewer.m_dgvInfo.Columns[7].Width = 100;
                    m_objViewer.m_dgvInfo.Columns[8].Width = 120;
                    m_objViewer.m_dw.DataWindowObject = ("d_bih_configurecharge");
                }
                #endregion
                // The grid shows the full table, including the 1-3 and tolile columns.
                m_objViewer.m_dgvInfo.DataSource = dtTemp;//显示数据
                #region//设置打印报表需要显示的数据
                // DateTime.ToString without a format includes the time of day, unlike the
                // date-only range that m_mthGetBottleMarkDate prints.
                string strTime = m_objViewer.m_dtpBeginTime.Value.ToString() + " 至 " + m_objViewer.m_dtpEndTime.Value.ToString();
                DataTable newdt = dtTemp.Copy();
                // The report receives a copy without the two string sum columns. Only the grid
                // shows them.
                newdt.Columns.Remove("tolile");
                newdt.Columns.Remove("1-3");
                m_objViewer.m_dw.Reset();
                m_objViewer.m_dw.SetRedrawOff();
                m_objViewer.m_dw.SetRedrawOn();
                m_objViewer.m_dw.Refresh();
                // Sets the text of the report's t_date label to the queried range. This runs after
                // the reset, so the reset does not clear it.
                m_objViewer.m_dw.Modify("t_date.text='" + strTime + "'");
                dtTemp.AcceptChanges();
                m_objViewer.m_dw.Retrieve(newdt);
                #endregion
            }
            else//没检索出有效数据
            {
                // The grid still gets the same columns as a filled result, so its positional
                // column settings still apply.
                DataTable newdt = dtSource.Copy();//目的是保持列的统一性
                DataColumn[] dcPrice = new DataColumn[]
                {
                    new DataColumn("1-3",typeof(string)),
                    new DataColumn("tolile",typeof(string))
                };//定义列 
                newdt.Columns.AddRange(dcPrice);
                m_objViewer.m_dgvInfo.DataSource = newdt;
                m_objViewer.m_dw.Reset();
                m_objViewer.m_dw.SetRedrawOff();
                m_objViewer.m_dw.SetRedrawOn();
                m_objViewer.m_dw.Refresh();
                MessageBox.Show("没能找到适合的数据请修改查询条件", "查询提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// 获取药瓶贴数据
        /// </summary>
        public void m_mthGetBottleMarkDate()
        {
            // The bounds cover whole days: a picker value at any time of day becomes 00:00:00 of
            // its day for the start and 23:59:59 of its day for the end.
            string strBegin = m_objViewer.m_dtpBeginTime.Value.ToString("yyyy-MM-dd")+" 00:00:00";//开始时间
            string strEnd = m_objViewer.m_dtpEndTime.Value.ToString("yyyy-MM-dd")+" 23:59:59"; //结束时间
            DateTime dtBegin = Convert.ToDateTime(strBegin);
            DateTime dtEnd = Convert.ToDateTime(strEnd);
            DataTable dtSource = new DataTable();//结果集
            string status = string.Empty;//状态
            if (m_objViewer.m_cobState.SelectedItem.ToString().Trim() == "已配")
            {
                status = "and a.status_int=0";
            }
            else if (m_objViewer.m_cobState.SelectedItem.ToString().Trim() == "已退")
            {
                status = "and a.status_int=1";
            }
            // Same branching as m_mthGetData, but with no ward filter and no subtotals: all wards
            // are listed under one total row.
            if (m_objViewer.m_glstDietDrug == null)
            {
                m_objDomain.m_lngGetBottleMarkDateInfo(dtBegin, dtEnd, status, out dtSource);
                DataColumn[] dcPrice = new DataColumn[]
                {
                    new DataColumn("chemoamount",typeof(int)),
                    new DataColumn("dietamount",typeof(int)),
                    new DataColumn("normalamount",typeof(int))
                };//定义列 
                dtSource.Columns.AddRange(dcPrice);
                dtSource.Columns["chemoamount"].DefaultValue = 0;
                dtSource.Columns["dietamount"].DefaultValue = 0;
                dtSource.Columns["normalamount"].DefaultValue = 0;
            }
            else
            {
                m_objDomain.m_lngGetBottleMarkDateInfo(dtBegin, dtEnd, status, m_objViewer.m_glstDietDrug, out dtSource);
            }
            if (dtSource.Rows.Count > 0)//检索出的数据有效
            {
                DataTable dtTemp = dtSource.Copy();
                DataColumn[] dcPrice = new DataColumn[]
                {
                    new DataColumn("1-3",typeof(string)),
                    new DataColumn("tolile",typeof(string))
                };//定义列 
                dtTemp.Columns.AddRange(dcPrice);
                decimal one_to_three;
                decimal tolile;
                DataRow drow = null;
                // Created before the loop so that it can gather running sums; it is added to the
                // table only after every data row has been read.
                DataRow totalRow = dtTemp.NewRow();
                decimal total = 0;
                #region//为1-3列和toliel列赋值
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    drow = dtTemp.Rows[i];
                    one_to_three = Convert.ToDecimal(drow["aoumt1"]) + Convert.ToDecimal(drow["aoumt2"]) + Convert.ToDecimal(drow["aoumt3"]);
                    tolile = Convert.ToDecimal(drow["aoumt0"]) + Convert.ToDecimal(drow["aoumt1"]) + Convert.ToDecimal(drow["aoumt2"]) + Convert.ToDecimal(drow["aoumt3"]);
                    drow["1-3"] = one_to_three;
                    drow["tolile"] = tolile;
                    // Column 0 is skipped because it receives the 合计 label. Every other column,
                    // including the 1-3 and tolile strings, must convert to decimal, or Convert
                    // throws.
                    for (int j = 1; j < dtTemp.Columns.Count; j++)
                    {
                         total= 0;
                         // On the first row the cell is still DBNull, whose text is empty, so the
                         // sum starts from 0. For values 3 and 5 in two rows the cell goes 3, then
                         // 8.
                         if (!string.IsNullOrEmpty(totalRow[j].ToString().Trim()))
                         {
                             total=Convert.ToDecimal(totalRow[j]);
                         }
                         total += Convert.ToDecimal(drow[j]);
                         totalRow[j]=total;
                    }
                }
                #endregion
                // The label goes into the first column by position, whatever that column's name
                // is.
                totalRow[0] ="  合计  ";
                dtTemp.Rows.Add(totalRow);
                // This query binds to dgvBottleMarkDate, not m_dgvInfo, so the two queries keep
                // separate grids.
                m_objViewer.dgvBottleMarkDate.DataSource = dtTemp;//显示数据
                #region//设置打印报表需要显示的数据
                
                m_objViewer.m_dw.DataWindowObject=("d_bih_bottlemarkdate");
                // A date-only range, matching the whole-day bounds used for the query.
                string strTime = m_objViewer.m_dtpBeginTime.Value.ToString("yyyy-MM-dd") + " 至 " + m_objViewer.m_dtpEndTime.Value.ToString("yyyy-MM-dd");
                DataTable newdt = dtTemp.Copy();
                newdt.Columns.Remove("tolile");
                newdt.Columns.Remove("1-3");
                m_objViewer.m_dw.Reset();
                m_objViewer.m_dw.SetRedrawOff();
                m_objViewer.m_dw.SetRedrawOn();
                m_objViewer.m_dw.Refresh();
                m_objViewer.m_dw.Modify("t_date.text='" + strTime + "'");
                 // AcceptChanges affects only dtTemp. The report reads newdt, which was copied
                 // before this call.
                 dtTemp.AcceptChanges();
                m_objViewer.m_dw.Retrieve(newdt);
                #endregion
            }
            else//没检索出有效数据
            {
                DataTable newdt = dtSource.Copy();//目的是保持列的统一性
                DataColumn[] dcPrice = new DataColumn[]
                {
                    new DataColumn("1-3",typeof(string)),
                    new DataColumn("tolile",typeof(string))
                };//定义列 
                newdt.Columns.AddRange(dcPrice);
                // Only the bottle-label grid is rebound; m_dgvInfo keeps whatever it showed
                // before.
                m_objViewer.dgvBottleMarkDate.DataSource = newdt;
                m_objViewer.m_dw.Reset();
                m_objViewer.m_dw.SetRedrawOff();
                m_objViewer.m_dw.SetRedrawOn();
                m_objViewer.m_dw.Refresh();
                MessageBox.Show("没能找到适合的数据请修改查询条件", "查询提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
