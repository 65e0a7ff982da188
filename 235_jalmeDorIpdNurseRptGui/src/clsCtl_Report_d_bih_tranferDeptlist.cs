/*
 * Builds a daily ward transfer report. The form supplies a date and a ward, the controller gets
 * counts and patient lists through a data-access object, and it writes them into one composite
 * DataWindow that has a summary child and four list children. Set_GUI_Apperance must run first,
 * because every query, binding and toolbar action reads controls on the stored form. m_intData
 * fills the ward picker and loads the wards the logged-in employee may access. Picking a ward runs
 * m_lngGetBihTreatBill, which turns the returned value objects into DataTables for binding.
 * m_lngGetBihTreatBillOld instead pulls several DataTables and works out the summary counts itself
 * through ReBindTheTable and the table-based bindDwc_1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using Sybase.DataWindow;

using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    internal class clsCtl_Report_d_bih_tranferDeptlist : clsController_Base
    {

		#region field

		/// <summary>
		/// Data-access object created in the constructor; every query in both report paths goes
		/// through it.
		/// </summary>
		private clsDcl_Report_d_bih m_objManage;

		/// <summary>
		/// Ward id for the old report path; the text box Tag replaces the initial value before any
		/// query uses it.
		/// </summary>
		public string doctorgroupid_chr="0008";

		/// <summary>
		/// Used as a substring test: a patient counts toward ybcount in ReBindTheTable when this
		/// string contains that patient's PAYTYPEID_CHR value.
		/// </summary>
		public string m_strPayType="";	//付款方式

		/// <summary>
		/// Passed unchanged to the single query made by m_lngGetBihTreatBill.
		/// </summary>
		internal List<string> m_lstYBPayType;	//医保付款方式
		/// <summary>
		/// Wards the current employee may access, filled by m_intData. m_txtAreaFindItem searches
		/// only this array, so a search finds nothing until m_intData has run.
		/// </summary>
		private clsBIHArea[] m_objBIHArea;
		#endregion
		/// <summary>
		/// The form this controller drives, set by Set_GUI_Apperance; it stays null until that
		/// call.
		/// </summary>
		private frmReport_d_bih_tranferDeptlist m_objViewer;

		#region 构造方法

		/// <summary>
		/// 构造方法
		/// </summary>
		public clsCtl_Report_d_bih_tranferDeptlist()
		{
			m_objManage = new clsDcl_Report_d_bih();
		}

		#endregion

		public override void  Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
		{
			base.Set_GUI_Apperance		(frmMDI_Child_Base_in);

			// The cast throws if any other form type is passed in, so this controller works only
			// with the transfer-list form.
			m_objViewer = (frmReport_d_bih_tranferDeptlist)frmMDI_Child_Base_in;
		}

		#region 新方法（获取信息）

		/// <summary>
		/// 旧方法（获取病区转科房间统计）
		/// </summary>
		internal void m_lngGetBihTreatBillOld()
		{
			DateTime m_dtBeginDate = DateTime.Now;
			DateTime m_dtEndDate = DateTime.Now;
			try
			{
				// The text is parsed rather than read from the picker's Value, so text that cannot
				// be parsed stops the run with a message and puts focus back on the date box.
				m_dtBeginDate = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
			}
			catch
			{
				MessageBox.Show("日期格式有误!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				m_objViewer.m_dtpBeginDat.Focus();
				return;
			}
			// The run stops here only when the Tag is null and the text is also blank.
			if (m_objViewer.m_txtArea.Tag == null && m_objViewer.m_txtArea.Text.Trim().Equals(""))
			{
				MessageBox.Show("请选择科室组!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				m_objViewer.m_txtArea.Focus();
				return;
			}
			// The old path reads the Tag directly as the ward id string.
			doctorgroupid_chr = (string)m_objViewer.m_txtArea.Tag;

			DataTable m_dtRecord = null; //总人数
			// The first overload returns the summary table that ReBindTheTable fills. The second
			// returns the transfer rows and the leave rows, which are used both there and in the
			// discharge check below.
			m_objManage.GethjalririaDeptSource(doctorgroupid_chr, m_strPayType, m_dtBeginDate.Date.ToString(), out m_dtRecord);
			DataTable m_dtRecord1, m_dtRecord2;
			m_objManage.GethjalririaDeptSource(doctorgroupid_chr, m_strPayType, m_dtBeginDate.Date.ToString(), out m_dtRecord1, out m_dtRecord2);

			// Type 1 makes ReBindTheTable write the distinct-patient total into todaycount and the
			// pay-type subset into ybcount on the first row.
			ReBindTheTable(this.doctorgroupid_chr, m_strPayType, m_dtBeginDate.ToString(), m_dtRecord1, m_dtRecord2, ref  m_dtRecord, 1);

			// Each later query reuses m_dtRecord as its out target, so a copy is taken after every
			// call to keep that result for binding.
			DataTable m_dtRecord4 = m_dtRecord.Copy();

			m_objManage.GetBeinhjalririaDept(doctorgroupid_chr, m_dtBeginDate.ToString(), out m_dtRecord);

			DataTable m_dtRecord5 = m_dtRecord.Copy();
			int m_intBeinhjalririaDept = m_dtRecord.Rows.Count; 

			m_objManage.GetTranferDeptin(doctorgroupid_chr, m_dtBeginDate.ToString(), out  m_dtRecord);

			DataTable m_dtRecord6 = m_dtRecord.Copy();  //转入人数
			int m_intTranferDeptin = m_dtRecord.Rows.Count;

			m_objManage.GetTranferDeptout(doctorgroupid_chr, m_dtBeginDate.ToString(), out m_dtRecord);

			DataTable m_dtRecord7 = m_dtRecord.Copy();  //转出人数
			int m_intTranferDeptout = m_dtRecord.Rows.Count;

			m_objManage.GetBeouthjalririaDept(doctorgroupid_chr, m_dtBeginDate.ToString(), out m_dtRecord);

			DataTable m_dtRecord8 = m_dtRecord.Copy();//出院人数

			var m_intOuthjalririaDept = m_dtRecord.Rows.Count;

			// bindDwc_1 subtracts cc from todaycount. For each discharged patient, cc gains one if
			// the patient is also among the yesterday-admission rows. It gains one more if the
			// patient has transfer rows but no leave row. A single patient can therefore add two.
			int cc = 0;
			if (m_intOuthjalririaDept > 0)
			{
				string p_strRegisterid_chr = string.Empty;
				DataRow[] m_Drow = null;
				for (int i = 0; i < m_intOuthjalririaDept; i++)
				{
					p_strRegisterid_chr = m_dtRecord.Rows[i]["registerid_chr"].ToString();
					// The registerid is placed inside single quotes in the filter text.
					m_Drow = m_dtRecord5.Select("registerid_chr = '" + p_strRegisterid_chr + "'");
					if (m_Drow != null && m_Drow.Length > 0)
						cc++;
					// The transfer-row check is skipped when the transfer table is null.
					if (m_dtRecord1 != null)
					{
						m_Drow = m_dtRecord1.Select("registerid_chr = '" + p_strRegisterid_chr + "'");
						if (m_Drow != null && m_Drow.Length > 0)
						{
							var _Drow = m_dtRecord2.Select("registerid_chr = '" + p_strRegisterid_chr + "'");
							if (_Drow == null || _Drow.Length == 0)
							{
								cc++;
							}
						}
					}
				}
			}
			// Reset clears every child before binding, so a list whose table comes back empty
			// stays blank instead of showing the previous run.
			m_objViewer.dw_1.Reset();

			// Arguments go by position: the fourth slot takes the transfer-out count and the fifth
			// the discharge count, and bindDwc_1 writes them to outcount and outhjalririacount in
			// that order, whatever its parameter names say.
			bindDwc_1(m_dtRecord4, m_intBeinhjalririaDept, m_intTranferDeptin,  m_intTranferDeptout,m_intOuthjalririaDept, cc);    
			// The copies feed the four list children in order: yesterday admissions, transfers in,
			// transfers out, discharges.
			bindDwc_2(m_dtRecord5);
			bindDwc_3(m_dtRecord6);
			bindDwc_4(m_dtRecord7);
			bindDwc_5(m_dtRecord8);
		}

		/// <summary>
		/// 新方法（获取病区转科房间统计）
		/// </summary>
		internal void m_lngGetBihTreatBill()
		{
			DateTime m_dtBeginDate = DateTime.Now;
			try
			{
				m_dtBeginDate = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
			}
			catch
			{
				MessageBox.Show("日期格式有误!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				m_objViewer.m_dtpBeginDat.Focus();
				return;
			}
			if (m_objViewer.m_txtArea.Tag == null && m_objViewer.m_txtArea.Text.Trim().Equals(""))
			{
				MessageBox.Show("请选择科室组!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				m_objViewer.m_txtArea.Focus();
				return;
			}

			// The ward id sent to the query is the string held in the Tag, or the Text of an item held there.
			ListViewItem lviItem = m_objViewer.m_txtArea.Tag as ListViewItem;

			string strDoctorGroupID = lviItem != null ? lviItem.Text : m_objViewer.m_txtArea.Tag as string;
			clsTransferRecord_VO objTransferRecord; // 转科人次记录
			clsBeInhjalriria_VO[] objBeInhjalririaArr; // 昨日入院人数记录
			clsTransfer_VO[] objTransferInArr; // 转入人数记录
			clsTransfer_VO[] objTransferOutArr; // 转出人数记录
			clsOutHjalriria_VO[] objOutHjalririaArr; // 出院人数记录

			//获取查询结果
			m_objManage.m_lngGetDeptTransferInformation(strDoctorGroupID, m_dtBeginDate, this.m_lstYBPayType, out objTransferRecord, out objBeInhjalririaArr, out objTransferInArr, out objOutHjalririaArr);

            // Each array that comes back null leaves its list blank after this reset.
            m_objViewer.dw_1.Reset();

			//绑定数据
			bindDwc_1(objTransferRecord); // 绑定转科人次记录
            if (objBeInhjalririaArr != null) bindDwc_2(m_dtbInitDataTable(objBeInhjalririaArr)); // 绑定昨日入院人数记录
            if (objTransferInArr != null)
            {
                DataTable temp = m_dtbInitDataTable(objTransferInArr);
                // flags holds m_intFlags as text, so the filter compares strings. Rows with 0 go
                // to the transfer-in list and rows with 1 to the transfer-out list. Each ToTable
                // call copies only the rows the current filter shows.
                temp.DefaultView.RowFilter = "flags = '0'";
                bindDwc_3(temp.DefaultView.ToTable()); // 绑定转入人次记录
                temp.DefaultView.RowFilter = "flags = '1'";
                bindDwc_4(temp.DefaultView.ToTable()); // 绑定转出人次记录
            }
            if (objOutHjalririaArr != null) bindDwc_5(m_dtbInitDataTable(objOutHjalririaArr));
        }

		/// <summary>
		/// Counts distinct patients by registerid_chr over three passes and writes the total and
		/// the pay-type subset into the first row of m_dtRecord. A patient already counted is never
		/// added again, so its pay type is checked only once. Example: transfer rows A type 1, A
		/// type 2 and B type 6 give one patient from the first pass; B is added later only if its
		/// leave rows qualify.
		/// </summary>
		private void ReBindTheTable(string m_strAreaid_chr, string m_strPayType, string m_dtBeginDate, DataTable p_dtTransfer, DataTable p_dtLeave, ref DataTable m_dtRecord, int type)
		{
			string _strDate = "2007-01-01 00:00:00";
			DateTime _dtmTest;
			DateTime.TryParse(_strDate, out _dtmTest);

			DateTime _dtBeginDay;
			DateTime.TryParse(m_dtBeginDate, out _dtBeginDay);
			DateTime _dtBeginDat = _dtBeginDay.Date;	//当天开始时间
			DateTime _dtEndDate = _dtBeginDat.Date.AddHours(24);  //当天结束
			int _intTranResult = 0;

			ArrayList _aryAll = new ArrayList();	//所有人
			ArrayList _aryAllYb = new ArrayList();	//医保人
			DataView _dvTransfer = new DataView(p_dtTransfer);
			DataView _dvDeptOut = new DataView(p_dtLeave);

			string _strRegisterid = "";


			// First pass: transfer rows whose type_int is neither 6 nor 7.
			_dvTransfer.RowFilter = " type_int <> 6 and type_int <> 7 ";	//只转出 不转入 （敬题 转入 转出 亦可）
			int i = 0;
			for (i = 0; i < _dvTransfer.Count; i++)
			{
				if (!_aryAll.Contains(_dvTransfer[i]["registerid_chr"].ToString()))
				{
					_aryAll.Add(_dvTransfer[i]["registerid_chr"].ToString());
					// Contains here is a substring test on the pay-type string.
					if (m_strPayType.Contains(_dvTransfer[i]["PAYTYPEID_CHR"].ToString()))
					{
						_aryAllYb.Add(_dvTransfer[i]["registerid_chr"].ToString());
					}
				}
			}
			// Second pass: leave rows with status_int 0 whose modify_dat lies strictly between the
			// today and tomorrow columns and whose outhjalriria_dat is before today.
			_dvDeptOut.RowFilter = "status_int = 0 and (modify_dat>today and modify_dat<tomorrow) and (outhjalriria_dat<today)";	//本来就是今天入科 今天出科 不能算
			int j = 0;
			for (j = 0; j < _dvDeptOut.Count; j++)
			{//0：未结算 1：结算
				_strRegisterid = _dvDeptOut[j]["registerid_chr"].ToString();
				// The transfer view's filter is replaced on every iteration with this patient's
				// type 6 or 7 rows. A Count above zero means such a row exists, and only then is
				// the leave row counted.
				_dvTransfer.RowFilter = " type_int in (6,7) and registerid_chr='" + _strRegisterid + "'";
				if (!_aryAll.Contains(_strRegisterid) && _dvTransfer.Count > 0)
				{
					_aryAll.Add(_dvDeptOut[j]["registerid_chr"].ToString());
					if (m_strPayType.Contains(_dvDeptOut[j]["PAYTYPEID_CHR"].ToString()))
					{
						_aryAllYb.Add(_dvDeptOut[j]["registerid_chr"].ToString());
					}
				}
			}

			// These are patients with pstatus_int 0 whose outhjalriria_dat falls on or after the
			// end of the day. They are added to the total only if they are not already counted.
			_dvDeptOut.RowFilter = " pstatus_int = 0 and outhjalriria_dat>=tomorrow   ";	//今天出院未预约 总人数统计
			for (int i1 = 0; i1 < _dvDeptOut.Count; i1++)
			{//0：未结算 1：结算
				if (!_aryAll.Contains(_dvDeptOut[i1]["registerid_chr"].ToString()))
				{
					_aryAll.Add(_dvDeptOut[i1]["registerid_chr"].ToString());
					if (m_strPayType.Contains(_dvDeptOut[i1]["PAYTYPEID_CHR"].ToString()))
					{
						_aryAllYb.Add(_dvDeptOut[i1]["registerid_chr"].ToString());
					}
				}
			}

			_intTranResult = 0;

			_intTranResult = _aryAll.Count;

			// An empty table gets one blank row so that Rows[0] below always exists; m_dtRecord
			// must already have the yesterdaycount, todaycount and ybcount columns.
			if (m_dtRecord.Rows.Count == 0)
			{
				DataRow m_Row = m_dtRecord.NewRow();
				m_dtRecord.Rows.Add(m_Row);
			}
			DataRow Row = m_dtRecord.Rows[0];

			// Type 0 writes yesterdaycount and type 1 writes todaycount; both write ybcount, and
			// any other type writes nothing.
			if (type == 0)
			{
				Row["yesterdaycount"] = _intTranResult.ToString();
				Row["ybcount"] = _aryAllYb.Count.ToString();

			}
			else if (type == 1)
			{
				Row["todaycount"] = _intTranResult.ToString();
				Row["ybcount"] = _aryAllYb.Count.ToString();
			}
		}

        /// <summary>
        /// Turns admission value objects into rows. Columns are added by name only, so every column
        /// is a string column. The bed number goes to code_chr and the admitting department to
        /// deptname_vchr. Callers pass only non-null arrays.
        /// </summary>
        private DataTable m_dtbInitDataTable(clsBeInhjalriria_VO[] p_objBeInhjalririaArr)
        {
            DataTable _dtbNew = new DataTable();
            _dtbNew.Columns.Add("inpatientid");
            _dtbNew.Columns.Add("lastname");
            _dtbNew.Columns.Add("sex");
            _dtbNew.Columns.Add("code_chr");
            _dtbNew.Columns.Add("diagnose_vchr");
            _dtbNew.Columns.Add("deptname_vchr");
            DataRow _drowNew = null;
            foreach (clsBeInhjalriria_VO objBeInhjalriria in p_objBeInhjalririaArr)
            {
                _drowNew = _dtbNew.NewRow();
                _drowNew["inpatientid"] = objBeInhjalriria.m_strInpatientNO;
                _drowNew["lastname"] = objBeInhjalriria.m_strPatientName;
                _drowNew["sex"] = objBeInhjalriria.m_strSex;
                _drowNew["code_chr"] = objBeInhjalriria.m_strBedNO;
                _drowNew["diagnose_vchr"] = objBeInhjalriria.m_strDiagnoss;
                _drowNew["deptname_vchr"] = objBeInhjalriria.m_strInDept;
                _dtbNew.Rows.Add(_drowNew);
            }
            return _dtbNew;
        }

        /// <summary>
        /// Same layout idea for transfers. The source bed and area get their own columns, and
        /// m_intFlags is stored as text so the caller's row filter can split in and out rows.
        /// </summary>
        private DataTable m_dtbInitDataTable(clsTransfer_VO[] p_objTransferArr)
        {
            DataTable _dtbNew = new DataTable();
            _dtbNew.Columns.Add("inpatientid");
            _dtbNew.Columns.Add("lastname");
            _dtbNew.Columns.Add("sex");
            _dtbNew.Columns.Add("code_chr");
            _dtbNew.Columns.Add("deptname_vchr");
            _dtbNew.Columns.Add("s_sourcebedid_chr");
            _dtbNew.Columns.Add("s_sourceareaid_chr");
            _dtbNew.Columns.Add("flags");
            DataRow _drowNew = null;
            foreach (clsTransfer_VO objTransfer in p_objTransferArr)
            {
                _drowNew = _dtbNew.NewRow();
                _drowNew["inpatientid"] = objTransfer.m_strInpatientNO;
                _drowNew["lastname"] = objTransfer.m_strPatientName;
                _drowNew["sex"] = objTransfer.m_strSex;
                _drowNew["code_chr"] = objTransfer.m_strBedNO;
                _drowNew["deptname_vchr"] = objTransfer.m_strInDept;
                _drowNew["s_sourcebedid_chr"] = objTransfer.m_strSourceBedNO;
                _drowNew["s_sourceareaid_chr"] = objTransfer.m_strSourceDept;
                _drowNew["flags"] = objTransfer.m_intFlags.ToString();
                _dtbNew.Rows.Add(_drowNew);
            }
            return _dtbNew;
        }

        /// <summary>
        /// Discharge rows: the source bed goes to sourcebedno, the source department to
        /// deptname_vchr and the discharge status to type_vchr.
        /// </summary>
        private DataTable m_dtbInitDataTable(clsOutHjalriria_VO[] p_objOutHjalririaArr)
        {
            DataTable _dtbNew = new DataTable();
            _dtbNew.Columns.Add("inpatientid");
            _dtbNew.Columns.Add("lastname");
            _dtbNew.Columns.Add("sex");
            _dtbNew.Columns.Add("sourcebedno");
            _dtbNew.Columns.Add("deptname_vchr");
            _dtbNew.Columns.Add("outdiagnose_vchr");
            _dtbNew.Columns.Add("type_vchr");
            DataRow _drowNew = null;
            foreach (clsOutHjalriria_VO objOutHjalriria in p_objOutHjalririaArr)
            {
                _drowNew = _dtbNew.NewRow();
                _drowNew["inpatientid"] = objOutHjalriria.m_strInpatientNO;
                _drowNew["lastname"] = objOutHjalriria.m_strPatientName;
                _drowNew["sex"] = objOutHjalriria.m_strSex;
                _drowNew["sourcebedno"] = objOutHjalriria.m_strSourceBedNO;
                _drowNew["deptname_vchr"] = objOutHjalriria.m_strSourceDept;
                _drowNew["outdiagnose_vchr"] = objOutHjalriria.m_strOutDiagnose;
                _drowNew["type_vchr"] = objOutHjalriria.m_strOutStatus;
                _dtbNew.Rows.Add(_drowNew);
            }
            return _dtbNew;
        }

        #endregion

        /// <summary>
        /// Builds an empty summary table with ten string columns named after the summary fields.
        /// </summary>
        private DataTable iniTheRecord()
		{
			DataTable m_dtRecord = new DataTable();

			m_dtRecord.Columns.Add("yesterdaycount");	//昨日人数
			m_dtRecord.Columns.Add("inhjalririacount");	//昨日入院人数
			m_dtRecord.Columns.Add("incount");			//转入人数
			m_dtRecord.Columns.Add("outcount");		//转出人数
			m_dtRecord.Columns.Add("outhjalririacount");//出院人数
			m_dtRecord.Columns.Add("deadcount");		//本日死亡人数
			m_dtRecord.Columns.Add("deadcountin24");	//24小时死亡人数
			m_dtRecord.Columns.Add("todaycount");		//本日人数
			m_dtRecord.Columns.Add("ybcount");			//医保人数
			m_dtRecord.Columns.Add("precount");			//今日可准备人数
			return m_dtRecord;
		}

		#region 数据绑定

        /// <summary>
        /// 绑定：转科出院人员列表
        /// </summary>
        private void bindDwc_5(DataTable m_dtRecord)
        {
            // Gets the child by name from dw_1's composite report. Data is retrieved, sorted and
            // regrouped only when the table has rows, and then the parent is redrawn.
            DataWindowChild m_dwcRecord = m_objViewer.dw_1.GetChild("d_bih_beouthjalririadept");
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dwcRecord.Retrieve(m_dtRecord);
                // Sort and CalculateGroups run after Retrieve so the child's sorting and group
                // bands reflect the new rows.
                m_dwcRecord.Sort();
                m_dwcRecord.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
        }

        /// <summary>
        /// 绑定：转科转出人员列表
        /// </summary>
        private void bindDwc_4(DataTable m_dtRecord)
        {
            // Same steps as bindDwc_5, for the transfer-out child.
            DataWindowChild m_dwcRecord = m_objViewer.dw_1.GetChild("d_bih_tranferdeptout");
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dwcRecord.Retrieve(m_dtRecord);
                m_dwcRecord.Sort();
                m_dwcRecord.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
        }

        /// <summary>
        /// 绑定：转科转入人员列表
        /// </summary>
        private void bindDwc_3(DataTable m_dtRecord)
        {
            // Same steps as bindDwc_5, for the transfer-in child.
            DataWindowChild m_dwcRecord = m_objViewer.dw_1.GetChild("d_bih_tranferdeptin");
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dwcRecord.Retrieve(m_dtRecord);
                m_dwcRecord.Sort();
                m_dwcRecord.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
        }

        /// <summary>
        /// 绑定：转科昨日入院人员
        /// </summary>
        private void bindDwc_2(DataTable m_dtRecord)
        {
            // Same steps as bindDwc_5, for the yesterday-admission child.
            DataWindowChild m_dwcRecord = m_objViewer.dw_1.GetChild("d_bih_beinhjalririadeptdetail");
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dwcRecord.Retrieve(m_dtRecord);
                m_dwcRecord.Sort();
                m_dwcRecord.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
        }

        /// <summary>
        /// 旧方法（绑定：转科人次记录）
        /// </summary>
        private void bindDwc_1(DataTable m_dtRecord, int p_intInHjalriria, int p_intTranferIn, int p_intOutHjalriria, int p_intTranferOut, int p_intCount)
        {
            // Writes the old summary into text objects of the summary child through Modify.
            // Today's count is todaycount minus p_intCount. Yesterday's count is worked back from
            // it: subtract the first two counts and add the fourth and fifth arguments.
            DataWindowChild m_dwcRecord = m_objViewer.dw_1.GetChild("d_bih_tranferdept");
            var _int = 0;
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                // InsertRow(0) appends one row so the child has a row to display.
                m_dwcRecord.InsertRow(0);
                int.TryParse(m_dtRecord.Rows[0]["precount"].ToString().Trim(), out _int);
                _int = Math.Abs(_int);
                // ReBindTheTable has already set todaycount on this row, so the value converts to
                // a number here.
                var _intTodaycount = Convert.ToInt32(m_dtRecord.Rows[0]["todaycount"]) - p_intCount;
                m_dwcRecord.Modify("t_time.text = '" + m_objViewer.m_dtpBeginDat.Value.ToShortDateString() + "'");
                // Example: todaycount 40 with cc 2 gives 38. With 3 admissions, 2 transfers in, 1
                // transfer out and 4 discharges, yesterday = 38 - 3 - 2 + 1 + 4 = 38.
                var _yestodaycount = _intTodaycount - p_intInHjalriria - p_intTranferIn + p_intOutHjalriria + p_intTranferOut;
                m_dwcRecord.Modify("yesterdaycount.text = '" + _yestodaycount.ToString() + "'");
                m_dwcRecord.Modify("inhjalririacount.text = '" + p_intInHjalriria.ToString() + "'");
                m_dwcRecord.Modify("incount.text = '" + p_intTranferIn.ToString() + "'");
                m_dwcRecord.Modify("outcount.text = '" + p_intOutHjalriria.ToString() + "'");
                m_dwcRecord.Modify("outhjalririacount.text = '" + p_intTranferOut.ToString() + "'");
                // The death counts and ybcount are copied as text from the summary table without
                // further arithmetic.
                m_dwcRecord.Modify("deadcount.text = '" + m_dtRecord.Rows[0]["deadcount"].ToString().Trim() + "'");
                m_dwcRecord.Modify("deadcountin24.text = '" + m_dtRecord.Rows[0]["deadcountin24"].ToString().Trim() + "'");
                m_dwcRecord.Modify("todaycount.text = '" + _intTodaycount.ToString() + "'");
                m_dwcRecord.Modify("t_group.text = '" + m_objViewer.m_txtArea.Text + "'");
                m_dwcRecord.Modify("ybcount.text='" + m_dtRecord.Rows[0]["ybcount"].ToString().Trim() + "'");
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
        }

        /// <summary>
        /// 新方法（绑定：转科人次记录）
        /// </summary>
        private void bindDwc_1(clsTransferRecord_VO p_objTransferRecord)
        {
            // In the new path every figure comes from the value object; a null object leaves the
            // summary child empty.
            DataWindowChild m_dwcRecord = m_objViewer.dw_1.GetChild("d_bih_tranferdept");
            if (p_objTransferRecord != null)
            {
                m_dwcRecord.InsertRow(0);
                m_dwcRecord.Modify("t_time.text = '" + m_objViewer.m_dtpBeginDat.Value.ToShortDateString() + "'");
                m_dwcRecord.Modify("yesterdaycount.text = '" + p_objTransferRecord.m_intYesterday.ToString() + "'");
                m_dwcRecord.Modify("inhjalririacount.text = '" + p_objTransferRecord.m_intInHjalriria.ToString() + "'");
                m_dwcRecord.Modify("incount.text = '" + p_objTransferRecord.m_intTransferIn.ToString() + "'");
                m_dwcRecord.Modify("outcount.text = '" + p_objTransferRecord.m_intTransferOut.ToString() + "'");
                m_dwcRecord.Modify("outhjalririacount.text = '" + p_objTransferRecord.m_intOutHjalriria.ToString() + "'");
                m_dwcRecord.Modify("deadcount.text = '" + p_objTransferRecord.m_intDeath.ToString() + "'");
                m_dwcRecord.Modify("deadcountin24.text = '" + p_objTransferRecord.m_intDeath24Hour.ToString() + "'");
                m_dwcRecord.Modify("todaycount.text = '" + p_objTransferRecord.m_intToday.ToString() + "'");
                m_dwcRecord.Modify("ybcount.text='" + p_objTransferRecord.m_intYB.ToString() + "'");
                m_dwcRecord.Modify("t_group.text = '" + m_objViewer.m_txtArea.Text + "'");
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
        }

		#endregion

		#region ToolBar操作方法
		/// <summary>
		/// 查看
		/// </summary>
		internal void ViewTheDataWindow()
		{
			try
			{
				// Opens a preview dialog over dw_1; any exception is shown as a message instead of
				// propagating.
				frmPrintDialog frmPrintDailog = new frmPrintDialog(m_objViewer.dw_1);
				frmPrintDailog.ShowDialog();
			}
			catch(Exception ex)
			{
				clsMessageBox.Show(ex.Message);
			}	
		}

		/// <summary>
		/// 打印
		/// </summary>
		internal void PrintTheDwData()
		{
		
			try
			{
				// Printing happens only if the user confirms the dialog; the chosen printer name
				// is copied to the DataWindow before Print runs.
				PrintDialog pdPrintDialog			= new PrintDialog();
				if (pdPrintDialog.ShowDialog()  == DialogResult.OK)
				{					
					m_objViewer.dw_1.PrintProperties.PrinterName = pdPrintDialog.PrinterSettings.PrinterName;
					m_objViewer.dw_1.Print(false,false);
				}
			}
			catch(Exception ex)
			{
				clsMessageBox.Show(ex.Message);
			}	
		}
		#endregion end Toolbar操作方法


        #region 方法
		internal void m_intData()
		{
			// The picker's data source lists every area, while m_objBIHArea, loaded at the end,
			// limits the search list to permitted wards.
			DataTable dtbAllArea = clsBIHPublic.m_dtGetAllArea() ;	// 所有病区

			ctlTextBoxItemSelected.TextBoxFilterColumn[] tfcColumn = new ctlTextBoxItemSelected.TextBoxFilterColumn[3];
			tfcColumn[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室ID", 60);
			tfcColumn[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 160);
			tfcColumn[2] = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60);

			m_objViewer.m_txtArea.Columns.AddRange(tfcColumn);
			m_objViewer.m_txtArea.DisplayMember = "deptname_vchr";
			m_objViewer.m_txtArea.DataSource = dtbAllArea;
			m_objViewer.m_txtArea.IsEnterShow = true;

			// Sets the date box to midnight today in a Chinese date format; both report methods
			// later parse this text with Convert.ToDateTime.
			m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日")+"00时00分";

            // The library list is set before DataWindowObject so the object name can be resolved
            // from those libraries.
            m_objViewer.dw_1.LibraryList = clsBIHPublic.PBLNursePath;

			m_objViewer.dw_1.DataWindowObject ="d_bih_tranferdeptlist";

			m_objManage.m_lngGetDeptCanAccess(m_objViewer.LoginInfo.m_strEmpID, out m_objBIHArea);
		}

		#region 科室选择控件相关方法 初始化、查找、选择

		public void m_txtAreaInitListView(ListView lvwList)
		{
			// The two columns match the item text and subitem that m_txtAreaFindItem adds: the
			// area code, then the area name.
			lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
			lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
			lvwList.HeaderStyle = ColumnHeaderStyle.None;
			lvwList.Width = 170;
		}

		public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
		{
			if (m_objBIHArea != null && m_objBIHArea.Length > 0)
			{
				for (int i = 0; i < m_objBIHArea.Length; i++)
				{
					// Ordinal substring match on the area name. The item text is the code, the
					// subitem is the name, and the Tag is the area id.
					if (m_objBIHArea[i].m_strAreaName.Contains(strFindCode))
					{
						ListViewItem lviItem = lvwList.Items.Add(m_objBIHArea[i].code);
						lviItem.SubItems.Add(m_objBIHArea[i].m_strAreaName);
						lviItem.Tag = m_objBIHArea[i].m_strAreaID;
					}
				}
			}
		}

		public void m_txtAreaSelectItem(ListViewItem lviSelected)
		{
			if (lviSelected != null)
			{
				// SubItems[1] is the area name added in m_txtAreaFindItem.
				m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
				// The Tag now holds the area id string, which both report methods read as the ward
				// id.
				m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                m_objViewer.m_dtpBeginDat.Focus();
                m_objViewer.Cursor = Cursors.WaitCursor;
                // Choosing a ward runs the new report at once, under a wait cursor.
                m_lngGetBihTreatBill();
                m_objViewer.Cursor = Cursors.Default;
			}
		}

		#endregion

		/// <summary>
		/// 从所有可以操作的病区集合中取得首页中显示的病区数组,这样做是为了与首页保持一致
		/// </summary>
		/// <param name="p_objArea">所有可以操作的病区集合</param>
		/// <param name="p_ilUsableAreaID">可操作的病区的ID号</param>
		/// <returns></returns>
		public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
		{
			// Returns areas whose trimmed id is in the given list. Null or empty input gives an
			// empty list, null entries are skipped, and the same object is never added twice.
			// Example: with ids {"A1"} and areas "A1 " and "B2", only the first is returned.
			ArrayList arrResult = new ArrayList();
			if(p_objArea == null || p_objArea.Length <=0)
			{
				return arrResult;
			}
			for(int i=0;i < p_objArea.Length;i++)
			{
				if(p_objArea[i] == null)continue;
				if(p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) && !arrResult.Contains(p_objArea[i]))
					arrResult.Add(p_objArea[i]);
			}
			return arrResult;
		}


		/// <summary>
		/// 从所有可以操作的病区集合中取得首页中病人列表病区中显示的病区数组,这样做是为了与首页保持一致
		/// </summary>
		/// <param name="p_objItemArr">所有可以操作的病区集合</param>
		/// <param name="p_ilUsableAreaID">可操作的病区的ID号</param>
		/// <returns></returns>
		public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
		{
			// Same filtering for register records, keyed on the trimmed m_strAREAID_CHR.
			ArrayList arrResult = new ArrayList();
			if(p_objItemArr == null || p_objItemArr.Length <=0)
			{
				return arrResult;
			}
			for(int i=0;i < p_objItemArr.Length;i++)
			{
				if(p_objItemArr[i] == null)continue;
				if(p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) && !arrResult.Contains(p_objItemArr[i]))
					arrResult.Add(p_objItemArr[i]);
			}
			return arrResult;
		}

		#endregion
	}
}
