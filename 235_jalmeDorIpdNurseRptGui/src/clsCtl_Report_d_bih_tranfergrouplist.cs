/*
 * Controller for the ward shift-handover report form. It reads a date and a chosen professional
 * group from the form, runs five queries through the data layer, and binds each result into a
 * named child of the report DataWindow dw_1. Set_GUI_Apperance must run before any other method,
 * because it is the only place m_objViewer is set. m_intData loads the group picker and the
 * DataWindow object, so the child names used during binding exist. The picker's find and select
 * callbacks leave the group name in the text box and the group id in its Tag, which the query
 * reads back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;


namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
	/// <summary>
	/// 病区交接班报告
	/// [功能说明]
	///		根据年月日及病区名称查询病区交接班报告
	/// [参数说明]
	/// </summary>
	internal class clsCtl_Report_d_bih_tranfergrouplist: clsController_Base
	{
		/// <summary>
		/// Created in the constructor; every query and lookup in this class goes through it.
		/// </summary>
		private clsDcl_Report_d_bih   m_objManage;
		private frmReport_d_bih_tranfergrouplist m_objViewer;
		/// <summary>
		/// Overwritten from the picker's Tag each time the query passes its checks, before any
		/// query uses it.
		/// </summary>
		public string  doctorgroupid_chr = "0008";
		/// <summary>
		/// Passed only to the first query; nothing in this class changes it from empty.
		/// </summary>
		public string m_strPayType = "" ;

		public clsCtl_Report_d_bih_tranfergrouplist()
		{
			m_objManage = new clsDcl_Report_d_bih();
		}
		public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
		{	
			base.Set_GUI_Apperance(frmMDI_Child_Base_in);
			// The cast throws InvalidCastException if the child form is of another type.
			m_objViewer = (frmReport_d_bih_tranfergrouplist)frmMDI_Child_Base_in;
		}

		#region 查看方法
		#region summary ** 查看病区交接班报告 **
		//内科
		internal void m_lngGetBihTreatBill()
		{
			DateTime  dtmDate = System.DateTime.Now ;
			try
			{
				// If the text does not parse, the user is told, focus returns to the date picker
				// and no query runs, so the Now default is never used for a query.
				dtmDate =System.Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
			}
			catch 
			{
				MessageBox.Show("日期格式有误!","提示框！",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				this.m_objViewer.m_dtpBeginDat.Focus();
				return;
			}
			// The query stops when the group tag or the group text is empty; both are needed for
			// it to go on.
			if ( ( m_objViewer.m_txtChoicegroup.Tag == null )||( m_objViewer.m_txtChoicegroup.Text.Trim().Equals("")))
			{
				MessageBox.Show("请选择专业组!","提示框！",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				this.m_objViewer.m_txtChoicegroup.Focus();
				return;
			}

			// The Tag holds a string because m_txtChoicegroupFindItem stores groupid_chr as a
			// string and the select callback copies that Tag here.
			doctorgroupid_chr = (string)m_objViewer.m_txtChoicegroup.Tag ;

			System.Data.DataTable dtRecord ;
			//科室当前病人数，昨日病人数组
			this.m_objManage.GetTranfergroup( 
				this.doctorgroupid_chr,
				this.m_strPayType,
				dtmDate.ToString(),
				out dtRecord);

			// Reset runs before any binding. Each bind method leaves its child alone when its
			// table is null or empty.
			m_objViewer.dw_1.Reset ();			
			//绑定当前病人数，昨日病人数组
			this.bindDwc_1(dtRecord);

			//科室转入数组
			this.m_objManage.GetBeinhjalririagroup( 
				this.doctorgroupid_chr,
				dtmDate.ToString(),
				out dtRecord);
			this.bindDwc_2(dtRecord);

			//科室科内转入数组
			this.m_objManage.GetTranfergroupin(
				this.doctorgroupid_chr,
				dtmDate.ToString(),
				out dtRecord);
			this.bindDwc_3(dtRecord);

			//科室科内转出数组
			this.m_objManage.GetTranfergroupout(
				this.doctorgroupid_chr,
				dtmDate.ToString(),
				out dtRecord);
			this.bindDwc_4(dtRecord);

			// Discharge rows, bound to the d_bih_beouthjalririagroup child.
			this.m_objManage.GetBeouthjalririagroup( 
				this.doctorgroupid_chr,
				dtmDate.ToString(),
				out dtRecord);
			this.bindDwc_5(dtRecord);
		}

		//科室出院数组
		private void bindDwc_5(DataTable m_dtRecord)
		{
			// Every list child is filled the same way: retrieve from the DataTable, sort,
			// recompute groups, then redraw and refresh dw_1. A null or empty table skips all of
			// these steps.
			Sybase.DataWindow.DataWindowChild ldwcTranfergroupout  = m_objViewer.dw_1.GetChild("d_bih_beouthjalririagroup");
			if ( (m_dtRecord != null )&&( m_dtRecord.Rows.Count > 0 ))
			{
				ldwcTranfergroupout.Retrieve(m_dtRecord);
				ldwcTranfergroupout.Sort();
				ldwcTranfergroupout.CalculateGroups();
				this.m_objViewer.dw_1.SetRedrawOn();
				this.m_objViewer.dw_1.Refresh();
			}   
		}

		//科室科内转出数组
		private void bindDwc_4(DataTable m_dtRecord)
		{
			// In-department transfers out, bound to d_bih_tranfergroupout.
			Sybase.DataWindow.DataWindowChild ldwcTranfergroupout  = m_objViewer.dw_1.GetChild("d_bih_tranfergroupout");
			if ( (m_dtRecord != null )&&( m_dtRecord.Rows.Count > 0 ))
			{
				ldwcTranfergroupout.Retrieve(m_dtRecord);
				ldwcTranfergroupout.Sort();
				ldwcTranfergroupout.CalculateGroups();
				this.m_objViewer.dw_1.SetRedrawOn();
				this.m_objViewer.dw_1.Refresh();
			}         
		}
		
		//科室科内转入数组
		private void bindDwc_3(DataTable m_dtRecord)
		{
			// In-department transfers in, bound to d_bih_tranfergroupin.
			Sybase.DataWindow.DataWindowChild ldwcTranfergroupin = m_objViewer.dw_1.GetChild("d_bih_tranfergroupin");
			if ( (m_dtRecord != null )&&( m_dtRecord.Rows.Count > 0 ))
			{
				ldwcTranfergroupin.Retrieve(m_dtRecord);
				ldwcTranfergroupin.Sort();
				ldwcTranfergroupin.CalculateGroups();
				this.m_objViewer.dw_1.SetRedrawOn();
				this.m_objViewer.dw_1.Refresh();
			}  
		}
		//科室转入数组
		private void bindDwc_2(DataTable m_dtRecord)
		{
			// Transfers into the department, bound to d_bih_beinhjalririagroup.
			Sybase.DataWindow.DataWindowChild ldwcBeinhjalririagroup = m_objViewer.dw_1.GetChild("d_bih_beinhjalririagroup");
			if ( (m_dtRecord != null )&&( m_dtRecord.Rows.Count > 0 ))
			{
				ldwcBeinhjalririagroup.Retrieve(m_dtRecord);
				ldwcBeinhjalririagroup.Sort();
				ldwcBeinhjalririagroup.CalculateGroups();
				this.m_objViewer.dw_1.SetRedrawOn();
				this.m_objViewer.dw_1.Refresh();
			}          
		}
		//科室当前病人数，昨日病人数组
		private void bindDwc_1(DataTable m_dtRecord )
		{
			// Only the first row of the table is read. Each count is written as the text of a
			// report object through Modify. For example, a todaycount of " 35 " is trimmed and
			// sent as todaycount.text = '35'.
			Sybase.DataWindow.DataWindowChild ldwcTranfergroup=m_objViewer.dw_1.GetChild("d_bih_tranfergroup");
			if ( ( m_dtRecord != null )&&( m_dtRecord.Rows.Count > 0 ))
			{
				ldwcTranfergroup.InsertRow (0);
				// The shown date comes from the picker's Value, not from the Text that was parsed
				// for the query.
				ldwcTranfergroup.Modify("t_time.text = '" + m_objViewer.m_dtpBeginDat.Value.ToShortDateString() + "'" );
				//昨日数
				ldwcTranfergroup.Modify("yesterdaycount.text = '" + m_dtRecord.Rows[0]["yesterdaycount"].ToString().Trim() + "'" );
				//原有数
				ldwcTranfergroup.Modify("inhjalririacount.text = '" + m_dtRecord.Rows[0]["inhjalririacount"].ToString().Trim() + "'" );
				//转入数
				ldwcTranfergroup.Modify("incount.text = '" + m_dtRecord.Rows[0]["incount"].ToString().Trim() + "'" );
				//转出数
				ldwcTranfergroup.Modify("outcount.text = '" + m_dtRecord.Rows[0]["outcount"].ToString().Trim() + "'" );
				//出院数
				ldwcTranfergroup.Modify("outhjalririacount.text = '" + m_dtRecord.Rows[0]["outhjalririacount"].ToString().Trim() + "'" );
				//本日死亡数
				ldwcTranfergroup.Modify("deadcount.text = '" + m_dtRecord.Rows[0]["deadcount"].ToString().Trim() + "'" );
				//24小时内死亡
				ldwcTranfergroup.Modify("deadcountin24.text = '" + m_dtRecord.Rows[0]["deadcountin24"].ToString().Trim() + "'" );
				//现有数
				ldwcTranfergroup.Modify("todaycount.text = '" + m_dtRecord.Rows[0]["todaycount"].ToString().Trim() + "'" );
				//本专业组
				ldwcTranfergroup.Modify("t_group.text = '" + m_objViewer.m_txtChoicegroup.Text + "'" );
				//医保病人
				ldwcTranfergroup.Modify("ybcount.text='" + m_dtRecord.Rows[0]["ybcount"].ToString().Trim() + "'");

				this.m_objViewer.dw_1.SetRedrawOn();
				this.m_objViewer.dw_1.Refresh();
			}
		}
		#endregion
		#endregion

		#region summary ** 预览报表 **
		internal void ViewTheDataWindow()
		{
			try
			{
				// Previews whatever dw_1 currently holds; any exception is shown in a message box.
				frmPrintDialog frmPrintDialogview = new frmPrintDialog (m_objViewer.dw_1);
				frmPrintDialogview.ShowDialog ();
			}
			catch ( Exception obj )
			{
				clsMessageBox.Show(obj.Message ); 
				return;
			}
		}
		#endregion
		#region summary ** 打印报表 **
		internal void PrintTheDwData()
		{
			PrintDialog PrintDialog1 = new PrintDialog ();
			try 
			{
				// Only the chosen printer's name is copied to dw_1; other settings picked in the
				// dialog are not applied.
				if (PrintDialog1.ShowDialog() == DialogResult.OK)
				{
					m_objViewer.dw_1.PrintProperties.PrinterName  = PrintDialog1.PrinterSettings.PrinterName;
					m_objViewer.dw_1.Print (false, false);
				}
			} 
			catch ( Exception objEx ) 
			{
				clsMessageBox.Show(objEx.Message ); 
				return;				
			}
		}
		#endregion

		#region 代收处室选择

		internal void m_intData()
		{
			System.Data.DataTable dtRecord ;
			// An empty filter string is passed to load the group list. The return code is not
			// checked.
			this.m_objManage.m_lngSelectGroupIdAndName("",out dtRecord);

			ctlTextBoxItemSelected.TextBoxFilterColumn[] objArray = new ctlTextBoxItemSelected.TextBoxFilterColumn[2];
			// The ID column has width 0 and the name column width 50.
			objArray[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("groupid_chr","ID",0);
			objArray[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("groupname_vchr","名称",50);
			m_objViewer.m_txtChoicegroup.Columns.AddRange(objArray);
			m_objViewer.m_txtChoicegroup.DisplayMember = "groupname_vchr";
			m_objViewer.m_txtChoicegroup.DataSource = dtRecord;
			m_objViewer.m_txtChoicegroup.IsEnterShow = true;
			// Default text is today's date in yyyy年MM月dd日 form followed by 00时00分, i.e. midnight.
			m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
			// The library and object set here supply the child names that the bind methods look
			// up.
			m_objViewer.dw_1.LibraryList =  clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse"); 
			m_objViewer.dw_1.DataWindowObject = "d_bih_tranfergrouplist";
		}
		internal void m_txtChoicegroupFindItem(string strFindCode,ListView lvwList)
		{
			System.Data.DataTable dtRecord ;
			long lngRes;
			lngRes = this.m_objManage.m_lngSelectGroupIdAndName(strFindCode,out dtRecord);
			// Rows are added only when the return code is positive and the table has rows. The
			// list is not cleared here.
			if ((lngRes > 0)&&(dtRecord != null)&&(dtRecord.Rows.Count > 0))
			{
				for (int i = 0; i < dtRecord.Rows.Count ; i ++)
				{
					// Code goes in the first column, name in sub-item 1 and id in Tag.
					// m_txtChoicegroupSelectItem reads back sub-item 1 and Tag.
					ListViewItem lviItem = lvwList.Items.Add(dtRecord.Rows[i]["USERCODE_CHR"].ToString());
					lviItem.SubItems.Add(dtRecord.Rows[i]["groupname_vchr"].ToString());
					lviItem.Tag=dtRecord.Rows[i]["groupid_chr"].ToString();
				}
			}
		}

		internal void m_txtChoicegroupInitListView(ListView lvwList)
		{
			lvwList.Columns.Add("编号",60,HorizontalAlignment.Left);
			lvwList.Columns.Add("专业组名称",100,HorizontalAlignment.Left);
			lvwList.HeaderStyle=ColumnHeaderStyle.None;
			// 170 covers the two column widths (60 + 100) plus 10.
			lvwList.Width= 170 ;
		}
		internal void m_txtChoicegroupSelectItem(ListViewItem lviSelected)
		{
			// A null selection changes nothing. Otherwise focus moves to the date picker.
			if ( lviSelected != null )
			{
				m_objViewer.m_txtChoicegroup.Text =  lviSelected.SubItems[1].Text ; 
				m_objViewer.m_txtChoicegroup.Tag = lviSelected.Tag;
				m_objViewer.m_dtpBeginDat.Focus();
			}
		}
		#endregion
	}
}
