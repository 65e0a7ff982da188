/*
 * Drives an outpatient nurse workload report: it prepares the form's DataWindow and department
 * picker, queries workload rows from a service and lays them out in two side-by-side column sets.
 * Set_GUI_Apperance must run before the other methods, since each of them reads the stored form.
 * m_mthIntData selects the DataWindow object and then calls m_mthLoadDept. m_mthSelet chooses
 * between the aggregated query and the single-department query, splits the result in half and
 * hands both halves to m_mthDwRetrieve_child. m_lstAidDept and m_intAidFlag are set from outside
 * the class and decide both whether the picker is visible and which query runs.
 */
using System;
using System.Collections.Generic;
using System.Data;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class clsCtl_MZNurseWorkload : jalmeDor.Base.Gui.clsController_Base
    {
        private frmMZNurseWorkload m_objViewer;
        internal bool m_blnPersonDept;
        /// <summary>
        /// Department ids for the aggregated query. A non-empty list sends m_mthSelet to
        /// m_lngGetAidNurseWorkload even when m_intAidFlag is -1.
        /// </summary>
        internal List<String> m_lstAidDept = new List<string>();
        /// <summary>
        /// -1 means no aggregation flag: the department picker is shown and, with an empty
        /// m_lstAidDept, the single-department query runs. Any other value hides the picker and is
        /// passed to the aggregated query.
        /// </summary>
        internal int m_intAidFlag = -1;
        
        /// <summary>
        /// Hospital name shown in the report header, looked up again on every DataWindow fill.
        /// </summary>
        private string m_strHjalririaName="";

        public clsCtl_MZNurseWorkload()
        {
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmMZNurseWorkload)frmMDI_Child_Base_in;
        }

        internal void m_mthIntData()
        {
            this.m_objViewer.DataWindowObject = null;
            this.m_objViewer.DataWindowObject = "d_op_nurseworkload_child";

            this.m_mthLoadDept();
        }

        internal void m_mthLoadDept()
        {
            // With an aggregation flag set, the department picker is hidden and no departments are
            // loaded, since m_mthSelet then takes the aggregated branch and never reads the
            // picker.
            if (this.m_intAidFlag != -1)
            {
                this.m_objViewer.m_lblSelectDept.Visible = false;
                this.m_objViewer.m_txtAREAID.Visible = false;
            }
            else
            {
                this.m_objViewer.m_lblSelectDept.Visible = true;
                this.m_objViewer.m_txtAREAID.Visible = true;
                DataTable result = null;
                clsOpdBase lcls_OpdBase = new clsOpdBase();
                lcls_OpdBase.m_lngGetOpDept(this.m_objViewer.LoginInfo.m_strHjalririaId, out result);

                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] dataColumn;
                dataColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[4];
                dataColumn[0] = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "ID", 0);
                dataColumn[1] = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "科室编码", 80);
                dataColumn[2] = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120);
                dataColumn[3] = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80);
                // The four filter columns are added to whatever Columns already holds. deptid_chr
                // is the ValueMember, so its value is what m_mthSelet reads through SelectedValue.
                this.m_objViewer.m_txtAREAID.Columns.AddRange(dataColumn);
                this.m_objViewer.m_txtAREAID.ValueMember = "deptid_chr";
                this.m_objViewer.m_txtAREAID.DisplayMember = "lastname_vchr";
                this.m_objViewer.m_txtAREAID.DataSource = result;
            }
        }

        internal void m_mthSelet()
        {
            ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");
            string beginTime, endTime;
            DataTable dtResult;

            // The dates are widened to whole days: a begin and end on the same day query from
            // 00:00:00 to 23:59:59 of that day.
            beginTime = this.m_objViewer.m_dtmBegin.Value.ToShortDateString() + " 00:00:00";
            endTime = this.m_objViewer.m_dtmEnd.Value.ToShortDateString() + " 23:59:59";
            dtResult = new DataTable();

            //聚合统计类型或全院工作量，分别获取数据
            long lngRes = 0;
            // The aggregated query runs when either aggregation input is set; the department
            // picker is not read in this branch.
            if ((this.m_lstAidDept != null && this.m_lstAidDept.Count > 0) || this.m_intAidFlag!=-1)
            {
                Inf_clsSvc_MZNurseWorkloadSettingQuery objPorxy = null;
                try
                {
                    objPorxy = clsServiceProxyFactory.Create<Inf_clsSvc_MZNurseWorkloadSettingQuery>();
                    lngRes = objPorxy.m_lngGetAidNurseWorkload(beginTime, endTime, this.m_lstAidDept,this.m_intAidFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
                }
                catch (Exception objEx)
                {
                    // A failed call is only logged. lngRes stays 0, so the result below is treated
                    // as empty and the grid ends up with headers only.
                    clsLogText objText = new clsLogText();
                    objText.LogError("连接中间件clsSvc_MZNurseWorkloadSettingQuery)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objPorxy != null)
                    {
                        objPorxy = null;
                    }
                }
            }
            else
            {
                string strDeptId = string.Empty;
                // The display text "全院" selects the whole hjalriria. strDeptId then stays an empty
                // string.
                if (this.m_objViewer.m_txtAREAID.Text.Trim() != "全院")
                {
                    strDeptId = this.m_objViewer.m_txtAREAID.SelectedValue.ToString();
                }

                Inf_clsSvc_MZNurseWorkloadSettingQuery objPorxy = null;
                try
                {
                    objPorxy = clsServiceProxyFactory.Create<Inf_clsSvc_MZNurseWorkloadSettingQuery>();
                    lngRes = objPorxy.m_lngGetNurseWorkload(beginTime, endTime, strDeptId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
                }
                catch (Exception objEx)
                {
                    clsLogText objText = new clsLogText();
                    objText.LogError("连接中间件clsSvc_MZNurseWorkloadSettingQuery)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objPorxy != null)
                    {
                        objPorxy = null;
                    }
                }
            }
            // Both query branches catch their own exceptions, so this line is reached after either
            // query, including a failed one.
            ProgressBar.Hide();

            //按两列显示数据
            DataTable p_dtbResult1 = null;
            DataTable p_dtbResult2 = null;

            // Both halves stay null on a non-positive return code or an empty table, and
            // m_mthDwRetrieve_child then writes only the header texts.
            if (lngRes > 0 && dtResult.Rows.Count > 0)
            {
                p_dtbResult1 = new DataTable();
                p_dtbResult2 = new DataTable();
                int iTotalRows = dtResult.Rows.Count;
                // The first half takes the extra row when the count is odd. For example, 7 rows
                // give iRows1 = 3 + 1 = 4 and iRows2 = 3, so rows 0 to 3 go to the first table and
                // rows 4 to 6 to the second.
                int iRows1 = iTotalRows / 2 + iTotalRows % 2;
                int iRows2 = iTotalRows / 2;
                // Clone copies only the schema, so ImportRow gets tables with matching columns.
                // The two new DataTable objects created just above are replaced by these clones.
                p_dtbResult1 = dtResult.Clone();
                p_dtbResult2 = dtResult.Clone();

                DataRow m_row = null;
                for (int i = 0; i < iTotalRows; i++)
                {
                    m_row = dtResult.Rows[i];
                    if (i < iRows1)
                    {
                        p_dtbResult1.ImportRow(m_row);
                    }
                    else
                    {
                        p_dtbResult2.ImportRow(m_row);
                    }
                }
            }

            this.m_mthDwRetrieve_child(p_dtbResult1, p_dtbResult2);
        }

        /// <summary>
        /// Writes the two halves side by side. Row i of the first table fills seq, itemname,
        /// nurunit_vchr and execount, and row i of the second fills the same fields with the _2
        /// suffix in the same DataWindow row. The loop runs over the first table only, so it must
        /// have at least as many rows as the second, which the split in m_mthSelet ensures.
        /// </summary>
        internal void m_mthDwRetrieve_child(DataTable p_dtbResult1, DataTable p_dtbResult2)
        {
            this.m_strHjalririaName = clsOpdPublic.m_strGetHjalririaName(this.m_objViewer.LoginInfo.m_strHjalririaId);

            // Reset clears the rows from any earlier query before the headers are rewritten, so a
            // repeated query does not add to the last result.
            this.m_objViewer.DataWindowControl.Reset();
            // Redraw stays off while rows are inserted and is turned back on before the final
            // Refresh.
            this.m_objViewer.DataWindowControl.SetRedrawOff();
            // The header texts are set through Modify strings that wrap the hospital name, the
            // date range and the picker's display text in single quotes.
            this.m_objViewer.DataWindowControl.Modify("t_hjalririaname.text='" + m_strHjalririaName + "'");
            this.m_objViewer.DataWindowControl.Modify("t_date.text='" + this.m_objViewer.m_dtmBegin.Value.ToShortDateString() + "至" + this.m_objViewer.m_dtmEnd.Value.ToShortDateString() + "'");
            this.m_objViewer.DataWindowControl.Modify("t_dept.text='" + this.m_objViewer.m_txtAREAID.Text + "'");

            if (p_dtbResult1 != null && p_dtbResult2 != null)
            {
                int iTotalRows1 = p_dtbResult1.Rows.Count;
                int iTotalRows2 = p_dtbResult2.Rows.Count;

                int iCurrentRow = 0;
                DataRow m_row = null;
                DataRow m_row2 = null;

                for (int i = 0; i < iTotalRows1; i++)
                {
                    m_row = p_dtbResult1.Rows[i];

                    // InsertRow returns the number of the new row, which every SetItem call below
                    // targets.
                    iCurrentRow = this.m_objViewer.DataWindowControl.InsertRow(0);
                    this.m_objViewer.DataWindowControl.SetItemString(iCurrentRow, "seq", m_row["disporder_int"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(iCurrentRow, "itemname", m_row["nurname_vchr"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemDecimal(iCurrentRow, "nurunit_vchr", Convert.ToDecimal(m_row["nurscore_int"].ToString()));
                    // A null execount is written as 0 rather than left empty; the same rule
                    // applies to the right-hand execount_2.
                    if (m_row["execount"] != DBNull.Value)
                    {
                        this.m_objViewer.DataWindowControl.SetItemDecimal(iCurrentRow, "execount", Convert.ToDecimal(m_row["execount"].ToString()));

                    }
                    else
                    {
                        this.m_objViewer.DataWindowControl.SetItemDecimal(iCurrentRow, "execount", 0);
                    }

                    // The second table can be one row shorter. With 4 and 3 rows, the pass with i
                    // = 3 fills only the left fields and leaves the _2 fields blank.
                    if (i < iTotalRows2)
                    {
                        m_row2 = p_dtbResult2.Rows[i];
                        this.m_objViewer.DataWindowControl.SetItemString(iCurrentRow, "seq_2", m_row2["disporder_int"].ToString());
                        this.m_objViewer.DataWindowControl.SetItemString(iCurrentRow, "itemname_2", m_row2["nurname_vchr"].ToString());
                        this.m_objViewer.DataWindowControl.SetItemDecimal(iCurrentRow, "nurunit_vchr_2", Convert.ToDecimal(m_row2["nurscore_int"].ToString()));
                        if (m_row2["execount"] != DBNull.Value)
                        {
                            this.m_objViewer.DataWindowControl.SetItemDecimal(iCurrentRow, "execount_2", Convert.ToDecimal(m_row2["execount"].ToString()));

                        }
                        else
                        {
                            this.m_objViewer.DataWindowControl.SetItemDecimal(iCurrentRow, "execount_2", 0);
                        }
                    }


                }





            }


            this.m_objViewer.DataWindowControl.SetRedrawOn();
            this.m_objViewer.DataWindowControl.Refresh();

        }

        /// <summary>
        /// Single-column variant: each row of p_dtbResult becomes one DataWindow row filling only
        /// seq, itemname, nurunit_vchr and execount. p_dtbResult must not be null, since its Rows
        /// are enumerated without a check. The header texts are set the same way as in
        /// m_mthDwRetrieve_child.
        /// </summary>
        internal void m_mthDwRetrieve(DataTable p_dtbResult)
        {
            this.m_strHjalririaName = clsOpdPublic.m_strGetHjalririaName(this.m_objViewer.LoginInfo.m_strHjalririaId);
            int iCurrentRow = 0;
            this.m_objViewer.DataWindowControl.Reset();
            this.m_objViewer.DataWindowControl.SetRedrawOff();
            this.m_objViewer.DataWindowControl.Modify("t_hjalririaname.text='" + m_strHjalririaName + "'");
            this.m_objViewer.DataWindowControl.Modify("t_date.text='" + this.m_objViewer.m_dtmBegin.Value.ToShortDateString() + "至" + this.m_objViewer.m_dtmEnd.Value.ToShortDateString() + "'");
            this.m_objViewer.DataWindowControl.Modify("t_dept.text='" + this.m_objViewer.m_txtAREAID.Text + "'");
            foreach (DataRow m_dr in p_dtbResult.Rows)
            {
                iCurrentRow = this.m_objViewer.DataWindowControl.InsertRow(0);
                this.m_objViewer.DataWindowControl.SetItemString(iCurrentRow, "seq", m_dr["disporder_int"].ToString());
                this.m_objViewer.DataWindowControl.SetItemString(iCurrentRow, "itemname", m_dr["nurname_vchr"].ToString());
                this.m_objViewer.DataWindowControl.SetItemDecimal(iCurrentRow, "nurunit_vchr", Convert.ToDecimal(m_dr["nurscore_int"].ToString()));
                this.m_objViewer.DataWindowControl.SetItemDecimal(iCurrentRow, "execount", Convert.ToDecimal(m_dr["execount"].ToString()));
            }

            this.m_objViewer.DataWindowControl.SetRedrawOn();
            this.m_objViewer.DataWindowControl.Refresh();

        }
    }
}
