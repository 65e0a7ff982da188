/*
 * Controller behind the patient query form. It turns the form's filter controls into a condition
 * object, fetches matching patients, reshapes the result table and binds it to the grid, then
 * fills two extra charge columns from a second query. It also fills the doctor and ward pickers
 * and reads system parameters: one controls a column swap in the query, another chooses the
 * invoice layout for the selected patient's preview. Set_GUI_Apperance must run before any other
 * method, since all of them go through the form it stores. m_LoadYHZF reads the condition that
 * LoadPatientInfo last built.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using Sybase.DataWindow;
using jalmeDor.Ipd.Base.Gui;
using System.Collections;
using jalmeDor.Ipd.Print.Invoice.Gui;
using jalmeDor.Ipd.Charge.Assist;
using jalmeDor.Pub.ReadCard;
using System.Linq;

namespace jalmeDor.Ipd.Patient.Gui
{
	public class clsCtl_PatientQuery : clsController_Base
	{
		/// <summary>
		/// Shared by LoadPatientInfo, which rebuilds it through SetQueryCondition, and m_LoadYHZF,
		/// which reuses it. It stays null until the first query, and m_LoadYHZF returns early in
		/// that case.
		/// </summary>
		private clsPatientQueryCondition objCondition;   //查询条件类

		#region 初始化界面

		private frmPatientQuery m_objViewer;

		public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
		{
			base.Set_GUI_Apperance(frmMDI_Child_Base_in);
			// The cast throws InvalidCastException if the form passed in is not a frmPatientQuery.
			m_objViewer = (frmPatientQuery)frmMDI_Child_Base_in;
		}

		#endregion

        #region 加载病人信息

        /// <summary>
        /// Runs the query and prepares the grid. It builds the condition, fetches rows, flattens
        /// addresses and fills ICD10 names. When rows came back it adds lookup and computed columns
        /// and totals leave days. It then binds the table, or null, to the grid and print data and
        /// fills the extra charge columns. The progress animation opened at the start is closed at
        /// the end.
        /// </summary>
        public void LoadPatientInfo()
        {
            jalmeDor.Ipd.Base.Gui.clsBIHPublic.PlayAvi("正在查询数据，请稍候................");

            DataTable _dtbResult;
            int computeType = 0;
            m_objViewer.m_lblNumCount.Text = string.Empty;
            // Passes the objCondition field as the out argument, so m_LoadYHZF later sees the same
            // condition.
            SetQueryCondition(out objCondition);
            clsDcl_PatientQuery objDcl = new clsDcl_PatientQuery();
            // The GanZhou derive-version check takes precedence over the hjalriria check. 0 is used
            // when neither applies.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.GanZhou))
            {
                computeType = 1;
            }
            else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.FuBiao)
            {
                computeType = 2;
            }

            long _lngRes = objDcl.GetPatientInfoByCondition(computeType, objCondition, out _dtbResult);
            // Runs only when parameter 4082 set m_strSelsource to "2". The old selsource column is
            // kept as selsource2, and patientsources_vchr takes over the name selsource, so
            // anything bound to selsource now shows that value. The two renames must run in this
            // order: the first frees the name the second needs.
            if (_dtbResult != null && _dtbResult.Columns.Contains("selsource") && _dtbResult.Columns.Contains("patientsources_vchr") && m_strSelsource == "2")
            {
                #region 后加个次要来源
                // A second column named selsource2 would clash with the rename below, so the
                // method stops with an exception instead.
                if (_dtbResult.Columns.Contains("selsource2"))
                {
                    throw new InvalidOperationException("列selsource2已存在，无法重命名");
                }
                _dtbResult.Columns["selsource"].ColumnName = "selsource2";
                _dtbResult.Columns["patientsources_vchr"].ColumnName = "selsource";
                #endregion
            }
            if (_dtbResult != null && _dtbResult.Rows.Count > 0)
            {
                #region 转换地址 组合ICD10
                //转换地址,组合ICD10
                for (int i = 0; i < _dtbResult.Rows.Count; i++)
                {
                    string _strHomeAddress = _dtbResult.Rows[i]["homeaddress_vchr"].ToString();
                    string _strIcd10 = _dtbResult.Rows[i]["icd10name"].ToString();
                    string[] _warrHomeAddress = _strHomeAddress.Split(',');
                    string[] _warrIcd10 = _strIcd10.Split(';');
                    string _strDiagnosisICD10 = string.Empty;
                    // An address in exactly four comma-separated parts is reordered as parts 1, 2,
                    // 3, then 0: "A,B,C,D" becomes "BCDA". Any other address just loses its
                    // commas: "A,B" becomes "AB".
                    if (_warrHomeAddress.Length == 4)
                    {
                        _strHomeAddress = _warrHomeAddress[1] + _warrHomeAddress[2] + _warrHomeAddress[3] + _warrHomeAddress[0];
                    }
                    else
                    {
                        _strHomeAddress = _strHomeAddress.Replace(",", "");
                    }
                    // String.Split always returns at least one element, so the lookup also runs
                    // for an empty icd10name, with a list holding one empty string.
                    if (_warrIcd10.Length > 0)
                    {
                        objDcl.m_lngGetDiagnoseICD10(new List<string>(_warrIcd10), out _strDiagnosisICD10);
                    }
                    // The result must already have an ICD10 column; the lookup's text replaces it
                    // on every row.
                    _dtbResult.Rows[i]["ICD10"] = _strDiagnosisICD10;
                    _dtbResult.Rows[i]["homeaddress_vchr"] = _strHomeAddress;

                }
                #endregion
            }

            #region 加载医保类型

            clsAIDDICT_VO[] arylstYBInfo = null;
            clsDcl_BIHTransfer objTransfer = new clsDcl_BIHTransfer();
            // Insurance-type dictionary, used further down to turn each row's ybtype_chr code into
            // a name. It is fetched even when the query returned no rows.
            objTransfer.m_lngGetAID_DICTArr("0000000066", out arylstYBInfo);

            #endregion

            // The block below runs only when the query reported success and returned rows.
            // Otherwise the table is bound as it is and the count label stays empty. m_lblNumDays
            // is not cleared here, so it keeps its earlier text.
            int iRowCount = _dtbResult != null ? _dtbResult.Rows.Count : 0;
            if (_lngRes > 0 && iRowCount > 0)
            {
                m_objViewer.m_lblNumCount.Text = "合计：" + iRowCount.ToString() + "人";
                // Code-to-name lookup for the bed state (0 to 4). The codes are typed short
                // because the relation built below joins them to the result's pstatus_int column,
                // and the two columns must have the same data type.
                DataTable dtbPstatus = new DataTable();
                DataColumn[] colPstatus = new DataColumn[]{  new DataColumn("pstatus_int", typeof(short)), new DataColumn("pstatusname") };
                dtbPstatus.Columns.AddRange(colPstatus);
                string[] strs0 = { "0", "下床" };
                string[] strs1 = { "1", "在床" };
                string[] strs2 = { "2", "预出院" };
                string[] strs3 = { "3", "出院" };
                string[] strs4 = { "4", "请假" };
                dtbPstatus.Rows.Add(strs0);
                dtbPstatus.Rows.Add(strs1);
                dtbPstatus.Rows.Add(strs2);
                dtbPstatus.Rows.Add(strs3);
                dtbPstatus.Rows.Add(strs4);

                // Code-to-name lookup for the illness state, codes 1 to 3. SetQueryCondition uses
                // the same 1..3 numbering when it maps the illness combo box.
                DataTable dtbState = new DataTable();
                colPstatus = new DataColumn[]{  new DataColumn("state_int", typeof(short)), new DataColumn("statename") };
                dtbState.Columns.AddRange(colPstatus);
                strs0 = new string[] { "1", "危" };
                strs1 = new string[] { "2", "急" };
                strs2 = new string[] { "3", "普通" };
                dtbState.Rows.Add(strs0);
                dtbState.Rows.Add(strs1);
                dtbState.Rows.Add(strs2);

                // The relations below need all joined tables in one DataSet. Adding _dtbResult
                // fails if it already belongs to another DataSet.
                DataSet _ds = new DataSet();
                _dtbResult.TableName = "dtbResult";
                dtbPstatus.TableName = "dtbPstatus";
                dtbState.TableName = "dtbState";
                _ds.Tables.Add(_dtbResult);
                _ds.Tables.Add(dtbPstatus);
                _ds.Tables.Add(dtbState);

                // With constraints off, result rows whose code is missing from the lookup are
                // accepted. For those rows the Parent(...) expression columns give no name.
                DataRelation relPstatus = new DataRelation("pstatus", dtbPstatus.Columns["pstatus_int"], _dtbResult.Columns["pstatus_int"], false);
                _ds.Relations.Add(relPstatus);

                DataRelation relState = new DataRelation("state", dtbState.Columns["state_int"], _dtbResult.Columns["state_int"], false);
                _ds.Relations.Add(relState);

                // Added only when the query did not return a pstatusname column itself; an
                // existing column keeps its values.
                DataColumn dtcPstatus = new DataColumn("pstatusname", typeof(String));
                dtcPstatus.DefaultValue = "";
                dtcPstatus.Expression = "Parent(pstatus).pstatusname";
                if (!_dtbResult.Columns.Contains("pstatusname"))
                    _dtbResult.Columns.Add(dtcPstatus);

                DataColumn dtcState = new DataColumn("statename", typeof(String));
                dtcState.DefaultValue = "";
                dtcState.Expression = "Parent(state).statename";
                if (!_dtbResult.Columns.Contains("statename"))
                    _dtbResult.Columns.Add(dtcState);

                // An existing age column is replaced by an empty string column, so the loop below
                // can write text such as "45". The loop writes age on every row, so the query must
                // return an age column.
                DataColumn dtcAge = new DataColumn("age", typeof(String));
                dtcAge.DefaultValue = "";
                if (_dtbResult.Columns.Contains("age"))
                {
                    _dtbResult.Columns.Remove("age");
                    _dtbResult.Columns.Add(dtcAge);
                }

                // Added unconditionally, so the query result must not already contain an indays
                // column.
                DataColumn dtcIndays = new DataColumn("indays", typeof(String));
                dtcIndays.DefaultValue = "";
                _dtbResult.Columns.Add(dtcIndays);

                DataTable dtbCharge = null;
                //////判断是否查询费用信息
                if (m_objViewer.chkCharge.Checked)
                {
                    // The DISCAR_MNY and SBSUM_MNY grid columns are shown here but filled later by
                    // m_LoadYHZF. totalmny and acctmny come from the charge table joined below.
                    m_objViewer.m_dgvPatientInfo.Columns["totalmny"].Visible = true;
                    m_objViewer.m_dgvPatientInfo.Columns["acctmny"].Visible = true;
                    m_objViewer.m_dgvPatientInfo.Columns["DISCAR_MNY"].Visible = true;
                    m_objViewer.m_dgvPatientInfo.Columns["SBSUM_MNY"].Visible = true;
                    // The charge query reuses the same condition. Its rows are joined to patients
                    // on registerid_chr, and the two expression columns copy totalmny and acctmny
                    // from the matching charge row.
                    objDcl.m_lngGetPatientCharge(objCondition, out dtbCharge);
                    dtbCharge.TableName = "dtbCharge";
                    _ds.Tables.Add(dtbCharge);

                    DataRelation relCharge = new DataRelation("charge", dtbCharge.Columns["registerid_chr"], _dtbResult.Columns["registerid_chr"], false);
                    _ds.Relations.Add(relCharge);

                    DataColumn dtcTotalmny = new DataColumn("totalmny", typeof(Double));
                    dtcTotalmny.DefaultValue = "0";
                    dtcTotalmny.Expression = "Parent(charge).totalmny";
                    _dtbResult.Columns.Add(dtcTotalmny);

                    DataColumn dtcAcctmny = new DataColumn("acctmny", typeof(Double));
                    dtcAcctmny.DefaultValue = "0";
                    dtcAcctmny.Expression = "Parent(charge).acctmny";
                    _dtbResult.Columns.Add(dtcAcctmny);
                }
                else
                {
                    m_objViewer.m_dgvPatientInfo.Columns["totalmny"].Visible = false;
                    m_objViewer.m_dgvPatientInfo.Columns["acctmny"].Visible = false;
                    m_objViewer.m_dgvPatientInfo.Columns["DISCAR_MNY"].Visible = false;
                    m_objViewer.m_dgvPatientInfo.Columns["SBSUM_MNY"].Visible = false;
                }

                // Per-row pass: adds up leave days, works out days in hjalriria and age, and turns
                // the insurance code into its dictionary name.
                int intRowCount = _dtbResult.Rows.Count;
                DataRow _row = null;
                int _intI = 0;
                int _intLeavedays = 0;
                DateTime _dtiCurrentTime = DateTime.Now;
                for (int i = 0; i < intRowCount; i++)
                {
                    _row = _dtbResult.Rows[i];
                    // Null leave days are skipped. Values 3, null and 5 give a total of 8 in
                    // m_lblNumDays.
                    if (_row["leavedays"] != DBNull.Value)
                    {
                        _intLeavedays = _intLeavedays + Convert.ToInt32(_row["leavedays"]);
                    }
                    // Days in hjalriria run to the discharge date when there is one, otherwise to
                    // now. The end time is reset on every row, so one patient's discharge date
                    // never carries over to the next.
                    if (_row["outhjalriria_dat"] != DBNull.Value)
                    {
                        _dtiCurrentTime = Convert.ToDateTime(_row["outhjalriria_dat"]);
                    }
                    else
                    {
                        _dtiCurrentTime = DateTime.Now;
                    }
                    // Convert.ToDateTime throws on DBNull, so every row needs inpatient_dat. The
                    // day count itself comes from s_intCalInHjalririaDays and is stored as text.
                    _intI = clsGlobalValueTool.s_intCalInHjalririaDays(Convert.ToDateTime(_row["inpatient_dat"]), _dtiCurrentTime);
                    _row["indays"] = _intI.ToString();
                    #region  年龄
                    // Age is calculated as of the admission date, not today.
                    String value = clsCalculateAge.m_strCalAge(_row["birth_dat"].ToString(), Convert.ToDateTime(_row["inpatient_dat"]), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    int index = value.IndexOf("岁");
                    // Keeps only the text before "岁": "45岁" becomes "45", and "45岁3月" also becomes
                    // "45". Text without the character, or starting with it, is left as it is.
                    if (index > 0)
                    {
                        value = value.Substring(0, index).Trim();
                    }
                    _dtbResult.Rows[i]["age"] = value;
                    #endregion
                    #region 医保
                    if (_row["ybtype_chr"] != DBNull.Value)
                    {
                        // The code is overwritten with its dictionary name. If no entry matches,
                        // FirstOrDefault returns null and the conditional access yields null.
                        _dtbResult.Rows[i]["ybtype_chr"] = arylstYBInfo.ToList().Where(c => c.m_strDICTID_CHR == _dtbResult.Rows[i]["ybtype_chr"].ToString()).FirstOrDefault()?.m_strDICTNAME_VCHR;
                    }

                    #endregion
                }
                #region 合计出院天数
                m_objViewer.m_lblNumDays.Text = "合计天数：" + (_intLeavedays).ToString() + "天";
                #endregion
                
            }

            // The print data and the grid share the same table. A null or empty result is still
            // bound, which clears the previous grid contents.
            m_objViewer.m_dtbPrintData = _dtbResult;//赋值
            m_objViewer.m_dgvPatientInfo.DataSource = _dtbResult;
            // Must come after the binding, because m_LoadYHZF reads the grid's DataSource.
            m_LoadYHZF();
            jalmeDor.Ipd.Base.Gui.clsBIHPublic.CloseAvi();
        }
        /// <summary>
        /// Runs a second charge query for every registerid_chr now in the grid. From each returned
        /// table it takes the first row only, and copies its sbsum_mny and discar_mny into each
        /// grid row whose registerId cell holds the same ID.
        /// </summary>
        internal void m_LoadYHZF()
        {
            IEnumerable<DataTable> dts = null;
            clsDcl_PatientQuery objDcl = new clsDcl_PatientQuery();
            //check空
            var dtbResult = m_objViewer.m_dgvPatientInfo.DataSource as DataTable;
            // Stops when nothing is bound or no query has run yet, since both the IDs and the
            // condition are needed.
            if (dtbResult == null || objCondition == null)
            {
                return;
            }
            //查询
            objDcl.m_lngGetPatientCharge_YHZF(objCondition, dtbResult.AsEnumerable().Select(p => p.Field<string>("registerid_chr")).ToList(), out dts);
            //设置控件
            if (dts != null)
            {
                // Empty or null tables are dropped. Every remaining first row is checked against
                // every grid row.
                dts.AsEnumerable().Where(p => p != null && p.Rows.Count > 0).Select(p => p.Rows[0]).ToList().ForEach(p =>
                {
                    foreach (DataGridViewRow item in m_objViewer.m_dgvPatientInfo.Rows)
                    {
                        if ((string)item.Cells["registerId"].Value == p.Field<string>("registerid_chr"))
                        {
                            item.Cells["sbsum_mny"].Value = p["sbsum_mny"];
                            item.Cells["discar_mny"].Value = p["discar_mny"];
                        };
                    }
                });
            }
        }
        #endregion

		#region 病人查询

		/// <summary>
		/// Copies only filled-in controls into the condition, so blank fields leave its defaults
		/// unset. The parameter shadows the objCondition field; LoadPatientInfo passes the field
		/// itself.
		/// </summary>
		public void SetQueryCondition(out clsPatientQueryCondition objCondition)
		{
			objCondition = new clsPatientQueryCondition();
			//病区
            if (m_objViewer.m_txtAREAID_CHR.SelectedValue != null &&
                !m_objViewer.m_txtAREAID_CHR.SelectedValue.Equals(""))
            {
                objCondition.AreaID = m_objViewer.m_txtAREAID_CHR.SelectedValue;
            }
			//住院号
			if (m_objViewer.m_txtInhjalririaNo.Text.ToString().Trim() != "")
			{
				objCondition.InhjalririaNo = m_objViewer.m_txtInhjalririaNo.Text.ToString().Trim();
			}
			//主治医
			if (m_objViewer.m_txtDoctor.SelectedValue != null && m_objViewer.m_txtDoctor.SelectedValue.Trim() != "")
			{
				objCondition.MainDoctor = m_objViewer.m_txtDoctor.SelectedValue;
			}
			//姓名
			if (m_objViewer.m_txtPatientName.Text.ToString().Trim() != "")
			{
				objCondition.PatientName = m_objViewer.m_txtPatientName.Text.ToString().Trim();
			}
			//病情
			if (m_objViewer.m_cboSickStatus.SelectedIndex != 3)
			{
				// Indices 0 to 2 become codes 1 to 3. Index 3 leaves SickCondition unset. Index -1
				// first gives 0 here, and the check below then overwrites it with -1.
				objCondition.SickCondition = m_objViewer.m_cboSickStatus.SelectedIndex + 1;
			}
			if (m_objViewer.m_cboSickStatus.SelectedIndex == -1)
			{
				objCondition.SickCondition = m_objViewer.m_cboSickStatus.SelectedIndex;
			}
			//状态
			if (m_objViewer.m_cboInhjalririaStatus.SelectedIndex != 6)
			{
				// Index 6 leaves the status unset. Any other index, including -1 when nothing is
				// chosen, is passed through unchanged.
				objCondition.InHjalririaContion = m_objViewer.m_cboInhjalririaStatus.SelectedIndex;
			}
            //结帐日期
			if (m_objViewer.m_cbInPatientDate.Checked)
			{
                // Dates are sent as yyyy-MM-dd strings, so the time of day on the pickers is
                // dropped.
                objCondition.strBeginDate = m_objViewer.m_dtpBeginDate.Value.ToString("yyyy-MM-dd");
                objCondition.strEndDate = m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd");
			}
            //出院日期
            if (m_objViewer.m_cbOutPatientDate.Checked)
            {
                objCondition.strStartDate = m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd");
                objCondition.strOverDate = m_objViewer.m_dtpOverDate.Value.ToString("yyyy-MM-dd");
            }
			//保险类型
			if (m_objViewer.m_txtProtectType.Text != null && !m_objViewer.m_txtProtectType.Text.Equals(""))
			{
				objCondition.strProtectType = m_objViewer.m_txtProtectType.Text;
			}
			//卡号
			if (m_objViewer.m_txtCardNo.Text != null && !m_objViewer.m_txtCardNo.Text.Equals(""))
			{
				objCondition.strCardNo = m_objViewer.m_txtCardNo.Text;
			}
			//事故类别
			if (m_objViewer.m_chkAccidenttype.Checked)
			{
				objCondition.m_blnAccidenttypeFilter = true;
				objCondition.intAccidenttype = m_objViewer.m_cbbAccidenttype.SelectedIndex;
			}
            //费用结算类别
            if (m_objViewer.cmbZG.SelectedIndex != -1 && !string.IsNullOrEmpty(m_objViewer.cmbZG.Text))
            {
                // The category is sent as the position in the combo box, written as a string, not
                // as the displayed text.
                objCondition.strPatientCategory = m_objViewer.cmbZG.SelectedIndex.ToString();
            }
        }
        //清空查询条件
		public void clearQueryCondition()
		{
			// The date check boxes, card number, accident type, cmbZG and the results grid are not
			// reset here. Those filters therefore still apply on the next query.
			m_objViewer.m_lsvPatientInfo.Items.Clear();
			m_objViewer.m_cboInhjalririaStatus.SelectedIndex = -1;
			m_objViewer.m_cboSickStatus.SelectedIndex = -1;
			m_objViewer.m_txtAREAID_CHR.SelectedText = "";
			m_objViewer.m_txtDoctor.SelectedValue = "";
            m_objViewer.m_txtDoctor.SelectedText = null;
			m_objViewer.m_txtInhjalririaNo.Text = "";
			m_objViewer.m_txtInhjalririaNo.Tag = null;
			m_objViewer.m_txtPatientName.Text = "";
			m_objViewer.m_txtPatientName.Tag = null;
			m_objViewer.m_txtProtectType.Text = "";
		}

		#endregion

		#region 主治医

		//加载主治医
		public void LoadDoctor()
		{
			// Fills the doctor picker from the IPD doctor service. If the call throws, the error
			// is only logged, the table stays null and the picker is left unconfigured.
			DataTable dtbConditionResult = null;
			Inf_clsBaseHISZYNoTransation_Svc objService = null;
			try
			{
				objService = clsServiceProxyFactory.Create<Inf_clsBaseHISZYNoTransation_Svc>();
				objService.m_lngGetIpdDoctor(null, out dtbConditionResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			}
			catch (Exception e)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetIpdDoctor)操作异常，" + e.Message);
			}
			finally
			{
				if (objService != null)
				{
					// This only drops the local reference to the proxy.
					objService = null;
				}
			}
			if (dtbConditionResult != null)
			{
                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] _textBoxFilterColumn = new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "ID", 0),
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "编号", 50),
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 0),
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("doctorname", "医生", 100)};
                // ID and pinyin code get width 0, while number and name get widths. empid_chr is
                // the value SetQueryCondition later reads as MainDoctor.
                m_objViewer.m_txtDoctor.Columns.AddRange(_textBoxFilterColumn);
                m_objViewer.m_txtDoctor.ValueMember = "empid_chr";
                m_objViewer.m_txtDoctor.DisplayMember = "doctorname";
                m_objViewer.m_txtDoctor.DataSource = dtbConditionResult;
                m_objViewer.m_txtDoctor.IsEnterShow = true;
			}
		}

		#endregion
        /// <summary>
        /// Set from parameter 1000 by LoadAreaID. m_mthGetPatientInfo compares it with "008" to
        /// choose the invoice layout; it stays empty until LoadAreaID runs.
        /// </summary>
        internal string YBCity = "";
        /// <summary>
        /// Defaults to "1". LoadAreaID replaces it with parameter 4082 when that value is not
        /// blank, and LoadPatientInfo swaps the source columns only when it is "2".
        /// </summary>
        internal string m_strSelsource ="1";
        #region 加载病区
        /// <summary>
        /// Loads the ward picker through a raw SQL query on the common query service. It then reads
        /// two system parameters, even if the query failed.
        /// </summary>
        public void LoadAreaID()
        {
            string _strPsnLevelCode = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            // The first row is a whole-hjalriria entry with ID '%' and code '00'. It is taken from
            // a single row of t_bse_deptdesc, so it appears only if that table has rows. Ordering
            // by code_vchr keeps it first as long as ward codes sort after '00'. Quotes in the
            // hjalriria ID are doubled to keep the SQL literal intact.
            string sqlStr = @"select '%' deptid_chr,
                                       '全院' deptname_vchr,
                                       'qy' pycode_chr,
                                       '00' code_vchr
                                  from t_bse_deptdesc
                                 where rownum = 1
                                union all
                                select a.deptid_chr, a.deptname_vchr, a.pycode_chr, a.code_vchr
                                  from t_bse_deptdesc a
                                 where a.attributeid = '0000002'
                                   and a.status_int = 1
                                   and a.category_int = 0
                                   and a.inpatientoroutpatient_int = 1
                                   and a.hjalririaid_chr='" + (_strPsnLevelCode ?? string.Empty).Replace("'", "''") + @"'
                                 order by code_vchr";
            DataTable objDataTable = new DataTable();
            Inf_clsCommonQuery_Bse objSvc = null;
            //获取区域数据
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCommonQuery_Bse>();
                // A failed call is only logged, and the picker setup below depends on whatever
                // table is left.
                objSvc.m_lngGetCtlTextBoxItemInfo(null, sqlStr, out objDataTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsCommonQuery.m_lngGetCtlTextBoxItemInfo操作异常，" + e.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            if (objDataTable != null)
            {
                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] _textBoxFilterColumn = new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                           new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr","ID",0),
                           new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","编号",50),
                           new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",0),
                           new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr","病区名称",130)};
                m_objViewer.m_txtAREAID_CHR.Columns.AddRange(_textBoxFilterColumn);
                m_objViewer.m_txtAREAID_CHR.ValueMember = "deptid_chr";
                m_objViewer.m_txtAREAID_CHR.DisplayMember = "deptname_vchr";
                // deptid_chr is the value member, so choosing the whole-hjalriria row sends '%' as
                // the AreaID filter.
                m_objViewer.m_txtAREAID_CHR.DataSource = objDataTable;
                m_objViewer.m_txtAREAID_CHR.IsEnterShow = true;
            }
            // The parameter reads run after the picker setup, whether or not the ward query
            // succeeded.
            YBCity = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            string selsource = clsGlobalParameterSettingTool.s_strGetSysParameterValue("4082",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if(!string.IsNullOrWhiteSpace(selsource))
            {
                m_strSelsource = selsource;//修改病人来源
            }
        }
        #endregion

        #region 获取发票所需病人信息

        /// <summary>
        /// Builds an invoice preview for the first selected grid row and shows it in a print
        /// dialog. It reads register ID, ward, patient number, cost type and name from named grid
        /// cells. Two layouts are possible: one with a summary head and merged item list, one plain
        /// merged list.
        /// </summary>
        public void m_mthGetPatientInfo()
        {
            if (m_objViewer.m_dgvPatientInfo.SelectedRows.Count <= 0)
            {
                MessageBox.Show("请选择病人！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string _strRegisterID = m_objViewer.m_dgvPatientInfo.SelectedRows[0].Cells["registerId"].Value.ToString();
            string _strAreaName = m_objViewer.m_dgvPatientInfo.SelectedRows[0].Cells["currentdept"].Value.ToString();
            string _strPatientID = m_objViewer.m_dgvPatientInfo.SelectedRows[0].Cells["InPatientId"].Value.ToString();
            string _strCostType = m_objViewer.m_dgvPatientInfo.SelectedRows[0].Cells["payType"].Value.ToString();
            string _strPatientName = m_objViewer.m_dgvPatientInfo.SelectedRows[0].Cells["pName"].Value.ToString();
            string _strInvoiceNo = "";

            string _strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            string _strOPSDepID = clsGlobalParameterSettingTool.s_strGetSysParameterValue("4002", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR); //手术部门ID

            var objDcl = new clsDcl_PatientQuery();
            DataTable _dtbResult;
            // Nothing is shown, and no message either, when the charge count is not positive or no
            // table comes back.
            long _lngChargeNum = objDcl.m_lngRptInvoiceEntry2(_strRegisterID, out _dtbResult);
            if (_lngChargeNum > 0 && _dtbResult != null)
            {
                Sybase.DataWindow.DataStore _dstData = new DataStore();
                _dstData.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.patient");
                // Chooses the layout with the head and list child DataWindows. Any other YBCity
                // value uses the single-object layout below.
                if (YBCity == "008")//广西工伤
                {
                    _dstData.DataWindowObject = "d_bih_invoice_entrynew_tornevel";
                    DataWindowChild dwcHead = _dstData.GetChild("d_bih_invoice_entrynew_head_tornevel");
                    dwcHead.Modify("t_hjalririaname.text= '" + _strHjalririaName + "'");
                    dwcHead.Modify("t_ksmc.text = '" + _strAreaName + "'");
                    dwcHead.Modify("t_zyh.text = '" + _strPatientID + "'");
                    dwcHead.Modify("t_xm.text = '" + _strPatientName + "'");
                    dwcHead.Modify("t_invoiceno.text=' '");
                    dwcHead.Modify("t_fylb.text='" + _strCostType + "'");
                    ArrayList _arlListed = new ArrayList();
                    int _intRowNum = 0;
                    DataRow _dr = null;

                    _intRowNum = _dtbResult.Rows.Count;
                    if (_intRowNum > 0)
                    {
                        _dr = _dtbResult.Rows[0];
                        if (_dr["startdate"].ToString() != "")
                        {
                            // The date range comes from the first row only: the start date plus
                            // 00:00:00 and the end date plus 23:59:59. A non-empty startdate
                            // therefore also needs a convertible enddate.
                            dwcHead.Modify("t_date.text='" + Convert.ToDateTime(_dr["startdate"]).ToString("yyyy-MM-dd") + "～00:00:00'");
                            dwcHead.Modify("t_enddate.text='" + Convert.ToDateTime(_dr["enddate"]).ToString("yyyy-MM-dd") + "～23:59:59'");
                        }
                    }

                    // The merge loops below index this sorted array, so each entry in _arlListed
                    // is a position in rows, not in the table.
                    DataRow[] rows = _dtbResult.Select(string.Empty, "sortcode_int asc, invcateid_chr asc,itemcode_vchr asc,unitprice_dec asc,itemspec_vchr asc");

                    DataTable dt = new DataTable();
                    string[] colsName2 = { "invcateid_chr", "typename_vchr" };
                    // One head row per distinct pair of category ID and type name.
                    dt = _dtbResult.DefaultView.ToTable(true, colsName2);

                    _intRowNum = dt.Rows.Count;
                    int _intChildRowCount = 0;
                    if (_lngChargeNum > 0 && _intRowNum > 0)
                    {
                        for (int i = 0; i < _intRowNum; i++)
                        {
                            // In a DataWindow, InsertRow(0) appends after the last row and returns
                            // the new row number used by the SetItem calls.
                            _intChildRowCount = dwcHead.InsertRow(0);
                            _dr = dt.Rows[i];
                            decimal dec2;
                            dec2 = new decimal();
                            // The sum is filtered by category ID alone. Quotes in the ID are
                            // doubled so the filter expression stays valid.
                            dec2 = clsCommon.ConvertObjToDecimal(_dtbResult.Compute("Sum(totalmoney)", "invcateid_chr = '" + _dr["invcateid_chr"].ToString().Replace("'", "''") + "'"));
                            dwcHead.SetItemString(_intChildRowCount, "typename", _dr["typename_vchr"].ToString());
                            dwcHead.SetItemDecimal(_intChildRowCount, "invoicemny", dec2);

                        }
                        // Self-pay and account totals in the header are taken from the first
                        // charge row.
                        dwcHead.Modify("t_submny.text='" + _dtbResult.Rows[0]["sbsum_mny"].ToString() + "'");
                        dwcHead.Modify("t_acctmny.text='" + _dtbResult.Rows[0]["acctsum_mny"].ToString() + "'");
                        dwcHead.Modify("t_nocharge.text='0'");
                        dwcHead.Modify("t_prepay.text='0'");
                        dwcHead.Modify("t_blancemny.text='0'");
                    }

                    _intRowNum = _dtbResult.Rows.Count;
                    DataWindowChild dwcList = _dstData.GetChild("d_bih_invoice_entrynew_list_tornevel");
                    for (int i = 0; i < _intRowNum; i++)
                    {
                        // Each row not yet merged starts a line. Later rows that match on code,
                        // price, percentage, spec, name, order type and clacarea are added into it
                        // and marked, so they are skipped. For example, A with 2 units at 10.00
                        // and A with 1 unit at 5.00 give one line with amount 3 and total 15.00.
                        if (_arlListed.IndexOf(i) < 0)
                        {
                            _dr = rows[i];
                            string _strTime = "";
                            string _strItemCode = _dr["itemcode_vchr"].ToString();
                            string _strUnitPrice = _dr["unitprice_dec"].ToString().Trim();
                            string _strItemName = _dr["chargeitemname_chr"].ToString();
                            decimal _decAmount = clsCommon.ConvertObjToDecimal(_dr["amount_dec"]);
                            decimal _decTotalMoney = clsCommon.ConvertObjToDecimal(_dr["totalmoney"]);
                            string _strItemSpec = _dr["itemspec_vchr"].ToString().Trim();
                            string _strUnitName = string.Empty;
                            decimal dePrecent = clsCommon.ConvertObjToDecimal(_dr["precent_dec"].ToString());
                            // Order-type codes map to short bracket labels. Codes not listed here,
                            // such as 5 or 6, keep the bare digit.
                            string strTemper = _dr["executetype_int"].ToString().Trim();
                            if (strTemper == "0")
                            {
                                strTemper = "[加]";
                            }
                            else if (strTemper == "1")
                            {
                                strTemper = "[长]";
                            }
                            else if (strTemper == "2")
                            {
                                strTemper = "[临]";
                            }
                            else if (strTemper == "3")
                            {
                                strTemper = "[长]";
                            }
                            else if (strTemper == "4")
                            {
                                strTemper = "[临]";
                            }
                            else if (strTemper == "7")
                            {
                                strTemper = "[疗]";
                            }
                            else if (strTemper == "8")
                            {
                                strTemper = "[疗]";
                            }
                            else if (strTemper == "9")
                            {
                                strTemper = "[疗]";
                            }
                            // A row whose clacarea_chr equals parameter 4002 gets the "[术]" label,
                            // whatever its order type.
                            if (_dr["clacarea_chr"].ToString() == _strOPSDepID)
                            {
                                strTemper = "[术]";
                            }
                            if (_dr["unit_vchr"] != DBNull.Value)
                            {
                                _strUnitName = _dr["unit_vchr"].ToString();
                            }
                            string strSelfPayPercent = _dr["precent_dec"].ToString().Trim();
                            string _strIteItemNo = "";
                            for (int j = i + 1; j < _intRowNum; j++)
                            {
                                if (rows[j]["itemcode_vchr"].ToString().Trim() == _strItemCode
                                    && rows[j]["unitprice_dec"].ToString().Trim() == _strUnitPrice
                                    && rows[j]["precent_dec"].ToString().Trim() == strSelfPayPercent
                                    && rows[j]["itemspec_vchr"].ToString().Trim() == _strItemSpec
                                    && rows[j]["chargeitemname_chr"].ToString().Trim() == _strItemName
                                     && rows[j]["executetype_int"].ToString().Trim() == _dr["executetype_int"].ToString()
                                    && rows[j]["clacarea_chr"].ToString().Trim() == _dr["clacarea_chr"].ToString())
                                {
                                    _decAmount = _decAmount + clsCommon.ConvertObjToDecimal(rows[j]["amount_dec"]);
                                    _decTotalMoney = _decTotalMoney + clsCommon.ConvertObjToDecimal(rows[j]["totalmoney"]);
                                    _arlListed.Add(j);
                                }
                            }
                            // Lines whose amounts cancel out, for example +2 and -2, are not
                            // printed.
                            if (_decAmount != decimal.Zero)
                            {
                                _intChildRowCount = dwcList.InsertRow(0);
                                dwcList.SetItemString(_intChildRowCount, "colxmdm", _strItemCode);
                                dwcList.SetItemString(_intChildRowCount, "colrq", _strTime);
                                dwcList.SetItemString(_intChildRowCount, "colxmmc", _dr["chargeitemname_chr"].ToString());
                                dwcList.SetItemString(_intChildRowCount, "colfpfl", _dr["typename_vchr"].ToString());
                                dwcList.SetItemDecimal(_intChildRowCount, "coldj", clsCommon.ConvertObjToDecimal(_strUnitPrice));
                                dwcList.SetItemDecimal(_intChildRowCount, "colsl", _decAmount);
                                dwcList.SetItemDecimal(_intChildRowCount, "colzfbl", dePrecent);
                                dwcList.SetItemDecimal(_intChildRowCount, "colje", _decTotalMoney);
                                dwcList.SetItemString(_intChildRowCount, "colyzlb", strTemper);
                                dwcList.SetItemString(_intChildRowCount, "colgg", _strItemSpec);
                                dwcList.SetItemString(_intChildRowCount, "coldw", _strUnitName);
                                dwcList.SetItemString(_intChildRowCount, "colbz", _strIteItemNo);
                            }
                        }
                    }

                    // Group totals are worked out only after all list rows have been inserted.
                    dwcList.CalculateGroups();
                }
                else
                {
                    // The single-object layout has no category summary. Its merge key leaves out
                    // order type and clacarea, so lines of different order kinds can merge.
                    _dstData.DataWindowObject = "d_bih_invoice_entrynew";
                    _dstData.Modify("t_hjalririaname.text= '" + _strHjalririaName + "'");
                    _dstData.Modify("t_ksmc.text = '" + _strAreaName + "'");
                    _dstData.Modify("t_zyh.text = '" + _strPatientID + "'");
                    _dstData.Modify("t_xm.text = '" + _strPatientName + "'");
                    _dstData.Modify("t_invoiceno.text='" + _strInvoiceNo + "'");
                    _dstData.Modify("t_fylb.text='" + _strCostType + "'");
                    ArrayList _arlListed = new ArrayList();
                    int _intRowNum = _dtbResult.Rows.Count;
                    DataRow _dr = null;
                    if (_intRowNum > 0)
                    {
                        _dr = _dtbResult.Rows[0];
                        if (_dr["startdate"].ToString() != "")
                        {
                            _dstData.Modify("t_date.text='" + Convert.ToDateTime(_dr["startdate"]).ToString("yyyy-MM-dd") + " 至"
                                + Convert.ToDateTime(_dr["enddate"]).ToString("yyyy-MM-dd") + "'");
                        }
                    }

                    DataRow[] rows = _dtbResult.Select(string.Empty, "sortcode_int asc, invcateid_chr asc,itemcode_vchr asc,unitprice_dec asc,itemspec_vchr asc");

                    for (int i = 0; i < _intRowNum; i++)
                    {
                        if (_arlListed.IndexOf(i) < 0)
                        {
                            _dr = rows[i];
                            string _strTime = "";
                            string _strItemCode = _dr["itemcode_vchr"].ToString();
                            string _strUnitPrice = _dr["unitprice_dec"].ToString().Trim();
                            string _strItemName = _dr["chargeitemname_chr"].ToString();
                            decimal _decAmount = clsCommon.ConvertObjToDecimal(_dr["amount_dec"]);
                            decimal _decTotalMoney = clsCommon.ConvertObjToDecimal(_dr["totalmoney"]);
                            string _strItemSpec = _dr["itemspec_vchr"].ToString().Trim();
                            string _strUnitName = string.Empty;

                            if (_dr["unit_vchr"] != DBNull.Value)
                            {
                                _strUnitName = _dr["unit_vchr"].ToString();
                            }
                            string strSelfPayPercent = _dr["precent_dec"].ToString().Trim();
                            string _strIteItemNo = "";
                            // Merge test on code, unit price, percentage, spec and name only.
                            // Matched rows are folded into the current line and recorded in
                            // _arlListed.
                            for (int j = i + 1; j < _intRowNum; j++)
                            {
                                if (rows[j]["itemcode_vchr"].ToString().Trim() == _strItemCode
                                    && rows[j]["unitprice_dec"].ToString().Trim() == _strUnitPrice
                                    && rows[j]["precent_dec"].ToString().Trim() == strSelfPayPercent
                                    && rows[j]["itemspec_vchr"].ToString().Trim() == _strItemSpec
                                    && rows[j]["chargeitemname_chr"].ToString().Trim() == _strItemName)
                                {
                                    _decAmount = _decAmount + clsCommon.ConvertObjToDecimal(rows[j]["amount_dec"]);
                                    _decTotalMoney = _decTotalMoney + clsCommon.ConvertObjToDecimal(rows[j]["totalmoney"]);
                                    _arlListed.Add(j);
                                }
                            }
                            if (_decAmount != decimal.Zero)
                            {
                                int _intRow = _dstData.InsertRow(0);
                                _dstData.SetItemString(_intRow, "colxmdm", _strItemCode);
                                _dstData.SetItemString(_intRow, "colrq", _strTime);
                                _dstData.SetItemString(_intRow, "colxmmc", _dr["chargeitemname_chr"].ToString());
                                _dstData.SetItemString(_intRow, "colfpfl", _dr["typename_vchr"].ToString());
                                // The insurance-type name is filled only when the charge query
                                // returned a ybtypename column.
                                if (_dr.Table.Columns.Contains("ybtypename"))
                                {
                                    _dstData.SetItemString(_intRow, "ybtypename", _dr["ybtypename"].ToString());
                                }
                                _dstData.SetItemDecimal(_intRow, "coldj", clsCommon.ConvertObjToDecimal(_strUnitPrice));
                                _dstData.SetItemDecimal(_intRow, "colsl", _decAmount);
                                _dstData.SetItemDecimal(_intRow, "colje", _decTotalMoney);
                                _dstData.SetItemString(_intRow, "colgg", _strItemSpec);
                                _dstData.SetItemString(_intRow, "coldw", _strUnitName);
                                _dstData.SetItemString(_intRow, "colbz", _strIteItemNo);
                            }
                        }
                    }

                    _dstData.CalculateGroups();
                }
                // The dialog is modal and receives the filled DataStore to preview and print.
                frmPrintDialog _frmPrint = new frmPrintDialog(_dstData);
                _frmPrint.ShowDialog();
            }
        }

        #endregion
    }
}
