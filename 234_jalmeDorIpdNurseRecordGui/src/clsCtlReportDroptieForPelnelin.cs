/*
 * Queries order execution rows for one ward and lays them out as labels on a DataWindow report for
 * a nurse-station form. Choosing a ward runs m_lngGetBihTreatBill, which fills m_dtRecord through
 * clsDcl_Report_d_bih, wraps the result in m_dvFilter and calls m_mthCreateReport.
 * m_mthCreateReport applies the radio-button and patient filters through RadioCheckedChanged and
 * expands each filtered order into one row per execution in the dsTemp store. It then sorts dsTemp
 * and copies runs of rows that share a key into three child DataWindows of dw_1 in rotation,
 * padding each run to a fixed row count. BedList narrows the rows to chosen registrations and
 * rebuilds, and PrintTheDwData prints dw_1 and then records the print time. Set_GUI_Apperance must
 * run before anything else, because every other method reads the form through m_objViewer.
 */
namespace jalmeDor.Ipd.Nurse.Record.Gui
{
	#region 引用其它命名空间
	using System;
	using System.Windows.Forms;
	using System.Data;
	using jalmeDor.Base.Gui;
	using jalmeDor.Base.Global.Info;
	using jalmeDor.Pub.Utility;
	using Sybase.DataWindow;

	using jalmeDor.Ipd.ValueObject;
	using jalmeDor.Pub.PrintPreview; 
	using jalmeDor.Ipd.Base.Gui;
	#endregion

	/// <summary>
	///1、用于医嘱单报表控制
	/// </summary>
	internal class clsCtlReportDroptieForPelnelin : clsController_Base
	{
		#region 类成员变量
		/// <summary>
		/// Quoted registration IDs separated by commas, for example 'R1','R2', built by BedList and
		/// spliced into the RowFilter IN clause by RadioCheckedChanged. An empty value means no
		/// patient restriction; m_lngGetBihTreatBill and BedList both reset it to empty before they
		/// do anything else.
		/// </summary>
		private string m_strReg="";//以逗号隔开的住院号
		/// <summary>
		/// Data access object created in the constructor and used for the ward lookup, both order
		/// queries and the print-time update after printing.
		/// </summary>
		private clsDcl_Report_d_bih m_objManage;
		/// <summary>
		/// Raw result of the last query. It is replaced on every call to m_lngGetBihTreatBill
		/// through the out parameter of the query methods.
		/// </summary>
		private DataTable m_dtRecord;//添加一个记录级
		/// <summary>
		/// View over m_dtRecord that every report build reads. It is null after a query that
		/// returned no rows, and m_mthCreateReport then returns at once. RadioCheckedChanged
		/// overwrites its RowFilter on each build.
		/// </summary>
		private DataView m_dvFilter;  //添加一个视图级
		/// <summary>
		/// Search type 0, 1 or 2, taken from the combo index by SelectType and passed to both
		/// queries. It stays 0 until SelectType runs.
		/// </summary>
		private int m_intSerchType;
		//绑定的控件
		private frmReportDroptieForPelnelin m_objViewer;
		#endregion

		#region 构造函数和析构函数
		/// <summary>
		/// Creates only the data access object. The form is bound later by Set_GUI_Apperance, so
		/// the ward and report methods cannot be used before that call.
		/// </summary>
		public clsCtlReportDroptieForPelnelin()
		{
			m_objManage=new clsDcl_Report_d_bih();
		}
		#endregion

		#region 重载函数
		public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
		{
			base.Set_GUI_Apperance(frmMDI_Child_Base_in); //调用基类方法
			// The form must be a frmReportDroptieForPelnelin; any other type throws
			// InvalidCastException here.
			m_objViewer = (frmReportDroptieForPelnelin)frmMDI_Child_Base_in;
		 
		}
		#endregion

		#region 病区
		/// <summary>
		/// 病区初始化方法
		/// </summary>
		/// <param name="lvwList"></param>
		public void m_txtAreaInitListView(ListView lvwList)
		{//初始化病区列表
			//不显示表头
			lvwList.Columns.Add("病区编号",60,HorizontalAlignment.Left);
			lvwList.Columns.Add("病区名称",90,HorizontalAlignment.Left);
			// The two columns (60 and 90 pixels wide) fit inside the 170-pixel list width set
			// below, and the header row is hidden.
			lvwList.HeaderStyle = ColumnHeaderStyle.None;
			lvwList.Width = 170;
		}

		/// <summary>
		/// 通过查找码查询病区信息
		/// </summary>
		/// <param name="strFindCode"></param>
		/// <param name="lvwList"></param>
		public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
		{
			// Filled by the lookup below. It stays untouched when the lookup fails.
			clsBIHArea[] objAreaAy;
			//查询病区
			long lngRes = m_objManage.m_lngFindArea(strFindCode, out objAreaAy);
			// Nothing is added when the lookup returns a non-positive code, null or an empty
			// array. The list is not cleared here, so any items already in it remain.
			if (lngRes > 0 && objAreaAy != null && objAreaAy.Length > 0)
			{
				// With login info, only areas whose trimmed ID is in the user's usable list are
				// kept. Without login info, every area found is shown.
				if (m_objViewer.LoginInfo != null)
				{
					//返回有权限的病区
					System.Collections.IList ilUsableAreaID = m_objViewer.LoginInfo.m_ilUsableAreaID;
					// GetUsableAreaObject returns an ArrayList. ToArray with the element type
					// turns it back into clsBIHArea[] so the loop below can index it. If no area
					// is usable, the list stays empty.
					objAreaAy = (clsBIHArea[])GetUsableAreaObject(objAreaAy, ilUsableAreaID).ToArray(typeof(clsBIHArea));
				}
				for (int i = 0; i < objAreaAy.Length; i++)
				{
					// Column 0 holds the area code and column 1 the area name, and the area ID
					// goes into Tag. m_txtAreaSelectItem reads SubItems[1] and Tag back in exactly
					// this layout.
					ListViewItem lviTemp = lvwList.Items.Add(objAreaAy[i].code);
					lviTemp.SubItems.Add(objAreaAy[i].m_strAreaName);
					lviTemp.Tag = objAreaAy[i].m_strAreaID;
				}
			}
		}

		/// <summary>
		/// 病区
		/// </summary>
		/// <param name="lviSelected"></param>
		public void m_txtAreaSelectItem(ListViewItem lviSelected)
		{
			// A null selection changes nothing and runs no query.
			if (lviSelected != null)
			{//添加相关信息
				// The name is shown in the text box and the ID is kept in Tag.
				// m_lngGetBihTreatBill casts Tag to string, so Tag must hold the string ID stored
				// by m_txtAreaFindItem.
				m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
				m_objViewer.m_txtArea.Tag = lviSelected.Tag;//查询并显示该病区的配伍单   
				// Selecting a ward runs the query again and rebuilds the report right away. The
				// user needs no separate search step.
				this.m_lngGetBihTreatBill();//查询医嘱
			}
		}

		/// <summary>
		/// 返回可用的Area
		/// </summary>
		/// <param name="p_objArea"></param>
		/// <param name="p_ilUsableAreaID"></param>
		/// <returns></returns>
		public System.Collections.ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea,System.Collections.IList p_ilUsableAreaID)
		{
			// Starts empty, so a null or empty input array returns an empty list rather than null.
			System.Collections.ArrayList ilResult = new System.Collections.ArrayList();
			if (p_objArea == null ||p_objArea.Length == 0)
			{
				return ilResult;
			}
			// Keeps input order and tests each entry on its own. Null entries are skipped.
			for (int i = 0; i < p_objArea.Length; i++)
			{
				// Only the area ID is trimmed, not the entries of the usable list. An ID of "01 "
				// matches a usable entry "01", but an entry "01 " matches nothing. The last test
				// drops an object already added, as judged by ArrayList.Contains.
				if (p_objArea[i] != null &&p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) && !ilResult.Contains(p_objArea[i]))
				{
					ilResult.Add(p_objArea[i]);
				}
			}
			return ilResult;
		}

		/// <summary>
		/// 返回可用的RegisterID
		/// </summary>
		/// <param name="p_objItemArr"></param>
		/// <param name="p_ilUsableAreaID"></param>
		/// <returns></returns>
		public System.Collections.ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr,System.Collections.IList p_ilUsableAreaID)
		{
			// Same filter as GetUsableAreaObject, applied to registration objects by their area
			// ID. It returns an empty list for null or empty input.
			System.Collections.ArrayList ilResult = new System.Collections.ArrayList();
			if (p_objItemArr == null ||p_objItemArr.Length == 0)
			{
				return ilResult;
			}
			for (int i = 0; i < p_objItemArr.Length; i++)
			{
				// m_strAREAID_CHR is trimmed before the lookup, for example "05 " is tested as
				// "05". A registration already in the result is not added twice.
				if (p_objItemArr[i] != null &&p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) && !ilResult.Contains(p_objItemArr[i]))
				{
					ilResult.Add(p_objItemArr[i]);
				}
			}
			return ilResult;
		}
		#endregion

		/// <summary>
		/// 查询编码医嘱
		/// </summary>
		internal void m_lngGetBihTreatBill()
		{
			//第一步 获取病区编码 以及住院号信息
			m_strReg="";
			DateTime dtmBeginDat;
			// The area ID comes from the ward text box Tag, which is set either by m_intData from
			// the login info or by choosing a ward in the list.
			string strAreaId = "", strRegisterId = "";
			// A Tag holding a non-string value throws InvalidCastException here. A null Tag passes
			// the cast and is caught by the empty check below.
			strAreaId = (string)this.m_objViewer.m_txtArea.Tag;
			// A missing area ID shows the message and returns before any query. m_strReg has
			// already been cleared, but the report and m_dvFilter keep their previous contents.
			if (string.IsNullOrEmpty(strAreaId))
			{
				MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
				return;
			}			 

			// Parses the displayed text of the begin-date control. SelectType sets its mask and
			// default text, so the text format depends on the chosen search type. The parsed value
			// is passed to the queries as a string again by dtmBeginDat.ToString().
			dtmBeginDat = Convert.ToDateTime(this.m_objViewer.m_dtpBeginDat.Text);
														   	   
			// The trimmed bed text is passed as the registration argument. An empty box passes an
			// empty string.
			strRegisterId = m_objViewer.m_txtBedId.Text.ToString().Trim();
			//长期医嘱一次三次医嘱查询是否查询历史医嘱 0查询 1不查询 查询类型需根据 Type 
			int intIsHis = m_objViewer.m_cboHis.Checked?0:1;
			// m_intNotExec of 1 picks the not-executed query, which takes no history flag.
			// Otherwise intIsHis is sent: 0 when m_cboHis is checked and 1 when it is not. Both
			// calls receive the same stopped, repair and out check boxes plus the global hjalriria
			// enum. Neither return code is checked.
			if (m_objViewer.m_intNotExec == 1)//查询未执行
			{                                                                 
				m_objManage.m_lngGetBihdroptie_notExec(strAreaId, strRegisterId, dtmBeginDat.ToString(), m_intSerchType, m_objViewer.m_strORDERID_VCHR, m_objViewer.m_ckbStoped.Checked, m_objViewer.m_ckbRepare.Checked, m_objViewer.m_ckbOut.Checked, out m_dtRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
			}
			else
			{
				m_objManage.m_lngGetBihdroptie(strAreaId, strRegisterId, dtmBeginDat.ToString(), m_intSerchType, intIsHis, m_objViewer.m_strORDERID_VCHR, m_objViewer.m_ckbStoped.Checked, m_objViewer.m_ckbRepare.Checked, m_objViewer.m_ckbOut.Checked, out m_dtRecord , clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
			}
			// dw_1 is cleared before the result is examined, so an empty result leaves a blank
			// report instead of the previous one.
			this.m_objViewer.dw_1.Reset();
			
			 

			// A non-empty result gets a new view, which drops any earlier RowFilter, and triggers
			// a build. An empty or null result sets m_dvFilter to null, so later builds do nothing
			// until a query returns rows.
			if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
			{
				m_dvFilter = new DataView(m_dtRecord);
				this.m_mthCreateReport();
			}
			else
				m_dvFilter = null;
			return;
		}


		/// <summary>
		/// 根据医嘱类型显示label
		/// </summary>
		public void getTheExecuteType(out int m_intExecuteType, out int ISRECRUIT_INT)
		{
			// Maps the selected radio button to an execute type and a recruit flag. All gives (0,
			// -1), long (1, 0), long re (1, 1), short (2, 0) and short re (2, 1). When no radio
			// matches, the defaults (0, -1) remain.
			m_intExecuteType = 0;
			ISRECRUIT_INT = -1;
			if (m_objViewer.m_rdoALL.Checked)//全部
			{
				m_intExecuteType = 0;
			}
			else if (m_objViewer.m_rdoLong.Checked)//长期医嘱
			{
				m_intExecuteType = 1;
				ISRECRUIT_INT = 0;
			}
			else if (m_objViewer.m_rdoLongRe.Checked)//长期医嘱补录
			{
				m_intExecuteType = 1;
				ISRECRUIT_INT = 1;
			}
			else if (m_objViewer.m_rdoShort.Checked)//临时（一次和次数）
			{
				m_intExecuteType = 2;
				ISRECRUIT_INT = 0;
			}
			else if (m_objViewer.m_rdoShortRe.Checked)//临时医嘱补录
			{
				m_intExecuteType = 2;
				ISRECRUIT_INT = 1;
			}
			// m_rdoTakeMed is tested on its own after the chain above. When checked, it sets the
			// type to 3 and leaves ISRECRUIT_INT as the earlier branches left it.
			if (m_objViewer.m_rdoTakeMed.Checked)
			{
				m_intExecuteType = 3;
			}
		}
		/// <summary>
		/// 打印预览
		/// </summary>
		internal void ViewTheDataWindow()
		{
			try
			{
				// NorbeLio uses DWPrintPreview and every other hjalriria uses frmPrintDialog.
				// Errors are shown in a message box and not rethrown.
				if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.NorbeLio)
				{
				// Both dialogs get dw_1 as last built by m_mthCreateReport. A preview before any
				// build shows whatever dw_1 holds at that moment.
				DWPrintPreview frmPreview = new DWPrintPreview(this.m_objViewer.dw_1);
				frmPreview.ShowDialog();
				}
                else
				{
					frmPrintDialog frmPreview = new frmPrintDialog(this.m_objViewer.dw_1);
					frmPreview.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				clsMessageBox.Show(ex.Message);
			}
		}

		#region 公共方法

		/// <summary>
		/// 初始化数据信息
		/// </summary>
		internal void m_intData()
		{
			//默认护理单元
			m_objViewer.m_txtArea.Text =m_objViewer.LoginInfo.m_strInpatientAreaName;
			// The ward defaults to the login user's inpatient area. The ID goes into Tag because
			// that is where m_lngGetBihTreatBill reads it.
			m_objViewer.m_txtArea.Tag = m_objViewer.LoginInfo.m_strInpatientAreaID;
			//默认查询类型是全部医嘱
			m_objViewer.m_cbbSerchType.SelectedIndex = 0;
			// The end date is the date part of now in the yyyy年MM月dd日 pattern followed by 23时59分,
			// which is the last minute of the current day.
			m_objViewer.m_dtpEndDate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
			// Focus lands on the ward box so the user can type a ward lookup code straight away.
			m_objViewer.m_txtArea.Focus();
		}

		/// <summary>
		/// 直接打印预览数据
		/// </summary>
		internal void PrintTheDwData()
		{
			try
			{
				// Style 1 and style 2 each read their printer name from the XML settings under
				// HISNurseRecord. Any other style leaves PrinterName as it was.
				if (m_objViewer.m_rdoStyle1.Checked)
				{
					//小输液第一版
					string strNames = clsBIHPublic.m_strReadXML("HISNurseRecord",
						"LittleInfusionHY1",
						"AnyOne");
					m_objViewer.dw_1.PrintProperties.PrinterName = strNames;
				}
				else if (m_objViewer.m_rdoStyle2.Checked)
				{
					//小输液第二版
					string strNames = clsBIHPublic.m_strReadXML("HISNurseRecord",
						"LittleInfusionHY2",
						"AnyOne");
					m_objViewer.dw_1.PrintProperties.PrinterName = strNames;
				}
				// The print-time update below runs only after Print returns. An exception from
				// Print or from the update is shown in a message box, and the rest is skipped.
				m_objViewer.dw_1.Print(false,false);

				//打印时修改打印时间
				m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter);
			}
			catch (Exception ex)
			{
				clsMessageBox.Show(ex.Message);
			}
		}
		//查询类型改动
		internal void SelectType()
		{
			// Both branches map combo index 0, 1 and 2 to m_intSerchType 0, 1 and 2 with the same
			// masks and default dates. They differ only in the label wording for the not-executed
			// query.
			if(m_objViewer.m_intNotExec==1)
			{
				switch(m_objViewer.m_cbbSerchType.SelectedIndex)
				{
					// Index 0 uses a date-only mask, defaults to today and shows the date box.
					case 0:
						//查询当天数据
						m_intSerchType = 0;
						m_objViewer.m_lbDesc.Text = "查询当天有效医嘱";
						// Mask is set before Text so the new default text is entered under the new
						// pattern.
						m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
						m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
						m_objViewer.m_dtpBeginDat.Visible = true;
						break;
					// Index 1 hides the date box but still sets it to today, so
					// m_lngGetBihTreatBill still parses a valid date from it.
					case 1:
						//自上次打印以来的医嘱
						m_intSerchType = 1;
						m_objViewer.m_lbDesc.Text = "当天新增医嘱";
						m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
						m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
						m_objViewer.m_dtpBeginDat.Visible = false;
						break;
					// Index 2 switches to a mask with minutes and defaults to midnight of the
					// current day (date followed by 00时00分). The box is shown so the user can
					// choose the start time.
					case 2:
						//于该时间之后新增的医嘱
						m_intSerchType = 2;
						m_objViewer.m_lbDesc.Text = "于该时间之后新增的医嘱";
						m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
						m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
						m_objViewer.m_dtpBeginDat.Visible = true;
						break;
					// The default matches case 0 but leaves Visible unchanged. A box hidden
					// earlier by case 1 stays hidden.
					default:
						m_intSerchType = 0;
						m_objViewer.m_lbDesc.Text = "查询当天有效医嘱";
						m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
						m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
						break;
				}
			}
			else
			{
				switch(m_objViewer.m_cbbSerchType.SelectedIndex)
				{
					// Index 0 in the executed wording uses a date-only mask, defaults to today and
					// shows the date box.
					case 0:
						//查询当天数据
						m_intSerchType = 0;
						m_objViewer.m_lbDesc.Text = "查询当天数据";
						m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
						m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
						m_objViewer.m_dtpBeginDat.Visible = true;

						break;
					// Index 1 hides the date box, but m_lngGetBihTreatBill still parses its text,
					// so a valid default of today is kept in it.
					case 1:
						//自上次打印以来的医嘱
						m_intSerchType = 1;
						m_objViewer.m_lbDesc.Text = "自上次打印以来的新增医嘱";
						m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
						m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
						m_objViewer.m_dtpBeginDat.Visible = false;
						
						break;
					// Index 2 takes a minute-precision start time, defaulting to midnight of the
					// current day.
					case 2:
						//于该时间之后新增的医嘱
						m_intSerchType = 2;
						m_objViewer.m_lbDesc.Text = "于该时间之后新增的医嘱";
						m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
						m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
						m_objViewer.m_dtpBeginDat.Visible = true;

						break;
					// Unlike case 0, Visible is not set here, so the box keeps whatever visibility
					// it had.
					default:
						m_intSerchType = 0;
						m_objViewer.m_lbDesc.Text = "查询当天数据";
						m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
						m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
						break;
				}
					
			}
		}

		/// <summary>
		/// select filter
		/// </summary>
		private void RadioCheckedChanged()
		{
			// Rebuilds the whole filter on each call, so the previous RowFilter is replaced and
			// not combined. The expressions use DataView RowFilter syntax on the raw column names
			// of m_dtRecord.
			string strfilter = "";
			if (m_objViewer.m_rdoALL.Checked)
			{
				// "1=1" is an always-true expression, so the patient clause below can be appended
				// with " and" in every case.
				strfilter = "1=1";
			}
			else if (m_objViewer.m_rdoLong.Checked)
			{
				// Long radio: execute type 1 and ISRECRUIT_INT 0 only.
				strfilter = "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0";
			}
			else if (m_objViewer.m_rdoLongRe.Checked)
			{
				// Long re radio: every row of execute type 1, whatever its ISRECRUIT_INT value.
				strfilter = "EXECUTETYPE_INT = 1";
			}
			else if (m_objViewer.m_rdoShort.Checked)
			{
				strfilter = "EXECUTETYPE_INT = 2 ";
			}
			else if (m_objViewer.m_rdoShortRe.Checked)
			{
				// Short re radio: type-2 rows plus any row with a positive ATTACHTIMES_INT.
				// m_mthCreateReport then sizes those rows with the attach count.
				strfilter = "(EXECUTETYPE_INT = 2 or ATTACHTIMES_INT >0)";
			}
			else if (m_objViewer.m_rdoTakeMed.Checked)
			{
				strfilter = "EXECUTETYPE_INT = 3";
			}
			// With m_strReg "'R1','R2'" and the long radio checked, the result is "EXECUTETYPE_INT
			// = 1 and ISRECRUIT_INT = 0 and registerid_chr in ('R1','R2')".
			if (!string.IsNullOrEmpty(m_strReg))
				strfilter += " and registerid_chr in ("+m_strReg+")";
			// m_dvFilter must be non-null here. Its only caller, m_mthCreateReport, returns before
			// calling when it is null.
			m_dvFilter.RowFilter = strfilter;
		}

		/// <summary>
		/// 病人列表
		/// </summary>
		internal void BedList()
		{
			// Clearing the selection first means a cancelled dialog rebuilds the report for every
			// patient again.
			m_strReg="";
			System.Collections.ArrayList arl=new System.Collections.ArrayList();
			// The dialog receives the view as last filtered, so it lists only patients that passed
			// the radio filter and any previous patient choice.
			frmPatientList frmPatientList1=new frmPatientList(this.m_dvFilter);
			// Only OK builds a new patient list. Any other result falls through to the rebuild
			// with m_strReg empty.
			if(frmPatientList1.ShowDialog()==System.Windows.Forms.DialogResult.OK)
			{
				arl=frmPatientList1.m_arrRegId;
				string strValue="";
				for(int i=0;i<arl.Count;i++)
				{
					// Each ID is wrapped in single quotes and followed by a comma. IDs R1 and R2
					// give "'R1','R2',", and the trim below removes the final comma.
					strValue+="'"+arl[i]+"',";
				}
				strValue=strValue.TrimEnd(",".ToCharArray());
				// OK with nothing chosen returns without rebuilding. m_strReg is already empty,
				// but the shown report still holds the earlier selection until the next build.
				if (strValue == "")
				{
					return;
				}
				m_strReg=strValue;
			}
			// Rebuilds the report with the new patient clause. After a cancel, the rebuild uses no
			// patient clause.
			this.m_mthCreateReport();
		}

		/// <summary>
		/// 生成报表
		/// </summary>
		/// <returns></returns>
		public void m_mthCreateReport()
		{
			// No rows from the last query means nothing to build. The report area was already
			// cleared by m_lngGetBihTreatBill.
			if (m_dvFilter == null)
			{
				return;
			}
			// The filter is applied first, so every loop below walks only the rows that pass the
			// radio and patient filters.
			RadioCheckedChanged();
			
			try
			{
				// The waiting animation is closed in the finally block below, even when a parse or
				// DataWindow call throws.
				clsBIHPublic.PlayAvi("findFILE.avi", "正在生成单据，请稍候...");
				#region 配伍单
				decimal piciindex=1;
				// Layout 1 is built here. Every other case, including layout 2, takes the
				// whole-hjalriria layout below.
				if (m_objViewer.m_rdoStyle1.Checked)//小输液瓶子第1版
				{
					int count, newrow;
					string[] str;
					string strbedcode;
					int times;
					decimal recipeno, isrecruit, attachtimes;
					DataWindowChild childdata1, childdata2, childdata3, childdata;
					int flag;
					// dw_1 and dsTemp are both loaded from the same library and reset on every
					// build, so no rows from an earlier build remain.
					m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
					m_objViewer.dw_1.DataWindowObject = null;
					//第1版
					m_objViewer.dw_1.DataWindowObject = "d_bih_droptie_pelnelin";
				    m_objViewer.dw_1.Reset();	//数据归零
					m_objViewer.dw_1.SetRedrawOff();
					//主数据链接1
					m_objViewer.dsTemp.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
					m_objViewer.dsTemp.DataWindowObject = null;
					//第一版
					m_objViewer.dsTemp.DataWindowObject = "d_bih_droptie_child";
					m_objViewer.dsTemp.Reset();	//数据归零
					m_objViewer.dsTemp.SetRedrawOff();
					// Each filtered order row decides how many label rows it produces (count) and
					// the time text for each of them (str).
					for (flag = 0; flag < m_dvFilter.Count; flag++)
					{
						string strisrecruit = m_dvFilter[flag]["ISRECRUIT_INT"].ToString();
						string strrepare = m_dvFilter[flag]["REPARE_INT"].ToString();
						// A recruit row (ISRECRUIT_INT "1") gives exactly one label. Its time text
						// is "已停止" when EXECUTEDATE_VCHR says so, and a single space otherwise.
						if (strisrecruit == "1")
						{
							str = new string[1];
							if (m_dvFilter[flag]["EXECUTEDATE_VCHR"].ToString() == "已停止")
							{
								str[0] = "已停止";
							}
							else
							{
								str[0] = " ";
							}
							count = 1;
						}
						else if (strrepare == "1")
						{
							str = new string[1];
							str[0] = "补漏执行";
							count = 1;
						}
						else
						{
							// Execute type 1 takes its times from EXECUTEDATE_VCHR and every other
							// type from TEXECTIME_VCHR. Full-width commas become ASCII commas
							// before the split, so "8:00，16:00" becomes ["8:00", "16:00"].
							if (m_dvFilter[flag]["EXECUTETYPE_INT"].ToString() == "1")
							{
								str = m_dvFilter[flag]["EXECUTEDATE_VCHR"].ToString().Replace('，', ',').Split(",".ToCharArray());
							}
							else
							{
								str = m_dvFilter[flag]["TEXECTIME_VCHR"].ToString().Replace('，', ',').Split(",".ToCharArray());
							}
							// The label count comes from TIMES_INT, not from the number of split
							// times. int.Parse throws on an empty value, and the exception leaves
							// this method through the finally block.
							count = int.Parse(m_dvFilter[flag]["TIMES_INT"].ToString());
						}

						// Each execution gets its own dsTemp row, numbered 1 to count in the
						// ATTACHTIMES column. That number is part of the grouping key used later.
						for (times = 0; times < count; times++)
						{
							newrow = m_objViewer.dsTemp.InsertRow();
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_ATTACHTIMES_INT", times+1);
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDER_ORDERID_CHR", m_dvFilter[flag]["ORDERID_CHR"].ToString());
							m_objViewer.dsTemp.SetItemString(newrow, "T_BSE_DEPTDESC_DEPTNAME_VCHR", m_dvFilter[flag]["DEPTNAME_VCHR"].ToString());
							// The bed code gets a "*" prefix when PSTATUS_INT is not "1" or the
							// patient's area differs from the executing area. Bed 12 then prints
							// as *12. The prefix also becomes part of the grouping key.
							if (m_dvFilter[flag]["PSTATUS_INT"].ToString() != "1" || m_dvFilter[flag]["AREAID_CHR"].ToString() != m_dvFilter[flag]["EXEAREAID_CHR"].ToString())
								m_objViewer.dsTemp.SetItemString(newrow, "T_BSE_BED_CODE_CHR", "*" + m_dvFilter[flag]["CODE_CHR"].ToString());
							else
								m_objViewer.dsTemp.SetItemString(newrow, "T_BSE_BED_CODE_CHR", m_dvFilter[flag]["CODE_CHR"].ToString());
							m_objViewer.dsTemp.SetItemString(newrow, "t_opr_bih_registerdetail_LASTNAME_VCHR", m_dvFilter[flag]["LASTNAME_VCHR"].ToString());
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_SETUSAGE_ORDERID_VCHR", m_dvFilter[flag]["ORDERID_VCHR"].ToString());//医嘱一组
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_EXECUTETYPE_INT", decimal.Parse(m_dvFilter[flag]["EXECUTETYPE_INT"].ToString()));
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_RECIPENO_INT", decimal.Parse(m_dvFilter[flag]["RECIPENO_INT"].ToString()));
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDER_REGISTERID_CHR", m_dvFilter[flag]["REGISTERID_CHR"].ToString());
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDER_NAME_VCHR", m_dvFilter[flag]["NAME_VCHR"].ToString());
							decimal decDosage;
							decDosage = 0;
							// TryParse leaves decDosage at 0 for an empty or unparsable dosage, so
							// that column never throws. The decimal.Parse and DateTime.Parse calls
							// below do throw on such values.
							decimal.TryParse(m_dvFilter[flag]["DOSAGE_DEC"].ToString(), out decDosage);
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_DOSAGE_DEC", decDosage);
							// The orgdosage column is filled only when the global hjalriria is
							// QuanoRia, and the copies into the children below follow the same
							// rule.
							if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.QuanoRia)
							{
								m_objViewer.dsTemp.SetItemString(newrow, "orgdosage", m_dvFilter[flag]["orgdosage"].ToString());
							}
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDER_DOSAGEUNIT_CHR", m_dvFilter[flag]["DOSAGEUNIT_CHR"].ToString());
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDER_EXECFREQNAME_CHR", m_dvFilter[flag]["EXECFREQNAME_CHR"].ToString());
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDER_DOSETYPENAME_CHR", m_dvFilter[flag]["DOSETYPENAME_CHR"].ToString());
							
							// When the number of time entries equals count, each label gets its
							// own entry. Otherwise every label repeats the first one. TIMES_INT 3
							// with "8:00,12:00,16:00" gives one time per label, while TIMES_INT 2
							// with the same text prints 8:00 on both.
							if (count == str.Length)
							{
								m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR", str[times]);
							}
							else
							{
								m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR", str[0]);
							}
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDEREXECUTE_CREATOR_CHR", m_dvFilter[flag]["CREATOR_CHR"].ToString());
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT", decimal.Parse(m_dvFilter[flag]["ISRECRUIT_INT"].ToString()));
							m_objViewer.dsTemp.SetItemDateTime(newrow, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT", DateTime.Parse(m_dvFilter[flag]["CREATEDATE_DAT"].ToString()));
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_GET_DEC", decimal.Parse(m_dvFilter[flag]["GET_DEC"].ToString()));
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDAYS_INT", decimal.Parse(m_dvFilter[flag]["EXECUTEDAYS_INT"].ToString()));
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDEREXECUTE_ISFIRST_INT", decimal.Parse(m_dvFilter[flag]["ISFIRST_INT"].ToString()));
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_OUTGETMEDDAYS_INT", decimal.Parse(m_dvFilter[flag]["OUTGETMEDDAYS_INT"].ToString()));
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDER_GETUNIT_CHR", m_dvFilter[flag]["GETUNIT_CHR"].ToString());
							m_objViewer.dsTemp.SetItemString(newrow, "t_opr_bih_order_spec_vchr", m_dvFilter[flag]["spec_vchr"].ToString());
						}
					}

					// No SetSort is called in this branch, so the sort uses the criteria already
					// held by the dsTemp object. CalculateGroups then recomputes group breaks for
					// the new order.
					m_objViewer.dsTemp.Sort();
					m_objViewer.dsTemp.CalculateGroups();
					m_objViewer.dsTemp.SetRedrawOn();
					m_objViewer.dsTemp.Refresh();

					#region 处理tempdata赋值到主data
					// Distribution into the three children happens only when at least one label
					// row was made.
					if (m_objViewer.dsTemp.RowCount > 0)
					{
						childdata1 = m_objViewer.dw_1.GetChild("dw_1");
						childdata2 = m_objViewer.dw_1.GetChild("dw_2");
						childdata3 = m_objViewer.dw_1.GetChild("dw_3");
						
						// When system setting 1060 is "1", every child shows the print-time text
						// and hides compute_1 and compute_2.
						if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1060", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
						{
							childdata1.Modify("t_printtime.visible='1'");
							childdata2.Modify("t_printtime.visible='1'");
							childdata3.Modify("t_printtime.visible='1'");

							childdata1.Modify("compute_1.visible='0'");
							childdata2.Modify("compute_1.visible='0'");
							childdata3.Modify("compute_1.visible='0'");
							childdata1.Modify("compute_2.visible='0'");
							childdata2.Modify("compute_2.visible='0'");
							childdata3.Modify("compute_2.visible='0'");

							childdata1.Modify("t_printtime.text = '" + m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd") + "'");
							childdata2.Modify("t_printtime.text = '" + m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd") + "'");
							childdata3.Modify("t_printtime.text = '" + m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd") + "'");

						}

						// flag is reused as the rotation counter. It starts at 1 with child 1
						// current, so key changes move to child 2, child 3, child 1 and so on.
						flag = 1;
						childdata = childdata1;
						// The current key (bed, recipe number, recruit flag and attach number) is
						// seeded from row 1, since DataWindow rows are numbered from 1.
						strbedcode = m_objViewer.dsTemp.GetItemString(1, "T_BSE_BED_CODE_CHR");
						recipeno = m_objViewer.dsTemp.GetItemDecimal(1, "T_OPR_BIH_ORDER_RECIPENO_INT");
						isrecruit = m_objViewer.dsTemp.GetItemDecimal(1, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT");
						attachtimes = m_objViewer.dsTemp.GetItemDecimal(1, "T_OPR_BIH_ORDER_ATTACHTIMES_INT");

						for (times = 1; times <= m_objViewer.dsTemp.RowCount; times++)
						{
							// A row with the same four-part key as the current run is appended to
							// the current child. A different key closes the run in the else
							// branch.
							if (strbedcode == m_objViewer.dsTemp.GetItemString(times, "T_BSE_BED_CODE_CHR") &&
								recipeno == m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDER_RECIPENO_INT") &&
								isrecruit == m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT") &&
								attachtimes == m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDER_ATTACHTIMES_INT"))
							{
								// InsertRow(0) adds the row after the last row of the child.
								newrow = childdata.InsertRow(0);
								childdata.SetItemString(newrow, "T_BSE_BED_CODE_CHR", m_objViewer.dsTemp.GetItemString(times, "T_BSE_BED_CODE_CHR"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_RECIPENO_INT", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDER_RECIPENO_INT"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_ATTACHTIMES_INT", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDER_ATTACHTIMES_INT"));

								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_ORDERID_CHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_BIH_ORDER_ORDERID_CHR"));
								childdata.SetItemString(newrow, "T_BSE_DEPTDESC_DEPTNAME_VCHR", m_objViewer.dsTemp.GetItemString(times, "T_BSE_DEPTDESC_DEPTNAME_VCHR"));
								childdata.SetItemString(newrow, "t_opr_bih_registerdetail_LASTNAME_VCHR", m_objViewer.dsTemp.GetItemString(times, "t_opr_bih_registerdetail_LASTNAME_VCHR"));
								childdata.SetItemString(newrow, "T_OPR_SETUSAGE_ORDERID_VCHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_SETUSAGE_ORDERID_VCHR"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_EXECUTETYPE_INT", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDER_EXECUTETYPE_INT"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_REGISTERID_CHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_BIH_ORDER_REGISTERID_CHR"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_DOSAGE_DEC", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDER_DOSAGE_DEC"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_DOSAGEUNIT_CHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_BIH_ORDER_DOSAGEUNIT_CHR"));
								if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.QuanoRia)
								{
									childdata.SetItemString(newrow, "orgdosage", m_objViewer.dsTemp.GetItemString(times, "orgdosage"));
								}
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_NAME_VCHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_BIH_ORDER_NAME_VCHR"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_EXECFREQNAME_CHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_BIH_ORDER_EXECFREQNAME_CHR"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_DOSETYPENAME_CHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_BIH_ORDER_DOSETYPENAME_CHR"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR"));
								childdata.SetItemDateTime(newrow, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT", m_objViewer.dsTemp.GetItemDateTime(times, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT"));

								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_GET_DEC", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDER_GET_DEC"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDAYS_INT", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDAYS_INT"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDEREXECUTE_ISFIRST_INT", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDEREXECUTE_ISFIRST_INT"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_OUTGETMEDDAYS_INT", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDER_OUTGETMEDDAYS_INT"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_GETUNIT_CHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_BIH_ORDER_GETUNIT_CHR"));
								childdata.SetItemString(newrow, "t_opr_bih_order_spec_vchr", m_objViewer.dsTemp.GetItemString(times, "t_opr_bih_order_spec_vchr"));
								
							}
							else
							{
								// Before moving on, the current child is padded to a multiple of
								// m_intRowCount with placeholder rows that carry the old key and
								// the order ID text "orderid". With m_intRowCount 4 and 6 rows, 6
								// % 4 = 2, so 2 rows are added to reach 8.
								if (childdata.RowCount % m_objViewer.m_intRowCount != 0)
								{
									int temp= m_objViewer.m_intRowCount - childdata.RowCount%m_objViewer.m_intRowCount;
									for (int k = 0; k < temp; k++)
									{
										int introw = childdata.InsertRow(0);
										//补充行，这里有个小bug,解决方案：不以BED_CODE_CHR为key，改用大key: BED_CODE_CHR && 医嘱无纸化时序，
										//追加条件 且 医嘱无纸化时序 相同,追加条件后微细影响是可能部分医嘱的无纸化时序认为相同.。
										childdata.SetItemString(introw, "T_BSE_BED_CODE_CHR", strbedcode);
										childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_RECIPENO_INT", recipeno);
										childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT", isrecruit);
										childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_ATTACHTIMES_INT", attachtimes);
										childdata.SetItemString(introw, "T_OPR_BIH_ORDER_ORDERID_CHR", "orderid");
									}
								}
								// flag % 3 picks the next child: 1 gives child 2, 2 gives child 3
								// and 0 gives child 1. flag is then incremented for the next
								// change.
								if (flag % 3 == 0)
								{
									childdata =childdata1;
									flag++;
								}
								else if (flag % 3 == 1)
								{
									childdata = childdata2;
									flag++;
								}
								else if (flag % 3 == 2)
								{
									childdata = childdata3;
									flag++;
								}
								// The new key is taken from the current row before that row is
								// copied, so the row opens the new run in the newly chosen child.
								strbedcode = m_objViewer.dsTemp.GetItemString(times, "T_BSE_BED_CODE_CHR");
								recipeno = m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDER_RECIPENO_INT");
								isrecruit = m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT");
								attachtimes = m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDER_ATTACHTIMES_INT");

								newrow = childdata.InsertRow(0);
								childdata.SetItemString(newrow, "T_BSE_BED_CODE_CHR", m_objViewer.dsTemp.GetItemString(times, "T_BSE_BED_CODE_CHR"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_RECIPENO_INT", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDER_RECIPENO_INT"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_ATTACHTIMES_INT", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDER_ATTACHTIMES_INT"));

								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_ORDERID_CHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_BIH_ORDER_ORDERID_CHR"));
								childdata.SetItemString(newrow, "T_BSE_DEPTDESC_DEPTNAME_VCHR", m_objViewer.dsTemp.GetItemString(times, "T_BSE_DEPTDESC_DEPTNAME_VCHR"));
								childdata.SetItemString(newrow, "t_opr_bih_registerdetail_LASTNAME_VCHR", m_objViewer.dsTemp.GetItemString(times, "t_opr_bih_registerdetail_LASTNAME_VCHR"));
								childdata.SetItemString(newrow, "T_OPR_SETUSAGE_ORDERID_VCHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_SETUSAGE_ORDERID_VCHR"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_EXECUTETYPE_INT", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDER_EXECUTETYPE_INT"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_REGISTERID_CHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_BIH_ORDER_REGISTERID_CHR"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_DOSAGE_DEC", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDER_DOSAGE_DEC"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_DOSAGEUNIT_CHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_BIH_ORDER_DOSAGEUNIT_CHR"));
								if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.QuanoRia)
								{
									childdata.SetItemString(newrow, "orgdosage", m_objViewer.dsTemp.GetItemString(times, "orgdosage"));
								}
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_NAME_VCHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_BIH_ORDER_NAME_VCHR"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_EXECFREQNAME_CHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_BIH_ORDER_EXECFREQNAME_CHR"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_DOSETYPENAME_CHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_BIH_ORDER_DOSETYPENAME_CHR"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR"));
								childdata.SetItemDateTime(newrow, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT", m_objViewer.dsTemp.GetItemDateTime(times, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT"));

								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_GET_DEC", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDER_GET_DEC"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDAYS_INT", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDAYS_INT"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDEREXECUTE_ISFIRST_INT", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDEREXECUTE_ISFIRST_INT"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_OUTGETMEDDAYS_INT", m_objViewer.dsTemp.GetItemDecimal(times, "T_OPR_BIH_ORDER_OUTGETMEDDAYS_INT"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_GETUNIT_CHR", m_objViewer.dsTemp.GetItemString(times, "T_OPR_BIH_ORDER_GETUNIT_CHR"));
								childdata.SetItemString(newrow, "t_opr_bih_order_spec_vchr", m_objViewer.dsTemp.GetItemString(times, "t_opr_bih_order_spec_vchr"));
								
							}
						}
						// The last run never reaches the else branch, so the child it ended in is
						// padded here in the same way.
						if (childdata.RowCount % m_objViewer.m_intRowCount != 0)
						{
							int temp = m_objViewer.m_intRowCount - childdata.RowCount % m_objViewer.m_intRowCount;
							for (int k = 0; k < temp; k++)
							{
								int introw = childdata.InsertRow(0);
								childdata.SetItemString(introw, "T_BSE_BED_CODE_CHR", strbedcode);
								childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_RECIPENO_INT", recipeno);
								childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT", isrecruit);
								childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_ATTACHTIMES_INT", attachtimes);
								childdata.SetItemString(introw, "T_OPR_BIH_ORDER_ORDERID_CHR", "orderid");
							}
						}

						// All three children are sorted on the same five columns ascending.
						// Padding rows carry their run's key, so they sort into that run and not
						// to the end. CalculateGroups refreshes the group breaks afterwards.
						childdata1.SetSort("t_bse_bed_code_chr A, t_opr_bih_order_recipeno_int A, t_opr_bih_orderexecute_isrecruit_int A, t_opr_bih_order_attachtimes_int A, t_opr_bih_order_orderid_chr A ");
						childdata1.Sort();
						childdata1.CalculateGroups();

						childdata2.SetSort("t_bse_bed_code_chr A, t_opr_bih_order_recipeno_int A, t_opr_bih_orderexecute_isrecruit_int A, t_opr_bih_order_attachtimes_int A, t_opr_bih_order_orderid_chr A ");
						childdata2.Sort();
						childdata2.CalculateGroups();

						childdata3.SetSort("t_bse_bed_code_chr A, t_opr_bih_order_recipeno_int A, t_opr_bih_orderexecute_isrecruit_int A, t_opr_bih_order_attachtimes_int A, t_opr_bih_order_orderid_chr A ");
						childdata3.Sort();
						childdata3.CalculateGroups();

						// The print-time text is set whatever the 1060 setting is. That setting
						// only controls whether the text is visible.
						childdata1.Modify("t_printtime.text = '" + m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd") + "'");
						childdata2.Modify("t_printtime.text = '" + m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd") + "'");
						childdata3.Modify("t_printtime.text = '" + m_objViewer.dtPrintTime.Value.ToString("yyyy-MM-dd") + "'");


						// Redraw on dw_1 is turned back on only in this branch, after all child
						// rows are in place.
						m_objViewer.dw_1.SetRedrawOn();
						m_objViewer.dw_1.Refresh();
						m_objViewer.dw_1.PrintProperties.Preview = false;
					}
					#endregion
					#endregion 
				}
				else //全院版本
				{
					#region 小输液瓶子标签
				    // Hospital-wide layout: dw_1 uses d_bih_droptie_hy, and dsTemp's library is
				    // looked up for the d_bih_droptie object specifically.
				    m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
					m_objViewer.dw_1.DataWindowObject = null;
					//第1版
					m_objViewer.dw_1.DataWindowObject = "d_bih_droptie_hy";
					m_objViewer.dw_1.Reset();	//数据归零
					m_objViewer.dw_1.SetRedrawOff();

					//主数据链接1
					m_objViewer.dsTemp.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("ipd.nurse.record", "d_bih_droptie");
					m_objViewer.dsTemp.DataWindowObject = null;
					//第一版
					m_objViewer.dsTemp.DataWindowObject = "d_bih_droptie";
					m_objViewer.dsTemp.Reset();	//数据归零
                    m_objViewer.dsTemp.SetRedrawOff();
					//查询日期
					string strDate;
					//当日日期
					int ij = System.DateTime.Today.Day;
					// Together with ij, this holds the day of the month of the current date and of
					// the next day. They are printed as the orderdate text, for example 15日 and
					// 16日. At the end of a month the next day wraps, giving 31 and 1.
					int jj = (System.DateTime.Today.AddDays(1)).Day;

					int attachtimes = 0;
					int i;
					int j = 0;
					string[] strGroup;
					int newrow;
					DataRow objvodrd = null;
					int executetype = 0;

					// attachtimes is reset for each order, so an attach count found for one order
					// never carries over to the next.
					for (i = 0; i < this.m_dvFilter.Count; i++)
					{
						objvodrd = m_dvFilter[i].Row;
						attachtimes = 0;
						executetype = Convert.ToInt32(objvodrd["executetype_int"].ToString());
						// Attach counts are read only when the All or Short re radio is checked.
						// With any other radio, attachtimes stays 0.
						if (this.m_objViewer.m_rdoALL.Checked == true || this.m_objViewer.m_rdoShortRe.Checked == true)
						{

							if (objvodrd["attachtimes_int"] != System.DBNull.Value)
							{
								// TimeSpan.Parse("1") is one day. An order whose start date is the
								// current date gives a difference of 0, which is below one day, so
								// ATTACHTIMES_INT is used. An order that started the day before
								// gives exactly one day, so "0" is used.
								strDate = System.DateTime.Now.Date - DateTime.Parse(objvodrd["startdate_dat"].ToString()).Date < TimeSpan.Parse("1") ? objvodrd["attachtimes_int"].ToString() : "0";
								// A result of "0" leaves attachtimes at 0. Any other text is
								// parsed as the attach count.
								if (strDate != "0")
								{
									attachtimes = int.Parse(strDate);

								}
							}



						}
						string strisrecruit = objvodrd["ISRECRUIT_INT"].ToString();
						string strrepare = objvodrd["REPARE_INT"].ToString();
						if (!string.IsNullOrEmpty(objvodrd["serialno_int"].ToString()))//无纸化时序
							piciindex = Convert.ToInt32(objvodrd["serialno_int"]);
						// Recruit and repair rows are handled as in the style-1 branch: one label
						// each, with the stopped text, a space or 补漏执行.
						if (strisrecruit == "1")
						{
							strGroup = new string[1];
							if (objvodrd["EXECUTEDATE_VCHR"].ToString() == "已停止")
							{
								strGroup[0] = "已停止";
							}
							else
							{
								strGroup[0] = " ";
							}
							j = 1;
						}
						else if (strrepare == "1")
						{
							strGroup = new string[1];
							strGroup[0] = "补漏执行";
							j = 1;
						}
						else
						{

							// Times are split as in style 1: execute type 1 from EXECUTEDATE_VCHR,
							// other types from TEXECTIME_VCHR, with full-width commas first turned
							// into ASCII commas.
							if (objvodrd["EXECUTETYPE_INT"].ToString() == "1")
							{
								strGroup = objvodrd["EXECUTEDATE_VCHR"].ToString().Replace('，', ',').Split(",".ToCharArray());
							}
							else
							{
								strGroup = objvodrd["TEXECTIME_VCHR"].ToString().Replace('，', ',').Split(",".ToCharArray());
							}
							// With Short re checked, a long order makes only its attach count of
							// labels, and a type-2 order makes TIMES_INT plus attach. A long order
							// with attach 2 gives 2 labels. A type-2 order with TIMES_INT 1 and
							// attach 2 gives 3.
							if (this.m_objViewer.m_rdoShortRe.Checked)
							{
								j = attachtimes;
								if (executetype == 2)
								{
									j = int.Parse(objvodrd["TIMES_INT"].ToString()) + attachtimes;
								}
							}
							else
								j = int.Parse(objvodrd["TIMES_INT"].ToString()) + attachtimes;

						}
						// Counts the labels of this order that have already taken the current day
						// for their orderdate.
						int ij1 = 0;
						// One dsTemp row per label, numbered 1 to j in the ATTACHTIMES column,
						// which is part of the grouping key below.
						for (int k = 0; k < j; k++)
						{
							newrow = m_objViewer.dsTemp.InsertRow();
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_ATTACHTIMES_INT", k + 1);
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDER_ORDERID_CHR", m_dvFilter[i]["ORDERID_CHR"].ToString());
							m_objViewer.dsTemp.SetItemString(newrow, "T_BSE_DEPTDESC_DEPTNAME_VCHR", m_dvFilter[i]["DEPTNAME_VCHR"].ToString());
							if (m_dvFilter[i]["PSTATUS_INT"].ToString() != "1" || m_dvFilter[i]["AREAID_CHR"].ToString() != m_dvFilter[i]["EXEAREAID_CHR"].ToString())
								m_objViewer.dsTemp.SetItemString(newrow, "T_BSE_BED_CODE_CHR", "*" + m_dvFilter[i]["CODE_CHR"].ToString());
							else
								m_objViewer.dsTemp.SetItemString(newrow, "T_BSE_BED_CODE_CHR", m_dvFilter[i]["CODE_CHR"].ToString());
							m_objViewer.dsTemp.SetItemString(newrow, "t_opr_bih_registerdetail_LASTNAME_VCHR", objvodrd["LASTNAME_VCHR"].ToString());
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_SETUSAGE_ORDERID_VCHR", m_dvFilter[i]["ORDERID_VCHR"].ToString());//医嘱一组
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_EXECUTETYPE_INT", decimal.Parse(m_dvFilter[i]["EXECUTETYPE_INT"].ToString()));
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_RECIPENO_INT", decimal.Parse(m_dvFilter[i]["RECIPENO_INT"].ToString()));
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDER_REGISTERID_CHR", m_dvFilter[i]["REGISTERID_CHR"].ToString());
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDER_NAME_VCHR", m_dvFilter[i]["NAME_VCHR"].ToString());
							decimal decDosage;
							decDosage = 0;
							decimal.TryParse(m_dvFilter[i]["DOSAGE_DEC"].ToString(), out decDosage);
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_DOSAGE_DEC", decDosage);
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDER_DOSAGEUNIT_CHR", m_dvFilter[i]["DOSAGEUNIT_CHR"].ToString());
							if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.QuanoRia)
							{
								m_objViewer.dsTemp.SetItemString(newrow, "orgdosage", m_dvFilter[i]["orgdosage"].ToString());
							}
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDER_EXECFREQNAME_CHR", m_dvFilter[i]["EXECFREQNAME_CHR"].ToString());
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDER_DOSETYPENAME_CHR", m_dvFilter[i]["DOSETYPENAME_CHR"].ToString());

							// Same time rule as style 1, using j as the label count: one time per
							// label only when j equals the number of split entries, otherwise the
							// first entry on every label.
							if (j == strGroup.Length)
							{
								m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR", strGroup[k]);
							}
							else
							{
								m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR", strGroup[0]);
							}
							// A null RECIPENO2_INT is stored as 0, so the later GetItemDecimal
							// reads of that column see a number.
							if (objvodrd["recipeno2_int"] != System.DBNull.Value)
							{
								m_objViewer.dsTemp.SetItemDecimal(newrow, "t_opr_bih_order_recipeno2_int", decimal.Parse(objvodrd["recipeno2_int"].ToString()));
							}
							else
							{
								m_objViewer.dsTemp.SetItemDecimal(newrow, "t_opr_bih_order_recipeno2_int", 0);
							}
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDEREXECUTE_CREATOR_CHR", m_dvFilter[i]["CREATOR_CHR"].ToString());
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT", decimal.Parse(m_dvFilter[i]["ISRECRUIT_INT"].ToString()));
							m_objViewer.dsTemp.SetItemDateTime(newrow, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT", DateTime.Parse(m_dvFilter[i]["CREATEDATE_DAT"].ToString()));
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_GET_DEC", decimal.Parse(m_dvFilter[i]["GET_DEC"].ToString()));
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDAYS_INT", decimal.Parse(m_dvFilter[i]["EXECUTEDAYS_INT"].ToString()));
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDEREXECUTE_ISFIRST_INT", decimal.Parse(m_dvFilter[i]["ISFIRST_INT"].ToString()));
							m_objViewer.dsTemp.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_OUTGETMEDDAYS_INT", decimal.Parse(m_dvFilter[i]["OUTGETMEDDAYS_INT"].ToString()));
							m_objViewer.dsTemp.SetItemString(newrow, "T_OPR_BIH_ORDER_GETUNIT_CHR", m_dvFilter[i]["GETUNIT_CHR"].ToString());
							m_objViewer.dsTemp.SetItemString(newrow, "t_opr_bih_order_spec_vchr", m_dvFilter[i]["spec_vchr"].ToString());
							#region 批次
							// For orders that are not type 2, the first attachtimes labels show
							// the current day and the rest show the next day. With TIMES_INT 3 and
							// attach 1, label 1 shows ij日 and labels 2 and 3 show jj日. With attach
							// 0, every label shows the next day.
							if (executetype != 2)
							{ //长期
								if ((attachtimes <= 0 || ij1 >= attachtimes))
								{
									m_objViewer.dsTemp.SetItemString(newrow, "orderdate", jj + "日");
								}
								else
								{
									m_objViewer.dsTemp.SetItemString(newrow, "orderdate", ij + "日");
									ij1++;
								}
							}
							else
							{
								//医嘱无纸化批次
								m_objViewer.dsTemp.SetItemString(newrow, "orderdate", ij + "日");
							}

							#endregion
						}
					}

					// This branch sets the sort explicitly to the same five columns used for the
					// children. Rows sharing a key then sit together for the distribution loop.
					m_objViewer.dsTemp.SetSort("t_bse_bed_code_chr A, t_opr_bih_order_recipeno_int A, t_opr_bih_orderexecute_isrecruit_int A, t_opr_bih_order_attachtimes_int A, t_opr_bih_order_orderid_chr A ");
					m_objViewer.dsTemp.Sort();
					m_objViewer.dsTemp.CalculateGroups();
					m_objViewer.dsTemp.SetRedrawOn();
					m_objViewer.dsTemp.Refresh();

					#region 处理tempdata赋值到主data
					if (m_objViewer.dsTemp.RowCount > 0)
					{
						DataWindowChild childdata1 = m_objViewer.dw_1.GetChild("dw_1");
						DataWindowChild childdata2 = m_objViewer.dw_1.GetChild("dw_2");
						DataWindowChild childdata3 = m_objViewer.dw_1.GetChild("dw_3");
						// With setting 1060 at "1", the per-label day is hidden and a day-of-month
						// print-time label ("dd日") is shown in its place.
						if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1060", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
						{
							childdata1.Modify("orderdate.visible='0'");
							childdata2.Modify("orderdate.visible='0'");
							childdata3.Modify("orderdate.visible='0'");
							childdata1.Modify("t_printtime.visible='1'");
							childdata2.Modify("t_printtime.visible='1'");
							childdata3.Modify("t_printtime.visible='1'");
							childdata1.Modify("t_printtime.text = '" + m_objViewer.dtPrintTime.Value.ToString("dd") + "日'");
							childdata2.Modify("t_printtime.text = '" + m_objViewer.dtPrintTime.Value.ToString("dd") + "日'");
							childdata3.Modify("t_printtime.text = '" + m_objViewer.dtPrintTime.Value.ToString("dd") + "日'");
						}

						// Rotation counter for this branch. It starts at 1 with child 1 current,
						// so each move goes to child 2, then child 3, then child 1.
						int iOnepagecont = 1;

						DataWindowChild childdata = childdata1;

						string strbedcode = m_objViewer.dsTemp.GetItemString(1, "T_BSE_BED_CODE_CHR");
						//全院条码扩展
						decimal recipeno = m_objViewer.dsTemp.GetItemDecimal(1, "T_OPR_BIH_ORDER_RECIPENO_INT");
						decimal recipeno2= m_objViewer.dsTemp.GetItemDecimal(1, "T_OPR_BIH_ORDER_RECIPENO2_INT");
						decimal isrecruit = m_objViewer.dsTemp.GetItemDecimal(1, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT");
						decimal intattachtimes = m_objViewer.dsTemp.GetItemDecimal(1, "T_OPR_BIH_ORDER_ATTACHTIMES_INT");
						// Batch number written into the times column of the children. It rises
						// within a run each time a child block of m_intStyleTwoRowCount rows
						// fills, and resets to 1 when the key changes.
						decimal _piciindex = 1;//批次
						for (i = 1; i <= m_objViewer.dsTemp.RowCount; i++)
						{
							// First case: same key and the current child holds a count of rows
							// that is not a multiple of m_intStyleTwoRowCount. The row is appended
							// to the open block.
							if (strbedcode == m_objViewer.dsTemp.GetItemString(i, "T_BSE_BED_CODE_CHR") &&
								recipeno == m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_RECIPENO_INT") &&
								isrecruit == m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT") &&
								intattachtimes == m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_ATTACHTIMES_INT") &&
								childdata.RowCount % m_objViewer.m_intStyleTwoRowCount != 0)
							{
								newrow = childdata.InsertRow(0);

								// When this insert completes a block, the completing row gets the
								// current batch number, and the number moves on. With a block size
								// of 4, adding the 4th row stamps batch 1 and the next batch
								// becomes 2.
								if (childdata.RowCount % m_objViewer.m_intStyleTwoRowCount == 0)
								{
									childdata.SetItemDecimal(newrow, "t_aid_recipefreq_times_int", _piciindex++);
								}
								childdata.SetItemString(newrow, "T_BSE_BED_CODE_CHR", m_objViewer.dsTemp.GetItemString(i, "T_BSE_BED_CODE_CHR"));
								//全院条码扩展
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_RECIPENO_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_RECIPENO_INT"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_ATTACHTIMES_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_ATTACHTIMES_INT"));

								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_ORDERID_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_ORDERID_CHR"));
								childdata.SetItemString(newrow, "T_BSE_DEPTDESC_DEPTNAME_VCHR", m_objViewer.dsTemp.GetItemString(i, "T_BSE_DEPTDESC_DEPTNAME_VCHR"));
								childdata.SetItemString(newrow, "t_opr_bih_registerdetail_LASTNAME_VCHR", m_objViewer.dsTemp.GetItemString(i, "t_opr_bih_registerdetail_LASTNAME_VCHR"));
								childdata.SetItemDecimal(newrow, "t_opr_bih_order_recipeno2_int", m_objViewer.dsTemp.GetItemDecimal(i, "t_opr_bih_order_recipeno2_int"));
								childdata.SetItemString(newrow, "T_OPR_SETUSAGE_ORDERID_VCHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_SETUSAGE_ORDERID_VCHR"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_EXECUTETYPE_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_EXECUTETYPE_INT"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_REGISTERID_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_REGISTERID_CHR"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_DOSAGE_DEC", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_DOSAGE_DEC"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_DOSAGEUNIT_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_DOSAGEUNIT_CHR"));
								if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.QuanoRia)
								{
									childdata.SetItemString(newrow, "orgdosage", m_objViewer.dsTemp.GetItemString(i, "orgdosage"));
								}
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_NAME_VCHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_NAME_VCHR"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_EXECFREQNAME_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_EXECFREQNAME_CHR"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_DOSETYPENAME_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_DOSETYPENAME_CHR"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR"));
								childdata.SetItemDateTime(newrow, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT", m_objViewer.dsTemp.GetItemDateTime(i, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_GET_DEC", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_GET_DEC"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDAYS_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDAYS_INT"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDEREXECUTE_ISFIRST_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDEREXECUTE_ISFIRST_INT"));
								childdata.SetItemDecimal(newrow, "T_OPR_BIH_ORDER_OUTGETMEDDAYS_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_OUTGETMEDDAYS_INT"));
								childdata.SetItemString(newrow, "T_OPR_BIH_ORDER_GETUNIT_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_GETUNIT_CHR"));
								childdata.SetItemString(newrow, "t_opr_bih_order_spec_vchr", m_objViewer.dsTemp.GetItemString(i, "t_opr_bih_order_spec_vchr"));
								// orderdate is copied so each label keeps the day chosen for it
								// when dsTemp was filled.
								childdata.SetItemString(newrow, "orderdate", m_objViewer.dsTemp.GetItemString(i, "orderdate"));
							}
							else if (strbedcode == m_objViewer.dsTemp.GetItemString(i, "T_BSE_BED_CODE_CHR") &&
									 recipeno == m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_RECIPENO_INT") &&
									 isrecruit == m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT") &&
								     intattachtimes == m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_ATTACHTIMES_INT"))
							{
								// Same key, but the current block is full or the child is empty.
								// An empty child, as for the very first row, takes the row
								// directly with no batch number.
								if (childdata.RowCount == 0)
								{
									int introw = childdata.InsertRow(0);

									childdata.SetItemString(introw, "T_BSE_BED_CODE_CHR", m_objViewer.dsTemp.GetItemString(i, "T_BSE_BED_CODE_CHR"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_RECIPENO_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_RECIPENO_INT"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_ATTACHTIMES_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_ATTACHTIMES_INT"));

									childdata.SetItemString(introw, "T_OPR_BIH_ORDER_ORDERID_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_ORDERID_CHR"));
									childdata.SetItemString(introw, "T_BSE_DEPTDESC_DEPTNAME_VCHR", m_objViewer.dsTemp.GetItemString(i, "T_BSE_DEPTDESC_DEPTNAME_VCHR"));
									childdata.SetItemString(introw, "t_opr_bih_registerdetail_LASTNAME_VCHR", m_objViewer.dsTemp.GetItemString(i, "t_opr_bih_registerdetail_LASTNAME_VCHR"));
									childdata.SetItemDecimal(introw, "t_opr_bih_order_recipeno2_int", m_objViewer.dsTemp.GetItemDecimal(i, "t_opr_bih_order_recipeno2_int"));
									childdata.SetItemString(introw, "T_OPR_SETUSAGE_ORDERID_VCHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_SETUSAGE_ORDERID_VCHR"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_EXECUTETYPE_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_EXECUTETYPE_INT"));
									childdata.SetItemString(introw, "T_OPR_BIH_ORDER_REGISTERID_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_REGISTERID_CHR"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_DOSAGE_DEC", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_DOSAGE_DEC"));
									childdata.SetItemString(introw, "T_OPR_BIH_ORDER_DOSAGEUNIT_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_DOSAGEUNIT_CHR"));
									if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.QuanoRia)
									{
										childdata.SetItemString(introw, "orgdosage", m_objViewer.dsTemp.GetItemString(i, "orgdosage"));
									}
									childdata.SetItemString(introw, "T_OPR_BIH_ORDER_NAME_VCHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_NAME_VCHR"));
									childdata.SetItemString(introw, "T_OPR_BIH_ORDER_EXECFREQNAME_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_EXECFREQNAME_CHR"));
									childdata.SetItemString(introw, "T_OPR_BIH_ORDER_DOSETYPENAME_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_DOSETYPENAME_CHR"));
									childdata.SetItemString(introw, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR"));
									childdata.SetItemDateTime(introw, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT", m_objViewer.dsTemp.GetItemDateTime(i, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_GET_DEC", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_GET_DEC"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDAYS_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDAYS_INT"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDEREXECUTE_ISFIRST_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDEREXECUTE_ISFIRST_INT"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_OUTGETMEDDAYS_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_OUTGETMEDDAYS_INT"));
									childdata.SetItemString(introw, "T_OPR_BIH_ORDER_GETUNIT_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_GETUNIT_CHR"));
									childdata.SetItemString(introw, "t_opr_bih_order_spec_vchr", m_objViewer.dsTemp.GetItemString(i, "t_opr_bih_order_spec_vchr"));
									childdata.SetItemString(introw, "orderdate", m_objViewer.dsTemp.GetItemString(i, "orderdate"));

								}
								else
								{
									// A full block with the same key moves on to the next child,
									// so a long run continues there. That first row carries the
									// current batch number.
									if (iOnepagecont % 3 == 0)
									{
										childdata = childdata1;
										iOnepagecont++;
									}
									else if (iOnepagecont % 3 == 1)
									{
										childdata = childdata2;
										iOnepagecont++;
									}
									else if (iOnepagecont % 3 == 2)
									{
										childdata = childdata3;
										iOnepagecont++;
									}
									// Example with block size 4 and a 6-row run: child 1 gets rows
									// 1 to 4 with batch 1 on row 4, child 2 gets row 5 with batch
									// 2 and then row 6. Two padding rows follow when the key
									// changes.
									int introw = childdata.InsertRow(0);

									childdata.SetItemString(introw, "T_BSE_BED_CODE_CHR", m_objViewer.dsTemp.GetItemString(i, "T_BSE_BED_CODE_CHR"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_RECIPENO_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_RECIPENO_INT"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_ATTACHTIMES_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_ATTACHTIMES_INT"));

									childdata.SetItemString(introw, "T_OPR_BIH_ORDER_ORDERID_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_ORDERID_CHR"));
									childdata.SetItemString(introw, "T_BSE_DEPTDESC_DEPTNAME_VCHR", m_objViewer.dsTemp.GetItemString(i, "T_BSE_DEPTDESC_DEPTNAME_VCHR"));
									childdata.SetItemString(introw, "t_opr_bih_registerdetail_LASTNAME_VCHR", m_objViewer.dsTemp.GetItemString(i, "t_opr_bih_registerdetail_LASTNAME_VCHR"));
									childdata.SetItemDecimal(introw, "t_opr_bih_order_recipeno2_int", m_objViewer.dsTemp.GetItemDecimal(i, "t_opr_bih_order_recipeno2_int"));
									childdata.SetItemString(introw, "T_OPR_SETUSAGE_ORDERID_VCHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_SETUSAGE_ORDERID_VCHR"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_EXECUTETYPE_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_EXECUTETYPE_INT"));
									childdata.SetItemString(introw, "T_OPR_BIH_ORDER_REGISTERID_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_REGISTERID_CHR"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_DOSAGE_DEC", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_DOSAGE_DEC"));
									childdata.SetItemString(introw, "T_OPR_BIH_ORDER_DOSAGEUNIT_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_DOSAGEUNIT_CHR"));
									if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.QuanoRia)
									{
										childdata.SetItemString(introw, "orgdosage", m_objViewer.dsTemp.GetItemString(i, "orgdosage"));
									}
									childdata.SetItemString(introw, "T_OPR_BIH_ORDER_NAME_VCHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_NAME_VCHR"));
									childdata.SetItemString(introw, "T_OPR_BIH_ORDER_EXECFREQNAME_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_EXECFREQNAME_CHR"));
									childdata.SetItemString(introw, "T_OPR_BIH_ORDER_DOSETYPENAME_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_DOSETYPENAME_CHR"));
									childdata.SetItemString(introw, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR"));
									childdata.SetItemDateTime(introw, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT", m_objViewer.dsTemp.GetItemDateTime(i, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_GET_DEC", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_GET_DEC"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDAYS_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDAYS_INT"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDEREXECUTE_ISFIRST_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDEREXECUTE_ISFIRST_INT"));
									childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_OUTGETMEDDAYS_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_OUTGETMEDDAYS_INT"));
									childdata.SetItemString(introw, "T_OPR_BIH_ORDER_GETUNIT_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_GETUNIT_CHR"));
									childdata.SetItemString(introw, "t_opr_bih_order_spec_vchr", m_objViewer.dsTemp.GetItemString(i, "t_opr_bih_order_spec_vchr"));
									childdata.SetItemDecimal(introw, "t_aid_recipefreq_times_int", _piciindex);
									childdata.SetItemString(introw, "orderdate", m_objViewer.dsTemp.GetItemString(i, "orderdate"));
								}
							}
							else
							{
								// When the key changes, the open block is padded with placeholder
								// rows that carry the old key and the order ID text "orderid", as
								// in style 1.
								if (childdata.RowCount % m_objViewer.m_intStyleTwoRowCount != 0)
								{
									int temp =m_objViewer.m_intStyleTwoRowCount- childdata.RowCount % m_objViewer.m_intStyleTwoRowCount;
									for (int k = 0; k < temp; k++)
									{
										int intpadrow = childdata.InsertRow(0);
										childdata.SetItemString(intpadrow, "T_BSE_BED_CODE_CHR", strbedcode);
										childdata.SetItemDecimal(intpadrow, "T_OPR_BIH_ORDER_RECIPENO_INT", recipeno);
										childdata.SetItemDecimal(intpadrow, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT", isrecruit);
										childdata.SetItemDecimal(intpadrow, "T_OPR_BIH_ORDER_ATTACHTIMES_INT", intattachtimes);
										childdata.SetItemString(intpadrow, "T_OPR_BIH_ORDER_ORDERID_CHR", "orderid");
									}
								}

								// Every key change moves to the next child in the 1, 2, 3 cycle,
								// even when the current child still has room.
								if (iOnepagecont % 3 == 0)
								{
									childdata = childdata1;
									iOnepagecont++;
								}
								else if (iOnepagecont % 3 == 1)
								{
									childdata = childdata2;
									iOnepagecont++;
								}
								else if (iOnepagecont % 3 == 2)
								{
									childdata = childdata3;
									iOnepagecont++;
								}
								// The batch numbering restarts at 1 for the new key.
								_piciindex = 1;

								// The new key comes from the current row. RECIPENO2_INT is copied
								// into each label but is not part of the key.
								strbedcode = m_objViewer.dsTemp.GetItemString(i, "T_BSE_BED_CODE_CHR");
								//全院条码扩展
								recipeno = m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_RECIPENO_INT");
								isrecruit = m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT");
								intattachtimes = m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_ATTACHTIMES_INT");


								// The row that opens a run is inserted without a batch number.
								// Batch numbers appear only on rows that complete a block or start
								// a continuation block.
								int introw = childdata.InsertRow(0);

								childdata.SetItemString(introw, "T_BSE_BED_CODE_CHR", m_objViewer.dsTemp.GetItemString(i, "T_BSE_BED_CODE_CHR"));
								childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_RECIPENO_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_RECIPENO_INT"));
								childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT"));
								childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_ATTACHTIMES_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_ATTACHTIMES_INT"));

								childdata.SetItemString(introw, "T_OPR_BIH_ORDER_ORDERID_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_ORDERID_CHR"));
								childdata.SetItemString(introw, "T_BSE_DEPTDESC_DEPTNAME_VCHR", m_objViewer.dsTemp.GetItemString(i, "T_BSE_DEPTDESC_DEPTNAME_VCHR"));
								childdata.SetItemString(introw, "t_opr_bih_registerdetail_LASTNAME_VCHR", m_objViewer.dsTemp.GetItemString(i, "t_opr_bih_registerdetail_LASTNAME_VCHR"));
								childdata.SetItemDecimal(introw, "t_opr_bih_order_recipeno2_int", m_objViewer.dsTemp.GetItemDecimal(i, "t_opr_bih_order_recipeno2_int"));
								childdata.SetItemString(introw, "T_OPR_SETUSAGE_ORDERID_VCHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_SETUSAGE_ORDERID_VCHR"));
								childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_EXECUTETYPE_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_EXECUTETYPE_INT"));
								childdata.SetItemString(introw, "T_OPR_BIH_ORDER_REGISTERID_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_REGISTERID_CHR"));
								childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_DOSAGE_DEC", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_DOSAGE_DEC"));
								childdata.SetItemString(introw, "T_OPR_BIH_ORDER_DOSAGEUNIT_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_DOSAGEUNIT_CHR"));
								if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.QuanoRia)
								{
									childdata.SetItemString(introw, "orgdosage", m_objViewer.dsTemp.GetItemString(i, "orgdosage"));
								}
								childdata.SetItemString(introw, "T_OPR_BIH_ORDER_NAME_VCHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_NAME_VCHR"));
								childdata.SetItemString(introw, "T_OPR_BIH_ORDER_EXECFREQNAME_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_EXECFREQNAME_CHR"));
								childdata.SetItemString(introw, "T_OPR_BIH_ORDER_DOSETYPENAME_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_DOSETYPENAME_CHR"));
								childdata.SetItemString(introw, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDATE_VCHR"));
								childdata.SetItemDateTime(introw, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT", m_objViewer.dsTemp.GetItemDateTime(i, "T_OPR_BIH_ORDEREXECUTE_CREATEDATE_DAT"));
								childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_GET_DEC", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_GET_DEC"));
								childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDAYS_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDEREXECUTE_EXECUTEDAYS_INT"));
								childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDEREXECUTE_ISFIRST_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDEREXECUTE_ISFIRST_INT"));
								childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_OUTGETMEDDAYS_INT", m_objViewer.dsTemp.GetItemDecimal(i, "T_OPR_BIH_ORDER_OUTGETMEDDAYS_INT"));
								childdata.SetItemString(introw, "T_OPR_BIH_ORDER_GETUNIT_CHR", m_objViewer.dsTemp.GetItemString(i, "T_OPR_BIH_ORDER_GETUNIT_CHR"));
								childdata.SetItemString(introw, "t_opr_bih_order_spec_vchr", m_objViewer.dsTemp.GetItemString(i, "t_opr_bih_order_spec_vchr"));
								childdata.SetItemString(introw, "orderdate", m_objViewer.dsTemp.GetItemString(i, "orderdate"));
							}
						}
						// The final run never hits a key change, so the child it ended in is
						// padded here.
						if (childdata.RowCount % m_objViewer.m_intStyleTwoRowCount != 0)
						{
							int temp = m_objViewer.m_intStyleTwoRowCount- childdata.RowCount % m_objViewer.m_intStyleTwoRowCount;
							for (int k = 0; k < temp; k++)
							{
								int introw = childdata.InsertRow(0);
								childdata.SetItemString(introw, "T_BSE_BED_CODE_CHR", strbedcode);
								childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_RECIPENO_INT", recipeno);
								childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDEREXECUTE_ISRECRUIT_INT", isrecruit);
								childdata.SetItemDecimal(introw, "T_OPR_BIH_ORDER_ATTACHTIMES_INT", intattachtimes);
								childdata.SetItemString(introw, "T_OPR_BIH_ORDER_ORDERID_CHR", "orderid");
							}
						}
		
						// Each child is sorted on the same five columns so padding rows fall
						// inside their run. CalculateGroups then refreshes the group breaks.
						childdata1.SetSort("t_bse_bed_code_chr A, t_opr_bih_order_recipeno_int A, t_opr_bih_orderexecute_isrecruit_int A, t_opr_bih_order_attachtimes_int A, t_opr_bih_order_orderid_chr A ");
						childdata1.Sort();
						childdata1.CalculateGroups();

						childdata2.SetSort("t_bse_bed_code_chr A, t_opr_bih_order_recipeno_int A, t_opr_bih_orderexecute_isrecruit_int A, t_opr_bih_order_attachtimes_int A, t_opr_bih_order_orderid_chr A ");
						childdata2.Sort();
						childdata2.CalculateGroups();

						childdata3.SetSort("t_bse_bed_code_chr A, t_opr_bih_order_recipeno_int A, t_opr_bih_orderexecute_isrecruit_int A, t_opr_bih_order_attachtimes_int A, t_opr_bih_order_orderid_chr A ");
						childdata3.Sort();
						childdata3.CalculateGroups();

						m_objViewer.dw_1.SetRedrawOn();
						m_objViewer.dw_1.Refresh();

						// Preview is turned off, leaving dw_1 in normal mode for the print and
						// preview methods.
						m_objViewer.dw_1.PrintProperties.Preview = false;
					}
					#endregion
					#endregion
				}
			}   
			finally
			{
				// The animation is always closed here. There is no catch, so any exception from
				// the build reaches the caller after this runs.
				clsBIHPublic.CloseAvi();
			}
		}
		#endregion
	}
}
