/*
 * Queries per-department prescription totals for a date range and shows them in a report control
 * (dw) and a grid on the same form. Set_GUI_Apperance must run first to bind the form, then
 * m_mthInit shows an empty report. m_mthSearch checks the dates, fetches a table through the
 * domain object, sets the report's header texts and appends a totals row. The domain call writes
 * the money total straight into the form's m_dblSumMoney field, and the report header prints that
 * field.
 */
using System;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
//-------------------------------------------------------
namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    public class clsCtl_RecipeByDeptReport_zy : clsController_Base
    {
        /// <summary>
        /// Stays null until Set_GUI_Apperance casts the form into it; every other method
        /// dereferences it, so calling them earlier throws NullReferenceException.
        /// </summary>
        private frmRecipeByDeptReport_zy m_objViewer = null;
        private clsDcl_RecipeByDeptReport m_objDomain = null;
        //-------------------------------------------------------

        //-------------------------------------------------------
        public clsCtl_RecipeByDeptReport_zy()
        {
            m_objDomain = new clsDcl_RecipeByDeptReport();
        }
        //-------------------------------------------------------
        //追加GUI独自的外观
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            //追加在共通的GUI属性
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            //实体化
            m_objViewer = (frmRecipeByDeptReport_zy)frmMDI_Child_Base_in;
        }

        //初始化
        public void m_mthInit()
        {
            m_objViewer.dw.LibraryList = clsPublic.PBLPath;
            m_objViewer.dw.DataWindowObject = "d_op_recipebydept";
            // A blank row lets the report show its empty layout before any search.
            m_objViewer.dw.InsertRow(0);
        }

        //查询
        public void m_mthSearch()
        {
            //判断刚才你输入的是不是时间
            DateTime dtmBeginTime;

            // TryParse reads the pickers' displayed text using the current culture; on failure the
            // search stops before the wait cursor is set, so no cursor needs restoring.
            if (!DateTime.TryParse(m_objViewer.m_dtpSearchBeginDate.Text, out dtmBeginTime))
            {
                MessageBox.Show("请输入查询开始时间", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DateTime dtmEndTime;

            if (!DateTime.TryParse(m_objViewer.m_dtpSearchEndDate.Text, out dtmEndTime))
            {
                MessageBox.Show("请输入查询结束时间", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            m_objViewer.Cursor = Cursors.WaitCursor;
            DataTable dtbResult;
            int intindex = m_objViewer.m_cboPrescriPtion.SelectedIndex;
            // Both the result table and the total come back through out parameters, and the total
            // lands directly in the form's field.
            long lngRes = m_objDomain.m_lngGetRecipeByDept_zy(m_objViewer.m_blnIsHjalriria, m_objViewer.m_strStorageid, dtmBeginTime, dtmEndTime, out dtbResult, out m_objViewer.m_dblSumMoney);

            // Only a positive return code counts as success; zero or a negative code shows the
            // retrieval error message.
            if (lngRes > 0)
            {
                // callje is kept only for WellaZoYiYuan; everywhere else it is dropped before
                // binding, so the grid and the totals row have no callje.
                if (dtbResult != null && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.WellaZoYiYuan)
                {
                    if (dtbResult.Columns.Contains("callje"))//callje作用：针对五所卫生院住院药房查询科室明细信息，需要求出该科室的总金额与协议金额的差额，便于制卡；
                    {                                       //对于其他医院，此字段无用；
                        dtbResult.Columns.Remove("callje");
                    }
                }

                // The grid is bound before the empty check, so an empty result still clears the
                // previous rows from the grid.
                m_objViewer.m_dgvMedDetail.DataSource = dtbResult;
                // A null table passes the earlier null guard and ends here. This branch returns
                // early, so it restores the cursor itself.
                if (dtbResult == null || dtbResult.Rows.Count == 0)
                {
                    m_objViewer.dw.Reset();
                    m_objViewer.dw.Refresh();
                    m_objViewer.dw.InsertRow(0);
                    MessageBox.Show(m_objViewer, "未能找到数据。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_objViewer.Cursor = Cursors.Default;
                    return;
                }
                // The paper-size radio buttons pick the report layout; with neither B5 nor A4
                // checked it falls back to the layout m_mthInit uses.
                if (m_objViewer.m_radB5.Checked)
                {
                    m_objViewer.dw.DataWindowObject = "d_op_recipebydept_hyb5";
                }
                else if (m_objViewer.m_radA4.Checked)
                {
                    m_objViewer.dw.DataWindowObject = "d_op_recipebydept_hya4";
                }
                else
                {
                    m_objViewer.dw.DataWindowObject = "d_op_recipebydept";
                }
                // Changing the layout discards the blank row, and switching redraw off stops the
                // following Modify calls from repainting one by one.
                m_objViewer.dw.Reset();
                m_objViewer.dw.SetRedrawOff();

                // F4 gives four decimals, so 1234.5 shows as 1234.5000.
                m_objViewer.dw.Modify("t_summoney.text = '" + m_objViewer.m_dblSumMoney.ToString("F4") + "'");
                m_objViewer.dw.Modify("t_emp.text='" + m_objViewer.LoginInfo.m_strEmpName + "'");
                // For PrilaVelBingYuan the title depends on the prescription index: 0 is the bare
                // name, 1 adds 门诊, 2 adds 住院. Any other index leaves the title unset.
                if(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria==enmHjalriria.PrilaVelBingYuan)
               {
                    if (m_objViewer.m_cboPrescriPtion.SelectedIndex == 0)
                    {
                        m_objViewer.dw.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                    }
                    
                    if (m_objViewer.m_cboPrescriPtion.SelectedIndex == 1)
                    {
                        m_objViewer.dw.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "门诊'");
                    }

                    if (m_objViewer.m_cboPrescriPtion.SelectedIndex == 2)
                    {
                        m_objViewer.dw.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "住院'");
                    }
               }
               else
               {
                   m_objViewer.dw.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
               }
               
                // Both ends use the full yyyy-MM-dd HH:mm:ss form, joined by " ---- ".
                m_objViewer.dw.Modify("t_date.text='" + dtmBeginTime.ToString("yyyy-MM-dd HH:mm:ss") + " ---- " + dtmEndTime.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                m_objViewer.dw.Modify("t_topname.text='" + m_objViewer.Text.ToString() + "'");
                // The report gets the rows before the totals row is added, so only the grid, which
                // is bound to this same table, shows the 合计 row.
                m_objViewer.dw.Retrieve(dtbResult);
                m_objViewer.dw.SetRedrawOn();
                m_objViewer.dw.Refresh();

                // The column is added with no values, so every row holds DBNull in it.
                if (!dtbResult.Columns.Contains("SortRowNo"))
                {
                    dtbResult.Columns.Add("SortRowNo", typeof(long));
                }
                //统计所有
                m_mthAddTotalSumRow(dtbResult, m_objViewer.m_dblSumMoney);
            }
            else
            {
                MessageBox.Show(m_objViewer, "检索数据出错，请检查。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            m_objViewer.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds one summary row. deptname_vchr gets 合计, the je, cfs and callje columns get their
        /// sums, and any other column stays DBNull. Column names are compared in lower case.
        /// p_dblSumMoney is passed by value and reset to zero, so the je total is recomputed from
        /// the rows and the caller's field is not changed. For example, je values 10.5 and 4.5 give
        /// 15.
        /// </summary>
        internal void m_mthAddTotalSumRow(DataTable p_dtbResult, double p_dblSumMoney)
        {
            // An empty table gets no totals row.
            if (p_dtbResult.Rows.Count > 0)
            {
                double dblSumCount = 0;
                double dblSumCount1 = 0;
                p_dblSumMoney = 0;
                DataRow drNew = p_dtbResult.NewRow();
                for (int i = 0; i < p_dtbResult.Columns.Count; i++)
                {
                    dblSumCount = 0;
                    dblSumCount1 = 0;
                    if (p_dtbResult.Columns[i].ColumnName.ToLower() == "deptname_vchr")
                    {
                        drNew[i] = "合计";
                    }
                    else if (p_dtbResult.Columns[i].ColumnName.ToLower() == "je")
                    {
                        for (int j = 0; j < p_dtbResult.Rows.Count; j++)
                        {
                            p_dblSumMoney += Convert.ToDouble(p_dtbResult.Rows[j][i]);
                        }
                        drNew[i] = p_dblSumMoney;
                    }
                    else if (p_dtbResult.Columns[i].ColumnName.ToLower() == "cfs")
                    {
                        for (int k = 0; k < p_dtbResult.Rows.Count; k++)
                        {
                            dblSumCount += Convert.ToDouble(p_dtbResult.Rows[k][i]);
                        }
                        drNew[i] = dblSumCount;
                    }
                    else if (p_dtbResult.Columns[i].ColumnName.ToLower() == "callje")
                    {
                        for (int k = 0; k < p_dtbResult.Rows.Count; k++)
                        {
                            dblSumCount1 += Convert.ToDouble(p_dtbResult.Rows[k][i]);
                        }
                        drNew[i] = dblSumCount1;

                    }                    
                }
                p_dtbResult.Rows.Add(drNew);
                // Marks every row, the new totals row included, as Unchanged.
                p_dtbResult.AcceptChanges();
            }
        }


        //判断是否是卫生院药房还是中心药房
        internal long m_lngCheckIsHjalriria(string p_strStorageid, out bool p_blnIsHjalriria)
        {
            // Passes straight to the domain object; both the return code and the flag come from it
            // unchanged.
            return m_objDomain.m_lngCheckIsHjalriria(p_strStorageid, out p_blnIsHjalriria);
        }
    }
}
