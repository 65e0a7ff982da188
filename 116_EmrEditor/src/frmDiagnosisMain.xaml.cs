/*
 * Shows and edits one patient's diagnoses for a registration, both for the patient's own
 * department and for a department tagged ICU. m_thShow splits the incoming id pair, loads the ICU
 * department's diagnoses and then the own department's, and passes each side's Chinese and Western
 * counts to DiagnosisTypeList or DiagnosisTypeICUList. Every load goes through s_mthLoadDataInfos,
 * which queries clsEditorDomain and lets s_mthPackDatas refill the four shared per-type
 * collections before binding the grid. The toolbar handlers change data through clsEditorDomain
 * and then call s_mthReflashPageInfo, which repeats the last selection, so m_thShow must have run
 * first.
 */
using System.Windows;
using System.Windows.Controls;

namespace Emr.Editor
{
	/// <summary>
	/// frmDiagnosisMain.xaml 的交互逻辑
	/// </summary>
	public partial class frmDiagnosisMain : UserControl
	{
		#region 字段

		/// <summary>
		/// Data access for departments and diagnoses. Every call here passes the current hjalriria
		/// id from the global settings.
		/// </summary>
		private clsEditorDomain s_clsEditorDomain;

		/// <summary>
		/// Own-department diagnoses whose type equals s_intChineseMedicion. It is refilled by
		/// s_mthPackDatas on each non-ICU load and bound to the grid when that type is filtered.
		/// </summary>
		private System.Collections.ObjectModel.ObservableCollection<clsDiagnosisView> s_lstChineseList = new System.Collections.ObjectModel.ObservableCollection<clsDiagnosisView>();

		private System.Collections.ObjectModel.ObservableCollection<clsDiagnosisView> s_lstWesternList = new System.Collections.ObjectModel.ObservableCollection<clsDiagnosisView>();
		/// <summary>
		/// ICU-side counterparts of the own-department lists, filled only when a load runs with the
		/// ICU flag set.
		/// </summary>
		private System.Collections.ObjectModel.ObservableCollection<clsDiagnosisView> s_lstChineseListICU = new System.Collections.ObjectModel.ObservableCollection<clsDiagnosisView>();

		private System.Collections.ObjectModel.ObservableCollection<clsDiagnosisView> s_lstWesternListICU = new System.Collections.ObjectModel.ObservableCollection<clsDiagnosisView>();

		private string s_strRegisterID;
		private string s_strDeptID;
		/// <summary>
		/// Department of the last selection. s_mthReflashPageInfo reloads the own-department side
		/// when this equals s_strDeptID and the ICU side otherwise.
		/// </summary>
		private string s_strSelectDeptID;
		/// <summary>
		/// Type filter of the last selection, -1 for all types, passed back to s_mthLoadDataInfos
		/// on every refresh.
		/// </summary>
		private int s_intSelectTXtype;
		/// <summary>
		/// Id of the department tagged ICU, set in m_thShow; it stays "000000" when no such
		/// department row comes back.
		/// </summary>
		private string s_strDeptICUid;
		#endregion 字段

		#region 构造函数

		public frmDiagnosisMain()
		{
			InitializeComponent();

			// One domain object is created per control and reused by every load and toolbar
			// action.
			this.s_clsEditorDomain = new clsEditorDomain();
		}

		#endregion 构造函数

		#region 方法

		/// <summary>
		/// 根据传入的挂号id显示诊断管理界面
		/// </summary>
		/// <param name="p_strParam">挂号ID和科室ID</param>
		public void m_thShow(string p_strParam)
		{
			// Expects "registrationId,deptId": for example "R1,D2" yields R1 as the registration
			// and D2 as the department. Any other piece count shows the message and returns with
			// the fields left as they were.
			string[] dentityNo = System.Text.RegularExpressions.Regex.Split(p_strParam, ",", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

			if (dentityNo.Length == 2)
			{
				s_strDeptID = dentityNo[1];
				s_strRegisterID = dentityNo[0];
			}
			else
			{
				MessageBox.Show("未选择病人，请关闭后选择病人再做尝试！");
				return;
			}
			// A fresh show starts on the own department with all types, which is what
			// s_mthReflashPageInfo falls back to until the user picks something else.
			s_strSelectDeptID = s_strDeptID;
			s_intSelectTXtype = -1;
			System.Data.DataTable lstDeptType;
			// Looks up the department tagged ICU. When the table has no rows, the defaults below
			// stay and no ICU diagnoses are loaded.
			s_clsEditorDomain.m_lngGetDeptTagInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "ICU", out lstDeptType);
			string  deptName = "ICU";
			string deptId = "000000";
			System.Data.DataTable pDeptName ;

			if (lstDeptType.Rows.Count > 0)
			{
				System.Data.DataRow drDetails = lstDeptType.Rows[0];
				deptName = drDetails["deptname_vchr"] == null ? string.Empty : drDetails["deptname_vchr"].ToString();
				deptId = drDetails["deptid_chr"] == null ? string.Empty : drDetails["deptid_chr"].ToString();
				// The ICU load runs first so the ICU lists are filled when their counts are read
				// for DiagnosisTypeICUList.
				s_mthLoadDataInfos(s_strRegisterID, deptId, -1, true);
			}
			s_strDeptICUid = deptId;
			DiagnosisTypeICUList.LoadData(1, lstDeptType, s_lstChineseListICU.Count, s_lstWesternListICU.Count, 0);

			// This load clears all four shared lists, the ICU ones included, so it has to come
			// after the ICU counts were taken. It also leaves the grid showing the own
			// department's diagnoses.
			s_mthLoadDataInfos(s_strRegisterID, s_strDeptID, -1,false);
			s_clsEditorDomain.m_lngGetDeptNameInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, s_strDeptID, out   pDeptName);
			
			DiagnosisTypeList.LoadData(0, pDeptName, s_lstChineseList.Count, s_lstWesternList.Count, 0);
		}

		#endregion 方法

		#region 事件

		/// <summary>
		/// 诊断界面增加诊断按钮
		/// </summary>
		private void cmdDiganosisAdd_Click(object sender, RoutedEventArgs e)
		{
			// A null diagnosis opens the dialog in add mode; the page refreshes only when the
			// dialog returns true.
			frmDiagnosisAdd addView = new frmDiagnosisAdd(s_strRegisterID, s_strDeptID, null);

			if (addView.ShowDialog().Value)
			{
				s_mthReflashPageInfo();
			}
		}

		/// <summary>
		/// 取消诊断
		/// </summary>
		private void cmdDiganosisCannel_Click(object sender, RoutedEventArgs e)
		{
			clsDiagnosisView selRow = m_dgvDiagnosisDetails.SelectedItem as clsDiagnosisView;

			if (selRow == null)
			{
				MessageBox.Show("请选择诊断再进行操作！");
				return;
			}
			if (jalmeDor.Pub.Utility.clsMessageBox.Show("执行此操作后诊断将会删除，是否继续？",
				System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
			// Cancels the row by its rid after the user confirms. A result above zero counts as
			// success and triggers a refresh; anything else only reports failure.
			long lngRet = s_clsEditorDomain.m_lngCancelDiagnosisInfo(selRow.m_strRid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

			if (lngRet > 0)
			{
				jalmeDor.Pub.Utility.clsMessageBox.Show("操作成功！");
				s_mthReflashPageInfo();
			}
			else
			{
				jalmeDor.Pub.Utility.clsMessageBox.Show("操作失败！");
			}
			}
		}

		/// <summary>
		/// 设置主诊断
		/// </summary>
		private void cmdDiagnosisSetMainCase_Click(object sender, RoutedEventArgs e)
		{
			clsDiagnosisView selRow = m_dgvDiagnosisDetails.SelectedItem as clsDiagnosisView;

			if (selRow == null)
			{
				MessageBox.Show("请选择诊断再进行操作！");
				return;
			}
			if (jalmeDor.Pub.Utility.clsMessageBox.Show("执行此操作后诊断将会设为主诊断，是否继续？",
				System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				// The registration id is passed along with the row id; the grid is reloaded only
				// when the call returns a value above zero.
				long lngRet = s_clsEditorDomain.m_lngSetMainDiagnosisInfo(selRow.m_strRid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, s_strRegisterID);
				if (lngRet > 0)
				{
					jalmeDor.Pub.Utility.clsMessageBox.Show("操作成功！");
					s_mthReflashPageInfo();
				}
				else
				{
					jalmeDor.Pub.Utility.clsMessageBox.Show("操作失败！");
				}
			}
		}

		/// <summary>
		/// 诊断上移
		/// </summary>
		private void cmdDiagnosisMoveUp_Click(object sender, RoutedEventArgs e)
		{
			clsDiagnosisView dvRow = m_dgvDiagnosisDetails.SelectedItem as clsDiagnosisView;
			int intMove = m_dgvDiagnosisDetails.SelectedIndex;

			if (dvRow == null)
			{
				return;
			}
			// The last argument gives the direction, 0 here and 1 in the move-down handler, with
			// the row's type and serial number sent along.
			long lngRet = s_clsEditorDomain.m_lngMoveDiagnosisInfo(dvRow.m_strRid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
										dvRow.m_intDiagnosisZxType, s_strRegisterID, dvRow.m_intSerialnumber, 0);
			// The refresh runs whether or not the move succeeded and rebinds the grid, which is
			// why the selected index was read before the call.
			s_mthReflashPageInfo();

			if (lngRet > 0)
			{
				// On success the row sits one index higher, for example index 3 becomes 2. If no
				// row container is returned for that index, nothing is selected.
				intMove--;
				DataGridRow selectedRow = (DataGridRow)m_dgvDiagnosisDetails.ItemContainerGenerator.ContainerFromIndex(intMove);
				if (selectedRow != null)
				{
					selectedRow.IsSelected = true;
				}
			}
		}

		/// <summary>
		/// 诊断下移
		/// </summary>
		private void cmdDiagnosisMoveDown_Click(object sender, RoutedEventArgs e)
		{
			clsDiagnosisView dvRow = m_dgvDiagnosisDetails.SelectedItem as clsDiagnosisView;
			int intMove = m_dgvDiagnosisDetails.SelectedIndex;

			if (dvRow == null)
			{
				return;
			}
			long lngRet = s_clsEditorDomain.m_lngMoveDiagnosisInfo(dvRow.m_strRid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
										dvRow.m_intDiagnosisZxType, s_strRegisterID, dvRow.m_intSerialnumber, 1);
			s_mthReflashPageInfo();
			if (lngRet > 0)
			{
				// Mirrors move-up: for example index 3 becomes 4 after a successful move, and a
				// missing container leaves nothing selected.
				intMove++;
				DataGridRow selectedRow = (DataGridRow)m_dgvDiagnosisDetails.ItemContainerGenerator.ContainerFromIndex(intMove);
				if (selectedRow != null)
				{
					selectedRow.IsSelected = true;
				}
			}
		}

		/// <summary>
		/// 修改诊断
		/// </summary>
		private void cmdDiagnosisModify_Click(object sender, RoutedEventArgs e)
		{
			clsDiagnosisView dvRow = m_dgvDiagnosisDetails.SelectedItem as clsDiagnosisView;

			if (dvRow == null)
			{
				jalmeDor.Pub.Utility.clsMessageBox.Show("请选择诊断信息再进行操作！");
				return;
			}
			// Copies the selected row into a value object so the dialog opens in edit mode for
			// that diagnosis.
			Emr.EditorToolValueObject.clsDiagnosisInfoVO diagnosisInfo = new Emr.EditorToolValueObject.clsDiagnosisInfoVO();
			diagnosisInfo.m_strRid = dvRow.m_strRid;
			diagnosisInfo.m_intMainDiagnosis = dvRow.m_intMainDiagnosis;
			diagnosisInfo.m_strdiagnosisId = dvRow.m_strDiagnosisId;
			diagnosisInfo.m_strDiagnosisName = dvRow.m_strDiagnosisName;
			diagnosisInfo.m_intDiagnosisType = dvRow.m_intDiagnosisType;
			diagnosisInfo.m_intIsContagious = dvRow.m_intIsContagious;
			// The row keeps its date as text, so it is parsed back into a DateTime here with
			// System.Convert.ToDateTime.
			diagnosisInfo.m_datDiagnosisDate = System.Convert.ToDateTime(dvRow.m_strDiagnosisDate);
			diagnosisInfo.m_strT = dvRow.m_strT;
			diagnosisInfo.m_strN = dvRow.m_strN;
			diagnosisInfo.m_strM = dvRow.m_strM;
			diagnosisInfo.m_intDiagnosisZxType = dvRow.m_intDiagnosisZxType;
			diagnosisInfo.m_strRegisterId = s_strRegisterID;

			frmDiagnosisAdd addView = new frmDiagnosisAdd(s_strRegisterID, s_strDeptID, diagnosisInfo);

			if (addView.ShowDialog().Value)
			{
				s_mthReflashPageInfo();
			}
		}

		/// <summary>
		/// Header of the own-department list: reloads all types for the given department, rebuilds
		/// the list's counts and records that department as the selection.
		/// </summary>
		private void DiagnosisList1_HeaderItemSelected(object sender, string strDeptId)
		{
			s_mthLoadDataInfos(s_strRegisterID, strDeptId, -1, false);
			System.Data.DataTable deptName=new System.Data.DataTable();
			s_clsEditorDomain.m_lngGetDeptNameInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, s_strDeptID, out deptName);
			DiagnosisTypeList.LoadData(0, deptName, s_lstChineseList.Count, s_lstWesternList.Count, 0);
			s_strSelectDeptID = strDeptId;
			s_intSelectTXtype = -1;
		}

		/// <summary>
		/// Filters the own department by the chosen type; the type is stored so a later refresh
		/// keeps the same filter.
		/// </summary>
		private void DiagnosisList1_ItemSelected(object sender, Emr.EditorToolValueObject.clsDiagnosisTypeVo menuItem)
		{
			s_mthLoadDataInfos(s_strRegisterID, s_strDeptID, menuItem.m_intDiagnosisTypeValue, false);
			System.Data.DataTable deptName = new System.Data.DataTable();
			s_clsEditorDomain.m_lngGetDeptNameInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, s_strDeptID, out deptName);
			DiagnosisTypeList.LoadData(0, deptName, s_lstChineseList.Count, s_lstWesternList.Count, 0);
			s_strSelectDeptID = s_strDeptID;
			s_intSelectTXtype = menuItem.m_intDiagnosisTypeValue;
		}

		/// <summary>
		/// 重症监护右侧科室
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="strDeptId"></param>
		private void DiagnosisListICU_HeaderItemSelected(object sender, string strDeptId)
		{
			// The ICU side always loads s_strDeptICUid, while strDeptId is only stored as the
			// selection. When it differs from s_strDeptID, later refreshes take the ICU branch.
			System.Data.DataTable deptName = new System.Data.DataTable();

			//获取右侧重症监护的科室的诊断信息
			s_mthLoadDataInfos(s_strRegisterID, s_strDeptICUid, -1, true);
			//获取
			s_clsEditorDomain.m_lngGetDeptNameInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, s_strDeptICUid, out deptName);
			DiagnosisTypeICUList.LoadData(1, deptName, s_lstChineseListICU.Count, s_lstWesternListICU.Count, 0);
			s_strSelectDeptID = strDeptId;
			s_intSelectTXtype = -1;
		}

		/// <summary>
		/// 重症监护右侧的加载数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="menuItem"></param>
		private void DiagnosisListICU_ItemSelected(object sender, Emr.EditorToolValueObject.clsDiagnosisTypeVo menuItem)
		{
			// Same as the ICU header but filtered by the chosen type. The selection is set to the
			// ICU id so refreshes reload the ICU side.
			s_mthLoadDataInfos(s_strRegisterID, s_strDeptICUid, menuItem.m_intDiagnosisTypeValue, true);
			System.Data.DataTable deptName = new System.Data.DataTable();
			s_clsEditorDomain.m_lngGetDeptNameInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, s_strDeptICUid, out deptName);
			DiagnosisTypeICUList.LoadData(1, deptName, s_lstChineseListICU.Count, s_lstWesternListICU.Count, 0);
			s_strSelectDeptID = s_strDeptICUid;
			s_intSelectTXtype = menuItem.m_intDiagnosisTypeValue;
		}

		/// <summary>
		/// 按挂号ID，诊断科室，诊断类型，加载指定病人指定诊断类型诊断数据；
		/// 参数p_intTYXtype:0为中医，1西医，-1为全部
		/// </summary>
		private void s_mthLoadDataInfos(string p_srtResgertID, string p_strdeptID, int p_intTYXtype,bool p_bolIsICU)
		{
			// The grid is unbound before the shared lists it may be showing are cleared and
			// refilled.
			m_dgvDiagnosisDetails.ItemsSource = null;
			System.Data.DataTable p_dtbResult = new System.Data.DataTable();
			System.Collections.ObjectModel.ObservableCollection<clsDiagnosisView> lstDiagnosisList = new System.Collections.ObjectModel.ObservableCollection<clsDiagnosisView>();

			long lngRev = s_clsEditorDomain.m_lnggGetDiagnosisInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_srtResgertID, p_strdeptID, out p_dtbResult);
			// Fills the local list with every row and the shared lists by type. The local list is
			// what the grid shows when the type is -1 or any other value that matches neither
			// constant.
			s_mthPackDatas(p_bolIsICU, p_dtbResult, ref lstDiagnosisList);
			if (p_intTYXtype == Emr.EditorToolValueObject.clsDiagnosisInfoVO.s_intChineseMedicion)
			{
				if (p_bolIsICU)
				{ 
					m_dgvDiagnosisDetails.ItemsSource = s_lstChineseListICU;
				}
				else
				{
					m_dgvDiagnosisDetails.ItemsSource = s_lstChineseList;
				}
			}
			else if (p_intTYXtype == Emr.EditorToolValueObject.clsDiagnosisInfoVO.s_intWesternMedicine)
			{
				if (p_bolIsICU)
				{
					m_dgvDiagnosisDetails.ItemsSource = s_lstWesternListICU;
				}
				else
				{
					m_dgvDiagnosisDetails.ItemsSource = s_lstWesternList;
				}
			}
			else
			{
				m_dgvDiagnosisDetails.ItemsSource = lstDiagnosisList;
			}
		}

		/// <summary>
		/// 诊断表格内容的加载
		/// </summary>
		/// <param name="p_dtbResult"></param>
		/// <param name="p_lstDiagnosisList"></param>
		private void s_mthPackDatas(bool p_bolIsICU, System.Data.DataTable p_dtbResult, ref System.Collections.ObjectModel.ObservableCollection<clsDiagnosisView> p_lstDiagnosisList)
		{
			// All four lists are cleared on every call, whatever the ICU flag. After a load only
			// the side just loaded has rows, and the other side's lists count zero.
			s_lstChineseList.Clear();
			s_lstChineseListICU.Clear();
			s_lstWesternList.Clear();
			s_lstWesternListICU.Clear();
			// A null or empty result leaves every list empty and binds the grid to an empty list.
			if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
			{
				foreach (System.Data.DataRow drDiagnosis in p_dtbResult.Rows)
				{
					clsDiagnosisView modelDiagnosis = new clsDiagnosisView();

					int intTemp1 = -1;
					modelDiagnosis.m_strRid = drDiagnosis["rid_vchr"] == null ? string.Empty : drDiagnosis["rid_vchr"].ToString();
					modelDiagnosis.m_strDiagnosisName = drDiagnosis["diagnosisName_vchr"] == null ? string.Empty : drDiagnosis["diagnosisName_vchr"].ToString();
					intTemp1 = -1;
					// When the text does not parse, int.TryParse writes 0, not the -1 set before
					// it. A DBNull column turns into an empty string through ToString and so also
					// becomes 0.
					int.TryParse(drDiagnosis["mainDiagnosis_num"].ToString(), out   intTemp1);
					modelDiagnosis.m_intMainDiagnosis = intTemp1;

					intTemp1 = -1;
					int.TryParse(drDiagnosis["diagnosistype_num"].ToString(), out   intTemp1);
					modelDiagnosis.m_intDiagnosisType = intTemp1;

					intTemp1 = -1;
					int.TryParse(drDiagnosis["iscontagious_num"].ToString(), out   intTemp1);
					modelDiagnosis.m_intIsContagious = intTemp1;

					modelDiagnosis.m_strDiagnosisDate = drDiagnosis["diagnosisdate_dte"] == null ? string.Empty : drDiagnosis["diagnosisdate_dte"].ToString();
					modelDiagnosis.m_strDiagnosisId = drDiagnosis["diagnosisid_vchr"] == null ? string.Empty : drDiagnosis["diagnosisid_vchr"].ToString();
					modelDiagnosis.m_strT = drDiagnosis["t_vchr"] == null ? string.Empty : drDiagnosis["t_vchr"].ToString();
					modelDiagnosis.m_strN = drDiagnosis["n_vchr"] == null ? string.Empty : drDiagnosis["n_vchr"].ToString();
					modelDiagnosis.m_strM = drDiagnosis["m_vchr"] == null ? string.Empty : drDiagnosis["m_vchr"].ToString();
					modelDiagnosis.m_strRegisterDocName = drDiagnosis["lastname_vchr"] == null ? string.Empty : drDiagnosis["lastname_vchr"].ToString();

					intTemp1 = -1;
					int.TryParse(drDiagnosis["diagnosiszxtype_num"].ToString(), out   intTemp1);
					modelDiagnosis.m_intDiagnosisZxType = intTemp1;

					intTemp1 = -1;
					int.TryParse(drDiagnosis["serialnumber_num"].ToString(), out   intTemp1);
					modelDiagnosis.m_intSerialnumber = intTemp1;

					p_lstDiagnosisList.Add(modelDiagnosis);
					// A row joins at most one typed list; a type matching neither constant appears
					// only in the combined list.
					if (modelDiagnosis.m_intDiagnosisZxType == Emr.EditorToolValueObject.clsDiagnosisInfoVO.s_intChineseMedicion)
					{
						if (p_bolIsICU)
						{
							s_lstChineseListICU.Add(modelDiagnosis);
						}
						else
						{
							s_lstChineseList.Add(modelDiagnosis);
						}
					}
					if (modelDiagnosis.m_intDiagnosisZxType == Emr.EditorToolValueObject.clsDiagnosisInfoVO.s_intWesternMedicine)
					{
						if (p_bolIsICU)
						{
							s_lstWesternListICU.Add(modelDiagnosis);
						}
						else
						{
							s_lstWesternList.Add(modelDiagnosis);
						}
					}
				}
			}
		}

		/// <summary>
		/// 刷新页面信息
		/// </summary>
		private void s_mthReflashPageInfo()
		{
			// The branch follows the stored selection. The own department reloads the left list
			// and its counts; any other department id is loaded as ICU data and feeds
			// DiagnosisTypeICUList.
			if (s_strSelectDeptID == s_strDeptID)
			{
				s_mthLoadDataInfos(s_strRegisterID, s_strSelectDeptID, s_intSelectTXtype, false);
				System.Data.DataTable deptName;
				s_clsEditorDomain.m_lngGetDeptNameInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, s_strSelectDeptID, out deptName);
				DiagnosisTypeList.LoadData(0, deptName, s_lstChineseList.Count, s_lstWesternList.Count, 0);
			}
			else
			{
				s_mthLoadDataInfos(s_strRegisterID, s_strSelectDeptID, s_intSelectTXtype, true);
				System.Data.DataTable deptName;
				s_clsEditorDomain.m_lngGetDeptNameInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, s_strSelectDeptID, out     deptName);
				DiagnosisTypeICUList.LoadData(1, deptName, s_lstChineseListICU.Count, s_lstWesternListICU.Count, 0);
			}
		}

		#endregion 事件
	}
}
