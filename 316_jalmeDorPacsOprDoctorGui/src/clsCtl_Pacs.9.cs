/*
 * Fills the left workstation form from one report object and decides which report actions the
 * logged-in employee may take. m_mthEvaluate copies patient, exam and report text into the form
 * and reads the technician name from the query service. It then branches on m_strStatus (-1 to 4)
 * to enable buttons, set read-only state, choose whose ID and name the two rich text boxes carry,
 * and set the modification colour. After that it reloads the report's images, fills unset dates
 * with the current time and applies the single-screen limits. For bone-age reports it fetches and
 * shows the level and score values. State is shared through IRInfo_VO, objFrmWSLeft,
 * m_strSubmitDoctorId and m_blnCanceled.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using static jalmeDor.Base.Control.ctlRichTextBox;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pacs.Base.Gui;
using jalmeDor.Pacs.Base.Svc;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
using jalmeDor.Pacs.Control.Gui;
using jalmeDor.Pacs.Opr.Doctor.Svc;
using jalmeDor.Pacs.Print.Gui;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Pub.CustomForm.Gui;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
	public partial class clsCtl_Pacs : clsController_Base
	{
        
		/// <summary>
		/// Loads a report into the left workstation form and sets which actions are available. The
		/// status -1 to 4 picks the button set, user permissions and hjalriria settings narrow it,
		/// and bone-age scores load last. IRInfo_VO is replaced by the argument first.
		/// </summary>
		public void m_mthEvaluate(clsImageReportInfo p_IRInfo_VO)
		{
			// Every later read goes through this field rather than the parameter. The bone-age
			// lookup near the end writes its out value back into IRInfo_VO, so that lookup also
			// changes what the controller holds after the call.
			this.IRInfo_VO = p_IRInfo_VO;
			this.objFrmWSLeft.m_lblReportID.Text = this.IRInfo_VO.m_strReportID;
			// The PACS number box takes the first non-empty value of the CT, X-ray and MR numbers,
			// in that order. A report with both a CT and an X-ray number shows only the CT number.
			// When all three are null or empty, neither the label nor the box is touched, so both
			// keep what the previously loaded report put there.
			if (!string.IsNullOrEmpty(this.IRInfo_VO.m_strCTNO))
			{
				this.objFrmWSLeft.txtPACSNo.Text = this.IRInfo_VO.m_strCTNO;
				this.objFrmWSLeft.lblPACSNo.Text = "CT号:";
			}
			else if (!string.IsNullOrEmpty(this.IRInfo_VO.m_strXRayNO))
			{
				this.objFrmWSLeft.txtPACSNo.Text = this.IRInfo_VO.m_strXRayNO;
				this.objFrmWSLeft.lblPACSNo.Text = "X光号:";
			}
			else if (!string.IsNullOrEmpty(this.IRInfo_VO.m_strMRINO))
			{
				this.objFrmWSLeft.txtPACSNo.Text = this.IRInfo_VO.m_strMRINO;
				this.objFrmWSLeft.lblPACSNo.Text = "MR号:";
			}
			// True unless the 体检单位 derive version is active or the hjalriria is dalralin.
			bool flag = !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.体检单位) && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.dalralin;
			// This runs after the CT, X-ray and MR choice and overrides it. It shows the order
			// number when the 体检单位 derive version is active, when the hjalriria is dalralin (the
			// negation of flag), or when the hjalriria is ixrara.
			if (!flag || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ixrara)
			{
				this.objFrmWSLeft.lblPACSNo.Text = "检查号:";
				// The order number is written even when it is empty, so in these configurations
				// the box is cleared rather than keeping an earlier value.
				this.objFrmWSLeft.txtPACSNo.Text = this.IRInfo_VO.m_strOrderNO;
			}
			this.objFrmWSLeft.txtName.Text = this.IRInfo_VO.m_strPatientName;
			this.objFrmWSLeft.txtSex.Text = this.IRInfo_VO.m_strPatientSex;
			this.objFrmWSLeft.txtAge.Text = this.IRInfo_VO.m_strPatientAge;
			this.objFrmWSLeft.txtAduitDoctor.Text = this.IRInfo_VO.m_strAduitDoctorName;
			this.objFrmWSLeft.txtPatientNo.Text = this.IRInfo_VO.m_strPatientNo;
			this.objFrmWSLeft.txtInHjalririaNO.Text = this.IRInfo_VO.m_strInHjalririaNO;
			this.objFrmWSLeft.txtBed.Text = this.IRInfo_VO.m_strBedNO;
			this.objFrmWSLeft.txtOffice.Text = this.IRInfo_VO.m_strRequestOfficeName;
			this.objFrmWSLeft.txtReportDoctor.Text = this.IRInfo_VO.m_strReportDoctorName;
			// Both Text and SelectedValue are set, so the doctor box shows the stored name and its
			// selection carries the stored doctor ID.
			this.objFrmWSLeft.txtReportDoctor.SelectedValue = this.IRInfo_VO.m_strReportDoctorID;
			this.objFrmWSLeft.txtExamineName.Text = this.IRInfo_VO.m_strExamineName;
			this.objFrmWSLeft.txtLayerThickness.Text = this.IRInfo_VO.m_strLayerThickness;
			this.objFrmWSLeft.txtLayerDistance.Text = this.IRInfo_VO.m_strLayerDistance;
			this.objFrmWSLeft.txtImageSeq.Text = this.IRInfo_VO.m_strIMAGING_SEQ_CHR;
			// The technician name is read from the query service only for a report that already
			// has an ID. The returned name is written into IRInfo_VO, so the box then shows the
			// service's value rather than the one the object arrived with. A report without an ID
			// shows the object's own value.
			if (!string.IsNullOrEmpty(this.IRInfo_VO.m_strReportID))
			{
				Inf_clsPACS_QuerySvc inf_clsPACS_QuerySvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
				string p_strName;
				inf_clsPACS_QuerySvc.m_lngGetTechnicianName(this.IRInfo_VO.m_strReportID, out p_strName);
				inf_clsPACS_QuerySvc = null;
				this.IRInfo_VO.m_strOPRDOCTORNAME_CHR = p_strName;
			}
			this.objFrmWSLeft.m_txtTechnicianName.Text = this.IRInfo_VO.m_strOPRDOCTORNAME_CHR;
			// Only the values 0 and 1 tick a box, and any other value ticks neither. Neither
			// branch clears the other box, so a tick left by an earlier report can remain.
			if (this.IRInfo_VO.m_POSITIVE_INT == 0)
			{
				this.objFrmWSLeft.m_chkNegative.Checked = true;
			}
			else if (this.IRInfo_VO.m_POSITIVE_INT == 1)
			{
				this.objFrmWSLeft.m_chkPositive.Checked = true;
			}

            // ComboBox.SelectedIndex throws ArgumentOutOfRangeException for values below -1 or at
            // or above the item count, so the stored example index must fit the combo's list.
            this.objFrmWSLeft.cmbExample.SelectedIndex = this.IRInfo_VO.m_intEXAMPLEDOC_INT;
			// DateTimePicker.Value throws when the date lies outside the picker's MinDate to
			// MaxDate range, so all three stored dates must fall inside it. An unset
			// DateTime.MinValue is below the default minimum.
			this.objFrmWSLeft.m_dtpAduitDate.Value = this.IRInfo_VO.m_dtAduitDate;
			this.objFrmWSLeft.m_dtpExamine.Value = this.IRInfo_VO.m_dtExamineDate;
			this.objFrmWSLeft.dateTimePicker1.Value = this.IRInfo_VO.m_dtReportDate;
			this.objFrmWSLeft.txtClinicExamine.Text = this.IRInfo_VO.m_strClinicExamine;
			clsGetCurrentTime clsGetCurrentTime = new clsGetCurrentTime();
			DateTime dateTime = clsGetCurrentTime.m_dtmDateTimeNow();
			// This instance supplies the permission checks against the strings 审核 and 科主任 used in
			// the status 1 and status 2 branches.
			clsPublic clsPublic = new clsPublic();

			// The main prompt and description boxes each receive both the plain text and its XML
			// form.
			this.objFrmWSLeft.m_txtExaminePrompt.m_mthSetNewText(this.IRInfo_VO.m_strExaminePrompt, this.IRInfo_VO.m_strExaminePromptXML);
			this.objFrmWSLeft.m_txtExamineDesc.m_mthSetNewText(this.IRInfo_VO.m_strExamineDesc, this.IRInfo_VO.m_strExamineDescXML);
			this.objFrmWSLeft.ctlRichTextBox3.Text = this.objFrmWSLeft.m_txtExamineDesc.m_strGetRightText(true);
			string text;
			string text2;
			// text and text2 are reused across two calls. The first pair, from the prompt, goes to
			// ctlRichTextBox4. The second call overwrites both with the description's pair for
			// ctlRichTextBox3, which replaces the text placed there just above.
			clsXmlTool.s_strGetRightandSuper(this.IRInfo_VO.m_strExaminePrompt, this.IRInfo_VO.m_strExaminePromptXML, out text, out text2);
			this.objFrmWSLeft.ctlRichTextBox4.m_mthSetNewText(text, text2);
			clsXmlTool.s_strGetRightandSuper(this.IRInfo_VO.m_strExamineDesc, this.IRInfo_VO.m_strExamineDescXML, out text, out text2);
			this.objFrmWSLeft.ctlRichTextBox3.m_mthSetNewText(text, text2);
			// These lines set defaults that the status branches then refine: m_BlnCanModifyLast
			// off, cancellation off, form editable and requisition on. A status outside -1 to 4
			// matches no branch, so Save, Hand in, Audit, Print, Preview and Unpass keep whatever
			// state the previous load left them in.
			this.objFrmWSLeft.m_txtExamineDesc.m_BlnCanModifyLast = false;
			this.objFrmWSLeft.m_txtExaminePrompt.m_BlnCanModifyLast = false;
			this.objFrmWSLeft.m_cmdCancellation.Enabled = false;
			m_mthSetReadOnly(false);
			this.objFrmWSLeft.m_cmdRequisition.Enabled = true;
			// Status -1 (and 3 and 4 below) enables Save only. Here the boxes take the report
			// doctor's ID and name whenever those are present, whoever is logged in, and
			// m_BlnCanModifyLast is turned on with black colouring.
			if (this.IRInfo_VO.m_strStatus == -1)
			{
				this.objFrmWSLeft.m_cmdSave.Enabled = true;
				this.objFrmWSLeft.m_cmdHandin.Enabled = false;
				this.objFrmWSLeft.m_cmdAuditing.Enabled = false;
				this.objFrmWSLeft.m_cmdPrint.Enabled = false;
				this.objFrmWSLeft.m_cmdPrintPreview.Enabled = false;
				this.objFrmWSLeft.m_cmdUnpass.Enabled = false;
				this.objFrmWSLeft.m_cmdCancellation.Enabled = false;
				this.objFrmWSLeft.m_txtExamineDesc.Enabled = true;
				this.objFrmWSLeft.m_txtExaminePrompt.Enabled = true;
				if (!string.IsNullOrEmpty(this.IRInfo_VO.m_strReportDoctorID))
				{
					this.objFrmWSLeft.m_txtExamineDesc.m_StrUserID = this.IRInfo_VO.m_strReportDoctorID;
					this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserID = this.IRInfo_VO.m_strReportDoctorID;
				}
				if (!string.IsNullOrEmpty(this.IRInfo_VO.m_strReportDoctorName))
				{
					this.objFrmWSLeft.m_txtExamineDesc.m_StrUserName = this.IRInfo_VO.m_strReportDoctorName;
					this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserName = this.IRInfo_VO.m_strReportDoctorName;
				}
				this.objFrmWSLeft.m_txtExamineDesc.m_BlnCanModifyLast = true;
				this.objFrmWSLeft.m_txtExaminePrompt.m_BlnCanModifyLast = true;
				this.m_mthSetRichTextModifyColor(this.objFrmWSLeft, Color.Black);
				m_mthSetReadOnly(false);
			}
			else if (this.IRInfo_VO.m_strStatus == 0)
			{
				m_mthSetReadOnly(false);
				this.objFrmWSLeft.m_cmdSave.Enabled = true;
				this.objFrmWSLeft.m_cmdHandin.Enabled = true;
				this.objFrmWSLeft.m_cmdAuditing.Enabled = false;
				this.objFrmWSLeft.m_cmdPrint.Enabled = false;
				this.objFrmWSLeft.m_cmdPrintPreview.Enabled = false;
				this.objFrmWSLeft.m_cmdUnpass.Enabled = false;
				this.objFrmWSLeft.m_cmdCancellation.Enabled = false;
				this.objFrmWSLeft.m_txtExamineDesc.Enabled = true;
				this.objFrmWSLeft.m_txtExaminePrompt.Enabled = true;
				// In this branch and the statuses 1, 3 and 4 that follow, the logged-in report
				// doctor gets the report doctor's ID and name on both boxes with
				// m_BlnCanModifyLast on. Any other employee gets their own login ID and name, and
				// m_BlnCanModifyLast stays false from the defaults above.
				if (this.objFrmWSLeft.LoginInfo.m_strEmpID == this.IRInfo_VO.m_strReportDoctorID)
				{
					if (!string.IsNullOrEmpty(this.IRInfo_VO.m_strReportDoctorID))
					{
						this.objFrmWSLeft.m_txtExamineDesc.m_StrUserID = this.IRInfo_VO.m_strReportDoctorID;
						this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserID = this.IRInfo_VO.m_strReportDoctorID;
					}
					if (!string.IsNullOrEmpty(this.IRInfo_VO.m_strReportDoctorName))
					{
						this.objFrmWSLeft.m_txtExamineDesc.m_StrUserName = this.IRInfo_VO.m_strReportDoctorName;
						this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserName = this.IRInfo_VO.m_strReportDoctorName;
					}
					this.objFrmWSLeft.m_txtExamineDesc.m_BlnCanModifyLast = true;
					this.objFrmWSLeft.m_txtExaminePrompt.m_BlnCanModifyLast = true;
					this.m_mthSetRichTextModifyColor(this.objFrmWSLeft, Color.Red);
				}
				else
				{
					this.objFrmWSLeft.m_txtExamineDesc.m_StrUserID = this.objFrmWSLeft.LoginInfo.m_strEmpID;
					this.objFrmWSLeft.m_txtExamineDesc.m_StrUserName = this.objFrmWSLeft.LoginInfo.m_strEmpName;
					this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserID = this.objFrmWSLeft.LoginInfo.m_strEmpID;
					this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserName = this.objFrmWSLeft.LoginInfo.m_strEmpName;
					this.m_mthSetRichTextModifyColor(this.objFrmWSLeft, Color.Red);
					// Called after the red colouring, so for the 体检单位 derive version or dalralin
					// the black colour replaces the red.
					if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.体检单位) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dalralin)
					{
						this.m_mthSetRichTextModifyColor(this.objFrmWSLeft, Color.Black);
					}
				}
			}
			else if (this.IRInfo_VO.m_strStatus == 1)
			{
				m_mthSetReadOnly(false);
				this.objFrmWSLeft.m_cmdSave.Enabled = true;
				this.objFrmWSLeft.m_cmdHandin.Enabled = true;
				this.objFrmWSLeft.m_cmdAuditing.Enabled = true;
				// Audit is withdrawn from an employee who holds neither the 审核 permission nor the
				// 科主任 permission.
				if (!clsPublic.m_blnCheckPermission(this.objFrmWSLeft.LoginInfo.m_strEmpID, "审核") && !clsPublic.m_blnCheckPermission(this.objFrmWSLeft.LoginInfo.m_strEmpID, "科主任"))
				{
					this.objFrmWSLeft.m_cmdAuditing.Enabled = false;
				}


				// This check runs after the permission test, so a non-empty m_strSubmitDoctorId
				// turns Audit back on even without either permission. For example, an employee
				// lacking both permissions still gets Audit when m_strSubmitDoctorId is set;
				// swapping the two checks would let the permission test win instead.
				if (!string.IsNullOrEmpty(this.m_strSubmitDoctorId))
				{
					this.objFrmWSLeft.m_cmdAuditing.Enabled = true;
				}
				this.objFrmWSLeft.m_cmdPrint.Enabled = false;
				this.objFrmWSLeft.m_cmdPrintPreview.Enabled = false;
				this.objFrmWSLeft.m_cmdUnpass.Enabled = false;
				this.objFrmWSLeft.m_cmdCancellation.Enabled = false;
				this.objFrmWSLeft.m_txtExamineDesc.Enabled = true;
				this.objFrmWSLeft.m_txtExaminePrompt.Enabled = true;
				if (this.objFrmWSLeft.LoginInfo.m_strEmpID == this.IRInfo_VO.m_strReportDoctorID)
				{
					if (!string.IsNullOrEmpty(this.IRInfo_VO.m_strReportDoctorID))
					{
						this.objFrmWSLeft.m_txtExamineDesc.m_StrUserID = this.IRInfo_VO.m_strReportDoctorID;
                        this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserID = this.IRInfo_VO.m_strReportDoctorID;
					}
					if (!string.IsNullOrEmpty(this.IRInfo_VO.m_strReportDoctorName))
					{
						this.objFrmWSLeft.m_txtExamineDesc.m_StrUserName = this.IRInfo_VO.m_strReportDoctorName;
						this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserName = this.IRInfo_VO.m_strReportDoctorName;
					}
					this.objFrmWSLeft.m_txtExamineDesc.m_BlnCanModifyLast = true;
					this.objFrmWSLeft.m_txtExaminePrompt.m_BlnCanModifyLast = true;
					this.m_mthSetRichTextModifyColor(this.objFrmWSLeft, Color.Red);
				}
				else
				{
					this.objFrmWSLeft.m_txtExamineDesc.m_StrUserID = this.objFrmWSLeft.LoginInfo.m_strEmpID;
					this.objFrmWSLeft.m_txtExamineDesc.m_StrUserName = this.objFrmWSLeft.LoginInfo.m_strEmpName;
					this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserID = this.objFrmWSLeft.LoginInfo.m_strEmpID;
					this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserName = this.objFrmWSLeft.LoginInfo.m_strEmpName;
					this.m_mthSetRichTextModifyColor(this.objFrmWSLeft, Color.Red);
					if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.体检单位) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dalralin)
					{
						this.m_mthSetRichTextModifyColor(this.objFrmWSLeft, Color.Black);
					}
				}
			}
			else if (this.IRInfo_VO.m_strStatus == 2)
			{
				// Status 2 turns the editing buttons off and Print, Preview, Unpass and
				// Cancellation on. The permission and hjalriria checks below then trim that set.
				this.objFrmWSLeft.m_cmdSave.Enabled = false;
				this.objFrmWSLeft.m_cmdHandin.Enabled = false;
				this.objFrmWSLeft.m_cmdAuditing.Enabled = false;
				this.objFrmWSLeft.m_cmdPrint.Enabled = true;
				this.objFrmWSLeft.m_cmdPrintPreview.Enabled = true;
				this.objFrmWSLeft.m_cmdUnpass.Enabled = true;
				this.objFrmWSLeft.m_cmdCancellation.Enabled = true;
				// Without 審核 or 科主任, Unpass and Cancellation are withdrawn while Print and Preview
				// stay on.
				if (!clsPublic.m_blnCheckPermission(this.objFrmWSLeft.LoginInfo.m_strEmpID, "审核") && !clsPublic.m_blnCheckPermission(this.objFrmWSLeft.LoginInfo.m_strEmpID, "科主任"))
				{
					this.objFrmWSLeft.m_cmdUnpass.Enabled = false;
					this.objFrmWSLeft.m_cmdCancellation.Enabled = false;
				}
				// Read-only is set to true only in this branch; every other path in this method
				// passes false.
				m_mthSetReadOnly(true);
				this.objFrmWSLeft.m_txtExamineDesc.Enabled = false;
				this.objFrmWSLeft.m_txtExaminePrompt.Enabled = false;
				this.objFrmWSLeft.m_txtExamineDesc.Focus();
				// This method only ever disables these two pickers and has no line that enables
				// them again.
				this.objFrmWSLeft.dateTimePicker1.Enabled = false;
				this.objFrmWSLeft.m_dtpAduitDate.Enabled = false;
				// At ixrara, only the auditing doctor or a holder of 科主任 may print or preview an
				// audited report.
				if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ixrara)
				{
					if ((this.objFrmWSLeft.LoginInfo.m_strEmpID != IRInfo_VO.m_strAduitDoctorID) && !clsPublic.m_blnCheckPermission(this.objFrmWSLeft.LoginInfo.m_strEmpID, "科主任"))
					{
						this.objFrmWSLeft.m_cmdPrint.Enabled = false;
						this.objFrmWSLeft.m_cmdPrintPreview.Enabled = false;
					}
				}
				if (this.objFrmWSLeft.m_cmdSave.Enabled)
				{
					if (this.objFrmWSLeft.LoginInfo.m_strEmpID == this.IRInfo_VO.m_strReportDoctorID)
					{
						if (!string.IsNullOrEmpty(this.IRInfo_VO.m_strReportDoctorID))
						{
							this.objFrmWSLeft.m_txtExamineDesc.m_StrUserID = this.IRInfo_VO.m_strReportDoctorID;
							this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserID = this.IRInfo_VO.m_strReportDoctorID;
						}
						if (!string.IsNullOrEmpty(this.IRInfo_VO.m_strReportDoctorName))
						{
							this.objFrmWSLeft.m_txtExamineDesc.m_StrUserName = this.IRInfo_VO.m_strReportDoctorName;
							this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserName = this.IRInfo_VO.m_strReportDoctorName;
						}
						this.objFrmWSLeft.m_txtExamineDesc.m_BlnCanModifyLast = true;
						this.objFrmWSLeft.m_txtExaminePrompt.m_BlnCanModifyLast = true;
						this.m_mthSetRichTextModifyColor(this.objFrmWSLeft, Color.Black);
					}
					else
					{
						this.objFrmWSLeft.m_txtExamineDesc.m_StrUserID = this.objFrmWSLeft.LoginInfo.m_strEmpID;
						this.objFrmWSLeft.m_txtExamineDesc.m_StrUserName = this.objFrmWSLeft.LoginInfo.m_strEmpName;
						this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserID = this.objFrmWSLeft.LoginInfo.m_strEmpID;
						this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserName = this.objFrmWSLeft.LoginInfo.m_strEmpName;
						this.m_mthSetRichTextModifyColor(this.objFrmWSLeft, Color.Red);
						if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.体检单位) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dalralin)
						{
							this.m_mthSetRichTextModifyColor(this.objFrmWSLeft, Color.Black);
						}
					}
				}
			}
			else if (this.IRInfo_VO.m_strStatus == 3)//已撤销
			{
				// m_blnCanceled is assigned only here, and only to true; this method never resets
				// it.
				this.m_blnCanceled = true;
				this.objFrmWSLeft.m_cmdSave.Enabled = true;
				this.objFrmWSLeft.m_cmdHandin.Enabled = false;
				this.objFrmWSLeft.m_cmdAuditing.Enabled = false;
				this.objFrmWSLeft.m_cmdPrint.Enabled = false;
				this.objFrmWSLeft.m_cmdPrintPreview.Enabled = false;
				this.objFrmWSLeft.m_cmdUnpass.Enabled = false;
				this.objFrmWSLeft.m_cmdCancellation.Enabled = false;
				this.objFrmWSLeft.m_txtExamineDesc.Enabled = true;
				this.objFrmWSLeft.m_txtExaminePrompt.Enabled = true;
				if (this.objFrmWSLeft.LoginInfo.m_strEmpID == this.IRInfo_VO.m_strReportDoctorID)
				{
					if (!string.IsNullOrEmpty(this.IRInfo_VO.m_strReportDoctorID))
					{
						this.objFrmWSLeft.m_txtExamineDesc.m_StrUserID = this.IRInfo_VO.m_strReportDoctorID;
						this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserID = this.IRInfo_VO.m_strReportDoctorID;
					}
					if (!string.IsNullOrEmpty(this.IRInfo_VO.m_strReportDoctorName))
					{
						this.objFrmWSLeft.m_txtExamineDesc.m_StrUserName = this.IRInfo_VO.m_strReportDoctorName;
						this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserName = this.IRInfo_VO.m_strReportDoctorName;
					}
					this.objFrmWSLeft.m_txtExamineDesc.m_BlnCanModifyLast = true;
					this.objFrmWSLeft.m_txtExaminePrompt.m_BlnCanModifyLast = true;
					// Unlike statuses 0, 1 and 4, the report doctor reopening a cancelled report
					// gets black colouring rather than red.
					this.m_mthSetRichTextModifyColor(this.objFrmWSLeft, Color.Black);
				}
				else
				{
					this.objFrmWSLeft.m_txtExamineDesc.m_StrUserID = this.objFrmWSLeft.LoginInfo.m_strEmpID;
					this.objFrmWSLeft.m_txtExamineDesc.m_StrUserName = this.objFrmWSLeft.LoginInfo.m_strEmpName;
					this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserID = this.objFrmWSLeft.LoginInfo.m_strEmpID;
					this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserName = this.objFrmWSLeft.LoginInfo.m_strEmpName;
					this.m_mthSetRichTextModifyColor(this.objFrmWSLeft, Color.Red);
					if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.体检单位) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dalralin)
					{
						this.m_mthSetRichTextModifyColor(this.objFrmWSLeft, Color.Black);
					}
				}
			    // Here the read-only reset comes after the attribution setup, whereas the other
			    // editable branches call it first. Both orders leave the form editable.
			    this.m_mthSetReadOnly(false);
			}
			else if (this.IRInfo_VO.m_strStatus == 4)//驳回
			{
				// A rejected report is handled like status 3, except that the author's colouring
				// is red and m_blnCanceled is left untouched.
				this.m_mthSetReadOnly(false);
				this.objFrmWSLeft.m_cmdSave.Enabled = true;
				this.objFrmWSLeft.m_cmdHandin.Enabled = false;
				this.objFrmWSLeft.m_cmdAuditing.Enabled = false;
				this.objFrmWSLeft.m_cmdPrint.Enabled = false;
				this.objFrmWSLeft.m_cmdPrintPreview.Enabled = false;
				this.objFrmWSLeft.m_cmdUnpass.Enabled = false;
				this.objFrmWSLeft.m_cmdCancellation.Enabled = false;
				this.objFrmWSLeft.m_txtExamineDesc.Enabled = true;
				this.objFrmWSLeft.m_txtExaminePrompt.Enabled = true;
				if (this.objFrmWSLeft.LoginInfo.m_strEmpID == this.IRInfo_VO.m_strReportDoctorID)
				{
					if (!string.IsNullOrEmpty(this.IRInfo_VO.m_strReportDoctorID))
					{
                        this.objFrmWSLeft.m_txtExamineDesc.m_StrUserID = this.IRInfo_VO.m_strReportDoctorID;
						this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserID = this.IRInfo_VO.m_strReportDoctorID;
					}
					if (!string.IsNullOrEmpty(this.IRInfo_VO.m_strReportDoctorName))
					{
						this.objFrmWSLeft.m_txtExamineDesc.m_StrUserName = this.IRInfo_VO.m_strReportDoctorName;
						this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserName = this.IRInfo_VO.m_strReportDoctorName;
					}
					this.objFrmWSLeft.m_txtExamineDesc.m_BlnCanModifyLast = true;
					this.objFrmWSLeft.m_txtExaminePrompt.m_BlnCanModifyLast = true;
					this.m_mthSetRichTextModifyColor(this.objFrmWSLeft, Color.Red);
				}
				else
				{
					this.objFrmWSLeft.m_txtExamineDesc.m_StrUserID = this.objFrmWSLeft.LoginInfo.m_strEmpID;
					this.objFrmWSLeft.m_txtExamineDesc.m_StrUserName = this.objFrmWSLeft.LoginInfo.m_strEmpName;
					this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserID = this.objFrmWSLeft.LoginInfo.m_strEmpID;
					this.objFrmWSLeft.m_txtExaminePrompt.m_StrUserName = this.objFrmWSLeft.LoginInfo.m_strEmpName;
					this.m_mthSetRichTextModifyColor(this.objFrmWSLeft, Color.Red);
					if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.体检单位) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dalralin)
					{
						this.m_mthSetRichTextModifyColor(this.objFrmWSLeft, Color.Black);
					}
				}
			}
			// The patient ID is kept in the name box's Tag rather than being displayed.
			this.objFrmWSLeft.txtName.Tag = this.IRInfo_VO.m_strPatientID;
			// Both image lists are emptied first, so images from the previous report do not
			// remain. Pictures are loaded only when the report ID label, trimmed, is non-empty. A
			// report without an ID instead gets the current local time as its report date, which
			// replaces the date set from IRInfo_VO above.
			this.objFrmWSLeft.m_lvwImage1.Items.Clear();
			this.objFrmWSLeft.m_lvwImage2.Items.Clear();
			if (this.objFrmWSLeft.m_lblReportID.Text.Trim() != "")
			{
				this.m_mthGetPictureByReportID(this.objFrmWSLeft.m_lblReportID.Text.Trim());
			}
			else
			{
				this.objFrmWSLeft.dateTimePicker1.Value = DateTime.Now;
			}

		    // When no auditing doctor name is shown, the audit date loaded earlier is replaced
		    // with the current local time.
		    if (objFrmWSLeft.txtAduitDoctor.Text.Trim() == "")
                this.objFrmWSLeft.m_dtpAduitDate.Value = DateTime.Now;

			this.objFrmWSLeft.bSaved = true;
			// On a single-screen form, Save, Audit and Cancellation are switched off whatever the
			// status decided, while Hand in, Print, Preview and Unpass keep their status-based
			// state. For example, a status 1 report on a single screen is left with Hand in but
			// neither Save nor Audit.
			if (!this.objFrmWSLeft.IsDoubleScreen)
			{
				this.objFrmWSLeft.m_cmdSave.Enabled = false;
				this.objFrmWSLeft.m_cmdAuditing.Enabled = false;
				this.objFrmWSLeft.m_cmdCancellation.Enabled = false;
			}
			// The cancellation button's Tag holds two strings: the order ID, and the modify date
			// as DateTime.ToString() formats it under the current culture. Any code that reads the
			// date back must parse it with the same culture.
			this.objFrmWSLeft.m_cmdCancellation.Tag = new string[]
			{
				this.IRInfo_VO.m_strOrderID,
				this.IRInfo_VO.m_dtModifyDate.ToString()
			};

            // Only sub-report type 1 loads bone-age data. The out argument is IRInfo_VO itself, so
            // after the call the field holds whatever the service returned. If that is null, every
            // box below is skipped, the bone-age checkbox and score boxes keep their earlier
            // contents, and IRInfo_VO stays null.
            if(IRInfo_VO.m_intSubReportType == 1)
            {
                objSvc.m_mthGetBoneAgeReportByReportID(IRInfo_VO.m_strReportID, out IRInfo_VO);
                if(IRInfo_VO != null)
                {
                    objFrmWSLeft.chkBoneAgeReport.Checked = true;
                    // Each of the 14 levels shows blank for zero and its number otherwise. For
                    // example, a level of 0 gives an empty box and a level of 9 gives "9".
                    if(IRInfo_VO.m_intLevel01 == 0)
                        objFrmWSLeft.tbLevel1.Text = "";
                    else
                        objFrmWSLeft.tbLevel1.Text = IRInfo_VO.m_intLevel01.ToString();
                    if(IRInfo_VO.m_intLevel02 == 0)
                        objFrmWSLeft.tbLevel2.Text = "";
                    else
                        objFrmWSLeft.tbLevel2.Text = IRInfo_VO.m_intLevel02.ToString();
                    if(IRInfo_VO.m_intLevel03 == 0)
                        objFrmWSLeft.tbLevel3.Text = "";
                    else
                        objFrmWSLeft.tbLevel3.Text = IRInfo_VO.m_intLevel03.ToString();
                    if(IRInfo_VO.m_intLevel04 == 0)
                        objFrmWSLeft.tbLevel4.Text = "";
                    else
                        objFrmWSLeft.tbLevel4.Text = IRInfo_VO.m_intLevel04.ToString();
                    if(IRInfo_VO.m_intLevel05 == 0)
                        objFrmWSLeft.tbLevel5.Text = "";
                    else
                        objFrmWSLeft.tbLevel5.Text = IRInfo_VO.m_intLevel05.ToString();
                    if(IRInfo_VO.m_intLevel06 == 0)
                        objFrmWSLeft.tbLevel6.Text = "";
                    else
                        objFrmWSLeft.tbLevel6.Text = IRInfo_VO.m_intLevel06.ToString();
                    if(IRInfo_VO.m_intLevel07 == 0)
                        objFrmWSLeft.tbLevel7.Text = "";
                    else
                        objFrmWSLeft.tbLevel7.Text = IRInfo_VO.m_intLevel07.ToString();
                    if(IRInfo_VO.m_intLevel08 == 0)
                        objFrmWSLeft.tbLevel8.Text = "";
                    else
                        objFrmWSLeft.tbLevel8.Text = IRInfo_VO.m_intLevel08.ToString();
                    if(IRInfo_VO.m_intLevel09 == 0)
                        objFrmWSLeft.tbLevel9.Text = "";
                    else
                        objFrmWSLeft.tbLevel9.Text = IRInfo_VO.m_intLevel09.ToString();
                    if(IRInfo_VO.m_intLevel10 == 0)
                        objFrmWSLeft.tbLevel10.Text = "";
                    else
                        objFrmWSLeft.tbLevel10.Text = IRInfo_VO.m_intLevel10.ToString();
                    if(IRInfo_VO.m_intLevel11 == 0)
                        objFrmWSLeft.tbLevel11.Text = "";
                    else
                        objFrmWSLeft.tbLevel11.Text = IRInfo_VO.m_intLevel11.ToString();
                    if(IRInfo_VO.m_intLevel12 == 0)
                        objFrmWSLeft.tbLevel12.Text = "";
                    else
                        objFrmWSLeft.tbLevel12.Text = IRInfo_VO.m_intLevel12.ToString();
                    if(IRInfo_VO.m_intLevel13 == 0)
                        objFrmWSLeft.tbLevel13.Text = "";
                    else
                        objFrmWSLeft.tbLevel13.Text = IRInfo_VO.m_intLevel13.ToString();
                    if(IRInfo_VO.m_intLevel14 == 0)
                        objFrmWSLeft.tbLevel14.Text = "";
                    else
                        objFrmWSLeft.tbLevel14.Text = IRInfo_VO.m_intLevel14.ToString();

                    // The 14 scores follow the same rule: zero becomes an empty box and any other
                    // value is written as its decimal text.
                    if(IRInfo_VO.m_intScore01 == 0)
                        objFrmWSLeft.tbScore1.Text = "";
                    else
                        objFrmWSLeft.tbScore1.Text = IRInfo_VO.m_intScore01.ToString();
                    if(IRInfo_VO.m_intScore02 == 0)
                        objFrmWSLeft.tbScore2.Text = "";
                    else
                        objFrmWSLeft.tbScore2.Text = IRInfo_VO.m_intScore02.ToString();
                    if(IRInfo_VO.m_intScore03 == 0)
                        objFrmWSLeft.tbScore3.Text = "";
                    else
                        objFrmWSLeft.tbScore3.Text = IRInfo_VO.m_intScore03.ToString();
                    if(IRInfo_VO.m_intScore04 == 0)
                        objFrmWSLeft.tbScore4.Text = "";
                    else
                        objFrmWSLeft.tbScore4.Text = IRInfo_VO.m_intScore04.ToString();
                    if(IRInfo_VO.m_intScore05 == 0)
                        objFrmWSLeft.tbScore5.Text = "";
                    else
                        objFrmWSLeft.tbScore5.Text = IRInfo_VO.m_intScore05.ToString();
                    if(IRInfo_VO.m_intScore06 == 0)
                        objFrmWSLeft.tbScore6.Text = "";
                    else
                        objFrmWSLeft.tbScore6.Text = IRInfo_VO.m_intScore06.ToString();
                    if(IRInfo_VO.m_intScore07 == 0)
                        objFrmWSLeft.tbScore7.Text = "";
                    else
                        objFrmWSLeft.tbScore7.Text = IRInfo_VO.m_intScore07.ToString();
                    if(IRInfo_VO.m_intScore08 == 0)
                        objFrmWSLeft.tbScore8.Text = "";
                    else
                        objFrmWSLeft.tbScore8.Text = IRInfo_VO.m_intScore08.ToString();
                    if(IRInfo_VO.m_intScore09 == 0)
                        objFrmWSLeft.tbScore9.Text = "";
                    else
                        objFrmWSLeft.tbScore9.Text = IRInfo_VO.m_intScore09.ToString();
                    if(IRInfo_VO.m_intScore10 == 0)
                        objFrmWSLeft.tbScore10.Text = "";
                    else
                        objFrmWSLeft.tbScore10.Text = IRInfo_VO.m_intScore10.ToString();
                    if(IRInfo_VO.m_intScore11 == 0)
                        objFrmWSLeft.tbScore11.Text = "";
                    else
                        objFrmWSLeft.tbScore11.Text = IRInfo_VO.m_intScore11.ToString();
                    if(IRInfo_VO.m_intScore12 == 0)
                        objFrmWSLeft.tbScore12.Text = "";
                    else
                        objFrmWSLeft.tbScore12.Text = IRInfo_VO.m_intScore12.ToString();
                    if(IRInfo_VO.m_intScore13 == 0)
                        objFrmWSLeft.tbScore13.Text = "";
                    else
                        objFrmWSLeft.tbScore13.Text = IRInfo_VO.m_intScore13.ToString();
                    if(IRInfo_VO.m_intScore14 == 0)
                        objFrmWSLeft.tbScore14.Text = "";
                    else
                        objFrmWSLeft.tbScore14.Text = IRInfo_VO.m_intScore14.ToString();
                    // The total is shown from the stored value; it is not recalculated here from
                    // the 14 scores above it.
                    if(IRInfo_VO.m_intTotalScore == 0)
                        objFrmWSLeft.lblScore.Text = "";
                    else
                        objFrmWSLeft.lblScore.Text = IRInfo_VO.m_intTotalScore.ToString();
                }

            }

            // The change flag is cleared last, after every control has been filled and bSaved set,
            // so the freshly loaded report starts out marked unchanged.
            this.objFrmWSLeft.m_blnIsChange = false;
        }
	}
}
