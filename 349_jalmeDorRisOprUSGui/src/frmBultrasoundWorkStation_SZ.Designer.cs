using jalmeDor.Ris.Opr.US.Gui;
namespace jalmeDor.Ris.Opr.US.Gui
{
    public partial class frmBultrasoundWorkStation_SZ : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBultrasoundWorkStation_SZ));
            this.obbApplyList = new UtilityLibrary.WinControls.OutlookBarBand();
            this.lsvApplyList = new System.Windows.Forms.ListView();
            this.序号1 = new System.Windows.Forms.ColumnHeader();
            this.类别1 = new System.Windows.Forms.ColumnHeader();
            this.申请号1 = new System.Windows.Forms.ColumnHeader();
            this.姓名1 = new System.Windows.Forms.ColumnHeader();
            this.性别1 = new System.Windows.Forms.ColumnHeader();
            this.年龄1 = new System.Windows.Forms.ColumnHeader();
            this.申请日期 = new System.Windows.Forms.ColumnHeader();
            this.诊疗卡号 = new System.Windows.Forms.ColumnHeader();
            this.住院号 = new System.Windows.Forms.ColumnHeader();
            this.电话 = new System.Windows.Forms.ColumnHeader();
            this.家庭地址 = new System.Windows.Forms.ColumnHeader();
            this.检查部位1 = new System.Windows.Forms.ColumnHeader();
            this.m_conMenuAllergic = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemQuery = new System.Windows.Forms.MenuItem();
            this.obbRegisterList = new UtilityLibrary.WinControls.OutlookBarBand();
            this.lsvRegisterList = new System.Windows.Forms.ListView();
            this.Index2 = new System.Windows.Forms.ColumnHeader();
            this.类别2 = new System.Windows.Forms.ColumnHeader();
            this.超声号2 = new System.Windows.Forms.ColumnHeader();
            this.姓名2 = new System.Windows.Forms.ColumnHeader();
            this.性别2 = new System.Windows.Forms.ColumnHeader();
            this.年龄2 = new System.Windows.Forms.ColumnHeader();
            this.检查部位2 = new System.Windows.Forms.ColumnHeader();
            this.obbFinishList = new UtilityLibrary.WinControls.OutlookBarBand();
            this.lsvFinishList = new System.Windows.Forms.ListView();
            this.Index3 = new System.Windows.Forms.ColumnHeader();
            this.类别3 = new System.Windows.Forms.ColumnHeader();
            this.超声号3 = new System.Windows.Forms.ColumnHeader();
            this.姓名3 = new System.Windows.Forms.ColumnHeader();
            this.性别3 = new System.Windows.Forms.ColumnHeader();
            this.年龄3 = new System.Windows.Forms.ColumnHeader();
            this.检查部位3 = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_dtpBirth = new System.Windows.Forms.DateTimePicker();
            this.ckb_AutoSave = new System.Windows.Forms.CheckBox();
            this.ckb_AutoSwitched = new System.Windows.Forms.CheckBox();
            this.listView_LesionInfo = new System.Windows.Forms.ListView();
            this.Index = new System.Windows.Forms.ColumnHeader();
            this.LesionCLS = new System.Windows.Forms.ColumnHeader();
            this.LesionRegion = new System.Windows.Forms.ColumnHeader();
            this.AlterCLS = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menu_MinColTemplate = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menu_Template = new System.Windows.Forms.MenuItem();
            this.menuItemusetemp = new System.Windows.Forms.MenuItem();
            this.menu_CreatTemplate = new System.Windows.Forms.MenuItem();
            this.menu_changeTemplate = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.menuItemundodeleete = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItemup = new System.Windows.Forms.MenuItem();
            this.menuItemdown = new System.Windows.Forms.MenuItem();
            this.menuItemnormoal = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.menu_Cut = new System.Windows.Forms.MenuItem();
            this.menu_Copy = new System.Windows.Forms.MenuItem();
            this.menuI_Paste = new System.Windows.Forms.MenuItem();
            this.menuI_Undo = new System.Windows.Forms.MenuItem();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.m_pnlMain = new System.Windows.Forms.Panel();
            this.m_pnlFill = new System.Windows.Forms.Panel();
            this.m_ctcMain = new jalmeDor.Base.Control.ctlTabControls();
            this.m_tbpList = new System.Windows.Forms.TabPage();
            this.outlookBar = new UtilityLibrary.WinControls.OutlookBar();
            this.m_pnlListBtn = new System.Windows.Forms.Panel();
            this.m_lblRetrialTips = new System.Windows.Forms.Label();
            this.m_btnRefresh = new System.Windows.Forms.Button();
            this.m_btnRegFinish = new System.Windows.Forms.Button();
            this.m_btnQueryApplyList = new System.Windows.Forms.Button();
            this.m_tbpImageProcess = new System.Windows.Forms.TabPage();
            this.lblCount = new System.Windows.Forms.Label();
            this.panelVbox = new System.Windows.Forms.Panel();
            this.m_ctlVBox = new jalmeDor.Pacs.Control.Dicom.Gui.ctlViewBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.listViewImage = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imageListSuolt = new System.Windows.Forms.ImageList(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.nud_PageIndex = new System.Windows.Forms.NumericUpDown();
            this.btn_gotoPage = new System.Windows.Forms.Button();
            this.m_tbpPatientInfo = new System.Windows.Forms.TabPage();
            this.m_pnlPatInfo = new System.Windows.Forms.Panel();
            this.btn_OpenDependForm = new System.Windows.Forms.Button();
            this.clsUclCheckPart = new jalmeDor.Ris.Base.Utility.Gui.clsUcl_CheckPart();
            this.clsUclPatientInfo = new jalmeDor.Ris.Base.Utility.Gui.clsUcl_PatientInfoSearch();
            this.m_txtRecordDate = new System.Windows.Forms.TextBox();
            this.m_txtAge = new System.Windows.Forms.TextBox();
            this.m_cboSex = new System.Windows.Forms.ComboBox();
            this.m_txtIDCard = new System.Windows.Forms.TextBox();
            this.ctlTextBoxItemSelected2 = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_txtApplyDoctor = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_txtInPatientID = new System.Windows.Forms.TextBox();
            this.m_cboInType = new System.Windows.Forms.ComboBox();
            this.m_txtAddress = new System.Windows.Forms.TextBox();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.m_txtDiagnoseAim = new System.Windows.Forms.TextBox();
            this.m_txtApplyID = new System.Windows.Forms.TextBox();
            this.m_txtBultraSoundID = new System.Windows.Forms.TextBox();
            this.m_dtpRecordDate = new System.Windows.Forms.DateTimePicker();
            this.m_txtCardID = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtChargeDetail = new System.Windows.Forms.TextBox();
            this.ctlTextBoxItemSelected1 = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label41 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.m_lblNewInfo = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.m_txtEyesSaw = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.m_txtMedicalRecord = new System.Windows.Forms.TextBox();
            this.m_txtDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_txtRemark = new System.Windows.Forms.TextBox();
            this.m_txtDeliverOrganism = new System.Windows.Forms.TextBox();
            this.m_btnCall = new System.Windows.Forms.Button();
            this.m_cboCheckRoomList = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.m_txtTel = new System.Windows.Forms.TextBox();
            this.m_txtBedNO = new System.Windows.Forms.TextBox();
            this.m_txtArea = new System.Windows.Forms.TextBox();
            this.m_txtBinTime = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_lblIDCard_Normal = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.m_txtDeliverDate = new System.Windows.Forms.TextBox();
            this.m_dtpDeliverDate = new System.Windows.Forms.DateTimePicker();
            this.m_txtCheckPart = new System.Windows.Forms.TextBox();
            this.m_tbpUltrasonicResults = new System.Windows.Forms.TabPage();
            this.m_tlpResult = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.m_txtPatholoySaw = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txtPatholoyDiagnoses = new jalmeDor.Base.Control.ctlRichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.m_cboFilter = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblCapture7 = new System.Windows.Forms.LinkLabel();
            this.lblCapture6 = new System.Windows.Forms.LinkLabel();
            this.lblCapture5 = new System.Windows.Forms.LinkLabel();
            this.lblCapture4 = new System.Windows.Forms.LinkLabel();
            this.lblCapture3 = new System.Windows.Forms.LinkLabel();
            this.lblCapture2 = new System.Windows.Forms.LinkLabel();
            this.lblCapture1 = new System.Windows.Forms.LinkLabel();
            this.lblCapture0 = new System.Windows.Forms.LinkLabel();
            this.llbl7 = new System.Windows.Forms.LinkLabel();
            this.chk7 = new System.Windows.Forms.CheckBox();
            this.pic7 = new System.Windows.Forms.PictureBox();
            this.llbl6 = new System.Windows.Forms.LinkLabel();
            this.chk6 = new System.Windows.Forms.CheckBox();
            this.pic6 = new System.Windows.Forms.PictureBox();
            this.llbl5 = new System.Windows.Forms.LinkLabel();
            this.chk5 = new System.Windows.Forms.CheckBox();
            this.pic5 = new System.Windows.Forms.PictureBox();
            this.llbl4 = new System.Windows.Forms.LinkLabel();
            this.chk4 = new System.Windows.Forms.CheckBox();
            this.pic4 = new System.Windows.Forms.PictureBox();
            this.llbl3 = new System.Windows.Forms.LinkLabel();
            this.llbl2 = new System.Windows.Forms.LinkLabel();
            this.llbl1 = new System.Windows.Forms.LinkLabel();
            this.llbl0 = new System.Windows.Forms.LinkLabel();
            this.chk3 = new System.Windows.Forms.CheckBox();
            this.chk2 = new System.Windows.Forms.CheckBox();
            this.chk1 = new System.Windows.Forms.CheckBox();
            this.chk0 = new System.Windows.Forms.CheckBox();
            this.pic3 = new System.Windows.Forms.PictureBox();
            this.pic2 = new System.Windows.Forms.PictureBox();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.pic0 = new System.Windows.Forms.PictureBox();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lbl0 = new System.Windows.Forms.Label();
            this.m_pnlDocTool = new System.Windows.Forms.Panel();
            this.m_txtReportDate = new System.Windows.Forms.TextBox();
            this.m_dtpReportDate = new System.Windows.Forms.DateTimePicker();
            this.label35 = new System.Windows.Forms.Label();
            this.m_txtReportDoctor = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label34 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.m_pnlBI_RADS = new System.Windows.Forms.Panel();
            this.m_cboLeftBI_RADS = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.m_cboRightBI_RADS = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.m_pnlResultInfo = new System.Windows.Forms.Panel();
            this.clsUclPages = new jalmeDor.Ris.Base.Utility.Gui.clsUcl_PagesChanged();
            this.m_cboShowSize = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.m_chkSet = new System.Windows.Forms.CheckBox();
            this.m_objNumHeart = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.m_cboNegative = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.m_cboFontSize = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.m_objNumPositive = new System.Windows.Forms.NumericUpDown();
            this.m_pnlLeft = new System.Windows.Forms.Panel();
            this.m_ctcSupport = new jalmeDor.Base.Control.ctlTabControls();
            this.m_tbpImageBtnGroup = new System.Windows.Forms.TabPage();
            this.m_pnlBtnG = new System.Windows.Forms.Panel();
            this.m_pnlProgressBar = new System.Windows.Forms.Panel();
            this.m_lblProgressMsg = new System.Windows.Forms.Label();
            this.m_lblModelVersion = new System.Windows.Forms.Label();
            this.m_tlpBtnG_64 = new System.Windows.Forms.TableLayoutPanel();
            this.m_btnOpenPicture = new System.Windows.Forms.Button();
            this.m_lstBtnViewG = new System.Windows.Forms.ImageList(this.components);
            this.m_btnCaptrue_64 = new System.Windows.Forms.Button();
            this.m_btnOpenVideo = new System.Windows.Forms.Button();
            this.m_btnAnalysis = new System.Windows.Forms.Button();
            this.m_lstCircle = new System.Windows.Forms.ImageList(this.components);
            this.m_btnConnect = new System.Windows.Forms.Button();
            this.panel_LesionCls = new System.Windows.Forms.Panel();
            this.checkBox_cls5 = new System.Windows.Forms.CheckBox();
            this.checkBox_cls4 = new System.Windows.Forms.CheckBox();
            this.checkBox_cls1 = new System.Windows.Forms.CheckBox();
            this.checkBox_cls3 = new System.Windows.Forms.CheckBox();
            this.checkBox_cls2 = new System.Windows.Forms.CheckBox();
            this.panel_switch = new System.Windows.Forms.Panel();
            this.checkBox_switch = new System.Windows.Forms.CheckBox();
            this.m_tlpBtnG_32 = new System.Windows.Forms.TableLayoutPanel();
            this.m_btnCaptrue_32 = new System.Windows.Forms.Button();
            this.m_cmdFormatSetting = new System.Windows.Forms.Button();
            this.m_cmdSourceSetting = new System.Windows.Forms.Button();
            this.m_tbpModel = new System.Windows.Forms.TabPage();
            this.m_trvTemplate = new System.Windows.Forms.TreeView();
            this.m_tbpSetting = new System.Windows.Forms.TabPage();
            this.tblLayoutPanel_setting = new System.Windows.Forms.TableLayoutPanel();
            this.panel_filter = new System.Windows.Forms.Panel();
            this.ckb_Similar = new System.Windows.Forms.CheckBox();
            this.ckb_Double = new System.Windows.Forms.CheckBox();
            this.ckb_Color = new System.Windows.Forms.CheckBox();
            this.ckb_Breast = new System.Windows.Forms.CheckBox();
            this.panel_LesionInfo = new System.Windows.Forms.Panel();
            this.comboBox_alter = new System.Windows.Forms.ComboBox();
            this.m_pnlImgView = new System.Windows.Forms.Panel();
            this.m_pnlTool = new System.Windows.Forms.Panel();
            this.m_cboVideoSource = new System.Windows.Forms.ComboBox();
            this.m_txtQuickSearch = new System.Windows.Forms.TextBox();
            this.m_lblBarcodeTips = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.btn_SaveIntervalInfo = new System.Windows.Forms.Button();
            this.m_cboAnalysisInterval = new System.Windows.Forms.ComboBox();
            this.m_cboPlayInterval = new System.Windows.Forms.ComboBox();
            this.btn_Ex = new System.Windows.Forms.Button();
            this.m_btnTrackRecord = new System.Windows.Forms.Button();
            this.m_btnExit = new System.Windows.Forms.Button();
            this.m_btnAudit = new System.Windows.Forms.Button();
            this.m_cboBSModel = new System.Windows.Forms.ComboBox();
            this.m_linkSetPath = new System.Windows.Forms.LinkLabel();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.m_btnSpitPrintPre = new System.Windows.Forms.Button();
            this.m_btnSpitPrint = new System.Windows.Forms.Button();
            this.m_cmdApplyForm = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.m_btnReUse = new System.Windows.Forms.Button();
            this.m_cmdSet = new System.Windows.Forms.Button();
            this.m_btnFind = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_btnPreview = new System.Windows.Forms.Button();
            this.m_btnCommit = new System.Windows.Forms.Button();
            this.m_btnSave = new System.Windows.Forms.Button();
            this.m_btnDel = new System.Windows.Forms.Button();
            this.m_btnNew = new System.Windows.Forms.Button();
            this.m_cboDeptType = new System.Windows.Forms.ComboBox();
            this.printDocument2 = new System.Drawing.Printing.PrintDocument();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看大图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.有效区域修改toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmsMenuNew = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.新建报告单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建诊疗卡ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_bgwTemplate = new System.ComponentModel.BackgroundWorker();
            this.m_bgwApplyList = new System.ComponentModel.BackgroundWorker();
            this.m_bgwRegAndFinishList = new System.ComponentModel.BackgroundWorker();
            this.printDocument3 = new System.Drawing.Printing.PrintDocument();
            this.m_timCheck = new System.Windows.Forms.Timer(this.components);
            this.m_pnlMain.SuspendLayout();
            this.m_pnlFill.SuspendLayout();
            this.m_ctcMain.SuspendLayout();
            this.m_tbpList.SuspendLayout();
            this.m_pnlListBtn.SuspendLayout();
            this.m_tbpImageProcess.SuspendLayout();
            this.panelVbox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PageIndex)).BeginInit();
            this.m_tbpPatientInfo.SuspendLayout();
            this.m_pnlPatInfo.SuspendLayout();
            this.m_tbpUltrasonicResults.SuspendLayout();
            this.m_tlpResult.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic0)).BeginInit();
            this.m_pnlDocTool.SuspendLayout();
            this.m_pnlBI_RADS.SuspendLayout();
            this.m_pnlResultInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_objNumHeart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_objNumPositive)).BeginInit();
            this.m_pnlLeft.SuspendLayout();
            this.m_ctcSupport.SuspendLayout();
            this.m_tbpImageBtnGroup.SuspendLayout();
            this.m_pnlBtnG.SuspendLayout();
            this.m_pnlProgressBar.SuspendLayout();
            this.m_tlpBtnG_64.SuspendLayout();
            this.panel_LesionCls.SuspendLayout();
            this.panel_switch.SuspendLayout();
            this.m_tlpBtnG_32.SuspendLayout();
            this.m_tbpModel.SuspendLayout();
            this.m_tbpSetting.SuspendLayout();
            this.tblLayoutPanel_setting.SuspendLayout();
            this.panel_filter.SuspendLayout();
            this.panel_LesionInfo.SuspendLayout();
            this.m_pnlTool.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.m_cmsMenuNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // obbApplyList
            // 
            this.obbApplyList.Background = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(217)))), ((int)(((byte)(211)))));
            this.obbApplyList.ChildControl = this.lsvApplyList;
            this.obbApplyList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.obbApplyList.IconView = UtilityLibrary.WinControls.IconView.SmallIcons;
            this.obbApplyList.Location = new System.Drawing.Point(0, 0);
            this.obbApplyList.Name = "obbApplyList";
            this.obbApplyList.Size = new System.Drawing.Size(0, 0);
            this.obbApplyList.TabIndex = 0;
            this.obbApplyList.Text = "申请人员列表";
            this.obbApplyList.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // lsvApplyList
            // 
            this.lsvApplyList.BackColor = System.Drawing.Color.White;
            this.lsvApplyList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvApplyList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.序号1,
            this.类别1,
            this.申请号1,
            this.姓名1,
            this.性别1,
            this.年龄1,
            this.申请日期,
            this.诊疗卡号,
            this.住院号,
            this.电话,
            this.家庭地址,
            this.检查部位1});
            this.lsvApplyList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lsvApplyList.FullRowSelect = true;
            this.lsvApplyList.GridLines = true;
            this.lsvApplyList.HideSelection = false;
            this.lsvApplyList.Location = new System.Drawing.Point(2, 25);
            this.lsvApplyList.Margin = new System.Windows.Forms.Padding(4);
            this.lsvApplyList.MultiSelect = false;
            this.lsvApplyList.Name = "lsvApplyList";
            this.lsvApplyList.Size = new System.Drawing.Size(1280, 702);
            this.lsvApplyList.TabIndex = 3;
            this.lsvApplyList.UseCompatibleStateImageBehavior = false;
            this.lsvApplyList.View = System.Windows.Forms.View.Details;
            // 
            // 序号1
            // 
            this.序号1.Text = "序号";
            // 
            // 类别1
            // 
            this.类别1.Text = "类别";
            this.类别1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // 申请号1
            // 
            this.申请号1.Text = "申请号";
            this.申请号1.Width = 100;
            // 
            // 姓名1
            // 
            this.姓名1.Text = "姓名";
            this.姓名1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.姓名1.Width = 90;
            // 
            // 性别1
            // 
            this.性别1.Text = "性别";
            this.性别1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // 年龄1
            // 
            this.年龄1.Text = "年龄";
            this.年龄1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // 申请日期
            // 
            this.申请日期.Width = 0;
            // 
            // 诊疗卡号
            // 
            this.诊疗卡号.Width = 0;
            // 
            // 住院号
            // 
            this.住院号.Width = 0;
            // 
            // 电话
            // 
            this.电话.Width = 0;
            // 
            // 家庭地址
            // 
            this.家庭地址.Width = 0;
            // 
            // 检查部位1
            // 
            this.检查部位1.Text = "检查部位";
            this.检查部位1.Width = 180;
            // 
            // m_conMenuAllergic
            // 
            this.m_conMenuAllergic.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItemQuery});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "过敏信息";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "-";
            // 
            // menuItemQuery
            // 
            this.menuItemQuery.Index = 2;
            this.menuItemQuery.Text = "查找申请单";
            this.menuItemQuery.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // obbRegisterList
            // 
            this.obbRegisterList.BackColor = System.Drawing.SystemColors.Info;
            this.obbRegisterList.Background = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(217)))), ((int)(((byte)(211)))));
            this.obbRegisterList.ChildControl = this.lsvRegisterList;
            this.obbRegisterList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.obbRegisterList.Location = new System.Drawing.Point(0, 0);
            this.obbRegisterList.Name = "obbRegisterList";
            this.obbRegisterList.Size = new System.Drawing.Size(0, 0);
            this.obbRegisterList.TabIndex = 0;
            this.obbRegisterList.Text = "登记人员列表";
            this.obbRegisterList.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // lsvRegisterList
            // 
            this.lsvRegisterList.BackColor = System.Drawing.SystemColors.Info;
            this.lsvRegisterList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvRegisterList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Index2,
            this.类别2,
            this.超声号2,
            this.姓名2,
            this.性别2,
            this.年龄2,
            this.检查部位2});
            this.lsvRegisterList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lsvRegisterList.FullRowSelect = true;
            this.lsvRegisterList.GridLines = true;
            this.lsvRegisterList.HideSelection = false;
            this.lsvRegisterList.Location = new System.Drawing.Point(32, 255);
            this.lsvRegisterList.Margin = new System.Windows.Forms.Padding(4);
            this.lsvRegisterList.MultiSelect = false;
            this.lsvRegisterList.Name = "lsvRegisterList";
            this.lsvRegisterList.Size = new System.Drawing.Size(161, 121);
            this.lsvRegisterList.TabIndex = 4;
            this.lsvRegisterList.UseCompatibleStateImageBehavior = false;
            this.lsvRegisterList.View = System.Windows.Forms.View.Details;
            this.lsvRegisterList.Visible = false;
            // 
            // Index2
            // 
            this.Index2.Text = "序号";
            // 
            // 类别2
            // 
            this.类别2.Text = "类别";
            this.类别2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // 超声号2
            // 
            this.超声号2.Text = "超声号";
            this.超声号2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.超声号2.Width = 100;
            // 
            // 姓名2
            // 
            this.姓名2.Text = "姓名";
            this.姓名2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.姓名2.Width = 90;
            // 
            // 性别2
            // 
            this.性别2.Text = "性别";
            this.性别2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // 年龄2
            // 
            this.年龄2.Text = "年龄";
            this.年龄2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // 检查部位2
            // 
            this.检查部位2.Text = "检查部位";
            this.检查部位2.Width = 180;
            // 
            // obbFinishList
            // 
            this.obbFinishList.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.obbFinishList.Background = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(217)))), ((int)(((byte)(211)))));
            this.obbFinishList.ChildControl = this.lsvFinishList;
            this.obbFinishList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.obbFinishList.Location = new System.Drawing.Point(0, 0);
            this.obbFinishList.Name = "obbFinishList";
            this.obbFinishList.Size = new System.Drawing.Size(0, 0);
            this.obbFinishList.TabIndex = 0;
            this.obbFinishList.Text = "完成检查名单";
            this.obbFinishList.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // lsvFinishList
            // 
            this.lsvFinishList.BackColor = System.Drawing.Color.AliceBlue;
            this.lsvFinishList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvFinishList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Index3,
            this.类别3,
            this.超声号3,
            this.姓名3,
            this.性别3,
            this.年龄3,
            this.检查部位3});
            this.lsvFinishList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lsvFinishList.FullRowSelect = true;
            this.lsvFinishList.GridLines = true;
            this.lsvFinishList.HideSelection = false;
            this.lsvFinishList.Location = new System.Drawing.Point(37, 400);
            this.lsvFinishList.Margin = new System.Windows.Forms.Padding(4);
            this.lsvFinishList.MultiSelect = false;
            this.lsvFinishList.Name = "lsvFinishList";
            this.lsvFinishList.Size = new System.Drawing.Size(161, 121);
            this.lsvFinishList.TabIndex = 5;
            this.lsvFinishList.UseCompatibleStateImageBehavior = false;
            this.lsvFinishList.View = System.Windows.Forms.View.Details;
            this.lsvFinishList.Visible = false;
            // 
            // Index3
            // 
            this.Index3.Text = "序号";
            // 
            // 类别3
            // 
            this.类别3.Text = "类别";
            this.类别3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // 超声号3
            // 
            this.超声号3.Text = "超声号";
            this.超声号3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.超声号3.Width = 100;
            // 
            // 姓名3
            // 
            this.姓名3.Text = "姓名";
            this.姓名3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.姓名3.Width = 90;
            // 
            // 性别3
            // 
            this.性别3.Text = "性别";
            this.性别3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // 年龄3
            // 
            this.年龄3.Text = "年龄";
            this.年龄3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // 检查部位3
            // 
            this.检查部位3.Text = "检查部位";
            this.检查部位3.Width = 180;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            // 
            // m_dtpBirth
            // 
            this.m_dtpBirth.CustomFormat = "yyyy-MM-dd";
            this.m_dtpBirth.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpBirth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpBirth.Location = new System.Drawing.Point(829, 40);
            this.m_dtpBirth.Margin = new System.Windows.Forms.Padding(4);
            this.m_dtpBirth.Name = "m_dtpBirth";
            this.m_dtpBirth.Size = new System.Drawing.Size(160, 31);
            this.m_dtpBirth.TabIndex = 78;
            this.toolTip.SetToolTip(this.m_dtpBirth, "出生日期");
            this.m_dtpBirth.ValueChanged += new System.EventHandler(this.m_dtpBirth_ValueChanged);
            this.m_dtpBirth.Leave += new System.EventHandler(this.m_dtpBirth_Leave);
            // 
            // ckb_AutoSave
            // 
            this.ckb_AutoSave.AutoSize = true;
            this.ckb_AutoSave.Location = new System.Drawing.Point(995, 222);
            this.ckb_AutoSave.Margin = new System.Windows.Forms.Padding(4);
            this.ckb_AutoSave.Name = "ckb_AutoSave";
            this.ckb_AutoSave.Size = new System.Drawing.Size(100, 27);
            this.ckb_AutoSave.TabIndex = 94;
            this.ckb_AutoSave.Tag = "";
            this.ckb_AutoSave.Text = "自动保存";
            this.toolTip.SetToolTip(this.ckb_AutoSave, "按F1识别身份证后自动保存人员资料");
            this.ckb_AutoSave.UseVisualStyleBackColor = true;
            // 
            // ckb_AutoSwitched
            // 
            this.ckb_AutoSwitched.AutoSize = true;
            this.ckb_AutoSwitched.Location = new System.Drawing.Point(879, 222);
            this.ckb_AutoSwitched.Margin = new System.Windows.Forms.Padding(4);
            this.ckb_AutoSwitched.Name = "ckb_AutoSwitched";
            this.ckb_AutoSwitched.Size = new System.Drawing.Size(100, 27);
            this.ckb_AutoSwitched.TabIndex = 93;
            this.ckb_AutoSwitched.Tag = "";
            this.ckb_AutoSwitched.Text = "自动切换";
            this.toolTip.SetToolTip(this.ckb_AutoSwitched, "保存完人员资料后自动切换到图像处理界面");
            this.ckb_AutoSwitched.UseVisualStyleBackColor = true;
            // 
            // listView_LesionInfo
            // 
            this.listView_LesionInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.listView_LesionInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Index,
            this.LesionCLS,
            this.LesionRegion,
            this.AlterCLS});
            this.listView_LesionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_LesionInfo.FullRowSelect = true;
            this.listView_LesionInfo.GridLines = true;
            this.listView_LesionInfo.HideSelection = false;
            this.listView_LesionInfo.Location = new System.Drawing.Point(0, 0);
            this.listView_LesionInfo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listView_LesionInfo.Name = "listView_LesionInfo";
            this.listView_LesionInfo.Size = new System.Drawing.Size(501, 156);
            this.listView_LesionInfo.TabIndex = 0;
            this.toolTip.SetToolTip(this.listView_LesionInfo, "双击“更改类型”展开类型列表，鼠标滑过收起列表");
            this.listView_LesionInfo.UseCompatibleStateImageBehavior = false;
            this.listView_LesionInfo.View = System.Windows.Forms.View.Details;
            this.listView_LesionInfo.SelectedIndexChanged += new System.EventHandler(this.listView_LesionInfo_SelectedIndexChanged);
            this.listView_LesionInfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_LesionInfo_MouseClick);
            // 
            // Index
            // 
            this.Index.Text = "序号";
            this.Index.Width = 50;
            // 
            // LesionCLS
            // 
            this.LesionCLS.Text = "病灶类型";
            this.LesionCLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LesionCLS.Width = 80;
            // 
            // LesionRegion
            // 
            this.LesionRegion.Text = "病灶区域[x,y,w,h]";
            this.LesionRegion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LesionRegion.Width = 160;
            // 
            // AlterCLS
            // 
            this.AlterCLS.Text = "更改类型[需要权限]";
            this.AlterCLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.AlterCLS.Width = 160;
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
            this.imageList1.Images.SetKeyName(9, "saveHS.bmp");
            this.imageList1.Images.SetKeyName(10, "SaveFormDesignHS.bmp");
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_MinColTemplate,
            this.menuItem5,
            this.menu_Template,
            this.menuItem3,
            this.menuItemDelete,
            this.menuItemundodeleete,
            this.menuItem8,
            this.menuItem9,
            this.menuItem13,
            this.menu_Cut,
            this.menu_Copy,
            this.menuI_Paste,
            this.menuI_Undo});
            this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
            // 
            // menu_MinColTemplate
            // 
            this.menu_MinColTemplate.Index = 0;
            this.menu_MinColTemplate.Text = "最小元素集模板";
            this.menu_MinColTemplate.Click += new System.EventHandler(this.menu_MinColTemplate_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 1;
            this.menuItem5.Text = "常用值模板";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // menu_Template
            // 
            this.menu_Template.Index = 2;
            this.menu_Template.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemusetemp,
            this.menu_CreatTemplate,
            this.menu_changeTemplate});
            this.menu_Template.Text = "模板";
            // 
            // menuItemusetemp
            // 
            this.menuItemusetemp.Index = 0;
            this.menuItemusetemp.Text = "应用模板";
            this.menuItemusetemp.Click += new System.EventHandler(this.m_mniUsedTemp_Click);
            // 
            // menu_CreatTemplate
            // 
            this.menu_CreatTemplate.Index = 1;
            this.menu_CreatTemplate.Text = "生成模板";
            this.menu_CreatTemplate.Click += new System.EventHandler(this.m_mniCreatedTemp_Click);
            // 
            // menu_changeTemplate
            // 
            this.menu_changeTemplate.Index = 2;
            this.menu_changeTemplate.Text = "模板维护";
            this.menu_changeTemplate.Click += new System.EventHandler(this.m_mniMaintentemp_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 3;
            this.menuItem3.Text = "-";
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Index = 4;
            this.menuItemDelete.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
            this.menuItemDelete.Text = "双划线删除";
            this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
            // 
            // menuItemundodeleete
            // 
            this.menuItemundodeleete.Index = 5;
            this.menuItemundodeleete.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            this.menuItemundodeleete.Text = "撤消双划线删除";
            this.menuItemundodeleete.Click += new System.EventHandler(this.menuItemundodeleete_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 6;
            this.menuItem8.Text = "-";
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 7;
            this.menuItem9.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemup,
            this.menuItemdown,
            this.menuItemnormoal});
            this.menuItem9.Text = "上下标";
            // 
            // menuItemup
            // 
            this.menuItemup.Index = 0;
            this.menuItemup.Text = "上标";
            this.menuItemup.Click += new System.EventHandler(this.menuItemup_Click);
            // 
            // menuItemdown
            // 
            this.menuItemdown.DefaultItem = true;
            this.menuItemdown.Index = 1;
            this.menuItemdown.Text = "下标";
            this.menuItemdown.Click += new System.EventHandler(this.menuItemdown_Click);
            // 
            // menuItemnormoal
            // 
            this.menuItemnormoal.Index = 2;
            this.menuItemnormoal.Text = "正常";
            this.menuItemnormoal.Click += new System.EventHandler(this.menuItemnormoal_Click);
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 8;
            this.menuItem13.Text = "-";
            // 
            // menu_Cut
            // 
            this.menu_Cut.Index = 9;
            this.menu_Cut.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.menu_Cut.Text = "剪切";
            this.menu_Cut.Click += new System.EventHandler(this.menu_Cut_Click);
            // 
            // menu_Copy
            // 
            this.menu_Copy.Index = 10;
            this.menu_Copy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.menu_Copy.Text = "复制";
            this.menu_Copy.Click += new System.EventHandler(this.menu_Copy_Click);
            // 
            // menuI_Paste
            // 
            this.menuI_Paste.Index = 11;
            this.menuI_Paste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            this.menuI_Paste.Text = "粘贴";
            this.menuI_Paste.Click += new System.EventHandler(this.menuI_Paste_Click);
            // 
            // menuI_Undo
            // 
            this.menuI_Undo.Index = 12;
            this.menuI_Undo.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            this.menuI_Undo.Text = "撤消";
            this.menuI_Undo.Click += new System.EventHandler(this.menuI_Undo_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // m_pnlMain
            // 
            this.m_pnlMain.Controls.Add(this.m_pnlFill);
            this.m_pnlMain.Controls.Add(this.m_pnlLeft);
            this.m_pnlMain.Controls.Add(this.m_pnlTool);
            this.m_pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlMain.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_pnlMain.Location = new System.Drawing.Point(0, 0);
            this.m_pnlMain.Margin = new System.Windows.Forms.Padding(4);
            this.m_pnlMain.Name = "m_pnlMain";
            this.m_pnlMain.Size = new System.Drawing.Size(1827, 938);
            this.m_pnlMain.TabIndex = 8;
            // 
            // m_pnlFill
            // 
            this.m_pnlFill.AutoScroll = true;
            this.m_pnlFill.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_pnlFill.Controls.Add(this.m_ctcMain);
            this.m_pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlFill.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_pnlFill.Location = new System.Drawing.Point(525, 56);
            this.m_pnlFill.Margin = new System.Windows.Forms.Padding(4);
            this.m_pnlFill.Name = "m_pnlFill";
            this.m_pnlFill.Padding = new System.Windows.Forms.Padding(5);
            this.m_pnlFill.Size = new System.Drawing.Size(1302, 882);
            this.m_pnlFill.TabIndex = 73;
            // 
            // m_ctcMain
            // 
            this.m_ctcMain.BackBolor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.m_ctcMain.Controls.Add(this.m_tbpList);
            this.m_ctcMain.Controls.Add(this.m_tbpImageProcess);
            this.m_ctcMain.Controls.Add(this.m_tbpPatientInfo);
            this.m_ctcMain.Controls.Add(this.m_tbpUltrasonicResults);
            this.m_ctcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctcMain.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.m_ctcMain.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.m_ctcMain.Location = new System.Drawing.Point(5, 5);
            this.m_ctcMain.Margin = new System.Windows.Forms.Padding(4);
            this.m_ctcMain.Name = "m_ctcMain";
            this.m_ctcMain.SelectedIndex = 0;
            this.m_ctcMain.SelectItemBackColor = System.Drawing.Color.White;
            this.m_ctcMain.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(143)))), ((int)(((byte)(55)))));
            this.m_ctcMain.Size = new System.Drawing.Size(1292, 872);
            this.m_ctcMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.m_ctcMain.TabIndex = 0;
            this.m_ctcMain.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.m_ctcMain.UnSelectItemFontColor = System.Drawing.Color.Black;
            this.m_ctcMain.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            this.m_ctcMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.m_ctcMain_Selecting);
            // 
            // m_tbpList
            // 
            this.m_tbpList.BackColor = System.Drawing.Color.White;
            this.m_tbpList.Controls.Add(this.outlookBar);
            this.m_tbpList.Controls.Add(this.m_pnlListBtn);
            this.m_tbpList.Location = new System.Drawing.Point(4, 30);
            this.m_tbpList.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbpList.Name = "m_tbpList";
            this.m_tbpList.Size = new System.Drawing.Size(1284, 838);
            this.m_tbpList.TabIndex = 0;
            this.m_tbpList.Text = "列表";
            // 
            // outlookBar
            // 
            this.outlookBar.AnimationSpeed = 1;
            this.outlookBar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.outlookBar.Bands.Add(this.obbApplyList);
            this.outlookBar.Bands.Add(this.obbRegisterList);
            this.outlookBar.Bands.Add(this.obbFinishList);
            this.outlookBar.BorderType = UtilityLibrary.WinControls.BorderType.Fixed3D;
            this.outlookBar.CurrentBand = 0;
            this.outlookBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outlookBar.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.outlookBar.ItemsCheckStyle = UtilityLibrary.WinControls.OutlookBarCheckStyle.NoCheck;
            this.outlookBar.LeftTopColor = System.Drawing.Color.Empty;
            this.outlookBar.Location = new System.Drawing.Point(0, 64);
            this.outlookBar.Margin = new System.Windows.Forms.Padding(4);
            this.outlookBar.Name = "outlookBar";
            this.outlookBar.QuietMode = false;
            this.outlookBar.RightBottomColor = System.Drawing.Color.Empty;
            this.outlookBar.Size = new System.Drawing.Size(1284, 774);
            this.outlookBar.TabIndex = 1;
            this.outlookBar.CurrentBandChanged += new System.EventHandler(this.outlookBar_CurrentBandChanged);
            // 
            // m_pnlListBtn
            // 
            this.m_pnlListBtn.Controls.Add(this.m_lblRetrialTips);
            this.m_pnlListBtn.Controls.Add(this.m_btnRefresh);
            this.m_pnlListBtn.Controls.Add(this.m_btnRegFinish);
            this.m_pnlListBtn.Controls.Add(this.m_btnQueryApplyList);
            this.m_pnlListBtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlListBtn.Location = new System.Drawing.Point(0, 0);
            this.m_pnlListBtn.Margin = new System.Windows.Forms.Padding(4);
            this.m_pnlListBtn.Name = "m_pnlListBtn";
            this.m_pnlListBtn.Padding = new System.Windows.Forms.Padding(4);
            this.m_pnlListBtn.Size = new System.Drawing.Size(1284, 64);
            this.m_pnlListBtn.TabIndex = 0;
            // 
            // m_lblRetrialTips
            // 
            this.m_lblRetrialTips.AutoSize = true;
            this.m_lblRetrialTips.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblRetrialTips.ForeColor = System.Drawing.Color.Red;
            this.m_lblRetrialTips.Location = new System.Drawing.Point(840, 20);
            this.m_lblRetrialTips.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lblRetrialTips.Name = "m_lblRetrialTips";
            this.m_lblRetrialTips.Size = new System.Drawing.Size(145, 26);
            this.m_lblRetrialTips.TabIndex = 17;
            this.m_lblRetrialTips.Text = "有退审报告！！";
            this.m_lblRetrialTips.Visible = false;
            // 
            // m_btnRefresh
            // 
            this.m_btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnRefresh.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRefresh.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRefresh.Location = new System.Drawing.Point(563, 8);
            this.m_btnRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnRefresh.Name = "m_btnRefresh";
            this.m_btnRefresh.Size = new System.Drawing.Size(269, 49);
            this.m_btnRefresh.TabIndex = 16;
            this.m_btnRefresh.Text = "刷新申请列表";
            this.m_btnRefresh.UseVisualStyleBackColor = true;
            this.m_btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.m_btnRefresh.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnRefresh.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            // 
            // m_btnRegFinish
            // 
            this.m_btnRegFinish.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnRegFinish.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnRegFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRegFinish.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnRegFinish.Location = new System.Drawing.Point(285, 8);
            this.m_btnRegFinish.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnRegFinish.Name = "m_btnRegFinish";
            this.m_btnRegFinish.Size = new System.Drawing.Size(269, 49);
            this.m_btnRegFinish.TabIndex = 15;
            this.m_btnRegFinish.Text = "刷新登记及完成";
            this.m_btnRegFinish.UseVisualStyleBackColor = true;
            this.m_btnRegFinish.Click += new System.EventHandler(this.m_cmdRefresh_Click);
            this.m_btnRegFinish.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnRegFinish.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            // 
            // m_btnQueryApplyList
            // 
            this.m_btnQueryApplyList.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnQueryApplyList.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_btnQueryApplyList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnQueryApplyList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnQueryApplyList.Location = new System.Drawing.Point(8, 8);
            this.m_btnQueryApplyList.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnQueryApplyList.Name = "m_btnQueryApplyList";
            this.m_btnQueryApplyList.Size = new System.Drawing.Size(269, 49);
            this.m_btnQueryApplyList.TabIndex = 14;
            this.m_btnQueryApplyList.Text = " 查找申请列表";
            this.m_btnQueryApplyList.UseVisualStyleBackColor = true;
            this.m_btnQueryApplyList.Click += new System.EventHandler(this.m_btnQueryApplyList_Click);
            this.m_btnQueryApplyList.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnQueryApplyList.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            // 
            // m_tbpImageProcess
            // 
            this.m_tbpImageProcess.BackColor = System.Drawing.Color.White;
            this.m_tbpImageProcess.Controls.Add(this.lblCount);
            this.m_tbpImageProcess.Controls.Add(this.panelVbox);
            this.m_tbpImageProcess.Location = new System.Drawing.Point(4, 30);
            this.m_tbpImageProcess.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbpImageProcess.Name = "m_tbpImageProcess";
            this.m_tbpImageProcess.Padding = new System.Windows.Forms.Padding(4);
            this.m_tbpImageProcess.Size = new System.Drawing.Size(1284, 838);
            this.m_tbpImageProcess.TabIndex = 3;
            this.m_tbpImageProcess.Text = "图像处理";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.BackColor = System.Drawing.SystemColors.Control;
            this.lblCount.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCount.Location = new System.Drawing.Point(15, 74);
            this.lblCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 20);
            this.lblCount.TabIndex = 19;
            // 
            // panelVbox
            // 
            this.panelVbox.Controls.Add(this.m_ctlVBox);
            this.panelVbox.Controls.Add(this.tableLayoutPanel1);
            this.panelVbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVbox.Location = new System.Drawing.Point(4, 4);
            this.panelVbox.Margin = new System.Windows.Forms.Padding(4);
            this.panelVbox.Name = "panelVbox";
            this.panelVbox.Size = new System.Drawing.Size(1276, 830);
            this.panelVbox.TabIndex = 18;
            // 
            // m_ctlVBox
            // 
            this.m_ctlVBox.AllowDrop = true;
            this.m_ctlVBox.DicomData = null;
            this.m_ctlVBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlVBox.FilmType = null;
            this.m_ctlVBox.IsAlt = false;
            this.m_ctlVBox.IsCtrl = false;
            this.m_ctlVBox.IsDisplayAnnotationText = true;
            this.m_ctlVBox.IsDisplayDicomInfo = true;
            this.m_ctlVBox.IsDisplayMarkObject = true;
            this.m_ctlVBox.IsSelectAll = false;
            this.m_ctlVBox.LeftButton = null;
            this.m_ctlVBox.Location = new System.Drawing.Point(144, 0);
            this.m_ctlVBox.m_blnBcOrPaces = false;
            this.m_ctlVBox.Margin = new System.Windows.Forms.Padding(0);
            this.m_ctlVBox.MiddleButton = null;
            this.m_ctlVBox.Name = "m_ctlVBox";
            this.m_ctlVBox.PatientInfo = null;
            this.m_ctlVBox.ScaleRate = 0F;
            this.m_ctlVBox.Size = new System.Drawing.Size(1132, 830);
            this.m_ctlVBox.TabIndex = 16;
            this.m_ctlVBox.WinWidthData = null;
            this.m_ctlVBox.m_eventClear += new jalmeDor.Pacs.Control.Dicom.Gui.ctlViewBox.dlgClear(this.ctlViewBox1_m_eventClear);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.listViewImage, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(144, 830);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // listViewImage
            // 
            this.listViewImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.listViewImage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewImage.GridLines = true;
            this.listViewImage.HideSelection = false;
            this.listViewImage.Location = new System.Drawing.Point(0, 32);
            this.listViewImage.Margin = new System.Windows.Forms.Padding(0);
            this.listViewImage.MultiSelect = false;
            this.listViewImage.Name = "listViewImage";
            this.listViewImage.Size = new System.Drawing.Size(144, 798);
            this.listViewImage.SmallImageList = this.imageListSuolt;
            this.listViewImage.TabIndex = 17;
            this.listViewImage.UseCompatibleStateImageBehavior = false;
            this.listViewImage.View = System.Windows.Forms.View.Details;
            this.listViewImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewImage_MouseClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 120;
            // 
            // imageListSuolt
            // 
            this.imageListSuolt.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListSuolt.ImageSize = new System.Drawing.Size(110, 100);
            this.imageListSuolt.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.nud_PageIndex);
            this.panel4.Controls.Add(this.btn_gotoPage);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel4.Size = new System.Drawing.Size(144, 32);
            this.panel4.TabIndex = 0;
            // 
            // nud_PageIndex
            // 
            this.nud_PageIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nud_PageIndex.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.nud_PageIndex.Location = new System.Drawing.Point(3, 2);
            this.nud_PageIndex.Margin = new System.Windows.Forms.Padding(0);
            this.nud_PageIndex.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nud_PageIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_PageIndex.Name = "nud_PageIndex";
            this.nud_PageIndex.Size = new System.Drawing.Size(81, 29);
            this.nud_PageIndex.TabIndex = 1;
            this.nud_PageIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_PageIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nud_PageIndex_KeyDown);
            // 
            // btn_gotoPage
            // 
            this.btn_gotoPage.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_gotoPage.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.btn_gotoPage.Location = new System.Drawing.Point(84, 2);
            this.btn_gotoPage.Margin = new System.Windows.Forms.Padding(0);
            this.btn_gotoPage.Name = "btn_gotoPage";
            this.btn_gotoPage.Size = new System.Drawing.Size(57, 28);
            this.btn_gotoPage.TabIndex = 0;
            this.btn_gotoPage.Text = "跳转";
            this.btn_gotoPage.UseVisualStyleBackColor = true;
            this.btn_gotoPage.Click += new System.EventHandler(this.btn_gotoPage_Click);
            // 
            // m_tbpPatientInfo
            // 
            this.m_tbpPatientInfo.BackColor = System.Drawing.Color.White;
            this.m_tbpPatientInfo.Controls.Add(this.m_pnlPatInfo);
            this.m_tbpPatientInfo.Location = new System.Drawing.Point(4, 30);
            this.m_tbpPatientInfo.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbpPatientInfo.Name = "m_tbpPatientInfo";
            this.m_tbpPatientInfo.Padding = new System.Windows.Forms.Padding(4);
            this.m_tbpPatientInfo.Size = new System.Drawing.Size(1284, 838);
            this.m_tbpPatientInfo.TabIndex = 1;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }

        #endregion
    }
}
