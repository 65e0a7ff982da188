using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
	public partial class frmInHjalririaMainRecord_sz : Base.Gui.frmHRPBaseForm,Base.Gui.PublicFunction
	{
		#region Windows 窗体设计器生成的代码
		private void InitializeComponentPart3()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInHjalririaMainRecord_sz));
			this.m_cmdIntern.Size = new System.Drawing.Size(92, 24);
			this.m_cmdIntern.TabIndex = 19;
			this.m_cmdIntern.Text = "实习医师:";
			this.m_cmdIntern.UseVisualStyleBackColor = false;
			// 
			// m_cmdDt
			// 
			this.m_cmdDt.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
			this.m_cmdDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cmdDt.Location = new System.Drawing.Point(415, 388);
			this.m_cmdDt.Name = "m_cmdDt";
			this.m_cmdDt.Size = new System.Drawing.Size(92, 24);
			this.m_cmdDt.TabIndex = 18;
			this.m_cmdDt.Text = "主治医师:";
			this.m_cmdDt.UseVisualStyleBackColor = false;
			// 
			// m_cmdRespNurse
			// 
			this.m_cmdRespNurse.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
			this.m_cmdRespNurse.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cmdRespNurse.Location = new System.Drawing.Point(177, 424);
			this.m_cmdRespNurse.Name = "m_cmdRespNurse";
			this.m_cmdRespNurse.Size = new System.Drawing.Size(92, 24);
			this.m_cmdRespNurse.TabIndex = 17;
			this.m_cmdRespNurse.Text = "责任护士:";
			this.m_cmdRespNurse.UseVisualStyleBackColor = false;
			// 
			// m_cmdQCDt
			// 
			this.m_cmdQCDt.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
			this.m_cmdQCDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cmdQCDt.ForeColor = System.Drawing.Color.Black;
			this.m_cmdQCDt.Location = new System.Drawing.Point(249, 467);
			this.m_cmdQCDt.Name = "m_cmdQCDt";
			this.m_cmdQCDt.Size = new System.Drawing.Size(79, 24);
			this.m_cmdQCDt.TabIndex = 23;
			this.m_cmdQCDt.Text = "质控医师:";
			this.m_cmdQCDt.UseVisualStyleBackColor = false;
			// 
			// m_cmdSubDirectorDt
			// 
			this.m_cmdSubDirectorDt.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
			this.m_cmdSubDirectorDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cmdSubDirectorDt.ForeColor = System.Drawing.Color.Black;
			this.m_cmdSubDirectorDt.Location = new System.Drawing.Point(177, 389);
			this.m_cmdSubDirectorDt.Name = "m_cmdSubDirectorDt";
			this.m_cmdSubDirectorDt.Size = new System.Drawing.Size(160, 24);
			this.m_cmdSubDirectorDt.TabIndex = 16;
			this.m_cmdSubDirectorDt.Text = "主任（副主任）医师:";
			this.m_cmdSubDirectorDt.UseVisualStyleBackColor = false;
			// 
			// m_cmdAttendInForAdvancesStudyDt
			// 
			this.m_cmdAttendInForAdvancesStudyDt.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
			this.m_cmdAttendInForAdvancesStudyDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cmdAttendInForAdvancesStudyDt.ForeColor = System.Drawing.Color.Black;
			this.m_cmdAttendInForAdvancesStudyDt.Location = new System.Drawing.Point(10, 423);
			this.m_cmdAttendInForAdvancesStudyDt.Name = "m_cmdAttendInForAdvancesStudyDt";
			this.m_cmdAttendInForAdvancesStudyDt.Size = new System.Drawing.Size(84, 24);
			this.m_cmdAttendInForAdvancesStudyDt.TabIndex = 15;
			this.m_cmdAttendInForAdvancesStudyDt.Text = "进修医师:";
			this.m_cmdAttendInForAdvancesStudyDt.UseVisualStyleBackColor = false;
			// 
			// m_cmdInHjalririaDt
			// 
			this.m_cmdInHjalririaDt.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
			this.m_cmdInHjalririaDt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cmdInHjalririaDt.Location = new System.Drawing.Point(585, 389);
			this.m_cmdInHjalririaDt.Name = "m_cmdInHjalririaDt";
			this.m_cmdInHjalririaDt.Size = new System.Drawing.Size(92, 24);
			this.m_cmdInHjalririaDt.TabIndex = 20;
			this.m_cmdInHjalririaDt.Text = "*住院医师:";
			this.m_cmdInHjalririaDt.UseVisualStyleBackColor = false;
			// 
			// m_cmdCoder
			// 
			this.m_cmdCoder.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
			this.m_cmdCoder.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cmdCoder.Location = new System.Drawing.Point(529, 423);
			this.m_cmdCoder.Name = "m_cmdCoder";
			this.m_cmdCoder.Size = new System.Drawing.Size(92, 24);
			this.m_cmdCoder.TabIndex = 21;
			this.m_cmdCoder.Text = "编 码 员:";
			this.m_cmdCoder.UseVisualStyleBackColor = false;
			// 
			// m_grpAccordWithDiagnosisTitle
			// 
			this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.txtAccordRadiateWithPathology);
			this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.txtAccordClinicWithPathology);
			this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.txtAccordBeforeOperationWithAfter);
			this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.txtAccordInWithOut);
			this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.txtAccordWithOutHjalriria);
			this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.lblAccordWithOutHjalriria);
			this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.lblAccordInWithOutTitle);
			this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.lblAccordBeforeOperationWithAfterTitle);
			this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.lblAccordClinicWithPathologyTitle);
			this.m_grpAccordWithDiagnosisTitle.Controls.Add(this.lblAccordRadiateWithPathologyTitle);
			this.m_grpAccordWithDiagnosisTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_grpAccordWithDiagnosisTitle.ForeColor = System.Drawing.Color.Black;
			this.m_grpAccordWithDiagnosisTitle.Location = new System.Drawing.Point(12, 327);
			this.m_grpAccordWithDiagnosisTitle.Name = "m_grpAccordWithDiagnosisTitle";
			this.m_grpAccordWithDiagnosisTitle.Size = new System.Drawing.Size(608, 57);
			this.m_grpAccordWithDiagnosisTitle.TabIndex = 11;
			this.m_grpAccordWithDiagnosisTitle.TabStop = false;
			this.m_grpAccordWithDiagnosisTitle.Text = "诊断符合情况:0.未做 1.符合 2.不符合 3.不肯定";
			// 
			// txtAccordRadiateWithPathology
			// 
			this.txtAccordRadiateWithPathology.AccessibleDescription = "放射与病理";
			this.txtAccordRadiateWithPathology.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txtAccordRadiateWithPathology.FormattingEnabled = true;
			this.txtAccordRadiateWithPathology.Items.AddRange(new object[] {
			"0",
			"1",
			"2",
			"3"});
			this.txtAccordRadiateWithPathology.Location = new System.Drawing.Point(564, 24);
			this.txtAccordRadiateWithPathology.Name = "txtAccordRadiateWithPathology";
			this.txtAccordRadiateWithPathology.Size = new System.Drawing.Size(38, 22);
			this.txtAccordRadiateWithPathology.TabIndex = 14;
			// 
			// txtAccordClinicWithPathology
			// 
			this.txtAccordClinicWithPathology.AccessibleDescription = "临床与病理";
			this.txtAccordClinicWithPathology.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txtAccordClinicWithPathology.FormattingEnabled = true;
			this.txtAccordClinicWithPathology.Items.AddRange(new object[] {
			"0",
			"1",
			"2",
			"3"});
			this.txtAccordClinicWithPathology.Location = new System.Drawing.Point(445, 25);
			this.txtAccordClinicWithPathology.Name = "txtAccordClinicWithPathology";
			this.txtAccordClinicWithPathology.Size = new System.Drawing.Size(41, 22);
			this.txtAccordClinicWithPathology.TabIndex = 13;
			// 
			// txtAccordBeforeOperationWithAfter
			// 
			this.txtAccordBeforeOperationWithAfter.AccessibleDescription = "术前与术后";
			this.txtAccordBeforeOperationWithAfter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txtAccordBeforeOperationWithAfter.FormattingEnabled = true;
			this.txtAccordBeforeOperationWithAfter.Items.AddRange(new object[] {
			"0",
			"1",
			"2",
			"3"});
			this.txtAccordBeforeOperationWithAfter.Location = new System.Drawing.Point(324, 24);
			this.txtAccordBeforeOperationWithAfter.Name = "txtAccordBeforeOperationWithAfter";
			this.txtAccordBeforeOperationWithAfter.Size = new System.Drawing.Size(42, 22);
			this.txtAccordBeforeOperationWithAfter.TabIndex = 12;
			// 
			// txtAccordInWithOut
			// 
			this.txtAccordInWithOut.AccessibleDescription = "入院与出院";
			this.txtAccordInWithOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txtAccordInWithOut.FormattingEnabled = true;
			this.txtAccordInWithOut.Items.AddRange(new object[] {
			"1",
			"2",
			"3"});
			this.txtAccordInWithOut.Location = new System.Drawing.Point(204, 24);
			this.txtAccordInWithOut.Name = "txtAccordInWithOut";
			this.txtAccordInWithOut.Size = new System.Drawing.Size(46, 22);
			this.txtAccordInWithOut.TabIndex = 11;
			// 
			// txtAccordWithOutHjalriria
			// 
			this.txtAccordWithOutHjalriria.AccessibleDescription = "门诊与出院";
			this.txtAccordWithOutHjalriria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txtAccordWithOutHjalriria.FormattingEnabled = true;
			this.txtAccordWithOutHjalriria.Items.AddRange(new object[] {
			"1",
			"2",
			"3"});
			this.txtAccordWithOutHjalriria.Location = new System.Drawing.Point(82, 25);
			this.txtAccordWithOutHjalriria.Name = "txtAccordWithOutHjalriria";
			this.txtAccordWithOutHjalriria.Size = new System.Drawing.Size(45, 22);
			this.txtAccordWithOutHjalriria.TabIndex = 10;
			// 
			// lblAccordWithOutHjalriria
			// 
			this.lblAccordWithOutHjalriria.AutoSize = true;
			this.lblAccordWithOutHjalriria.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblAccordWithOutHjalriria.Location = new System.Drawing.Point(8, 29);
			this.lblAccordWithOutHjalriria.Name = "lblAccordWithOutHjalriria";
			this.lblAccordWithOutHjalriria.Size = new System.Drawing.Size(77, 14);
			this.lblAccordWithOutHjalriria.TabIndex = 0;
			this.lblAccordWithOutHjalriria.Text = "门诊与出院";
			// 
			// lblAccordInWithOutTitle
			// 
			this.lblAccordInWithOutTitle.AutoSize = true;
			this.lblAccordInWithOutTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblAccordInWithOutTitle.Location = new System.Drawing.Point(128, 29);
			this.lblAccordInWithOutTitle.Name = "lblAccordInWithOutTitle";
			this.lblAccordInWithOutTitle.Size = new System.Drawing.Size(77, 14);
			this.lblAccordInWithOutTitle.TabIndex = 2;
			this.lblAccordInWithOutTitle.Text = "入院与出院";
			// 
			// lblAccordBeforeOperationWithAfterTitle
			// 
			this.lblAccordBeforeOperationWithAfterTitle.AutoSize = true;
			this.lblAccordBeforeOperationWithAfterTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblAccordBeforeOperationWithAfterTitle.Location = new System.Drawing.Point(248, 29);
			this.lblAccordBeforeOperationWithAfterTitle.Name = "lblAccordBeforeOperationWithAfterTitle";
			this.lblAccordBeforeOperationWithAfterTitle.Size = new System.Drawing.Size(77, 14);
			this.lblAccordBeforeOperationWithAfterTitle.TabIndex = 4;
			this.lblAccordBeforeOperationWithAfterTitle.Text = "术前与术后";
			// 
			// lblAccordClinicWithPathologyTitle
			// 
			this.lblAccordClinicWithPathologyTitle.AutoSize = true;
			this.lblAccordClinicWithPathologyTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblAccordClinicWithPathologyTitle.Location = new System.Drawing.Point(370, 29);
			this.lblAccordClinicWithPathologyTitle.Name = "lblAccordClinicWithPathologyTitle";
			this.lblAccordClinicWithPathologyTitle.Size = new System.Drawing.Size(77, 14);
			this.lblAccordClinicWithPathologyTitle.TabIndex = 6;
			this.lblAccordClinicWithPathologyTitle.Text = "临床与病理";
			// 
			// lblAccordRadiateWithPathologyTitle
			// 
			this.lblAccordRadiateWithPathologyTitle.AutoSize = true;
			this.lblAccordRadiateWithPathologyTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblAccordRadiateWithPathologyTitle.Location = new System.Drawing.Point(489, 29);
			this.lblAccordRadiateWithPathologyTitle.Name = "lblAccordRadiateWithPathologyTitle";
			this.lblAccordRadiateWithPathologyTitle.Size = new System.Drawing.Size(77, 14);
			this.lblAccordRadiateWithPathologyTitle.TabIndex = 8;
			this.lblAccordRadiateWithPathologyTitle.Text = "放射与病理";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			this.imageList1.Images.SetKeyName(7, "");
			this.imageList1.Images.SetKeyName(8, "");
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.Control;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.label62);
			this.panel2.Controls.Add(this.m_dtmAdmissionDiagnosis);
			this.panel2.Controls.Add(this.label46);
			this.panel2.Controls.Add(this.txtReceptHosName);
			this.panel2.Controls.Add(this.m_cboOutHosWay);
			this.panel2.Controls.Add(this.label45);
			this.panel2.Controls.Add(this.m_cboInHosWay);
			this.panel2.Controls.Add(this.lblInHjalririaWay);
			this.panel2.Controls.Add(this.m_lsvTransDept);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.m_txtRelation);
			this.panel2.Controls.Add(this.lblOutHjalririaSetion);
			this.panel2.Controls.Add(this.lblInHosptialSetion);
			this.panel2.Controls.Add(this.txtDoctor);
			this.panel2.Controls.Add(this.lblInHjalririaDays);
			this.panel2.Controls.Add(this.txtDiagnosisICD10);
			this.panel2.Controls.Add(this.lblInHjalririaSetionTitle);
			this.panel2.Controls.Add(this.lblInSickRoomTitle);
			this.panel2.Controls.Add(this.lblInSickRoom);
			this.panel2.Controls.Add(this.lblInHjalririaDaysTitle);
			this.panel2.Controls.Add(this.lblDays);
			this.panel2.Controls.Add(this.dtgChangeDept2);
			this.panel2.Controls.Add(this.lblOutHjalririaSetionTitle);
			this.panel2.Controls.Add(this.m_lblOutHjalririaDate);
			this.panel2.Controls.Add(this.lblOutSickRoomTitle);
			this.panel2.Controls.Add(this.lblOutSickRoom);
			this.panel2.Controls.Add(this.lblOutHjalririaDateTitle);
			this.panel2.Controls.Add(this.lblDiagnosisTitle);
			this.panel2.Controls.Add(this.txtDiagnosis);
			this.panel2.Controls.Add(this.m_cmdDoctor);
			this.panel2.Location = new System.Drawing.Point(10, 285);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(751, 207);
			this.panel2.TabIndex = 1;
			this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label62.Location = new System.Drawing.Point(268, 138);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(119, 14);
			this.label62.TabIndex = 30024;
			this.label62.Text = "*入院后确诊日期:";
			// 
			// m_dtmAdmissionDiagnosis
			// 
			this.m_dtmAdmissionDiagnosis.AccessibleDescription = "入院后确诊日期";
			this.m_dtmAdmissionDiagnosis.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
			this.m_dtmAdmissionDiagnosis.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_dtmAdmissionDiagnosis.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.m_dtmAdmissionDiagnosis.Location = new System.Drawing.Point(389, 133);
			this.m_dtmAdmissionDiagnosis.Name = "m_dtmAdmissionDiagnosis";
			this.m_dtmAdmissionDiagnosis.Size = new System.Drawing.Size(139, 23);
			this.m_dtmAdmissionDiagnosis.TabIndex = 30023;
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label46.Location = new System.Drawing.Point(373, 174);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(147, 14);
			this.label46.TabIndex = 30022;
			this.label46.Text = "拟接收医疗机构名称：";
			// 
			// txtReceptHosName
			// 
			this.txtReceptHosName.AccessibleDescription = "接收医院机构名称";
			this.txtReceptHosName.BackColor = System.Drawing.Color.White;
			this.txtReceptHosName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtReceptHosName.ForeColor = System.Drawing.Color.Black;
			this.txtReceptHosName.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtReceptHosName.Location = new System.Drawing.Point(523, 170);
			this.txtReceptHosName.m_BlnIgnoreUserInfo = false;
			this.txtReceptHosName.m_BlnPartControl = false;
			this.txtReceptHosName.m_BlnReadOnly = false;
			this.txtReceptHosName.m_BlnUnderLineDST = false;
			this.txtReceptHosName.m_ClrDST = System.Drawing.Color.Red;
			this.txtReceptHosName.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			this.txtReceptHosName.m_IntCanModifyTime = 6;
			this.txtReceptHosName.m_IntPartControlLength = 0;
			this.txtReceptHosName.m_IntPartControlStartIndex = 0;
			this.txtReceptHosName.m_StrUserID = "";
			this.txtReceptHosName.m_StrUserName = "";
			this.txtReceptHosName.MaxLength = 8000;
			this.txtReceptHosName.Multiline = false;
			this.txtReceptHosName.Name = "txtReceptHosName";
			this.txtReceptHosName.Size = new System.Drawing.Size(219, 20);
			this.txtReceptHosName.TabIndex = 30021;
			this.txtReceptHosName.Text = "";
			// 
			// m_cboOutHosWay
			// 
			this.m_cboOutHosWay.AccessibleDescription = "离院方式";
			this.m_cboOutHosWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboOutHosWay.FormattingEnabled = true;
			this.m_cboOutHosWay.Items.AddRange(new object[] {
			"医嘱离院",
			"医嘱转院",
			"医嘱转社区卫生服务机构/乡镇卫生院",
			"非医嘱离院",
			"死亡",
			"其他"});
			this.m_cboOutHosWay.Location = new System.Drawing.Point(120, 169);
			this.m_cboOutHosWay.Name = "m_cboOutHosWay";
			this.m_cboOutHosWay.Size = new System.Drawing.Size(249, 22);
			this.m_cboOutHosWay.TabIndex = 30020;
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label45.Location = new System.Drawing.Point(35, 173);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(84, 14);
			this.label45.TabIndex = 30019;
			this.label45.Text = "*离院方式：";
			// 
			// m_cboInHosWay
			// 
			this.m_cboInHosWay.AccessibleDescription = "入院途径";
			this.m_cboInHosWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboInHosWay.FormattingEnabled = true;
			this.m_cboInHosWay.Items.AddRange(new object[] {
			"急诊",
			"门诊",
			"其他医疗机构转入",
			"其他"});
			this.m_cboInHosWay.Location = new System.Drawing.Point(620, 134);
			this.m_cboInHosWay.Name = "m_cboInHosWay";
			this.m_cboInHosWay.Size = new System.Drawing.Size(122, 22);
			this.m_cboInHosWay.TabIndex = 30010;
			// 
			// lblInHjalririaWay
			// 
			this.lblInHjalririaWay.AutoSize = true;
			this.lblInHjalririaWay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblInHjalririaWay.Location = new System.Drawing.Point(533, 139);
			this.lblInHjalririaWay.Name = "lblInHjalririaWay";
			this.lblInHjalririaWay.Size = new System.Drawing.Size(84, 14);
			this.lblInHjalririaWay.TabIndex = 30018;
			this.lblInHjalririaWay.Text = "*入院途径：";
			// 
			// m_lsvTransDept
			// 
			this.m_lsvTransDept.AccessibleDescription = "转科情况";
			this.m_lsvTransDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_lsvTransDept.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.m_clmFromDept,
			this.m_clmTransDate,
			this.m_clmToDept});
			this.m_lsvTransDept.GridLines = true;
			this.m_lsvTransDept.Location = new System.Drawing.Point(422, 3);
			this.m_lsvTransDept.Name = "m_lsvTransDept";
			this.m_lsvTransDept.Size = new System.Drawing.Size(320, 83);
			this.m_lsvTransDept.TabIndex = 30014;
			this.m_lsvTransDept.UseCompatibleStateImageBehavior = false;
			this.m_lsvTransDept.View = System.Windows.Forms.View.Details;
			// 
			// m_clmFromDept
			// 
			this.m_clmFromDept.Text = "转出科室";
			this.m_clmFromDept.Width = 115;
			// 
			// m_clmTransDate
			// 
			this.m_clmTransDate.Text = "转科日期";
			this.m_clmTransDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_clmTransDate.Width = 90;
			// 
			// m_clmToDept
			// 
			this.m_clmToDept.Text = "转入科室";
			this.m_clmToDept.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_clmToDept.Width = 115;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(570, 100);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(84, 14);
			this.label4.TabIndex = 30017;
			this.label4.Text = "*疾病编码：";
			// 
			// m_txtRelation
			// 
			this.m_txtRelation.AccessibleDescription = "联系人关系";
			this.m_txtRelation.Location = new System.Drawing.Point(316, -9);
			this.m_txtRelation.MaxLength = 20;
			this.m_txtRelation.Name = "m_txtRelation";
			this.m_txtRelation.Size = new System.Drawing.Size(88, 23);
			this.m_txtRelation.TabIndex = 29224;
			this.m_txtRelation.Visible = false;
			// 
			// txtDoctor
			// 
			this.txtDoctor.AccessibleDescription = "门诊（急）医生";
			this.txtDoctor.BackColor = System.Drawing.SystemColors.Window;
			this.txtDoctor.Location = new System.Drawing.Point(120, 133);
			this.txtDoctor.Name = "txtDoctor";
			this.txtDoctor.ReadOnly = true;
			this.txtDoctor.Size = new System.Drawing.Size(147, 23);
			this.txtDoctor.TabIndex = 30016;
			// 
			// txtDiagnosisICD10
			// 
			this.txtDiagnosisICD10.AccessibleDescription = "";
			this.txtDiagnosisICD10.Location = new System.Drawing.Point(659, 92);
			this.txtDiagnosisICD10.Name = "txtDiagnosisICD10";
			this.txtDiagnosisICD10.Size = new System.Drawing.Size(83, 23);
			this.txtDiagnosisICD10.TabIndex = 3;
			this.txtDiagnosisICD10.TextChanged += new System.EventHandler(this.txtDiagnosisICD10_TextChanged);
			this.txtDiagnosisICD10.Enter += new System.EventHandler(this.QueryControls_Enter);
			this.txtDiagnosisICD10.Leave += new System.EventHandler(this.QueryControls_Leave);
			// 
			// m_lblOutHjalririaDate
			// 
			this.m_lblOutHjalririaDate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_lblOutHjalririaDate.Location = new System.Drawing.Point(70, 60);
			this.m_lblOutHjalririaDate.Name = "m_lblOutHjalririaDate";
			this.m_lblOutHjalririaDate.Size = new System.Drawing.Size(198, 20);
			this.m_lblOutHjalririaDate.TabIndex = 100;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.m_txtNowAddress);
			this.panel1.Controls.Add(this.m_txtTelNow);
			this.panel1.Controls.Add(this.m_txtNowPC);
			this.panel1.Controls.Add(this.lblNowPCTitle);
			this.panel1.Controls.Add(this.lblTelNow);
			this.panel1.Controls.Add(this.lblNowAddress);
			this.panel1.Controls.Add(this.m_txtOfficePhone);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.m_txtHomeAddress);
			this.panel1.Controls.Add(this.m_txtHomePC);
			this.panel1.Controls.Add(this.m_txtOfficePC);
			this.panel1.Controls.Add(this.m_txtOfficeAddress);
			this.panel1.Controls.Add(this.m_txtIDCard);
			this.panel1.Controls.Add(this.m_txtCompanyName);
			this.panel1.Controls.Add(this.m_cboProvince);
			this.panel1.Controls.Add(this.m_cboCounty);
			this.panel1.Controls.Add(this.m_cboCity);
			this.panel1.Controls.Add(this.lblHomePlaceTitle);
			this.panel1.Controls.Add(this.lblIDCardTitle);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.lblOfficeAddressTitle);
			this.panel1.Controls.Add(this.lblOfficePhoneTitle);
			this.panel1.Controls.Add(this.lblOfficePCTitle);
			this.panel1.Controls.Add(this.lblHomeAddressTitle);
			this.panel1.Controls.Add(this.lblHmePCTitle);
			this.panel1.Controls.Add(this.lblProvince);
			this.panel1.Location = new System.Drawing.Point(10, 107);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(751, 172);
			this.panel1.TabIndex = 0;
			// 
			// m_txtNowAddress
			// 
			this.m_txtNowAddress.AccessibleDescription = "户口地址";
			this.m_txtNowAddress.Location = new System.Drawing.Point(71, 29);
			this.m_txtNowAddress.MaxLength = 60;
			this.m_txtNowAddress.Name = "m_txtNowAddress";
			this.m_txtNowAddress.Size = new System.Drawing.Size(322, 23);
			this.m_txtNowAddress.TabIndex = 29237;
			// 
			// m_txtTelNow
			// 
			this.m_txtTelNow.AccessibleDescription = "联系人电话";
			this.m_txtTelNow.Location = new System.Drawing.Point(447, 29);
			this.m_txtTelNow.MaxLength = 20;
			this.m_txtTelNow.Name = "m_txtTelNow";
			this.m_txtTelNow.Size = new System.Drawing.Size(139, 23);
			this.m_txtTelNow.TabIndex = 29233;
			// 
			// m_txtNowPC
			// 
			this.m_txtNowPC.AccessibleDescription = "联系人邮编";
			this.m_txtNowPC.Location = new System.Drawing.Point(657, 29);
			this.m_txtNowPC.MaxLength = 10;
			this.m_txtNowPC.Name = "m_txtNowPC";
			this.m_txtNowPC.Size = new System.Drawing.Size(83, 23);
			this.m_txtNowPC.TabIndex = 29234;
			// 
			// lblNowPCTitle
			// 
			this.lblNowPCTitle.AutoSize = true;
			this.lblNowPCTitle.BackColor = System.Drawing.SystemColors.Control;
			this.lblNowPCTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblNowPCTitle.Location = new System.Drawing.Point(590, 34);
			this.lblNowPCTitle.Name = "lblNowPCTitle";
			this.lblNowPCTitle.Size = new System.Drawing.Size(70, 14);
			this.lblNowPCTitle.TabIndex = 29236;
			this.lblNowPCTitle.Text = "邮政编码:";
			// 
			// lblTelNow
			// 
			this.lblTelNow.AutoSize = true;
			this.lblTelNow.BackColor = System.Drawing.SystemColors.Control;
			this.lblTelNow.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblTelNow.Location = new System.Drawing.Point(397, 34);
			this.lblTelNow.Name = "lblTelNow";
			this.lblTelNow.Size = new System.Drawing.Size(42, 14);
			this.lblTelNow.TabIndex = 29235;
			this.lblTelNow.Text = "电话:";
			// 
			// lblNowAddress
			// 
			this.lblNowAddress.AutoSize = true;
			this.lblNowAddress.BackColor = System.Drawing.SystemColors.Control;
			this.lblNowAddress.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblNowAddress.Location = new System.Drawing.Point(3, 33);
			this.lblNowAddress.Name = "lblNowAddress";
			this.lblNowAddress.Size = new System.Drawing.Size(56, 14);
			this.lblNowAddress.TabIndex = 29221;
			this.lblNowAddress.Text = "现住址:";
			// 
			// m_txtOfficePhone
			// 
			this.m_txtOfficePhone.AccessibleDescription = "单位电话";
			this.m_txtOfficePhone.Location = new System.Drawing.Point(656, 1);
			this.m_txtOfficePhone.MaxLength = 20;
			this.m_txtOfficePhone.Name = "m_txtOfficePhone";
			this.m_txtOfficePhone.Size = new System.Drawing.Size(84, 23);
			this.m_txtOfficePhone.TabIndex = 45;
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.m_cboRelation);
			this.panel3.Controls.Add(this.m_cboPatientSource);
			this.panel3.Controls.Add(this.m_txtContactManAddress);
			this.panel3.Controls.Add(this.m_txtContactManPhone);
			this.panel3.Controls.Add(this.m_txtContactMan);
			this.panel3.Controls.Add(this.m_txtLinkManzipcode);
			this.panel3.Controls.Add(this.label2);
			this.panel3.Controls.Add(this.label7);
			this.panel3.Controls.Add(this.lblContactManAddressTitle);
			this.panel3.Controls.Add(this.lblContactManTitle);
			this.panel3.Controls.Add(this.lblRelationTitle);
			this.panel3.Controls.Add(this.lblContactManPhoneTitle);
			this.panel3.Location = new System.Drawing.Point(-1, 110);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(751, 61);
			this.panel3.TabIndex = 92;
			// 
			// m_cboRelation
			// 
			this.m_cboRelation.AccessibleDescription = "病人来源";
			this.m_cboRelation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboRelation.FormattingEnabled = true;
			this.m_cboRelation.Items.AddRange(new object[] {
			"配偶",
			"子",
			"女",
			"孙子",
			"孙女",
			"外孙子",
			"外孙女",
			"父母",
			"祖父母",
			"外祖父母",
			"兄",
			"弟",
			"姐",
			"妹",
			"其他"});
			this.m_cboRelation.Location = new System.Drawing.Point(287, 4);
			this.m_cboRelation.Name = "m_cboRelation";
			this.m_cboRelation.Size = new System.Drawing.Size(81, 22);
			this.m_cboRelation.TabIndex = 30009;
			// 
			// m_cboPatientSource
			// 
			this.m_cboPatientSource.AccessibleDescription = "病人来源";
			this.m_cboPatientSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cboPatientSource.FormattingEnabled = true;
			this.m_cboPatientSource.Items.AddRange(new object[] {
			"医院所在区县",
			"本市其他区县",
			"本省其他市",
			"外省市",
			"港澳台地区",
			"外国"});
			this.m_cboPatientSource.Location = new System.Drawing.Point(621, 30);
			this.m_cboPatientSource.Name = "m_cboPatientSource";
			this.m_cboPatientSource.Size = new System.Drawing.Size(119, 22);
			this.m_cboPatientSource.TabIndex = 30008;
			// 
			// m_txtContactManAddress
			// 
			this.m_txtContactManAddress.AccessibleDescription = "联系人地址";
			this.m_txtContactManAddress.Location = new System.Drawing.Point(45, 29);
			this.m_txtContactManAddress.MaxLength = 100;
			this.m_txtContactManAddress.Name = "m_txtContactManAddress";
			this.m_txtContactManAddress.Size = new System.Drawing.Size(499, 23);
			this.m_txtContactManAddress.TabIndex = 29226;
			// 
			// m_txtContactManPhone
			// 
			this.m_txtContactManPhone.AccessibleDescription = "联系人电话";
			this.m_txtContactManPhone.Location = new System.Drawing.Point(414, 3);
			this.m_txtContactManPhone.MaxLength = 20;
			this.m_txtContactManPhone.Name = "m_txtContactManPhone";
			this.m_txtContactManPhone.Size = new System.Drawing.Size(172, 23);
			this.m_txtContactManPhone.TabIndex = 29225;
			// 
			// m_txtContactMan
			// 
			this.m_txtContactMan.AccessibleDescription = "联系人姓名";
			this.m_txtContactMan.Location = new System.Drawing.Point(86, 3);
			this.m_txtContactMan.MaxLength = 50;
			this.m_txtContactMan.Name = "m_txtContactMan";
			this.m_txtContactMan.Size = new System.Drawing.Size(156, 23);
			this.m_txtContactMan.TabIndex = 29223;
			// 
			// m_txtLinkManzipcode
			// 
			this.m_txtLinkManzipcode.AccessibleDescription = "联系人邮编";
			this.m_txtLinkManzipcode.Location = new System.Drawing.Point(657, 3);
			this.m_txtLinkManzipcode.MaxLength = 10;
			this.m_txtLinkManzipcode.Name = "m_txtLinkManzipcode";
			this.m_txtLinkManzipcode.Size = new System.Drawing.Size(83, 23);
			this.m_txtLinkManzipcode.TabIndex = 29227;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.SystemColors.Control;
			this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.Location = new System.Drawing.Point(590, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(70, 14);
			this.label2.TabIndex = 29232;
			this.label2.Text = "邮政编码:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label7.ForeColor = System.Drawing.Color.Black;
			this.label7.Location = new System.Drawing.Point(548, 34);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(77, 14);
			this.label7.TabIndex = 29212;
			this.label7.Text = "*病人来源:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblContactManAddressTitle
			// 
			this.lblContactManAddressTitle.AutoSize = true;
			this.lblContactManAddressTitle.BackColor = System.Drawing.SystemColors.Control;
			this.lblContactManAddressTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblContactManAddressTitle.Location = new System.Drawing.Point(3, 33);
			this.lblContactManAddressTitle.Name = "lblContactManAddressTitle";
			this.lblContactManAddressTitle.Size = new System.Drawing.Size(42, 14);
			this.lblContactManAddressTitle.TabIndex = 29229;
			this.lblContactManAddressTitle.Text = "地址:";
			// 
			// lblContactManTitle
			// 
			this.lblContactManTitle.AutoSize = true;
			this.lblContactManTitle.BackColor = System.Drawing.SystemColors.Control;
			this.lblContactManTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblContactManTitle.Location = new System.Drawing.Point(3, 9);
			this.lblContactManTitle.Name = "lblContactManTitle";
			this.lblContactManTitle.Size = new System.Drawing.Size(84, 14);
			this.lblContactManTitle.TabIndex = 29228;
			this.lblContactManTitle.Text = "联系人姓名:";
			// 
			// lblRelationTitle
			// 
			this.lblRelationTitle.AutoSize = true;
			this.lblRelationTitle.BackColor = System.Drawing.SystemColors.Control;
			this.lblRelationTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblRelationTitle.Location = new System.Drawing.Point(242, 9);
			this.lblRelationTitle.Name = "lblRelationTitle";
			this.lblRelationTitle.Size = new System.Drawing.Size(42, 14);
			this.lblRelationTitle.TabIndex = 29231;
			this.lblRelationTitle.Text = "关系:";
			// 
			// lblContactManPhoneTitle
			// 
			this.lblContactManPhoneTitle.AutoSize = true;
			this.lblContactManPhoneTitle.BackColor = System.Drawing.SystemColors.Control;
			this.lblContactManPhoneTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblContactManPhoneTitle.Location = new System.Drawing.Point(374, 9);
			this.lblContactManPhoneTitle.Name = "lblContactManPhoneTitle";
			this.lblContactManPhoneTitle.Size = new System.Drawing.Size(42, 14);
			this.lblContactManPhoneTitle.TabIndex = 29230;
			this.lblContactManPhoneTitle.Text = "电话:";
			// 
			// m_txtHomeAddress
			// 
			this.m_txtHomeAddress.AccessibleDescription = "户口地址";
			this.m_txtHomeAddress.Location = new System.Drawing.Point(71, 81);
			this.m_txtHomeAddress.MaxLength = 60;
			this.m_txtHomeAddress.Name = "m_txtHomeAddress";
			this.m_txtHomeAddress.Size = new System.Drawing.Size(515, 23);
			this.m_txtHomeAddress.TabIndex = 85;
			// 
			// m_txtHomePC
			// 
			this.m_txtHomePC.AccessibleDescription = "家庭邮编";
			this.m_txtHomePC.Location = new System.Drawing.Point(657, 83);
			this.m_txtHomePC.MaxLength = 10;
			this.m_txtHomePC.Name = "m_txtHomePC";
			this.m_txtHomePC.Size = new System.Drawing.Size(83, 23);
			this.m_txtHomePC.TabIndex = 90;
			// 
			// m_txtOfficePC
			// 
			this.m_txtOfficePC.AccessibleDescription = "办公邮编";
			this.m_txtOfficePC.Location = new System.Drawing.Point(657, 56);
			this.m_txtOfficePC.MaxLength = 10;
			this.m_txtOfficePC.Name = "m_txtOfficePC";
			this.m_txtOfficePC.Size = new System.Drawing.Size(83, 23);
			this.m_txtOfficePC.TabIndex = 80;
			// 
			// m_txtOfficeAddress
			// 
			this.m_txtOfficeAddress.AccessibleDescription = "工作地址";
			this.m_txtOfficeAddress.Location = new System.Drawing.Point(275, 55);
			this.m_txtOfficeAddress.MaxLength = 60;
			this.m_txtOfficeAddress.Name = "m_txtOfficeAddress";
			this.m_txtOfficeAddress.Size = new System.Drawing.Size(311, 23);
			this.m_txtOfficeAddress.TabIndex = 75;
			this.m_txtOfficeAddress.Visible = false;
			// 
			// m_txtIDCard
			// 
			this.m_txtIDCard.AccessibleDescription = "身份证号码";
			this.m_txtIDCard.Location = new System.Drawing.Point(84, 3);
			this.m_txtIDCard.MaxLength = 18;
			this.m_txtIDCard.Name = "m_txtIDCard";
			this.m_txtIDCard.Size = new System.Drawing.Size(172, 23);
			this.m_txtIDCard.TabIndex = 50;
			// 
			// m_txtCompanyName
			// 
			this.m_txtCompanyName.AccessibleDescription = "工作单位";
			this.m_txtCompanyName.Location = new System.Drawing.Point(110, 55);
			this.m_txtCompanyName.MaxLength = 60;
			this.m_txtCompanyName.Name = "m_txtCompanyName";
			this.m_txtCompanyName.Size = new System.Drawing.Size(477, 23);
			this.m_txtCompanyName.TabIndex = 70;
			// 
			// m_cboProvince
			// 
			this.m_cboProvince.BackColor = System.Drawing.Color.White;
			this.m_cboProvince.BorderColor = System.Drawing.Color.Black;
			this.m_cboProvince.DropButtonBackColor = System.Drawing.SystemColors.Control;
			this.m_cboProvince.DropButtonCursor = System.Windows.Forms.Cursors.Hand;
			this.m_cboProvince.DropButtonForeColor = System.Drawing.Color.Black;
			this.m_cboProvince.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.m_cboProvince.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cboProvince.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cboProvince.ForeColor = System.Drawing.Color.Black;
			this.m_cboProvince.ListBackColor = System.Drawing.Color.White;
			this.m_cboProvince.ListForeColor = System.Drawing.Color.Black;
			this.m_cboProvince.ListSelectedBackColor = System.Drawing.Color.Blue;
			this.m_cboProvince.ListSelectedForeColor = System.Drawing.Color.White;
			this.m_cboProvince.Location = new System.Drawing.Point(308, 3);
			this.m_cboProvince.m_BlnEnableItemEventMenu = true;
			this.m_cboProvince.MaxLength = 32767;
			this.m_cboProvince.Name = "m_cboProvince";
			this.m_cboProvince.SelectedIndex = -1;
			this.m_cboProvince.SelectedItem = null;
			this.m_cboProvince.SelectionStart = 0;
			this.m_cboProvince.Size = new System.Drawing.Size(88, 23);
			this.m_cboProvince.TabIndex = 55;
			this.m_cboProvince.TextBackColor = System.Drawing.Color.White;
			this.m_cboProvince.TextForeColor = System.Drawing.Color.Black;
			this.m_cboProvince.SelectedIndexChanged += new System.EventHandler(this.m_cboProvince_SelectedIndexChanged);
			this.m_cboProvince.DropDown += new System.EventHandler(this.m_cboProvince_DropDown);
			this.m_cboProvince.evtTextChanged += new System.EventHandler(this.m_cboProvince_evtTextChanged);
			this.m_cboProvince.evtAddItem += new System.EventHandler(this.m_cboProvince_evtAddItem);
			this.m_cboProvince.evtModifyItem += new System.EventHandler(this.m_cboProvince_evtModifyItem);
			this.m_cboProvince.evtDelItem += new System.EventHandler(this.m_cboProvince_evtDelItem);
			// 
			// m_cboCounty
			// 
			this.m_cboCounty.BackColor = System.Drawing.Color.White;
			this.m_cboCounty.BorderColor = System.Drawing.Color.Black;
			this.m_cboCounty.DropButtonBackColor = System.Drawing.SystemColors.Control;
			this.m_cboCounty.DropButtonCursor = System.Windows.Forms.Cursors.Hand;
			this.m_cboCounty.DropButtonForeColor = System.Drawing.Color.Black;
			this.m_cboCounty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.m_cboCounty.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cboCounty.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cboCounty.ForeColor = System.Drawing.Color.Black;
			this.m_cboCounty.ListBackColor = System.Drawing.Color.White;
			this.m_cboCounty.ListForeColor = System.Drawing.Color.Black;
			this.m_cboCounty.ListSelectedBackColor = System.Drawing.Color.Blue;
			this.m_cboCounty.ListSelectedForeColor = System.Drawing.Color.White;
			this.m_cboCounty.Location = new System.Drawing.Point(492, 3);
			this.m_cboCounty.m_BlnEnableItemEventMenu = true;
			this.m_cboCounty.MaxLength = 32767;
			this.m_cboCounty.Name = "m_cboCounty";
			this.m_cboCounty.SelectedIndex = -1;
			this.m_cboCounty.SelectedItem = null;
			this.m_cboCounty.SelectionStart = 0;
			this.m_cboCounty.Size = new System.Drawing.Size(88, 23);
			this.m_cboCounty.TabIndex = 65;
			this.m_cboCounty.TextBackColor = System.Drawing.Color.White;
			this.m_cboCounty.TextForeColor = System.Drawing.Color.Black;
			this.m_cboCounty.DropDown += new System.EventHandler(this.m_cboCounty_DropDown);
			this.m_cboCounty.evtAddItem += new System.EventHandler(this.m_cboCounty_evtAddItem);
			this.m_cboCounty.evtModifyItem += new System.EventHandler(this.m_cboCounty_evtModifyItem);
			this.m_cboCounty.evtDelItem += new System.EventHandler(this.m_cboCounty_evtDelItem);
			// 
			// m_cboCity
			// 
			this.m_cboCity.BackColor = System.Drawing.Color.White;
			this.m_cboCity.BorderColor = System.Drawing.Color.Black;
			this.m_cboCity.DropButtonBackColor = System.Drawing.SystemColors.Control;
			this.m_cboCity.DropButtonCursor = System.Windows.Forms.Cursors.Hand;
			this.m_cboCity.DropButtonForeColor = System.Drawing.Color.Black;
			this.m_cboCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.m_cboCity.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cboCity.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cboCity.ForeColor = System.Drawing.Color.Black;
			this.m_cboCity.ListBackColor = System.Drawing.Color.White;
			this.m_cboCity.ListForeColor = System.Drawing.Color.Black;
			this.m_cboCity.ListSelectedBackColor = System.Drawing.Color.Blue;
			this.m_cboCity.ListSelectedForeColor = System.Drawing.Color.White;
			this.m_cboCity.Location = new System.Drawing.Point(400, 3);
			this.m_cboCity.m_BlnEnableItemEventMenu = true;
			this.m_cboCity.MaxLength = 32767;
			this.m_cboCity.Name = "m_cboCity";
			this.m_cboCity.SelectedIndex = -1;
			this.m_cboCity.SelectedItem = null;
			this.m_cboCity.SelectionStart = 0;
			this.m_cboCity.Size = new System.Drawing.Size(88, 23);
			this.m_cboCity.TabIndex = 60;
			this.m_cboCity.TextBackColor = System.Drawing.Color.White;
			this.m_cboCity.TextForeColor = System.Drawing.Color.Black;
			this.m_cboCity.SelectedIndexChanged += new System.EventHandler(this.m_cboCity_SelectedIndexChanged);
			this.m_cboCity.DropDown += new System.EventHandler(this.m_cboCity_DropDown);
			this.m_cboCity.evtTextChanged += new System.EventHandler(this.m_cboCity_evtTextChanged);
			this.m_cboCity.evtAddItem += new System.EventHandler(this.m_cboCity_evtAddItem);
			this.m_cboCity.evtModifyItem += new System.EventHandler(this.m_cboCity_evtModifyItem);
			this.m_cboCity.evtDelItem += new System.EventHandler(this.m_cboCity_evtDelItem);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(230, 62);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 14);
			this.label1.TabIndex = 534;
			this.label1.Text = "地址:";
			this.label1.Visible = false;
			// 
			// dtcDiagnosis
			// 
			this.dtcDiagnosis.Format = "";
			this.dtcDiagnosis.FormatInfo = null;
			this.dtcDiagnosis.HeaderText = "诊断内容";
			this.dtcDiagnosis.MappingName = "诊断内容";
			this.dtcDiagnosis.NullText = "";
			this.dtcDiagnosis.Width = 430;
			// 
			// dtcHealOfMain
			// 
			this.dtcHealOfMain.AllowNull = false;
			this.dtcHealOfMain.HeaderText = "治愈";
			this.dtcHealOfMain.MappingName = "治愈";
			this.dtcHealOfMain.NullText = "";
			this.dtcHealOfMain.NullValue = "False";
			this.dtcHealOfMain.Width = 70;
			// 
			// dtcOnTheMendOfMain
			// 
			this.dtcOnTheMendOfMain.AllowNull = false;
			this.dtcOnTheMendOfMain.HeaderText = "好转";
			this.dtcOnTheMendOfMain.MappingName = "好转";
			this.dtcOnTheMendOfMain.NullText = "";
			this.dtcOnTheMendOfMain.NullValue = "False";
			this.dtcOnTheMendOfMain.Width = 70;
			// 
			// dtcNotCureOfMain
			// 
			this.dtcNotCureOfMain.AllowNull = false;
			this.dtcNotCureOfMain.HeaderText = "未愈";
			this.dtcNotCureOfMain.MappingName = "未愈";
			this.dtcNotCureOfMain.NullText = "";
			this.dtcNotCureOfMain.NullValue = "False";
			this.dtcNotCureOfMain.Width = 70;
			// 
			// dtcDieOfMain
			// 
			this.dtcDieOfMain.AllowNull = false;
			this.dtcDieOfMain.HeaderText = "死亡";
			this.dtcDieOfMain.MappingName = "死亡";
			this.dtcDieOfMain.NullText = "";
			this.dtcDieOfMain.NullValue = "False";
			this.dtcDieOfMain.Width = 70;
			// 
			// dtcNotDefineOfMain
			// 
			this.dtcNotDefineOfMain.AllowNull = false;
			this.dtcNotDefineOfMain.HeaderText = "其他";
			this.dtcNotDefineOfMain.MappingName = "其他";
			this.dtcNotDefineOfMain.NullText = "";
			this.dtcNotDefineOfMain.NullValue = "False";
			this.dtcNotDefineOfMain.Width = 70;
			// 
			// ICD10
			// 
			this.ICD10.Format = "";
			this.ICD10.FormatInfo = null;
			this.ICD10.HeaderText = "ICD10";
			this.ICD10.MappingName = "ICD10";
			this.ICD10.NullText = "";
			this.ICD10.Width = 75;
			// 
			// tabControl2
			// 
			this.tabControl2.Controls.Add(this.tabPage6);
			this.tabControl2.Controls.Add(this.tabPage7);
			this.tabControl2.Controls.Add(this.tabPage8);
			this.tabControl2.Controls.Add(this.tabPage10);
			this.tabControl2.ImageList = this.imageList1;
			this.tabControl2.Location = new System.Drawing.Point(6, 71);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(797, 525);
			this.tabControl2.TabIndex = 41;
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.panel2);
			this.tabPage6.Controls.Add(this.panel4);
			this.tabPage6.Controls.Add(this.panel1);
			this.tabPage6.Controls.Add(this.lblPatientHistoryNO);
			this.tabPage6.ImageIndex = 3;
			this.tabPage6.Location = new System.Drawing.Point(4, 23);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage6.Size = new System.Drawing.Size(789, 498);
			this.tabPage6.TabIndex = 0;
			this.tabPage6.Text = "登记资料";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.m_CboMarried);
			this.panel4.Controls.Add(this.label15);
			this.panel4.Controls.Add(this.m_txtBabyInHosWeight);
			this.panel4.Controls.Add(this.label16);
			this.panel4.Controls.Add(this.label14);
			this.panel4.Controls.Add(this.m_txtBabyBornWeight);
			this.panel4.Controls.Add(this.lblBabyBornWeight);
			this.panel4.Controls.Add(this.txtHealthID);
			this.panel4.Controls.Add(this.lblHealthCard);
			this.panel4.Controls.Add(this.m_txtOccupation);
			this.panel4.Controls.Add(this.m_cboModeOfPayment);
			this.panel4.Controls.Add(this.m_txtNation);
			this.panel4.Controls.Add(this.m_txtCountry);
			this.panel4.Controls.Add(this.txtInsuranceNum);
			this.panel4.Controls.Add(this.lblModeOfPaymentTitle);
			this.panel4.Controls.Add(this.lblTimes);
			this.panel4.Controls.Add(this.lblMarriedTitle);
			this.panel4.Controls.Add(this.lblNationalityTitle);
			this.panel4.Controls.Add(this.lblNationTitle);
			this.panel4.Controls.Add(this.lblOccupationTitle);
			this.panel4.Controls.Add(this.m_txtNationality);
			this.panel4.Controls.Add(this.label3);
			this.panel4.Controls.Add(this.lblTimesTitle);
			this.panel4.Controls.Add(this.m_dtpBirthDate);
			this.panel4.Controls.Add(this.lblTimesInHjalriria);
			this.panel4.Controls.Add(this.lblInuranceTitle);
			this.panel4.Controls.Add(this.lblProvinceTitle);
			this.panel4.Location = new System.Drawing.Point(10, 3);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(751, 98);
			this.panel4.TabIndex = 1000000002;
			// 
			// m_CboMarried
			// 
			this.m_CboMarried.AccessibleDescription = "婚姻";
			this.m_CboMarried.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_CboMarried.FormattingEnabled = true;
			this.m_CboMarried.Items.AddRange(new object[] {
			"未婚",
			"已婚",
			"离婚",
			"丧偶",
			"其他"});
			this.m_CboMarried.Location = new System.Drawing.Point(180, 67);
			this.m_CboMarried.Name = "m_CboMarried";
			this.m_CboMarried.Size = new System.Drawing.Size(62, 22);
			this.m_CboMarried.TabIndex = 30025;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label15.Location = new System.Drawing.Point(647, 70);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(35, 14);
			this.label15.TabIndex = 30015;
			this.label15.Text = "千克";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_txtBabyInHosWeight
			// 
			this.m_txtBabyInHosWeight.AccessibleDescription = "新生儿入院体重";
			this.m_txtBabyInHosWeight.Location = new System.Drawing.Point(579, 67);
			this.m_txtBabyInHosWeight.MaxLength = 10;
			this.m_txtBabyInHosWeight.Name = "m_txtBabyInHosWeight";
			this.m_txtBabyInHosWeight.Size = new System.Drawing.Size(62, 23);
			this.m_txtBabyInHosWeight.TabIndex = 30014;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label16.Location = new System.Drawing.Point(468, 70);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(119, 14);
			this.label16.TabIndex = 30013;
			this.label16.Text = "新生儿入院体重：";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label14.Location = new System.Drawing.Point(427, 70);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(35, 14);
			this.label14.TabIndex = 30012;
			this.label14.Text = "千克";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_txtBabyBornWeight
			// 
			this.m_txtBabyBornWeight.AccessibleDescription = "新生儿出生体重";
			this.m_txtBabyBornWeight.Location = new System.Drawing.Point(359, 67);
			this.m_txtBabyBornWeight.MaxLength = 10;
			this.m_txtBabyBornWeight.Name = "m_txtBabyBornWeight";
			this.m_txtBabyBornWeight.Size = new System.Drawing.Size(62, 23);
			this.m_txtBabyBornWeight.TabIndex = 30011;
			// 
			// lblBabyBornWeight
			// 
			this.lblBabyBornWeight.AutoSize = true;
			this.lblBabyBornWeight.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblBabyBornWeight.Location = new System.Drawing.Point(248, 70);
			this.lblBabyBornWeight.Name = "lblBabyBornWeight";
			this.lblBabyBornWeight.Size = new System.Drawing.Size(119, 14);
			this.lblBabyBornWeight.TabIndex = 30010;
			this.lblBabyBornWeight.Text = "新生儿出生体重：";
			this.lblBabyBornWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtHealthID
			// 
			this.txtHealthID.AccessibleDescription = "健康卡号";
			this.txtHealthID.BackColor = System.Drawing.Color.White;
			this.txtHealthID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtHealthID.ForeColor = System.Drawing.Color.Black;
			this.txtHealthID.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtHealthID.Location = new System.Drawing.Point(69, 8);
			this.txtHealthID.m_BlnIgnoreUserInfo = false;
			this.txtHealthID.m_BlnPartControl = false;
			this.txtHealthID.m_BlnReadOnly = false;
			this.txtHealthID.m_BlnUnderLineDST = false;
			this.txtHealthID.m_ClrDST = System.Drawing.Color.Red;
			this.txtHealthID.m_ClrOldPartInsertText = System.Drawing.Color.Black;
			this.txtHealthID.m_IntCanModifyTime = 6;
			this.txtHealthID.m_IntPartControlLength = 0;
			this.txtHealthID.m_IntPartControlStartIndex = 0;
			this.txtHealthID.m_StrUserID = "";
			this.txtHealthID.m_StrUserName = "";
			this.txtHealthID.MaxLength = 50;
			this.txtHealthID.Multiline = false;
			this.txtHealthID.Name = "txtHealthID";
			this.txtHealthID.Size = new System.Drawing.Size(141, 20);
			this.txtHealthID.TabIndex = 30008;
			this.txtHealthID.Text = "";
			// 
			// lblHealthCard
			// 
			this.lblHealthCard.AutoSize = true;
		}
		#endregion
	}
}
