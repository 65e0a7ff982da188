namespace jalmeDor.Emr.Nurse.MiscRecord.Gui
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using jalmeDor.Emr.Base.Gui;
	using jalmeDor.Emr.ValueObject;
	using jalmeDor.Emr.Signature.Gui;
	using jalmeDor.Base.Global.Info;

	/// <summary>
	/// 皮肤情况跟踪表 - 单条记录的新增/修改窗体(由 frmEMR_SkinStationFollow 以对话框打开, 保存后以 Yes 关闭)
	/// </summary>
	public class frmEMR_SkinStationFollowCon : frmDiseaseTrackBase
	{
		private jalmeDor.Base.Control.ctlRichTextBox m_txtPressBody;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtFormal;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtFahong;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtShuipao;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtPoshuen;
		private jalmeDor.Base.Control.ctlRichTextBox m_txtRemark;
		private TextBox m_txtSign;
		private Button m_cmdSign;
		private Button m_cmdOK;
		private Button m_cmdCancel;
		private clsEmrSignToolCollection m_objSign;

		public frmEMR_SkinStationFollowCon()
		{
			InitializeComponent();
			this.m_mthSetRichTextBoxAttribInControl(this);
			m_objSign = new clsEmrSignToolCollection();
			m_objSign.m_mthBindEmployeeSign(m_cmdSign, m_txtSign, 3, false, clsGlobalValueTool.m_ObjGlobalEmployee == null ? null : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
			clsEmrPublicMethod.m_mthSetDefaulEmployee(m_txtSign);
		}

		private jalmeDor.Base.Control.ctlRichTextBox m_txtNew(string p_strTitle, int p_intRow)
		{
			Label lbl = new Label();
			lbl.AutoSize = true;
			lbl.Text = p_strTitle;
			lbl.Location = new Point(12, 72 + p_intRow * 44);
			jalmeDor.Base.Control.ctlRichTextBox txt = new jalmeDor.Base.Control.ctlRichTextBox();
			txt.Location = new Point(100, 68 + p_intRow * 44);
			txt.Size = new Size(420, 38);
			this.Controls.Add(lbl);
			this.Controls.Add(txt);
			return txt;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.m_txtPressBody = m_txtNew("压疮部位:", 0);
			this.m_txtFormal = m_txtNew("正常:", 1);
			this.m_txtFahong = m_txtNew("发红(cm):", 2);
			this.m_txtShuipao = m_txtNew("水泡(cm):", 3);
			this.m_txtPoshuen = m_txtNew("破损(cm):", 4);
			this.m_txtRemark = m_txtNew("备注:", 5);
			Label lblSign = new Label();
			lblSign.AutoSize = true;
			lblSign.Text = "执行签名:";
			lblSign.Location = new Point(12, 340);
			this.m_txtSign = new TextBox();
			this.m_txtSign.Location = new Point(100, 336);
			this.m_txtSign.Size = new Size(150, 23);
			this.m_txtSign.ReadOnly = true;
			this.m_cmdSign = new Button();
			this.m_cmdSign.Text = "签名";
			this.m_cmdSign.Location = new Point(256, 335);
			this.m_cmdSign.Size = new Size(60, 25);
			this.m_cmdOK = new Button();
			this.m_cmdOK.Text = "确定";
			this.m_cmdOK.Location = new Point(360, 380);
			this.m_cmdOK.Size = new Size(75, 28);
			this.m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
			this.m_cmdCancel = new Button();
			this.m_cmdCancel.Text = "取消";
			this.m_cmdCancel.Location = new Point(445, 380);
			this.m_cmdCancel.Size = new Size(75, 28);
			this.m_cmdCancel.Click += new EventHandler(m_cmdCancel_Click);
			this.Controls.Add(lblSign);
			this.Controls.Add(this.m_txtSign);
			this.Controls.Add(this.m_cmdSign);
			this.Controls.Add(this.m_cmdOK);
			this.Controls.Add(this.m_cmdCancel);
			this.ClientSize = new Size(540, 420);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "frmEMR_SkinStationFollowCon";
			this.Text = "皮肤情况跟踪表";
			this.ResumeLayout(false);
		}

		public override string m_strReloadFormTitle()
		{
			return "皮肤情况跟踪表";
		}

		protected override clsDiseaseTrackDomain m_objGetDiseaseTrackDomain()
		{
			return new clsDiseaseTrackDomain(enmDiseaseTrackType.SkinStationFollow);
		}

		protected override void m_mthClearRecordInfo()
		{
			m_txtPressBody.m_mthSetNewText(string.Empty, "<root />");
			m_txtFormal.m_mthSetNewText(string.Empty, "<root />");
			m_txtFahong.m_mthSetNewText(string.Empty, "<root />");
			m_txtShuipao.m_mthSetNewText(string.Empty, "<root />");
			m_txtPoshuen.m_mthSetNewText(string.Empty, "<root />");
			m_txtRemark.m_mthSetNewText(string.Empty, "<root />");
			clsEmrPublicMethod.m_mthSetDefaulEmployee(m_txtSign);
		}

		protected override void m_mthSetGUIFromContent(clsTrackRecordContent p_objContent)
		{
			clsEMR_SkinStationFollowValue objContent = p_objContent as clsEMR_SkinStationFollowValue;
			if (objContent == null)
			{
				return;
			}
			m_txtPressBody.m_mthSetNewText(objContent.m_strPRESSBODY_VCHR, objContent.m_strPRESSBODY_XML);
			m_txtFormal.m_mthSetNewText(objContent.m_strFORMAL_VCHR, objContent.m_strFORMAL_XML);
			m_txtFahong.m_mthSetNewText(objContent.m_strFAHONG_VCHR, objContent.m_strFAHONG_XML);
			m_txtShuipao.m_mthSetNewText(objContent.m_strSHUIPAO_VCHR, objContent.m_strSHUIPAO_XML);
			m_txtPoshuen.m_mthSetNewText(objContent.m_strPOSHUEN_VCHR, objContent.m_strPOSHUEN_XML);
			m_txtRemark.m_mthSetNewText(objContent.m_strREMARK_VCHR, objContent.m_strREMARK_XML);
			this.m_mthAddSignToTextBoxByEmpNo(new TextBoxBase[] { m_txtSign }, new string[] { objContent.m_strCreateUserID }, new bool[] { false });
		}

		protected override clsTrackRecordContent m_objGetContentFromGUI()
		{
			if (this.m_ObjCurrentEmrPatient == null)
			{
				return null;
			}
			clsEmrEmployeeBase_VO objSigner = m_txtSign.Tag as clsEmrEmployeeBase_VO;
			if (objSigner == null)
			{
				clsEmrPublicMethod.ShowInformationMessageBox("请签名");
				return null;
			}
			clsEMR_SkinStationFollowValue objContent = new clsEMR_SkinStationFollowValue();
			objContent.m_dtmRecordDate = m_dtpCreateDate.Value;
			objContent.m_dtmModifyDate = DateTime.Now;
			objContent.m_strCreateUserID = objSigner.m_strEMPNO_CHR;
			objContent.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee == null ? objSigner.m_strEMPNO_CHR : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
			objContent.m_strModifyUserName = clsGlobalValueTool.m_ObjGlobalEmployee == null ? objSigner.m_strLASTNAME_VCHR : clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;

			objContent.m_strPRESSBODY_VCHR = m_txtPressBody.Text;
			objContent.m_strPRESSBODY_XML = m_txtPressBody.m_strGetXmlText();
			objContent.m_strPRESSBODY_RIGHT = m_txtPressBody.m_strGetRightText();
			objContent.m_strFORMAL_VCHR = m_txtFormal.Text;
			objContent.m_strFORMAL_XML = m_txtFormal.m_strGetXmlText();
			objContent.m_strFORMAL_RIGHT = m_txtFormal.m_strGetRightText();
			objContent.m_strFAHONG_VCHR = m_txtFahong.Text;
			objContent.m_strFAHONG_XML = m_txtFahong.m_strGetXmlText();
			objContent.m_strFAHONG_RIGHT = m_txtFahong.m_strGetRightText();
			objContent.m_strSHUIPAO_VCHR = m_txtShuipao.Text;
			objContent.m_strSHUIPAO_XML = m_txtShuipao.m_strGetXmlText();
			objContent.m_strSHUIPAO_RIGHT = m_txtShuipao.m_strGetRightText();
			objContent.m_strPOSHUEN_VCHR = m_txtPoshuen.Text;
			objContent.m_strPOSHUEN_XML = m_txtPoshuen.m_strGetXmlText();
			objContent.m_strPOSHUEN_RIGHT = m_txtPoshuen.m_strGetRightText();
			objContent.m_strREMARK_VCHR = m_txtRemark.Text;
			objContent.m_strREMARK_XML = m_txtRemark.m_strGetXmlText();
			objContent.m_strREMARK_RIGHT = m_txtRemark.m_strGetRightText();

			this.strUserIDList = "";
			this.strUserNameList = "";
			this.m_mthGetSignArr(new System.Windows.Forms.Control[] { m_txtSign }, ref objContent.objSignerArr, ref this.strUserIDList, ref this.strUserNameList);
			return objContent;
		}

		protected override void m_mthInitJump(clsJumpControl p_objJump)
		{
			m_objJump = new clsJumpControl(this, new System.Windows.Forms.Control[] { m_txtPressBody, m_txtFormal, m_txtFahong, m_txtShuipao, m_txtPoshuen, m_txtRemark, m_cmdSign }, Keys.Return);
		}

		private void m_cmdOK_Click(object sender, EventArgs e)
		{
			if (this.m_lngSave() > 0)
			{
				this.DialogResult = DialogResult.Yes;
				this.Close();
			}
		}

		private void m_cmdCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
