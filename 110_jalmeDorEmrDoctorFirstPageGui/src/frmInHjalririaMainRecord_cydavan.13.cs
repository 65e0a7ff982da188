/*
 * Checks the inpatient first-page form before it is committed, and also handles inactive-record
 * reuse, a blinking query tip, the single-disease flag and the XML used for digital signing. The
 * commit check returns the string "true" when every rule passes; otherwise it shows a message box,
 * switches tabControl2 to the page holding the bad field, focuses that field or grid cell and
 * returns the message text. It reads the operation and other-diagnosis DataTables that back the
 * grids, and the current patient session for the admission date. The signing step builds two XML
 * strings from one record: one of the real content, and one of an empty skeleton with the same
 * array sizes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using jalmeDor;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using System.Drawing.Imaging;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
	/// <summary>
	/// 住院病案首页界面（中医ICD编码表）
	/// </summary>
	public partial class frmInHjalririaMainRecord_cydavan : frmHRPBaseForm, jalmeDor.Emr.Base.Gui.PublicFunction
	{
		//公共函数（窗口控件验证）
		private string m_chkForCmdCommit_Click()
		{
            // The first three checks each pair a filled diagnosis with its admission-condition
            // combo. The first pair that fails ends validation, so at most one of these messages
            // is shown per call.
            if (txtMainDiagnosiszhongyi.Text.ToString().Trim() != "" &&
          m_cboMainSeqZYIn.Text.ToString().Trim() == "")
            {
                MessageBox.Show("已填写了主病诊断，请填写入院病情！");
                if (tabControl2.SelectedTab != tabPage7)
                {
                    tabControl2.SelectedTab = tabPage7;
                }
                m_cboMainSeqZYIn.Focus();
                return "入院病情必填！";
            }
            if (txtzhuzheng.Text.ToString().Trim() != ""
                && m_cboMainSeqZYZZIn.Text.ToString().Trim() == "")
            {
                MessageBox.Show("已填写了主证诊断，请填写入院病情！");
                if (tabControl2.SelectedTab != tabPage7)
                {
                    tabControl2.SelectedTab = tabPage7;
                }
                m_cboMainSeqZYZZIn.Focus();
                return "入院病情必填！";
            }
            // Unlike the two checks above, this combo's text is not trimmed, so a combo holding
            // only spaces counts as filled.
            if (txtMainDiagnosis.Text.ToString().Trim() != "" &&
          m_cboMainInStateseq.Text == "")
            {
                MessageBox.Show("已填写了主要诊断，请填写入院病情！");
                if (tabControl2.SelectedTab != tabPage7)
                {
                    tabControl2.SelectedTab = tabPage7;
                }
                m_cboMainInStateseq.Focus();
                return "入院病情必填！";
            }
			//验证手术操作信息(手术日期不可在入院日期之前,且不可在出院日期之后)
            if (m_dtbOperationDetail.Rows.Count > 0)
            {
                // Both bounds are cut to midnight by a round trip through ToShortDateString, so
                // the comparison below is by calendar day. For example, an admission at 22:00 and
                // an operation at 08:00 on the same day pass, because both compare as that day.
                DateTime dtmInHjalririaDate = Convert.ToDateTime(
                    m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToShortDateString());
                DateTime dtmOutHjalririaDate;
                if (m_lblOutHjalririaDate.Text != "")
                {
                    dtmOutHjalririaDate = Convert.ToDateTime(m_lblOutHjalririaDate.Text);
                    dtmOutHjalririaDate = Convert.ToDateTime(dtmOutHjalririaDate.ToShortDateString());
                }
                else
                {
                    // With no discharge date on the label, today is the upper bound, so an
                    // operation dated tomorrow fails.
                    dtmOutHjalririaDate = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                }

                DateTime dtmOpDate = DateTime.Now;

                for (int sj = 0; sj < m_dtbOperationDetail.Rows.Count; sj++)
                {
                    // Removed rows are skipped: reading the current values of a Deleted row
                    // throws. Rows with no date are skipped too; the save gives them the current
                    // time.
                    if (m_dtbOperationDetail.Rows[sj].RowState == DataRowState.Detached
                     || m_dtbOperationDetail.Rows[sj].RowState == DataRowState.Deleted
                     || m_dtbOperationDetail.Rows[sj][1] == DBNull.Value)
                    {
                        continue;
                    }
                    // Column 1 of the operation table holds the operation date. Convert.ToDateTime
                    // throws if the stored value cannot be converted.
                    dtmOpDate = Convert.ToDateTime(m_dtbOperationDetail.Rows[sj][1]);
                    if (!(dtmOpDate.Date >= dtmInHjalririaDate && dtmOpDate.Date <= dtmOutHjalririaDate))
                    {
                        MessageBox.Show("手术日期应在入院日期和出院日期之间！");
                        if (tabControl2.SelectedTab != tabPage8)
                        {
                            tabControl2.SelectedTab = tabPage8;
                        }
                        dtgOperation.Focus();
                        dtgOperation.CurrentCell = new DataGridCell(sj, 1);

                        return "手术日期应在入院日期和出院日期之间！";
                    }
                }
            }
            if (m_dtbOtherDiagnosis.Rows.Count > 0)
            {
                for (int k = 0; k < m_dtbOtherDiagnosis.Rows.Count; k++)
                {
                    if (m_dtbOtherDiagnosis.Rows[k].RowState == DataRowState.Deleted
                       || m_dtbOtherDiagnosis.Rows[k].RowState == DataRowState.Detached)
                    {
                        continue;
                    }
                    // Every live row must have a non-empty column 2, whatever its other columns
                    // hold. The first row that fails is the one selected.
                    if (!(m_dtbOtherDiagnosis.Rows[k][2].ToString() != ""))
                    {
                        MessageBox.Show("其他诊断中已填写了诊断内容，请填写疗效！");
                        if (tabControl2.SelectedTab != tabPage7)
                        {
                            tabControl2.SelectedTab = tabPage7;
                        }
                        dgDiagnosis3.Focus();
                        dgDiagnosis3.CurrentCell = new DataGridCell(k, 2);
                        return "其他诊断疗效必填！";
                    }
                }
            }
            // This allergy check only warns and does not return, so validation goes on. The later
            // mandatory check on the same fields stops the save unless setting "3018" is "0". That
            // later check does not trim, so an allergy text of only spaces passes there.
            if (m_rdbYes.Checked && txtSensitive.Text.ToString().Trim() == "")
            {
                MessageBox.Show("您已选中过敏，请填写过敏药物！");
            }
            if (m_dtbOperationDetail.Rows.Count > 0)
            {
                for (int k = 0; k < m_dtbOperationDetail.Rows.Count; k++)
                {
                    if (m_dtbOperationDetail.Rows[k].RowState == DataRowState.Deleted
                       || m_dtbOperationDetail.Rows[k].RowState == DataRowState.Detached)
                    {
                        continue;
                    }
                    // A filled column 3 needs a filled column 4, and a filled column 8 needs a
                    // filled column 9. Rows are scanned in order and the column-3 rule is tested
                    // first within each row, so the first failing pair decides which cell gets
                    // focus.
                    if (
                        (m_dtbOperationDetail.Rows[k][3].ToString() != "")
                        && (m_dtbOperationDetail.Rows[k][4].ToString() == "")
                        )
                    {
                        MessageBox.Show("手术及操作名称已填，请填写术者！");
                        if (tabControl2.SelectedTab != tabPage8)
                        {
                            tabControl2.SelectedTab = tabPage8;
                        }
                        dtgOperation.Focus();
                        dtgOperation.CurrentCell = new DataGridCell(k, 3);
                        return "术者必填！";
                    }
                    if ((m_dtbOperationDetail.Rows[k][8].ToString() != "")
                      && (m_dtbOperationDetail.Rows[k][9].ToString() == ""))
                    {
                        MessageBox.Show("麻醉方式已填，请填写麻醉医师！");
                        if (tabControl2.SelectedTab != tabPage8)
                        {
                            tabControl2.SelectedTab = tabPage8;
                        }
                        dtgOperation.Focus();
                        dtgOperation.CurrentCell = new DataGridCell(k, 8);
                        return "麻醉医师必填！";
                    }
                }
            }
            // When system setting "3018" is "0" for this hjalriria, validation stops here and
            // passes, so every mandatory-field check below is skipped. The paired checks above
            // always run, whatever the setting.
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3018", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "0")
            {
                return "true";
            }
            // The ID card is required only when the insurance number is non-blank. The ID card
            // text itself is not trimmed, so spaces alone satisfy it.
            if (!string.IsNullOrEmpty(txtInsuranceNum.Text.Trim()))
            {
                if (string.IsNullOrEmpty(m_txtIDCard.Text))
                {
                    MessageBox.Show("身份证号码为空！");
                    tabControl2.SelectedTab = tabPage6;
                    m_txtIDCard.Focus();
                    return "身份证号码为空！ ";
                }
            }
            // Unlike its neighbours, this check leaves the selected tab as it is before focusing
            // the combo.
            if (string.IsNullOrEmpty(m_cboModeOfPayment.Text.Trim()))
            {
                MessageBox.Show("付款方式为空！");
                m_cboModeOfPayment.Focus();
                return "付款方式为空！";
            }
            // This check and the ones after it test IsNullOrEmpty on the untrimmed text, so a
            // field holding only spaces passes. Their order decides which missing field is
            // reported first.
            if (string.IsNullOrEmpty(txtDiagnosisZhongYi.Text))
            {
                MessageBox.Show("中医门(急)诊诊断为空！");
                tabControl2.SelectedTab = tabPage6;
                txtDiagnosisZhongYi.Focus();
                return "中医门(急)诊诊断为空！";
            }
            if (string.IsNullOrEmpty(txtDiagnosis.Text))
            {
                MessageBox.Show("西医门(急)诊诊断为空！");
                tabControl2.SelectedTab = tabPage6;
                txtDiagnosis.Focus();
                return "西医门(急)诊诊断为空！";
            }
            if (string.IsNullOrEmpty(txtDoctor.Text))
            {
                System.Windows.Forms.MessageBox.Show("门诊（急）医生为空！");
                tabControl2.SelectedTab = tabPage6;
                txtDoctor.Focus();
                return "门诊（急）医生为空！";
            }
            if (string.IsNullOrEmpty(txtMainDiagnosiszhongyi.Text))
            {
                MessageBox.Show("中医主病诊断为空");
                tabControl2.SelectedTab = tabPage7;
                txtMainDiagnosiszhongyi.Focus();
                return "中医主病诊断为空！";
            }
            if (string.IsNullOrEmpty(txtzhuzheng.Text))
            {
                MessageBox.Show("中医主证诊断为空");
                tabControl2.SelectedTab = tabPage7;
                txtzhuzheng.Focus();
                return "中医主证诊断为空！";
            }
            if (string.IsNullOrEmpty(txtMainDiagnosis.Text))
            {
                MessageBox.Show("主要诊断为空");
                tabControl2.SelectedTab = tabPage7;
                txtMainDiagnosis.Focus();
                return "主要诊断为空！";
            }
            // The drug-allergy text is required only while the "yes" allergy radio button is
            // checked.
            if (string.IsNullOrEmpty(txtSensitive.Text) && m_rdbYes.Checked)
            {
                MessageBox.Show("药物过敏为空！");
                tabControl2.SelectedTab = tabPage7;
                txtSensitive.Focus();
                return "药物过敏为空！";
            }
            if (string.IsNullOrEmpty(txtDirectorDt.Text))
            {
                MessageBox.Show("科主任为空！");
                tabControl2.SelectedTab = tabPage7;
                txtDirectorDt.Focus();
                return "科主任为空！";
            }
            if (string.IsNullOrEmpty(txtSubDirectorDt.Text))
            {
                MessageBox.Show("主任（副主任）医师为空！");
                tabControl2.SelectedTab = tabPage7;
                txtSubDirectorDt.Focus();
                return "主任（副主任）医师为空！";
            }
            if (string.IsNullOrEmpty(txtDt.Text))
            {
                MessageBox.Show("主治医师为空！");
                tabControl2.SelectedTab = tabPage7;
                txtDt.Focus();
                return "主治医师为空！";
            }
            if (string.IsNullOrEmpty(txtInHjalririaDt.Text))
            {
                MessageBox.Show("住院医师为空！");
                tabControl2.SelectedTab = tabPage7;
                txtInHjalririaDt.Focus();
                return "住院医师为空！";
            }
            // The six nursing-level fields are joined before the empty test, so the check passes
            // if any one of them has text. For example, only txtICU = "3" joins to "3", which
            // passes.
            if (string.IsNullOrEmpty(txtTOPLevel.Text + txtNurseLevelI.Text + txtNurseLevelII.Text + txtNurseLevelIII.Text + txtICU.Text + txtSpecialNurse.Text))
            {
                MessageBox.Show("护理等级信息为空！");
                tabControl2.SelectedTab = tabPage10;
                txtTOPLevel.Focus();
                return "护理等级信息为空！";
            }
			// The success value is the literal string "true", not a bool, so a result must be
			// compared against that text.
			return "true";
		}

		/// <summary>
		/// Shows the deleted record's detail, keyed by its register id and its open date formatted
		/// to the second. A null selection shows nothing and returns false.
		/// </summary>
		protected override bool m_blnSubReuse(ValueObject.clsInactiveRecordInfo_VO p_objSelectedValue)
		{
			bool blnReturn = false;
			if(p_objSelectedValue != null)
			{
				this.m_mthDiaplayDeletedDetail(
					p_objSelectedValue.m_StrRegisterId,
					p_objSelectedValue.m_DtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"));
				blnReturn = true;
			}
			return blnReturn;
		}

		/// <summary>
		/// The override is empty, so previewing an inactive record does nothing here.
		/// </summary>
		protected override void m_mthSubPreviewInactiveRecord(System.Windows.Forms.IWin32Window p_infOwner,ValueObject.clsInactiveRecordInfo_VO p_objSelectedValue)
		{
		}
		//返回所有已作废的病历
		protected override ValueObject.clsInactiveRecordInfo_VO[] m_objSubGetAllInactiveInfo(ValueObject.clsInactiveRecordInfo_VO p_objSelectedValue)
		{
			// Returns null rather than an empty array, so no inactive records are offered from
			// this form.
			return null;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
            // DataTable.Rows.Count also counts rows marked Deleted, so the number written can be
            // larger than the number of rows the grid shows.
            this.txtMainDiagnosis.Text = this.m_dtbOtherDiagnosis.Rows.Count.ToString();     
		}

		private void txtSensitive_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void txtSensitive_Leave(object sender, System.EventArgs e)
		{
		}

		private void m_ctlEmrPatientInfo_Load(object sender, System.EventArgs e)
		{

		}

		private void m_timShowTips_Tick(object sender, System.EventArgs e)
		{
			// Flips the tip label between two colours on each tick to make it blink. Any other
			// starting colour matches neither branch, so the label then keeps that colour and
			// never blinks.
			if(this.m_lblQueryTips.ForeColor == SystemColors.ActiveCaption)
			{
				this.m_lblQueryTips.ForeColor = Color.Red;
			}
			else if(this.m_lblQueryTips.ForeColor == Color.Red)
			{
				this.m_lblQueryTips.ForeColor = SystemColors.ActiveCaption;
			}
		}
		private void txtPathologyDiagnosis_Leave(object sender, System.EventArgs e)
		{
		}
		private void m_rdbSingleDiseaseType_CheckedChanged(object sender, System.EventArgs e)
		{
			// The flag is kept as the string "1" or "0" on the group box's Tag, not as a bool.
			if(this.m_rdbSingleDiseaseTypeY.Checked)
			{
				this.m_grbSingleDiseaseType.Tag = "1";
			}
			else
			{
				this.m_grbSingleDiseaseType.Tag = "0";
			}
		}

		protected void m_mthInitSignDataXML(jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection p_objContent)
		{
			// A null record returns before either XML field is assigned, so both keep their
			// previous values.
			if(p_objContent == null)
			{
				return;
			}
			// The skeleton gets fresh main and content objects plus default-constructed array
			// elements. Its XML therefore records the record's shape, such as array counts, but
			// none of its values.
			jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection objStruct = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection();
			objStruct.m_objMain = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Main();
			objStruct.m_objContent = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Content();
			objStruct.m_objChemotherapyArr = null;
			// The chemotherapy, baby and diagnosis arrays are copied only by length. For example,
			// a record with 3 diagnoses yields 3 empty diagnosis objects, and a null or
			// zero-length array stays null in the skeleton.
			if(p_objContent.m_objChemotherapyArr != null && p_objContent.m_objChemotherapyArr.Length != 0)
			{
				objStruct.m_objChemotherapyArr = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Chemotherapy[p_objContent.m_objChemotherapyArr.Length];
				for(int i=0;i<objStruct.m_objChemotherapyArr.Length;++i)
				{
					objStruct.m_objChemotherapyArr[i] = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Chemotherapy();
				}
			}
			objStruct.m_objBabyArr = null;
			if(p_objContent.m_objBabyArr != null && p_objContent.m_objBabyArr.Length != 0)
			{
				objStruct.m_objBabyArr = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Baby[p_objContent.m_objBabyArr.Length];
				for(int i=0;i<objStruct.m_objBabyArr.Length;++i)
				{
					objStruct.m_objBabyArr[i] = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Baby();
				}
			}
			objStruct.m_objDiagnosisArr = null;
			if(p_objContent.m_objDiagnosisArr != null && p_objContent.m_objDiagnosisArr.Length != 0)
			{
				objStruct.m_objDiagnosisArr = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Diagnosis[p_objContent.m_objDiagnosisArr.Length];
				for(int i=0;i<objStruct.m_objDiagnosisArr.Length;++i)
				{
					objStruct.m_objDiagnosisArr[i] = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Diagnosis();
				}
			}

			// Both strings come from the same m_strGetRecordContentXML, so they differ only by
			// what the two objects hold.
			this.m_strDigitalSignDataXML = 
				this.m_strGetRecordContentXML(p_objContent); 

			this.m_strDigitalSignDataXML_Struct = 
				this.m_strGetRecordContentXML(objStruct); 

		}
	}

}
