/*
 * Builds the outpatient cashier settlement reports in a DataWindow: a summary by cashier or by
 * category, a registration-and-charge settlement slip for the logged-in operator, and the same
 * slip for a chosen person from a list of daily-settlement staff. m_mthShow must set the report
 * type before the form first loads, because the Load handler reads that type to pick the
 * DataWindow object, title and headings. The query button then sends control to m_mthChargeStart,
 * m_mthRegAndChargeStart or m_mthGetReckoningEmpList. In type 3, picking a list row calls
 * m_mthRegAndChargeStart with that row's person and period. Each query creates a fresh service
 * proxy, logs any exception, and checks the returned code before redrawing the report.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using Sybase.DataWindow;

namespace jalmeDor.Opd.Charge.Rpt.Gui {
	public class frmReckoningChargeDept_obdatix : jalmeDor.Base.Gui.frmMDI_Child_Base {
		/// <summary>
		/// Created lazily on the first query that returns invoices, then kept for the form's
		/// lifetime; its only use is as an argument to m_strGetPrnInvoNo.
		/// </summary>
		private jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase objViewer = null;
		private System.ComponentModel.IContainer components = null;
		internal PinkieControls.ButtonXP m_cmdQuery;
		internal PinkieControls.ButtonXP m_cmdExit;
		private System.Windows.Forms.Panel pnlContent;
		private Sybase.DataWindow.DataWindowControl m_dwReport;
		internal PinkieControls.ButtonXP m_cmdPrint;
		private System.Windows.Forms.DateTimePicker m_dtpEnd;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.DateTimePicker m_dtpStart;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblState;
		internal PinkieControls.ButtonXP btnPreview;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cboBl;
		private System.Windows.Forms.ListView lsvRecEmp;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;

		/// <summary>
		/// 根报表类型初始化窗口并显示出来
		/// </summary>
		/// <param name="p_strRptType">报表类型，1--按收费员统计，2--按开票类别统计</param>
		public void m_mthShow(string p_strRptType) {
			// Call this before the form is first shown, since Show raises Load and Load reads this
			// value. A null argument throws here on Trim.
			m_strRptType = p_strRptType.Trim();
			this.Show();
		}

		#region 属性
		/// <summary>
		/// 优惠卡手工发放手续费比例
		/// </summary>
		private decimal m_decYhksxfScale = 0.0005M;

		/// <summary>
		/// 报表类型，1--按收费员统计，2--按开票类别统计
		/// </summary>
		private string m_strRptType = "0";
		#endregion

		#region 初始化窗体
		public frmReckoningChargeDept_obdatix() {
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		#endregion

		#region 加载入口
		private void frmReckoningChargeDept_obdatix_Load(object sender, System.EventArgs e) {
			// Raises cboBl_SelectedIndexChanged while DataWindowObject is still empty, so that
			// handler skips the zoom change.
			cboBl.SelectedIndex = 0;
			// The pickers use the custom format yyyy-MM-dd HH:mm:ss, so these strings cover today
			// from 00:00:00 to 23:59:59.
			m_dtpStart.Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
			m_dtpEnd.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
			// Set before any DataWindowObject assignment, because the objects named below are
			// loaded from this library list.
			m_dwReport.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
			// Types 2 and 3 share one slip layout, and only type 3 shows the staff list. Type 1
			// and every other value share the summary layout and differ only in the xm_t heading
			// and the window title.
			if (m_strRptType == "1") {
				//按收费员统计
				lsvRecEmp.Visible = false;
				this.m_dwReport.DataWindowObject = "t_op_reckoningchargedept_obdatix";
				this.Text = "门诊收费员交款报表-按收费员";
				m_dwReport.Modify("xm_t.text = '人员名称'");
				m_dwReport.Modify("t_title.text = '" + this.Text + "'");
			}
			else if (m_strRptType == "2") {
				//按当前操作员的挂号收费报表
				lsvRecEmp.Visible = false;
				this.m_dwReport.DataWindowObject = "t_op_reckoingregandcharge_obdatix";
				this.Text = "门诊挂号收费缴款单";
				m_dwReport.Modify("t_title.text= '" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + this.Text + "'");
			}
			else if (m_strRptType == "3") {
				//按日结人员统计
				lsvRecEmp.Visible = true;
				this.m_dwReport.DataWindowObject = "t_op_reckoingregandcharge_obdatix";
				this.Text = "门诊挂号收费缴款单";
				m_dwReport.Modify("t_title.text= '" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + this.Text + "'");
			}
			else {
				//按分类统计
				lsvRecEmp.Visible = false;
				this.m_dwReport.DataWindowObject = "t_op_reckoningchargedept_obdatix";
				this.Text = "门诊收费员交款报表-按分类";
				m_dwReport.Modify("xm_t.text = '项目名称'");
				m_dwReport.Modify("t_title.text = '" + this.Text + "'");
			}
		}
		#endregion

		/// <summary>
		/// 查询按钮事件
		/// </summary>
		private void m_cmdQuery_Click(object sender, System.EventArgs e) {
			// DoEvents lets the progress box paint before the blocking service call. The finally
			// block hides it even when a query throws.
			Opd.Base.Gui.ProgressBar.Show("系统提示", "正在查询数据...");
			Application.DoEvents();
			try {
				if (m_strRptType == "2") {
					//按当前操作员的挂号收费报表
					string strEmpId = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
					string strEmpName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
					m_mthRegAndChargeStart(strEmpId, strEmpName, m_dtpStart.Value, m_dtpEnd.Value);
				}
				else if (m_strRptType == "3") {
					//按日结人员统计
					m_mthGetReckoningEmpList();
				}
				else {
					m_mthChargeStart();
				}
			}
			finally {
				Opd.Base.Gui.ProgressBar.Hide();
			}
		}

		#region 按收费员/分类收费统计
		/// <summary>
		/// 查询操作按类别/收费员进行统计
		/// </summary>
		private void m_mthChargeStart() {
			// The picker text strings are sent to the service and printed in the heading as they
			// are, in the picker's custom format.
			string strStart = m_dtpStart.Text;
			string strEnd = m_dtpEnd.Text;
			m_dwReport.Modify("t_hosname.text= '" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
			m_dwReport.Modify("t_date.text= '" + strStart + "至" + strEnd + "'");
			m_dwReport.Modify("t_title.text = '" + this.Text + "'");
			// Reapplied on each query so the heading always matches the report type, even though
			// Load already set it.
			m_dwReport.Modify("xm_t.text = '" + (m_strRptType == "1" ? "人员名称" : "项目名称") + "'");

			//取群组数据
			DataTable dt = null;
			// l stays -1 when the call throws. The service logs its own errors and then returns 0
			// (1 on success), so any result of 0 or less is a failure.
			Inf_clsOPCharge_SupportedSvc objService = null;
			long l = -1;
			try {
				// A new proxy is created for every query. The finally block only drops the
				// reference.
				objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOPCharge_SupportedSvc>();
				if (m_strRptType == "1") {
					l = objService.m_lngGetReckoningChargeDeptByEmp_obdatix(strStart, strEnd, m_decYhksxfScale, out dt);
				}
				else {
					l = objService.m_lngGetReckoningChargeDept_obdatix(strStart, strEnd, m_decYhksxfScale, out dt);
				}
			}
			catch (Exception objEx) {
				jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
				objLog.LogError("连接中间件clsOPCharge_SupportedSvc)操作异常，" + objEx.Message);
			}
			finally {
				if (objService != null) {
					objService = null;
				}
			}

			if (l <= 0) {
				jalmeDor.Pub.Utility.clsMessageBox.Show("数据查询失败，请重试。");
				return;
			}

			//显示
			m_dwReport.Reset();
			// Redraw stays off while rows are inserted, so the control repaints once at
			// SetRedrawOn instead of once per row.
			m_dwReport.SetRedrawOff();
			if (dt != null && dt.Rows.Count > 0) {
				foreach (DataRow dr in dt.Rows) {
					// Row 0 tells InsertRow to append after the last row, so rows keep the
					// DataTable order. The returned value is the new row number, which the setters
					// below use.
					int i = m_dwReport.InsertRow(0);
					m_dwReport.SetItemString(i, "xm", dr["xm"].ToString().Trim());
					Decimal decValue = 0;
					// TryParse sets decValue to 0 when it fails, so a blank, DBNull or non-numeric
					// cell shows as 0. Each TryParse overwrites the value left by the previous
					// column.
					Decimal.TryParse(dr["ysje"].ToString().Trim(), out decValue);
					m_dwReport.SetItemDecimal(i, "ysje", decValue);
					Decimal.TryParse(dr["tfje"].ToString().Trim(), out decValue);
					m_dwReport.SetItemDecimal(i, "tfje", decValue);
					Decimal.TryParse(dr["ssje"].ToString().Trim(), out decValue);
					m_dwReport.SetItemDecimal(i, "ssje", decValue);
					Decimal.TryParse(dr["delp"].ToString().Trim(), out decValue);
					m_dwReport.SetItemDecimal(i, "delp", decValue);
					Decimal.TryParse(dr["jz"].ToString().Trim(), out decValue);
					m_dwReport.SetItemDecimal(i, "jz", decValue);
					Decimal.TryParse(dr["mzbzje"].ToString().Trim(), out decValue);
					m_dwReport.SetItemDecimal(i, "mzbzje", decValue);
					Decimal.TryParse(dr["tbzhzfbcj"].ToString().Trim(), out decValue);
					m_dwReport.SetItemDecimal(i, "tbzhzfbcj", decValue);
					Decimal.TryParse(dr["xj"].ToString().Trim(), out decValue);
					m_dwReport.SetItemDecimal(i, "xj", decValue);
					Decimal.TryParse(dr["ybtc"].ToString().Trim(), out decValue);
					m_dwReport.SetItemDecimal(i, "ybtc", decValue);
					Decimal.TryParse(dr["zhzf"].ToString().Trim(), out decValue);
					m_dwReport.SetItemDecimal(i, "zhzf", decValue);
					Decimal.TryParse(dr["yhk"].ToString().Trim(), out decValue);
					m_dwReport.SetItemDecimal(i, "yhk", decValue);
					Decimal.TryParse(dr["yhksxf"].ToString().Trim(), out decValue);
					m_dwReport.SetItemDecimal(i, "yhksxf", decValue);
					Decimal.TryParse(dr["vip"].ToString().Trim(), out decValue);
					m_dwReport.SetItemDecimal(i, "vip", decValue); 
				}
			}
			m_dwReport.SetRedrawOn();
			m_dwReport.Refresh();
			// Made read-only only after filling, because SetItem calls are made while rows are
			// being built.
			m_dwReport.Modify("DataWindow.ReadOnly = 'yes'");
			// The zoom comes from the combo text with the percent sign removed; for example, 75%
			// gives DataWindow.Zoom=75.
			m_dwReport.Modify("DataWindow.Zoom=" + this.cboBl.Text.Trim().Replace("%", ""));
		} 
		#endregion

		#region 按收费员挂号收费统计
		/// <summary>
		/// 操作员挂号收费统计
		/// </summary>
		/// <param name="p_strEmpId">人员ID</param>
		/// <param name="p_strEmpName">人员姓名</param>
		/// <param name="p_dteStart">起始日期，精确到秒</param>
		/// <param name="p_dteEnd">终止日期，精确到秒</param>
		private void m_mthRegAndChargeStart(string p_strEmpId, string p_strEmpName, DateTime p_dteStart, DateTime p_dteEnd) 
        {
			// Clearing and then reassigning the object gives the slip its stored layout before the
			// texts below are written, so values from an earlier person or period do not carry
			// over.
			m_dwReport.DataWindowObject = null;
			m_dwReport.DataWindowObject = "t_op_reckoingregandcharge_obdatix";
			m_dwReport.Modify("t_title.text= '" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + this.Text + "'");
			// The DateTime values are formatted here, so the list path (parsed dates) and the
			// operator path (picker values) send the same string form.
			string strStart = p_dteStart.ToString("yyyy-MM-dd HH:mm:ss");
			string strEnd = p_dteEnd.ToString("yyyy-MM-dd HH:mm:ss");
			
			//取群组数据
			DataTable dtChargeInfo = null;      //收费统计信息
			DataTable dtInvoice = null;          //发票统计信息
			Inf_clsOPCharge_SupportedSvc objService = null;
			long l = -1;
			try {
				objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOPCharge_SupportedSvc>();
				l = objService.m_lngGetEmpReckoningRegAndCharge_obdatix(p_strEmpId, strStart, strEnd, out dtChargeInfo, out dtInvoice);
			}
			catch (Exception objEx) {
				jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
				objLog.LogError("连接中间件clsOPCharge_SupportedSvc)操作异常，" + objEx.Message);
			}
			finally {
				if (objService != null) {
					objService = null;
				}
			}

			// Only a negative code stops here; a code of 0 goes on to reset and redraw the slip.
			if (l < 0) {
				jalmeDor.Pub.Utility.clsMessageBox.Show("数据查询失败，请重试。");
				return;
			}

			//显示
			m_dwReport.Reset();
			m_dwReport.SetRedrawOff();
			bool bHasData = false;
			if ((dtInvoice != null && dtInvoice.Rows.Count > 0) || (dtChargeInfo != null && dtChargeInfo.Rows.Count > 0)) {
				bHasData = true;
			}
			// Header and total texts are written only when at least one table has rows. Otherwise
			// the slip shows just its reloaded layout.
			if (bHasData) {
				m_dwReport.Modify("t_charge_date.text= '" + strStart + "至" + strEnd + "'");
				m_dwReport.Modify("t_charge_emp.text= '" + p_strEmpName + "'");
                m_dwReport.Modify("t_printdate.text= '" + jalmeDor.Opd.Base.Gui.clsOpdPublic.m_dtGetCurrentTime().ToString("yyyy-MM-dd HH:mm:ss") + "'");
				if (dtChargeInfo != null && dtChargeInfo.Rows.Count > 0) {
					// Rows with isreg=0 count charges and rows with isreg=1 count registrations.
					decimal sfrs = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dtChargeInfo.Compute("sum(num_sf)","isreg=0"));
					decimal tfrs = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dtChargeInfo.Compute("sum(num_tf)", "isreg=0"));
					decimal sfrs1 = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dtChargeInfo.Compute("sum(num_sf)", "isreg=1"));
					decimal tfrs1 = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dtChargeInfo.Compute("sum(num_tf)", "isreg=1"));
					// Net count is charges minus refunds for both kinds. For example, sfrs=10,
					// tfrs=2, sfrs1=5 and tfrs1=1 give 10-2+5-1=12.
					m_dwReport.Modify("t_num_hj.text='" + (sfrs - tfrs + sfrs1 - tfrs1).ToString() + "'");
					m_dwReport.Modify("t_num_sf.text='" + sfrs.ToString() + "'");
					m_dwReport.Modify("t_num_tf.text='" + tfrs.ToString() + "'");
					m_dwReport.Modify("t_num_gh.text='" + sfrs1.ToString() + "'");
					m_dwReport.Modify("t_num_th.text='" + tfrs1.ToString() + "'");
					// An empty filter sums across all rows, registrations and charges together.
					decimal je = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dtChargeInfo.Compute("sum(ysje)",""));
					m_dwReport.Modify("t_money_ys.text='" + je.ToString() + "'");
					je = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dtChargeInfo.Compute("sum(ssje)", ""));
					m_dwReport.Modify("t_money_ss.text='" + je.ToString() + "'");
					je = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dtChargeInfo.Compute("sum(tfje)", ""));
					m_dwReport.Modify("t_money_tf.text='" + je.ToString() + "'");
					je = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dtChargeInfo.Compute("sum(xj)", ""));
					m_dwReport.Modify("t_money_xj.text='" + je.ToString() + "'");
				}
				if (dtInvoice != null && dtInvoice.Rows.Count > 0) {
					DataView dv = dtInvoice.DefaultView;
					// The view is sorted by invoice number before it is handed to
					// m_strGetPrnInvoNo, which builds the printed invoice range from it.
					dv.Sort = "invono asc";
					if (objViewer == null) {
						objViewer = new jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase();
					}
					string strPrnInvoNO = clsCtl_RptOPReckoningEmp.m_strGetPrnInvoNo(dv, objViewer);
					m_dwReport.Modify("t_invo_ranage.text='" + strPrnInvoNO + "'");
					// The view has no row filter, so this count equals the number of invoice rows
					// returned.
					m_dwReport.Modify("t_invo_count.text='" + dv.Count+"'");
				}
			}
			m_dwReport.SetRedrawOn();
			m_dwReport.Refresh();
			m_dwReport.Modify("DataWindow.ReadOnly = 'yes'");
			m_dwReport.Modify("DataWindow.Zoom=" + this.cboBl.Text.Trim().Replace("%", ""));
		}

		/// <summary>
		/// 获取日结人员列表
		/// </summary>
		private void m_mthGetReckoningEmpList()
		{
			// The list is cleared before the query, so a failed or empty query leaves it empty.
			this.lsvRecEmp.Items.Clear();
			m_dwReport.DataWindowObject = "t_op_reckoingregandcharge_obdatix";
			this.Text = "门诊挂号收费缴款单";
			m_dwReport.Modify("t_title.text= '" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + this.Text + "'");

			//取群组数据
			DataTable dt = null;
			Inf_clsOPCharge_SupportedSvc objService = null;
			long l = -1;
			try {
				objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOPCharge_SupportedSvc>();
				// The first argument is passed as an empty string; the period comes from the
				// picker text.
				l = objService.m_lngGetReckoningEmpList_obdatix("",this.m_dtpStart.Text, this.m_dtpEnd.Text,out dt);
			}
			catch (Exception objEx) {
				jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
				objLog.LogError("连接中间件clsOPCharge_SupportedSvc)操作异常，" + objEx.Message);
			}
			finally {
				if (objService != null) {
					objService = null;
				}
			}

			if (l < 0) {
				jalmeDor.Pub.Utility.clsMessageBox.Show("数据查询失败，请重试。");
				return;
			}

			if (dt == null || dt.Rows.Count == 0) {
				// Returns with the report left as it was.
				jalmeDor.Pub.Utility.clsMessageBox.Show("未能查找到日结人员。");
				return;
			}
			//填充日结人员列表
			int count = dt.Rows.Count;
			// Items are built into an array and added in one AddRange call, instead of one Add per
			// row.
			ListViewItem[] items = new ListViewItem[count];
			for (int i = 0; i < count; i++) {
				DataRow dr = dt.Rows[i];
				// The item text fills the first column, 工号, because columnHeader3 is added first
				// in InitializeComponent. The subitems fill the 缴款人 and 查询时间段 columns.
				items[i] = new ListViewItem(dr["empno_chr"].ToString().Trim());
				items[i].SubItems.Add(dr["empname_vchr"].ToString().Trim());
				items[i].SubItems.Add(dr["startdate"].ToString().Trim() + "至" + dr["enddate"].ToString().Trim());
				// The whole row is kept so the selection handler can read empid_chr, startdate and
				// enddate. That handler needs those columns, and the dates must be in a form
				// DateTime.Parse accepts.
				items[i].Tag = dr;
			}
			this.lsvRecEmp.Items.AddRange(items);
		}
		#endregion

		#region 关闭窗体
		private void m_cmdExit_Click(object sender, System.EventArgs e) {
			this.Close();		
		} 
		#endregion

		#region 打印报表
		private void m_cmdPrint_Click(object sender, System.EventArgs e) {
			this.m_dwReport.Print(true);
		}
		#endregion

		private void btnPreview_Click(object sender, System.EventArgs e) {
			// Each click toggles print preview on or off.
			this.m_dwReport.PrintProperties.Preview = !this.m_dwReport.PrintProperties.Preview;
		}

		private void cboBl_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (!string.IsNullOrEmpty(this.m_dwReport.DataWindowObject)) {
				// The guard skips the zoom while no DataWindow object is loaded, as happens during
				// Load.
				this.m_dwReport.Modify("DataWindow.Zoom=" + this.cboBl.Text.Trim().Replace("%", ""));
			}
		}

		private void lsvRecEmp_SelectedIndexChanged(object sender, EventArgs e) {
			// SelectedIndexChanged also fires when the selection is cleared. MultiSelect is off,
			// so at most one item is selected, and this guard drops the empty case.
			if (lsvRecEmp.SelectedItems.Count == 0 || lsvRecEmp.SelectedItems[0].Tag == null) {
				return;
			}
			Opd.Base.Gui.ProgressBar.Show("系统提示", "正在查询数据...");
			Application.DoEvents();
			try {
				DataRow dr = lsvRecEmp.SelectedItems[0].Tag as DataRow;
				string strEmpId = dr["empid_chr"].ToString().Trim();
				string strEmpName = dr["empname_vchr"].ToString().Trim();
				// A date that cannot be parsed throws, and the catch below reports it to the user
				// instead of logging it.
				DateTime dtStart = DateTime.Parse(dr["startdate"].ToString().Trim());
				DateTime dtEnd = DateTime.Parse(dr["enddate"].ToString().Trim());
				m_mthRegAndChargeStart(strEmpId, strEmpName, dtStart, dtEnd);
			} catch (Exception objEx) {
				jalmeDor.Pub.Utility.clsMessageBox.Show("查询失败，请重试。\r\n\r\n" + objEx.Message);
			}
			finally {
				Opd.Base.Gui.ProgressBar.Hide();
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// The staff list is docked left at 350 pixels and the report fills the rest of the panel.
		/// The list is added to the panel after the report, so it is docked first, and the report
		/// takes the full width whenever the list is hidden.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReckoningChargeDept_obdatix));
			this.m_cmdQuery = new PinkieControls.ButtonXP();
			this.m_cmdExit = new PinkieControls.ButtonXP();
			this.pnlContent = new System.Windows.Forms.Panel();
			this.m_dwReport = new Sybase.DataWindow.DataWindowControl();
			this.m_cmdPrint = new PinkieControls.ButtonXP();
			this.m_dtpEnd = new System.Windows.Forms.DateTimePicker();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.cboBl = new System.Windows.Forms.ComboBox();
			this.btnPreview = new PinkieControls.ButtonXP();
			this.m_dtpStart = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.lblState = new System.Windows.Forms.Label();
			this.lsvRecEmp = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.pnlContent.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_cmdQuery
			// 
			this.m_cmdQuery.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
			this.m_cmdQuery.Cursor = System.Windows.Forms.Cursors.Default;
			this.m_cmdQuery.DefaultScheme = true;
			this.m_cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdQuery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cmdQuery.Hint = "";
			this.m_cmdQuery.Location = new System.Drawing.Point(639, 4);
			this.m_cmdQuery.Name = "m_cmdQuery";
			this.m_cmdQuery.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdQuery.Size = new System.Drawing.Size(87, 39);
			this.m_cmdQuery.TabIndex = 4;
			this.m_cmdQuery.Text = "查询";
			this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
			// 
			// m_cmdExit
			// 
			this.m_cmdExit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
			this.m_cmdExit.Cursor = System.Windows.Forms.Cursors.Default;
			this.m_cmdExit.DefaultScheme = true;
			this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cmdExit.Hint = "";
			this.m_cmdExit.Location = new System.Drawing.Point(921, 4);
			this.m_cmdExit.Name = "m_cmdExit";
			this.m_cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdExit.Size = new System.Drawing.Size(87, 39);
			this.m_cmdExit.TabIndex = 7;
			this.m_cmdExit.Text = "退出";
			this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
			// 
			// pnlContent
			// 
			this.pnlContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlContent.Controls.Add(this.m_dwReport);
			this.pnlContent.Controls.Add(this.lsvRecEmp);
			this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlContent.Location = new System.Drawing.Point(0, 51);
			this.pnlContent.Name = "pnlContent";
			this.pnlContent.Size = new System.Drawing.Size(1016, 497);
			this.pnlContent.TabIndex = 1;
			// 
			// m_dwReport
			// 
			this.m_dwReport.DataWindowObject = "";
			this.m_dwReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dwReport.LibraryList = "";
			this.m_dwReport.Location = new System.Drawing.Point(350, 0);
			this.m_dwReport.Name = "m_dwReport";
			this.m_dwReport.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
			this.m_dwReport.Size = new System.Drawing.Size(662, 493);
			this.m_dwReport.TabIndex = 0;
			this.m_dwReport.Text = "dataWindowControl1";
			// 
			// m_cmdPrint
			// 
			this.m_cmdPrint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
			this.m_cmdPrint.Cursor = System.Windows.Forms.Cursors.Default;
			this.m_cmdPrint.DefaultScheme = true;
			this.m_cmdPrint.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdPrint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cmdPrint.Hint = "";
			this.m_cmdPrint.Location = new System.Drawing.Point(827, 4);
			this.m_cmdPrint.Name = "m_cmdPrint";
			this.m_cmdPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdPrint.Size = new System.Drawing.Size(87, 39);
			this.m_cmdPrint.TabIndex = 5;
			this.m_cmdPrint.Text = "打印";
			this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
			// 
			// m_dtpEnd
			// 
			this.m_dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.m_dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.m_dtpEnd.Location = new System.Drawing.Point(286, 12);
			this.m_dtpEnd.Name = "m_dtpEnd";
			this.m_dtpEnd.Size = new System.Drawing.Size(171, 23);
			this.m_dtpEnd.TabIndex = 3;
			// 
			// pnlTop
			// 
			this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlTop.Controls.Add(this.label2);
			this.pnlTop.Controls.Add(this.cboBl);
			this.pnlTop.Controls.Add(this.btnPreview);
			this.pnlTop.Controls.Add(this.m_dtpEnd);
			this.pnlTop.Controls.Add(this.m_dtpStart);
			this.pnlTop.Controls.Add(this.label1);
			this.pnlTop.Controls.Add(this.lblState);
			this.pnlTop.Controls.Add(this.m_cmdPrint);
			this.pnlTop.Controls.Add(this.m_cmdQuery);
			this.pnlTop.Controls.Add(this.m_cmdExit);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(1016, 51);
			this.pnlTop.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(517, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(49, 14);
			this.label2.TabIndex = 10;
			this.label2.Text = "比例：";
			// 
			// cboBl
			// 
			this.cboBl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cboBl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBl.FormattingEnabled = true;
			this.cboBl.Items.AddRange(new object[] {
            "100%",
            "75%",
            "50%",
            "25%"});
			this.cboBl.Location = new System.Drawing.Point(569, 12);
			this.cboBl.Name = "cboBl";
			this.cboBl.Size = new System.Drawing.Size(64, 22);
			this.cboBl.TabIndex = 9;
			this.cboBl.SelectedIndexChanged += new System.EventHandler(this.cboBl_SelectedIndexChanged);
			// 
			// btnPreview
			// 
			this.btnPreview.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnPreview.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
			this.btnPreview.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnPreview.DefaultScheme = true;
			this.btnPreview.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnPreview.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnPreview.Hint = "";
			this.btnPreview.Location = new System.Drawing.Point(733, 4);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.btnPreview.Size = new System.Drawing.Size(87, 39);
			this.btnPreview.TabIndex = 8;
			this.btnPreview.Text = "预览";
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// m_dtpStart
			// 
			this.m_dtpStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.m_dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.m_dtpStart.Location = new System.Drawing.Point(91, 12);
			this.m_dtpStart.Name = "m_dtpStart";
			this.m_dtpStart.Size = new System.Drawing.Size(171, 23);
			this.m_dtpStart.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(265, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(21, 14);
			this.label1.TabIndex = 2;
			this.label1.Text = "至";
			// 
			// lblState
			// 
			this.lblState.AutoSize = true;
			this.lblState.Location = new System.Drawing.Point(22, 16);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(70, 14);
			this.lblState.TabIndex = 0;
			this.lblState.Text = "日结时间:";
			// 
			// lsvRecEmp
			// 
			this.lsvRecEmp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader1,
            this.columnHeader2});
			this.lsvRecEmp.Dock = System.Windows.Forms.DockStyle.Left;
			this.lsvRecEmp.FullRowSelect = true;
			this.lsvRecEmp.GridLines = true;
			this.lsvRecEmp.HideSelection = false;
			this.lsvRecEmp.Location = new System.Drawing.Point(0, 0);
			this.lsvRecEmp.MultiSelect = false;
			this.lsvRecEmp.Name = "lsvRecEmp";
			this.lsvRecEmp.Size = new System.Drawing.Size(350, 493);
			this.lsvRecEmp.TabIndex = 1;
			this.lsvRecEmp.UseCompatibleStateImageBehavior = false;
			this.lsvRecEmp.View = System.Windows.Forms.View.Details;
			this.lsvRecEmp.Visible = false;
			this.lsvRecEmp.SelectedIndexChanged += new System.EventHandler(this.lsvRecEmp_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "缴款人";
			this.columnHeader1.Width = 80;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "查询时间段";
			this.columnHeader2.Width = 300;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "工号";
			// 
			// frmReckoningChargeDept_obdatix
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1016, 548);
			this.Controls.Add(this.pnlContent);
			this.Controls.Add(this.pnlTop);
			this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmReckoningChargeDept_obdatix";
			this.Text = "门诊收费员交款报表";
			this.Load += new System.EventHandler(this.frmReckoningChargeDept_obdatix_Load);
			this.pnlContent.ResumeLayout(false);
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
