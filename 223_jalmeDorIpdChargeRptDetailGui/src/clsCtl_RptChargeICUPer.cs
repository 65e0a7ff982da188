/*
 * Drives an ICU charge detail report form. It fills the ward picker from a department-area lookup
 * and, on query, fetches charge rows and writes them into a DataWindow. Set_GUI_Apperance must run
 * first, because it stores the form that both other methods work through in m_objViewer.
 * m_mthSelect reads the ward selection, both date pickers, the status combo and the department
 * combo. On a positive result it rebuilds the grid, hands it to the form as dwRep and enables
 * m_btnOutdate.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Base.Gui;
using System;
using System.Data;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
	internal class clsCtl_RptChargeICUPer : clsController_Base
	{
		
		
		
		/// <summary>
		/// Form this controller works on; it stays null until Set_GUI_Apperance runs, so the other
		/// methods must not be called before that.
		/// </summary>
		private frmRptChargeICUPer m_objViewer;
		
		/// <summary>
		/// Calls the base setup first, then keeps the form as its concrete type; a form of any
		/// other type makes the cast throw InvalidCastException.
		/// </summary>
		public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
		{
			base.Set_GUI_Apperance(frmMDI_Child_Base_in);
			
			m_objViewer = (frmRptChargeICUPer) frmMDI_Child_Base_in;
			
		}
		
		public void m_mthLoadAreaId()
		{
			DataTable m_dtbDeptArea = default(DataTable);

            //医院版本需要过滤到护理单元级别
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery myServiceObject = clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
            // The area table comes back through the out parameter and the returned status is not
            // checked, so only the null and row-count tests below decide whether the picker is
            // filled.
            myServiceObject.m_lngGetDeptArea(objPrincipal, out m_dtbDeptArea, 3, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            clsBIHPublic.m_dtGetAllArea();
			

			// With a null or empty table the picker gets no columns, no data source and no default
			// selection.
			if (m_dtbDeptArea != null) {
				if (m_dtbDeptArea.Rows.Count > 0) {
					// The id column has width 0, so it is carried for ValueMember but not shown;
					// the other three columns are code, pinyin code and name.
					ctlTextBoxItemSelected.TextBoxFilterColumn[] list = {
						new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "", 0), 
						new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 50), 
						new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60),
						new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120)
					};
					m_objViewer.m_txtAreaid_chr.Columns.AddRange(list);

					m_objViewer.m_txtAreaid_chr.ValueMember = "deptid_chr";
					m_objViewer.m_txtAreaid_chr.DisplayMember = "deptname_vchr";
					m_objViewer.m_txtAreaid_chr.DataSource = m_dtbDeptArea;
                    
					m_objViewer.m_txtAreaid_chr.IsEnterShow = true;
					// Presets both the shown text and the selected id, so m_mthSelect can run
					// without the user picking a ward.
					m_objViewer.m_txtAreaid_chr.Text = "ICU病房";
					m_objViewer.m_txtAreaid_chr.SelectedValue = "0000488";
				}
			}
			
		}
		
		public void m_mthSelect()
		{
			// A blank ward text stops the query before any service call is made.
			if (m_objViewer.m_txtAreaid_chr.Text.Trim() == "") {
				MessageBox.Show("请选择科室!", "输入完整", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			string strstratTime = null;
			string strendTime = null;
			int intStatus = 0;
			// These date strings only label the report header; the service receives the full
			// DateTime values from the pickers.
			strstratTime = this.m_objViewer.m_dtpStratTime.Value.ToString("yyyy-MM-dd");
			strendTime = this.m_objViewer.m_dtpEndTime.Value.ToString("yyyy-MM-dd");
			// Maps the three status texts to 3, 2 and 1; any other text, including an empty one,
			// gives -1.
			if (this.m_objViewer.m_cboStatus.Text.Trim() == "出院已结") {
				intStatus = 3;
			} else if (this.m_objViewer.m_cboStatus.Text.Trim() == "出院未结") {
				intStatus = 2;
			} else if (this.m_objViewer.m_cboStatus.Text.Trim() == "在院") {
				intStatus = 1;
			} else {
				intStatus = -1;
			}
            clsDcl_ReportZY objDclReportZY = new clsDcl_ReportZY();
			DataTable m_dtbResult = null;
			// The grid is rebuilt only when the call returns a value above 0; otherwise it keeps
			// its previous contents and the export button is left as it was.
			if (objDclReportZY.m_lngGetChargeICU(this.m_objViewer.m_dtpStratTime.Value, this.m_objViewer.m_dtpEndTime.Value, this.m_objViewer.cobDept.SelectedIndex, this.m_objViewer.m_txtAreaid_chr.SelectedValue.ToString(), intStatus, out m_dtbResult) > 0) {
				DataWindowControl dwTemp = this.m_objViewer.dwResult;
				dwTemp.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("Ipd.Charge");
				dwTemp.DataWindowObject = "d_bih_icudetail";
				dwTemp.Reset();
				// Redraw is off while rows are added so the control does not repaint for each row;
				// SetRedrawOn and Refresh below restore it.
				dwTemp.SetRedrawOff();
				//报表打印条件
				dwTemp.Modify("txt_date.text='" + strstratTime + "至" + strendTime + "'");
				dwTemp.Modify("txtDept.text='" + this.m_objViewer.m_txtAreaid_chr.Text + "'");
				
				for (int i = 0; i <= m_dtbResult.Rows.Count - 1; i++) {
					// In the DataWindow API a target row of 0 appends after the last row, so the
					// grid keeps the order of the result table.
					int rowAdded = dwTemp.InsertRow(0);
					
					dwTemp.SetItemString(rowAdded, "inpatientid_chr", m_dtbResult.Rows[i]["inpatientid_chr"].ToString());
					dwTemp.SetItemString(rowAdded, "lastname_vchr", m_dtbResult.Rows[i]["lastname_vchr"].ToString());
					dwTemp.SetItemString(rowAdded, "deptname_vchr", m_dtbResult.Rows[i]["deptname_vchr"].ToString());
					// A DBNull total is written as 0; any other value goes through
					// Convert.ToDecimal.
					dwTemp.SetItemDecimal(rowAdded, "totalmoney_sum", (m_dtbResult.Rows[i]["totalmoney_sum"] !=  DBNull.Value ? Convert.ToDecimal(m_dtbResult.Rows[i]["totalmoney_sum"]) : 0U));
					dwTemp.SetItemString(rowAdded, "groupname_chr", m_dtbResult.Rows[i]["groupname_chr"].ToString());
				}
				dwTemp.SetRedrawOn();
				dwTemp.Refresh();
				//报表传值传对象
				this.m_objViewer.dwRep = dwTemp;
				
				// Export is enabled only after a successful query has filled dwRep.
				this.m_objViewer.m_btnOutdate.Enabled = true;
            }

		}
		
	}
	
}
