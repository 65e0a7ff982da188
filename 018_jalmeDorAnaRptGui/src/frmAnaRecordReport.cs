/*
 * Queries report rows through a service and shows them in two Crystal Reports viewers placed on a
 * "normal" and a "detail" tab inside a dockable window. Pressing the condition button asks the
 * find-condition form for a WHERE fragment and a title, builds the SQL, fetches a DataTable and
 * stores it in m_objDataTable. It then clears both refreshed flags and renders only the tab that
 * is currently selected. The other tab's report is loaded and bound the first time the user
 * switches to it. Under one database selector value the fetched rows are first copied into a typed
 * "dtbReport" table.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms; 
using System.Data; 
using CrystalDecisions.Windows.Forms; 
using CrystalDecisions.Shared; 
using CrystalDecisions.CrystalReports.Engine;

using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.Control.Docking;




namespace jalmeDor.Ana.Rpt.Gui
{
	/// <summary>
	/// Docking form that owns the fetched data and one lazily created ReportDocument per tab.
	/// </summary>
	public class frmAnaRecordReport : DockContent
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tpNormal;
		private System.Windows.Forms.TabPage tpDetail;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer cryViewerNormal;
		private System.Windows.Forms.Button m_cmdCondition;
		private System.Windows.Forms.Button m_cmdClose;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer cryViewerDetail;
		/// <summary>
		/// Base caption; after a query the title becomes this text plus "--" plus the report title.
		/// </summary>
		private string m_strFormCaption="报表统计"; 
		
		
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Full .rpt paths, fixed in the constructor from the startup directory; each viewer loads
		/// its file once.
		/// </summary>
		string m_strNormalReportPath="";
		string m_strDetailReportPath="";
		public frmAnaRecordReport()
		{
			InitializeComponent();
			// Must run after InitializeComponent so that the caption set below overrides the
			// designer's Text.
			string m_strDir=m_strGetReportDirPath();
			m_strNormalReportPath=m_strDir+"cryRecordReportNormal.rpt";
			m_strDetailReportPath=m_strDir+"cryRecordReportDetail.rpt";
			this.Text=m_strFormCaption;
		}
		/// <summary>
		/// Returns the startup directory plus "\AnaCryReport\", with a trailing backslash so that a
		/// file name can be appended directly.
		/// </summary>
		private string m_strGetReportDirPath()
		{					
			return Application.StartupPath + @"\AnaCryReport\";
		}
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnaRecordReport));
			this.cryViewerDetail = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpNormal = new System.Windows.Forms.TabPage();
			this.cryViewerNormal = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.m_cmdClose = new System.Windows.Forms.Button();
			this.tpDetail = new System.Windows.Forms.TabPage();
			this.m_cmdCondition = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tpNormal.SuspendLayout();
			this.tpDetail.SuspendLayout();
			this.SuspendLayout();
			// 
			// cryViewerDetail
			// 
			this.cryViewerDetail.ActiveViewIndex = -1;
			this.cryViewerDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cryViewerDetail.DisplayBackgroundEdge = false;
			this.cryViewerDetail.DisplayGroupTree = false;
			this.cryViewerDetail.DisplayToolbar = false;
			this.cryViewerDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cryViewerDetail.Location = new System.Drawing.Point(0, 0);
			this.cryViewerDetail.Name = "cryViewerDetail";
			this.cryViewerDetail.SelectionFormula = "";
			this.cryViewerDetail.ShowCloseButton = false;
			this.cryViewerDetail.ShowExportButton = false;
			this.cryViewerDetail.ShowGroupTreeButton = false;
			this.cryViewerDetail.ShowTextSearchButton = false;
			this.cryViewerDetail.Size = new System.Drawing.Size(732, 368);
			this.cryViewerDetail.TabIndex = 0;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tpNormal);
			this.tabControl1.Controls.Add(this.tpDetail);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(740, 393);
			this.tabControl1.TabIndex = 1;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tpNormal
			// 
			this.tpNormal.Controls.Add(this.cryViewerNormal);
			this.tpNormal.Controls.Add(this.m_cmdClose);
			this.tpNormal.Location = new System.Drawing.Point(4, 21);
			this.tpNormal.Name = "tpNormal";
			this.tpNormal.Size = new System.Drawing.Size(732, 368);
			this.tpNormal.TabIndex = 0;
			this.tpNormal.Text = "基本信息";
			// 
			// cryViewerNormal
			// 
			this.cryViewerNormal.ActiveViewIndex = -1;
			this.cryViewerNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cryViewerNormal.DisplayBackgroundEdge = false;
			this.cryViewerNormal.DisplayGroupTree = false;
			this.cryViewerNormal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cryViewerNormal.Location = new System.Drawing.Point(0, 0);
			this.cryViewerNormal.Name = "cryViewerNormal";
			this.cryViewerNormal.SelectionFormula = "";
			this.cryViewerNormal.ShowCloseButton = false;
			this.cryViewerNormal.ShowExportButton = false;
			this.cryViewerNormal.ShowGroupTreeButton = false;
			this.cryViewerNormal.ShowTextSearchButton = false;
			this.cryViewerNormal.Size = new System.Drawing.Size(732, 368);
			this.cryViewerNormal.TabIndex = 1;
			// 
			// m_cmdClose
			// 
			this.m_cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_cmdClose.Location = new System.Drawing.Point(360, 3);
			this.m_cmdClose.Name = "m_cmdClose";
			this.m_cmdClose.Size = new System.Drawing.Size(88, 24);
			this.m_cmdClose.TabIndex = 3;
			this.m_cmdClose.Text = "退出";
			this.m_cmdClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.m_cmdClose.Visible = false;
			this.m_cmdClose.Click += new System.EventHandler(this.m_cmdClose_Click);
			// 
			// tpDetail
			// 
			this.tpDetail.Controls.Add(this.cryViewerDetail);
			this.tpDetail.Location = new System.Drawing.Point(4, 21);
			this.tpDetail.Name = "tpDetail";
			this.tpDetail.Size = new System.Drawing.Size(732, 368);
			this.tpDetail.TabIndex = 1;
			this.tpDetail.Text = "详细信息";
			// 
			// m_cmdCondition
			// 
			this.m_cmdCondition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.m_cmdCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_cmdCondition.Location = new System.Drawing.Point(609, 25);
			this.m_cmdCondition.Name = "m_cmdCondition";
			this.m_cmdCondition.Size = new System.Drawing.Size(87, 24);
			this.m_cmdCondition.TabIndex = 2;
			this.m_cmdCondition.Text = "查询条件";
			this.m_cmdCondition.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.m_cmdCondition.Click += new System.EventHandler(this.m_cmdCondition_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("楷体_GB2312", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(332, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(148, 12);
			this.label1.TabIndex = 4;
			this.label1.Text = "麻醉综合统计";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// frmAnaRecordReport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(740, 393);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.m_cmdCondition);
			this.Controls.Add(this.tabControl1);
			this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAnaRecordReport";
			this.Text = "报表统计";
			this.Load += new System.EventHandler(this.frmAnaRecordReport_Load);
			this.tabControl1.ResumeLayout(false);
			this.tpNormal.ResumeLayout(false);
			this.tpDetail.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Closes the form; the button is created hidden by the designer.
		/// </summary>
		private void m_cmdClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// True once the normal report has been bound to the current m_objDataTable; a new query
		/// resets it so the next show rebinds.
		/// </summary>
		private bool m_blnNormalReportRefreshed=false;
		private ReportDocument m_rptDocNormal=null;
		/// <summary>
		/// Binds and shows the normal report, doing nothing until a query has produced data. It
		/// does nothing when already refreshed for the current data, so switching tabs back and
		/// forth does not re-render.
		/// </summary>
		private void m_mthShowNormal()
		{
			if (m_objDataTable==null)
			{
				return; 
			}
			// The .rpt file is loaded on first use only, and the same document is reused for later
			// queries.
			if (m_rptDocNormal==null)
			{
				m_rptDocNormal=new ReportDocument();
				m_rptDocNormal.Load(m_strNormalReportPath);  
			}
			if (!this.m_blnNormalReportRefreshed) 
			{
				// The report's table must be named "dtbReport"; m_tbProcessTable builds its table
				// under that name.
				m_rptDocNormal.Database.Tables["dtbReport"].SetDataSource(m_objDataTable);
				m_rptDocNormal.SummaryInfo.ReportTitle=this.m_strReportTitle;
				m_rptDocNormal.SummaryInfo.ReportComments =this.m_strReportComment; 
				m_rptDocNormal.Refresh();
				cryViewerNormal.ReportSource = m_rptDocNormal;
				cryViewerNormal.RefreshReport(); 
				this.m_blnNormalReportRefreshed=true;
			}
		}
		/// <summary>
		/// Same lazy-load and refresh-once pattern as the normal report, using the detail file and
		/// viewer.
		/// </summary>
		private bool m_blnDetailReportRefreshed=false;
		private ReportDocument m_rptDocDetail=null;
		private void m_mthShowDetail()
		{
			if (m_objDataTable==null)
			{
				return; 
			}
			if (m_rptDocDetail==null)
			{
				m_rptDocDetail=new ReportDocument();
				m_rptDocDetail.Load(m_strDetailReportPath);  
			}
			if (!this.m_blnDetailReportRefreshed) 
			{
				m_rptDocDetail.Database.Tables["dtbReport"].SetDataSource(m_objDataTable);
				m_rptDocDetail.SummaryInfo.ReportTitle=this.m_strReportTitle;
				m_rptDocDetail.SummaryInfo.ReportComments =this.m_strReportComment; 
				m_rptDocDetail.Refresh();
				cryViewerDetail.ReportSource = m_rptDocDetail;
				cryViewerDetail.RefreshReport(); 
				this.m_blnDetailReportRefreshed=true;
			}
		}
		 
		/// <summary>
		/// Data shared by both reports; null until the first successful query, so both show methods
		/// return early before that.
		/// </summary>
		private DataTable m_objDataTable=null;
		private string m_strReportTitle="";
		private string m_strReportComment="";
		private Label label1;
		/// <summary>
		/// Kept after first creation, so the condition form keeps its state between queries.
		/// </summary>
		private frmAnaRecordFindCondition m_frmFindCondition=null;
		/// <summary>
		/// Runs a query. A cancelled condition form, a failed fetch or zero rows each return before
		/// m_objDataTable, the flags or the viewers are touched, though the caption and title are
		/// updated once the condition form succeeds.
		/// </summary>
		private void m_cmdCondition_Click(object sender, System.EventArgs e)
		{
			if ( m_frmFindCondition==null )
			{
				m_frmFindCondition=new frmAnaRecordFindCondition();
			}
			string strWhere="";
			// Position is reset each time, before the condition form is asked for its WHERE text.
			m_frmFindCondition.Location=new Point(0,100);
			// A false result aborts with nothing changed.
			if (!m_frmFindCondition.m_blnGetConditionSQL(out strWhere)) 
			{
				return; 
			}
			m_strReportTitle=m_frmFindCondition.m_strReportTitle;
			m_strReportComment=m_frmFindCondition.m_strReportComment;
			this.Text=m_strFormCaption+"--"+m_strReportTitle;
			string strHjalririaID=clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
			if (strHjalririaID!=null)
			{
				// Doubles single quotes so that the ID stays one SQL string literal; for example,
				// O'K becomes O''K.
				strHjalririaID=strHjalririaID.Replace("'","''");
			}
			string strSQL=" select * from Ana_Record_Report where hjalririaid_chr ='"+strHjalririaID+"' ";
			// An empty or blank condition leaves only the ID filter; otherwise the fragment is
			// ANDed on as given.
			if (strWhere.Trim()!="") 
			{
				strSQL=strSQL+" and "+strWhere;
			}
			Inf_clsAnaRecordReportService m_objSvc=clsServiceProxyFactory.Create<Inf_clsAnaRecordReportService>(); 
			
			DataTable objDataTable=null;
			// A return value above zero is treated as success; zero or below shows the failure
			// message.
			if (m_objSvc.m_lngGetRecord(strSQL,out objDataTable)>0)
			{
				if (objDataTable.Rows.Count<=0)
				{
					MessageBox.Show("没有查询到相关数据!");
					return; 
				}
				// Selector 0 or 1 keeps the table as returned, and 2 converts it. Any other value
				// keeps the previous data, yet the flags below are still cleared and the old data
				// is rebound.
				if (clsHRPTableService.bytDatabase_Selector==0 || clsHRPTableService.bytDatabase_Selector==1) 
				{
					m_objDataTable=objDataTable;
				}
				else if (clsHRPTableService.bytDatabase_Selector==2) 
				{
					this.m_objDataTable=this.m_tbProcessTable(objDataTable);
				}
				// Both flags are cleared so that each tab rebinds the new data the next time it is
				// shown.
				m_blnDetailReportRefreshed=false;
				m_blnNormalReportRefreshed =false;
				// Renders only the visible tab now; the other tab renders on its next selection.
				tabControl1_SelectedIndexChanged(null,null);
				return; 
			}
			else
			{
				MessageBox.Show("获取数据失败!");
			}	
		}

		/// <summary>
		/// Tab 0 shows the normal report and tab 1 the detail report; also called directly with
		/// null arguments after a query.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabControl1.SelectedIndex==0) 
			{ 
				this.m_mthShowNormal();
			}
			else if (tabControl1.SelectedIndex==1) 
			{ 
				this.m_mthShowDetail();
			}
		}

		/// <summary>
		/// Turns on both viewer toolbars, which the designer left off for the detail viewer.
		/// </summary>
		private void frmAnaRecordReport_Load(object sender, System.EventArgs e)
		{
			this.cryViewerDetail.DisplayToolbar = true;		//显示工具条
			this.cryViewerNormal.DisplayToolbar=true;
			this.ForeColor = System.Drawing.Color.Black; 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Visible=true;
			this.Refresh(); 
		}
		/// <summary>
		/// Copies the service rows into a new "dtbReport" table with fixed column names and types,
		/// reading each source column by the same name. Text columns take ToString(), so DBNull
		/// becomes an empty string.
		/// </summary>
		private DataTable m_tbProcessTable(DataTable objDT)
		{
			DataTable objReport= new DataTable("dtbReport");
			DataColumn objCol=null; 
			objCol= new DataColumn("InPatientID",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("InPatientDate",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("OpenDate",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("BeginDate",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("EndDate",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("OfficeName",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Area",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("BedNo",typeof(int));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("RoomNo",typeof(int));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("InHjalririaNo",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("AnaNumber",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("FlowNo",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("PatientName",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Sex",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Age",typeof(int));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Stature",typeof(float));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Weight",typeof(float));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Temperature",typeof(float));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("SBP",typeof(float));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("DBP",typeof(float));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Pulse",typeof(float));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Breath",typeof(float));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("BloodType",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("ASALevel",typeof(int));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("ASALevelEmergency",typeof(int));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Pre_Diagnose",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Pre_OperationName",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("After_Diagnose",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("After_OperationName",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("AnaPlane",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("AnaMode",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Pre_AnaDrug",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("BodyState",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Inducement",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("InducementDrug",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("KeepDrug",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("AnaDoctor",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("OperDoctor",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Nurse",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("SingleDrug",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("ContinueDrug",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("LiquidDrug",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("AnaEvents",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("InNumber",typeof(float));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("OutNumber",typeof(float));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Temp1",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Temp2",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Temp3",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Temp4",typeof(string));
			objReport.Columns.Add(objCol);
			objCol= new DataColumn("Temp5",typeof(string));
			objReport.Columns.Add(objCol);
			// For null or zero-row input the result holds one row whose cells are all DBNull; the
			// button handler already returns on zero rows before reaching here.
			if(objDT!=null && objDT.Rows.Count>0)
			{
				for(int i=0;i<objDT.Rows.Count;i++)
				{
					DataRow dr=objReport.NewRow();
					dr["InPatientID"]=objDT.Rows[i]["InPatientID"].ToString();
					dr["InPatientDate"]=objDT.Rows[i]["InPatientDate"].ToString();
					dr["OpenDate"]=objDT.Rows[i]["OpenDate"].ToString();
					// Only a non-null BeginDate is copied, reformatted with its time forced to
					// 00:00:00; a null leaves the cell DBNull.
					if(objDT.Rows[i]["BeginDate"]!=DBNull.Value)
					dr["BeginDate"]=System.Convert.ToDateTime(objDT.Rows[i]["BeginDate"]).ToString("yyyy-MM-dd 00:00:00");
					dr["EndDate"]=objDT.Rows[i]["EndDate"].ToString();
					dr["OfficeName"]=objDT.Rows[i]["OfficeName"].ToString();
					dr["Area"]=objDT.Rows[i]["Area"].ToString();
					// Each numeric copy sits in its own empty catch, so a DBNull or unparsable
					// value (for example "" or "abc") leaves that one cell DBNull while the rest
					// of the row is still filled.
					try
					{
						dr["BedNo"]=System.Convert.ToInt32(objDT.Rows[i]["BedNo"]);
					}
					catch{}
					try
					{
						dr["RoomNo"]=System.Convert.ToInt32(objDT.Rows[i]["RoomNo"]);
					}
					catch{}
					dr["InHjalririaNo"]=objDT.Rows[i]["InHjalririaNo"].ToString();
					dr["AnaNumber"]=objDT.Rows[i]["AnaNumber"].ToString();
					dr["FlowNo"]=objDT.Rows[i]["FlowNo"].ToString();
					dr["PatientName"]=objDT.Rows[i]["PatientName"].ToString();
					dr["Sex"]=objDT.Rows[i]["Sex"].ToString();
					try
					{
						dr["Age"]=System.Convert.ToInt32(objDT.Rows[i]["Age"]);
					}
					catch{}
					try
					{
						dr["Stature"]=System.Convert.ToDecimal(objDT.Rows[i]["Stature"]);
					}
					catch{}
					try
					{
						dr["Weight"]=System.Convert.ToDecimal(objDT.Rows[i]["Weight"]);
					}
					catch{}
					try
					{
						dr["Temperature"]=System.Convert.ToDecimal(objDT.Rows[i]["Temperature"]);
					}
					catch{}
					try
					{
						dr["SBP"]=System.Convert.ToDecimal(objDT.Rows[i]["SBP"]);
					}
					catch{}
					try
					{
						dr["DBP"]=System.Convert.ToDecimal(objDT.Rows[i]["DBP"]);
					}
					catch{}
					try
					{
						dr["Pulse"]=System.Convert.ToDecimal(objDT.Rows[i]["Pulse"]);
					}
					catch{}
					try
					{
						dr["Breath"]=System.Convert.ToDecimal(objDT.Rows[i]["Breath"]);
					}
					catch{}
					dr["BloodType"]=objDT.Rows[i]["BloodType"].ToString();
					try
					{
						dr["ASALevel"]=System.Convert.ToInt32(objDT.Rows[i]["ASALevel"]);
					}
					catch{}
					try
					{
						dr["ASALevelEmergency"]=System.Convert.ToInt32(objDT.Rows[i]["ASALevelEmergency"]);
					}
					catch{}
					dr["Pre_Diagnose"]=objDT.Rows[i]["Pre_Diagnose"].ToString();
					dr["Pre_OperationName"]=objDT.Rows[i]["Pre_OperationName"].ToString();
					dr["After_Diagnose"]=objDT.Rows[i]["After_Diagnose"].ToString();
					dr["After_OperationName"]=objDT.Rows[i]["After_OperationName"].ToString();
					dr["AnaPlane"]=objDT.Rows[i]["AnaPlane"].ToString();
					dr["AnaMode"]=objDT.Rows[i]["AnaMode"].ToString();
					dr["Pre_AnaDrug"]=objDT.Rows[i]["Pre_AnaDrug"].ToString();
					dr["BodyState"]=objDT.Rows[i]["BodyState"].ToString();
					dr["Inducement"]=objDT.Rows[i]["Inducement"].ToString();
					dr["InducementDrug"]=objDT.Rows[i]["InducementDrug"].ToString();
					dr["KeepDrug"]=objDT.Rows[i]["KeepDrug"].ToString();
					dr["AnaDoctor"]=objDT.Rows[i]["AnaDoctor"].ToString();
					dr["OperDoctor"]=objDT.Rows[i]["OperDoctor"].ToString();
					dr["Nurse"]=objDT.Rows[i]["Nurse"].ToString();
					dr["SingleDrug"]=objDT.Rows[i]["SingleDrug"].ToString();
					dr["ContinueDrug"]=objDT.Rows[i]["ContinueDrug"].ToString();
					dr["LiquidDrug"]=objDT.Rows[i]["LiquidDrug"].ToString();
					dr["AnaEvents"]=objDT.Rows[i]["AnaEvents"].ToString();
					try
					{
						dr["InNumber"]=System.Convert.ToDecimal(objDT.Rows[i]["InNumber"]);
					}
					catch{}
					try
					{
						dr["OutNumber"]=System.Convert.ToDecimal(objDT.Rows[i]["OutNumber"]);
					}
					catch{}
					// The Temp1 to Temp5 columns receive empty strings rather than source data.
					dr["Temp1"]="";
					dr["Temp2"]="";
					dr["Temp3"]="";
					dr["Temp4"]="";
					dr["Temp5"]="";
					objReport.Rows.Add(dr);			
				}
			}
			else
			{
				// Adds the placeholder row for empty or null input.
				objReport.Rows.Add(objReport.NewRow());	
			}
			return objReport;
		}
	}
}
