/*
 * Controller behind the inpatient order query form. It fills the department picker, validates the
 * date range, runs the order query through the business class, appends a total row that counts
 * distinct inpatients, and exports the grid to Excel. The viewer is assigned only in
 * Set_GUI_Apperance, so that call must come before the others, which all dereference it. Query and
 * export each play an AVI with a waiting message and close it in a finally block, so it also
 * closes on early returns and exceptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using System.Data;
using System.Data.SqlClient;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
//***********************************************
namespace jalmeDor.Ipd.Doctor.Rpt.Gui{
	//住院医嘱查询
	public class clsCtl_OrderQuery:jalmeDor.Base.Gui.clsController_Base{
		//***********************************************
		#region 成员变量

		//住院医嘱查询业务类
		private clsDcl_OrderQuery m_objManage;
		//上层视图
		private jalmeDor.Ipd.Doctor.Rpt.Gui.frmOrderQuery m_objViewer=null;
	    /// <summary>
	    /// Department table loaded by m_mthGetDept and bound to the department picker; it stays
	    /// null until that method runs.
	    /// </summary>
	    public  DataTable dtbDept = null; 
        #endregion

		//***********************************************
		#region 公有属性
		#endregion

		//***********************************************
		#region 构造函数

		//构造函数
		public clsCtl_OrderQuery(){
			m_objManage=new clsDcl_OrderQuery();
		}
		#endregion
		

		//***********************************************
		#region 接口实现

		//窗体初始化
		public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
		{
			 base.Set_GUI_Apperance(frmMDI_Child_Base_in);
			 // The cast throws if the form is not a frmOrderQuery.
			 this.m_objViewer=(jalmeDor.Ipd.Doctor.Rpt.Gui.frmOrderQuery)frmMDI_Child_Base_in;

		}
		/// <summary>
		/// Loads departments and configures the picker; when the table is null or empty, the picker
		/// is left unbound.
		/// </summary>
		public void m_mthGetDept()
		{
			m_objManage.m_lngDclGetDept(out dtbDept);
			if (dtbDept != null && dtbDept.Rows.Count > 0)
			{
				// SelectedValue later yields deptid_chr, which m_mthQuery sends as the department
				// filter, while the box displays deptname_vchr.
				m_objViewer.m_txtDept.ValueMember = "deptid_chr";
				m_objViewer.m_txtDept.DisplayMember = "deptname_vchr";

				// Filter columns are added in display order (ID, code, name, pinyin code) before
				// DataSource is set.
				jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn txtSelectedDept = null;
				txtSelectedDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "ID", 0);
				m_objViewer.m_txtDept.Columns.Add(txtSelectedDept);
				txtSelectedDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "科室编码", 80);
				m_objViewer.m_txtDept.Columns.Add(txtSelectedDept);
				txtSelectedDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 140);
				m_objViewer.m_txtDept.Columns.Add(txtSelectedDept);
				txtSelectedDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80);
				m_objViewer.m_txtDept.Columns.Add(txtSelectedDept);

				m_objViewer.m_txtDept.DataSource = dtbDept;
			}
		}
        public void m_mthQuery()
        {
            DateTime dtmBegin;
            if (!DateTime.TryParse(m_objViewer.m_dtpBeginDate.Text, out dtmBegin))
            {
                MessageBox.Show("请输入查询开始时间", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand); 
                return;   
            }
            DateTime dtmEnd;
            if (!DateTime.TryParse(m_objViewer.m_dtpEndDate.Text, out dtmEnd))
            {
                MessageBox.Show("请输入查询结束时间", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand); 
                return; 
            }
            // Only the date parts are compared, so a start of 10:00 and an end of 08:00 on the
            // same day passes this check; the full times are still sent to the query.
            if (dtmBegin.Date > dtmEnd.Date)
            {
                MessageBox.Show("查询开始时间不能超过结束时间", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand); 
                return;
            }
            DataTable dtbInfo = null;
            long lngRes = 0;
            try
            {
                clsBIHPublic.PlayAvi("findFILE.avi", "正在检索数据，请稍候...");
                // The department filter is the picker's SelectedValue; the inpatient ID and order
                // name are sent as trimmed text.
                lngRes = this.m_objManage.m_lngDclGetOrderQuery(dtmBegin, dtmEnd, this.m_objViewer.m_txtDept.SelectedValue,this.m_objViewer.m_txtInpatientID.Text.Trim(),this.m_objViewer.m_txtOrderName.Text.Trim(), out dtbInfo);
                // A status of 0 or below, or a null table, counts as failure.
                if (lngRes <= 0 || dtbInfo == null)
                {
                    MessageBox.Show("获取内容失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (dtbInfo.Rows.Count == 0)
                {
                    MessageBox.Show("没有查询到结果，请重新输入条件查询", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // SortRowNo is added empty when the query does not return it; m_mthExport removes
                // it again.
                if (!dtbInfo.Columns.Contains("SortRowNo"))
                {
                    dtbInfo.Columns.Add("SortRowNo", typeof(long));
                }
                // The total row is appended before binding, so it shows as the last grid row.
                m_mthAddTotalSumRow(dtbInfo);
                this.m_objViewer.dgvDetailQuery.DataSource = dtbInfo;
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取内容失败:" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                clsBIHPublic.CloseAvi();
            }
        }
        /// <summary>
        /// Appends one summary row: a label in deptname_vchr and the count of distinct
        /// inpatientid_chr values in code_chr, with every other column left null. An empty table
        /// gets no row. Example: rows for inpatients A, A and B give 2.
        /// </summary>
        internal void m_mthAddTotalSumRow(DataTable p_dtbResult)
        {
            if (p_dtbResult.Rows.Count > 0)
            {
                DataRow rowSum = p_dtbResult.NewRow();
                for (int i = 0; i < p_dtbResult.Columns.Count; i++)
                {
                    // Column names are matched case-insensitively through ToLower.
                    if (p_dtbResult.Columns[i].ColumnName.ToLower() == "deptname_vchr")
                    {
                        rowSum[i] = "合计人数:";
                    }
                    else if (p_dtbResult.Columns[i].ColumnName.ToLower() == "code_chr")
                    {
                        // The distinct count is taken before rowSum is added, so the summary row
                        // is not counted; ToTable throws if there is no inpatientid_chr column.
                        DataTable dtbTemp = p_dtbResult.DefaultView.ToTable(true, "inpatientid_chr");
                        rowSum[i] = dtbTemp.Rows.Count;
                    }
                }
                p_dtbResult.Rows.Add(rowSum);
                // AcceptChanges marks every row, including the summary, as Unchanged.
                p_dtbResult.AcceptChanges();
            }
        }
        /// <summary>
        /// Exports a copy of the grid's table, so renaming columns for Excel leaves the bound table
        /// intact. Nothing is exported when the grid has no DataTable or it has no rows.
        /// </summary>
        public void m_mthExport()
        {
            DataTable dtbSource = this.m_objViewer.dgvDetailQuery.DataSource as DataTable;
            DataTable dtbTmpExport = dtbSource == null ? null : dtbSource.Copy();
            try
            {
                clsBIHPublic.PlayAvi("findFILE.avi", "正在导出数据，请稍候...");
                if (dtbTmpExport != null && dtbTmpExport.Rows.Count > 0)
                {
                    //修改列名
                    string strColumName = "";
                    string strColumProperty = "";
                    for (int i = 0; i < this.m_objViewer.dgvDetailQuery.Columns.Count; i++)
                    {
                        if (this.m_objViewer.dgvDetailQuery.Columns[i].Visible)
                        {
                            // Each visible grid column renames its bound data column to its header
                            // with parentheses and dots removed and then trimmed, e.g. "Qty
                            // (pcs)." becomes "Qty pcs".
                            strColumName = this.m_objViewer.dgvDetailQuery.Columns[i].HeaderText.Replace("(", "").Replace(")", "").Replace(".", "").Trim();
                            strColumProperty = this.m_objViewer.dgvDetailQuery.Columns[i].DataPropertyName;
                            // Hidden grid columns, or ones with no matching data column, leave the
                            // table's names unchanged.
                            if (dtbTmpExport.Columns.Contains(strColumProperty))
                            {
                                dtbTmpExport.Columns[strColumProperty].ColumnName = strColumName;
                            }
                        }
                    }
                    // The helper column added in m_mthQuery is dropped so it does not appear in
                    // the sheet.
                    if (dtbTmpExport.Columns.Contains("SortRowNo"))
                    {
                        dtbTmpExport.Columns.Remove("SortRowNo");
                    }
                    // The sheet title carries the current order-name text.
                    clsExcelConverter.m_mthExportToExcel(true, "", null, "住院医嘱查询包含--" + this.m_objViewer.m_txtOrderName.Text.Trim(), dtbTmpExport);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出数据失败:" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                clsBIHPublic.CloseAvi();
            }
        }
        #endregion

		//***********************************************
		#region 公有方法

		#endregion

		//***********************************************
		#region 私有方法
		#endregion

		//***********************************************
	}
}
