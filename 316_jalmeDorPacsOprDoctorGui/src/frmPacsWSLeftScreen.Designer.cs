namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public partial class frmPacsWSLeftScreen : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_ctcMain = new jalmeDor.Base.Control.ctlTabControls();
            this.m_tbpSelect = new System.Windows.Forms.TabPage();
            this.m_pnlTS_Main = new System.Windows.Forms.Panel();
            this.m_chkBox = new System.Windows.Forms.CheckBox();
            this.m_dgvPatientInfo = new System.Windows.Forms.DataGridView();
            this.colCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CATEGORY_NAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_NAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEX_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AGE_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PART_NAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ISPRINTED_Msg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnReportDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnAuditingDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnTechDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEPT_NAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ORDER_NO_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status_Msg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PStatue_Msg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CHECK_DATE_DAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INPATIENT_NO_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BEDNO_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnPositive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnApplyDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnDiagnosis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ORDER_ID_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.patient_no_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MODIFY_DAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_ID_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scheprostepid_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEditStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.line2 = new System.Windows.Forms.Label();
            this.m_pnlTSMR = new System.Windows.Forms.Panel();
            this.m_ctcImagesSerials = new jalmeDor.Base.Control.ctlTabControls();
            this.m_tbpSerialsData = new System.Windows.Forms.TabPage();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.m_dgvImagesSerials = new System.Windows.Forms.DataGridView();
            this.loadstatus = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.modality = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.studydate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.studytime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.studyuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seriesuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.patientid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seriesdescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seriesnumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_tbpImagesPreview = new System.Windows.Forms.TabPage();
            this.m_tlpPreview = new System.Windows.Forms.TableLayoutPanel();
            this.m_picPreviewD = new System.Windows.Forms.PictureBox();
            this.m_picPreviewC = new System.Windows.Forms.PictureBox();
            this.m_picPreviewB = new System.Windows.Forms.PictureBox();
            this.m_picPreviewA = new System.Windows.Forms.PictureBox();
            this.line1 = new System.Windows.Forms.Label();
            this.m_pnlPreview = new System.Windows.Forms.Panel();
            this.m_lblTips = new System.Windows.Forms.Label();
            this.line4 = new System.Windows.Forms.Label();
            this.line3 = new System.Windows.Forms.Label();
            this.m_pnlTS_Bottom = new System.Windows.Forms.Panel();
            this.m_gboImageInfo = new System.Windows.Forms.GroupBox();
            this.m_txtImageInfo = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_gboDiagnosticReference = new System.Windows.Forms.GroupBox();
            this.m_txtDiagnosticReference = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_gboExamineDescSimple = new System.Windows.Forms.GroupBox();
            this.m_txtExamineDescSimple = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_pnlTS_Top = new System.Windows.Forms.Panel();
            this.m_lblRegNO = new System.Windows.Forms.Label();
            this.m_txtRegisterNO = new System.Windows.Forms.TextBox();
            this.btnPrintReport = new System.Windows.Forms.Button();
            this.m_btnReRegister = new System.Windows.Forms.Button();
            this.m_btnSelect = new System.Windows.Forms.Button();
            this.m_btnEdit = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.chkPatientCard = new System.Windows.Forms.CheckBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.m_txtEXAMINEDESCNew = new System.Windows.Forms.TextBox();
            this.m_ctbDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_txtDiseaseType = new System.Windows.Forms.TextBox();
            this.m_txtImageNo = new System.Windows.Forms.TextBox();
            this.m_cboCheckPart = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_cboImageType = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.m_cboPatientFrom = new System.Windows.Forms.ComboBox();
            this.m_ctlSignDoctor = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.cboReportFrom = new System.Windows.Forms.ComboBox();
            this.m_ctlConfirmtDoctor = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label6 = new System.Windows.Forms.Label();
            this.m_ctlReportDoctor = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_ctlSendDoctor = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_cboReportState = new System.Windows.Forms.ComboBox();
            this.lblReportState = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.m_chkCheckDate = new System.Windows.Forms.CheckBox();
            this.m_txtPatientID = new System.Windows.Forms.TextBox();
            this.m_dtpTo = new System.Windows.Forms.DateTimePicker();
            this.m_dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.m_cboSex = new System.Windows.Forms.ComboBox();
            this.m_txtPatientName = new System.Windows.Forms.TextBox();
            this.m_txtInpatientID = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.m_tbpReport = new System.Windows.Forms.TabPage();
            this.m_pnlTR_Main = new System.Windows.Forms.Panel();
            this.m_pnlTRMF = new System.Windows.Forms.Panel();
            this.m_pnlRptMain = new System.Windows.Forms.Panel();
            this.m_tlpReportImage = new System.Windows.Forms.TableLayoutPanel();
            this.m_txtExamineDesc = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_pnlBoneAgeReport = new System.Windows.Forms.Panel();
            this.m_tlpBoneAgeRptDetail = new System.Windows.Forms.TableLayoutPanel();
            this.tbScore14 = new System.Windows.Forms.TextBox();
            this.tbScore13 = new System.Windows.Forms.TextBox();
            this.tbScore12 = new System.Windows.Forms.TextBox();
            this.tbScore11 = new System.Windows.Forms.TextBox();
            this.tbScore10 = new System.Windows.Forms.TextBox();
            this.tbScore9 = new System.Windows.Forms.TextBox();
            this.tbScore8 = new System.Windows.Forms.TextBox();
            this.tbLevel14 = new System.Windows.Forms.TextBox();
            this.tbLevel13 = new System.Windows.Forms.TextBox();
            this.tbLevel12 = new System.Windows.Forms.TextBox();
            this.tbLevel11 = new System.Windows.Forms.TextBox();
            this.tbLevel10 = new System.Windows.Forms.TextBox();
            this.tbLevel9 = new System.Windows.Forms.TextBox();
            this.tbLevel8 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.tbScore7 = new System.Windows.Forms.TextBox();
            this.tbScore6 = new System.Windows.Forms.TextBox();
            this.tbScore5 = new System.Windows.Forms.TextBox();
            this.tbScore4 = new System.Windows.Forms.TextBox();
            this.tbScore3 = new System.Windows.Forms.TextBox();
            this.tbScore2 = new System.Windows.Forms.TextBox();
            this.tbScore1 = new System.Windows.Forms.TextBox();
            this.tbLevel7 = new System.Windows.Forms.TextBox();
            this.tbLevel6 = new System.Windows.Forms.TextBox();
            this.tbLevel5 = new System.Windows.Forms.TextBox();
            this.tbLevel4 = new System.Windows.Forms.TextBox();
            this.tbLevel3 = new System.Windows.Forms.TextBox();
            this.tbLevel2 = new System.Windows.Forms.TextBox();
            this.tbLevel1 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.m_pnlBARPB = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.lblScore = new System.Windows.Forms.Label();
            this.ctlRichTextBox3 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_pnlReportImagesMenu = new System.Windows.Forms.Panel();
            this.m_btnEditModel = new System.Windows.Forms.Button();
            this.m_btnCreateModel = new System.Windows.Forms.Button();
            this.label46 = new System.Windows.Forms.Label();
            this.m_btnExamineMenu = new System.Windows.Forms.Button();
            this.m_pnlView = new System.Windows.Forms.Panel();
            this.m_tlpReportExamine = new System.Windows.Forms.TableLayoutPanel();
            this.m_txtExaminePrompt = new jalmeDor.Base.Control.ctlRichTextBox();
            this.ctlRichTextBox4 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_pnlMenu2 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.m_pnlTRMT = new System.Windows.Forms.Panel();
            this.m_txtShowReportDoctor = new System.Windows.Forms.TextBox();
            this.m_txtShowAduitDoctor = new System.Windows.Forms.TextBox();
            this.m_lblSubmitDoctor = new System.Windows.Forms.Label();
            this.m_txtAduitDate = new System.Windows.Forms.TextBox();
            this.m_txtRptDate = new System.Windows.Forms.TextBox();
            this.m_txtExamineDate = new System.Windows.Forms.TextBox();
            this.m_btnTechnician = new System.Windows.Forms.Button();
            this.m_lblPacsNO = new System.Windows.Forms.Label();
            this.m_txtRptID = new System.Windows.Forms.TextBox();
            this.m_chkBoneAgeRpt = new System.Windows.Forms.CheckBox();
            this.m_chkPositive = new System.Windows.Forms.CheckBox();
            this.m_chkNegative = new System.Windows.Forms.CheckBox();
            this.m_txtTechnicianName = new System.Windows.Forms.TextBox();
            this.m_dtpRptDate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.m_txtAduitDoctor = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_txtReportDoctor = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_cboExample = new System.Windows.Forms.ComboBox();
            this.m_txtImageSeq = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtLayerDistance = new System.Windows.Forms.TextBox();
            this.m_txtPacsID = new System.Windows.Forms.TextBox();
            this.m_dtpAduitDate = new System.Windows.Forms.DateTimePicker();
            this.m_dtpExamineDate = new System.Windows.Forms.DateTimePicker();
            this.m_txtLayerThickness = new System.Windows.Forms.TextBox();
            this.lblLayerHeight = new System.Windows.Forms.Label();
            this.lblCheckDate = new System.Windows.Forms.Label();
            this.m_txtInHjalririaID = new System.Windows.Forms.TextBox();
            this.m_txtSex = new System.Windows.Forms.TextBox();
            this.m_txtClinicExamine = new System.Windows.Forms.TextBox();
            this.m_txtBed = new System.Windows.Forms.TextBox();
            this.m_txtAge = new System.Windows.Forms.TextBox();
            this.m_txtDept = new System.Windows.Forms.TextBox();
            this.m_txtExamineName = new System.Windows.Forms.TextBox();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.m_txtPatientNo = new System.Windows.Forms.TextBox();
            this.lblInPatientNo = new System.Windows.Forms.Label();
            this.lblRptID = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPatientNo = new System.Windows.Forms.Label();
            this.lblLayerDistance = new System.Windows.Forms.Label();
            this.lblCheckArea = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.lblBedNo = new System.Windows.Forms.Label();
            this.lblDept = new System.Windows.Forms.Label();
            this.lblAge = new System.Windows.Forms.Label();
            this.lblAduitDoctor = new System.Windows.Forms.Label();
            this.lblReportDoctor = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDiagnosis = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_pnlTRMB = new System.Windows.Forms.Panel();
            this.panel_JCJL = new System.Windows.Forms.Panel();
            this.label_JCJL = new System.Windows.Forms.Label();
            this.m_btnRptPrint = new System.Windows.Forms.Button();
            this.m_btnRptCancel = new System.Windows.Forms.Button();
            this.m_btnRptRequisition = new System.Windows.Forms.Button();
            this.m_btnRptReject = new System.Windows.Forms.Button();
            this.m_btnRptCalculator = new System.Windows.Forms.Button();
            this.m_btnRptSubmit = new System.Windows.Forms.Button();
            this.m_btnRptExit = new System.Windows.Forms.Button();
            this.m_btnRptSave = new System.Windows.Forms.Button();
            this.m_btnRptAudit = new System.Windows.Forms.Button();
            this.m_btnRptClear = new System.Windows.Forms.Button();
            this.m_btnRptPreview = new System.Windows.Forms.Button();
            this.m_btnRptLogin = new System.Windows.Forms.Button();
            this.m_pnlTR_Left = new System.Windows.Forms.Panel();
            this.m_ctlBlackImageList = new jalmeDor.Pacs.Control.Gui.ctlImageList();
            this.m_pnlTRLT = new System.Windows.Forms.Panel();
            this.m_lblPacsImage = new System.Windows.Forms.Label();
            this.mnuExamineDescPopup = new System.Windows.Forms.ContextMenu();
            this.mnuExamineDescDelete = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mnuExamineDescCopy = new System.Windows.Forms.MenuItem();
            this.mnuExamineDescCut = new System.Windows.Forms.MenuItem();
            this.mnuExamineDescPaste = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnuUpside = new System.Windows.Forms.MenuItem();
            this.mnuDownpside = new System.Windows.Forms.MenuItem();
            this.m_mniSpecialSymbol = new System.Windows.Forms.MenuItem();
            this.m_mniSpecalSymbolManage = new System.Windows.Forms.MenuItem();
            this.mnuMiniTemplate = new System.Windows.Forms.MenuItem();
            this.menu_Template = new System.Windows.Forms.MenuItem();
            this.menuItemusetemp = new System.Windows.Forms.MenuItem();
            this.menu_CreatTemplate = new System.Windows.Forms.MenuItem();
            this.menu_changeTemplate = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.mniShowEMR = new System.Windows.Forms.MenuItem();
            this.mniShowHistoryReport = new System.Windows.Forms.MenuItem();
            this.m_mniShowLISReport = new System.Windows.Forms.MenuItem();
            this.mniShowHisReport = new System.Windows.Forms.MenuItem();
            this.m_bgwClearDisc = new System.ComponentModel.BackgroundWorker();
            this.m_ttpTextInfo = new System.Windows.Forms.ToolTip(this.components);
            this.m_bgwSelectRecord = new System.ComponentModel.BackgroundWorker();
            this.m_bgwLoadReportImages = new System.ComponentModel.BackgroundWorker();
            this.m_ctcMain.SuspendLayout();
            this.m_tbpSelect.SuspendLayout();
            this.m_pnlTS_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvPatientInfo)).BeginInit();
            this.m_pnlTSMR.SuspendLayout();
            this.m_ctcImagesSerials.SuspendLayout();
            this.m_tbpSerialsData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvImagesSerials)).BeginInit();
            this.m_tbpImagesPreview.SuspendLayout();
            this.m_tlpPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picPreviewD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picPreviewC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picPreviewB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picPreviewA)).BeginInit();
            this.m_pnlPreview.SuspendLayout();
            this.m_pnlTS_Bottom.SuspendLayout();
            this.m_gboImageInfo.SuspendLayout();
            this.m_gboDiagnosticReference.SuspendLayout();
            this.m_gboExamineDescSimple.SuspendLayout();
            this.m_pnlTS_Top.SuspendLayout();
            this.m_tbpReport.SuspendLayout();
            this.m_pnlTR_Main.SuspendLayout();
            this.m_pnlTRMF.SuspendLayout();
            this.m_pnlRptMain.SuspendLayout();
            this.m_tlpReportImage.SuspendLayout();
            this.m_pnlBoneAgeReport.SuspendLayout();
            this.m_tlpBoneAgeRptDetail.SuspendLayout();
            this.m_pnlBARPB.SuspendLayout();
            this.m_pnlReportImagesMenu.SuspendLayout();
            this.m_pnlView.SuspendLayout();
            this.m_tlpReportExamine.SuspendLayout();
            this.m_pnlMenu2.SuspendLayout();
            this.m_pnlTRMT.SuspendLayout();
            this.m_pnlTRMB.SuspendLayout();
            this.panel_JCJL.SuspendLayout();
            this.m_pnlTR_Left.SuspendLayout();
            this.m_pnlTRLT.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ctcMain
            // 
            this.m_ctcMain.BackBolor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.m_ctcMain.Controls.Add(this.m_tbpSelect);
            this.m_ctcMain.Controls.Add(this.m_tbpReport);
            this.m_ctcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctcMain.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.m_ctcMain.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctcMain.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.m_ctcMain.Location = new System.Drawing.Point(0, 0);
            this.m_ctcMain.Name = "m_ctcMain";
            this.m_ctcMain.SelectedIndex = 0;
            this.m_ctcMain.SelectItemBackColor = System.Drawing.Color.White;
            this.m_ctcMain.SelectItemFontColor = System.Drawing.Color.Orange;
            this.m_ctcMain.Size = new System.Drawing.Size(1334, 712);
            this.m_ctcMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.m_ctcMain.TabIndex = 0;
            this.m_ctcMain.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.m_ctcMain.UnSelectItemFontColor = System.Drawing.Color.Black;
            this.m_ctcMain.SelectedIndexChanged += new System.EventHandler(this.m_ctcMain_SelectedIndexChanged);
            // 
            // m_tbpSelect
            // 
            this.m_tbpSelect.BackColor = System.Drawing.Color.White;
            this.m_tbpSelect.Controls.Add(this.m_pnlTS_Main);
            this.m_tbpSelect.Controls.Add(this.line4);
            this.m_tbpSelect.Controls.Add(this.line3);
            this.m_tbpSelect.Controls.Add(this.m_pnlTS_Bottom);
            this.m_tbpSelect.Controls.Add(this.m_pnlTS_Top);
            this.m_tbpSelect.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tbpSelect.Location = new System.Drawing.Point(4, 26);
            this.m_tbpSelect.Name = "m_tbpSelect";
            this.m_tbpSelect.Padding = new System.Windows.Forms.Padding(3);
            this.m_tbpSelect.Size = new System.Drawing.Size(1326, 682);
            this.m_tbpSelect.TabIndex = 0;
            this.m_tbpSelect.Text = "查询";
            // 
            // m_pnlTS_Main
            // 
            this.m_pnlTS_Main.Controls.Add(this.m_chkBox);
            this.m_pnlTS_Main.Controls.Add(this.m_dgvPatientInfo);
            this.m_pnlTS_Main.Controls.Add(this.line2);
            this.m_pnlTS_Main.Controls.Add(this.m_pnlTSMR);
            this.m_pnlTS_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlTS_Main.Location = new System.Drawing.Point(3, 141);
            this.m_pnlTS_Main.Name = "m_pnlTS_Main";
            this.m_pnlTS_Main.Size = new System.Drawing.Size(1320, 416);
            this.m_pnlTS_Main.TabIndex = 244;
            // 
            // m_chkBox
            // 
            this.m_chkBox.AutoSize = true;
            this.m_chkBox.Location = new System.Drawing.Point(10, 8);
            this.m_chkBox.Name = "m_chkBox";
            this.m_chkBox.Size = new System.Drawing.Size(15, 14);
            this.m_chkBox.TabIndex = 4;
            this.m_chkBox.UseVisualStyleBackColor = true;
            this.m_chkBox.CheckedChanged += new System.EventHandler(this.m_chkBox_CheckedChanged);
            // 
            // m_dgvPatientInfo
            // 
            this.m_dgvPatientInfo.AllowUserToAddRows = false;
            this.m_dgvPatientInfo.AllowUserToResizeRows = false;
            this.m_dgvPatientInfo.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvPatientInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_dgvPatientInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvPatientInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvPatientInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckBox,
            this.Index,
            this.CATEGORY_NAME_VCHR,
            this.PATIENT_NAME_VCHR,
            this.SEX_CHR,
            this.AGE_CHR,
            this.PART_NAME_VCHR,
            this.ISPRINTED_Msg,
            this.clnReportDoctor,
            this.clnAuditingDoctor,
            this.clnTechDoctor,
            this.DEPT_NAME_VCHR,
            this.ORDER_NO_VCHR,
            this.Status_Msg,
            this.PStatue_Msg,
            this.CHECK_DATE_DAT,
            this.INPATIENT_NO_CHR,
            this.BEDNO_CHR,
            this.m_clnPositive,
            this.m_clnApplyDoctor,
            this.m_clnDiagnosis,
            this.ORDER_ID_CHR,
            this.patient_no_chr,
            this.MODIFY_DAT,
            this.PATIENT_ID_CHR,
            this.scheprostepid_chr,
            this.colEditStatus});
            this.m_dgvPatientInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_dgvPatientInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvPatientInfo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.m_dgvPatientInfo.Location = new System.Drawing.Point(0, 0);
            this.m_dgvPatientInfo.MultiSelect = false;
            this.m_dgvPatientInfo.Name = "m_dgvPatientInfo";
            this.m_dgvPatientInfo.ReadOnly = true;
            this.m_dgvPatientInfo.RowHeadersVisible = false;
            this.m_dgvPatientInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.m_dgvPatientInfo.RowTemplate.Height = 23;
            this.m_dgvPatientInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvPatientInfo.Size = new System.Drawing.Size(998, 416);
            this.m_dgvPatientInfo.TabIndex = 1;
            this.m_dgvPatientInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvPatientInfo_CellClick);
            this.m_dgvPatientInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvPatientInfo_CellDoubleClick);
            this.m_dgvPatientInfo.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.m_dgvPatientInfo_DataBindingComplete);
            // 
            // colCheckBox
            // 
            this.colCheckBox.HeaderText = "";
            this.colCheckBox.MinimumWidth = 30;
            this.colCheckBox.Name = "colCheckBox";
            this.colCheckBox.ReadOnly = true;
            this.colCheckBox.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCheckBox.Width = 30;
            // 
            // Index
            // 
            this.Index.DataPropertyName = "rowindex";
            this.Index.HeaderText = "序号";
            this.Index.Name = "Index";
            this.Index.ReadOnly = true;
            this.Index.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Index.Width = 50;
            // 
            // CATEGORY_NAME_VCHR
            // 
            this.CATEGORY_NAME_VCHR.DataPropertyName = "CATEGORY_NAME_VCHR";
            this.CATEGORY_NAME_VCHR.HeaderText = "类别";
            this.CATEGORY_NAME_VCHR.MaxInputLength = 100;
            this.CATEGORY_NAME_VCHR.Name = "CATEGORY_NAME_VCHR";
            this.CATEGORY_NAME_VCHR.ReadOnly = true;
            this.CATEGORY_NAME_VCHR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CATEGORY_NAME_VCHR.Width = 45;
            // 
            // PATIENT_NAME_VCHR
            // 
            this.PATIENT_NAME_VCHR.DataPropertyName = "PATIENT_NAME_VCHR";
            this.PATIENT_NAME_VCHR.HeaderText = "姓名";
            this.PATIENT_NAME_VCHR.Name = "PATIENT_NAME_VCHR";
            this.PATIENT_NAME_VCHR.ReadOnly = true;
            this.PATIENT_NAME_VCHR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PATIENT_NAME_VCHR.Width = 55;
            // 
            // SEX_CHR
            // 
            this.SEX_CHR.DataPropertyName = "SEX_CHR";
            this.SEX_CHR.HeaderText = "性别";
            this.SEX_CHR.Name = "SEX_CHR";
            this.SEX_CHR.ReadOnly = true;
            this.SEX_CHR.Width = 45;
            // 
            // AGE_CHR
            // 
            this.AGE_CHR.DataPropertyName = "AGE_CHR";
            this.AGE_CHR.HeaderText = "年龄";
            this.AGE_CHR.Name = "AGE_CHR";
            this.AGE_CHR.ReadOnly = true;
            this.AGE_CHR.Width = 45;
            // 
            // PART_NAME_VCHR
            // 
            this.PART_NAME_VCHR.DataPropertyName = "part_vchr";
            this.PART_NAME_VCHR.HeaderText = "部位";
            this.PART_NAME_VCHR.Name = "PART_NAME_VCHR";
            this.PART_NAME_VCHR.ReadOnly = true;
            this.PART_NAME_VCHR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PART_NAME_VCHR.Width = 120;
            // 
            // ISPRINTED_Msg
            // 
            this.ISPRINTED_Msg.DataPropertyName = "ISPRINTED_Msg";
            this.ISPRINTED_Msg.HeaderText = "打印状态";
            this.ISPRINTED_Msg.Name = "ISPRINTED_Msg";
            this.ISPRINTED_Msg.ReadOnly = true;
            this.ISPRINTED_Msg.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ISPRINTED_Msg.Width = 80;
            // 
            // clnReportDoctor
            // 
            this.clnReportDoctor.DataPropertyName = "reportdoctorname";
            this.clnReportDoctor.HeaderText = "报告医生";
            this.clnReportDoctor.Name = "clnReportDoctor";
            this.clnReportDoctor.ReadOnly = true;
            this.clnReportDoctor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clnReportDoctor.Width = 78;
            // 
            // clnAuditingDoctor
            // 
            this.clnAuditingDoctor.DataPropertyName = "aduitdoctorname";
            this.clnAuditingDoctor.HeaderText = "审核医生";
            this.clnAuditingDoctor.Name = "clnAuditingDoctor";
            this.clnAuditingDoctor.ReadOnly = true;
            this.clnAuditingDoctor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clnAuditingDoctor.Width = 78;
            // 
            // clnTechDoctor
            // 
            this.clnTechDoctor.DataPropertyName = "techdoctor_name_vchr";
            this.clnTechDoctor.HeaderText = "技师";
            this.clnTechDoctor.Name = "clnTechDoctor";
            this.clnTechDoctor.ReadOnly = true;
            this.clnTechDoctor.Width = 54;
            // 
            // DEPT_NAME_VCHR
            // 
            this.DEPT_NAME_VCHR.DataPropertyName = "DEPT_NAME_VCHR";
            this.DEPT_NAME_VCHR.HeaderText = "送检科室";
            this.DEPT_NAME_VCHR.Name = "DEPT_NAME_VCHR";
            this.DEPT_NAME_VCHR.ReadOnly = true;
            this.DEPT_NAME_VCHR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DEPT_NAME_VCHR.Width = 78;
            // 
            // ORDER_NO_VCHR
            // 
            this.ORDER_NO_VCHR.DataPropertyName = "ORDER_NO_VCHR";
            this.ORDER_NO_VCHR.HeaderText = "检查号";
            this.ORDER_NO_VCHR.Name = "ORDER_NO_VCHR";
            this.ORDER_NO_VCHR.ReadOnly = true;
            this.ORDER_NO_VCHR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ORDER_NO_VCHR.Width = 90;
            // 
            // Status_Msg
            // 
            this.Status_Msg.DataPropertyName = "Status_Msg";
            this.Status_Msg.HeaderText = "报告状态";
            this.Status_Msg.Name = "Status_Msg";
            this.Status_Msg.ReadOnly = true;
            this.Status_Msg.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Status_Msg.Width = 62;
            // 
            // PStatue_Msg
            // 
            this.PStatue_Msg.DataPropertyName = "PStatue_Msg";
            this.PStatue_Msg.HeaderText = "登记状态";
            this.PStatue_Msg.Name = "PStatue_Msg";
            this.PStatue_Msg.ReadOnly = true;
            this.PStatue_Msg.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PStatue_Msg.Width = 62;
            // 
            // CHECK_DATE_DAT
            // 
            this.CHECK_DATE_DAT.DataPropertyName = "CHECK_DATE_DAT";
            this.CHECK_DATE_DAT.HeaderText = "登记日期";
            this.CHECK_DATE_DAT.Name = "CHECK_DATE_DAT";
            this.CHECK_DATE_DAT.ReadOnly = true;
            this.CHECK_DATE_DAT.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // INPATIENT_NO_CHR
            // 
            this.INPATIENT_NO_CHR.DataPropertyName = "INPATIENT_NO_CHR";
            this.INPATIENT_NO_CHR.HeaderText = "住院号";
            this.INPATIENT_NO_CHR.Name = "INPATIENT_NO_CHR";
            this.INPATIENT_NO_CHR.ReadOnly = true;
            this.INPATIENT_NO_CHR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.INPATIENT_NO_CHR.Width = 65;
            // 
            // BEDNO_CHR
            // 
            this.BEDNO_CHR.DataPropertyName = "BEDNO_CHR";
            this.BEDNO_CHR.HeaderText = "床号";
            this.BEDNO_CHR.Name = "BEDNO_CHR";
            this.BEDNO_CHR.ReadOnly = true;
            this.BEDNO_CHR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BEDNO_CHR.Width = 55;
            // 
            // m_clnPositive
            // 
            this.m_clnPositive.DataPropertyName = "POSITIVE_Msg";
            this.m_clnPositive.HeaderText = "阴阳性";
            this.m_clnPositive.Name = "m_clnPositive";
            this.m_clnPositive.ReadOnly = true;
            this.m_clnPositive.Width = 50;
            // 
            // m_clnApplyDoctor
            // 
            this.m_clnApplyDoctor.DataPropertyName = "DOCTOR_NAME_VCHR";
            this.m_clnApplyDoctor.HeaderText = "开单医生";
            this.m_clnApplyDoctor.MinimumWidth = 6;
            this.m_clnApplyDoctor.Name = "m_clnApplyDoctor";
            this.m_clnApplyDoctor.ReadOnly = true;
            this.m_clnApplyDoctor.Width = 78;
            // 
            // m_clnDiagnosis
            // 
            this.m_clnDiagnosis.DataPropertyName = "examineprompt";
            this.m_clnDiagnosis.HeaderText = "诊断";
            this.m_clnDiagnosis.MinimumWidth = 15;
            this.m_clnDiagnosis.Name = "m_clnDiagnosis";
            this.m_clnDiagnosis.ReadOnly = true;
            this.m_clnDiagnosis.Width = 200;
            // 
            // ORDER_ID_CHR
            // 
            this.ORDER_ID_CHR.DataPropertyName = "ORDER_ID_CHR";
            this.ORDER_ID_CHR.HeaderText = "预约单号";
            this.ORDER_ID_CHR.Name = "ORDER_ID_CHR";
            this.ORDER_ID_CHR.ReadOnly = true;
            this.ORDER_ID_CHR.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ORDER_ID_CHR.Visible = false;
            // 
            // patient_no_chr
            // 
            this.patient_no_chr.DataPropertyName = "patient_no_chr";
            this.patient_no_chr.HeaderText = "病人卡号";
            this.patient_no_chr.MinimumWidth = 9;
            this.patient_no_chr.Name = "patient_no_chr";
            this.patient_no_chr.ReadOnly = true;
            this.patient_no_chr.Width = 90;
            // 
            // MODIFY_DAT
            // 
            this.MODIFY_DAT.DataPropertyName = "MODIFY_DAT";
            this.MODIFY_DAT.HeaderText = "修改时间";
            this.MODIFY_DAT.Name = "MODIFY_DAT";
            this.MODIFY_DAT.ReadOnly = true;
            this.MODIFY_DAT.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MODIFY_DAT.Visible = false;
            // 
            // PATIENT_ID_CHR
            // 
            this.PATIENT_ID_CHR.DataPropertyName = "PATIENT_ID_CHR";
            this.PATIENT_ID_CHR.HeaderText = "病人ID";
            this.PATIENT_ID_CHR.Name = "PATIENT_ID_CHR";
            this.PATIENT_ID_CHR.ReadOnly = true;
            this.PATIENT_ID_CHR.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PATIENT_ID_CHR.Visible = false;
            // 
            // scheprostepid_chr
            // 
            this.scheprostepid_chr.DataPropertyName = "scheprostepid_chr";
            this.scheprostepid_chr.HeaderText = "scheprostepid_chr";
            this.scheprostepid_chr.Name = "scheprostepid_chr";
            this.scheprostepid_chr.ReadOnly = true;
            this.scheprostepid_chr.Visible = false;
            // 
            // colEditStatus
            // 
            this.colEditStatus.DataPropertyName = "status";
            this.colEditStatus.HeaderText = "status";
            this.colEditStatus.Name = "colEditStatus";
            this.colEditStatus.ReadOnly = true;
            this.colEditStatus.Visible = false;
            // 
            // line2
            // 
            this.line2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.line2.Dock = System.Windows.Forms.DockStyle.Right;
            this.line2.Location = new System.Drawing.Point(998, 0);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(2, 416);
            this.line2.TabIndex = 3;
            // 
            // m_pnlTSMR
            // 
            this.m_pnlTSMR.Controls.Add(this.m_ctcImagesSerials);
            this.m_pnlTSMR.Controls.Add(this.line1);
            this.m_pnlTSMR.Controls.Add(this.m_pnlPreview);
            this.m_pnlTSMR.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_pnlTSMR.Location = new System.Drawing.Point(1000, 0);
            this.m_pnlTSMR.Name = "m_pnlTSMR";
            this.m_pnlTSMR.Padding = new System.Windows.Forms.Padding(1);
            this.m_pnlTSMR.Size = new System.Drawing.Size(320, 416);
            this.m_pnlTSMR.TabIndex = 0;
            // 
            // m_ctcImagesSerials
            // 
            this.m_ctcImagesSerials.BackBolor = System.Drawing.Color.White;
            this.m_ctcImagesSerials.Controls.Add(this.m_tbpSerialsData);
            this.m_ctcImagesSerials.Controls.Add(this.m_tbpImagesPreview);
            this.m_ctcImagesSerials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctcImagesSerials.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.m_ctcImagesSerials.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.m_ctcImagesSerials.Location = new System.Drawing.Point(1, 29);
            this.m_ctcImagesSerials.Name = "m_ctcImagesSerials";
            this.m_ctcImagesSerials.SelectedIndex = 0;
            this.m_ctcImagesSerials.SelectItemBackColor = System.Drawing.Color.White;
            this.m_ctcImagesSerials.SelectItemFontColor = System.Drawing.Color.Orange;
            this.m_ctcImagesSerials.Size = new System.Drawing.Size(318, 386);
            this.m_ctcImagesSerials.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.m_ctcImagesSerials.TabIndex = 3;
            this.m_ctcImagesSerials.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.m_ctcImagesSerials.UnSelectItemFontColor = System.Drawing.Color.Black;
            this.m_ctcImagesSerials.SelectedIndexChanged += new System.EventHandler(this.m_ctcImagesSerials_SelectedIndexChanged);
            // 
            // m_tbpSerialsData
            // 
            this.m_tbpSerialsData.BackColor = System.Drawing.Color.White;
            this.m_tbpSerialsData.Controls.Add(this.checkBox1);
            this.m_tbpSerialsData.Controls.Add(this.m_dgvImagesSerials);
            this.m_tbpSerialsData.Location = new System.Drawing.Point(4, 26);
            this.m_tbpSerialsData.Name = "m_tbpSerialsData";
            this.m_tbpSerialsData.Padding = new System.Windows.Forms.Padding(3);
            this.m_tbpSerialsData.Size = new System.Drawing.Size(310, 356);
            this.m_tbpSerialsData.TabIndex = 0;
            this.m_tbpSerialsData.Text = "图像序列";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(71, 11);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // m_dgvImagesSerials
            // 
            this.m_dgvImagesSerials.AllowUserToAddRows = false;
            this.m_dgvImagesSerials.AllowUserToDeleteRows = false;
            this.m_dgvImagesSerials.AllowUserToResizeRows = false;
            this.m_dgvImagesSerials.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvImagesSerials.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvImagesSerials.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvImagesSerials.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.loadstatus,
            this.modality,
            this.studydate,
            this.studytime,
            this.studyuid,
            this.seriesuid,
            this.patientid,
            this.seriesdescription,
            this.seriesnumber});
            this.m_dgvImagesSerials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvImagesSerials.Location = new System.Drawing.Point(3, 3);
            this.m_dgvImagesSerials.MultiSelect = false;
            this.m_dgvImagesSerials.Name = "m_dgvImagesSerials";
            this.m_dgvImagesSerials.RowHeadersVisible = false;
            this.m_dgvImagesSerials.RowTemplate.Height = 23;
            this.m_dgvImagesSerials.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvImagesSerials.Size = new System.Drawing.Size(304, 350);
            this.m_dgvImagesSerials.TabIndex = 0;
            this.m_dgvImagesSerials.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvImagesSerials_CellClick);
            this.m_dgvImagesSerials.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dgvImagesSerials_CurrentCellDirtyStateChanged);
            // 
            // loadstatus
            // 
            this.loadstatus.DataPropertyName = "loadstatus";
            this.loadstatus.FalseValue = "0";
            this.loadstatus.HeaderText = "阅片加载";
            this.loadstatus.IndeterminateValue = "-1";
            this.loadstatus.MinimumWidth = 85;
            this.loadstatus.Name = "loadstatus";
            this.loadstatus.TrueValue = "1";
            this.loadstatus.Width = 85;
            // 
            // modality
            // 
            this.modality.DataPropertyName = "modality";
            this.modality.HeaderText = "类别";
            this.modality.MinimumWidth = 60;
            this.modality.Name = "modality";
            this.modality.ReadOnly = true;
            this.modality.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.modality.Width = 60;
            // 
            // studydate
            // 
            this.studydate.DataPropertyName = "studydate";
            this.studydate.HeaderText = "拍摄日期";
            this.studydate.MinimumWidth = 125;
            this.studydate.Name = "studydate";
            this.studydate.ReadOnly = true;
            this.studydate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.studydate.Width = 125;
            // 
            // studytime
            // 
            this.studytime.DataPropertyName = "studytime";
            this.studytime.HeaderText = "拍摄时间";
            this.studytime.Name = "studytime";
            this.studytime.ReadOnly = true;
            this.studytime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.studytime.Visible = false;
            // 
            // studyuid
            // 
            this.studyuid.DataPropertyName = "studyuid";
            this.studyuid.HeaderText = "序列ID";
            this.studyuid.MinimumWidth = 100;
            this.studyuid.Name = "studyuid";
            this.studyuid.ReadOnly = true;
            this.studyuid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.studyuid.Visible = false;
            // 
            // seriesuid
            // 
            this.seriesuid.DataPropertyName = "seriesuid";
            this.seriesuid.HeaderText = "序列UID";
            this.seriesuid.Name = "seriesuid";
            this.seriesuid.ReadOnly = true;
            this.seriesuid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.seriesuid.Width = 360;
            // 
            // patientid
            // 
            this.patientid.DataPropertyName = "patientid";
            this.patientid.HeaderText = "病人ID";
            this.patientid.Name = "patientid";
            this.patientid.ReadOnly = true;
            this.patientid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.patientid.Visible = false;
            // 
            // seriesdescription
            // 
            this.seriesdescription.DataPropertyName = "seriesdescription";
            this.seriesdescription.HeaderText = "序列描述";
            this.seriesdescription.Name = "seriesdescription";
            this.seriesdescription.ReadOnly = true;
            this.seriesdescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.seriesdescription.Visible = false;
            // 
            // seriesnumber
            // 
            this.seriesnumber.DataPropertyName = "seriesnumber";
            this.seriesnumber.HeaderText = "序列编码";
            this.seriesnumber.Name = "seriesnumber";
            this.seriesnumber.ReadOnly = true;
            this.seriesnumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.seriesnumber.Visible = false;
            // 
            // m_tbpImagesPreview
            // 
            this.m_tbpImagesPreview.BackColor = System.Drawing.Color.White;
            this.m_tbpImagesPreview.Controls.Add(this.m_tlpPreview);
            this.m_tbpImagesPreview.Location = new System.Drawing.Point(4, 26);
            this.m_tbpImagesPreview.Name = "m_tbpImagesPreview";
            this.m_tbpImagesPreview.Padding = new System.Windows.Forms.Padding(3);
            this.m_tbpImagesPreview.Size = new System.Drawing.Size(310, 356);
            this.m_tbpImagesPreview.TabIndex = 1;
            this.m_tbpImagesPreview.Text = "图像预览";
            // 
            // m_tlpPreview
            // 
            this.m_tlpPreview.BackColor = System.Drawing.Color.White;
            this.m_tlpPreview.ColumnCount = 2;
            this.m_tlpPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tlpPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tlpPreview.Controls.Add(this.m_picPreviewD, 1, 1);
            this.m_tlpPreview.Controls.Add(this.m_picPreviewC, 0, 1);
            this.m_tlpPreview.Controls.Add(this.m_picPreviewB, 1, 0);
            this.m_tlpPreview.Controls.Add(this.m_picPreviewA, 0, 0);
            this.m_tlpPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlpPreview.Location = new System.Drawing.Point(3, 3);
            this.m_tlpPreview.Name = "m_tlpPreview";
            this.m_tlpPreview.Padding = new System.Windows.Forms.Padding(3);
            this.m_tlpPreview.RowCount = 2;
            this.m_tlpPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tlpPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tlpPreview.Size = new System.Drawing.Size(304, 350);
            this.m_tlpPreview.TabIndex = 0;
            // 
            // m_picPreviewD
            // 
            this.m_picPreviewD.BackColor = System.Drawing.Color.Black;
            this.m_picPreviewD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_picPreviewD.Location = new System.Drawing.Point(155, 178);
            this.m_picPreviewD.Name = "m_picPreviewD";
            this.m_picPreviewD.Size = new System.Drawing.Size(143, 166);
            this.m_picPreviewD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_picPreviewD.TabIndex = 3;
            this.m_picPreviewD.TabStop = false;
            // 
            // m_picPreviewC
            // 
            this.m_picPreviewC.BackColor = System.Drawing.Color.Black;
            this.m_picPreviewC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_picPreviewC.Location = new System.Drawing.Point(6, 178);
            this.m_picPreviewC.Name = "m_picPreviewC";
            this.m_picPreviewC.Size = new System.Drawing.Size(143, 166);
            this.m_picPreviewC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_picPreviewC.TabIndex = 2;
            this.m_picPreviewC.TabStop = false;
            // 
            // m_picPreviewB
            // 
            this.m_picPreviewB.BackColor = System.Drawing.Color.Black;
            this.m_picPreviewB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_picPreviewB.Location = new System.Drawing.Point(155, 6);
            this.m_picPreviewB.Name = "m_picPreviewB";
            this.m_picPreviewB.Size = new System.Drawing.Size(143, 166);
            this.m_picPreviewB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_picPreviewB.TabIndex = 1;
            this.m_picPreviewB.TabStop = false;
            // 
            // m_picPreviewA
            // 
            this.m_picPreviewA.BackColor = System.Drawing.Color.Black;
            this.m_picPreviewA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_picPreviewA.Location = new System.Drawing.Point(6, 6);
            this.m_picPreviewA.Name = "m_picPreviewA";
            this.m_picPreviewA.Size = new System.Drawing.Size(143, 166);
            this.m_picPreviewA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_picPreviewA.TabIndex = 0;
            this.m_picPreviewA.TabStop = false;
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.line1.Dock = System.Windows.Forms.DockStyle.Top;
            this.line1.Location = new System.Drawing.Point(1, 27);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(318, 2);
            this.line1.TabIndex = 2;
            // 
            // m_pnlPreview
            // 
            this.m_pnlPreview.BackColor = System.Drawing.Color.White;
            this.m_pnlPreview.Controls.Add(this.m_lblTips);
            this.m_pnlPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlPreview.Location = new System.Drawing.Point(1, 1);
            this.m_pnlPreview.Name = "m_pnlPreview";
            this.m_pnlPreview.Padding = new System.Windows.Forms.Padding(3);
            this.m_pnlPreview.Size = new System.Drawing.Size(318, 26);
            this.m_pnlPreview.TabIndex = 4;
            // 
            // m_lblTips
            // 
            this.m_lblTips.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_lblTips.Location = new System.Drawing.Point(3, 3);
            this.m_lblTips.Name = "m_lblTips";
            this.m_lblTips.Size = new System.Drawing.Size(232, 20);
            this.m_lblTips.TabIndex = 0;
            this.m_lblTips.Text = "影像工作站";
            // 
            // line4
            // 
            this.line4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.line4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.line4.Location = new System.Drawing.Point(3, 557);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(1320, 2);
            this.line4.TabIndex = 246;
            // 
            // line3
            // 
            this.line3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.line3.Dock = System.Windows.Forms.DockStyle.Top;
            this.line3.Location = new System.Drawing.Point(3, 139);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(1320, 2);
            this.line3.TabIndex = 245;
            // 
            // m_pnlTS_Bottom
            // 
            this.m_pnlTS_Bottom.Controls.Add(this.m_gboImageInfo);
            this.m_pnlTS_Bottom.Controls.Add(this.m_gboDiagnosticReference);
            this.m_pnlTS_Bottom.Controls.Add(this.m_gboExamineDescSimple);
            this.m_pnlTS_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnlTS_Bottom.Location = new System.Drawing.Point(3, 559);
            this.m_pnlTS_Bottom.Name = "m_pnlTS_Bottom";
            this.m_pnlTS_Bottom.Size = new System.Drawing.Size(1320, 120);
            this.m_pnlTS_Bottom.TabIndex = 243;
            // 
            // m_gboImageInfo
            // 
            this.m_gboImageInfo.Controls.Add(this.m_txtImageInfo);
            this.m_gboImageInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gboImageInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_gboImageInfo.Location = new System.Drawing.Point(320, 0);
            this.m_gboImageInfo.Name = "m_gboImageInfo";
            this.m_gboImageInfo.Size = new System.Drawing.Size(680, 120);
            this.m_gboImageInfo.TabIndex = 1;
            this.m_gboImageInfo.TabStop = false;
            this.m_gboImageInfo.Text = "图像所见:";
            // 
            // m_txtImageInfo
            // 
            this.m_txtImageInfo.AccessibleDescription = "检查描述";
            this.m_txtImageInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.m_txtImageInfo.DetectUrls = false;
            this.m_txtImageInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txtImageInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtImageInfo.ForeColor = System.Drawing.Color.Black;
            this.m_txtImageInfo.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtImageInfo.Location = new System.Drawing.Point(3, 22);
            this.m_txtImageInfo.m_BlnIgnoreUserInfo = true;
            this.m_txtImageInfo.m_BlnPartControl = false;
            this.m_txtImageInfo.m_BlnReadOnly = true;
            this.m_txtImageInfo.m_BlnUnderLineDST = false;
            this.m_txtImageInfo.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtImageInfo.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtImageInfo.m_IntCanModifyTime = 6;
            this.m_txtImageInfo.m_IntPartControlLength = 0;
            this.m_txtImageInfo.m_IntPartControlStartIndex = 0;
            this.m_txtImageInfo.m_StrUserID = "";
            this.m_txtImageInfo.m_StrUserName = "";
            this.m_txtImageInfo.MaxLength = 1000;
            this.m_txtImageInfo.Name = "m_txtImageInfo";
            this.m_txtImageInfo.ReadOnly = true;
            this.m_txtImageInfo.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txtImageInfo.ShowSelectionMargin = true;
            this.m_txtImageInfo.Size = new System.Drawing.Size(674, 95);
            this.m_txtImageInfo.TabIndex = 1;
            this.m_txtImageInfo.Text = "";
            // 
            // m_gboDiagnosticReference
            // 
            this.m_gboDiagnosticReference.Controls.Add(this.m_txtDiagnosticReference);
            this.m_gboDiagnosticReference.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_gboDiagnosticReference.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_gboDiagnosticReference.Location = new System.Drawing.Point(1000, 0);
            this.m_gboDiagnosticReference.Name = "m_gboDiagnosticReference";
            this.m_gboDiagnosticReference.Size = new System.Drawing.Size(320, 120);
            this.m_gboDiagnosticReference.TabIndex = 2;
            this.m_gboDiagnosticReference.TabStop = false;
            this.m_gboDiagnosticReference.Text = "诊断参考意见:";
            // 
            // m_txtDiagnosticReference
            // 
            this.m_txtDiagnosticReference.AccessibleDescription = "检查描述";
            this.m_txtDiagnosticReference.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.m_txtDiagnosticReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txtDiagnosticReference.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDiagnosticReference.ForeColor = System.Drawing.Color.Black;
            this.m_txtDiagnosticReference.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtDiagnosticReference.Location = new System.Drawing.Point(3, 22);
            this.m_txtDiagnosticReference.m_BlnIgnoreUserInfo = true;
            this.m_txtDiagnosticReference.m_BlnPartControl = false;
            this.m_txtDiagnosticReference.m_BlnReadOnly = true;
            this.m_txtDiagnosticReference.m_BlnUnderLineDST = false;
            this.m_txtDiagnosticReference.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtDiagnosticReference.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtDiagnosticReference.m_IntCanModifyTime = 6;
            this.m_txtDiagnosticReference.m_IntPartControlLength = 0;
            this.m_txtDiagnosticReference.m_IntPartControlStartIndex = 0;
            this.m_txtDiagnosticReference.m_StrUserID = "";
            this.m_txtDiagnosticReference.m_StrUserName = "";
            this.m_txtDiagnosticReference.MaxLength = 1000;
            this.m_txtDiagnosticReference.Name = "m_txtDiagnosticReference";
            this.m_txtDiagnosticReference.ReadOnly = true;
            this.m_txtDiagnosticReference.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txtDiagnosticReference.Size = new System.Drawing.Size(314, 95);
            this.m_txtDiagnosticReference.TabIndex = 0;
            this.m_txtDiagnosticReference.Text = "";
            // 
            // m_gboExamineDescSimple
            // 
            this.m_gboExamineDescSimple.Controls.Add(this.m_txtExamineDescSimple);
            this.m_gboExamineDescSimple.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_gboExamineDescSimple.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_gboExamineDescSimple.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_gboExamineDescSimple.Location = new System.Drawing.Point(0, 0);
            this.m_gboExamineDescSimple.Name = "m_gboExamineDescSimple";
            this.m_gboExamineDescSimple.Size = new System.Drawing.Size(320, 120);
            this.m_gboExamineDescSimple.TabIndex = 0;
            this.m_gboExamineDescSimple.TabStop = false;
            this.m_gboExamineDescSimple.Text = "临床诊断";
            // 
            // m_txtExamineDescSimple
            // 
            this.m_txtExamineDescSimple.AccessibleDescription = "检查描述";
            this.m_txtExamineDescSimple.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.m_txtExamineDescSimple.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txtExamineDescSimple.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtExamineDescSimple.ForeColor = System.Drawing.Color.Black;
            this.m_txtExamineDescSimple.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtExamineDescSimple.Location = new System.Drawing.Point(3, 22);
            this.m_txtExamineDescSimple.m_BlnIgnoreUserInfo = true;
            this.m_txtExamineDescSimple.m_BlnPartControl = false;
            this.m_txtExamineDescSimple.m_BlnReadOnly = true;
            this.m_txtExamineDescSimple.m_BlnUnderLineDST = false;
            this.m_txtExamineDescSimple.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtExamineDescSimple.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtExamineDescSimple.m_IntCanModifyTime = 6;
            this.m_txtExamineDescSimple.m_IntPartControlLength = 0;
            this.m_txtExamineDescSimple.m_IntPartControlStartIndex = 0;
            this.m_txtExamineDescSimple.m_StrUserID = "";
            this.m_txtExamineDescSimple.m_StrUserName = "";
            this.m_txtExamineDescSimple.MaxLength = 1000;
            this.m_txtExamineDescSimple.Name = "m_txtExamineDescSimple";
            this.m_txtExamineDescSimple.ReadOnly = true;
            this.m_txtExamineDescSimple.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txtExamineDescSimple.Size = new System.Drawing.Size(314, 95);
            this.m_txtExamineDescSimple.TabIndex = 0;
            this.m_txtExamineDescSimple.Text = "";
            // 
            // m_pnlTS_Top
            // 
            this.m_pnlTS_Top.BackColor = System.Drawing.Color.White;
            this.m_pnlTS_Top.Controls.Add(this.m_lblRegNO);
            this.m_pnlTS_Top.Controls.Add(this.m_txtRegisterNO);
            this.m_pnlTS_Top.Controls.Add(this.btnPrintReport);
            this.m_pnlTS_Top.Controls.Add(this.m_btnReRegister);
            this.m_pnlTS_Top.Controls.Add(this.m_btnSelect);
            this.m_pnlTS_Top.Controls.Add(this.m_btnEdit);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
