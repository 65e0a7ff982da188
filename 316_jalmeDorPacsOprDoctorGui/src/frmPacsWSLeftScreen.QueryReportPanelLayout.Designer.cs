using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
	public partial class frmPacsWSLeftScreen : frmMDI_Child_Base
	{
		private void InitializeComponentPart2()
		{
		  System.Windows.Forms.ListViewItem ctbDept_objTag2 = new System.Windows.Forms.ListViewItem("");
		  System.Windows.Forms.ListViewItem cboCheckPart_objTag3 = new System.Windows.Forms.ListViewItem("");
			System.Windows.Forms.ListViewItem ctlSignDoctor_objTag4 = new System.Windows.Forms.ListViewItem("");
			System.Windows.Forms.ListViewItem ctlConfirmtDoctor_objTag5 = new System.Windows.Forms.ListViewItem("");
			System.Windows.Forms.ListViewItem ctlReportDoctor_objTag6 = new System.Windows.Forms.ListViewItem("");
			System.Windows.Forms.ListViewItem ctlSendDoctor_objTag7 = new System.Windows.Forms.ListViewItem("");
			this.m_pnlTS_Top.Controls.Add(this.label10);
			this.m_pnlTS_Top.Controls.Add(this.chkPatientCard);
			this.m_pnlTS_Top.Controls.Add(this.lblFrom);
			this.m_pnlTS_Top.Controls.Add(this.m_txtEXAMINEDESCNew);
			this.m_pnlTS_Top.Controls.Add(this.m_ctbDept);
			this.m_pnlTS_Top.Controls.Add(this.m_txtDiseaseType);
			this.m_pnlTS_Top.Controls.Add(this.m_txtImageNo);
			this.m_pnlTS_Top.Controls.Add(this.m_cboCheckPart);
			this.m_pnlTS_Top.Controls.Add(this.m_cboImageType);
			this.m_pnlTS_Top.Controls.Add(this.label45);
			this.m_pnlTS_Top.Controls.Add(this.m_cboPatientFrom);
			this.m_pnlTS_Top.Controls.Add(this.m_ctlSignDoctor);
			this.m_pnlTS_Top.Controls.Add(this.label44);
			this.m_pnlTS_Top.Controls.Add(this.label43);
			this.m_pnlTS_Top.Controls.Add(this.cboReportFrom);
			this.m_pnlTS_Top.Controls.Add(this.m_ctlConfirmtDoctor);
			this.m_pnlTS_Top.Controls.Add(this.label6);
			this.m_pnlTS_Top.Controls.Add(this.m_ctlReportDoctor);
			this.m_pnlTS_Top.Controls.Add(this.m_ctlSendDoctor);
			this.m_pnlTS_Top.Controls.Add(this.m_cboReportState);
			this.m_pnlTS_Top.Controls.Add(this.lblReportState);
			this.m_pnlTS_Top.Controls.Add(this.label20);
			this.m_pnlTS_Top.Controls.Add(this.label19);
			this.m_pnlTS_Top.Controls.Add(this.label18);
			this.m_pnlTS_Top.Controls.Add(this.label16);
			this.m_pnlTS_Top.Controls.Add(this.label15);
			this.m_pnlTS_Top.Controls.Add(this.label14);
			this.m_pnlTS_Top.Controls.Add(this.label13);
			this.m_pnlTS_Top.Controls.Add(this.label12);
			this.m_pnlTS_Top.Controls.Add(this.label11);
			this.m_pnlTS_Top.Controls.Add(this.m_chkCheckDate);
			this.m_pnlTS_Top.Controls.Add(this.m_txtPatientID);
			this.m_pnlTS_Top.Controls.Add(this.m_dtpTo);
			this.m_pnlTS_Top.Controls.Add(this.m_dtpFrom);
			this.m_pnlTS_Top.Controls.Add(this.lblTo);
			this.m_pnlTS_Top.Controls.Add(this.m_cboSex);
			this.m_pnlTS_Top.Controls.Add(this.m_txtPatientName);
			this.m_pnlTS_Top.Controls.Add(this.m_txtInpatientID);
			this.m_pnlTS_Top.Controls.Add(this.label21);
			this.m_pnlTS_Top.Controls.Add(this.label24);
			this.m_pnlTS_Top.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_pnlTS_Top.Location = new System.Drawing.Point(3, 3);
			this.m_pnlTS_Top.Name = "m_pnlTS_Top";
			this.m_pnlTS_Top.Size = new System.Drawing.Size(1320, 136);
			this.m_pnlTS_Top.TabIndex = 0;
			// 
			// m_lblRegNO
			// 
			this.m_lblRegNO.AutoSize = true;
			this.m_lblRegNO.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_lblRegNO.Location = new System.Drawing.Point(874, 105);
			this.m_lblRegNO.Name = "m_lblRegNO";
			this.m_lblRegNO.Size = new System.Drawing.Size(93, 20);
			this.m_lblRegNO.TabIndex = 430;
			this.m_lblRegNO.Text = "体检登记号：";
			// 
			// m_txtRegisterNO
			// 
			this.m_txtRegisterNO.Location = new System.Drawing.Point(971, 102);
			this.m_txtRegisterNO.MaxLength = 10;
			this.m_txtRegisterNO.Name = "m_txtRegisterNO";
			this.m_txtRegisterNO.Size = new System.Drawing.Size(145, 26);
			this.m_txtRegisterNO.TabIndex = 429;
			this.m_txtRegisterNO.TextChanged += new System.EventHandler(this.m_txtRegisterNO_TextChanged);
			// 
			// btnPrintReport
			// 
			this.btnPrintReport.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPrintReport.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnPrintReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrintReport.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnPrintReport.Location = new System.Drawing.Point(1132, 103);
			this.btnPrintReport.Name = "btnPrintReport";
			this.btnPrintReport.Size = new System.Drawing.Size(121, 27);
			this.btnPrintReport.TabIndex = 428;
			this.btnPrintReport.Text = "批量打印(&P)";
			this.m_ttpTextInfo.SetToolTip(this.btnPrintReport, "批量打印已经审核的报告");
			this.btnPrintReport.UseVisualStyleBackColor = false;
			this.btnPrintReport.Click += new System.EventHandler(this.btnPrintReport_Click);
			this.btnPrintReport.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
			this.btnPrintReport.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
			// 
			// m_btnReRegister
			// 
			this.m_btnReRegister.BackColor = System.Drawing.Color.WhiteSmoke;
			this.m_btnReRegister.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.m_btnReRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnReRegister.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_btnReRegister.Location = new System.Drawing.Point(1132, 71);
			this.m_btnReRegister.Name = "m_btnReRegister";
			this.m_btnReRegister.Size = new System.Drawing.Size(120, 26);
			this.m_btnReRegister.TabIndex = 427;
			this.m_btnReRegister.Text = "补登记(&B)";
			this.m_btnReRegister.UseVisualStyleBackColor = false;
			this.m_btnReRegister.Click += new System.EventHandler(this.m_btnReRegister_Click);
			this.m_btnReRegister.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
			this.m_btnReRegister.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
			// 
			// m_btnSelect
			// 
			this.m_btnSelect.BackColor = System.Drawing.Color.WhiteSmoke;
			this.m_btnSelect.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.m_btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnSelect.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_btnSelect.Location = new System.Drawing.Point(1132, 9);
			this.m_btnSelect.Name = "m_btnSelect";
			this.m_btnSelect.Size = new System.Drawing.Size(120, 26);
			this.m_btnSelect.TabIndex = 424;
			this.m_btnSelect.Text = "查询(&F)";
			this.m_btnSelect.UseVisualStyleBackColor = false;
			this.m_btnSelect.Click += new System.EventHandler(this.m_btnSelect_Click);
			this.m_btnSelect.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
			this.m_btnSelect.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
			// 
			// m_btnEdit
			// 
			this.m_btnEdit.BackColor = System.Drawing.Color.WhiteSmoke;
			this.m_btnEdit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.m_btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnEdit.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_btnEdit.Location = new System.Drawing.Point(1132, 40);
			this.m_btnEdit.Name = "m_btnEdit";
			this.m_btnEdit.Size = new System.Drawing.Size(120, 26);
			this.m_btnEdit.TabIndex = 422;
			this.m_btnEdit.Text = "修改(&U)";
			this.m_btnEdit.UseVisualStyleBackColor = false;
			this.m_btnEdit.Click += new System.EventHandler(this.m_btnEdit_Click);
			this.m_btnEdit.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
			this.m_btnEdit.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label10.Location = new System.Drawing.Point(17, 12);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(69, 20);
			this.label10.TabIndex = 346;
			this.label10.Text = "手机号 ：";
			// 
			// chkPatientCard
			// 
			this.chkPatientCard.AutoSize = true;
			this.chkPatientCard.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkPatientCard.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.chkPatientCard.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.chkPatientCard.Location = new System.Drawing.Point(23, -4);
			this.chkPatientCard.Name = "chkPatientCard";
			this.chkPatientCard.Size = new System.Drawing.Size(61, 21);
			this.chkPatientCard.TabIndex = 373;
			this.chkPatientCard.Text = "诊疗卡";
			this.chkPatientCard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkPatientCard.UseVisualStyleBackColor = true;
			this.chkPatientCard.Visible = false;
			this.chkPatientCard.CheckedChanged += new System.EventHandler(this.chkPatientCard_CheckedChanged);
			// 
			// lblFrom
			// 
			this.lblFrom.AutoSize = true;
			this.lblFrom.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblFrom.Location = new System.Drawing.Point(944, 43);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(23, 20);
			this.lblFrom.TabIndex = 345;
			this.lblFrom.Text = "从";
			this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_txtEXAMINEDESCNew
			// 
			this.m_txtEXAMINEDESCNew.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_txtEXAMINEDESCNew.Location = new System.Drawing.Point(300, 71);
			this.m_txtEXAMINEDESCNew.MaxLength = 10;
			this.m_txtEXAMINEDESCNew.Name = "m_txtEXAMINEDESCNew";
			this.m_txtEXAMINEDESCNew.Size = new System.Drawing.Size(128, 26);
			this.m_txtEXAMINEDESCNew.TabIndex = 329;
			// 
			// m_ctbDept
			// 
			this.m_ctbDept.blEmptyDefaultString = true;
			this.m_ctbDept.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
			this.m_ctbDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ctbDept.BorderWidth = 1;
			this.m_ctbDept.DisplayMember = "";
			this.m_ctbDept.EmptyTextTip = null;
			this.m_ctbDept.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_ctbDept.IsEnterShow = true;
			this.m_ctbDept.IsNullReturn = false;
			this.m_ctbDept.Location = new System.Drawing.Point(971, 9);
			this.m_ctbDept.m_objTag = ctbDept_objTag2;
			this.m_ctbDept.Name = "m_ctbDept";
			this.m_ctbDept.SelectedValue = "";
			this.m_ctbDept.Size = new System.Drawing.Size(145, 26);
			this.m_ctbDept.TabIndex = 328;
			this.m_ctbDept.Tag = ctbDept_objTag2;
			// 
			// m_txtDiseaseType
			// 
			this.m_txtDiseaseType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_txtDiseaseType.Location = new System.Drawing.Point(300, 102);
			this.m_txtDiseaseType.Name = "m_txtDiseaseType";
			this.m_txtDiseaseType.Size = new System.Drawing.Size(128, 26);
			this.m_txtDiseaseType.TabIndex = 327;
			// 
			// m_txtImageNo
			// 
			this.m_txtImageNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_txtImageNo.Location = new System.Drawing.Point(300, 9);
			this.m_txtImageNo.Name = "m_txtImageNo";
			this.m_txtImageNo.Size = new System.Drawing.Size(128, 26);
			this.m_txtImageNo.TabIndex = 361;
			// 
			// m_cboCheckPart
			// 
			this.m_cboCheckPart.blEmptyDefaultString = true;
			this.m_cboCheckPart.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
			this.m_cboCheckPart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_cboCheckPart.BorderWidth = 1;
			this.m_cboCheckPart.DisplayMember = "";
			this.m_cboCheckPart.EmptyTextTip = null;
			this.m_cboCheckPart.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cboCheckPart.IsEnterShow = false;
			this.m_cboCheckPart.IsNullReturn = false;
			this.m_cboCheckPart.Location = new System.Drawing.Point(300, 40);
			this.m_cboCheckPart.m_objTag = cboCheckPart_objTag3;
			this.m_cboCheckPart.Name = "m_cboCheckPart";
			this.m_cboCheckPart.SelectedValue = "";
			this.m_cboCheckPart.Size = new System.Drawing.Size(128, 26);
			this.m_cboCheckPart.TabIndex = 325;
			this.m_cboCheckPart.Tag = cboCheckPart_objTag3;
			// 
			// m_cboImageType
			// 
			this.m_cboImageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboImageType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cboImageType.Location = new System.Drawing.Point(518, 70);
			this.m_cboImageType.Name = "m_cboImageType";
			this.m_cboImageType.Size = new System.Drawing.Size(128, 28);
			this.m_cboImageType.TabIndex = 326;
			this.m_cboImageType.SelectedIndexChanged += new System.EventHandler(this.cboImageType_SelectedIndexChanged);
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label45.Location = new System.Drawing.Point(438, 43);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(79, 20);
			this.label45.TabIndex = 370;
			this.label45.Text = "病人类型：";
			// 
			// m_cboPatientFrom
			// 
			this.m_cboPatientFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboPatientFrom.Items.AddRange(new object[] {
            "全部",
            "门诊",
            "住院",
            "体检"});
			this.m_cboPatientFrom.Location = new System.Drawing.Point(518, 39);
			this.m_cboPatientFrom.Name = "m_cboPatientFrom";
			this.m_cboPatientFrom.Size = new System.Drawing.Size(128, 28);
			this.m_cboPatientFrom.TabIndex = 369;
			// 
			// m_ctlSignDoctor
			// 
			this.m_ctlSignDoctor.blEmptyDefaultString = true;
			this.m_ctlSignDoctor.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
			this.m_ctlSignDoctor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ctlSignDoctor.BorderWidth = 1;
			this.m_ctlSignDoctor.CausesValidation = false;
			this.m_ctlSignDoctor.DisplayMember = "";
			this.m_ctlSignDoctor.EmptyTextTip = null;
			this.m_ctlSignDoctor.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_ctlSignDoctor.IsEnterShow = true;
			this.m_ctlSignDoctor.IsNullReturn = false;
			this.m_ctlSignDoctor.Location = new System.Drawing.Point(734, 102);
			this.m_ctlSignDoctor.m_objTag = ctlSignDoctor_objTag4;
			this.m_ctlSignDoctor.Name = "m_ctlSignDoctor";
			this.m_ctlSignDoctor.SelectedValue = "";
			this.m_ctlSignDoctor.Size = new System.Drawing.Size(128, 26);
			this.m_ctlSignDoctor.TabIndex = 367;
			this.m_ctlSignDoctor.Tag = ctlSignDoctor_objTag4;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label44.Location = new System.Drawing.Point(657, 105);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(79, 20);
			this.label44.TabIndex = 368;
			this.label44.Text = "拍片技师：";
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label43.Location = new System.Drawing.Point(438, 105);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(79, 20);
			this.label43.TabIndex = 366;
			this.label43.Text = "登记类型：";
			// 
			// cboReportFrom
			// 
			this.cboReportFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboReportFrom.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.cboReportFrom.Items.AddRange(new object[] {
            "登记",
            "补登记",
            "全部"});
			this.cboReportFrom.Location = new System.Drawing.Point(518, 102);
			this.cboReportFrom.Name = "cboReportFrom";
			this.cboReportFrom.Size = new System.Drawing.Size(128, 28);
			this.cboReportFrom.TabIndex = 365;
			// 
			// m_ctlConfirmtDoctor
			// 
			this.m_ctlConfirmtDoctor.blEmptyDefaultString = true;
			this.m_ctlConfirmtDoctor.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
			this.m_ctlConfirmtDoctor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ctlConfirmtDoctor.BorderWidth = 1;
			this.m_ctlConfirmtDoctor.CausesValidation = false;
			this.m_ctlConfirmtDoctor.DisplayMember = "";
			this.m_ctlConfirmtDoctor.EmptyTextTip = null;
			this.m_ctlConfirmtDoctor.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_ctlConfirmtDoctor.IsEnterShow = true;
			this.m_ctlConfirmtDoctor.IsNullReturn = false;
			this.m_ctlConfirmtDoctor.Location = new System.Drawing.Point(734, 71);
			this.m_ctlConfirmtDoctor.m_objTag = ctlConfirmtDoctor_objTag5;
			this.m_ctlConfirmtDoctor.Name = "m_ctlConfirmtDoctor";
			this.m_ctlConfirmtDoctor.SelectedValue = "";
			this.m_ctlConfirmtDoctor.Size = new System.Drawing.Size(128, 26);
			this.m_ctlConfirmtDoctor.TabIndex = 364;
			this.m_ctlConfirmtDoctor.Tag = ctlConfirmtDoctor_objTag5;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label6.Location = new System.Drawing.Point(657, 74);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(79, 20);
			this.label6.TabIndex = 363;
			this.label6.Text = "审核医师：";
			// 
			// m_ctlReportDoctor
			// 
			this.m_ctlReportDoctor.blEmptyDefaultString = true;
			this.m_ctlReportDoctor.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
			this.m_ctlReportDoctor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ctlReportDoctor.BorderWidth = 1;
			this.m_ctlReportDoctor.CausesValidation = false;
			this.m_ctlReportDoctor.DisplayMember = "";
			this.m_ctlReportDoctor.EmptyTextTip = null;
			this.m_ctlReportDoctor.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_ctlReportDoctor.IsEnterShow = true;
			this.m_ctlReportDoctor.IsNullReturn = false;
			this.m_ctlReportDoctor.Location = new System.Drawing.Point(734, 40);
			this.m_ctlReportDoctor.m_objTag = ctlReportDoctor_objTag6;
			this.m_ctlReportDoctor.Name = "m_ctlReportDoctor";
			this.m_ctlReportDoctor.SelectedValue = "";
			this.m_ctlReportDoctor.Size = new System.Drawing.Size(128, 26);
			this.m_ctlReportDoctor.TabIndex = 331;
			this.m_ctlReportDoctor.Tag = ctlReportDoctor_objTag6;
			// 
			// m_ctlSendDoctor
			// 
			this.m_ctlSendDoctor.blEmptyDefaultString = true;
			this.m_ctlSendDoctor.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
			this.m_ctlSendDoctor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ctlSendDoctor.BorderWidth = 1;
			this.m_ctlSendDoctor.CausesValidation = false;
			this.m_ctlSendDoctor.DisplayMember = "";
			this.m_ctlSendDoctor.EmptyTextTip = null;
			this.m_ctlSendDoctor.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_ctlSendDoctor.IsEnterShow = true;
			this.m_ctlSendDoctor.IsNullReturn = false;
			this.m_ctlSendDoctor.Location = new System.Drawing.Point(734, 9);
			this.m_ctlSendDoctor.m_objTag = ctlSendDoctor_objTag7;
			this.m_ctlSendDoctor.Name = "m_ctlSendDoctor";
			this.m_ctlSendDoctor.SelectedValue = "";
			this.m_ctlSendDoctor.Size = new System.Drawing.Size(128, 26);
			this.m_ctlSendDoctor.TabIndex = 330;
			this.m_ctlSendDoctor.Tag = ctlSendDoctor_objTag7;
			// 
			// m_cboReportState
			// 
			this.m_cboReportState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboReportState.Location = new System.Drawing.Point(518, 8);
			this.m_cboReportState.Name = "m_cboReportState";
			this.m_cboReportState.Size = new System.Drawing.Size(128, 28);
			this.m_cboReportState.TabIndex = 323;
			// 
			// lblReportState
			// 
			this.lblReportState.AutoSize = true;
			this.lblReportState.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblReportState.Location = new System.Drawing.Point(438, 12);
			this.lblReportState.Name = "lblReportState";
			this.lblReportState.Size = new System.Drawing.Size(79, 20);
			this.lblReportState.TabIndex = 359;
			this.lblReportState.Text = "报告状态：";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label20.Location = new System.Drawing.Point(657, 43);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(79, 20);
			this.label20.TabIndex = 358;
			this.label20.Text = "报告医师：";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label19.Location = new System.Drawing.Point(657, 12);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(79, 20);
			this.label19.TabIndex = 357;
			this.label19.Text = "送诊医师：";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label18.Location = new System.Drawing.Point(888, 12);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(79, 20);
			this.label18.TabIndex = 356;
			this.label18.Text = "送诊科室：";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label16.Location = new System.Drawing.Point(438, 74);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(79, 20);
			this.label16.TabIndex = 352;
			this.label16.Text = "影像类别：";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label15.Location = new System.Drawing.Point(221, 43);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(79, 20);
			this.label15.TabIndex = 351;
			this.label15.Text = "检查部位：";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label14.Location = new System.Drawing.Point(227, 12);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(73, 20);
			this.label14.TabIndex = 350;
			this.label14.Text = "影 像 号：";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label13.Location = new System.Drawing.Point(17, 105);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(69, 20);
			this.label13.TabIndex = 349;
			this.label13.Text = "住院号 ：";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label12.Location = new System.Drawing.Point(23, 74);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(63, 20);
			this.label12.TabIndex = 348;
			this.label12.Text = "性  别 ：";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label11.Location = new System.Drawing.Point(23, 43);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(63, 20);
			this.label11.TabIndex = 347;
			this.label11.Text = "姓  名 ：";
			// 
			// m_chkCheckDate
			// 
			this.m_chkCheckDate.AutoSize = true;
			this.m_chkCheckDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_chkCheckDate.Location = new System.Drawing.Point(869, 41);
			this.m_chkCheckDate.Name = "m_chkCheckDate";
			this.m_chkCheckDate.Size = new System.Drawing.Size(84, 24);
			this.m_chkCheckDate.TabIndex = 319;
			this.m_chkCheckDate.Text = "检查日期";
			this.m_chkCheckDate.CheckedChanged += new System.EventHandler(this.m_chkCheckDate_CheckedChanged);
			// 
			// m_txtPatientID
			// 
			this.m_txtPatientID.Location = new System.Drawing.Point(87, 9);
			this.m_txtPatientID.MaxLength = 11;
			this.m_txtPatientID.Name = "m_txtPatientID";
			this.m_txtPatientID.Size = new System.Drawing.Size(128, 26);
			this.m_txtPatientID.TabIndex = 318;
			// 
			// m_dtpTo
			// 
			this.m_dtpTo.CalendarFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtpTo.CustomFormat = "yyyy年MM月dd日";
			this.m_dtpTo.Font = new System.Drawing.Font("微软雅黑", 10F);
			this.m_dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.m_dtpTo.Location = new System.Drawing.Point(971, 71);
			this.m_dtpTo.Name = "m_dtpTo";
			this.m_dtpTo.Size = new System.Drawing.Size(145, 25);
			this.m_dtpTo.TabIndex = 334;
			// 
			// m_dtpFrom
			// 
			this.m_dtpFrom.AllowDrop = true;
			this.m_dtpFrom.CalendarFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtpFrom.CustomFormat = "yyyy年MM月dd日";
			this.m_dtpFrom.Font = new System.Drawing.Font("微软雅黑", 10F);
			this.m_dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.m_dtpFrom.Location = new System.Drawing.Point(971, 40);
			this.m_dtpFrom.Name = "m_dtpFrom";
			this.m_dtpFrom.Size = new System.Drawing.Size(145, 25);
			this.m_dtpFrom.TabIndex = 333;
			this.m_dtpFrom.Value = new System.DateTime(2004, 8, 4, 16, 35, 13, 390);
			// 
			// lblTo
			// 
			this.lblTo.AutoSize = true;
			this.lblTo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblTo.Location = new System.Drawing.Point(944, 74);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(23, 20);
			this.lblTo.TabIndex = 344;
			this.lblTo.Text = "至";
			this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_cboSex
			// 
			this.m_cboSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboSex.Items.AddRange(new object[] {
            "",
            "男",
            "女",
            "不详"});
			this.m_cboSex.Location = new System.Drawing.Point(87, 70);
			this.m_cboSex.Name = "m_cboSex";
			this.m_cboSex.Size = new System.Drawing.Size(128, 28);
			this.m_cboSex.TabIndex = 321;
			// 
			// m_txtPatientName
			// 
			this.m_txtPatientName.Location = new System.Drawing.Point(87, 40);
			this.m_txtPatientName.MaxLength = 10;
			this.m_txtPatientName.Name = "m_txtPatientName";
			this.m_txtPatientName.Size = new System.Drawing.Size(128, 26);
			this.m_txtPatientName.TabIndex = 320;
			// 
			// m_txtInpatientID
			// 
			this.m_txtInpatientID.Location = new System.Drawing.Point(87, 102);
			this.m_txtInpatientID.MaxLength = 10;
			this.m_txtInpatientID.Name = "m_txtInpatientID";
			this.m_txtInpatientID.Size = new System.Drawing.Size(128, 26);
			this.m_txtInpatientID.TabIndex = 322;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label21.Location = new System.Drawing.Point(221, 74);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(79, 20);
			this.label21.TabIndex = 354;
			this.label21.Text = "图像所见：";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label24.Location = new System.Drawing.Point(221, 105);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(79, 20);
			this.label24.TabIndex = 355;
			this.label24.Text = "诊断参考：";
			// 
			// m_tbpReport
			// 
			this.m_tbpReport.BackColor = System.Drawing.Color.White;
			this.m_tbpReport.Controls.Add(this.m_pnlTR_Main);
			this.m_tbpReport.Controls.Add(this.m_pnlTR_Left);
			this.m_tbpReport.Location = new System.Drawing.Point(4, 26);
			this.m_tbpReport.Name = "m_tbpReport";
			this.m_tbpReport.Padding = new System.Windows.Forms.Padding(3);
			this.m_tbpReport.Size = new System.Drawing.Size(1326, 682);
			this.m_tbpReport.TabIndex = 2;
			this.m_tbpReport.Text = "报告";
			// 
			// m_pnlTR_Main
			// 
			this.m_pnlTR_Main.AutoScroll = true;
			this.m_pnlTR_Main.Controls.Add(this.m_pnlTRMF);
			this.m_pnlTR_Main.Controls.Add(this.m_pnlView);
			this.m_pnlTR_Main.Controls.Add(this.m_pnlTRMT);
			this.m_pnlTR_Main.Controls.Add(this.m_pnlTRMB);
			this.m_pnlTR_Main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnlTR_Main.Location = new System.Drawing.Point(283, 3);
			this.m_pnlTR_Main.Name = "m_pnlTR_Main";
			this.m_pnlTR_Main.Size = new System.Drawing.Size(1040, 676);
			this.m_pnlTR_Main.TabIndex = 4;
			// 
			// m_pnlTRMF
			// 
			this.m_pnlTRMF.Controls.Add(this.m_pnlRptMain);
			this.m_pnlTRMF.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnlTRMF.Location = new System.Drawing.Point(0, 226);
			this.m_pnlTRMF.Margin = new System.Windows.Forms.Padding(0);
			this.m_pnlTRMF.Name = "m_pnlTRMF";
			this.m_pnlTRMF.Size = new System.Drawing.Size(1040, 314);
			this.m_pnlTRMF.TabIndex = 255;
			// 
			// m_pnlRptMain
			// 
			this.m_pnlRptMain.Controls.Add(this.m_tlpReportImage);
			this.m_pnlRptMain.Controls.Add(this.m_pnlReportImagesMenu);
			this.m_pnlRptMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnlRptMain.Location = new System.Drawing.Point(0, 0);
			this.m_pnlRptMain.Margin = new System.Windows.Forms.Padding(0);
			this.m_pnlRptMain.Name = "m_pnlRptMain";
			this.m_pnlRptMain.Padding = new System.Windows.Forms.Padding(3);
			this.m_pnlRptMain.Size = new System.Drawing.Size(1040, 314);
			this.m_pnlRptMain.TabIndex = 254;
			// 
			// m_tlpReportImage
			// 
			this.m_tlpReportImage.ColumnCount = 3;
			this.m_tlpReportImage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
			this.m_tlpReportImage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tlpReportImage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
			this.m_tlpReportImage.Controls.Add(this.m_txtExamineDesc, 0, 0);
			this.m_tlpReportImage.Controls.Add(this.m_pnlBoneAgeReport, 2, 0);
			this.m_tlpReportImage.Controls.Add(this.ctlRichTextBox3, 1, 0);
			this.m_tlpReportImage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tlpReportImage.Location = new System.Drawing.Point(94, 3);
			this.m_tlpReportImage.Name = "m_tlpReportImage";
			this.m_tlpReportImage.RowCount = 1;
			this.m_tlpReportImage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tlpReportImage.Size = new System.Drawing.Size(943, 308);
			this.m_tlpReportImage.TabIndex = 426;
			// 
			// m_txtExamineDesc
			// 
			this.m_txtExamineDesc.AccessibleDescription = "检查描述";
			this.m_txtExamineDesc.BackColor = System.Drawing.Color.White;
			this.m_txtExamineDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtExamineDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_txtExamineDesc.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_txtExamineDesc.ForeColor = System.Drawing.Color.Black;
			this.m_txtExamineDesc.ImeMode = System.Windows.Forms.ImeMode.On;
			this.m_txtExamineDesc.Location = new System.Drawing.Point(3, 3);
			this.m_txtExamineDesc.m_BlnIgnoreUserInfo = false;
			this.m_txtExamineDesc.m_BlnPartControl = false;
			this.m_txtExamineDesc.m_BlnReadOnly = false;
			this.m_txtExamineDesc.m_BlnUnderLineDST = false;
			this.m_txtExamineDesc.m_ClrDST = System.Drawing.Color.Red;
			this.m_txtExamineDesc.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			this.m_txtExamineDesc.m_IntCanModifyTime = 24;
			this.m_txtExamineDesc.m_IntPartControlLength = 0;
			this.m_txtExamineDesc.m_IntPartControlStartIndex = 0;
			this.m_txtExamineDesc.m_StrUserID = "";
			this.m_txtExamineDesc.m_StrUserName = "";
			this.m_txtExamineDesc.MaxLength = 500;
			this.m_txtExamineDesc.Name = "m_txtExamineDesc";
			this.m_txtExamineDesc.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
			this.m_txtExamineDesc.Size = new System.Drawing.Size(1, 302);
			this.m_txtExamineDesc.TabIndex = 425;
			this.m_txtExamineDesc.Text = "";
			// 
			// m_pnlBoneAgeReport
			// 
			this.m_pnlBoneAgeReport.Controls.Add(this.m_tlpBoneAgeRptDetail);
			this.m_pnlBoneAgeReport.Controls.Add(this.m_pnlBARPB);
			this.m_pnlBoneAgeReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_pnlBoneAgeReport.Location = new System.Drawing.Point(946, 3);
			this.m_pnlBoneAgeReport.Name = "m_pnlBoneAgeReport";
			this.m_pnlBoneAgeReport.Size = new System.Drawing.Size(1, 302);
			this.m_pnlBoneAgeReport.TabIndex = 253;
			// 
			// m_tlpBoneAgeRptDetail
			// 
			this.m_tlpBoneAgeRptDetail.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.m_tlpBoneAgeRptDetail.ColumnCount = 6;
			this.m_tlpBoneAgeRptDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
			this.m_tlpBoneAgeRptDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.m_tlpBoneAgeRptDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
			this.m_tlpBoneAgeRptDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
			this.m_tlpBoneAgeRptDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.m_tlpBoneAgeRptDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbScore14, 5, 7);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbScore13, 5, 6);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbScore12, 5, 5);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbScore11, 5, 4);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbScore10, 5, 3);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbScore9, 5, 2);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbScore8, 5, 1);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbLevel14, 4, 7);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbLevel13, 4, 6);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbLevel12, 4, 5);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbLevel11, 4, 4);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbLevel10, 4, 3);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbLevel9, 4, 2);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbLevel8, 4, 1);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label30, 3, 7);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label28, 3, 6);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label27, 3, 5);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label29, 3, 4);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label31, 3, 3);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label32, 3, 2);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label35, 3, 1);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbScore7, 2, 7);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbScore6, 2, 6);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbScore5, 2, 5);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbScore4, 2, 4);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbScore3, 2, 3);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbScore2, 2, 2);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbScore1, 2, 1);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbLevel7, 1, 7);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbLevel6, 1, 6);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbLevel5, 1, 5);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbLevel4, 1, 4);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbLevel3, 1, 3);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbLevel2, 1, 2);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.tbLevel1, 1, 1);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label34, 0, 7);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label33, 0, 6);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label8, 0, 5);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label23, 0, 4);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label5, 0, 3);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label25, 0, 2);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label36, 0, 1);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label37, 6, 0);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label38, 4, 0);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label39, 3, 0);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label40, 2, 0);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label41, 1, 0);
			this.m_tlpBoneAgeRptDetail.Controls.Add(this.label42, 0, 0);
			this.m_tlpBoneAgeRptDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tlpBoneAgeRptDetail.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_tlpBoneAgeRptDetail.Location = new System.Drawing.Point(0, 0);
			this.m_tlpBoneAgeRptDetail.Margin = new System.Windows.Forms.Padding(0);
			this.m_tlpBoneAgeRptDetail.Name = "m_tlpBoneAgeRptDetail";
			this.m_tlpBoneAgeRptDetail.Padding = new System.Windows.Forms.Padding(2);
			this.m_tlpBoneAgeRptDetail.RowCount = 8;
			this.m_tlpBoneAgeRptDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
			this.m_tlpBoneAgeRptDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
			this.m_tlpBoneAgeRptDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
			this.m_tlpBoneAgeRptDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
			this.m_tlpBoneAgeRptDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
			this.m_tlpBoneAgeRptDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
			this.m_tlpBoneAgeRptDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
			this.m_tlpBoneAgeRptDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
			this.m_tlpBoneAgeRptDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.m_tlpBoneAgeRptDetail.Size = new System.Drawing.Size(1, 273);
			this.m_tlpBoneAgeRptDetail.TabIndex = 529;
			// 
			// tbScore14
			// 
			this.tbScore14.BackColor = System.Drawing.Color.White;
			this.tbScore14.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbScore14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbScore14.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbScore14.Location = new System.Drawing.Point(6, 237);
			this.tbScore14.Margin = new System.Windows.Forms.Padding(0);
			this.tbScore14.MaxLength = 8;
			this.tbScore14.Multiline = true;
			this.tbScore14.Name = "tbScore14";
			this.tbScore14.Size = new System.Drawing.Size(1, 33);
			this.tbScore14.TabIndex = 602;
			this.tbScore14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbScore14.TextChanged += new System.EventHandler(this.tbScore1_TextChanged);
			this.tbScore14.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
			// 
			// tbScore13
			// 
			this.tbScore13.BackColor = System.Drawing.Color.White;
			this.tbScore13.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbScore13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbScore13.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbScore13.Location = new System.Drawing.Point(6, 205);
			this.tbScore13.Margin = new System.Windows.Forms.Padding(0);
			this.tbScore13.MaxLength = 8;
			this.tbScore13.Multiline = true;
			this.tbScore13.Name = "tbScore13";
			this.tbScore13.Size = new System.Drawing.Size(1, 31);
			this.tbScore13.TabIndex = 601;
			this.tbScore13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbScore13.TextChanged += new System.EventHandler(this.tbScore1_TextChanged);
			this.tbScore13.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
			// 
			// tbScore12
			// 
			this.tbScore12.BackColor = System.Drawing.Color.White;
			this.tbScore12.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbScore12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbScore12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbScore12.Location = new System.Drawing.Point(6, 173);
			this.tbScore12.Margin = new System.Windows.Forms.Padding(0);
			this.tbScore12.MaxLength = 8;
			this.tbScore12.Multiline = true;
			this.tbScore12.Name = "tbScore12";
			this.tbScore12.Size = new System.Drawing.Size(1, 31);
			this.tbScore12.TabIndex = 600;
			this.tbScore12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbScore12.TextChanged += new System.EventHandler(this.tbScore1_TextChanged);
			this.tbScore12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
			// 
			// tbScore11
			// 
			this.tbScore11.BackColor = System.Drawing.Color.White;
			this.tbScore11.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbScore11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbScore11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbScore11.Location = new System.Drawing.Point(6, 141);
			this.tbScore11.Margin = new System.Windows.Forms.Padding(0);
			this.tbScore11.MaxLength = 8;
			this.tbScore11.Multiline = true;
			this.tbScore11.Name = "tbScore11";
			this.tbScore11.Size = new System.Drawing.Size(1, 31);
			this.tbScore11.TabIndex = 599;
			this.tbScore11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbScore11.TextChanged += new System.EventHandler(this.tbScore1_TextChanged);
			this.tbScore11.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
			// 
			// tbScore10
			// 
			this.tbScore10.BackColor = System.Drawing.Color.White;
			this.tbScore10.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbScore10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbScore10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbScore10.Location = new System.Drawing.Point(6, 109);
			this.tbScore10.Margin = new System.Windows.Forms.Padding(0);
			this.tbScore10.MaxLength = 8;
			this.tbScore10.Multiline = true;
			this.tbScore10.Name = "tbScore10";
			this.tbScore10.Size = new System.Drawing.Size(1, 31);
			this.tbScore10.TabIndex = 598;
			this.tbScore10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbScore10.TextChanged += new System.EventHandler(this.tbScore1_TextChanged);
			this.tbScore10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
			// 
			// tbScore9
			// 
			this.tbScore9.BackColor = System.Drawing.Color.White;
			this.tbScore9.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbScore9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbScore9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbScore9.Location = new System.Drawing.Point(6, 77);
			this.tbScore9.Margin = new System.Windows.Forms.Padding(0);
			this.tbScore9.MaxLength = 8;
			this.tbScore9.Multiline = true;
			this.tbScore9.Name = "tbScore9";
			this.tbScore9.Size = new System.Drawing.Size(1, 31);
			this.tbScore9.TabIndex = 597;
			this.tbScore9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbScore9.TextChanged += new System.EventHandler(this.tbScore1_TextChanged);
			this.tbScore9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
			// 
			// tbScore8
			// 
			this.tbScore8.BackColor = System.Drawing.Color.White;
			this.tbScore8.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbScore8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbScore8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbScore8.Location = new System.Drawing.Point(6, 45);
			this.tbScore8.Margin = new System.Windows.Forms.Padding(0);
			this.tbScore8.MaxLength = 8;
			this.tbScore8.Multiline = true;
			this.tbScore8.Name = "tbScore8";
			this.tbScore8.Size = new System.Drawing.Size(1, 31);
			this.tbScore8.TabIndex = 596;
			this.tbScore8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbScore8.TextChanged += new System.EventHandler(this.tbScore1_TextChanged);
			this.tbScore8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
			// 
			// tbLevel14
			// 
			this.tbLevel14.BackColor = System.Drawing.Color.White;
			this.tbLevel14.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbLevel14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbLevel14.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbLevel14.Location = new System.Drawing.Point(5, 237);
			this.tbLevel14.Margin = new System.Windows.Forms.Padding(0);
			this.tbLevel14.MaxLength = 3;
			this.tbLevel14.Multiline = true;
			this.tbLevel14.Name = "tbLevel14";
			this.tbLevel14.Size = new System.Drawing.Size(1, 33);
			this.tbLevel14.TabIndex = 595;
			this.tbLevel14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbLevel14.TextChanged += new System.EventHandler(this.tbScore1_TextChanged);
			this.tbLevel14.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
			this.tbLevel14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
			// 
			// tbLevel13
			// 
			this.tbLevel13.BackColor = System.Drawing.Color.White;
			this.tbLevel13.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbLevel13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbLevel13.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbLevel13.Location = new System.Drawing.Point(5, 205);
			this.tbLevel13.Margin = new System.Windows.Forms.Padding(0);
			this.tbLevel13.MaxLength = 3;
			this.tbLevel13.Multiline = true;
			this.tbLevel13.Name = "tbLevel13";
			this.tbLevel13.Size = new System.Drawing.Size(1, 31);
			this.tbLevel13.TabIndex = 594;
			this.tbLevel13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbLevel13.TextChanged += new System.EventHandler(this.tbScore1_TextChanged);
			this.tbLevel13.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
			this.tbLevel13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
			// 
			// tbLevel12
			// 
			this.tbLevel12.BackColor = System.Drawing.Color.White;
			this.tbLevel12.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbLevel12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbLevel12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbLevel12.Location = new System.Drawing.Point(5, 173);
			this.tbLevel12.Margin = new System.Windows.Forms.Padding(0);
			this.tbLevel12.MaxLength = 3;
			this.tbLevel12.Multiline = true;
			this.tbLevel12.Name = "tbLevel12";
			this.tbLevel12.Size = new System.Drawing.Size(1, 31);
			this.tbLevel12.TabIndex = 593;
			this.tbLevel12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbLevel12.TextChanged += new System.EventHandler(this.tbScore1_TextChanged);
			this.tbLevel12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
			this.tbLevel12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
			// 
			// tbLevel11
			// 
			this.tbLevel11.BackColor = System.Drawing.Color.White;
			this.tbLevel11.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbLevel11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbLevel11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbLevel11.Location = new System.Drawing.Point(5, 141);
			this.tbLevel11.Margin = new System.Windows.Forms.Padding(0);
			this.tbLevel11.MaxLength = 3;
			this.tbLevel11.Multiline = true;
			this.tbLevel11.Name = "tbLevel11";
			this.tbLevel11.Size = new System.Drawing.Size(1, 31);
			this.tbLevel11.TabIndex = 592;
			this.tbLevel11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbLevel11.TextChanged += new System.EventHandler(this.tbScore1_TextChanged);
			this.tbLevel11.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
			this.tbLevel11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
			// 
			// tbLevel10
			// 
			this.tbLevel10.BackColor = System.Drawing.Color.White;
			this.tbLevel10.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbLevel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbLevel10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbLevel10.Location = new System.Drawing.Point(5, 109);
			this.tbLevel10.Margin = new System.Windows.Forms.Padding(0);
			this.tbLevel10.MaxLength = 3;
			this.tbLevel10.Multiline = true;
			this.tbLevel10.Name = "tbLevel10";
			this.tbLevel10.Size = new System.Drawing.Size(1, 31);
			this.tbLevel10.TabIndex = 591;
			this.tbLevel10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbLevel10.TextChanged += new System.EventHandler(this.tbScore1_TextChanged);
			this.tbLevel10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
			this.tbLevel10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
			// 
			// tbLevel9
			// 
			this.tbLevel9.BackColor = System.Drawing.Color.White;
			this.tbLevel9.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbLevel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbLevel9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbLevel9.Location = new System.Drawing.Point(5, 77);
			this.tbLevel9.Margin = new System.Windows.Forms.Padding(0);
			this.tbLevel9.MaxLength = 3;
			this.tbLevel9.Multiline = true;
			this.tbLevel9.Name = "tbLevel9";
			this.tbLevel9.Size = new System.Drawing.Size(1, 31);
			this.tbLevel9.TabIndex = 590;
			this.tbLevel9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbLevel9.TextChanged += new System.EventHandler(this.tbScore1_TextChanged);
			this.tbLevel9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
			this.tbLevel9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
			// 
			// tbLevel8
			// 
			this.tbLevel8.BackColor = System.Drawing.Color.White;
			this.tbLevel8.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbLevel8.Dock = System.Windows.Forms.DockStyle.Fill;
		}
	}
}
